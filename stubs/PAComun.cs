// Stand-in for PAComun, the host's common library: the creation of resources.
using BD;

namespace PAComun.Clases.Recursos {
  public static class CreacionRecursos {
    /// <summary>A new resource with these values; the caller inserts it.</summary>
    public static REC_Recurso CrearRecurso(BDDataContext dc, string nSerie, string texto, int idTipoRecurso) {
      return new REC_Recurso { NSerie = nSerie, Texto = texto, IDTipoRecurso = idTipoRecurso };
    }
  }
}
