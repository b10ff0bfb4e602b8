namespace Brivalin.UI.inputBox.TreeListComboBox.DataObject
{
    /// <summary>
    /// A row of the folder tree (CheckTreeList): ID/ParentID link the rows, Folder is shown, Type tells folders apart.
    /// </summary>
    public class TreeListNodeBo
    {
        public string ID { get; set; }
        public string ParentID { get; set; }
        public string Folder { get; set; }
        public string Type { get; set; }
    }

    public static class TreeNodeType
    {
        public const string Folder = "Folder";
        public const string Group = "Group";
    }
}
