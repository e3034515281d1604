/*
 * Checks the two report windows of the goods module against five seeded bienes. As the expected
 * results show, Bien takes type, colour and size IDs in that order: A1 and A2 are
 * SILLA/Rojo/Grande, B1 is MESA/Azul/Pequeño, C1 is MESA/Rojo/Pequeño and D1 is
 * SILLA/Azul/Pequeño, and only A1 and C1 get an alarm date. Buscar resets the three combo filters
 * to index 0, applies one filter, presses Buscar and joins the chosen cells of each result row
 * with "/".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PGNucleo.Clases.Areas.PGBuscador;
using Xunit;

namespace Pruebas {
  public class PruebasInformes : Prueba {
    public PruebasInformes() {
      Catalogos();
      Bien("A1", 1, 1, 1, "2026-03-01 08:30:00");
      Bien("A2", 1, 1, 1);
      Bien("B1", 2, 2, 2);
      Bien("C1", 2, 1, 2, "2026-03-05 09:00:00");
      Bien("D1", 1, 2, 2);
    }

    /// <summary>
    /// Single requires exactly one report window to be open.
    /// </summary>
    PGVentanaInforme Informe { get { return Application.OpenForms.OfType<PGVentanaInforme>().Single(); } }

    /// <summary>Sets one filter (the others empty), searches and gives the rows' values of these columns.</summary>
    List<string> Buscar(Action<PGVentanaInforme> filtro, params string[] columnas) {
      foreach (ComboBox lista in new[] { "IDTipo", "IDTamano", "IDColor" }.Select(c => Control<ComboBox>(Informe, c)))
        lista.SelectedIndex = 0;
      filtro(Informe);
      Pulsar(Informe, "Buscar");
      // Cells are read by column name, so each name passed must be a column of Resultados.
      return Control<DataGridView>(Informe, "Resultados").Rows.Cast<DataGridViewRow>()
        .Select(f => string.Join("/", columnas.Select(c => f.Cells[c].Value))).ToList();
    }

    static void Elegir(Form informe, string campo, int indice) { Control<ComboBox>(informe, campo).SelectedIndex = indice; }

    [Fact]
    public void BienesAgrupadosDaUnaFilaPorTipoColorYTamanoConSuCantidad() {
      Abrir("Bienes Agrupados");
      DataGridView grid = Control<DataGridView>(Informe, "Resultados");
      // The grid stays empty until the first search.
      Assert.Empty(grid.Rows.Cast<DataGridViewRow>());
      Assert.Equal(new[] { "Tipo", "Color", "Tamaño", "Cantidad" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));

      List<string> filas = Buscar(f => { }, "IDTipo", "Tipo", "Color", "Tamano", "Cantidad");
      // The grid lists both MESA groups before the SILLA ones; the next check sorts to ignore that
      // order.
      Assert.Equal(new[] { "2", "2", "1", "1" }, filas.Select(f => f.Split('/')[0]));
      // A1 and A2 fall into one group, hence its count of 2.
      Assert.Equal(new[] { "1/SILLA/Azul/Pequeño/1", "1/SILLA/Rojo/Grande/2", "2/MESA/Azul/Pequeño/1", "2/MESA/Rojo/Pequeño/1" }, filas.OrderBy(f => f));
      Assert.Equal(new[] { "SILLA/Rojo/Grande", "SILLA/Azul/Pequeño" }.OrderBy(f => f), Buscar(f => Elegir(f, "IDTipo", 1), "Tipo", "Color", "Tamano").OrderBy(f => f));
      // Size index 1 keeps only Grande, which only A1 and A2 have.
      Assert.Equal(new[] { "SILLA/Rojo/Grande/2" }, Buscar(f => Elegir(f, "IDTamano", 1), "Tipo", "Color", "Tamano", "Cantidad"));
      // Colour index 2 keeps the Azul rows, from B1 and D1.
      Assert.Equal(new[] { "MESA/Azul", "SILLA/Azul" }, Buscar(f => Elegir(f, "IDColor", 2), "Tipo", "Color"));
    }

    [Fact]
    public void InformeDeBienesDaUnaFilaPorBienYFiltraPorCadaCampo() {
      Abrir("Informes\\Apartado de Bienes");
      Assert.Empty(Control<DataGridView>(Informe, "Resultados").Rows.Cast<DataGridViewRow>());
      Assert.Equal(new[] { "A1TT", "A2TT", "B1TT", "C1TT", "D1TT" }, Buscar(f => { }, "Tag").OrderBy(t => t));
      Assert.Equal(new[] { "B1TT", "C1TT" }, Buscar(f => Elegir(f, "IDTipo", 2), "Tag").OrderBy(t => t));
      Assert.Equal(new[] { "A1TT", "A2TT" }, Buscar(f => Elegir(f, "IDTamano", 1), "Tag").OrderBy(t => t));
      Assert.Equal(new[] { "B1TT", "D1TT" }, Buscar(f => Elegir(f, "IDColor", 2), "Tag").OrderBy(t => t));

      DateTimePicker desde = Control<DateTimePicker>(Informe, "FechaEnAlarmaDesde"), hasta = Control<DateTimePicker>(Informe, "FechaEnAlarmaHasta");
      desde.Value = new DateTime(2026, 3, 2);
      desde.Checked = true;
      // With only the lower bound checked, C1's later alarm date passes, while A1's earlier one
      // and the undated bienes do not.
      Assert.Equal(new[] { "C1TT" }, Buscar(f => { }, "Tag"));
      desde.Checked = false;
      hasta.Value = new DateTime(2026, 3, 1);
      hasta.Checked = true;
      // An upper bound on A1's day keeps A1 even though its alarm time is later than midnight.
      Assert.Equal(new[] { "A1TT" }, Buscar(f => { }, "Tag"));
      hasta.Checked = false;

      // Lower-case "d1" still finds D1's tag.
      Assert.Equal(new[] { "D1TT" }, Buscar(f => Control<TextBox>(f, "Tag").Text = "d1", "Tag"));
    }
  }
}
