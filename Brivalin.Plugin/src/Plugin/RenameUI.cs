/*
 * Dialog with one text box for the English name and one for the Chinese name of a title. A caller
 * sets GetRanmeValue to prefill both boxes, shows the form modally, and reads GetRanmeValue back.
 * OK and Cancel close the dialog through their DialogResult, and Enter and Esc act as those
 * buttons.
 */
using System.Drawing;
using System.Windows.Forms;
using Brivalin.Util;

namespace Brivalin.Plugin
{
    /// <summary>
    /// The dialog BasePlugin.RenameTitle opens to rename a plugin title (English and Chinese names).
    /// </summary>
    public class RenameUI : Form
    {
        private readonly TextBox txtName = new TextBox();
        private readonly TextBox txtNameCN = new TextBox();

        public RenameUI()
        {
            Text = "Rename";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 100);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(134, 68) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(215, 68) };
            AcceptButton = ok;
            CancelButton = cancel;
            txtName.SetBounds(90, 10, 200, 20);
            txtNameCN.SetBounds(90, 38, 200, 20);
            Controls.AddRange(new Control[]
            {
                new Label { Text = "English", Location = new Point(10, 13), AutoSize = true }, txtName,
                new Label { Text = "中文", Location = new Point(10, 41), AutoSize = true }, txtNameCN, ok, cancel
            });
        }

        public TitleObject GetRanmeValue
        {
            // Builds a new TitleObject from the current texts on every read, so edits made after a
            // read are not reflected in an earlier result.
            get { return new TitleObject(txtName.Text, txtNameCN.Text); }
            set
            {
                txtName.Text = value.ViewName;
                txtNameCN.Text = value.ViewNameCN;
            }
        }
    }
}
