/*
 * Holds the plugins of one split-panel cell in order and shows them as pages of a tab control. The
 * one exception is a cell with a single plugin where tabs were never requested; that plugin is
 * shown directly. Every change to the list or to tab placement goes through Rebuild, which
 * recreates the tab pages from scratch in list order, so a plugin's position in the list is its
 * tab index.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Plugin;
using DevExpress.XtraTab;

namespace Brivalin.PowerSplitPanel
{
    /// <summary>
    /// A cell of a SplitPanel holding one BasePlugin, or several as tabs.
    /// </summary>
    public class BlankControl : UserControl
    {
        private readonly ArrayList plugins = new ArrayList();
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private TabHeaderLocation tabLocation = TabHeaderLocation.Top;

        public BlankControl(SplitPanel splitPanel)
        {
            SplitPanel = splitPanel;
            Padding = new Padding(1);
            BackColor = SystemColors.ControlDark;
        }

        public SplitPanel SplitPanel { get; private set; }

        // The cell's place in its split panel, as fractions of the panel's area (splitter included).
        internal RectangleF? Cell { get; set; }

        public bool IsTabVisible { get; private set; }

        public TabHeaderLocation TabLocation
        {
            get { return tabLocation; }
            set
            {
                // Maps the header location onto TabAlignment by name, which works for Top, Bottom,
                // Left and Right. Once this is set, tabs stay shown even for a single plugin.
                tabs.Alignment = (TabAlignment)Enum.Parse(typeof(TabAlignment), value.ToString());
                tabLocation = value;
                IsTabVisible = true;
                Rebuild();
            }
        }

        public void AddBasePlugin(BasePlugin bp)
        {
            plugins.Add(bp);
            bp.Dock = DockStyle.Fill;
            bp.SetIControl(this);
            Rebuild();
        }

        public void ReMoveBasePlugin(BasePanel bp)
        {
            // The plugin is detached only from this cell or one of its tab pages, so a panel
            // already moved elsewhere stays where it is.
            plugins.Remove(bp);
            if (bp.Parent != null && (bp.Parent == this || bp.Parent.Parent == tabs))
            {
                bp.Parent.Controls.Remove(bp);
            }
            Rebuild();
        }

        public ArrayList GetIPlugins()
        {
            // Returns a copy, so callers can close plugins while iterating over it.
            return new ArrayList(plugins);
        }

        public void SetTabIndex(int index)
        {
            if (index >= 0 && index < tabs.TabCount)
            {
                tabs.SelectedIndex = index;
            }
        }

        internal void RefreshTitle(BasePanel bp)
        {
            int i = plugins.IndexOf(bp);
            if (i >= 0 && i < tabs.TabCount)
            {
                tabs.TabPages[i].Text = bp.GetThisPluginTitle();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                tabs.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Rebuild()
        {
            int selected = tabs.SelectedIndex;
            SuspendLayout();
            foreach (TabPage page in tabs.TabPages)
            {
                page.Controls.Clear();
            }
            TabPage[] old = tabs.TabPages.Cast<TabPage>().ToArray();
            tabs.TabPages.Clear();
            foreach (TabPage page in old)
            {
                page.Dispose();
            }
            Controls.Clear();
            if (IsTabVisible || plugins.Count > 1)
            {
                foreach (BasePlugin bp in plugins)
                {
                    TabPage page = new TabPage(bp.GetThisPluginTitle());
                    page.Controls.Add(bp);
                    tabs.TabPages.Add(page);
                }
                Controls.Add(tabs);
                // Keeps the previous tab selected where possible. With three tabs and the third
                // selected, removing one selects index 1, and a previous -1 becomes 0.
                SetTabIndex(Math.Max(0, Math.Min(selected, tabs.TabCount - 1)));
            }
            else if (plugins.Count == 1)
            {
                Controls.Add((Control)plugins[0]);
            }
            ResumeLayout(true);
        }
    }
}
