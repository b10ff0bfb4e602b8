/*
 * Portfolio record with short name, parent short name and branch short name.
 */
namespace Brivalin.UI.inputBox.TreeListComboBox.DataObject
{
    public struct PortfoliosBO
    {
        public string ShortName;
        public string ParentShortName;
        public string BranchShortName;
    }
}
