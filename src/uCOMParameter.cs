/*
 * A WinForms control that shows one communication-parameter specification as a tree on the left
 * and a details list on the right. LoadComParamUI keeps the first specification from the supplied
 * data in FComparamSpec and rebuilds the tree, and each node's Tag carries a DisplayModel value. A
 * click on a node passes that tag to treeViewJson_Click, which rebuilds the list's columns and
 * rows from the stored specification. FDisplayModel remembers the mode on show, so a repeated
 * click does nothing. The list's double-click handler is swapped to match the kind of object in
 * the rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace NormeRen
{
    public class uCOMParameter : UserControl
    {
        /// <summary>
        /// Set only by LoadComParamUI. The three list-filling cases in treeViewJson_Click read it,
        /// so they need a prior load that found at least one specification.
        /// </summary>
        private TComparamSpec FComparamSpec;

        /// <summary>
        /// Mode names differ from node labels: dmCoded is the "Logicalp" node, dmcodedP is
        /// "Physical" and dmUnit is "Coded".
        /// </summary>
        private enum DisplayModel
        {
            dmNone,
            dmLogical,
            dmPhysical,
            dmCoded,
            dmcodedP,
            dmUnit
        }

        /// <summary>
        /// Mode whose columns and rows the list now holds; it is compared with the clicked node's
        /// tag.
        /// </summary>
        private DisplayModel FDisplayModel;

        /// <summary>
        /// Header sets given to LoadListViewColumns, one per mode. The header count matches the
        /// cells each row gets: dmCoded and dmcodedP rows have text plus two subitems for three
        /// headers.
        /// </summary>
        private List<string> FLogicalCols = new List<string>
        {
            "名称", "值", "单位"
        };

        private List<string> FPhysicalCols = new List<string>
        {
            "名称", "值", "", "", "单位"
        };

        private List<string> FCodedCols = new List<string>
        {
            "名称", "值", "单位"
        };

        private List<string> FcodedpCols = new List<string>
        {
            "名称", "值", "单位"
        };

        /// <summary>
        /// Seven headers, matching the text plus six subitems that dmUnit rows carry.
        /// </summary>
        private List<string> FuCols = new List<string>
        {
            "名称", "值", "单位", "编码值", "物理值", "描述", "短名称"

        };

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView treeViewJson;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView listViewValue;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;

        public uCOMParameter()
        {
            InitializeComponent();
        }
        /// <summary>
        /// If no specification is present, the tree, FComparamSpec and FDisplayModel stay as they
        /// were; only the handler is detached and attached again.
        /// </summary>
        public void LoadComParamUI(TOdxData AOdxJsonDataObject)
        {
            TreeNode MyNode;

            // Detaching NodeMouseClick while the tree is rebuilt stops node changes from firing it.
            // Re-attaching at the end leaves exactly one subscription, even though the designer
            // also attaches it and this method may run more than once.
            treeViewJson.NodeMouseClick -= treeViewJson_Click;

            // Redraw is held off until the EndUpdate call at the end, which runs on both paths.
            treeViewJson.BeginUpdate();

            if (AOdxJsonDataObject.FComparamSpecs.Count > 0)
            {
                FComparamSpec = AOdxJsonDataObject.FComparamSpecs[0];
                // The new specification's lists are not shown yet, so the next click loads.
                FDisplayModel = DisplayModel.dmNone;

                TreeNodeCollection MyNodes = treeViewJson.Nodes;
                // Removes the designer's placeholder node and any tree from an earlier load.
                MyNodes.Clear();

                MyNode = MyNodes.Add("COMPARAM-SPEC");
                MyNode.Tag = DisplayModel.dmLogical;

                TreeNode PhysicalNode = MyNode.Nodes.Add(FComparamSpec.FID);
                PhysicalNode.Tag = DisplayModel.dmPhysical;
                TreeNode CodedNode = PhysicalNode.Nodes.Add("Logicalp");
                CodedNode.Tag = DisplayModel.dmCoded;
                CodedNode = PhysicalNode.Nodes.Add("Physical");
                CodedNode.Tag = DisplayModel.dmcodedP;
                CodedNode = PhysicalNode.Nodes.Add("Coded");
                CodedNode.Tag = DisplayModel.dmUnit;
                treeViewJson.ExpandAll();
            }

            treeViewJson.NodeMouseClick += treeViewJson_Click;

            treeViewJson.EndUpdate();

        }
        /// <summary>
        /// Every column but the last is 160 wide. The last is set to 200 and then resized to its
        /// header text, so its final width follows the header. With FLogicalCols, "名称" and "值" get
        /// 160 and "单位" fits its header.
        /// </summary>
        private void LoadListViewColumns(List<string> AItemList)
        {
            listViewValue.Clear();
            listViewValue.Columns.Clear();
            for (int i = 0;i < AItemList.Count;i ++)
            {
                ColumnHeader LCol = listViewValue.Columns.Add(AItemList[i]);
                if (i < AItemList.Count -1)
                    LCol.Width = 160;
                else
                {
                    LCol.Width = 200;
                    listViewValue.AutoResizeColumn(i,ColumnHeaderAutoResizeStyle.HeaderSize);
                }
            }
        }
        private void treeViewJson_Click(object sender, TreeNodeMouseClickEventArgs e)
        {
            DisplayModel model;
            // The designer's placeholder node has no Tag and counts as dmNone.
            model = (DisplayModel)(e.Node.Tag ?? DisplayModel.dmNone);
            // FDisplayModel starts as dmNone, which no tagged node carries, so the first click
            // always loads. Clicking the section already shown skips the rebuild.
            if (model == FDisplayModel)
                return;            
            FDisplayModel = model;
            // Both double-click handlers are removed before every rebuild, so a handler never
            // stays attached to rows of another type. Removing one that is not attached has no
            // effect.
            listViewValue.DoubleClick -= listViewValue_DataObjectPropDoubleClick;
            listViewValue.DoubleClick -= listViewValue_ComParamDoubleClick;
            switch (model)
            {
                // These two modes set columns only; the list has no rows after the Clear in
                // LoadListViewColumns.
                case DisplayModel.dmLogical:
                    LoadListViewColumns(FLogicalCols);
                    break;
                case DisplayModel.dmPhysical:

                    LoadListViewColumns(FPhysicalCols);
                    break;
                case DisplayModel.dmCoded:

                    LoadListViewColumns(FCodedCols);
                    ListViewItem ISimple;
                    // Each row shows short name, long name and description. Tag keeps the
                    // TComParam so that listViewValue_ComParamDoubleClick can cast it back.
                    for (int i = 0;i < FComparamSpec.FComParams.FComParamList.Count;i ++)
                    {
                        ISimple = new ListViewItem();
                        ISimple.Text = FComparamSpec.FComParams.FComParamList[i].FShortName;                        
                        ISimple.SubItems.Add(FComparamSpec.FComParams.FComParamList[i].FLongName);
                        ISimple.SubItems.Add(FComparamSpec.FComParams.FComParamList[i].FDesc);
                        ISimple.Tag = FComparamSpec.FComParams.FComParamList[i];
                        listViewValue.Items.Add(ISimple);
                    }
                    listViewValue.DoubleClick += listViewValue_ComParamDoubleClick;
                    break;

                case DisplayModel.dmcodedP:
                    LoadListViewColumns(FcodedpCols);
                    ListViewItem ioc;

                    // Rows show short name and long name plus an empty third cell; Tag holds the
                    // TDataObjectProp.
                    for (int i = 0; i < FComparamSpec.FDataObjectProps.FDataObjectPropList.Count; i++)
                    {
                        ioc = new ListViewItem();
                        ioc.Text = FComparamSpec.FDataObjectProps.FDataObjectPropList[i].FShortName;
                        ioc.Tag = FComparamSpec.FDataObjectProps.FDataObjectPropList[i];
                        ioc.SubItems.Add(FComparamSpec.FDataObjectProps.FDataObjectPropList[i].FLongName);
                        ioc.SubItems.Add("");
                        listViewValue.Items.Add(ioc);
                    }
                    listViewValue.DoubleClick += listViewValue_DataObjectPropDoubleClick;

                    break;
                case DisplayModel.dmUnit:
                    LoadListViewColumns(FuCols);
                    ListViewItem Item;
                    // Cells fall under the seven headers in order: short name under 名称, long name
                    // under 值, an empty cell under 单位, display name under 编码值, and the rest empty.
                    // No double-click handler is attached in this mode.
                    for (int i = 0; i < FComparamSpec.FUnitSpecs.FUnitSpecList.Count; i++)
                    {
                        Item = new ListViewItem();
                        Item.Text = FComparamSpec.FUnitSpecs.FUnitSpecList[i].FShortName;
                        Item.SubItems.Add(FComparamSpec.FUnitSpecs.FUnitSpecList[i].FLongName);
                        Item.SubItems.Add("");
                        Item.SubItems.Add(FComparamSpec.FUnitSpecs.FUnitSpecList[i].FDisplayName); 
                        Item.SubItems.Add(""); 
                        Item.SubItems.Add(""); 
                        Item.SubItems.Add(""); 
                        Item.Tag = FComparamSpec.FUnitSpecs.FUnitSpecList[i];
                        listViewValue.Items.Add(Item);
                    }
                    break;
            }
        }
        /// <summary>
        /// The cast relies on this handler being attached only while dmcodedP rows are shown. With
        /// nothing selected it does nothing.
        /// </summary>
        private void listViewValue_DataObjectPropDoubleClick(object sender, EventArgs e)
        {
            TDataObjectProp DataObjectProp;
            if (listViewValue.SelectedItems.Count > 0)
                DataObjectProp = (TDataObjectProp)listViewValue.SelectedItems[0].Tag;
        }
        /// <summary>
        /// Attached only in dmCoded mode, whose row tags are TComParam objects.
        /// </summary>
        private void listViewValue_ComParamDoubleClick(object sender, EventArgs e)
        {
            TComParam ComParam;
            if (listViewValue.SelectedItems.Count > 0)
                ComParam = (TComParam)listViewValue.SelectedItems[0].Tag;
        }
        protected override void Dispose(bool disposing)
        {
            // The component container is released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: tree docked left, a 3-pixel splitter, a 45-pixel panel on top, and
        /// the list filling the rest in Details view. It also adds the untagged placeholder node
        /// and attaches the NodeMouseClick handler that LoadComParamUI later detaches and
        /// re-attaches.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("COMPARAM-SPEC");
            this.treeViewJson = new System.Windows.Forms.TreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listViewValue = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            this.treeViewJson.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeViewJson.Location = new System.Drawing.Point(0, 0);
            this.treeViewJson.Name = "treeViewJson";
            treeNode1.Name = "Node0";
            treeNode1.Text = "COMPARAM-SPEC";
            this.treeViewJson.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeViewJson.Size = new System.Drawing.Size(217, 578);
            this.treeViewJson.TabIndex = 5;
            this.treeViewJson.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewJson_Click);
            this.splitter1.Location = new System.Drawing.Point(217, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 578);
            this.splitter1.TabIndex = 8;
            this.splitter1.TabStop = false;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(220, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(747, 45);
            this.panel1.TabIndex = 9;
            this.listViewValue.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewValue.FullRowSelect = true;
            this.listViewValue.Location = new System.Drawing.Point(220, 45);
            this.listViewValue.Name = "listViewValue";
            this.listViewValue.Size = new System.Drawing.Size(747, 533);
            this.listViewValue.TabIndex = 10;
            this.listViewValue.UseCompatibleStateImageBehavior = false;
            this.listViewValue.View = System.Windows.Forms.View.Details;
            this.columnHeader1.Width = 100;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewValue);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.treeViewJson);
            this.Name = "uCOMParameter";
            this.Size = new System.Drawing.Size(967, 578);
            this.ResumeLayout(false);
        }
    }
}
