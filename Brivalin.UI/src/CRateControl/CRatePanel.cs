/*
 * A DevExpress user control that wraps a CRate quote widget for one symbol and adds a context menu
 * and an optional position grid. Host code pushes quotes through OnCRateEntity, prices through
 * OnNewPrice, positions through OnPosition and limit orders through OnLimitOrder. Each of these
 * merges the data into the held CRateEntity, recomputes what is derived from it, such as resting
 * volume per crossing level or the summed positions, and repaints. Events from cRate1 are
 * forwarded to protected virtual On... methods; the base versions log, or save limit prices and
 * volumes in IDataMemory per symbol and user. Callers set the sizing properties and call init or
 * initRate, and on Load the panel restores saved values and shows or hides the position area.
 */
namespace Brivalin.UI.CRateControl
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraBars;
    using Common.Enum;
    using Common.API;
    using Common.EModel;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraGrid.Menu;
    using Galvefen.Model.MO.MessageDictionary;
    using Galvefen.Model.MO.Message;
    using Galvefen.Foundation.Utils;
    using DevExpress.XtraGrid.Views.Grid.EditForm;
    using Galvefen.Model.Order;
    using Galvefen.Model.PO;
    using Brivalin.Common;
    using Brivalin.Common.DataMemory;
    using DevExpress.ClipboardSource.SpreadsheetML;
    using Galvefen.Foundation;

    public partial class CRatePanel : XtraUserControl
    {
        private Quariro.Utils.Public.Objects.LanguageObject loNA = new Quariro.Utils.Public.Objects.LanguageObject("deal rejected, no deal price!", "拒绝交易，当前没有报价！");
        private Quariro.Utils.Public.Objects.LanguageObject LOPermission = new Quariro.Utils.Public.Objects.LanguageObject("No trading permissions.", "没有交易权限");
        private Quariro.Utils.Public.Objects.LanguageObject LOCaption = new Quariro.Utils.Public.Objects.LanguageObject("Prompt", "提示");
        private Quariro.Utils.Public.Objects.LanguageObject lo = new Quariro.Utils.Public.Objects.LanguageObject("hedge", "对冲");

        /// <summary>
        /// Last price snapshot, set by OnNewPrice and rebuilt by OnPosition on Add, then handed to
        /// new position rows.
        /// </summary>
        private NewPrice newPrice;

        /// <summary>
        /// Quote state for the symbol shown; it is handed to cRate1 on Load and on each
        /// OnCRateEntity, and most methods here read it without a null check, so it must be set
        /// before Load.
        /// </summary>
        public CRateEntity CRateEntity { get; set; }

        public string Ric { get; set; }

        /// <summary>
        /// The limit price, volume and flag properties below hold no state of their own; they read
        /// and write cRate1 directly, so they work before or after Load.
        /// </summary>
        public decimal LimitPx1 { get => cRate1.LimitPx1; set => cRate1.LimitPx1 = value; }

        public decimal LimitPx2 { get => cRate1.LimitPx2; set => cRate1.LimitPx2 = value; }

        public List<string> Volumes1 { get => cRate1.Volumes1; set => cRate1.Volumes1 = value; }

        public string Volume1 { get => cRate1.Volume1; set => cRate1.Volume1 = value; }

        public List<string> Volumes2 { get => cRate1.Volumes2; set => cRate1.Volumes2 = value; }

        public string Volume2 { get => cRate1.Volume2; set => cRate1.Volume2 = value; }

        public bool IsShowLimit { get => cRate1.IsShowLimit; set => cRate1.IsShowLimit = value; }

        /// <summary>
        /// Unlike the pass-through properties, this one keeps its own copy as well as forwarding,
        /// and initRate reads it to decide whether to reserve the extra row.
        /// </summary>
        private bool isShowLastest = false;
        public bool IsShowLastest { get => this.isShowLastest; 
            set { 
                this.isShowLastest = value;
                cRate1.IsShowLastest = value;
                
            }
        }

        /// <summary>
        /// Write-only toggles for the visibility of the one-click and position menu items.
        /// </summary>
        public bool OneClickIsVisable { set { tsmiOneClick.Visible = value; } }

        public bool ShowLimitOrderPositionIsVisable { set { tsmiShowLimitOrderPosition.Visible = value; } }

        public bool IsShowDefaultVolume { get => cRate1.IsShowDefaultVolume; set => cRate1.IsShowDefaultVolume = value; }


        /// <summary>
        /// GWidth, CWidth and CCount store a local copy and forward each write to cRate1; CCount is
        /// the number of extra depth rows that initRate makes room for.
        /// </summary>
        private int gWidth = 293;
        public int GWidth
        {
            get { return gWidth; }
            set { gWidth = value;
                cRate1.GWidth = value;
            }
        }


        private int cWidth = 60;
        public int CWidth
        {
            get { return cWidth; }
            set { cWidth = value; 
                cRate1.CWidth = value;
            }
        }

        private int cCount = 0;
        public int CCount {
            get { return cCount; }
            set { cCount = value;
                cRate1.CCount = value;
            } 
        }

        /// <summary>
        /// Depth limit used by ShowMorePrice: with the default 5, showing more prices sets CCount
        /// to 4.
        /// </summary>
        public int MaxDepth = 5;

        /// <summary>
        /// Sizes the quote area first, then adds PositionHeight so the panel has room for the
        /// position label and grid; tsmiMax_Click calls this on a new panel before showing it.
        /// </summary>
        public void init() {
            initRate();
            Height = Height+PositionHeight;
        }

        /// <summary>
        /// Pixel height of the quote area before optional rows; initRate adds 20 for each optional
        /// row.
        /// </summary>
        public int BaseCRateHeight = 130;

        public int PositionHeight = 106;
        /// <summary>
        /// Computes the quote widget height from the optional rows: with IsShowLastest true,
        /// IsShowLimit false and CCount 4, height is 130 + 20 + (20 + 4 * 20) = 250, so cRate1 is
        /// 250 and the panel 251 high. It also passes CCount to cRate1 as MaxDepth.
        /// </summary>
        public void initRate() {
            var height = BaseCRateHeight;
            if (IsShowLastest)
            {
                height += 20;
            }
            else {
                IsShowLastest = false;
            }
            if (IsShowLimit)
            {
                height += 20;
            }
            if (this.CCount!=0) {
                height += 20 + this.CCount * 20;
            }
            cRate1.Height = height;
            this.cRate1.MaxDepth = cCount;
            // The panel height is overwritten here, so init has to add PositionHeight after this
            // call, not before.
            Height = cRate1.Height + 1;
        }


        /// <summary>
        /// Wires cRate1 events to the forwarding handlers and subscribes to the static theme
        /// events, which Dispose unsubscribes; the two direct handler calls apply the current theme
        /// and main color at once instead of waiting for the next change.
        /// </summary>
        public CRatePanel()
        {
            InitializeComponent();
            Frame.Utils.ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            Frame.Utils.ThemeAndMainColor.MainColorChanged += ThemeAndMainColor_MainColorChanged;
            cRate1.RateClickEvent += cRate1_RateClickEvent;
            cRate1.LimitRateClickEvent += CRate1_LimitRateClickEvent;
            cRate1.OrderClickEvent += CRate1_OrderClickEvent;
            cRate1.CRateEvent += CRate1_CRateEvent;
            cRate1.Volume1ChangedEvent += CRate1_Volume1ChangedEvent;
            cRate1.Volume2ChangedEvent += CRate1_Volume2ChangedEvent;
            cRate1.Volume1AddEvent += CRate1_Volume1AddEvent;
            cRate1.Volume2AddEvent += CRate1_Volume2AddEvent;
            cRate1.LimitPx1ChangedEvent += CRate1_LimitPx1ChangedEvent;
            cRate1.LimitPx2ChangedEvent += CRate1_LimitPx2ChangedEvent;
            tsmiShowLimitOrderPosition.CheckedChanged += TsmiShowLimitOrderPosition_CheckedChanged;
            // Restoring saved values and binding positions wait for Load because CRateEntity and
            // IDataMemory are set by the creator after construction.
            this.Load += BRatePanel_Load;
            ThemeAndMainColor_ThemeChanged(null, null);
            ThemeAndMainColor_MainColorChanged(null, null);
        }

        private void CRate1_Volume2AddEvent(string volume)
        {
            OnVolume2Add(volume);
        }

        private void CRate1_Volume1AddEvent(string volume)
        {
            OnVolume1Add(volume);
        }

        /// <summary>
        /// Extension points for subclasses; the base versions do nothing when cRate1 reports an
        /// added volume.
        /// </summary>
        protected virtual void OnVolume1Add(string volume)
        {



        }
        protected virtual void OnVolume2Add(string volume)
        {



        }

        /// <summary>
        /// Prefix of every IDataMemory key used here; keys are this prefix, an event suffix and the
        /// symbol code or id.
        /// </summary>
        private string id = "CRatePanel";



        private void CRate1_LimitPx2ChangedEvent(decimal px)
        {
            OnLimitPx2Changed(px);


        }

        private void CRate1_LimitPx1ChangedEvent(decimal px)
        {
            OnLimitPx1Changed(px);
        }

        /// <summary>
        /// Saves the new limit price under a key built from the prefix and SymbolCode for the
        /// current user, so initDataMemory can restore it on the next Load; nothing is saved when
        /// IDataMemory is null.
        /// </summary>
        protected virtual void OnLimitPx1Changed(decimal px)
        {
            if (this.IDataMemory!=null)
            {
                this.IDataMemory.SetData(id + "_LimitPx1Changed_"+ this.CRateEntity.SymbolCode, px.ToString(), Quariro.Utils.Constants.LocalParams.LOCATION_PARAM, LocalEnv.UserInfo.UserName);
            }


        }
        /// <summary>
        /// Same as OnLimitPx1Changed but under the second limit price key.
        /// </summary>
        protected virtual void OnLimitPx2Changed(decimal px)
        {
            if (this.IDataMemory != null)
            {
                this.IDataMemory.SetData(id + "_LimitPx2Changed_"+ this.CRateEntity.SymbolCode, px.ToString(), Quariro.Utils.Constants.LocalParams.LOCATION_PARAM, LocalEnv.UserInfo.UserName);
            }


        }

        /// <summary>
        /// Saves the chosen second volume per symbol and user; initDataMemory reads the same key
        /// back into Volume2.
        /// </summary>
        protected virtual void OnVolume2Changed(string volume)
        {

            if (this.IDataMemory != null)
            {
                this.IDataMemory.SetData(id + "_OnVolume2Changed_"+ this.CRateEntity.SymbolCode, volume, Quariro.Utils.Constants.LocalParams.LOCATION_PARAM, LocalEnv.UserInfo.UserName);
            }

        }

        private void CRate1_Volume2ChangedEvent(string volume)
        {
            OnVolume2Changed( volume);
        }

        /// <summary>
        /// Saves the chosen first volume; the key suffix must match the one read in initDataMemory.
        /// </summary>
        protected virtual void OnVolume1Changed(string volume)
        {
            if (this.IDataMemory!=null)
            {
                this.IDataMemory.SetData(id + "_OnVolume1Changed_" + this.CRateEntity.SymbolCode, volume, Quariro.Utils.Constants.LocalParams.LOCATION_PARAM, LocalEnv.UserInfo.UserName);
            }

        }

        private void CRate1_Volume1ChangedEvent(string volume)
        {
            OnVolume1Changed( volume);
        }

        /// <summary>
        /// The base version only logs the click; subclasses override it to act on a limit-rate
        /// click.
        /// </summary>
        protected virtual void OnLimitRateClick(Side side,decimal bid, decimal bidBps, decimal ask, decimal askBps, string volume)
        {
            LogHelper.Info($"side:{side},bid:{bid},bidBps:{bidBps},ask:{ask},askBps:{askBps},volume:{volume}" );

            
        }

        private void CRate1_LimitRateClickEvent(Side side,decimal bid, decimal bidBps, decimal ask, decimal askBps, string volume)
        {
            OnLimitRateClick(side, bid, bidBps, ask, askBps, volume);
        }

        /// <summary>
        /// Picks the limit color by comparing the main color name case-insensitively with the two
        /// enum names; any other name keeps the Engaging color. The color goes to the first button
        /// of the position action editor and to cRate1, which is then repainted.
        /// </summary>
        private void ThemeAndMainColor_MainColorChanged(object sender, Frame.Utils.StyleEventArgs e)
        {
            var mainColor = Frame.Utils.ThemeAndMainColor.MainColor;
            var color = Quariro.Utils.Constants.PublicConsts.EngagingBaseColor;
            if (mainColor.ToLower() == Common.Enum.MainColorEnum.ENGAGING.ToString().ToLower())
            {
                color = Quariro.Utils.Constants.PublicConsts.EngagingBaseColor;
            }
            if (mainColor.ToLower() == Common.Enum.MainColorEnum.BLUSHFUL.ToString().ToLower())
            {
                color = Quariro.Utils.Constants.PublicConsts.BlushfulBaseColor;
            }
            this.ritePositionAction.Buttons[0].Appearance.BackColor =color;
            cRate1.LimitBackColor = color;
            this.cRate1.Invalidate();
        }

        /// <summary>
        /// Applies the named theme to the shared CStyle and repaints the quote widget.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, Frame.Utils.StyleEventArgs e)
        {
            var themeName = Frame.Utils.ThemeAndMainColor.Theme;
            CStyle.ChangedStyle(themeName);
            cRate1.Invalidate();
            LogHelper.Debug(themeName);

        }

        private void CRate1_CRateEvent(Side side, decimal price)
        {
        }

        /// <summary>
        /// Fires whenever the position menu item's check changes, by click or in code, and saves
        /// the new state for this symbol.
        /// </summary>
        private void TsmiShowLimitOrderPosition_CheckedChanged(object sender, EventArgs e)
        {
            setDataMemery();
        }

        /// <summary>
        /// The base version only asks for confirmation; subclasses receive the order ids that
        /// calLimitOrderVolume gathered for the clicked crossing level.
        /// </summary>
        protected virtual void OnOrderClick(List<string> orderIds)
        {
            var ssd = MessageBox.Show(this, "确定取消吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

        }



        private void CRate1_OrderClickEvent(CCrossingOder cCrossingOder)
        {
            // ToList makes a separate list, so the handler's ids do not change if OrderIds is
            // later cleared and refilled.
            var ids = cCrossingOder.OrderIds.ToList();
            OnOrderClick(ids);
        }

        /// <summary>
        /// The base version logs the clicked side, bid, ask and volume; override it to place an
        /// order.
        /// </summary>
        protected virtual void OnRateClick(Side side, decimal bid, decimal ask, string volume)
        {
            LogHelper.Info($"side:{side},bid:{bid},ask:{ask},volume:{volume}");
        }

        private void cRate1_RateClickEvent(Side side, decimal bid, decimal ask, string volume)
        {
            OnRateClick(side, bid, ask, volume);
        }



        private void setColumnVisible(bool status)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action<bool>(setColumnVisible), status);
            else
            {
                this.colPostionAction.Visible = status;
            }
        }

        /// <summary>
        /// Order matters: cRate1 needs the entity before Init, limit volumes must be computed
        /// before the first paint, saved limit prices and volumes then override the designer
        /// defaults, and bindPostion sizes the panel last.
        /// </summary>
        private void BRatePanel_Load(object sender, EventArgs e)
        {
            this.cRate1.CRateEntity = this.CRateEntity;
            this.cRate1.Init();
            calLimitOrderVolume();
            initDataMemory();
            this.cRate1.Invalidate();
            bindPostion();

        }

        /// <summary>
        /// Restores the limit prices and volumes saved by the On... handlers; IDataMemory is used
        /// here without a null check, so it must be set before Load.
        /// </summary>
        private void initDataMemory()
        {
            //初始化LimitPx
            var limitPx1 = this.IDataMemory.GetData(id + "_LimitPx1Changed_"+ this.CRateEntity.SymbolCode, Quariro.Utils.Constants.LocalParams.LOCATION_PARAM, LocalEnv.UserInfo.UserName);
            // An absent or unparsable saved value falls back to 10 for the first limit price and
            // -10 for the second.
            if (!decimal.TryParse(limitPx1, out var limitPxTemp))
            {
                limitPxTemp = 10;
            }
            this.LimitPx1 = limitPxTemp;
            var limitPx2 = this.IDataMemory.GetData(id + "_LimitPx2Changed_"+ this.CRateEntity.SymbolCode, Quariro.Utils.Constants.LocalParams.LOCATION_PARAM, LocalEnv.UserInfo.UserName);
            if (!decimal.TryParse(limitPx2, out limitPxTemp))
            {
                limitPxTemp = -10;
            }
            this.LimitPx2 = limitPxTemp;

            //初始化Volume
            var vilume1 = this.IDataMemory.GetData(id + "_OnVolume1Changed_"+ this.CRateEntity.SymbolCode, Quariro.Utils.Constants.LocalParams.LOCATION_PARAM, LocalEnv.UserInfo.UserName);

            var vilume2 = this.IDataMemory.GetData(id + "_OnVolume2Changed_"+ this.CRateEntity.SymbolCode, Quariro.Utils.Constants.LocalParams.LOCATION_PARAM, LocalEnv.UserInfo.UserName);

            // Saved volumes are assigned as read, with no parsing or default.
            this.Volume1 = vilume1;
            this.Volume2 = vilume2;

        }

        /// <summary>
        /// Shows or hides the position label and grid from the menu check state and resizes the
        /// panel to match: hidden gives the quote height plus 2, shown adds the label and grid
        /// heights plus 4. Calls from another thread are passed to the UI thread through Invoke.
        /// </summary>
        private void bindPostion()
        {
            if (this.InvokeRequired)
            {
                Galvefen.Foundation.Utils.Simple d = bindPostion;
                this.Invoke(d);

            }
            else
            {
                this.gcLoP.Visible = this.lcPosition.Visible = this.tsmiShowLimitOrderPosition.Checked;
                if (!this.tsmiShowLimitOrderPosition.Checked)
                {
                    this.Height = this.cRate1.Height + 2;
                }
                else
                {
                    this.Height = this.cRate1.Height + this.lcPosition.Height + this.gcLoP.Height + 4;
                }
                refreshPosition();
            }
        }

        /// <summary>
        /// Collapses the positions into at most one buy row and one sell row, each priced at the
        /// volume weighted average. Buy rows of 1,000 at 1.10 and 3,000 at 1.30 give d = 1,100 +
        /// 3,900 = 5,000 and num = 4,000, so AvgPx is 1.25 with postionAvgDps decimals and Amount
        /// is 4,000.
        /// </summary>
        private List<CPostion> sumPosition()
        {
            List<CPostion> list = new List<CPostion>();
            if (this.CRateEntity.Postions != null)
            {
                var buyPostions = this.CRateEntity.Postions.Where(cPostion =>
                {
                    if (cPostion.Side1 == FieldsEnum.Side.BUY) return true;
                    else return false;
                }).ToList();

                var shellPostions = this.CRateEntity.Postions.Where(cPostion =>
                {
                    if (cPostion.Side1 == FieldsEnum.Side.SELL) return true;
                    else return false;
                }).ToList();

                if (buyPostions.Count > 0)
                {
                    // d adds up amount times price and num the total amount; a row whose Amount or
                    // AvgPx does not parse is skipped whole.
                    decimal d = 0;
                    decimal num = 0;
                    foreach (var item in buyPostions)
                    {
                        // Amount is stored with N0 grouping, and decimal.TryParse with its default
                        // number style accepts the current culture's group separators, so those
                        // strings parse back.
                        if (decimal.TryParse(item.Amount, out decimal Amount) && decimal.TryParse(item.AvgPx, out decimal AvgPx))
                        {

                            d = d + (Amount * AvgPx);
                            num = num + Amount;
                        }

                    }
                    // The positive total check avoids dividing by zero when every row failed to
                    // parse or the amounts add up to zero or less.
                    if (num > 0)
                    {
                        // Side, NewPrice, YmSymbolRt and Symbol are taken from the first buy row;
                        // AvgPx2 keeps the unrounded average next to the formatted text.
                        list.Add(new CPostion { AvgPx = (d / num).ToString($"N{this.postionAvgDps}"), AvgPx2 = d / num, Amount = string.Format("{0:N0}", num), Side = buyPostions[0].Side, Side1 = buyPostions[0].Side1, NewPrice = buyPostions[0].NewPrice, YmSymbolRt = buyPostions[0].YmSymbolRt, Symbol = buyPostions[0].Symbol });
                    }
                }

                if (shellPostions.Count > 0)
                {
                    decimal d = 0;
                    decimal num = 0;
                    foreach (var item in shellPostions)
                    {
                        if (decimal.TryParse(item.Amount, out decimal Amount) && decimal.TryParse(item.AvgPx, out decimal AvgPx))
                        {

                            d = d + (Amount * AvgPx);
                            num = num + Amount;
                        }

                    }
                    if (num > 0)
                    {
                        list.Add(new CPostion { AvgPx = (d / num).ToString($"N{this.postionAvgDps}"), AvgPx2 = d / num, Amount = string.Format("{0:N0}", num), Side = shellPostions[0].Side, Side1 = shellPostions[0].Side1, NewPrice = shellPostions[0].NewPrice, YmSymbolRt = shellPostions[0].YmSymbolRt, Symbol = shellPostions[0].Symbol });
                    }
                }
            }


            return list;
        }

        /// <summary>
        /// Decimal places used for every average price string built in this class.
        /// </summary>
        private int postionAvgDps = 2;

        /// <summary>
        /// Rebinds the grid to freshly summed positions when the position view is on, or clears it
        /// when off, then refreshes; calls from other threads go through Invoke. sumPosition builds
        /// a new list each time, so the grid never holds CRateEntity.Postions itself.
        /// </summary>
        private void refreshPosition()
        {
            if (this.InvokeRequired)
            {
                Galvefen.Foundation.Utils.Simple d = refreshPosition;
                this.Invoke(d);

            }
            else
            {
                if (this.tsmiShowLimitOrderPosition.Checked)
                {
                    this.gcLoP.DataSource = sumPosition();
                }
                else
                {
                    this.gcLoP.DataSource = null;
                }
                gcLoP.RefreshDataSource();
            }
        }

        /// <summary>
        /// Opens a larger copy of this panel in its own form: a new panel is fetched from
        /// SpringHelper by name, given this panel's entity and Ric, sized with init and shown owned
        /// by this control.
        /// </summary>
        private void tsmiMax_Click(object sender, EventArgs e)
        {
            var cRatePanel = Brivalin.Common.Core.SpringHelper.GetObject<CRatePanel>("CRatePanel");
            cRatePanel.Margin = new Padding(0, 3, 3, 3);
            cRatePanel.CRateEntity = this.CRateEntity;
            cRatePanel.Ric = this.Ric;
            cRatePanel.init();
            var frm = new CRatePanelForm();
            frm.CRatePanel = cRatePanel;
            frm.Show(this);
        }

        /// <summary>
        /// Keeps the menu check in step with the flag and turns the default volume display in
        /// cRate1 on or off.
        /// </summary>
        public void OneClick(bool flag)
        {
            tsmiOneClick.Checked = flag;
            this.IsShowDefaultVolume = flag;
            this.cRate1.Invalidate();

        }

        /// <summary>
        /// When on, shows MaxDepth - 1 extra depth rows, or none if MaxDepth is below 1; when off,
        /// shows none. initRate then recomputes the heights.
        /// </summary>
        public void ShowMorePrice(bool flag)
        {
            if (flag)
            {
                var temp = this.MaxDepth;
                if (!(temp < 1))
                {
                    this.CCount = temp-1;
                }
                else
                {
                    this.CCount = 0;
                }
            }
            else
            {
                this.CCount = 0;
            }
            this.initRate();
            cRate1.Invalidate();
        }
        /// <summary>
        /// Setting the check raises CheckedChanged, which saves the state when it changes;
        /// bindPostion then rebinds and resizes the position area.
        /// </summary>
        public void ShowLimitOrderPosition(bool flag)
        {
            tsmiShowLimitOrderPosition.Checked = flag;
            bindPostion();
        }

        private void tsmiOpen_Click(object sender, EventArgs e)
        {

        }

        private void tsmiClose_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// CheckOnClick has already flipped Checked when Click runs, so the new state is what gets
        /// passed on.
        /// </summary>
        private void tsmiOneClick_Click(object sender, EventArgs e)
        {
            OneClick(tsmiOneClick.Checked);
        }

        private void tsmiShowLimitOrderPosition_Click(object sender, EventArgs e)
        {
            ShowLimitOrderPosition(tsmiShowLimitOrderPosition.Checked);
        }

        /// <summary>
        /// Buttons are told apart by their Tag text; a button with a null Tag matches neither
        /// branch.
        /// </summary>
        private void ribeAction_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if ((e.Button.Tag?.ToString() ?? "") == "1")
            {
                MessageBox.Show("update");

            }
            if ((e.Button.Tag?.ToString() ?? "") == "2")
            {
                MessageBox.Show("cancel");
            }


        }

        /// <summary>
        /// Only the button tagged "3" acts; it reads the focused summed row and builds a market
        /// order on the opposite side for that row's amount.
        /// </summary>
        private void ritePositionAction_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if ((e.Button.Tag?.ToString() ?? "") == "3")
            {
                //获取行
                var rowIndex = this.gvLimitOrders.GetDataSourceRowIndex(this.gvLimitOrders.FocusedRowHandle);

                var postions = this.gcLoP.DataSource as List<CPostion>;
                if (postions != null && rowIndex >= 0 && rowIndex < postions.Count)
                {
                    var cPostion = postions[rowIndex];
                    var orderSingle = new NewOrderSingle();
                    // A buy position is closed with a sell and a sell position with a buy; any
                    // other side leaves Side unset.
                    if (cPostion.Side1 == FieldsEnum.Side.BUY)
                    {
                        orderSingle.Side = FieldsEnum.Side.SELL;
                    }
                    else if (cPostion.Side1 == FieldsEnum.Side.SELL)
                    {
                        orderSingle.Side = FieldsEnum.Side.BUY;
                    }
                    orderSingle.Symbol = this.CRateEntity.SymbolId;
                    // The quantity is the display string from sumPosition, so it carries N0 group
                    // separators.
                    orderSingle.OrderQty = cPostion.Amount;
                    orderSingle.Account = LocalEnv.UserInfo.Account;
                    orderSingle.OrdType = FieldsEnum.OrdType.MARKET;
                    orderSingle.Market = FieldsEnum.Market.Crossing_Market;
                    orderSingle.CloseType = FieldsEnum.CloseType.Client_Order;
                    orderSingle.CloseBy = LocalEnv.UserInfo.UserName;
                }

            }
        }


        /// <summary>
        /// Paints the profit and loss text red when it parses as a positive number; other values
        /// keep the default color.
        /// </summary>
        private void gvLimitOrders_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {

            if (e.Column == this.colPostionPL)
            {
                var plValue = 0m;
                if (decimal.TryParse(e.CellValue?.ToString() ?? "", out plValue))
                {
                    if (plValue > 0) e.Appearance.ForeColor = Color.Red;
                }

            }

        }

        /// <summary>
        /// Merges an incoming quote into the held entity instead of replacing it, so positions,
        /// limit orders and other fields not copied here are kept. It does nothing once disposed or
        /// before the handle exists, and errors are only logged.
        /// </summary>
        public void OnCRateEntity(CRateEntity cRateEntity)
        {

            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    if (this.CRateEntity != null)
                    {
                        // Dps is taken only when positive, so a zero or negative Dps in the update
                        // keeps the previous precision.
                        if (cRateEntity.Dps > 0) this.CRateEntity.Dps = cRateEntity.Dps;

                        this.CRateEntity.TradeStatus = cRateEntity.TradeStatus;

                        // Direction indicators come from comparing with the held values before
                        // they are overwritten: a bid moving from 1.2000 to 1.2005 gives
                        // BIndicator "1". An unchanged bid or ask leaves its indicator as it was.
                        var bidY = cRateEntity.Bid - this.CRateEntity.Bid;
                        var askY = cRateEntity.Ask - this.CRateEntity.Ask;
                        if (bidY > 0)
                        {
                            this.CRateEntity.BIndicator = "1";
                        }
                        else if (bidY < 0)
                        {
                            this.CRateEntity.BIndicator = "-1";
                        }
                        if (askY > 0)
                        {
                            this.CRateEntity.AIndicator = "1";
                        }
                        else if (askY < 0)
                        {
                            this.CRateEntity.AIndicator = "-1";
                        }

                        this.CRateEntity.AskIsVaild = cRateEntity.AskIsVaild;
                        this.CRateEntity.BidIsVaild = cRateEntity.BidIsVaild;
                        this.CRateEntity.L = cRateEntity.L;
                        this.CRateEntity.H = cRateEntity.H;
                        // High and low are rounded half away from zero to the held Dps, which may
                        // just have been updated above.
                        if (this.CRateEntity.Dps > 0)
                        {
                            this.CRateEntity.H = decimal.Round(this.CRateEntity.H, this.CRateEntity.Dps, MidpointRounding.AwayFromZero);
                            this.CRateEntity.L = decimal.Round(this.CRateEntity.L, this.CRateEntity.Dps, MidpointRounding.AwayFromZero);
                        }

                        this.CRateEntity.Time = cRateEntity.Time;
                        this.CRateEntity.Lastests = cRateEntity.Lastests;


                        // Unlike bid and ask, an unchanged latest price resets its indicator to
                        // "0".
                        var lastestY = cRateEntity.Lastest - this.CRateEntity.Lastest;
                        if (lastestY > 0)
                        {
                            this.CRateEntity.LIndicator = "1";
                        }
                        else if (lastestY < 0)
                        {
                            this.CRateEntity.LIndicator = "-1";
                        }
                        else
                        {
                            this.CRateEntity.LIndicator = "0";
                        }
                        this.CRateEntity.Lastest = cRateEntity.Lastest;
                        this.CRateEntity.LastClose = cRateEntity.LastClose;
                        this.CRateEntity.Bid = cRateEntity.Bid;
                        this.CRateEntity.Ask = cRateEntity.Ask;
                        this.CRateEntity.Psr = cRateEntity.Psr;
                        this.CRateEntity.Open = cRateEntity.Open;
                        // Change is measured from the bid, not the latest price. LastClose 7.0000
                        // and Bid 7.0350 with Dps 4 give Chg 0.0350 and Chgp 0.0350 / 7.0000 * 100
                        // = 0.50; a LastClose of zero or below gives Chgp 0, avoiding a division
                        // by zero.
                        this.CRateEntity.Chg = cRateEntity.Bid - cRateEntity.LastClose;
                        if (this.CRateEntity.Dps > 0) this.CRateEntity.Chg = decimal.Round(this.CRateEntity.Chg, this.CRateEntity.Dps, MidpointRounding.AwayFromZero);
                        this.CRateEntity.Chgp = cRateEntity.LastClose > 0 ? decimal.Round((this.CRateEntity.Chg / cRateEntity.LastClose) * 100m, 2) : 0;
                        this.CRateEntity.CrossingOders = cRateEntity.CrossingOders;

                    }
                    else
                    {
                        // The first update is taken as it is and becomes the held entity.
                        this.CRateEntity = cRateEntity;
                    }
                    // Limit order volumes are recomputed because the update may have replaced
                    // CrossingOders with levels that carry no order totals yet.
                    cRate1.CRateEntity = this.CRateEntity;
                    calLimitOrderVolume();


                    this.cRate1.Invalidate();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

        }

        /// <summary>
        /// Stores the price and pushes it into every position row, then rebuilds the grid; the
        /// price is stored even when the control is disposed or has no handle.
        /// </summary>
        public void OnNewPrice(NewPrice newPrice)
        {

            try
            {
                this.newPrice = newPrice;
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    foreach (var item in this.CRateEntity.Postions)
                    {
                        item.NewPrice = newPrice;
                    }
                    refreshPosition();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

        }

        /// <summary>
        /// Storage for per-user panel settings; when null, the save handlers skip saving, but
        /// initDataMemory still needs it on Load.
        /// </summary>
        public IDataMemory IDataMemory { get; set; }

        /// <summary>
        /// 指定内存读取id
        /// </summary>
        private void getDataMemery()
        {
            if (this.InvokeRequired)
            {
                Galvefen.Foundation.Utils.Simple d = getDataMemery;
                this.Invoke(d);

            }
            else
            {
                try
                {
                    if (this.IDataMemory!=null)
                    {
                        var isShowPosition = this.IDataMemory.GetData(id + "_PositionAndLimitOrder_"+ this.CRateEntity.SymbolId, "", LocalEnv.UserInfo.UserName);
                        bool isShowPositionBool = false;
                        bool.TryParse(isShowPosition, out isShowPositionBool);
                        this.tsmiShowLimitOrderPosition.Checked = isShowPositionBool;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
            }
        }

        /// <summary>
        /// Saves the position menu state as the bool text under a key built from SymbolId with an
        /// empty location argument, unlike the other keys, which use SymbolCode and the location
        /// parameter; errors are logged, not thrown.
        /// </summary>
        private void setDataMemery()
        {
            if (this.InvokeRequired)
            {
                Galvefen.Foundation.Utils.Simple d = setDataMemery;
                this.Invoke(d);

            }
            else
            {
                try
                {
                    if (this.IDataMemory != null)
                    {
                        this.IDataMemory.SetData(id + "_PositionAndLimitOrder_" + this.CRateEntity.SymbolId, this.tsmiShowLimitOrderPosition.Checked.ToString() ?? "", "", LocalEnv.UserInfo.UserName);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
            }
        }


        /// <summary>
        /// Applies a limit order change to CRateEntity.LimitOders, then recomputes the
        /// crossing-level volumes and repaints; Add leaves the list as it is, so only the recompute
        /// runs.
        /// </summary>
        public void OnLimitOrder(ExecutionReport ymOrders, OptAction optAction)
        {

            switch (optAction)
            {
                case OptAction.Add:
                    break;
                case OptAction.Update:
                    // Every order with a matching id takes the report's price as its new limit
                    // price.
                    foreach (var cLoP in this.CRateEntity.LimitOders)
                    {
                        if (cLoP.OrderID == ymOrders.OrderID)
                        {
                            cLoP.LimitPx = ymOrders.Price;
                        }
                    }
                    break;
                case OptAction.Remove:
                    // When more than one order matches, the last one found is removed; removal
                    // waits until the loop ends because changing a list while enumerating it
                    // throws.
                    CLimitOder cLimitOder = null;
                    foreach (var cLoP in this.CRateEntity.LimitOders)
                    {
                        if (cLoP.OrderID == ymOrders.OrderID)
                        {
                            cLimitOder = cLoP;
                        }
                    }
                    if (cLimitOder != null)
                    {
                        this.CRateEntity.LimitOders.Remove(cLimitOder);
                    }
                    break;
                default:

                    break;
            }
            calLimitOrderVolume();
            this.cRate1.Invalidate();
        }

        /// <summary>
        /// For each crossing level, totals the resting limit orders on the opposite side at exactly
        /// that price and records their ids. A buy level at 6.5 with sell limit orders of "1000"
        /// and "2000" at "6.5" gets Order 3000 and both ids. OrderIds is cleared first, so repeated
        /// calls add no duplicate ids.
        /// </summary>
        private void calLimitOrderVolume()
        {

            if (this.CRateEntity.CrossingOders != null)
            {
                foreach (var bCO in this.CRateEntity.CrossingOders.BuyCrossingOders)
                {
                    var limitOrders = this.CRateEntity.LimitOders.Where(limitOrder =>
                    {
                        // A LimitPx that fails to parse becomes 0, so that order can only match a
                        // level priced 0; an amount that fails to parse adds 0.
                        decimal.TryParse(limitOrder.LimitPx, out decimal temppx);
                        if (temppx == bCO.Px && FieldsEnum.Side.SELL == limitOrder.Side1)
                        {
                            return true;
                        }
                        return false;
                    }).ToList();

                    if (limitOrders != null && limitOrders.Count > 0)
                    {
                        bCO.Order = limitOrders.Sum(e =>
                        {
                            decimal.TryParse(e.Amount, out decimal sum);
                            return sum;
                        });
                        bCO.OrderIds.Clear();
                        foreach (var item in limitOrders)
                        {
                            bCO.OrderIds.Add(item.OrderID);
                        }

                    }
                    else
                    {
                        bCO.Order = 0;
                        bCO.OrderIds.Clear();
                    }
                }

                // Sell levels take buy limit orders, the mirror of the loop above.
                foreach (var bCO in this.CRateEntity.CrossingOders.SellCrossingOders)
                {
                    var limitOrders = this.CRateEntity.LimitOders.Where(limitOrder =>
                    {
                        decimal.TryParse(limitOrder.LimitPx, out decimal temppx);
                        if (temppx == bCO.Px && FieldsEnum.Side.BUY == limitOrder.Side1)
                        {
                            return true;
                        }
                        return false;
                    }).ToList();

                    if (limitOrders != null && limitOrders.Count > 0)
                    {
                        bCO.Order = limitOrders.Sum(e =>
                        {
                            decimal.TryParse(e.Amount, out decimal sum);
                            return sum;
                        });
                        bCO.OrderIds.Clear();
                        foreach (var item in limitOrders)
                        {
                            bCO.OrderIds.Add(item.OrderID);
                        }
                    }
                    else
                    {
                        bCO.Order = 0;
                        bCO.OrderIds.Clear();
                    }
                }
            }

        }

        /// <summary>
        /// Applies a position update only for this symbol on the crossing market. Add appends
        /// separate buy and sell rows for positive long and short sides; Update edits the rows of
        /// the same folder, adds missing ones and drops sides now at zero; Remove clears every row
        /// whatever the folder. The grid is rebuilt afterwards.
        /// </summary>
        public void OnPosition(YmPosition ymPosition, OptAction optAction)
        {
            if (this.CRateEntity.SymbolId == ymPosition.SymbolId && ymPosition.Market == FieldsEnum.Market.Crossing_Market.ToString())
            {
                switch (optAction)
                {
                    case OptAction.Add:

                        // New rows get a price snapshot taken from the entity's current bid and
                        // ask, which also replaces the stored newPrice.
                        newPrice = new NewPrice
                        {
                            BidIsVaild = CRateEntity.BidIsVaild,
                            AskIsVaild = CRateEntity.AskIsVaild,

                            Bid = CRateEntity.Bid,
                            Ask = CRateEntity.Ask
                        };
                        if (ymPosition.LongPosition > 0)
                        {
                            CRateEntity.Postions.Add(new CPostion
                            {
                                AvgPx = ymPosition.LongHoldPrice.ToString($"N{this.postionAvgDps}"),
                                Amount = string.Format("{0:N0}", ymPosition.LongPosition),
                                Side = "买入",
                                Side1 = FieldsEnum.Side.BUY,
                                NewPrice = newPrice,

                                YmSymbolRt = CRateEntity.YmSymbolRt,
                                Symbol = ymPosition.SymbolId,
                                Folder = ymPosition.FolderShortname
                            });
                        }
                        if (ymPosition.ShortPosition > 0)
                        {
                            CRateEntity.Postions.Add(new CPostion
                            {
                                AvgPx = ymPosition.ShortHoldPrice.ToString($"N{this.postionAvgDps}"),
                                Amount = string.Format("{0:N0}", ymPosition.ShortPosition),
                                Side = "卖出",
                                Side1 = FieldsEnum.Side.SELL,
                                NewPrice = newPrice,
                                YmSymbolRt = CRateEntity.YmSymbolRt,
                                Symbol = ymPosition.SymbolId,
                                Folder = ymPosition.FolderShortname
                            });
                        }
                        break;
                    case OptAction.Update:
                        // temps collects the rows to delete so that removal happens after both
                        // sides are handled.
                        var temps = new List<CPostion>();
                        var buyPostions = this.CRateEntity.Postions.Where(cPostion =>
                        {
                            if (cPostion.Side1 == FieldsEnum.Side.BUY && cPostion.Folder==ymPosition.FolderShortname) return true;
                            else return false;
                        }).ToList();

                        var shellPostions = this.CRateEntity.Postions.Where(cPostion =>
                        {
                            if (cPostion.Side1 == FieldsEnum.Side.SELL && cPostion.Folder == ymPosition.FolderShortname) return true;
                            else return false;
                        }).ToList();

                        // A positive long quantity updates every buy row of this folder, or adds
                        // one if none exists; otherwise those buy rows are marked for removal.
                        // Rows added during Update use the last stored newPrice rather than a new
                        // snapshot.
                        if (ymPosition.LongPosition > 0)
                        {
                            if (buyPostions.Count > 0)
                            {
                                foreach (var buyPosition in buyPostions)
                                {
                                    buyPosition.AvgPx = ymPosition.LongHoldPrice.ToString($"N{this.postionAvgDps}");
                                    buyPosition.Amount = string.Format("{0:N0}", ymPosition.LongPosition);
                                }
                            }
                            else
                            {
                                CRateEntity.Postions.Add(new CPostion
                                {
                                    AvgPx = ymPosition.LongHoldPrice.ToString($"N{this.postionAvgDps}"),
                                    Amount = string.Format("{0:N0}", ymPosition.LongPosition),
                                    Side = "买入",
                                    Side1 = FieldsEnum.Side.BUY,
                                    NewPrice = newPrice,
                                    YmSymbolRt = CRateEntity.YmSymbolRt,
                                    Symbol = ymPosition.SymbolId,
                                    Folder = ymPosition.FolderShortname
                                });
                            }
                        }
                        else
                        {
                            temps.AddRange(buyPostions);
                        }
                        // The short side follows the same rule with sell rows.
                        if (ymPosition.ShortPosition > 0)
                        {
                            if (shellPostions.Count > 0)
                            {
                                foreach (var shellPosition in shellPostions)
                                {
                                    shellPosition.AvgPx = ymPosition.ShortHoldPrice.ToString($"N{this.postionAvgDps}");
                                    shellPosition.Amount = string.Format("{0:N0}", ymPosition.ShortPosition);
                                }
                            }
                            else
                            {
                                CRateEntity.Postions.Add(new CPostion
                                {
                                    AvgPx = ymPosition.ShortHoldPrice.ToString($"N{this.postionAvgDps}"),
                                    Amount = string.Format("{0:N0}", ymPosition.ShortPosition),
                                    Side = "卖出",
                                    Side1 = FieldsEnum.Side.SELL,
                                    NewPrice = newPrice,
                                    YmSymbolRt = CRateEntity.YmSymbolRt,
                                    Symbol = ymPosition.SymbolId,
                                    Folder = ymPosition.FolderShortname
                                });
                            }
                        }
                        else
                        {
                            temps.AddRange(shellPostions);
                        }

                        foreach (var item in temps)
                        {
                            CRateEntity.Postions.Remove(item);
                        }

                        break;
                    case OptAction.Remove:
                        this.CRateEntity.Postions.Clear();
                        break;
                    default:
                        break;
                }
                refreshPosition();
            }
        }

    }
}
