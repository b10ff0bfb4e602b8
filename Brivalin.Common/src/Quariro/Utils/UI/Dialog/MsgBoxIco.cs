/*
 * Icon choices for a message box, including None for no icon.
 */
namespace Brivalin.Quariro.Utils.UI.Dialog
{
    public enum MsgBoxIco
    {
        None,
        Information,
        Warning,
        Error,
        Question
    }
}
