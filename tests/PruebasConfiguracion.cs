/*
 * Drives the goods configuration window through its Tipo, Tamano and Color panels against a seeded
 * database, then checks the tables. The constructor inserts one SILLA type in category 1, one
 * Grande size and one Rojo colour, so row 0 of each grid is that seeded entry. Boton selects a
 * grid row and presses a panel button, handing the dialog steps to Con. Rellenar builds a step
 * that sets one field and presses Aceptar, and Columna reads a column back in ID order. Edits stay
 * in the window until Guardar writes them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Modulo_GestionBienes;
using PGNucleo;
using Xunit;

namespace Pruebas {
  public class PruebasConfiguracion : Prueba {
    const string Apartado = "Apartado de Configuración de Bienes";

    public PruebasConfiguracion() {
      Sql("INSERT INTO ACT_Tipo (Nombre, IDCategoria) VALUES ('SILLA', 1)");
      Sql("INSERT INTO ACT_Tamano (Texto) VALUES ('Grande')");
      Sql("INSERT INTO ACT_Color (Texto) VALUES ('Rojo')");
    }

    /// <summary>
    /// Single throws unless exactly one configuration window is open, so each test must have opened
    /// it with Abrir first.
    /// </summary>
    FConfiguracion Ventana_ { get { return Application.OpenForms.OfType<FConfiguracion>().Single(); } }

    /// <summary>Presses a button of the panel Tipo, Tamano or Color with its grid's row selected.</summary>
    void Boton(string panel, string boton, int fila, params System.Func<Form, bool>[] pasos) {
      // Panel and grid names are built from the panel word, e.g. "Tipo" gives _PanelTipo and
      // _DGVTipo, and the button name is "Boton" plus the button word.
      Control contenedor = Control<Control>(Ventana_, "_Panel" + panel);
      DataGridView grid = Control<DataGridView>(contenedor, "_DGV" + panel);
      // A negative row, as passed with Nuevo, leaves the grid's current cell as it is.
      if (fila >= 0)
        grid.CurrentCell = grid.Rows[fila].Cells[0];
      Con(() => Pulsar(contenedor, "Boton" + boton), pasos);
    }

    static GestorClase Gestor(Form dialogo) { return (GestorClase)((PGDialogoModal)dialogo).Control; }

    static System.Func<Form, bool> Rellenar(string campo, string valor) {
      return f => {
        Gestor(f)[campo].Valor = valor;
        // The step's result is whatever Pulsar returns for Aceptar.
        return Pulsar(f, "Aceptar");
      };
    }

    static List<string> Columna(string tabla, string columna) {
      return Consulta<string>("SELECT " + columna + " FROM " + tabla + " ORDER BY ID");
    }

    [Fact]
    public void CreaEditaYEliminaTiposTamanosYColoresYGuardarLosEscribe() {
      Abrir(Apartado);
      Boton("Tipo", "Nuevo", -1, f => {
        Gestor(f)["Descripcion"].Valor = "De comedor";
        return Rellenar("Nombre", "MESA")(f);
      });
      Boton("Tipo", "Editar", 0, Rellenar("Nombre", "SILLON"));
      Boton("Tamano", "Nuevo", -1, Rellenar("Texto", "Pequeño"));
      Boton("Tamano", "Eliminar", 0);
      Boton("Color", "Nuevo", -1, Rellenar("Texto", "Azul"));
      Boton("Color", "Editar", 0, Rellenar("Texto", "Verde"));
      // Nothing reaches the database before Guardar: after all these edits only the seeded SILLA
      // is there.
      Assert.Equal(new[] { "SILLA" }, Columna("ACT_Tipo", "Nombre"));
      List<string> mensajes = new List<string>();
      // Answering No to the unsaved-data question keeps the window open for the save below.
      Con(() => Ventana_.Close(), Mensaje(mensajes, "No"));
      Assert.Equal(new[] { "Hay datos sin guardar. ¿Desea cerrar la ventana y perderlos?" }, mensajes);

      Guardar(Ventana_);
      // Ordered by ID, the edited seed row SILLON comes first and the new MESA second; the seed
      // has no Descripcion, and the new type also gets category 1.
      Assert.Equal(new[] { "SILLON", "MESA" }, Columna("ACT_Tipo", "Nombre"));
      Assert.Equal(new[] { null, "De comedor" }, Columna("ACT_Tipo", "Descripcion"));
      Assert.Equal(new[] { 1, 1 }, Consulta<int>("SELECT IDCategoria FROM ACT_Tipo"));
      // Grande, row 0 of the size grid, was deleted, so only the new size is written.
      Assert.Equal(new[] { "Pequeño" }, Columna("ACT_Tamano", "Texto"));
      Assert.Equal(new[] { "Verde", "Azul" }, Columna("ACT_Color", "Texto"));
    }

    [Fact]
    public void UnNombreRepetidoOVacioDejaElDialogoAbiertoConElError() {
      Abrir(Apartado);
      // The steps act on the same dialog in turn: "silla" clashes with SILLA despite the case,
      // then an empty name is refused as required, then Cancelar closes it.
      Boton("Tipo", "Nuevo", -1, Rellenar("Nombre", "silla"), f => {
        Assert.Equal("Ya existe un elemento con el mismo nombre, defina uno diferente.", Gestor(f)["Nombre"].Error);
        return Rellenar("Nombre", "")(f);
      }, f => {
        Assert.Equal("Campo obligatorio", Gestor(f)["Nombre"].Error);
        return Pulsar(f, "Cancelar");
      });
      Boton("Color", "Nuevo", -1, Rellenar("Texto", "ROJO"), f => {
        Assert.Equal("Ya existe un elemento con el mismo nombre, defina uno diferente.", Gestor(f)["Texto"].Error);
        return Pulsar(f, "Cancelar");
      });
      // The entry edited keeps its own name.
      Boton("Tamano", "Editar", 0, Rellenar("Texto", "GRANDE"));
      // The refused types added no row to the grid.
      Assert.Single(Control<DataGridView>(Ventana_, "_DGVTipo").Rows.Cast<DataGridViewRow>());
      Assert.True(((PGIFormularioConfiguracion)Ventana_).HayDatosModificados());
      // A name refused, then Cancelar: the entry keeps its own.
      Boton("Tipo", "Nuevo", -1, Rellenar("Nombre", "MESA"));
      // Renaming SILLA to "mesa" clashes with the pending MESA, so the dialog is cancelled and
      // SILLA remains.
      Boton("Tipo", "Editar", 0, Rellenar("Nombre", "mesa"), f => Pulsar(f, "Cancelar"));
      Guardar(Ventana_);
      Assert.Equal(new[] { "SILLA", "MESA" }, Columna("ACT_Tipo", "Nombre"));
    }

    [Fact]
    public void NoEliminaUnTipoTamanoOColorQueUsaUnBien() {
      // The bien references type 1 and the ACT_ActivoDescripcion row holds 1 in each column, so
      // each seeded entry is in use.
      Sql("INSERT INTO ACT_Activo (Fecha, IDPerfil, IDTipo, IDUsuario) VALUES ({0}, -2, 1, 1)", System.DateTime.Now);
      Sql("INSERT INTO ACT_ActivoDescripcion VALUES (1, 1, 1)");
      Abrir(Apartado);
      List<string> mensajes = new List<string>();
      Boton("Tipo", "Eliminar", 0, Mensaje(mensajes));
      Boton("Tamano", "Eliminar", 0, Mensaje(mensajes));
      Boton("Color", "Eliminar", 0, Mensaje(mensajes));
      // The texts are compared exactly, including the differing endings of the three messages.
      Assert.Equal(new[] {
        "Error al eliminar Tipologías de Productos. Existen bienes a los que aún pertenecen.",
        "Error al eliminar Tamaño de Bien. Existen bienes a los que aún pertenece",
        "Error al eliminar Color de Bien. Existen bienes a los que aún pertenece" }, mensajes);
      // Refused deletions leave the window with no pending changes.
      Assert.False(((PGIFormularioConfiguracion)Ventana_).HayDatosModificados());
    }

    [Fact]
    public void SinLicenciaNoAbreNadaDelModulo() {
      // With this license each of the four openings shows the same message and opens nothing.
      ContenedorCliente.Licencia = new Licencia(0);
      List<string> mensajes = new List<string>();
      foreach (string nombre in new[] { Apartado, "Apartado de Bienes", "Baja de Bienes", "Bienes Agrupados" })
        Abrir(nombre, Mensaje(mensajes));
      Assert.Equal(4, mensajes.Count(m => m == "La licencia no permite usar el módulo Gestión de Bienes."));
      // Only the main window, Ventana, remains open.
      Assert.Equal(new[] { Ventana }, Application.OpenForms.Cast<Form>());
    }
  }
}
