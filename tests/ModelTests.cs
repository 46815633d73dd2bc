/*
 * Tests that SyncData merges the services of the four layer lists into each package's
 * FRealDiagComms, and that LoadToTreeUI then builds no service nodes. Each service is tagged with
 * the layer that declares it, so the expected "ID/layer" strings show which declaration wins.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NormeRen.Tests
{
    public class ModelTests
    {
        private static TDiagServicePackage Layer(string AName, params string[] AServiceIds)
        {
            TDiagServicePackage layer = new TDiagServicePackage { FID = AName, FLongName = AName };
            foreach (string id in AServiceIds)
                layer.FDiagComms.Add(new TDiagService { FID = id, FInherited = AName });
            return layer;
        }

        [Fact]
        public void SyncData_passes_services_down_from_protocol_to_ecu_variant()
        {
            TDiagLayerContainer container = new TDiagLayerContainer();
            container.FProtocols.FProtocolList.Add(Layer("PR", "A", "B"));
            container.FFunctionalGroups.FFunctionalGroupList.Add(Layer("FG", "B", "C"));
            container.FBaseVariants.FBaseVariantList.Add(Layer("BV", "D"));
            container.FECUVariants.FECUVariantList.Add(Layer("EV", "A", "E"));

            container.SyncData();

            TDiagServicePackage protocol = container.FProtocols.FProtocolList[0];
            // The protocol has no layer above it, so its merged list is expected to be the very
            // same list object as its own services.
            Assert.Same(protocol.FDiagComms, protocol.FRealDiagComms);
            TDiagServicePackage group = container.FFunctionalGroups.FFunctionalGroupList[0];
            Assert.Equal(new[] { "A/PR", "B/FG", "C/FG" }, group.FRealDiagComms.Select(s => s.FID + "/" + s.FInherited));
            TDiagServicePackage ecu = container.FECUVariants.FECUVariantList[0];
            // A and B are declared in several layers. The expected lists hold one entry per ID, in
            // ID order, taken from the lowest declaring layer, so EV's A replaces PR's A.
            Assert.Equal(new[] { "A/EV", "B/FG", "C/FG", "D/BV", "E/EV" }, ecu.FRealDiagComms.Select(s => s.FID + "/" + s.FInherited));

            // No service here has its request, so the tree has no service nodes.
            TreeNode node = new TreeNode();
            ecu.LoadToTreeUI(node);
            Assert.Empty(node.Nodes[0].Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()));
        }
    }
}
