namespace Modulo_GestionBienes {
  partial class FBaja {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBaja));
      this._DGVLista = new PGNucleo.Controles.PGDataGridEnPanel();
      this.C_Check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.C_Tag = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.C_Tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.C_Tamano = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.C_Color = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this._DGVLista)).BeginInit();
      this.SuspendLayout();
      // 
      // _DGVLista
      // 
      this._DGVLista.AllowUserToAddRows = false;
      this._DGVLista.AllowUserToDeleteRows = false;
      this._DGVLista.AllowUserToResizeRows = false;
      this._DGVLista.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
      this._DGVLista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_Check,
            this.C_Tag,
            this.C_Tipo,
            this.C_Tamano,
            this.C_Color});
      resources.ApplyResources(this._DGVLista, "_DGVLista");
      this._DGVLista.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
      this._DGVLista.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
      this._DGVLista.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
      this._DGVLista.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
      this._DGVLista.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
      this._DGVLista.MultiSelect = false;
      this._DGVLista.Name = "_DGVLista";
      this._DGVLista.ReadOnly = true;
      this._DGVLista.RowHeadersVisible = false;
      this._DGVLista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this._DGVLista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this._DGVLista.SuspenderRepintado = false;
      this._DGVLista.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._DGVLista_CellMouseClick);
      // 
      // C_Check
      // 
      resources.ApplyResources(this.C_Check, "C_Check");
      this.C_Check.Name = "C_Check";
      this.C_Check.ReadOnly = true;
      // 
      // C_Tag
      // 
      this.C_Tag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      resources.ApplyResources(this.C_Tag, "C_Tag");
      this.C_Tag.Name = "C_Tag";
      this.C_Tag.ReadOnly = true;
      // 
      // C_Tipo
      // 
      resources.ApplyResources(this.C_Tipo, "C_Tipo");
      this.C_Tipo.Name = "C_Tipo";
      this.C_Tipo.ReadOnly = true;
      // 
      // C_Tamano
      // 
      resources.ApplyResources(this.C_Tamano, "C_Tamano");
      this.C_Tamano.Name = "C_Tamano";
      this.C_Tamano.ReadOnly = true;
      // 
      // C_Color
      // 
      resources.ApplyResources(this.C_Color, "C_Color");
      this.C_Color.Name = "C_Color";
      this.C_Color.ReadOnly = true;
      // 
      // FBaja
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._DGVLista);
      this.Name = "FBaja";
      this.Load += new System.EventHandler(this.FBaja_Load);
      ((System.ComponentModel.ISupportInitialize)(this._DGVLista)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    private PGNucleo.Controles.PGDataGridEnPanel _DGVLista;
    private System.Windows.Forms.DataGridViewCheckBoxColumn C_Check;
    private System.Windows.Forms.DataGridViewTextBoxColumn C_Tag;
    private System.Windows.Forms.DataGridViewTextBoxColumn C_Tipo;
    private System.Windows.Forms.DataGridViewTextBoxColumn C_Tamano;
    private System.Windows.Forms.DataGridViewTextBoxColumn C_Color;
  }
}
