// Stand-in for ComponentFactory.Krypton.Toolkit (no registry here serves it): the controls and
// style values the module's designers set, over plain Windows Forms.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit {
  public enum DataGridViewStyle { Custom1, Sheet }
  public enum GridStyle { Custom1, Sheet }
  public enum PaletteBackStyle { ControlClient, GridBackgroundCustom1, GridBackgroundList }

  public class KryptonForm : Form { }

  public class KryptonPanel : Panel, ISupportInitialize {
    public KryptonPanel() { StateCommon = new EstadoPanel(this); }
    public EstadoPanel StateCommon { get; }
    public void BeginInit() { }
    public void EndInit() { }

    public class EstadoPanel {
      readonly Control _Control;
      internal EstadoPanel(Control control) { _Control = control; }
      public Color Color1 { get { return _Control.BackColor; } set { _Control.BackColor = value; } }
      public Color Color2 { get; set; }
    }
  }

  /// <summary>Values.Text is the control's text.</summary>
  public class ValoresTexto {
    readonly Control _Control;
    internal ValoresTexto(Control control) { _Control = control; }
    public string Text { get { return _Control.Text; } set { _Control.Text = value; } }
  }

  public class KryptonButton : Button {
    public KryptonButton() { Values = new ValoresTexto(this); }
    public ValoresTexto Values { get; }
  }

  public class KryptonLabel : Label {
    public KryptonLabel() { Values = new ValoresTexto(this); StateCommon = new EstadoEtiqueta(this); AutoSize = true; }
    public ValoresTexto Values { get; }
    public EstadoEtiqueta StateCommon { get; }

    public class EstadoEtiqueta {
      internal EstadoEtiqueta(Control control) { ShortText = new TextoCorto(control); }
      public TextoCorto ShortText { get; }
    }

    public class TextoCorto {
      readonly Control _Control;
      internal TextoCorto(Control control) { _Control = control; }
      public Font Font { get { return _Control.Font; } set { _Control.Font = value; } }
    }
  }

  public class KryptonDataGridView : DataGridView {
    /// <summary>
    /// In this stub the grid styles are only stored and change nothing on screen, while Krypton
    /// paints the grid, its columns, rows and cells by them.
    /// </summary>
    public EstilosGrid GridStyles { get; } = new EstilosGrid();

    public class EstilosGrid {
      public DataGridViewStyle Style { get; set; }
      public PaletteBackStyle StyleBackground { get; set; }
      public GridStyle StyleColumn { get; set; }
      public GridStyle StyleDataCells { get; set; }
      public GridStyle StyleRow { get; set; }
    }
  }
}
