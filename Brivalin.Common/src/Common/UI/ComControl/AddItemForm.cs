/*
 * A small modal prompt with one text box and OK and Cancel buttons.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.Common.UI.ComControl
{
    /// <summary>
    /// Asks for the name of a new item; ItemText is the trimmed text after OK, null after Cancel.
    /// </summary>
    public class AddItemForm : Form
    {
        private readonly TextBox text = new TextBox();

        public AddItemForm()
        {
            Text = "Add item";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(300, 70);
            text.SetBounds(12, 12, 276, 20);
            // The buttons' DialogResult values close a modal dialog without any click handlers.
            // Enter maps to OK and Esc to Cancel.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(132, 40, 75, 25);
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(213, 40, 75, 25);
            Controls.AddRange(new Control[] { text, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            // Read when the form closes, so ItemText is set before ShowDialog returns. Closing
            // through the caption box gives Cancel and null, and OK with a blank box gives an
            // empty string.
            FormClosed += delegate { ItemText = DialogResult == DialogResult.OK ? text.Text.Trim() : null; };
        }

        public string ItemText { get; private set; }
    }
}
