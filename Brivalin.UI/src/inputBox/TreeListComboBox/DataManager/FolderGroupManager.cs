using System.Collections.Generic;
using System.Linq;
using Brivalin.Common;
using Brivalin.UI.inputBox.TreeListComboBox.DataObject;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Galvefen.DAL.Interface.RN;
using Galvefen.Foundation.Condition;

namespace Brivalin.UI.inputBox.TreeListComboBox.DataManager
{
    /// <summary>
    /// Builds the folder tree of CheckTreeList from the server's folders (wired by id "FolderGroupManager"):
    /// top node "Folder" holds every folder; top node "Folder Group" holds each group (a folder's ParentShortName)
    /// with its folders under it, which CheckTreeList hides so that checking a group checks its folders.
    /// </summary>
    public class FolderGroupManager
    {
        public const string FolderRoot = "Folder";
        public const string GroupRoot = "Folder Group";

        public IRonaKeyvalueDALServer IRonaKeyvalueDALServer { get; set; }

        private List<FoldersBO> folders;

        /// <summary>
        /// The server's FOLDER key values, read once: Internalvalue is the folder, Switchvalue its group.
        /// A failed read gives no folders and is tried again next time.
        /// </summary>
        public List<FoldersBO> Folders
        {
            get
            {
                if (folders == null)
                {
                    Condition condition = new Condition { TableName = "RonaKeyvalue" };
                    condition.AndCondition("KeyName", "FOLDER");
                    var result = IRonaKeyvalueDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(result.Header, false))
                    {
                        folders = result.Body.Select(r => new FoldersBO { ShortName = r.Internalvalue, ParentShortName = r.Switchvalue }).ToList();
                    }
                }
                return folders ?? new List<FoldersBO>();
            }
        }

        public void Init(List<TreeListNodeBo> nodes)
        {
            nodes.Add(new TreeListNodeBo { ID = FolderRoot, Folder = FolderRoot, Type = TreeNodeType.Group });
            foreach (FoldersBO folder in Folders)
            {
                nodes.Add(new TreeListNodeBo { ID = FolderRoot + "/" + folder.ShortName, ParentID = FolderRoot, Folder = folder.ShortName, Type = TreeNodeType.Folder });
            }
            List<string> groups = new List<string>();
            foreach (FoldersBO folder in Folders)
            {
                if (!string.IsNullOrEmpty(folder.ParentShortName) && !groups.Contains(folder.ParentShortName))
                {
                    groups.Add(folder.ParentShortName);
                }
            }
            if (groups.Count == 0)
            {
                return;
            }
            nodes.Add(new TreeListNodeBo { ID = GroupRoot, Folder = GroupRoot, Type = TreeNodeType.Group });
            foreach (string group in groups)
            {
                string id = GroupRoot + "/" + group;
                nodes.Add(new TreeListNodeBo { ID = id, ParentID = GroupRoot, Folder = group, Type = TreeNodeType.Group });
                foreach (FoldersBO folder in Folders)
                {
                    if (folder.ParentShortName == group)
                    {
                        nodes.Add(new TreeListNodeBo { ID = id + "/" + folder.ShortName, ParentID = id, Folder = folder.ShortName, Type = TreeNodeType.Folder });
                    }
                }
            }
        }

        public void InitDateSource(TreeList treeList, TreeListColumn typeColumn)
        {
            List<TreeListNodeBo> nodes = new List<TreeListNodeBo>();
            Init(nodes);
            treeList.KeyFieldName = "ID";
            treeList.ParentFieldName = "ParentID";
            typeColumn.FieldName = "Type";
            treeList.DataSource = nodes;
        }
    }
}
