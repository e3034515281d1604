/*
 * Runs the module's two alarm actions, which recover assets and remove them, through their
 * dialogs. It checks both the texts the dialogs report and what ends up in the database. The
 * constructor builds the catalogues and three assets, A1 and C1 with an alarm time and B1 without,
 * plus history rows for assets 1 and 3, so every test starts from the same data. Each test opens
 * an action by its name and hands it steps that act on the open form and return a bool; a waiting
 * step, such as the one counting four messages, returns false until its condition holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Pruebas {
  public class PruebasAcciones : Prueba {
    /// <summary>
    /// Recuperar keeps its quotation marks as part of the action's name.
    /// </summary>
    const string Recuperar = "\"Recuperar Bienes en Alarma\"", Baja = "Baja de Bienes";
    readonly List<string> _Mensajes = new List<string>();

    public PruebasAcciones() {
      Catalogos();
      // Tags are read back with TT after them, so A1 here is A1TT in the assertions; only the
      // assets given a date show up in EnAlarma.
      Bien("A1", 1, 1, 1, "2026-03-01 08:30:00");
      Bien("B1", 2, 2, 2);
      Bien("C1", 2, 1, 2, "2026-03-02 09:00:00");
      // Assets 1 and 3 get a history row, so removing A1 in the Baja test must leave only asset
      // 3's row.
      Sql("INSERT INTO ACT_Historico (IDActivo, Fecha) VALUES (1, {0}), (3, {0})", DateTime.Now);
    }

    static List<string> EnAlarma() { return Consulta<string>("SELECT Tag FROM VACT_Bienes WHERE FechaEnAlarma IS NOT NULL ORDER BY ID"); }

    [Fact]
    public void RecuperarLimpiaLaAlarmaDeLosBienesRecuperados() {
      // Four reads: A1 is in alarm and is recovered, B1 has no alarm, FF matches no tag, and the
      // second A1 is reported recovered again, which gives the four texts asserted below.
      Antena("A1", "B1", "FF", "A1");
      Abrir(Recuperar, f => {
        // Records each new text of the status label; the step returns true at once so the next one
        // can wait on the count.
        Label estado = Control<Label>(f, "_LEstado");
        estado.TextChanged += (s, e) => _Mensajes.Add(estado.Text);
        return true;
      }, f => _Mensajes.Count == 4 && Pulsar(f, "Aceptar"));
      Assert.Equal(new[] { "Bien recuperado", "No hay que recuperarlo", "Tag no registrado", "Bien recuperado" }, _Mensajes);
      // C1 was never read, so it alone stays in alarm.
      Assert.Equal(new[] { "C1TT" }, EnAlarma());
    }

    [Fact]
    public void CancelarRecuperarNoCambiaNada() {
      Antena("A1", "C1");
      // Cancels only after the counter shows both reads, so both alarms must survive reads that
      // were already made.
      Abrir(Recuperar, f => Control<Label>(f, "_LContador").Text == "2" && Pulsar(f, "Cancelar"));
      Assert.Equal(new[] { "A1TT", "C1TT" }, EnAlarma());
    }

    [Fact]
    public void RecuperarSinAntenaLoDice() {
      // With no Antena call before it, starting fails; the error box is taken by the Mensaje step,
      // and accepting then recovers nothing.
      Abrir(Recuperar, Mensaje(_Mensajes), f => Pulsar(f, "Aceptar"));
      Assert.Equal(new[] { "Error iniciando comunicación con antena de tarjetas" }, _Mensajes);
      Assert.Equal(new[] { "A1TT", "C1TT" }, EnAlarma());
    }

    /// <summary>
    /// Ticks the given rows by calling the grid's protected OnCellMouseClick through reflection
    /// with a left click in column 0; it returns true so it can serve as a step.
    /// </summary>
    static bool Marcar(Form dialogo, params int[] filas) {
      DataGridView grid = Control<DataGridView>(dialogo, "_DGVLista");
      MethodInfo pulsar = typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
      foreach (int fila in filas)
        pulsar.Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, fila, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
      return true;
    }

    [Fact]
    public void BajaBorraLosBienesMarcadosConTodasSusFilas() {
      Bien("D1", 1, 2, 1, "2026-03-03 10:00:00");
      Abrir(Baja, f => {
        // The list holds only assets in alarm, in ID order, with the tag in column 1, so B1 is
        // absent.
        Assert.Equal(new[] { "A1TT", "C1TT", "D1TT" }, Control<DataGridView>(f, "_DGVLista").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
        // Ticking twice unticks.
        Marcar(f, 0, 1, 2, 1);
        return Pulsar(f, "Aceptar");
      }, Mensaje(_Mensajes));
      // Rows 0 and 2, which are A1 and D1, stay ticked, so two assets are removed.
      Assert.Equal(new[] { "Bienes dados de Baja en alarma: 2" }, _Mensajes);
      // Assets 1 and 4 go with their resource, link, description and history rows, while C1 keeps
      // its history row.
      Assert.Equal(new[] { 2, 3 }, Consulta<int>("SELECT ID FROM ACT_Activo ORDER BY ID"));
      Assert.Equal(new[] { "B1TT", "C1TT" }, Consulta<string>("SELECT NSerie FROM REC_Recurso ORDER BY ID"));
      Assert.Equal(new[] { 2, 3 }, Consulta<int>("SELECT IDActivo FROM ACT_Activo_Recurso ORDER BY IDActivo"));
      Assert.Equal(new[] { 2, 3 }, Consulta<int>("SELECT IDActivo FROM ACT_ActivoDescripcion ORDER BY IDActivo"));
      Assert.Equal(new[] { 3 }, Consulta<int>("SELECT IDActivo FROM ACT_Historico"));
    }

    [Fact]
    public void BajaSinMarcarNoBorraNiAvisa() {
      // With nothing ticked, accepting removes none of the three assets and shows no message.
      Abrir(Baja, f => Pulsar(f, "Aceptar"));
      Assert.Equal(3, Consulta<int>("SELECT COUNT(*) FROM ACT_Activo").Single());
      Assert.Empty(_Mensajes);
    }
  }
}
