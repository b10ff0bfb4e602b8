/*
 * Places algorithmic orders from a dialog. On load, a thread-pool thread fetches lookup lists from
 * IOrderBLLService and fills the combo boxes. It then restores the user's remembered values
 * through Invoke-based helpers. Choosing an algorithm swaps the parameter panel shown in
 * tlpAlgoDif and resizes the form to match. Place Order runs that algorithm's check* validation,
 * fills a NewOrderSingle, locks the editors and passes the form to IRNHandler.Open. Execution
 * reports come back through OnStrategyOrder, which shows a status message and unlocks the editors
 * on cancel or reject; FormClosing saves every field's value for the next opening.
 */
using Brivalin.Common;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.RN.Common.Handler;
using Brivalin.RN.Common.MrtData;
using Brivalin.RN.Common.Properties;
using Brivalin.UI.Loading;
using Galvefen.Model.RN;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Brivalin.RN.Common.Orders
{
    /// <summary>
    /// 第3方下单界面(Algo)
    /// </summary>
    public partial class AlgoTradingForm : DevExpress.XtraEditors.XtraForm, IOrder, Brivalin.RN.Common.MrtData.IRFQ, Brivalin.RN.Common.MrtData.ISubScribeMrtData
    {
        /// <summary>
        /// Holds the TimeInForce internal value of the last placement. OnStrategyOrder reports
        /// acceptance for status "N" only when this is "0" or "1".
        /// </summary>
        private string PriceOrderTimeInForce = "";

        /// <summary>
        /// Overlay that setUIStatus shows while the form is disabled during LoadData.
        /// </summary>
        private Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();

        /// <summary>
        /// Only builds the controls; all data loading happens in the Load handler.
        /// </summary>
        public AlgoTradingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order sent on placement. It can be preset through NewOrderSingle;
        /// btnPlaceOrder_Click creates one when it is still null and reuses it on later placements.
        /// </summary>
        Galvefen.Model.RN.MO.Message.NewOrderSingle order = null;

        public Galvefen.Model.RN.MO.Message.NewOrderSingle NewOrderSingle
        {
            get { return order; }
            set
            {
                // A null assignment is ignored, so once an order is set it can be replaced but
                // never cleared through this property.
                if (value != null)
                {
                    order = value;
                }
            }
        }

        /// <summary>
        /// Source of every lookup list, symbol and venue mapping used by the form. LoadData calls
        /// InitData on it first unless IsExternalInitData is true.
        /// </summary>
        public IOrder3BLLService IOrderBLLService { get; set; }

        /// <summary>
        /// Receives the form itself in btnPlaceOrder_Click once the order has been filled and
        /// validated.
        /// </summary>
        public IRNHandler IRNHandler { get; set; }

        /// <summary>
        /// Per-user store behind getMemery and setMemery; when null, nothing is restored or saved.
        /// </summary>
        public Brivalin.Common.DataMemory.IDataMemory IDataMemory { get; set; }
        public string ClOrdID { get; set; }

        string lastSymbol = "";

        /// <summary>
        /// btnCancel_Click asks for confirmation before closing only when this is false.
        /// </summary>
        bool IsOrderProcessingOK = true;

        List<Galvefen.Model.RN.MO.Message.MarketDataRequest> marketDataReques = new List<Galvefen.Model.RN.MO.Message.MarketDataRequest>();
        /// <summary>
        /// Returns the list instance itself, not a copy, so changes made by a caller are seen by
        /// the form.
        /// </summary>
        public List<Galvefen.Model.RN.MO.Message.MarketDataRequest> MarketDataRequest
        {
            get { return marketDataReques; }
        }

        /// <summary>
        /// Runs on the UI thread, re-invoking itself when called from another thread. False
        /// disables the form and shows the loading overlay over it; true re-enables it and hides
        /// the overlay. LoadData calls it with false before queuing work and with true in a finally
        /// block, so the form is unlocked even when loading throws.
        /// </summary>
        protected void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(setUIStatus), new object[] { status });
            }
            else
            {
                setBtable(status);
                if (status)
                    loading.Hide();
                else
                    loading.Show(this);
            }
        }

        /// <summary>
        /// Toggles the whole form's Enabled flag. It has its own Invoke check, so it can also be
        /// called directly from a worker thread.
        /// </summary>
        void setBtable(bool flag)
        {
            if (this.InvokeRequired)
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
        /// Sets one property by reflection. listObj is [target object, property name, value], e.g.
        /// {textVolume, "Text", "100000"} sets textVolume.Text. The call is marshalled to the UI
        /// thread when needed. Any failure, such as a property name that does not exist, is logged
        /// rather than thrown.
        /// </summary>
        public void setControlValue(List<object> listObj)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<List<object>>(setControlValue), new object[] { listObj });
                }
                else
                {
                    // A null or empty value is skipped, so a key with nothing stored leaves the
                    // control as it is. A bool false becomes "False", which is not empty, so
                    // unchecking is still applied.
                    if (string.IsNullOrEmpty(Convert.ToString(listObj[2]))) return;
                    Type tp = listObj[0].GetType();
                    tp.GetProperty(listObj[1] as string).SetValue(listObj[0], listObj[2], null);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// 绑定combox数据
        /// </summary>
        /// <param name="listObj"></param>
        private void BindComb(List<object> listObj)
        {
            // listObj is [ComboBoxEdit, display property name, IEnumerable source, optional
            // default index]. Existing items are cleared first. Plain strings are added as they
            // are, and other objects contribute the named property read by reflection. Text
            // already present is not added twice, so two lookup rows sharing a display name give
            // one item.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<List<object>>(BindComb), new object[] { listObj });
                }
                else
                {
                    DevExpress.XtraEditors.ComboBoxEdit cbobx = (DevExpress.XtraEditors.ComboBoxEdit)listObj[0];
                    cbobx.Properties.Items.Clear();
                    System.Collections.IEnumerable list = listObj[2] as System.Collections.IEnumerable;
                    foreach (var item in list)
                    {
                        Type tp = item.GetType();
                        if (tp.FullName == "System.String")
                        {
                            if (!cbobx.Properties.Items.Contains(item as string))
                                cbobx.Properties.Items.Add(item as string);
                        }
                        else
                        {
                            var value = tp.GetProperty(listObj[1] as string).GetValue(item, null);
                            if (!cbobx.Properties.Items.Contains(value as string))
                                cbobx.Properties.Items.Add(value as string);
                        }
                    }
                    // With no items, the selection is not touched.
                    if (cbobx.Properties.Items.Count == 0) return;
                    int def = 0;
                    // Every call in this form passes 0, so the first item is selected.
                    if (listObj.Count >= 4)
                        def = Convert.ToInt32(listObj[3]);
                    if (def <= cbobx.Properties.Items.Count)
                        cbobx.SelectedIndex = def;
                    else
                        cbobx.SelectedIndex = 0;
                }
            }
            catch (Exception er)
            {
                LogHelper.Error(er.StackTrace);
            }
        }

        /// <summary>
        /// listObj is [ComboBoxEdit, text]. Selects the first item equal to the text. When nothing
        /// matches, for example the "" that getMemery returns for a missing key, the selection made
        /// by BindComb stays in place. Errors, including non-string items failing the Cast, are
        /// logged.
        /// </summary>
        private void SelectCobm(List<object> listObj)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<List<object>>(SelectCobm), new object[] { listObj });
                }
                else
                {
                    var box = (DevExpress.XtraEditors.ComboBoxEdit)listObj[0];
                    var str = listObj[1] as string;
                    var items = box.Properties.Items;
                    var list = items.Cast<string>();

                    var i = 0;
                    foreach (var item in list)
                    {
                        if (item == str)
                        {
                            box.SelectedIndex = i;
                            break;
                        }
                        i += 1;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Lookup lists replaced wholesale by LoadData. The handlers map a combo's display text
        /// back to an internal value with Find on Itemdisplayname.
        /// </summary>
        List<Galvefen.Model.RN.RonaKeyvalue> listFold = new List<Galvefen.Model.RN.RonaKeyvalue>();
        List<Galvefen.Model.RN.RonaKeyvalue> listSide = new List<Galvefen.Model.RN.RonaKeyvalue>();
        List<Galvefen.Model.RN.RonaTargetdestTifs> listTifs = new List<Galvefen.Model.RN.RonaTargetdestTifs>();
        List<Galvefen.Model.RN.RonaKeyvalue> listTifsKV = new List<Galvefen.Model.RN.RonaKeyvalue>();
        List<Galvefen.Model.RN.RonaKeyvalue> listAlgoKV = new List<Galvefen.Model.RN.RonaKeyvalue>();
        List<Galvefen.Model.RN.RonaKeyvalue> listWatchPriceSource = new List<Galvefen.Model.RN.RonaKeyvalue>();
        List<Galvefen.Model.RN.RonaKeyvalue> listWatchPrice = new List<Galvefen.Model.RN.RonaKeyvalue>();
        List<Galvefen.Model.RN.RonaTargetdestSymbol> listDestSymbol = new List<Galvefen.Model.RN.RonaTargetdestSymbol>();
        List<Galvefen.Model.RN.RonaTargetdestAlgo> listAlgo = new List<Galvefen.Model.RN.RonaTargetdestAlgo>();

        /// <summary>
        /// Algorithm code to the TimeInForce internal values it allows. For "Reserve", cmbTIF is
        /// refilled with the display names of the listTifsKV entries whose internal value is "0" or
        /// "1". Algorithms not in this map get the full TIF list.
        /// </summary>
        Dictionary<string, List<string>> dicAlgo2Tifs = new Dictionary<string, List<string>>()
        {
            {"Vwap", new List<string>(){ "1" }},
            {"AggressiveWatch", new List<string>(){ "1" }},
            {"Take", new List<string>(){ "4" }},
            {"Reserve", new List<string>(){ "0", "1" }}
        };
        /// <summary>
        /// Disables the form, then does all service calls on a thread-pool thread; control updates
        /// go through the Invoke helpers. Lists are assigned before any combo is bound, because
        /// binding and selecting fire UI handlers that read them. The restore order also matters.
        /// Restoring cmbAlgorithms runs cmbAlgorithms_SelectedIndexChanged, which refills
        /// cmbDestination and cmbTIF. For that reason the destination and TIF values are restored
        /// after the algorithm, so they are not overwritten.
        /// </summary>
        public void LoadData()
        {
            setUIStatus(false);
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    // Shared data is initialised here only when nobody outside has already done
                    // it.
                    if (!this.IOrderBLLService.IsExternalInitData) this.IOrderBLLService.InitData();
                    listFold = this.IOrderBLLService.takeKV("FOLDER");
                    listSide = this.IOrderBLLService.takeKV("SIDE");
                    listDestSymbol = this.IOrderBLLService.SelectTargetdestSymbol();
                    // Symbols are ordered by short name with string.CompareTo, which is
                    // culture-aware, so cmbSymbol lists them alphabetically.
                    listDestSymbol.Sort((x, y) =>
                    {
                        return x.SymbolShortName.CompareTo(y.SymbolShortName);
                    });
                    listAlgoKV = this.IOrderBLLService.takeKV("ALGORITHMS");
                    listAlgo = this.IOrderBLLService.SelectAlgo();
                    listTifs = this.IOrderBLLService.SelectTifs();
                    listTifsKV = this.IOrderBLLService.takeKV("TimeInForce");
                    listWatchPrice = this.IOrderBLLService.takeKV("WatchPrice");
                    listWatchPriceSource = this.IOrderBLLService.takeKV("WatchPriceSource");
                    //combox数据绑定
                    BindComb(new List<object>() { cmbFolder, "Itemdisplayname", listFold, 0 });
                    // Every combo starts on its first item; the SelectCobm calls below then move
                    // it to the remembered value when one exists.
                    BindComb(new List<object>() { cmbSymbol, "SymbolShortName", listDestSymbol, 0 });
                    BindComb(new List<object>() { cmbAlgorithms, "Itemdisplayname", listAlgoKV, 0 });
                    BindComb(new List<object>() { cmbTIF, "Itemdisplayname", listTifsKV, 0 });
                    BindComb(new List<object>() { cmbWatchPrice, "Itemdisplayname", listWatchPrice, 0 });
                    BindComb(new List<object>() { cmbWatchPriceSource, "Itemdisplayname", listWatchPriceSource, 0 });
                    // 初始化值
                    SelectCobm(new List<object>() { cmbFolder, getMemery("cmbFolder") });
                    SelectCobm(new List<object>() { cmbSymbol, getMemery("cmbSymbol") });
                    SelectCobm(new List<object>() { cmbAlgorithms, getMemery("cmbAlgorithms") });
                    // Set after the algorithm has been restored, because the algorithm handler
                    // resets this text to its first destination.
                    setControlValue(new List<object>() { cmbDestination, "Text", getMemery("cmbDestination") });
                    setControlValue(new List<object>() { textVolume, "Text", getMemery("textVolume") });
                    // Restored after the algorithm, whose handler rebinds cmbTIF to the TIFs
                    // allowed for it.
                    SelectCobm(new List<object>() { cmbTIF, getMemery("cmbTIF") });
                    // Any stored value other than "Buy", including "" on first use, checks Sell.
                    if (getMemery("side") == "Buy")
                        setControlValue(new List<object>() { rdoBuy, "Checked", true });
                    else
                        setControlValue(new List<object>() { rdoSell, "Checked", true });
                    // With no stored value, market order is checked.
                    if (getMemery("rdoPriceOrder") == "1")
                        setControlValue(new List<object>() { rdoPriceOrder, "Checked", true });
                    else
                        setControlValue(new List<object>() { rdoMarketOrder, "Checked", true });
                    // Both branches set the box, so a stored "0" explicitly unchecks it.
                    if (getMemery("rdoTakeProfit") == "1")
                        setControlValue(new List<object>() { rdoTakeProfit, "Checked", true });
                    else
                        setControlValue(new List<object>() { rdoTakeProfit, "Checked", false });
                    if (getMemery("rdoStopLoss") == "1")
                        setControlValue(new List<object>() { rdoStopLoss, "Checked", true });
                    else
                        setControlValue(new List<object>() { rdoStopLoss, "Checked", false });
                    setControlValue(new List<object>() { textPrice, "Text", getMemery("textPrice") });
                    setControlValue(new List<object>() { textTakeProfit, "Text", getMemery("textTakeProfit") });
                    setControlValue(new List<object>() { textStopLoss, "Text", getMemery("textStopLoss") });
                    setControlValue(new List<object>() { textOffset, "Text", getMemery("textOffset") });
                    SelectCobm(new List<object>() { cmbWatchPrice, getMemery("cmbWatchPrice") });
                    SelectCobm(new List<object>() { cmbWatchPriceSource, getMemery("cmbWatchPriceSource") });
                    setControlValue(new List<object>() { textPlace2, "Text", getMemery("textPlace2") });
                    setControlValue(new List<object>() { textOffset2, "Text", getMemery("textOffset2") });
                    setControlValue(new List<object>() { textTolerance2, "Text", getMemery("textTolerance2") });
                    if (getMemery("rdoAON2") == "1")
                        setControlValue(new List<object>() { rdoAON2, "Checked", true });
                    else
                        setControlValue(new List<object>() { rdoAON2, "Checked", false });
                    setControlValue(new List<object>() { textPlace2, "Text", getMemery("textPlace2") });
                    setControlValue(new List<object>() { textOffset2, "Text", getMemery("textOffset2") });
                    setControlValue(new List<object>() { textPriceReserve, "Text", getMemery("textPriceReserve") });
                    setControlValue(new List<object>() { textMaxShownReserve, "Text", getMemery("textMaxShownReserve") });
                    setControlValue(new List<object>() { textMinRefreshQtyReserve, "Text", getMemery("textMinRefreshQtyReserve") });
                    setControlValue(new List<object>() { textTakeProfit2, "Text", getMemery("textTakeProfit2") });
                    if (getMemery("rdoTakeProfit2") == "1")
                        setControlValue(new List<object>() { rdoTakeProfit2, "Checked", true });
                    else
                        setControlValue(new List<object>() { rdoTakeProfit2, "Checked", false });
                    setControlValue(new List<object>() { textStopLoss2, "Text", getMemery("textStopLoss2") });
                    if (getMemery("rdoStopLoss2") == "1")
                        setControlValue(new List<object>() { rdoStopLoss2, "Checked", true });
                    else
                        setControlValue(new List<object>() { rdoStopLoss2, "Checked", false });
                }
                catch (Exception ex)
                {
                    // Any exception aborts the rest of the restore; the finally block still
                    // unlocks the form.
                    LogHelper.Error(this.GetType().ToString() + " " + ex.StackTrace);
                }
                finally
                {
                    setUIStatus(true);
                }
            });
        }

        /// <summary>
        /// 程序启动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlgoTrading_Load(object sender, EventArgs e)
        {
            // Applies the icon, subscribes to theme changes, then starts the background load.
            // LoadData must come last because the form needs a handle for Invoke from the worker
            // thread.
            OrderFormThemeAndMainColor();
            Designer();
            LoadData();
        }

        /// <summary>
        /// 界面主题和主色调
        /// </summary>
        private void OrderFormThemeAndMainColor()
        {
            // Button colours are fixed whatever the theme; only the icon follows it.
            btnPlaceOrder.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF8040");
            btnCancel.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#bbbbbb");
            // Compared in lower case, so "Black" and "black" behave alike. Themes other than black
            // and white keep the current icon.
            switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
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
        /// 界面设计
        /// </summary>
        private void Designer()
        {
            // Paired with the removal in AlgoTradingForm_FormClosing. Removing with a new delegate
            // instance works because delegates compare equal by target and method.
            Brivalin.Frame.Utils.ThemeAndMainColor.ThemeChanged += new EventHandler<Brivalin.Frame.Utils.StyleEventArgs>(ThemeAndMainColor_ThemeChanged);
        }


        /// <summary>
        ///  委托 限价切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoMarketOrder_CheckedChanged(object sender, EventArgs e)
        {
            // Only resizes when the algorithm is "None", whose panel holds the limit-price rows.
            // Because rdoMarketOrder and rdoPriceOrder share radio group 2, switching to price
            // order also fires this with Checked false.
            string algo = cmbAlgorithms.Text;
            string algocode = listAlgoKV.Find(o => o.Itemdisplayname == algo).Internalvalue;
            if (algocode != "None") return;
            // Six rows of 29 px, i.e. 174 px. Checking market order shrinks tlpAlgoNone to its
            // first row and the form by 174 px; unchecking grows both by 174 px.
            int hight = 29 * 6;
            if (rdoMarketOrder.Checked)
            {
                tlpAlgoNone.Height = Convert.ToInt32(tlpAlgoNone.RowStyles[0].Height);
                this.Height = this.Height - hight;
            }
            else
            {
                tlpAlgoNone.Height = tlpAlgoNone.Height + hight;
                this.Height = this.Height + hight;
            }
        }

        /// <summary>
        /// Reconfigures the form for the selected algorithm. It refills the destination and TIF
        /// choices, puts the matching parameter panel into tlpAlgoDif and adjusts the form height.
        /// Form height always changes by the difference between the old and new panel heights.
        /// </summary>
        private void cmbAlgorithms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Height in pixels given to each visible row of tlpTJAV.
            int height = 29;
            // 1,交易场所、 TIF
            string algo = cmbAlgorithms.Text;
            // Converts the displayed algorithm name to its internal code, which all branches below
            // compare against.
            string algocode = listAlgoKV.Find(o => o.Itemdisplayname == algo).Internalvalue;
            // Destinations are the listAlgo entries for this code. The first one is selected; when
            // there are none, the previous text is left in place.
            cmbDestination.Properties.Items.Clear();
            foreach (var item in listAlgo)
            {
                if (item.Algorithms == algocode)
                    cmbDestination.Properties.Items.Add(item.TargetdestShortName);
            }
            if (cmbDestination.Properties.Items.Count > 0)
                cmbDestination.Text = cmbDestination.Properties.Items[0].ToString();

            if (dicAlgo2Tifs.ContainsKey(algocode))
            {
                List<string> listTif = new List<string>();
                foreach (var item in dicAlgo2Tifs[algocode])
                {
                    var kv = listTifsKV.Find(o => o.Internalvalue == item);
                    if (kv != null) listTif.Add(kv.Itemdisplayname);
                }
                // The list holds strings, so BindComb needs no property name.
                BindComb(new List<object>() { cmbTIF, "", listTif, 0 });
            }
            else
            {
                BindComb(new List<object>() { cmbTIF, "Itemdisplayname", listTifsKV, 0 });
            }
            // 2,Strategy Property ／Strategy Property-1，Strategy Property-2(Take、Join、Vwap、AggressiveWatch、Reserve)



            if (algocode == "None")
            {
                // 203 px when a limit price is entered. With market order checked, only the first
                // row's height is used, matching what rdoMarketOrder_CheckedChanged does.
                int hight = 203;
                if (rdoMarketOrder.Checked) hight = Convert.ToInt32(tlpAlgoNone.RowStyles[0].Height);
                this.SuspendLayout();
                // tableLayoutPanel8 and tableLayoutPanel9 are placed into tlpAlgoNone here, since
                // the designer code does not parent them. After the Clear below, tlpAlgoNone is
                // the only child of tlpAlgoDif.
                this.tlpAlgoDif.Controls.Add(this.tlpAlgoNone, 0, 0);
                this.tlpAlgoNone.Controls.Add(this.tableLayoutPanel8, 2, 0);
                this.tlpAlgoNone.Controls.Add(this.tableLayoutPanel9, 0, 1);
                this.tlpAlgoNone.SetColumnSpan(this.tableLayoutPanel9, 3);
                int oldH = Convert.ToInt32(tlpAlgoDif.Height);
                tlpAlgoDif.Height = hight;
                // Controls.Clear removes children without disposing them, so the parameter panels
                // can be swapped back in later.
                tlpAlgoDif.Controls.Clear();
                tlpAlgoDif.Controls.Add(tlpAlgoNone);
                // Swaps the old panel height for the new one. For example, an old panel of 174 px
                // and a new one of 203 px grows the form by 29 px.
                this.Height = this.Height - oldH + hight;
                this.ResumeLayout();
            }
            else if (algocode == "Take" || algocode == "Join" || algocode == "Vwap" || algocode == "AggressiveWatch" || algocode == "TakeProfit" || algocode == "StopLoss")
            {
                // Starts from six rows (174 px), then hides every row and control and shows only
                // those the algorithm uses. The unused height, kept in last, is then taken off
                // both the form and the panel.
                int hight = 29 * 6;
                int oldH = Convert.ToInt32(tlpAlgoDif.Height);
                tlpAlgoDif.Height = hight;
                tlpAlgoDif.Controls.Clear();
                tlpAlgoDif.Controls.Add(this.tlpTJAV);
                this.Height = this.Height - oldH + hight;

                //先全部隐藏显然后在显示出来
                int last = 0;
                // Zeroes every row so rows shown for the previous algorithm do not stay visible.
                for (int i = 0; i < tlpTJAV.RowCount; i++)
                {
                    tlpTJAV.RowStyles[i].Height = 0f;
                }
                foreach (Control item in tlpTJAV.Controls)
                {
                    item.Visible = false;
                }

                switch (algocode)
                {
                    // Price and offset rows: last = 174 - 58 = 116, so the panel ends at 58 px.
                    case "Take":
                        {
                            tlpTJAV.RowStyles[0].Height = height;
                            {
                                labPrice2.Visible = true;
                                textPlace2.Visible = true;
                            }
                            tlpTJAV.RowStyles[1].Height = height;
                            {
                                labOffset2.Visible = true;
                                textOffset2.Visible = true;
                            }
                            tlpTJAV.RowStyles[2].Height = 0;
                            tlpTJAV.RowStyles[3].Height = 0;
                            tlpTJAV.RowStyles[4].Height = 0;
                            tlpTJAV.RowStyles[5].Height = 0;
                            last = hight - height * 2;
                            break;
                        }
                    // Price row only: last = 174 - 29 = 145.
                    case "Join":
                        {
                            tlpTJAV.RowStyles[0].Height = height;
                            {
                                labPrice2.Visible = true;
                                textPlace2.Visible = true;
                            }
                            tlpTJAV.RowStyles[1].Height = 0;
                            tlpTJAV.RowStyles[2].Height = 0;
                            tlpTJAV.RowStyles[3].Height = 0;
                            tlpTJAV.RowStyles[4].Height = 0;
                            tlpTJAV.RowStyles[5].Height = 0;
                            last = hight - height;
                            break;
                        }
                    // Price, offset and the AON check box: last = 174 - 87 = 87.
                    case "AggressiveWatch":
                        {
                            tlpTJAV.RowStyles[0].Height = height;
                            {
                                labPrice2.Visible = true;
                                textPlace2.Visible = true;
                            }
                            tlpTJAV.RowStyles[1].Height = height;
                            {
                                labOffset2.Visible = true;
                                textOffset2.Visible = true;
                            }
                            tlpTJAV.RowStyles[2].Height = height;
                            {
                                rdoAON2.Visible = true;
                            }
                            tlpTJAV.RowStyles[3].Height = 0;
                            tlpTJAV.RowStyles[4].Height = 0;
                            tlpTJAV.RowStyles[5].Height = 0;
                            last = hight - height * 3;
                            break;
                        }
                    // Price, offset and tolerance (row 3), with the AON row hidden: last = 87.
                    case "Vwap":
                        {
                            tlpTJAV.RowStyles[0].Height = height;
                            {
                                labPrice2.Visible = true;
                                textPlace2.Visible = true;
                            }
                            tlpTJAV.RowStyles[1].Height = height;
                            {
                                labOffset2.Visible = true;
                                textOffset2.Visible = true;
                            }
                            tlpTJAV.RowStyles[2].Height = 0;
                            tlpTJAV.RowStyles[3].Height = height;
                            {
                                labTolerance.Visible = true;
                                textTolerance2.Visible = true;
                            }
                            tlpTJAV.RowStyles[4].Height = 0;
                            tlpTJAV.RowStyles[5].Height = 0;
                            last = hight - height * 3;
                            break;
                        }
                    // Price and the take-profit row (row 4): last = 116.
                    case "TakeProfit":
                        {
                            tlpTJAV.RowStyles[0].Height = height;
                            {
                                labPrice2.Visible = true;
                                textPlace2.Visible = true;
                            }
                            tlpTJAV.RowStyles[1].Height = 0;
                            tlpTJAV.RowStyles[2].Height = 0;
                            tlpTJAV.RowStyles[3].Height = 0;
                            tlpTJAV.RowStyles[4].Height = height;
                            {
                                rdoTakeProfit2.Visible = true;
                                textTakeProfit2.Visible = true;
                            }
                            tlpTJAV.RowStyles[5].Height = 0;
                            last = hight - height * 2;
                            break;
                        }
                    // Price and the stop-loss row (row 5): last = 116.
                    case "StopLoss":
                        {
                            tlpTJAV.RowStyles[0].Height = height;
                            {
                                labPrice2.Visible = true;
                                textPlace2.Visible = true;
                            }
                            tlpTJAV.RowStyles[1].Height = 0;
                            tlpTJAV.RowStyles[2].Height = 0;
                            tlpTJAV.RowStyles[3].Height = 0;
                            tlpTJAV.RowStyles[4].Height = 0;
                            tlpTJAV.RowStyles[5].Height = height;
                            {
                                rdoStopLoss2.Visible = true;
                                textStopLoss2.Visible = true;
                            }
                            last = hight - height * 2;
                            break;
                        }
                }
                // Both heights shrink by the unused rows, so after a swap the form grows or
                // shrinks only by the rows actually shown.
                this.Height -= last;
                tlpAlgoDif.Height -= last;
            }
            else if (algocode == "Reserve")
            {
                // Fixed height for the three Reserve rows.
                int hight = 89;
                this.SuspendLayout();
                int oldH = Convert.ToInt32(tlpAlgoDif.Height);
                tlpAlgoDif.Height = hight;
                tlpAlgoDif.Controls.Clear();
                tlpAlgoDif.Controls.Add(tlpReserve);
                this.Height = this.Height - oldH + hight;
                this.ResumeLayout();
            }
            else
            {
                // Any other code shows no parameter panel. The early return when the panel is
                // already empty stops its height being subtracted twice.
                int oldH = Convert.ToInt32(tlpAlgoDif.Height);
                if (tlpAlgoDif.Controls.Count == 0) return;
                this.SuspendLayout();
                tlpAlgoDif.Controls.Clear();
                this.Height -= oldH;
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// 下拉交易产品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks up the dealing currency for the chosen symbol and shows it beside the volume.
            // When none is found, an error icon is set on cmbSymbol and the label keeps its
            // previous text.
            string destsymbol = cmbSymbol.Text;
            if (string.IsNullOrEmpty(destsymbol)) return;
            string symbol = this.IOrderBLLService.takeSymbolByDestSymbol(destsymbol);
            if (string.IsNullOrEmpty(symbol))
                errSymbol.SetError(cmbSymbol, "找不到对应交易货币");
            else
            {
                errSymbol.ClearErrors();
                setControlValue(new List<object>() { labDealingCCY, "Text", " " });
                setControlValue(new List<object>() { labDealingCCY, "Text", symbol });
            }
            lastSymbol = destsymbol;
        }
        /// <summary>
        /// 下单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPlaceOrder_Click(object sender, EventArgs e)
        {
            // Builds and sends the order. Shared fields are filled first. Then the
            // algorithm-specific branch validates and adds its own fields, returning without
            // sending when validation fails. Finally the editors are locked and the form is handed
            // to IRNHandler.
            try
            {
                // An order object that was assigned in advance is reused, so any fields not
                // overwritten here keep their preset values. The optional strategy fields are
                // cleared so that values from an earlier placement are not sent again.
                if (order == null)
                    order = new Galvefen.Model.RN.MO.Message.NewOrderSingle();
                order.StopLossPrice = null;
                order.TakeProfitPrice = null;
                order.Tolerance = null;
                order.AON = null;

                // Local date formatted as yyyyMMdd.
                order.TradeDate = DateTime.Now.ToString("yyyyMMdd");

                // Internal algorithm code, restricted to ALGORITHMS entries; it selects the switch
                // branch below.
                order.AlgoName = listAlgoKV.Find(o => o.Itemdisplayname == cmbAlgorithms.Text && o.KeyName == "ALGORITHMS").Internalvalue;

                // The destination name is sent, and its venues are fetched and joined with commas.
                // For venues A and B, the string becomes "A,B," and the trailing comma is removed,
                // giving "A,B"; with no venues it stays "".
                order.VenueTypeGW = cmbDestination.Text;
                string venues = "";
                List<Galvefen.Model.RN.RonaTargetdestVenue> venueType = this.IOrderBLLService.takeVenueByDest(order.VenueTypeGW);
                foreach (var item in venueType)
                {
                    venues += item.ShortName + ",";
                }
                if (venues.Length > 0) venues = venues.Substring(0, venues.Length - 1);
                order.Venues = venues;
                order.SecurityDesc = "SPOT";

                order.ClOrdID = DateTime.Now.ToString("yyyyMMddhhmmssffff");//ダミー
                order.Symbol = cmbSymbol.Text;
                // Side is the internal value of the SIDE entry whose Switchvalue matches the
                // checked radio. If no entry matches, Side keeps whatever the reused order already
                // had.
                foreach (var item in listSide)
                {
                    if (item.Switchvalue == "Buy" && rdoBuy.Checked)
                        order.Side = item.Internalvalue;
                    if (item.Switchvalue == "Sell" && rdoSell.Checked)
                        order.Side = item.Internalvalue;
                }
                // Sent as the raw text; its validity comes from errVolume, which checkCommon
                // consults.
                order.OrderQty = textVolume.Text;

                // Also kept in PriceOrderTimeInForce so OnStrategyOrder can interpret a later
                // status "N".
                order.TimeInForce = listTifsKV.Find(o => o.Itemdisplayname == cmbTIF.Text && o.KeyName == "TimeInForce").Internalvalue;
                PriceOrderTimeInForce = order.TimeInForce;
                // "2" unless the None branch has market order checked, which changes it to "1".
                order.OrdType = "2";
                order.Folder = listFold.Find(o => o.Itemdisplayname == cmbFolder.Text && o.KeyName == "FOLDER").Internalvalue;
                // The logged-in user is recorded as the order's owner.
                order.OrderOwner = LocalEnv.UserInfo.UserName;
                order.DealSource = "A";
                // dummy
                order.GoodFromValue = DateTime.Now.ToString("yyyyMMddhhmmss");
                order.GoodUntilValue = "20180902142800";
                // Every algorithm case below overwrites Price; only an unlisted algorithm keeps
                // "1".
                order.Price = "1";
                switch (order.AlgoName)
                {
                    case "None"://Price-1           
                        {
                            // Market orders skip checkNone, so price and offset are sent as typed,
                            // even empty.
                            if (!rdoMarketOrder.Checked && !checkNone()) return;
                            order.Price = textPrice.Text;
                            order.MaxOffset = textOffset.Text;
                            if (rdoMarketOrder.Checked)
                                order.OrdType = "1";
                            if (rdoStopLoss.Checked)
                                order.StopLossPrice = textStopLoss.Text;
                            if (rdoTakeProfit.Checked)
                                order.TakeProfitPrice = textTakeProfit.Text;
                            order.Trail = "0";
                            // Display names are mapped back to internal values for the watch-price
                            // settings.
                            order.WatchPrice = listWatchPrice.Find(o => o.Itemdisplayname == cmbWatchPrice.Text).Internalvalue;
                            order.WatchPriceSource = listWatchPriceSource.Find(o => o.Itemdisplayname == cmbWatchPriceSource.Text).Internalvalue;
                            break;
                        }
                    case "Vwap"://Price-2
                        {
                            // checkVwap covers the common fields, price, offset and tolerance.
                            if (!checkVwap()) return;
                            order.Price = textPlace2.Text;
                            order.MaxOffset = textOffset2.Text;
                            order.Tolerance = textTolerance2.Text;
                            break;
                        }
                    case "Take"://Price
                        {
                            if (!checkTake()) return;
                            order.Price = textPlace2.Text;
                            order.MaxOffset = textOffset2.Text;
                            break;
                        }
                    case "Reserve"://price-3
                        {
                            // Here Price carries the maximum shown quantity, while the reserve
                            // price and minimum refresh quantity go in Val1 and Val2.
                            if (!checkReserve()) return;
                            order.Price = textMaxShownReserve.Text;
                            order.Val1 = textPriceReserve.Text;
                            order.Val2 = textMinRefreshQtyReserve.Text;
                            break;
                        }
                    case "AggressiveWatch"://price-4
                        {
                            // Validated like Take; AON is always set, "Y" only when rdoAON2 is
                            // checked.
                            if (!checkTake()) return;
                            order.Price = textPlace2.Text;
                            order.MaxOffset = textOffset2.Text;
                            order.AON = "N";
                            if (rdoAON2.Checked) order.AON = "Y";
                            break;
                        }
                    case "TakeProfit"://price-5
                        {
                            // checkTakeProfit requires a non-zero textTakeProfit2, but the value
                            // is sent only when rdoTakeProfit2 is checked.
                            if (!checkTakeProfit()) return;
                            order.Price = textPlace2.Text;
                            if (rdoTakeProfit2.Checked)
                                order.TakeProfitPrice = textTakeProfit2.Text;
                            break;
                        }
                    case "StopLoss"://price-6
                        {
                            // Same pattern as TakeProfit, using the stop-loss row.
                            if (!checkStopLoss()) return;
                            order.Price = textPlace2.Text;
                            if (rdoStopLoss2.Checked)
                                order.StopLossPrice = textStopLoss2.Text;
                            break;
                        }
                    case "Join"://price-7
                        {
                            // Runs the price Leave check so its error icon shows, then requires
                            // the common fields and a non-zero price; Join sends no offset.
                            textPlace2_Leave(null, null);
                            if (!checkCommon() || textPlace2.Text.Length == 0 || decimal.Parse(textPlace2.Text) == 0) return;
                            order.Price = textPlace2.Text;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
                // Locks the editors and disables Place Order. OnStrategyOrder unlocks them only on
                // a canceled or rejected report.
                IsEnableForm(this, false);
                string ss = Galvefen.Foundation.Message.MsgHelper.Serializer(order);
                Console.WriteLine(ss);
                // The handler receives the form, through which the filled order is reachable via
                // NewOrderSingle.
                IRNHandler.Open(this);
            }
            catch (Exception ex)
            {
                // An exception before IsEnableForm leaves the form editable, so the user can
                // retry.
                LogHelper.Error(ex.ToString());
            }
        }
        #region IOrder Members
        /// <summary>
        /// 策略端下单状态
        /// </summary>
        /// <param name="executionReport"></param>
        public void OnStrategyOrder(Galvefen.Model.RN.MO.Message.ExecutionReport executionReport)
        {
            // Turns an execution report into a status message. Rejected and canceled reports
            // append the report's Text in brackets when present. Filled reports show success.
            // Status "N" shows acceptance only when the last TIF was "0" or "1". Any other status
            // shows the report's Text. The handle check keeps Invoke from being used on a form
            // that has no window.
            if (this.IsDisposed) return;
            string ss = Galvefen.Foundation.Message.MsgHelper.Serializer(executionReport);
            Console.WriteLine(ss);

            string content = "";

            try
            {
                if (executionReport != null && !this.IsDisposed && this.IsHandleCreated)
                {
                    if (executionReport.OrdStatus == Galvefen.Model.RN.MO.MessageDictionary.FieldsEnum.OrdStatus.REJECTED)
                    {
                        // 拒绝
                        content = "下单拒绝！";
                        // A missing text adds nothing to the message.
                        if (!string.IsNullOrEmpty(executionReport.Text))
                        {
                            content = content + string.Format(" ({0})", executionReport.Text);
                        }
                    }
                    else if (executionReport.OrdStatus == Galvefen.Model.RN.MO.MessageDictionary.FieldsEnum.OrdStatus.CANCELED)
                    {
                        // 取消
                        content = "下单取消！";
                        if (!string.IsNullOrEmpty(executionReport.Text))
                        {
                            content = content + string.Format(" ({0})", executionReport.Text);
                        }
                        // A check on the serialized text for "CumQty" guards the parse. When the
                        // filled quantity is non-zero, the cancel message becomes a partial-fill
                        // message with the filled and remaining quantities; "0" keeps the plain
                        // cancel message.
                        if (ss.Contains("CumQty"))
                        {
                            if (double.Parse(executionReport.CumQty) != 0)
                                content = string.Format("下单成功！已成交（{0}）交易量，取消（{1}）交易量 \n（{2}）", executionReport.CumQty, executionReport.LeavesQty, executionReport.Text);
                        }
                    }
                    else if (executionReport.OrdStatus == Galvefen.Model.RN.MO.MessageDictionary.FieldsEnum.OrdStatus.FILLED)
                    {
                        // 成交
                        content = "下单成功！";
                    }
                    else if (executionReport.OrdStatus == "N" && (PriceOrderTimeInForce == "0" || PriceOrderTimeInForce == "1"))
                    {
                        // 新订单
                        content = string.Format("委托成功！");
                    }
                    else
                    {
                        content = executionReport.Text;
                    }
                    // Only final negative outcomes unlock the editors; a fill keeps them
                    // read-only.
                    if (executionReport.OrdStatus == Galvefen.Model.RN.MO.MessageDictionary.FieldsEnum.OrdStatus.CANCELED ||
                      executionReport.OrdStatus == Galvefen.Model.RN.MO.MessageDictionary.FieldsEnum.OrdStatus.REJECTED)
                    {
                        IsEnableForm(this, true);
                    }
                    // Empty or whitespace-only content leaves the previous message in place.
                    if (content.Trim().Length == 0)
                    {
                        return;
                    }
                    RefreshOrdStatusMsg(content);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 刷新下单状态信息
        /// </summary>
        /// <param name="msg"></param>
        private void RefreshOrdStatusMsg(string msg)
        {
            // Shows the message in row 9 of tableLayoutPanel1. The first message grows that row
            // from 0 to 50 px and the form by 50 px. Later messages find the row already at 50 and
            // only change the text, so the form grows once.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(RefreshOrdStatusMsg), new object[] { msg });
                }
                else
                {
                    labPlaceOrderMsg.Text = msg;
                    if (tableLayoutPanel1.RowStyles[9].Height == 0f)
                    {
                        this.Height += 50;
                    }
                    tableLayoutPanel1.RowStyles[9].Height = 50f;
                }
            }
            catch (Exception ex)
            {
                // Failures are shown to the user in a message box, not logged.
                MessageBox.Show(ex.StackTrace);
            }
        }

        /// <summary>
        /// 场所端下单状态
        /// </summary>
        /// <param name="executionReport"></param>
        public void OnVenueOrder(Galvefen.Model.RN.MO.Message.ExecutionReport executionReport)
        {

        }

        /// <summary>
        /// 执行端订单状态
        /// </summary>
        /// <param name="executionReport"></param>
        public void OnExecOrder(Galvefen.Model.RN.MO.Message.ExecutionReport executionReport)
        {
        }
        #endregion

        #region 界面

        /// <summary>
        /// 每次关闭把状态重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlgoTradingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves every field under the same keys LoadData reads. Check boxes are stored as
            // "1"/"0" and the side as "Sell"/"Buy". Unsubscribing here releases the static
            // ThemeChanged event's reference to this form.
            Brivalin.Frame.Utils.ThemeAndMainColor.ThemeChanged -= new EventHandler<Brivalin.Frame.Utils.StyleEventArgs>(ThemeAndMainColor_ThemeChanged);
            setMemery("cmbFolder", cmbFolder.Text);
            setMemery("cmbSymbol", cmbSymbol.Text);
            setMemery("cmbAlgorithms", cmbAlgorithms.Text);
            setMemery("textVolume", textVolume.Text);
            setMemery("cmbDestination", cmbDestination.Text);
            setMemery("cmbTIF", cmbTIF.Text);
            // When neither side radio is checked, "Buy" is stored.
            setMemery("side", rdoSell.Checked == true ? "Sell" : "Buy");

            if (rdoPriceOrder.Checked)
                setMemery("rdoPriceOrder", "1");
            else
                setMemery("rdoPriceOrder", "0");
            setMemery("textPrice", textPrice.Text);
            if (rdoTakeProfit.Checked)
                setMemery("rdoTakeProfit", "1");
            else
                setMemery("rdoTakeProfit", "0");
            if (rdoStopLoss.Checked)
                setMemery("rdoStopLoss", "1");
            else
                setMemery("rdoStopLoss", "0");
            setMemery("textTakeProfit", textTakeProfit.Text);
            setMemery("textStopLoss", textStopLoss.Text);
            setMemery("cmbWatchPrice", cmbWatchPrice.Text);
            setMemery("cmbWatchPriceSource", cmbWatchPriceSource.Text);
            setMemery("textOffset", textOffset.Text);

            setMemery("textPlace2", textPlace2.Text);
            setMemery("textOffset2", textOffset2.Text);
            if (rdoAON2.Checked)
                setMemery("rdoAON2", "1");
            else
                setMemery("rdoAON2", "0");
            setMemery("textTolerance2", textTolerance2.Text);

            setMemery("textPlace2", textPlace2.Text);
            setMemery("textOffset2", textOffset2.Text);

            setMemery("textPriceReserve", textPriceReserve.Text);
            setMemery("textMaxShownReserve", textMaxShownReserve.Text);
            setMemery("textMinRefreshQtyReserve", textMinRefreshQtyReserve.Text);

            setMemery("textTakeProfit2", textTakeProfit2.Text);
            if (rdoTakeProfit2.Checked)
                setMemery("rdoTakeProfit2", "1");
            else
                setMemery("rdoTakeProfit2", "0");
            setMemery("textStopLoss2", textStopLoss2.Text);
            if (rdoStopLoss2.Checked)
                setMemery("rdoStopLoss2", "1");
            else
                setMemery("rdoStopLoss2", "0");
        }

        /// <summary>
        /// The stored key is the control key, then the form's type name, then the user name. Each
        /// user and form type therefore has its own values. With no store, or on an exception, it
        /// returns "", which the restore helpers treat as nothing stored.
        /// </summary>
        private string getMemery(string key)
        {
            try
            {
                if (IDataMemory != null)
                {
                    return IDataMemory.GetData(key + this.GetType().Name + LocalEnv.UserInfo.UserName, "", LocalEnv.UserInfo.UserName);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return "";
        }

        /// <summary>
        /// Uses the same key layout as getMemery. Errors are logged, so one failed write does not
        /// stop the rest of the save in FormClosing.
        /// </summary>
        public void setMemery(string key, string value)
        {
            try
            {
                if (IDataMemory != null)
                    IDataMemory.SetData(key + this.GetType().Name + LocalEnv.UserInfo.UserName, value, "", LocalEnv.UserInfo.UserName);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 样式改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThemeAndMainColor_ThemeChanged(object sender, Brivalin.Frame.Utils.StyleEventArgs e)
        {
            // Re-applies the icon for the new theme.
            OrderFormThemeAndMainColor();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing runs AlgoTradingForm_FormClosing, so values are saved on either path.
            if (!IsOrderProcessingOK)
            {
                DialogResult result = DialogResult.None;
                result = MsgBox.InfoMsgBox("提示", new string[] { "下单正在处理中确认要退出么？", "下单正在处理中确认要退出么？" }, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes) this.Close();
            }
            else
            {
                this.Close();
            }
        }
        #endregion

        #region 格式校验
        /// <summary>
        /// Shows "&gt;=" plus the text while it looks numeric. The pattern allows an optional sign,
        /// digits and one dot. For example "1.25" shows "&gt;=1.25", while "" or "1.2.3" clears the
        /// hint.
        /// </summary>
        private void textPrice_EditValueChanged(object sender, EventArgs e)
        {
            string text = textPrice.Text;
            if (System.Text.RegularExpressions.Regex.IsMatch(text, @"^[+-]?\d*[.]?\d*$") && text.Length > 0)
                labShowPrice.Text = ">=" + text;
            else
                labShowPrice.Text = "";
        }

        /// <summary>
        /// For Buy the hint is "&lt;=", matching textTakeProfit_Leave, which rejects a buy
        /// take-profit above the limit price; otherwise "&gt;=".
        /// </summary>
        private void textTakeProfit_EditValueChanged(object sender, EventArgs e)
        {
            string text = textTakeProfit.Text;
            string s = ">=";
            if (rdoBuy.Checked) s = "<=";
            if (System.Text.RegularExpressions.Regex.IsMatch(text, @"^[+-]?\d*[.]?\d*$") && text.Length > 0)
                labShowTakeProfit.Text = s + text;
            else
                labShowTakeProfit.Text = "";
        }

        /// <summary>
        /// For Buy the hint is "&gt;=", matching textStopLoss_Leave, which rejects a buy stop-loss
        /// below the limit price; otherwise "&lt;=".
        /// </summary>
        private void textStopLoss_EditValueChanged(object sender, EventArgs e)
        {
            string text = textStopLoss.Text;
            string s = "<=";
            if (rdoBuy.Checked) s = ">=";

            if (System.Text.RegularExpressions.Regex.IsMatch(text, @"^[+-]?\d*[.]?\d*$") && text.Length > 0)
                labShowStopLoss.Text = s + text;
            else
                labShowStopLoss.Text = "";
        }

        public void OnMrtData(Galvefen.Model.RN.MO.Message.MarketDataSnapshotFullRefresh marketData)
        {

        }

        public void OnNewPrice(NewPrice newPrice)
        {

        }
        #endregion

        #region 数据校验
        /// <summary>
        /// 数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textVolume_Leave(object sender, EventArgs e)
        {
            // Empty or zero volume sets errVolume. checkCommon does not re-run this check; it
            // reads the error state left here.
            if (textVolume.Text.Length == 0 || decimal.Parse(textVolume.Text) == 0) errVolume.SetError(textVolume, "下单数量不可以为零");
            else errVolume.ClearErrors();
        }
        /// <summary>
        /// 止盈价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textTakeProfit_Leave(object sender, EventArgs e)
        {
            // Checked only when take-profit is enabled, and it needs a limit price to compare
            // against. Buy with price 1.10 and take-profit 1.12 gives num > price, so an error is
            // set. With 1.08, er stays "" and that empty text is what gets set. An empty
            // take-profit leaves num at 0 and sign false, which always produces an error.
            if (!rdoTakeProfit.Checked) return;
            bool sign = true;
            string er = "";
            // Without a price, only the price field is flagged, and the take-profit error keeps
            // its previous state.
            if (textPrice.Text.Length == 0)
            {
                errPrice.SetError(textPrice, "请输入成交限价");
                return;
            }
            decimal price = decimal.Parse(textPrice.Text);
            decimal num = 0;
            if (textTakeProfit.Text.Length == 0) sign = false;
            else num = decimal.Parse(textTakeProfit.Text);
            if ((rdoBuy.Checked && num > price) || !sign)
            {
                er = string.Format("1,止盈价格不可以为零\n2,止盈价格必须小于成交限价（{0}）", price);
            }
            else if ((rdoSell.Checked && num < price) || !sign)
            {
                er = string.Format("1,止盈价格不可以为零\n2,止盈价格必须大于成交限价（{0}）", price);
            }
            errTakeProfit.SetError(textTakeProfit, er);
        }
        /// <summary>
        /// 止损价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textStopLoss_Leave(object sender, EventArgs e)
        {
            // Mirror of the take-profit check. A buy stop-loss must not be below the price, and a
            // sell stop-loss must not be above it. For example, Sell at 1.10 with stop-loss 1.12
            // is flagged.
            if (!rdoStopLoss.Checked) return;
            bool sign = true;
            string er = "";
            if (textPrice.Text.Length == 0)
            {
                errPrice.SetError(textPrice, "请输入下单价格");
                return;
            }
            decimal price = decimal.Parse(textPrice.Text);
            decimal num = 0;
            if (textStopLoss.Text.Length == 0) sign = false;
            else num = decimal.Parse(textStopLoss.Text);
            if ((rdoBuy.Checked && num < price) || !sign)
            {
                er = string.Format("1,止损价格不可以为零\n2,止损价格必须大于成交限价（{0}）", price);
            }
            else if ((rdoSell.Checked && num > price) || !sign)
            {
                er = string.Format("1,止损价格不可以为零\n2,止损价格必须小于成交限价（{0}）", price);
            }
            errStopLoss.SetError(textStopLoss, er);
        }
        /// <summary>
        /// 成交限价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textPrice_Leave(object sender, EventArgs e)
        {
            // errPrice is shared with textPriceReserve and textPlace2, so clearing it here also
            // clears an icon set on those fields.
            if (textPrice.Text.Length == 0 || decimal.Parse(textPrice.Text) == 0) errPrice.SetError(textPrice, "成交限价不可以为空"); else errPrice.ClearErrors();
        }
        /// <summary>
        /// 滑点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textOffset_Leave(object sender, EventArgs e)
        {
            // Empty or zero offset sets errTextOffset; textOffset2_Leave shares this provider.
            if (textOffset.Text.Length == 0 || decimal.Parse(textOffset.Text) == 0) errTextOffset.SetError(textOffset, "滑点不可以为零"); else errTextOffset.ClearErrors();
        }
        /// <summary>
        /// 共性检查
        /// </summary>
        /// <returns></returns>
        private bool checkCommon()
        {
            // Validation shared by all algorithms. Combo errors are cleared and re-set on each
            // call, so fixed fields lose their icons. Volume is judged only by errVolume's
            // existing state.
            bool result = true;
            //业务单元
            errFolder.ClearErrors(); errSymbol.ClearErrors(); errAlgorithms.ClearErrors(); errDestination.ClearErrors(); errTIF.ClearErrors();
            if (cmbFolder.Text.Length == 0) { errFolder.SetError(cmbFolder, "业务单元不可以为空"); result = false; }
            //交易产品
            if (cmbSymbol.Text.Length == 0) { errSymbol.SetError(cmbSymbol, "交易产品不可以为空"); result = false; }
            //交易策略
            if (cmbAlgorithms.Text.Length == 0) { errAlgorithms.SetError(cmbAlgorithms, "交易策略不可以为空"); result = false; }
            //交易场所
            if (cmbDestination.Text.Length == 0) { errDestination.SetError(cmbDestination, "交易场所不可以为空"); result = false; }
            //有效时间
            if (cmbTIF.Text.Length == 0) { errTIF.SetError(cmbTIF, "有效时间不可以为空"); result = false; }
            //数量
            if (errVolume.HasErrors) result = false;
            return result;
        }

        /// <summary>
        /// 检查none
        /// </summary>
        /// <returns></returns>
        private bool checkNone()
        {
            // Runs the four None-panel Leave checks so their icons are current. The result then
            // combines the common checks, the price, take-profit and stop-loss errors, and the two
            // watch combos.
            textPrice_Leave(null, null); textTakeProfit_Leave(null, null); textStopLoss_Leave(null, null); textOffset_Leave(null, null);
            bool result = checkCommon();
            //成交限价
            if (errPrice.HasErrors || errTakeProfit.HasErrors || errStopLoss.HasErrors) result = false;
            //价格
            if (cmbWatchPrice.Text.Length == 0) { errCmbWatchPrice.SetError(cmbWatchPrice, "价格类型不可以为空"); result = false; }
            //数据来源
            if (cmbWatchPriceSource.Text.Length == 0) { errCmbWatchPriceSource.SetError(cmbWatchPriceSource, "数据来源不可以为空"); result = false; }
            return result;
        }

        private bool checkReserve()
        {
            // The Leave checks only update the icons. The result is decided by re-testing each
            // text directly, so all three Reserve values must be non-empty and non-zero.
            textriceReserve_Properties_Leave(null, null); textMaxShownReserve_Properties_Leave(null, null); textMinRefreshQtyReserve_Properties_Leave(null, null);
            bool result = checkCommon();
            //成交限价
            if (textPriceReserve.Text.Length == 0 || decimal.Parse(textPriceReserve.Text) == 0) result = false;
            //最大显示
            if (textMaxShownReserve.Text.Length == 0 || decimal.Parse(textMaxShownReserve.Text) == 0) result = false;
            //最小弥足
            if (textMinRefreshQtyReserve.Text.Length == 0 || decimal.Parse(textMinRefreshQtyReserve.Text) == 0) result = false;

            return result;
        }
        /// <summary>
        /// 成交限价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textriceReserve_Properties_Leave(object sender, EventArgs e)
        {
            // Uses the shared errPrice provider, so a valid reserve price clears any price icon
            // set elsewhere.
            if (textPriceReserve.Text.Length == 0 || decimal.Parse(textPriceReserve.Text) == 0) errPrice.SetError(textPriceReserve, "成交限价不可以为零"); else errPrice.ClearErrors();
        }

        private void textMaxShownReserve_Properties_Leave(object sender, EventArgs e)
        {
            if (textMaxShownReserve.Text.Length == 0 || decimal.Parse(textMaxShownReserve.Text) == 0) errMaxShownReserve.SetError(textMaxShownReserve, "最大显示不可以为零"); else errMaxShownReserve.ClearErrors();
        }

        private void textMinRefreshQtyReserve_Properties_Leave(object sender, EventArgs e)
        {
            if (textMinRefreshQtyReserve.Text.Length == 0 || decimal.Parse(textMinRefreshQtyReserve.Text) == 0) errMinRefreshQtyReserve.SetError(textMinRefreshQtyReserve, "最小弥足不可以为零"); else errMinRefreshQtyReserve.ClearErrors();
        }

        private void textPlace2_Leave(object sender, EventArgs e)
        {
            // Price check for the second parameter panel, also reporting through errPrice.
            if (textPlace2.Text.Length == 0 || decimal.Parse(textPlace2.Text) == 0) errPrice.SetError(textPlace2, "下单价不可以为零"); else errPrice.ClearErrors();
        }

        private void textOffset2_Leave(object sender, EventArgs e)
        {
            // Offset check for the second panel, reporting through errTextOffset.
            if (textOffset2.Text.Length == 0 || decimal.Parse(textOffset2.Text) == 0) errTextOffset.SetError(textOffset2, "滑点不可以为零"); else errTextOffset.ClearErrors();
        }

        /// <summary>
        /// 检查Take,Join,AggressiveWatch
        /// </summary>
        /// <returns></returns>
        private bool checkTake()
        {
            // Used for Take and AggressiveWatch, and by checkVwap. Price and offset must both be
            // non-empty and non-zero.
            textPlace2_Leave(null, null); textOffset2_Leave(null, null);
            bool result = checkCommon();
            if (textPlace2.Text.Length == 0 || decimal.Parse(textPlace2.Text) == 0) result = false;
            if (textOffset2.Text.Length == 0 || decimal.Parse(textOffset2.Text) == 0) result = false;
            return result;
        }

        private void textTolerance2_Leave(object sender, EventArgs e)
        {
            // Tolerance gets its own provider, errTolerance.
            if (textTolerance2.Text.Length == 0 || decimal.Parse(textTolerance2.Text) == 0) errTolerance.SetError(textTolerance2, "容忍度不可以为零"); else errTolerance.ClearErrors();
        }

        private bool checkVwap()
        {
            // checkTake calls checkCommon again, so the common fields are evaluated twice with the
            // same outcome. Tolerance is added on top of price and offset.
            textTolerance2_Leave(null, null);
            bool result = checkCommon();
            if (!checkTake()) result = false;
            if (textTolerance2.Text.Length == 0 || decimal.Parse(textTolerance2.Text) == 0) result = false;
            return result;
        }

        private void textTakeProfit2_Leave(object sender, EventArgs e)
        {
            // Reports through errTakeProfit, the provider also used by the None panel's
            // take-profit check.
            if (textTakeProfit2.Text.Length == 0 || decimal.Parse(textTakeProfit2.Text) == 0) errTakeProfit.SetError(textTakeProfit2, "止盈价不可以为零"); else errTakeProfit.ClearErrors();
        }

        /// <summary>
        /// 检查TakeProfit
        /// </summary>
        /// <returns></returns>
        private bool checkTakeProfit()
        {
            // Requires a non-zero price and take-profit; the offset is not checked for this
            // algorithm.
            textPlace2_Leave(null, null); textTakeProfit2_Leave(null, null);
            bool result = checkCommon();
            if (textTakeProfit2.Text.Length == 0 || decimal.Parse(textTakeProfit2.Text) == 0) result = false;
            return result;
        }

        private void textStopLoss2_Leave(object sender, EventArgs e)
        {
            // Reports through errStopLoss, shared with the None panel's stop-loss check.
            if (textStopLoss2.Text.Length == 0 || decimal.Parse(textStopLoss2.Text) == 0) errStopLoss.SetError(textStopLoss2, "止损价不可以为零"); else errStopLoss.ClearErrors();
        }

        /// <summary>
        /// 检查StopLoss
        /// </summary>
        /// <returns></returns>
        private bool checkStopLoss()
        {
            // Requires a non-zero price and stop-loss.
            textPlace2_Leave(null, null); textStopLoss2_Leave(null, null);
            bool result = checkCommon();
            if (textStopLoss2.Text.Length == 0 || decimal.Parse(textStopLoss2.Text) == 0) result = false;
            return result;
        }
        #endregion



        /// <summary>
        /// Sets ReadOnly on text, check and combo editors by walking nested TableLayoutPanels.
        /// Controls are matched on their exact type name, so other control types, buttons included,
        /// are skipped. Parameter panels currently removed from tlpAlgoDif are not in the tree, so
        /// they are not visited.
        /// </summary>
        private void IsEnableForm(Control cont, bool sign)
        {
            foreach (Control obj in cont.Controls)
            {
                Type tp = obj.GetType();
                switch (tp.Name)
                {
                    case "TextEdit":
                        {
                            DevExpress.XtraEditors.TextEdit te = obj as DevExpress.XtraEditors.TextEdit;
                            te.Properties.ReadOnly = !sign;
                            break;
                        }
                    case "CheckEdit":
                        {
                            DevExpress.XtraEditors.CheckEdit ch = obj as DevExpress.XtraEditors.CheckEdit;
                            ch.Properties.ReadOnly = !sign;
                            break;
                        }
                    case "ComboBoxEdit":
                        {
                            DevExpress.XtraEditors.ComboBoxEdit cb = obj as DevExpress.XtraEditors.ComboBoxEdit;
                            cb.Properties.ReadOnly = !sign;
                            break;
                        }
                    case "CheckedComboBoxEdit":
                        {
                            DevExpress.XtraEditors.CheckedComboBoxEdit cb = obj as DevExpress.XtraEditors.CheckedComboBoxEdit;
                            cb.Properties.ReadOnly = !sign;
                            break;
                        }
                    case "TableLayoutPanel":
                        {
                            IsEnableForm(obj, sign);
                            break;
                        }
                }
            }
            // Runs at each recursion level with the same value. btnCancel is never touched, so the
            // user can still close the form while the editors are locked.
            this.btnPlaceOrder.Enabled = sign;
        }
    }
}
