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
        private class TestTree : CheckTreeList
        {
            public void Press(Keys key)
            {
                OnKeyDown(new KeyEventArgs(key));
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
                tree.FocusedNode = Find(groups, "TRADING");

                tree.Press(Keys.Space);

                Assert.Equal("F1|F2", tree.EditValue);
                Assert.Equal(new object[] { "F1|F2" }, changes);
                Assert.Equal(CheckState.Checked, Find(Find(groups, "TRADING"), "F2").Tag);
                Assert.Equal(CheckState.Indeterminate, groups.Tag);
                tree.Press(Keys.Space);
                Assert.Equal("", tree.EditValue);
            }
        }

        [Fact]
        public void AnEditValueChecksOneLeafPerNameAndReadsBack()
        {
            using (TestTree tree = NewTree())
            {
                tree.EditValue = "F3||F1";

                Assert.Equal("F1|F3", tree.GetTreeListValue());
                TreeListNode groups = tree.Nodes.First(n => (string)n.GetValue("Folder") == FolderGroupManager.GroupRoot);
                Assert.Equal(CheckState.Unchecked, Find(Find(groups, "BANKING"), "F3").Tag);
            }
        }
    }
}
