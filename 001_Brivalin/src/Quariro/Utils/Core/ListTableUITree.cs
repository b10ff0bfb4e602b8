// The tree pick list of XtraEdtJoinComTree: m_DataTable rows (ID, ParentID, Pair, ShortName, Name);
// a row that is its own parent is a group (Pair), the others hang under their parent's ID. TreeData()
// builds the tree; double-click or Enter on an item puts it into the boxes and closes the window.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;

namespace Brivalin.Quariro.Utils.Core
{
    public class ListTableUITree : Form
    {
        public DataTable m_DataTable = new DataTable("Records");
        private readonly TreeView tree = new TreeView();
        private readonly TextEdit shortName;
        private readonly ButtonEdit fullName;

        public ListTableUITree(TextEdit shortName, ButtonEdit fullName, IEdtJoinComListener listener, string userControlId)
        {
            this.shortName = shortName;
            this.fullName = fullName;
            foreach (string c in new[] { "ID", "ParentID", "Pair", "ShortName", "Name" })
            {
                m_DataTable.Columns.Add(c);
            }
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 280);
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            tree.NodeMouseDoubleClick += delegate(object s, TreeNodeMouseClickEventArgs e) { Pick(e.Node); };
            tree.KeyDown += delegate(object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Pick(tree.SelectedNode);
                }
            };
            Controls.Add(tree);
        }

        public void AddNewRow()
        {
            DataRow row = m_DataTable.NewRow();
            row["ShortName"] = shortName.Text;
            row["Name"] = fullName.Text;
            m_DataTable.Rows.Add(row);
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

        private void Pick(TreeNode node)
        {
            DataRow row = node == null ? null : node.Tag as DataRow;
            if (row != null)
            {
                shortName.Text = Convert.ToString(row["ShortName"]);
                fullName.Text = Convert.ToString(row["Name"]);
                Close();
            }
        }
    }
}
