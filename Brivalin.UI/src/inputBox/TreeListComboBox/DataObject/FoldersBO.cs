/*
 * Folder record holding its short name and its parent's short name.
 */
namespace Brivalin.UI.inputBox.TreeListComboBox.DataObject
{
    public struct FoldersBO
    {
        public string ShortName;
        public string ParentShortName;
    }

}
