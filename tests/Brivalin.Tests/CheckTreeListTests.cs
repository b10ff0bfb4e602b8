/*
 * Tests CheckTreeList, the folder multi-select, over the folders its data manager supplies. It
 * checks a group from the keyboard, clicks leaf boxes in the inner TreeView and sets EditValue
 * directly. The value is the checked folder names joined by "|" in tree order, and a node's Tag
 * holds its CheckState. NewTree loads the object config first because InitDataSource takes its
 * manager from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common.Core;
using Brivalin.UI.inputBox.TreeListComboBox;
using Brivalin.UI.inputBox.TreeListComboBox.DataManager;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace Brivalin.Tests
{
    // U8 folder multi-select: CheckTreeList over the tree of FolderGroupManager, with the trading server's folders.
    [Collection("LocalEnv")]
    public class CheckTreeListTests
    {
        /// <summary>
        /// Exposes the protected key and mouse handlers, so tests can press keys and click without
        /// real input.
        /// </summary>
        private class TestTree : CheckTreeList
        {
            public void Press(Keys key)
            {
                OnKeyDown(new KeyEventArgs(key));
            }

            // A left click on the node's state image, where the tree draws it left of the node's text.
            public void ClickBox(TreeNode node)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.Left - 8, node.Bounds.Top + node.Bounds.Height / 2, 0));
            }
        }

        // As a caller creates it: the manager comes from the shipped object config and reads the server's folders.
        private static TestTree NewTree()
        {
            SpringHelper.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SpringHelper.DefaultConfig));
            TestTree tree = new TestTree();
            tree.InitDataSource();
            return tree;
        }

        private static TreeListNode Find(TreeListNode parent, string name)
        {
            // First throws when no child has that folder name, so a changed folder list fails
            // here.
            return parent.Nodes.First(n => (string)n.GetValue("Folder") == name);
        }

        [Fact]
        public void CheckingAGroupChecksItsFoldersAndMarksTheTopNodeHalfChecked()
        {
            using (TestTree tree = NewTree())
            {
                List<object> changes = new List<object>();
                tree.OnEditValueChanged += (s, oldValue, newValue) => changes.Add(newValue);
                TreeListNode groups = tree.Nodes.First(n => (string)n.GetValue("Folder") == FolderGroupManager.GroupRoot);
                Assert.Equal(new[] { "F1", "F2", "F3" }, tree.Nodes[0].Nodes.Select(n => (string)n.GetValue("Folder")));
                // Pressing Space on the focused TRADING group checks F1 and F2 beneath it; other
                // folders stay unchecked, so the top groups node becomes Indeterminate.
                tree.FocusedNode = Find(groups, "TRADING");

                tree.Press(Keys.Space);

                Assert.Equal("F1|F2", tree.EditValue);
                // The event fires once for the change and carries the new joined value.
                Assert.Equal(new object[] { "F1|F2" }, changes);
                Assert.Equal(CheckState.Checked, Find(Find(groups, "TRADING"), "F2").Tag);
                Assert.Equal(CheckState.Indeterminate, groups.Tag);
                // A second Space unchecks the group and empties the value.
                tree.Press(Keys.Space);
                Assert.Equal("", tree.EditValue);
            }
        }

        [Fact]
        public void ClicksOnFolderBoxesToggleTheFoldersAndTheirStateImages()
        {
            using (Form form = new Form { Height = 400 })
            {
                TestTree tree = NewTree();
                tree.Dock = DockStyle.Fill;
                form.Controls.Add(tree);
                form.Show();
                tree.ExpandAll();
                TreeView view = (TreeView)tree.Controls[0];
                TreeNode f1 = view.Nodes[0].Nodes[0], f3 = view.Nodes[0].Nodes[2];
                Assert.Equal(new[] { "F1", "F3" }, new[] { f1.Text, f3.Text });
                List<string> seen = new List<string>();
                // Clicking F1, F3, F1, F3 walks the value through F1, F1|F3, F3 and empty; the two
                // digits are the state images of F1 and F3, with 1 for checked and 0 for
                // unchecked.
                foreach (TreeNode node in new[] { f1, f3, f1, f3 })
                {
                    tree.ClickBox(node);
                    seen.Add(tree.EditValue + " " + f1.StateImageIndex + f3.StateImageIndex);
                }

                Assert.Equal(new[] { "F1 10", "F1|F3 11", "F3 01", " 00" }, seen);
            }
        }

        [Fact]
        public void AnEditValueChecksOneLeafPerNameAndReadsBack()
        {
            using (TestTree tree = NewTree())
            {
                // The empty entry between the bars is skipped and the order becomes tree order;
                // the BANKING copy of F3 stays unchecked because only one leaf per name is
                // checked.
                tree.EditValue = "F3||F1";

                Assert.Equal("F1|F3", tree.GetTreeListValue());
                TreeListNode groups = tree.Nodes.First(n => (string)n.GetValue("Folder") == FolderGroupManager.GroupRoot);
                Assert.Equal(CheckState.Unchecked, Find(Find(groups, "BANKING"), "F3").Tag);
            }
        }
    }
}
