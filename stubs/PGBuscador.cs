// Stand-in for PGNucleo's search configurations (PGNucleo.Clases.Areas.PGBuscador).
using System.Collections.Generic;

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

  public abstract class PGCampoBusqueda {
    protected PGCampoBusqueda(string campo, string titulo) { Campo = campo; Titulo = titulo; }
    public string Campo { get; }
    public string Titulo { get; }
  }

  public class PGCampoBusqueda_ComboBox : PGCampoBusqueda {
    readonly string _ComandoSql, _CampoValor, _CampoTexto;

    public PGCampoBusqueda_ComboBox(string campo, string titulo, string comandoSql, string campoValor, string campoTexto) : base(campo, titulo) {
      _ComandoSql = comandoSql;
      _CampoValor = campoValor;
      _CampoTexto = campoTexto;
    }
  }

  public class PGCampoBusqueda_RangoFecha : PGCampoBusqueda {
    public PGCampoBusqueda_RangoFecha(string campo, string titulo) : base(campo, titulo) { }
  }

  public class PGCampoBusqueda_Cadena : PGCampoBusqueda {
    public PGCampoBusqueda_Cadena(string campo, string titulo) : base(campo, titulo) { }
  }

  public class PGCampoResultado {
    public PGCampoResultado(string campo, string titulo, bool visible = true) { Campo = campo; Titulo = titulo; Visible = visible; }
    public string Campo { get; }
    public string Titulo { get; }
    public bool Visible { get; }
  }
}
