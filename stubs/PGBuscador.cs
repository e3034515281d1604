// Stand-in for PGNucleo's search configurations (PGNucleo.Clases.Areas.PGBuscador) and the host's
// report window that runs them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BD;

namespace PGNucleo.Clases.Areas.PGBuscador {
  public class PGConfigBuscador {
    public bool BuscarAlIniciar { get; set; }
    public bool PermitirConfigurarBusqueda { get; set; }
    public List<PGCampoBusqueda> CamposBusqueda { get; } = new List<PGCampoBusqueda>();
    public List<PGCampoResultado> CamposResultado { get; } = new List<PGCampoResultado>();
    public string CampoID { get; set; }
    public string CampoOrden { get; set; }
    public bool OrdenarAscendente { get; set; } = true;
  }

  public class PGConfigBuscadorSQL : PGConfigBuscador {
    public string VistaSQL { get; set; }
  }

  /// <summary>A search input: its control, and the condition it adds to the query when it has a value.</summary>
  public abstract class PGCampoBusqueda {
    protected PGCampoBusqueda(string campo, string titulo) { Campo = campo; Titulo = titulo; }
    public string Campo { get; }
    public string Titulo { get; }

    internal abstract Control CrearControl(DbConnection conexion);
    internal abstract void Filtrar(Control control, DbCommand comando, List<string> condiciones);

    /// <summary>Adds "Campo operador @pN" with the value as a parameter.</summary>
    protected void Condicion(DbCommand comando, List<string> condiciones, string operador, object valor) {
      DbParameter parametro = comando.CreateParameter();
      parametro.ParameterName = "@p" + comando.Parameters.Count;
      parametro.Value = valor;
      comando.Parameters.Add(parametro);
      condiciones.Add(Campo + " " + operador + " " + parametro.ParameterName);
    }
  }

  /// <summary>A list filled by comandoSql; its first, empty entry means any.</summary>
  public class PGCampoBusqueda_ComboBox : PGCampoBusqueda {
    readonly string _ComandoSql, _CampoValor, _CampoTexto;

    public PGCampoBusqueda_ComboBox(string campo, string titulo, string comandoSql, string campoValor, string campoTexto) : base(campo, titulo) {
      _ComandoSql = comandoSql;
      _CampoValor = campoValor;
      _CampoTexto = campoTexto;
    }

    internal override Control CrearControl(DbConnection conexion) {
      // The values stay with the control: each report window reads the list anew.
      List<object> valores = new List<object> { null };
      ComboBox lista = new ComboBox { Name = Campo, DropDownStyle = ComboBoxStyle.DropDownList, Tag = valores };
      lista.Items.Add("");
      using (DbCommand comando = conexion.CreateCommand()) {
        comando.CommandText = _ComandoSql;
        using (DbDataReader lector = comando.ExecuteReader())
          while (lector.Read()) {
            valores.Add(lector[_CampoValor]);
            lista.Items.Add(Convert.ToString(lector[_CampoTexto]));
          }
      }
      lista.SelectedIndex = 0;
      return lista;
    }

    internal override void Filtrar(Control control, DbCommand comando, List<string> condiciones) {
      object valor = ((List<object>)control.Tag)[((ComboBox)control).SelectedIndex];
      if (valor != null)
        Condicion(comando, condiciones, "=", valor);
    }
  }

  /// <summary>An optional first and an optional last day.</summary>
  public class PGCampoBusqueda_RangoFecha : PGCampoBusqueda {
    public PGCampoBusqueda_RangoFecha(string campo, string titulo) : base(campo, titulo) { }

    internal override Control CrearControl(DbConnection conexion) {
      FlowLayoutPanel rango = new FlowLayoutPanel { Name = Campo, AutoSize = true };
      rango.Controls.Add(new DateTimePicker { Name = Campo + "Desde", ShowCheckBox = true, Checked = false, Format = DateTimePickerFormat.Short, Width = 130 });
      rango.Controls.Add(new DateTimePicker { Name = Campo + "Hasta", ShowCheckBox = true, Checked = false, Format = DateTimePickerFormat.Short, Width = 130 });
      return rango;
    }

    internal override void Filtrar(Control control, DbCommand comando, List<string> condiciones) {
      DateTimePicker desde = (DateTimePicker)control.Controls[0], hasta = (DateTimePicker)control.Controls[1];
      if (desde.Checked)
        Condicion(comando, condiciones, ">=", desde.Value.Date);
      if (hasta.Checked)
        Condicion(comando, condiciones, "<", hasta.Value.Date.AddDays(1));
    }
  }

  /// <summary>A text matched anywhere in the field.</summary>
  public class PGCampoBusqueda_Cadena : PGCampoBusqueda {
    public PGCampoBusqueda_Cadena(string campo, string titulo) : base(campo, titulo) { }

    internal override Control CrearControl(DbConnection conexion) { return new TextBox { Name = Campo, Width = 150 }; }

    internal override void Filtrar(Control control, DbCommand comando, List<string> condiciones) {
      if (control.Text.Length > 0)
        Condicion(comando, condiciones, "LIKE", "%" + control.Text + "%");
    }
  }

  public class PGCampoResultado {
    public PGCampoResultado(string campo, string titulo, bool visible = true) { Campo = campo; Titulo = titulo; Visible = visible; }
    public string Campo { get; }
    public string Titulo { get; }
    public bool Visible { get; }
  }

  /// <summary>
  /// The host's report window: one input per search field, and the view's rows that match them
  /// when Buscar is pressed.
  /// </summary>
  public class PGVentanaInforme : Form {
    readonly PGConfigBuscadorSQL _Config;
    readonly Dictionary<PGCampoBusqueda, Control> _Entradas = new Dictionary<PGCampoBusqueda, Control>();
    readonly DataGridView _Resultados = new DataGridView { Name = "Resultados", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false, RowHeadersVisible = false };

    public PGVentanaInforme(PGVistaInforme vista) {
      _Config = (PGConfigBuscadorSQL)vista.ConfigBuscador;
      Text = vista.Nombre;
      ClientSize = new Size(900, 500);
      FlowLayoutPanel filtros = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
      using (BDDataContext dc = new BDDataContext()) {
        dc.Connection.Open();
        foreach (PGCampoBusqueda campo in _Config.CamposBusqueda) {
          filtros.Controls.Add(new Label { Text = campo.Titulo, AutoSize = true, Margin = new Padding(3, 7, 3, 3) });
          filtros.Controls.Add(_Entradas[campo] = campo.CrearControl(dc.Connection));
        }
      }
      Button buscar = new Button { Name = "Buscar", Text = "Buscar" };
      buscar.Click += (s, e) => Buscar();
      filtros.Controls.Add(buscar);
      foreach (PGCampoResultado campo in _Config.CamposResultado)
        _Resultados.Columns.Add(new DataGridViewTextBoxColumn { Name = campo.Campo, DataPropertyName = campo.Campo, HeaderText = campo.Titulo, Visible = campo.Visible });
      Controls.AddRange(new Control[] { _Resultados, filtros });
    }

    void Buscar() {
      DataTable tabla = new DataTable();
      using (BDDataContext dc = new BDDataContext()) {
        dc.Connection.Open();
        using (DbCommand comando = dc.Connection.CreateCommand()) {
          List<string> condiciones = new List<string>();
          foreach (KeyValuePair<PGCampoBusqueda, Control> entrada in _Entradas)
            entrada.Key.Filtrar(entrada.Value, comando, condiciones);
          comando.CommandText = "SELECT * FROM (" + _Config.VistaSQL + ") AS v"
            + (condiciones.Count > 0 ? " WHERE " + string.Join(" AND ", condiciones) : "")
            + " ORDER BY " + _Config.CampoOrden + (_Config.OrdenarAscendente ? "" : " DESC");
          using (DbDataReader lector = comando.ExecuteReader()) {
            for (int i = 0; i < lector.FieldCount; i++)
              tabla.Columns.Add(lector.GetName(i), typeof(object));
            while (lector.Read()) {
              object[] valores = new object[lector.FieldCount];
              lector.GetValues(valores);
              tabla.Rows.Add(valores);
            }
          }
        }
      }
      _Resultados.DataSource = tabla;
    }
  }
}
