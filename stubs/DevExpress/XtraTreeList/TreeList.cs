// Stand-in for DevExpress.XtraTreeList (.Nodes, .Columns): a tree list over a WinForms TreeView. Nodes
// come from the DataSource rows linked by KeyFieldName/ParentFieldName; a node's text is its visible
// columns' values; state images (check states) come from the GetStateImage event.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Empty, Cell, Button, StateImage, SelectImage, Column, RowIndicator }

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public class GetStateImageEventArgs : EventArgs
    {
        public GetStateImageEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; private set; }
        public int NodeImageIndex { get; set; } = -1;
    }

    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
    }

    public class TreeListOptionsView
    {
        /// <summary>
        /// ShowColumns is never read: the TreeView shows no column headers either way, unlike
        /// DevExpress.
        /// </summary>
        public bool ShowColumns { get; set; } = true;
    }

    public class TreeList : Control, ISupportInitialize, IPrintable
    {
        private readonly TreeView tree = new TreeView();
        private readonly List<TreeListNode> allNodes = new List<TreeListNode>();
        private object dataSource;
        private object stateImageList;
        private int lockCount;

        public TreeList()
        {
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            Controls.Add(tree);
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            tree.MouseDown += (s, e) => OnMouseDown(e);
            tree.MouseUp += (s, e) => OnMouseUp(e);
            tree.MouseClick += (s, e) => OnMouseClick(e);
            tree.KeyDown += (s, e) => OnKeyDown(e);
        }

        public TreeListColumnCollection Columns { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        /// <summary>
        /// SelectImageList is only stored; nodes show no select images from it, unlike DevExpress.
        /// </summary>
        public object SelectImageList { get; set; }

        /// <summary>
        /// Raised only from RefreshNodes (on data load, column changes and the end of an update),
        /// not each time a node is drawn as in DevExpress, so a state image stays as set until the
        /// next refresh.
        /// </summary>
        public event GetStateImageEventHandler GetStateImage;

        internal TreeView TreeView
        {
            get { return tree; }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                RefreshDataSource();
            }
        }

        // An ImageCollection or an ImageList; its images are the nodes' state images.
        public object StateImageList
        {
            get { return stateImageList; }
            set
            {
                stateImageList = value;
                ImageCollection ic = value as ImageCollection;
                ImageList il = value as ImageList;
                if (ic != null && ic.Images.Count > 0)
                {
                    il = new ImageList { ImageSize = ic.ImageSize };
                    foreach (Image i in ic.Images)
                    {
                        il.Images.Add(i);
                    }
                }
                tree.StateImageList = il;
            }
        }

        public TreeListNode FocusedNode
        {
            get { return tree.SelectedNode == null ? null : tree.SelectedNode.Tag as TreeListNode; }
            set { tree.SelectedNode = value == null ? null : value.TreeNode; }
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        public void BeginUpdate()
        {
            lockCount++;
            tree.BeginUpdate();
        }

        public void EndUpdate()
        {
            tree.EndUpdate();
            if (lockCount > 0 && --lockCount == 0)
            {
                RefreshNodes();
            }
        }

        // Builds the nodes again from the data source rows.
        public void RefreshDataSource()
        {
            IList list = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;
            PropertyDescriptorCollection props = list == null ? null : ListBindingHelper.GetListItemProperties(dataSource);
            Nodes.ClearNodes();
            allNodes.Clear();
            tree.Nodes.Clear();
            if (list == null)
            {
                return;
            }
            PropertyDescriptor key = props.Find(KeyFieldName, true), parent = props.Find(ParentFieldName, true);
            Dictionary<object, TreeListNode> byKey = new Dictionary<object, TreeListNode>();
            List<TreeListNode> created = new List<TreeListNode>();
            foreach (object row in list)
            {
                TreeListNode n = new TreeListNode(this, row, props);
                created.Add(n);
                object k = key == null ? null : key.GetValue(row);
                if (k != null && !byKey.ContainsKey(k))
                {
                    byKey[k] = n;
                }
            }
            foreach (TreeListNode n in created)
            {
                object p = parent == null ? null : parent.GetValue(n.Row);
                TreeListNode owner;
                if (p != null && byKey.TryGetValue(p, out owner) && owner != n)
                {
                    owner.Nodes.AddNode(n);
                }
                else
                {
                    Nodes.AddNode(n);
                }
            }
            RefreshNodes();
        }

        internal void NodeAdded(TreeListNode node)
        {
            allNodes.Add(node);
        }

        // Shows each node's text and state image again.
        internal void RefreshNodes()
        {
            if (lockCount > 0)
            {
                return;
            }
            foreach (TreeListNode n in allNodes)
            {
                n.TreeNode.Text = NodeText(n);
                if (GetStateImage != null)
                {
                    GetStateImageEventArgs e = new GetStateImageEventArgs(n);
                    GetStateImage(this, e);
                    n.TreeNode.StateImageIndex = e.NodeImageIndex;
                }
            }
        }

        private string NodeText(TreeListNode n)
        {
            return string.Join("  ", Columns.VisibleColumns.Select(c => Convert.ToString(n.GetValue(c))));
        }

        public void ExpandAll()
        {
            tree.ExpandAll();
        }

        /// <summary>
        /// The result never has Column set and never has the Column or RowIndicator types, unlike
        /// DevExpress, whose hit info names the column under the point. The state image band is
        /// estimated from the TreeView's image widths.
        /// </summary>
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            TreeListHitInfo hi = new TreeListHitInfo();
            TreeNode tn = tree.GetNodeAt(pt);
            if (tn == null)
            {
                hi.HitInfoType = HitInfoType.Empty;
                return hi;
            }
            hi.Node = tn.Tag as TreeListNode;
            hi.HitInfoType = HitInfoType.Cell;
            if (tree.StateImageList != null && pt.X < tn.Bounds.Left)
            {
                int imageWidth = tree.ImageList == null ? 0 : tree.ImageList.ImageSize.Width;
                int left = tn.Bounds.Left - imageWidth - tree.StateImageList.ImageSize.Width - 4;
                if (pt.X >= left && pt.X < tn.Bounds.Left - imageWidth)
                {
                    hi.HitInfoType = HitInfoType.StateImage;
                }
                else if (pt.X < left)
                {
                    hi.HitInfoType = HitInfoType.Button;
                }
            }
            return hi;
        }

        internal ExportTable GetExportTable()
        {
            List<TreeListColumn> cols = Columns.VisibleColumns.ToList();
            ExportTable t = new ExportTable { Name = Name, Headers = cols.Select(c => c.GetCaption()).ToArray() };
            AddRows(t, Nodes, cols, 0);
            return t;
        }

        private static void AddRows(ExportTable t, TreeListNodes nodes, List<TreeListColumn> cols, int level)
        {
            foreach (TreeListNode n in nodes)
            {
                if (n.Visible)
                {
                    t.Rows.Add(cols.Select((c, i) => (i == 0 ? new string(' ', 2 * level) : "") + Convert.ToString(n.GetValue(c))).ToArray());
                    AddRows(t, n.Nodes, cols, level + 1);
                }
            }
        }

        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            TableExporter.WriteXlsx(filePath, options, new[] { GetExportTable() });
        }

        public void ExportToPdf(string filePath)
        {
            TableExporter.WritePdf(filePath, new[] { GetExportTable() });
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        /// <summary>
        /// AllowEdit is never read; the TreeView's labels cannot be edited in this stub either way.
        /// </summary>
        public bool AllowEdit { get; set; } = true;
    }

    public class TreeListColumn
    {
        private int visibleIndex = -1;

        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        /// <summary>
        /// MinWidth and Width are never read, since the tree draws no column cells to size.
        /// </summary>
        public int MinWidth { get; set; } = 20;
        public int Width { get; set; } = 75;
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeList TreeList { get; internal set; }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value != Visible)
                {
                    VisibleIndex = value ? (TreeList == null ? 0 : TreeList.Columns.VisibleColumns.Count()) : -1;
                }
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                // Setting VisibleIndex does not renumber the other columns as DevExpress does; two
                // columns may share an index, and VisibleColumns then keeps their collection
                // order.
                visibleIndex = value < 0 ? -1 : value;
                if (TreeList != null)
                {
                    TreeList.RefreshNodes();
                }
            }
        }

        internal string GetCaption()
        {
            return string.IsNullOrEmpty(Caption) ? FieldName : Caption;
        }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        private readonly TreeList treeList;

        public TreeListColumnCollection(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public TreeListColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn c in columns)
            {
                Add(c);
            }
        }

        internal IEnumerable<TreeListColumn> VisibleColumns
        {
            get { return this.Where(c => c.Visible).OrderBy(c => c.VisibleIndex); }
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            item.TreeList = treeList;
            treeList.RefreshNodes();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    using DevExpress.XtraTreeList.Columns;

    public class TreeListNode
    {
        private readonly PropertyDescriptorCollection props;
        private bool visible = true;

        internal TreeListNode(TreeList treeList, object row, PropertyDescriptorCollection props)
        {
            TreeList = treeList;
            Row = row;
            this.props = props;
            TreeNode = new TreeNode { Tag = this };
            Nodes = new TreeListNodes(treeList, this);
        }

        public TreeList TreeList { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public TreeListNode ParentNode { get; internal set; }
        public object Tag { get; set; }
        internal object Row { get; private set; }
        internal TreeNode TreeNode { get; private set; }

        public bool HasChildren
        {
            get { return Nodes.Count > 0; }
        }

        // A hidden node leaves the tree control but keeps its place among its siblings.
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (value == visible)
                {
                    return;
                }
                visible = value;
                TreeNodeCollection owner = ParentNode == null ? TreeList.TreeView.Nodes : ParentNode.TreeNode.Nodes;
                if (!value)
                {
                    TreeNode.Remove();
                }
                else
                {
                    TreeListNodes siblings = ParentNode == null ? TreeList.Nodes : ParentNode.Nodes;
                    int at = siblings.TakeWhile(n => n != this).Count(n => n.Visible);
                    owner.Insert(at, TreeNode);
                }
            }
        }

        public object GetValue(TreeListColumn column)
        {
            return column == null ? null : GetValue(column.FieldName);
        }

        public object GetValue(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < TreeList.Columns.Count ? GetValue(TreeList.Columns[columnIndex]) : null;
        }

        public object GetValue(string fieldName)
        {
            PropertyDescriptor p = props == null || string.IsNullOrEmpty(fieldName) ? null : props.Find(fieldName, true);
            return p == null ? null : p.GetValue(Row);
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> nodes = new List<TreeListNode>();
        private readonly TreeList treeList;
        private readonly TreeListNode owner;

        internal TreeListNodes(TreeList treeList, TreeListNode owner)
        {
            this.treeList = treeList;
            this.owner = owner;
        }

        public int Count
        {
            get { return nodes.Count; }
        }

        public TreeListNode this[int index]
        {
            get { return nodes[index]; }
        }

        internal void AddNode(TreeListNode node)
        {
            node.ParentNode = owner;
            nodes.Add(node);
            (owner == null ? treeList.TreeView.Nodes : owner.TreeNode.Nodes).Add(node.TreeNode);
            treeList.NodeAdded(node);
        }

        internal void ClearNodes()
        {
            nodes.Clear();
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return nodes.GetEnumerator();
        }
    }
}
