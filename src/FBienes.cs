/*
 * Shows assets grouped by type, size and colour in a read-only grid, and lets the user register or
 * remove tagged assets through an FGestion dialog. Cargar creates one data context and loads the
 * lookup lists, the existing tag codes and the grouped counts; every handler works on that
 * context, and nothing reaches the database until Guardar calls SubmitChanges. The add handler
 * queues a resource and an asset for each code and raises the matching grid row; the Extra1
 * handler queues deletes and lowers it. Each handler refuses to start while the other's kind of
 * change is pending, so these two never leave inserts and deletes unsaved together.
 */
using BD;
using PAComun.Clases.Recursos;
using PGNucleo;
using PGNucleo.Controles;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Modulo_GestionBienes
{
    public partial class FBienes : PGVentanaConfiguracion, PGIFormularioConfiguracion
    {

        /// <summary>
        /// Created in Cargar, so Cargar must run before any handler. Queued inserts and deletes
        /// stay here until Guardar submits them.
        /// </summary>
        BDDataContext _DC;
        /// <summary>
        /// Loaded once in Cargar and used to turn the IDs from the grouped view and the dialog into
        /// entities for grid rows and new assets.
        /// </summary>
        List<ACT_Tipo> _LTipos = new List<ACT_Tipo>();
        List<ACT_Tamano> _LTamano = new List<ACT_Tamano>();
        List<ACT_Color> _LColor = new List<ACT_Color>();
        /// <summary>
        /// Handed to FGestion and replaced by its returned list after each accepted dialog; codes
        /// queued for insert are appended here.
        /// </summary>
        List<String> _LCodigosTag = new List<string>();

        ACT_Categoria categoria;
        ACT_Perfil _PerfilDefecto;

        /// <summary>
        /// Licence cap on tags; int.MaxValue means no limit and turns the check off in the add
        /// handler.
        /// </summary>
        int MAX_TAGS_BIENES = int.MaxValue;
        /// <summary>
        /// Count of tag resources, kept up to date as inserts and deletes are queued, so it
        /// includes unsaved changes.
        /// </summary>
        int _Num_Tags = 0;

        public FBienes()
        {
            // When this is false, the designer controls are never created.
            if (InicializarComponentes == false)
                return;

            InitializeComponent();
            // Replaces the image the designer assigns to this button.
            _PanelBienes.BotonExtra1Imagen = PGNucleo.Properties.Resources.Cancelar;
        }

        void PGIFormularioConfiguracion.Cargar()
        {

            // The licence tier TramoSinLimite maps to int.MaxValue; any other value becomes the
            // cap.
            int limiteUsuarios = ContenedorCliente.Licencia.GetLimiteUsuariosModulo(21000);
            if (limiteUsuarios == PGLicencia.TramoSinLimite)
                MAX_TAGS_BIENES = int.MaxValue;
            else
                MAX_TAGS_BIENES = limiteUsuarios;

            // A new context replaces the previous one, so any changes queued in it are no longer
            // tracked.
            _DC = new BDDataContext();

            _LTipos = _DC.ACT_Tipos.ToList();
            _LTamano = _DC.ACT_Tamanos.ToList();
            _LColor = _DC.ACT_Colors.ToList();
            _LCodigosTag = _DC.REC_Recursos.Where(x => x.IDTipoRecurso == -57).Select(x => x.NSerie).ToList();

            // Null when no profile with this ID exists; new assets then get no profile.
            _PerfilDefecto = _DC.ACT_Perfils.FirstOrDefault(x => x.ID == -2);

            CargarListaActivos();
            // Same filter as the code list above, counted once at load time.
            _Num_Tags = _DC.REC_Recursos.Where(x => x.IDTipoRecurso == -57).Count();

        }

        void PGIFormularioConfiguracion.CargarTrasDescartarCambiosOActualizar()
        {

        }

        void PGIFormularioConfiguracion.EscribirDatosEnControles()
        {

        }

        void PGIFormularioConfiguracion.Guardar()
        {
            _DC.SubmitChanges();
        }

        bool PGIFormularioConfiguracion.HayDatosModificados()
        {
            // Any pending insert, update or delete counts as a modification.
            return _DC.GetChangeSet().Deletes.Count > 0 || _DC.GetChangeSet().Updates.Count > 0 || _DC.GetChangeSet().Inserts.Count > 0;
        }

        void PGIFormularioConfiguracion.LeerDatosDeControles()
        {

        }

        void PGIFormularioConfiguracion.Validar()
        {

        }

        bool PGIFormularioConfiguracion.ValidarControles()
        {
            return true;
        }


        /// <summary>
        /// One row is added per grouped entry even when InsertarFilaBienes leaves it empty because
        /// a lookup failed.
        /// </summary>
        void CargarListaActivos()
        {
            _DGVBienes.Rows.Clear();

            var agrupados = _DC.VACT_BienesAgrupados.ToList();

            foreach (var entrada in agrupados)
            {
                var indiceFila = _DGVBienes.Rows.Add();

                InsertarFilaBienes(indiceFila, _LTipos.FirstOrDefault(x => x.ID == entrada.IDTipo), _LColor.FirstOrDefault(x => x.ID == entrada.IDColor), _LTamano.FirstOrDefault(x => x.ID == entrada.IDTamano), entrada.Cantidad);
            }
        }

        /// <summary>
        /// Cell Tags hold the IDs that BuscarFilaActivo and the selection defaults read, and the
        /// quantity Tag holds the count the handlers add to or subtract from. Returns without
        /// filling anything if any lookup is null; a null count is written as 0.
        /// </summary>
        void InsertarFilaBienes(int fila, ACT_Tipo tipo, ACT_Color color, ACT_Tamano tam, int? num)
        {
            if (tipo == null)
                return;

            if (color == null)
                return;

            if (tam == null)
                return;

            _DGVBienes.Rows[fila].Cells[C_BienTipo.Name].Tag = tipo.ID;
            _DGVBienes.Rows[fila].Cells[C_BienTipo.Name].Value = tipo.Nombre;

            _DGVBienes.Rows[fila].Cells[C_BienColor.Name].Tag = color.ID;
            _DGVBienes.Rows[fila].Cells[C_BienColor.Name].Value = color.Texto;

            _DGVBienes.Rows[fila].Cells[C_BienTamano.Name].Tag = tam.ID;
            _DGVBienes.Rows[fila].Cells[C_BienTamano.Name].Value = tam.Texto;

            _DGVBienes.Rows[fila].Cells[C_BienCantidad.Name].Tag = num ?? 0;
            _DGVBienes.Rows[fila].Cells[C_BienCantidad.Name].Value = num ?? 0;
        }

        /// <summary>
        /// Linear scan matching all three ID tags; returns -1 when no row has that combination.
        /// </summary>
        int BuscarFilaActivo(int idTipo, int idColor, int idTamano)
        {
            foreach (DataGridViewRow fila in _DGVBienes.Rows)
            {
                if ((int)fila.Cells[C_BienTipo.Name].Tag == idTipo && (int)fila.Cells[C_BienColor.Name].Tag == idColor && (int)fila.Cells[C_BienTamano.Name].Tag == idTamano)
                {
                    return fila.Index;
                }
            }

            return -1;
        }

        /// <summary>
        /// Example: type "SILLA", size "Grande", colour "Rojo" gives "Silla grande", the Y resource
        /// text, then "rojo".
        /// </summary>
        String CrearDescripcionActivo(ACT_Activo activo)
        {
            return
                activo.ACT_Tipo.Nombre.First().ToString().ToUpper() + activo.ACT_Tipo.Nombre.Substring(1).ToLower() + " " +
                activo.ACT_ActivoDescripcion.ACT_Tamano.Texto.ToLower() + " " +
                Properties.Resources.Y + " " +
                activo.ACT_ActivoDescripcion.ACT_Color.Texto.ToLower();
        }

        /// <summary>
        /// Queues new assets for the codes chosen in the dialog and updates the grid counts without
        /// saving.
        /// </summary>
        private void _PanelBienes_BotonNuevoPulsado(object sender)
        {
            int? idTipoSeleccionado = null;
            int? idColorSeleccionado = null;
            int? idTamanoSeleccionado = null;

            bool finalizado = false;

            // Adding is blocked while deletes from the removal handler are still unsaved.
            if (_DC.GetChangeSet().Deletes.Count > 0)
            {
                PGMessageBox.Avisar(Properties.Resources.ErrorDatosSinGuardar);
                return;
            }

            // The selected row's IDs become the dialog's default type, colour and size.
            if (_DGVBienes.SelectedRows.Count > 0)
            {
                idTipoSeleccionado = (int)_DGVBienes.SelectedRows[0].Cells[C_BienTipo.Name].Tag;
                idColorSeleccionado = (int)_DGVBienes.SelectedRows[0].Cells[C_BienColor.Name].Tag;
                idTamanoSeleccionado = (int)_DGVBienes.SelectedRows[0].Cells[C_BienTamano.Name].Tag;
            }

            using (var dialogo = new PGDialogoModal())
            {

                using (var ventana = new FGestion())
                {
                    ventana.ListaCodigos = _LCodigosTag;
                    ventana.ListaColores = _LColor;
                    ventana.ListaTipos = _LTipos;
                    ventana.ListaTamanos = _LTamano;
                    ventana.IDTipoDefecto = idTipoSeleccionado;
                    ventana.IDColorDefecto = idColorSeleccionado;
                    ventana.IDTamanoDefecto = idTamanoSeleccionado;
                    ventana.Alta = true;

                    // FinalizarLectura is called on both the accept and the cancel path.
                    if (dialogo.Mostrar(Properties.Resources.AltaBienes, "", ventana) == true)
                    {
                        ventana.FinalizarLectura();

                        _LCodigosTag = ventana.ListaCodigos;

                        foreach (var grupo in ventana.ElementosGestionados)
                        {
                            
                            var tipo = _LTipos.FirstOrDefault(x => x.ID == grupo.IdTipo);
                            var color = _LColor.FirstOrDefault(x => x.ID == grupo.IdColor);
                            var tam = _LTamano.FirstOrDefault(x => x.ID == grupo.IDTamano);

                            int cantidad;

                            // Reuses the grid row for this combination or adds one, so each group
                            // changes only one row.
                            int indiceFila = BuscarFilaActivo(grupo.IdTipo, grupo.IdColor, grupo.IDTamano);

                            if (indiceFila == -1)
                            {
                                indiceFila = _DGVBienes.Rows.Add();
                                cantidad = grupo.Codigos.Count;
                            }
                            else
                            {
                                // Example: a row showing 3 with a group of 4 codes gives 7.
                                cantidad = (int)_DGVBienes.Rows[indiceFila].Cells[C_BienCantidad.Name].Tag + grupo.Codigos.Count;
                            }

                            foreach (var codigoTag in grupo.Codigos)
                            {
                                // Checked before each insert. Example: cap 10, 8 tags counted,
                                // group of 5 codes: two are queued, the third hits the cap at
                                // index 2, and the count drops by 5 - 2 = 3.
                                if (MAX_TAGS_BIENES != int.MaxValue)
                                    if (_Num_Tags >= MAX_TAGS_BIENES)
                                    {
                                        PGMessageBox.Error("Se ha superado el número de tags de bienes licenciados.");
                                        finalizado = true;
                                        // This leaves only the current group. Tags of this group
                                        // queued before the limit was reached stay pending, and
                                        // its grid row counts only those.
                                        cantidad -= grupo.Codigos.Count - grupo.Codigos.IndexOf(codigoTag);
                                        break;
                                    }

                                // The stored code is the dialog code with "TT" appended; the
                                // removal handler searches with the same suffix.
                                var recurso = PAComun.Clases.Recursos.CreacionRecursos.CrearRecurso(_DC, codigoTag + "TT", "", -57);
                                _DC.REC_Recursos.InsertOnSubmit(recurso);

                                _LCodigosTag.Add(codigoTag);

                                var activo = new ACT_Activo();
                                activo.Fecha = DateTime.Now;
                                activo.ACT_Perfil = _PerfilDefecto;
                                activo.ACT_Tipo = tipo;
                                activo.ACT_ActivoDescripcion = new ACT_ActivoDescripcion();
                                activo.ACT_ActivoDescripcion.ACT_Color = color;
                                activo.ACT_ActivoDescripcion.ACT_Tamano = tam;
                                activo.IDUsuario = ContenedorCliente.Sesion.IDUsuario;
                                // Must come after type, size and colour are set, because the
                                // description reads them.
                                activo.Descripcion = CrearDescripcionActivo(activo);

                                var activoRec = new ACT_Activo_Recurso();
                                activoRec.REC_Recurso = recurso;

                                activo.ACT_Activo_Recursos.Add(activoRec);

                                _DC.ACT_Activos.InsertOnSubmit(activo);

                                // Counted per queued tag, so the cap applies across groups and
                                // across later dialogs before saving.
                                _Num_Tags++;
                            }

                            // Each row is rewritten once per group with the final count.
                            InsertarFilaBienes(indiceFila, tipo, color, tam, cantidad);

                            // Once the cap is hit, later groups are not processed at all.
                            if (finalizado)
                                break;
                        }

                    }
                    else
                    {
                        ventana.FinalizarLectura();
                    }
                }

            }
        }

        /// <summary>
        /// Queues deletion of the assets whose tag codes were chosen in the dialog and lowers the
        /// grid counts without saving.
        /// </summary>
        private void _PanelBienes_BotonExtra1Pulsado(object sender)
        {
            int? idTipoSeleccionado = null;
            int? idColorSeleccionado = null;
            int? idTamanoSeleccionado = null;

            // Removal is blocked while inserts from the add handler are still unsaved.
            if (_DC.GetChangeSet().Inserts.Count > 0)
            {
                PGMessageBox.Avisar(Properties.Resources.ErrorDatosSinGuardar);
                return;
            }

            if (_DGVBienes.SelectedRows.Count > 0)
            {
                idTipoSeleccionado = (int)_DGVBienes.SelectedRows[0].Cells[C_BienTipo.Name].Tag;
                idColorSeleccionado = (int)_DGVBienes.SelectedRows[0].Cells[C_BienColor.Name].Tag;
                idTamanoSeleccionado = (int)_DGVBienes.SelectedRows[0].Cells[C_BienTamano.Name].Tag;
            }

            using (var dialogo = new PGDialogoModal())
            {
                using (var ventana = new FGestion())
                {
                    ventana.ListaCodigos = _LCodigosTag;
                    ventana.ListaColores = _LColor;
                    ventana.ListaTipos = _LTipos;
                    ventana.ListaTamanos = _LTamano;
                    ventana.IDTipoDefecto = idTipoSeleccionado;
                    ventana.IDColorDefecto = idColorSeleccionado;
                    ventana.IDTamanoDefecto = idTamanoSeleccionado;
                    ventana.Alta = false;
                    if (dialogo.Mostrar(Properties.Resources.BajaBienes, "", ventana) == true)
                    {
                        ventana.FinalizarLectura();
                        _LCodigosTag = ventana.ListaCodigos;

                        foreach (var grupo in ventana.ElementosGestionados)
                        {
                            foreach (var codigoTag in grupo.Codigos)
                            {
                                // Any exception while handling one code is swallowed and the loop
                                // moves to the next code.
                                try
                                {
                                    // Looked up by stored code, so the dialog code gets the same
                                    // "TT" suffix used at creation; codes with no resource or no
                                    // linked asset are skipped.
                                    var recurso = _DC.REC_Recursos.FirstOrDefault(x => x.NSerie == (codigoTag + "TT"));
                                    if (recurso == null)
                                        continue;

                                    var activoRec = recurso.ACT_Activo_Recurso;
                                    if (activoRec == null)
                                        continue;

                                    // Read before the deletes are queued, for locating the grid
                                    // row afterwards.
                                    var tipo = activoRec.ACT_Activo.ACT_Tipo;
                                    var color = activoRec.ACT_Activo.ACT_ActivoDescripcion.ACT_Color;
                                    var tam = activoRec.ACT_Activo.ACT_ActivoDescripcion.ACT_Tamano;

                                    // Queues the link, the asset, its history entries and the
                                    // resource for deletion together.
                                    _DC.ACT_Activo_Recursos.DeleteOnSubmit(activoRec);
                                    _DC.ACT_Activos.DeleteOnSubmit(activoRec.ACT_Activo);

                                    if (activoRec.ACT_Activo.ACT_Historicos.Count > 0)
                                    {
                                        _DC.ACT_Historicos.DeleteAllOnSubmit(activoRec.ACT_Activo.ACT_Historicos);
                                    }

                                    _DC.REC_Recursos.DeleteOnSubmit(recurso);

                                    _Num_Tags--;

                                    int cantidad;

                                    // A missing row is created with 0; otherwise the count drops
                                    // by one and is kept from going below 0.
                                    int indiceFila = BuscarFilaActivo(tipo.ID, color.ID, tam.ID);

                                    if (indiceFila == -1)
                                    {
                                        indiceFila = _DGVBienes.Rows.Add();
                                        cantidad = 0;
                                    }
                                    else
                                    {
                                        cantidad = (int)_DGVBienes.Rows[indiceFila].Cells[C_BienCantidad.Name].Tag - 1;
                                    }

                                    InsertarFilaBienes(indiceFila, tipo, color, tam, cantidad < 0 ? 0 : cantidad);
                                }
                                catch (Exception)
                                {

                                }

                            }
                        }
                    }
                    else
                    {
                        ventana.FinalizarLectura();
                    }
                }

            }
        }

        /// <summary>
        /// Carries one type, colour and size ID together with the list of codes for that
        /// combination.
        /// </summary>
        public class Gestion
        {
            public int IdTipo { get; set; }
            public int IdColor { get; set; }
            public int IDTamano { get; set; }
            public List<string> Codigos { get; set; }
        }
    }
}
