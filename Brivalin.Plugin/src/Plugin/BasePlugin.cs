/*
 * Hosts plugin views inside one panel of a split layout, gives that panel a title menu for
 * renaming, deleting and recolouring, and passes start, stop, pause, toolbar and menu calls on to
 * every hosted view. The views are the child controls of _BasePanel, so each call that walks those
 * controls acts on every view in turn. Popping out moves the plugin into a new locked split panel
 * inside a newly created window and remembers the panel it came from; in copy mode the static
 * PopupCopyImpl builds a copy that goes out instead. Popping back in returns the plugin through a
 * global return handler or to the remembered panel. The static flags are shared by every plugin.
 */
using System;
using System.Collections;
using System.Drawing.Printing;

using System.Windows.Forms;

using Brivalin.Plugin.Imp;
using Brivalin.PowerSplitPanel;
using Brivalin.PowerSplitPanel.Imp;
using Brivalin.Util;


namespace Brivalin.Plugin
{
    /// <summary>
    /// 插件基础类
    /// </summary>
    public class BasePlugin : BasePanel, IControl
    {
        /// <summary>
        /// Window that holds the plugin after it pops out; OutPlugin sets it on whichever plugin
        /// went into the window, and InPlugin closes it.
        /// </summary>
        private IPluginWindow pluginWindow;
        /// <summary>
        /// Shared by all plugins: when true, popping out leaves this plugin where it is and shows a
        /// copy instead of moving it.
        /// </summary>
        private static bool _isPopupCopy;
        private static bool _isSpecialLock;

        public static bool IsPopupCopy
        {
            get { return _isPopupCopy; }
            set { _isPopupCopy = value; }
        }

        /// <summary>
        /// Builds the copy used when IsPopupCopy is true and must be set before a popup in that
        /// mode; otherwise the failure ends in OutPlugin's catch and no window is shown.
        /// </summary>
        public static PopupCopyBase PopupCopyImpl{get;set;} 

        public static bool IsSpecialLock
        {
            get { return _isSpecialLock; }
            set { _isSpecialLock = value; }
        }//if this is false, then a plugin can't return to its original splitpanel if it was locked

        public BasePlugin(SplitPanel splitPanel)
            : base(splitPanel)
        {
            // Every plugin starts with the title Default; the resize and paint hooks below all
            // redraw the toolbar.
            SetThisPluginTitle("Default");
            ToolStripMenuItem renameMenuItem = new ToolStripMenuItem();
            renameMenuItem.Text = "Rename";
            renameMenuItem.Click += new EventHandler(RenameMenuItem_Click);
            ToolStripMenuItem deleteMenuItem = new ToolStripMenuItem();
            deleteMenuItem.Text = "Delete";
            deleteMenuItem.Click += new EventHandler(DeleteMenuItem_Click);
            ToolStripMenuItem mi = new ToolStripMenuItem();
            mi.Text = "Colour";
            mi.Click += new EventHandler(Mi_Click);
            TitleMenu = new ContextMenuStrip();
            TitleMenu.Items.Add(renameMenuItem);
            TitleMenu.Items.Add(deleteMenuItem);
            TitleMenu.Items.Add(mi);
            Resize += BasePlugin_Resize;
            _BasePanel.Paint += BasePanel_Paint;
            _BasePanel.Resize += BasePanel_Resize;
            _BasePanel.Click += BasePanel_Click;
        }

        private void RenameMenuItem_Click(object sender, EventArgs e)
        {
            // Renaming is refused while the split panel is locked; on OK both the English and the
            // Chinese name are taken from the edited TitleObject.
            if (!SplitPanelIsLock())
            {
                RenameUI rename = new RenameUI();  //用户重命名插件标题

                rename.GetRanmeValue = GetThisPluginTitleobject();//把原有的title对象放入ranme窗口中以显示

                if (rename.ShowDialog() == DialogResult.OK)
                {
                    TitleObject to = rename.GetRanmeValue; //得到用户的重命名

                    SetThisPluginTitle(to.ViewName, to.ViewNameCN); //重新赋值
                }
            }
        }

        private void BasePlugin_Resize(Object sender, EventArgs e)
        {
            ShowToolbar();
        }

        private void BasePanel_Paint(object sender, PaintEventArgs e)
        {
            ShowToolbar();
        }

        private void BasePanel_Resize(object sender, EventArgs e)
        {
            ShowToolbar();
        }

        private void DeleteMenuItem_Click(object sender, EventArgs e)
        {
            RemoveThisControlFromFrame();
        }

        private void Mi_Click(Object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.AllowFullOpen = true;

            // The chosen colour becomes the toolbar colour only when the dialog closes with OK.
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                SetToolBarColor(colorDialog.Color);
                colorDialog.Dispose();
            }
        }

        private void BasePanel_Click(object sender, EventArgs e)
        {
            SetFocus();
        }

        #region IControl 成员

        public override void SetIControl(BlankControl icontrol)
        {
            // Keeps the container this plugin is registered with; InPlugin and OutPlugin call its
            // ReMoveBasePlugin to detach the plugin before it moves.
            IControls = icontrol;
        }

        #endregion

        public void LinkMessage(string strMsg)
        {
        }

        #region IControl 成员

        public override void PopupPluginMenu()
        {
            // Each hosted view shows its own menu at the current mouse position, so several views
            // give several menus.
            foreach (IPluginNew iPlugin in _BasePanel.Controls)
            {
                iPlugin.ShowMenu(Control.MousePosition);
            }
        }

        public override void ShowPluginToolbar(bool isShow)
        {
            foreach (IPluginNew iPlugin in _BasePanel.Controls)
            {
                iPlugin.ToolbarVisible = isShow;
            }
        }

        public override void ShowPluginTitle(bool isShow)
        {
        }

        public void Start()
        {
            foreach (IPluginNew iPlugin in _BasePanel.Controls)
            {
                // IsStarted is checked first, so repeated Start or Stop calls leave views that are
                // already started or stopped alone.
                if (iPlugin.IsStarted() == false)
                    iPlugin.Start();
            }
        }

        public void Stop()
        {
            foreach (IPluginNew iPlugin in _BasePanel.Controls)
            {
                if (iPlugin.IsStarted())
                {
                    iPlugin.Stop();
                }
            }
        }

        #endregion

        #region IControl 成员
        
        public ArrayList GetIPlugins()
        {
            // Returns a new list of the child controls, so adding to it or removing from it does
            // not change the panel.
            ArrayList iPlugins = new ArrayList();
            foreach (Control iPlugin in _BasePanel.Controls)
            {
                iPlugins.Add(iPlugin);
            }
            return iPlugins;
        }

        public void AddIPlugin(IPluginNew iPlugin)
        {
            _BasePanel.Controls.Add(iPlugin);
            iPlugin.BasePlugin = this;
            // The container takes its toolbar and title visibility from the view just added; with
            // several views, the last one added decides.
            this.ToolbarVisible = iPlugin.ToolbarVisible;
            this.TitleVisible = iPlugin.TitleVisible;
        }

        #endregion

        #region IControl 成员

        public IPluginNew GetIPluginNew()
        {
            // Returns the first child as IPluginNew, or null when there are no children or the
            // first child is not an IPluginNew.
            if (_BasePanel.Controls.Count > 0)
            {
                return _BasePanel.Controls[0] as IPluginNew;
            }
            return null;
        }

        #endregion

        public void ReMovePlugin(IPluginNew iPlugin)
        {
            // Null is ignored; a running view is stopped before it is taken off the panel.
            if (iPlugin == null)
                return;
            if (iPlugin.IsStarted())
                iPlugin.Stop();

            _BasePanel.Controls.Remove(iPlugin);
        }

        #region IControl 成员

        public void Pause(bool bFlag)
        {
            foreach (IPluginNew iPlugin in _BasePanel.Controls)
            {
                iPlugin.Pause(bFlag);
            }
        }

        public void RefreshPlugin()
        {
        }

        /// <summary>
        /// Editing, formatting and clipboard calls are not supported here: the queries return -1
        /// and the clipboard calls return false.
        /// </summary>
        public int isEditAble()
        {
            return -1;
        }

        public int isFormatAble()
        {
            return -1;
        }

        public bool Copy()
        {
            return false;
        }

        public bool Cut()
        {
            return false;
        }

        public bool Paste()
        {
            return false;
        }

        public void SetFormat(FormateObject format)
        {
        }

        public void ChangeFontSize(float size)
        {
        }

        #endregion

        /// <summary>
        /// 时间联动中使用
        /// </summary>
        /// <param name="msg"></param>
        public void ExchangeMessage(object msg)
        {
        }

        public IPluginNew GetForcePlugin()
        {
            IPluginNew plugin = null;
            // The loop exits on the first child, so the result is the first hosted view, or null
            // when the panel is empty.
            foreach (IPluginNew pl in this._BasePanel.Controls)
            {
                plugin = pl as IPluginNew;
                break;
            }
            return plugin;
        }

        public void RenameTitle()
        {
            // Reuses the menu handler, which does not use its sender or event arguments, so
            // passing nulls is fine.
            RenameMenuItem_Click(null, null);
        }

        /// <summary>
        /// IsPopup ends up as OutPlugin's result: true only when this plugin itself moved out, and
        /// false after a copy was popped or the popup failed. Popping back in always sets it to
        /// false.
        /// </summary>
        public override void PopupPlugin(bool p)
        {
            if (p)
            {
                p = OutPlugin();
            }
            else
            {
                InPlugin();
            }
            IsPopup = p;
        }

        private void InPlugin()
        {
            // A registered return handler takes priority and the remembered panel is then never
            // used; if the handler's CanReturn is false, the plugin stays in its window.
            if (IPluginReturnHandler.IPluginReturn != null)
            {
                if (IPluginReturnHandler.IPluginReturn.CanReturn)
                {
                    IControls.ReMoveBasePlugin(this);
                    IPluginReturnHandler.IPluginReturn.PluginReturn(this);
                    pluginWindow.CloseWindow();

                }
                return;
            }
            // Otherwise the plugin goes back to the panel remembered by OutPlugin, if that panel
            // is set and not disposed, and is either unlocked or IsSpecialLock is true.
            if (prevSplitPanel != null && !prevSplitPanel.IsDisposed && (!prevSplitPanel.IsLocked || IsSpecialLock))
            {
                IControls.ReMoveBasePlugin(this);
                // The order matters: detach from the current container, place the plugin in the
                // old panel, point SplitPanel back at it, then close the window.
                prevSplitPanel.SetControl(this, false);

                this.SplitPanel = prevSplitPanel;

                pluginWindow.CloseWindow();
            }
            

        }

        private bool OutPlugin()
        {
            bool result = false;
            try
            {
                //generate the un tagged window
                object obj = Activator.CreateInstance(IPluginWindowHandler.IPluginWindowType);
                // The window type comes from IPluginWindowHandler and is built with its
                // parameterless constructor; the new split panel fills the window and is locked.
                IPluginWindow win = (IPluginWindow)obj;
                BasePlugin newPlugin = this;
                SplitPanel spanel = new SplitPanel(0, 0);
                spanel.Dock = DockStyle.Fill;
                spanel.SetLockedState(true);
                win.AddControl(spanel);
                bool popupCopy = false;
                // Copy mode: this plugin stays in place with its popup mark cleared, while the
                // copy is marked, gets the new panel and remembers this plugin's panel as its way
                // back. The result stays false.
                if (IsPopupCopy)
                {
                    newPlugin = PopupCopyImpl.Copy(this, spanel);
                    newPlugin.SetPopupCheck(true);
                    popupLabel.SetCheck(false);
                    newPlugin.SplitPanel = spanel;
                    newPlugin.prevSplitPanel = SplitPanel;
                    popupCopy = true;
                }
                else
                {
                    // Move mode: remember the current panel first, then detach from the container,
                    // tell the old panel its content changed, and only then switch SplitPanel to
                    // the new panel.
                    prevSplitPanel = SplitPanel;
                    newPlugin = this;
                    IControls.ReMoveBasePlugin(this);
                    prevSplitPanel.FireContentChanged();
                    SplitPanel = spanel;
                    result = true;
                }
                // Whichever plugin went out owns the window so InPlugin can close it later; the
                // window title is always this plugin's title.
                newPlugin.pluginWindow = win;
                spanel.SetControl(newPlugin, popupCopy);
                win.WindowTitle = this.GetThisPluginTitle();
                win.ShowWindow();
            }
            catch (Exception ex)
            {
                // Any failure is only written to the console, and the result stays false.
                Console.WriteLine(ex);
            }
            return result;
        }

        public void SetPopupCheck(bool b)
        {
            popupLabel.SetCheck(b);
        }
    }
}
