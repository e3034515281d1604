/*
 * Reads UHF tags continuously from the moment the form loads and sorts each one against the
 * caller's lists: tags in ListaTagsEnAlarma count as recovered once, and tags that are only in
 * ListaTags, or in neither list, get a status message. Every outcome is shown in _LEstado for
 * about two seconds by a timer. The recovered codes, with the "TT" suffix, can be read back
 * through Recuperados.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PGNucleo.Clases;
using PGNucleo;

namespace Modulo_GestionBienes
{
    public partial class FRecuperar : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        private PGLectorTarjeta lector = new PGLectorTarjeta();
        private List<string> _ListaRecuperados = new List<string>();
        private int _ContadorRecuperados;
        /// <summary>
        /// Windows Forms timer, so _Timer_Tick runs on the UI thread.
        /// </summary>
        private Timer _Timer = new Timer();

        /// <summary>
        /// Lista que contiene a todos los tags registrados.
        /// </summary>
        public List<string> ListaTags { get; set; }
        /// <summary>
        /// Lista que contiene a los tags que están en alarma.
        /// </summary>
        public List<string> ListaTagsEnAlarma { get; set; }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<string> Recuperados { get { return _ListaRecuperados; } }

        public FRecuperar()
        {
            InitializeComponent();
        }

        private void FRecuperar_Load(object sender, EventArgs e)
        {
            _LTagDetectado.Visible = false;
            _LEstado.Visible = false;

            lector.TagLeido += OnTag;

            // If the reader cannot start, the method returns before the timer gets its interval
            // and its Tick handler.
            if (!lector.IniciarLectura(typeof(PGLectorTarjeta.LectorUHF)))
            {
                PGMessageBox.Error(Properties.Resources.ErrorComunicacionConAntena);
                return;
            }

            _Timer.Interval = 2000;
            _Timer.Tick += _Timer_Tick;
        }

        /// <summary>
        /// UI updates go through Invoke so they run on the form's thread.
        /// </summary>
        void OnTag(byte[] tag)
        {
            // The "TT" suffix is appended so the code matches the format of the caller's lists.
            string codificadoEnHexadecimal = BitConverter.ToString(tag).Replace("-", "") + "TT";

            //Verificar si ya está recuperado
            if(_ListaRecuperados.Contains(codificadoEnHexadecimal))
            {
                this.Invoke(new Action(() =>
                {
                    MostrarMensajeEstado("Bien recuperado");
                }));
                return;
            }

            //Verificar si el tag está en alarma
            if (ListaTagsEnAlarma.Contains(codificadoEnHexadecimal))
            {
                // Adding the code here means a later read of the same tag stops at the first check
                // and is not counted again.
                _ListaRecuperados.Add(codificadoEnHexadecimal);
                _ContadorRecuperados++;

                this.Invoke(new Action(() =>
                {
                    _LContador.Text = _ContadorRecuperados.ToString();
                    MostrarMensajeEstado("Bien recuperado");
                }));
            }
            else if (ListaTags.Contains(codificadoEnHexadecimal))
            {
                this.Invoke(new Action(() =>
                {
                    MostrarMensajeEstado("No hay que recuperarlo");
                }));
                return;
            }
            else
            {
                this.Invoke(new Action(() =>
                {
                    MostrarMensajeEstado("Tag no registrado");
                }));
            }
        }

        public void FinalizarLectura()
        {
            lector.FinalizarLectura();
        }

        /// <summary>
        /// Muestra por espacio de 2 segundos el texto en el label de Estado
        /// despues de mostrar el tagId. Después, lo vuelve a ocultar
        /// </summary>
        /// <param name="textoEstado"></param>
        private void MostrarMensajeEstado(string textoEstado)
        {
            _LTagDetectado.Visible = true;
            _LEstado.Text = textoEstado;
            _LEstado.Visible = true;
            // _Timer_Tick stops the timer, so each message is hidden after a single interval.
            _Timer.Start();
        }

        private void _Timer_Tick(object sender, EventArgs e)
        {
            _Timer.Stop();
            _LTagDetectado.Visible = false;
            _LEstado.Visible = false;
        }
    }
}
