// Stand-in for PGNucleo's windows: message boxes, the modal dialog, the configuration window with
// its life cycle, and the host's main window that loads the module.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PGNucleo.Clases.Areas.PGBuscador;

namespace PGNucleo {
  public class PGMessageBox : Form {
    PGMessageBox(string mensaje, string titulo, Icon icono, params DialogResult[] botones) {
      Text = titulo;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      ClientSize = new Size(440, 130);
      Controls.Add(new PictureBox { Image = icono.ToBitmap(), Bounds = new Rectangle(12, 12, 32, 32) });
      Controls.Add(new Label { Name = "Mensaje", Text = mensaje, Bounds = new Rectangle(56, 12, 372, 70) });
      for (int i = 0; i < botones.Length; i++) {
        string texto = botones[i] == DialogResult.No ? "No" : botones[i] == DialogResult.Yes ? "Sí" : "Aceptar";
        Controls.Add(new Button { Name = texto, Text = texto, DialogResult = botones[i], Bounds = new Rectangle(340 - 90 * (botones.Length - 1 - i), 92, 85, 28) });
      }
    }

    static DialogResult Mostrar(string mensaje, string titulo, Icon icono, params DialogResult[] botones) {
      using (PGMessageBox caja = new PGMessageBox(mensaje, titulo, icono, botones))
        return caja.ShowDialog();
    }

    public static void Error(string mensaje) { Mostrar(mensaje, "Error", SystemIcons.Error, DialogResult.OK); }
    public static void Avisar(string mensaje) { Mostrar(mensaje, "Aviso", SystemIcons.Warning, DialogResult.OK); }
    internal static bool Preguntar(string mensaje) { return Mostrar(mensaje, "Pregunta", SystemIcons.Question, DialogResult.Yes, DialogResult.No) == DialogResult.Yes; }
  }

  /// <summary>A modal window with a title, a description, the control it shows, Aceptar and Cancelar.</summary>
  public class PGDialogoModal : Form {
    public delegate bool Delegate_OnAceptar(object sender);

    /// <summary>Each handler may keep the dialog open by returning false.</summary>
    public event Delegate_OnAceptar OnAceptar;

    readonly Label _Descripcion = new Label { Dock = DockStyle.Top, Height = 30 };
    readonly Panel _Contenido = new Panel { Dock = DockStyle.Fill };

    public PGDialogoModal() {
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      FlowLayoutPanel botones = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
      Button cancelar = new Button { Name = "Cancelar", Text = "Cancelar", DialogResult = DialogResult.Cancel };
      Button aceptar = new Button { Name = "Aceptar", Text = "Aceptar" };
      aceptar.Click += (s, e) => Aceptar();
      botones.Controls.AddRange(new Control[] { cancelar, aceptar });
      CancelButton = cancelar;
      Controls.AddRange(new Control[] { _Contenido, _Descripcion, botones });
    }

    public Control Control { get; private set; }

    public bool Mostrar(string titulo, string descripcion, Control control) {
      Text = titulo;
      _Descripcion.Text = descripcion;
      _Descripcion.Visible = !string.IsNullOrEmpty(descripcion);
      Control = control;
      Form formulario = control as Form;
      if (formulario != null) {
        formulario.TopLevel = false;
        formulario.FormBorderStyle = FormBorderStyle.None;
        formulario.Visible = true;
      }
      _Contenido.Controls.Add(control);
      return ShowDialog() == DialogResult.OK;
    }

    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);
      // The control's own Load may have resized it.
      ClientSize = new Size(Math.Max(Control.Width, 320), Control.Height + (_Descripcion.Visible ? 30 : 0) + 40);
      Control.Dock = DockStyle.Fill;
    }

    protected override void OnShown(EventArgs e) {
      // A form shown inside is one of the open forms that Mono disables while a dialog is modal.
      Control.Enabled = true;
      base.OnShown(e);
    }

    void Aceptar() {
      GestorClase gestor = Control as GestorClase;
      if (gestor != null) {
        bool faltan = false;
        foreach (GestorClase.Campo campo in gestor.Configuracion.Where(c => c.Visible && c.Obligatorio)) {
          bool vacio = string.IsNullOrEmpty(Convert.ToString(campo.Valor));
          campo.Error = vacio ? "Campo obligatorio" : "";
          faltan |= vacio;
        }
        if (faltan)
          return;
      }
      if (OnAceptar != null && OnAceptar.GetInvocationList().Cast<Delegate_OnAceptar>().Any(d => !d(this)))
        return;
      DialogResult = DialogResult.OK;
    }
  }

  public class PGVentana : KryptonForm {
    public static bool InicializarComponentes { get { return true; } }

    /// <summary>A titled category of a configuration window, shown in its Panel.</summary>
    public class PGCategoriaVentana {
      public string Titulo { get; set; }
      public string Descripcion { get; set; }
      public bool IncluirTituloEnDescripcion { get; set; }
      public int NumPanel { get; set; }
      public KryptonPanel Panel { get; set; }
      public bool SoloLectura { get; set; }
      public bool Visible { get; set; } = true;
    }
  }

  /// <summary>
  /// A section's window: a Guardar command over its categories' panels, and the life cycle of
  /// PGIFormularioConfiguracion.
  /// </summary>
  public class PGVentanaConfiguracion : PGVentana {
    protected KryptonPanel _PanelFondo = new KryptonPanel(), PanelCategoria1 = new KryptonPanel(), PanelCategoria2 = new KryptonPanel(),
      PanelCategoria3 = new KryptonPanel(), PanelCategoria4 = new KryptonPanel(), PanelCategoria5 = new KryptonPanel(), PanelCategoria6 = new KryptonPanel(),
      PanelCategoria7 = new KryptonPanel(), PanelCategoria8 = new KryptonPanel(), PanelCategoria9 = new KryptonPanel(), PanelCategoria10 = new KryptonPanel(),
      PanelCategoria11 = new KryptonPanel(), PanelCategoria12 = new KryptonPanel(), PanelCategoria13 = new KryptonPanel(), PanelCategoria14 = new KryptonPanel(),
      PanelCategoria15 = new KryptonPanel(), PanelCategoria16 = new KryptonPanel(), PanelCategoria17 = new KryptonPanel(), PanelCategoria18 = new KryptonPanel(),
      PanelCategoria19 = new KryptonPanel(), PanelCategoria20 = new KryptonPanel();

    public PGVentanaConfiguracion() {
      FlowLayoutPanel barra = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
      Button guardar = new KryptonButton { Name = "Guardar", Text = "Guardar" };
      guardar.Click += (s, e) => Guardar();
      barra.Controls.Add(guardar);
      _PanelFondo.Dock = DockStyle.Fill;
      Controls.AddRange(new Control[] { _PanelFondo, barra });
    }

    public List<PGCategoriaVentana> Categorias { get; } = new List<PGCategoriaVentana>();
    public string TextExtra { get; set; }

    PGIFormularioConfiguracion Formulario { get { return (PGIFormularioConfiguracion)this; } }

    /// <summary>Loads the data and writes it into the controls.</summary>
    internal void Iniciar() {
      Formulario.Cargar();
      Formulario.EscribirDatosEnControles();
    }

    void Guardar() {
      if (!Formulario.ValidarControles())
        return;
      try {
        Formulario.LeerDatosDeControles();
        Formulario.Validar();
        Formulario.Guardar();
      }
      catch (Exception ex) {
        PGMessageBox.Error(ex.Message);
      }
    }

    protected override void OnLoad(EventArgs e) {
      foreach (PGCategoriaVentana categoria in Categorias.Where(c => c.Visible)) {
        categoria.Panel.Dock = DockStyle.Fill;
        _PanelFondo.Controls.Add(categoria.Panel);
        _PanelFondo.Controls.Add(new Label { Text = categoria.Titulo, Dock = DockStyle.Top, Height = 26, Font = new Font(Font.FontFamily, 12, FontStyle.Bold) });
      }
      base.OnLoad(e);
    }

    protected override void OnFormClosing(FormClosingEventArgs e) {
      if (Formulario.HayDatosModificados() && !PGMessageBox.Preguntar("Hay datos sin guardar. ¿Desea cerrar la ventana y perderlos?"))
        e.Cancel = true;
      base.OnFormClosing(e);
    }
  }

  /// <summary>
  /// The host's main window with one module: its sections, each with its actions, and its report
  /// views. Nothing of a module that requires a licence opens while the licence grants it no users.
  /// </summary>
  public class PGVentanaCliente : Form {
    readonly PGModulo _Modulo;
    readonly TreeView _Arbol = new TreeView { Name = "Arbol", Dock = DockStyle.Fill, ShowNodeToolTips = true, ImageList = new ImageList { ImageSize = new Size(32, 32) } };

    public PGVentanaCliente(PGModulo modulo) {
      _Modulo = modulo;
      Text = modulo.Nombre;
      ClientSize = new Size(640, 480);
      Panel cabecera = new Panel { Dock = DockStyle.Top, Height = 72 };
      cabecera.Controls.Add(new PictureBox { Image = modulo.Imagen, Bounds = new Rectangle(8, 8, 56, 56), SizeMode = PictureBoxSizeMode.Zoom });
      cabecera.Controls.Add(new Label { Text = modulo.Nombre, Bounds = new Rectangle(72, 8, 560, 24), Font = new Font(Font.FontFamily, 14, FontStyle.Bold) });
      cabecera.Controls.Add(new Label { Text = modulo.Descripcion, Bounds = new Rectangle(72, 36, 560, 30) });
      Button abrir = new Button { Name = "Abrir", Text = "Abrir", Dock = DockStyle.Bottom };
      abrir.Click += (s, e) => Abrir(_Arbol.SelectedNode);
      _Arbol.NodeMouseDoubleClick += (s, e) => Abrir(e.Node);
      Controls.AddRange(new Control[] { _Arbol, cabecera, abrir });

      List<PGAccionApartado> acciones = modulo.GetType().Assembly.GetTypes()
        .Where(t => t.IsSubclassOf(typeof(PGAccionApartado)) && !t.IsAbstract)
        .Select(t => (PGAccionApartado)Activator.CreateInstance(t)).ToList();
      foreach (PGApartado apartado in modulo.ListaApartados.OrderBy(a => a.Posicion)) {
        TreeNode nodo = Nodo(_Arbol.Nodes, apartado.Nombre, apartado.Descripcion, apartado.Imagen, apartado);
        foreach (PGAccionApartado accion in acciones.Where(a => a.IDApartado == apartado.ID).OrderBy(a => a.Posicion))
          Nodo(nodo.Nodes, accion.Nombre, accion.Descripcion, accion.Imagen, accion);
      }
      TreeNode informes = Nodo(_Arbol.Nodes, "Informes", "", null, null);
      foreach (PGVistaInforme vista in modulo.ListaVistasInforme)
        Nodo(informes.Nodes, vista.Nombre, vista.Descripcion, null, vista);
      _Arbol.ExpandAll();
    }

    TreeNode Nodo(TreeNodeCollection nodos, string texto, string descripcion, Image imagen, object elemento) {
      TreeNode nodo = nodos.Add(texto);
      nodo.ToolTipText = descripcion;
      nodo.Tag = elemento;
      if (imagen != null) {
        _Arbol.ImageList.Images.Add(imagen);
        nodo.ImageIndex = nodo.SelectedImageIndex = _Arbol.ImageList.Images.Count - 1;
      }
      return nodo;
    }

    void Abrir(TreeNode nodo) {
      if (nodo?.Tag == null)
        return;
      if (_Modulo.RequiereLicencia && ContenedorCliente.Licencia.GetLimiteUsuariosModulo(_Modulo.ID) == 0) {
        PGMessageBox.Error("La licencia no permite usar el módulo " + _Modulo.Nombre + ".");
        return;
      }
      PGApartado apartado = nodo.Tag as PGApartado;
      PGAccionApartado accion = nodo.Tag as PGAccionApartado;
      if (apartado != null) {
        PGVentanaConfiguracion ventana = (PGVentanaConfiguracion)Activator.CreateInstance(apartado.ClaseFormulario);
        ventana.Iniciar();
        ventana.Show(this);
      }
      else if (accion != null)
        accion.EjecutarAccion(null, this);
      else
        new PGVentanaInforme((PGVistaInforme)nodo.Tag).Show(this);
    }

    /// <summary>Starts the main window with the module found beside this program.</summary>
    [STAThread]
    static void Main() {
      Application.EnableVisualStyles();
      // The database is made from the schema when there is none yet.
      new BD.BDDataContext().Dispose();
      Type modulo = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "Modulo_*.dll")
        .SelectMany(f => Assembly.LoadFrom(f).GetTypes()).First(t => t.IsSubclassOf(typeof(PGModulo)) && !t.IsAbstract);
      Application.Run(new PGVentanaCliente((PGModulo)Activator.CreateInstance(modulo)));
    }
  }
}
