/*
 * Gives modules a common base that tracks whether they are started and owns a context menu with
 * four fixed submenus. Subclasses fill mnFile, mnEdit, mnView or mnTab with their own entries.
 * ShowMenu then shows only the submenus that got entries, and shows nothing when none did. Start
 * and Stop only flip the flag that IsStarted reports, while Pause and SetToolbarColor do nothing
 * unless overridden.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brivalin.Plugin.Imp
{
    /// <summary>
    /// The base UserControl of the project's modules (PTabControl, PageControl, ConfigDev, Brivalin.Common's UsedByControl),
    /// an IPluginNew with the File/Edit/View/Tab menu that ShowMenu pops up.
    /// </summary>
    public class IPluginDevImpl : XtraUserControl, IPluginNew
    {
        protected ToolStripMenuItem mnFile = new ToolStripMenuItem("File");
        protected ToolStripMenuItem mnEdit = new ToolStripMenuItem("Edit");
        protected ToolStripMenuItem mnView = new ToolStripMenuItem("View");
        protected ToolStripMenuItem mnTab = new ToolStripMenuItem("Tab");
        private readonly ContextMenuStrip menu = new ContextMenuStrip();
        private bool started;

        public IPluginDevImpl()
        {
            menu.Items.AddRange(new ToolStripItem[] { mnFile, mnEdit, mnView, mnTab });
            TitleVisible = true;
            ToolbarVisible = true;
        }

        public string Parameter { get; set; }
        public bool ToolbarVisible { get; set; }
        public bool TitleVisible { get; set; }
        public BasePlugin BasePlugin { get; set; }

        public virtual void Start()
        {
            started = true;
        }

        public virtual void Stop()
        {
            started = false;
        }

        public virtual bool IsStarted()
        {
            return started;
        }

        public virtual void Pause(bool bFlag)
        {
        }

        public virtual void SetToolbarColor(Color start, Color end)
        {
        }

        public virtual void ShowMenu(Point screenLocation)
        {
            // Only the menus a module filled are offered.
            bool any = false;
            foreach (ToolStripMenuItem item in menu.Items)
            {
                // With only mnView filled, for example, File, Edit and Tab are hidden and the menu
                // shows a single entry.
                item.Available = item.HasDropDownItems;
                any |= item.Available;
            }
            if (any)
            {
                menu.Show(screenLocation);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The menu is never added to Controls, so disposing the control would not reach
                // it.
                menu.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
