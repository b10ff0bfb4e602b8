/*
 * Runs an order-entry window: the user picks a destination, account, symbol, volume and settlement
 * date, requests quotes from the account's venues, picks one from the grid and sends a limit order
 * through IRNHandler. Choosing a destination loads the dependent combos from ICache on a pool
 * thread, and the Invoke-based helpers apply the results on the UI thread; choosing an account
 * adds one grid row per venue, and OnNewPrice later fills those rows in place. Shared state lives
 * in kvParams (side codes, the selected symbol object, the venue list, the GridViewReadOnly and
 * PlaceOrderOK flags) and in GVDataSource, the list bound to the grid. Load must run before any
 * combo is filled, because it seeds the "-Memery" keys that refreshCmbo reads. A FILLED report
 * locks the form and turns the order button into a details button, while timer1 counts RFQ_TTL
 * down and stops a running quote request when it reaches zero.
 */
using Brivalin.Common;
using Brivalin.Common.DataMemory;
using Brivalin.Frame.Utils;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.RN.Common.Handler;
using Brivalin.RN.Common.MrtData;
using Brivalin.RN.Common.Orders.Data;
using Brivalin.RN.Common.Orders.Model;
using Galvefen.Foundation;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using Galvefen.Model.RN;
using Galvefen.Model.RN.MO.Message;
using Galvefen.Model.RN.MO;
using static Galvefen.Model.RN.MO.MessageDictionary.FieldsEnum;
using Galvefen.Foundation.Utils;
using Galvefen.Foundation.Message;
using Brivalin.RN.Common.Properties;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.UI.Loading;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Brivalin.RN.Common.Orders
{
    /// <summary>
    /// 下单统一界面
    /// </summary>
    public partial class OrderForm : XtraForm, IOrder, IRFQ, ISubScribeMrtData
    {
        /// <summary>IRNHandler 由外部接口实现传入</summary>
        public IRNHandler IRNHandler { get; set; }

        /// <summary>交易静态数据缓存</summary>
        private ICache iCache;
        /// <summary>交易静态数据缓存</summary>
        public ICache ICache
        {
            // The form uses the property and the field interchangeably; btnDetail_Click passes the
            // field straight to the detail window.
            get { return iCache; }
            set { iCache = value; }
        }

        /// <summary>
        /// 目标交易平台集合
        /// </summary>
        private List<RonaTargetDestination> ronaTargetDestinationList;
        /// <summary>
        /// 交易业务员，业务单元，批次集合
        /// </summary>
        private List<RonaKeyvalue> folderList;
        /// <summary>
        /// 较易有效时间，时间集合可多选
        /// </summary>
        private List<RonaKeyvalue> tifsList;
        /// <summary>
        /// 交易货币对集合
        /// </summary>
        private List<RonaTargetdestSymbol> symbolList;
        /// <summary>
        /// 执行方枚举
        /// </summary>
        private List<RonaKeyvalue> listExecType;
        /// <summary>NewOrderSingle 根据情况新建或者传入</summary>
        private NewOrderSingle order = null;
        /// <summary>IDataMemory 用于记录这个窗体界面最后有效记录</summary>
        public IDataMemory IDataMemory { get; set; }
        /// <summary>MarketDataRequest</summary>
        private MarketDataRequest mdr;
        /// <summary>Loading 加载动画的帮助类</summary>
        private Loading loading = new Loading();
        /// <summary>
        /// RFQ 发送 MarketDataRequest 集合
        /// </summary>
        private List<MarketDataRequest> marketDataReques = new List<MarketDataRequest>();
        /// <summary>GV数据源 集合</summary>
        private List<QuoteToGV> GVDataSource = new List<QuoteToGV>();
        /// <summary>ExecutionReport</summary>
        private ExecutionReport executionReport = null;
        /// <summary>标识是否下单成功</summary>
        private bool isOrderSuccess = false;
        /// <summary>本地存储key</summary>
        private string memoryKey = "OrderForm";
        /// <summary>多语言存储</summary>
        private Dictionary<string, LanguageObject> langMsg = new Dictionary<string, LanguageObject>();
        /// <summary>用于标识PlaceOrder按钮是否可用</summary>
        private bool isPlaceOrderBtnEnable = false;
        /// <summary>处理有效期的倒计时</summary>
        private int RFQ_TTL = -1;
        /// <summary>处理有效期的倒计时</summary>
        private int current_RFQ_TTL = -1;
        /// <summary>MarketDataRequest 是否有效</summary>
        private bool IsVaild = false;
        /// <summary>询价按钮，起始按钮和停止按钮</summary>
        private bool IsRFQBtn = true;
        /// <summary>系统交互前隔离操作时.key保存数据存存储</summary>
        private Dictionary<string, object> kvParams = new Dictionary<string, object>();
        /// <summary>下单前隔离操作时.key,data保存数据存存储</summary>
        private Dictionary<string, Dictionary<string, string>> orderParams = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// 初始化界面组件
        /// </summary>
        public OrderForm()
        {
            // ICache and IRNHandler are not set here, so the caller must assign them before the
            // form is shown. Load calls ICache.clear() first, and if the cache is missing the
            // exception is logged and the rest of Load is skipped.
            InitializeComponent();
        }

        #region 公共方法
        /// <summary> ClOrdID 执行交易时的订单号，外部调用时赋值可用来询价</summary>
        public string ClOrdID { get; set; }
        /// <summary> MarketDataRequest 集合外部调用</summary>
        public List<MarketDataRequest> MarketDataRequest { get { return marketDataReques; } }
        #endregion

        #region UI
        /// <summary>
        /// 设置从界面是否可用
        /// </summary>
        /// <param name="status"></param>
        protected void setUIStatus(bool status)
        {
            // Can be called from any thread; it calls itself again through Invoke on the UI
            // thread. False disables the whole form and shows the loading overlay, true re-enables
            // it and hides the overlay. The destination handler calls it in a finally block, so
            // the form is re-enabled even when a cache call throws.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(this.setUIStatus), new object[] { status });
                return;
            }
            // The form is enabled before the overlay is hidden, and disabled before it is shown,
            // so no input can slip in while loading.
            this.setBtable(status);
            if (status) loading.Hide(); else loading.Show(this);
        }

        /// <summary>
        /// UI处理页面是否可用
        /// </summary>
        /// <param name="flag"></param>
        private void setBtable(bool flag)
        {
            // Marshals to the UI thread through a SimpleBool delegate that carries the flag.
            if (this.InvokeRequired)
            {
                SimpleBool sb = new SimpleBool(this.setBtable);
                this.Invoke(sb, new object[] { flag });
                return;
            }
            this.Enabled = flag;
        }

        /// <summary>
        /// 加载界面初始化
        /// </summary>
        private void InitializeForm()
        {
            //
            //gridView 列设置
            //
            gridView1.OptionsView.ShowIndicator = false;
            // Cells cannot be edited. Choosing a quote works only through the Click handler
            // attached just below, which reads the focused row.
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;//表示选中单元格不显示虚线框
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;   //取消单元格虚线框选中效果
            //设置点击单元触发事件
            gridView1.Click += new EventHandler(gridView_Click);
            // Auto width is off, so the BestFit calls in refreshGridView and changeGridViewBG size
            // each column to its content instead of stretching the columns to the view width.
            gridView1.OptionsView.ColumnAutoWidth = false;
            //
            // 交割日不早于今天
            //
            cmbSettledate.Properties.MinValue = DateTime.Now;
            //
            //初始化交易平台
            //
            ThreadPool.QueueUserWorkItem((o) =>
            {
                // The destination list is fetched off the UI thread, and refreshCmbo marshals the
                // result back. On failure the list becomes empty, so the destination handler's
                // Count check returns early instead of working on a null list.
                try
                {
                    // refreshCmbo selects the remembered destination, or the first one. That
                    // selection fires cmbDestination_SelectedIndexChanged, which starts loading
                    // everything else.
                    ronaTargetDestinationList = ICache.takeDestination();
                    if (ronaTargetDestinationList.Count > 0)
                    {
                        this.refreshCmbo(new List<object>() { cmbDestination, "ShortName", ronaTargetDestinationList });
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.ToString());
                    ronaTargetDestinationList = new List<RonaTargetDestination>();
                }
            });
        }


        /// <summary>
        /// 交易平台选择迎来更新三个combo的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDestination_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the grid and every dependent combo first, so a new destination never shows
            // the previous destination's accounts, symbols or quotes. The cache calls then run on
            // a pool thread with the form disabled. Each refreshCmbo below selects an item, which
            // fires the account or symbol handler in turn, and those queue their own work.
            clearAllValue();
            string destShortName = (sender as ComboBoxEdit).Text;
            // An empty selection or an empty destination list returns before the form is disabled,
            // so setUIStatus(true) is never needed on this path.
            if (ronaTargetDestinationList.Count == 0 || string.IsNullOrEmpty(destShortName)) return;
            setUIStatus(false);
            ThreadPool.QueueUserWorkItem((o) =>
            {
                try
                {
                    // listExecType is kept for the detail window's exec-type map. RFQ_TTL comes
                    // from the first RFQ_TTL row's Internalvalue, read as seconds: "30" gives a
                    // 30-second countdown. With no row it stays -1 and no countdown ever starts. A
                    // non-numeric value throws here, so the rest of the loading is skipped and
                    // only logged.
                    listExecType = iCache.takeKV("EXEC_TYPE", "");
                    List<RonaKeyvalue> rtt = ICache.takeKV("RFQ_TTL", "");
                    if (rtt.Count > 0) RFQ_TTL = int.Parse(rtt[0].Internalvalue);
                    // Accounts are shown by their Accout property; with none, the combo's items
                    // are cleared and the account handler is not reached.
                    List<RonaTargetdestAccout> listAccount = ICache.takeAccountByDestination(destShortName);
                    if (listAccount.Count > 0)
                        this.refreshCmbo(new List<object>() { cmbAccount, "Accout", listAccount });
                    else
                        this.clearCmbo(new List<object>() { cmbAccount });
                    // symbolList is kept in a field because cmbSymbol_SelectedIndexChanged matches
                    // the selected text against it to find the contract and lot data.
                    symbolList = ICache.takeDestSymbolByDestination(destShortName);
                    if (symbolList.Count > 0)
                        this.refreshCmbo(new List<object>() { cmbSymbol, "SymbolShortName", symbolList });
                    else
                        this.clearCmbo(new List<object>() { cmbSymbol });
                    List<RonaTargetdestAlgo> listAlgo = ICache.takeAlgoByDestination(destShortName);
                    if (listAlgo.Count > 0)
                        this.refreshCmbo(new List<object>() { cmbAlgorithms, "Algorithms", listAlgo });
                    else
                        this.clearCmbo(new List<object>() { cmbAlgorithms });
                    // Each time-in-force code of the destination is expanded through the
                    // TimeInForce key-value table. tifsList keeps the display names and internal
                    // values so btnPlaceOrder_Click can map the chosen text back to its code.
                    List<RonaTargetdestTifs> listTifs = ICache.takeTifsByDestination(destShortName);
                    tifsList = new List<RonaKeyvalue>();
                    foreach (RonaTargetdestTifs t in listTifs)
                    {
                        List<RonaKeyvalue> listK = ICache.takeKV("TimeInForce", t.Timeinforce);
                        tifsList.AddRange(listK);
                    }
                    if (tifsList.Count > 0)
                        this.refreshCmbo(new List<object>() { cmbTimeInForce, "Itemdisplayname", tifsList });
                    else
                        this.clearCmbo(new List<object>() { cmbTimeInForce });
                    // Folders are read from one global FOLDER table, not per destination.
                    // folderList is kept for the display-to-code mapping when placing an order and
                    // for the folder map in the detail window.
                    folderList = ICache.takeKV("FOLDER", "");
                    if (folderList.Count > 0)
                        this.refreshCmbo(new List<object>() { cmbFold, "Itemdisplayname", folderList });
                    else
                        this.clearCmbo(new List<object>() { cmbFold });
                    // Side codes are matched on Switchvalue and stored under "Buy" and "Sell".
                    // btnPlaceOrder_Click reads them with the indexer, so if neither key was
                    // stored the order build throws and is only logged.
                    List<RonaKeyvalue> listSide = ICache.takeKV("SIDE", "");
                    foreach (RonaKeyvalue t in listSide)
                    {
                        if (t.Switchvalue.Equals("Buy")) kvParams["Buy"] = t.Internalvalue;
                        if (t.Switchvalue.Equals("Sell")) kvParams["Sell"] = t.Internalvalue;
                    }
                }
                catch (Exception ex) { LogHelper.Error(ex.ToString()); }
                finally { this.setUIStatus(true); }
            });
        }

        /// <summary>
        /// 交易产品选择后获取交易货简称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the symbol also clears the currency label, which checkForm("RFQ") then
            // reports as an error.
            string symbol = (sender as ComboBoxEdit).Text;
            if (string.IsNullOrEmpty(symbol))
            {
                labDealingCCY.Text = "";
                return;
            }
            // Reset before the search, so an old symbol object never survives a selection that has
            // no match. checkForm, btnRFQ_Click and btnPlaceOrder_Click all read this key for
            // LotSize, OrderVolLimit and ContractSize.
            kvParams["SymbolDropObj"] = null;
            if (symbolList != null && symbolList.Count > 0)
            {
                foreach (RonaTargetdestSymbol t in symbolList)
                {
                    // The first symbol whose short name equals the selected text wins.
                    if (t.SymbolShortName.Equals(symbol))
                    {
                        kvParams["SymbolDropObj"] = t;
                        break;
                    }
                }
            }
            // The dealing currency is looked up off the UI thread. refreshLab writes it into
            // labDealingCCY, which becomes the Currency of both the quote request and the order.
            ThreadPool.QueueUserWorkItem((o) =>
            {
                List<RonaSymbol> s = ICache.takeSymbolByDestSymbol(symbol);
                string dealingCcy = "";
                // With no matching symbol the label is set empty, and a later quote request fails
                // validation because of it.
                if (s.Count > 0) dealingCcy = s[0].DealingCcy;
                this.refreshLab(new List<object>() { dealingCcy });
            });
        }

        /// <summary>
        /// 选择交易身份后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Builds the venue rows for the chosen account. An empty account text, or an account
            // not found in the cache, leaves the current grid unchanged.
            string account = (sender as ComboBoxEdit).Text;
            if (string.IsNullOrEmpty(account)) return;
            ThreadPool.QueueUserWorkItem((o) =>
            {
                List<RonaTargetdestAccout> listAccount = ICache.takeAccountByAccount(account);
                if (listAccount.Count == 0) return;
                // The venue string comes from the first matching account row's SupportVenue. It is
                // stored in ICache under "takeVenuesByAccount-" plus the account and read back
                // from there.
                if (!ICache.chack("takeVenues" + account))
                    ICache.add("takeVenuesByAccount-" + account, listAccount[0].SupportVenue);
                string venues = ICache.take("takeVenuesByAccount-" + account) as string;
                if (!string.IsNullOrEmpty(venues))
                {
                    // The comma-separated venue string is kept unsplit for mdr.Venues. For
                    // example, two venues separated by a comma give two grid rows, each starting
                    // with Ask and Bid set to "N/A".
                    kvParams["Venues"] = venues;
                    string[] venueTyps = venues.Split(',');
                    // Every selection builds a fresh list of one "N/A" row per venue and swaps it
                    // in on the UI thread, replacing the previous rows.
                    List<QuoteToGV> rows = new List<QuoteToGV>();
                    foreach (string v in venueTyps)
                    {
                        QuoteToGV temp = new QuoteToGV();
                        temp.Ask = "N/A";
                        temp.Bid = "N/A";
                        temp.Venue = v;
                        rows.Add(temp);
                    }
                    // GVDataSource and the grid binding are swapped together on the UI thread.
                    // OnNewPrice, RowStyle and the click handlers index GVDataSource by the grid's
                    // data-source row index, so both must hold the same list.
                    this.Invoke(new Action(() => { GVDataSource = rows; this.refreshGridView(rows); }));
                }
            });
        }
        #endregion

        #region 界面回调之修改控件值
        /// <summary>
        /// Delegate used to re-invoke clearCmbo and refreshCmbo on the UI thread with the same
        /// argument list.
        /// </summary>
        private delegate void Simple(List<object> ls);

        /// <summary>
        /// 后台清除下拉框的值
        /// </summary>
        /// <param name="ls"></param>
        private void clearCmbo(List<object> ls)
        {
            // Only the items are cleared; the combo's Text is left as it was. Errors are logged,
            // not shown.
            try
            {
                if (this.InvokeRequired)
                {
                    Simple od = new Simple(this.clearCmbo);
                    this.Invoke(od, new object[] { ls });
                    return;
                }
                ComboBoxEdit cbo = (ComboBoxEdit)ls[0];
                cbo.Properties.Items.Clear();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 后台刷新combo的值
        /// </summary>
        /// <param name="ls">0:combo；1：DisplayMember；2：数据集合</param>
        private void refreshCmbo(List<object> ls)
        {
            // Fills a combo by reflection: for each item it reads the property named by ls[1] and
            // adds that value as a string. It then selects the item that equals the remembered
            // value. For example, items "X", "Y", "Z" with "Y" remembered select index 1, and with
            // no match index 0 is selected. The selection fires the combo's SelectedIndexChanged
            // handler. Errors are shown in a message box.
            try
            {
                if (this.InvokeRequired)
                {
                    Simple od = new Simple(this.refreshCmbo);
                    this.Invoke(od, new object[] { ls });
                    return;
                }
                ComboBoxEdit cbo = (ComboBoxEdit)ls[0];
                //
                //刷新下拉框
                //
                cbo.Properties.Items.Clear();
                // Text is cleared so a stale value is not shown while the items are rebuilt.
                cbo.Text = "";
                IEnumerable ienum = (ls[2]) as IEnumerable;
                int sign = 0; int index = 0;
                foreach (var item in ienum)
                {
                    Type type = item.GetType();
                    //获取produces的类型
                    var returnvalue = type.GetProperty(ls[1] as string).GetValue(item, null);
                    cbo.Properties.Items.Add(returnvalue as string);
                    // Requires a "<combo name>-Memery" key in kvParams, otherwise the indexer
                    // throws. Load seeds these keys for destination, account, folder, symbol,
                    // algorithms and time in force, the only combos this method fills.
                    if ((kvParams[cbo.Name + "-Memery"] as string) == (returnvalue as string)) sign = index;
                    index++;
                }
                // sign is still 0 when nothing matched, so the first item is selected.
                cbo.SelectedIndex = sign;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Shared by refreshLab and refreshResMsg; both take a one-element list holding the text.
        /// </summary>
        private delegate void delegateLab(List<object> sym);
        /// <summary>
        /// 刷新交易货币label
        /// </summary>
        /// <param name="sym"></param>
        private void refreshLab(List<object> sym)
        {
            if (this.InvokeRequired)
            {
                delegateLab od = new delegateLab(this.refreshLab);
                this.Invoke(od, new object[] { sym });
                return;
            }
            // A null or non-string element sets the label to null text.
            this.labDealingCCY.Text = sym[0] as string;
        }
        /// <summary>
        /// 后台返回下单结果
        /// </summary>
        /// <param name="sym"></param>
        private void refreshResMsg(List<object> sym)
        {
            // Shows an order result in labResMsg (red, as set in InitializeComponent) and opens
            // row 14 of tableLayoutPanel1, which holds that label.
            if (this.InvokeRequired)
            {
                delegateLab od = new delegateLab(this.refreshResMsg);
                this.Invoke(od, new object[] { sym });
                return;
            }
            try
            {
                labResMsg.Text = sym[0] as string;
                // While row 14 is still collapsed at height 0, the form grows by 38 pixels. Later
                // messages reuse the open row, so the form grows only once.
                if (tableLayoutPanel1.RowStyles[14].Height == 0)
                {
                    this.Height += 38;
                }
                tableLayoutPanel1.RowStyles[14].Height = 38;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// Delegate used to re-invoke the list overload of refreshGridView on the UI thread.
        /// </summary>
        private delegate void delegateGridView(List<QuoteToGV> listData);
        /// <summary>
        /// 刷新gridView,gridView不能用GV传入的数据集合去刷新，必须重新绑定数据集合。https://www.codeproject.com/Questions/1036975/Cannot-refresh-DevExpress-Xtragrid-gridView
        /// </summary>
        /// <param name="listData">用于绑定gridView的源数据</param>
        private void refreshGridView(List<QuoteToGV> listData)
        {
            if (this.InvokeRequired)
            {
                // The anonymous delegate ignores its parameter and calls back with the captured
                // listData, which is the same list passed to Invoke.
                delegateGridView od = delegate (List<QuoteToGV> queryData) { this.refreshGridView(listData); };
                this.Invoke(od, new object[] { listData });
                return;
            }
            // 初始化gridview，只执行一次
            if (gridView1.Columns.Count == 0)
            {
                try
                {
                    // Each entry holds Name, FieldName, visibility as text, and Caption. For the
                    // two price columns Name and FieldName are crossed: the column named "Ask"
                    // shows the Bid field and the other way round. String lookups such as
                    // Columns["Ask"] and GetRowCellValue go by FieldName.
                    List<List<object>> gvIS = new List<List<object>>();
                    gvIS.Add(new List<object>() { "Venue", "Venue", "true", "交易对手" });
                    gvIS.Add(new List<object>() { "Ask", "Bid", "true", "卖价" });
                    gvIS.Add(new List<object>() { "Bid", "Ask", "true", "买价" });
                    gvIS.Add(new List<object>() { "Time", "Time", "true", "时间" });
                    gvIS.Add(new List<object>() { "Describe", "Describe", "true", " " });
                    // MDReqID and MDEntryID are hidden; they are kept so btnPlaceOrder_Click can
                    // copy the chosen quote's ids into the order.
                    gvIS.Add(new List<object>() { "MDReqID", "MDReqID", "false", "MDReqID" });
                    gvIS.Add(new List<object>() { "MDEntryID", "MDEntryID", "false", "MDEntryID" });

                    foreach (List<object> item in gvIS)
                    {
                        GridColumn ncolumn = new DevExpress.XtraGrid.Columns.GridColumn();
                        ncolumn.Name = item[0] as string;
                        ncolumn.FieldName = item[1] as string;
                        ncolumn.Visible = (item[2] as string).Equals("true") ? true : false;
                        ncolumn.Caption = item[3] as string;
                        ncolumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;//是否允许排序
                        ncolumn.OptionsFilter.AllowFilter = false; //禁用筛选 
                        gridView1.Columns.Add(ncolumn);
                    }
                    // Column colors and alignment need existing columns, so they are applied right
                    // after the columns are built. rdoSell_CheckedChanged and the theme change
                    // reapply them later.
                    changeGridViewBG();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            // Assigning DataSource on every call rebinds the grid even when the same list object
            // is passed.
            gridControl1.DataSource = listData;
            gridControl1.RefreshDataSource();// 刷新数据源
            gridView1.BestFitColumns();
        }

        /// <summary>
        /// Delegate used to re-invoke the row-list overload of refreshGridView on the UI thread.
        /// </summary>
        private delegate void delegateGridView2(List<int> row);
        /// <summary>
        /// 刷新gridView值，用于RFQ的使用，只更新值
        /// </summary>
        /// <param name="sender"></param>
        private void refreshGridView(List<int> row)
        {
            // Used after each price update. It refits the columns and, unless frozen, refreshes
            // the dealt price from whichever row is focused.
            if (this.InvokeRequired)
            {
                delegateGridView2 od = delegate (List<int> ls) { this.refreshGridView(ls); };
                this.Invoke(od, new object[] { row });
                return;
            }
            // Runs when GridViewReadOnly is absent, null or "false". It is set to "true" when an
            // order is sent and after a FILLED report, and back to "false" after CANCELED or
            // REJECTED, so incoming quotes do not change the price while an order is pending or
            // done.
            if (!(kvParams.ContainsKey("GridViewReadOnly") && kvParams["GridViewReadOnly"] != null) || ((kvParams["GridViewReadOnly"] as string).Equals("false")))
            {
                gridView1.BestFitColumns();
                realtimeQuoteToText();
            }
        }
        #endregion

        #region 界面操作

        #region NewOrderSingle
        /// <summary>
        /// 非下单的询价传入数据集合
        /// </summary>
        public NewOrderSingle NewOrderSingle
        {
            // Exposes the order that btnPlaceOrder_Click fills in; handlers receiving the form can
            // read it here.
            get { return order; }
            // Null assignments are ignored, so a caller-supplied order is kept and
            // btnPlaceOrder_Click creates one only if none was ever set.
            set { if (value != null) { order = value; } }
        }

        /// <summary>
        /// TM下单后的回调接口
        /// </summary>
        /// <param name="executionReport"></param>
        public void OnStrategyOrder(ExecutionReport executionReport)
        {
            // The serialized text is printed, and it is also checked below for a CumQty entry.
            string es = MsgHelper.Serializer<ExecutionReport>(executionReport);
            Console.WriteLine(es);
            String msg = "";
            try
            {
                //当窗口已经被删除
                if (executionReport == null || this.IsDisposed || !this.IsHandleCreated) return;
                // REJECTED shows the report text, FILLED a success message, and CANCELED a cancel
                // message. Any other status shows the report text as it is.
                if (executionReport.OrdStatus == OrdStatus.REJECTED)
                {
                    msg = string.Format("下单拒绝！（{0}）", executionReport.Text);
                }
                else if (executionReport.OrdStatus == OrdStatus.CANCELED)
                {
                    msg = "下单取消！";
                    // Text is appended only when it is present.
                    if (!string.IsNullOrEmpty(executionReport.Text))
                    {
                        msg += string.Format(" ({0})", executionReport.Text);
                    }
                    // A cancel with a partial fill becomes a success message. For example, CumQty
                    // "500" and LeavesQty "1500" report 500 filled and 1500 cancelled. CumQty "0"
                    // keeps the cancel message. A non-numeric CumQty throws and is only logged.
                    if (es.Contains("CumQty") && double.Parse(executionReport.CumQty) != 0) msg = string.Format("下单成功！已成交（{0}）交易量，取消（{1}）交易量 \n（{2}）", executionReport.CumQty, executionReport.LeavesQty, executionReport.Text);
                }
                else if (executionReport.OrdStatus == OrdStatus.FILLED)
                {
                    msg = "下单成功！";
                }
                else
                {
                    //中间成交  
                    msg = executionReport.Text;
                }
                //拒绝，取消，全成交
                if (executionReport.OrdStatus == OrdStatus.CANCELED || executionReport.OrdStatus == OrdStatus.REJECTED)
                {
                    // After a reject or cancel the inputs are unlocked and live prices may update
                    // the dealt price again.
                    setFormEnabled();
                    kvParams["GridViewReadOnly"] = "false";
                }
                else if (executionReport.OrdStatus == OrdStatus.FILLED)
                {
                    // After a fill the order button becomes a details button, all inputs lock, the
                    // countdown stops and isOrderSuccess blocks further quote handling in
                    // OnNewPrice, realtimeQuoteToText and gridView_Click.
                    PlaceOrder2Detail();
                    setFormReadOnly();
                    IsRFQBtn = false;//只有成交之后才能删除。
                    isOrderSuccess = true;
                    vaildTimer();
                    kvParams["GridViewReadOnly"] = "true";
                }

                // An empty message, such as an intermediate report with no text, ends here without
                // storing the report or setting PlaceOrderOK. Cancel then still asks for
                // confirmation.
                if (msg.Trim().Length == 0) return;
                // btnDetail_Click uses the stored report's ClOrdID and OrderID. Setting
                // PlaceOrderOK to "true" lets Cancel close without asking.
                this.executionReport = executionReport;
                kvParams["PlaceOrderOK"] = "true";
                refreshResMsg(new List<object>() { msg });
            }
            catch (Exception ex) { LogHelper.Error(ex.ToString()); }
        }

        /// <summary>
        /// VG1下单后的回调接口
        /// </summary>
        /// <param name="executionReport"></param>
        public void OnVenueOrder(ExecutionReport executionReport)
        {
            // Only prints the venue-level ids and status; no form state changes.
            Console.WriteLine("OnVenueOrder ClOrdID:" + executionReport.ClOrdID + ",OrderID:" + executionReport.OrderID + ",ordStatus:" + executionReport.OrdStatus);
        }

        /// <summary>
        /// Exec下单后的回调接口
        /// </summary>
        /// <param name="executionReport"></param>
        public void OnExecOrder(ExecutionReport executionReport)
        {
            // Only prints the execution ids and status; no form state changes.
            Console.WriteLine("OnExecOrder ClOrdID:" + executionReport.ClOrdID + ",OrderID:" + executionReport.OrderID + ",ordStatus:" + executionReport.OrdStatus);
        }

        /// <summary>
        /// 本机暂时不用
        /// </summary>
        /// <param name="marketData"></param>
        public void OnMrtData(MarketDataSnapshotFullRefresh marketData)
        {

        }
        #endregion 

        /// <summary>
        /// MRTClient 和MRT实时获取询价回调接口。
        /// </summary>
        /// <param name="newPrice"></param>
        public void OnNewPrice(NewPrice newPrice)
        {
            //当界面已经关闭
            if (this.IsDisposed || this.isOrderSuccess) return;
            // For a buy it walks the bids, for a sell the asks. The other side's price for the
            // same venue is then picked up with Find.
            List<PriceValue> list = newPrice.Bids;
            if (!rdoBuy.Checked)
            {
                list = newPrice.Asks;
            }
            foreach (PriceValue t in list)
            {
                string venue = t.Venue;
                int rowindex = 0;
                QuoteToGV tv = null;
                //
                // 找到对应的行
                //
                for (int j = 0; j < GVDataSource.Count; j++)
                {
                    // Every incoming venue is looked up among the rows created when the account
                    // was chosen; a price for an unknown venue leaves tv null and is skipped.
                    if (GVDataSource[j].Venue.Equals(venue))
                    {
                        tv = GVDataSource[j];
                        // The row handle is taken for the same index j; the row objects are
                        // updated in place, and the grid shows them after the refresh below.
                        rowindex = gridView1.GetRowHandle(j);
                        break;
                    }
                }
                if (tv == null) continue;
                // 设置对应买价或者卖价价格
                if (rdoBuy.Checked)
                {
                    // For example, a buy with venue V quoting bid 1.25 and ask 1.26 sets the row's
                    // Bid to "1.25" and its Ask to "1.26". Without a matching ask entry the
                    // previous Ask stays.
                    tv.Bid = t.Price.ToString();
                    PriceValue ask = newPrice.Asks.Find(o => (o.Venue == venue));
                    if (ask != null) { tv.Ask = ask.Price.ToString(); }
                }
                else
                {
                    tv.Ask = t.Price.ToString();
                    PriceValue ask = newPrice.Bids.Find(o => (o.Venue == venue));
                    if (ask != null) { tv.Bid = ask.Price.ToString(); }
                }
                //3) 设置MDReqID值保存到GV值
                tv.MDReqID = t.MDReqId;
                tv.MDEntryID = t.MDentryID;
                tv.Time = t.Time;
                // The row's IsVaild drives the bold-italic styling in RowStyle and whether this
                // price may be ordered. A non-empty Describe makes the Describe column visible.
                tv.IsVaild = t.IsVaild;
                tv.Describe = t.Text;
                // Refreshes once per matched venue.
                refreshGridView(new List<int>() { rowindex });
            }
        }

        /// <summary>
        /// 下单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPlaceOrder_Click(object sender, EventArgs e)
        {
            // Validation first, then the IsVaild gate, which is set from the chosen row by
            // gridView_Click or realtimeQuoteToText. The order is then built from the form fields
            // and the form is handed to IRNHandler.Open. The result comes back later through
            // OnStrategyOrder.
            try
            {
                //校验
                if (!checkForm("PlaceOrder")) return;
                if (!IsVaild)
                {
                    errDealtPrice.SetError(txtDealtPrice, "当前价格无效，无法下单");
                    return;
                }
                //设置下单参数
                if (order == null) order = new NewOrderSingle();
                // Trade date is today in local time as yyyyMMdd.
                order.TradeDate = DateTime.Now.ToString("yyyyMMdd");
                order.AlgoName = cmbAlgorithms.Text;
                order.VenueTypeGW = cmbDestination.Text;
                order.Venues = cmbVenue.Text;
                order.SecurityDesc = "FORWARD";
                order.Account = cmbAccount.Text;
                order.Symbol = cmbSymbol.Text;
                // Uses the internal side codes stored from the SIDE table when the destination was
                // chosen.
                order.Side = rdoSell.Checked ? kvParams["Sell"] as string : kvParams["Buy"] as string;
                order.Price = txtDealtPrice.Text;
                order.OrdType = "2"; // Limit
                // Quantity is ContractSize times the volume, with spaces removed before parsing.
                // For example, ContractSize 1000 and volume "5" give "5000".
                order.OrderQty = ((kvParams["SymbolDropObj"] as RonaTargetdestSymbol).ContractSize * decimal.Parse(txtVolume.Text.Replace(" ", "").Trim())).ToString();
                //TimeInForce
                string timeInForce = "";
                // Maps the chosen display name back to its internal code; without a match an empty
                // string is sent.
                foreach (RonaKeyvalue t in tifsList)
                {
                    if (t.Itemdisplayname.Equals(cmbTimeInForce.Text)) { timeInForce = t.Internalvalue; break; }
                }
                order.TimeInForce = timeInForce;
                string folderCode = "";
                // Same lookup for the folder code, using the list loaded when the destination was
                // chosen.
                foreach (RonaKeyvalue t in folderList)
                {
                    if (t.Itemdisplayname.Equals(cmbFold.Text)) { folderCode = t.Internalvalue; break; }
                }
                order.Folder = folderCode;
                order.OrderOwner = LocalEnv.UserInfo.UserName;
                order.DealSource = "M";
                order.MaxOffset = "0";
                // Expects the edit text to have three slash-separated parts in year, month, day
                // order, and zero-pads month and day: a month 3 becomes 03 and a day 17 stays 17,
                // giving yyyyMMdd. Text with fewer parts throws here and the click is only logged.
                string[] tvalue = cmbSettledate.Text.Split('/');
                string futsettdate = tvalue[0];
                if (tvalue[1].Length == 1) futsettdate = futsettdate + "0" + tvalue[1]; else futsettdate = futsettdate + tvalue[1];
                if (tvalue[2].Length == 1) futsettdate = futsettdate + "0" + tvalue[2]; else futsettdate = futsettdate + tvalue[2];
                order.FutSettDate = futsettdate;
                // Currency is the dealing currency shown in the label, filled when the symbol was
                // chosen.
                order.Currency = labDealingCCY.Text;
                // Copies the quote ids of the row whose venue is in cmbVenue. If several rows
                // share that venue the last one wins; if none matches, the order keeps whatever
                // ids it had before.
                foreach (QuoteToGV t in GVDataSource)
                {
                    if (t.Venue == cmbVenue.Text)
                    {
                        order.MDEntryID = t.MDEntryID;
                        order.MDReqID = t.MDReqID;
                    }
                }
                //
                string os = MsgHelper.Serializer<NewOrderSingle>(order);
                // The serialized order is printed before sending.
                Console.WriteLine(os);
                //
                // 清除旧下单返回消息
                //
                kvParams["GridViewReadOnly"] = "true";
                kvParams["PlaceOrderOK"] = "false";
                // The form itself is passed; the built order is reachable through its
                // NewOrderSingle property.
                IRNHandler.Open(this);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Toggles the quote stream. While IsRFQBtn is true a new request for snapshots plus
        /// updates is built; otherwise the same mdr is resent with a cancel-subscription type.
        /// timer1_Tick also calls this with null arguments when the countdown ends. Validation runs
        /// for both start and stop.
        /// </summary>
        private void btnRFQ_Click(object sender, EventArgs e)
        {
            //校验
            if (!checkForm("RFQ")) return;
            try
            {
                if (IsRFQBtn)
                {
                    //设置MDR的值
                    mdr = new MarketDataRequest();
                    mdr.QuoteReqID = null;//test 中为null
                    mdr.SubscriptionRequestType = SubscriptionRequestType.SNAPSHOT_PLUS_UPDATES;
                }
                else
                {
                    // Stopping reuses the mdr from the last start, so the stop request carries the
                    // same identifiers with only the subscription type changed.
                    mdr.SubscriptionRequestType = SubscriptionRequestType.DISABLE_PREVIOUS_SNAPSHOT_PLUS_UPDATE_REQUEST;
                }
                mdr.VenueTypeGW = cmbDestination.Text;
                mdr.Account = cmbAccount.Text;
                mdr.Symbol = cmbSymbol.Text;
                mdr.SecurityDesc = "FORWARD";
                // The venue list saved by the account handler.
                mdr.Venues = kvParams["Venues"] as string;
                mdr.Currency = labDealingCCY.Text;
                string[] tvalue = cmbSettledate.Text.Split('/');
                string dateTime = tvalue[0];
                if (tvalue[1].Length == 1) dateTime = dateTime + "0" + tvalue[1]; else dateTime = dateTime + tvalue[1];
                if (tvalue[2].Length == 1) dateTime = dateTime + "0" + tvalue[2]; else dateTime = dateTime + tvalue[2];
                // Same yyyyMMdd conversion as in btnPlaceOrder_Click.
                mdr.FutSettDate = dateTime;
                // Same ContractSize times volume calculation as the order quantity.
                mdr.OrderQty = ((kvParams["SymbolDropObj"] as RonaTargetdestSymbol).ContractSize * decimal.Parse(txtVolume.Text.Replace(" ", "").Trim())).ToString();
                string ms = MsgHelper.Serializer<MarketDataRequest>(mdr);
                Console.WriteLine(ms);
                // The button stays disabled for the duration of the synchronous handler call.
                btnRFQ.Enabled = false;
                /*
                * 开始询价
               */
                MarketDataRequest.Clear(); MarketDataRequest.Add(mdr);
                PResult pr = IRNHandler.RFQ(this);
                btnRFQ.Enabled = true;
                // On failure a message box shows the code and message, and the toggle state and
                // label stay unchanged.
                if (!pr.IsSuccess)
                {
                    MsgBox.InfoMsgBox(pr.Code, new string[] { pr.Msg, pr.Msg }, MessageBoxButtons.OK);
                }
                else
                {
                    // A successful start locks destination, account, symbol and date, starts the
                    // countdown, enables ordering and clears the price error. A successful stop
                    // unlocks them, stops the countdown, disables ordering and shows the
                    // expired-price error.
                    if (IsRFQBtn)
                    {
                        //页面只读
                        RFQReadOnly();
                        IsRFQBtn = false;
                        //重启定时器
                        resrtInterval();
                        IsPlaceOrderBtnEnable(true);
                        // The label changes to the stop text; timer1_Tick keeps its first word and
                        // appends the remaining seconds.
                        btnRFQ.Text = "停止";
                    }
                    else
                    {
                        RFQEnable();
                        IsRFQBtn = true;//只有成交之后才能删除。
                        vaildTimer();
                        IsPlaceOrderBtnEnable(false);
                        btnPlaceOrder.Enabled = false;
                        btnRFQ.Text = "询价";
                    }
                }
            }
            catch (Exception ex) { LogHelper.Error(ex.ToString()); }
        }

        /// <summary>
        /// 实时反填充
        /// </summary>
        private void realtimeQuoteToText()
        {
            // Copies the focused row's price into txtDealtPrice. A sell reads the row's Ask field
            // and a buy its Bid field. An invalid row forces price "0", and "N/A" leaves the
            // current price as it is. For example, a buy with a focused valid row whose Bid is
            // "1.25" sets 1.25 and IsVaild to true.
            if (this.isOrderSuccess) return;
            ColumnView cv = (ColumnView)gridControl1.FocusedView;
            //区分这个FocusedRowHandle变更是用户点击FOCUSED 还是默认选择第一行
            int rowFocust = cv.FocusedRowHandle;
            // A negative handle means no data row is focused, for example while the grid is still
            // empty.
            if (rowFocust < 0) return;
            // The row handle is converted to the index in GVDataSource.
            int i = gridView1.GetDataSourceRowIndex(rowFocust);
            string price = "";
            if (GVDataSource != null && !GVDataSource[i].IsVaild) price = "0"; else
            {
                if (rdoSell.Checked)
                    price = GVDataSource[i].Ask;
                else
                    price = GVDataSource[i].Bid;
            }
            // IsVaild always follows the focused row, so an invalid row blocks btnPlaceOrder_Click
            // even when a price is shown.
            IsVaild = GVDataSource[i].IsVaild;
            if (price != ("N/A")) txtDealtPrice.Value = decimal.Parse(price);
        }

        /// <summary>
        /// 点击事件。注意：实时刷新时会自动触发！
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_Click(object sender, EventArgs e)
        {
            //区分这个FocusedRowHandle变更是用户点击FOCUSED 还是默认选择第一行
            ColumnView cv = (ColumnView)gridControl1.FocusedView;
            //区分这个FocusedRowHandle变更是用户点击FOCUSED 还是默认选择第一行
            int rowFocust = cv.FocusedRowHandle;
            // Ignored when no data row is focused or after a fill.
            if (rowFocust < 0 || isOrderSuccess) return;
            string key = rdoSell.Checked ? "Ask" : "Bid";
            // Column "Ask" is read for a sell and "Bid" for a buy, matching by the column's
            // FieldName, the opposite of realtimeQuoteToText. The validity check uses the clicked
            // row's own flag.
            string price = cv.GetRowCellValue(rowFocust, key).ToString();
            // The clicked row's validity decides whether the price is used.
            IsVaild = GVDataSource[gridView1.GetDataSourceRowIndex(rowFocust)].IsVaild;
            //先判定当前行数据是否有效，然后再进行左边价格部分设置
            if (!(price == "N/A") && IsVaild) txtDealtPrice.Value = decimal.Parse(price); else txtDealtPrice.Value = 0;
            //
            //选择平台号
            //
            string venueType = cv.GetRowCellValue(rowFocust, "Venue").ToString();
            // cmbVenue is read-only from InitializeComponent and is set only here. It always holds
            // just the clicked row's venue, which sets order.Venues and the quote-id lookup in
            // btnPlaceOrder_Click.
            cmbVenue.Properties.Items.Clear();
            cmbVenue.Properties.Items.Add(venueType);
            cmbVenue.SelectedIndex = 0;
        }

        /// <summary>
        /// 取消界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only while an order is pending (PlaceOrderOK is "false" once
            // sent). Before any order, or after a result message, the form closes directly, and
            // FormClosing saves the selections.
            if (kvParams.ContainsKey("PlaceOrderOK") && (kvParams["PlaceOrderOK"] as string).Equals("false"))
            {
                DialogResult dr = System.Windows.Forms.DialogResult.None;
                dr = MsgBox.InfoMsgBox("提示", new string[] { "下单正在处理中确认要退出么？", "下单正在处理中确认要退出么？" }, MessageBoxButtons.YesNo);
                if (dr == System.Windows.Forms.DialogResult.Yes) this.Close();
            }
            else
            {
                this.Close();
            }
        }
        #endregion

        #region 操作本地存储的值
        /// <summary>
        /// 获取本地存储的对象
        /// </summary>
        /// <returns></returns>
        private FormMemry getDataMemery()
        {
            // Reads the saved selections under memoryKey plus the user name. With no IDataMemory,
            // no data or a failed read, a default FormMemry is returned, whose values then seed
            // the "-Memery" keys in Load.
            FormMemry fm = new FormMemry();
            try
            {
                if (IDataMemory != null)
                {
                    string resultData = IDataMemory.GetData(memoryKey + LocalEnv.UserInfo.UserName, "", LocalEnv.UserInfo.UserName);
                    if (!string.IsNullOrEmpty(resultData))
                        fm = MsgHelper.Deserialize<FormMemry>(resultData);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return fm;
        }

        /// <summary>
        /// 设置本地存储的值
        /// </summary>
        public void setDataMemery(string val)
        {
            try
            {
                // Writes under the same key that getDataMemery reads.
                if (IDataMemory != null) IDataMemory.SetData(memoryKey + LocalEnv.UserInfo.UserName, val, "", LocalEnv.UserInfo.UserName);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 关闭界面时刷新combo选择项。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the current selections on every close. Venue and price are not saved, and side
            // is stored as "Sell" or "Buy" to match the check in Load.
            FormMemry fm = new FormMemry();
            fm.CmbDestination = cmbDestination.Text;
            fm.CmbAccount = cmbAccount.Text;
            fm.CmbFold = cmbFold.Text;
            fm.CmbSymbol = cmbSymbol.Text;
            fm.TxtVolume = txtVolume.Text;
            fm.CmbSettledate = cmbSettledate.Text;
            fm.Side = rdoSell.Checked ? "Sell" : "Buy";
            fm.CmbAlgorithms = cmbAlgorithms.Text;
            fm.CmbTimeInForce = cmbTimeInForce.Text;
            setDataMemery(MsgHelper.Serializer(fm));
        }

        /// <summary>
        /// 选中记忆下来的值
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="display"></param>
        private void memrySelect(ComboBoxEdit comboBox, string display)
        {
            // Selects the first item equal to display. A null or empty display, or no match,
            // leaves the selection unchanged.
            if (comboBox.Properties.Items.Count > 0)
            {
                IEnumerator ienum = comboBox.Properties.Items.GetEnumerator();
                int i = 0;
                while (ienum.MoveNext())
                {
                    string str = ienum.Current as string;
                    if (!string.IsNullOrEmpty(display) && str.Equals(display))
                    {
                        comboBox.SelectedIndex = i;
                        break;
                    }
                    i++;
                }
            }
        }
        #endregion

        #region 初始化界面事件
        /// <summary>
        /// 初始化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters here: the cache is cleared so static data is reloaded, the saved
                // selections seed the "-Memery" keys that refreshCmbo needs, and only then does
                // InitializeForm queue the destination load.
                ICache.clear();//在load界面时就去清掉所有的静态数据
                FormMemry fm = getDataMemery();
                kvParams[cmbDestination.Name + "-Memery"] = fm.CmbDestination;
                kvParams[cmbAccount.Name + "-Memery"] = fm.CmbAccount;
                kvParams[cmbFold.Name + "-Memery"] = fm.CmbFold;
                kvParams[cmbSymbol.Name + "-Memery"] = fm.CmbSymbol;
                kvParams[cmbAlgorithms.Name + "-Memery"] = fm.CmbAlgorithms;
                kvParams[cmbTimeInForce.Name + "-Memery"] = fm.CmbTimeInForce;
                // Volume and date are restored directly. Checking a side radio may fire
                // rdoSell_CheckedChanged, which does nothing yet because the grid has no columns
                // or focused row.
                txtVolume.EditValue = fm.TxtVolume;
                cmbSettledate.Text = fm.CmbSettledate;
                if (fm.Side == "Sell") rdoSell.Checked = true; else rdoBuy.Checked = true;
                InitializeForm();
                // Dispose removes this same handler from the static ThemeChanged event.
                ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
                OrderFormThemeAndMainColor();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
        }
        #endregion

        #region UI界面操作
        /// <summary>
        /// 设置界面为只读，这样就没有必要处理"ChangeCbo"这个只读的状态，请在使用之前对该combo重新设置一个值
        /// </summary>
        private void setFormReadOnly()
        {
            // After a fill every input is locked, the side radios and the RFQ button are disabled,
            // and the grid click is detached so no other quote can be chosen. PlaceOrder2Detail
            // has already re-enabled the order button as a details button.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => setFormReadOnly()));
                return;
            }
            cmbDestination.Properties.ReadOnly = true;
            cmbAccount.Properties.ReadOnly = true;
            cmbFold.Properties.ReadOnly = true;
            cmbSymbol.Properties.ReadOnly = true;
            txtVolume.Properties.ReadOnly = true;
            cmbSettledate.Properties.ReadOnly = true;
            //
            rdoSell.Enabled = false;
            rdoBuy.Enabled = false;
            //
            gridView1.Click -= new EventHandler(gridView_Click);
            //
            txtDealtPrice.Properties.ReadOnly = true;
            cmbAlgorithms.Properties.ReadOnly = true;
            cmbVenue.Properties.ReadOnly = true;
            cmbTimeInForce.Properties.ReadOnly = true;
            //
            this.btnRFQ.Enabled = false;
        }

        /// <summary>
        /// 设置界面可用，这样就没有必要处理"ChangeCbo"这个只读的状态，请在使用之前对该combo重新设置一个值
        /// </summary>
        private void setFormEnabled()
        {
            // Reverses setFormReadOnly after a reject or cancel, including the grid click handler,
            // so the user can change the form and request quotes again.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => setFormEnabled()));
                return;
            }
            try
            {
                cmbDestination.Properties.ReadOnly = false;
                cmbAccount.Properties.ReadOnly = false;
                cmbFold.Properties.ReadOnly = false;
                cmbSymbol.Properties.ReadOnly = false;
                txtVolume.Properties.ReadOnly = false;
                cmbSettledate.Properties.ReadOnly = false;
                //
                rdoSell.Enabled = true;
                rdoBuy.Enabled = true;
                //
                //获取询价前才绑定这个点击处理
                gridView1.Click += new EventHandler(gridView_Click);
                //
                txtDealtPrice.Properties.ReadOnly = false;
                cmbAlgorithms.Properties.ReadOnly = false;
                cmbVenue.Properties.ReadOnly = false;
                cmbTimeInForce.Properties.ReadOnly = false;
                //
                this.btnRFQ.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 输入验证
        /// <summary>
        /// 校验是否从界面填入是否有无效数据
        /// </summary>
        /// <param name="signBtn">RFQ 或者 PlaceOrder 判定哪些数据必填</param>
        private bool checkForm(string signBtn)
        {
            // Clears every error provider, then runs all checks without stopping at the first
            // failure, so every bad field is marked at once. Destination, symbol, volume and
            // settlement date are always checked; "RFQ" adds account and currency, and
            // "PlaceOrder" adds algorithm, time in force, folder, price and venue.
            bool ischecked = true;
            errAccount.ClearErrors();
            errAlgorithms.ClearErrors();
            errDestination.ClearErrors();
            errFold.ClearErrors();
            errSettledate.ClearErrors();
            errSymbol.ClearErrors();
            errTimeInForce.ClearErrors();
            errVenue.ClearErrors();
            errVolume.ClearErrors();
            errDealtPrice.ClearErrors();
            //以下为公共部分的校验
            if (cmbDestination.Text.Trim().Length == 0)
            {
                errDestination.SetError(cmbDestination, "交易平台不可以为空"); ischecked = false;
            }
            if (cmbSymbol.Text.Trim().Length == 0)
            {
                errSymbol.SetError(cmbSymbol, "交易产品不可以为空"); ischecked = false;
            }
            // Only the exact text "0" is caught here; other zero forms are rejected by the lot
            // check below whenever LotSize is positive.
            if (txtVolume.Text.Trim().Length == 0 || txtVolume.Text.Trim().Equals("0"))
            {
                errVolume.SetError(txtVolume, "下单数量不可以为空或为零"); ischecked = false;
            }
            else//校验数量是否合法
            {
                // Without a matched symbol object the lot rules cannot be checked, so the volume
                // is marked invalid.
                if (!kvParams.ContainsKey("SymbolDropObj") || kvParams["SymbolDropObj"] == null)
                {
                    errVolume.SetError(txtVolume, "内部错误，RonaTargetdestSymbol不可为空"); ischecked = false;
                }
                else
                {
                    RonaTargetdestSymbol td = (RonaTargetdestSymbol)(kvParams["SymbolDropObj"] as RonaTargetdestSymbol);
                    //校验数量
                    decimal volume = decimal.Parse(txtVolume.Text.Replace(" ", "").Trim());
                    // A LotSize of 0 is rejected before the modulus, which would otherwise divide
                    // by zero. For example, with LotSize 5 and OrderVolLimit 100: 15 passes, 12
                    // fails (remainder 2), 105 fails (above the limit) and 0 fails (below
                    // LotSize).
                    if (td.LotSize == 0 || volume % td.LotSize != 0 || volume > td.OrderVolLimit || volume < td.LotSize)
                    {
                        string lsMsg = string.Format("下单数量不合法：1,下单数量能整除{0}\n2,下单数量不得大于{1}\n3,下单数量不得小于{2}", td.LotSize, td.OrderVolLimit, td.LotSize);
                        errVolume.SetError(txtVolume, lsMsg);
                        ischecked = false;
                    }
                }
            }
            //以下两个字段不为空时。
            if (cmbSettledate.Text.Trim().Length == 0)
            {
                errSettledate.SetError(cmbSettledate, "交割日期不可为空"); ischecked = false;
            }
            else
            {
                //交割日期不允许早于当前日期
                string[] tvalue = cmbSettledate.Text.Split('/');
                // The date is rebuilt as yyyyMMdd and compared as an integer with today. Today
                // passes, and any earlier day is smaller and fails.
                string futsettdate = tvalue[0];
                if (tvalue[1].Length == 1) futsettdate = futsettdate + "0" + tvalue[1]; else futsettdate = futsettdate + tvalue[1];
                if (tvalue[2].Length == 1) futsettdate = futsettdate + "0" + tvalue[2]; else futsettdate = futsettdate + tvalue[2];
                if (int.Parse(futsettdate) < int.Parse(DateTime.Now.ToString("yyyyMMdd")))
                {
                    errSettledate.SetError(cmbSettledate, "交割日期不可以早于当前日期");
                    ischecked = false;
                }
            }

            //询价页面校验
            if (signBtn.Equals("RFQ"))
            {
                if (cmbAccount.Text.Trim().Length == 0)
                {
                    errAccount.SetError(cmbAccount, "交易身份不可以为空"); ischecked = false;
                }
                if (labDealingCCY.Text.Trim().Length == 0)
                {
                    errSymbol.SetError(cmbSymbol, "内部错误，找不对对应交易货币"); ischecked = false;
                }
            }
            //下单页面校验
            else if (signBtn.Equals("PlaceOrder"))
            {
                if (cmbAlgorithms.Text.Trim().Length == 0)
                {
                    errAlgorithms.SetError(cmbAlgorithms, "交易策略不可以为空");
                    ischecked = false;
                }
                if (cmbTimeInForce.Text.Trim().Length == 0)
                {
                    errTimeInForce.SetError(cmbTimeInForce, "有效时间不可以为空");
                    ischecked = false;
                }
                if (cmbFold.Text.Trim().Length == 0)
                {
                    errFold.SetError(cmbFold, "业务单元不可以为空"); ischecked = false;
                }
                if (txtDealtPrice.Text.Trim().Length == 0 || txtDealtPrice.Text.Trim().Equals("0"))
                {
                    errDealtPrice.SetError(txtDealtPrice, "期望成交价，不可以为空或者为零"); ischecked = false;
                }
                if (cmbVenue.Text.Trim().Length == 0)
                {
                    errVenue.SetError(cmbVenue, "交易对手不可以为空");
                    ischecked = false;
                }
            }
            return ischecked;
        }
        #endregion

        /// <summary>
        /// 清除界面所有的值，只还原到原始界面，不可用于TargetDest类变更
        /// </summary>
        private void clearAllValue()
        {
            // Resets the grid to a new empty list and clears every combo that depends on the
            // destination. The destination combo itself is left alone, so this is safe to call
            // from its own change handler.
            GVDataSource = new List<QuoteToGV>();
            refreshGridView(GVDataSource);
            labDealingCCY.Text = "";
            cmbAccount.Properties.Items.Clear();
            cmbAccount.Text = "";
            cmbAlgorithms.Properties.Items.Clear();
            cmbAlgorithms.Text = "";
            cmbSymbol.Properties.Items.Clear();
            cmbSymbol.Text = "";
            cmbTimeInForce.Properties.Items.Clear();
            cmbTimeInForce.Text = "";
            cmbFold.Properties.Items.Clear();
            cmbFold.Text = "";
            cmbVenue.Properties.Items.Clear();
            cmbVenue.Text = "";
            kvParams["TimeInForceValue"] = "";
        }

        /// <summary>
        /// 无效数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
            //GVDataSource
            int rowHandle = e.RowHandle;
            // Called for each painted row. Invalid rows are drawn bold italic. When every row has
            // an answer and all are invalid, the quote stream is treated as ended: the toggle goes
            // back to start, the countdown stops and the request fields unlock.
            var i = this.gridView1.GetDataSourceRowIndex(rowHandle);
            if (i >= 0)
            {
                QuoteToGV q = GVDataSource[i];
                if (!q.IsVaild)
                {
                    e.Appearance.Font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
                    bool signVaild = true;
                    // A single valid row, or a row whose Ask is still "N/A", keeps the stream
                    // going. For example, two venues both answered and both invalid reset it, but
                    // one venue still "N/A" does not.
                    foreach (QuoteToGV t in GVDataSource) if (t.IsVaild || t.Ask == "N/A") signVaild = false;
                    if (signVaild)
                    {
                        IsRFQBtn = true;
                        this.RFQEnable();
                        vaildTimer();
                        btnRFQ.Text = "询价";
                    }
                }
                else
                {
                    e.Appearance.Font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Regular);
                }
                //控制明细栏是否显示
                bool sign = false;
                // The Describe column is shown only while some row has text in it.
                foreach (var t in GVDataSource) if (!string.IsNullOrEmpty(t.Describe)) { sign = true; break; }
                if (sign) gridView1.Columns["Describe"].Visible = true; else gridView1.Columns["Describe"].Visible = false;
            }
        }
        /// <summary>
        /// 选择买卖方向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoSell_CheckedChanged(object sender, EventArgs e)
        {
            // The two radios share RadioGroupIndex 1, so every side change toggles rdoSell and
            // comes here. The price is taken again from the focused row for the new side, and the
            // highlight moves to the other price column.
            this.realtimeQuoteToText();
            changeGridViewBG();
        }
        /// <summary>
        /// 查看主报单下的子单执行详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetail_Click(object sender, EventArgs e)
        {
            // Attached to the order button by PlaceOrder2Detail after a fill. It loads the venue
            // orders for the stored report, builds code-to-display maps from the cache plus fixed
            // maps ("2" matches the OrdType sent and "M" matches the DealSource sent), and opens
            // the detail window.
            if (this.executionReport == null) return;
            string newStrangeid_client = this.executionReport.ClOrdID;
            string newStrangeid = this.executionReport.OrderID;
            List<RonaVenueorder> venueList = ICache.takeRonaVenueorder(newStrangeid_client, newStrangeid);
            if (venueList.Count == 0) return;
            BidirectionalMapping<string, string> orderSideMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> ordStatusMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> orderTypeMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> folderMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> orderSourceMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> execTypeMap = new BidirectionalMapping<string, string>();

            // folderList is null if no destination was ever loaded, so it is fetched here.
            if (folderList == null) folderList = ICache.takeKV("FOLDER", "");
            if (folderList != null && folderList.Count > 0)
            {
                foreach (RonaKeyvalue t in folderList)
                {
                    folderMap.Add(t.Internalvalue, t.Itemdisplayname);
                }
            }
            List<RonaKeyvalue> liSIDE = ICache.takeKV("SIDE", "");
            if (liSIDE != null && liSIDE.Count > 0)
            {
                foreach (RonaKeyvalue t in liSIDE)
                {
                    orderSideMap.Add(t.Internalvalue, t.Itemdisplayname);
                }
            }
            orderTypeMap.Add("1", "MARKET");
            orderTypeMap.Add("2", "LIMIT");
            orderSourceMap.Add("A", "自动对冲");
            orderSourceMap.Add("M", "手工对冲");
            // listExecType is filled in the destination handler, which has run by the time an
            // order can be filled.
            if (listExecType.Count > 0)
            {
                foreach (RonaKeyvalue t in listExecType)
                {
                    execTypeMap.Add(t.Internalvalue, t.Itemdisplayname);
                }
            }
            List<RonaKeyvalue> liOrderStatus = ICache.takeKV("ORDERSTATUS", "");
            if (liOrderStatus != null && liOrderStatus.Count > 0)
            {
                foreach (RonaKeyvalue t in liOrderStatus)
                {
                    ordStatusMap.Add(t.Internalvalue, t.Itemdisplayname);
                }
            }

            // The serialize and deserialize round trip gives the detail window its own list
            // objects rather than the cached ones.
            string mapjson = MsgHelper.Serializer<List<RonaVenueorder>>(venueList);
            List<RonaVenueorder> tempList = MsgHelper.Deserialize<List<RonaVenueorder>>(mapjson);
            VenueAndExcuteGUI ord = new VenueAndExcuteGUI();
            ord.VenueList = tempList;
            ord.strangeOrderId = newStrangeid;
            ord.ICache = this.iCache;
            ord.folderMap = folderMap;
            ord.SideMap = orderSideMap;
            ord.SourceMap = orderSourceMap;
            ord.TypeMap = orderTypeMap;
            ord.StateMap = ordStatusMap;
            ord.ExecTypeMap = execTypeMap;
            ord.Show(this);
        }
        /// <summary>
        /// 由于影响换肤，需要通过定义这个方式挂在事件上。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            // Reapplies the form's colors and icon whenever the shared theme changes.
            this.OrderFormThemeAndMainColor();
        }

        /// <summary>
        /// 修改gview指示颜色,初始化用一次
        /// </summary>
        private void changeGridViewBG()
        {
            // Does nothing until refreshGridView has created the columns.
            if (gridView1.Columns.Count == 0) return;
            for (int i = 0; i < gridView1.Columns.Count; i++)
            {
                gridView1.Columns[i].BestFit();
                gridView1.Columns[i].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;//表头
                gridView1.Columns[i].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;//内容
            }
            string backgroundColor = ""; string backgroundNoColor = "";
            // Only the "black" and "white" themes set colors; any other theme leaves both color
            // strings empty.
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    backgroundColor = "#FF8040";
                    backgroundNoColor = "#333333";
                    break;
                case "white":
                    backgroundColor = "#FF8040";
                    backgroundNoColor = "#FFFFFF";
                    break;
                default: break;
            }
            // The side's price column is highlighted: a sell colors the column bound to Ask, a buy
            // the one bound to Bid. The other price column gets the theme's plain background.
            if (rdoSell.Checked)
            {
                gridView1.Columns["Ask"].AppearanceCell.BackColor = System.Drawing.ColorTranslator.FromHtml(backgroundColor);
                gridView1.Columns["Bid"].AppearanceCell.BackColor = System.Drawing.ColorTranslator.FromHtml(backgroundNoColor);
            }
            else
            {
                gridView1.Columns["Bid"].AppearanceCell.BackColor = System.Drawing.ColorTranslator.FromHtml(backgroundColor);
                gridView1.Columns["Ask"].AppearanceCell.BackColor = System.Drawing.ColorTranslator.FromHtml(backgroundNoColor);
            }
        }
        /// <summary>
        /// OrderForm界面换肤
        /// </summary>
        private void OrderFormThemeAndMainColor()
        {
            // Button colors do not depend on the theme. The icon does: the black theme uses the
            // white icon and the white theme the black one.
            this.btnRFQ.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF8040");
            this.btnPlaceOrder.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF8040");
            this.btnCancel.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#bbbbbb");
            changeGridViewBG();
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    this.Icon = Resources.placeorder_white;
                    break;
                case "white":
                    this.Icon = Resources.placeorder_black;
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Unlocks only the four fields a running quote request depends on: destination, account,
        /// symbol and settlement date. Volume and side are never locked by the quote toggle.
        /// </summary>
        private void RFQEnable()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => RFQEnable()));
                return;
            }
            this.cmbDestination.Properties.ReadOnly = false;
            this.cmbAccount.Properties.ReadOnly = false;
            this.cmbSymbol.Properties.ReadOnly = false;
            this.cmbSettledate.Properties.ReadOnly = false;
        }

        /// <summary>
        /// Locks the same four fields while quotes stream, so the request being answered still
        /// matches the form.
        /// </summary>
        private void RFQReadOnly()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => RFQReadOnly()));
                return;
            }
            //页面只读
            this.cmbDestination.Properties.ReadOnly = true;
            this.cmbAccount.Properties.ReadOnly = true;
            this.cmbSymbol.Properties.ReadOnly = true;
            this.cmbSettledate.Properties.ReadOnly = true;
        }

        /// <summary>
        /// 重设PlaceOrder按钮功能到显示报单详情
        /// </summary>
        private void PlaceOrder2Detail()
        {
            // After a fill the order button opens the execution details instead of sending; the
            // send handler is removed first so one click cannot do both.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => PlaceOrder2Detail()));
                return;
            }
            this.btnPlaceOrder.Click -= new EventHandler(this.btnPlaceOrder_Click);
            this.btnPlaceOrder.Click += new EventHandler(this.btnDetail_Click);
            this.btnPlaceOrder.Text = "交易详情";
            this.btnPlaceOrder.Enabled = true;
        }

        /// <summary>
        /// 用于控制下单按钮是否可用
        /// </summary>
        private void IsPlaceOrderBtnEnable(bool sign)
        {
            // True enables the order button and clears the price error. False disables it and
            // shows the expired-price error. isPlaceOrderBtnEnable holds the inverse of the button
            // state, which errDealtPriceMsg reads.
            if (this.InvokeRequired)
            {
                SimpleBool sb = new SimpleBool(this.IsPlaceOrderBtnEnable);
                this.Invoke(sb, new object[] { sign });
                return;
            }
            this.btnPlaceOrder.Enabled = sign;
            this.isPlaceOrderBtnEnable = !sign;
            this.errDealtPriceMsg();
        }

        /// <summary>
        /// 设置错误价格提示信息
        /// </summary>
        private void errDealtPriceMsg()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => errDealtPriceMsg()));
                return;
            }
            // True here means the button is disabled, so the price is marked as expired.
            if (isPlaceOrderBtnEnable)
            {
                errDealtPrice.SetError(txtDealtPrice, "价格过期，请再次点击询价");
            }
            else
            {
                errDealtPrice.ClearErrors();
            }
        }

        /// <summary>
        /// Starts a one-second countdown from RFQ_TTL, only when a TTL was loaded for the
        /// destination.
        /// </summary>
        private void resrtInterval()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => resrtInterval()));
                return;
            }
            if (RFQ_TTL != -1 && RFQ_TTL != -1)
            {
                timer1.Interval = 1000;
                current_RFQ_TTL = RFQ_TTL;
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Stops the countdown when a TTL is configured; without one the timer was never started.
        /// </summary>
        private void vaildTimer()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => vaildTimer()));
                return;
            }
            if (RFQ_TTL != -1 && RFQ_TTL != -1)
            {
                timer1.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the label's first word and appends the seconds left. For example, with RFQ_TTL 30
        /// the first tick shows 29S. At 0 the stream is stopped as if the user had pressed stop.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            string text = btnRFQ.Text.Split(' ')[0];
            current_RFQ_TTL--;
            if (!(current_RFQ_TTL < 0)) btnRFQ.Text = text + " " + current_RFQ_TTL.ToString() + "S";
            if (current_RFQ_TTL == 0)
            {
                IsRFQBtn = false;
                // Forcing IsRFQBtn to false makes the click send the cancel-subscription request;
                // the handler does not use its null arguments.
                btnRFQ_Click(null, null);
            }

        }
    }
}
