/*
 * A trade ticket form for placing limit orders against quoted prices. On load it sets colours and
 * grid options, then a worker thread reads accounts, customers and key-value lists from
 * IOrderBLLService. The binding of those combos sets off a chain of events that fills the symbol
 * list, the grid of quote rows, the algorithms, the times in force, the dealing currency and the
 * tenors. Clicking RFQ builds one MarketDataRequest per destination and sends it through
 * IRNHandler.RFQ. Prices then come back through OnNewPrice into the shared Quote list, and a
 * one-second timer counts down the quote lifetime. Place Order fills a NewOrderSingle from the
 * chosen row and calls IRNHandler.Open, and OnStrategyOrder turns the execution reports into a
 * status message. Closing the form saves the selections per user through IDataMemory, and the next
 * load restores them in InitForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Frame.Utils;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Common.DataMemory;
using Brivalin.RN.Common.Handler;
using Brivalin.RN.Common.MrtData;
using Brivalin.RN.Common.Orders.Data;
using Brivalin.RN.Common.Orders.Model;
using Galvefen.Foundation.Utils;
using Brivalin.UI.Loading;
using Galvefen.Model.RN;
using Galvefen.Model.RN.MO.Message;
using MessageDictionary = Galvefen.Model.RN.MO.MessageDictionary;
using Galvefen.Foundation.Message;
using Brivalin.Common.Calender;
using Brivalin.Quariro.Utils.Public.Objects;
using Galvefen.Model.RN.MO;

namespace Brivalin.RN.Common.Orders
{
    public partial class OrderForm4 : DevExpress.XtraEditors.XtraForm, Brivalin.RN.Common.Orders.IOrder, IRFQ, ISubScribeMrtData
    {
        #region field
        /// <summary>
        /// GridControl1 的数据源
        /// </summary>
        private List<Quote> listGridVeiwDataSource;
        #endregion

        /// <summary>
        /// The handler that the form passes itself to, both for RFQ subscriptions and for sending
        /// the order. It must be set before the RFQ or Place Order buttons are used.
        /// </summary>
        public IRNHandler IRNHandler { get; set; }
        /// <summary>
        /// Per-user store for the last selections. When it is null, getMemery returns "" and
        /// setMemery does nothing, so nothing is restored or saved.
        /// </summary>
        public IDataMemory IDataMemory { get; set; }
        public ICache ICache { get; set; }
        private NewOrderSingle order = null;
        /// <summary>
        /// The order that Place Order fills in and reuses. When it is non-null at load, InitForm
        /// restores the controls from it instead of from the saved selections.
        /// </summary>
        public NewOrderSingle NewOrderSingle
        {
            get
            {
                return order;
            }
            set
            {
                // A null assignment is ignored, so once an order has been set this property cannot
                // clear it.
                if (value != null)
                {
                    this.order = value;
                }
            }
        }

        /// <summary>
        /// Calendar used by ValueDate to work out the settlement date of each tenor. It must be set
        /// before a symbol is selected, because that selection computes every tenor's date.
        /// </summary>
        public ICalender ICalender { get; set; }

        /// <summary>
        /// Backing service for every lookup the form makes: accounts, customers, key-value lists,
        /// algorithms, times in force, currencies, target-destination symbols and venue orders.
        /// </summary>
        public IOrder3BLLService IOrderBLLService { get; set; }

        public string ClOrdID { get; set; }

        /// <summary>
        /// Exposes the same list instance that btnRFQ_Click clears and refills and that
        /// btnRepeal_RFQClick edits in place. IRNHandler.RFQ is handed the form, so this list is
        /// how it reaches the requests.
        /// </summary>
        public List<Galvefen.Model.RN.MO.Message.MarketDataRequest> MarketDataRequest
        {
            get { return marketDataReques; }
        }

        #region 私有field

        /// <summary>
        /// The settlement date editor is built in code, not by the designer. It only appears on the
        /// form once Designer() puts it into tableLayoutPanel6.
        /// </summary>
        private MdtInputDateEx cmbSettledate = new MdtInputDateEx();
        /// <summary>
        /// Busy overlay that setUIStatus shows while LoadData runs on its worker thread.
        /// </summary>
        private Loading loading = new Loading();

        Dictionary<string, LanguageObject> langMsg = new Dictionary<string, LanguageObject>();
        #endregion

        #region 
        /// <summary>
        /// Backing list for MarketDataRequest. It holds one subscription request per destination of
        /// the current grid.
        /// </summary>
        private List<MarketDataRequest> marketDataReques = new List<MarketDataRequest>();
        #endregion

        public OrderForm4()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disables the whole form and shows the overlay for false, and re-enables it and hides the
        /// overlay for true. A call from a worker thread is re-run on the UI thread through Invoke.
        /// </summary>
        protected void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(setUIStatus), new Object[] { status });
            }
            else
            {
                setBtable(status);
                if (status) loading.Hide();
                else
                    loading.Show(this);
            }
        }

        /// <summary>
        /// Sets Enabled on the form itself, so every child control is disabled together while
        /// loading.
        /// </summary>
        private void setBtable(bool flag)
        {
            if (InvokeRequired)
            {
                SimpleBool d = new SimpleBool(setBtable);
                Invoke(d, new Object[] { flag });
            }
            else
            {
                this.Enabled = flag;
            }
        }


        /// <summary>
        /// Sets a property by reflection from a three-item list: target object, property name,
        /// value. For example, {timer1, "Enabled", false} ends as timer1.Enabled = false. It runs
        /// on the UI thread, and any failure, such as an unknown property name, is only logged.
        /// </summary>
        public void setControlValue(List<object> listObj)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<List<object>>(setControlValue), new Object[] { listObj });
                }
                else
                {
                    // Convert.ToString(false) is "False", so booleans always pass. Only a null or
                    // empty value is skipped, which leaves the control unchanged; for example, a
                    // blank saved volume keeps the current text.
                    if (string.IsNullOrEmpty(Convert.ToString(listObj[2]))) return;
                    Type type = listObj[0].GetType();
                    type.GetProperty(listObj[1] as string).SetValue(listObj[0], listObj[2], null);
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e.StackTrace);
            }
        }

        /// <summary>
        /// Fills a combo from a list of the form {combo, property name, items, optional index}.
        /// Strings are added as they are; other objects give up the named property by reflection.
        /// Duplicates are dropped. An empty result leaves the combo cleared with no new selection.
        /// An index past the end falls back to 0, so {cmbAccount, ..., one customer, 1} selects
        /// item 0.
        /// </summary>
        private void BindComb(List<object> listObj)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<List<object>>(BindComb), new Object[] { listObj });
                }
                else
                {
                    DevExpress.XtraEditors.ComboBoxEdit cob = (DevExpress.XtraEditors.ComboBoxEdit)listObj[0];
                    // Clearing first means each call replaces the items rather than adding to
                    // them.
                    cob.Properties.Items.Clear();
                    System.Collections.IEnumerable listtemp = listObj[2] as System.Collections.IEnumerable;
                    foreach (object obj in listtemp)
                    {
                        Type type = obj.GetType();
                        //String的特殊处理
                        if (type.FullName == "System.String")
                        {
                            if (!cob.Properties.Items.Contains(obj as string))
                                cob.Properties.Items.Add(obj as string);
                        }
                        else
                        {
                            // A property value that is not a string becomes null through the as
                            // cast.
                            object k = type.GetProperty(listObj[1] as string).GetValue(obj, null);
                            if (!cob.Properties.Items.Contains(k as string))
                                cob.Properties.Items.Add(k as string);
                        }

                    }
                    // Setting SelectedIndex below can raise the combo's SelectedIndexChanged, and
                    // that is how binding the account combo starts the symbol and grid refresh.
                    if (cob.Properties.Items.Count == 0) return;
                    int seleted = 0;
                    if (listObj.Count >= 4)
                        seleted = Convert.ToInt32(listObj[3]);
                    if (seleted >= cob.Properties.Items.Count)
                        cob.SelectedIndex = 0;
                    else
                        cob.SelectedIndex = seleted;
                }
            }
            catch (Exception er)
            {
                Brivalin.Common.LogHelper.Error(er.StackTrace);
            }
        }

        /// <summary>
        /// Selects the first item whose text equals the string in {combo, text}. When no item
        /// matches, for example for "", the current selection stays as it is.
        /// </summary>
        private void SelectCobm(List<object> listObj)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<List<object>>(SelectCobm), new Object[] { listObj });
                }
                else
                {
                    DevExpress.XtraEditors.ComboBoxEdit cob = (DevExpress.XtraEditors.ComboBoxEdit)listObj[0];
                    DevExpress.XtraEditors.Controls.ComboBoxItemCollection collection = cob.Properties.Items;
                    // Cast<string> assumes every item is a string. A non-string item throws, and
                    // the catch below logs it.
                    IEnumerable<string> lambda = collection.Cast<string>();
                    int index = 0;
                    foreach (string item in lambda)
                    {
                        if (item == listObj[1] as string)
                        {
                            cob.SelectedIndex = index;
                            break;
                        }
                        index++;
                    }
                }
            }
            catch (Exception er)
            {
                Brivalin.Common.LogHelper.Error(er.StackTrace);
            }
        }

        /// <summary>
        /// Configuration done in code after the theme and before LoadData. It makes the grid
        /// read-only, sets the order and visibility of the columns, and places the settlement date
        /// editor.
        /// </summary>
        private void Designer()
        {
            #region gridView

            gridView1.OptionsView.ShowIndicator = false;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            gridView1.RowClick += gridView1_RowClick;
            gridView1.OptionsView.ColumnAutoWidth = false;
            #endregion

            #region columns
            // Visible order is Destination, Accout, Venue, Ask, Bid, Time. Describe stays hidden
            // until gridView1_RowStyle finds a row with text.
            Venue.Visible = true;
            Venue.VisibleIndex = 2;
            Ask.Visible = true;
            Ask.VisibleIndex = 3;
            Bid.Visible = true;
            Bid.VisibleIndex = 4;
            Describe.Visible = false;
            Describe.VisibleIndex = 6;
            Destination.Visible = true;
            Destination.VisibleIndex = 0;
            Accout.Visible = true;
            Accout.VisibleIndex = 1;
            Time.Visible = true;
            Time.VisibleIndex = 5;
            MDEntryID.Visible = false;
            MDReqID.Visible = false;
            Customer.Visible = false;
            IsVaild.Visible = false;
            #endregion
            // The timer only runs while an RFQ is live. At 1000 ms each tick takes one second off
            // RFQ_TTL2.
            timer1.Enabled = false;
            timer1.Interval = 1000;
            btnPlaceOrder.Enabled = true;

            #region InputDate

            cmbSettledate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)); cmbSettledate.Location = new System.Drawing.Point(3, 3);
            cmbSettledate.Name = "InputDate1";
            cmbSettledate.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            cmbSettledate.Properties.Appearance.Options.UseFont = true;
            cmbSettledate.Properties.Appearance.Options.UseTextOptions = true;
            cmbSettledate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            cmbSettledate.Properties.AppearanceFocused.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            cmbSettledate.Properties.AppearanceFocused.Options.UseFont = true;
            cmbSettledate.Properties.AppearanceFocused.Options.UseTextOptions = true;
            cmbSettledate.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            cmbSettledate.Properties.AutoHeight = false;
            cmbSettledate.Properties.CharacterCasing = CharacterCasing.Upper;
            cmbSettledate.Size = new System.Drawing.Size(129, 24);
            cmbSettledate.TabIndex = 21;
            // Typing or picking a date updates the day-count label and keeps the tenor combo in
            // step with the date.
            cmbSettledate.EditValueChanged += new EventHandler(this.InputDate1_EditValueChanged);
            // Column 1 puts the date between the tenor combo in column 0 and the day-count label
            // in column 2.
            tableLayoutPanel6.Controls.Add(cmbSettledate, 1, 0);
            #endregion
        }

        /// <summary>
        /// 每次界面加载使用的初始数据
        /// </summary>
        public void LoadData()
        {
            // The form stays disabled until the finally block below, so the user cannot act on
            // half-loaded combos.
            setUIStatus(false);
            // All service calls run on a thread-pool thread. Every control update after this point
            // goes through the Invoke-based helpers.
            System.Threading.ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    //初始化本地缓存的Symbols,多次被调用不影响效果
                    if (!IOrderBLLService.IsExternalInitData)
                        IOrderBLLService.InitData();

                    #region 初始化Account/customVenue/SelectTransfer

                    // Builds two maps from each account's SupportVenue text, which takes the form
                    // "Venue:Sym,Sym;Venue:Sym". For example, "V1:A,B;V2:C" gives two
                    // AccountTransfer entries, one per venue, and adds A, B and C to the
                    // customer's symbol list.
                    List<RonaTargetdestAccout> listRonaTargetdestAccout = IOrderBLLService.SelectAccout();
                    foreach (RonaTargetdestAccout ea in listRonaTargetdestAccout)
                    {
                        // Accounts without a customer shortname cannot be keyed in either map, so
                        // they are skipped.
                        if (string.IsNullOrEmpty(ea.CustomerShortname)) continue;
                        //Account.RonaCustomer.Shortname/OrderForm.SupportVenue(Venue:Symbol,Symbol);
                        List<AccountTransfer> accountTransfer = new List<AccountTransfer>();
                        string SupportVenue = ea.SupportVenue;
                        if (string.IsNullOrEmpty(SupportVenue))
                        {
                            continue;
                        }
                        string[] InstrumentsSpec = SupportVenue.Split(';');
                        foreach (string item in InstrumentsSpec)
                        {
                            string[] Venus = item.Split(':');
                            // An entry with no colon has no symbol part and is ignored. Text after
                            // a second colon is not read.
                            if (Venus.Length <= 1) continue;
                            string[] Symbols = Venus[1].Split(',');
                            List<string> lSymbols = new List<string>();
                            foreach (string symbol in Symbols)
                            {
                                lSymbols.Add(symbol);
                            }
                            // A serialize and deserialize round trip builds a separate
                            // AccountTransfer carrying the account's fields, so each venue entry
                            // gets its own object for its Venue and Symbols.
                            AccountTransfer obj = MsgHelper.Deserialize<AccountTransfer>(MsgHelper.Serializer(ea));
                            obj.Venue = Venus[0];
                            obj.Symbols = lSymbols;
                            accountTransfer.Add(obj);//备用等待GridView绑定的数据源

                            //一个CustomerShortname 可能在从属多个Account
                            if (!custSymbol.ContainsKey(obj.CustomerShortname) || custSymbol[obj.CustomerShortname] == null)
                                custSymbol[obj.CustomerShortname] = new List<string>();
                            custSymbol[obj.CustomerShortname].AddRange(lSymbols);
                            // Distinct keeps the symbol list free of repeats when several accounts
                            // of one customer share symbols.
                            custSymbol[obj.CustomerShortname] = custSymbol[obj.CustomerShortname].Distinct().ToList();
                        }

                        //Account.CustomerShortname/AccountTransfer
                        //一个CustomerShortname 可能在从属多个Account
                        if (!custTransfer.ContainsKey(ea.CustomerShortname) || custTransfer[ea.CustomerShortname] == null)
                            custTransfer[ea.CustomerShortname] = new List<AccountTransfer>();
                        // A customer that owns several accounts collects the venue entries of all
                        // of them under one shortname key.
                        custTransfer[ea.CustomerShortname].AddRange(accountTransfer);
                    }
                    // Only customers that have at least one symbol are kept. When a customer is
                    // removed, i is stepped back so the next item, which has moved into the freed
                    // slot, is still checked.
                    listCustomer = MsgHelper.Deserialize<List<RonaCustomer>>(MsgHelper.Serializer(this.IOrderBLLService.SelectRonaCustomer()));

                    for (int i = 0; i < listCustomer.Count; i++)
                    {
                        if (!custSymbol.Keys.Contains(listCustomer[i].Shortname))
                        {
                            listCustomer.Remove(listCustomer[i]);
                            i--;
                        }
                    }

                    #endregion


                    listFold = IOrderBLLService.takeKV("FOLDER");
                    listSide = IOrderBLLService.takeKV("SIDE");
                    List<RonaKeyvalue> temp = IOrderBLLService.takeKV("RFQ_TTL");
                    // The quote lifetime in seconds comes from the first RFQ_TTL row. With no row,
                    // both counters stay at -1. A value that is not numeric throws, and the catch
                    // then skips the rest of the loading.
                    if (temp.Count > 0)
                        RFQ_TTL2 = RFQ_TTL = Int32.Parse(temp[0].Internalvalue);
                    listPeriod = IOrderBLLService.takeKV("PERIOD");

                    // Index 1 preselects the second customer, or the first when there is only one.
                    // The resulting selection change builds the symbol list and the grid through
                    // cmbAccount_SelectedIndexChanged.
                    this.BindComb(new List<object>() { this.cmbAccount, "Description", listCustomer, 1 });
                    this.BindComb(new List<object>() { this.cmbFold, "Itemdisplayname", listFold, 0 });

                    // Runs after the combos are filled so that SelectCobm has items to match the
                    // restored text against.
                    this.InitForm();
                    // Called with null arguments to take the dealt price, venue, algorithms and
                    // times in force from whichever row is focused after binding.
                    this.gridView1_RowClick(null, null);

                }
                catch (Exception ex)
                {
                    Brivalin.Common.LogHelper.Error(ex.StackTrace);
                }
                finally
                {
                    LogHelper.Info(GetType().FullName + "\tcustVenues=\t" + MsgHelper.Serializer(custSymbol));
                    LogHelper.Info(GetType().FullName + "\tcustTransfer=\t" + MsgHelper.Serializer(custTransfer));
                    // In finally, so the form is enabled again even when loading failed.
                    setUIStatus(true);
                }
            });
        }

        /// <summary>
        /// 再次下单时初始化， 下单后再次打开时使用
        /// </summary>
        private void InitForm()
        {
            // Two paths. An existing order restores every field from that order. Otherwise the
            // values saved by OrderForm_FormClosing for the current user are used.
            if (NewOrderSingle != null)
            {
                //Account 特殊处理 Account.Customer_Id=Customer.Id
                foreach (string ea in custSymbol.Keys)
                {
                    // The account chosen is the first customer, in dictionary order, whose symbol
                    // list contains the order's symbol.
                    if (custSymbol[ea].Contains(NewOrderSingle.Symbol))
                    {
                        this.SelectCobm(new List<object>() { cmbAccount, ea });
                        break;
                    }
                }
                SelectCobm(new List<object>() { this.cmbSymbol, NewOrderSingle.Symbol });
                // Folder and time in force are stored on the order as internal values, so they are
                // looked up to find the display text that the combo holds.
                foreach (RonaKeyvalue item in listFold)
                {
                    if (NewOrderSingle.Folder == item.Internalvalue)
                    {
                        this.SelectCobm(new List<object>() { cmbFold, item.Itemdisplayname });
                        break;
                    }
                }

                this.SelectCobm(new List<object>() { cmbAlgorithms, NewOrderSingle.AlgoName });
                foreach (RonaKeyvalue item in listTifs)
                {
                    if (NewOrderSingle.TimeInForce == item.Internalvalue)
                    {
                        this.SelectCobm(new List<object>() { this.cmbTimeInForce, item.Itemdisplayname });
                        break;
                    }
                }
                this.setControlValue(new List<object>() { this.txtVolume, "Text", NewOrderSingle.OrderQty });
                // Only an eight-character yyyyMMdd value is used. A slash goes in at index 4, then
                // at index 7 because the first insertion moved the month one place, which gives
                // yyyy/MM/dd for TryParse.
                if (NewOrderSingle.FutSettDate.Length == 8)
                {
                    string Date = NewOrderSingle.FutSettDate.Insert(4, "/").Insert(7, "/");
                    DateTime dt;
                    if (DateTime.TryParse(Date, out dt))
                        this.setControlValue(new List<object>() { this.cmbSettledate, "Text", Date });
                }
                foreach (RonaKeyvalue item in listSide)
                {
                    // Sell is checked on each row passed before a match on the Buy row. The two
                    // boxes share radio group 1, so checking Buy later unchecks Sell.
                    if (NewOrderSingle.Side == item.Internalvalue && item.Switchvalue == "Buy")
                    {
                        this.setControlValue(new List<object>() { this.rdoBuy, "Checked", true });
                        break;
                    }
                    else
                        this.setControlValue(new List<object>() { this.rdoSell, "Checked", true });
                }
            }
            else
            {
                // Combos are matched by the text saved under each key. Missing or stale text
                // leaves the current selection. The settlement date is not set here; it follows
                // from the tenor selection through cmbTenor_SelectedIndexChanged.
                this.SelectCobm(new List<object>() { this.cmbAccount, getMemery("cmbAccount") });
                this.SelectCobm(new List<object>() { this.cmbSymbol, getMemery("cmbSymbol") });
                this.SelectCobm(new List<object>() { cmbFold, getMemery("cmbFold") });
                this.SelectCobm(new List<object>() { this.cmbAlgorithms, getMemery("cmbAlgorithms") });
                this.SelectCobm(new List<object>() { this.cmbTimeInForce, getMemery("cmbTimeInForce") });
                this.SelectCobm(new List<object>() { this.cmbTenor, getMemery("cmbTenor") });

                this.setControlValue(new List<object>() { this.txtVolume, "Text", getMemery("txtVolume") });
                // Anything other than the exact text "Buy", including an empty value, restores
                // Sell.
                if (getMemery("side") == "Buy")
                    this.setControlValue(new List<object>() { this.rdoBuy, "Checked", true });
                else
                    this.setControlValue(new List<object>() { this.rdoSell, "Checked", true });
            }
        }

        /// <summary>
        /// 根据帐号restPram.Param2:restPram.Param1,绑定Symbol
        /// </summary>
        /// <param name="account"></param>
        private void BindSymbolByAccount(string account)
        {
            // The combo shows customer descriptions, so the text is turned back into a shortname
            // through a fresh customer query. Text that matches no description is used as the
            // shortname unchanged.
            if (string.IsNullOrEmpty(account)) return;

            List<RonaCustomer> tempRonaCustomer = this.IOrderBLLService.SelectRonaCustomer();
            foreach (RonaCustomer item in tempRonaCustomer)
            {
                if (item.Description == account)
                {
                    account = item.Shortname;
                    break;
                }
            }
            if (!custSymbol.ContainsKey(account)) return;
            List<string> listSymbol = custSymbol[account];
            // Sorts the list stored in custSymbol in place, so later lookups see the sorted order
            // too.
            listSymbol.Sort();
            // Always selects the first symbol after a rebind. A saved symbol is reselected only by
            // InitForm afterwards.
            this.BindComb(new List<object>() { this.cmbSymbol, "", listSymbol, 0 });
        }

        /// <summary>
        /// 本地产品价格收到执行报告，针对新建的Order进行处理。
        /// </summary>
        /// <param name="executionReport"></param>
        public void OnStrategyOrder(ExecutionReport executionReport)
        {
            // Turns each execution report into a status message and sets the flags that stop price
            // updates and the countdown. It can be called from a non-UI thread, so controls are
            // updated through Invoke-based helpers.
            if (base.IsDisposed) return;
            string s = MsgHelper.Serializer(executionReport);
            Console.WriteLine(s);
            string Text = "";
            try
            {
                if (executionReport == null || this.IsDisposed || !this.IsHandleCreated)
                    return;
                if (executionReport.OrdStatus == MessageDictionary.FieldsEnum.OrdStatus.REJECTED)
                {
                    Text = "下单拒绝！";
                    // A null or empty Text adds nothing to the message.
                    if (!string.IsNullOrEmpty(executionReport.Text))
                    {
                        Text += string.Format(" ({0})", executionReport.Text);
                    }
                }
                else if (executionReport.OrdStatus == MessageDictionary.FieldsEnum.OrdStatus.CANCELED)
                {
                    Text = "下单取消！";
                    if (!string.IsNullOrEmpty(executionReport.Text))
                    {
                        Text += string.Format(" ({0})", executionReport.Text);
                    }
                    //部分成交 CumQty>0
                    if (s.Contains("CumQty") && double.Parse(executionReport.CumQty) != 0)
                        Text = string.Format("下单成功！已成交（{0}）交易量，取消（{1}）交易量 \n（{2}）", executionReport.CumQty, executionReport.LeavesQty, executionReport.Text);
                }
                else if (executionReport.OrdStatus == MessageDictionary.FieldsEnum.OrdStatus.FILLED)
                {
                    Text = "下单成功！";
                    // Turns Place Order into a trade-details button, because a filled order cannot
                    // be sent again.
                    PlaceOrder2Detail();
                    // Once this is true, OnNewPrice, RealtimeQuoteToText and row clicks no longer
                    // change the dealt price.
                    IsOrderSuccess = true;
                    this.executionReport = executionReport;
                    this.setControlValue(new List<object>() { this.timer1, "Enabled", false });
                }
                else if (executionReport.OrdStatus == "N" &&
                    (cTimeInForce == "0"
                    || cTimeInForce == "1"))
                {
                    Text = string.Format("委托成功！");
                    IsOrderSuccess = true;
                    this.setControlValue(new List<object>() { this.timer1, "Enabled", false });
                }
                else
                {
                    Text = executionReport.Text;
                }

                // Rejected and cancelled orders also end the quote countdown and stop further
                // price updates, just as a fill does.
                if (executionReport.OrdStatus == MessageDictionary.FieldsEnum.OrdStatus.CANCELED
                   || executionReport.OrdStatus == MessageDictionary.FieldsEnum.OrdStatus.REJECTED)
                {
                    IsOrderSuccess = true;
                    this.setControlValue(new List<object>() { this.timer1, "Enabled", false });
                }


                // A report without text changes nothing, and IsOrderProcessingOK keeps the user
                // prompted on cancel.
                if (Text.Trim().Length == 0) return;
                // From here on, btnCancel_Click closes without asking for confirmation.
                IsOrderProcessingOK = true;
                this.RefreshOrdStatusMsg(Text);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 客户端收到venue的执行报告，针对venue的回单（针对不是整单成交的情况），本地再向用户发送一次执行报告
        /// </summary>
        /// <param name="executionReport"></param>
        public void OnVenueOrder(ExecutionReport executionReport)
        {
        }

        /// <summary>
        /// 只当执行了一次OrderExec后，客户端收到venue的执行报告。（未使用）
        /// </summary>
        /// <param name="executionReport"></param>
        public void OnExecOrder(ExecutionReport executionReport)
        {
        }

        /// <summary>
        /// 刷新击单之后，服务的反馈
        /// </summary>
        /// <param name="msg"></param>
        private void RefreshOrdStatusMsg(string msg)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(RefreshOrdStatusMsg), new Object[] { msg });
                }
                else
                {
                    this.labResMsg.Text = msg;
                    // Row 14 holds the message panel. While its height is 0, the first message
                    // grows the form by 38 pixels and opens the row to 38. Later messages only
                    // replace the text.
                    if (tableLayoutPanel1.RowStyles[14].Height == 0)
                    {
                        this.Height += 38;
                    }
                    tableLayoutPanel1.RowStyles[14].Height = 38;
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.StackTrace);
            }
        }

        /// <summary>
        /// 订阅行情聚合行情
        /// </summary>
        /// <param name="marketData"></param>
        public void OnMrtData(MarketDataSnapshotFullRefresh marketData)
        {
        }

        /// <summary>
        /// Set while InputDate1_EditValueChanged writes the tenor text, so that
        /// cmbTenor_SelectedIndexChanged does not in turn overwrite the date the user entered.
        /// </summary>
        private bool InputDate1Change = false;

        public void OnNewPrice(NewPrice newPrice)
        {
            // Prices that arrive after the form closed or after the order finished are ignored.
            if (this.IsDisposed || IsOrderSuccess) return;

            string s = MsgHelper.Serializer(newPrice);
            Console.WriteLine(s);
            // With Buy checked, the Asks list is read, and with Sell, the Bids list.
            List<PriceValue> priceValues = newPrice.Bids;
            if (this.rdoBuy.Checked)
            {
                priceValues = newPrice.Asks;
            }
            foreach (PriceValue item in priceValues)
            {
                string venue = item.Venue;
                int focusedhandle = 0;
                Quote quote = null;
                // Finds the grid row for this venue. A price for a venue that is not in the grid
                // leaves quote null and is skipped.
                for (int i = 0; i < listGridVeiwDataSource.Count; i++)
                {
                    if (listGridVeiwDataSource[i].Venue == venue)
                    {
                        quote = listGridVeiwDataSource[i];
                        focusedhandle = this.gridView1.GetRowHandle(i);
                        break;
                    }
                }
                if (quote == null) continue;

                // The side's price goes into the column that RealtimeQuoteToText reads for that
                // side: Bid for Buy, Ask for Sell. The other column takes the same venue's price
                // from the other list, when there is one.
                if (rdoBuy.Checked)//点击buy时，activepage的venue最优价格更新,reversepage相对应的venue最优价也更新
                {
                    quote.Bid = item.Price.ToString();
                    PriceValue reverse = newPrice.Bids.Find(o => o.Venue == venue);
                    if (reverse != null)
                    {
                        quote.Ask = reverse.Price.ToString();
                    }
                }
                else
                {
                    quote.Ask = item.Price.ToString();
                    PriceValue reverse = newPrice.Asks.Find(o => o.Venue == venue);
                    if (reverse != null)
                    {
                        quote.Bid = reverse.Price.ToString();
                    }
                }
                quote.MDReqID = item.MDReqId;
                quote.MDEntryID = item.MDentryID;
                quote.Time = item.Time;
                // The validity flag comes with each price. It drives the row font in
                // gridView1_RowStyle and the stale-price error in errDealtPriceMsg.
                quote.IsVaild = item.IsVaild;
                quote.Describe = item.Text;
                // Refreshes only the changed row, one venue at a time, on the UI thread.
                RefreshGridView(focusedhandle);
            }
        }

        /// <summary>
        /// Redraws one row, resizes the columns and copies the focused row's price into the dealt
        /// price. A call from a non-UI thread is re-run through Invoke.
        /// </summary>
        private void RefreshGridView(int focusedhandle)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int>(RefreshGridView), new Object[] { focusedhandle });
            }
            else
            {
                this.gridView1.RefreshRow(focusedhandle);
                this.gridView1.BestFitColumns();
                RealtimeQuoteToText();
            }
        }

        /// <summary>
        /// Copies the focused row's price for the checked side into the dealt price field and makes
        /// that row the current quote.
        /// </summary>
        private void RealtimeQuoteToText()
        {
            DevExpress.XtraGrid.Views.Base.ColumnView view = (DevExpress.XtraGrid.Views.Base.ColumnView)this.gridControl1.FocusedView;
            int row = view.FocusedRowHandle;
            // A negative handle means no row is focused, so there is nothing to copy.
            if (row < 0 || IsOrderSuccess) return;
            int Index = this.gridView1.GetDataSourceRowIndex(row);
            string price = "";
            // An invalid quote yields "0", so the dealt price goes to zero and checkPlaceOrder
            // then refuses the order.
            if (listGridVeiwDataSource == null || !listGridVeiwDataSource[Index].IsVaild)
                price = "0";
            else
            {
                if (rdoSell.Checked)
                    price = listGridVeiwDataSource[Index].Ask;
                else
                    price = listGridVeiwDataSource[Index].Bid;
            }
            PriceIsVaild = listGridVeiwDataSource[Index].IsVaild;
            // "N/A" is the placeholder from TakeVenuesByAccountSymbol before any price arrives.
            // The field keeps its old value until then.
            if (price != "N/A")
                this.txtDealtPrice.Value = Decimal.Parse(price);
            var dataSourceIndex = this.gridView1.GetDataSourceRowIndex(row);
            cQuote = listGridVeiwDataSource[dataSourceIndex];
        }

        /// <summary>
        /// 下单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPlaceOrder_Click(object sender, EventArgs e)
        {
            // Builds the order from the current quote row and the controls, then hands the form to
            // IRNHandler.Open. Any exception is only logged and the form stays editable.
            try
            {
                if (!checkPlaceOrder()) return;
                // An order passed in through NewOrderSingle is reused and overwritten field by
                // field. A fresh order is only created when there is none.
                if (order == null)
                    order = new NewOrderSingle();
                order.TradeDate = DateTime.Now.ToString("yyyyMMdd");
                order.AlgoName = this.cmbAlgorithms.Text;
                // Destination, venue and account come from the selected grid row, held in cQuote,
                // not from the venue combo.
                order.VenueTypeGW = cQuote.Destination;
                order.Venues = cQuote.Venue;
                // Any tenor other than SPOT, including "Broken", is sent as FORWARD.
                order.SecurityDesc = this.cmbTenor.Text == "SPOT" ? "SPOT" : "FORWARD";
                order.Account = cQuote.Accout;
                order.Symbol = this.cmbSymbol.Text;
                // Folder is sent as the internal value of the FOLDER key-value row whose display
                // name is selected.
                foreach (var ea in listFold)
                {
                    if (ea.Itemdisplayname.Equals(cmbFold.Text) && ea.KeyName == "FOLDER")
                    {
                        order.Folder = ea.Internalvalue;
                        break;
                    }
                }

                foreach (var ea in listSide)
                {
                    if (ea.Switchvalue == "Buy" && this.rdoBuy.Checked)
                        order.Side = ea.Internalvalue;
                    if (ea.Switchvalue == "Sell" && this.rdoSell.Checked)
                        order.Side = ea.Internalvalue;
                }
                order.Price = this.txtDealtPrice.Text;
                // "2" is the value that btnDetail_Click maps to LIMIT, so every order from this
                // form is a limit order at the dealt price.
                order.OrdType = "2";
                //OrderVol*ContractSize;add TargetdestSymbol
                RonaTargetdestSymbol ts = IOrderBLLService.takeTargetdestSymbol(cQuote.Destination, this.cmbSymbol.Text);
                if (ts != null)
                    order.OrderQty = (Decimal.Parse(this.txtVolume.Text.Replace(" ", "").Trim()) * ts.ContractSize).ToString();

                foreach (var ea in listTifs)
                {
                    if (ea.Itemdisplayname == cmbTimeInForce.Text && ea.KeyName == "TimeInForce")
                    {
                        order.TimeInForce = ea.Internalvalue;
                        // Remembered for OnStrategyOrder, which only treats status "N" as accepted
                        // for some times in force.
                        cTimeInForce = ea.Internalvalue;
                        break;
                    }
                }
                order.OrderOwner = Brivalin.Common.LocalEnv.UserInfo.UserName;
                order.DealSource = "M";
                order.MaxOffset = "0";
                DateTime dt;
                // An unparseable date leaves FutSettDate as the order already had it.
                if (DateTime.TryParse(cmbSettledate.Text, out dt)) order.FutSettDate = dt.ToString("yyyyMMdd");
                order.Currency = this.labDealingCCY.Text;
                order.MDEntryID = cQuote.MDEntryID;
                // The market data IDs tie the order to the specific quote that was clicked.
                order.MDReqID = cQuote.MDReqID;

                string json = MsgHelper.Serializer(order);
                Console.WriteLine(json);
                // Marks the order in flight, so that Cancel asks for confirmation until a report
                // with text arrives.
                IsOrderProcessingOK = false;
                // Locks the whole ticket, including row clicks and RFQ, before sending, so the
                // order cannot be changed while it is pending.
                setFormReadOnly();
                setControlValue(new List<object>() { this.btnPlaceOrder, "Enabled", false });
                IRNHandler.Open(this);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 询价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRFQ_Click(object sender, EventArgs e)
        {
            // Validates, then reads every control value on the UI thread before the worker thread
            // starts, because the worker only uses these copies and the shared lists.
            if (!checkRFQ()) return;
            string tmpSymbol = this.cmbSymbol.Text;
            bool tmpIsBuy = this.rdoBuy.Checked;
            bool tmpIsSell = this.rdoSell.Checked;
            string tmpCCY = this.labDealingCCY.Text;
            string tmpSettledate = this.cmbSettledate.Text;
            string tmpVolume = this.txtVolume.Text;
            string tmpTenor = this.cmbTenor.Text;
            System.Threading.ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {

                    Dictionary<string, string> dic = new Dictionary<string, string>();

                    #region RFQINPUT
                    // Groups venues by destination. For example, rows (D1,V1), (D1,V2) and (D2,V3)
                    // give D1 → "V1,V2" and D2 → "V3".
                    foreach (var ea in listGridVeiwDataSource)
                    {
                        if (dic.ContainsKey(ea.Destination))
                            dic[ea.Destination] = dic[ea.Destination] + "," + ea.Venue;
                        else dic[ea.Destination] = ea.Venue;
                    }
                    // The list is cleared and rebuilt, so each RFQ replaces the previous set of
                    // requests.
                    MarketDataRequest.Clear();
                    foreach (string item_key in dic.Keys)
                    {
                        MarketDataRequest marketData = new MarketDataRequest();
                        marketData.QuoteReqID = null;
                        marketData.SubscriptionRequestType = MessageDictionary.FieldsEnum.SubscriptionRequestType.SNAPSHOT_PLUS_UPDATES;
                        // The first grid row for a destination supplies the account and the
                        // quantity for that destination's request.
                        foreach (Quote item in listGridVeiwDataSource)
                        {
                            if (item_key == item.Destination)
                            {
                                marketData.VenueTypeGW = item.Destination;
                                marketData.Account = item.Accout;
                                marketData.Venues = dic[item_key];
                                RonaTargetdestSymbol ts = IOrderBLLService.takeTargetdestSymbol(item.Destination, tmpSymbol);
                                // Same lot-to-quantity scaling as the order: volume times the
                                // destination's ContractSize.
                                if (ts != null)
                                    marketData.OrderQty = (Decimal.Parse(tmpVolume.Replace(" ", "").Trim()) * ts.ContractSize).ToString();
                                break;
                            }
                        }
                        marketData.Symbol = tmpSymbol;
               
                        foreach (var ea in listSide)
                        {
                            // The single & evaluates both sides, which gives the same result as &&
                            // here because both operands are plain booleans.
                            if (ea.Switchvalue == "Buy" & tmpIsBuy)
                                marketData.Side = ea.Internalvalue;
                            if (ea.Switchvalue == "Sell" & tmpIsSell)
                                marketData.Side = ea.Internalvalue;
                        }
                        marketData.Currency = tmpCCY;
                        marketData.SecurityDesc = tmpTenor == "SPOT" ? "SPOT" : "FORWARD"; ;
                        DateTime dt;
                        if (DateTime.TryParse(tmpSettledate, out dt))
                        {
                            string str = dt.ToString("yyyyMMdd");
                            marketData.FutSettDate = str;
                        }
                        MarketDataRequest.Add(marketData);
                    }

                    string ser = MsgHelper.Serializer(MarketDataRequest);
                    Console.WriteLine(ser);

                    // The handler reads the requests built above through the MarketDataRequest
                    // property of the form.
                    PResult result = IRNHandler.RFQ(this);
                    #endregion
                    if (!result.IsSuccess)
                    {
                        Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(result.Code, new string[] { result.Msg, result.Msg }, MessageBoxButtons.OK);
                    }
                    else
                    {
                        // On success the RFQ inputs are locked and the grid is rebuilt with fresh
                        // "N/A" rows. The countdown is reset to RFQ_TTL and the timer started. The
                        // button then becomes a stop button wired to btnRepeal_RFQClick.
                        this.RFQReadOnly();
                        //search gridviewSource
                        this.BindGridViewDataSource();
                        RFQ_TTL2 = RFQ_TTL;
                        this.setControlValue(new List<object>() { this.btnPlaceOrder, "Enabled", true });
                        // The current quote is not yet valid, so the stale-price error shows until
                        // a valid price is clicked or arrives.
                        this.errDealtPriceMsg();
                        this.setControlValue(new List<object>() { this.timer1, "Enabled", true });
                        this.setControlValue(new List<object>() { this.btnRFQ, "Text", "停止" });
                        this.btnRFQ.Click -= btnRFQ_Click;
                        this.btnRFQ.Click += btnRepeal_RFQClick;
                    }
                }
                catch (Exception ex)
                {
                    Brivalin.Common.LogHelper.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Cancels the live subscription by switching every request to
        /// DISABLE_PREVIOUS_SNAPSHOT_PLUS_UPDATE_REQUEST and sending them again. timer1_Tick calls
        /// it with null arguments when the countdown reaches zero.
        /// </summary>
        private void btnRepeal_RFQClick(object sender, EventArgs e)
        {
            for (int i = 0; i < MarketDataRequest.Count; i++)
            {
                MarketDataRequest obj = MarketDataRequest[i];
                obj.SubscriptionRequestType = MessageDictionary.FieldsEnum.SubscriptionRequestType.DISABLE_PREVIOUS_SNAPSHOT_PLUS_UPDATE_REQUEST;
            }
            PResult result = IRNHandler.RFQ(this);
            // On failure, the form stays in RFQ mode with the timer still running. The countdown
            // is already past zero at that point, so the timer does not call this again.
            if (!result.IsSuccess)
            {
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(result.Code, new string[] { result.Msg, result.Msg }, MessageBoxButtons.OK);
            }
            else
            {
                // On success it unlocks the RFQ fields, marks every quote invalid, shows the
                // stale-price error and disables Place Order. The button then becomes an RFQ
                // button again.
                this.RFQEnable();
                cQuote.IsVaild = false;
                SetAllQuoteIsInvaild();
                this.gridView1.BestFitColumns();
                this.errDealtPriceMsg();
                setControlValue(new List<object>() { this.btnPlaceOrder, "Enabled", false });
                this.setControlValue(new List<object>() { this.timer1, "Enabled", false });
                this.setControlValue(new List<object>() { this.btnRFQ, "Text", "询价" });
                this.btnRFQ.Click -= btnRepeal_RFQClick;
                this.btnRFQ.Click += btnRFQ_Click;
            }
        }

        /// <summary>
        /// Marks every row invalid, which gridView1_RowStyle renders in bold italic.
        /// </summary>
        private void SetAllQuoteIsInvaild()
        {
            foreach (var ea in listGridVeiwDataSource)
            {
                ea.IsVaild = false;
            }
        }

        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            // Reapplies the colours and icon of the form when the theme changes.
            OrderFormThemeAndMainColor();
        }

        /// <summary>
        /// 为仅本对话框设置主题色
        /// </summary>
        private void OrderFormThemeAndMainColor()
        {
            this.btnRFQ.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF8040");
            this.btnPlaceOrder.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF8040");
            this.btnCancel.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#bbbbbb");
            ChangeGridViewBG();
            // Only the "black" and "white" themes change the icon. Other themes keep the current
            // one.
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    this.Icon = Brivalin.RN.Common.Properties.Resources.placeorder_white;
                    break;
                case "white":
                    this.Icon = Brivalin.RN.Common.Properties.Resources.placeorder_black;
                    break;
            }
        }

        /// <summary>
        /// 绑价和卖价的颜色单元格
        /// </summary>
        private void ChangeGridViewBG()
        {
            // Centers all columns and highlights the price column of the checked side: Ask for
            // Sell, Bid for Buy. The other price column gets the theme background.
            for (int i = 0; i < this.gridView1.Columns.Count; i++)
            {
                gridView1.Columns[i].BestFit();
                gridView1.Columns[i].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                gridView1.Columns[i].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }
            string colorOrange = "";
            string colorBackOrange = "";

            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    colorOrange = "#FF8040";
                    colorBackOrange = "#333333";
                    break;
                case "white":
                    colorOrange = "#FF8040";
                    colorBackOrange = "#FFFFFF";
                    break;
            }
            if (rdoSell.Checked)
            {
                this.gridView1.Columns["Ask"].AppearanceCell.BackColor = System.Drawing.ColorTranslator.FromHtml(colorOrange);
                this.gridView1.Columns["Bid"].AppearanceCell.BackColor = System.Drawing.ColorTranslator.FromHtml(colorBackOrange);
            }
            else
            {
                this.gridView1.Columns["Bid"].AppearanceCell.BackColor = System.Drawing.ColorTranslator.FromHtml(colorOrange);
                this.gridView1.Columns["Ask"].AppearanceCell.BackColor = System.Drawing.ColorTranslator.FromHtml(colorBackOrange);
            }
        }

        /// <summary>
        /// 加载订阅产品及价格时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderForm_Load(object sender, EventArgs e)
        {
            // The order matters: colours first, then Designer(), which adds the date editor and
            // column layout, and only then LoadData, which binds data into them.
            OrderFormThemeAndMainColor();
            Designer();
            this.LoadData();
        }

        /// <summary>
        /// 根据交易身份绑定Symbol
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first bind fires the symbol handler for any index change. The second bind runs
            // with that handler detached. The direct call at the end then makes sure the grid and
            // dependent combos are rebuilt for the final symbol, even when the selected index did
            // not change.
            string account = this.cmbAccount.Text;
            BindSymbolByAccount(account);
            this.cmbSymbol.SelectedIndexChanged -= cmbSymbol_SelectedIndexChanged;
            BindSymbolByAccount(account);
            this.cmbSymbol.SelectedIndexChanged += cmbSymbol_SelectedIndexChanged;
            this.cmbSymbol_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 根据交易身份和交易产品绑定对手方、交易策略、有效时间、交易货币及期限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the grid with placeholder rows for each of the customer's venues that offer
            // the symbol. Then it loads the algorithms and times in force that apply across all
            // their destinations, the dealing currency, and the tenors with their computed value
            // dates.
            listGridVeiwDataSource = TakeVenuesByAccountSymbol(this.cmbAccount.Text, this.cmbSymbol.Text);
            BindGridViewDataSource(listGridVeiwDataSource);

            // Distinct destinations of the grid rows decide which algorithms and times in force
            // are offered.
            List<string> listDestination = new List<string>();
            foreach (Quote item in listGridVeiwDataSource)
            {
                if (!listDestination.Contains(item.Destination))
                    listDestination.Add(item.Destination);
            }

            listAlgo = this.IOrderBLLService.takeAlgoByDest(listDestination);
            this.BindComb(new List<object>() { this.cmbAlgorithms, "Algorithms", listAlgo, 0 });

            listTifs = this.IOrderBLLService.takeTifsByDest(listDestination);
            this.BindComb(new List<object>() { this.cmbTimeInForce, "Itemdisplayname", listTifs, 0 });

            string dealingCCY = this.IOrderBLLService.takeSymbolByDestSymbol(this.cmbSymbol.Text);
            // setControlValue skips empty values. Writing " " first therefore makes a missing
            // currency leave a blank label instead of the previous symbol's currency, and checkRFQ
            // trims it and reports an error.
            this.setControlValue(new List<object>() { this.labDealingCCY, "Text", " " });
            this.setControlValue(new List<object>() { this.labDealingCCY, "Text", dealingCCY });

            this.cmbTenor.Properties.Items.Clear();
            ValueDateDic.Clear();
            List<string> listTenor = new List<string>();
            foreach (RonaKeyvalue item in listPeriod)
            {
                // TN, ON and SN are left out of the tenor list and get no value date.
                if (item.Internalvalue == "TN" || item.Internalvalue == "ON" || item.Internalvalue == "SN")
                    continue;
                listTenor.Add(item.Internalvalue);
                // Each tenor's value date is computed now and cached in ValueDateDic. Later tenor
                // picks and date edits only look up this map.
                string valueDate = ValueDate(this.cmbSymbol.Text, item.Internalvalue);
                ValueDateDic[item.Internalvalue] = valueDate;
                this.cmbTenor.Properties.Items.Add(item.Internalvalue);
            }
            // BindComb clears and refills the tenor items with the same list, so the adds in the
            // loop are replaced. Selecting index 0 sets the settlement date through
            // cmbTenor_SelectedIndexChanged.
            this.BindComb(new List<object>() { this.cmbTenor, "", listTenor, 0 });
        }

        /// <summary>
        /// Customers that own at least one symbol. It maps each combo description back to a
        /// shortname.
        /// </summary>
        private List<RonaCustomer> listCustomer = new List<RonaCustomer>();
        List<RonaKeyvalue> listFold = new List<RonaKeyvalue>();
        List<RonaKeyvalue> listSide = new List<RonaKeyvalue>();
        List<RonaKeyvalue> listTifs = new List<RonaKeyvalue>();
        List<RonaKeyvalue> listPeriod = new List<RonaKeyvalue>();
        List<RonaTargetdestAlgo> listAlgo = new List<RonaTargetdestAlgo>();

        /// <summary>
        /// Customer shortname to the distinct symbols across all of its accounts and venues.
        /// </summary>
        Dictionary<string, List<string>> custSymbol = new Dictionary<string, List<string>>();
        /// <summary>
        /// Customer shortname to one AccountTransfer per account-and-venue entry.
        /// TakeVenuesByAccountSymbol builds the grid rows from it.
        /// </summary>
        Dictionary<string, List<AccountTransfer>> custTransfer = new Dictionary<string, List<AccountTransfer>>();

        /// <summary>
        /// The filled report. btnDetail_Click uses its ClOrdID and OrderID to look up the venue
        /// orders.
        /// </summary>
        ExecutionReport executionReport = null;

        /// <summary>
        /// Internal time-in-force value of the last order sent. OnStrategyOrder reads it to decide
        /// whether status "N" counts as accepted.
        /// </summary>
        string cTimeInForce = "";

        /// <summary>
        /// 报单是否处理完成，用户关闭窗口提示
        /// </summary>
        bool IsOrderProcessingOK = true;
        /// <summary>
        /// Set by a fill, a cancel or a reject. It stops price updates and row clicks from changing
        /// the dealt price.
        /// </summary>
        bool IsOrderSuccess = false;
        /// <summary>
        /// RFQ_TTL is the configured quote lifetime in seconds. RFQ_TTL2 is the countdown that
        /// timer1_Tick decrements from it.
        /// </summary>
        int RFQ_TTL = -1;
        int RFQ_TTL2 = -1;
        /// <summary>
        /// Last validity flag seen by RealtimeQuoteToText for the focused row.
        /// </summary>
        bool PriceIsVaild = false;

        /// <summary>
        /// The grid row chosen for the order. Place Order and errDealtPriceMsg read it, and row
        /// clicks, price updates and the cancel path replace or invalidate it.
        /// </summary>
        Quote cQuote = new Quote();

        /// <summary>
        /// Tenor to value date in yyyy/MM/dd, filled on each symbol change.
        /// </summary>
        Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();

        #region event of timer1

        /// <summary>
        /// 报价到期，允许重新定价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Keeps only the text before the first space, so the old countdown is dropped. With
            // RFQ_TTL at 10, the first tick shows the button label followed by " 9S". When the
            // counter reaches 0, the RFQ is cancelled.
            string k = this.btnRFQ.Text.Split(' ')[0];
            RFQ_TTL2--;
            if (RFQ_TTL2 >= 0)
                this.btnRFQ.Text = k + " " + RFQ_TTL2.ToString() + "S";
            // Refreshed every second, so a quote that turned invalid shows its error without a
            // click.
            errDealtPriceMsg();
            if (RFQ_TTL2 == 0)
            {
                btnRepeal_RFQClick(null, null);
            }
        }

        /// <summary>
        /// Returns one placeholder Quote per account-and-venue entry of the customer that lists the
        /// symbol. Ask and Bid are "N/A" and IsVaild is false. An empty customer or symbol gives an
        /// empty list.
        /// </summary>
        private List<Quote> TakeVenuesByAccountSymbol(string customer, string symbol)
        {
            if (string.IsNullOrEmpty(customer) || string.IsNullOrEmpty(symbol))
                return new List<Quote>();

            // The combo holds descriptions, while custTransfer is keyed by shortname. An unmatched
            // description is looked up as it is.
            foreach (RonaCustomer c in listCustomer)
            {
                if (customer == c.Description)
                {
                    customer = c.Shortname;
                    break;
                }
            }

            List<Quote> temp = new List<Quote>();
            foreach (string key in custTransfer.Keys)
            {
                if (key != customer) continue;
                //Account/ symbols
                foreach (AccountTransfer item in custTransfer[key])
                {
                    if (item.Symbols.Contains(symbol))
                    {
                        Quote quote = new Quote();
                        quote.Venue = item.Venue;
                        quote.Ask = "N/A";//数据到达之前应创建空数据表
                        quote.Bid = "N/A";
                        quote.IsVaild = false;
                        quote.Accout = item.Accout;
                        quote.Customer = item.CustomerShortname;
                        quote.Destination = item.TargetdestShortName;
                        temp.Add(quote);
                    }
                }
            }
            return temp;
        }

        /// <summary>
        /// 将BindGrid的参数Account,Symbol,绑定GridViewDataSource
        /// </summary>
        private void BindGridViewDataSource()
        {
            // Rebuilds the rows from the current account and symbol combos. Any prices already
            // shown are dropped.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(BindGridViewDataSource));
            }
            else
            {
                listGridVeiwDataSource = TakeVenuesByAccountSymbol(this.cmbAccount.Text, this.cmbSymbol.Text);
                BindGridViewDataSource(listGridVeiwDataSource);
            }
        }

        private void BindGridViewDataSource(List<Quote> dataSource)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<List<Quote>>(BindGridViewDataSource), dataSource);
            }
            else
            {
                // Binding the same list that OnNewPrice edits means that a RefreshRow shows the
                // updated values in place.
                this.gridControl1.DataSource = dataSource;
                this.gridControl1.RefreshDataSource();
                this.gridView1.BestFitColumns();
            }

        }

        /// <summary>
        /// 界面关闭-保存配置信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves each selection per user for InitForm's restore path. The settlement date is
            // saved, but InitForm restores it only through the tenor.
            setMemery("cmbAccount", this.cmbAccount.Text);
            setMemery("cmbSymbol", this.cmbSymbol.Text);
            setMemery("cmbFold", this.cmbFold.Text);
            setMemery("txtVolume", this.txtVolume.Text);
            setMemery("cmbSettledate", this.cmbSettledate.Text);
            setMemery("side", this.rdoSell.Checked ? "Sell" : "Buy");
            setMemery("cmbAlgorithms", this.cmbAlgorithms.Text);
            setMemery("cmbTimeInForce", this.cmbTimeInForce.Text);
            setMemery("cmbTenor", this.cmbTenor.Text);
        }

        /// <summary>
        /// Returns the saved text, or "" when there is no store or the read fails.
        /// </summary>
        private string getMemery(string key)
        {
            try
            {
                if (IDataMemory != null)
                {
                    // The key carries the user name as a suffix, so each user gets their own saved
                    // values.
                    return IDataMemory.GetData(key + Brivalin.Common.LocalEnv.UserInfo.UserName, "", Brivalin.Common.LocalEnv.UserInfo.UserName);
                }
            }
            catch (Exception e)
            {
                Brivalin.Common.LogHelper.Error(e);
            }
            return "";
        }

        public void setMemery(string key, string value)
        {
            try
            {
                if (IDataMemory != null)
                    IDataMemory.SetData(key + Brivalin.Common.LocalEnv.UserInfo.UserName, value, "", Brivalin.Common.LocalEnv.UserInfo.UserName);
            }
            catch (Exception e)
            {
                Brivalin.Common.LogHelper.Error(e);
            }
        }
        #endregion

        /// <summary>
        /// Makes the clicked or focused row the current quote. It also runs with null arguments
        /// from LoadData. It copies that row's side price into the dealt price, shows its venue,
        /// and narrows algorithms and times in force to that row's destination.
        /// </summary>
        private void gridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<object, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs>(gridView1_RowClick), new Object[] { sender, e });
            }
            else
            {
                DevExpress.XtraGrid.Views.Base.ColumnView view = (DevExpress.XtraGrid.Views.Base.ColumnView)this.gridControl1.FocusedView;
                int row = view.FocusedRowHandle;
                // No focused row, or an order that is already finished, leaves everything as it
                // is.
                if (row < 0 || IsOrderSuccess) return;
                string column = rdoSell.Checked ? "Ask" : "Bid";
                var price = view.GetRowCellValue(row, column).ToString();
                var s = view.GetRowCellValue(row, IsVaild).ToString();
                // A placeholder price or an invalid quote sets the dealt price to zero, which
                // checkPlaceOrder refuses.
                if (price == "N/A" || s == "False")
                    this.txtDealtPrice.Value = Decimal.Zero;
                else
                    this.txtDealtPrice.Value = Decimal.Parse(price);
                var venue = view.GetRowCellValue(row, "Venue").ToString();
                // The venue combo only ever holds the one venue of the clicked row.
                this.cmbVenue.Properties.Items.Clear();
                this.cmbVenue.Properties.Items.Add(venue);
                this.cmbVenue.SelectedIndex = 0;
                var dataSourceIndex = this.gridView1.GetDataSourceRowIndex(row);
                cQuote = listGridVeiwDataSource[dataSourceIndex];

                this.gridView1.BestFitColumns();

                // Replaces the lists loaded for all destinations on symbol change with the lists
                // for this destination only.
                listAlgo = this.IOrderBLLService.takeAlgoByDest(new List<string>() { cQuote.Destination });
                this.BindComb(new List<object>() { this.cmbAlgorithms, "Algorithms", listAlgo, 0 });

                listTifs = this.IOrderBLLService.takeTifsByDest(new List<string>() { cQuote.Destination });
                this.BindComb(new List<object>() { this.cmbTimeInForce, "Itemdisplayname", listTifs, 0 });

            }

        }

        /// <summary>
        /// 验证询价表单(Result返回false时，弹出框口提示过程中有错误，不能使用)
        /// </summary>
        /// <returns></returns>
        private bool checkRFQ()
        {
            // Checks the fields an RFQ needs and sets an error icon on each failing control. It
            // goes through every check instead of stopping at the first, so all errors show at
            // once.
            bool Result = true;
            this.errAccount.ClearErrors();
            this.errSymbol.ClearErrors();
            this.errFold.ClearErrors();
            this.errVolume.ClearErrors();
            this.errSettledate.ClearErrors();

            if (this.cmbAccount.Text.Trim().Length == 0)
            {
                this.errAccount.SetError(this.cmbAccount, string.Format("交易身份不可以为空"));
                Result = false;
            }
            if (this.cmbSymbol.Text.Trim().Length == 0)
            {
                this.errSymbol.SetError(this.cmbSymbol, string.Format("交易产品不可以为空"));
                Result = false;
            }

            // An empty currency label means the symbol had no dealing currency. The error is shown
            // on the symbol combo.
            if (this.labDealingCCY.Text.Trim().Length == 0)
            {
                this.errSymbol.SetError(this.cmbSymbol, string.Format("内部错误，找不对对应交易货币"));
                Result = false;
            }

            if (this.txtVolume.Text.Trim().Length == 0 || this.txtVolume.Text.Trim() == "0")
            {
                this.errVolume.SetError(this.txtVolume, string.Format("下单数量不可以为空或为零"));
                Result = false;
            }
            else
            {
                List<int> listOrderVolLimit = new List<int>();
                List<int> listLotSize = new List<int>();
                bool isWrong = false;
                string errReason = string.Format("内部错误，RonaTargetdestSymbol不可为空+\n");
                // Every destination in the grid needs a target-destination symbol record. The
                // missing ones are listed with a row number, and one missing record blocks the
                // RFQ.
                for (int i = 0; i < listGridVeiwDataSource.Count; i++)
                {
                    string quote_Destination = listGridVeiwDataSource[i].Destination;
                    RonaTargetdestSymbol ts = IOrderBLLService.takeTargetdestSymbol(quote_Destination, this.cmbSymbol.Text);
                    if (ts == null)
                    {
                        errReason = errReason + (i + 1).ToString() + string.Format(",({0}, {1})\n", quote_Destination, this.cmbSymbol.Text);
                        isWrong = true;
                        continue;
                    }
                    listOrderVolLimit.Add(Convert.ToInt32(ts.OrderVolLimit));
                    listLotSize.Add(Convert.ToInt32(ts.LotSize));
                }
                if (isWrong)
                {
                    this.errVolume.SetError(this.txtVolume, errReason);
                    Result = false;
                }
                else
                {
                    if (listLotSize.Count == 0)
                    {
                        this.errVolume.SetError(this.txtVolume, string.Format("内部错误"));
                        Result = false;
                    }
                    else
                    {
                        try
                        {
                            // Commas are removed before parsing. A value that is not a number or
                            // does not fit an int ends in the catch and the generic error.
                            int tempValue = int.Parse(this.txtVolume.Text.Trim().Replace(",", ""));
                            // The upper bound is the smallest OrderVolLimit among the destinations.
                            int VolLimitMin = listOrderVolLimit.Min();
                            // Folds the lot sizes into their least common multiple, using Euclid's
                            // algorithm for the greatest common divisor. For lot sizes 4 and 6,
                            // the gcd is 2 and the result is 6*4/2 = 12. A single lot size is used
                            // as it is.
                            int min = listLotSize.ToArray()[0];
                            for (int i = 0; i < listLotSize.ToArray().Length - 1; i++)
                            {
                                int x = min;
                                int y = listLotSize.ToArray()[i + 1];
                                if (x < y)
                                {
                                    var temp = x;
                                    x = y;
                                    y = temp;
                                }
                                int maxValue = x;
                                int minValue = y;
                                for (int temp = minValue; temp != 0; )
                                {
                                    minValue = maxValue % temp;
                                    maxValue = temp;
                                    temp = minValue;
                                }
                                min = x * y / maxValue;
                            }
                            // The volume must be a multiple of that common lot, at least one lot,
                            // and no more than the lowest limit. With a lot of 12 and a limit of
                            // 100, 24 passes while 18 and 108 fail. A lot of 0 makes the modulo
                            // throw, which ends in the catch.
                            if (!(tempValue % min == 0 && tempValue <= VolLimitMin && tempValue >= min))
                            {
                                errReason = string.Format("下单数量不合法：\n1,下单数量能整除{0}\n2,下单数量不得大于{1}\n3,下单数量不得小于{2}", min, VolLimitMin, min);
                                this.errVolume.SetError(this.txtVolume, errReason);
                                Result = false;
                            }
                        }
                        catch (Exception)
                        {
                            this.errVolume.SetError(this.txtVolume, string.Format("内部错误"));
                            Result = false;
                        }
                    }
                }
            }

            if (this.cmbSettledate.Text.Trim().Length == 0)
            {
                this.errSettledate.SetError(this.cmbSettledate, string.Format("交割日期不可为空"));
                Result = false;
            }
            else
            {
                DateTime tempTime;
                if (DateTime.TryParse(this.cmbSettledate.Text.Trim(), out tempTime))
                {
                    // Today is rebuilt from a date-only string, so only the day counts: a
                    // settlement today passes and yesterday fails.
                    if (tempTime.CompareTo(DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd"))) == -1)
                    {
                        this.errSettledate.SetError(this.cmbSettledate, string.Format("交割日期不可以早于当前日期"));
                        Result = false;
                    }
                }
                else
                {
                    this.errSettledate.SetError(this.cmbSettledate, string.Format("交割日期格式化失败"));
                    Result = false;
                }
            }
            return Result;
        }

        /// <summary>
        /// 设置询价表单可交互
        /// </summary>
        private void RFQEnable()
        {
            // Reopens the inputs that RFQReadOnly locked, after an RFQ is cancelled.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(RFQEnable));
            }
            else
            {
                this.cmbAccount.Properties.ReadOnly = false;
                this.cmbSymbol.Properties.ReadOnly = false;
                this.cmbSettledate.Properties.ReadOnly = false;
                this.cmbFold.Properties.ReadOnly = false;
                this.txtVolume.Properties.ReadOnly = false;
                this.rdoBuy.Properties.ReadOnly = false;
                this.rdoSell.Properties.ReadOnly = false;
                this.cmbTenor.Properties.ReadOnly = false;
            }
        }
        /// <summary>
        /// 设置询价表单不可交互
        /// </summary>
        private void RFQReadOnly()
        {
            // Locks the fields that the live quotes depend on, so the RFQ requests and the prices
            // on screen stay consistent.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(RFQReadOnly));
            }
            else
            {
                this.cmbAccount.Properties.ReadOnly = true;
                this.cmbSymbol.Properties.ReadOnly = true;
                this.cmbSettledate.Properties.ReadOnly = true;
                this.cmbFold.Properties.ReadOnly = true;
                this.txtVolume.Properties.ReadOnly = true;
                this.rdoBuy.Properties.ReadOnly = true;
                this.rdoSell.Properties.ReadOnly = true;
                this.cmbTenor.Properties.ReadOnly = true;
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // While an order is in flight, the user must confirm before closing. Once a report
            // with text has arrived, the form closes straight away.
            if (!IsOrderProcessingOK)
            {
                DialogResult dr = DialogResult.None;
                dr = Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("提示", new string[] { "下单正在处理中确认要退出么？", "下单正在处理中确认要退出么？" }, MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                    this.Close();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// 根据timer刷新Msg
        /// </summary>
        private void errDealtPriceMsg()
        {
            // Shows the stale-price error while there is no current quote or it is marked invalid,
            // and clears it otherwise.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(errDealtPriceMsg));
            }
            else
            {
                if (cQuote == null || !cQuote.IsVaild)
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
        /// Buy and Sell share radio group 1, so this one handler runs on every side change. It
        /// re-reads the price for the new side and moves the highlight.
        /// </summary>
        private void rdoSell_CheckedChanged(object sender, EventArgs e)
        {
            RealtimeQuoteToText();
            ChangeGridViewBG();
        }

        /// <summary>
        /// Locks every editable field after Place Order. It also unhooks row clicks and disables
        /// RFQ, so the order and its quote cannot change while they are pending.
        /// </summary>
        private void setFormReadOnly()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(setFormReadOnly));
            }
            else
            {
                this.cmbAccount.Properties.ReadOnly = true;
                this.cmbFold.Properties.ReadOnly = true;
                this.cmbSymbol.Properties.ReadOnly = true;
                this.txtVolume.Properties.ReadOnly = true;
                this.cmbSettledate.Properties.ReadOnly = true;
                this.rdoSell.Enabled = false;
                this.rdoBuy.Enabled = false;
                this.gridView1.RowClick -= gridView1_RowClick;
                this.txtDealtPrice.Properties.ReadOnly = true;
                cmbAlgorithms.Properties.ReadOnly = true;
                this.cmbVenue.Properties.ReadOnly = true;
                this.cmbTimeInForce.Properties.ReadOnly = true;
                btnRFQ.Enabled = false;
            }

        }
        /// <summary>
        /// Undoes setFormReadOnly and hooks row clicks again.
        /// </summary>
        private void setFormEnabled()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(setFormEnabled));
            }
            else
            {
                try
                {
                    this.cmbAccount.Properties.ReadOnly = false;
                    this.cmbFold.Properties.ReadOnly = false;
                    this.cmbSymbol.Properties.ReadOnly = false;
                    this.txtVolume.Properties.ReadOnly = false;
                    this.cmbSettledate.Properties.ReadOnly = false;
                    this.rdoSell.Enabled = true;
                    this.rdoBuy.Enabled = true;
                    this.gridView1.RowClick += gridView1_RowClick;
                    this.txtDealtPrice.Properties.ReadOnly = false;
                    cmbAlgorithms.Properties.ReadOnly = false;
                    this.cmbVenue.Properties.ReadOnly = false;
                    this.cmbTimeInForce.Properties.ReadOnly = false;
                    btnRFQ.Enabled = true;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                }

            }

        }

        /// <summary>
        /// 验证下单表单(Result返回false时，弹出框口提示过程中有错误，不能使用)
        /// </summary>
        /// <returns></returns>
        private bool checkPlaceOrder()
        {
            // Runs every RFQ check first and keeps their errors. Then it adds the checks that only
            // matter for an order: a non-zero price, folder, venue, algorithm and time in force.
            bool Result = checkRFQ();
            this.errDealtPrice.ClearErrors();
            this.errFold.ClearErrors();
            this.errVenue.ClearErrors();
            this.errAlgorithms.ClearErrors();
            this.errTimeInForce.ClearErrors();

            if (this.txtDealtPrice.Text.Length == 0 || this.txtDealtPrice.Value == Decimal.Zero)
            {
                this.errDealtPrice.SetError(this.txtDealtPrice, string.Format("期望成交价价不可为零"));
                Result = false;
            }
            if (this.cmbFold.Text.Length == 0)
            {
                this.errFold.SetError(this.cmbFold, string.Format("交易单元不可以为空"));
                Result = false;
            }
            if (this.cmbVenue.Text.Length == 0)
            {
                this.errVenue.SetError(this.cmbVenue, string.Format("交易对手不可以为空"));
                Result = false;
            }
            if (this.cmbAlgorithms.Text.Length == 0)
            {
                this.errAlgorithms.SetError(this.cmbAlgorithms, string.Format("交易策略不可以为空"));
            }
            if (this.cmbTimeInForce.Text.Length == 0)
            {
                this.errTimeInForce.SetError(this.cmbTimeInForce, string.Format("有效时间不可以为空"));
                Result = false;
            }
            return Result;
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            #region old

            // Only available after a fill, when executionReport has been stored. An empty
            // venue-order lookup shows nothing.
            if (executionReport == null || !IsOrderSuccess) return;
            string clOrdID = executionReport.ClOrdID;
            string venorderID = executionReport.OrderID;

            List<RonaVenueorder> RonaVenueorders = IOrderBLLService.SelectRonaVenueorderBy(clOrdID, venorderID);
            if (RonaVenueorders.Count == 0) return;

            #region map
            // Two-way maps that turn internal codes into display text for the details window. Most
            // are built from the key-value tables; order type and source are fixed here.
            BidirectionalMapping<string, string> folderMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> SideMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> TypeMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> StateMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> SourceMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> ExecTypeMap = new BidirectionalMapping<string, string>();
            BidirectionalMapping<string, string> tifMap = new BidirectionalMapping<string, string>();

            foreach (RonaKeyvalue item in listFold)
            {
                folderMap.Add(item.Internalvalue, item.Itemdisplayname);
            }
            //交易方向
            foreach (RonaKeyvalue item in listSide)
            {
                SideMap.Add(item.Internalvalue, item.Switchvalue);
            }
            //Type 市价与限价MARKET|LIMIT
            TypeMap.Add("1", "MARKET");
            TypeMap.Add("2", "LIMIT");

            //来源
            SourceMap.Add("A", "自动对冲");
            // "M" is the DealSource that btnPlaceOrder_Click sets on every order from this form.
            SourceMap.Add("M", "手工对冲");

            List<RonaKeyvalue> kvList = this.IOrderBLLService.takeKV("EXEC_TYPE");
            foreach (RonaKeyvalue item in kvList)
            {
                ExecTypeMap.Add(item.Internalvalue, item.Itemdisplayname);
            }

            kvList = this.IOrderBLLService.takeKV("ORDERSTATUS");
            foreach (RonaKeyvalue item in kvList)
            {
                StateMap.Add(item.Internalvalue, item.Itemdisplayname);
            }

            kvList = MsgHelper.Deserialize<List<RonaKeyvalue>>(MsgHelper.Serializer(this.IOrderBLLService.takeKV("TimeInForce")));
            foreach (RonaKeyvalue item in kvList)
            {
                tifMap.Add(item.Internalvalue, item.Itemdisplayname);
            }

            #endregion map
            // The list handed to the details window is a separate object built from a serialize
            // and deserialize round trip of the lookup result.
            List<RonaVenueorder> list = MsgHelper.Deserialize<List<RonaVenueorder>>(MsgHelper.Serializer(RonaVenueorders));
            VenueAndExcuteGUI v = new VenueAndExcuteGUI();
            v.VenueList = list;
            v.strangeOrderId = venorderID;
            v.ICache = ICache;
            v.folderMap = folderMap;
            v.SideMap = SideMap;
            v.SourceMap = SourceMap;
            v.TypeMap = TypeMap;
            v.StateMap = StateMap;
            v.tifMap = tifMap;
            v.ExecTypeMap = ExecTypeMap;
            v.Show(this);

            #endregion old
        }

        /// <summary>
        /// 下单后，将btn_click委托替换成迁出委托
        /// </summary>
        private void PlaceOrder2Detail()
        {
            // Runs after a fill. It moves Place Order from sending to opening the details window,
            // and enables it again because setFormReadOnly had locked the form.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(PlaceOrder2Detail));
            }
            else
            {
                this.btnPlaceOrder.Click -= btnPlaceOrder_Click;
                this.btnPlaceOrder.Click += btnDetail_Click;
                this.btnPlaceOrder.Text = "交易详情";
                this.btnPlaceOrder.Enabled = true;

            }

        }

        /// <summary>
        /// 有效价格与无效价格改样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Negative data-source indexes, which belong to rows outside the data source, are
            // skipped before the list is indexed.
            var row = e.RowHandle;
            var index = this.gridView1.GetDataSourceRowIndex(row);
            if (index < 0) return;

            Quote quote = listGridVeiwDataSource[index];
            // Invalid or expired prices are drawn in bold italic.
            if (!quote.IsVaild)
            {
                e.Appearance.Font = new Font("Tahoma", 9, FontStyle.Bold | FontStyle.Italic);
            }
            else
            {
                e.Appearance.Font = new Font("Tahoma", 9, FontStyle.Regular);
            }

            // The Describe column, hidden by Designer(), is shown as soon as any row has text and
            // hidden again when none does.
            bool k = false;
            foreach (var ea in listGridVeiwDataSource)
                if (!string.IsNullOrEmpty(ea.Describe))
                { k = true; break; }
            if (k)
                this.gridView1.Columns["Describe"].Visible = true;
            else
                this.gridView1.Columns["Describe"].Visible = false;
        }

        private void cmbTenor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets the settlement date from the cached value date of the chosen tenor. This is
            // skipped while the date editor itself is writing the tenor text; "Broken" and the
            // excluded tenors have no entry, so the date stays.
            string selectedPeroid = ((DevExpress.XtraEditors.ComboBoxEdit)sender).Text;
            if (ValueDateDic.ContainsKey(selectedPeroid) && !InputDate1Change)
            {
                this.cmbSettledate.Text = ValueDateDic[selectedPeroid];
            }
        }
        /// <summary>
        /// 获取日期
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        private string ValueDate(string pair, string period)
        {
            // Passes today's server date as a yyyyMMdd integer to the calendar, together with the
            // pair and the tenor. The result is formatted with the invariant culture as
            // yyyy/MM/dd, the same form that InputDate1_EditValueChanged compares against.
            string dStr = "";

            dStr = Brivalin.Common.DateTimeEx.ServerTime.ToString("yyyyMMdd");

            dStr = ICalender.AdvanceDateSimple(pair, Int32.Parse(dStr), period, 1).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            return dStr;
        }

        private void InputDate1_EditValueChanged(object sender, EventArgs e)
        {
            DateTime dateTime;
            // Text that does not parse, such as text typed halfway, is ignored until it forms a
            // date.
            if (!DateTime.TryParse(this.cmbSettledate.Text, out dateTime)) return;

            // A date before today is replaced by today's date.
            if (!checkInputDate())
            {
                this.cmbSettledate.Text = DateTime.Now.ToString("yyyy/MM/dd");
                dateTime = DateTime.ParseExact(DateTime.Now.ToString("yyyy/MM/dd"), "yyyy/MM/dd", CultureInfo.InvariantCulture);
            }
            DateTime date_value = DateTime.ParseExact(DateTime.Now.ToString("yyyy/MM/dd"), "yyyy/MM/dd", CultureInfo.InvariantCulture);
            TimeSpan ts2 = dateTime.Subtract(date_value);
            // Whole days from today. For example, a date three days ahead that falls on a Friday
            // gives the label "3 Days - Fri".
            int deff_day = ts2.Days;

            string DayOfWeek = "";
            // DayOfWeek numbers Sunday as 0 and Saturday as 6.
            switch (Convert.ToInt32(dateTime.DayOfWeek))
            {
                case 1: DayOfWeek = "Mon"; break;
                case 2: DayOfWeek = "Tues"; break;
                case 3: DayOfWeek = "Wed"; break;
                case 4: DayOfWeek = "Thur"; break;
                case 5: DayOfWeek = "Fri"; break;
                case 6: DayOfWeek = "Sat"; break;
                case 0: DayOfWeek = "Sun"; break;
            }
            this.labDifferDays.Text = string.Format("{0} Days - {1}", deff_day, DayOfWeek);
            // Set around the tenor write, so that cmbTenor_SelectedIndexChanged does not replace
            // the date just entered.
            InputDate1Change = true;
            string dt = dateTime.ToString("yyyy/MM/dd");
            // A date that matches a cached tenor date selects that tenor. Any other date shows
            // "Broken", which has no cache entry and so leaves the date alone.
            if (ValueDateDic.ContainsValue(dt))
            {
                foreach (var ea in ValueDateDic.Keys)
                {
                    if (ValueDateDic[ea].Equals(dt))
                    {
                        this.cmbTenor.Text = ea;
                    }
                }
            }
            else
            {
                this.cmbTenor.Text = "Broken";
            }
            InputDate1Change = false;
        }

        /// <summary>
        /// 验证交割日不早于当天
        /// </summary>
        /// <returns></returns>
        private bool checkInputDate()
        {
            // False for unparseable text or for any day before today. Today itself counts as
            // valid.
            DateTime InputDate1;
            if (!DateTime.TryParse(this.cmbSettledate.Text, out InputDate1)) return false;

            DateTime date_value = DateTime.ParseExact(DateTime.Now.ToString("yyyy/MM/dd"), "yyyy/MM/dd", CultureInfo.InvariantCulture);
            if (DateTime.Compare(InputDate1, date_value) < 0)
            {
                return false;
            }
            return true;
        }
    }
}
