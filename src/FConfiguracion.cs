/*
 * Lets the user maintain three lookup tables of asset data (types, sizes and colors), each shown
 * in a read-only grid inside a management panel with New, Edit and Delete buttons. Through the
 * PGIFormularioConfiguracion members, Cargar opens one LINQ to SQL data context and copies each
 * table into an in-memory list, and EscribirDatosEnControles then fills the grids from those
 * lists, so Cargar must run first. Every button handler keeps three things in step: the list, the
 * grid row and the context's pending change set. Nothing reaches the database until Guardar
 * submits that change set. Each entry is edited in a modal dialog built from a GestorClase over
 * the entity, and its accept handler rejects a name already used by another entry of the same
 * list, ignoring case.
 */
using PGNucleo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BD;
using Modulo_GestionBienes.Properties;

namespace Modulo_GestionBienes
{
    /// <summary>
    /// A configuration window whose three grid sections share one data context and one set of
    /// cached lists.
    /// </summary>
    public class FConfiguracion : PGVentanaConfiguracion, PGIFormularioConfiguracion
    {
        /// <summary>
        /// The single context behind every handler on this form. Its change set is what
        /// HayDatosModificados inspects and what Guardar submits. It stays null until Cargar runs,
        /// so the button handlers depend on Cargar having been called.
        /// </summary>
        private BDDataContext _DC;

        /// <summary>
        /// La categoria del plugin, necesaria para poder crear tipos hijo
        /// </summary>
        private ACT_Categoria categoria;

        public FConfiguracion()
        {
            // When this flag is false, InitializeComponent is skipped and every panel, grid and
            // column field stays null, so none of the grid methods can run on such an instance.
            if (!PGVentana.InicializarComponentes)
                return;

            InitializeComponent();
        }

        #region PGIFormularioConfiguracion

        void PGIFormularioConfiguracion.Cargar()
        {
            // Each call creates a fresh context, so pending changes held by a previous context are
            // not carried over.
            _DC = new BDDataContext();

            // The lists are materialized once here. From then on the grids and the duplicate
            // checks read these lists, not the tables, and each handler updates a list by hand
            // alongside its queued insert or delete.
            _LTipos = _DC.ACT_Tipos.ToList();
            _LTamano = _DC.ACT_Tamanos.ToList();
            _LColor = _DC.ACT_Colors.ToList();

            // This first category becomes the parent of every type created in this window (see the
            // New handler for types).
            categoria = _DC.ACT_Categorias.FirstOrDefault();
            if (categoria == null)
            {
                // NO DEERIA PASAR NUNCA 
                categoria = new ACT_Categoria();
                // The placeholder is only queued for insert. Right after loading,
                // HayDatosModificados already reports true, and the next Guardar writes this
                // category.
                categoria.Nombre = "Categoria_Test";
                _DC.ACT_Categorias.InsertOnSubmit(categoria);
            }
        }

        void PGIFormularioConfiguracion.CargarTrasDescartarCambiosOActualizar()
        {
        }

        void PGIFormularioConfiguracion.EscribirDatosEnControles()
        {
            CargarListaTipos();
            CargarListaTamanos();
            CargarListaColores();
        }

        void PGIFormularioConfiguracion.Guardar()
        {
            // Sends every queued insert, delete and update in one SubmitChanges call, including
            // entity edits made through the dialogs.
            _DC.SubmitChanges();
        }

        bool PGIFormularioConfiguracion.HayDatosModificados()
        {
            // Any pending change counts. For example, editing only a color's description leaves
            // one entry in Updates, so the result is true.
            return (_DC.GetChangeSet().Deletes.Count > 0 || _DC.GetChangeSet().Updates.Count > 0 || _DC.GetChangeSet().Inserts.Count > 0);
        }

        /// <summary>
        /// Empty because each dialog copies its values into the entity when it is accepted, so
        /// there is nothing to read back from the grids.
        /// </summary>
        void PGIFormularioConfiguracion.LeerDatosDeControles()
        {
        }

        void PGIFormularioConfiguracion.Validar()
        {
        }

        bool PGIFormularioConfiguracion.ValidarControles()
        {
            // Always true; validation happens per entry inside each dialog's accept handler.
            return true;
        }

        #endregion PGIFormularioConfiguracion

        #region Tipos
        /// <summary>
        /// Mirrors the type grid. Each row's Tag holds a reference to the same object that is in
        /// this list.
        /// </summary>
        private List<ACT_Tipo> _LTipos = new List<ACT_Tipo>();

        private void CargarListaTipos()
        {
            // Clearing first keeps repeated calls from duplicating rows.
            _DGVTipo.Rows.Clear();
            foreach (ACT_Tipo t in _LTipos)
            {
                // Adds one empty row and returns its index, which is then filled from the entity.
                int index = _DGVTipo.Rows.Add(1);

                EscribirTipoEnFila(index, t);
            }
        }

        private void EscribirTipoEnFila(int fila, ACT_Tipo tipo)
        {
            // The Tag is how the Edit and Delete handlers get back from a selected row to its
            // entity.
            _DGVTipo.Rows[fila].Tag = tipo;
            _DGVTipo.Rows[fila].Cells[C_Tipo.Name].Value = tipo.Nombre;
            _DGVTipo.Rows[fila].Cells[C_TipoDesc.Name].Value = tipo.Descripcion;
        }

        private void _PanelTipo_BotonEliminarPulsado(object sender)
        {
            // Nothing selected means nothing to delete; MultiSelect is off, so only the first
            // selected row matters.
            if (_DGVTipo.SelectedRows.Count == 0 || _DGVTipo.SelectedRows[0].Index < 0)
                return;

            ACT_Tipo tipoSel = _DGVTipo.SelectedRows[0].Tag as ACT_Tipo;
            // A reference-equality lookup. It returns null when the tagged object is not in the
            // list, and the handler then does nothing.
            ACT_Tipo tipo = _LTipos.FirstOrDefault(x => x == tipoSel);
            if (tipo == null)
                return;

            // A type that still has assets cannot be deleted. The user sees an error, and the
            // list, the grid and the context are left unchanged.
            if (tipo.ACT_Activos.Count > 0)
            {
                PGMessageBox.Error(Resources.ErrorEliminandoTiposBienes);
                return;
            }

            // The grid row is removed last, while the selection still points at it.
            _DC.ACT_Tipos.DeleteOnSubmit(tipo);
            _LTipos.Remove(tipo);
            _DGVTipo.Rows.RemoveAt(_DGVTipo.SelectedRows[0].Index);
        }

        private void _PanelTipo_BotonEditarPulsado(object sender)
        {
            if (_DGVTipo.SelectedRows.Count == 0 || _DGVTipo.SelectedRows[0].Index < 0)
                return;

            ACT_Tipo tipoSel = _DGVTipo.SelectedRows[0].Tag as ACT_Tipo;
            ACT_Tipo tipo = _LTipos.FirstOrDefault(x => x == tipoSel);
            // The editor writes into the tracked entity itself, so the context records the change
            // as an update with no extra call.
            if (tipo == null)
                return;

            // The row is repainted only when the dialog is accepted. The entity itself is written
            // by the accept handler once the duplicate check passes.
            if (GestionarTipo(tipo))
                EscribirTipoEnFila(_DGVTipo.SelectedRows[0].Index, tipo);
        }

        private void _PanelTipo_BotonNuevoPulsado(object sender)
        {
            ACT_Tipo tipo = new ACT_Tipo();
            // The new entity is attached to the context only after the dialog is accepted. On
            // cancel it is simply dropped.
            if (GestionarTipo(tipo))
            {
                _DC.ACT_Tipos.InsertOnSubmit(tipo);
                _LTipos.Add(tipo);

                int index = _DGVTipo.Rows.Add(1);

                // Links the type to the category loaded in Cargar before the row is painted;
                // nothing is submitted until Guardar.
                tipo.ACT_Categoria = categoria;

                EscribirTipoEnFila(index, tipo);
            }
        }

        private bool GestionarTipo(ACT_Tipo tipo)
        {
            PGDialogoModal dialogo = new PGDialogoModal();

            GestorClase gestor = new GestorClase();
            // The editor works directly on the entity passed in. RegenerarConfiguracionDefecto
            // builds its fields from the entity type, and the lines below then adjust those fields
            // by property name.
            gestor.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof(ACT_Tipo), tipo);
            gestor.RegenerarConfiguracionDefecto();

            gestor["ID"].Visible = false;
            gestor["IDCategoria"].Visible = false;
            gestor["EsPadre"].Visible = false;
            gestor["Nombre"].Obligatorio = true;
            (gestor["Descripcion"] as GestorClase.CampoTexto).Altura = 70;
            (gestor["Descripcion"] as GestorClase.CampoTexto).MultiLinea = true;

            try
            {
                // CentroId is shown only on multi-centre databases. Any exception while reading
                // that setting is swallowed, and the field then stays visible.
                if (!PGConfiguracionNucleo.DeBD().EsMulticentro)
                {
                    gestor["CentroId"].Visible = false;
                }
            }
            catch { }

            // The entity is actually written in the accept handler. Mostrar's result is what the
            // caller uses to decide whether to touch the grid.
            dialogo.OnAceptar += DialogoTipo_OnAceptar;

            bool ok = dialogo.Mostrar(Resources.GestionTiposBienes, "", gestor);

            dialogo.Dispose();

            return ok;
        }

        /// <summary>
        /// Checks every other list entry (any object that is not the one being edited) against the
        /// typed name, upper-cased. For example, if "Mesa" exists and the user types "MESA" for a
        /// new type, the field gets an error and false is returned. Renaming "Mesa" to "mesa" on
        /// that same entry passes, because it excludes itself.
        /// </summary>
        private bool DialogoTipo_OnAceptar(object sender)
        {

            // Comprobar que nombre mismo de tipo no existe
            if (_LTipos.Any(x => x != ((sender as PGDialogoModal).Control as GestorClase).Objeto as ACT_Tipo && x.Nombre.ToUpper() == (((sender as PGDialogoModal).Control as GestorClase)["Nombre"].Valor).ToString().ToUpper()))
            {
                ((sender as PGDialogoModal).Control as GestorClase)["Nombre"].Error = Resources.ErrorNombreRepetido;
                return false;
            }

            (((sender as PGDialogoModal).Control) as GestorClase).LeerDatosDeControles();
            // The values are copied into the entity only after the check passes, so rejected input
            // never reaches the tracked object.
            return true;
        }

        #endregion Tipos

        #region Tamaños
        /// <summary>
        /// Mirrors the size grid through the row Tags, in the same way the type list does.
        /// </summary>
        private List<ACT_Tamano> _LTamano = new List<ACT_Tamano>();

        private void CargarListaTamanos()
        {
            _DGVTamano.Rows.Clear();
            foreach (ACT_Tamano t in _LTamano)
            {
                int index = _DGVTamano.Rows.Add(1);

                EscribirTamanoEnFila(index, t);
            }
        }

        private void EscribirTamanoEnFila(int fila, ACT_Tamano tamano)
        {
            _DGVTamano.Rows[fila].Tag = tamano;
            _DGVTamano.Rows[fila].Cells[C_Tamano.Name].Value = tamano.Texto;
            _DGVTamano.Rows[fila].Cells[C_TamanoDesc.Name].Value = tamano.Descripcion;
        }

        private void _PanelTamano_BotonEditarPulsado(object sender)
        {
            if (_DGVTamano.SelectedRows.Count == 0 || _DGVTamano.SelectedRows[0].Index < 0)
                return;

            ACT_Tamano tamanoSel = _DGVTamano.SelectedRows[0].Tag as ACT_Tamano;
            ACT_Tamano tamano = _LTamano.FirstOrDefault(x => x == tamanoSel);
            if (tamano == null)
                return;

            // On acceptance the entity has already been updated by the accept handler, so only its
            // row needs repainting.
            if (GestionarTamano(tamano))
                EscribirTamanoEnFila(_DGVTamano.SelectedRows[0].Index, tamano);
        }

        private void _PanelTamano_BotonEliminarPulsado(object sender)
        {
            if (_DGVTamano.SelectedRows.Count == 0 || _DGVTamano.SelectedRows[0].Index < 0)
                return;

            ACT_Tamano tamanoSel = _DGVTamano.SelectedRows[0].Tag as ACT_Tamano;
            ACT_Tamano tamano = _LTamano.FirstOrDefault(x => x == tamanoSel);
            if (tamano == null)
                return;

            // A size still referenced by asset descriptions is kept and an error is shown.
            if (tamano.ACT_ActivoDescripcions.Count > 0)
            {
                PGMessageBox.Error(Resources.ErrorEliminadoTamañoBienes);     // Tamaño en uso
                return;
            }

            // Queued delete, list removal and row removal happen together, so the three stay
            // aligned.
            _DC.ACT_Tamanos.DeleteOnSubmit(tamano);
            _LTamano.Remove(tamano);
            _DGVTamano.Rows.RemoveAt(_DGVTamano.SelectedRows[0].Index);
        }

        private void _PanelTamano_BotonNuevoPulsado(object sender)
        {
            ACT_Tamano tamano = new ACT_Tamano();
            if (GestionarTamano(tamano))
            {
                // Unlike types, sizes need no parent category, so the entity is attached as it
                // comes from the dialog.
                _DC.ACT_Tamanos.InsertOnSubmit(tamano);

                int index = _DGVTamano.Rows.Add(1);
                _LTamano.Add(tamano);

                EscribirTamanoEnFila(index, tamano);
            }
        }

        /// <summary>
        /// Same dialog pattern as for types, but keyed on Texto and with only ID hidden.
        /// </summary>
        private bool GestionarTamano(ACT_Tamano tam)
        {
            PGDialogoModal dialogo = new PGDialogoModal();

            GestorClase gestor = new GestorClase();
            gestor.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof(ACT_Tamano), tam);
            gestor.RegenerarConfiguracionDefecto();

            gestor["ID"].Visible = false;
            gestor["Texto"].Obligatorio = true;
            (gestor["Descripcion"] as GestorClase.CampoTexto).Altura = 70;
            (gestor["Descripcion"] as GestorClase.CampoTexto).MultiLinea = true;

            dialogo.OnAceptar += DialogoTamano_OnAceptar;

            bool ok = dialogo.Mostrar(Resources.GestionTamañoBienes, "", gestor);

            dialogo.Dispose();

            return ok;
        }

        /// <summary>
        /// Same case-insensitive duplicate rule as for types, applied to Texto within the size
        /// list.
        /// </summary>
        private bool DialogoTamano_OnAceptar(object sender)
        {
            // Comprobar que nombre mismo de tipo no existe
            if (_LTamano.Any(x => x != ((sender as PGDialogoModal).Control as GestorClase).Objeto as ACT_Tamano && x.Texto.ToUpper() == (((sender as PGDialogoModal).Control as GestorClase)["Texto"].Valor).ToString().ToUpper()))
            {
                ((sender as PGDialogoModal).Control as GestorClase)["Texto"].Error = Resources.ErrorNombreRepetido;
                return false;
            }

            (((sender as PGDialogoModal).Control) as GestorClase).LeerDatosDeControles();
            return true;
        }

        #endregion Tamaños

        #region Colores
        /// <summary>
        /// Mirrors the color grid through the row Tags.
        /// </summary>
        private List<ACT_Color> _LColor = new List<ACT_Color>();

        private void CargarListaColores()
        {
            _DGVColor.Rows.Clear();
            foreach (ACT_Color c in _LColor)
            {
                int index = _DGVColor.Rows.Add(1);

                EscribirColorEnFila(index, c);
            }
        }

        private void EscribirColorEnFila(int fila, ACT_Color color)
        {
            _DGVColor.Rows[fila].Tag = color;
            _DGVColor.Rows[fila].Cells[C_Color.Name].Value = color.Texto;
            _DGVColor.Rows[fila].Cells[C_ColorDesc.Name].Value = color.Descripcion;
        }

        private void _PanelColor_BotonEditarPulsado(object sender)
        {
            if (_DGVColor.SelectedRows.Count == 0 || _DGVColor.SelectedRows[0].Index < 0)
                return;

            ACT_Color colorSel = _DGVColor.SelectedRows[0].Tag as ACT_Color;
            ACT_Color color = _LColor.FirstOrDefault(x => x == colorSel);
            if (color == null)
                return;

            // On acceptance only the row is repainted, because the entity was already written by
            // the accept handler.
            if (GestionarColor(color))
                EscribirColorEnFila(_DGVColor.SelectedRows[0].Index, color);
        }

        private void _PanelColor_BotonEliminarPulsado(object sender)
        {
            if (_DGVColor.SelectedRows.Count == 0 || _DGVColor.SelectedRows[0].Index < 0)
                return;

            ACT_Color colorSel = _DGVColor.SelectedRows[0].Tag as ACT_Color;
            ACT_Color color = _LColor.FirstOrDefault(x => x == colorSel);
            if (color == null)
                return;

            // A color still referenced by asset descriptions is kept and an error is shown.
            if (color.ACT_ActivoDescripcions.Count > 0)
            {
                PGMessageBox.Error(Resources.ErrorEliminadoColorBienes);     // Color en uso
                return;
            }

            // Follows the same order as the other deletes: context first, then list, then the grid
            // row while it is still selected.
            _DC.ACT_Colors.DeleteOnSubmit(color);
            _LColor.Remove(color);
            _DGVColor.Rows.RemoveAt(_DGVColor.SelectedRows[0].Index);
        }

        private void _PanelColor_BotonNuevoPulsado(object sender)
        {
            ACT_Color color = new ACT_Color();
            if (GestionarColor(color))
            {
                // Attached only once the dialog was accepted, so a cancelled new color leaves no
                // trace in the context.
                _DC.ACT_Colors.InsertOnSubmit(color);

                int index = _DGVColor.Rows.Add(1);
                _LColor.Add(color);

                EscribirColorEnFila(index, color);
            }
        }

        /// <summary>
        /// Same editor setup as for sizes, with Texto required and the description shown as a
        /// 70-high multiline box.
        /// </summary>
        private bool GestionarColor(ACT_Color color)
        {
            PGDialogoModal dialogo = new PGDialogoModal();

            GestorClase gestor = new GestorClase();
            gestor.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof(ACT_Color), color);
            gestor.RegenerarConfiguracionDefecto();

            gestor["ID"].Visible = false;
            gestor["Texto"].Obligatorio = true;
            (gestor["Descripcion"] as GestorClase.CampoTexto).Altura = 70;
            (gestor["Descripcion"] as GestorClase.CampoTexto).MultiLinea = true;

            dialogo.OnAceptar += DialogoColor_OnAceptar;

            bool ok = dialogo.Mostrar(Resources.GestionColoresBienes, "", gestor);

            dialogo.Dispose();

            return ok;
        }

        /// <summary>
        /// Rejects a Texto that matches another color ignoring case, then copies the dialog values
        /// into the entity.
        /// </summary>
        private bool DialogoColor_OnAceptar(object sender)
        {
            // Comprobar que nombre mismo de tipo no existe
            if (_LColor.Any(x => x != ((sender as PGDialogoModal).Control as GestorClase).Objeto as ACT_Color && x.Texto.ToUpper() == (((sender as PGDialogoModal).Control as GestorClase)["Texto"].Valor).ToString().ToUpper()))
            {
                ((sender as PGDialogoModal).Control as GestorClase)["Texto"].Error = Resources.ErrorNombreRepetido;
                return false;
            }

            (((sender as PGDialogoModal).Control) as GestorClase).LeerDatosDeControles();
            return true;
        }

        #endregion Colores

        #region Interface Grafico
        /// <summary>
        /// Holds designer components and is disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel _PanelControles;
        private PGControlPanelGestion _PanelColor;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVColor;
        private DataGridViewTextBoxColumn C_Color;
        private DataGridViewTextBoxColumn C_ColorDesc;
        private PGControlPanelGestion _PanelTamano;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVTamano;
        private DataGridViewTextBoxColumn C_Tamano;
        private DataGridViewTextBoxColumn C_TamanoDesc;
        private PGControlPanelGestion _PanelTipo;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVTipo;
        private DataGridViewTextBoxColumn C_Tipo;
        private DataGridViewTextBoxColumn C_TipoDesc;

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, not on finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three management panels, each holding a read-only, single-select, full-row grid
        /// with a name column and a description column that fills the width. It wires each panel's
        /// New, Delete and Edit events to the handlers above and places all three panels in the
        /// first category panel, the only category registered. The Edit and Delete buttons start
        /// disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FConfiguracion));
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana1 = new PGNucleo.PGVentana.PGCategoriaVentana();
            this._PanelTipo = new PGNucleo.PGControlPanelGestion();
            this._DGVTipo = new PGNucleo.Controles.PGDataGridEnPanel();
            this.C_Tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_TipoDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._PanelControles = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._PanelColor = new PGNucleo.PGControlPanelGestion();
            this._DGVColor = new PGNucleo.Controles.PGDataGridEnPanel();
            this.C_Color = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_ColorDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._PanelTamano = new PGNucleo.PGControlPanelGestion();
            this._DGVTamano = new PGNucleo.Controles.PGDataGridEnPanel();
            this.C_Tamano = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_TamanoDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this._PanelTipo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelControles)).BeginInit();
            this._PanelControles.SuspendLayout();
            this._PanelColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVColor)).BeginInit();
            this._PanelTamano.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVTamano)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelCategoria1
            // 
            this.PanelCategoria1.Controls.Add(this._PanelControles);
            // 
            // _PanelTipo
            // 
            resources.ApplyResources(this._PanelTipo, "_PanelTipo");
            this._PanelTipo.BackColor = System.Drawing.Color.Transparent;
            this._PanelTipo.BotonBajarEnabled = false;
            this._PanelTipo.BotonBajarVisible = false;
            this._PanelTipo.BotonEditarEnabled = false;
            this._PanelTipo.BotonEditarVisible = true;
            this._PanelTipo.BotonEliminarEnabled = false;
            this._PanelTipo.BotonEliminarVisible = true;
            this._PanelTipo.BotonExtra1Enabled = true;
            this._PanelTipo.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTipo.BotonExtra1Imagen")));
            this._PanelTipo.BotonExtra1Visible = false;
            this._PanelTipo.BotonExtra2Enabled = true;
            this._PanelTipo.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTipo.BotonExtra2Imagen")));
            this._PanelTipo.BotonExtra2Visible = false;
            this._PanelTipo.BotonNuevoEnabled = true;
            this._PanelTipo.BotonNuevoVisible = true;
            this._PanelTipo.BotonSubirEnabled = false;
            this._PanelTipo.BotonSubirVisible = false;
            this._PanelTipo.Controls.Add(this._DGVTipo);
            this._PanelTipo.Imagen = null;
            this._PanelTipo.Name = "_PanelTipo";
            this._PanelTipo.SoloLectura = false;
            this._PanelTipo.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTipo_BotonNuevoPulsado);
            this._PanelTipo.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTipo_BotonEliminarPulsado);
            this._PanelTipo.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTipo_BotonEditarPulsado);
            // 
            // _DGVTipo
            // 
            this._DGVTipo.AllowUserToAddRows = false;
            this._DGVTipo.AllowUserToDeleteRows = false;
            this._DGVTipo.AllowUserToResizeRows = false;
            this._DGVTipo.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVTipo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_Tipo,
            this.C_TipoDesc});
            resources.ApplyResources(this._DGVTipo, "_DGVTipo");
            this._DGVTipo.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this._DGVTipo.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this._DGVTipo.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this._DGVTipo.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this._DGVTipo.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this._DGVTipo.MultiSelect = false;
            this._DGVTipo.Name = "_DGVTipo";
            this._DGVTipo.ReadOnly = true;
            this._DGVTipo.RowHeadersVisible = false;
            this._DGVTipo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVTipo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVTipo.SuspenderRepintado = false;
            // 
            // C_Tipo
            // 
            resources.ApplyResources(this.C_Tipo, "C_Tipo");
            this.C_Tipo.Name = "C_Tipo";
            this.C_Tipo.ReadOnly = true;
            // 
            // C_TipoDesc
            // 
            this.C_TipoDesc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.C_TipoDesc, "C_TipoDesc");
            this.C_TipoDesc.Name = "C_TipoDesc";
            this.C_TipoDesc.ReadOnly = true;
            // 
            // _PanelControles
            // 
            resources.ApplyResources(this._PanelControles, "_PanelControles");
            this._PanelControles.Controls.Add(this._PanelColor);
            this._PanelControles.Controls.Add(this._PanelTamano);
            this._PanelControles.Controls.Add(this._PanelTipo);
            this._PanelControles.Name = "_PanelControles";
            this._PanelControles.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this._PanelControles.StateCommon.Color2 = System.Drawing.Color.Transparent;
            // 
            // _PanelColor
            // 
            resources.ApplyResources(this._PanelColor, "_PanelColor");
            this._PanelColor.BackColor = System.Drawing.Color.Transparent;
            this._PanelColor.BotonBajarEnabled = false;
            this._PanelColor.BotonBajarVisible = false;
            this._PanelColor.BotonEditarEnabled = false;
            this._PanelColor.BotonEditarVisible = true;
            this._PanelColor.BotonEliminarEnabled = false;
            this._PanelColor.BotonEliminarVisible = true;
            this._PanelColor.BotonExtra1Enabled = true;
            this._PanelColor.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelColor.BotonExtra1Imagen")));
            this._PanelColor.BotonExtra1Visible = false;
            this._PanelColor.BotonExtra2Enabled = true;
            this._PanelColor.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelColor.BotonExtra2Imagen")));
            this._PanelColor.BotonExtra2Visible = false;
            this._PanelColor.BotonNuevoEnabled = true;
            this._PanelColor.BotonNuevoVisible = true;
            this._PanelColor.BotonSubirEnabled = false;
            this._PanelColor.BotonSubirVisible = false;
            this._PanelColor.Controls.Add(this._DGVColor);
            this._PanelColor.Imagen = null;
            this._PanelColor.Name = "_PanelColor";
            this._PanelColor.SoloLectura = false;
            this._PanelColor.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelColor_BotonNuevoPulsado);
            this._PanelColor.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelColor_BotonEliminarPulsado);
            this._PanelColor.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelColor_BotonEditarPulsado);
            // 
            // _DGVColor
            // 
            this._DGVColor.AllowUserToAddRows = false;
            this._DGVColor.AllowUserToDeleteRows = false;
            this._DGVColor.AllowUserToResizeRows = false;
            this._DGVColor.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVColor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_Color,
            this.C_ColorDesc});
            resources.ApplyResources(this._DGVColor, "_DGVColor");
            this._DGVColor.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this._DGVColor.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this._DGVColor.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this._DGVColor.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this._DGVColor.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this._DGVColor.MultiSelect = false;
            this._DGVColor.Name = "_DGVColor";
            this._DGVColor.ReadOnly = true;
            this._DGVColor.RowHeadersVisible = false;
            this._DGVColor.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVColor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVColor.SuspenderRepintado = false;
            // 
            // C_Color
            // 
            resources.ApplyResources(this.C_Color, "C_Color");
            this.C_Color.Name = "C_Color";
            this.C_Color.ReadOnly = true;
            // 
            // C_ColorDesc
            // 
            this.C_ColorDesc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.C_ColorDesc, "C_ColorDesc");
            this.C_ColorDesc.Name = "C_ColorDesc";
            this.C_ColorDesc.ReadOnly = true;
            // 
            // _PanelTamano
            // 
            resources.ApplyResources(this._PanelTamano, "_PanelTamano");
            this._PanelTamano.BackColor = System.Drawing.Color.Transparent;
            this._PanelTamano.BotonBajarEnabled = false;
            this._PanelTamano.BotonBajarVisible = false;
            this._PanelTamano.BotonEditarEnabled = false;
            this._PanelTamano.BotonEditarVisible = true;
            this._PanelTamano.BotonEliminarEnabled = false;
            this._PanelTamano.BotonEliminarVisible = true;
            this._PanelTamano.BotonExtra1Enabled = true;
            this._PanelTamano.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTamano.BotonExtra1Imagen")));
            this._PanelTamano.BotonExtra1Visible = false;
            this._PanelTamano.BotonExtra2Enabled = true;
            this._PanelTamano.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTamano.BotonExtra2Imagen")));
            this._PanelTamano.BotonExtra2Visible = false;
            this._PanelTamano.BotonNuevoEnabled = true;
            this._PanelTamano.BotonNuevoVisible = true;
            this._PanelTamano.BotonSubirEnabled = false;
            this._PanelTamano.BotonSubirVisible = false;
            this._PanelTamano.Controls.Add(this._DGVTamano);
            this._PanelTamano.Imagen = null;
            this._PanelTamano.Name = "_PanelTamano";
            this._PanelTamano.SoloLectura = false;
            this._PanelTamano.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTamano_BotonNuevoPulsado);
            this._PanelTamano.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTamano_BotonEliminarPulsado);
            this._PanelTamano.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTamano_BotonEditarPulsado);
            // 
            // _DGVTamano
            // 
            this._DGVTamano.AllowUserToAddRows = false;
            this._DGVTamano.AllowUserToDeleteRows = false;
            this._DGVTamano.AllowUserToResizeRows = false;
            this._DGVTamano.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVTamano.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_Tamano,
            this.C_TamanoDesc});
            resources.ApplyResources(this._DGVTamano, "_DGVTamano");
            this._DGVTamano.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this._DGVTamano.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this._DGVTamano.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this._DGVTamano.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this._DGVTamano.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this._DGVTamano.MultiSelect = false;
            this._DGVTamano.Name = "_DGVTamano";
            this._DGVTamano.ReadOnly = true;
            this._DGVTamano.RowHeadersVisible = false;
            this._DGVTamano.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVTamano.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVTamano.SuspenderRepintado = false;
            // 
            // C_Tamano
            // 
            resources.ApplyResources(this.C_Tamano, "C_Tamano");
            this.C_Tamano.Name = "C_Tamano";
            this.C_Tamano.ReadOnly = true;
            // 
            // C_TamanoDesc
            // 
            this.C_TamanoDesc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.C_TamanoDesc, "C_TamanoDesc");
            this.C_TamanoDesc.Name = "C_TamanoDesc";
            this.C_TamanoDesc.ReadOnly = true;
            // 
            // $this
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
            this.Name = "FConfiguracion";
            this.TextExtra = "";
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
            this._PanelTipo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelControles)).EndInit();
            this._PanelControles.ResumeLayout(false);
            this._PanelColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVColor)).EndInit();
            this._PanelTamano.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVTamano)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
