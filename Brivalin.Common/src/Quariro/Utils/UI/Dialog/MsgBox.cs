/*
 * Static wrappers over MessageBox.Show with fixed icons. The string[] overloads reduce the array
 * to one text through Pick.
 */
using System.Windows.Forms;
using Brivalin.Quariro.Utils.Public.Objects;

namespace Brivalin.Quariro.Utils.UI.Dialog
{
    /// <summary>
    /// Message boxes; a string[] message holds { English, Chinese } and shows the client's language.
    /// </summary>
    public static class MsgBox
    {
        public static DialogResult InfoMsgBox(string title, string[] msg, MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            return MessageBox.Show(Pick(msg), title, buttons, MessageBoxIcon.Information);
        }

        public static DialogResult InfoMsgBox(string title, string enMsg, string cnMsg)
        {
            return InfoMsgBox(title, new string[] { enMsg, cnMsg });
        }

        public static DialogResult WarnMsgBox(string msg)
        {
            // Shows msg exactly as given, with no language choice.
            return MessageBox.Show(msg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult WarnMsgBox(IWin32Window owner, string code, string[] msg, MessageBoxButtons buttons)
        {
            // code is used as the caption.
            return MessageBox.Show(owner, Pick(msg), code, buttons, MessageBoxIcon.Warning);
        }

        public static DialogResult ErrorMsgBox(string msg)
        {
            return MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        internal static string Pick(string[] msg)
        {
            // msg must hold at least one element; with one element, it stands for both languages.
            // LanguageObject then chooses between the two.
            return new LanguageObject(msg[0], msg.Length > 1 ? msg[1] : msg[0]).DisplayCaption;
        }
    }
}
