/*
 * Drives one reading session of a UHF card reader for registering assets (Alta true) or
 * deregistering them (Alta false), and records each session's tag codes in ElementosGestionados.
 * In Alta mode the caller supplies the type, colour and size lists, and Iniciar stays disabled
 * until all three combos have a value. _BIniciar_Click opens a FBienes.Gestion, OnTag adds each
 * accepted code to it, and _BDetener_Click closes it. OnTag checks every tag against _ListaCodigos
 * and updates it, so that list carries state across sessions and can be read back through
 * ListaCodigos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static PGNucleo.GestorClase;
using System.IO.Ports;
using PGNucleo.Clases;
using PGNucleo;
using PAComun;
using BD;
using System.Drawing;
using PGNucleo.Extensiones;

namespace Modulo_GestionBienes
{
    public partial class FGestion : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// One reader per form; TagLeido is subscribed once in FGestion_Load and reading is started
        /// and stopped by the buttons.
        /// </summary>
        private PGLectorTarjeta lector = new PGLectorTarjeta();
        /// <summary>
        /// Session opened by _BIniciar_Click and closed by _BDetener_Click; OnTag adds codes to it,
        /// so it must be non-null while the reader is running.
        /// </summary>
        private FBienes.Gestion _ActivosEnCurso;
        /// <summary>
        /// Codes stored as uppercase hex plus the suffix "TT"; codes added to
        /// _ActivosEnCurso.Codigos carry no suffix.
        /// </summary>
        private List<string> _ListaCodigos = new List<string>();
        private int _Leidos;

        /// <summary>
        /// The setter stores a copy made by ToList, so later changes to the caller's list do not
        /// affect the form.
        /// </summary>
        public List<string> ListaCodigos { get { return _ListaCodigos; } set { _ListaCodigos = value.ToList(); } }
        
        /// <summary>
        /// Si es TRUE, Alta de bienes. Si es FALSE, en baja.
        /// </summary>
        public bool Alta { get; set; } = true;
        /// <summary>
        /// The type, colour and size lists are bound to the combos in FGestion_Load, so they must
        /// be set before the form loads.
        /// </summary>
        public List<ACT_Tipo> ListaTipos { get; set; } = new List<ACT_Tipo>();
        public int? IDColorDefecto {get; set; }
        public int? IDTipoDefecto { get; set; }
        public int? IDTamanoDefecto { get; set; }
        public List<ACT_Color> ListaColores { get; set; } = new List<ACT_Color>();
        public List<ACT_Tamano> ListaTamanos { get; set; } = new List<ACT_Tamano>();
        /// <summary>
        /// Gestiones de alta o baja realizadas por el usuario.
        /// </summary>
        public List<FBienes.Gestion> ElementosGestionados { get; private set; } = new List<FBienes.Gestion>();

        public FGestion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// In Alta mode the combos are filled and given their defaults. In the other mode the
        /// configuration grid is hidden and everything shifts up.
        /// </summary>
        private void FGestion_Load(object sender, EventArgs e)
        {
            if (Alta)
            {
                _GCAltaBienes.TextoCabecera = Properties.Resources.DefinicionAltaBienes;

                ((CampoCombo)_GCAltaBienes["IDTipo"]).SetDataSource(ListaTipos, "Nombre", "ID");
                ((CampoCombo)_GCAltaBienes["IDColor"]).SetDataSource(ListaColores, "Texto", "ID");
                ((CampoCombo)_GCAltaBienes["IDTamano"]).SetDataSource(ListaTamanos, "Texto", "ID");

                // A list with exactly one entry overrides any default the caller set, since there
                // is only one possible choice.
                if (ListaTipos.Count == 1)
                {
                    IDTipoDefecto = ListaTipos.First().ID;
                }
                if (ListaColores.Count == 1)
                {
                    IDColorDefecto = ListaColores.First().ID;
                }
                if (ListaTamanos.Count == 1)
                {
                    IDTamanoDefecto = ListaTamanos.First().ID;
                }

                // With no default, the combo is left null.
                _GCAltaBienes["IDTipo"].Valor = IDTipoDefecto;
                _GCAltaBienes["IDColor"].Valor = IDColorDefecto;
                _GCAltaBienes["IDTamano"].Valor = IDTamanoDefecto;
            }
            else
            {
                // Labels, buttons and the form height all move by the same amount, which closes
                // the gap left by the hidden grid.
                int referenciaDesplazamiento = 110;

                _GCAltaBienes.Visible = false;
                _LEtiqueta.Location = new Point(_LEtiqueta.Location.X, _LEtiqueta.Location.Y - referenciaDesplazamiento);
                _LBienesLeidos.Location = new Point(_LBienesLeidos.Location.X, _LBienesLeidos.Location.Y - referenciaDesplazamiento);
                _BDetener.Location = new Point(_BDetener.Location.X, _BDetener.Location.Y - referenciaDesplazamiento);
                _BIniciar.Location = new Point(_BIniciar.Location.X, _BIniciar.Location.Y - referenciaDesplazamiento);
                this.Height -= referenciaDesplazamiento;
            }

            // Detener stays disabled until a session starts, so _BDetener_Click never runs with
            // _ActivosEnCurso null.
            _BDetener.Enabled = false;
            lector.TagLeido += OnTag;
            VerificarEstadoBotonIniciar();
        }

       

        #region Métodos privados
        /// <summary>
        /// Habilita o deshabilita el botón de Iniciar de acuerdo a los valores seleccionados
        /// en la configuración.
        /// </summary>
        private void VerificarEstadoBotonIniciar()
        {
            // Baja needs no configuration, so Iniciar is always enabled.
            if (Alta == false)
            {
                _BIniciar.Enabled = true;
            }
            else
            {
                // Reading starts only once type, colour and size are all chosen.
                _BIniciar.Enabled = _GCAltaBienes["IDTipo"].Valor != null &&
                                _GCAltaBienes["IDColor"].Valor != null &&
                                _GCAltaBienes["IDTamano"].Valor != null;
            }
        } 
        #endregion

        private void _GCAltaBienes_ValorCambiado(object sender, Campo campo, EventArgs e)
        {
            VerificarEstadoBotonIniciar();
        }

        /// <summary>
        /// The counter is reset before the reader starts, so the label shows 0 even when starting
        /// fails.
        /// </summary>
        private void _BIniciar_Click(object sender, EventArgs e)
        {
            _Leidos = 0;
            _LBienesLeidos.Text = _Leidos.ToString();

            // If the antenna cannot be opened, no session is created and the buttons keep their
            // state.
            if (!lector.IniciarLectura(typeof(PGLectorTarjeta.LectorUHF)))
            {
                PGMessageBox.Error(Properties.Resources.ErrorComunicacionConAntena);
                return;
            }

            _ActivosEnCurso = new FBienes.Gestion();
            _ActivosEnCurso.Codigos = new List<string>();
            

            if (Alta)
            {
                // The casts rely on all three values being non-null, which
                // VerificarEstadoBotonIniciar enforces before Iniciar can be pressed.
                _ActivosEnCurso.IdTipo = (int)_GCAltaBienes["IDTipo"].Valor;
                _ActivosEnCurso.IdColor = (int)_GCAltaBienes["IDColor"].Valor;
                _ActivosEnCurso.IDTamano = (int)_GCAltaBienes["IDTamano"].Valor;
                // The grid is made read-only for the whole session so the configuration cannot
                // change while tags are being assigned to it.
                _GCAltaBienes.SuspenderRepintado = true;
                _GCAltaBienes.SoloLectura = true;
                _GCAltaBienes.SuspenderRepintado = false;
            }
            else
            {
                // In Baja mode -1 is stored in the three ids because no configuration applies.
                _ActivosEnCurso.IdTipo = -1;
                _ActivosEnCurso.IdColor = -1;
                _ActivosEnCurso.IDTamano = -1;
            }
            _BIniciar.Enabled = false;
            _BDetener.Enabled = true;
        }

        private void _BDetener_Click(object sender, EventArgs e)
        {
            // Makes the grid editable again and re-evaluates Iniciar before stopping the reader.
            _BDetener.Enabled = false;

            _GCAltaBienes.SuspenderRepintado = true;
            _GCAltaBienes.SoloLectura = false;
            _GCAltaBienes.SuspenderRepintado = false;

            VerificarEstadoBotonIniciar();
            lector.FinalizarLectura();

            // A session that accepted no tags is discarded and is not added to
            // ElementosGestionados.
            if (_ActivosEnCurso.Codigos.Count > 0)
            {
                ElementosGestionados.Add(_ActivosEnCurso);
            }
            _ActivosEnCurso = null;
        }

        void OnTag(byte[] tag)
        {
            // Example: bytes {0x0A, 0x1B} give "0A-1B" from BitConverter, and removing the dashes
            // leaves "0A1B".
            string codificadoEnHexadecimal = BitConverter.ToString(tag).Replace("-", "");

                if (Alta)
                {
                    // A tag that is already in the list is rejected, which also covers a second
                    // read of the same tag in this session.
                    if (_ListaCodigos.Contains(codificadoEnHexadecimal + "TT")) //TT es de Tag Tratado, que indica que ese tag en concreto ya ha sido leido anteriormente.
                    {
                        PGMessageBox.Avisar(Properties.Resources.ErrorTagYaExiste);
                        return;
                    }

                    _ActivosEnCurso.Codigos.Add(codificadoEnHexadecimal);
                    _ListaCodigos.Add(codificadoEnHexadecimal + "TT");

                    _Leidos++;
                    _LBienesLeidos.Text = _Leidos.ToString();
                }
                else
                {
                    // Only tags in the list can be deregistered.
                    if (!_ListaCodigos.Contains(codificadoEnHexadecimal + "TT")) //TT es de Tag Tratado, que indica que ese tag en concreto ya ha sido leido anteriormente.
                    {
                        PGMessageBox.Avisar(Properties.Resources.ErrorTagNoExiste);
                        return;
                    }

                    _ActivosEnCurso.Codigos.Add(codificadoEnHexadecimal);
                    // Once removed, a second read of the same tag in Baja mode shows
                    // ErrorTagNoExiste.
                    _ListaCodigos.Remove(codificadoEnHexadecimal + "TT");

                    _Leidos++;
                    _LBienesLeidos.Text = _Leidos.ToString();
                }
        }

        /// <summary>
        /// Stops the reader and stores the open session if there is one, whether or not it holds
        /// any codes; _ActivosEnCurso is not cleared.
        /// </summary>
        public void FinalizarLectura()
        {
            lector.FinalizarLectura();
            if (_ActivosEnCurso != null)
            {
                ElementosGestionados.Add(_ActivosEnCurso);
            }
        }
    }
}
