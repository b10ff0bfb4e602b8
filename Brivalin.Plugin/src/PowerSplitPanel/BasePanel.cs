/*
 * Frames one plugin inside a split-panel cell: a 20-pixel title bar with popup, maximise and close
 * labels above a fill panel for the plugin's content. Clicks on the labels go through IsPopup,
 * IsMaxed and Close, and state changes are reported through StatusChanged with a StatusType and
 * optional data. The panel reaches its cell through IControls, set by SetIControl, and the
 * surrounding grid through SplitPanel. Focus, maximising and removal all act on that cell rather
 * than on the panel itself. The empty virtual hooks are where a subclass does the popup, menu,
 * toolbar and title work.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brivalin.Plugin.Imp;
using Brivalin.PowerSplitPanel.Imp;
using Brivalin.Util;

namespace Brivalin.PowerSplitPanel
{
    public enum StatusType
    {
        Closed,
        Maxed,
        TitleVisibleChanged,
        MouseEnter,
        MouseLeave
    }

    public class StatusEventArgs : EventArgs
    {
        public StatusEventArgs(StatusType type, object data)
        {
            Type = type;
            Data = data;
        }

        public StatusType Type { get; private set; }
        /// <summary>
        /// Holds the new bool for Maxed and TitleVisibleChanged, and null for the other types.
        /// </summary>
        public object Data { get; private set; }
    }

    /// <summary>
    /// The frame of a plugin in a split-panel cell, a title bar (bilingual title, pop-out, maximise, close)
    /// over the panel holding the plugin's views; BasePlugin overrides its virtuals.
    /// </summary>
    public class BasePanel : UserControl
    {
        protected PluginPanel _BasePanel = new PluginPanel { Dock = DockStyle.Fill };
        protected PopupLabel popupLabel = new PopupLabel();
        /// <summary>
        /// The cell that holds this panel. It stays null until SetIControl, and while it is null,
        /// focus, maximise and tab-title refresh are skipped.
        /// </summary>
        protected BlankControl IControls;
        protected SplitPanel prevSplitPanel;
        private readonly Panel titleBar = new Panel { Dock = DockStyle.Top, Height = 20, BackColor = SystemColors.ActiveCaption };
        private readonly Label titleLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ForeColor = SystemColors.ActiveCaptionText };
        private readonly Label maxLabel = new Label { Text = "+" };
        private readonly Label closeLabel = new Label { Text = "x" };
        private TitleObject title = new TitleObject("");
        private bool isPopup, popupBusy, isMaxed, titleVisible = true, toolbarVisible = true;

        public event EventHandler<StatusEventArgs> StatusChanged;

        public BasePanel(SplitPanel splitPanel)
        {
            SplitPanel = splitPanel;
            popupLabel.SetCheck(false);
            titleBar.Controls.Add(titleLabel);
            // Right-docked labels are laid out from the last added inward, so the bar reads popup,
            // maximise, close from left to right, and the title fills what remains.
            foreach (Label l in new Label[] { popupLabel, maxLabel, closeLabel })
            {
                l.Dock = DockStyle.Right;
                l.Width = 18;
                l.TextAlign = ContentAlignment.MiddleCenter;
                l.Cursor = Cursors.Hand;
                titleBar.Controls.Add(l);
            }
            // The fill panel is added before the title bar so that the title bar is docked first
            // and takes the top strip.
            Controls.Add(_BasePanel);
            Controls.Add(titleBar);
            popupLabel.Click += (s, e) => IsPopup = !IsPopup;
            maxLabel.Click += (s, e) => IsMaxed = !IsMaxed;
            closeLabel.Click += (s, e) => Close();
            titleLabel.MouseDown += (s, e) =>
            {
                // Any press on the title focuses this panel's cell, and a right press also lets a
                // subclass show its menu.
                SetFocus();
                if (e.Button == MouseButtons.Right)
                {
                    PopupPluginMenu();
                }
            };
            titleLabel.MouseEnter += (s, e) => OnStatusChanged(StatusType.MouseEnter, null);
            titleLabel.MouseLeave += (s, e) => OnStatusChanged(StatusType.MouseLeave, null);
        }

        public SplitPanel SplitPanel { get; set; }

        // The menu a right-click on the title offers.
        public ContextMenuStrip TitleMenu
        {
            get { return titleLabel.ContextMenuStrip; }
            set { titleLabel.ContextMenuStrip = value; }
        }

        /// <summary>
        /// Outside a PopupPlugin call, a change takes effect only if the override assigns IsPopup
        /// during that call. The base hook is empty, so without an override nothing changes. Inside
        /// the call, or when the value is unchanged, the value is stored and the label's check mark
        /// follows it.
        /// </summary>
        public bool IsPopup
        {
            get { return isPopup; }
            set
            {
                // PopupPlugin assigns IsPopup itself when it is done; a change from outside pops out or back.
                if (!popupBusy && value != isPopup)
                {
                    popupBusy = true;
                    try
                    {
                        PopupPlugin(value);
                    }
                    finally
                    {
                        popupBusy = false;
                    }
                    // Returns without storing, because the nested assignment from PopupPlugin has
                    // already stored the result.
                    return;
                }
                isPopup = value;
                popupLabel.SetCheck(value);
            }
        }

        public bool TitleVisible
        {
            get { return titleVisible; }
            set
            {
                titleVisible = value;
                titleBar.Visible = value;
                // The subclass hook runs before the event, so listeners are notified after the
                // title has been shown or hidden.
                ShowPluginTitle(value);
                OnStatusChanged(StatusType.TitleVisibleChanged, value);
            }
        }

        public bool ToolbarVisible
        {
            get { return toolbarVisible; }
            set
            {
                toolbarVisible = value;
                ShowPluginToolbar(value);
            }
        }

        public bool IsMaxed
        {
            get { return isMaxed; }
            set { SetMaxStatus(value); }
        }

        public virtual void SetIControl(BlankControl icontrol)
        {
            IControls = icontrol;
        }

        public virtual void PopupPluginMenu()
        {
        }

        public virtual void ShowPluginToolbar(bool isShow)
        {
        }

        public virtual void ShowPluginTitle(bool isShow)
        {
        }

        public virtual void PopupPlugin(bool p)
        {
        }

        public void SetThisPluginTitle(string viewName)
        {
            title = new TitleObject(viewName);
            SetThisPluginTitle();
        }

        public void SetThisPluginTitle(string viewName, string viewNameCN)
        {
            title = new TitleObject(viewName, viewNameCN);
            SetThisPluginTitle();
        }

        // Shows the title again in the current UI language.
        public void SetThisPluginTitle()
        {
            titleLabel.Text = title.DisplayName;
            if (IControls != null)
            {
                IControls.RefreshTitle(this);
            }
        }

        public TitleObject GetThisPluginTitleobject()
        {
            return title;
        }

        public string GetThisPluginTitle()
        {
            return title.DisplayName;
        }

        public bool SplitPanelIsLock()
        {
            // Without a split panel the frame counts as unlocked.
            return SplitPanel != null && SplitPanel.IsLocked;
        }

        // A locked layout offers no close button.
        public void ShowToolbar()
        {
            titleBar.Visible = titleVisible;
            closeLabel.Visible = !SplitPanelIsLock();
        }

        public void SetToolBarColor(Color color)
        {
            titleBar.BackColor = color;
        }

        public Color GetToolBarColor()
        {
            return titleBar.BackColor;
        }

        public void SetFocus()
        {
            if (SplitPanel != null && IControls != null)
            {
                SplitPanel.FocusHolder(IControls);
            }
        }

        // Maximised, the cell holding this plugin covers the whole split panel.
        public void SetMaxStatus(bool max)
        {
            // Without a cell there is nothing to dock, so the call is ignored and IsMaxed keeps
            // its old value.
            if (IControls == null)
            {
                return;
            }
            isMaxed = max;
            // A cell docked to fill is skipped by SplitPanel's layout, and BringToFront keeps it
            // above the other cells.
            IControls.Dock = max ? DockStyle.Fill : DockStyle.None;
            if (max)
            {
                IControls.BringToFront();
            }
            maxLabel.Text = max ? "-" : "+";
            OnStatusChanged(StatusType.Maxed, max);
        }

        public void RemoveThisControlFromFrame()
        {
            if (IControls != null)
            {
                IControls.ReMoveBasePlugin(this);
            }
            if (SplitPanel != null)
            {
                SplitPanel.FireContentChanged();
            }
        }

        public void Close()
        {
            // The order matters. The plugin is stopped and taken out of its cell, which lets the
            // split panel drop an emptied cell. Closed is raised while the panel still exists, and
            // only then is the panel disposed.
            IControl control = this as IControl;
            if (control != null)
            {
                control.Stop();
            }
            RemoveThisControlFromFrame();
            OnStatusChanged(StatusType.Closed, null);
            Dispose();
        }

        protected void OnStatusChanged(StatusType type, object data)
        {
            // Copying the delegate first keeps a handler that is removed meanwhile from causing a
            // null invoke.
            EventHandler<StatusEventArgs> handler = StatusChanged;
            if (handler != null)
            {
                handler(this, new StatusEventArgs(type, data));
            }
        }
    }
}
