/*
 * Runs an order-ticket dialog that asks several venues for quotes and then places an order against
 * one of them. LoadData builds per-customer symbol and venue maps on a pool thread. The account
 * and symbol combos then filter those maps into a grid of Quote rows. btnRFQ_Click builds one
 * MarketDataRequest per account and hands the form to IRNHandler.RFQ, and NewPrice pushes then
 * fill the grid and the price field until a terminal ExecutionReport freezes them.
 * btnPlaceOrder_Click copies the chosen quote and the controls into the NewOrderSingle and passes
 * the form to IRNHandler.Open. Worker threads reach controls only through Invoke-guarded helpers
 * that take a List<object> holding a control, a member name and a value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using Brivalin.RN.Common.Handler;
using Brivalin.Common.DataMemory;
using Brivalin.RN.Common.Orders.Data;
using System.Drawing;
using System.Threading;
using Brivalin.UI.Loading;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Common;
using Galvefen.Foundation.Message;
using Galvefen.Model.RN.MO.Message;
using MessageDictionary = Galvefen.Model.RN.MO.MessageDictionary;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.RN.Common.MrtData;
using Galvefen.Model.RN;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Galvefen.Foundation.Utils;
using Brivalin.Frame.Utils;
using Brivalin.RN.Common.Orders.Model;
using Galvefen.Model.RN.MO;

namespace Brivalin.RN.Common.Orders
{
    /// <summary>
    /// The form implements the order, request and market-data interfaces, so the handler can read
    /// NewOrderSingle and MarketDataRequest from it and push execution reports and prices back into
    /// it. Those callbacks update controls only through helpers that check InvokeRequired, so they
    /// work from any thread.
    /// </summary>
    public class OrderForm3 : XtraForm, IOrder, MrtData.IRFQ, MrtData.ISubScribeMrtData
    {

        #region 动态绑定数据

        /// <summary>
        /// This backs NewOrderSingle. btnPlaceOrder_Click creates it on first use and writes every
        /// order field into it before each send.
        /// </summary>
        NewOrderSingle order = null;
        /// <summary>
        /// These are the quote grid rows, one per venue that the selected customer lists for the
        /// selected symbol. The list is the grid's DataSource, so the index from
        /// GetDataSourceRowIndex points straight into it. It is replaced, not edited, when the
        /// account or symbol changes and when a request succeeds.
        /// </summary>
        List<Quote> listGridVeiwDataSource;
        /// <summary>
        /// This is used for exactly two calls, RFQ and Open. Both take the form itself and read the
        /// request list or the order back from it.
        /// </summary>
        public IRNHandler IRNHandler { get; set; }
        /// <summary>
        /// This is the optional store behind the remembered control values. getMemery and setMemery
        /// do nothing when it is null.
        /// </summary>
        public IDataMemory IDataMemory { get; set; }
        /// <summary>
        /// This is passed through unchanged to the details window in btnDetail_Click.
        /// </summary>
        public ICache ICache { get; set; }
        /// <summary>
        /// Assigning null is ignored, so a loaded order cannot be cleared this way.
        /// </summary>
        public NewOrderSingle NewOrderSingle { get { return order; } set { if (value != null) { order = value; } } }
        /// <summary>
        /// This supplies all reference data: accounts, customers, key/value lists, symbol
        /// definitions, and algorithms and time-in-force per destination. LoadData calls it first
        /// thing, so it must be set before the form is shown.
        /// </summary>
        public IOrder3BLLService IOrderBLLService { get; set; }
        /// <summary>
        /// This panel is shown over the form while setUIStatus(false) holds, and hidden again by
        /// setUIStatus(true).
        /// </summary>
        Loading loading = new Loading();
        Dictionary<string, LanguageObject> langMsg = new Dictionary<string, LanguageObject>();
        public string ClOrdID { get; set; }
        /// <summary>
        /// This exposes the same list instance that btnRFQ_Click refills and btnRepeal_RFQClick
        /// edits in place, so the handler always reads the latest requests.
        /// </summary>
        public List<Galvefen.Model.RN.MO.Message.MarketDataRequest> MarketDataRequest { get { return marketDataReques; } }
        List<Galvefen.Model.RN.MO.Message.MarketDataRequest> marketDataReques = new List<Galvefen.Model.RN.MO.Message.MarketDataRequest>();
        /// <summary>
        /// This holds the internal time-in-force value of the last placed order. It stays empty
        /// until an order is placed, so a status N report before then falls through to showing the
        /// report's Text.
        /// </summary>
        string cTimeInForce = "";
        /// <summary>
        /// 确保onStrageorder能执行
        /// </summary>
        bool IsOrderProcessingOK = true;
        /// <summary>
        /// 成交之后行情不能回调，NDF下单之后直接接smartfix的成交回报，要不会清空UI
        /// </summary>
        bool IsOrderSuccess = false;

        /// <summary>
        /// -1 means no lifetime was configured.
        /// </summary>
        int RFQ_TTL = -1;
        int RFQ_TTL2 = -1;

        /// <summary>
        /// This records the validity of the quote that RealtimeQuoteToText last copied into the
        /// price field.
        /// </summary>
        bool PriceIsVaild = false;

        /// <summary>
        /// This is the last fully filled report. btnDetail_Click uses its ClOrdID and OrderID to
        /// look up the venue orders.
        /// </summary>
        Galvefen.Model.RN.MO.Message.ExecutionReport executionReport = null;
        /// <summary>
        /// This is the chosen quote. The order copies destination, venue, account and both
        /// market-data IDs from it. It starts as an empty Quote rather than null.
        /// </summary>
        Quote cQuote = new Quote();

        /// <summary>
        /// This maps a customer short name to the de-duplicated symbols across all of its venues.
        /// Its keys decide which customers stay in the account combo.
        /// </summary>
        Dictionary<string, List<string>> custSymbol = new Dictionary<string, List<string>>();
        /// <summary>
        /// This maps a customer short name to one AccountTransfer per venue entry.
        /// TakeVenuesByAccountSymbol turns these entries into grid rows.
        /// </summary>
        Dictionary<string, List<AccountTransfer>> custTransfer = new Dictionary<string, List<AccountTransfer>>();
        /// <summary>
        /// These are the customers that kept at least one symbol after loading. They are bound to
        /// the account combo by Description.
        /// </summary>
        List<RonaCustomer> listCustomer = new List<RonaCustomer>();

        /// <summary>
        /// These are the rows of the FOLDER key. Display names fill cmbFold, and Internalvalue is
        /// what the order carries.
        /// </summary>
        List<RonaKeyvalue> listFold = new List<RonaKeyvalue>();
        /// <summary>
        /// These are the side rows. A Switchvalue of Buy or Sell ties each row to a radio button,
        /// and Internalvalue is what the order and the request carry.
        /// </summary>
        List<RonaKeyvalue> listSide = new List<RonaKeyvalue>();
        /// <summary>
        /// These are the time-in-force rows for the current destinations. They are refreshed on
        /// each symbol change and each row click, and InitForm and btnPlaceOrder_Click match
        /// against them by display text.
        /// </summary>
        List<RonaKeyvalue> listTifs = new List<RonaKeyvalue>();
        /// <summary>
        /// These are the algorithms for the current destinations, refreshed at the same points as
        /// listTifs.
        /// </summary>
        List<RonaTargetdestAlgo> listAlgo = new List<RonaTargetdestAlgo>();
        #endregion

        /// <summary>
        /// The constructor only builds the controls. Data loading waits for the Load event, after
        /// the caller has set the injected services.
        /// </summary>
        public OrderForm3()
        {
            InitializeComponent();
        }

        #region 可以换皮肤的公共函数

        /// <summary>
        /// false disables the form and shows the loading panel; true reverses both. It is safe to
        /// call from a worker thread.
        /// </summary>
        protected void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(setUIStatus), status);
            }
            else
            {
                // The form's Enabled flag is switched before the loading panel is shown or hidden.
                setBtable(status);
                if (status)
                {
                    loading.Hide();
                }

                else
                {

                    loading.Show(this);
                }
            }
        }
        /// <summary>
        /// This sets the whole form's Enabled flag. Off the UI thread it marshals through a
        /// SimpleBool delegate, which takes the same single bool argument.
        /// </summary>
        private void setBtable(bool flag)
        {
            if (this.InvokeRequired)
            {
                Galvefen.Foundation.Utils.SimpleBool f = new Galvefen.Foundation.Utils.SimpleBool(setBtable);
                this.Invoke(f, flag);
            }
            else
            {
                this.Enabled = flag;
            }
        }

        /// <summary>
        /// This sets one property on any object by name. listObj must hold the target object, the
        /// property name and the value, in that order. It marshals to the UI thread when needed, so
        /// worker threads use it for every control write.
        /// </summary>
        public void setControlValue(List<Object> listObj)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<List<Object>>(setControlValue), listObj);
                }
                else
                {
                    // Null or empty values are skipped, so callers cannot clear a control through
                    // this method.
                    if (string.IsNullOrEmpty(Convert.ToString(listObj[2]))) return;
                    Type t = listObj[0].GetType();
                    // The property is set by name through reflection. An unknown name throws, and
                    // the exception is only logged.
                    t.GetProperty(listObj[1] as string).SetValue(listObj[0], listObj[2], null);
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, so the caller gets no signal that the write
                // failed.
                LogHelper.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// This refills a combo from listObj. The items are: the combo, the property name read from
        /// non-string items, the source sequence, and an optional start index. It marshals to the
        /// UI thread when needed and logs instead of throwing.
        /// </summary>
        private void BindComb(List<Object> listObj)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<List<Object>>(BindComb), listObj);
                }
                else
                {
                    ComboBoxEdit ComboBoxEdit = (ComboBoxEdit)listObj[0];
                    // Clearing first means a rebind replaces the items rather than appending to
                    // them.
                    ComboBoxEdit.Properties.Items.Clear();
                    // A source that is null or not enumerable makes the foreach throw. The catch
                    // logs it and leaves the combo empty.
                    System.Collections.IEnumerable ts = listObj[2] as System.Collections.IEnumerable;
                    foreach (object t in ts)
                    {
                        Type tt = t.GetType();
                        // Plain strings are added as they are. Other objects contribute the
                        // property named in the second item. Duplicates are skipped in both cases.
                        if (tt.FullName == "System.String")
                        {
                            if (!ComboBoxEdit.Properties.Items.Contains(t as string))
                                ComboBoxEdit.Properties.Items.Add(t as string);
                        }
                        else
                        {
                            object value = tt.GetProperty(listObj[1] as string).GetValue(t, null);
                            if (!ComboBoxEdit.Properties.Items.Contains(value as string))
                                ComboBoxEdit.Properties.Items.Add(value as string);
                        }
                    }
                    
                    // An empty source leaves SelectedIndex untouched.
                    if (ComboBoxEdit.Properties.Items.Count == 0) return;
                    int index = 0;
                    // The optional fourth item picks the initial selection. An index past the end
                    // falls back to the first item.
                    if (listObj.Count > 3) index = Convert.ToInt32(listObj[3]);
                    
                    if (index < ComboBoxEdit.Properties.Items.Count)
                        ComboBoxEdit.SelectedIndex = index;
                    else
                        ComboBoxEdit.SelectedIndex = 0;


                
                }
            }
            catch (Exception er)
            { LogHelper.Error(er.StackTrace); }
        }



        /// <summary>
        /// This selects a combo item by its text. listObj holds the combo and the text to match,
        /// and the method marshals to the UI thread when needed.
        /// </summary>
        private void SelectCobm(List<Object> listObj)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<List<Object>>(SelectCobm), listObj);
                }
                else
                {
                    ComboBoxEdit cobm = (ComboBoxEdit)listObj[0];
                    DevExpress.XtraEditors.Controls.ComboBoxItemCollection collection = cobm.Properties.Items;
                    // Cast<string> expects string items, which is what BindComb adds.
                    var tsSt = collection.Cast<string>();
                    int index = 0;
                    // Selection is matched by exact display text. If nothing matches, the current
                    // selection is left unchanged.
                    foreach (var ts in tsSt)
                    {
                        if (ts == listObj[1] as string)
                        {
                            cobm.SelectedIndex = index;
                            break;

                        }
                        index++;
                    }
                }
            }
            catch (Exception er)
            {
                LogHelper.Error(er.StackTrace);
            }

        }

        #endregion
        #region 渲染

        /// <summary>
        /// This sets grid behaviour, column order and visibility once at load. Hidden columns still
        /// hold values, and gridView1_RowClick reads the hidden IsVaild column through
        /// GetRowCellValue.
        /// </summary>
        private void Designer()
        {
            gridView1.OptionsView.ShowIndicator = false;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell=false;///取消单击的选中状态
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            gridView1.OptionsView.ColumnAutoWidth = false;
            // The date picker's minimum is today's midnight, which matches the check in checkRFQ.
            cmbSettledate.Properties.MinValue = DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd"));
            Venue.Visible = true; Venue.VisibleIndex = 2;
            Ask.Visible = true; Ask.VisibleIndex = 3;
            Bid.Visible = true; Bid.VisibleIndex = 4;
            Describe.Visible = false; Describe.VisibleIndex = 6;
            Destination.Visible = true; Destination.VisibleIndex = 0;
            Accout.Visible = true; Accout.VisibleIndex = 1;
            Time.Visible = true; Time.VisibleIndex = 5;
            MDEntryID.Visible = false;
            MDReqID.Visible = false;
            Customer.Visible = false;
            IsVaild.Visible = false;
            // The timer stays off until a request succeeds. Its one-second interval is the unit of
            // the RFQ_TTL countdown.
            timer1.Enabled = false;
            timer1.Interval = 1000;
            this.btnPlaceOrder.Enabled = true;
        }

        /// <summary>
        /// This runs the whole reference-data load on a pool thread while the form is disabled. The
        /// order of steps matters. The maps come first, then the filtered customers, then the
        /// combos. InitForm then restores selections into the filled combos, and the first row is
        /// read last.
        /// </summary>
        public void LoadData()
        {
            this.setUIStatus(false);
            // Loading runs off the UI thread. Every control update inside it goes through the
            // Invoke-guarded helpers.
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    #region 处理待绑定数据

                    {
                        // When the data was initialised externally, it is not loaded a second
                        // time.
                        if (!IOrderBLLService.IsExternalInitData)
                            IOrderBLLService.InitData();

                        // One account row can cover several venues. Rows without a customer short
                        // name or a SupportVenue string add nothing.
                        List<RonaTargetdestAccout> accouts = IOrderBLLService.SelectAccout();
                        foreach (var accout in accouts)
                        {
                            if (string.IsNullOrEmpty(accout.CustomerShortname))
                            { continue; }
                            List<AccountTransfer> accountTransfer = new List<AccountTransfer>();
                            string venues = accout.SupportVenue;
                            if (string.IsNullOrEmpty(venues))
                            {
                                continue;
                            }
                            // SupportVenue is parsed as "venue:sym,sym;venue:sym". Entries without
                            // a colon are skipped.
                            string[] venuesTemp = venues.Split(';');
                            foreach (var venue in venuesTemp)
                            {
                                // For example, "V1:EURUSD,USDJPY;V2:EURUSD" gives venue V1 with
                                // EURUSD and USDJPY, then venue V2 with EURUSD. The customer's
                                // symbol list then ends as EURUSD and USDJPY.
                                string[] venue2 = venue.Split(':');
                                if (venue2.Length <= 1)
                                {
                                    continue;
                                }

                                string[] symbols = venue2[1].Split(',');
                                List<string> lSymbols = new List<string>();
                                AccountTransfer aTransfer;
                                foreach (var s in symbols)
                                {
                                    lSymbols.Add(s);
                                }
                                //字段重构 先序列化再反序列化
                                aTransfer = MsgHelper.Deserialize<AccountTransfer>(MsgHelper.Serializer(accout));
                                // Each transfer starts as a copy of the account row with its venue
                                // and symbols replaced. One account therefore becomes one transfer
                                // per venue entry.
                                aTransfer.Venue = venue2[0];
                                aTransfer.Symbols = lSymbols;
                                accountTransfer.Add(aTransfer);

                                if (!custSymbol.ContainsKey(aTransfer.CustomerShortname) || custSymbol[aTransfer.CustomerShortname] == null)
                                    custSymbol[aTransfer.CustomerShortname] = new List<string>();
                                custSymbol[aTransfer.CustomerShortname].AddRange(lSymbols);
                                // One customer can list the same symbol under several venues, so
                                // the combined list is de-duplicated.
                                custSymbol[aTransfer.CustomerShortname] = custSymbol[aTransfer.CustomerShortname].Distinct().ToList();
                            }

                            // An account with no usable venues still creates an empty entry for
                            // its customer.
                            if (!custTransfer.ContainsKey(accout.CustomerShortname) || custTransfer[accout.CustomerShortname] == null)
                                custTransfer[accout.CustomerShortname] = new List<AccountTransfer>();
                            custTransfer[accout.CustomerShortname].AddRange(accountTransfer);
                        }

                        listCustomer = MsgHelper.Deserialize<List<RonaCustomer>>(MsgHelper.Serializer(this.IOrderBLLService.SelectRonaCustomer()));
                        // Customers that have no tradable symbols are removed. The i-- keeps the
                        // loop from skipping the element that shifts into the removed slot.
                        for (int i = 0; i < listCustomer.Count; i++)
                        {
                            if (!custSymbol.Keys.Contains(listCustomer[i].Shortname))
                            {
                                listCustomer.Remove(listCustomer[i]);
                                i--;
                            }
                        }
                        // FOLDER and SIDE rows are read once per load. The algorithm and
                        // time-in-force lists are filled later, from the destinations of the grid
                        // rows.
                        listFold = IOrderBLLService.takeKV("FOLDER");
                        listSide = IOrderBLLService.takeKV("SIDE");
                        List<RonaKeyvalue> rfqlist = IOrderBLLService.takeKV("RFQ_TTL");
                        // RFQ_TTL keeps the configured lifetime in seconds. RFQ_TTL2 is the
                        // running countdown, reset to RFQ_TTL on each successful request. If no
                        // RFQ_TTL key exists, both stay at -1.
                        if (rfqlist.Count > 0) RFQ_TTL2 = RFQ_TTL = int.Parse(rfqlist[0].Internalvalue);
                        // The account combo is bound to display descriptions, while the maps are
                        // keyed by short name, so later lookups translate one into the other.
                        BindComb(new List<object>() { cmbAccount, "Description", listCustomer, 1 });



                        BindComb(new List<object>() { cmbFold, "Itemdisplayname", listFold, 0 });

                        InitForm();
                        // The focused row is read once after binding, so the price, venue,
                        // algorithms and time-in-force match the first quote.
                        gridView1_RowClick(null, null);
                    }
                    #endregion


                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.StackTrace);
                }
                finally
                {
                    // The final maps are logged whether or not loading succeeded.
                    LogHelper.Info(this.GetType().FullName + "\tcustVenues=\t" + MsgHelper.Serializer(custSymbol));
                    LogHelper.Info(this.GetType().FullName + "\tcustTransfer=\t" + MsgHelper.Serializer(custTransfer));
                    // The UI is re-enabled in finally, so a failed load does not leave the form
                    // disabled behind the loading panel.
                    setUIStatus(true);
                }

            });
        }
        /// <summary>
        /// This restores selections once the combos are filled. An incoming order drives the
        /// controls from its fields. Without one, the values saved for this user are used. Every
        /// write goes through SelectCobm or setControlValue, so it works from the loading thread.
        /// </summary>
        private void InitForm()
        {
            if (NewOrderSingle != null)
            {
                // The account is chosen as the first customer whose symbols include the order's
                // symbol.
                foreach (string accout in custSymbol.Keys)
                    if (custSymbol[accout].Contains(NewOrderSingle.Symbol))
                    { SelectCobm(new List<object>() { cmbAccount, listCustomer.Where(c => c.Shortname == accout).Select(c => c.Description).FirstOrDefault() ?? accout }); break; }
                // The account was selected first, which rebinds cmbSymbol to that customer's
                // symbols, so the order's symbol can now be found by its text.
                SelectCobm(new List<object>() { cmbSymbol, NewOrderSingle.Symbol });
                foreach (var fold in listFold)
                    if (NewOrderSingle.Folder == fold.Internalvalue)
                    { SelectCobm(new List<object>() { cmbFold, fold.Itemdisplayname }); break; }

                // Algorithms and time-in-force were rebound by the symbol change, so these matches
                // run against the current destinations.
                SelectCobm(new List<object>() { cmbAlgorithms, NewOrderSingle.AlgoName });
                foreach (var v in listTifs)
                    if (NewOrderSingle.TimeInForce == v.Internalvalue)
                    { SelectCobm(new List<object>() { cmbTimeInForce, v.Itemdisplayname }); break; }

                setControlValue(new List<object>() { this.txtVolume, "Text", NewOrderSingle.OrderQty });

                // FutSettDate is expected as yyyyMMdd. Slashes are inserted so it parses as
                // yyyy/MM/dd. Any other length leaves the date unchanged.
                if (NewOrderSingle.FutSettDate.Length == 8)
                {
                    // Inserting at 4 and then at 7 turns yyyyMMdd into yyyy/MM/dd, because the
                    // first slash shifts the later positions by one.
                    string tmp = NewOrderSingle.FutSettDate.Insert(4, "/").Insert(7, "/");
                    DateTime dt;
                    if (DateTime.TryParse(tmp, out dt))
                        setControlValue(new List<object>() { cmbSettledate, "DateTime", dt });
                }
                // Sell is set for each side row that is not a buy match, and the loop stops once
                // the buy side matches.
                foreach (RonaKeyvalue side in listSide)
                {

                    if (NewOrderSingle.Side == side.Internalvalue && side.Switchvalue == "Buy")
                    {
                        setControlValue(new List<object>() { this.rdoBuy, "Checked", true });
                        break;
                    }
                    else
                        setControlValue(new List<object>() { this.rdoSell, "Checked", true });
                }
            }
            else
            {
                // Without an incoming order, the form restores the values saved for this user when
                // it was last closed.
                SelectCobm(new List<object>() { cmbAccount, getMemery("cmbAccount") });
                SelectCobm(new List<object>() { cmbSymbol, getMemery("cmbSymbol") });
                SelectCobm(new List<object>() { cmbFold, getMemery("cmbFold") });
                SelectCobm(new List<object>() { cmbAlgorithms, getMemery("cmbAlgorithms") });
                SelectCobm(new List<object>() { cmbTimeInForce, getMemery("cmbTimeInForce") });
                setControlValue(new List<object>() { this.txtVolume, "Text", getMemery("txtVolume") });
                DateTime tmp;
                if (DateTime.TryParse(getMemery("cmbSettledate"), out tmp))
                    setControlValue(new List<object>() { cmbSettledate, "DateTime", tmp });

                // Any value other than Buy, an empty one included, selects sell.
                if (getMemery("side") == "Buy")
                    setControlValue(new List<object>() { rdoBuy, "Checked", true });
                else setControlValue(new List<object>() { rdoSell, "Checked", true });
            }
        }

        /// <summary>
        /// This rebinds cmbSymbol to the sorted symbols of the chosen customer and selects the
        /// first one. An unknown customer leaves the symbol list as it was.
        /// </summary>
        private void BindSymbolByAccount(string account)
        {
            if (string.IsNullOrEmpty(account)) return;
            // A description is mapped to a short name here too. An unmatched value is treated as
            // if it were already a short name.
            List<RonaCustomer> toCustomers = this.IOrderBLLService.SelectRonaCustomer();
            foreach (var customer in toCustomers)
                if (customer.Description == account)
                {
                    account = customer.Shortname;
                    break;
                }

            if (!custSymbol.ContainsKey(account))
                return;
            List<string> symbols = custSymbol[account];
            // Sort works on the list stored in custSymbol, so the map keeps the sorted order from
            // then on.
            symbols.Sort();
            // An empty property name works here because every symbol is a string and is added as
            // it is.
            BindComb(new List<object>() { cmbSymbol, "", symbols, 0 });
        }

        #endregion



        #region 响应服务端推送的消息

        /// <summary>
        /// 服务端推送来的执行报告
        /// </summary>
        /// <param name="executionReport"></param>
        public void OnStrategyOrder(ExecutionReport executionReport)
        {
            // This turns the report status into a message for the form and updates the success and
            // processing flags. Rejected, canceled, filled, and status N under time-in-force 0 or
            // 1 each get their own text. Any other status shows the report's Text.
            if (IsDisposed)
                return;
            // The serialized text is also used further down to test whether CumQty was present.
            string tmp = Galvefen.Foundation.Message.MsgHelper.Serializer(executionReport);
            Console.WriteLine(tmp);
            string sMsg = "";
            #region 服务端推送来的执行报告
            try
            {
                // Reports that arrive before the window handle exists are dropped, since the
                // Invoke calls below need a handle.
                if (executionReport != null && !IsDisposed && this.IsHandleCreated)
                {
                    if (executionReport.OrdStatus == MessageDictionary.FieldsEnum.OrdStatus.REJECTED)
                    {
                        sMsg = "下单拒绝！";
                        if (!string.IsNullOrEmpty(executionReport.Text))
                        {
                            sMsg += string.Format(" ({0})", executionReport.Text);
                        }
                    }
                    else if (executionReport.OrdStatus == MessageDictionary.FieldsEnum.OrdStatus.CANCELED)
                    {
                        sMsg = "下单取消！";
                        if (!string.IsNullOrEmpty(executionReport.Text))
                        {
                            sMsg += string.Format(" ({0})", executionReport.Text);
                        }
                        // The filled quantity is parsed only when the serialized report contains
                        // CumQty. A non-zero fill on a cancel is reported as a partial success
                        // with both quantities.
                        if (tmp.Contains("CumQty") && double.Parse(executionReport.CumQty) != 0.00)
                            sMsg = string.Format("下单成功！已成交（{0}）交易量，取消（{1}）交易量 \n（{2}）", executionReport.CumQty, executionReport.LeavesQty, executionReport.Text);
                    }
                    else if (executionReport.OrdStatus == MessageDictionary.FieldsEnum.OrdStatus.FILLED)
                    {
                        sMsg = "下单成功！";
                        // The place button becomes the details button only on a full fill. The
                        // report is kept for the details view.
                        PlaceOrder2Detail();
                        IsOrderSuccess = true;
                        this.executionReport = executionReport;
                        // The timer is stopped through setControlValue so that the write reaches
                        // the UI thread.
                        setControlValue(new List<object>() { timer1, "Enabled", false });
                    }
                    else if (executionReport.OrdStatus == "N" && (cTimeInForce == "0" || cTimeInForce == "1"))
                    {
                        sMsg = string.Format("委托成功！", "");
                        IsOrderSuccess = true;
                        setControlValue(new List<object>() { timer1, "Enabled", false });
                    }


                    else
                    {
                        sMsg = executionReport.Text;
                    }
                    // Cancel and reject are also terminal. They stop the countdown and freeze
                    // quote updates, just as a fill does.
                    if (executionReport.OrdStatus == MessageDictionary.FieldsEnum.OrdStatus.CANCELED ||
                      executionReport.OrdStatus == MessageDictionary.FieldsEnum.OrdStatus.REJECTED)
                    {
                        IsOrderSuccess = true;
                        setControlValue(new List<object>() { timer1, "Enabled", false });
                    }
                    // Reports with no text to show change nothing else, so the processing flag
                    // stays as it was.
                    if (sMsg.Trim().Length == 0)
                        return;
                    // Clearing the flag lets the form close without the still-processing prompt.
                    IsOrderProcessingOK = true;
                    // The message row below the inputs opens on the first message and is reused
                    // after that.
                    RefreshOrdStatusMsg(sMsg);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
            #endregion

        }
        /// <summary>
        /// Venue reports are accepted for the interface and take no action here.
        /// </summary>
        public void OnVenueOrder(ExecutionReport executionReport)
        {

        }
        /// <summary>
        /// Execution reports on this channel are accepted for the interface and take no action
        /// here.
        /// </summary>
        public void OnExecOrder(ExecutionReport executionReport)
        {

        }




        #region 延迟线程安全更新UI
        /// <summary>
        /// This shows a status message in the label row below the inputs and grows the form the
        /// first time the row opens.
        /// </summary>
        private void RefreshOrdStatusMsg(string msg)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(RefreshOrdStatusMsg), msg);
                }
                else
                {
                    labResMsg.Text = msg;
                    // Row 14 holds the message label. A height of 0 means it is still hidden, so
                    // the form grows by 38 only the first time.
                    if (tableLayoutPanel1.RowStyles[14].Height == 0.0f)
                    {
                        this.Height = this.Height + 38;
                    }
                    tableLayoutPanel1.RowStyles[14].Height = 38;

                }
            }
            catch (Exception ex)
            {
                // Failures here show the stack trace in a message box instead of logging it.
                MessageBox.Show(ex.StackTrace);
            }
        }


        /// <summary>
        /// Full snapshots are accepted for the interface and take no action here. Prices arrive
        /// through OnNewPrice instead.
        /// </summary>
        public void OnMrtData(MarketDataSnapshotFullRefresh marketData)
        {

        }

        /// <summary>
        /// Each price goes into the column that the price field reads for the current side. Under
        /// buy, asks land in Bid. Under sell, bids land in Ask. The other side's price for the same
        /// venue fills the remaining column. So the price field always shows the ask when buying
        /// and the bid when selling.
        /// </summary>
        public void OnNewPrice(NewPrice newPrice)
        {
            // After a terminal execution report, quote updates stop, so the grid and price are not
            // overwritten while the result is shown.
            if (this.IsDisposed || IsOrderSuccess)
                return;
            string tmp = MsgHelper.Serializer(newPrice);
            Console.WriteLine(tmp);
            var prices = newPrice.Bids;
            // The list chosen by the selected side drives the loop. The opposite list fills the
            // other column by matching venue.
            if (this.rdoBuy.Checked)
            {
                prices = newPrice.Asks;
            }
            foreach (PriceValue pv in prices)
            {
                var venue = pv.Venue;
                int rowindex = 0;
                Quote v = null;
                // This is a linear search by venue name, so if two accounts list the same venue,
                // only the first row is updated.
                for (int i = 0; i < listGridVeiwDataSource.Count; i++)
                {
                    var item = listGridVeiwDataSource[i];
                    if (item.Venue == venue)
                    {
                        v = item;

                        // RefreshRow needs the row handle, not the list index, which is why both
                        // are tracked.
                        rowindex = gridView1.GetRowHandle(i);
                        break;
                    }
                }
                if (v == null)
                    continue;

                if (this.rdoBuy.Checked)
                {
                    v.Bid = pv.Price.ToString();
                    PriceValue _pv = newPrice.Bids.Find(o => o.Venue == venue);
                    if (_pv != null)
                    {
                        v.Ask = _pv.Price.ToString();
                    }
                }
                else
                {
                    v.Ask = pv.Price.ToString();
                    PriceValue _pv = newPrice.Asks.Find(o => o.Venue == venue);
                    if (_pv != null)
                    {
                        v.Bid = _pv.Price.ToString();
                    }
                }
                // The request and entry IDs are kept on the row because the order copies them from
                // the chosen quote.
                v.MDReqID = pv.MDReqId;
                v.MDEntryID = pv.MDentryID;
                v.Time = pv.Time;
                v.IsVaild = pv.IsVaild;
                v.Describe = pv.Text;
                // Prices for venues not found in the grid are skipped above.
                RefreshGridView(rowindex);
            }
        }
        /// <summary>
        /// This repaints one row on the UI thread and then rereads the focused row, so a push into
        /// the focused row also updates the price field.
        /// </summary>
        private void RefreshGridView(int focusedhandle)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int>(RefreshGridView), focusedhandle);
            }
            else
            {
                gridView1.RefreshRow(focusedhandle);
                this.gridView1.BestFitColumns();
                RealtimeQuoteToText();
            }
        }
        /// <summary>
        /// This copies the focused row's side price into txtDealtPrice and makes that row the
        /// chosen quote. It runs after each push and on each side change, always on the UI thread.
        /// </summary>
        private void RealtimeQuoteToText()
        {
            DevExpress.XtraGrid.Views.Base.ColumnView view = (DevExpress.XtraGrid.Views.Base.ColumnView)(gridControl1.FocusedView);
            int rowHandle = view.FocusedRowHandle;
            // Group or empty rows have a negative handle. Once an order has succeeded, the price
            // field is frozen.
            if (rowHandle < 0 || IsOrderSuccess)
                return;
            int rowindex = gridView1.GetDataSourceRowIndex(rowHandle);

            string Value = "";
            // An invalid quote forces a price of 0, which checkPlaceOrder rejects.
            if (listGridVeiwDataSource == null || !listGridVeiwDataSource[rowindex].IsVaild)
                Value = "0";
            else
            {
                if (rdoSell.Checked)
                    Value = listGridVeiwDataSource[rowindex].Ask;
                else
                    Value = listGridVeiwDataSource[rowindex].Bid;

            }
            // The validity is recorded even when the price text is N/A and the field is left as it
            // was.
            PriceIsVaild = listGridVeiwDataSource[rowindex].IsVaild;
            // N/A marks a row with no price yet, and it would not parse as a decimal.
            if (Value != "N/A")
                this.txtDealtPrice.Value = decimal.Parse(Value);
            // cQuote follows focus here too, so the order uses whichever row was focused at the
            // last refresh.
            int ii = gridView1.GetDataSourceRowIndex(rowHandle);
            cQuote = listGridVeiwDataSource[ii];
        }

        #endregion
        #endregion


        #region 按钮点击
        /// <summary>
        /// msrt下单按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPlaceOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation runs on the UI thread, and nothing is sent when it fails. The errors
                // are shown beside the controls.
                if (!checkPlaceOrder()) return;
                // An order passed in through NewOrderSingle is reused and overwritten field by
                // field.
                if (order == null) order = new NewOrderSingle();
                // TradeDate is today's local date in yyyyMMdd form.
                order.TradeDate = DateTime.Now.ToString("yyyyMMdd");
                order.AlgoName = cmbAlgorithms.Text;
                order.VenueTypeGW = cQuote.Destination;
                order.Venues = cQuote.Venue;
                order.SecurityDesc = "FORWARD";
                order.Account = cQuote.Accout;
                order.Symbol = cmbSymbol.Text;

                #region 赋值
                //判断交易单元
                foreach (var fold in listFold)
                {
                    // Folder is matched by display text among rows keyed FOLDER. If nothing
                    // matches, Folder keeps whatever it held before.
                    if (fold.Itemdisplayname.Equals(cmbFold.Text) && fold.KeyName == "FOLDER")
                    {
                        order.Folder = fold.Internalvalue;
                        break;
                    }
                }
                //方向
                foreach (var side in listSide)
                {
                    // Side is taken from whichever key/value row maps to the checked radio button.
                    if (side.Switchvalue == "Buy" && rdoBuy.Checked) order.Side = side.Internalvalue;
                    if (side.Switchvalue == "Sell" && rdoSell.Checked) order.Side = side.Internalvalue;
                }

                order.Price = txtDealtPrice.Text;
                order.OrdType = "2"; //price 类型
                // The volume box is in contract units. For example, a contract size of 1000 and a
                // volume of 5 give an OrderQty of 5000. When no symbol row exists for the
                // destination, OrderQty keeps its earlier value.
                var target = IOrderBLLService.takeTargetdestSymbol(cQuote.Destination, cmbSymbol.Text);
                if (target != null)
                    order.OrderQty = (target.ContractSize * decimal.Parse(txtVolume.Text.Replace(" ", "").Trim())).ToString();


                //有效时间
                foreach (var v in listTifs)
                {
                    if (v.Itemdisplayname == cmbTimeInForce.Text && v.KeyName == "TimeInForce")
                    {
                        order.TimeInForce = v.Internalvalue;
                        // The chosen time-in-force is remembered so a later status-N report can be
                        // interpreted.
                        cTimeInForce = v.Internalvalue;
                        break;
                    }
                }

                //操作员

                order.OrderOwner = LocalEnv.UserInfo.UserName;
                order.DealSource = "M";//支持混合
                order.MaxOffset = "0"; //升水

                DateTime time;
                // A date that fails to parse leaves FutSettDate at its previous value.
                if (DateTime.TryParse(cmbSettledate.Text, out time))
                    order.FutSettDate = time.ToString("yyyyMMdd");
                // The currency is the label filled when the symbol was chosen.
                order.Currency = labDealingCCY.Text;

                // The market-data IDs tie the order to the quote the dealer saw on the grid.
                order.MDEntryID = cQuote.MDEntryID;
                order.MDReqID = cQuote.MDReqID;


                string tmp = MsgHelper.Serializer(order);
                Console.WriteLine(tmp);
                // The flag stays false until a report with a message arrives. Until then, closing
                // asks for confirmation.
                IsOrderProcessingOK = false;
                // Inputs are locked and the button disabled before the send, so a second click
                // cannot resend while the handler is working.
                setFormReadOnly();
                setControlValue(new List<Object>() { btnPlaceOrder, "Enabled", false });
                #endregion

                // The order is sent through the handler, which reads this form's NewOrderSingle.
                // Every field must be set before this call.
                IRNHandler.Open(this);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
                // Only an exception after the processing flag was cleared unlocks the form again.
                // An earlier exception is just logged, and the form is left as it was.
                if (!IsOrderProcessingOK)
                {
                    IsOrderProcessingOK = true;
                    setFormEnabled();
                    setControlValue(new List<Object>() { btnPlaceOrder, "Enabled", true });
                    RefreshOrdStatusMsg(ex.Message);
                }
            }
        }

        /// <summary>
        /// RFQ 按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRFQ_Click(object sender, EventArgs e)
        {

            // The request checks run on the UI thread before anything is built or sent.
            if (!checkRFQ()) return;

            // Control values are read on the UI thread before the worker starts, because the
            // worker must not touch the controls.
            string tmpSymbol = cmbSymbol.Text;
            bool tmpIsBuy = rdoBuy.Checked;
            bool tmpIsSell = rdoSell.Checked;
            string tmpCCY = labDealingCCY.Text;
            string tmpSettledate = cmbSettledate.Text;
            string tmpVolume = txtVolume.Text;


            // The request is built and sent on a pool thread. Every control write after this point
            // goes through the Invoke-guarded helpers.
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    #region MarketDataRequest赋值

                    // Venues are grouped per account and joined with commas, so one request goes
                    // out per account. For example, rows (A, v1), (A, v2) and (B, v3) give A to
                    // "v1,v2" and B to "v3".
                    Dictionary<string, string> acc2venues = new Dictionary<string, string>();
                    foreach (Quote quote in listGridVeiwDataSource)
                    {
                        if (acc2venues.ContainsKey(quote.Accout))
                            acc2venues[quote.Accout] = acc2venues[quote.Accout] + "," + quote.Venue;
                        else
                            acc2venues[quote.Accout] = quote.Venue;

                    }
                    // The exposed list is cleared and refilled in place, so the handler sees
                    // exactly one request per account.
                    MarketDataRequest.Clear();
                    foreach (string account in acc2venues.Keys)
                    {
                        MarketDataRequest bs = new MarketDataRequest();
                        bs.QuoteReqID = null;
                        bs.SubscriptionRequestType = MessageDictionary.FieldsEnum.SubscriptionRequestType.SNAPSHOT_PLUS_UPDATES;
                        // Destination and quantity come from the account's first grid row, so all
                        // venues of one account share that row's gateway and contract size.
                        foreach (Quote quote in listGridVeiwDataSource)
                            if (account == quote.Accout)
                            {
                                bs.VenueTypeGW = quote.Destination;
                                bs.Account = quote.Accout;
                                bs.Venues = acc2venues[account];
                                var t1 = IOrderBLLService.takeTargetdestSymbol(quote.Destination, tmpSymbol);
                                if (t1 != null)
                                    bs.OrderQty = (t1.ContractSize * decimal.Parse(tmpVolume.Replace(" ", "").Trim())).ToString();
                                break;
                            }

                        //行情节点不需要配置
                        bs.Symbol = tmpSymbol;

                        #region 赋值

                        //方向
                        foreach (var side in listSide)
                        {
                            // Only the row whose Switchvalue matches the checked radio sets Side.
                            // If several rows match, the last one wins.
                            if (side.Switchvalue == "Buy" & tmpIsBuy) bs.Side = side.Internalvalue;
                            if (side.Switchvalue == "Sell" & tmpIsSell) bs.Side = side.Internalvalue;
                        }

                        bs.Currency = tmpCCY;
                        bs.SecurityDesc = "FORWARD";
                        DateTime tD;
                        if (DateTime.TryParse(tmpSettledate, out tD))
                        {
                            var d = tD.ToString("yyyyMMdd");
                            bs.FutSettDate = d;
                        }
                        #endregion

                        MarketDataRequest.Add(bs);
                    }


                    string tmp = MsgHelper.Serializer(MarketDataRequest);
                    Console.WriteLine(tmp);
                    #endregion

                    // RFQ reads MarketDataRequest back from this form, so the list must be
                    // complete before this call.
                    var ress = IRNHandler.RFQ(this);


                    // On failure, the form stays editable and the countdown does not start.
                    if (!ress.IsSuccess)
                    {
                        MsgBox.InfoMsgBox(ress.Code, new String[] { ress.Msg, ress.Msg }, MessageBoxButtons.OK);
                        return;
                    }

                    // On success, the inputs that shape the request are locked, so the quotes on
                    // screen keep matching what was requested.
                    RFQReadOnly();
                    // The grid is rebuilt after a successful request, so every row starts fresh as
                    // N/A and invalid.
                    BindGridViewDataSource();
                    // The countdown is reset before the timer starts, so each request gets its
                    // full lifetime.
                    RFQ_TTL2 = RFQ_TTL;

                    setControlValue(new List<Object>() { btnPlaceOrder, "Enabled", true });
                    // errDealtPriceMsg judges the current cQuote. The timer repeats this check
                    // every second, so the error clears once a valid quote is chosen.
                    errDealtPriceMsg();
                    setControlValue(new List<Object>() { timer1, "Enabled", true });
                    setControlValue(new List<Object>() { btnRFQ, "Text", "停止" });
                    // The same button now acts as stop. The handlers are swapped rather than
                    // added, so one click never fires both request and cancel.
                    this.btnRFQ.Click -= btnRFQ_Click;
                    this.btnRFQ.Click += btnRepeal_RFQClick;

                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.ToString());
                }
            });
        }
        /// <summary>
        /// btnRFQ_Repeal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRepeal_RFQClick(object sender, EventArgs e)
        {
            // Cancelling reuses the stored requests with only the subscription type changed, so
            // the counterparty receives the same account, venues and symbol it was subscribed
            // with.
            for (int i = 0; i < MarketDataRequest.Count; i++)
            {
                // Only the subscription type changes. Every other field stays as btnRFQ_Click
                // built it.
                Galvefen.Model.RN.MO.Message.MarketDataRequest cBs = MarketDataRequest[i];
                cBs.SubscriptionRequestType = MessageDictionary.FieldsEnum.SubscriptionRequestType.DISABLE_PREVIOUS_SNAPSHOT_PLUS_UPDATE_REQUEST;
            }
            // The same RFQ call sends the cancellations. If it fails, the inputs stay locked and
            // the timer keeps running.
            var res = IRNHandler.RFQ(this);
            if (!res.IsSuccess)
            {
                MsgBox.InfoMsgBox(res.Code, new String[] { res.Msg, res.Msg }, MessageBoxButtons.OK);
                return;
            }
            // This unlocks exactly the inputs that RFQReadOnly locked.
            RFQEnable();
            // Every quote is marked invalid, so the price check and the row styling treat all rows
            // as stale after a stop.
            cQuote.IsVaild = false;
            SetAllQuoteIsInvaild();
            gridView1.BestFitColumns();
            errDealtPriceMsg();

            // Placing is disabled until a new request succeeds, because every quote is now
            // invalid.
            setControlValue(new List<Object>() { btnPlaceOrder, "Enabled", false });
            setControlValue(new List<Object>() { timer1, "Enabled", false });
            setControlValue(new List<Object>() { btnRFQ, "Text", "询价" });
            // This swap restores the request handler and mirrors the one made when the request
            // succeeded.
            this.btnRFQ.Click -= btnRepeal_RFQClick;
            this.btnRFQ.Click += btnRFQ_Click;
        }


        #endregion

        #region 换皮肤
        /// <summary>
        /// This reapplies button colours, grid colours and the icon when the global theme changes.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            OrderFormThemeAndMainColor();
        }
        /// <summary>
        /// This sets the button colours and the window icon for the current theme. A theme other
        /// than black or white keeps the current icon.
        /// </summary>
        private void OrderFormThemeAndMainColor()
        {
            btnRFQ.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF8040");
            btnPlaceOrder.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF8040");
            btnCancel.Appearance.BackColor = ColorTranslator.FromHtml("#bbbbbb");

            ChangeGridViewBG();
            switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    this.Icon = Properties.Resources.placeorder_white;

                    break;
                case "white":
                    this.Icon = Properties.Resources.placeorder_black;

                    break;

            }
        }

        /// <summary>
        /// This centres every column and colours the Bid and Ask columns for the current side. For
        /// a theme other than black or white, both colour strings stay empty.
        /// </summary>
        private void ChangeGridViewBG()
        {
            for (int i = 0; i < this.gridView1.Columns.Count; i++)
            {
                this.gridView1.Columns[i].BestFit();
                this.gridView1.Columns[i].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this.gridView1.Columns[i].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }
            string gray = "";
            string depth = "";
            switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    gray = "#FF8040";
                    depth = "#333333";
                    break;
                case "white":
                    gray = "#FF8040";
                    depth = "#FFFFFF";
                    break;


            }
            // The column for the side the dealer trades against is highlighted, and it switches
            // when the side changes.
            if (this.rdoSell.Checked)
            {
                this.gridView1.Columns["Ask"].AppearanceCell.BackColor = System.Drawing.ColorTranslator.FromHtml(gray);
                this.gridView1.Columns["Bid"].AppearanceCell.BackColor = System.Drawing.ColorTranslator.FromHtml(depth);
            }
            else
            {
                this.gridView1.Columns["Bid"].AppearanceCell.BackColor = System.Drawing.ColorTranslator.FromHtml(gray);
                this.gridView1.Columns["Ask"].AppearanceCell.BackColor = System.Drawing.ColorTranslator.FromHtml(depth);
            }
        }

        /// <summary>
        /// The theme and grid layout are applied before the background load starts. LoadData uses
        /// the injected services at once, so they must be set before the form is shown.
        /// </summary>
        private void OrderForm3_Load(object sender, EventArgs e)
        {
            OrderFormThemeAndMainColor();
            this.Designer();
            this.LoadData();
        }
        /// <summary>
        /// The rows are only flagged here. The repaint comes from the BestFitColumns call that
        /// follows in btnRepeal_RFQClick.
        /// </summary>
        private void SetAllQuoteIsInvaild()
        {
            foreach (var item in listGridVeiwDataSource)
                item.IsVaild = false;
        }

        /// <summary>
        /// 账户变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            string account = cmbAccount.Text;
            // The symbol handler is detached while the symbol list is rebuilt, so refilling the
            // combo does not rebind the grid for each item. It is then run once explicitly.
            this.cmbSymbol.SelectedIndexChanged -= cmbSymbol_SelectedIndexChanged;
            BindSymbolByAccount(account);
            this.cmbSymbol.SelectedIndexChanged += cmbSymbol_SelectedIndexChanged;
            // The handler ignores its arguments, so null is enough here.
            cmbSymbol_SelectedIndexChanged(null, null);
        }

        // 根据下拉列表选择的交易产品绑定GridView数据源
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            //0,绑定gridview数据源
            listGridVeiwDataSource = TakeVenuesByAccountSymbol(cmbAccount.Text, cmbSymbol.Text);
            this.BindGridViewDataSource(listGridVeiwDataSource);

            //1，绑定可用算法
            List<string> dest = new List<string>();
            // The distinct destinations of the new rows decide which algorithms and time-in-force
            // values are offered. For example, rows on D1, D1 and D2 query with D1 and D2.
            foreach (var quote in listGridVeiwDataSource)
            {
                if (!dest.Contains(quote.Destination))
                    dest.Add(quote.Destination);
            }
            listAlgo = IOrderBLLService.takeAlgoByDest(dest);
            BindComb(new List<object>() { cmbAlgorithms, "Algorithms", listAlgo, 0 });

            //2，绑定tif
            listTifs = IOrderBLLService.takeTifsByDest(dest);
            BindComb(new List<object>() { cmbTimeInForce, "Itemdisplayname", listTifs, 0 });
            //2，绑定币种
            string accout = this.IOrderBLLService.takeSymbolByDestSymbol(cmbSymbol.Text);
            // A blank space is written first because setControlValue ignores empty values. Without
            // it, a symbol with no currency would leave the previous currency showing. checkRFQ
            // trims the label, so the space still counts as missing.
            setControlValue(new List<Object>() { labDealingCCY, "Text", " " });
            setControlValue(new List<Object>() { labDealingCCY, "Text", accout });

        }
        /// <summary>
        /// This rebuilds the grid on the UI thread from the current account and symbol. The worker
        /// in btnRFQ_Click calls it after a successful request.
        /// </summary>
        private void BindGridViewDataSource()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(BindGridViewDataSource));
            }
            else
            {
                listGridVeiwDataSource = TakeVenuesByAccountSymbol(cmbAccount.Text, cmbSymbol.Text);
                this.BindGridViewDataSource(listGridVeiwDataSource);
            }
        }

        /// <summary>
        /// 根据customer symbol 状态搜索目的节点
        /// </summary>
        /// <param name="customer"></param>
        /// <param name="symbol"></param>
        /// <returns></returns>
        List<Quote> TakeVenuesByAccountSymbol(string customer, string symbol)
        {
            // A missing account or symbol gives an empty list rather than null, so later loops
            // over the rows still run.
            if (string.IsNullOrEmpty(customer) || string.IsNullOrEmpty(symbol))
                return new List<Quote>();
            // The combo shows descriptions, but transfers are keyed by short name. An unmatched
            // value is used as it stands.
            foreach (var toCustomer in listCustomer)
                if (customer == toCustomer.Description)
                {
                    customer = toCustomer.Shortname;
                    break;
                }

            List<Quote> tmp = new List<Quote>();
            // All keys are scanned for the one match. A customer with no transfers gives an empty
            // grid.
            foreach (var accout in custTransfer.Keys)
            {
                if (accout != customer)
                    continue;
                else
                {
                    var dict = custTransfer[accout];
                    foreach (var v in dict)
                    {
                        // Only venues that list the exact symbol text produce a row.
                        if (!v.Symbols.Contains(symbol)) continue;
                        Quote quote = new Quote();
                        quote.Venue = v.Venue;
                        // New rows start as N/A and invalid, so no price can be used until a quote
                        // arrives.
                        quote.Ask = "N/A";
                        quote.Bid = "N/A";
                        quote.IsVaild = false;

                        quote.Accout = v.Accout;
                        quote.Customer = v.CustomerShortname;
                        quote.Destination = v.TargetdestShortName;
                        tmp.Add(quote);
                    }
                }
            }
            return tmp;
        }

        /// <summary>
        /// This points the grid at the given list. RefreshDataSource makes the grid reread the
        /// rows, which matters when the same list instance is set again.
        /// </summary>
        private void BindGridViewDataSource(List<Quote> dataSource)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<List<Quote>>(BindGridViewDataSource), dataSource);
            }
            else
            {
                this.gridControl1.DataSource = dataSource;
                gridControl1.RefreshDataSource();
                gridView1.BestFitColumns();
            }
        }

        /// <summary>
        /// This saves the current selections for the user, so InitForm can restore them when the
        /// form next opens without an order. The keys must match the ones InitForm passes to
        /// getMemery.
        /// </summary>
        private void OrderForm3_FormClosing(object sender, FormClosingEventArgs e)
        {

            setMemery("cmbAccount", cmbAccount.Text);
            setMemery("cmbSymbol", cmbSymbol.Text);
            setMemery("cmbFold", cmbFold.Text);
            setMemery("txtVolume", txtVolume.Text);
            setMemery("cmbSettledate", cmbSettledate.Text);
            // Side is stored as Sell or Buy, and InitForm tests only for Buy.
            setMemery("side", rdoSell.Checked ? "Sell" : "Buy");
            setMemery("cmbAlgorithms", cmbAlgorithms.Text);
            setMemery("cmbTimeInForce", cmbTimeInForce.Text);

        }

        /// <summary>
        /// This returns an empty string when no store is attached or the read fails, which leaves
        /// the combos unselected.
        /// </summary>
        private string getMemery(string key)
        {
            try
            {
                if (this.IDataMemory != null)
                {
                    // Keys are suffixed with the user name, so each user gets their own remembered
                    // values.
                    return this.IDataMemory.GetData(key + Brivalin.Common.LocalEnv.UserInfo.UserName, "", Brivalin.Common.LocalEnv.UserInfo.UserName);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return "";
        }

        /// <summary>
        /// This writes one value under the key followed by the user name. Without a store it does
        /// nothing, and failures are logged.
        /// </summary>
        public void setMemery(string key, string value)
        {
            try
            {
                if (this.IDataMemory != null)
                    this.IDataMemory.SetData(key + Brivalin.Common.LocalEnv.UserInfo.UserName, value, "", Brivalin.Common.LocalEnv.UserInfo.UserName);

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// This makes the focused row the chosen quote. It sets the price field and the one-item
        /// venue combo, then narrows algorithms and time-in-force to that row's destination.
        /// LoadData calls it with null arguments to start from the first row.
        /// </summary>
        private void gridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<Object, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs>(gridView1_RowClick), sender, e);
            }
            else
            {
                DevExpress.XtraGrid.Views.Base.ColumnView view = (DevExpress.XtraGrid.Views.Base.ColumnView)(gridControl1.FocusedView);
                int rowHandle = view.FocusedRowHandle;
                if (rowHandle < 0 || IsOrderSuccess)
                    return;
                // Sell reads the Ask column and buy reads the Bid column, matching
                // RealtimeQuoteToText.
                String Priceside = rdoSell.Checked ? "Ask" : "Bid";
                string Value = view.GetRowCellValue(rowHandle, Priceside).ToString();
                // IsVaild here is the column object, and its bool value comes back as the text
                // True or False, which the next test relies on.
                string _isVaild = view.GetRowCellValue(rowHandle, IsVaild).ToString();
                // A row with no price or an invalid quote sets the price to 0, which blocks
                // placing the order.
                if (Value == "N/A" || _isVaild == "False")
                    this.txtDealtPrice.Value = 0;
                else
                    this.txtDealtPrice.Value = decimal.Parse(Value);
                string venue = view.GetRowCellValue(rowHandle, "Venue").ToString();
                // The venue combo only ever holds the clicked venue, so checkPlaceOrder's venue
                // test passes once any row has been clicked.
                cmbVenue.Properties.Items.Clear();
                cmbVenue.Properties.Items.Add(venue);
                cmbVenue.SelectedIndex = 0;
                int ii = gridView1.GetDataSourceRowIndex(rowHandle);
                cQuote = this.listGridVeiwDataSource[ii];
                gridView1.BestFitColumns();
                // Algorithms and time-in-force are narrowed to the clicked row's destination.
                listAlgo = IOrderBLLService.takeAlgoByDest(new List<string>() { cQuote.Destination });
                BindComb(new List<object>() { cmbAlgorithms, "Algorithms", listAlgo, 0 });
                listTifs = IOrderBLLService.takeTifsByDest(new List<string>() { cQuote.Destination });
                BindComb(new List<object>() { cmbTimeInForce, "Itemdisplayname", listTifs, 0 });

            }
        }

        /// <summary>
        /// 询价校验
        /// </summary>
        /// <returns></returns>
        bool checkRFQ()
        {
            // Every failure is collected rather than stopping at the first, so all error marks
            // show at once. The providers are cleared first so that marks from an earlier check
            // disappear.
            bool er1 = true;
            errAccount.ClearErrors();
            errSymbol.ClearErrors();
            errFold.ClearErrors();
            errVolume.ClearErrors();
            errSettledate.ClearErrors();


            #region 
            if (cmbAccount.Text.Trim().Length == 0)
            {
                errAccount.SetError(cmbAccount, "交易身份不可以为空");
                er1 = false;
            }
            if (cmbSymbol.Text.Trim().Length == 0)
            {
                errSymbol.SetError(cmbSymbol, "交易产品不可以为空");
                er1 = false;
            }
            // The currency error is attached to the symbol combo, because the currency follows
            // from the symbol.
            if (labDealingCCY.Text.Trim().Length == 0)
            {
                errSymbol.SetError(cmbSymbol, "内部错误，找不对对应交易货币");
                er1 = false;
            }
            // Text such as 00 gets past this test but fails the lot check below, where zero is
            // smaller than one lot.
            if (txtVolume.Text.Trim().Length == 0 || txtVolume.Text.Trim() == "0")
            {
                errVolume.SetError(txtVolume, "下单数量不可以为空或为零");
                er1 = false;
            }
            else
            {
                List<int> lMaxOrderVol = new List<int>();
                List<int> lLotsizeOrderVol = new List<int>();///最小交易单位
                bool isError = false;
                string tmpErrMsg = "内部错误，RonaTargetdestSymbol不可为空+\n";
                // Every grid row is checked, so the volume has to suit every venue the request
                // will go to.
                for (int i = 0; i < listGridVeiwDataSource.Count; i++)
                {
                    string tmpdest = listGridVeiwDataSource[i].Destination;
                    RonaTargetdestSymbol sym = this.IOrderBLLService.takeTargetdestSymbol(tmpdest, cmbSymbol.Text);
                    if (sym == null)
                    {
                        // Each failing row is listed by its position counted from 1, with its
                        // destination and symbol.
                        tmpErrMsg += (i + 1).ToString() + ",(" + tmpdest + ", " + cmbSymbol.Text + ")" + "\n";
                        isError = true;
                        continue;
                    }
                    // Each grid row's destination contributes one limit and one lot size. A
                    // destination with no symbol row makes the whole check fail, with the
                    // offending pairs listed in the error.
                    lMaxOrderVol.Add(Convert.ToInt32(sym.OrderVolLimit));
                    lLotsizeOrderVol.Add(Convert.ToInt32(sym.LotSize));
                }
                if (isError)
                {
                    errVolume.SetError(txtVolume, tmpErrMsg);
                    er1 = false;
                }
                else
                {
                    if (lLotsizeOrderVol.Count == 0)
                    {
                        errVolume.SetError(txtVolume, "内部错误");
                        er1 = false;
                    }
                    else
                    {
                        // Volume must be a common multiple of every destination's lot size, so the
                        // lot sizes are folded into their least common multiple. For example, lot
                        // sizes 1000 and 2500 have a greatest common divisor of 500, which gives a
                        // least common multiple of 1000 * 2500 / 500 = 5000.
                        Nullable<Int32> orderQty = Int32.Parse(txtVolume.Text.Replace(" ", "").Trim());
                        // The upper bound is the smallest OrderVolLimit among the listed
                        // destinations.
                        Nullable<Int32> maxOrderQty = lMaxOrderVol.Min();
                        Nullable<Int32>[] a = lLotsizeOrderVol.Select(x => (Nullable<Int32>)x).ToArray();
                        // a[0] seeds the fold, and the loop below runs one time fewer than there
                        // are lot sizes.
                        Nullable<Int32> minOrderQty = a[0];
                        // Each pass folds one more lot size into minOrderQty using lcm(a, b) = a *
                        // b / gcd(a, b). A single destination leaves minOrderQty equal to its own
                        // lot size.
                        for (int i = 0; i < a.Length - 1; i++)
                        {
                            var a0 = minOrderQty;
                            var a1 = a[i + 1];
                            //God(a,b)
                            if (a0 < a1)
                            {
                                var d = a0;
                                a0 = a1;
                                a1 = d;
                            }

                            var a0_ = a0;
                            // Euclid's algorithm. When c reaches zero, a0_ holds the greatest
                            // common divisor. For 2500 and 1000: 2500 % 1000 = 500, then 1000 %
                            // 500 = 0, so a0_ ends at 500.
                            for (var c = a1; c != 0; )
                            {
                                var e = a0_ % c;
                                a0_ = c;
                                c = e;
                            }
                             minOrderQty = a0 * a1 / a0_;
                        }
                        // The volume is accepted only if it is a whole multiple of the combined
                        // lot size, no larger than the highest per-destination limit, and at least
                        // one lot. For example, with a combined lot of 5000, the value 12000 fails
                        // and 15000 passes.
                        if (!(orderQty % minOrderQty == 0 && orderQty <= maxOrderQty) || orderQty < minOrderQty)
                        {
                            // The message repeats the combined lot as both the divisor and the
                            // minimum.
                            tmpErrMsg = string.Format("下单数量不合法：\n1,下单数量能整除{0}\n2,下单数量不得大于{1}\n3,下单数量不得小于{2}", minOrderQty, maxOrderQty, minOrderQty);
                            errVolume.SetError(txtVolume, tmpErrMsg);
                            er1 = false;
                        }
                    }
                }
            }

            if (cmbSettledate.Text.Trim().Length == 0)
            {
                errSettledate.SetError(cmbSettledate, "交割日期不可为空");
                er1 = false;
            }
            else
            {
                DateTime time;
                // The text is parsed with the current culture's rules.
                if (DateTime.TryParse(cmbSettledate.Text.Trim(), out time))
                {
                    // The comparison is against today's midnight, so today itself is allowed.
                    if (time.CompareTo(DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd"))) == -1)
                    {
                        errSettledate.SetError(cmbSettledate, "交割日期不可以早于当前日期");
                        er1 = false;
                    }
                }
                else
                {
                    errSettledate.SetError(cmbSettledate, "交割日期格式化失败");
                    er1 = false;
                }
            }

            #endregion

            return er1;

        }


        /// <summary>
        /// This unlocks the inputs that shape a request after it has been stopped, marshalling to
        /// the UI thread when needed.
        /// </summary>
        private void RFQEnable()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(RFQEnable));
            }
            else
            {
                cmbAccount.Properties.ReadOnly = false;
                cmbSymbol.Properties.ReadOnly = false;
                cmbSettledate.Properties.ReadOnly = false;
                cmbFold.Properties.ReadOnly = false;
                txtVolume.Properties.ReadOnly = false;
                rdoBuy.Properties.ReadOnly = false;
                rdoSell.Properties.ReadOnly = false;
            }
        }
        /// <summary>
        /// This locks account, symbol, settlement date, folder, volume and side while quotes are
        /// live. Algorithm and time-in-force stay as they were, since they only affect the order.
        /// </summary>
        private void RFQReadOnly()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(RFQReadOnly));
            }
            else
            {
                cmbAccount.Properties.ReadOnly = true;
                cmbSymbol.Properties.ReadOnly = true;
                cmbSettledate.Properties.ReadOnly = true;
                cmbFold.Properties.ReadOnly = true;
                txtVolume.Properties.ReadOnly = true;
                rdoBuy.Properties.ReadOnly = true;
                rdoSell.Properties.ReadOnly = true;
            }
        }

        /// <summary>
        /// This closes the form, after which FormClosing saves the selections.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // While a placed order has no answer yet, closing needs confirmation.
            if (!IsOrderProcessingOK)
            {
                DialogResult flag = DialogResult.None;
                flag = MsgBox.InfoMsgBox("提示", new String[] { "下单正在处理中确认要退出么？", "下单正在处理中确认要退出么？" }, MessageBoxButtons.YesNo);
                if (flag == DialogResult.Yes)
                    this.Close();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// This marks the price field while the chosen quote is missing or invalid. It is reached
        /// from worker and timer paths, so it marshals to the UI thread.
        /// </summary>
        private void errDealtPriceMsg()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(errDealtPriceMsg));
            }
            else
            {
                // A missing or invalid quote shows the expired-price error. The error is cleared
                // only while the chosen quote is valid.
                if (cQuote == null || !cQuote.IsVaild)
                {
                    errDealtPrice.SetError(txtDealtPrice, "价格过期，请再次点击询价");
                    return;
                }
                errDealtPrice.ClearErrors();
            }
        }
        /// <summary>
        /// The button text before the first space is its base label, and the remaining seconds are
        /// appended after it. With a lifetime of 30, the ticks show 29S down to 0S.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Splitting on the first space drops the previous countdown, so the button keeps only
            // the base word set in btnRFQ_Click.
            string btntext = btnRFQ.Text.Split(' ')[0];
            --RFQ_TTL2;
            // The text is not updated below zero, so a countdown that was never configured does
            // not show negative seconds.
            if (RFQ_TTL2 >= 0)
                btnRFQ.Text = btntext + " " + RFQ_TTL2.ToString() + "S";
            // The price error is checked again every second, so it reflects pushes that arrived
            // between ticks.
            errDealtPriceMsg();
            // When the countdown reaches zero, the request is withdrawn as if the dealer had
            // pressed stop, so an expired quote cannot be ordered.
            if (RFQ_TTL2 == 0)
            {
                // The repeal call disables the timer and restores the request handler, so later
                // ticks stop.
                this.btnRepeal_RFQClick(null, null);
            }
        }

        /// <summary>
        /// Only the sell radio is wired to this handler. Both radios share one radio group, so
        /// switching to buy unchecks sell and fires this as well.
        /// </summary>
        private void rdoSell_CheckedChanged(object sender, EventArgs e)
        {
            // The price is reread when the side changes, because buy and sell read different
            // columns.
            RealtimeQuoteToText();
            ChangeGridViewBG();
        }

        /// <summary>
        /// This locks every input and the request button after an order is sent, which is more than
        /// RFQReadOnly locks. setFormEnabled undoes each step.
        /// </summary>
        private void setFormReadOnly()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(setFormReadOnly));
            }
            else
            {
                cmbAccount.Properties.ReadOnly = true;
                cmbFold.Properties.ReadOnly = true;
                cmbSymbol.Properties.ReadOnly = true;
                txtVolume.Properties.ReadOnly = true;
                cmbSettledate.Properties.ReadOnly = true;
                this.rdoSell.Enabled = false;
                this.rdoBuy.Enabled = false;
                // Row clicks are unhooked, so the chosen quote cannot change after the order is
                // sent. setFormEnabled hooks them again.
                gridView1.RowClick -= gridView1_RowClick;
                txtDealtPrice.Properties.ReadOnly = true;
                cmbAlgorithms.Properties.ReadOnly = true;
                cmbVenue.Properties.ReadOnly = true;
                cmbTimeInForce.Properties.ReadOnly = true;
                this.btnRFQ.Enabled = false;
            }
        }
        /// <summary>
        /// This reverses setFormReadOnly after a failed send. It also unlocks txtDealtPrice and
        /// cmbVenue, which the designer makes read-only.
        /// </summary>
        private void setFormEnabled()
        {
            if (this.InvokeRequired)
                this.Invoke(new Action(setFormEnabled));
            else
            {
                try
                {
                    cmbAccount.Properties.ReadOnly = false;
                    cmbFold.Properties.ReadOnly = false;
                    cmbSymbol.Properties.ReadOnly = false;
                    txtVolume.Properties.ReadOnly = false;
                    cmbSettledate.Properties.ReadOnly = false;
                    this.rdoSell.Enabled = true;
                    this.rdoBuy.Enabled = true;
                    gridView1.RowClick += gridView1_RowClick;
                    txtDealtPrice.Properties.ReadOnly = false;
                    cmbAlgorithms.Properties.ReadOnly = false;
                    cmbVenue.Properties.ReadOnly = false;
                    cmbTimeInForce.Properties.ReadOnly = false;
                    this.btnRFQ.Enabled = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }
        bool checkPlaceOrder()
        {
            // Placing an order repeats every request check and then adds the price, unit, venue,
            // algorithm and time-in-force checks.
            bool er1 = checkRFQ();
            // The price error is reset here so that only this method's price test decides it.
            errDealtPrice.ClearErrors();
            errFold.ClearErrors();
            errVenue.ClearErrors();
            errAlgorithms.ClearErrors();
            errTimeInForce.ClearErrors();

            #region

            // A price of zero is treated as no usable quote.
            if (this.txtDealtPrice.Text.Length == 0 || txtDealtPrice.Value == 0)
            {
                errDealtPrice.SetError(txtDealtPrice, "期望成交价价不可为零");
                er1 = false;
            }
            if (cmbFold.Text.Length == 0)
            {
                errFold.SetError(cmbFold, "交易单元不可以为空");
                er1 = false;
            }
            if (cmbVenue.Text.Length == 0)
            {
                errVenue.SetError(cmbVenue, "交易对手不可以为空");
                er1 = false;
            }
            if (cmbAlgorithms.Text.Length == 0)
            {
                errAlgorithms.SetError(cmbAlgorithms, "交易策略不可以为空");
            }
            if (cmbTimeInForce.Text.Length == 0)
            {
                errTimeInForce.SetError(cmbTimeInForce, "有效时间不可以为空");
                er1 = false;
            }

            #endregion
            return er1;
        }
        /// <summary>
        /// This builds the code-to-text maps the details window needs and opens it for the filled
        /// order's venue orders. The folder and side maps come from the lists loaded at start.
        /// Status, exec type and time-in-force are read again from the service.
        /// </summary>
        private void btnDetail_Click(object sender, EventArgs e)
        {
            // Details are only available once a report has been stored and the order has finished.
            if (executionReport == null || !IsOrderSuccess)
                return;
            string clOdrId = executionReport.ClOrdID;
            string venueOdrId = executionReport.OrderID;
            List<RonaVenueorder> ncOrder = IOrderBLLService.SelectRonaVenueorderBy(clOdrId, venueOdrId);
            if (ncOrder.Count == 0)
                return;
            BidirectionalMapping<string, string> folderMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> SideMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> SourceMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> TypeMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> StateMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> ExecTypeMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> tifMap = new BidirectionalMapping<string, string>();
            foreach (var item in listFold)
            {
                folderMap.Add(item.Internalvalue, item.Itemdisplayname);
            }
            foreach (var item in listSide)
            {
                SideMap.Add(item.Internalvalue, item.Switchvalue);
            }

            // Order type codes 1 and 2 map to MARKET and LIMIT. Orders from this form are always
            // sent with type 2.
            TypeMap.Add("1", "MARKET");
            TypeMap.Add("2", "LIMIT");
            // These are the DealSource codes, and orders from this form carry M.
            SourceMap.Add("A", "自动对冲");
            SourceMap.Add("M", "手工对冲");
            var ress = IOrderBLLService.takeKV("EXEC_TYPE");
            foreach (var item in ress)
            {
                ExecTypeMap.Add(item.Internalvalue, item.Itemdisplayname);
            }
            var rs = IOrderBLLService.takeKV("ORDERSTATUS");
            foreach (var item in rs)
            {
                StateMap.Add(item.Internalvalue, item.Itemdisplayname);
            }

            // The key/value list is copied through serialization before it is read.
            var ts = MsgHelper.Deserialize<List<RonaKeyvalue>>(MsgHelper.Serializer(IOrderBLLService.takeKV("TimeInForce")));
            foreach (var item in ts)
            {
                tifMap.Add(item.Internalvalue, item.Itemdisplayname);
            }

            // The venue orders are copied the same way before being handed to the details window.
            List<RonaVenueorder> res = MsgHelper.Deserialize<List<RonaVenueorder>>(MsgHelper.Serializer(ncOrder));
            VenueAndExcuteGUI vae = new VenueAndExcuteGUI();
            vae.VenueList = res;
            vae.strangeOrderId = venueOdrId;
            vae.ICache = this.ICache;
            vae.folderMap = folderMap;
            vae.SideMap = SideMap;
            vae.SourceMap = SourceMap;
            vae.TypeMap = TypeMap;
            vae.StateMap = StateMap;
            vae.tifMap = tifMap;
            vae.ExecTypeMap = ExecTypeMap;
            vae.Show(this);
        }

        /// <summary>
        /// This is called from OnStrategyOrder, so it marshals to the UI thread when needed before
        /// it swaps the button's handlers.
        /// </summary>
        private void PlaceOrder2Detail()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(PlaceOrder2Detail));
            }
            else
            {
                // After a fill, the place button switches handlers and opens the execution details
                // instead.
                this.btnPlaceOrder.Click -= btnPlaceOrder_Click;
                this.btnPlaceOrder.Click += btnDetail_Click;
                setControlValue(new List<Object>() { btnPlaceOrder, "Text", "交易详情" });
                setControlValue(new List<Object>() { btnPlaceOrder, "Enabled", true });
            }
        }
        #endregion

        /// <summary>
        /// gridview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // This runs for each row as the grid paints, so the scan below walks all rows on every
            // call.
            int rowhandle = e.RowHandle;
            int rowindex = gridView1.GetDataSourceRowIndex(rowhandle);
            // Group rows have no data source index and keep their default style.
            if (rowindex < 0)
                return;
            // The data-source index points straight into the bound list, because the grid is bound
            // to listGridVeiwDataSource.
            Quote val = listGridVeiwDataSource[rowindex];
            // Invalid quotes are drawn in bold italic so stale rows stand out.
            if (!val.IsVaild)
            { e.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold | FontStyle.Italic); }
            else
            {
                e.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            }
            bool flag = false;
            foreach (var item in listGridVeiwDataSource)
            {
                if (!String.IsNullOrEmpty(item.Describe))
                {
                    flag = true;
                    break;
                }
            }
            // The description column is shown only while at least one row has text.
            if (flag)
                gridView1.Columns["Describe"].Visible = true;
            else
                gridView1.Columns["Describe"].Visible = false;


        }

        /// <summary>
        /// This disposes the designer container, which owns the timer and all the error providers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This builds the layout: a table of labels and inputs, a nested panel with the request
        /// button beside the quote grid, the status label row, and the button row. The status label
        /// sits in row 14 of tableLayoutPanel1, which RefreshOrdStatusMsg opens. It also wires the
        /// form's events: load, closing, account and symbol changes, the sell radio, grid row click
        /// and style, the three buttons and the timer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderForm3));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.rdoSell = new DevExpress.XtraEditors.CheckEdit();
            this.rdoBuy = new DevExpress.XtraEditors.CheckEdit();
            this.txtDealtPrice = new DevExpress.XtraEditors.SpinEdit();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnPlaceOrder = new DevExpress.XtraEditors.SimpleButton();
            this.txtVolume = new Brivalin.Quariro.Utils.UI.Inputbox.InputBox();
            this.cmbAccount = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbSettledate = new DevExpress.XtraEditors.DateEdit();
            this.cmbAlgorithms = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbVenue = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbTimeInForce = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labResMsg = new System.Windows.Forms.Label();
            this.labAccount = new DevExpress.XtraEditors.LabelControl();
            this.labVolume = new DevExpress.XtraEditors.LabelControl();
            this.labSettledate = new DevExpress.XtraEditors.LabelControl();
            this.labSide = new DevExpress.XtraEditors.LabelControl();
            this.labDealtPrice = new DevExpress.XtraEditors.LabelControl();
            this.labAlgorithms = new DevExpress.XtraEditors.LabelControl();
            this.labVenue = new DevExpress.XtraEditors.LabelControl();
            this.labTimeInForce = new DevExpress.XtraEditors.LabelControl();
            this.labDealingCCY = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labVenuePrice = new DevExpress.XtraEditors.LabelControl();
            this.btnRFQ = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Venue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Ask = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Bid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Time = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Describe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Destination = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Accout = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MDEntryID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MDReqID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Customer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IsVaild = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labSymbol = new DevExpress.XtraEditors.LabelControl();
            this.cmbSymbol = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labFold = new DevExpress.XtraEditors.LabelControl();
            this.cmbFold = new DevExpress.XtraEditors.ComboBoxEdit();
            this.errDestination = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errAccount = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errFold = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errSymbol = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errVolume = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errSettledate = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errAlgorithms = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errVenue = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errTimeInForce = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errDealtPrice = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdoSell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoBuy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDealtPrice.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVolume.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettledate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettledate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAlgorithms.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVenue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTimeInForce.Properties)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errDestination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errFold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errSettledate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errAlgorithms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errVenue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errTimeInForce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errDealtPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtDealtPrice, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.txtVolume, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.cmbAccount, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.cmbSettledate, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.cmbAlgorithms, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.cmbVenue, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.cmbTimeInForce, 2, 13);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.labAccount, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labVolume, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labSettledate, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labSide, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.labDealtPrice, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.labAlgorithms, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.labVenue, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.labTimeInForce, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.labDealingCCY, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.labSymbol, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cmbSymbol, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labFold, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cmbFold, 2, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.Controls.Add(this.rdoSell, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.rdoBuy, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // rdoSell
            // 
            resources.ApplyResources(this.rdoSell, "rdoSell");
            this.rdoSell.Name = "rdoSell";
            this.rdoSell.Properties.Caption = resources.GetString("rdoSell.Properties.Caption");
            this.rdoSell.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdoSell.Properties.RadioGroupIndex = 1;
            this.rdoSell.CheckedChanged += new System.EventHandler(this.rdoSell_CheckedChanged);
            // 
            // rdoBuy
            // 
            resources.ApplyResources(this.rdoBuy, "rdoBuy");
            this.rdoBuy.Name = "rdoBuy";
            this.rdoBuy.Properties.Caption = resources.GetString("rdoBuy.Properties.Caption");
            this.rdoBuy.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdoBuy.Properties.RadioGroupIndex = 1;
            this.rdoBuy.TabStop = false;
            // 
            // txtDealtPrice
            // 
            resources.ApplyResources(this.txtDealtPrice, "txtDealtPrice");
            this.txtDealtPrice.Name = "txtDealtPrice";
            this.txtDealtPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDealtPrice.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.txtDealtPrice.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtDealtPrice.Properties.Mask.MaskType")));
            this.txtDealtPrice.Properties.ReadOnly = true;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel4, 4);
            this.tableLayoutPanel4.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnPlaceOrder, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnCancel.Appearance.ForeColor")));
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPlaceOrder
            // 
            resources.ApplyResources(this.btnPlaceOrder, "btnPlaceOrder");
            this.btnPlaceOrder.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnPlaceOrder.Appearance.ForeColor")));
            this.btnPlaceOrder.Appearance.Options.UseBackColor = true;
            this.btnPlaceOrder.Appearance.Options.UseForeColor = true;
            this.btnPlaceOrder.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnPlaceOrder.Name = "btnPlaceOrder";
            this.btnPlaceOrder.Click += new System.EventHandler(this.btnPlaceOrder_Click);
            // 
            // txtVolume
            // 
            resources.ApplyResources(this.txtVolume, "txtVolume");
            this.txtVolume.EnterMoveNextControl = true;
            this.txtVolume.Name = "txtVolume";
            this.txtVolume.Precision = ((uint)(0u));
            this.txtVolume.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtVolume.Properties.Appearance.Font")));
            this.txtVolume.Properties.Appearance.Options.UseFont = true;
            this.txtVolume.Properties.Appearance.Options.UseTextOptions = true;
            this.txtVolume.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtVolume.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("txtVolume.Properties.AppearanceFocused.Font")));
            this.txtVolume.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtVolume.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtVolume.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtVolume.Properties.Mask.EditMask = resources.GetString("txtVolume.Properties.Mask.EditMask");
            this.txtVolume.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtVolume.Properties.Mask.MaskType")));
            this.txtVolume.ValueType = Brivalin.Quariro.Utils.UI.Inputbox.InputType.Integer;
            // 
            // cmbAccount
            // 
            resources.ApplyResources(this.cmbAccount, "cmbAccount");
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbAccount.Properties.Buttons"))))});
            this.cmbAccount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbAccount.SelectedIndexChanged += new System.EventHandler(this.cmbAccount_SelectedIndexChanged);
            // 
            // cmbSettledate
            // 
            resources.ApplyResources(this.cmbSettledate, "cmbSettledate");
            this.cmbSettledate.EditValue = null;
            this.cmbSettledate.Name = "cmbSettledate";
            this.cmbSettledate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbSettledate.Properties.Buttons"))))});
            this.cmbSettledate.Properties.Mask.EditMask = resources.GetString("cmbSettledate.Properties.Mask.EditMask");
            this.cmbSettledate.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cmbSettledate.Properties.Mask.MaskType")));
            this.cmbSettledate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // cmbAlgorithms
            // 
            resources.ApplyResources(this.cmbAlgorithms, "cmbAlgorithms");
            this.cmbAlgorithms.Name = "cmbAlgorithms";
            this.cmbAlgorithms.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbAlgorithms.Properties.Buttons"))))});
            this.cmbAlgorithms.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // cmbVenue
            // 
            resources.ApplyResources(this.cmbVenue, "cmbVenue");
            this.cmbVenue.Name = "cmbVenue";
            this.cmbVenue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbVenue.Properties.Buttons"))))});
            this.cmbVenue.Properties.ReadOnly = true;
            // 
            // cmbTimeInForce
            // 
            resources.ApplyResources(this.cmbTimeInForce, "cmbTimeInForce");
            this.cmbTimeInForce.Name = "cmbTimeInForce";
            this.cmbTimeInForce.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbTimeInForce.Properties.Buttons"))))});
            this.cmbTimeInForce.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel5, 4);
            this.tableLayoutPanel5.Controls.Add(this.labResMsg, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // labResMsg
            // 
            resources.ApplyResources(this.labResMsg, "labResMsg");
            this.labResMsg.ForeColor = System.Drawing.Color.Red;
            this.labResMsg.Name = "labResMsg";
            // 
            // labAccount
            // 
            resources.ApplyResources(this.labAccount, "labAccount");
            this.labAccount.Name = "labAccount";
            // 
            // labVolume
            // 
            resources.ApplyResources(this.labVolume, "labVolume");
            this.labVolume.Name = "labVolume";
            // 
            // labSettledate
            // 
            resources.ApplyResources(this.labSettledate, "labSettledate");
            this.labSettledate.Name = "labSettledate";
            // 
            // labSide
            // 
            resources.ApplyResources(this.labSide, "labSide");
            this.labSide.Name = "labSide";
            // 
            // labDealtPrice
            // 
            resources.ApplyResources(this.labDealtPrice, "labDealtPrice");
            this.labDealtPrice.Name = "labDealtPrice";
            // 
            // labAlgorithms
            // 
            resources.ApplyResources(this.labAlgorithms, "labAlgorithms");
            this.labAlgorithms.Name = "labAlgorithms";
            // 
            // labVenue
            // 
            resources.ApplyResources(this.labVenue, "labVenue");
            this.labVenue.Name = "labVenue";
            // 
            // labTimeInForce
            // 
            resources.ApplyResources(this.labTimeInForce, "labTimeInForce");
            this.labTimeInForce.Name = "labTimeInForce";
            // 
            // labDealingCCY
            // 
            resources.ApplyResources(this.labDealingCCY, "labDealingCCY");
            this.labDealingCCY.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labDealingCCY.Appearance.Font")));
            this.labDealingCCY.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labDealingCCY.Appearance.ForeColor")));
            this.labDealingCCY.Name = "labDealingCCY";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel6, 4);
            this.tableLayoutPanel6.Controls.Add(this.labVenuePrice, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnRFQ, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel1.SetRowSpan(this.tableLayoutPanel6, 2);
            // 
            // labVenuePrice
            // 
            resources.ApplyResources(this.labVenuePrice, "labVenuePrice");
            this.labVenuePrice.Name = "labVenuePrice";
            // 
            // btnRFQ
            // 
            resources.ApplyResources(this.btnRFQ, "btnRFQ");
            this.btnRFQ.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnRFQ.Appearance.ForeColor")));
            this.btnRFQ.Appearance.Options.UseBackColor = true;
            this.btnRFQ.Appearance.Options.UseForeColor = true;
            this.btnRFQ.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnRFQ.Name = "btnRFQ";
            this.btnRFQ.Click += new System.EventHandler(this.btnRFQ_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.gridControl1, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel6.SetRowSpan(this.tableLayoutPanel3, 2);
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Venue,
            this.Ask,
            this.Bid,
            this.Time,
            this.Describe,
            this.Destination,
            this.Accout,
            this.MDEntryID,
            this.MDReqID,
            this.Customer,
            this.IsVaild});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView1_RowClick);
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
            // 
            // Venue
            // 
            resources.ApplyResources(this.Venue, "Venue");
            this.Venue.FieldName = "Venue";
            this.Venue.Name = "Venue";
            // 
            // Ask
            // 
            resources.ApplyResources(this.Ask, "Ask");
            this.Ask.FieldName = "Ask";
            this.Ask.Name = "Ask";
            // 
            // Bid
            // 
            resources.ApplyResources(this.Bid, "Bid");
            this.Bid.FieldName = "Bid";
            this.Bid.Name = "Bid";
            // 
            // Time
            // 
            resources.ApplyResources(this.Time, "Time");
            this.Time.FieldName = "Time";
            this.Time.Name = "Time";
            // 
            // Describe
            // 
            resources.ApplyResources(this.Describe, "Describe");
            this.Describe.FieldName = "Describe";
            this.Describe.Name = "Describe";
            // 
            // Destination
            // 
            resources.ApplyResources(this.Destination, "Destination");
            this.Destination.FieldName = "Destination";
            this.Destination.Name = "Destination";
            // 
            // Accout
            // 
            resources.ApplyResources(this.Accout, "Accout");
            this.Accout.FieldName = "Accout";
            this.Accout.Name = "Accout";
            // 
            // MDEntryID
            // 
            resources.ApplyResources(this.MDEntryID, "MDEntryID");
            this.MDEntryID.FieldName = "MDEntryID";
            this.MDEntryID.Name = "MDEntryID";
            // 
            // MDReqID
            // 
            resources.ApplyResources(this.MDReqID, "MDReqID");
            this.MDReqID.FieldName = "MDReqID";
            this.MDReqID.Name = "MDReqID";
            // 
            // Customer
            // 
            resources.ApplyResources(this.Customer, "Customer");
            this.Customer.FieldName = "Customer";
            this.Customer.Name = "Customer";
            // 
            // IsVaild
            // 
            resources.ApplyResources(this.IsVaild, "IsVaild");
            this.IsVaild.FieldName = "IsVaild";
            this.IsVaild.Name = "IsVaild";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            // 
            // labSymbol
            // 
            resources.ApplyResources(this.labSymbol, "labSymbol");
            this.labSymbol.Name = "labSymbol";
            // 
            // cmbSymbol
            // 
            resources.ApplyResources(this.cmbSymbol, "cmbSymbol");
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbSymbol.Properties.Buttons"))))});
            this.cmbSymbol.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            // 
            // labFold
            // 
            resources.ApplyResources(this.labFold, "labFold");
            this.labFold.Name = "labFold";
            // 
            // cmbFold
            // 
            resources.ApplyResources(this.cmbFold, "cmbFold");
            this.cmbFold.Name = "cmbFold";
            this.cmbFold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbFold.Properties.Buttons"))))});
            this.cmbFold.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // error providers
            // 
            this.errDestination.ContainerControl = this;
            this.errAccount.ContainerControl = this;
            this.errFold.ContainerControl = this;
            this.errSymbol.ContainerControl = this;
            this.errVolume.ContainerControl = this;
            this.errSettledate.ContainerControl = this;
            this.errAlgorithms.ContainerControl = this;
            this.errVenue.ContainerControl = this;
            this.errTimeInForce.ContainerControl = this;
            this.errDealtPrice.ContainerControl = this;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // OrderForm3
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "OrderForm3";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.OrderForm3_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderForm3_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rdoSell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoBuy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDealtPrice.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtVolume.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettledate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettledate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAlgorithms.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVenue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTimeInForce.Properties)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errDestination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errFold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errSettledate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errAlgorithms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errVenue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errTimeInForce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errDealtPrice)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// This is an integer-only input in contract units. checkRFQ and the order multiply it by
        /// the destination's contract size.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.InputBox txtVolume;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        /// <summary>
        /// This is a read-only spin editor that holds the chosen quote's price. A zero value blocks
        /// placing the order.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtDealtPrice;
        private DevExpress.XtraEditors.ComboBoxEdit cmbAccount;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSymbol;
        private DevExpress.XtraEditors.ComboBoxEdit cmbAlgorithms;
        /// <summary>
        /// This holds only the venue of the last clicked row.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cmbVenue;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTimeInForce;
        /// <summary>
        /// Its minimum is set to today in Designer, matching the check in checkRFQ.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit cmbSettledate;
        private DevExpress.XtraEditors.ComboBoxEdit cmbFold;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errDestination;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errAccount;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errFold;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errSymbol;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errVolume;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errSettledate;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errAlgorithms;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errVenue;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errTimeInForce;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        /// <summary>
        /// This is the red status label inside tableLayoutPanel5, in row 14 of the main table.
        /// </summary>
        private System.Windows.Forms.Label labResMsg;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errDealtPrice;
        private DevExpress.XtraEditors.LabelControl labAccount;
        private DevExpress.XtraEditors.LabelControl labFold;
        private DevExpress.XtraEditors.LabelControl labSymbol;
        private DevExpress.XtraEditors.LabelControl labVolume;
        private DevExpress.XtraEditors.LabelControl labSettledate;
        private DevExpress.XtraEditors.LabelControl labSide;
        private DevExpress.XtraEditors.LabelControl labVenuePrice;
        private DevExpress.XtraEditors.LabelControl labDealtPrice;
        private DevExpress.XtraEditors.LabelControl labAlgorithms;
        private DevExpress.XtraEditors.LabelControl labVenue;
        private DevExpress.XtraEditors.LabelControl labTimeInForce;
        private DevExpress.XtraEditors.CheckEdit rdoSell;
        private DevExpress.XtraEditors.CheckEdit rdoBuy;
        /// <summary>
        /// This doubles as the stop button. Its Click handler is swapped between btnRFQ_Click and
        /// btnRepeal_RFQClick.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnRFQ;
        private DevExpress.XtraEditors.LabelControl labDealingCCY;
        /// <summary>
        /// This runs the one-second countdown for a request's lifetime. It runs only from a
        /// successful request until a stop, a timeout or a terminal report.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        /// <summary>
        /// After a fill, its Click handler is swapped to btnDetail_Click.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnPlaceOrder;
        private DevExpress.XtraGrid.Columns.GridColumn Venue;
        private DevExpress.XtraGrid.Columns.GridColumn Bid;
        private DevExpress.XtraGrid.Columns.GridColumn Ask;
        private DevExpress.XtraGrid.Columns.GridColumn Time;
        private DevExpress.XtraGrid.Columns.GridColumn Describe;
        private DevExpress.XtraGrid.Columns.GridColumn MDEntryID;
        private DevExpress.XtraGrid.Columns.GridColumn MDReqID;
        private DevExpress.XtraGrid.Columns.GridColumn Accout;
        private DevExpress.XtraGrid.Columns.GridColumn Customer;
        private DevExpress.XtraGrid.Columns.GridColumn Destination;
        /// <summary>
        /// This column is hidden, and gridView1_RowClick also passes the column object to
        /// GetRowCellValue.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn IsVaild;
    }
}
