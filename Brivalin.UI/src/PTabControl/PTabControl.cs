/*
 * Hosts a picker (ejcTab) above a tab strip (xtcTab) and keeps the pages in step with the item
 * picked; PTabControl fills a flat list, PTabControlTree a parent/child list grouped by Pair, and
 * PTabVo carries one item. When the picker asks for data through EdtJoinCom_GetDataSource, rows
 * built from GetAllPTabVo are added to the table it passes. When the short-name text changes,
 * GetPTabVo looks the item up, stores it as currentTabVo, and reload hands it to the selected
 * page's view. enable gates the pages on whether an item is current, and the clear button resets
 * the item, the picker and each page view. The lookups are virtual and return nothing by default,
 * so a derived control supplies the items and builds the pages in InitTab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Galvefen.Foundation.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Brivalin.Plugin.Imp;
using DevExpress.XtraTab;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Common;

namespace Brivalin.UI.PTabControl
{
    public partial class PTabControl : IPluginDevImpl, IEdtJoinComListener
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private SimpleButton btnClear;
        internal XtraEdtJoinCom ejcTab;
        /// <summary>
        /// Each page is expected to hold its view as its first control; reload and clear read
        /// Controls[0] and skip pages whose first control is not an IPTabUI.
        /// </summary>
        protected DevExpress.XtraTab.XtraTabControl xtcTab;

        /// <summary>
        /// The item matching the picker's short name, or null when there is none; enable and reload
        /// read it, the newest lookup writes it and clear resets it.
        /// </summary>
        private PTabVo currentTabVo = null;
        private string title = "";
        public string pointKeys = "";
        public string dDatasource = "";
        public string pairShortName = "";
        /// <summary>
        /// Write-only; the value goes to the picker through setShortName, which moves the call onto
        /// the UI thread when needed.
        /// </summary>
        public string ShortName
        {
            set
            {
                setShortName(value);
            }
        }
        /// <summary>
        /// Lets setShortName and setFullName re-run themselves through Invoke.
        /// </summary>
        private delegate void SimpleStr(string str);
        private void setShortName(string value)
        {
            // Invoke blocks the calling thread until the UI thread has run this same method with
            // the value.
            if (this.InvokeRequired)
            {
                SimpleStr simple = new SimpleStr(setShortName);
                this.Invoke(simple, new object[] { value });
            }
            else
            {
                ejcTab.ShortName = value;
            }
        }
        public string FullName
        {
            set
            {
                setFullName(value);
            }
        }
        private void setFullName(string value)
        {
            if (this.InvokeRequired)
            {
                SimpleStr simple = new SimpleStr(setFullName);
                this.Invoke(simple, new object[] { value });
            }
            else
            {
                ejcTab.FullName = value;
            }
        }
        /// <summary>
        /// init copies Title into the picker's Title and UserControlId, so it has to be set before
        /// Load.
        /// </summary>
        public string Title
        {
            get
            {
                return title;
            }

            set
            {
                // Null or empty values are ignored, so Title keeps its last non-empty value
                // (initially "").
                if (!string.IsNullOrEmpty(value))
                {
                    title = value;
                }
            }
        }
        public PTabControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs once from Load: pages are built first, then the picker is reset and wired, and
        /// enable runs last so the pages start gated with no current item.
        /// </summary>
        private void init()
        {
            //初始化TAB
            InitTab();
            // Selects the first page only after InitTab has built the pages.
            xtcTab.SelectedTabPageIndex = 0;

            // The short-name box is made read-only so the user cannot type into it.
            ejcTab.m_ShortName.Properties.ReadOnly = true;
            ejcTab.Title = this.Title;
            ejcTab.Clear();
            ejcTab.ClearError();
            ejcTab.UserControlId = this.Title;
            // Registers this control so the picker calls EdtJoinCom_GetDataSource and the other
            // listener methods.
            ejcTab.AddEdtJoinComListener(this);
            // Subscribed in Load rather than in the constructor, so text set before Load starts no
            // lookup.
            this.ejcTab.m_ShortName.TextChanged += new System.EventHandler(this.m_ShortName_TextChanged); 
            enable();
        }

        //初始化TAB页面
        protected virtual void InitTab()
        {
            // The base only empties the tab strip; an override that calls it and then adds pages
            // keeps those pages.
            this.xtcTab.TabPages.Clear();
        }
        //获取所有的PTabVo
        protected virtual IList<PTabVo> GetAllPTabVo()
        {
            // By default no items are returned, so the picker's table gets no rows.
            IList<PTabVo> vos = new List<PTabVo>();
            return vos;
        }
        //获取PTabVo
        protected virtual PTabVo GetPTabVo(string shortName)
        {
            // By default no item is found, so currentTabVo stays null and enable keeps untagged
            // pages disabled.
            PTabVo vo = null;
            return vo;
        }

        /// <summary>
        /// Numbers each text change; only the lookup whose number is still the latest may commit
        /// its result.
        /// </summary>
        private int lookupSeq = 0;
        private readonly object lookupLock = new object();
        /// <summary>
        /// Example: the text changes to "A" (seq 1), then to "B" (seq 2); if the lookup for "A"
        /// finishes last it sees 1 != 2 and drops its result, so currentTabVo ends as the item for
        /// "B".
        /// </summary>
        private void m_ShortName_TextChanged(object sender,EventArgs e)
        {
            string shortName = this.ejcTab.ShortName;
            int seq;
            lock (lookupLock) { seq = ++lookupSeq; }
            ThreadPoolHelper.QueueUserWorkItem(new System.Threading.WaitCallback(o =>
            {
                // The lookup runs in the queued callback outside the lock, so a slow lookup does
                // not hold up newer text changes.
                PTabVo vo = GetPTabVo(shortName);
                lock (lookupLock)
                {
                    // A stale result returns here before reload and enable, so pages are refreshed
                    // only for the newest text.
                    if (seq != lookupSeq) return;
                    currentTabVo = vo;
                }
                // Both calls marshal to the UI thread themselves, since this callback is queued
                // rather than run in the TextChanged handler.
                SelectValueChanged();
                enable();
            }));
        }
        /// <summary>
        /// Set while rows are being loaded; a second data request during that time is ignored.
        /// </summary>
        private bool isLoading = false;
        //获取数据源委托
        public void EdtJoinCom_GetDataSource(DataTable table, string UserControlId)
        {
            // A request that arrives while loading returns without touching its table.
            if (isLoading) return;
            isLoading = true;
            // The picker stays disabled until the finally block of initDataEdtJoinCom turns it
            // back on.
            SetEjcEnabled(false);
            initDataEdtJoinCom(table);
        }
        private void initDataEdtJoinCom(DataTable table)
        {
            // Queued, so this method returns before any rows are added.
            ThreadPoolHelper.QueueUserWorkItem(new System.Threading.WaitCallback(o =>
            {
                try
                {
                    // Locking the table serializes this fill with any other code that locks the
                    // same table.
                    lock (table)
                    {
                        IList<PTabVo> vos = GetAllPTabVo();
                        foreach (PTabVo vo in vos)
                        {
                            //添加一行
                            DataRow dr1 = table.NewRow();
                            // The table must have ShortName and Name columns; otherwise the
                            // exception is caught below and logged.
                            dr1["ShortName"] = vo.ShortName;
                            dr1["Name"] = vo.Name;
                            // AcceptChanges before and after each add leaves every added row in
                            // the Unchanged state.
                            table.AcceptChanges();
                            table.BeginLoadData();
                            table.Rows.Add(dr1);
                            table.EndLoadData();
                            table.AcceptChanges();
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
                finally
                {
                    // Runs on success and failure alike, so a failed fill still clears isLoading
                    // and re-enables the picker.
                    isLoading = false;
                    SetEjcEnabled(true);
                }
            }));
        }

        private delegate void Simple();
        /// <summary>
        /// Uses Action&lt;bool&gt; for the Invoke round trip because it needs the flag argument.
        /// </summary>
        private void SetEjcEnabled(bool flag)
        {
            if (this.InvokeRequired)
            {
                Action<bool> simple = new Action<bool>(SetEjcEnabled);
                this.Invoke(simple, new object[] { flag });
            }
            else
            {
                ejcTab.Enabled = flag;
            }
        }
        private void enable()
        {
            if (this.InvokeRequired)
            {
                Simple simple = new Simple(enable);
                this.Invoke(simple, null);
            }
            else
            {
                // With a current item every page is enabled, including pages disabled earlier.
                if (this.currentTabVo != null)
                {
                    foreach (XtraTabPage page in xtcTab.TabPages)
                    {
                        page.PageEnabled = true;
                    }
                }
                else
                {
                    foreach (XtraTabPage page in xtcTab.TabPages)
                    {
                        // Without one, each page not tagged "1" is disabled; a page tagged "1" is
                        // left as it is, neither enabled nor disabled here.
                        if (page.Tag == null || !page.Tag.ToString().Equals("1"))
                        {
                            page.PageEnabled = false;
                        }
                    }
                }
            }
        }
        //选中值改变委托
        public void EdtJoinCom_SelectValue(string UserControlId)
        {
        }
        /// <summary>
        /// Leaving the short-name box does nothing; the lookup is driven by the TextChanged
        /// handler.
        /// </summary>
        public void EdtJoinCom_ShortNameLeave(string UserControlId)
        {
        }
        /// <summary>
        /// Called after a lookup commits, so the visible page shows the new item.
        /// </summary>
        void SelectValueChanged()
        {
            reload();
        }

        //清除
        public void m_btClear_Click(object sender, EventArgs  e)
        {
            // Exceptions from clear are logged here instead of reaching the button's event.
            try
            {
                clear();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        private void clear()
        {
            if (this.InvokeRequired)
            {
                Simple simple = new Simple(clear);
                this.Invoke(simple, null);
            }
            else
            {
                //清除当前的PTabVO
                currentTabVo = null;

                ejcTab.ClearError();
                ejcTab.Clear();

                //清除TAB上的内容
                foreach (XtraTabPage page in xtcTab.TabPages)
                {
                    IPTabUI tabUI = page.Controls[0] as IPTabUI;
                    if (tabUI != null)
                    {
                        // The view gets null before Clear, matching the now-empty picker.
                        tabUI.PTabVo = currentTabVo;
                        tabUI.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Switching pages reloads the newly shown page with the current item, so a page loads its
        /// data only when it is shown.
        /// </summary>
        private void xtcTab_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            reload();
        }
        /// <summary>
        /// 刷新
        /// </summary>
        private void reload()
        {
            if (this.InvokeRequired)
            {
                Simple simple = new Simple(reload);
                this.Invoke(simple, null);
            }
            else
            {
                // SelectedTabPage is null when the strip has no pages, and then nothing is
                // reloaded.
                if (xtcTab.SelectedTabPage != null)
                {
                    IPTabUI tabUI = xtcTab.SelectedTabPage.Controls[0] as IPTabUI;
                    if (tabUI != null)
                    {
                        tabUI.PTabVo = currentTabVo;
                        tabUI.ReloadData();
                    }
                }
            }
        }

        /// <summary>
        /// 加载初始化数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PTabControl_Load(object sender, EventArgs e)
        {
            // The designer wires Load to this handler, so init runs when the control first loads.
            init();
        }
    }

    /// <summary>
    /// 左tree右TAb
    /// </summary>
    public partial class PTabControlTree : IPluginDevImpl, IEdtJoinComListener
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private SimpleButton btnClear;
        /// <summary>
        /// A tree-style picker in place of the flat one; the rest of the class mirrors PTabControl.
        /// </summary>
        internal XtraEdtJoinComTree ejcTab;
        protected DevExpress.XtraTab.XtraTabControl xtcTab;

        /// <summary>
        /// Same role as in PTabControl: written by the newest lookup, reset by clear, read by
        /// enable and reload.
        /// </summary>
        private PTabVo currentTabVo = null;
        private string title = "";
        public string pointKeys = "";
        public string dDatasource = "";
        public string pairShortName = "";
        public string ShortName
        {
            set
            {
                setShortName(value);
            }
        }
        private delegate void SimpleStr(string str);
        private void setShortName(string value)
        {
            if (this.InvokeRequired)
            {
                SimpleStr simple = new SimpleStr(setShortName);
                this.Invoke(simple, new object[] { value });
            }
            else
            {
                ejcTab.ShortName = value;
            }
        }
        public string FullName
        {
            set
            {
                setFullName(value);
            }
        }
        private void setFullName(string value)
        {
            if (this.InvokeRequired)
            {
                SimpleStr simple = new SimpleStr(setFullName);
                this.Invoke(simple, new object[] { value });
            }
            else
            {
                ejcTab.FullName = value;
            }
        }
        public string Title
        {
            get
            {
                return title;
            }

            set
            {
                // Null or empty values are ignored; init copies Title into the picker, so set it
                // before Load.
                if (!string.IsNullOrEmpty(value))
                {
                    title = value;
                }
            }
        }
        public PTabControlTree()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Same order as PTabControl.init: build pages, reset and wire the picker, then gate the
        /// pages.
        /// </summary>
        private void init()
        {
            //初始化TAB
            InitTab();
            xtcTab.SelectedTabPageIndex = 0;

            ejcTab.m_ShortName.Properties.ReadOnly = true;
            ejcTab.Title = this.Title;
            ejcTab.Clear();
            ejcTab.ClearError();
            ejcTab.UserControlId = this.Title;
            ejcTab.AddEdtJoinComListener(this);
            this.ejcTab.m_ShortName.TextChanged += new System.EventHandler(this.m_ShortName_TextChanged);
            enable();
        }

        //初始化TAB页面
        protected virtual void InitTab()
        {
            this.xtcTab.TabPages.Clear();
        }
        //获取所有的PTabVo
        protected virtual IList<PTabVo> GetAllPTabVo()
        {
            IList<PTabVo> vos = new List<PTabVo>();
            return vos;
        }
        //获取PTabVo
        protected virtual PTabVo GetPTabVo(string shortName)
        {
            PTabVo vo = null;
            return vo;
        }

        /// <summary>
        /// Same sequence rule as PTabControl: only the lookup for the latest text change commits.
        /// </summary>
        private int lookupSeq = 0;
        private readonly object lookupLock = new object();
        private void m_ShortName_TextChanged(object sender, EventArgs e)
        {
            string shortName = this.ejcTab.ShortName;
            int seq;
            lock (lookupLock) { seq = ++lookupSeq; }
            ThreadPoolHelper.QueueUserWorkItem(new System.Threading.WaitCallback(o =>
            {
                PTabVo vo = GetPTabVo(shortName);
                lock (lookupLock)
                {
                    // A stale lookup returns before reload and enable.
                    if (seq != lookupSeq) return;
                    currentTabVo = vo;
                }
                SelectValueChanged();
                enable();
            }));
        }
        private bool isLoading = false;
        //获取数据源委托
        public void EdtJoinCom_GetDataSource(DataTable table, string UserControlId)
        {
            // A request arriving during a load is ignored.
            if (isLoading) return;
            isLoading = true;
            SetEjcEnabled(false);
            initDataEdtJoinCom(table);
        }
        /// <summary>
        /// Unlike PTabControl, this fill is not queued: it runs on the caller's thread and the rows
        /// exist when it returns.
        /// </summary>
        private void initDataEdtJoinCom(DataTable table)
        {
            try
            {
                lock (table)
                {
                    IList<PTabVo> vos = GetAllPTabVo();
                    // i is the next row ID, shared by group rows and item rows so IDs never
                    // repeat.
                    int i = 0;
                    // Maps each Pair value to the ID of its group row.
                    Dictionary<string, int> pairs = new Dictionary<string, int>();
                    foreach (PTabVo vo in vos)
                    {
                        // Example: items with Pair A, A, B give rows 0 (group A), 1 (item, parent
                        // 0), 2 (item, parent 0), 3 (group B), 4 (item, parent 3).
                        if (!pairs.ContainsKey(vo.Pair))
                        {
                            //添加一行
                            DataRow dr1 = table.NewRow();
                            dr1["ID"] = i;
                            pairs.Add(vo.Pair, i);
                            // A group row's ParentID equals its own ID.
                            dr1["ParentID"] = i;
                            dr1["Pair"] = vo.Pair;
                            // Group rows carry only the Pair; ShortName and Name are empty.
                            dr1["ShortName"] = "";
                            dr1["Name"] = "";
                            table.AcceptChanges();
                            table.BeginLoadData();
                            table.Rows.Add(dr1);
                            table.EndLoadData();
                            table.AcceptChanges();

                            i++;
                        }

                        {
                            //添加一行
                            DataRow dr1 = table.NewRow();
                            dr1["ID"] = i;
                            // An item row points at its group's row ID; a null Pair makes the
                            // dictionary throw, and the exception is caught and logged below.
                            dr1["ParentID"] = pairs[vo.Pair];
                            // Item rows leave Pair empty; only group rows carry it.
                            dr1["Pair"] = "";
                            dr1["ShortName"] = vo.ShortName;
                            dr1["Name"] = vo.Name;
                            table.AcceptChanges();
                            table.BeginLoadData();
                            table.Rows.Add(dr1);
                            table.EndLoadData();
                            table.AcceptChanges();

                            i++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            finally
            {
                // Runs on success and failure, re-enabling the picker.
                isLoading = false;
                SetEjcEnabled(true);
            }
        }

        private delegate void Simple();
        private void SetEjcEnabled(bool flag)
        {
            if (this.InvokeRequired)
            {
                Action<bool> simple = new Action<bool>(SetEjcEnabled);
                this.Invoke(simple, new object[] { flag });
            }
            else
            {
                ejcTab.Enabled = flag;
            }
        }
        private void enable()
        {
            if (this.InvokeRequired)
            {
                Simple simple = new Simple(enable);
                this.Invoke(simple, null);
            }
            else
            {
                // With a current item every page is enabled.
                if (this.currentTabVo != null)
                {
                    foreach (XtraTabPage page in xtcTab.TabPages)
                    {
                        page.PageEnabled = true;
                    }
                }
                else
                {
                    foreach (XtraTabPage page in xtcTab.TabPages)
                    {
                        // Without one, pages not tagged "1" are disabled and tagged pages are left
                        // unchanged.
                        if (page.Tag == null || !page.Tag.ToString().Equals("1"))
                        {
                            page.PageEnabled = false;
                        }
                    }
                }
            }
        }
        //选中值改变委托
        public void EdtJoinCom_SelectValue(string UserControlId)
        {
        }
        public void EdtJoinCom_ShortNameLeave(string UserControlId)
        {
        }
        void SelectValueChanged()
        {
            reload();
        }

        //清除
        public void m_btClear_Click(object sender, EventArgs e)
        {
            // Unlike PTabControl, exceptions from clear are not caught here.
            clear();
        }
        private void clear()
        {
            if (this.InvokeRequired)
            {
                Simple simple = new Simple(clear);
                this.Invoke(simple, null);
            }
            else
            {
                //清除当前的PTabVO
                currentTabVo = null;

                ejcTab.ClearError();
                ejcTab.Clear();

                //清除TAB上的内容
                foreach (XtraTabPage page in xtcTab.TabPages)
                {
                    // Pages here are expected to hold an IPTabUITree as their first control;
                    // others are skipped.
                    IPTabUITree tabUI = page.Controls[0] as IPTabUITree;
                    if (tabUI != null)
                    {
                        tabUI.PTabVo = currentTabVo;
                        tabUI.Clear();
                    }
                }
            }
        }

        private void xtcTab_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            reload();
        }
        /// <summary>
        /// 刷新
        /// </summary>
        private void reload()
        {
            if (this.InvokeRequired)
            {
                Simple simple = new Simple(reload);
                this.Invoke(simple, null);
            }
            else
            {
                // Nothing is reloaded when the strip has no selected page.
                if (xtcTab.SelectedTabPage != null)
                {
                    // The selected page's view gets the current item, which may be null, before
                    // reloading.
                    IPTabUITree tabUI = xtcTab.SelectedTabPage.Controls[0] as IPTabUITree;
                    if (tabUI != null)
                    {
                        tabUI.PTabVo = currentTabVo;
                        tabUI.ReloadData();
                    }
                }
            }
        }

        /// <summary>
        /// 加载初始化数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PTabControlTree_Load(object sender, EventArgs e)
        {
            // Wired to Load by PTabControlTree's designer code.
            init();
        }
    }

    /// <summary>
    /// 数据结构体
    /// </summary>
    public class PTabVo
    {
        /// <summary>
        /// ShortName and Name are copied into the picker's rows; the other fields are not read by
        /// the controls in this file.
        /// </summary>
        private string id;
        private string shortName;
        private string name;
        private string datatype;
        private string _isCross;
        /// <summary>
        /// Used by PTabControlTree as the grouping key; items with equal Pair share one group row.
        /// </summary>
        private string _pair;
        public string Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }
        public string ShortName
        {
            get
            {
                return shortName;
            }

            set
            {
                shortName = value;
            }
        }
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }
        public string Datatype
        {
            get
            {
                return datatype;
            }

            set
            {
                datatype = value;
            }
        }
        public string IsCross
        {
            get
            {
                return _isCross;
            }

            set
            {
                _isCross = value;
            }
        }
        public string Pair
        {
            get
            {
                return _pair;
            }

            set
            {
                _pair = value;
            }
        }
    }
}
