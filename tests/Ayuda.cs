using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BD;
using Modulo_GestionBienes;
using PGNucleo;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Pruebas {
  /// <summary>
  /// Each test: a fresh database, no antenna, a licence of its own and the host's main window with
  /// the module.
  /// </summary>
  public abstract class Prueba : IDisposable {
    protected readonly PGVentanaCliente Ventana;
    readonly string _Carpeta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

    protected Prueba() {
      Directory.CreateDirectory(_Carpeta);
      Environment.SetEnvironmentVariable("BD_GESTIONBIENES", Path.Combine(_Carpeta, "bd.db"));
      Environment.SetEnvironmentVariable("LECTOR_TAGS", null);
      ContenedorCliente.Licencia = new Licencia(PGLicencia.TramoSinLimite);
      Ventana = new PGVentanaCliente(new Modulo_GestionActivos());
      Ventana.Show();
    }

    public void Dispose() {
      foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        f.Dispose();
      Directory.Delete(_Carpeta, true);
    }

    protected class Licencia : PGLicencia {
      readonly int _Limite;
      public Licencia(int limite) { _Limite = limite; }
      public override int GetLimiteUsuariosModulo(int idModulo) { return _Limite; }
    }

    /// <summary>Puts these tags in front of the antenna.</summary>
    protected void Antena(params string[] tags) {
      string fichero = Path.Combine(_Carpeta, Guid.NewGuid() + ".txt");
      File.WriteAllLines(fichero, tags);
      Environment.SetEnvironmentVariable("LECTOR_TAGS", fichero);
    }

    protected static void Sql(string sql, params object[] valores) {
      using (BDDataContext dc = new BDDataContext())
        dc.ExecuteCommand(sql, valores);
    }

    protected static List<T> Consulta<T>(string sql, params object[] valores) {
      using (BDDataContext dc = new BDDataContext())
        return dc.ExecuteQuery<T>(sql, valores).ToList();
    }

    /// <summary>Types SILLA and MESA, sizes Grande and Pequeño, colours Rojo and Azul.</summary>
    protected static void Catalogos() {
      Sql("INSERT INTO ACT_Tipo (Nombre, IDCategoria) VALUES ('SILLA', 1), ('MESA', 1)");
      Sql("INSERT INTO ACT_Tamano (Texto) VALUES ('Grande'), ('Pequeño')");
      Sql("INSERT INTO ACT_Color (Texto) VALUES ('Rojo'), ('Azul')");
    }

    /// <summary>A good of this type, colour and size, with its tag.</summary>
    protected static void Bien(string tag, int tipo, int color, int tamano, string fechaEnAlarma = null) {
      Sql("INSERT INTO ACT_Activo (Fecha, IDPerfil, IDTipo, IDUsuario, Descripcion) VALUES ({0}, -2, {1}, 1, 'Bien')", DateTime.Now, tipo);
      if (fechaEnAlarma != null)
        Sql("UPDATE ACT_Activo SET FechaEnAlarma = {0} WHERE ID = (SELECT MAX(ID) FROM ACT_Activo)", DateTime.Parse(fechaEnAlarma));
      Sql("INSERT INTO ACT_ActivoDescripcion (IDActivo, IDColor, IDTamano) SELECT MAX(ID), {0}, {1} FROM ACT_Activo", color, tamano);
      Sql("INSERT INTO REC_Recurso (NSerie, Texto, IDTipoRecurso) VALUES ({0}, '', -57)", tag + "TT");
      Sql("INSERT INTO ACT_Activo_Recurso (IDRecurso, IDActivo) SELECT MAX(r.ID), MAX(a.ID) FROM REC_Recurso r, ACT_Activo a");
    }

    /// <summary>Selects the main window's entry of this name and opens it.</summary>
    protected void Abrir(string nombre, params Func<Form, bool>[] pasos) {
      TreeView arbol = (TreeView)Ventana.Controls.Find("Arbol", true)[0];
      arbol.SelectedNode = Todos(arbol.Nodes).First(n => n.Text == nombre || n.FullPath == nombre);
      Con(() => Pulsar(Ventana, "Abrir"), pasos);
    }

    static IEnumerable<TreeNode> Todos(TreeNodeCollection nodos) {
      return nodos.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Todos(n.Nodes)));
    }

    /// <summary>
    /// Runs the action; each step in turn gets the modal window on top, once one is open, and
    /// answers false to be asked again at the next tick. A step may open another modal window: a
    /// new timer serves each tick, since Mono does not raise a timer's Tick inside its own handler.
    /// </summary>
    protected static void Con(Action accion, params Func<Form, bool>[] pasos) {
      int siguiente = 0, sinRespuesta = 0;
      bool terminado = false;
      Exception fallo = null;
      Action<Exception> Fallar = ex => {
        fallo = ex;
        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
          f.DialogResult = DialogResult.Cancel;
      };
      Timer timer = null;
      EventHandler tick = null;
      Action programar = () => {
        timer = new Timer { Interval = 100 };
        timer.Tick += tick;
        timer.Start();
      };
      tick = (s, e) => {
        ((Timer)s).Dispose();
        if (terminado)
          return;
        programar();
        Form arriba = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None);
        if (arriba != null && fallo == null && ++sinRespuesta > 300)
          Fallar(new Exception("Sin respuesta: " + arriba.Text));
        if (siguiente >= pasos.Length || arriba == null || fallo != null)
          return;
        int paso = siguiente++;
        try {
          if (!pasos[paso](arriba))
            siguiente = paso;
        }
        catch (Exception ex) {
          Fallar(ex);
        }
      };
      System.Threading.ThreadExceptionEventHandler error = (s, e) => Fallar(e.Exception);
      Application.ThreadException += error;
      programar();
      try {
        accion();
      }
      finally {
        terminado = true;
        timer.Dispose();
        Application.ThreadException -= error;
      }
      if (fallo != null)
        throw new Exception("Paso " + siguiente, fallo);
      Xunit.Assert.Equal(pasos.Length, siguiente);
    }

    protected static T Control<T>(Control padre, string nombre) where T : Control { return (T)padre.Controls.Find(nombre, true)[0]; }

    protected static bool Pulsar(Control padre, string nombre) {
      Control<Button>(padre, nombre).PerformClick();
      return true;
    }

    /// <summary>Runs the section window's Guardar command; a message box fails the test.</summary>
    protected static void Guardar(Form seccion) { Con(() => Pulsar(seccion, "Guardar")); }

    /// <summary>The text of a message box, which it then closes.</summary>
    protected static Func<Form, bool> Mensaje(List<string> mensajes, string boton = "Aceptar") {
      return f => {
        if (!(f is PGMessageBox))
          return false;
        mensajes.Add(Control<Label>(f, "Mensaje").Text);
        return Pulsar(f, boton);
      };
    }
  }
}
