using System.Collections;
using System.Windows.Forms;
using Brivalin.Plugin;
using Brivalin.Plugin.Imp;

namespace Brivalin.PowerSplitPanel.Imp
{
    /// <summary>
    /// What a split-panel cell's plugin offers (BasePlugin's "IControl" regions); the inner panel that takes
    /// IPluginNew views and the title bar's pop-out toggle follow below.
    /// </summary>
    public interface IControl
    {
        void SetIControl(BlankControl icontrol);
        void PopupPluginMenu();
        void ShowPluginToolbar(bool isShow);
        void ShowPluginTitle(bool isShow);
        void Start();
        void Stop();
        ArrayList GetIPlugins();
        void AddIPlugin(IPluginNew iPlugin);
        IPluginNew GetIPluginNew();
        void Pause(bool bFlag);
        void RefreshPlugin();
        int isEditAble();
        int isFormatAble();
        bool Copy();
        bool Cut();
        bool Paste();
        void SetFormat(FormateObject format);
        void ChangeFontSize(float size);
    }

    public class PluginPanel : Panel
    {
        public new PluginCollection Controls
        {
            get { return (PluginCollection)base.Controls; }
        }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new PluginCollection(this);
        }

        public class PluginCollection : Control.ControlCollection
        {
            public PluginCollection(Control owner) : base(owner)
            {
            }

            // The views are UserControls behind the IPluginNew interface.
            public void Add(IPluginNew plugin)
            {
                Add((Control)plugin);
            }

            public void Remove(IPluginNew plugin)
            {
                Remove((Control)plugin);
            }
        }
    }

    public class PopupLabel : Label
    {
        public bool Checked { get; private set; }

        // Sets the mark only; a click is what pops a plugin out or back.
        public void SetCheck(bool check)
        {
            Checked = check;
            Text = check ? "v" : "^";
        }
    }
}
