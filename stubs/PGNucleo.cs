// Stand-in for PGNucleo, the host application's framework: the module's registration types, the
// licence, the session and the configuration this module reads.
using System;
using System.Collections.Generic;
using System.Drawing;
using PGNucleo.Clases.Areas.PGBuscador;
using PGNucleo.Extensiones;

namespace PGNucleo {
  /// <summary>A module as the host loads it: its sections, report views and licence need.</summary>
  public abstract class PGModulo {
    public virtual string NombreFicheroManual { get { return null; } }
    public abstract int ID { get; }
    public abstract string Nombre { get; }
    public abstract string Descripcion { get; }
    public abstract Image Imagen { get; }
    public virtual int Posicion { get { return 0; } }
    public virtual int IDSeccion { get { return 0; } }
    protected internal virtual List<PGApartado> ListaApartados { get { return new List<PGApartado>(); } }
    protected internal virtual List<PGVistaInforme> ListaVistasInforme { get { return new List<PGVistaInforme>(); } }
    public virtual bool RequiereLicencia { get { return false; } }
  }

  public class PGApartado {
    public int ID { get; set; }
    public string Nombre { get; set; }
    public string Descripcion { get; set; }
    public int Posicion { get; set; }
    public bool AccesibleAUsuarioDeSistema { get; set; }
    public Type ClaseFormulario { get; set; }
    public Image Imagen { get; set; }
  }

  public class PGVistaInforme {
    public int ID { get; set; }
    public string Nombre { get; set; }
    public string Descripcion { get; set; }
    public PGConfigBuscador ConfigBuscador { get; set; }
  }

  /// <summary>An action of a section, run from the main window.</summary>
  public abstract class PGAccionApartado {
    public abstract int IDApartado { get; }
    public abstract string Nombre { get; }
    public abstract string Descripcion { get; }
    public virtual string Grupo { get { return null; } }
    public virtual bool RequiereIDEntidad { get { return false; } }
    public virtual bool ModificaDatos { get { return false; } }
    public virtual int Posicion { get { return 0; } }
    public virtual Image Imagen { get { return null; } }
    protected Size TamañoImagenPorDefecto { get { return new Size(32, 32); } }
    public abstract void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana);
  }

  public enum PGTipoIcono { Tarea, Acciones }

  /// <summary>
  /// Stand-in for the licence server's answer: it grants no users to any module.
  /// </summary>
  public class PGLicencia {
    /// <summary>The limit that means no limit.</summary>
    public const int TramoSinLimite = -1;

    public virtual int GetLimiteUsuariosModulo(int idModulo) { return 0; }
  }

  /// <summary>The session of the one user signed in; sign-in is not rebuilt.</summary>
  public class PGSesion {
    public int IDUsuario { get; } = 1;
  }

  public static class ContenedorCliente {
    public static PGLicencia Licencia { get; set; } = new PGLicencia();
    public static PGSesion Sesion { get; } = new PGSesion();

    public static Image CrearIconoCompuesto(Image imagen, PGTipoIcono tipo, Size tamaño) { return imagen.Redimensionar(tamaño); }
  }

  public class PGConfiguracionNucleo {
    public bool EsMulticentro { get; private set; }

    public static PGConfiguracionNucleo DeBD() { return new PGConfiguracionNucleo(); }
  }

  public interface PGIFormularioConfiguracion {
    void Cargar();
    void CargarTrasDescartarCambiosOActualizar();
    void EscribirDatosEnControles();
    bool ValidarControles();
    void LeerDatosDeControles();
    void Validar();
    void Guardar();
    bool HayDatosModificados();
  }
}

namespace PGNucleo.Extensiones {
  public static class ExtensionesImagen {
    public static Image Redimensionar(this Image imagen, Size tamaño) { return new Bitmap(imagen, tamaño); }
  }
}

namespace PGNucleo.Properties {
  /// <summary>Blank placeholders for the framework's images.</summary>
  public static class Resources {
    public static Image Cancelar { get { return new Bitmap(16, 16); } }
  }
}

namespace PAComun.Properties {
  /// <summary>Stand-in for PAComun's resources: blank images and the one text the module reads.</summary>
  public static class Resources {
    public static Image Modulo_Localizacion { get { return new Bitmap(32, 32); } }
    public static Image Apartado_GestionBienes { get { return new Bitmap(32, 32); } }
    public static Image Apartado_ConfiguracionGestionBienes { get { return new Bitmap(32, 32); } }
    public static string GestorInfoPer_Descripcion { get { return "Descripción"; } }
  }
}
