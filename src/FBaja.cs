/*
 * Lets the user tick goods that have an alarm date in a read-only grid, and reports the ticked IDs
 * in IDBajas. DC must be assigned before the form loads because Load queries it, and the caller
 * then invokes LeerDatosDeControles to fill IDBajas.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BD;

namespace Modulo_GestionBienes {
  public partial class FBaja : ComponentFactory.Krypton.Toolkit.KryptonForm {

    #region Propiedades
    public BDDataContext DC { get; set; }
    public List<int> IDBajas { get; set; } = new List<int>();
    #endregion

    #region Constructor
    public FBaja() {
      InitializeComponent();
    }
    #endregion

    #region Eventos
    private void FBaja_Load(object sender, EventArgs e) {
      foreach (var v in DC.VACT_Bienes.Where(x => x.FechaEnAlarma != null)) {
        // Each row keeps the bien ID in its Tag and starts unchecked, which the bool and int casts
        // below depend on.
        DataGridViewRow d = _DGVLista.Rows[_DGVLista.Rows.Add(1)];
        d.Tag = v.ID;
        d.Cells[C_Check.Name].Value = false;
        d.Cells[C_Color.Name].Value = v.Color;
        d.Cells[C_Tipo.Name].Value = v.Tipo;
        d.Cells[C_Tamano.Name].Value = v.Tamano;
        d.Cells[C_Tag.Name].Value = v.Tag;
      }
    }
    #endregion

    #region Metodos
    public void LeerDatosDeControles() {
      IDBajas.Clear();
      foreach (DataGridViewRow d in _DGVLista.Rows) {
        if ((bool)d.Cells[C_Check.Name].Value) {
          IDBajas.Add((int)d.Tag);
        }
      }
    }
    #endregion

    private void _DGVLista_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
      // RowIndex -1 is the header row. The value is flipped here by hand because the grid and the
      // column are read-only.
      if (e.ColumnIndex == C_Check.Index && e.RowIndex >= 0) {
        bool v = (bool)_DGVLista.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
        _DGVLista.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = !v;
      }
    }
  }
}
