using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;

namespace Brivalin.Quariro.Utils.Core
{
    /// <summary>
    /// The tree pick list of XtraEdtJoinComTree: m_DataTable rows (ID, ParentID, Pair, ShortName, Name);
    /// a row that is its own parent is a group (Pair), the others hang under their parent's ID. TreeData()
    /// builds the tree; double-click or Enter on an item puts it into the boxes and closes the window.
    /// </summary>
    public class ListTableUITree : ListTableUI
    {
        private readonly TreeView tree;

        public ListTableUITree(TextEdit shortName, ButtonEdit fullName, IEdtJoinComListener listener, string userControlId)
            : this(shortName, fullName, new TreeView())
        {
        }

        private ListTableUITree(TextEdit shortName, ButtonEdit fullName, TreeView tree)
            : base(shortName, fullName, tree, "ID", "ParentID", "Pair", "ShortName", "Name")
        {
            this.tree = tree;
            tree.HideSelection = false;
            tree.NodeMouseDoubleClick += delegate(object s, TreeNodeMouseClickEventArgs e) { Pick(e.Node.Tag as DataRow); };
            tree.KeyDown += delegate(object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter && tree.SelectedNode != null)
                {
                    Pick(tree.SelectedNode.Tag as DataRow);
                }
            };
        }

        public void TreeData()
        {
            tree.BeginUpdate();
            tree.Nodes.Clear();
            Dictionary<string, TreeNode> groups = new Dictionary<string, TreeNode>();
            lock (m_DataTable)
            {
                foreach (DataRow row in m_DataTable.Rows)
                {
                    string id = Convert.ToString(row["ID"]);
                    if (id != "" && id == Convert.ToString(row["ParentID"]))
                    {
                        groups[id] = tree.Nodes.Add(Convert.ToString(row["Pair"]));
                    }
                }
                foreach (DataRow row in m_DataTable.Rows)
                {
                    string id = Convert.ToString(row["ID"]);
                    if (id != "" && groups.ContainsKey(id) && id == Convert.ToString(row["ParentID"]))
                    {
                        continue;
                    }
                    TreeNode parent;
                    TreeNodeCollection nodes = groups.TryGetValue(Convert.ToString(row["ParentID"]), out parent) ? parent.Nodes : tree.Nodes;
                    TreeNode node = nodes.Add(row["ShortName"] + "  " + row["Name"]);
                    node.Tag = row;
                }
            }
            tree.ExpandAll();
            tree.EndUpdate();
        }
    }
}
