using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Common.Core;
using System.Threading;
using Brivalin.Common.Frame;
using Brivalin.Frame.Module;
using Brivalin.Plugin;
using Brivalin.Frame.Handler;
using Brivalin.PowerSplitPanel;
using Brivalin.Plugin.Imp;
using Brivalin.Frame.UI;
using Brivalin.Frame.Utils;
#if SUGAR
using Galvefen.Model;
#endif

namespace Brivalin.Frame.Page
{
    public class PageManager
    {
        private delegate void AddFormDeactivateEventDel(object obj);
        /// <summary>
        /// TabControl 里面存放的是所有的Page  dic 存放的是 表头， 和具体的Page
        /// </summary>
        private static Dictionary<TabItem, PageItem> dic = new Dictionary<TabItem, PageItem>();
        public static System.Windows.Controls.ItemCollection Items { get; internal set; }
        private static List<System.Windows.Forms.Form> moduleForms = new List<System.Windows.Forms.Form>();
        public static Window MainWindow { get; set; }
        public static MainTab MainTab { get; set; }
        /// <summary>
        /// 收藏夹管理
        /// </summary>
        internal static IFavorite IFavorite { get; set; }

        public static WorkspaceConfig Config { get; private set; }
        public static UserConfig UserConfig { get; internal set; }
        public static UserConfig DefaultUserConfig { get; internal set; }

        public static PageItem CurrentPage
        {
            get
            {
                return Page(MainTab.SelectedTabItem);
            }
        }

        private static ShowHideMode isSpBorderVisible = ShowHideMode.Show;
        private static ShowHideMode isSpTitleVisible = ShowHideMode.Auto;
        private static ShowHideMode isSpToolbarVisible = ShowHideMode.Auto;

        public static ShowHideMode SpBorderMode
        {
            get { return isSpBorderVisible; }
            set { isSpBorderVisible = value; }
        }
        /// <summary>
        /// 所有的功能标题栏的状态
        /// </summary>
        public static ShowHideMode SpTitleMode
        {
            get { return isSpTitleVisible; }
            set
            {
                bool flag1 = isSpTitleVisible == ShowHideMode.Auto;
                bool flag2 = value != ShowHideMode.Hide;
                bool flag3 = isSpTitleVisible != ShowHideMode.Hide && value == ShowHideMode.Auto;
                isSpTitleVisible = value;

                foreach (PageItem page in dic.Values)
                {
                    if (flag1) page.RecordTitle();
                    if (flag2) page.SetTitleVisible(value == ShowHideMode.Show);
                    if (flag3) page.RestoreTitle();
                }
            }
        }
        /// <summary>
        /// 所有的功能的工具栏的显示
        /// </summary>
        public static ShowHideMode SpToolbarMode
        {
            get { return isSpToolbarVisible; }
            set
            {
                bool flag1 = isSpToolbarVisible == ShowHideMode.Auto;
                bool flag2 = value != ShowHideMode.Hide;
                bool flag3 = isSpToolbarVisible != ShowHideMode.Hide && value == ShowHideMode.Auto;
                isSpToolbarVisible = value;

                foreach (PageItem page in dic.Values)
                {
                    if (flag1) page.RecordToolbar();
                    if (flag2) page.SetToolbarVisible(value == ShowHideMode.Show);
                    if (flag3) page.RestoreToolbar();
                }
            }
        }

        public static void Initialize(WorkspaceConfig config, string pfavConfig)
        {
            try
            {
                Config = config;
                GetFavConfig(pfavConfig);
            }
            catch (Exception e)
            {
                BrivalinConsole.WriteLine(e);
            }
        }

        public static void Clear()
        {
            Config = null;
            dic.Clear();
            try
            {
                PopupManager.Clear();
            }
            catch(Exception e)
            {
                BrivalinConsole.WriteLine(e);
            }

            EnableFavMenu(false);

            foreach (System.Windows.Forms.Form f in moduleForms)
            {
                try
                {
                    if (!f.IsDisposed)
                    {
                        f.Dispose();
                    }
                }
                catch (Exception e)
                {
                    BrivalinConsole.WriteLine(e);
                }
            }
            moduleForms.Clear();
        }

        private static void GetFavConfig(object obj)
        {
            string zip64 = obj?.ToString() ?? "";
            if (!string.IsNullOrEmpty(zip64))
            {
                try
                {
                    string xml = ZipUtil.UnzipFromBase64(zip64);
                    LogHelper.Info("UserConfig: " + xml);
                    UserConfig = XmlUtil.Deserialize<UserConfig>(xml);
                }
                catch (Exception e)
                {
                    BrivalinConsole.WriteLine(e);
                }
            }
            //获取默认配置
            zip64 = LocalEnv.SystemEnv.GetEnvironment("DefaultUserConfig");
            if (!string.IsNullOrEmpty(zip64))
            {
                try
                {
                    string xml = ZipUtil.UnzipFromBase64(zip64);
                    DefaultUserConfig = XmlUtil. Deserialize<UserConfig>(xml);
                }
                catch (Exception e)
                {
                    BrivalinConsole.WriteLine(e);
                }
            }
            if (UserConfig == null)
            {
                UserConfig = new UserConfig();
            }
            if (UserConfig.FavGroup == null)
            {
                GroupObject tmp = new GroupObject();
                tmp.ViewName = System.Windows.Application.Current.Resources["s收藏夹"]?.ToString()??"";
                tmp.ViewNameCN = tmp.ViewName;
                UserConfig.FavGroup = tmp;
            }
            EnableFavMenu(true);
        }

        private static void SaveFavConfig(object obj)
        {
            try
            {
                UserConfig tmp = UserConfig;
                string xml = XmlUtil.Serialize(tmp);
                LogHelper.Info("SaveFavConfig: " + xml);
                string str = ZipUtil.ZipToBase64(xml);
                WebService.SaveUserConfig(str);
            }
            catch (Exception e)
            {
                BrivalinConsole.WriteLine(e);
            }
        }

        public static void Register(TabItem tab, SplitPanel sp)
        {
            if (!dic.ContainsKey(tab))
            {
                PageItem page = new PageItem(tab, sp);
                if (tab.Tag != null)
                {
                    if (!PageManager.ContainsPageInstance(tab.Tag?.ToString()??""))
                    {
                        PageManager.RegisterPageIntance(tab.Tag?.ToString()??"", page);
                    }
                }
                dic.Add(tab, page);
                PageHistoryManager.OpenPage(page);
            }
        }

        public static void Unregister(TabItem tab)
        {
            if (tab != null && dic.ContainsKey(tab))
            {
                PageItem page = dic[tab];
                PageHistoryManager.ClosePage(page);
                RemovePageInstance(page);
                page.Dispose();
                dic.Remove(tab);
            }
        }

        public static PageItem Page(TabItem tab)
        {
            PageItem s = null;
            if (tab != null && dic.ContainsKey(tab))
            {
                s = dic[tab];
            }
            return s;
        }

        /// <summary>
        /// Load saved page into UI
        /// </summary>
        public static void RestorePageNew(bool inNewTab, BrivalinPage brivalinPage)
        {
            if(brivalinPage.IsPopup && DefaultEnv.EnablePopupWindow)
            {
                PopupManager.RestorePage(brivalinPage);
            }
            else
            {
                RestorePage(inNewTab, brivalinPage);
            }
        }

        public static void RestorePage(bool inNewTab, BrivalinPage brivalinPage)
        {
            if (inNewTab)
            {
                string id = brivalinPage.ViewName;
                if (brivalinPage.Containers != null && brivalinPage.Containers.Count > 0)
                {
                    if (brivalinPage.Containers[0].Plugins != null && brivalinPage.Containers[0].Plugins.Count > 0)
                    {
                        id = brivalinPage.Containers[0].Plugins[0].ModuleID;
                    }
                }
                MainTab.AddTab(id, brivalinPage.ViewName, brivalinPage.DisplayName);
            }
            else
            {
                if (CurrentPage.IsLocked)
                {
                    BrivalinConsole.WriteLine("Page is locked!");
                    MainTab.BlinkLockButton();
                    return;
                }
                MainTab.SelectedTabItem.Header = brivalinPage.DisplayName;
            }

            PageItem page = Page(MainTab.SelectedTabItem);
            page.TabHeader = brivalinPage;
            List<IPluginNew> plugins = LayoutHandler.Restore(page.SplitPanel, brivalinPage);
            for (int i = 0; i < plugins.Count; i++)
            {
                AddPluginPage(plugins[i], page);
            }
            page.IsLocked = true;
        }

        public static bool AddModule(string id, PageItem page)
        {
            return AddModule(id, page, false);
        }

        public static bool AddModule(string id, PageItem page, bool createTab)
        {
            bool result = false;
            TimeRecorder.Mark("AddModule");
            object o = ModuleManager.CreateModule(id, true);

            IPluginNew pluginI = (o as IPluginNew);
            ModuleObject moduleObj = ModuleManager.Get(id);
            TimeRecorder.Mark("AddModule");
            if (pluginI != null)
            {
                if (createTab)
                {
                    MainTab.AddTab(moduleObj.ViewName, moduleObj.ViewNameCN);
                    page = Page(MainTab.SelectedTabItem);
                }
                AddPluginPage(pluginI, page);
                (pluginI as System.Windows.Forms.UserControl).Dock = System.Windows.Forms.DockStyle.Fill;
                BasePlugin plugin = new BasePlugin(page.SplitPanel);
                ((BasePanel)plugin).SetThisPluginTitle(moduleObj.ViewName, moduleObj.ViewNameCN);
                plugin.AddIPlugin(pluginI);
                if (SpTitleMode != ShowHideMode.Hide)
                {
                    page.RecordTitleVisible(plugin, pluginI.TitleVisible);
                    ((BasePanel)plugin).TitleVisible = (SpTitleMode == ShowHideMode.Show);
                }
                if (SpToolbarMode != ShowHideMode.Hide)
                {
                    page.RecordToolbarVisible(plugin, pluginI.ToolbarVisible);
                    ((BasePanel)plugin).ToolbarVisible = (SpToolbarMode == ShowHideMode.Show);
                }
                page.SplitPanel.SetControl(plugin);
                result = true;
            }
            else
            {
                if (o is System.Windows.Forms.Form)
                {
                    var f = (o as System.Windows.Forms.Form);
                    f.Text = moduleObj.DisplayName;
                    f.StartPosition = FormStartPosition.CenterScreen;
                    f.WindowState = FormWindowState.Minimized;
                    f.Load += f_Load;

                    moduleForms.Add(f);
                    f.Show(AppFormHandler.GetMainForm());
                }
            }
            TimeRecorder.Mark("AddModule");
            TimeRecorder.PrintAndReset("AddModule");
            return result;
        }

        public static bool AddModule(string id, bool inNewTab)
        {
            bool result = false;
            if (!inNewTab)
            {
                PageItem page = Page(MainTab.SelectedTabItem);
                if (page.IsLocked)
                {
                    BrivalinConsole.WriteLine("Page is locked!");
                    MainTab.BlinkLockButton();
                    return result;
                }
            }
            return AddModule(id, inNewTab ? null : Page(MainTab.SelectedTabItem), inNewTab);
        }

        private static void f_Deactivate(object sender, EventArgs e)
        {
            (sender as Form).TopMost = false;
        }

        private static void f_Load(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(AddFormDeactivateEventThread, sender);
        }

        private static void AddFormDeactivateEventThread(object obj)
        {
            Thread.Sleep(200);
            UIThreadHelper.ExecuteInUIThread(new AddFormDeactivateEventDel(PageManager.AddFormDeactivateEvent), new object[] { obj });
        }

        private static void AddFormDeactivateEvent(object obj)
        {
            (obj as Form).WindowState = FormWindowState.Normal;
            (obj as Form).Activate();
        }

        public static void AddModule2(string id)
        {
            PageItem page = GetPageInstance(id);
            if (page == null)
            {
                if (AddModule(id, true))
                {
                    RegisterPageIntance(id, CurrentPage);
                }
            }
            else
            {
                MainTab.SelectedTabItem = page.TabItem;
            }
        }


        public static bool AddModule(string id)
        {
            return AddModule(id, false);
        }

        public static void ShowFavEditer()
        {
            FavEdit fe = new FavEdit();
            var window =  WpfUtil.FindParent<Window1>(MainTab);
            WpfUtil.ShowDialogInCenterParent(fe, window);
            SaveFavConfigInThread();
            IFavorite.Reinit();
        }

        internal static void SaveFavConfigInThread()
        {
            ThreadPool.QueueUserWorkItem(SaveFavConfig);
        }

        public static void EnableFavMenu(bool b)
        {
            System.Windows.Application.Current.Resources["isAddToFavEnable"] = b;
        }

        internal static void SaveAsStartup()
        {
            GroupObject go = new GroupObject();
            if (Items.Count > 3)
            {
                int count = Items.Count;
                for (int i = 0; i < count - 3; i++)
                {
                    Items.RemoveAt(0);
                }
            }
            foreach (TabItem tab in Items)
            {
                PageItem page = Page(tab);
                ItemObject io = new ItemObject();
                io.ViewName = page.TabHeader.ViewName;
                io.ViewNameCN = page.TabHeader.ViewNameCN;
                io.IsZip = true;
                BrivalinPage ap = MainTab.IsBrivalinStyle ? Page(tab).Layout() : tab.Tag as BrivalinPage;
                ap.ViewName = io.ViewName;
                ap.ViewNameCN = io.ViewNameCN;
                io.ZipContent = ZipUtil.ZipToBase64(XmlUtil.Serialize(ap));
                go.Items.Add(io);
            }
            UserConfig.StartupGroup = go;
            UserConfig.UserDefaultStartup = false;
            SaveFavConfigInThread();
        }

        public static void SetLanguage(string language)
        {
            try
            {
                if (CurrentPage != null)
                {
                    PageItem tmpCurrentPage = CurrentPage;

                    tmpCurrentPage.SetLanguage(language);
                    tmpCurrentPage.TabItem.Header = tmpCurrentPage.TabHeader.DisplayName;
                    //切换语言也应该切换功能的标题
                    foreach (PageItem page in dic.Values)
                    {
                        if (page != tmpCurrentPage)
                        {
                            page.SetLanguage(language);
                            page.TabItem.Header = page.TabHeader.DisplayName;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                BrivalinConsole.Write(e);
            }
        }

        private static object pageInstanceLock = new object();
        private static Dictionary<object, PageItem> objToPage = new Dictionary<object, PageItem>();
        private static Dictionary<PageItem, object> pageToObj = new Dictionary<PageItem, object>();

        public static void RegisterPageIntance(object obj, PageItem page)
        {
            lock (pageInstanceLock)
            {
                objToPage[obj] = page;
                pageToObj[page] = obj;
            }
        }

        public static bool ContainsPageInstance(object obj)
        {
            return objToPage.ContainsKey(obj);
        }

        public static PageItem GetPageInstance(object obj)
        {
            if (objToPage.ContainsKey(obj))
            {
                return objToPage[obj];
            }
            return null;
        }

        public static void RemovePageInstance(PageItem page)
        {
            lock (pageInstanceLock)
            {
                if (pageToObj.ContainsKey(page))
                {
                    object obj = pageToObj[page];
                    if (objToPage.ContainsKey(obj))
                    {
                        objToPage.Remove(obj);
                    }
                    pageToObj.Remove(page);
                }
            }
        }

        /// <summary>
        /// 一个plugin可以在多个page中，通过pluginPageMapping存储Plugin属于哪个Page
        /// </summary>
        private static Dictionary<IPluginNew, object> pluginPageMapping = new Dictionary<IPluginNew, object>();

        public static object GetPluginPage(IPluginNew plugin)
        {
            if (pluginPageMapping.ContainsKey(plugin))
            {
                return pluginPageMapping[plugin];
            }
            else
            {
                return null;
            }
        }

        public static void AddPluginPage(IPluginNew plugin, object page)
        {
            pluginPageMapping[plugin] = page;
            (plugin as System.Windows.Forms.Control).Disposed += PageManager_Disposed;
        }

        private static void PageManager_Disposed(object sender, EventArgs e)
        {
            RemovePluginPage(sender as IPluginNew);
        }

        public static void RemovePluginPage(IPluginNew plugin)
        {
            pluginPageMapping.Remove(plugin);
        }
    }
}
