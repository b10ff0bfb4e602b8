/*
 * Popup kind: default (0), tree list (1), or multiple check (2).
 */
namespace Brivalin.UI.inputBox.TreeListComboBox.DataObject
{
    public enum PopupFormType
    {
        Default = 0,
        TreeListPopupForm = 1,
        MultipleCheckPopupForm = 2
    }

}
