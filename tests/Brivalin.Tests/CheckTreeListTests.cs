using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivalin.UI.inputBox.TreeListComboBox;
using Brivalin.UI.inputBox.TreeListComboBox.DataManager;
using Brivalin.UI.inputBox.TreeListComboBox.DataObject;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace Brivalin.Tests
{
    // U8 folder multi-select: CheckTreeList over the tree of FolderGroupManager.
    [Collection("WinForms")]
    public class CheckTreeListTests
    {
        private class TestTree : CheckTreeList
        {
            public void Press(Keys key)
            {
                OnKeyDown(new KeyEventArgs(key));
            }
        }

        private static TestTree NewTree()
        {
            TestTree tree = new TestTree();
            FolderGroupManager manager = new FolderGroupManager
            {
                Folders = new List<FoldersBO>
                {
                    new FoldersBO { ShortName = "F1", ParentShortName = "G1" },
                    new FoldersBO { ShortName = "F2", ParentShortName = "G1" },
                    new FoldersBO { ShortName = "F3", ParentShortName = "G2" }
                }
            };
            manager.InitDateSource(tree, tree.Columns["Type"]);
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
                tree.FocusedNode = Find(groups, "G1");

                tree.Press(Keys.Space);

                Assert.Equal("F1|F2", tree.EditValue);
                Assert.Equal(new object[] { "F1|F2" }, changes);
                Assert.Equal(CheckState.Checked, Find(Find(groups, "G1"), "F2").Tag);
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
                Assert.Equal(CheckState.Unchecked, Find(Find(groups, "G2"), "F3").Tag);
            }
        }
    }
}
