/*
 * Drives the assets section, an FBienes window, through its new-tag and removal commands and
 * through saving. It checks the section's grouped grid, its unsaved-data state and the rows saved
 * in the database. The constructor builds the catalogues and two assets, A1 and A2, of the same
 * type, colour and size, with a history row for asset 1, so the grid starts with one class counted
 * twice. Boton presses a section button and passes steps for the dialog it opens. Iniciar sets the
 * class and starts reading the given tags, and Detener waits for the read counter before stopping.
 * Changes stay in the window until Guardar writes them, which the tests check through
 * HayDatosModificados and the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Modulo_GestionBienes;
using PGNucleo;
using Xunit;

namespace Pruebas {
  public class PruebasBienes : Prueba {
    const string YaExiste = "El tag leído ya ha sido registrado con anterioridad.", SinGuardar = "Hay datos que no están guardados. ¿Desea salir sin guardar los datos?";
    readonly List<string> _Mensajes = new List<string>();

    public PruebasBienes() {
      Catalogos();
      Bien("A1", 1, 1, 1);
      Bien("A2", 1, 1, 1);
      Sql("INSERT INTO ACT_Historico (IDActivo, Fecha) VALUES (1, {0})", DateTime.Now);
    }

    /// <summary>
    /// The single open FBienes; Single throws if the section is not open or is open twice.
    /// </summary>
    FBienes Seccion { get { return Application.OpenForms.OfType<FBienes>().Single(); } }

    /// <summary>
    /// Each grid row as its cell values joined by a slash, such as SILLA/Grande/Rojo/2 for A1 and
    /// A2 grouped together.
    /// </summary>
    List<string> Filas() {
      return Control<DataGridView>(Seccion, "_DGVBienes").Rows.Cast<DataGridViewRow>()
        .Select(f => string.Join("/", f.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToList();
    }

    /// <summary>
    /// Presses boton on the section through Con, with pasos as the steps that follow the press.
    /// </summary>
    void Boton(string boton, params Func<Form, bool>[] pasos) { Con(() => Pulsar(Seccion, boton), pasos); }

    static FGestion Gestion(Form dialogo) { return (FGestion)((PGDialogoModal)dialogo).Control; }

    /// <summary>Chooses type, colour and size (in alta), puts the tags before the antenna and starts reading.</summary>
    Func<Form, bool> Iniciar(int? tipo, int? color, int? tamano, params string[] tags) {
      return f => {
        // Without a tipo the class stays as the dialog set it, which in the first test is the
        // selected row's.
        if (tipo != null) {
          GestorClase gestor = Control<GestorClase>(f, "_GCAltaBienes");
          gestor["IDTipo"].Valor = tipo;
          gestor["IDColor"].Valor = color;
          gestor["IDTamano"].Valor = tamano;
        }
        Antena(tags);
        return Pulsar(f, "_BIniciar");
      };
    }

    /// <summary>Once this many tags are counted, stops reading and, if asked, accepts.</summary>
    static Func<Form, bool> Detener(int leidos, bool aceptar = true) {
      return f => {
        // Returning false here means the step has not acted yet: nothing is stopped until the
        // counter shows exactly leidos.
        if (Control<Label>(f, "_LBienesLeidos").Text != leidos.ToString())
          return false;
        Pulsar(f, "_BDetener");
        // With aceptar false the dialog stays open, so a further Iniciar can read another class in
        // the same session.
        return !aceptar || Pulsar(f, "Aceptar");
      };
    }

    [Fact]
    public void RegistraTagsDeDosClasesYGuardarLosEscribe() {
      Abrir("Apartado de Bienes");
      // A1 and A2 share one class, so a single row counts 2.
      Assert.Equal(new[] { "SILLA/Grande/Rojo/2" }, Filas());
      Boton("BotonNuevo", f => {
        // The selected row gives the defaults.
        Assert.Equal(new object[] { 1, 1, 1 }, new[] { "IDTipo", "IDColor", "IDTamano" }.Select(c => Control<GestorClase>(f, "_GCAltaBienes")[c].Valor));
        return Iniciar(null, null, null, "E2003412", "0AFF")(f);
      }, Detener(2, false), Iniciar(2, 2, 2, "E2003413"), Detener(1));
      // The first class grows from 2 to 4 with the two tags read under its defaults, and class
      // 2/2/2 gets a row with its one tag.
      Assert.Equal(new[] { "SILLA/Grande/Rojo/4", "MESA/Pequeño/Azul/1" }, Filas());
      Assert.True(((PGIFormularioConfiguracion)Seccion).HayDatosModificados());
      // With changes not saved, pressing this command shows SinGuardar.
      Boton("BotonExtra1", Mensaje(_Mensajes));
      Assert.Equal(new[] { SinGuardar }, _Mensajes);

      Guardar(Seccion);
      Assert.False(((PGIFormularioConfiguracion)Seccion).HayDatosModificados());
      // r.ID > 2 skips the resources of A1 and A2; each saved tag carries TT and the class it was
      // read under.
      Assert.Equal(new[] { "E2003412TT/-57/Silla grande y rojo/-2/1/1/1/1", "0AFFTT/-57/Silla grande y rojo/-2/1/1/1/1", "E2003413TT/-57/Mesa pequeño y azul/-2/1/2/2/2" },
        Consulta<string>(@"SELECT r.NSerie || '/' || r.IDTipoRecurso || '/' || a.Descripcion || '/' || a.IDPerfil || '/' || a.IDUsuario || '/' || a.IDTipo || '/' || d.IDColor || '/' || d.IDTamano
          FROM REC_Recurso r JOIN ACT_Activo_Recurso ar ON ar.IDRecurso = r.ID JOIN ACT_Activo a ON a.ID = ar.IDActivo JOIN ACT_ActivoDescripcion d ON d.IDActivo = a.ID WHERE r.ID > 2 ORDER BY r.ID"));
      // The grouped view agrees with the grid: four of class 1/1/1 and one of 2/2/2.
      Assert.Equal(new[] { "1/1/1/4", "2/2/2/1" }, Consulta<string>("SELECT IDTipo || '/' || IDColor || '/' || IDTamano || '/' || Cantidad FROM VACT_BienesAgrupados ORDER BY IDTipo"));
    }

    [Fact]
    public void UnTagYaRegistradoNoSeAnade() {
      Abrir("Apartado de Bienes");
      // A1 is already saved and the second B1 repeats the first, so two YaExiste messages come and
      // only B1 is counted.
      Boton("BotonNuevo", Iniciar(1, 1, 1, "A1", "B1", "B1"), Mensaje(_Mensajes), Mensaje(_Mensajes), Detener(1));
      Assert.Equal(new[] { YaExiste, YaExiste }, _Mensajes);
      // The tags of this session count as registered in the next one.
      Boton("BotonNuevo", Iniciar(1, 1, 1, "B1"), Mensaje(_Mensajes), f => Pulsar(f, "Cancelar"));
      Assert.Equal(3, _Mensajes.Count);
      // The cancelled session adds nothing, so the class counts A1, A2 and the B1 accepted in the
      // first session.
      Assert.Equal(new[] { "SILLA/Grande/Rojo/3" }, Filas());
    }

    [Fact]
    public void SinAntenaNoLeeNada() {
      Abrir("Apartado de Bienes");
      // There is no Antena call, so starting reports the error and the counter stays at 0.
      Boton("BotonNuevo", f => Pulsar(f, "_BIniciar"), Mensaje(_Mensajes), f => {
        Assert.Equal("0", Control<Label>(f, "_LBienesLeidos").Text);
        return Pulsar(f, "Aceptar");
      });
      Assert.Equal(new[] { "Error iniciando comunicación con antena de tarjetas" }, _Mensajes);
      // Accepting a session that read nothing leaves no unsaved changes.
      Assert.False(((PGIFormularioConfiguracion)Seccion).HayDatosModificados());
    }

    [Fact]
    public void LaBajaQuitaLosTagsLeidosYGuardarBorraSusBienes() {
      Abrir("Apartado de Bienes");
      // A1 is among the listed assets and leaves the grid; C9 matches none and gives the message.
      Boton("BotonExtra1", Iniciar(null, null, null, "A1", "C9"), Mensaje(_Mensajes), Detener(1));
      Assert.Equal(new[] { "Tag leído no corresponde con ningún bien seleccionado" }, _Mensajes);
      Assert.Equal(new[] { "SILLA/Grande/Rojo/1" }, Filas());
      Boton("BotonNuevo", Mensaje(_Mensajes));
      // The removal counts as unsaved, so BotonNuevo warns first.
      Assert.Equal(SinGuardar, _Mensajes[1]);

      Guardar(Seccion);
      // Saving deletes A1, asset 1, with its resource, link, description and history rows, leaving
      // A2.
      Assert.Equal(new[] { "A2TT" }, Consulta<string>("SELECT NSerie FROM REC_Recurso"));
      Assert.Equal(new[] { 2 }, Consulta<int>("SELECT ID FROM ACT_Activo"));
      Assert.Equal(new[] { 2 }, Consulta<int>("SELECT IDActivo FROM ACT_Activo_Recurso"));
      Assert.Equal(new[] { 2 }, Consulta<int>("SELECT IDActivo FROM ACT_ActivoDescripcion"));
      Assert.Empty(Consulta<int>("SELECT ID FROM ACT_Historico"));
    }

    [Fact]
    public void ElLimiteDeLaLicenciaDetieneElRegistro() {
      // With A1 and A2 already registered, Licencia(3) lets B1 through and stops at B2, so three
      // tags are saved in the end.
      ContenedorCliente.Licencia = new Licencia(3);
      Abrir("Apartado de Bienes");
      Boton("BotonNuevo", Iniciar(2, 2, 2, "B1", "B2"), Detener(2), Mensaje(_Mensajes));
      Assert.Equal(new[] { "Se ha superado el número de tags de bienes licenciados." }, _Mensajes);
      // The new class's row counts the tag queued before the limit.
      Assert.Equal(new[] { "SILLA/Grande/Rojo/2", "MESA/Pequeño/Azul/1" }, Filas());
      Guardar(Seccion);
      Assert.Equal(new[] { "A1TT", "A2TT", "B1TT" }, Consulta<string>("SELECT NSerie FROM REC_Recurso ORDER BY ID"));
    }
  }
}
