namespace Modulo_GestionBienes
{
    partial class FRecuperar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRecuperar));
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this._LContador = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this._LTagDetectado = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this._LEstado = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.SuspendLayout();
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // _LContador
            // 
            resources.ApplyResources(this._LContador, "_LContador");
            this._LContador.Name = "_LContador";
            this._LContador.Values.Text = resources.GetString("_LContador.Values.Text");
            // 
            // _LTagDetectado
            // 
            resources.ApplyResources(this._LTagDetectado, "_LTagDetectado");
            this._LTagDetectado.Name = "_LTagDetectado";
            this._LTagDetectado.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._LTagDetectado.Values.Text = resources.GetString("_LTagDetectado.Values.Text");
            // 
            // _LEstado
            // 
            resources.ApplyResources(this._LEstado, "_LEstado");
            this._LEstado.Name = "_LEstado";
            this._LEstado.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._LEstado.Values.Text = resources.GetString("_LEstado.Values.Text");
            // 
            // FRecuperar
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._LEstado);
            this.Controls.Add(this._LTagDetectado);
            this.Controls.Add(this._LContador);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.kryptonLabel1);
            this.Name = "FRecuperar";
            this.Load += new System.EventHandler(this.FRecuperar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel _LContador;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel _LTagDetectado;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel _LEstado;
    }
}
