/*
 * A trading form that takes one order through two stages, a request for quotes and then placing
 * the order. Choosing a destination loads its accounts, symbols, algorithms, time-in-force values,
 * folders and side codes from ICache on a pool thread; choosing a symbol builds the tenor list
 * with value dates from ICalender; choosing an account builds one grid row per venue. The RFQ
 * button sends a MarketDataRequest through IRNHandler.RFQ, OnNewPrice writes incoming prices into
 * those rows, and a one-second timer can stop the request after RFQ_TTL seconds. Place order turns
 * the inputs into a NewOrderSingle for IRNHandler.Open, and OnStrategyOrder shows the outcome.
 * Handlers share state through the kvParams dictionary and GVDataSource, and selections are saved
 * when the form closes and restored when it loads.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.RN.Common.Handler;
using Brivalin.RN.Common.Properties;
using Galvefen.Model.RN.MO.Message;
using Brivalin.Quariro.Utils.UI.Inputbox;
using System.Collections.Generic;
using System.Threading;
using Brivalin.RN.Common.Orders.Model;
using DevExpress.XtraGrid.Views.Grid;
using Brivalin.RN.Common.MrtData;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.RN.Common.Orders.Data;
using Galvefen.Model.RN;
using Brivalin.UI.Loading;
using System.Drawing;
using Brivalin.Common;
using Brivalin.Common.Calender;
using Brivalin.Common.DataMemory;
using Brivalin.Frame.Utils;
using Galvefen.Foundation.Utils;
using Galvefen.Foundation.Message;
using MessageDictionary = Galvefen.Model.RN.MO.MessageDictionary;

namespace Brivalin.RN.Common.Orders
{
    public partial class OrderForm2 : XtraForm, IOrder, MrtData.IRFQ, ISubScribeMrtData
    {
        /// <summary>
        /// The RFQ and place-order clicks call this handler without a null check, so it must be
        /// assigned before either button is used.
        /// </summary>
        public IRNHandler IRNHandler { get; set; }

        /// <summary>
        /// When this store is null, getDataMemery returns an empty FormMemry and setDataMemery does
        /// nothing, so the form still works but remembers no selections.
        /// </summary>
        private IDataMemory _IDataMemory;
        public IDataMemory IDataMemory { get => _IDataMemory; set => _IDataMemory = value; }
        /// <summary>
        /// The field and the ICache property share one backing value; the handlers use both names
        /// for the same cache.
        /// </summary>
        ICache iCache;
        public ICache ICache { get => iCache; set => iCache = value; }

        /// <summary>
        /// Used only by ValueDate to work out the value date of each tenor.
        /// </summary>
        public ICalender ICalender { get; set; }

        /// <summary>
        /// Created on the first place-order click and reused on later clicks; the public setter
        /// ignores null, so outside code can replace it but never clear it.
        /// </summary>
        private NewOrderSingle order = null;

        /// <summary>
        /// Shown over the form while a destination's data loads and hidden again in
        /// setUIStatus(true).
        /// </summary>
        Loading loading = new Loading();

        public NewOrderSingle NewOrderSingle { get { return order; } set { if (value != null) { order = value; } } }

        public string ClOrdID { get; set; }

        /// <summary>
        /// 行情订阅请求(用来取消行情订阅)
        /// </summary>
        private List<MarketDataRequest> marketDataReques = new List<MarketDataRequest>();

        /// <summary>
        /// 页面上的数据源是一个Quote转换来的对象
        /// </summary>
        private List<QuoteToGV> GVDataSource = new List<QuoteToGV>();

        /// <summary>
        /// The last report that produced a message; btnDetail_Click reads its ClOrdID and OrderID
        /// to look up the venue orders.
        /// </summary>
        private ExecutionReport executionReport = null;

         /// <summary>
         /// The user name is appended to form the storage key, so the user "abc" is stored under
         /// "OrderFormabc".
         /// </summary>
         private string memoryKey = "OrderForm";

        /// <summary>
        /// Filled on each destination change; cmbSymbol_SelectedIndexChanged searches it for the
        /// entry whose SymbolShortName matches the chosen text.
        /// </summary>
        List<RonaTargetdestSymbol> symbolList;

        /// <summary>
        /// Built when an RFQ starts and kept for the stop click, which changes only the
        /// subscription type and resends the same request.
        /// </summary>
        private MarketDataRequest mdr;

        /// <summary>
        /// Only the designer controls are built here; the data loading and the code-built date
        /// editor come later, in OrderForm_Load.
        /// </summary>
        public OrderForm2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passing false disables the whole form and shows the loading overlay, and passing true
        /// reverses both. Calls from pool threads are marshalled to the UI thread first, so
        /// background loaders can call it directly.
        /// </summary>
        protected void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action<bool>(setUIStatus), new object[] { status });
            }
            else
            {
                setBtable(status);
                if (status)
                {
                    loading.Hide();
                } else
                {
                    loading.Show(this);
                }
            }
        }

        /// <summary>
        /// Toggles Enabled on the UI thread, invoking itself from other threads.
        /// </summary>
        private void setBtable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool ss = new SimpleBool(setBtable);
                this.Invoke(ss, new object[] { flag });
            } else
            {
                Enabled = flag;
            }
        }

        /// <summary>
        /// Sets the grid to read-only, unindicated, fixed-width behaviour and attaches the row
        /// click handler, then loads destinations off the UI thread so the form opens without
        /// waiting for the cache.
        /// </summary>
        private void InitializeForm()
        {
            #region DevExpress.XtraGrid.设置
            gridView1.OptionsView.ShowIndicator = false;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            // Attached here and removed by setFormReadOnly once an order is filled, so clicking a
            // row stops changing the price after a fill.
            this.gridView1.Click += new System.EventHandler(this.gridView_Click);
            gridView1.OptionsView.ColumnAutoWidth = false;
            #endregion

            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    // When the cache call throws, the catch puts an empty list here, so the Count
                    // check in cmbDestination_SelectedIndexChanged finds a list instead of null.
                    ronaTargetDestinationList = ICache.takeDestination();
                    if (ronaTargetDestinationList.Count > 0)
                    {
                        // refreshCmbo takes a control, a property name and an item list. Its
                        // setting of SelectedIndex raises cmbDestination_SelectedIndexChanged,
                        // which starts the chain of dependent loads.
                        refreshCmbo(new List<object> { cmbDestination, "ShortName", ronaTargetDestinationList });
                    }
                }
                catch (Exception e)
                {
                    LogHelper.Error(e.ToString());
                    ronaTargetDestinationList = new List<RonaTargetDestination>();
                }
            });
        }
        List<RonaTargetDestination> ronaTargetDestinationList;
        List<RonaKeyvalue> folderList;
        List<RonaKeyvalue> tifsList;
        List<RonaKeyvalue> listExecType;
        /// <summary>
        /// Runs each time the destination changes. The dependent combos are cleared first, so a new
        /// destination never keeps the old destination's choices; then, when there are destinations
        /// and a name is chosen, the form is locked while every dependent list loads on a pool
        /// thread. The finally block unlocks the form even when a load throws.
        /// </summary>
        private void cmbDestination_SelectedIndexChanged(object sender, EventArgs e)
        {
            clearAllValue();
            string destShortName = (sender as ComboBoxEdit).Text;
            if (ronaTargetDestinationList.Count == 0 || string.IsNullOrEmpty(destShortName))
                return;
            setUIStatus(false);
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    // Kept for btnDetail_Click, which turns these entries into the exec type
                    // display map.
                    listExecType = iCache.takeKV("EXEC_TYPE", "");

                    List<RonaKeyvalue> rFQ_TTL = ICache.takeKV("RFQ_TTL", "");
                    // Only the first RFQ_TTL entry counts, parsed as whole seconds; with no entry
                    // RFQ_TTL keeps its value and stays -1 from the start, which turns the
                    // countdown off. A value that is not an integer throws, and the loads after
                    // this line are skipped for this selection.
                    if (rFQ_TTL.Count > 0) RFQ_TTL = int.Parse(rFQ_TTL[0].Internalvalue);

                    List<RonaTargetdestAccout> ronaTargetdestAccoutList = ICache.takeAccountByDestination(destShortName);
                    // Each dependent combo is refilled when the destination has entries and
                    // emptied otherwise, so no list from an earlier destination stays visible.
                    if (ronaTargetdestAccoutList.Count > 0)
                        refreshCmbo(new List<object> { cmbAccount, "Accout", ronaTargetdestAccoutList });
                    else
                        clearCmbo(new List<object> { cmbAccount });

                    symbolList = ICache.takeDestSymbolByDestination(destShortName);
                    if (symbolList.Count > 0)
                        refreshCmbo(new List<object> { cmbSymbol, "SymbolShortName", symbolList });
                    else
                        clearCmbo(new List<object> { cmbSymbol });

                    List<RonaTargetdestAlgo> ronaTargetdestAlgoList = ICache.takeAlgoByDestination(destShortName);
                    if (ronaTargetdestAlgoList.Count > 0)
                        refreshCmbo(new List<object> { cmbAlgorithms, "Algorithms", ronaTargetdestAlgoList });
                    else
                        clearCmbo(new List<object> { cmbAlgorithms });

                    List<RonaTargetdestTifs> ronaTargetdestTifsList = ICache.takeTifsByDestination(destShortName);
                    // Each time-in-force code of the destination is expanded into its key-value
                    // entries, and their display names fill the combo; btnPlaceOrder_Click maps
                    // the chosen display name back to Internalvalue.
                    tifsList = new List<RonaKeyvalue>();
                    foreach (var item in ronaTargetdestTifsList)
                    {
                        List<RonaKeyvalue> ronaKeyvalues = ICache.takeKV("TimeInForce", item.Timeinforce);
                        tifsList.AddRange(ronaKeyvalues);
                    }
                    if (tifsList.Count > 0)
                        refreshCmbo(new List<object> { cmbTimeInForce, "Itemdisplayname", tifsList });
                    else
                        clearCmbo(new List<object> { cmbTimeInForce });

                    folderList = ICache.takeKV("FOLDER", "");
                    if (folderList.Count > 0)
                        refreshCmbo(new List<object> { cmbFold, "Itemdisplayname", folderList });
                    else
                        clearCmbo(new List<object> { cmbFold });


                    // The internal side codes are stored under the keys "Buy" and "Sell";
                    // btnPlaceOrder_Click reads them with the indexer, so a matching SIDE entry
                    // must exist before an order is placed.
                    List<RonaKeyvalue> retur = ICache.takeKV("SIDE", "");
                    foreach (var item in retur)
                    {
                        if (item.Switchvalue.Equals("Buy")) kvParams["Buy"] = item.Internalvalue;
                        if (item.Switchvalue.Equals("Sell")) kvParams["Sell"] = item.Internalvalue;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.ToString());
                }
                finally
                {
                    setUIStatus(true);
                }

            });

        }

        /// <summary>
        /// An empty symbol only clears the currency label. Otherwise the handler stores the
        /// matching symbol entry, loads its dealing currency in the background and rebuilds the
        /// tenor list together with each tenor's value date.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty((sender as ComboBoxEdit).Text))
            {
                labDealingCCY.Text = "";
            }
            else
            {
                // Reset before the search so an earlier symbol is never reused; if nothing
                // matches, the key stays null and checkForm refuses both RFQ and place order.
                kvParams["SymbolDropObj"] = null;
                string symbol = (sender as ComboBoxEdit).Text;

                if (symbolList != null && symbolList.Count > 0)
                {
                    foreach (var item in symbolList)
                    {
                        if (item.SymbolShortName.Equals(symbol))
                        {
                            kvParams["SymbolDropObj"] = item;
                            break;
                        }
                    }
                }

                ThreadPool.QueueUserWorkItem(o =>
                {
                    // The first matching entry supplies the currency; with no match the label
                    // becomes empty, which checkForm treats as an error for RFQ.
                    var list = ICache.takeSymbolByDestSymbol(symbol);
                    string currency = "";
                    if (list.Count > 0)
                        currency = list[0].DealingCcy;
                    refreshLab(new List<object> { currency });


                });
                cmbTenor.Properties.Items.Clear();

                // Rebuilt for each symbol, because value dates depend on the currency pair.
                ValueDateDic.Clear();

                foreach (RonaKeyvalue item in listPeriod)
                {
                    // The TN, ON and SN periods are left out, so they never appear as tenors and
                    // never match a typed date.
                    if (item.Internalvalue == "TN" || item.Internalvalue == "ON" || item.Internalvalue == "SN")
                    {
                        continue;
                    }


                    // Each kept period is mapped to its value date in yyyy/MM/dd text, the form
                    // InputDate1_EditValueChanged compares against.
                    string valueDate = ValueDate(symbol, item.Internalvalue);
                    ValueDateDic[item.Internalvalue] = valueDate;

                    cmbTenor.Properties.Items.Add(item.Internalvalue);
                }
            }

        }

        /// <summary>
        /// Looks up the account on a pool thread and turns its SupportVenue text into grid rows; an
        /// account with no cache entry leaves the grid unchanged.
        /// </summary>
        private void cmbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {

            string account = (sender as ComboBoxEdit).Text;
            if (string.IsNullOrEmpty(account))
                return;


            ThreadPool.QueueUserWorkItem(o =>
            {
                var list = ICache.takeAccountByAccount(account);
                if (list.Count == 0) return;
                if (!ICache.chack($"takeVenues{account}"))
                {
                    // The account's SupportVenue text is stored in the cache under
                    // takeVenuesByAccount-{account}, and the next line reads it back from that
                    // key.
                    ICache.add($"takeVenuesByAccount-{account}", list[0].SupportVenue);
                }
                string venues = ICache.take($"takeVenuesByAccount-{account}") as string;

                if (!string.IsNullOrEmpty(venues))
                {
                    // Kept for btnRFQ_Click, which sends the whole comma-separated text as the
                    // request's Venues.
                    kvParams["Venues"] = venues;
                    // Text such as "A,B" gives two rows, A and B, each showing "N/A" for both
                    // prices until OnNewPrice fills them.
                    string[] venuesArray = venues.Split(',');

                    // The grid is bound to this very list, so OnNewPrice can change a row object
                    // in place and a refresh shows the new value.
                    GVDataSource = new List<QuoteToGV>();
                    foreach (var item in venuesArray)
                    {
                        QuoteToGV q = new QuoteToGV();
                        q.Ask = "N/A";
                        q.Bid = "N/A";
                        q.Venue = item;

                        // Rows are added to a fresh list for this account; clearAllValue also
                        // replaces the list on each destination change.
                        GVDataSource.Add(q);
                    }
                    //加载完Venues后，下拉框添加来源，并且刷新
                    refreshGridView(GVDataSource);
                }
            });

        }

        /// <summary>
        /// Delegate used to re-enter the combo helpers on the UI thread.
        /// </summary>
        delegate void Simple(List<object> ls);
        /// <summary>
        /// Expects the combo as the first element and removes its items without touching the text;
        /// any exception is logged.
        /// </summary>
        private void clearCmbo(List<object> ls)
        {
            try
            {
                if (this.InvokeRequired)//等待异步
                {
                    this.Invoke(new Simple(clearCmbo), new object[] { ls }); //通过代理调用刷新方法
                }
                else
                {
                    ComboBoxEdit comboBoxEdit = (ComboBoxEdit)ls[0];
                    comboBoxEdit.Properties.Items.Clear();
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.ToString());
            }
        }

        /// <summary>
        /// The list holds the combo, the name of a string property and an enumerable of items. Each
        /// item's property is read by reflection and added as text, and the item equal to
        /// kvParams["{combo name}-Memery"] is selected, else the first. With items X, Y, Z and a
        /// remembered "Y", rivi ends at 1; when several items match, the last one wins.
        /// </summary>
        private void refreshCmbo(List<object> ls)
        {
            try
            {
                if (this.InvokeRequired)//等待异步
                {
                    this.Invoke(new Simple(refreshCmbo), new object[] { ls }); //通过代理调用刷新方法
                }
                else
                {
                    ComboBoxEdit comboBoxEdit = (ComboBoxEdit)ls[0];
                    comboBoxEdit.Properties.Items.Clear();
                    comboBoxEdit.Text = "";
                    System.Collections.IEnumerable enumerable = ls[2] as System.Collections.IEnumerable;
                    int rivi = 0;
                    int k = 0;
                    foreach (var item in enumerable)
                    {
                        Type cs = item.GetType();
                        object property = cs.GetProperty(ls[1] as string).GetValue(item, null);
                        comboBoxEdit.Properties.Items.Add(property as string);

                        // The dictionary indexer throws for a missing key, so every combo passed
                        // here needs its -Memery entry; OrderForm_Load sets it for the six combos
                        // that use this method.
                        if (kvParams[$"{comboBoxEdit.Name}-Memery"] as string == (property as string))
                            rivi = k;

                        k++;
                    }
                    // Setting SelectedIndex raises the combo's SelectedIndexChanged handler, which
                    // is how restoring one value cascades into loading the next list.
                    comboBoxEdit.SelectedIndex = rivi;

                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }


        delegate void delegateLab(List<object> sym);
        /// <summary>
        /// Writes the first element, the currency text, into labDealingCCY on the UI thread.
        /// </summary>
        private void refreshLab(List<object> sym)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateLab(refreshLab), new object[] { sym }); //通过代理调用刷新方法
            }
            else
            {
                labDealingCCY.Text = sym[0] as string;

            }

        }

        /// <summary>
        /// Shows the order result text in row 14 of the main layout. The form grows by 38 pixels
        /// only when that row is still collapsed at height 0, so later messages reuse the row
        /// without growing the form again.
        /// </summary>
        private void refreshResMsg(List<object> sym)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateLab(refreshResMsg), new object[] { sym }); //通过代理调用刷新方法
            }
            else
            {
                try
                {
                    labResMsg.Text = sym[0] as string;
                    if (tableLayoutPanel1.RowStyles[14].Height == 0)
                    {
                        this.Height += 38;
                    }
                    tableLayoutPanel1.RowStyles[14].Height = 38f;
                }
                catch (Exception ss)
                {
                    MessageBox.Show(ss.ToString());
                }
            }

        }

        delegate void delegateGridView(List<QuoteToGV> listData);
        /// <summary>
        /// On the first call the grid columns are built from descriptions of name, field name,
        /// visibility and caption; later calls only rebind the list and refit the widths.
        /// </summary>
        private void refreshGridView(List<QuoteToGV> listData)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateGridView(refreshGridView), new object[] { listData }); //通过代理调用刷新方法
            }
            else
            {
                if (gridView1.Columns.Count == 0)
                {
                    try
                    {
                        #region 不需要手工刷新
                        List<List<object>> lst = new List<List<object>>();
                        lst.Add(new List<object> { "Venue", "Venue", "true", "交易对手" });
                        // The two price columns cross names and fields: the column named Ask shows
                        // the Bid field and the column named Bid shows the Ask field.
                        lst.Add(new List<object> { "Ask", "Bid", "true", "卖价" });
                        lst.Add(new List<object> { "Bid", "Ask", "true", "买价" });
                        lst.Add(new List<object> { "Time", "Time", "true", "时间" });
                        lst.Add(new List<object> { "Describe", "Describe", "true", " " });
                        // The request and entry ids stay hidden but stay in the rows, where
                        // btnPlaceOrder_Click reads them to tie the order to its quote.
                        lst.Add(new List<object> { "MDReqID", "MDReqID", "false", "MDReqID" });
                        lst.Add(new List<object> { "MDEntryID", "MDEntryID", "false", "MDEntryID" });
                        //显示的列，要按few的先后顺序开始add。
                        foreach (var item in lst)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                            gridColumn.Name = item[0] as string;
                            gridColumn.FieldName = item[1] as string;
                            gridColumn.Visible = ((item[2] as string).Equals("true") ? true : false);
                            gridColumn.Caption = item[3] as string;
                            gridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                            gridColumn.OptionsFilter.AllowFilter = false;

                            gridView1.Columns.Add(gridColumn);
                        }
                        // Runs once the columns exist, because changeGridViewBG returns early on a
                        // grid with no columns.
                        changeGridViewBG();
                        #endregion
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.ToString());
                    }
                }
                gridControl1.DataSource = listData;
                gridControl1.RefreshDataSource();
                gridView1.BestFitColumns();

            }
        }

        delegate void delegateGridView2(List<int> row);
        /// <summary>
        /// Called for each updated price row; it refits the columns and copies the focused row's
        /// price into the price box, unless GridViewReadOnly is "true". The key missing or null, or
        /// the value "false", all let the update through.
        /// </summary>
        private void refreshGridView(List<int> row)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateGridView2(refreshGridView), new object[] { row }); //通过代理调用刷新方法
            }
            else
            {
                if (!(kvParams.ContainsKey("GridViewReadOnly") && kvParams["GridViewReadOnly"] != null) || (kvParams["GridViewReadOnly"] as string).Equals("false"))
                {
                    gridView1.BestFitColumns();
                    realtimeQuoteToText();
                }
            }
        }

        /// <summary>
        /// Turns a strategy execution report into a message and a form state. REJECTED and CANCELED
        /// unlock the form and resume price copying; FILLED turns the place-order button into a
        /// details button, locks the form, stops the countdown and freezes prices. Any other status
        /// shows the report's own text.
        /// </summary>
        public void OnStrategyOrder(ExecutionReport executionReport)
        {
            string s = Galvefen.Foundation.Message.MsgHelper.Serializer(executionReport);
            Console.WriteLine(s);
            string s1 = "";
            try
            {
                // A null report, or a form that is disposed or has no handle yet, is ignored,
                // since the form could not be updated then.
                if (executionReport == null || this.IsDisposed || !this.IsHandleCreated)
                    return;

                if (executionReport.OrdStatus == MessageDictionary.FieldsEnum.OrdStatus.REJECTED)
                {
                    s1 = string.Format("下单拒绝！（{0}）", executionReport.Text);
                }
                else if (executionReport.OrdStatus == MessageDictionary.FieldsEnum.OrdStatus.CANCELED)
                {
                    s1 = "下单取消！";
                    if (!string.IsNullOrEmpty(executionReport.Text))
                    {
                        s1 += string.Format(" ({0})", executionReport.Text);
                    }

                    // CumQty is parsed only when the serialized report contains that field. A
                    // cancel with CumQty "0" keeps the cancel message; a cancel with CumQty "500"
                    // and LeavesQty "500" reports a partial fill of 500 with 500 cancelled.
                    if (s.Contains("CumQty"))
                        if (!(double.Parse(executionReport.CumQty) == 0.0))
                            s1 = $"下单成功！已成交（{executionReport.CumQty}）交易量，取消（{executionReport.LeavesQty}）交易量 \n（{executionReport.Text}）";
                }
                else if (executionReport.OrdStatus == MessageDictionary.FieldsEnum.OrdStatus.FILLED)
                {
                    s1 = "下单成功！";
                }
                else
                {
                    s1 = executionReport.Text;
                }

                if (executionReport.OrdStatus == MessageDictionary.FieldsEnum.OrdStatus.CANCELED || executionReport.OrdStatus == MessageDictionary.FieldsEnum.OrdStatus.REJECTED)
                {
                    setFormEnabled();
                    kvParams["GridViewReadOnly"] = "false";
                } else if (executionReport.OrdStatus == MessageDictionary.FieldsEnum.OrdStatus.FILLED)
                {
                    PlaceOrder2Detail();
                    setFormReadOnly();


                    IsRFQBtn = false;

                    // Once set it is never cleared in this form, so OnNewPrice and
                    // realtimeQuoteToText ignore every later quote.
                    isOrderSuccess = true;
                    vaildTimer();
                    kvParams["GridViewReadOnly"] = "true";


                }

                // A blank message ends handling here, so the report is neither stored nor shown
                // and the detail button stays as it was.
                if (s1.Trim().Length == 0)
                    return;

                this.executionReport = executionReport;
                // Marks the order as finished so btnCancel_Click closes without asking for
                // confirmation.
                kvParams["PlaceOrderOK"] = "true";
                btnDetail.Enabled = true;

                refreshResMsg(new List<object> { s1 });

            }
            catch (Exception e)
            {
                LogHelper.Error(e.ToString());
            }
        }



        public void OnVenueOrder(ExecutionReport executionReport)
        {
            Console.WriteLine($"OnVenueOrder ClOrdID:{executionReport.ClOrdID},OrderID:{executionReport.OrderID},ordStatus:{executionReport.OrdStatus}");
        }
        public void OnExecOrder(ExecutionReport executionReport)
        {
            Console.WriteLine($"OnExecOrder ClOrdID:{executionReport.ClOrdID},OrderID:{executionReport.OrderID},ordStatus:{executionReport.OrdStatus}");
        }
        public void OnMrtData(MarketDataSnapshotFullRefresh marketData)
        {

        }

        /// <summary>
        /// Takes the bid list when Buy is checked and the ask list otherwise, and for each entry
        /// finds the grid row of the same venue; venues with no row are skipped. The checked side's
        /// price is written, and the other side is filled from the same venue's entry in the other
        /// list. With Buy checked, bid A at 1.1 and ask A at 1.2, row A ends with Bid "1.1" and Ask
        /// "1.2".
        /// </summary>
        public void OnNewPrice(NewPrice newPrice)
        {
            if (this.IsDisposed || isOrderSuccess)
                return;

            List<PriceValue> listPrice = newPrice.Bids;
            if (!rdoBuy.Checked)
            {
                listPrice = newPrice.Asks;
            }

            foreach (var item in listPrice)
            {
                string venue = item.Venue;
                int row = 0;
                QuoteToGV quoteToGV = null;
                for (int i = 0; i < GVDataSource.Count; i++)
                {
                    if (GVDataSource[i].Venue.Equals(venue))
                    {
                        quoteToGV = GVDataSource[i];
                        row = gridView1.GetRowHandle(i);
                        break;
                    }
                }
                if (quoteToGV == null)
                    continue;

                if (rdoBuy.Checked)
                {
                    quoteToGV.Bid = item.Price.ToString();
                    PriceValue tempPriceValueAsk = newPrice.Asks.Find(o => o.Venue == venue);
                    if (tempPriceValueAsk != null)
                    {
                        quoteToGV.Ask = tempPriceValueAsk.Price.ToString();
                    }
                }
                else
                {
                    quoteToGV.Ask = item.Price.ToString();
                    PriceValue tempPriceValueBid = newPrice.Bids.Find(o => o.Venue == venue);
                    if (tempPriceValueBid != null)
                    {
                        quoteToGV.Bid = tempPriceValueBid.Price.ToString();
                    }
                }


                // The ids, time, validity and description come from the checked side's entry, so
                // they always describe the quote an order on that side would use.
                quoteToGV.MDReqID = item.MDReqId;
                quoteToGV.MDEntryID = item.MDentryID;
                quoteToGV.Time = item.Time;
                quoteToGV.IsVaild = item.IsVaild;
                quoteToGV.Describe = item.Text;


                refreshGridView(new List<int> { row });
            }
        }

        /// <summary>
        /// Becomes true on a FILLED report and is never cleared in this form.
        /// </summary>
        bool isOrderSuccess = false;
        /// <summary>
        /// Copied from the focused row by realtimeQuoteToText; place order is refused while it is
        /// false, and gridView_Click shows a price of zero.
        /// </summary>
        bool IsVaild = false;
        /// <summary>
        /// Validates the inputs, requires the last copied quote to be valid and then fills the
        /// NewOrderSingle from the controls. Exceptions, for example from parsing the volume or the
        /// date, are logged and the order is not sent.
        /// </summary>
        private void btnPlaceOrder_Click(object sender, EventArgs e)
        {
            try
            {
                if (!checkForm("PlaceOrder"))
                {
                    return;
                }

                if (!IsVaild)
                {
                    errDealtPrice.SetError(txtDealtPrice, "当前价格无效，无法下单");
                    return;
                }

                if (order == null)
                    order = new NewOrderSingle();

                order.TradeDate = DateTime.Now.ToString("yyyyMMdd");

                order.AlgoName = cmbAlgorithms.Text;
                order.VenueTypeGW = cmbDestination.Text; // 对应RonaTargetDestination.ShortName
                order.Venues = cmbVenue.Text;
                // Only the exact tenor "SPOT" is sent as SPOT; every other tenor, including
                // "Broken", is sent as FORWARD.
                order.SecurityDesc = (cmbTenor.Text == "SPOT") ? "SPOT" : "FORWARD";
                order.Account = cmbAccount.Text;
                order.Symbol = cmbSymbol.Text;
                order.Side = rdoSell.Checked ? kvParams["Sell"] as string : kvParams["Buy"] as string; //买卖方向值
                order.Price = txtDealtPrice.Text;
                // Always "2", which btnDetail_Click shows as LIMIT.
                order.OrdType = "2";
                // The quantity is the number of lots times the symbol's ContractSize after
                // removing spaces, so a ContractSize of 1000 and a volume of "5" give "5000".
                // checkForm has already made sure the symbol entry is present.
                order.OrderQty = ( (kvParams["SymbolDropObj"] as RonaTargetdestSymbol).ContractSize * decimal.Parse(txtVolume.Text.Replace(" ", "").Trim())).ToString(); //币种是应该是基础币种
                string timeInForceValue = "";
                // The display name is mapped back to its internal value; when no entry matches, an
                // empty string is sent.
                foreach (var item in tifsList)
                {
                    if (item.Itemdisplayname.Equals(cmbTimeInForce.Text))
                    {
                        timeInForceValue = item.Internalvalue;
                        break;
                    }
                }
                order.TimeInForce = timeInForceValue;
                string folderValue = "";
                foreach (var item in folderList)
                {
                    if (item.Itemdisplayname.Equals(cmbFold.Text))
                    {
                        folderValue = item.Internalvalue;
                        break;
                    }
                }
                order.Folder = folderValue;
                order.OrderOwner = LocalEnv.UserInfo.UserName;
                order.DealSource = "M";
                order.MaxOffset = "0";
                // The date text is split on '/', and the month and day get a leading zero when
                // they have a single digit, so the parts Y, 3 and 7 become Y0307 in yyyyMMdd form.
                // Text with fewer than three parts throws and is logged.
                string[] dateDetail = InputDate1.Text.Split('/');
                string back = dateDetail[0];
                if (dateDetail[1].Length == 1)
                    back = back + "0" + dateDetail[1];
                else
                    back = back + dateDetail[1];
                if (dateDetail[2].Length == 1)
                    back = back + "0" + dateDetail[2];
                else
                    back = back + dateDetail[2];
                order.FutSettDate = back;
                order.Currency = labDealingCCY.Text;

                // Copies the request and entry ids of the chosen venue's row so the order refers
                // to the quote it was priced from; if several rows share the venue, the last one
                // wins.
                foreach (var item in GVDataSource)
                {
                    if (item.Venue == cmbVenue.Text)
                    {
                        order.MDEntryID = item.MDEntryID;
                        order.MDReqID = item.MDReqID;
                    }
                }

                string s = MsgHelper.Serializer(order);
                Console.WriteLine(s);
                // Freezes price copying while the order is pending, and makes btnCancel_Click ask
                // before closing.
                kvParams["GridViewReadOnly"] = "true";

                kvParams["PlaceOrderOK"] = "false";
                IRNHandler.Open(this);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Holds only the current request, because btnRFQ_Click clears the list before adding it.
        /// </summary>
        public List<MarketDataRequest> MarketDataRequest { get { return marketDataReques; } }

        /// <summary>
        /// True means the next click starts a subscription and false means it stops one; the timer
        /// and row styling also change it.
        /// </summary>
        bool IsRFQBtn = true;
        /// <summary>
        /// Also called by timer1_Tick with null arguments to stop an expired request. A new request
        /// is built only when starting; stopping reuses mdr with the cancelling subscription type.
        /// The RFQ call runs synchronously with the button disabled, and the start and stop state
        /// is switched only after a successful result.
        /// </summary>
        private void btnRFQ_Click(object sender, EventArgs e)
        {
            if (!checkForm("RFQ"))
            {
                return;
            }

            try
            {
                if (IsRFQBtn)
                {
                    mdr = new MarketDataRequest();
                    mdr.QuoteReqID = null;
                    mdr.SubscriptionRequestType = MessageDictionary.FieldsEnum.SubscriptionRequestType.SNAPSHOT_PLUS_UPDATES;
                }
                else
                {
                    mdr.SubscriptionRequestType = MessageDictionary.FieldsEnum.SubscriptionRequestType.DISABLE_PREVIOUS_SNAPSHOT_PLUS_UPDATE_REQUEST;
                }

                mdr.VenueTypeGW = cmbDestination.Text; // DestinationType 暂时不传
                mdr.Account = cmbAccount.Text;
                mdr.Symbol = cmbSymbol.Text;
                mdr.SecurityDesc = (cmbTenor.Text == "SPOT") ? "SPOT" : "FORWARD";
                mdr.Venues = kvParams["Venues"] as string;
                mdr.Currency = labDealingCCY.Text;
                string[] dateDetail = InputDate1.Text.Split('/');
                string back = dateDetail[0];
                if (dateDetail[1].Length == 1)
                    back = back + "0" + dateDetail[1];
                else
                    back = back + dateDetail[1];
                if (dateDetail[2].Length == 1)
                    back = back + "0" + dateDetail[2];
                else
                    back = back + dateDetail[2];
                mdr.FutSettDate = back;
                // Uses the same lots-times-ContractSize rule as the order, so the quoted quantity
                // matches the quantity later ordered.
                mdr.OrderQty = (( kvParams["SymbolDropObj"] as RonaTargetdestSymbol).ContractSize * decimal.Parse(txtVolume.Text.Replace(" ", "").Trim())).ToString();

                string s = MsgHelper.Serializer(mdr);
                Console.WriteLine(s);

                btnRFQ.Enabled = false;

                marketDataReques.Clear();
                marketDataReques.Add(mdr);

                PResult result = IRNHandler.RFQ(this);
                btnRFQ.Enabled = true;
                // On failure the state is left as it was, so the same click can be retried.
                if (!result.IsSuccess)
                {
                    MsgBox.InfoMsgBox(result.Code, new String[] { result.Msg, result.Msg });
                }
                else
                {

                    // A started RFQ locks the inputs that define the quote, starts the countdown
                    // and enables place order. A stopped RFQ unlocks them, stops the timer and
                    // disables place order, which also shows the expired-price error.
                    if (IsRFQBtn)
                    {
                        RFQReadOnly();
                        IsRFQBtn = false;
                        resrtInterval();
                        IsPlaceOrderBtnEnable(true);
                        btnRFQ.Text = "停止";

                    }
                    else
                    {
                        RFQEnable();
                        IsRFQBtn = true;
                        vaildTimer();
                        IsPlaceOrderBtnEnable(false);
                        btnPlaceOrder.Enabled = false;

                        btnRFQ.Text = "询价";

                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
        }
        /// <summary>
        /// Copies the focused row's price into the price box, using the Ask field when Sell is
        /// checked and the Bid field otherwise, or 0 for an invalid row. An "N/A" price leaves the
        /// box as it was. It also copies the row's validity into IsVaild, which place order checks.
        /// </summary>
        private void realtimeQuoteToText()
        {
            if (isOrderSuccess)
                return;


            DevExpress.XtraGrid.Views.Base.ColumnView currentView = (DevExpress.XtraGrid.Views.Base.ColumnView)((DevExpress.XtraGrid.GridControl)this.gridControl1).FocusedView;
            // 获取选中行的索引
            int currentRowHandle = currentView.FocusedRowHandle;
            if (currentRowHandle < 0 || isOrderSuccess )
                return;
            // The focused row handle is turned into a list index, because GVDataSource is indexed
            // by position in the data source.
            int currentRowIndex = this.gridView1.GetDataSourceRowIndex(currentRowHandle);

            string price = "";
            if (GVDataSource != null && !GVDataSource[currentRowIndex].IsVaild)
            {
                price = "0";
            }
            else
            {
                if (rdoSell.Checked)
                    price = GVDataSource[currentRowIndex].Ask;
                else
                    price = GVDataSource[currentRowIndex].Bid;
            }
            IsVaild = GVDataSource[currentRowIndex].IsVaild;
            if (price != "N/A")
                txtDealtPrice.Value = decimal.Parse(price);
        }
        /// <summary>
        /// Clicking a row copies its price into the price box and makes its venue the only item of
        /// the venue combo, the only place in this form where cmbVenue gets a value.
        /// </summary>
        private void gridView_Click(object sender, EventArgs e)
        {
            //获取选中行
            DevExpress.XtraGrid.Views.Base.ColumnView currentView = (DevExpress.XtraGrid.Views.Base.ColumnView)((DevExpress.XtraGrid.GridControl)this.gridControl1).FocusedView;
            // 获取选中行的索引
            int currentRowHandle = currentView.FocusedRowHandle;
            if (currentRowHandle < 0)
                return;
            //赋值给 “开仓价”
            string field = rdoSell.Checked ? "Ask" : "Bid";
            string price = currentView.GetRowCellValue(currentRowHandle, field).ToString();
            // IsVaild here is the flag last set by realtimeQuoteToText, not a value read from the
            // clicked row.
            if (price == "N/A"|| !IsVaild)
                txtDealtPrice.Value = 0.0m;
            else
                txtDealtPrice.Value = decimal.Parse(price);

            // 获取选中行的数据
            string venue = currentView.GetRowCellValue(currentRowHandle, "Venue").ToString();

            cmbVenue.Properties.Items.Clear();
            cmbVenue.Properties.Items.Add(venue);
            cmbVenue.SelectedIndex = 0;
        }

        /// <summary>
        /// Asks for confirmation only while an order is pending, that is while PlaceOrderOK is
        /// "false"; otherwise it closes at once.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (kvParams.ContainsKey("PlaceOrderOK") && (kvParams["PlaceOrderOK"] as string).Equals("false"))
            {
                DialogResult dialogResult = DialogResult.None;
                dialogResult = MsgBox.InfoMsgBox("提示", new String[] { @"下单正在处理中确认要退出么？", "下单正在处理中确认要退出么？" }, MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                    this.Close();
            }
            else
            {
                this.Close();
            }

        }

        /// <summary>
        /// Returns an empty FormMemry when no store is set, nothing was saved or reading fails, so
        /// callers never get null.
        /// </summary>
        private FormMemry getDataMemery()
        {
            FormMemry f = new FormMemry();
            try
            {

                if (IDataMemory != null)
                {
                    string str = IDataMemory.GetData(memoryKey + LocalEnv.UserInfo.UserName, "", LocalEnv.UserInfo.UserName);
                    if (!string.IsNullOrEmpty(str))
                        f = MsgHelper.Deserialize<FormMemry>(str); ;
                }

            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
            return f;
        }

        public void setDataMemery(string val)
        {
            try
            {
                if (IDataMemory != null)
                    IDataMemory.SetData(memoryKey + LocalEnv.UserInfo.UserName, val, "", LocalEnv.UserInfo.UserName);
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
            }
        }
        /// <summary>
        /// Saves every input except the venue and the price, which come from live quotes;
        /// OrderForm_Load restores them on the next open.
        /// </summary>
        private void OrderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormMemry f = new FormMemry();
            f.CmbDestination = cmbDestination.Text;
            f.CmbAccount = cmbAccount.Text;
            f.CmbFold = cmbFold.Text;
            f.CmbSymbol = cmbSymbol.Text;
            f.TxtVolume = txtVolume.Text;
            f.CmbSettledate = InputDate1.Text;
            f.Side = rdoSell.Checked ? "Sell" : "Buy";
            f.CmbAlgorithms = cmbAlgorithms.Text;
            f.CmbTimeInForce = cmbTimeInForce.Text;
            f.Tenor = cmbTenor.Text;


            setDataMemery(MsgHelper.Serializer(f));
        }


        List<RonaKeyvalue> listPeriod;

        /// <summary>
        /// Selects the first item equal to the given text; an empty text or a text with no match
        /// leaves the selection unchanged.
        /// </summary>
        private void memrySelect(ComboBoxEdit comboBox, string display)
        {
            if (comboBox.Properties.Items.Count > 0)
            {

                System.Collections.IEnumerator t = comboBox.Properties.Items.GetEnumerator();

                int i = 0;
                while (t.MoveNext())
                {
                    string s = t.Current as string;

                    if (!string.IsNullOrEmpty(display))
                    {
                        if (s.Equals(display))
                        {
                            comboBox.SelectedIndex = i;
                            break;
                        }
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// The remembered values are put into kvParams before any list loads so refreshCmbo can
        /// reselect them. listPeriod must be loaded before a symbol handler builds tenors, and the
        /// date editor must exist before initData writes into it. The theme subscription made here
        /// is removed in Dispose.
        /// </summary>
        private void OrderForm_Load(object sender, EventArgs e)
        {
            try
            {
                ICache.clear();

                FormMemry f = getDataMemery();
                kvParams[$"{cmbDestination.Name}-Memery"] = f.CmbDestination;
                kvParams[$"{cmbAccount.Name}-Memery"] = f.CmbAccount;
                kvParams[$"{cmbFold.Name}-Memery"] = f.CmbFold;
                kvParams[$"{cmbSymbol.Name}-Memery"] = f.CmbSymbol;
                kvParams[$"{cmbAlgorithms.Name}-Memery"] = f.CmbAlgorithms;
                kvParams[$"{cmbTimeInForce.Name}-Memery"] = f.CmbTimeInForce;

                loadData();
                InitializeForm();
                InputDate();
                initData(f);


                ThemeAndMainColor.ThemeChanged += new EventHandler<StyleEventArgs>(ThemeAndMainColor_ThemeChanged);
                OrderFormThemeAndMainColor();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
        }


        private void loadData()
        {
            // The PERIOD entries are the tenors offered for every symbol.
            listPeriod = ICache.takeKV("PERIOD", "");
        }

        /// <summary>
        /// Restores the tenor with its change handler detached, so the tenor's value date does not
        /// overwrite the remembered settle date set right after. setMemory_Tenor stays true while
        /// that date is written, so a date matching no tenor does not replace the restored tenor
        /// with "Broken". Checking a side raises rdoSell_CheckedChanged.
        /// </summary>
        private void initData(FormMemry memry)
        {
            if (!string.IsNullOrEmpty(memry.Tenor) && memry.Tenor.Length > 0)
            {
                foreach (RonaKeyvalue item in listPeriod)
                {
                    if (item.Internalvalue == memry.Tenor)
                    {
                        cmbTenor.SelectedIndexChanged -= new System.EventHandler(cmbTenor_SelectedIndexChanged);
                        cmbTenor.Text = memry.Tenor;
                        cmbTenor.SelectedIndexChanged += new System.EventHandler(cmbTenor_SelectedIndexChanged);
                        break;
                    }
                }
            }
            txtVolume.EditValue = memry.TxtVolume;
            InputDate1.Text = memry.CmbSettledate;
            setMemory_Tenor = false;
            if (memry.Side == "Sell")
                rdoSell.Checked = true;
            else
                rdoBuy.Checked = true;
        }

        /// <summary>
        /// Built in code by InputDate and placed in the middle cell of the tenor row, between the
        /// tenor combo and the day-count label.
        /// </summary>
        MdtInputDateEx InputDate1 = new MdtInputDateEx();
        private void InputDate()
        {

            InputDate1.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Right));
            InputDate1.Location = new System.Drawing.Point(3, 3);
            InputDate1.Name = "InputDate1";
            InputDate1.Properties.Appearance.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            InputDate1.Properties.Appearance.Options.UseFont = true;
            InputDate1.Properties.Appearance.Options.UseTextOptions = true;
            InputDate1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            InputDate1.Properties.AppearanceFocused.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            InputDate1.Properties.AppearanceFocused.Options.UseFont = true;
            InputDate1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            InputDate1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            InputDate1.Properties.AutoHeight = false;
            InputDate1.Properties.CharacterCasing = ((CharacterCasing)(CharacterCasing.Upper));
            InputDate1.Size = new System.Drawing.Size(129, 24);
            InputDate1.TabIndex = 21;


            InputDate1.EditValueChanged += new EventHandler(InputDate1_EditValueChanged);


            tableLayoutPanel6.Controls.Add(InputDate1, 1, 0);
        }
        /// <summary>
        /// String-keyed state shared by the handlers: remembered combo values, the chosen symbol
        /// entry, venues, side codes and the GridViewReadOnly and PlaceOrderOK flags. Reading it
        /// with the indexer throws for a missing key.
        /// </summary>
        Dictionary<string, object> kvParams = new Dictionary<string, object>();

        /// <summary>
        /// Passes today's server date as an integer yyyyMMdd, together with the pair and period, to
        /// the calendar, and formats the result as yyyy/MM/dd with invariant culture so it compares
        /// equal to the date editor's text.
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string strValueDate = "";
            string currentDate = "";
            currentDate = Brivalin.Common.DateTimeEx.ServerTime.ToString("yyyyMMdd");
            strValueDate = ICalender.AdvanceDateSimple(pair, int.Parse(currentDate), period, 1).ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo);


            return strValueDate;
        }

        #region 界面上控件的旧逻辑
        /// <summary>
        /// Used after a fill, so every input, the side buttons, grid row clicks and the RFQ button
        /// are locked and the filled order's details stay as shown.
        /// </summary>
        private void setFormReadOnly()
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action(setFormReadOnly));
            }
            else
            {
                cmbDestination.Properties.ReadOnly = true;
                cmbAccount.Properties.ReadOnly = true;
                cmbFold.Properties.ReadOnly = true;
                cmbSymbol.Properties.ReadOnly = true;
                txtVolume.Properties.ReadOnly = true;
                InputDate1.Properties.ReadOnly = true;
                rdoSell.Enabled = false;
                rdoBuy.Enabled = false;
                this.gridView1.Click -= new System.EventHandler(this.gridView_Click);
                txtDealtPrice.Properties.ReadOnly = true;
                cmbAlgorithms.Properties.ReadOnly = true;
                cmbVenue.Properties.ReadOnly = true;
                cmbTimeInForce.Properties.ReadOnly = true;
                btnRFQ.Enabled = false;
                cmbTenor.Properties.ReadOnly = true;

            }

        }
        /// <summary>
        /// Used after a reject or cancel so the user can edit and resubmit.
        /// </summary>
        private void setFormEnabled()
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action(setFormEnabled));
            }
            else
            {
                cmbDestination.Properties.ReadOnly = false;
                cmbAccount.Properties.ReadOnly = false;
                cmbFold.Properties.ReadOnly = false;
                cmbSymbol.Properties.ReadOnly = false;
                txtVolume.Properties.ReadOnly = false;
                InputDate1.Properties.ReadOnly = false;
                rdoSell.Enabled = true;
                rdoBuy.Enabled = true;
                txtDealtPrice.Properties.ReadOnly = false;
                cmbAlgorithms.Properties.ReadOnly = false;
                cmbVenue.Properties.ReadOnly = false;
                cmbTimeInForce.Properties.ReadOnly = false;
                cmbTenor.Properties.ReadOnly = false;
                btnRFQ.Enabled = true;

                this.Refresh();
            }
        }
        #endregion

        /// <summary>
        /// Clears every error marker, then runs all checks instead of stopping at the first
        /// failure, so every bad field is marked at once. RFQ also needs an account and a currency;
        /// place order also needs an algorithm, time in force, folder, a price other than zero and
        /// a venue.
        /// </summary>
        private bool checkForm(string signBtn)
        {
            bool flag = true;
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

            if (cmbDestination.Text.Trim().Length == 0)
            {
                errDestination.SetError(cmbDestination, "交易平台不可以为空");
                flag = false;
            }

            if (cmbSymbol.Text.Trim().Length == 0)
            {
                errSymbol.SetError(cmbSymbol, "交易产品不可以为空");
                flag = false;
            }

            if (txtVolume.Text.Trim().Length == 0 || txtVolume.Text.Trim().Equals("0"))
            {
                errVolume.SetError(txtVolume, "下单数量不可以为空或为零");
                flag = false;
            }
            else
            {
                if (!kvParams.ContainsKey("SymbolDropObj") || kvParams["SymbolDropObj"] == null)
                {
                    errVolume.SetError(txtVolume, "内部错误，RonaTargetdestSymbol不可为空");
                    flag = false;
                }
                else
                {
                    RonaTargetdestSymbol ss = kvParams["SymbolDropObj"] as RonaTargetdestSymbol;
                    decimal vol = decimal.Parse(txtVolume.Text.Replace(" ", "").Trim());
                    // The volume counts lots and must be a positive multiple of LotSize no larger
                    // than OrderVolLimit; a LotSize of 0 always fails. With LotSize 5 and a limit
                    // of 100, 12 and 105 fail while 5 and 100 pass.
                    if (ss.LotSize == 0 || vol % ss.LotSize != 0 || vol > ss.OrderVolLimit || vol < ss.LotSize)
                    {
                        string msg = string.Format($"下单数量不合法：1,下单数量能整除{ss.LotSize}\n2,下单数量不得大于{ss.OrderVolLimit}\n3,下单数量不得小于{ss.LotSize}");
                        errVolume.SetError(txtVolume, msg);
                        flag = false;
                    }
                }

            }

            if (InputDate1.Text.Trim().Length == 0)
            {
                errSettledate.SetError(InputDate1, "交割日期不可为空");
                flag = false;
            }
            else
            {
                string[] dateDetail = InputDate1.Text.Split('/');
                string back = dateDetail[0];
                if (dateDetail[1].Length == 1)
                    back = back + "0" + dateDetail[1];
                else
                    back = back + dateDetail[1];
                if (dateDetail[2].Length == 1)
                    back = back + "0" + dateDetail[2];
                else
                    back = back + dateDetail[2];

                // Both dates are compared as yyyyMMdd integers, so today passes and any earlier
                // date fails.
                if (int.Parse(back) < int.Parse(DateTime.Now.ToString("yyyyMMdd")))
                {
                    errSettledate.SetError(InputDate1, "交割日期不可以早于当前日期");
                    flag = false;
                }
            }

            if (signBtn.Equals("RFQ"))
            {
                if (cmbAccount.Text.Trim().Length == 0)
                {
                    errAccount.SetError(cmbAccount, "交易身份不可以为空");
                    flag = false;
                }

                if (labDealingCCY.Text.Trim().Length == 0)
                {
                    errSymbol.SetError(cmbSymbol, "内部错误，找不对对应交易货币");
                    flag = false;
                }

            } else if (signBtn.Equals("PlaceOrder"))
            {
                if (cmbAlgorithms.Text.Trim().Length == 0)
                {
                    errAlgorithms.SetError(cmbAlgorithms, "交易策略不可以为空");
                    flag = false;
                }

                if (cmbTimeInForce.Text.Trim().Length == 0)
                {
                    errTimeInForce.SetError(cmbTimeInForce, "有效时间不可以为空");
                    flag = false;
                }

                if (cmbFold.Text.Trim().Length == 0)
                {
                    errFold.SetError(cmbFold, "业务单元不可以为空");
                    flag = false;
                }
                if (txtDealtPrice.Text.Trim().Length == 0|| txtDealtPrice.Text.Trim().Equals("0"))
                {
                    errDealtPrice.SetError(txtDealtPrice, "期望成交价，不可以为空或者为零");
                    flag = false;
                }
                if (cmbVenue.Text.Trim().Length == 0)
                {
                    errVenue.SetError(cmbVenue, "交易对手不可以为空");
                    flag = false;
                }
            }

            return flag;
        }

        /// <summary>
        /// Clears everything that depends on the destination; the tenor, date, volume and side are
        /// kept.
        /// </summary>
        private void clearAllValue()
        {
            GVDataSource = new List<QuoteToGV>();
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
        /// Invalid quotes are drawn bold italic. When every row is invalid and none still shows
        /// "N/A", the RFQ is treated as over: the state returns to start, the inputs unlock and the
        /// countdown stops. The Describe column shows only while some row has a description.
        /// </summary>
        private void gridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
            int rowHandle = e.RowHandle;
            int rowIndex = gridView1.GetDataSourceRowIndex(rowHandle);
            if (rowIndex >= 0 && rowIndex < GVDataSource.Count)
            {
                QuoteToGV q2r = GVDataSource[rowIndex];
                if (!q2r.IsVaild)
                {
                    e.Appearance.Font = new Font("Tahoma", 9, FontStyle.Bold | FontStyle.Italic);
                    bool hasNotBollAll = true;
                    foreach (var item in GVDataSource)
                    {
                        // Rows A and B both invalid with prices end the RFQ; a row C still at
                        // "N/A" means it has not quoted yet, so the RFQ stays open.
                        if (item.IsVaild || item.Ask == "N/A")
                        {
                            hasNotBollAll = false;
                            break;
                        }
                    }
                    if (hasNotBollAll)
                    {
                        IsRFQBtn = true;
                        RFQEnable();
                        vaildTimer();
                        btnRFQ.Text = "询价";
                    }

                }
                else
                {

                    e.Appearance.Font = new Font("Tahoma", 9, FontStyle.Regular);
                }

                bool hasDescrible = false;
                foreach (var item in GVDataSource)
                    if (!string.IsNullOrEmpty(item.Describe))
                    {
                        hasDescrible = true;
                        break;
                    }

                if (hasDescrible)
                    gridView1.Columns["Describe"].Visible = true;
                else
                    gridView1.Columns["Describe"].Visible = false;
            }

        }

        /// <summary>
        /// Switching side copies the other side's price and moves the highlight to the matching
        /// column.
        /// </summary>
        private void rdoSell_CheckedChanged(object sender, EventArgs e)
        {
            realtimeQuoteToText();
            changeGridViewBG();
        }
        /// <summary>
        /// Looks up the venue orders of the last stored report and, when there are any, opens a
        /// detail window owned by this form with maps from internal codes to display names.
        /// </summary>
        private void btnDetail_Click(object sender, EventArgs e)
        {
            if (executionReport == null)
                return;
            string ClOrdID = executionReport.ClOrdID;
            string OrderID = executionReport.OrderID;

            var s = ICache.takeRonaVenueorder(ClOrdID, OrderID);
            if (s.Count == 0)
                return;

            BidirectionalMapping<string, string> SideMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> StateMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> TypeMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> SourceMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> folderMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> ExecTypeMap = new BidirectionalMapping<string, string>();

            if (folderList == null)
                folderList = ICache.takeKV("FOLDER", "");
            if (folderList.Count > 0)
            {
                foreach (var item in folderList)
                {
                    folderMap.Add(item.Internalvalue, item.Itemdisplayname);
                }
            }


            List<RonaKeyvalue> retur = ICache.takeKV("SIDE", "");
            if (retur.Count > 0)
            {
                foreach (var item in retur)
                {
                    SideMap.Add(item.Internalvalue, item.Itemdisplayname);
                }
            }


            // These two codes are fixed here; "2" is the OrdType every order from this form
            // carries.
            TypeMap.Add("1", "MARKET");
            TypeMap.Add("2", "LIMIT");
            SourceMap.Add("A", "自动对冲");
            SourceMap.Add("M", "手工对冲");


            List<RonaKeyvalue> retur1 = ICache.takeKV("ORDERSTATUS", "");
            if (retur1.Count > 0)
            {
                foreach (var item in retur1)
                {
                    StateMap.Add(item.Internalvalue, item.Itemdisplayname);
                }
            }


            if (listExecType.Count > 0)
            {
                foreach (var item in listExecType)
                {
                    ExecTypeMap.Add(item.Internalvalue, item.Itemdisplayname);
                }
            }


            // Converted by serializing and deserializing, so the window always receives a
            // List<RonaVenueorder>.
            string xxx = Galvefen.Foundation.Message.MsgHelper.Serializer(s);
            List<RonaVenueorder> listVenue = Galvefen.Foundation.Message.MsgHelper.Deserialize<List<RonaVenueorder>>(xxx);

            VenueAndExcuteGUI venueAndExcuteGUI = new VenueAndExcuteGUI();
            venueAndExcuteGUI.VenueList = listVenue;
            venueAndExcuteGUI.strangeOrderId = OrderID;
            venueAndExcuteGUI.ICache = iCache ;

            venueAndExcuteGUI.folderMap = folderMap;
            venueAndExcuteGUI.SideMap =     SideMap;
            venueAndExcuteGUI.SourceMap =     SourceMap;
            venueAndExcuteGUI.TypeMap =     TypeMap;
            venueAndExcuteGUI.StateMap = StateMap;
            venueAndExcuteGUI.ExecTypeMap = ExecTypeMap;
            venueAndExcuteGUI.Show(this);
        }

        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            OrderFormThemeAndMainColor();
        }


        /// <summary>
        /// Centres every column and colours the price column of the checked side orange and the
        /// other in the theme's background; a grid with no columns is skipped.
        /// </summary>
        private void changeGridViewBG()
        {
            if (gridView1.Columns.Count == 0)
                return;

            //根据内容调节列宽度
            for (int i = 0; i < gridView1.Columns.Count; i++)
            {
                gridView1.Columns[i].BestFit();
                gridView1.Columns[i].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                gridView1.Columns[i].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }
            string back = "", front = "";
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    back = "#FF8040"; //设置选中的背景颜色
                    front = "#333333";//设置黑色背景颜色
                    break;
                case "white":
                    back = "#FF8040";
                    front = "#FFFFFF";
                    break;
            }
            if (rdoSell.Checked)
            {
                gridView1.Columns["Ask"].AppearanceCell.BackColor = System.Drawing.ColorTranslator.FromHtml(back);//设置选中的背景颜色
                gridView1.Columns["Bid"].AppearanceCell.BackColor = System.Drawing.ColorTranslator.FromHtml(front);//设置黑色背景颜色
            }
            else
            {
                gridView1.Columns["Bid"].AppearanceCell.BackColor = System.Drawing.ColorTranslator.FromHtml(back);
                gridView1.Columns["Ask"].AppearanceCell.BackColor = System.Drawing.ColorTranslator.FromHtml(front);
            }
        }

        /// <summary>
        /// Button colours are fixed; only the icon and the grid background follow the current
        /// theme, and this runs again on every theme change.
        /// </summary>
        private void OrderFormThemeAndMainColor()
        {
            btnRFQ.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF8040");
            btnPlaceOrder.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF8040");
            btnCancel.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#bbbbbb");
            changeGridViewBG();
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    this.Icon = Resources.placeorder_white;
                    break;
                case "white":
                    this.Icon = Resources.placeorder_black;
                    break;
            }
        }

        /// <summary>
        /// Text that does not parse is ignored, and a past date is replaced by today. The label
        /// shows the days from today and the weekday, for example "3 Days - Fri". The tenor is set
        /// to the period whose value date matches, else to "Broken" unless a restore is still
        /// running.
        /// </summary>
        private void InputDate1_EditValueChanged(object sender, EventArgs e)
        {
            DateTime result;
            if (!DateTime.TryParse(InputDate1.Text, out result))
            {
                return;
            }

            if (!checkInputDate())
            {
                InputDate1.Text = DateTime.Now.ToString("yyyy/MM/dd");
                result = DateTime.ParseExact(DateTime.Now.ToString("yyyy/MM/dd"), "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            }

            DateTime d2 = DateTime.ParseExact(DateTime.Now.ToString("yyyy/MM/dd"), "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            TimeSpan t = result.Subtract(d2);
            int day = t.Days;
            string week = "";
            switch (Convert.ToInt32(result.DayOfWeek))
            {
                case 1:
                    week = "Mon";
                    break;
                case 2:
                    week = "Tues";
                    break;
                case 3:
                    week = "Wed";
                    break;
                case 4:
                    week = "Thur";
                    break;
                case 5:
                    week = "Fri";
                    break;
                case 6:
                    week = "Sat";
                    break;
                case 0:
                    week = "Sun";
                    break;
                default:
                    break;
            }
            labDifferDays.Text = $"{day} Days - {week}";
            // Set while the tenor text is written so cmbTenor_SelectedIndexChanged does not write
            // a date back into the editor and loop.
            InputDate1Change = true;

            string dateStr = result.ToString("yyyy/MM/dd");

            if (ValueDateDic.ContainsValue(dateStr))
            {
                foreach (var item in ValueDateDic.Keys)
                {
                    if (ValueDateDic[item].Equals(dateStr))
                    {
                        cmbTenor.Text = item;
                    }
                }
            }
            else
            {
                if (!setMemory_Tenor)
                {
                    cmbTenor.Text = "Broken";
                }
            }
            InputDate1Change = false;
        }

        /// <summary>
        /// Maps each period to its yyyy/MM/dd value date; rebuilt on every symbol change.
        /// </summary>
        public Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();

        private bool InputDate1Change = false;

        /// <summary>
        /// True only until initData has restored the saved date, so that restore cannot turn the
        /// saved tenor into "Broken".
        /// </summary>
        private bool setMemory_Tenor = true;
        /// <summary>
        /// 检查当前输入的日期是否是早于当前日期
        /// </summary>
        /// <returns></returns>
        private bool checkInputDate()
        {
            DateTime result;
            if (!DateTime.TryParse(InputDate1.Text, out result))
                return false;
            else
            {
                DateTime d2 = DateTime.ParseExact(DateTime.Now.ToString("yyyy/MM/dd"), "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                if (DateTime.Compare(result, d2) == -1)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Writes the chosen tenor's value date into the editor unless the editor itself caused
        /// this change; "Broken" has no entry and leaves the date alone.
        /// </summary>
        private void cmbTenor_SelectedIndexChanged(object sender, EventArgs e)
        {
            string s = ((ComboBoxEdit)sender).Text;
            if (ValueDateDic.ContainsKey(s) && !InputDate1Change)
            {
                InputDate1.Text = ValueDateDic[s];
            }
        }

        /// <summary>
        /// The inverse of the place-order button's enabled state; true makes errDealtPriceMsg show
        /// the expired-price error.
        /// </summary>
        bool isPlaceOrderBtnEnable = false;


        /// <summary>
        /// Unlocks the fields RFQReadOnly locks, leaving the algorithm, venue and time-in-force
        /// fields as they are.
        /// </summary>
        private void RFQEnable()
        {
            if (this.InvokeRequired)
            {


                Invoke(new Action(setFormEnabled));
            }
            else
            {
                cmbTenor.Properties.ReadOnly = false;
                txtVolume.Properties.ReadOnly = false;
                cmbFold.Properties.ReadOnly = false;
                cmbDestination.Properties.ReadOnly = false;
                cmbAccount.Properties.ReadOnly = false;
                cmbSymbol.Properties.ReadOnly = false;
                InputDate1.Properties.ReadOnly = false;
            }

        }


        private void RFQReadOnly()
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action(setFormEnabled));
            }
            else
            {
                cmbTenor.Properties.ReadOnly = true;
                txtVolume.Properties.ReadOnly = true;
                cmbFold.Properties.ReadOnly = true;
                cmbDestination.Properties.ReadOnly = true;
                cmbAccount.Properties.ReadOnly = true;
                cmbSymbol.Properties.ReadOnly = true;
                InputDate1.Properties.ReadOnly = true;
            }
        }

        /// <summary>
        /// After a fill the place-order button is rewired to open the details and relabelled, so a
        /// second click cannot send the order again.
        /// </summary>
        private void PlaceOrder2Detail()
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action(PlaceOrder2Detail));
            }
            else
            {
                btnPlaceOrder.Click -= new System.EventHandler(this.btnPlaceOrder_Click);
                btnPlaceOrder.Click += new System.EventHandler(this.btnDetail_Click);
                btnPlaceOrder.Text = "交易详情";
                btnPlaceOrder.Enabled = true;
            }
        }
        /// <summary>
        /// Enabling the button clears the price error, and disabling it shows "price expired".
        /// </summary>
        private void IsPlaceOrderBtnEnable(bool sign)
        {
            if (this.InvokeRequired)
            {
                SimpleBool s = new SimpleBool(IsPlaceOrderBtnEnable);
                this.Invoke(s, new object[] { sign });
            }
            else
            {
                btnPlaceOrder.Enabled = sign;
                isPlaceOrderBtnEnable = !sign;
                errDealtPriceMsg();
            }
        }

        private void errDealtPriceMsg()
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action(errDealtPriceMsg));
            }
            else
            {
                if (isPlaceOrderBtnEnable)
                {
                    errDealtPrice.SetError(txtDealtPrice, "价格过期，请再次点击询价");
                }
                else
                {
                    errDealtPrice.ClearErrors();
                }
            }
        }

        /// <summary>
        /// The RFQ lifetime in seconds from the RFQ_TTL cache entry; -1 means none was loaded, and
        /// then the timer is neither started nor stopped.
        /// </summary>
        int RFQ_TTL = -1;

        /// <summary>
        /// Seconds left in the running RFQ, counted down by timer1_Tick.
        /// </summary>
        int current_RFQ_TTL = -1;

        /// <summary>
        /// Restarts the countdown from the full RFQ_TTL with one-second ticks.
        /// </summary>
        private void resrtInterval()
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action(resrtInterval));
            }
            else
            {
                if (RFQ_TTL != -1)
                {
                    timer1.Interval = 1000;//1000ms=1s
                    current_RFQ_TTL = RFQ_TTL;
                    timer1.Enabled = true;
                }
            }
        }

        private void vaildTimer()
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action(vaildTimer));
            }
            else
            {
                if (RFQ_TTL != -1)
                {
                    timer1.Enabled = false;
                }
            }
        }
            /// <summary>
            /// Keeps the button text before the first space and appends the seconds left. With
            /// RFQ_TTL 3 the ticks show 2S, 1S and 0S, and at 0 the RFQ is stopped through
            /// btnRFQ_Click.
            /// </summary>
            private void timer1_Tick(object sender, EventArgs e)
        {
            string s = btnRFQ.Text.Split(' ')[0];
            current_RFQ_TTL--;
            if (current_RFQ_TTL >= 0)
                btnRFQ.Text = s +" "+current_RFQ_TTL.ToString()+"S";
            if (current_RFQ_TTL == 0)
            {
                IsRFQBtn = false;
                btnRFQ_Click(null, null);
            }
        }
    }
}
