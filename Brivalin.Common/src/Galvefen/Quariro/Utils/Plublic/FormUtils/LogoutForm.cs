/*
 * A modal countdown dialog. When shown, it displays the remaining seconds and starts a one-second
 * timer. Each tick lowers the count, and at zero the dialog sets DialogResult to Cancel, which
 * closes it. The timer is disposed when the form closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Galvefen.Quariro.Utils.Plublic.FormUtils
{
    /// <summary>
    /// Asks an idle user whether to stay signed in: OK keeps the session; Logout, closing, or no answer
    /// within Seconds gives Cancel (DrawnForm then raises its auto-logout event).
    /// </summary>
    public class LogoutForm : Form
    {
        private readonly Label label = new Label();
        private readonly Timer timer = new Timer();
        private int remaining;

        public LogoutForm()
        {
            Seconds = 60;
            Text = "Auto logout";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            TopMost = true;
            ClientSize = new Size(300, 90);
            label.SetBounds(12, 12, 276, 36);
            Button stay = new Button { Text = "Stay", DialogResult = DialogResult.OK };
            stay.SetBounds(132, 56, 75, 25);
            Button logout = new Button { Text = "Logout", DialogResult = DialogResult.Cancel };
            logout.SetBounds(213, 56, 75, 25);
            Controls.AddRange(new Control[] { label, stay, logout });
            AcceptButton = stay;
            CancelButton = logout;
            timer.Interval = 1000;
            timer.Tick += delegate { Count(); };
            Shown += delegate
            {
                // Starting one above Seconds lets the immediate Count call show the full value.
                // Example: Seconds 60 gives 61, Count lowers it to 60 and shows "60 s", and the
                // 60th tick reaches 0 and closes the form. Seconds 0 closes it at once.
                remaining = Seconds + 1;
                Count();
                timer.Start();
            };
            FormClosed += delegate { timer.Dispose(); };
        }

        public int Seconds { get; set; }

        private void Count()
        {
            if (--remaining <= 0)
            {
                // Setting DialogResult on a modal form closes it, with the same result as the
                // Logout button.
                DialogResult = DialogResult.Cancel;
                return;
            }
            label.Text = string.Format("No activity for a while. You will be logged out in {0} s.", remaining);
        }
    }
}
