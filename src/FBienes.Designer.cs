namespace Modulo_GestionBienes
{
    partial class FBienes
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBienes));
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana1 = new PGNucleo.PGVentana.PGCategoriaVentana();
            this._Panel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._PanelBienes = new PGNucleo.PGControlPanelGestion();
            this._DGVBienes = new PGNucleo.Controles.PGDataGridEnPanel();
            this.C_BienTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_BienTamano = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_BienColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_BienCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).BeginInit();
            this.PanelCategoria1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._Panel)).BeginInit();
            this._Panel.SuspendLayout();
            this._PanelBienes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVBienes)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelCategoria1
            // 
            this.PanelCategoria1.Controls.Add(this._Panel);
            // 
            // _Panel
            // 
            resources.ApplyResources(this._Panel, "_Panel");
            this._Panel.Controls.Add(this._PanelBienes);
            this._Panel.Name = "_Panel";
            this._Panel.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this._Panel.StateCommon.Color2 = System.Drawing.Color.Transparent;
            // 
            // _PanelBienes
            // 
            resources.ApplyResources(this._PanelBienes, "_PanelBienes");
            this._PanelBienes.BackColor = System.Drawing.Color.Transparent;
            this._PanelBienes.BotonBajarEnabled = false;
            this._PanelBienes.BotonBajarVisible = false;
            this._PanelBienes.BotonEditarEnabled = false;
            this._PanelBienes.BotonEditarVisible = false;
            this._PanelBienes.BotonEliminarEnabled = false;
            this._PanelBienes.BotonEliminarVisible = false;
            this._PanelBienes.BotonExtra1Enabled = true;
            this._PanelBienes.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelBienes.BotonExtra1Imagen")));
            this._PanelBienes.BotonExtra1Visible = true;
            this._PanelBienes.BotonExtra2Enabled = true;
            this._PanelBienes.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelBienes.BotonExtra2Imagen")));
            this._PanelBienes.BotonExtra2Visible = false;
            this._PanelBienes.BotonNuevoEnabled = true;
            this._PanelBienes.BotonNuevoVisible = true;
            this._PanelBienes.BotonSubirEnabled = false;
            this._PanelBienes.BotonSubirVisible = false;
            this._PanelBienes.Controls.Add(this._DGVBienes);
            this._PanelBienes.Imagen = null;
            this._PanelBienes.Name = "_PanelBienes";
            this._PanelBienes.SoloLectura = false;
            this._PanelBienes.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelBienes_BotonNuevoPulsado);
            this._PanelBienes.BotonExtra1Pulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelBienes_BotonExtra1Pulsado);
            // 
            // _DGVBienes
            // 
            this._DGVBienes.AllowUserToAddRows = false;
            this._DGVBienes.AllowUserToDeleteRows = false;
            this._DGVBienes.AllowUserToResizeRows = false;
            this._DGVBienes.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVBienes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_BienTipo,
            this.C_BienTamano,
            this.C_BienColor,
            this.C_BienCantidad});
            resources.ApplyResources(this._DGVBienes, "_DGVBienes");
            this._DGVBienes.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVBienes.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGVBienes.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVBienes.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVBienes.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVBienes.MultiSelect = false;
            this._DGVBienes.Name = "_DGVBienes";
            this._DGVBienes.ReadOnly = true;
            this._DGVBienes.RowHeadersVisible = false;
            this._DGVBienes.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVBienes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVBienes.SuspenderRepintado = false;
            // 
            // C_BienTipo
            // 
            resources.ApplyResources(this.C_BienTipo, "C_BienTipo");
            this.C_BienTipo.Name = "C_BienTipo";
            this.C_BienTipo.ReadOnly = true;
            // 
            // C_BienTamano
            // 
            resources.ApplyResources(this.C_BienTamano, "C_BienTamano");
            this.C_BienTamano.Name = "C_BienTamano";
            this.C_BienTamano.ReadOnly = true;
            // 
            // C_BienColor
            // 
            this.C_BienColor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.C_BienColor, "C_BienColor");
            this.C_BienColor.Name = "C_BienColor";
            this.C_BienColor.ReadOnly = true;
            // 
            // C_BienCantidad
            // 
            resources.ApplyResources(this.C_BienCantidad, "C_BienCantidad");
            this.C_BienCantidad.Name = "C_BienCantidad";
            this.C_BienCantidad.ReadOnly = true;
            // 
            // FBienes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(pgCategoriaVentana1, "pgCategoriaVentana1");
            pgCategoriaVentana1.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana1.NumPanel = 0;
            pgCategoriaVentana1.Panel = this.PanelCategoria1;
            pgCategoriaVentana1.SoloLectura = false;
            pgCategoriaVentana1.Visible = true;
            this.Categorias.Add(pgCategoriaVentana1);
            this.Name = "FBienes";
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).EndInit();
            this.PanelCategoria1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._Panel)).EndInit();
            this._Panel.ResumeLayout(false);
            this._PanelBienes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVBienes)).EndInit();
            this.ResumeLayout(false);

        }

        private ComponentFactory.Krypton.Toolkit.KryptonPanel _Panel;
        private PGNucleo.PGControlPanelGestion _PanelBienes;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVBienes;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_BienTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_BienTamano;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_BienColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_BienCantidad;
    }
}
