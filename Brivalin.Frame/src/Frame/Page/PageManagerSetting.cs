/*
 * Holds the XML-serialized workspace and user settings types and the code that turns a saved
 * BrivalinPage into live SplitPanel contents and back. LayoutHandler.Restore empties the panel,
 * builds a BlankControl for each saved container and a BasePlugin wrapper for each module, then
 * queues the loaded plugins to be started from the thread pool. SaveLayout walks the panel's
 * BlankControls and BasePlugins to fill a BrivalinPage, and it records each live module in the
 * page so a later Restore can reuse that instance. PageItem ties a WPF TabItem and its
 * WindowsFormsHost to one SplitPanel, builds its BrivalinPage through SaveLayout, and applies
 * title, toolbar and language changes to the BasePlugins in the panel.
 */
using Brivalin.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brivalin.Frame.Language;
using Brivalin.Frame.GUI.ToolBar;
using Brivalin.Frame.Utils;
using Brivalin.Plugin;
using Brivalin.Plugin.Imp;
using Brivalin.Util;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Text.RegularExpressions;
using Brivalin.PowerSplitPanel;
using Brivalin.Frame.Module;
using System.Xml;
using System.Windows.Forms.Integration;
using System.Windows;
using System.Windows.Media;
using System.Runtime.Remoting.Channels;
using System.Security.Policy;

namespace Brivalin.Frame.Page
{
	/// <summary>
	/// A tree node serialized as a "Group" element: it holds nested groups and items, and Clone
	/// copies the whole subtree.
	/// </summary>
	[XmlType("Group")]
	public class GroupObject : LanguageObject, ICloneable
	{
		public int IconIndex { get; set; }

		public bool IsExpanded { get; set; }

		/// <summary>
		/// With XmlElement on a list, the nested groups and items are written as repeated "Group"
		/// and "Item" elements directly inside this element, with no wrapper element.
		/// </summary>
		[XmlElement("Group")]
		public List<GroupObject> Groups { get; set; }

		[XmlElement("Item")]
		public List<ItemObject> Items { get; set; }

		/// <summary>
		/// Both lists start empty rather than null, so Clone can loop over them without null
		/// checks; IsExpanded defaults to true.
		/// </summary>
		public GroupObject()
		{
			this.IsExpanded = true;
			this.Items = new List<ItemObject>();
			this.Groups = new List<GroupObject>();
		}

		public object Clone()
		{
			// MemberwiseClone copies IconIndex, IsExpanded and the inherited language fields. The
			// two list references it also copies are then replaced, so the copy shares no list
			// with the original. For example, a group with 2 child groups of 3 items each yields 3
			// group clones and 6 item clones.
			GroupObject go = (GroupObject)this.MemberwiseClone();

			// 采用深拷贝的方式创建新的 Items 列表
			go.Items = new List<ItemObject>();
			foreach (ItemObject item in this.Items)
			{
				go.Items.Add((ItemObject)item.Clone());
			}

			// Each child group's Clone recurses, so the copy is deep at every nesting level.
			go.Groups = new List<GroupObject>();
			foreach (GroupObject group in this.Groups)
			{
				go.Groups.Add((GroupObject)group.Clone());
			}

			return go;
		}
	}
	/// <summary>
	/// Root of the workspace configuration, serialized as an "AppWorkspaces" element.
	/// </summary>
	[XmlType("AppWorkspaces")]
	public class WorkspaceConfig: ICloneable
	{
		[XmlAttribute]
		public string NoPermissionID { get; set; }
		[XmlElement("Group")]
		public List<GroupObject> Groups { get; set; }
		public WorkspaceConfig()
		{
			this.Groups = new List<GroupObject>();
		}
		public object Clone()
		{
			// A new instance is built rather than MemberwiseClone, so only Groups is carried into
			// the copy, deep-copied; NoPermissionID keeps its default.
			WorkspaceConfig work = new WorkspaceConfig();
			work.Groups = new List<GroupObject>();
			foreach (GroupObject group in this.Groups)
			{
				work.Groups.Add((GroupObject)group.Clone());
			}
			return work;
		}
	}
    /// <summary>
    /// Per-user startup style plus favorite, startup and last-used groups and the environment
    /// settings.
    /// </summary>
    public class UserConfig
    {
        public LayoutStyle StartupStyle { get; set; }

        public bool UserDefaultStartup { get; set; }

        public GroupObject FavGroup { get; set; }

        public GroupObject StartupGroup { get; set; }

        public UserConfigEnv Env { get; set; }

        public GroupObject LastGroup { get; set; }

        /// <summary>
        /// Style and the startup flag come from DefaultEnv; FavGroup, StartupGroup and LastGroup
        /// stay null until assigned.
        /// </summary>
        public UserConfig()
        {
            this.StartupStyle = DefaultEnv.StartupStyle;
            this.UserDefaultStartup = DefaultEnv.UserDefaultStartup;
            this.Env = new UserConfigEnv();
        }
    }
	/// <summary>
	/// Appearance and visibility preferences of one user; each starts at the matching DefaultEnv
	/// value.
	/// </summary>
	public class UserConfigEnv
	{
		public String Theme { get; set; }
		public String MainColor { get; set; }
		public Boolean AppVisible { get; set; }
		public Boolean ToolbarVisible { get; set; }
		public Boolean StatusbarVisible { get; set; }
		public ShowHideMode ModuleBorder { get; set; }
		public ShowHideMode ModuleTitle { get; set; }
		public ShowHideMode ModuleToolbar { get; set; }
		public Boolean LogoutSaveLayout { get; set; }
		public UserConfigEnv()
		{
			this.Theme = DefaultEnv.Theme;
			this.MainColor = DefaultEnv.MainColor;
			this.AppVisible = DefaultEnv.AppVisible;
			this.ToolbarVisible = DefaultEnv.ToolbarVisible;
			this.StatusbarVisible = DefaultEnv.StatusbarVisible;
			this.ModuleBorder = DefaultEnv.ModuleBorder;
			this.ModuleTitle = DefaultEnv.ModuleTitle;
			this.ModuleToolbar = DefaultEnv.ModuleToolbar;
			this.LogoutSaveLayout = DefaultEnv.LogoutSaveLayout;
        }
	}
    /// <summary>
    /// 描述：启动，设置，保存布局的处理类
    /// 创建时间：2008-02-24
    /// </summary>
	public class LayoutHandler
    {
        /// <summary>
        /// 描述：配置布局，装载模块
        /// 创建时间：2008-02-24
        /// </summary>
        /// <param name="splitPanel"></param>
        /// <param name="brivalinPage"></param>
        /// <returns></returns>
        public static List<IPluginNew> Restore(SplitPanel splitPanel, BrivalinPage brivalinPage)
        {
            //本次启动的模块的插件对象集合
            List<IPluginNew> pgList = new List<IPluginNew>();

            // Any exception in the layout pass is logged and swallowed; the plugins collected
            // before it are still queued for start and returned.
            try
            {
                //禁用SplitPanel预防错误
                splitPanel.Enabled = false;

                // Locks the panel instance itself, so other code that locks the same SplitPanel
                // cannot run while it is rebuilt.
                lock (splitPanel)
                {
                    // Last wrapper whose saved module was maximized; if several are flagged, the
                    // last one wins. It is maximized only after the relayout below.
                    BasePlugin maxPlugin = null;

                    //不显示SplitPanel
                    splitPanel.Visible = false;
                    //挂起SplitPanel的布局逻辑
                    splitPanel.SuspendLayout();

                    //清除SplitPanel容器
                    splitPanel.RemoveAllPlugin();

                    //循环读取配置中描述的“装饰”控件
                    int d = 0;
                    // Each saved container becomes one BlankControl, named from a 1-based counter,
                    // so the third container gets "3load".
                    foreach (BrivalinContainer c in brivalinPage.Containers)
                    {
                        //创建“装饰”容器
                        BlankControl blank = new BlankControl(splitPanel);
                        d++;
                        blank.Name = d.ToString()+"load";
                        
                        //设置本次循环的“装饰”容器的位置和尺寸
                        blank.Location = new System.Drawing.Point(c.Location.X, c.Location.Y);
                        blank.Width = c.Size.Width;
                        blank.Height = c.Size.Height;

                        foreach (BrivalinModuleSerial m in c.Plugins)
                        {
                            object module = null;
                            string param = null;

                            // The page indexer returns a module instance already linked to this
                            // entry, as SaveLayout records. Only when none exists is a new module
                            // created, and only then are its saved Params applied; a reused
                            // instance keeps its own state.
                            if (brivalinPage[m] == null)
                            {
                                //保存模块初始参数
                                if (m.Params != null)
                                {
                                    param = m.Params.InnerXml;
                                }

                                //创建没有界面的模块
                                module = ModuleManager.CreateModule(m.ModuleID, false);
                            }
                            else
                            {
                                module = brivalinPage[m];
                            }

                            // If no module could be created, the entry is skipped: no wrapper is
                            // built and nothing is added to the returned list.
                            if (module != null)
                            {
                                //创建模块的装饰容器
                                BasePlugin bp = new BasePlugin(splitPanel);

                                //设置模块容器的标题
                                bp.SetThisPluginTitle(m.ViewName,m.ViewNameCN);

                                ((Control)module).Dock = DockStyle.Fill;

                                // A module that rejects its saved parameter is logged at Info
                                // level and is still added to the layout.
                                if (param != null)
                                {
                                    try
                                    {
                                        ((IPluginNew)module).Parameter = param;
                                    }
                                    catch (Exception e)
                                    {
                                        LogHelper.Info("Restore Parameter: module=" + m.ModuleID);
                                        LogHelper.Info("Restore Parameter: param=" + param);
                                        LogHelper.Info("Restore Parameter: " + e.Message);
                                        LogHelper.Info(e.StackTrace);
                                    }
                                }

                                //将模块装入“模块的装饰容器”
                                bp.AddIPlugin((IPluginNew)module);

                                //设置容器的状态
                                bp.TitleVisible = m.TitleVisible;
                                bp.ToolbarVisible = m.ToolbarVisible;

                                //将模块对象加入本地管理集合
                                pgList.Add((IPluginNew)module);

                                // Remembered here and applied after ResplitAfterReload, once all
                                // containers are in place.
                                if (m.IsMax)
                                {
                                    maxPlugin = bp;
                                }

                                //将“模块的装饰容器”装入“装饰”容器
                                blank.AddBasePlugin(bp);
                            }
                        }

                        //设置“装饰”控件
                        if (c.IsTabVisible)
                        {
                            // TabLocation is restored only for containers saved with a visible
                            // tab, mirroring SaveLayout.
                            blank.TabLocation = c.TabLocation;
                        }

                        //显示“装饰”控件
                        blank.Visible = true;

                        //设置“装饰”的Index 解决BasePanel的拖放问题 因为设计器的原因 控件的坐标和尺寸设置不当 导致CheckClickArea检测失效
                        blank.SetTabIndex(0);
                        //将“装饰”容器装入SplitPanel
                        splitPanel.Controls.Add(blank);
                    }

                    // The panel is re-enabled before relayout, which uses the saved page size
                    // rather than the panel's current size.
                    splitPanel.Enabled = true;
                    //重新布局
                    splitPanel.ResplitAfterReload(brivalinPage.Size.Width, brivalinPage.Size.Height);

                    //检查是否有模块要显示最大化的
                    if (maxPlugin != null)
                    {
                        maxPlugin.SetMaxStatus(true);
                    }

                    //设置布局锁定状态
                    splitPanel.SetLockedState(true);
                    // The WPF application resource isPageLock mirrors the lock only when this
                    // panel belongs to the current page; restoring a background page leaves it
                    // untouched.
                    if (PageManager.CurrentPage != null && splitPanel.Equals(PageManager.CurrentPage.SplitPanel))
                    {
                        System.Windows.Application.Current.Resources["isPageLock"] = true;

                    }
                    //恢复SplitPanel的布局逻辑
                    splitPanel.ResumeLayout(true);
                    //显示SplitPanel
                    splitPanel.Visible = true;
                }
            }
            catch (Exception e)
            {
				LogHelper.Warn("LayoutHandler Restore exception:");
				LogHelper.Warn(e.ToString());
            }

            // Runs after the lock is released, and also after a failed restore, so whatever
            // modules were loaded still get started.
            StartPluginsInThread(pgList);

            return pgList;
        }

        /// <summary>
        /// Lets StartPlugin pass itself to Control.Invoke to rerun on the control's UI thread.
        /// </summary>
        private delegate void StartPluginDel(IPluginNew plugin);
        /// <summary>
        /// 描述：启动初始化一个插件对象 
        /// 创建时间：2008-08-06
        /// </summary>
        /// <param name="plugin"></param>
        public static void StartPluginInThread(IPluginNew plugin)
        {
            // Wraps one plugin in a list so it goes through the same delayed thread-pool path as a
            // restored layout.
            List<IPluginNew> pls = new List<IPluginNew>();
            pls.Add(plugin);
            StartPluginsInThread(pls);
        }

        /// <summary>
        /// 描述：开线程加载插件
        /// 创建时间：2008-08-06
        /// </summary>
        public static void StartPluginsInThread(List<IPluginNew> pgList)
        {

            //初始化那个没有界面的模块
            ThreadPool.QueueUserWorkItem(new WaitCallback(StartPlugins), pgList);
        }

        /// <summary>
        /// 描述：在线程池中启动对象
        /// 创建时间：2008-08-06
        /// </summary>
        /// <param name="obj"></param>
        private static void StartPlugins(object obj)
        {

            // The queued state must be the plugin list; anything else is ignored.
            if (!(obj is List<IPluginNew>))
            {
                return;
            }

            //必须睡一会，让窗体初始化完
            Thread.Sleep(1000);

            List<IPluginNew> pgList = obj as List<IPluginNew>;

            // Plugins start one after another from the pool thread; StartPlugin moves each start
            // onto its control's UI thread.
            foreach (IPluginNew plugin in pgList)
            {
                StartPlugin(plugin);
            }
        }

        /// <summary>
        /// 描述：在主线程启动对象 
        /// 创建时间：2008-08-06
        /// </summary>
        /// <param name="plugin"></param>
        private static void StartPlugin(IPluginNew plugin)
        {
            Control ctrl = plugin as Control;
            // A disposed control, a plugin that is not a Control, or a non-UserControl without a
            // handle is skipped. A UserControl without a handle is started from its Load event.
            if (ctrl != null && !ctrl.IsHandleCreated && !ctrl.IsDisposed && ctrl is UserControl)
            {
                (ctrl as UserControl).Load += new EventHandler(uc_Load);
            }
            else if (ctrl != null && ctrl.IsHandleCreated && !ctrl.IsDisposed)
            {
                // On the pool thread InvokeRequired is true, so StartPlugin invokes itself. That
                // second call runs on the UI thread and reaches plugin.Start in the else branch.
                // Invoke blocks the pool thread until Start returns, which keeps starts
                // sequential.
                if (ctrl.InvokeRequired)
                {
                    StartPluginDel del = new StartPluginDel(LayoutHandler.StartPlugin);
                    try
                    {
                        // The handle is checked again because it may be destroyed between the
                        // outer check and this call.
                        if (ctrl.IsHandleCreated && !ctrl.IsDisposed)
                        {
                            ctrl.Invoke(del, plugin);
                        }

                        // If the handle is gone but the control still exists, a UserControl is
                        // started from its next Load event instead.
                        if (!ctrl.IsHandleCreated && !ctrl.IsDisposed)
                        {
                            if (ctrl is UserControl)
                            {
                                (ctrl as UserControl).Load += new EventHandler(uc_Load);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        LogHelper.Warn("start plugin exception:");
                        LogHelper.Warn(e.ToString());
                    }

                }
                else
                {
                    // Exceptions from Start are logged so that one plugin failing does not stop
                    // the rest of the list.
                    try
                    {
                        plugin.Start();
                    }
                    catch (Exception e)
                    {
                        LogHelper.Warn("start plugin exception:");
                        LogHelper.Warn(e.ToString());
                    }

                }
            }

        }

        /// <summary>
        /// Fired when a deferred UserControl loads; by then its handle exists, so StartPlugin takes
        /// the started path.
        /// </summary>
        private static void uc_Load(object sender, EventArgs e)
        {
            IPluginNew p = sender as IPluginNew;
            if (p != null)
            {
                LayoutHandler.StartPlugin(p);
            }
        }

        /// <summary>
        /// 描述：保存布局结构
        /// 创建时间：2008-02-24
        /// </summary>
        /// <param name="splitPanel"></param>
        /// <param name="page"></param>
		public static void SaveLayout(SplitPanel splitPanel, BrivalinPage page)
		{
			// Results are appended to page.Containers, so the caller passes a fresh page. Failures
			// for one container or one module are written to the console and that item is skipped.
			try
			{
				//保存SplitPanel的锁定状态
				page.IsLocked = splitPanel.IsLocked;

				//保存“装饰”控件
				page.Count = splitPanel.Controls.Count;

				//保存SplitPanel的宽和高
				page.Size.Width = splitPanel.Width;
				page.Size.Height = splitPanel.Height;

				// Each child is cast to BlankControl; a child that is not one throws inside the
				// inner try and adds no container.
				foreach (Control blankCtrl in splitPanel.Controls)
				{
					//创建一个“装饰”容器对象
					BrivalinContainer ac = new BrivalinContainer();
					try
					{
						//保存一个“装饰”控件
						BlankControl blankControl = (BlankControl)blankCtrl;

						//获得“装饰”容器中的所有“功能模块的装饰容器”
						ArrayList bpList = blankControl.GetIPlugins();

						//保存“装饰”容器中的“功能模块的装饰容器”的数量
						ac.Count = bpList.Count;

						//保存“装饰”容器的位置
						ac.Location.X = blankControl.Location.X;
						ac.Location.Y = blankControl.Location.Y;

						//保存“装饰”容器的Tab状态
						ac.IsTabVisible = blankControl.IsTabVisible;
						if (ac.IsTabVisible)
						{
							ac.TabLocation = blankControl.TabLocation;
						}

						//保存“装饰”容器的尺寸
						ac.Size.Width = blankControl.Width;
						ac.Size.Height = blankControl.Height;

						//保存“装饰”容器的Tab状态
						ac.IsTabVisible = blankControl.IsTabVisible;
						if (ac.IsTabVisible)
						{
							ac.TabLocation = blankControl.TabLocation;
						}

						//遍历“装饰”容器中的所有“功能模块的装饰容器”
						foreach (BasePlugin bp in bpList)
						{
							//遍历“功能模块的装饰容器”中的所有“模块界面视图”
							foreach (IPluginNew pg in bp.GetIPlugins())
							{
								try
								{
									//将页面对应存储在module里
									BrivalinModuleSerial module = new BrivalinModuleSerial();
									// Links the live module instance to this serial entry before
									// its fields are filled; Restore reads the same indexer to
									// reuse the instance instead of creating a new one.
									page[module] = pg;

									//获得“功能模块的装饰容器”标题
									TitleObject title = bp.GetThisPluginTitleobject();

									//保存“功能模块的装饰容器”标题
									module.ViewName = title.ViewName;
									module.ViewNameCN = title.ViewNameCN;

									//保存“功能模块的装饰容器”标题的颜色
									module.TitleColor = bp.GetToolBarColor().ToArgb();

									//保存“功能模块的装饰容器”的状态
									module.TitleVisible = bp.TitleVisible;
									module.ToolbarVisible = bp.ToolbarVisible;

									//保存“功能模块”的ID
									ModuleObject mo = ModuleManager.GetByInstance(pg);
									// A module that ModuleManager does not recognize is left out
									// of the saved container.
									if (mo == null)
									{
										continue;
									}
									module.ModuleID = mo.ID;

									//保存“功能模块的装饰容器”是否被最大化
									module.IsMax = bp.IsMaxed;
									// A maximized wrapper's BlankControl is docked Fill. Setting
									// Dock to None briefly brings back its undocked bounds, so the
									// container's normal position and size are saved, and then the
									// Fill docking is put back.
									if (module.IsMax)
									{
										blankControl.Dock = DockStyle.None;
										ac.Location.X = blankControl.Location.X;
										ac.Location.Y = blankControl.Location.Y;

										ac.Size.Width = blankControl.Width;
										ac.Size.Height = blankControl.Height;

										blankControl.Dock = DockStyle.Fill;
									}

									try
									{
										//保存“功能模块的装饰容器”中的“模块界面视图”参数
										String param = pg.Parameter;
										BrivalinConsole.WriteLine("参数:" + param);
										// A null or empty parameter leaves Params null, so Restore
										// will not set Parameter for this module.
										if (param != null && !"".Equals(param))
										{
											module.Params = BrivalinModuleSerial.CreateParamsNode(param);
										}
									}
									catch (Exception e1)
									{
										BrivalinConsole.WriteLine(e1);
									}

									//将“功能模块的装饰容器”加入“装饰”容器
									ac.Plugins.Add(module);
								}
								catch (Exception e1)
								{
									BrivalinConsole.WriteLine(e1);
								}
							}
						}

						//将“装饰”容器加入布局配置对象
						page.Containers.Add(ac);
					}
					catch (Exception ee)
					{
						BrivalinConsole.WriteLine(ee);
					}
				}
			}
			catch (Exception e)
			{
				BrivalinConsole.WriteLine(e);
			}
		}
    }
	/// <summary>
	/// One layout tab: a WPF TabItem whose WindowsFormsHost shows a SplitPanel, optionally hosted
	/// in its own Window as a popup.
	/// </summary>
	public class PageItem
	{
		public System.Windows.Controls.TabItem TabItem { get; set; }
		/// <summary>
		/// 布局控件
		/// </summary>
		public SplitPanel SplitPanel { get; set; }
		/// <summary>
		/// Win窗口容器
		/// </summary>
		public WindowsFormsHost WinFormHost { get; set; }
		public LanguageObjectNew TabHeader { get; set; }
		public Boolean IsPopup { get; set; }
		public Window HostWindow { get; set; }

		/// <summary>
		/// 实现布局切换时不覆盖插件标题栏的显示，用于记录底层布局的标题栏显示状态
		/// </summary>
		private Dictionary<BasePlugin, Boolean> titleDic = new Dictionary<BasePlugin, bool>();

		/// <summary>
		/// 实现布局切换时不覆盖插件工具栏的显示，用于记录底层布局的工具栏显示状态
		/// </summary>
		private Dictionary<BasePlugin, Boolean> toolbarDic = new Dictionary<BasePlugin, bool>();
		/// <summary>
		/// Leaves TabItem, SplitPanel and WinFormHost null; they are assigned through the
		/// properties.
		/// </summary>
		public PageItem()
		{
			this.IsPopup = false;
		}

		public PageItem(System.Windows.Controls.TabItem tab, SplitPanel sp)
		{
			this.TabItem = tab;
			this.SplitPanel = sp;
			// Null when the tab's content is not a WindowsFormsHost.
			this.WinFormHost = tab.Content as WindowsFormsHost;
		}

		/// <summary>
		/// 转换成布局配置对象
		/// </summary>
		/// <returns></returns>
		public BrivalinPage Layout()
		{
			// TabHeader and SplitPanel must be set; for a popup, HostWindow must be set as well.
			BrivalinPage page = new BrivalinPage();

			//获得布局名称
			page.ViewName = this.TabHeader.ViewName;
			page.ViewNameCN = this.TabHeader.ViewNameCN;

			//序列化布局
			LayoutHandler.SaveLayout(this.SplitPanel, page);

			//是否是浮动窗口
			page.IsPopup = this.IsPopup;
			// Only popups save a window position and state, with the WpfUtil extra X and Y offsets
			// added to the window's Left and Top.
			if (page.IsPopup)
			{
				//浮动窗口位置
				page.Location = new BrivalinLocation((int)this.HostWindow.Left + Brivalin.Frame.Utils.WpfUtil.WindowLocationExtraX, (int)this.HostWindow.Top + Brivalin.Frame.Utils.WpfUtil.WindowLocationExtraY);
				//浮动窗口最小化、显示、最大化状态
				page.WindowState = this.HostWindow.WindowState;
			}
			return page;
		}

		/// <summary>
		/// The panel is disposed before its host. If either call throws, the error is logged and
		/// the later steps, including clearing TabItem, are skipped.
		/// </summary>
		public void Dispose()
		{
			try
			{
				this.SplitPanel.Dispose();
				this.WinFormHost.Dispose();
				this.TabItem = null;
			}
			catch (Exception ex)
			{
				LogHelper.Info("PageItem.Dispose");
				LogHelper.Error(ex);
			}
		}

		/// <summary>
		/// 布局是否锁定
		/// </summary>
		public Boolean IsLocked
		{
			get
			{
				return this.SplitPanel.IsLocked;
			}
			set
			{
				this.SplitPanel.SetLockedState(value);
			}
		}

		//遍历所有插件
		private delegate void TravPluginDel(BasePlugin bp,params Object[] args);
		/// <summary>
		/// Treats each child of the panel as a BlankControl and calls the delegate once for each
		/// BasePlugin in it, passing the same args array every time.
		/// </summary>
		private void TravPlugin(TravPluginDel del, object[] args)
		{
			foreach (Control c in this.SplitPanel.Controls)
			{
				BlankControl blank = c as BlankControl;
				ArrayList l = blank.GetIPlugins();
				foreach (BasePlugin bp in l)
				{
					del(bp, args);
				}
			}
		}

		/// <summary>
		/// 设置标题显示
		/// </summary>
		/// <param name="b"></param>
		public void SetTitleVisible(Boolean b)
		{
			this.TravPlugin(new TravPluginDel(SetTitleVisibleDel), new Object[] { b });
		}

		private void SetTitleVisibleDel(BasePlugin bp, params Object[] args)
		{
			bp.TitleVisible = (Boolean)args[0];
		}

		/// <summary>
		/// 设置工具栏显示
		/// </summary>
		/// <param name="b"></param>
		public void SetToolbarVisible(Boolean b)
		{
			this.TravPlugin(new TravPluginDel(SetToolbarVisibleDel), new Object[] { b });
		}

		private void SetToolbarVisibleDel(BasePlugin bp, params Object[] args)
		{
			bp.ToolbarVisible = (Boolean)args[0];
		}

		/// <summary>
		/// 记录标题显示状态
		/// </summary>
		internal void RecordTitle()
		{
			// The snapshot is cleared first because Dictionary.Add throws on a wrapper that is
			// already recorded.
			this.titleDic.Clear();
			this.TravPlugin(new TravPluginDel(RecordTitleDel), null);
		}

		private void RecordTitleDel(BasePlugin bp, params Object[] args)
		{
			this.titleDic.Add(bp, bp.TitleVisible);
		}

		/// <summary>
		/// 还原标题栏显示状态
		/// </summary>
		internal void RestoreTitle()
		{
			this.TravPlugin(new TravPluginDel(RestoreTitleDel), null);
		}

		private void RestoreTitleDel(BasePlugin bp, params Object[] args)
		{
			// Wrappers that were not in the snapshot keep their current title state.
			if (this.titleDic.ContainsKey(bp))
			{
				bp.TitleVisible = titleDic[bp];
			}
		}

		/// <summary>
		/// 记录工具栏显示状态
		/// </summary>
		internal void RecordToolbar()
		{
			this.toolbarDic.Clear();
			this.TravPlugin(new TravPluginDel(RecordToolbarDel), null);
		}

		private void RecordToolbarDel(BasePlugin bp, params Object[] args)
		{
			this.toolbarDic.Add(bp, bp.ToolbarVisible);
		}

		/// <summary>
		/// 还原工具栏显示状态
		/// </summary>
		internal void RestoreToolbar()
		{
			this.TravPlugin(new TravPluginDel(RestoreToolbarDel), null);
		}

		private void RestoreToolbarDel(BasePlugin bp, params Object[] args)
		{
			if (this.toolbarDic.ContainsKey(bp))
			{
				bp.ToolbarVisible = toolbarDic[bp];
			}
		}

		/// <summary>
		/// Uses Add, so recording a wrapper that is already in the dictionary throws
		/// ArgumentException; RecordTitle clears the dictionary first.
		/// </summary>
		public void RecordTitleVisible(BasePlugin bp, Boolean titleVisible)
		{
			this.titleDic.Add(bp, titleVisible);
		}

		public void RecordToolbarVisible(BasePlugin bp, Boolean toolbarVisible)
		{
			this.toolbarDic.Add(bp, toolbarVisible);
		}

		public void SetLanguage(String language)
		{
			this.TravPlugin(new TravPluginDel(SetLanguageDel), new Object[] { language });
		}
		private void SetLanguageDel(BasePlugin bp, params Object[] args)
		{
			// Refreshes the wrapper title, then applies the language to the module inside it.
			bp.SetThisPluginTitle();
			ModuleLanguageSetter.Set(args[0] as String, bp.GetIPluginNew());
		}
	}
}
