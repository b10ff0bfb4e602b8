/*
 * Builds a fixed-size about dialog in code that shows the program name, the running program's
 * assembly name and version, and this library's version.
 */
using System.Reflection;
using System.Windows.Forms;

namespace Brivalin.Frame.UI
{
    /// <summary>
    /// About dialog of the right menu: product and the versions of the running program and of the shell.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Text = "About Brivalin";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(320, 120);
            // GetEntryAssembly can return null, for example when the process was started from
            // unmanaged code. In that case this library's own assembly is used, and both version
            // lines show it.
            Assembly entry = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label.Text = string.Format("Brivalin\n{0} {1}\nBrivalin.Frame {2}", entry.GetName().Name, entry.GetName().Version,
                typeof(AboutBox).Assembly.GetName().Version);
            Button ok = new Button();
            ok.Text = "OK";
            // When the form is shown with ShowDialog, clicking OK sets DialogResult and closes it;
            // AcceptButton does the same for Enter.
            ok.DialogResult = DialogResult.OK;
            ok.Dock = DockStyle.Bottom;
            // The Fill label is added before the bottom-docked button, so WinForms lays the button
            // out first and the label takes the remaining space.
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
