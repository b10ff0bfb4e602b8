/*
 * An order-entry form for the RN order service: LoadData disables the form and shows a loading
 * indicator, then does its work on a thread-pool thread. That work pulls accounts, customers,
 * trade types and the RFQ time-to-live from IOrderBLLService, and parses each account's venue
 * string into per-venue AccountTransfer entries. It also builds the customer-to-symbol and
 * customer-to-transfer maps. Combo boxes and inputs are then filled through BindComb, SelectCobm
 * and setControlValue, which marshal to the UI thread. If NewOrderSingle was set before loading,
 * the form is prefilled from that order; otherwise it uses DefaultAccount and remembered values.
 * The form is always re-enabled at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Linq.Expressions;
using Galvefen.Model.RN.MO.Message;
using Brivalin.RN.Common.Handler;
using Brivalin.RN.Common.Orders.Model;
using Brivalin.UI.Loading;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using Galvefen.Model.RN;
using Galvefen.Foundation.Message;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Galvefen.Model.RN.ZM.Fix.Messages;
using System.ComponentModel;
using Galvefen.Foundation.Utils;
using Brivalin.RN.Common.Orders.UI;
using LogHelper = Brivalin.Common.LogHelper;
using System.Runtime.CompilerServices;
using System.IO.Pipes;
using Galvefen.DataModel.RN.Base.Constant;
using Galvefen.Foundation;
using Brivalin.RN.Common.Orders.Data;
using System.Diagnostics;
using Brivalin.Common.Calender;
using System.ComponentModel.Design;
using Brivalin.Common;
using Brivalin.Common.DataMemory;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using Exception = System.Exception;
using Galvefen.Model.RN.MO.Message.TwoPS;
using Brivalin.Common.UI;
using Brivalin.Common.UI.Price;

namespace Brivalin.RN.Common.Orders
{
    public partial class OrderForm5 : XtraForm ,IOrder,MrtData.IRFQ, MrtData.ISubScribeMrtData
    {
        private List<Quote> listGridVeiwDataSource;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComboBoxEdit cmbAccount;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private ComboBoxEdit cmbSymbol;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ComboBoxEdit cmbType;
        private LabelControl labelControl7;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private ComboBoxEdit cmbFold;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private BtnSwitch btnSwitch1;
        private BtnSwitch btnSwitch2;
        private BtnSwitch btnSwitch4;
        private BtnSwitch btnSwitch3;
        private ComboBoxEdit cmbTenor;
        private ComboBoxEdit cmbTenor2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private LabelControl labelControl8;
        private LabelControl labelControl9;
        private LabelControl labelControl10;
        private LabelControl labelControl11;
        private ComboBoxEdit cmbAlgorithms;
        private ComboBoxEdit cmbVenue;
        private ComboBoxEdit cmbTimeInForce;
        private SimpleButton btnPlaceOrder;
        private SimpleButton btnCancel;
        private MdtInputDateEx cmbSettledate;
        private SimpleButton btnRFQ;
        private MdtInputDateEx cmbSettledate2;
        private InputBox txtVolume;
        private InputBox txtVolume2;
        private CheckedComboBoxEdit cmbDest;
        private LabelControl labDifferDays;
        private LabelControl labDifferDays2;
        private SpinEdit txtDealtPrice;
        private LabelControl labResMsg;
        private System.Windows.Forms.Timer timer1;
        private LabelControl labelControl12;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errAccount;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errSymbol;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errDest;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errType;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errFold;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errVolume;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errVolume2;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errSettledate;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errSettledate2;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errDealtPrice;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errAlgorithms;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errVenue;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errTimeInForce;
        private PriceUI priceUI;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private ComboBoxEdit cmbDealPurposes;
        private LabelControl labelControl13;
        private SimpleButton btnDetail;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.ComponentModel.IContainer components = null;

        public OrderForm5()
        {
            InitializeComponent();
              
        }

        /// <summary>
        /// RN订单服务接口 
        /// </summary>
        public IRNHandler IRNHandler { get; set; }

        /// <summary>
        /// IDataMemory
        /// </summary>
        public IDataMemory IDataMemory { get; set; }

        /// <summary>
        /// 工作日缓存
        /// </summary>
        public ICache ICache { get; set; }

        /// <summary>
        /// 默认账户
        /// </summary>
		private string defaultAccount;
        public string DefaultAccount { get => defaultAccount; set => defaultAccount = value; }

        /// <summary>
        /// 默认交易品种
        /// </summary>
        private string defaultSymbol;
        public string DefaultSymbol { get => defaultSymbol; set => defaultSymbol = value; }

        /// <summary>
        /// 默认买卖方向
        /// </summary>
        private string defaultSide;
        public string DefaultSide { get => defaultSide; set => defaultSide = value; }

        /// <summary>
        /// 交易货币
        /// </summary>
        public string CCY
        {
            // The trade currency has no field of its own: it lives in btnSwitch2's first label, so
            // setting CCY changes what the user sees, and any change to that label changes CCY.
            get { return btnSwitch2.labelControl1.Text; }
            set { btnSwitch2.labelControl1.Text = value; }
        }

        public string Currency { get; set; }

        /// <summary>
        /// 请求对象
        /// </summary>
        private NewOrderSingle order = null;


        /// <summary>
        /// 进度条
        /// </summary>
        private Loading loading = new Loading();

        /// <summary>
        /// 询价消息记录数组
        /// </summary>
        private List<MarketDataRequest> marketDataReques = new List<MarketDataRequest>();

        /// <summary>
        /// The setter ignores null, so once an order has been assigned it cannot be cleared through
        /// this property, and LoadData keeps treating the form as prefilled from that order.
        /// </summary>
        public NewOrderSingle NewOrderSingle {
            get { return order; }
            set { if (value != null) order = value; }
        }

        public string Source { get; set; }
        public ICalender ICalender { get; set; }
        public IOrder3BLLService IOrderBLLService { get; set; }
        
        /// <summary>
        /// 返回当前订单ID
        /// </summary>
        public string ClOrdID { get; set; }

        /// <summary>
        ///用于报价 返回询价对象
        /// </summary>
        public List<MarketDataRequest> MarketDataRequest
        {
            // Returns the form's own list instance, not a snapshot, so callers see later additions
            // and can change it.
            get { return marketDataReques; }
        }

        /// <summary>
        /// 标识符 已被初始化处理的户口数据列表
        /// </summary>
        List<RonaTargetdestAccout> listAccount = new List<RonaTargetdestAccout>();

        /// <summary>
        /// 是否完成下单
        /// </summary>
        bool IsClickPlaceOrder = false;

        /// <summary>
        /// 改变期限时的数据变化
        /// </summary>
        bool CmbTenorChange = false;

        /// <summary>
        /// 日期控件1值变化处理
        /// </summary>
        bool InputDate1Change = false;

        /// <summary>
        /// 日期控件2值变化处理
        /// </summary>
        bool InputDate2Change = false;

        /// <summary>
        /// Shows or hides the busy state: false disables the whole form (through setBtable) and
        /// shows the loading indicator owned by this form; true re-enables the form and hides the
        /// indicator. A worker-thread caller is redirected through Invoke, so the call blocks until
        /// the UI thread has applied the change.
        /// </summary>
        protected void setUIStatus(bool status)
        {
            //给后台线程用
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(setUIStatus), status);
            }
            else
            {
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
        /// Sets Enabled on the whole form, which also enables or disables every child control. Like
        /// the other helpers, it re-invokes itself on the UI thread when called from another
        /// thread.
        /// </summary>
        private void setBtable(bool flag)
        {
            // 判断调用此方法的线程是否是创建此 Edit 基础句柄的线程
            if (this.InvokeRequired)     // 判断线程安全
            {
                Galvefen.Foundation.Utils.SimpleBool d = new Galvefen.Foundation.Utils.SimpleBool(setBtable);
                this.Invoke(d, new object[] { flag });
            }
            else
            {
                this.Enabled = flag;
            }
        }

        /// <summary>
        /// 设置控件值
        /// </summary>
        /// <param name="listObj"></param>
        public void setControlValue(List<object> listObj)
        {
            try
            {
                // 判断调用此方法的线程是否是创建此 Edit 基础句柄的线程
                if (this.InvokeRequired)     // 判断线程安全
                {
                    this.Invoke(new Action<List<object>>(setControlValue), listObj);
                }
                else
                {
                    // A null or empty value leaves the control untouched, because
                    // Convert.ToString(null) returns an empty string. This lets callers pass
                    // remembered values that may be missing without clearing the current text.
                    if (string.IsNullOrEmpty(Convert.ToString(listObj[2]))) return;
                    Type t = listObj[0].GetType();
                    t.GetProperty(listObj[1] as string).SetValue(listObj[0], listObj[2], null);
                };
            }
            catch (Exception ex) { LogHelper.Error(ex.StackTrace); }

        }

        /// <summary>
        /// 绑定下拉
        /// </summary>
        /// <param name="listObj"></param>
        private void BindComb(List<object> listObj)
        {
            try
            {
                // 判断调用此方法的线程是否是创建此 Edit 基础句柄的线程
                if (this.InvokeRequired)     // 判断线程安全
                {
                    this.Invoke(new Action<List<object>>(BindComb), listObj);
                }
                else
                {
                    ComboBoxEdit cmb = (ComboBoxEdit)listObj[0];
                    cmb.Properties.Items.Clear();
                    cmb.Text = "";
                    IEnumerable ienume = listObj[2] as IEnumerable;
                    foreach (var obj in ienume)
                    {
                        Type t = obj.GetType();
                        // String items are added directly. For any other item, the display text is
                        // read from the named property by reflection. In both cases, duplicates
                        // are skipped, so each text appears once.
                        if (t.FullName == "System.String")
                        {
                            if (!cmb.Properties.Items.Contains(obj as string))
                                cmb.Properties.Items.Add(obj as string);
                        }
                        else
                        {
                            {
                                var text = t.GetProperty(listObj[1] as string).GetValue(obj, null);
                                if (!cmb.Properties.Items.Contains(text as string))
                                    cmb.Properties.Items.Add(text as string);
                            };
                        }
                    };
                    // An empty source leaves the combo cleared and with nothing selected.
                    if (cmb.Properties.Items.Count == 0) return;
                    int selectCount = 0;
                    // The selection index defaults to 0 when no fourth element is given. An index
                    // larger than the item count falls back to 0; for example, 3 items with a
                    // requested index of 5 select item 0.
                    if (listObj.Count >= 4)
                        selectCount = Convert.ToInt32(listObj[3]);
                    if (selectCount > cmb.Properties.Items.Count) cmb.SelectedIndex = 0;
                    else cmb.SelectedIndex = selectCount;
                };
            }
            catch (Exception ex) { LogHelper.Error(ex.StackTrace); }
        }

        /// <summary>
        /// 选择下拉项
        /// </summary>
        /// <param name="listObj"></param>
        private void SelectCobm(List<object> listObj)
        {
            try
            {
                // 判断调用此方法的线程是否是创建此 Edit 基础句柄的线程
                if (this.InvokeRequired)     // 判断线程安全
                {
                    this.Invoke(new Action<List<object>>(SelectCobm), listObj);
                }
                else
                {
                    ComboBoxEdit cmb = (ComboBoxEdit)listObj[0];
                    ComboBoxItemCollection items = cmb.Properties.Items;
                    IEnumerable<string> list = items.Cast<string>();
                    int i = 0;
                    foreach (var item in list)
                    {
                        if (item == listObj[1] as string)
                        {
                            cmb.SelectedIndex = i;
                            break;
                        }
                        i++;
                    }
                };
            }
            catch (Exception ex) { LogHelper.Error(ex.StackTrace); }
        }

        /// <summary>
        /// 已初始化处理的户口数据列表 进行了授权的代币对组合
        /// </summary>
        Dictionary<string, List<string>> custSymbol = new Dictionary<string, List<string>>();

        /// <summary>
        /// 已初始化处理的户口数据账户转移列表
        /// </summary>
        Dictionary<string, List<AccountTransfer>> custTransfer = new Dictionary<string, List<AccountTransfer>>();

        /// <summary>
        /// 客户列表
        /// </summary>
        List<RonaCustomer> listCustomer = new List<RonaCustomer>();

        /// <summary>
        /// No code on this form uses this list.
        /// </summary>
        List<RonaKeyvalue> listPeriod = new List<RonaKeyvalue>();

        /// <summary>
        /// 选择的方向
        /// </summary>
        string side = "";
       
        /// <summary>
        /// 选择的报价
        /// </summary>
        Quote cQuote = new Quote();

        /// <summary>
        /// 标识是否下单成功过
        /// </summary>
        bool IsOrderSuccess = false;

        /// <summary>
        /// 标识下单返回
        /// </summary>
        bool IsOrderProcessingOK = true;

        /// <summary>
        /// TTL_1
        /// </summary>
        int RFQ_TTL = -1;

        /// <summary>
        /// TTL_2
        /// </summary>
        int RFQ_TTL2 = -1;

        /// <summary>
        /// gridcontrol焦点行坐标
        /// </summary>
        int focusRowIndex = 0;

        GridBand bandA1 = null;
        GridBand bandA2 = null;
        GridBand bandA3 = null;

        GridBand bandB1 = null;
        GridBand bandB2 = null;
        GridBand bandB3 = null;


        private ExecutionReport executionReport = null;

        /// <summary>
        /// 用于日期转换字典
        /// </summary>
        Dictionary<string, string> ValueDateDic = new Dictionary<string, string>();


        /// <summary>
        /// 拉取货币数据 账户数据
        /// </summary>
        public void LoadData()
        {
            // The form is disabled before the work is queued, so the user cannot interact with
            // half-loaded combos. The finally block below is the only place in LoadData that
            // re-enables it.
            setUIStatus(false);
            System.Threading.ThreadPool.QueueUserWorkItem((o) =>
            {
                try
                {
                    // InitData runs only when the service has not already been initialised
                    // externally. This avoids loading the same reference data twice.
                    if (!IOrderBLLService.IsExternalInitData) IOrderBLLService.InitData();

                    //获取charid转账账户下的权限
                    listAccount = IOrderBLLService.SelectAccout();

                    //遍历处理每个户口信息
                    //characterid 转 账户类型
                    foreach (var item in listAccount)
                    {
                        // Accounts without a customer short name, or without a SupportVenue
                        // string, are skipped entirely. Such an account adds nothing to custSymbol
                        // or custTransfer, and so cannot make its customer selectable.
                        if (string.IsNullOrEmpty(item.CustomerShortname)) continue;

                        List<AccountTransfer> atl = new List<AccountTransfer>();

                        //支持的场所和物件
                        string sv = item.SupportVenue;

                        if (string.IsNullOrEmpty(sv))
                        {
                            continue;
                        }

                        //分割支持的场所和物件
                        string[] svArr = sv.Split(';');
                        //遍历处理
                        foreach (string svi in svArr)
                        {
                            //分割场所和物件
                            string[] svi1 = svi.Split(':');
                            //物件列表
                            if (svi1.Length <= 1) continue;
                            string[] svi_tradables = svi1[1].Split(',');
                            List<string> ls = new List<string>();
                            foreach (string str in svi_tradables)
                            {
                                ls.Add(str);
                            }
                            // Each venue entry starts from the account's serialized fields, read
                            // back as an AccountTransfer. The entry then gets its own Venue and
                            // Symbols, so fields shared with RonaTargetdestAccout carry over.
                            AccountTransfer at = Galvefen.Foundation.Message.MsgHelper.Deserialize<AccountTransfer>(Galvefen.Foundation.Message.MsgHelper.Serializer(item));
                            //交易场所
                            at.Venue = svi1[0];
                            //当前场所下权限货币对
                            at.Symbols = ls;
                            //合计权限货币对
                            atl.Add(at);
                            {
                                // Symbols from every venue of the account are merged into the
                                // customer's list and deduplicated after each merge. For example,
                                // venues with [A,B] and [B,C] leave [A,B,C].
                                if (!custSymbol.ContainsKey(at.CustomerShortname) || custSymbol[at.CustomerShortname] == null)
                                    custSymbol[at.CustomerShortname] = new List<string>();
                                //丢进去
                                custSymbol[at.CustomerShortname].AddRange(ls);
                                //去重
                                custSymbol[at.CustomerShortname] = custSymbol[at.CustomerShortname].Distinct().ToList();
                            }
                        }
                        // Several accounts can share one short name, so transfers are appended to
                        // any existing list rather than replacing it.
                        if (!custTransfer.ContainsKey(item.CustomerShortname) || custTransfer[item.CustomerShortname] == null) custTransfer[item.CustomerShortname] = new List<AccountTransfer>();
                        //丢进去
                        custTransfer[item.CustomerShortname].AddRange(atl);
                    }

                    // The customer list is read from the service and passed through MsgHelper's
                    // serializer and deserializer. The filtering below then works on the resulting
                    // List<RonaCustomer>.
                    listCustomer = Galvefen.Foundation.Message.MsgHelper.Deserialize<List<RonaCustomer>>(Galvefen.Foundation.Message.MsgHelper.Serializer(IOrderBLLService.SelectRonaCustomer()));

                    // Customers with no entry in custSymbol are dropped, so the account combo
                    // offers only customers that have at least one allowed symbol. The i-- step
                    // keeps the index on the element that shifted into the removed slot.
                    for (int i = 0; i < listCustomer.Count; i++)
                    {
                        if (!custSymbol.Keys.Contains(listCustomer[i].Shortname))
                        {
                            listCustomer.Remove(listCustomer[i]);
                            i--;
                        }
                    }


                    // If RFQ_TTL has no entry, both TTL fields keep -1. If the first entry's
                    // Internalvalue is not an integer, int.Parse throws, and the outer catch skips
                    // all the combo binding below.
                    var list = IOrderBLLService.takeKV("RFQ_TTL");

                    if (list.Count > 0)
                        RFQ_TTL2 = RFQ_TTL = int.Parse(list[0].Internalvalue);

                    // The default side is applied synchronously on the UI thread: "S" starts
                    // btnSwitch1 on Sell, and anything else starts it on Buy. btnSwitch3 always
                    // shows the opposite pair, so the two switches mirror each other.
                    this.Invoke(new Action(delegate
                    {
                        if ("S".Equals(defaultSide))
                        {
                            btnSwitch1.labelControl1.Text = "Sell";
                            side = "Sell";
                            btnSwitch1.labelControl2.Text = "Buy";
                            btnSwitch3.labelControl1.Text = "Buy";
                            btnSwitch3.labelControl2.Text = "Sell";
                        }
                        else
                        {
                            btnSwitch1.labelControl1.Text = "Buy";
                            side = "Buy";
                            btnSwitch1.labelControl2.Text = "Sell";
                            btnSwitch3.labelControl1.Text = "Sell";
                            btnSwitch3.labelControl2.Text = "Buy";
                        }
                    }));
                    // The TextChanged handlers are attached only after the default labels are
                    // written above. As a result, this initial setup does not run
                    // btnSwitch1_TextChanged or btnSwitch3_TextChanged.
                    this.btnSwitch1.labelControl1.TextChanged += new System.EventHandler(this.btnSwitch1_TextChanged);
                    this.btnSwitch3.labelControl1.TextChanged += new System.EventHandler(this.btnSwitch3_TextChanged);

                    // The account index defaults to 1 when no customer's ExternalName equals
                    // defaultAccount. If several customers match, the last match wins. For
                    // example, with matches at positions 0 and 2, index 2 is selected.
                    int selectCcount = 1;
                    for (int i = 0; i < listCustomer.Count; i++)
                    {
                        // A customer whose ExternalName is null is skipped here.
                        if (listCustomer[i].ExternalName != null && listCustomer[i].ExternalName.Equals(defaultAccount))
                        {
                            selectCcount = i;
                        }
                    }
                    BindComb(new List<object>() { cmbAccount, "Shortname", listCustomer, selectCcount });

                    // The trade-type combo shows Itemdisplayname values. The Internalvalue codes
                    // are used below to look up which display text to select.
                    BindComb(new List<object>() { cmbType, "Itemdisplayname", IOrderBLLService.takeKV("TRADE_TYPE"), 0 });

                    var tradeType = IOrderBLLService.takeKV("TRADE_TYPE");

                    //外部初始化状态
                    if (NewOrderSingle != null)
                    {
                        try
                        {
                            LogHelper.Info($"External initialization, NewOrderSingle={MsgHelper.Serializer(NewOrderSingle)}");
                            
                            //外部进入CHARACTERID 因为自己限制访问的户口 所以可能存在组合成功场所货币失败当时成功再选一次的情况
                            //从专属映射表列选择 去字典独立账户CODE 看其下户口 户口下支持的物件
                            foreach (string sh in custSymbol.Keys)
                            {
                                if (custSymbol[sh].Contains(NewOrderSingle.Symbol))
                                {
                                    SelectCobm(new List<object>() { cmbAccount, sh });
                                    break;
                                }
                            }
                            //从专属映射表列选择
                            SelectCobm(new List<object>() { cmbSymbol, NewOrderSingle.Symbol });

                            // SecurityDesc "SWAP" selects the TRADE_TYPE item whose Internalvalue
                            // is "Swap"; every other value selects "Spot/OutRight". If the item is
                            // missing, st stays empty and SelectCobm leaves the type unchanged.
                            string SecurityDesc = NewOrderSingle.SecurityDesc;
                            string st = "";
                            if (SecurityDesc == "SWAP")
                            {
                                st = "";
                                var selectTradeType = tradeType.Find(f => f.Internalvalue == "Swap");
                                if (selectTradeType != null)
                                {
                                    st = selectTradeType.Itemdisplayname;
                                }
                            }
                            else
                            {
                                st = "";
                                var selectTradeType = tradeType.Find(f => f.Internalvalue == "Spot/OutRight");
                                if (selectTradeType != null) st = selectTradeType.Itemdisplayname;
                            }

                            //交易类型需重写一次 Symbols变化导致
                            SelectCobm(new List<object>() { cmbType, st });


                            //界面原买入按钮文字为buy 卖出为sell 与后台反之
                            side = NewOrderSingle.Side == "1" ? "Buy" : "Sell";
                            string side2 = side == "Buy" ? "Sell" : "Buy";

                            this.Invoke((MethodInvoker)delegate
                            { 
                                // The handlers are detached while changeLabel rewrites the switch
                                // labels and reattached afterwards. This keeps the prefill from
                                // running the side-change handlers; they fire again only for later
                                // changes.
                                btnSwitch1.labelControl1.TextChanged -= this.btnSwitch1_TextChanged;
                                btnSwitch3.labelControl1.TextChanged -= this.btnSwitch3_TextChanged;

                                btnSwitch1.changeLabel(side, side2);
                                btnSwitch3.changeLabel(side2, side);

                                btnSwitch1.labelControl1.TextChanged += this.btnSwitch1_TextChanged;
                                btnSwitch3.labelControl1.TextChanged += this.btnSwitch3_TextChanged;
                            });
                            // The currency switches are set only when both the order currency and
                            // the symbol are present, because the opposite currency is derived
                            // from both.
                            if (!string.IsNullOrEmpty(NewOrderSingle.Currency) && !string.IsNullOrEmpty(NewOrderSingle.Symbol))
                            {
                                this.Invoke((MethodInvoker)delegate
                                {
                                    btnSwitch2.labelControl1.TextChanged -= this.btnSwitch2_TextChanged;
                                    btnSwitch4.labelControl1.TextChanged -= this.btnSwitch4_TextChanged;

                                    // The opposite currency is found by removing the dealt
                                    // currency and the slash from the symbol. For Symbol "EUR/USD"
                                    // with Currency "USD", this gives "EUR", and Currency becomes
                                    // "EUR" because the symbol does not start with "USD". With
                                    // Currency "EUR", OppoCCy is "USD" and Currency stays "EUR".
                                    // Either way, Currency ends up as the symbol's leading
                                    // currency.
                                    string OppoCCy = NewOrderSingle.Symbol.Replace(NewOrderSingle.Currency, "").Replace("/", "");
                                    CCY = NewOrderSingle.Currency;
                                    Currency = NewOrderSingle.Symbol.StartsWith(NewOrderSingle.Currency) ? NewOrderSingle.Currency : OppoCCy;
                                    btnSwitch2.changeLabel(CCY, OppoCCy);
                                    btnSwitch4.changeLabel(CCY, OppoCCy);

                                    btnSwitch2.labelControl1.TextChanged += this.btnSwitch2_TextChanged;
                                    btnSwitch4.labelControl1.TextChanged += this.btnSwitch4_TextChanged;
                                });
                            }
                            setControlValue(new List<object>() { txtVolume, "Text", NewOrderSingle.OrderQty });

                            // FutSettDate must be exactly 8 characters, in yyyyMMdd form.
                            // Inserting slashes at positions 4 and then 7 turns it into
                            // yyyy/MM/dd. TryParse only checks that the result is a real date; the
                            // slash text is what goes into the control.
                            if (NewOrderSingle.FutSettDate != null && NewOrderSingle.FutSettDate.Length == 8)
                            {
                                var strDate = NewOrderSingle.FutSettDate.Insert(4, "/").Insert(7, "/");

                                if (DateTime.TryParse(strDate, out DateTime res))
                                {
                                    // BeginInvoke queues the date update without waiting, so the
                                    // worker thread continues while the control is updated later
                                    // on the UI thread.
                                    cmbSettledate.BeginInvoke((MethodInvoker)delegate
                                    {
                                        cmbSettledate.Text = strDate;
                                    });
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            LogHelper.Error(ex.StackTrace);
                        }
                    }
                    else
                    {
                        // Without a preset order, the account whose ExternalName equals
                        // DefaultAccount is selected, if there is one. This repeats, by name, the
                        // choice made through selectCcount.
                        var v1 = listCustomer.Find(i => i.ExternalName == defaultAccount);
                        if (v1 != null)
                        {
                            SelectCobm(new List<object>() { cmbAccount, v1.Shortname });
                        }

                        var selectTradeType = tradeType.Find(f => f.Internalvalue == "Spot/OutRight");
                        if (selectTradeType != null) SelectCobm(new List<object>() { cmbType, selectTradeType.Itemdisplayname });


                        // Each control is restored from the value getMemery returns for the
                        // control's name. A value that matches no combo item leaves the selection
                        // unchanged, and an empty volume value leaves the text unchanged.
                        SelectCobm(new List<object>() { cmbFold, getMemery(nameof(cmbFold)) });//折叠

                        SelectCobm(new List<object>() { cmbTenor, getMemery(nameof(cmbTenor)) });//期限

                        SelectCobm(new List<object>() { cmbTenor2, getMemery(nameof(cmbTenor2)) });//期限2

                        SelectCobm(new List<object>() { cmbDealPurposes, getMemery(nameof(cmbDealPurposes)) });

                        setControlValue(new List<object>() { txtVolume, "Text", getMemery(nameof(txtVolume)) });//量

                        setControlValue(new List<object>() { txtVolume2, "Text", getMemery(nameof(txtVolume2)) });//量2

                        SelectCobm(new List<object>() { cmbAlgorithms, getMemery(nameof(cmbAlgorithms)) });//Algorithms

                        SelectCobm(new List<object>() { cmbTimeInForce, getMemery(nameof(cmbTimeInForce)) });//TimeInForce
                    }

                    // ChangeGridViewVisible is queued with BeginInvoke, so the worker does not
                    // wait for it before the finally block runs.
                    this.BeginInvoke(new Action(delegate
                    {
                        ChangeGridViewVisible();
                    }));
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.StackTrace);
                }
                finally
                {
                    // setUIStatus(true) is in the finally block, so the loading indicator is
                    // hidden and the form is re-enabled even when loading fails part-way.
                    setUIStatus(true);
                }
            });
        }
    }
}
