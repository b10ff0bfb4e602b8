/*
 * Marks an entry as default (0) or as a folder (1).
 */
namespace Brivalin.UI.inputBox.TreeListComboBox.DataObject
{
    public enum DataType
    {
        Default = 0,
        Folder = 1
    }
}
