using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.PowerSplitPanel;

namespace Brivalin.Plugin.Imp
{
    /// <summary>
    /// Default pop-out window for BasePlugin (the IPluginWindowHandler type unless the shell sets another): a plain Form.
    /// </summary>
    public class PluginWindow : Form, IPluginWindow
    {
        private bool closing;

        public PluginWindow()
        {
            ClientSize = new Size(640, 420);
            StartPosition = FormStartPosition.CenterScreen;
        }

        public string WindowTitle
        {
            get { return Text; }
            set { Text = value; }
        }

        public void AddControl(Control control)
        {
            Controls.Add(control);
            SplitPanel sp = control as SplitPanel;
            if (sp != null)
            {
                // A plugin closed inside the window leaves nothing to show.
                sp.ContentChanged += (s, e) => { if (sp.Controls.Count == 0) CloseWindow(); };
            }
        }

        public void ShowWindow()
        {
            Show();
        }

        public void CloseWindow()
        {
            if (!closing)
            {
                closing = true;
                Close();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closed by hand: the plugins go back where they came from; those that cannot are stopped.
            if (!closing)
            {
                closing = true;
                foreach (BasePlugin bp in Plugins())
                {
                    bp.IsPopup = false;
                }
                foreach (BasePlugin bp in Plugins())
                {
                    bp.Stop();
                }
            }
            base.OnFormClosing(e);
        }

        private BasePlugin[] Plugins()
        {
            return Controls.OfType<SplitPanel>().SelectMany(sp => sp.Controls.OfType<BlankControl>())
                .SelectMany(b => b.GetIPlugins().Cast<BasePlugin>()).ToArray();
        }
    }
}
