// Stand-in for PGNucleo's controls: the management panel with its button bar, the grid it holds,
// and GestorClase, the field editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PGNucleo.Controles {
  public class PGDataGridEnPanel : KryptonDataGridView {
    public bool SuspenderRepintado { get; set; }
  }
}

namespace PGNucleo {
  /// <summary>A button bar over the grid it holds, which fills the rest.</summary>
  public class PGControlPanelGestion : Panel {
    public delegate void Delegate_BotonPulsado(object sender);

    public event Delegate_BotonPulsado BotonNuevoPulsado;
    public event Delegate_BotonPulsado BotonEditarPulsado;
    public event Delegate_BotonPulsado BotonEliminarPulsado;
    public event Delegate_BotonPulsado BotonExtra1Pulsado;

    readonly FlowLayoutPanel _Barra = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };

    public PGControlPanelGestion() {
      foreach (string nombre in new[] { "Nuevo", "Editar", "Eliminar", "Subir", "Bajar", "Extra 1", "Extra 2" })
        _Barra.Controls.Add(new KryptonButton { Name = "Boton" + nombre.Replace(" ", ""), Text = nombre, AutoSize = true, TextImageRelation = TextImageRelation.ImageBeforeText });
      Controls.Add(_Barra);
      Boton("Nuevo").Click += (s, e) => BotonNuevoPulsado?.Invoke(this);
      Boton("Editar").Click += (s, e) => BotonEditarPulsado?.Invoke(this);
      Boton("Eliminar").Click += (s, e) => BotonEliminarPulsado?.Invoke(this);
      Boton("Extra1").Click += (s, e) => BotonExtra1Pulsado?.Invoke(this);
    }

    Button Boton(string nombre) { return (Button)_Barra.Controls["Boton" + nombre]; }

    protected override void OnControlAdded(ControlEventArgs e) {
      base.OnControlAdded(e);
      DataGridView grid = e.Control as DataGridView;
      if (grid == null)
        return;
      grid.Dock = DockStyle.Fill;
      grid.BringToFront();
      // Editing and deleting need a selected row.
      grid.SelectionChanged += (s, a) => Boton("Editar").Enabled = Boton("Eliminar").Enabled = grid.SelectedRows.Count > 0;
    }

    public Image Imagen { get; set; }
    public bool SoloLectura { get; set; }
    public bool BotonNuevoVisible { get { return Boton("Nuevo").Visible; } set { Boton("Nuevo").Visible = value; } }
    public bool BotonNuevoEnabled { get { return Boton("Nuevo").Enabled; } set { Boton("Nuevo").Enabled = value; } }
    public bool BotonEditarVisible { get { return Boton("Editar").Visible; } set { Boton("Editar").Visible = value; } }
    public bool BotonEditarEnabled { get { return Boton("Editar").Enabled; } set { Boton("Editar").Enabled = value; } }
    public bool BotonEliminarVisible { get { return Boton("Eliminar").Visible; } set { Boton("Eliminar").Visible = value; } }
    public bool BotonEliminarEnabled { get { return Boton("Eliminar").Enabled; } set { Boton("Eliminar").Enabled = value; } }
    public bool BotonSubirVisible { get { return Boton("Subir").Visible; } set { Boton("Subir").Visible = value; } }
    public bool BotonSubirEnabled { get { return Boton("Subir").Enabled; } set { Boton("Subir").Enabled = value; } }
    public bool BotonBajarVisible { get { return Boton("Bajar").Visible; } set { Boton("Bajar").Visible = value; } }
    public bool BotonBajarEnabled { get { return Boton("Bajar").Enabled; } set { Boton("Bajar").Enabled = value; } }
    public bool BotonExtra1Visible { get { return Boton("Extra1").Visible; } set { Boton("Extra1").Visible = value; } }
    public bool BotonExtra1Enabled { get { return Boton("Extra1").Enabled; } set { Boton("Extra1").Enabled = value; } }
    public Image BotonExtra1Imagen { get { return Boton("Extra1").Image; } set { Boton("Extra1").Image = value; } }
    public bool BotonExtra2Visible { get { return Boton("Extra2").Visible; } set { Boton("Extra2").Visible = value; } }
    public bool BotonExtra2Enabled { get { return Boton("Extra2").Enabled; } set { Boton("Extra2").Enabled = value; } }
    public Image BotonExtra2Imagen { get { return Boton("Extra2").Image; } set { Boton("Extra2").Image = value; } }
  }

  /// <summary>
  /// Edits the fields of its configuration, one row each: title, editor and error beside it. With
  /// an OrigenDatos_Objeto it builds one field per public property of a simple type.
  /// </summary>
  public class GestorClase : UserControl, ISupportInitialize {
    public delegate void Delegate_ValorCambiado(object sender, Campo campo, EventArgs e);

    public event Delegate_ValorCambiado ValorCambiado;

    readonly Label _Cabecera = new Label { Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), Location = new Point(4, 4) };
    bool _MostrarCabecera, _SoloLectura;

    public GestorClase() {
      Size = new Size(600, 200);
      Controls.Add(_Cabecera);
    }

    public List<Campo> Configuracion { get; } = new List<Campo>();
    public OrigenDatos_Objeto OrigenDatos { get; set; }
    public object Objeto { get { return OrigenDatos?.Objeto; } }
    public Image ImagenCabecera { get; set; }
    public bool MostrarColumnaChecks { get; set; }
    public int SeparacionCabecera { get; set; }
    public int SeparacionVertical { get; set; }
    public bool SuspenderRepintado { get; set; }
    public bool MostrarCabecera { get { return _MostrarCabecera; } set { _MostrarCabecera = value; Colocar(); } }
    public string TextoCabecera { get { return _Cabecera.Text; } set { _Cabecera.Text = value; Colocar(); } }

    public bool SoloLectura {
      get { return _SoloLectura; }
      set {
        _SoloLectura = value;
        Configuracion.ForEach(c => c.ActualizarHabilitado());
      }
    }

    public Campo this[string nombre] { get { return Configuracion.First(c => c.Nombre == nombre); } }

    public void BeginInit() { }
    public void EndInit() { Construir(); }

    public void RegenerarConfiguracionDefecto() {
      Configuracion.Clear();
      foreach (PropertyInfo propiedad in OrigenDatos.Tipo.GetProperties()) {
        Type tipo = Nullable.GetUnderlyingType(propiedad.PropertyType) ?? propiedad.PropertyType;
        if (!tipo.IsPrimitive && tipo != typeof(string) && tipo != typeof(decimal) && tipo != typeof(DateTime))
          continue;
        Campo campo = tipo == typeof(bool) ? (Campo)new CampoCheck() : new CampoTexto { Tipo = tipo };
        campo.Nombre = propiedad.Name;
        campo.TextoCabecera = propiedad.Name;
        campo.Valor = propiedad.GetValue(Objeto);
        Configuracion.Add(campo);
      }
      Construir();
    }

    /// <summary>Writes the value of each field into the property of its name.</summary>
    public void LeerDatosDeControles() {
      foreach (Campo campo in Configuracion) {
        PropertyInfo propiedad = Objeto.GetType().GetProperty(campo.Nombre);
        if (propiedad != null && propiedad.CanWrite)
          propiedad.SetValue(Objeto, campo.Valor);
      }
    }

    void Construir() {
      foreach (Campo campo in Configuracion) {
        campo.Gestor = this;
        Controls.AddRange(new[] { campo.Titulo, campo.Control, campo.EtiquetaError });
      }
      Colocar();
    }

    internal void Colocar() {
      _Cabecera.Visible = _MostrarCabecera;
      _Cabecera.Size = new Size(Width - 8, _MostrarCabecera ? 32 : 0);
      int y = _Cabecera.Bottom + SeparacionCabecera + 4;
      foreach (Campo campo in Configuracion.Where(c => c.Visible)) {
        campo.Titulo.Location = new Point(4, y + 3);
        campo.Control.SetBounds(130, y, 240, campo.Control.Height);
        campo.EtiquetaError.Location = new Point(376, y + 3);
        campo.EtiquetaError.MaximumSize = new Size(Math.Max(Width - 380, 60), 0);
        y += Math.Max(campo.Control.Height, campo.EtiquetaError.Height) + campo.SeparacionVertical + 3;
      }
    }

    protected override void OnResize(EventArgs e) {
      base.OnResize(e);
      Colocar();
    }

    internal void AvisarCambio(Campo campo) { ValorCambiado?.Invoke(this, campo, EventArgs.Empty); }

    public class OrigenDatos_Objeto {
      public OrigenDatos_Objeto(Type tipo, object objeto) { Tipo = tipo; Objeto = objeto; }
      public Type Tipo { get; }
      public object Objeto { get; }
    }

    public abstract class Campo {
      internal readonly Label Titulo = new Label { AutoSize = true };
      internal readonly Label EtiquetaError = new Label { AutoSize = true, ForeColor = Color.Red };
      internal readonly Control Control;
      internal GestorClase Gestor;
      bool _Visible = true, _SoloLectura;

      protected Campo(Control control) { Control = control; }

      public string Nombre { get; set; }
      public object Tag { get; set; }
      public int SeparacionVertical { get; set; }
      public bool Obligatorio { get; set; }
      public string TextoCabecera { get { return Titulo.Text; } set { Titulo.Text = value; } }
      public string Error { get { return EtiquetaError.Text; } set { EtiquetaError.Text = value; Gestor?.Colocar(); } }
      public abstract object Valor { get; set; }

      public bool Visible {
        get { return _Visible; }
        set {
          _Visible = Titulo.Visible = Control.Visible = EtiquetaError.Visible = value;
          Gestor?.Colocar();
        }
      }

      public bool SoloLectura { get { return _SoloLectura; } set { _SoloLectura = value; ActualizarHabilitado(); } }

      internal void ActualizarHabilitado() { Control.Enabled = !_SoloLectura && !(Gestor?.SoloLectura ?? false); }
    }

    /// <summary>Edits a text, or a number or date written as text; empty is null.</summary>
    public class CampoTexto : Campo {
      int _Altura;

      public CampoTexto() : base(new TextBox()) { }

      internal Type Tipo { get; set; } = typeof(string);
      TextBox Caja { get { return (TextBox)Control; } }

      public int Altura { get { return _Altura; } set { _Altura = value; Caja.Height = value; Gestor?.Colocar(); } }
      public bool MultiLinea { get { return Caja.Multiline; } set { Caja.Multiline = value; Altura = _Altura; } }

      public override object Valor {
        get { return Caja.Text.Length == 0 ? null : Convert.ChangeType(Caja.Text, Tipo); }
        set { Caja.Text = Convert.ToString(value); }
      }
    }

    public class CampoCheck : Campo {
      public CampoCheck() : base(new CheckBox()) { }

      public override object Valor { get { return ((CheckBox)Control).Checked; } set { ((CheckBox)Control).Checked = value is bool && (bool)value; } }
    }

    /// <summary>Chooses one of a list; Valor is the chosen item's value, null when none.</summary>
    public class CampoCombo : Campo {
      List<object> _Valores = new List<object>();

      public CampoCombo() : base(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }) {
        Lista.SelectedIndexChanged += (s, e) => Gestor?.AvisarCambio(this);
      }

      ComboBox Lista { get { return (ComboBox)Control; } }

      public string DisplayMember { get; set; }
      public string ValueMember { get; set; }

      public void SetDataSource(IEnumerable lista, string texto, string valor) {
        DisplayMember = texto;
        ValueMember = valor;
        List<object> elementos = lista.Cast<object>().ToList();
        _Valores = elementos.Select(x => x.GetType().GetProperty(valor).GetValue(x)).ToList();
        Lista.Items.Clear();
        Lista.Items.AddRange(elementos.Select(x => x.GetType().GetProperty(texto).GetValue(x)).ToArray());
      }

      public override object Valor {
        get { return Lista.SelectedIndex < 0 ? null : _Valores[Lista.SelectedIndex]; }
        set { Lista.SelectedIndex = _Valores.IndexOf(value); }
      }
    }
  }
}
