namespace Modulo_GestionBienes
{
    partial class FGestion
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
            this.components = new System.ComponentModel.Container();
            PGNucleo.GestorClase.CampoCombo campoCombo1 = new PGNucleo.GestorClase.CampoCombo();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGestion));
            PGNucleo.GestorClase.CampoCombo campoCombo2 = new PGNucleo.GestorClase.CampoCombo();
            PGNucleo.GestorClase.CampoCombo campoCombo3 = new PGNucleo.GestorClase.CampoCombo();
            this._GCAltaBienes = new PGNucleo.GestorClase();
            this._BIniciar = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._BDetener = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._LEtiqueta = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this._LBienesLeidos = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this._GCAltaBienes)).BeginInit();
            this.SuspendLayout();
            // 
            // _GCAltaBienes
            // 
            this._GCAltaBienes.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCAltaBienes.BackColor = System.Drawing.Color.Transparent;
            campoCombo1.DisplayMember = "";
            resources.ApplyResources(campoCombo1, "campoCombo1");
            campoCombo1.Nombre = "IDTipo";
            campoCombo1.SeparacionVertical = 3;
            campoCombo1.Tag = null;
            campoCombo1.ValueMember = "";
            campoCombo2.DisplayMember = "";
            resources.ApplyResources(campoCombo2, "campoCombo2");
            campoCombo2.Nombre = "IDTamano";
            campoCombo2.SeparacionVertical = 3;
            campoCombo2.Tag = null;
            campoCombo2.ValueMember = "";
            campoCombo3.DisplayMember = "";
            resources.ApplyResources(campoCombo3, "campoCombo3");
            campoCombo3.Nombre = "IDColor";
            campoCombo3.SeparacionVertical = 3;
            campoCombo3.Tag = null;
            campoCombo3.ValueMember = "";
            this._GCAltaBienes.Configuracion.Add(campoCombo1);
            this._GCAltaBienes.Configuracion.Add(campoCombo2);
            this._GCAltaBienes.Configuracion.Add(campoCombo3);
            this._GCAltaBienes.ImagenCabecera = null;
            resources.ApplyResources(this._GCAltaBienes, "_GCAltaBienes");
            this._GCAltaBienes.MostrarCabecera = true;
            this._GCAltaBienes.MostrarColumnaChecks = false;
            this._GCAltaBienes.Name = "_GCAltaBienes";
            this._GCAltaBienes.OrigenDatos = null;
            this._GCAltaBienes.SeparacionCabecera = 13;
            this._GCAltaBienes.SeparacionVertical = 3;
            this._GCAltaBienes.SoloLectura = false;
            this._GCAltaBienes.ValorCambiado += new PGNucleo.GestorClase.Delegate_ValorCambiado(this._GCAltaBienes_ValorCambiado);
            // 
            // _BIniciar
            // 
            resources.ApplyResources(this._BIniciar, "_BIniciar");
            this._BIniciar.Name = "_BIniciar";
            this._BIniciar.Values.Text = resources.GetString("_BIniciar.Values.Text");
            this._BIniciar.Click += new System.EventHandler(this._BIniciar_Click);
            // 
            // _BDetener
            // 
            resources.ApplyResources(this._BDetener, "_BDetener");
            this._BDetener.Name = "_BDetener";
            this._BDetener.Values.Text = resources.GetString("_BDetener.Values.Text");
            this._BDetener.Click += new System.EventHandler(this._BDetener_Click);
            // 
            // _LEtiqueta
            // 
            resources.ApplyResources(this._LEtiqueta, "_LEtiqueta");
            this._LEtiqueta.Name = "_LEtiqueta";
            this._LEtiqueta.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._LEtiqueta.Values.Text = resources.GetString("_LEtiqueta.Values.Text");
            // 
            // _LBienesLeidos
            // 
            resources.ApplyResources(this._LBienesLeidos, "_LBienesLeidos");
            this._LBienesLeidos.Name = "_LBienesLeidos";
            this._LBienesLeidos.Values.Text = resources.GetString("_LBienesLeidos.Values.Text");
            // 
            // FGestion
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._LBienesLeidos);
            this.Controls.Add(this._LEtiqueta);
            this.Controls.Add(this._BDetener);
            this.Controls.Add(this._BIniciar);
            this.Controls.Add(this._GCAltaBienes);
            this.Name = "FGestion";
            this.Load += new System.EventHandler(this.FGestion_Load);
            ((System.ComponentModel.ISupportInitialize)(this._GCAltaBienes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private PGNucleo.GestorClase _GCAltaBienes;
        private ComponentFactory.Krypton.Toolkit.KryptonButton _BIniciar;
        private ComponentFactory.Krypton.Toolkit.KryptonButton _BDetener;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel _LEtiqueta;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel _LBienesLeidos;
    }
}
