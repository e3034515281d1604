/*
 * Registers the goods-management module with the host: its identity, display texts and image, its
 * place in section 1, and a license requirement. Each list getter builds new objects on every
 * call. The result is two sections that open FBienes and FConfiguracion, and two report views
 * built on the search configurations from BuscadoresBienes.
 */
using System.Collections.Generic;
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;

namespace Modulo_GestionBienes {
  public class Modulo_GestionActivos : PGModulo {
    public override string NombreFicheroManual { get { string p_Idioma = System.Threading.Thread.CurrentThread.CurrentCulture.Name.Substring(0, 2); return "Capitulo.Gestion.de.bienes.pdf"; } }

    #region Buscadores (ConfigBuscadores)
    public static PGConfigBuscador BuscadorLocalizaciones { get { return null; } }
    #endregion

    #region Propiedades
    /// <summary>
    /// Section IDs 21001 and 21003 and report IDs 21001 and 21002 sit just above this module ID of
    /// 21000.
    /// </summary>
    public override int ID { get { return 21000; } }
    public override string Nombre { get { return Properties.Resources.GestionBienes; } }
    public override string Descripcion { get { return Properties.Resources.GestionBienes_Desc; } }
    public override System.Drawing.Image Imagen { get { return PAComun.Properties.Resources.Modulo_Localizacion; } }
    public override int Posicion { get { return 9; } }
    public override int IDSeccion { get { return 1; } }
    /// <summary>
    /// Only the first section sets AccesibleAUsuarioDeSistema to true. The configuration section at
    /// position 3 leaves it at its default.
    /// </summary>
    protected override List<PGApartado> ListaApartados {
      get {
        List<PGApartado> lista = new List<PGApartado>();
        PGApartado apartado = new PGApartado();
        apartado.ID = 21001;
        apartado.Nombre = Properties.Resources.ApartadoBienes;
        apartado.Descripcion = Properties.Resources.ApartadoBienes_Desc;
        apartado.Posicion = 1;
        apartado.AccesibleAUsuarioDeSistema = true;
        apartado.ClaseFormulario = typeof(FBienes);
        apartado.Imagen = PAComun.Properties.Resources.Apartado_GestionBienes;
        lista.Add(apartado);

        apartado = new PGApartado();
        apartado.ID = 21003;
        apartado.Nombre = Properties.Resources.ApartadoConfiguracionBienes;
        apartado.Descripcion = Properties.Resources.ApartadoConfiguracionBienes_Desc;
        apartado.Imagen = PAComun.Properties.Resources.Apartado_ConfiguracionGestionBienes;
        apartado.ClaseFormulario = typeof(FConfiguracion);
        apartado.Posicion = 3;
        lista.Add(apartado);
        return lista;
      }
    }

    /// <summary>
    /// View 21001 shows grouped rows with a Cantidad column from BienesAgrupados. View 21002 lists
    /// individual goods from Bienes and reuses the ApartadoBienes name resource as its title.
    /// </summary>
    protected override List<PGVistaInforme> ListaVistasInforme {
      get {
        List<PGVistaInforme> lista = new List<PGVistaInforme>();
        PGVistaInforme vistaInforme = new PGVistaInforme();
        vistaInforme.ConfigBuscador = BuscadoresBienes.BienesAgrupados;
        vistaInforme.ID = 21001;
        vistaInforme.Nombre = Properties.Resources.BienesAgrupados;
        vistaInforme.Descripcion = Properties.Resources.BienesAgrupados_D;
        lista.Add(vistaInforme);

        vistaInforme = new PGVistaInforme();
        vistaInforme.ConfigBuscador = BuscadoresBienes.Bienes;
        vistaInforme.ID= 21002;
        vistaInforme.Nombre = Properties.Resources.ApartadoBienes;
        vistaInforme.Descripcion = Properties.Resources.InformeBienes;
        lista.Add(vistaInforme);

        return lista;
      }
    }

    public override bool RequiereLicencia { get { return true; } }
    #endregion

  }
}
