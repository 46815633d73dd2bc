/*
 * Shows a loaded diagnostic layer container as a tree on the left and a details list on the right.
 * LoadComParamUI rebuilds the tree from the container: a root with group nodes tagged by
 * TNodeType, under which each layer node is tagged with its data object and fills its own subtree.
 * Clicking a node reads that tag to decide what the list shows, rebuilding the list columns from
 * one of two header sets and adding one row per service or child layer. Until the tree is loaded,
 * only the designer's single untagged node exists, and clicking it just empties the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NormeRen
{
    public class uDiagnosticLayers : UserControl
    {
        /// <summary>
        /// Tags the root and group nodes so the click handler can tell them apart from layer nodes,
        /// whose Tag is the layer object itself; the values start at 1.
        /// </summary>
        public enum TNodeType
        {
            Root = 1,
            SharedDatas = 2,
            Protocols = 3,
            FunctionalGroups = 4,
            Variants = 5
        }

        public uDiagnosticLayers()
        {
            InitializeComponent();
        }

        public void LoadComParamUI(TOdxData AOdxJsonDataObject)
        {
            // Detaching the handler here and reattaching it at the end keeps exactly one
            // subscription however often the tree is reloaded; without the removal, each reload
            // would add another and the click logic would run several times per click.
            tvDiagLayers.NodeMouseClick -= new TreeNodeMouseClickEventHandler(tvDiagLayers_Click);
            // BeginUpdate and EndUpdate suspend redrawing while the whole tree is cleared and
            // rebuilt.
            tvDiagLayers.BeginUpdate();
            fDiagLayerContainer = AOdxJsonDataObject.FDiagLayerContainer;
            // Clearing removes the designer's node or the previous load's tree, so each call
            // starts from an empty tree.
            tvDiagLayers.Nodes.Clear();

            TreeNode rootNode = tvDiagLayers.Nodes.Add("Diagnostic Layers");
            rootNode.Tag = TNodeType.Root;

            TreeNode sharedDataNode = rootNode.Nodes.Add("Shared Datas");
            sharedDataNode.Tag = TNodeType.SharedDatas;
            for (int i = 0; i < fDiagLayerContainer.FECUSharedDatas.FECUSharedDataList.Count; i++)
            {
                // Shared data nodes get no subtree; the click handler relies on their Tag being a
                // TECUSharedData.
                sharedDataNode.Nodes.Add(fDiagLayerContainer.FECUSharedDatas.FECUSharedDataList[i].FLongName).Tag = fDiagLayerContainer.FECUSharedDatas.FECUSharedDataList[i];
            }

            TreeNode layerTypeProtocolsNode = rootNode.Nodes.Add("Protocol");
            layerTypeProtocolsNode.Tag = TNodeType.Protocols;
            for (int i = 0; i < fDiagLayerContainer.FProtocols.FProtocolList.Count; i++)
            {
                TreeNode oNode = layerTypeProtocolsNode.Nodes.Add(fDiagLayerContainer.FProtocols.FProtocolList[i].FLongName);
                oNode.Tag = fDiagLayerContainer.FProtocols.FProtocolList[i];
                // The node is added and tagged before LoadToTreeUI runs, so the layer's own child
                // nodes hang off it.
                fDiagLayerContainer.FProtocols.FProtocolList[i].LoadToTreeUI(oNode);
            }

            TreeNode layerTypeFGLsNode = rootNode.Nodes.Add("FGLs");
            layerTypeFGLsNode.Tag = TNodeType.FunctionalGroups;
            for (int i = 0; i < fDiagLayerContainer.FFunctionalGroups.FFunctionalGroupList.Count; i++)
            {
                TreeNode oNode = layerTypeFGLsNode.Nodes.Add(fDiagLayerContainer.FFunctionalGroups.FFunctionalGroupList[i].FLongName);
                oNode.Tag = fDiagLayerContainer.FFunctionalGroups.FFunctionalGroupList[i];
                fDiagLayerContainer.FFunctionalGroups.FFunctionalGroupList[i].LoadToTreeUI(oNode);
            }

            TreeNode layerTypeVariantsNode = null;
            if (fDiagLayerContainer.FBaseVariants.FBaseVariantList.Count > 0)
            {
                // With base variants present, the variants group is named "Base Variants" instead
                // of "ECU Variants", and the base variant entries and ECU variants sit under the
                // same node.
                layerTypeVariantsNode = rootNode.Nodes.Add("Base Variants");
                for (int i = 0; i < fDiagLayerContainer.FBaseVariants.FBaseVariantList.Count; i++)
                {
                    // Base variants are shown in list order, each under its long name.
                    TreeNode oNode = layerTypeVariantsNode.Nodes.Add(fDiagLayerContainer.FBaseVariants.FBaseVariantList[i].FLongName);
                    oNode.Tag = fDiagLayerContainer.FBaseVariants.FBaseVariantList[i];
                    fDiagLayerContainer.FBaseVariants.FBaseVariantList[i].LoadToTreeUI(oNode);
                }
            }
            else
            {
                layerTypeVariantsNode = rootNode.Nodes.Add("ECU Variants");
            }
            // The Tag is set after either branch, so both labels behave the same way in the click
            // handler.
            layerTypeVariantsNode.Tag = TNodeType.Variants;

            for (int i = 0; i < fDiagLayerContainer.FECUVariants.FECUVariantList.Count; i++)
            {
                // ECU variants are labelled by short name, unlike the other layers, which use
                // their long name.
                TreeNode oNode = layerTypeVariantsNode.Nodes.Add(fDiagLayerContainer.FECUVariants.FECUVariantList[i].FShortName);
                oNode.Tag = fDiagLayerContainer.FECUVariants.FECUVariantList[i];
                fDiagLayerContainer.FECUVariants.FECUVariantList[i].LoadToTreeUI(oNode);
            }

            // Expanding before EndUpdate means the fully expanded tree is drawn once.
            tvDiagLayers.ExpandAll();
            tvDiagLayers.EndUpdate();
            tvDiagLayers.NodeMouseClick += new TreeNodeMouseClickEventHandler(tvDiagLayers_Click);
        }

        /// <summary>
        /// Rebuilds the list's columns from the given header texts, dropping all rows and columns
        /// first. Every column but the last is 160 wide; the last starts at 200 and is then
        /// auto-sized with HeaderSize, which for the last column stretches it across the remaining
        /// width. With the three-entry header lists this gives widths of 160, 160, then the rest.
        /// </summary>
        private void LoadUIListView(List<string> AItemList)
        {
            lvSelectedDiagLayerFilesInfo.Clear();
            lvSelectedDiagLayerFilesInfo.Columns.Clear();
            for (int i = 0; i < AItemList.Count; i++)
            {
                ColumnHeader header = lvSelectedDiagLayerFilesInfo.Columns.Add(AItemList[i]);
                if (i < AItemList.Count - 1)
                {
                    header.Width = 160;
                }
                else
                {
                    header.Width = 200;
                    lvSelectedDiagLayerFilesInfo.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.HeaderSize);
                }
            }
        }

        /// <summary>
        /// Shows the clicked node's text in the caption. A group node (other than the root) lists
        /// the layers directly under it, a layer node lists its merged services, and any other node
        /// empties the list. Each row's Tag is its object.
        /// </summary>
        private void tvDiagLayers_Click(object sender, TreeNodeMouseClickEventArgs e)
        {
            lblDiagnosticLayersCaption.Text = e.Node.Text;
            // Layer objects are checked first; group nodes carry a boxed TNodeType instead, so the
            // as-cast yields null for them.
            TDiagServicePackage layer = e.Node.Tag as TDiagServicePackage;
            if (layer != null)
            {
                LoadUIListView(FServiceCols);
                foreach (TDiagService service in layer.FRealDiagComms)
                    AddListItem(service, service.FShortName, service.FLongName, service.FInherited);
            }
            else if (e.Node.Tag is TNodeType nodeType && nodeType != TNodeType.Root)
            {
                // The root is excluded because its children are group nodes tagged with TNodeType,
                // which would reach the TECUSharedData cast below.
                LoadUIListView(FLayerCols);
                foreach (TreeNode child in e.Node.Nodes)
                {
                    TDiagServicePackage childLayer = child.Tag as TDiagServicePackage;
                    if (childLayer != null)
                        AddListItem(childLayer, childLayer.FShortName, childLayer.FLongName, childLayer.FDesc);
                    else
                    {
                        // Shared datas are the only other layers; they have no description.
                        TECUSharedData sharedData = (TECUSharedData)child.Tag;
                        AddListItem(sharedData, sharedData.FShortName, sharedData.FLongName, "");
                    }
                }
            }
            else
            {
                // Clear also drops the columns, leaving the list blank until the next group or
                // layer click.
                lvSelectedDiagLayerFilesInfo.Clear();
            }
        }

        /// <summary>
        /// Builds a three-cell row that matches the three headers set by LoadUIListView; the Tag
        /// keeps the source object with the row.
        /// </summary>
        private void AddListItem(object ATag, string AShortName, string ALongName, string AThirdCell)
        {
            ListViewItem item = new ListViewItem(AShortName);
            item.SubItems.Add(ALongName);
            item.SubItems.Add(AThirdCell);
            item.Tag = ATag;
            lvSelectedDiagLayerFilesInfo.Items.Add(item);
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are disposed only on an explicit Dispose, not on the finalizer
            // path.
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TreeNode designNode = new TreeNode("Layer Type Protocols");
            lvSelectedDiagLayerFilesInfo = new ListView();
            chFileType = new ColumnHeader();
            chOtherInfo = new ColumnHeader();
            chFileDescription = new ColumnHeader();
            pnlCaption = new Panel();
            splDiagLayers = new Splitter();
            tvDiagLayers = new TreeView();
            lblDiagnosticLayersCaption = new Label();

            pnlCaption.SuspendLayout();

            SuspendLayout();
            // 
            // lvSelectedDiagLayerFilesInfo
            // 
            lvSelectedDiagLayerFilesInfo.Columns.AddRange(new ColumnHeader[] {
            chFileType,
            chOtherInfo,
            chFileDescription});
            lvSelectedDiagLayerFilesInfo.Dock = DockStyle.Fill;
            lvSelectedDiagLayerFilesInfo.FullRowSelect = true;
            lvSelectedDiagLayerFilesInfo.HideSelection = false;
            lvSelectedDiagLayerFilesInfo.Location = new Point(237, 45);
            lvSelectedDiagLayerFilesInfo.Name = "lvSelectedDiagLayerFilesInfo";
            lvSelectedDiagLayerFilesInfo.Size = new Size(739, 504);
            lvSelectedDiagLayerFilesInfo.TabIndex = 14;
            lvSelectedDiagLayerFilesInfo.UseCompatibleStateImageBehavior = false;
            lvSelectedDiagLayerFilesInfo.View = View.Details;
            // 
            // chFileType
            // 
            chFileType.Width = 100;
            // 
            // pnlCaption
            // 
            pnlCaption.Controls.Add(lblDiagnosticLayersCaption);
            pnlCaption.Dock = DockStyle.Top;
            pnlCaption.Location = new Point(237, 0);
            pnlCaption.Name = "pnlCaption";
            pnlCaption.Size = new Size(739, 45);
            pnlCaption.TabIndex = 13;
            // 
            // splDiagLayers
            // 
            splDiagLayers.Location = new Point(234, 0);
            splDiagLayers.Name = "splDiagLayers";
            splDiagLayers.Size = new Size(3, 549);
            splDiagLayers.TabIndex = 12;
            splDiagLayers.TabStop = false;
            // 
            // tvDiagLayers
            // 
            tvDiagLayers.Dock = DockStyle.Left;
            tvDiagLayers.Location = new Point(0, 0);
            tvDiagLayers.Name = "tvDiagLayers";
            designNode.Name = "Node0";
            designNode.Text = "Layer Type Protocols";
            tvDiagLayers.Nodes.AddRange(new TreeNode[] {
            designNode});
            tvDiagLayers.Size = new Size(234, 549);
            tvDiagLayers.TabIndex = 11;
            tvDiagLayers.NodeMouseClick += new TreeNodeMouseClickEventHandler(tvDiagLayers_Click);
            //
            // lblDiagnosticLayersCaption
            //
            lblDiagnosticLayersCaption.AutoSize = true;
            lblDiagnosticLayersCaption.Location = new Point(233, 23);
            lblDiagnosticLayersCaption.Name = "lblDiagnosticLayersCaption";
            lblDiagnosticLayersCaption.Size = new Size(41, 12);
            lblDiagnosticLayersCaption.TabIndex = 0;
            lblDiagnosticLayersCaption.Text = "lblDiagnosticLayersCaption";
            //
            // uDiagnosticLayers
            //
            AutoScaleDimensions = new SizeF(6.0f, 12.0f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lvSelectedDiagLayerFilesInfo);
            Controls.Add(pnlCaption);
            Controls.Add(splDiagLayers);
            Controls.Add(tvDiagLayers);
            Name = "uDiagnosticLayers";
            Size = new Size(976, 549);
            pnlCaption.ResumeLayout(false);
            pnlCaption.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Container from the most recent LoadComParamUI call, which is the only place it is set.
        /// </summary>
        private TDiagLayerContainer fDiagLayerContainer;

        /// <summary>
        /// Headers for a group node's list; the third column holds each layer's description.
        /// </summary>
        private List<string> FLayerCols = new List<string>
        {
            "Short Name", "Long Name", "Description"
        };

        /// <summary>
        /// Headers for a layer node's list; the third column holds each service's FInherited value.
        /// </summary>
        private List<string> FServiceCols = new List<string>
        {
            "Short Name", "Long Name", "Inherited"
        };

        private System.ComponentModel.IContainer components = null;

        private ListView lvSelectedDiagLayerFilesInfo;

        /// <summary>
        /// Designer columns; the first click that calls LoadUIListView replaces them.
        /// </summary>
        private ColumnHeader chFileType;
        private ColumnHeader chOtherInfo;
        private ColumnHeader chFileDescription;

        private Panel pnlCaption;
        private Splitter splDiagLayers;
        private TreeView tvDiagLayers;
        private Label lblDiagnosticLayersCaption;
    }
}
