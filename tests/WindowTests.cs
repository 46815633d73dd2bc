/*
 * Drives a real frmODXParser window: it loads a folder, a zipped package or bad files, then clicks
 * tree nodes and reads the trees and lists the form fills. The constructor redirects the form's
 * static message hook into FMessages and clears the startup path, so each test starts from an
 * empty window and can assert on every message. Click feeds mouse messages straight into the
 * tree's WndProc, and Texts flattens a tree into slash-joined paths for whole-tree comparisons.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NormeRen.Tests
{
    /// <summary>These need a display; the README's test command runs them under xvfb-run.</summary>
    public class WindowTests : IDisposable
    {
        private readonly List<string> FMessages = new List<string>();
        private readonly frmODXParser FForm;

        public WindowTests()
        {
            // The hook is static, so messages from any form in the test, including a second form,
            // land in this list.
            frmODXParser.ShowMessage = FMessages.Add;
            utilGlobal.StartupFibexFilePath = "";
            FForm = new frmODXParser();
        }

        public void Dispose()
        {
            FForm.Dispose();
            // Cleared again because the second test sets it, and a later form would otherwise
            // start from that folder.
            utilGlobal.StartupFibexFilePath = "";
        }

        private static T Find<T>(Control AParent, string AName) where T : Control
        {
            // Searches all descendants and takes the first match. An absent name throws on the
            // empty array.
            return (T)AParent.Controls.Find(AName, true)[0];
        }

        /// <summary>
        /// Walks depth first, parents before children. For a root "Diagnostic Layers" with child
        /// "Protocol", this yields "Diagnostic Layers", then "Diagnostic Layers/Protocol".
        /// </summary>
        private static IEnumerable<string> Texts(TreeNodeCollection ANodes, string APrefix = "")
        {
            foreach (TreeNode node in ANodes)
            {
                yield return APrefix + node.Text;
                foreach (string text in Texts(node.Nodes, APrefix + node.Text + "/"))
                    yield return text;
            }
        }

        /// <summary>A left click on the node, sent to the tree as the mouse messages it receives.</summary>
        private static void Click(TreeView ATree, TreeNode ANode)
        {
            // Packs y into the high 16 bits and x into the low bits, 2 pixels inside the node. For
            // bounds X=20, Y=36 this is (38 << 16) | 22.
            IntPtr point = (IntPtr)((ANode.Bounds.Y + 2) << 16 | (ANode.Bounds.X + 2));
            // WndProc is protected, so reflection calls it, and the tree handles the messages
            // through its own code as if they had arrived.
            MethodInfo wndProc = typeof(TreeView).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            // Down, then up, at the same point. Only the first message carries wParam 1.
            foreach (int msg in new[] { 0x201, 0x202 })
                wndProc.Invoke(ATree, new object[] { Message.Create(ATree.Handle, msg, (IntPtr)(msg == 0x201 ? 1 : 0), point) });
        }

        private static IEnumerable<string> Column(ListView AList, int AIndex)
        {
            // Index 0 is the item's own text; higher indexes are its sub-items.
            return AList.Items.Cast<ListViewItem>().Select(i => i.SubItems[AIndex].Text);
        }

        [Fact]
        public void Opening_a_folder_shows_the_layers_and_the_comparams()
        {
            Assert.True(FForm.LoadDatabase(TestData.Folder, false));

            TreeView layers = Find<TreeView>(FForm, "tvDiagLayers");
            List<string> texts = Texts(layers.Nodes).ToList();
            Assert.Contains("Diagnostic Layers/Shared Datas/Common data", texts);
            Assert.Contains("Diagnostic Layers/Protocol/UDS on CAN", texts);
            Assert.Contains("Diagnostic Layers/FGLs/Powertrain", texts);
            Assert.Contains("Diagnostic Layers/Base Variants/Engine base variant", texts);
            string ecuVariant = "Diagnostic Layers/Base Variants/EV_Engine_V2/";
            // These match on prefix and suffix only, so the nodes between the variant and the
            // service may have any text.
            Assert.Contains(texts, t => t.StartsWith(ecuVariant) && t.EndsWith("/Read VIN of engine220000F190?<.$=?C;Engine base variant"));
            Assert.Contains(texts, t => t.StartsWith(ecuVariant) && t.EndsWith("/Actuate fan2F?<.$=?C;Engine variant 2"));

            // Child 3 of the root is the "Base Variants" node, which the paths above show holding
            // the ECU variant.
            TreeNode variant = layers.Nodes[0].Nodes[3].Nodes.Cast<TreeNode>().First(n => n.Text == "EV_Engine_V2");
            Click(layers, variant);
            Assert.Equal("EV_Engine_V2", Find<Label>(FForm, "lblDiagnosticLayersCaption").Text);
            ListView services = Find<ListView>(FForm, "lvSelectedDiagLayerFilesInfo");
            // Column 2 names the layer each service comes from, so ReadVin and Erase are expected
            // from the base variant.
            Assert.Equal(new[] { "DefaultSession/UDS on CAN", "ReadVin/Engine base variant", "Erase/Engine base variant", "Actuate/Engine variant 2" },
                services.Items.Cast<ListViewItem>().Select(i => i.Text + "/" + i.SubItems[2].Text));
            // Clicking the parent group turns the same list into one row per variant: its name,
            // then its long name.
            Click(layers, variant.Parent);
            Assert.Equal(new[] { "BV_Engine", "EV_Engine_V2" }, Column(services, 0));
            Assert.Equal(new[] { "Engine base variant", "Engine variant 2" }, Column(services, 1));

            TreeView spec = Find<TreeView>(FForm, "treeViewJson");
            Click(spec, spec.Nodes[0].Nodes[0].Nodes[0]);
            ListView list = Find<ListView>(FForm, "listViewValue");
            Assert.Equal(new[] { "CP_P2Max", "CP_CanId" }, Column(list, 0));

            // Other data, then the same section: the list shows the new specification.
            string other = Path.GetDirectoryName(TestData.TempFile("comparams.odx",
                File.ReadAllText(Path.Combine(TestData.Folder, "comparams.odx")).Replace("CP_P2Max", "CP_P2Min")));
            // Clicking the same section again must show CP_P2Min, so the list has to be rebuilt
            // from the newly loaded data.
            Assert.True(FForm.LoadDatabase(other, false));
            Click(spec, spec.Nodes[0].Nodes[0].Nodes[0]);
            Assert.Equal(new[] { "CP_P2Min", "CP_CanId" }, Column(list, 0));
            Assert.Empty(FMessages);
        }

        [Fact]
        public void A_package_shows_the_same_tree_as_the_folder_given_at_start()
        {
            string package = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdx");
            ZipFile.CreateFromDirectory(TestData.Folder, package);
            // The second form is built with the folder as its startup path, and its tree should
            // equal the one loaded from the package.
            utilGlobal.StartupFibexFilePath = TestData.Folder;
            using (frmODXParser started = new frmODXParser())
            {
                started.Show();
                // Any collected messages become the failure text.
                Assert.True(FForm.LoadDatabase(package, true), string.Join(";", FMessages));

                Assert.Equal(Texts(Find<TreeView>(started, "tvDiagLayers").Nodes), Texts(Find<TreeView>(FForm, "tvDiagLayers").Nodes));
            }
        }

        [Fact]
        public void A_file_failing_the_schema_check_leaves_the_window_as_it_was()
        {
            string file = TestData.TempFile("other.odx",
                "<ODX xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"odx_2_2_0.xsd\"/>");

            // Three bad inputs: a file declaring a schema location, a bare root element, and a
            // package holding no ODX file.
            Assert.False(FForm.LoadDatabase(file, true));
            Assert.False(FForm.LoadDatabase(TestData.TempFile("plain.odx", "<ODX/>"), true));
            string notes = TestData.TempFile("notes.txt", "no ODX here");
            // The package goes beside the temp folder rather than inside it, so the zip does not
            // include itself.
            string package = Path.GetDirectoryName(notes) + ".pdx";
            ZipFile.CreateFromDirectory(Path.GetDirectoryName(notes), package);
            Assert.False(FForm.LoadDatabase(package, true));

            Assert.Null(FForm.FOdx);
            Assert.Equal(new[] { "Layer Type Protocols" }, Texts(Find<TreeView>(FForm, "tvDiagLayers").Nodes));
            // Each failed load adds one message, all with the same text.
            Assert.Equal(new[] { "Destination ODX Load is null", "Destination ODX Load is null", "Destination ODX Load is null" }, FMessages);
            TreeView spec = Find<TreeView>(FForm, "treeViewJson");
            // Clicking the spec tree's root with nothing loaded must leave the value list empty.
            Click(spec, spec.Nodes[0]);
            Assert.Empty(Find<ListView>(FForm, "listViewValue").Items);
        }
    }
}
