/*
 * Checks what the host main window reads from the goods module. The tree's top nodes hold two
 * apartados, for FBienes and FConfiguracion; node 0's children hold the two actions, and node 2's
 * children hold the two report views with their IDs and SQL search configs. It also checks that
 * the module requires a license.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Modulo_GestionBienes;
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;
using Xunit;

namespace Pruebas {
  public class PruebasRegistro : Prueba {
    [Fact]
    public void ElAnfitrionLeeSusApartadosAccionesEInformes() {
      TreeView arbol = Control<TreeView>(Ventana, "Arbol");
      List<PGApartado> apartados = arbol.Nodes.Cast<TreeNode>().Select(n => n.Tag).OfType<PGApartado>().ToList();
      Assert.Equal(new[] { typeof(FBienes), typeof(FConfiguracion) }, apartados.Select(a => a.ClaseFormulario));
      Assert.Equal(new[] { "Apartado de Bienes", "Apartado de Configuración de Bienes" }, apartados.Select(a => a.Nombre));
      Assert.Equal(new[] { typeof(Accion_BienRecuperado), typeof(Accion_BienBaja) }, arbol.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Tag.GetType()));

      // The cast throws if any child of node 2 is not a PGVistaInforme.
      List<PGVistaInforme> vistas = arbol.Nodes[2].Nodes.Cast<TreeNode>().Select(n => (PGVistaInforme)n.Tag).ToList();
      Assert.Equal(new[] { 21001, 21002 }, vistas.Select(v => v.ID));
      Assert.Equal(new[] { "Bienes Agrupados", "Apartado de Bienes" }, vistas.Select(v => v.Nombre));
      Assert.All(vistas, v => Assert.IsType<PGConfigBuscadorSQL>(v.ConfigBuscador));
      Assert.True(new Modulo_GestionActivos().RequiereLicencia);
    }
  }
}
