/*
 * Builds the two SQL search configurations for goods that Modulo_GestionActivos hands to its
 * report views: a grouped one over VACT_BienesAgrupados and a per-item one over VACT_Bienes. Each
 * getter creates and fills a fresh PGConfigBuscadorSQL on every call, so a caller can change the
 * returned object without affecting later ones. Both share the same three combo-box filters on
 * type, size and color and the same descending sort on IDTipo. The per-item one adds date-range
 * and tag filters and names ID as its key column.
 */
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;

namespace Modulo_GestionBienes {
  public static class BuscadoresBienes {

    /// <summary>
    /// In the grouped configuration, each lookup ID result column is added with a false third
    /// argument beside its readable text column. Cantidad is the only column beyond the type, color
    /// and size pairs, and no CampoID is set, unlike in Bienes.
    /// </summary>
    public static PGConfigBuscadorSQL BienesAgrupados {
      get {
        PGConfigBuscadorSQL config = new PGConfigBuscadorSQL();
        config.BuscarAlIniciar = false;
        config.PermitirConfigurarBusqueda = true;
        config.VistaSQL = "SELECT * FROM VACT_BienesAgrupados";

        //Campos Busqueda
        config.CamposBusqueda.Add(new PGCampoBusqueda_ComboBox("IDTipo", Properties.Resources.Tipo, comandoSql: "SELECT ID, Nombre FROM ACT_Tipo", campoValor: "ID", campoTexto: "Nombre"));
        // Like the type filter above, each combo box fills itself from a lookup table, using the
        // ID column as the value matched against IDTamano or IDColor and showing the text column.
        // The type table reads Nombre where these read Texto.
        config.CamposBusqueda.Add(new PGCampoBusqueda_ComboBox("IDTamano", Properties.Resources.Tamano, comandoSql: "SELECT ID, Texto FROM ACT_Tamano", campoValor: "ID", campoTexto: "Texto"));
        config.CamposBusqueda.Add(new PGCampoBusqueda_ComboBox("IDColor", Properties.Resources.Color, comandoSql: "SELECT ID, Texto FROM ACT_Color", campoValor: "ID", campoTexto: "Texto"));

        //Campos Resultado
        config.CamposResultado.Add(new PGCampoResultado("IDTipo", "IDTipo", false));
        config.CamposResultado.Add(new PGCampoResultado("Tipo", Properties.Resources.Tipo));

        config.CamposResultado.Add(new PGCampoResultado("IDColor", "IDColor", false));
        config.CamposResultado.Add(new PGCampoResultado("Color", Properties.Resources.Color));

        config.CamposResultado.Add(new PGCampoResultado("IDTamano", "IDTamano", false));
        config.CamposResultado.Add(new PGCampoResultado("Tamano", Properties.Resources.Tamano));

        config.CamposResultado.Add(new PGCampoResultado("Cantidad", Properties.Resources.Cantidad));

        // Sorting on IDTipo with OrdenarAscendente false gives descending type-ID order, so type 3
        // rows come before type 1 rows.
        config.CampoOrden = "IDTipo";
        config.OrdenarAscendente = false; 

        return config;
      }
    }

    public static PGConfigBuscadorSQL Bienes{
      get {
        PGConfigBuscadorSQL config = new PGConfigBuscadorSQL();
        config.BuscarAlIniciar = false;
        config.PermitirConfigurarBusqueda = true;
        config.VistaSQL = "SELECT * FROM VACT_Bienes";

        //Campos Busqueda
        config.CamposBusqueda.Add(new PGCampoBusqueda_ComboBox("IDTipo", Properties.Resources.Tipo, comandoSql: "SELECT ID, Nombre FROM ACT_Tipo", campoValor: "ID", campoTexto: "Nombre"));
        config.CamposBusqueda.Add(new PGCampoBusqueda_ComboBox("IDTamano", Properties.Resources.Tamano, comandoSql: "SELECT ID, Texto FROM ACT_Tamano", campoValor: "ID", campoTexto: "Texto"));
        config.CamposBusqueda.Add(new PGCampoBusqueda_ComboBox("IDColor", Properties.Resources.Color, comandoSql: "SELECT ID, Texto FROM ACT_Color", campoValor: "ID", campoTexto: "Texto"));
        // These two filters exist only in this configuration: a date range over FechaEnAlarma and
        // a text filter over Tag.
        config.CamposBusqueda.Add(new PGCampoBusqueda_RangoFecha("FechaEnAlarma", Properties.Resources.FechaEnAlarma));
        config.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Tag", Properties.Resources.Tag));

        //Campos Resultado
        config.CamposResultado.Add(new PGCampoResultado("ID", "ID", false));
        config.CamposResultado.Add(new PGCampoResultado("Descripcion", PAComun.Properties.Resources.GestorInfoPer_Descripcion));
        config.CamposResultado.Add(new PGCampoResultado("Fecha", Properties.Resources.FechaCreacion));
        config.CamposResultado.Add(new PGCampoResultado("IDTipo", "IDTipo", false));
        config.CamposResultado.Add(new PGCampoResultado("Tipo", Properties.Resources.Tipo));
        config.CamposResultado.Add(new PGCampoResultado("IDColor", "IDColor", false));
        config.CamposResultado.Add(new PGCampoResultado("Color", Properties.Resources.Color));
        config.CamposResultado.Add(new PGCampoResultado("IDTamano", "IDTamano", false));
        config.CamposResultado.Add(new PGCampoResultado("Tamano", Properties.Resources.Tamano));
        config.CamposResultado.Add(new PGCampoResultado("FechaEnAlarma", Properties.Resources.FechaEnAlarma));
        config.CamposResultado.Add(new PGCampoResultado("IDRecurso", "IDRecurso", false));
        config.CamposResultado.Add(new PGCampoResultado("Tag", Properties.Resources.Tag));

        config.CampoID = "ID";
        config.CampoOrden = "IDTipo";
        config.OrdenarAscendente = false;

        return config;
      }
    }

  }
}
