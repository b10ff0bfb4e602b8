/*
 * Runs the order ticket's quote and order steps. btnPlaceOrder_Click first checks the ticket with
 * CheckPlaceOrder. It then fills the shared order message from the selected quote and dictionary
 * lookups, locks the inputs and hands the form to IRNHandler.Open. timer1_Tick counts the quote
 * lifetime down and at zero calls the cancel handler, which on a pool thread disables the market
 * data requests, unlocks the quote inputs and points the RFQ button back at btnRFQ_Click. CheckRFQ
 * validates quote inputs, including volume against every destination's lot size and limit. After a
 * successful order the form can switch to a detail view, and on closing it stores the main inputs
 * per user.
 */
using Brivalin.Frame.Utils;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.RN.Common;
using Brivalin.RN.Common.MrtData;
using Brivalin.RN.Common.Orders.Model;
using Galvefen.Foundation.Utils;
using Galvefen.Model.RN.MO.Fetch;
using Galvefen.Model.RN.MO.Message;
using MessageDictionary = Galvefen.Model.RN.MO.MessageDictionary;
using DevExpress.Data.Mask;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brivalin.Common;
using Galvefen.Foundation.Message;
using Galvefen.Foundation.Utils.MessageBase.MO.Message;
using Galvefen.Model.RN;
using Galvefen.Model.RN.MO;
using Brivalin.RN.Common.Orders;
using Galvefen.Model.RN.Wimp;

namespace Brivalin.RN.Common.Orders
{
    public partial class OrderForm5 : XtraForm, IOrder, IRFQ, ISubScribeMrtData
    {
        /// <summary>
        /// Cancels the running quote request. It is wired to btnRFQ while a quote is live and is
        /// also called by timer1_Tick when the countdown reaches zero. The work runs on a thread
        /// pool thread, so UI changes go through setControlValue and the marshalling ReadOnly
        /// helpers.
        /// </summary>
        private void btnRepeal_RFQClick(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem((o) =>
            {
                try
                {
                    // Every market data request is switched to disable the earlier
                    // snapshot-plus-update subscription before the same RFQ call sends them again,
                    // so one send tears down all of them.
                    for (int i = 0; i < MarketDataRequest.Count; i++)
                    {
                        var data = MarketDataRequest[i];
                        data.SubscriptionRequestType = MessageDictionary.FieldsEnum.SubscriptionRequestType.DISABLE_PREVIOUS_SNAPSHOT_PLUS_UPDATE_REQUEST;
                    }
                    LogHelper.Info("\n btnRepeal_RFQClick RFQ\t" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss fff") + "\n");
                    var pr = IRNHandler.RFQ(this);
                    // On failure the form keeps its quote state (button handler, timer, locked
                    // inputs) and only shows the returned code and message.
                    if (!pr.IsSuccess)
                    {
                        LogHelper.Info("\n btnRepeal_RFQClick Process Failed\t" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss fff") + "\n");
                        MsgBox.InfoMsgBox(pr.Code, new string[] { pr.Msg, pr.Msg },System.Windows.Forms.MessageBoxButtons.OK);
                    }
                    else
                    {
                        LogHelper.Info("\n btnRepeal_RFQClick Process Successed\t" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss fff") + "\n");
                        // setControlValue takes a list of control, property name and value. Here
                        // the order button and countdown are turned off and the button caption
                        // goes back to the RFQ label.
                        setControlValue(new List<object>() { this.btnPlaceOrder, "Enabled", false });
                        this.RFQReadOnly(false);
                        setControlValue(new List<object>() { this.timer1, "Enabled", false });
                        setControlValue(new List<object>() { this.btnRFQ, "Text", "询价" });
                        // Swapping the Click handler makes the next click on the same button start
                        // a new quote through btnRFQ_Click instead of cancelling again.
                        this.btnRFQ.Click -= this.btnRepeal_RFQClick;
                        this.btnRFQ.Click += this.btnRFQ_Click;
                    }

                }
                catch (Exception k)
                {
                    LogHelper.Error(k.Message);
                }
            });
        }

        /// <summary>
        /// Picks the icon that contrasts with the theme: the white icon on the black theme and the
        /// black icon on the white theme. Any other theme name leaves the current icon unchanged.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    this.Icon = global::Brivalin.RN.Common.Properties.Resources.placeorder_white;
                    break;
                case "white":
                    this.Icon = global::Brivalin.RN.Common.Properties.Resources.placeorder_black;
                    break;
            }
        }

        /// <summary>
        /// Normalises a date string to eight digits year, month, day. Any text DateTime.TryParse
        /// rejects, including empty text, gives an empty string, which callers treat as a parse
        /// failure.
        /// </summary>
        private string parseDate2yyyyMMdd(string strDate)
        {
            if (DateTime.TryParse(strDate, out DateTime d))
            {
                return d.ToString("yyyyMMdd");
            }
            return "";
        }
        /// <summary>
        /// Converts the lot count typed by the user into an absolute quantity using the contract
        /// size configured for this destination and symbol. For example, contract size 1000000 and
        /// volume " 5" give "5000000". A missing configuration gives an empty string. A non-numeric
        /// volume throws from decimal.Parse, and the exception goes to the caller's catch.
        /// </summary>
        private string TakeOrderQty(string dest, string symbol, string volume)
        {
            var k = this.IOrderBLLService.takeTargetdestSymbol(dest, symbol);
            if (k != null)
                return (k.ContractSize * decimal.Parse(volume.Replace(" ", "").Trim())).ToString();
            return "";
        }
        /// <summary>
        /// Maps the displayed side to its internal SIDE code. If no dictionary entry matches, Find
        /// returns null and the dereference throws. The empty catch turns that, or any other
        /// failure, into an empty side.
        /// </summary>
        private string TakeSide()
        {
            try
            {
                var s = this.IOrderBLLService.takeKV("SIDE").Find((o) => o.Itemdisplayname == this.side).Internalvalue;
                return s;
            }
            catch (Exception)
            {
            }
            return "";
        }
        /// <summary>
        /// Builds and sends the order for the currently selected quote. The order object is kept
        /// across clicks and only created when null, so fields set on an earlier attempt stay
        /// unless overwritten here.
        /// </summary>
        private void btnPlaceOrder_Click(object sender, EventArgs e)
        {
            try
            {
                this.IsClickPlaceOrder = true;
                // IsClickPlaceOrder is raised before validation and lowered again when validation
                // fails, so it only stays true for a click that goes on to build the order.
                if (!CheckPlaceOrder())
                {
                    IsClickPlaceOrder = false;
                    return;
                }
                if (this.order == null)
                    this.order = new Galvefen.Model.RN.MO.Message.NewOrderSingle();
                this.order.Info3 = LocalEnv.UserInfo.UserName;
                this.order.TradeDate = DateTime.Now.ToString("yyyyMMdd");
                this.order.AlgoName = this.cmbAlgorithms.Text;
                this.order.VenueTypeGW = this.cQuote.Destination;
                this.order.Venues = this.cQuote.Venue;
                var dictTradeType = this.IOrderBLLService.takeKV("TRADE_TYPE");
                var ttype = this.cmbType.Text;
                string eOther = "";
                // The trade type lookup tolerates a missing entry here by leaving eOther empty,
                // which later selects the SWAP security description.
                var d = dictTradeType.Find((f) => f.Itemdisplayname == ttype);
                if (d != null)
                {
                    eOther = d.Internalvalue;
                }
                var dictDealPurpose = this.IOrderBLLService.takeKV("DEAL_PURPOSE");
                var dp = dictDealPurpose.Find((f) => f.Itemdisplayname == this.cmbDealPurposes.Text);
                if (dp != null)
                {
                    order.Info2 = dp.Internalvalue;
                }
                else
                {
                    order.Info2 = "";
                }
                var secDesc = "SWAP";
                // Security description rule: Spot/OutRight with tenor SPOT gives SPOT,
                // Spot/OutRight with any other tenor gives FORWARD, and every other trade type
                // gives SWAP.
                if ("Spot/OutRight" == eOther && this.cmbTenor.Text == "SPOT")
                    secDesc = "SPOT";
                else if ("Spot/OutRight" == eOther && this.cmbTenor.Text != "SPOT")
                    secDesc = "FORWARD";

                order.SecurityDesc = secDesc;
                this.order.Account = this.cQuote.Accout;
                this.order.Symbol = this.cmbSymbol.Text;
                var foldValue = this.IOrderBLLService.takeKV("FOLDER").Find((o) => o.Itemdisplayname == this.cmbFold.Text);
                if (foldValue != null)
                {
                    this.order.Folder = foldValue.Internalvalue;
                }
                else
                {
                    this.order.Folder = "";
                }
                this.order.Side = this.TakeSide();
                this.order.Price = this.txtDealtPrice.Text;
                // Order type is always "2", which the detail view's TypeMap shows as LIMIT.
                this.order.OrdType = "2";
                this.order.OrderQty = this.TakeOrderQty(order.VenueTypeGW, this.cmbSymbol.Text, this.txtVolume.Text);

                // Unlike the lookup above, this Find is dereferenced directly. If the trade type
                // text has no dictionary entry it throws, the outer catch logs the message, and
                // IRNHandler.Open is not reached.
                var eType = dictTradeType.Find((f) => f.Itemdisplayname == this.cmbType.Text).Internalvalue;
                if (eType == "Swap")
                {
                    // Only swaps carry a far leg: the far settle date, a far quantity converted
                    // from txtVolume2 through the same contract size, and the quote's bid as the
                    // far price.
                    this.order.FutSettDate2 = this.parseDate2yyyyMMdd(this.cmbSettledate2.Text);
                    this.order.OrderQty2 = TakeOrderQty(order.VenueTypeGW, this.cmbSymbol.Text, this.txtVolume2.Text);
                    this.order.Price2 = this.cQuote.Bid;
                }
                // Time in force is dereferenced the same way, so an unmatched entry aborts the
                // order through the catch. CheckPlaceOrder only ensures the text is not empty.
                this.order.TimeInForce = this.IOrderBLLService.takeKV("TimeInForce").Find((o) => o.Itemdisplayname == this.cmbTimeInForce.Text).Internalvalue;
                this.order.OrderOwner = LocalEnv.UserInfo.UserName;
                // "M" is also the manual key in the detail view's SourceMap.
                this.order.DealSource = "M";//手动
                this.order.MaxOffset = "0";//最大允许的偏移基点
                this.order.FutSettDate = this.parseDate2yyyyMMdd(this.cmbSettledate.Text);
                this.order.Currency = CCY;//来自询价的货币对
                this.order.MDEntryID = this.cQuote.MDEntryID;//报价号
                this.order.MDReqID = this.cQuote.MDReqID;//询价号
                var msg = MsgHelper.Serializer(this.order);
                LogHelper.Info("\n btnPlaceOrder_Click\t" + msg);
                // The flag is cleared before sending so btnCancel_Click asks for confirmation
                // while the server response is pending.
                this.IsOrderProcessingOK = false;//重置服务端响应状态
                // Inputs, the RFQ button and grid row clicks are locked and the countdown is
                // stopped before the order goes out, so the quote the order refers to cannot
                // change under it.
                this.PlaceOrderReadOnly(true);
                setControlValue(new List<object>() { this.btnPlaceOrder, "Enabled", false });
                setControlValue(new List<object>() { this.timer1, "Enabled", false });
                IRNHandler.Open(this);
            }
            catch (Exception ee)
            {
                LogHelper.Error(ee.Message);
            }
        }

        /// <summary>
        /// Switches the ticket into detail mode on the UI thread, marshalling itself through Invoke
        /// when called from another thread. It hides cancel and place order and shows the detail
        /// button with its handler attached.
        /// </summary>
        private void PlaceOrder2Detail()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(PlaceOrder2Detail));
            }
            else
            {
                btnCancel.Visible = false;
                btnPlaceOrder.Visible = false;
                btnDetail.Click += btnDetail_Click;
                btnDetail.Visible = true;
            }
        }

        /// <summary>
        /// Opens the venue order window for the executed order. It does nothing unless an execution
        /// report exists, the order succeeded and at least one venue order is found for its client
        /// and order IDs.
        /// </summary>
        private void btnDetail_Click(object sender, EventArgs e)
        {
            if (executionReport == null || !IsOrderSuccess) return;
            var ClOrdID = executionReport.ClOrdID;
            var OrderID = executionReport.OrderID;
            var VenuesOrderlist = IOrderBLLService.SelectRonaVenueorderBy(ClOrdID, OrderID);
            if (VenuesOrderlist.Count == 0) return;
            // Each map pairs an internal code with a display value for the detail grid. Most come
            // from the dictionary's display names, but sides use Switchvalue instead.
            var folderMap = new BidirectionalMapping<string, string>();
            var SideMap = new BidirectionalMapping<string, string>();
            var TypeMap = new BidirectionalMapping<string, string>();
            var SourceMap = new BidirectionalMapping<string, string>();
            var StateMap = new BidirectionalMapping<string, string>();
            var tifMap = new BidirectionalMapping<string, string>();
            var ExecTypeMap = new BidirectionalMapping<string, string>();
            foreach (RonaKeyvalue item in IOrderBLLService.takeKV("FOLDER"))
            {
                folderMap.Add(item.Internalvalue, item.Itemdisplayname);
            }
            foreach (RonaKeyvalue item in IOrderBLLService.takeKV("SIDE"))
            {
                SideMap.Add(item.Internalvalue, item.Switchvalue);
            }
            // Order type and source codes are fixed here and match the OrdType "2" and DealSource
            // "M" written by btnPlaceOrder_Click.
            TypeMap.Add("1", "MARKET");
            TypeMap.Add("2", "LIMIT");
            SourceMap.Add("A", "自动对冲");
            SourceMap.Add("M", "手工对冲");
            var ExecTypes = IOrderBLLService.takeKV("EXEC_TYPE");
            foreach (RonaKeyvalue item in ExecTypes)
            {
                ExecTypeMap.Add(item.Internalvalue, item.Itemdisplayname);
            }
            var states = IOrderBLLService.takeKV("ORDERSTATUS");
            foreach (RonaKeyvalue item in states)
            {
                StateMap.Add(item.Internalvalue, item.Itemdisplayname);
            }
            var tifs = IOrderBLLService.takeKV("TimeInForce");
            // The time in force entries and the venue order list go through a serialize and
            // deserialize round trip. The detail window therefore receives newly built objects
            // rather than the instances returned by the service.
            var temp = MsgHelper.Deserialize<List<RonaKeyvalue>>(MsgHelper.Serializer(tifs));
            foreach (RonaKeyvalue item in temp)
            {
                tifMap.Add(item.Internalvalue, item.Itemdisplayname);
            }

            var temp4 = MsgHelper.Deserialize<List<RonaVenueorder>>(MsgHelper.Serializer(VenuesOrderlist));

            var frm = new VenueAndExcuteGUI();
            frm.VenueList = temp4;
            frm.strangeOrderId = OrderID;
            frm.ICache = ICache;
            frm.folderMap = folderMap;
            frm.SideMap = SideMap;
            frm.SourceMap = SourceMap;
            frm.TypeMap = TypeMap;
            frm.StateMap = StateMap;
            frm.tifMap = tifMap;
            frm.ExecTypeMap = ExecTypeMap;
            frm.Show(this);
        }

        /// <summary>
        /// Mirrors the near volume into the far volume. The other box's handler is detached during
        /// the write so the two handlers do not trigger each other endlessly.
        /// </summary>
        private void txtVolume_EditValueChanged(object sender, EventArgs e)
        {
            this.txtVolume2.EditValueChanged -= this.txtVolume2_EditValueChanged;
            this.txtVolume2.Text = this.txtVolume.Text;
            this.txtVolume2.EditValueChanged += txtVolume2_EditValueChanged;
        }

        private void txtVolume2_EditValueChanged(object sender, EventArgs e)
        {
            this.txtVolume.EditValueChanged -= this.txtVolume_EditValueChanged;
            this.txtVolume.Text = this.txtVolume2.Text;
            this.txtVolume.EditValueChanged += this.txtVolume_EditValueChanged;
        }

        //方法：退出
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // While an order is awaiting its server response, closing asks for confirmation first
            // and only closes on Yes.
            if (!IsOrderProcessingOK)
            {
                System.Windows.Forms.DialogResult r = System.Windows.Forms.DialogResult.None;
                r = Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("提示", new string[] { "下单正在处理中确认要退出么？", "下单正在处理中确认要退出么？" }, System.Windows.Forms.MessageBoxButtons.YesNo);
                if (r == System.Windows.Forms.DialogResult.Yes)
                    this.Close();
            }
            else
            {
                this.Close();
            }

        }

        /// <summary>
        /// Runs once per timer interval while a quote is live. The caption keeps the text before
        /// the first space and appends the remaining seconds. For example, with RFQ_TTL2 at 10 and
        /// caption "X 10S" the caption becomes "X 9S".
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            var strtemp = btnRFQ.Text.Split(' ')[0];
            RFQ_TTL2--;
            if (!(RFQ_TTL2 < 0))
                btnRFQ.Text = strtemp + " " + RFQ_TTL2 + "S";
            // The cancel is triggered only on the exact tick the counter hits zero. Negative
            // values neither update the caption nor cancel again.
            if (RFQ_TTL2 == 0)
                btnRepeal_RFQClick(null, null);
        }

        // 方法：询价控件ReadOnly状态切换
        private void RFQReadOnly(bool sign)
        {
            // Locks or unlocks the inputs that define a quote request, marshalling to the UI
            // thread when needed. Settle date pickers are disabled rather than made read-only
            // here.
            if (InvokeRequired)
            {
                Invoke(new Action<bool>(RFQReadOnly), new object[] { sign });
            }
            else
            {
                this.cmbAccount.Properties.ReadOnly = sign;
                this.cmbSymbol.Properties.ReadOnly = sign;
                this.cmbDest.Properties.ReadOnly = sign;
                this.cmbType.Properties.ReadOnly = sign;
                this.cmbFold.Properties.ReadOnly = sign;
                this.txtVolume.Properties.ReadOnly = sign;
                this.txtVolume2.Properties.ReadOnly = sign;
                this.cmbTenor.Properties.ReadOnly = sign;
                this.cmbTenor2.Properties.ReadOnly = sign;
                this.cmbSettledate.Enabled = !sign;
                this.cmbSettledate2.Enabled = !sign;

                this.btnSwitch1.Enabled = !sign;
                this.btnSwitch2.Enabled = !sign;
                this.btnSwitch3.Enabled = !sign;
                this.btnSwitch4.Enabled = !sign;


                this.cmbDealPurposes.Properties.ReadOnly = sign;
            }

        }
        // 方法：下单控件ReadOnly状态切换
        private void PlaceOrderReadOnly(bool sign)
        {
            // Locks or unlocks everything for an order in flight. Unlike RFQReadOnly, it also
            // covers algorithm, time in force and the RFQ button, makes settle dates read-only,
            // and detaches the grid row click handler so a pending order's quote cannot be
            // reselected.
            if (InvokeRequired)
            {
                Invoke(new Action<bool>(PlaceOrderReadOnly), new object[] { sign });
            }
            else
            {
                this.cmbAccount.Properties.ReadOnly = sign;
                this.cmbSymbol.Properties.ReadOnly = sign;
                this.cmbDest.Properties.ReadOnly = sign;
                this.cmbType.Properties.ReadOnly = sign;
                this.cmbFold.Properties.ReadOnly = sign;
                this.txtVolume.Properties.ReadOnly = sign;
                this.txtVolume2.Properties.ReadOnly = sign;
                this.cmbTenor.Properties.ReadOnly = sign;
                this.cmbTenor2.Properties.ReadOnly = sign;
                this.cmbSettledate.Properties.ReadOnly = sign;
                this.cmbSettledate2.Properties.ReadOnly = sign;

                this.btnSwitch1.Enabled = !sign;
                this.btnSwitch2.Enabled = !sign;
                this.btnSwitch3.Enabled = !sign;
                this.btnSwitch4.Enabled = !sign;

                if (sign)
                {
                    advBandedGridView1.RowClick -= advBandedGridView1_RowClick;
                }
                else
                    advBandedGridView1.RowClick += advBandedGridView1_RowClick;
                this.cmbAlgorithms.Properties.ReadOnly = sign;
                this.cmbTimeInForce.Properties.ReadOnly = sign;
                this.btnRFQ.Enabled = !sign;
                this.cmbDealPurposes.Properties.ReadOnly = sign;
            }
        }

        /// <summary>
        /// Saves the main quote inputs per user on closing so they can be read back through
        /// getMemery. Algorithm, time in force and settle dates are not saved.
        /// </summary>
        private void OrderForm5_FormClosing(object sender, FormClosingEventArgs e)
        {
            setMemery("cmbAccount", cmbAccount.Text);
            setMemery("cmbSymbol", cmbSymbol.Text);
            setMemery("cmbDest", cmbDest.Text);
            setMemery("cmbType", cmbType.Text);
            setMemery("cmbFold", cmbFold.Text);
            setMemery("txtVolume", txtVolume.Text);
            setMemery("txtVolume2", txtVolume2.Text);
            setMemery("cmbTenor", cmbTenor.Text);
            setMemery("cmbTenor2", cmbTenor2.Text);
            setMemery("cmbDealPurposes", cmbDealPurposes.Text);
        }
        /// <summary>
        /// Keys are the field name followed by the user name, so each user keeps separate values. A
        /// missing store or any error yields an empty string.
        /// </summary>
        private string getMemery(string key)
        {
            try
            {
                if (this.IDataMemory != null)
                {
                    return this.IDataMemory.GetData(key + LocalEnv.UserInfo.UserName, "", LocalEnv.UserInfo.UserName);
                }
            }
            catch (Exception k)
            {
                LogHelper.Error(k);
            }
            return "";
        }
        /// <summary>
        /// Writes nothing when no memory store is set. Errors are only logged, so closing the form
        /// is never blocked by a failed save.
        /// </summary>
        public void setMemery(string key, string value)
        {
            try
            {
                if (this.IDataMemory != null) this.IDataMemory.SetData(key + LocalEnv.UserInfo.UserName, value, "", LocalEnv.UserInfo.UserName);
            }
            catch (Exception k)
            {
                LogHelper.Error(k);
            }
        }

        /// <summary>
        /// Maps the visual row handle to the data source index. Negative indexes, which have no
        /// backing item, are skipped. Rows whose data is marked not valid are drawn bold italic and
        /// all others regular, and a new Font is built on each call.
        /// </summary>
        private void advBandedGridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
            var handle = e.RowHandle;
            var rowIndex = advBandedGridView1.GetDataSourceRowIndex(handle);
            if (rowIndex < 0)
                return;
            var data = listGridVeiwDataSource[rowIndex];
            if (!data.IsVaild)
            {
                e.Appearance.Font = new Font("Tahoma", 9f, FontStyle.Bold | FontStyle.Italic);
                return;
            }
            e.Appearance.Font = new Font("Tahoma", 9f, FontStyle.Regular);
        }
        // 方法：下单检查
        private bool CheckPlaceOrder()
        {
            bool sign = true;
            this.errDealtPrice.ClearErrors();
            this.errVenue.ClearErrors();
            this.errAlgorithms.ClearErrors();
            this.errTimeInForce.ClearErrors();
            // An empty price or a value of zero is rejected.
            if (this.txtDealtPrice.Text.Length == 0 || txtDealtPrice.Value == 0.0M)
            {
                
                this.errDealtPrice.SetError(this.txtDealtPrice, "期望成交价不可为空/零");
                sign = false;
            }
            if (this.cmbVenue.Text.Length == 0)
            {
                this.errVenue.SetError(this.cmbVenue, "交易对手不可以为空");
                sign = false;
            }
            if (this.cmbAlgorithms.Text.Length == 0)
            {
                this.errAlgorithms.SetError(this.cmbAlgorithms, "交易策略不可以为空");
            }
            if (this.cmbTimeInForce.Text.Length == 0)
            {
                this.errTimeInForce.SetError(this.cmbTimeInForce, "有效时间不可以为空");
                sign = false;
            }
            return sign;
        }
        //方法：询价前检查
        private bool CheckRFQ()
        {
            bool sign = true;
            this.errAccount.ClearErrors();
            this.errSymbol.ClearErrors();
            this.errDest.ClearErrors();
            this.errType.ClearErrors();
            this.errFold.ClearErrors();
            this.errVolume.ClearErrors();
            this.errSettledate.ClearErrors();
            this.errVolume2.ClearErrors();
            this.errSettledate2.ClearErrors();
            var d1 = this.cmbSettledate.Text;
            var d2 = this.cmbSettledate2.Text;
            var dictTradeType = this.IOrderBLLService.takeKV("TRADE_TYPE");
            var ttype = this.cmbType.Text.Trim();
            string teOther = "";
            var d = dictTradeType.Find((f) => f.Itemdisplayname == ttype);
            if (d != null)
                teOther = d.Internalvalue;
            // For swaps the far date must parse. When the near date also parses it must be
            // strictly earlier, and equal dates are rejected. Comparing the eight-digit yyyyMMdd
            // values as numbers gives calendar order. An empty near date is reported further down.
            if (teOther == "Swap")
            {
                var p1 = parseDate2yyyyMMdd(d1);
                var p2 = parseDate2yyyyMMdd(d2);
                if (p2.Length == 0)
                {
                    this.errSettledate2.SetError(this.cmbSettledate2, "远端交割日期格式化失败");
                    sign = false;
                }
                else if (p1.Length > 0 && decimal.Parse(p1) >= decimal.Parse(p2))
                {
                    this.errSettledate2.SetError(this.cmbSettledate2, "远端期限不能小于近端期限");
                    sign = false;
                }
            }

            if (this.cmbDest.Text.Length == 0)
            {
                this.errAccount.SetError(this.cmbDest, "交易平台不可为空");
                sign = false;
            }
            if (this.cmbAccount.Text.Trim().Length == 0)
            {
                this.errAccount.SetError(this.cmbAccount, "交易身份不可以为空");
                sign = false;
            }

            if (this.cmbSymbol.Text.Trim().Length == 0)
            {
                this.errSymbol.SetError(this.cmbSymbol, "交易产品不可以为空");
                sign = false;
            }
            if (CCY.Length == 0)
            {
                this.errSymbol.SetError(this.cmbSymbol, "内部错误，找不对对应交易货币");
                sign = false;
            }

            if (this.txtVolume.Text.Trim().Length == 0)
            {
                this.errVolume.SetError(this.txtVolume, "下单数量不可以为空");
                sign = false;
            }
            else
            {

                try
                {


                    // The volume must parse as a non-zero decimal. It is then checked against the
                    // destination settings of grid rows from index 1 onward, and each row without
                    // settings is added to the error text with its 1-based number.
                    var str1 = txtVolume.Text.Trim();
                    decimal l = 0;
                    if (decimal.TryParse(str1, out l))
                    {
                        if (l == 0)
                        {
                            this.errVolume.SetError(txtVolume, "下单数量不可以为零");
                            sign = false;
                        }
                        else
                        {
                            var limit = new List<decimal>();
                            var step = new List<decimal>();

                            var error2 = $"内部错误，{nameof(Galvefen.Model.RN.RonaTargetdestSymbol)}不可为空\n";
                            for (int i = 1; i < listGridVeiwDataSource.Count; i++)
                            {
                                var dest = listGridVeiwDataSource[i].Destination;
                                var t = this.IOrderBLLService.takeTargetdestSymbol(dest, this.cmbSymbol.Text);
                                if (t == null)
                                {
                                    error2 = error2 + (i + 1) + ",(" + dest + ", " + cmbSymbol.Text + ")\n";
                                    continue;
                                }
                                limit.Add(t.OrderVolLimit);
                                step.Add(t.LotSize);
                            }
                            if (limit.Count == 0 || step.Count == 0)
                            {
                                this.errVolume.SetError(txtVolume, error2);
                                sign = false;
                            }
                            else
                            {
                                // max is the largest lot size and min the smallest volume limit,
                                // so the volume must fit the strictest destination on both sides.
                                var max = step.Max();
                                var min = limit.Min();
                                // Folds the lot sizes into their least common multiple using
                                // Euclid's algorithm. For steps 2 and 3: m=3, n=2, the remainders
                                // give gcd 1, so a becomes 6. A single step leaves a equal to it.
                                decimal a = step[0];
                                for (int i = 0; i < step.Count - 1; i++)
                                {


                                    decimal m = a;
                                    decimal n = step[i + 1];
                                    if (m < n)
                                    {
                                        decimal t = m;
                                        m = n;
                                        n = t;
                                    }
                                    decimal gcd = m;
                                    decimal k = n;
                                    while (k != 0)
                                    {
                                        decimal r = gcd % k;
                                        gcd = k;
                                        k = r;
                                    }
                                    a = m * n / gcd;
                                }
                                // Example: lot sizes 1000000 and 500000 give a=1000000, and limits
                                // 50000000 and 20000000 give min=20000000. A volume of 1500000
                                // fails because it is not a multiple of a. A volume of 3000000
                                // passes.
                                if ((l % a != 0) || (l > min) || (l < max))
                                {
                                    error2 = $"下单数量不合法：\n1,下单数量能整除{a}\n2,下单数量不得大于{min}\n3,下单数量不得小于{max}";
                                    this.errVolume.SetError(txtVolume, error2);
                                    sign = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        this.errVolume.SetError(txtVolume, "下单数量格式化错误");
                        sign = false;
                    }


                }
                catch (Exception e)
                {
                    this.errVolume.SetError(txtVolume, "未知异常");
                    sign = false;
                    LogHelper.Error(e.Message);
                }
            }
            if (d1.Trim().Length == 0)
            {
                this.errSettledate.SetError(this.cmbSettledate, "交割日期不可为空");
                sign = false;
            }
            else
            {
                if (DateTime.TryParse(d1.Trim(), out DateTime date1))
                {
                    // Today is taken at midnight by reparsing the formatted current date, so a
                    // settle date of today passes and only earlier dates are rejected.
                    if (date1.CompareTo(DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd"))) == -1)
                    {
                        this.errSettledate.SetError(this.cmbSettledate, "交割日期不可以早于当前日期");
                        sign = false;
                    }
                }
                else
                {
                    this.errSettledate.SetError(this.cmbSettledate, "交割日期格式化失败");
                    sign = false;
                }
            }

            return sign;
        }
    }
}
