/*
 * Draws a trading quote panel entirely in OnPaint and turns mouse input into quote events. MPaint
 * reads CRateEntity and CStyle and stacks several bands: a symbol header, a bid and ask price
 * area, an optional limit row, a latest-trades row, a depth table and a totals row. It stores
 * every hit rectangle it builds in fields and lists. The mouse handlers test the cursor against
 * those stored rectangles and save the hovered one in mouseLoalPos, so the highlight appears on
 * the next paint; left clicks raise rate, limit, order or depth-price events unless a volume
 * editor holds a format error. The volume combo boxes accept K, M or G text, keep upper-case lists
 * without duplicates, and report additions and changes only after Init, while MPaint2, MPaint3 and
 * SplitRate give alternative layouts and a three-part price split over the same state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.Common;
using Brivalin.Common.DataMemory;
using Brivalin.Quariro.Utils.Public.Objects;
using Galvefen.Foundation.Utils;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text.RegularExpressions;

namespace Brivalin.UI.CRateControl
{
    /// <summary>
    /// Quote panel that draws every region by hand in OnPaint and hosts a few editors on top of it.
    /// All hit rectangles used for hover and click are rebuilt during painting, so mouse handling
    /// only reflects the layout of the most recent paint.
    /// </summary>
    public class CRate : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the format error for the first volume box. While it or the second provider has an
        /// error, every left click on the panel is ignored (see hasErrors).
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        /// <summary>
        /// Holds the format error of the limit volume editor cbeVolumn2. hasErrors checks it
        /// together with dxErrorProvider1, so a bad limit volume also blocks the market bid and ask
        /// clicks, which use Volume1 instead.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider2;
        /// <summary>
        /// 图纸局部坐标（用来处理鼠标移动的局部坐标）
        /// </summary>
        RectangleF mouseLoalPos = new RectangleF();
        /// <summary>
        /// 买1位置
        /// </summary>
        RectangleF baF1 = new RectangleF();
        /// <summary>
        ///卖1位置
        /// </summary>
        RectangleF baF2 = new RectangleF();

        /// <summary>
        /// Hit area of the small "-" badge drawn on the hovered depth row. A click inside it raises
        /// OrderClickEvent with cellCrossingOrder.
        /// </summary>
        RectangleF cell = new RectangleF();

        /// <summary>
        /// Left and right cells of the limit row. They stay empty until a paint with IsShowLimit
        /// set has run, so clicks cannot land on them before that.
        /// </summary>
        RectangleF limitiF1 = new RectangleF();
        /// <summary>
        /// Right limit cell, a click in which raises LimitRateClickEvent with Side.Buy, while
        /// limitiF1 gives Side.Sell. MPaint resets both to empty rectangles whenever IsShowLimit is
        /// off, so a hidden row stops catching hover and clicks.
        /// </summary>
        RectangleF limitiF5 = new RectangleF();
        /// <summary>
        /// Order behind the "-" badge. Each paint resets it to null and sets it only when a depth
        /// row matches the hovered rectangle.
        /// </summary>
        CCrossingOder cellCrossingOrder = null;
        /// <summary>
        /// 报价实体
        /// </summary>
        public CRateEntity CRateEntity { get; set; }
        /// <summary>
        /// Raised by the market bid and ask cells with Volume1.
        /// </summary>
        public event RateDel RateClickEvent;//点击价格事件
        /// <summary>
        /// Raised by the limit cells with both limit prices and Volume2.
        /// </summary>
        public event RateDel2 LimitRateClickEvent;//点击指价价格事件
        /// <summary>
        /// Raised by a click on the "-" badge with cellCrossingOrder, which is null when the last
        /// paint drew no badge for a hovered row.
        /// </summary>
        public event OrderDel OrderClickEvent;//点击订单事件
        /// <summary>
        /// The volume events fire only after Init has set isinit. Before that, typed or loaded
        /// values are validated and stored without notifying anyone.
        /// </summary>
        public event VolumeChangedDel Volume1ChangedEvent;//交易量1变更参数
        /// <summary>
        /// Raised with the upper-cased limit volume after each valid edit of cbeVolumn2, and only
        /// once Init has set isinit.
        /// </summary>
        public event VolumeChangedDel Volume2ChangedEvent;//交易量2变更参数
        /// <summary>
        /// Raised only when a valid first volume is not yet in Volumes1, so each new distinct value
        /// is reported once; "5m" and later "5M" count as the same value.
        /// </summary>
        public event VolumeChangedDel Volume1AddEvent;//交易量1添加参数
        /// <summary>
        /// Counterpart of Volume1AddEvent for the limit volume list Volumes2, with the same isinit
        /// gate.
        /// </summary>
        public event VolumeChangedDel Volume2AddEvent;//交易量2添加参数
        /// <summary>
        /// Raised on every TextChanged of seBid with the value of LimitPx1. Unlike the volume
        /// events it has no isinit gate, so it can fire before Init.
        /// </summary>
        public event LimitPxChangedDel LimitPx1ChangedEvent;//指价价格1变更参数
        /// <summary>
        /// Raised on every TextChanged of seAsk with the value of LimitPx2, also without the isinit
        /// gate.
        /// </summary>
        public event LimitPxChangedDel LimitPx2ChangedEvent;//指价价格2变更参数
        /// <summary>
        /// 是否显示默认交易量
        /// </summary>
        public bool IsShowDefaultVolume { get; set; }
        /// <summary>
        /// 是否显示最新
        /// </summary>
        public bool IsShowLastest { get; set; }
        /// <summary>
        /// 深度
        /// </summary>
        public int MaxDepth { get; set; }
        /// <summary>
        /// 是否显示指价
        /// </summary>
        public bool IsShowLimit { get; set; }
        /// <summary>
        /// 指价卖价格
        /// </summary>
        public decimal LimitPx1 { get { return (decimal)seBid.EditValue; } set { seBid.EditValue = value; } }
        /// <summary>
        /// 指价买价格
        /// </summary>
        public decimal LimitPx2 { get { return (decimal)seAsk.EditValue; } set { seAsk.EditValue = value; } }
        /// <summary>
        /// Each caption pair is shown through DisplayCaption, falling back to CNCaption when
        /// DisplayCaption is null or empty.
        /// </summary>
        LanguageObject llo = new LanguageObject("L:", "日低:");
        /// <summary>
        /// Caption of the daily high. Like the low it is joined to the value with no separator
        /// through "{0}{1}", so a caption "H:" and a high of 3 draw "H:3", and invalid ask data
        /// draws the caption followed by N/A.
        /// </summary>
        LanguageObject hlo = new LanguageObject("H:", "日高:");
        /// <summary>
        /// Title drawn in the second of the five title-row cells, above the left price half.
        /// </summary>
        LanguageObject bidlo = new LanguageObject("Bid", "现价卖");
        /// <summary>
        /// Title drawn in the fourth title-row cell, above the right price half, using atFont and
        /// atForeColor.
        /// </summary>
        LanguageObject asklo = new LanguageObject("Ask", "现价买");
        /// <summary>
        /// Caption drawn inside limitiF1, the limit cell whose click sends Side.Sell.
        /// </summary>
        LanguageObject bidLimitlo = new LanguageObject("Bid", "指价卖");
        /// <summary>
        /// Caption drawn inside limitiF5, the limit cell whose click sends Side.Buy.
        /// </summary>
        LanguageObject askLimitlo = new LanguageObject("Ask", "指价买");
        /// <summary>
        /// Label drawn in the leftmost cell of the latest-trades band, before the price slots.
        /// </summary>
        LanguageObject lastestlo = new LanguageObject("Lastest", "最新");
        /// <summary>
        /// Header caption of the volume column, drawn at the outer edge of each half of the depth
        /// table.
        /// </summary>
        LanguageObject volumnlo = new LanguageObject("Volumn", "可成交量");
        /// <summary>
        /// Header caption of the order-count column, drawn in the middle column of each half of the
        /// depth table.
        /// </summary>
        LanguageObject orderlo = new LanguageObject("Order", "订单");
        /// <summary>
        /// Price caption drawn in the first column of the right half of the depth header.
        /// </summary>
        LanguageObject buyPxlo = new LanguageObject("Buy Px", "买入价");
        /// <summary>
        /// Price caption drawn in the third column of the left half of the depth header.
        /// </summary>
        LanguageObject sellPxlo = new LanguageObject("Sell Px", "卖出价");
        /// <summary>
        /// Caption drawn twice in the totals row, in the middle cell of each half between the
        /// amount and the average price.
        /// </summary>
        LanguageObject totallo = new LanguageObject("Total", "汇总");
        /// <summary>
        /// Caption of the left side block in MPaint2 and of the left half of the depth header in
        /// MPaint3.
        /// </summary>
        LanguageObject sMlo = new LanguageObject("采购方报价", "采购方报价");
        /// <summary>
        /// Caption of the right side block in MPaint2 and of the right half of the depth header in
        /// MPaint3.
        /// </summary>
        LanguageObject bMlo = new LanguageObject("供货方报价", "供货方报价");
        /// <summary>
        /// Shown in place of a price or the daily low and high whenever the matching IsVaild flag
        /// is false.
        /// </summary>
        string na = "N/A";
        /// <summary>
        /// Replaces the change figures when the matching IsVaild flag is false, so the change line
        /// shrinks to its two leading spaces.
        /// </summary>
        string empty = "";
        /// <summary>
        /// 上涨
        /// </summary>
        string up = "▲";
        /// <summary>
        /// 下跌
        /// </summary>
        string down = "▼";
        /// <summary>
        /// Default volume editor. It is placed over the middle cell of the bid and ask header when
        /// IsShowDefaultVolume is set.
        /// </summary>
        ComboBoxEdit cbeVolumn = new ComboBoxEdit();
        /// <summary>
        /// Volume editor for limit orders, placed in the middle cell of the limit row.
        /// </summary>
        ComboBoxEdit cbeVolumn2 = new ComboBoxEdit();
        /// <summary>
        /// Spin editor placed over the second cell of the limit row. Its EditValue backs LimitPx1,
        /// read through a direct decimal cast, and each text change raises LimitPx1ChangedEvent.
        /// </summary>
        SpinEdit seBid = new SpinEdit();
        /// <summary>
        /// Spin editor placed over the fourth cell of the limit row. Its EditValue backs LimitPx2,
        /// and each text change raises LimitPx2ChangedEvent.
        /// </summary>
        SpinEdit seAsk = new SpinEdit();
        /// <summary>
        /// Rows of the depth table that have Order &gt; 0. MouseMove uses them for hover, and they
        /// are cleared and refilled on every paint.
        /// </summary>
        List<RectangleF> ordersRec = new List<RectangleF>();
        /// <summary>
        /// Clickable price cells of the depth table, each tagged with its side and price, rebuilt
        /// on every paint.
        /// </summary>
        List<CRateC> recPrice = new List<CRateC>();
        /// <summary>
        /// 指价背景色
        /// </summary>
        public Color LimitBackColor = Color.FromArgb(255, 128, 65);
        /// <summary>
        /// The message says only K, M or G suffixes are accepted, which matches pattern below.
        /// </summary>
        LanguageObject errorCaption = new LanguageObject("data format error", "格式错误,只支持KMG");
        /// <summary>
        /// One or more digits followed by exactly one of k, m or g in either case, such as "5M" or
        /// "100k". Decimals, spaces and bare numbers fail.
        /// </summary>
        string pattern = @"(^[0-9]{1,}[mMkKGg]$)";
        /// <summary>
        /// Accepted volume strings for the first editor, stored upper case. Entries present before
        /// Init are copied into the dropdown by Init.
        /// </summary>
        public List<string> Volumes1 = new List<string>();
        /// <summary>
        /// Accepted limit volumes, stored upper case and kept free of duplicates by the cbeVolumn2
        /// handler. Init copies the entries present at that time into the second dropdown.
        /// </summary>
        public List<string> Volumes2 = new List<string>();
        /// <summary>
        /// Gates the Volume*Add and Volume*Changed events so that loading values before Init does
        /// not notify listeners.
        /// </summary>
        bool isinit = false;
        public int GWidth = 293;
        /// <summary>
        /// Width in px of each side column in MPaint2. With CCount 1 and a control 293 px wide,
        /// each side takes 60 px, leaving 291 - 120 = 171 px for the centre header and prices.
        /// </summary>
        public int CWidth = 60;
        /// <summary>
        /// Number of quote columns on each side of the centre in the MPaint2 layout. When it is
        /// zero, that layout draws no side columns.
        /// </summary>
        public int CCount = 1;
        /// <summary>
        /// Prefix of the storage key used by getDataMemery and setDataMemery. For a SymbolId of 7
        /// the key is "CRate_DefaultAmount_7".
        /// </summary>
        string id = "CRate";
        /// <summary>
        /// Container that Dispose disposes when it is set. It is assigned only in
        /// InitializeComponent, which the constructor does not call, so while it is null Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The two error providers and the editor handlers are wired here. Size changes invalidate
        /// the panel because every rectangle is derived from the current size.
        /// </summary>
        public CRate()
        {
            // 设置窗体样式
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // Both providers must exist before the TextChanged handlers below are attached,
            // because each handler clears or sets errors on one of them.
            dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this);
            // The second provider is kept apart from the first so that clearing one editor's error
            // never removes the other's.
            dxErrorProvider2 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this);
            // Standard edit style lets the user type a volume instead of only picking a listed
            // one, which is why every text change is checked against the pattern.
            this.cbeVolumn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // With AutoHeight off, the height set by MPaint (the 25 px title-row cell minus 5,
            // i.e. 20 px) is kept instead of the editor choosing its own.
            this.cbeVolumn.Properties.AutoHeight = false;
            // Both volume editors take part in tab order.
            this.cbeVolumn.TabStop = true;
            // Validation runs on every text change, not only on list selection, so typed input is
            // checked keystroke by keystroke.
            this.cbeVolumn.TextChanged += new EventHandler(cbeVolumn_SelectedIndexChanged);
            // Same editable style and fixed height setup for the limit volume editor.
            this.cbeVolumn2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cbeVolumn2.Properties.AutoHeight = false;
            this.cbeVolumn2.TabStop = true;
            // The limit volume editor is also validated on every text change, not only on list
            // selection.
            this.cbeVolumn2.TextChanged += new EventHandler(cbeVolumn2_SelectedIndexChanged);
            // Each edit of the bid limit price is forwarded at once through LimitPx1ChangedEvent.
            seBid.TextChanged += new EventHandler(seBid_TextChanged);
            seAsk.TextChanged += new EventHandler(seAsk_TextChanged);
            // The mouse handlers all work from rectangles stored by the most recent paint, so they
            // must not run logic that depends on a layout that has not been painted yet.
            this.MouseLeave += new EventHandler(BRate_MouseLeave);
            this.MouseMove += new MouseEventHandler(BRate_MouseMove);
            this.MouseClick += new MouseEventHandler(BRate_MouseClick);
            // Invalidating on resize makes the next paint rebuild every rectangle for the new
            // size; ResizeRedraw, set above, also requests a repaint when the size changes.
            this.SizeChanged += new EventHandler(BRate_SizeChanged);
        }

        /// <summary>
        /// Forwards every text edit of the ask limit price, reading LimitPx2 through its decimal
        /// cast.
        /// </summary>
        private void seAsk_TextChanged(object sender, EventArgs e)
        {
            if (LimitPx2ChangedEvent != null)
                LimitPx2ChangedEvent(this.LimitPx2);
        }

        /// <summary>
        /// Forwards every text edit of the bid limit editor as LimitPx1, mirroring
        /// seAsk_TextChanged.
        /// </summary>
        private void seBid_TextChanged(object sender, EventArgs e)
        {
            if (LimitPx1ChangedEvent != null)
                LimitPx1ChangedEvent(this.LimitPx1);
        }

        /// <summary>
        /// Validates the first volume text. A valid value is upper-cased, added once to the list
        /// and dropdown, and written back. Invalid text leaves an error on the editor, which blocks
        /// clicks on the panel.
        /// </summary>
        private void cbeVolumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first, so a valid entry removes any error left by an earlier keystroke.
            dxErrorProvider1.ClearErrors();
            // The pattern is anchored at both ends, so only a full match counts. Empty text, "5",
            // "1.5M" and "5 M" all fail and leave an error on the editor.
            var match = Regex.Match(cbeVolumn.Text, pattern);
            if (match.Success)
            {
                // Upper-casing makes "100k" and "100K" the same entry in the list, the dropdown
                // and the events.
                var v = cbeVolumn.Text.ToUpper();
                // Keeps the list free of duplicates. "5m" and "5M" both store as "5M".
                if (!Volumes1.Contains(v))
                {
                    Volumes1.Add(v);
                    // The value goes into both the backing list and the dropdown, so it can be
                    // picked from the list later.
                    this.cbeVolumn.Properties.Items.Add(v);
                    // Before Init the new value is still stored, but no listener is told about it.
                    if (Volume1AddEvent != null && isinit)
                        Volume1AddEvent(v);
                }
                // Writing the upper-cased text back raises TextChanged again. The second pass
                // finds the value already listed, so it adds nothing and only repeats the changed
                // event.
                this.cbeVolumn.Text = v;
                // After Init this reports every valid edit, including repeats of an already listed
                // value.
                if (Volume1ChangedEvent != null && isinit)
                    Volume1ChangedEvent(v);
            }
            else
            {
                var msg = string.IsNullOrEmpty(errorCaption.DisplayCaption) ? errorCaption.CNCaption : errorCaption.DisplayCaption;
                // The error stays on the editor until a later text change passes the pattern.
                // Until then hasErrors is true and every left click on the panel is ignored.
                this.dxErrorProvider1.SetError(this.cbeVolumn, msg);
            }
        }
        /// <summary>
        /// True while either volume editor shows a format error. The click handler uses this to
        /// refuse orders with an invalid volume.
        /// </summary>
        bool hasErrors()
        {
            // Either provider alone is enough to block clicks. For example, an invalid limit
            // volume also stops the market bid and ask cells from raising RateClickEvent.
            return this.dxErrorProvider1.HasErrors || this.dxErrorProvider2.HasErrors;
        }
        /// <summary>
        /// Same rules as the first volume editor, applied to the limit volume with its own list,
        /// provider and events.
        /// </summary>
        private void cbeVolumn2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first, as for the first editor, so a corrected entry removes the earlier
            // error.
            dxErrorProvider2.ClearErrors();
            var match = Regex.Match(cbeVolumn2.Text, pattern);
            if (match.Success)
            {
                var v = cbeVolumn2.Text.ToUpper();
                // Duplicates are detected after upper-casing, so "5m" and "5M" store once as "5M".
                if (!Volumes2.Contains(v))
                {
                    Volumes2.Add(v);
                    this.cbeVolumn2.Properties.Items.Add(v);
                    if (Volume2AddEvent != null && isinit)
                        Volume2AddEvent(v);
                }
                // Writing the upper-cased text back raises TextChanged again; the second pass
                // finds the value listed and only repeats the changed event.
                this.cbeVolumn2.Text = v;
                if (Volume2ChangedEvent != null && isinit)
                    Volume2ChangedEvent(v);
            }
            else
            {
                var msg = string.IsNullOrEmpty(errorCaption.DisplayCaption) ? errorCaption.CNCaption : errorCaption.DisplayCaption;
                // An error on the limit volume editor blocks the same clicks as an error on the
                // first editor, because hasErrors checks both providers.
                this.dxErrorProvider2.SetError(this.cbeVolumn2, msg);
            }
        }
        /// <summary>
        /// Reads the raw editor text. Setting null or empty selects the first dropdown item, so the
        /// dropdown must already contain at least one item.
        /// </summary>
        public string Volume1
        {
            get
            {
                // Returns the text exactly as shown, which can be lower case or invalid while an
                // error is displayed. The click handler reads it only after hasErrors has returned
                // false.
                return cbeVolumn.Text;
            }
            set
            {
                // Setting non-empty text raises TextChanged, so the value is validated,
                // upper-cased and, if new, added to Volumes1 exactly as typed input would be.
                if (!string.IsNullOrEmpty(value))
                    cbeVolumn.Text = value;
                else
                    cbeVolumn.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Same contract as Volume1 for the limit volume editor; its text is the volume sent with
        /// every limit click.
        /// </summary>
        public string Volume2
        {
            get
            {
                return cbeVolumn2.Text;
            }
            set
            {
                // Non-empty values run through the cbeVolumn2 validation; empty or null selects
                // the first dropdown item.
                if (!string.IsNullOrEmpty(value))
                    cbeVolumn2.Text = value;
                else
                    cbeVolumn2.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Copies the preset volumes into both dropdowns and enables the volume events. Calling it
        /// twice adds the items twice, because the dropdown is not checked for duplicates here.
        /// </summary>
        public void Init()
        {
            // Entries are copied as stored. Values added by the handler are already upper case,
            // but strings put straight into the public list keep whatever case they were given.
            foreach (var item in Volumes1)
            {
                this.cbeVolumn.Properties.Items.Add(item);
            }
            // The second dropdown gets the entries of Volumes2 in list order.
            foreach (var item in Volumes2)
            {
                this.cbeVolumn2.Properties.Items.Add(item);
            }
            // Set only after both copies are done and never reset, so from here on every new or
            // changed valid volume raises its Add or Changed event.
            isinit = true;
        }

        /// <summary>
        /// Both market prices go out on every market click; only the side differs between the bid
        /// and ask cells.
        /// </summary>
        private void onRateClick(Side side, decimal bid, decimal ask, string volume)
        {
            if (RateClickEvent != null)
                RateClickEvent(side, bid, ask, volume);
        }
        /// <summary>
        /// At the call sites, bidBps and askBps receive LimitPx1 and LimitPx2, while bid and ask
        /// receive the entity's market prices.
        /// </summary>
        private void onLimitRateClickEvent(Side side, decimal bid, decimal bidBps, decimal ask, decimal askBps, string volume)
        {
            if (LimitRateClickEvent != null)
                LimitRateClickEvent(side, bid, bidBps, ask, askBps, volume);
        }
        /// <summary>
        /// Forwards the order unchanged, including null when no badge was drawn during the last
        /// paint.
        /// </summary>
        private void onOrderClick(CCrossingOder cCrossingOder)
        {
            if (OrderClickEvent != null)
                OrderClickEvent(cCrossingOder);
        }

        /// <summary>
        /// Raised with side and price when a price cell in the depth table is clicked.
        /// </summary>
        public event CRateDel CRateEvent;

        void BRate_SizeChanged(object sender, EventArgs e)
        {
            // The next paint rebuilds the header, bands, hit rectangles and editor positions for
            // the new size.
            this.Invalidate();
        }

        /// <summary>
        /// Left clicks are tested in this order: limit sell, limit buy, market bid, market ask,
        /// order badge, then depth prices. The first match wins, and only the first depth price
        /// cell containing the point is reported.
        /// </summary>
        void BRate_MouseClick(object sender, MouseEventArgs e)
        {
            // Any volume format error suppresses every click action.
            if (hasErrors())
                return;
            // Only the left button acts; right and middle clicks raise no event.
            if (e.Button == MouseButtons.Left)
            {
                Point mouse = e.Location;
                // The limit cells are tested first. While the row is hidden they are empty
                // rectangles, whose Contains is always false.
                if (limitiF1.Contains(mouse))
                {
                    // The limit cells pass the current bid and ask together with both limit prices
                    // and the limit volume, and differ only in Side.
                    onLimitRateClickEvent(Side.Sell, this.CRateEntity.Bid, this.LimitPx1, this.CRateEntity.Ask, this.LimitPx2, this.Volume2);
                }
                else if (limitiF5.Contains(mouse))
                {
                    // The buy limit click sends the same prices and volume as the sell one; only
                    // the side differs.
                    onLimitRateClickEvent(Side.Buy, this.CRateEntity.Bid, this.LimitPx1, this.CRateEntity.Ask, this.LimitPx2, this.Volume2);
                }
                else if (baF1.Contains(mouse))
                {
                    // Prices are read from CRateEntity at click time, so the event carries the
                    // entity's current values rather than the values captured when the panel was
                    // painted.
                    onRateClick(Side.Sell, this.CRateEntity.Bid, this.CRateEntity.Ask, this.Volume1);
                }
                else if (baF2.Contains(mouse))
                {
                    // The market ask cell sends Side.Buy with the same bid, ask and Volume1 as the
                    // bid cell.
                    onRateClick(Side.Buy, this.CRateEntity.Bid, this.CRateEntity.Ask, this.Volume1);
                }
                else if (cell.Contains(mouse))
                {
                    // Can pass null when no row is hovered during the last paint, because
                    // cellCrossingOrder is reset at the start of each paint.
                    onOrderClick(cellCrossingOrder);
                }
                else
                {
                    // recPrice holds sell cells before buy cells, in the order they were painted,
                    // and the loop stops at the first cell containing the point.
                    foreach (var item in recPrice)
                    {
                        if (item.Rec.Contains(mouse))
                        {
                            // Only the side and price of the clicked depth cell are sent; no
                            // volume goes with it.
                            if (CRateEvent != null)
                                CRateEvent(item.Side, item.Price);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Clearing the hover rectangle removes every silver highlight on the next paint.
        /// </summary>
        void BRate_MouseLeave(object sender, EventArgs e)
        {
            // An empty rectangle never equals a rebuilt hit rectangle that has a size, so the next
            // paint draws every region without silver.
            mouseLoalPos = new RectangleF();
            this.Invalidate();
        }

        /// <summary>
        /// Tracks which active rectangle is under the mouse, using the same priority order as the
        /// click handler. It repaints only when that rectangle changes, or whenever the mouse is
        /// over nothing.
        /// </summary>
        void BRate_MouseMove(object sender, MouseEventArgs e)
        {
            // rf stays empty unless one of the tested regions contains the point.
            RectangleF rf = new RectangleF();
            Point mouse = e.Location;
            // Limit cells, then market cells, are tested in the same order as the click handler,
            // so the highlighted region is the one a click would act on.
            if (limitiF1.Contains(mouse))
            {
                rf = limitiF1;
            }
            else if (limitiF5.Contains(mouse))
            {
                rf = limitiF5;
            }
            else if (baF1.Contains(mouse))
            {
                rf = baF1;
            }
            else if (baF2.Contains(mouse))
            {
                rf = baF2;
            }
            else
            {
                // Depth price cells are checked before whole order rows. A price cell inside a row
                // therefore takes the highlight instead of the row.
                bool isExist = false;
                // Depth price cells are tested in paint order: sell cells first, then buy cells.
                foreach (var item in recPrice)
                {
                    if (item.Rec.Contains(mouse))
                    {
                        isExist = true;
                        rf = item.Rec;
                        break;
                    }
                }
                if (!isExist)
                {
                    // A whole order row is matched only when no price cell contains the point.
                    // Hovering a row makes the next paint draw the "-" badge for it.
                    foreach (var item in ordersRec)
                    {
                        if (item.Contains(mouse))
                        {
                            isExist = true;
                            rf = item;
                            break;
                        }
                    }
                    if (!isExist)
                    {
                        // Over empty space the hover is cleared and a repaint is requested on
                        // every move event, even when nothing was highlighted before.
                        mouseLoalPos = new RectangleF();
                        this.Invalidate();
                        return;
                    }
                }
            }
            // Value comparison avoids a repaint on every pixel of movement inside the same region.
            if (mouseLoalPos != rf)
            {
                // The stored rectangle is a copy taken from the current layout, so it matches only
                // until a paint with a different size rebuilds the rectangles.
                mouseLoalPos = rf;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Any exception during drawing is logged and swallowed, so the panel may stay partly drawn
        /// for that frame instead of crashing the form.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // MPaint calls base.OnPaint itself, so subscribers to the Paint event are still
                // notified before the custom drawing.
                MPaint(e);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the next Invalidate draws again
                // from the start.
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// Active layout. Top to bottom: a 40 px header, a 25 px bid/ask title row, the big price
        /// area (ph6), then the optional limit row, latest trades row, depth table and totals row.
        /// It also records every hit rectangle used by the mouse handlers.
        /// </summary>
        void MPaint(PaintEventArgs e)
        {
            // The base paint raises the Paint event first, so anything drawn by subscribers lies
            // under the panel's own drawing.
            base.OnPaint(e);

            Graphics g = e.Graphics;
            SmoothingMode tmpMode = g.SmoothingMode;
            // Antialiasing applies to every fill and string drawn below in this paint.
            g.SmoothingMode = SmoothingMode.AntiAlias;

            //画图前先清空订单坐标集合
            ordersRec.Clear();
            // Both hit lists are emptied before drawing, so rectangles from an older layout cannot
            // be matched. They are refilled only if the depth table draws rows.
            recPrice.Clear();
            // Only the order is reset here. The badge rectangle cell keeps its last value and is
            // overwritten only when a hovered row is drawn again.
            cellCrossingOrder = null;

            //先将背景画透明
            g.FillRectangle(new SolidBrush(Color.Transparent), new RectangleF(new PointF(0, 0), this.Size));
            #region ①画总控件背景色
            //总控件高度
            float allH = 40;
            //总控件矩形
            RectangleF allRect = new RectangleF(new PointF(1, 1), new SizeF(this.Size.Width - 2, allH));
            // The header band spans y 1 to 41, and every band below is placed from y 41 downward
            // or up from the bottom edge.
            g.FillRectangles(new SolidBrush(CStyle.BackColor), new RectangleF[] { allRect });
            #endregion
            #region ②画符号名称及涨跌
            //符号名称总矩形
            RectangleF symbolRect = new RectangleF(new PointF(0, 0), new SizeF(allRect.Width / 3, allH / 2));
            //符号名称Code矩形
            RectangleF symbolRect1 = new RectangleF(new PointF(symbolRect.X + symbolRect.Width, 0), new SizeF(allRect.Width / 3, allH / 3));
            //符号名称右矩形
            RectangleF symbolRect2 = new RectangleF(new PointF(symbolRect1.X + symbolRect1.Width, 0), new SizeF(allRect.Width / 3, allH / 2));
            //涨跌矩形1
            RectangleF symbolRectChange1 = new RectangleF(new PointF(symbolRect.X, symbolRect.Height), new SizeF(allRect.Width / 3, allH / 2));
            //涨跌矩形2
            RectangleF symbolRectChange2 = new RectangleF(new PointF(symbolRectChange1.X + symbolRectChange1.Width, symbolRect1.Height), new SizeF(allRect.Width / 3, allH / 3 * 2));
            //涨跌矩形3
            RectangleF symbolRectChange3 = new RectangleF(new PointF(symbolRectChange2.X + symbolRectChange2.Width, symbolRect2.Height), new SizeF(allRect.Width / 3, allH / 2));
            // The header is a three by two grid. The top row holds the low, the symbol code and
            // the high; the bottom row holds the % change, the display symbol and the absolute
            // change. The code cell is a third of the height and the display symbol cell two
            // thirds; the others are half height.
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { symbolRect, symbolRect1, symbolRect2, symbolRectChange1, symbolRectChange2, symbolRectChange3 });
            string lS = "{0}{1}";
            string lD = string.IsNullOrEmpty(llo.DisplayCaption) ? llo.CNCaption : llo.DisplayCaption;
            // The low is gated on AskIsVaild, while the % change below is gated on BidIsVaild.
            string lS1 = string.Format(lS, lD, this.CRateEntity.AskIsVaild ? this.CRateEntity.L + "" : na);
            string dS = "  {0}";
            // Positive changes get an explicit "+". Zero and negatives are shown as stored, for
            // example 0.5 becomes "  +0.5%" and -0.5 becomes "  -0.5%".
            string dS1 = string.Format(dS, !this.CRateEntity.BidIsVaild ? empty : this.CRateEntity.Chgp <= 0 ? this.CRateEntity.Chgp + "%" : "+" + this.CRateEntity.Chgp + "%");
            // Every label in this file is centred the same way: the cell centre minus half the
            // measured text size gives the top-left drawing point.
            SizeF lssf1 = g.MeasureString(lS1, CStyle.LFont);
            SizeF dssf1 = g.MeasureString(dS1, CStyle.LFont);
            // symbolRect starts at x 0, so its centre is simply half its width.
            g.DrawString(lS1, CStyle.LFont, new SolidBrush(CStyle.LForeColor), new PointF(symbolRect.Width / 2 - lssf1.Width / 2, symbolRect.Height / 2 - lssf1.Height / 2));
            g.DrawString(dS1, CStyle.LFont, new SolidBrush(CStyle.LForeColor), new PointF(symbolRectChange1.X + symbolRectChange1.Width / 2 - dssf1.Width / 2, symbolRectChange1.Y + symbolRect.Height / 2 - dssf1.Height / 2));
            string s1 = this.CRateEntity.SymbolCode;
            string s2 = this.CRateEntity.DisplaySymbol;
            SizeF lssf2 = g.MeasureString(s1, CStyle.symbolFont1);
            SizeF dssf2 = g.MeasureString(s2, CStyle.symbolFont2);
            // The symbol code is centred in the short top cell using symbolFont1 and
            // symbolForeColor1.
            g.DrawString(s1, CStyle.symbolFont1, new SolidBrush(CStyle.symbolForeColor1), new PointF(symbolRect1.X + symbolRect1.Width / 2 - lssf2.Width / 2, symbolRect1.Height / 2 - lssf2.Height / 2));
            // The display symbol is centred in the taller cell below the code, using symbolFont2
            // and symbolForeColor2.
            g.DrawString(s2, CStyle.symbolFont2, new SolidBrush(CStyle.symbolForeColor2), new PointF(symbolRectChange2.X + symbolRectChange2.Width / 2 - dssf2.Width / 2, symbolRectChange2.Y + symbolRectChange2.Height / 2 - dssf2.Height / 2));
            string hS = "{0}{1}";
            string hD = string.IsNullOrEmpty(hlo.DisplayCaption) ? hlo.CNCaption : hlo.DisplayCaption;
            // The high, like the low, is gated on AskIsVaild and falls back to N/A.
            string hS1 = string.Format(hS, hD, this.CRateEntity.AskIsVaild ? this.CRateEntity.H + "" : na);
            string hdS = "  {0}";
            // The absolute change is gated on AskIsVaild while the percentage is gated on
            // BidIsVaild. A change of 3 draws "  +3", -3 draws "  -3" and 0 draws "  0".
            string hdS1 = string.Format(hdS, !this.CRateEntity.AskIsVaild ? empty : this.CRateEntity.Chg <= 0 ? this.CRateEntity.Chg + "" : "+" + this.CRateEntity.Chg);
            SizeF hssf1 = g.MeasureString(hS1, CStyle.HFont);
            SizeF hdssf1 = g.MeasureString(hdS1, CStyle.HFont);
            g.DrawString(hS1, CStyle.HFont, new SolidBrush(CStyle.HForeColor), new PointF(symbolRect2.X + symbolRect2.Width / 2 - hssf1.Width / 2, symbolRect2.Height / 2 - hssf1.Height / 2));
            // The absolute change is drawn under the high, in the same HFont and HForeColor.
            g.DrawString(hdS1, CStyle.HFont, new SolidBrush(CStyle.HForeColor), new PointF(symbolRectChange3.X + symbolRectChange3.Width / 2 - hdssf1.Width / 2, symbolRectChange3.Y + symbolRectChange3.Height / 2 - hdssf1.Height / 2));

            #endregion

            #region 画价格背景
            // Heights of the stacked bands. The price area ph6 takes whatever is left. Example:
            // Height 300 and MaxDepth 5 with latest and limit shown gives portionH 260, ph4
            // (5+1)*20 = 120, and ph6 = 260-25-20-20-120-20 = 55.
            int portionH = this.Height - (int)allH;
            // ph1 is the 25 px bid and ask title row.
            float ph1 = 25;
            // ph2 is the latest-trades band.
            float ph2 = 20;
            if (!IsShowLastest)
            {
                // With latest trades hidden, the band still reserves 1 px rather than 0.
                ph2 = 1;
            }
            // ph3 is the limit row, which takes height only when IsShowLimit is set.
            float ph3 = 20;

            if (!IsShowLimit)
            {
                ph3 = 0;
            }
            //价格排名
            float ph4 = (MaxDepth + 1) * 20;
            // ph5 is the totals row drawn under the depth table.
            float ph5 = 20;
            // Depth 0 removes both the table and its totals row.
            if (MaxDepth == 0)
            {
                ph4 = 0;
                ph5 = 0;
            }
            // ph6 can be zero or negative when the control is too short for the chosen bands.
            // Height 200 with the example settings gives 160 - 205 = -45.
            float ph6 = portionH - ph1 - ph4 - ph2 - ph3 - ph5;
            //买矩形
            Rectangle buyPraRect = new Rectangle(new Point(1, (int)(allRect.Y + allRect.Height)), new Size((this.Size.Width - 2) / 2 - 1, (int)(ph1 + ph6)));
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { buyPraRect });
            // The right backdrop starts 2 px after the left one. For a width of 293 it runs from x
            // 147 with width 145.
            Rectangle sellPraRect = new Rectangle(new Point(buyPraRect.X + buyPraRect.Width + 2, (int)(allRect.Y + allRect.Height)), new Size((this.Size.Width - 2) / 2, (int)(ph1 + ph6)));
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { sellPraRect });

            // GradientFill paints both backdrops from CStyle.startColor at the top to
            // CStyle.endColor at the bottom. The transparent fills before it leave no visible
            // mark.
            GradientFill.Fill(e.Graphics, buyPraRect, CStyle.startColor, CStyle.endColor, GradientFill.FillDirection.TopToBottom);
            GradientFill.Fill(e.Graphics, sellPraRect, CStyle.startColor, CStyle.endColor, GradientFill.FillDirection.TopToBottom);

            //涨跌背景色
            RectangleF pRectChange = new RectangleF(new PointF(1, allRect.Y + allRect.Height), new SizeF(this.Size.Width - 2, ph1));
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { pRectChange });
            // Title row in five equal cells: up/down arrow, "Bid", default volume editor, "Ask",
            // arrow.
            RectangleF pRectChange1 = new RectangleF(new PointF(1, pRectChange.Y), new SizeF(pRectChange.Width / 5, ph1));
            // Each title-row cell is a fifth of the width, so a 291 px row gives five cells of
            // 58.2 px.
            RectangleF pRectChange2 = new RectangleF(new PointF(pRectChange1.X + pRectChange1.Width, pRectChange.Y), new SizeF(pRectChange.Width / 5, ph1));
            RectangleF pRectChange3 = new RectangleF(new PointF(pRectChange2.X + pRectChange2.Width, pRectChange.Y), new SizeF(pRectChange.Width / 5, ph1));
            RectangleF pRectChange4 = new RectangleF(new PointF(pRectChange3.X + pRectChange3.Width, pRectChange.Y), new SizeF(pRectChange.Width / 5, ph1));
            RectangleF pRectChange5 = new RectangleF(new PointF(pRectChange4.X + pRectChange4.Width, pRectChange.Y), new SizeF(pRectChange.Width / 5, ph1));
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { pRectChange1, pRectChange2, pRectChange3, pRectChange4, pRectChange5 });
            String bIndicator = "";
            // Without an indicator the bid colour stays CStyle.bForeColor and the ask colour
            // CStyle.aForeColor.
            Color bIndicatorColor = CStyle.bForeColor;
            // "1" shows a red up arrow and "-1" a green down arrow. Any other value shows no arrow
            // and the default colour.
            if (this.CRateEntity.BIndicator == "1")
            {
                // These arrow colours also colour the large price text drawn further down.
                bIndicator = up;
                bIndicatorColor = Color.Red;
            }
            else if (this.CRateEntity.BIndicator == "-1")
            {
                bIndicator = down;
                bIndicatorColor = Color.Green;
            }
            // The ask arrow and colour follow AIndicator with the same "1" and "-1" rule as the
            // bid side.
            String aIndicator = "";
            Color aIndicatorColor = CStyle.aForeColor;
            if (this.CRateEntity.AIndicator == "1")
            {
                aIndicator = up;
                aIndicatorColor = Color.Red;
            }
            else if (this.CRateEntity.AIndicator == "-1")
            {
                aIndicator = down;
                aIndicatorColor = Color.Green;
            }
            // Outside status "N" both prices lose their red or green colour and use the bid
            // default colour.
            if (this.CRateEntity.TradeStatus != "N")
            {
                bIndicatorColor = aIndicatorColor = CStyle.bForeColor;
            }
            SizeF bIndicatorColorssf = g.MeasureString(bIndicator, CStyle.iFont);
            // The bid arrow is centred in the first title-row cell and the ask arrow in the fifth.
            g.DrawString(bIndicator, CStyle.iFont, new SolidBrush(bIndicatorColor), new PointF(pRectChange1.X + pRectChange1.Width / 2 - bIndicatorColorssf.Width / 2, pRectChange1.Y + pRectChange1.Height / 2 - bIndicatorColorssf.Height / 2));

            SizeF aIndicatorColorssf = g.MeasureString(aIndicator, CStyle.iFont);
            g.DrawString(aIndicator, CStyle.iFont, new SolidBrush(aIndicatorColor), new PointF(pRectChange5.X + pRectChange5.Width / 2 - aIndicatorColorssf.Width / 2, pRectChange5.Y + pRectChange5.Height / 2 - aIndicatorColorssf.Height / 2));

            // The Bid title is drawn in the second cell. Its vertical centre is taken from
            // pRectChange5, which has the same Y and height.
            string bt = string.IsNullOrEmpty(bidlo.DisplayCaption) ? bidlo.CNCaption : bidlo.DisplayCaption;
            SizeF btssF = g.MeasureString(bt, CStyle.btFont);
            g.DrawString(bt, CStyle.btFont, new SolidBrush(CStyle.btForeColor), new PointF(pRectChange2.X + pRectChange2.Width / 2 - btssF.Width / 2, pRectChange5.Y + pRectChange5.Height / 2 - btssF.Height / 2));

            string at = string.IsNullOrEmpty(asklo.DisplayCaption) ? asklo.CNCaption : asklo.DisplayCaption;
            SizeF atssF = g.MeasureString(at, CStyle.btFont);
            g.DrawString(at, CStyle.atFont, new SolidBrush(CStyle.atForeColor), new PointF(pRectChange4.X + pRectChange4.Width / 2 - atssF.Width / 2, pRectChange4.Y + pRectChange4.Height / 2 - atssF.Height / 2));
            // The editor is re-sized, re-positioned and re-added on every paint, so it follows the
            // layout when the panel resizes.
            if (IsShowDefaultVolume)
            {
                // The editor is 2 px wider than its cell and 5 px shorter than the 25 px row, so
                // it is 20 px high.
                this.cbeVolumn.Size = new Size((int)pRectChange3.Width + 2, (int)pRectChange3.Height - 5);
                this.cbeVolumn.Location = new Point((int)pRectChange3.X, (int)pRectChange3.Y);
                // Adding a control that is already a child of this panel does not create a second
                // copy, so repeating this on every paint only keeps it in place.
                this.Controls.Add(this.cbeVolumn);
            }
            else
            {
                // Removing the editor does not clear its text or list, so it returns with the same
                // value when the flag is set again.
                this.Controls.Remove(this.cbeVolumn);
            }
            #endregion
            #region 画价格内容
            //价格矩形
            RectangleF pRect = new RectangleF(new PointF(1, pRectChange.Y + pRectChange.Height), new SizeF(this.Size.Width - 2, ph6));
            // pRect is the price area directly under the title row, the full width minus 2 px and
            // ph6 high.
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { pRect });

            // Market bid and ask hit areas, one per half of the price area, 1 px shorter than ph6.
            baF1 = new RectangleF(new PointF(1, pRect.Y), new SizeF(pRect.Width / 2 - 2, ph6 - 1));
            // With a width of 293, pRect is 291 px wide, baF1 is 143.5 px at x 1, and baF2 is
            // 144.5 px at x 146.5.
            baF2 = new RectangleF(new PointF(baF1.X + baF1.Width + 2, pRect.Y), new SizeF(pRect.Width / 2 - 1, ph6 - 1));
            // The exact comparison works because mouseLoalPos was copied from the baF1 built by
            // the same layout. After a resize the stored value matches again only once the mouse
            // moves.
            if (mouseLoalPos == baF1)
            {
                g.FillRectangles(new SolidBrush(Color.Silver), new RectangleF[] { baF1 });
            }
            else
            {
                g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { baF1 });
            }

            if (mouseLoalPos == baF2)
            {
                g.FillRectangles(new SolidBrush(Color.Silver), new RectangleF[] { baF2 });
            }
            else
            {
                g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { baF2 });
            }

            string bs = "{0}";
            // The price is fixed to Dps decimals, for example Bid 1.2345 with Dps 4 gives
            // "1.2345". An invalid price shows N/A and is not split.
            string bsV = string.Format(bs, this.CRateEntity.BidIsVaild ? this.CRateEntity.Bid.ToString("f" + this.CRateEntity.Dps) : na) + "";
            // The three parts stay empty for an invalid price, and the drawing code then uses the
            // whole N/A string instead.
            string bsVBig = string.Empty; string bsVMiddle = string.Empty; string bsVAvg = string.Empty;
            if (this.CRateEntity.BidIsVaild)
            {
                // SplitRate re-parses bsV and fills the three ref strings. If the string is
                // shorter than BigNums plus BigNumOffSet, they stay empty.
                SplitRate(this.CRateEntity.Dps, this.CRateEntity.BigNums, this.CRateEntity.BigNumOffSet, bsV, ref bsVBig, ref bsVMiddle, ref bsVAvg);
            }

            // The ask price goes through the same Dps formatting and N/A fallback as the bid.
            string asV = string.Format(bs, this.CRateEntity.AskIsVaild ? this.CRateEntity.Ask.ToString("f" + this.CRateEntity.Dps) : na) + "";
            string asVBig = string.Empty; string asVMiddle = string.Empty; string asVAvg = string.Empty;
            if (this.CRateEntity.AskIsVaild)
            {
                // The ask is split with the same BigNums and BigNumOffSet as the bid, so both
                // halves emphasise the same digit positions.
                SplitRate(this.CRateEntity.Dps, this.CRateEntity.BigNums, this.CRateEntity.BigNumOffSet, asV, ref asVBig, ref asVMiddle, ref asVAvg);
            }
            #region 取满控件坐标，并获取最大字体
            // These sizes are rewritten on every pass of the fitting loop, and only the values
            // from the last pass are used for drawing.
            SizeF bSizef = new SizeF();
            SizeF aSizef = new SizeF();
            SizeF bsBigSizef = new SizeF();
            SizeF bsMiddleSizef = new SizeF();
            SizeF bsSmallSizef = new SizeF();
            SizeF asBigSizef = new SizeF();
            SizeF asMiddleSizef = new SizeF();
            SizeF asSmallSizef = new SizeF();
            // The decrement at the top of the loop turns this into a factor of 1.00 on the first
            // pass.
            float bf_t = 1.010f;
            float bfMax;
            float bfMax2;
            // Shrinks the font by 1% per pass, starting at 100%, until the wider of bid and ask
            // fits baF1. For baF1 of 140 x 60 the first size is max(70, 60) / 2 = 35 pt. The
            // middle part is always 8 pt larger than the others.
            do
            {
                bf_t -= 0.01f;
                // Statuses N and O draw bold. Every other status draws bold italic.
                bfMax = CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? Math.Max(baF1.Width / 2, baF1.Height) / 2 * bf_t : Math.Max(baF1.Width / 2, baF1.Height) / 2 * bf_t;
                // Both branches of the status test compute the same size. The trade status changes
                // only the font style chosen in the measurements below.
                bfMax2 = CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? Math.Max(baF1.Width / 2, baF1.Height) / 2 * bf_t + 8 : Math.Max(baF1.Width / 2, baF1.Height) / 2 * bf_t + 8;
                if (!this.CRateEntity.BidIsVaild)
                {
                    // An invalid bid is measured as one string in the base size, since it is not
                    // split.
                    bSizef = g.MeasureString(bsV, new Font("微软雅黑", bfMax, this.CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic));
                }
                else
                {
                    // The leading and trailing parts use bfMax and the emphasised middle uses
                    // bfMax2, matching the fonts used when drawing.
                    bsBigSizef = g.MeasureString(bsVBig, new Font("微软雅黑", bfMax, this.CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic));
                    bsMiddleSizef = g.MeasureString(bsVMiddle, new Font("微软雅黑", bfMax2, this.CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic));
                    bsSmallSizef = g.MeasureString(bsVAvg, new Font("微软雅黑", bfMax, this.CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic));
                    // The width of a split price is the sum of its three parts, and its height is
                    // taken from the leading part.
                    bSizef = new SizeF(bsBigSizef.Width + bsMiddleSizef.Width + bsSmallSizef.Width, bsBigSizef.Height);
                }

                // The ask is measured in the same pass, so the loop stops only when the wider of
                // the two prices fits.
                if (!this.CRateEntity.AskIsVaild)
                {
                    aSizef = g.MeasureString(asV, new Font("微软雅黑", bfMax, this.CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic));
                }
                else
                {
                    asBigSizef = g.MeasureString(asVBig, new Font("微软雅黑", bfMax, this.CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic));
                    asMiddleSizef = g.MeasureString(asVMiddle, new Font("微软雅黑", bfMax2, this.CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic));
                    asSmallSizef = g.MeasureString(asVAvg, new Font("微软雅黑", bfMax, this.CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic));
                    aSizef = new SizeF(asBigSizef.Width + asMiddleSizef.Width + asSmallSizef.Width, asBigSizef.Height);
                }
            } while (Math.Max(bSizef.Width, aSizef.Width) > baF1.Size.Width);
            #endregion
            // Both prices are measured against the width of baF1, so the ask in baF2 uses the same
            // font size as the bid.
            if (!this.CRateEntity.BidIsVaild)
            {
                // N/A is centred in baF1 using the bid colour.
                g.DrawString(bsV, new Font("微软雅黑", bfMax, this.CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic), new SolidBrush(bIndicatorColor), new PointF(baF1.X + baF1.Width / 2 - bSizef.Width / 2, baF1.Y + baF1.Height / 2 - bSizef.Height / 2));
            }
            else
            {
                // The three parts start at the centred left edge. Each following part is pulled
                // back 12 or 10 px so the larger middle digits overlap the neighbouring glyph
                // padding.
                float pointX = baF1.Width / 2 - bSizef.Width / 2;
                // The leading part starts at the left edge of the centred total width. A 100 px
                // total in the 143.5 px baF1 starts at x 1 + 71.75 - 50 = 22.75.
                PointF bsbg = new PointF(baF1.X + baF1.Width / 2 - bSizef.Width / 2, baF1.Y + baF1.Height / 2 - bsBigSizef.Height / 2);
                RectangleF rBig = new RectangleF(bsbg, bsBigSizef);
                g.DrawString(bsVBig, new Font("微软雅黑", bfMax, this.CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic), new SolidBrush(bIndicatorColor), rBig);
                // The middle part starts 12 px before the end of the leading part and is centred 2
                // px above the row centre.
                PointF bsbMg = new PointF(bsbg.X + bsBigSizef.Width - 12, baF1.Y + baF1.Height / 2 - 2 - bsMiddleSizef.Height / 2);
                RectangleF rMiddle = new RectangleF(bsbMg, bsMiddleSizef);
                g.DrawString(bsVMiddle, new Font("微软雅黑", bfMax2, this.CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic), new SolidBrush(bIndicatorColor), bsbMg);
                // The trailing part starts 10 px before the end of the middle part and is centred
                // on the row again.
                PointF bsbAg = new PointF(bsbMg.X + bsMiddleSizef.Width - 10, baF1.Y + baF1.Height / 2 - bsSmallSizef.Height / 2);
                RectangleF rSmall = new RectangleF(bsbAg, bsSmallSizef);
                g.DrawString(bsVAvg, new Font("微软雅黑", bfMax, this.CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic), new SolidBrush(bIndicatorColor), new PointF(rSmall.X, rSmall.Y));
            }
            if (!this.CRateEntity.AskIsVaild)
            {
                // An invalid ask draws N/A centred in baF2 in the ask colour.
                g.DrawString(asV, new Font("微软雅黑", bfMax, this.CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic), new SolidBrush(aIndicatorColor), new PointF(baF2.X + baF2.Width / 2 - aSizef.Width / 2, baF2.Y + baF2.Height / 2 - aSizef.Height / 2));
            }
            else
            {
                float pointX = baF2.Width / 2 - aSizef.Width / 2;
                // The ask's leading part is placed the same way as the bid's, but inside baF2.
                PointF asbg = new PointF(baF2.X + baF2.Width / 2 - aSizef.Width / 2, baF2.Y + baF2.Height / 2 - asBigSizef.Height / 2);
                g.DrawString(asVBig, new Font("微软雅黑", bfMax, this.CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic), new SolidBrush(aIndicatorColor), asbg);
                // The ask side pulls the middle part back 10 px, where the bid side uses 12 px.
                PointF asbMg = new PointF(asbg.X + asBigSizef.Width - 10, baF2.Y + baF2.Height / 2 - 2 - asMiddleSizef.Height / 2);
                g.DrawString(asVMiddle, new Font("微软雅黑", bfMax2, this.CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic), new SolidBrush(aIndicatorColor), asbMg);
                PointF asbAg = new PointF(asbMg.X + asMiddleSizef.Width - 10, baF2.Y + baF2.Height / 2 - asSmallSizef.Height / 2);
                g.DrawString(asVAvg, new Font("微软雅黑", bfMax, this.CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic), new SolidBrush(aIndicatorColor), asbAg);
            }
            #endregion
            #region 限价画框
            if (IsShowLimit)
            {

                // The limit row sits directly above the latest, depth and totals bands, counted up
                // from the bottom edge.
                RectangleF limitRect = new RectangleF(new PointF(1, this.Height - ph2 - ph3 - ph4 - ph5), new SizeF(this.Size.Width - 2, ph3));

                // Five equal cells. The outer two are the clickable sell and buy buttons, and the
                // inner three host the bid limit price, the limit volume and the ask limit price
                // editors.
                limitiF1 = new RectangleF(new PointF(1, limitRect.Y), new SizeF(limitRect.Width / 5, ph3));
                RectangleF limitiF2 = new RectangleF(new PointF(limitiF1.X + limitiF1.Width, limitRect.Y), new SizeF(limitRect.Width / 5, ph3));
                RectangleF limitiF3 = new RectangleF(new PointF(limitiF2.X + limitiF2.Width, limitRect.Y), new SizeF(limitRect.Width / 5, ph3));
                RectangleF limitiF4 = new RectangleF(new PointF(limitiF3.X + limitiF3.Width, limitRect.Y), new SizeF(limitRect.Width / 5, ph3));
                // Only limitiF1 and limitiF5 are kept in fields for the mouse handlers. The three
                // middle cells are local because only editors sit on them.
                limitiF5 = new RectangleF(new PointF(limitiF4.X + limitiF4.Width, limitRect.Y), new SizeF(limitRect.Width / 5, ph3));
                // A hovered limit button turns silver; otherwise it is filled with LimitBackColor,
                // a public field that callers can change.
                if (mouseLoalPos == limitiF1)
                {
                    g.FillRectangles(new SolidBrush(Color.Silver), new RectangleF[] { limitiF1 });
                }
                else
                {
                    g.FillRectangles(new SolidBrush(LimitBackColor), new RectangleF[] { limitiF1 });
                }
                if (mouseLoalPos == limitiF5)
                {
                    g.FillRectangles(new SolidBrush(Color.Silver), new RectangleF[] { limitiF5 });
                }
                else
                {
                    g.FillRectangles(new SolidBrush(LimitBackColor), new RectangleF[] { limitiF5 });
                }

                string limitBt = string.IsNullOrEmpty(bidLimitlo.DisplayCaption) ? bidLimitlo.CNCaption : bidLimitlo.DisplayCaption;
                SizeF limitBtssF = g.MeasureString(limitBt, CStyle.btFont);
                // The +2 moves the caption 2 px below the centre of the cell.
                g.DrawString(limitBt, CStyle.btFont, new SolidBrush(CStyle.btForeColor), new PointF(limitiF1.X + limitiF1.Width / 2 - limitBtssF.Width / 2, limitiF1.Y + limitiF1.Height / 2 - limitBtssF.Height / 2 + 2));

                string limitAt = string.IsNullOrEmpty(askLimitlo.DisplayCaption) ? askLimitlo.CNCaption : askLimitlo.DisplayCaption;
                SizeF limitAtssF = g.MeasureString(limitAt, CStyle.btFont);
                g.DrawString(limitAt, CStyle.btFont, new SolidBrush(CStyle.btForeColor), new PointF(limitiF5.X + limitiF5.Width / 2 - limitAtssF.Width / 2, limitiF5.Y + limitiF5.Height / 2 - limitAtssF.Height / 2 + 2));

                // OliveDrab fills the three middle cells underneath the two spin editors and the
                // volume combo box.
                g.FillRectangles(new SolidBrush(Color.OliveDrab), new RectangleF[] { limitiF2, limitiF3, limitiF4 });

                // Each editor is 2 px wider than its cell, so it overlaps the next cell by 2 px.
                seBid.Size = new Size((int)limitiF2.Width + 2, (int)limitiF2.Height);
                seBid.Location = new Point((int)limitiF2.X, (int)limitiF2.Y);
                // The spin editors are repositioned and re-added on every paint, so they follow
                // the limit row when the height or band sizes change.
                this.Controls.Add(seBid);

                seAsk.Size = new Size((int)limitiF4.Width + 2, (int)limitiF4.Height);
                seAsk.Location = new Point((int)limitiF4.X, (int)limitiF4.Y);
                this.Controls.Add(seAsk);

                this.cbeVolumn2.Size = new Size((int)limitiF3.Width + 2, (int)limitiF3.Height);
                this.cbeVolumn2.Location = new Point((int)limitiF3.X, (int)limitiF3.Y);
                // The limit volume editor sits in the centre cell, between the bid and ask limit
                // prices.
                this.Controls.Add(this.cbeVolumn2);
            }
            else
            {
                // Empty rectangles stop clicks and hover on the hidden limit row.
                limitiF1 = new RectangleF();
                limitiF5 = new RectangleF();
                // Removed editors keep their values, and showing the row again re-adds the same
                // instances.
                this.Controls.Remove(seBid);
                this.Controls.Remove(seAsk);
                this.Controls.Remove(this.cbeVolumn2);
            }
            #endregion
            #region 最新
            if (IsShowLastest)
            {
                // Latest trade prices fill up to six slots after the label. The first price is
                // bold and coloured by LIndicator, red for "1" and green for "-1".
                RectangleF lastestrect = new RectangleF(new PointF(1, this.Height - ph2 - ph4 - ph5), new SizeF(this.Size.Width - 2, ph2));
                // The latest band lies directly above the depth table and totals and is filled
                // with CStyle.lBackColor.
                g.FillRectangles(new SolidBrush(CStyle.lBackColor), new RectangleF[] { lastestrect });

                // The label cell is a quarter of symbolRect, i.e. a twelfth of the header width:
                // 291 / 12 is about 24.25 px.
                RectangleF lastestlRect = new RectangleF(new PointF(lastestrect.X, lastestrect.Y), new SizeF(symbolRect.Width / 4, lastestrect.Height));

                // Five slots take 3/20 of the band each and the sixth takes 1/7. For a 291 px band
                // that is 43.65 px each and about 41.57 px, ending near x 285.
                RectangleF lastestrRect1 = new RectangleF(new PointF(lastestlRect.X + lastestlRect.Width, lastestrect.Y), new SizeF(lastestrect.Width / 20 * 3, lastestrect.Height));
                RectangleF lastestrRect2 = new RectangleF(new PointF(lastestrRect1.X + lastestrRect1.Width, lastestrect.Y), new SizeF(lastestrect.Width / 20 * 3, lastestrect.Height));
                RectangleF lastestrRect3 = new RectangleF(new PointF(lastestrRect2.X + lastestrRect2.Width, lastestrect.Y), new SizeF(lastestrect.Width / 20 * 3, lastestrect.Height));
                RectangleF lastestrRect4 = new RectangleF(new PointF(lastestrRect3.X + lastestrRect3.Width, lastestrect.Y), new SizeF(lastestrect.Width / 20 * 3, lastestrect.Height));
                RectangleF lastestrRect5 = new RectangleF(new PointF(lastestrRect4.X + lastestrRect4.Width, lastestrect.Y), new SizeF(lastestrect.Width / 20 * 3, lastestrect.Height));
                RectangleF lastestrRect6 = new RectangleF(new PointF(lastestrRect5.X + lastestrRect5.Width, lastestrect.Y), new SizeF(lastestrect.Width / 7, lastestrect.Height));
                RectangleF[] lls = new RectangleF[] { lastestrRect1, lastestrRect2, lastestrRect3, lastestrRect4, lastestrRect5, lastestrRect6 };
                g.FillRectangles(new SolidBrush(Color.Transparent), lls);

                string la = string.IsNullOrEmpty(lastestlo.DisplayCaption) ? lastestlo.CNCaption : lastestlo.DisplayCaption;
                SizeF lassF = g.MeasureString(la, CStyle.lastestFont);
                g.DrawString(la, CStyle.lastestFont, new SolidBrush(CStyle.lastestForeColor), new PointF(lastestlRect.X + lastestlRect.Width / 2 - lassF.Width / 2, lastestlRect.Y + lastestlRect.Height / 2 - lassF.Height / 2));
                if (this.CRateEntity.Lastests != null)
                {
                    // Only the first six prices have a slot. A longer Lastests sequence would
                    // index past lls.
                    List<decimal> lastests = this.CRateEntity.Lastests.ToList();
                    // Prices are drawn in sequence order, so the first element takes the bold,
                    // indicator-coloured slot.
                    for (int i = 0; i < lastests.Count; i++)
                    {
                        Color lColor = CStyle.lastestForeColor;
                        Font ltextFont = CStyle.lastestPxFont;
                        if (i == 0)
                        {
                            // A new bold font is built from CStyle.lastestPxFont for the first
                            // price only; the later slots use the style font as it is.
                            ltextFont = new Font(ltextFont.FontFamily, ltextFont.Size, FontStyle.Bold);
                            if (this.CRateEntity.LIndicator == "1")
                            {
                                lColor = Color.Red;
                            }
                            else if (this.CRateEntity.LIndicator == "-1")
                            {
                                lColor = Color.Green;
                            }
                        }
                        // Each price uses the entity's Dps; 1.23456 with Dps 3 draws as 1.235.
                        string lstrPx = string.Format("{0}", lastests[i].ToString("f" + this.CRateEntity.Dps));
                        SizeF rssf = g.MeasureString(lstrPx, ltextFont);
                        g.DrawString(lstrPx, ltextFont, new SolidBrush(lColor), new PointF(lls[i].X + lls[i].Width / 2 - rssf.Width / 2, lls[i].Y + lls[i].Height / 2 - rssf.Height / 2));
                    }
                }
            }
            #endregion
            #region 价格排名
            // Depth table. Sell-side quotes go in the left half with columns volume, order count
            // and price. Buy-side quotes go in the right half mirrored as price, order count and
            // volume. Each half is split 4:3:3 or 3:3:4.
            if (this.MaxDepth != 0)
            {
                RectangleF scrossing1Rect = new RectangleF();
                // The table sits just above the totals row and is (MaxDepth + 1) * 20 px high: one
                // 20 px header plus one row per depth level, so MaxDepth 5 gives 120 px.
                scrossing1Rect = new RectangleF(new PointF(1, this.Height - ph4 - ph5), new SizeF(this.Size.Width - 2, ph4));
                g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { scrossing1Rect });
                float scrossing1H = 20;
                // Each header half is half the band width. Its columns are 4/10, 3/10 and 3/10 of
                // that on the left and 3/10, 3/10 and 4/10 on the right, so 145.5 px halves give
                // 58.2 and 43.65 px columns.
                RectangleF scrossing1hRect1 = new RectangleF(new PointF(scrossing1Rect.X, scrossing1Rect.Y), new SizeF(scrossing1Rect.Width / 2, scrossing1H));
                RectangleF scrossing1hRect2 = new RectangleF(new PointF(scrossing1Rect.X + scrossing1hRect1.Width, scrossing1Rect.Y), new SizeF(scrossing1Rect.Width / 2, scrossing1H));
                g.FillRectangles(new SolidBrush(CStyle.ctBackColor), new RectangleF[] { scrossing1hRect1, scrossing1hRect2 });

                RectangleF scrossing1hRect11 = new RectangleF(new PointF(scrossing1hRect1.X, scrossing1hRect1.Y), new SizeF(scrossing1hRect1.Width / 10 * 4, scrossing1hRect1.Height));
                RectangleF scrossing1hRect12 = new RectangleF(new PointF(scrossing1hRect1.X + scrossing1hRect11.Width, scrossing1hRect1.Y), new SizeF(scrossing1hRect1.Width / 10 * 3, scrossing1hRect1.Height));
                RectangleF scrossing1hRect13 = new RectangleF(new PointF(scrossing1hRect12.X + scrossing1hRect12.Width, scrossing1hRect1.Y), new SizeF(scrossing1hRect1.Width / 10 * 3, scrossing1hRect1.Height));

                RectangleF scrossing1hRect21 = new RectangleF(new PointF(scrossing1hRect2.X, scrossing1hRect2.Y), new SizeF(scrossing1hRect2.Width / 10 * 3, scrossing1hRect2.Height));
                RectangleF scrossing1hRect22 = new RectangleF(new PointF(scrossing1hRect2.X + scrossing1hRect21.Width, scrossing1hRect2.Y), new SizeF(scrossing1hRect2.Width / 10 * 3, scrossing1hRect2.Height));
                // Rect21 and Rect22 have the same width, so offsetting by the width of Rect21
                // places this column right after Rect22.
                RectangleF scrossing1hRect23 = new RectangleF(new PointF(scrossing1hRect22.X + scrossing1hRect21.Width, scrossing1hRect2.Y), new SizeF(scrossing1hRect2.Width / 10 * 4, scrossing1hRect2.Height));

                g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { scrossing1hRect11, scrossing1hRect12, scrossing1hRect13, scrossing1hRect21, scrossing1hRect22, scrossing1hRect23 });

                string vl = string.IsNullOrEmpty(volumnlo.DisplayCaption) ? volumnlo.CNCaption : volumnlo.DisplayCaption;
                SizeF vlssf = g.MeasureString(vl, CStyle.ctFont);

                string ol = string.IsNullOrEmpty(orderlo.DisplayCaption) ? orderlo.CNCaption : orderlo.DisplayCaption;
                SizeF olssf = g.MeasureString(ol, CStyle.ctFont);

                string bl = string.IsNullOrEmpty(buyPxlo.DisplayCaption) ? buyPxlo.CNCaption : buyPxlo.DisplayCaption;
                SizeF blssf = g.MeasureString(bl, CStyle.ctFont);

                string sl = string.IsNullOrEmpty(sellPxlo.DisplayCaption) ? sellPxlo.CNCaption : sellPxlo.DisplayCaption;
                SizeF slssf = g.MeasureString(sl, CStyle.ctFont);

                // The left header reads volume, order count and price, matching the cells of the
                // sell rows below.
                g.DrawString(vl, CStyle.ctFont, new SolidBrush(CStyle.ctForeColor), new PointF(scrossing1hRect11.X + scrossing1hRect11.Width / 2 - vlssf.Width / 2, scrossing1hRect11.Y + scrossing1hRect11.Height / 2 - vlssf.Height / 2));
                g.DrawString(ol, CStyle.ctFont, new SolidBrush(CStyle.ctForeColor), new PointF(scrossing1hRect12.X + scrossing1hRect12.Width / 2 - olssf.Width / 2, scrossing1hRect12.Y + scrossing1hRect12.Height / 2 - olssf.Height / 2));
                // The sell and buy price captions are drawn into each other's columns of the
                // header.
                g.DrawString(sl, CStyle.ctFont, new SolidBrush(CStyle.ctForeColor), new PointF(scrossing1hRect13.X + scrossing1hRect13.Width / 2 - blssf.Width / 2, scrossing1hRect13.Y + scrossing1hRect13.Height / 2 - blssf.Height / 2));
                g.DrawString(bl, CStyle.ctFont, new SolidBrush(CStyle.ctForeColor), new PointF(scrossing1hRect21.X + scrossing1hRect21.Width / 2 - slssf.Width / 2, scrossing1hRect21.Y + scrossing1hRect21.Height / 2 - slssf.Height / 2));
                // The right header reads price, order count and volume, matching the mirrored buy
                // rows.
                g.DrawString(ol, CStyle.ctFont, new SolidBrush(CStyle.ctForeColor), new PointF(scrossing1hRect22.X + scrossing1hRect22.Width / 2 - olssf.Width / 2, scrossing1hRect22.Y + scrossing1hRect22.Height / 2 - olssf.Height / 2));
                g.DrawString(vl, CStyle.ctFont, new SolidBrush(CStyle.ctForeColor), new PointF(scrossing1hRect23.X + scrossing1hRect23.Width / 2 - vlssf.Width / 2, scrossing1hRect23.Y + scrossing1hRect23.Height / 2 - vlssf.Height / 2));

                // A null quote book draws only the header, and the totals fall back to "0".
                if (this.CRateEntity.CrossingOders != null)
                {
                    // Buy quotes fill the right half and sell quotes the left half.
                    List<CCrossingOder> lt1 = this.CRateEntity.CrossingOders.BuyCrossingOders;
                    List<CCrossingOder> lt2 = this.CRateEntity.CrossingOders.SellCrossingOders;
                    // Every row is 20 px, the same as the header height used to centre the cell
                    // text.
                    float cH = 20;
                    if (lt2 != null)
                    {
                        // Sell rows start directly below the 20 px header.
                        float lt2tmpH = scrossing1hRect11.Y + scrossing1hRect11.Height;
                        foreach (var item in lt2)
                        {
                            // A row spans the whole left half, and its three cells reuse the
                            // header column widths.
                            RectangleF ltRect2 = new RectangleF(new PointF(scrossing1hRect11.X, lt2tmpH), new SizeF(scrossing1hRect1.Width, cH));
                            Color c = Color.Transparent;
                            // Only rows with orders can be hovered as a whole row, which is what
                            // shows the "-" badge.
                            if (item.Order > 0)
                            {
                                // The full-row rectangle goes into ordersRec so that MouseMove can
                                // hover the row as a whole.
                                ordersRec.Add(ltRect2);//不建议这样用，OnPaint方法是页面重绘时调用，如鼠标划过
                            }

                            g.FillRectangles(new SolidBrush(c), new RectangleF[] { ltRect2 });

                            // The cells follow the header order on the left: volume, order count,
                            // then price.
                            RectangleF lt2crRect1 = new RectangleF(new PointF(ltRect2.X, ltRect2.Y), new SizeF(scrossing1hRect11.Width, ltRect2.Height));
                            RectangleF lt2crRect2 = new RectangleF(new PointF(ltRect2.X + lt2crRect1.Width, ltRect2.Y), new SizeF(scrossing1hRect12.Width, ltRect2.Height));
                            RectangleF lt2crRect3 = new RectangleF(new PointF(lt2crRect2.X + lt2crRect2.Width, ltRect2.Y), new SizeF(scrossing1hRect13.Width, ltRect2.Height));

                            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { lt2crRect1, lt2crRect2 });
                            // The sell price cell is the highlighted and clickable one.
                            if (mouseLoalPos == lt2crRect3)
                            {
                                g.FillRectangles(new SolidBrush(Color.Silver), new RectangleF[] { lt2crRect3 });
                            }
                            else
                            {
                                g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { lt2crRect3 });
                            }
                            // A trailing full-width plus marks a quote whose MaxShown flag is set.
                            string lt2str1 = string.Format("{0}{1}", item.Volume, item.MaxShown ? "＋" : "");
                            // The order count shows as "x" followed by the count, so 3 orders give
                            // "x3"; zero or fewer leaves the cell blank.
                            string lt2str2 = item.Order > 0 ? "x" + item.Order : "";
                            // Depth prices use the same Dps formatting as the large prices.
                            string lt2str3 = string.Format("{0}", item.Px.ToString("f" + this.CRateEntity.Dps));
                            SizeF lt2ssf1 = g.MeasureString(lt2str1, CStyle.celltFont);
                            SizeF lt2ssf2 = g.MeasureString(lt2str2, CStyle.celltFont);
                            SizeF lt2ssf3 = g.MeasureString(lt2str3, CStyle.celltFont);
                            // Text is centred vertically on the 20 px header height, which equals
                            // the row height.
                            g.DrawString(lt2str1, CStyle.celltFont, new SolidBrush(CStyle.celltForeColor), new PointF(lt2crRect1.X + lt2crRect1.Width / 2 - lt2ssf1.Width / 2, lt2crRect1.Y + scrossing1hRect11.Height / 2 - lt2ssf1.Height / 2));
                            g.DrawString(lt2str2, CStyle.celltFont, new SolidBrush(CStyle.celltForeColor), new PointF(lt2crRect2.X + lt2crRect2.Width / 2 - lt2ssf2.Width / 2, lt2crRect2.Y + scrossing1hRect12.Height / 2 - lt2ssf2.Height / 2));
                            g.DrawString(lt2str3, CStyle.celltFont, new SolidBrush(CStyle.celltForeColor), new PointF(lt2crRect3.X + lt2crRect3.Width / 2 - lt2ssf3.Width / 2, lt2crRect3.Y + scrossing1hRect13.Height / 2 - lt2ssf3.Height / 2));

                            // A copy of the price cell is stored with Side.Sell and the row price
                            // for the click and hover handlers.
                            CRateC c3 = new CRateC()
                            {
                                Rec = new RectangleF(new PointF(lt2crRect3.X, lt2crRect3.Y), lt2crRect3.Size),
                                Side = Side.Sell,
                                Price = item.Px
                            };
                            recPrice.Add(c3);
                            // The hovered row gets an orange 14 px "-" badge just right of its
                            // order count. Its rectangle and order become the target of the next
                            // badge click.
                            if (mouseLoalPos == ltRect2)
                            {
                                // The badge starts at the cell centre plus half the order text
                                // width, right after the centred "x" text. It is half the row high
                                // and starts a quarter row below the centre line, so it is
                                // vertically centred.
                                RectangleF lt1Rect = new RectangleF(new PointF(lt2crRect2.X + lt2crRect2.Width / 2 + lt2ssf2.Width / 2, lt2crRect1.Y + scrossing1hRect11.Height / 2 - lt2crRect2.Height / 4), new SizeF(14, lt2crRect2.Height / 2));
                                g.FillRectangles(new SolidBrush(Color.FromArgb(255, 128, 65)), new RectangleF[] { lt1Rect });
                                string lstr = "-";
                                // The "-" uses a 14 pt bold font, which is taller than the 10 px
                                // badge, and is centred on it.
                                SizeF lssf = g.MeasureString(lstr, new Font("微软雅黑", 14, FontStyle.Bold));
                                g.DrawString(lstr, new Font("微软雅黑", 14, FontStyle.Bold), new SolidBrush(Color.White), new PointF(lt1Rect.X + lt1Rect.Width / 2 - lssf.Width / 2, lt1Rect.Y + lt1Rect.Height / 2 - lssf.Height / 2));
                                // The badge rectangle and its order are set together, so a badge
                                // click sends the order of the row whose badge was drawn last.
                                cell = lt1Rect;
                                cellCrossingOrder = item;
                            }
                            // Rows stack in 20 px steps below the header in list order. A list
                            // longer than MaxDepth draws past the band.
                            lt2tmpH += ltRect2.Height;
                        }
                    }
                    if (lt1 != null)
                    {
                        // Buy rows start directly below the right header half.
                        float lt1tmpH = scrossing1hRect21.Y + scrossing1hRect21.Height;
                        foreach (var item in lt1)
                        {
                            // A buy row spans the whole right half and stacks in 20 px steps, like
                            // the sell side.
                            RectangleF ltRect1 = new RectangleF(new PointF(scrossing1hRect21.X, lt1tmpH), new SizeF(scrossing1hRect2.Width, cH));
                            Color c = Color.Transparent;
                            if (item.Order > 0)
                            {
                                // Buy rows with orders can also be hovered as whole rows, which
                                // draws their badge.
                                ordersRec.Add(ltRect1);//不建议这样用，OnPaint方法是页面重绘时调用，如鼠标划过
                            }
                            g.FillRectangles(new SolidBrush(c), new RectangleF[] { ltRect1 });

                            RectangleF lt2crRect1 = new RectangleF(new PointF(ltRect1.X, ltRect1.Y), new SizeF(scrossing1hRect21.Width, ltRect1.Height));
                            RectangleF lt2crRect2 = new RectangleF(new PointF(ltRect1.X + lt2crRect1.Width, ltRect1.Y), new SizeF(scrossing1hRect22.Width, ltRect1.Height));
                            RectangleF lt2crRect3 = new RectangleF(new PointF(lt2crRect2.X + lt2crRect2.Width, ltRect1.Y), new SizeF(scrossing1hRect23.Width, ltRect1.Height));

                            // Only the count and volume cells are cleared here, because the price
                            // cell gets its own hover fill below.
                            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { lt2crRect2, lt2crRect3 });

                            // On the buy side the first cell, the price, is the highlighted and
                            // clickable one.
                            if (mouseLoalPos == lt2crRect1)
                            {
                                g.FillRectangles(new SolidBrush(Color.Silver), new RectangleF[] { lt2crRect1 });
                            }
                            else
                            {
                                g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { lt2crRect1 });
                            }

                            // The buy cell text follows the same volume, plus-sign and order-count
                            // rules as the sell side.
                            string lt2str1 = string.Format("{0}{1}", item.Volume, item.MaxShown ? "＋" : "");
                            string lt2str2 = item.Order > 0 ? "x" + item.Order : "";
                            string lt2str3 = string.Format("{0}", item.Px.ToString("f" + this.CRateEntity.Dps));
                            SizeF lt1ssf1 = g.MeasureString(lt2str1, CStyle.celltFont);
                            SizeF lt1ssf2 = g.MeasureString(lt2str2, CStyle.celltFont);
                            SizeF lt1ssf3 = g.MeasureString(lt2str3, CStyle.celltFont);
                            // The price goes in the first cell and the volume in the third, the
                            // reverse of the sell side.
                            g.DrawString(lt2str3, CStyle.celltFont, new SolidBrush(CStyle.celltForeColor), new PointF(lt2crRect1.X + lt2crRect1.Width / 2 - lt1ssf3.Width / 2, lt2crRect1.Y + scrossing1hRect11.Height / 2 - lt1ssf3.Height / 2));
                            g.DrawString(lt2str2, CStyle.celltFont, new SolidBrush(CStyle.celltForeColor), new PointF(lt2crRect2.X + lt2crRect2.Width / 2 - lt1ssf2.Width / 2, lt2crRect2.Y + scrossing1hRect12.Height / 2 - lt1ssf2.Height / 2));
                            g.DrawString(lt2str1, CStyle.celltFont, new SolidBrush(CStyle.celltForeColor), new PointF(lt2crRect3.X + lt2crRect3.Width / 2 - lt1ssf1.Width / 2, lt2crRect3.Y + scrossing1hRect13.Height / 2 - lt1ssf1.Height / 2));

                            // Buy price cells are added after all sell cells, which is the order
                            // in which the click loop tests them.
                            CRateC c2 = new CRateC()
                            {
                                Rec = new RectangleF(new PointF(lt2crRect1.X, lt2crRect1.Y), lt2crRect1.Size),
                                Side = Side.Buy,
                                Price = item.Px
                            };
                            recPrice.Add(c2);
                            if (mouseLoalPos == ltRect1)
                            {
                                // The buy badge is placed with the same formula as the sell badge,
                                // relative to the middle cell of the buy row.
                                RectangleF lt2Rect = new RectangleF(new PointF(lt2crRect2.X + lt2crRect2.Width / 2 + lt1ssf2.Width / 2, lt2crRect1.Y + scrossing1hRect21.Height / 2 - lt2crRect2.Height / 4), new SizeF(14, lt2crRect2.Height / 2));
                                g.FillRectangles(new SolidBrush(Color.FromArgb(255, 128, 65)), new RectangleF[] { lt2Rect });
                                string lstr = "-";
                                SizeF lssf = g.MeasureString(lstr, new Font("微软雅黑", 14, FontStyle.Bold));
                                g.DrawString(lstr, new Font("微软雅黑", 14, FontStyle.Bold), new SolidBrush(Color.White), new PointF(lt2Rect.X + lt2Rect.Width / 2 - lssf.Width / 2, lt2Rect.Y + lt2Rect.Height / 2 - lssf.Height / 2));
                                // A hovered buy row drawn after a hovered sell row would overwrite
                                // the sell badge target, but only one row can equal mouseLoalPos
                                // at a time.
                                cell = lt2Rect;
                                cellCrossingOrder = item;
                            }

                            // The buy rows advance by one row height, independently of the sell
                            // column.
                            lt1tmpH += ltRect1.Height;
                        }
                    }
                }
                #region 交易量
                // Totals row pinned to the bottom edge. The sell totals go on the left and the buy
                // totals on the right, in the same column order as the table.
                RectangleF symbolAmountRect = new RectangleF(new PointF(1, this.Height - ph5), new SizeF(this.Size.Width - 2, ph5));
                // The totals row is pinned to the bottom 20 px of the control.
                g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { symbolAmountRect });
                // The totals halves use the same 4:3:3 and 3:3:4 column splits as the depth table.
                RectangleF lt1crRect1 = new RectangleF(new PointF(1, symbolAmountRect.Y), new SizeF(symbolAmountRect.Width / 2, symbolAmountRect.Height));
                RectangleF lt1crRect2 = new RectangleF(new PointF(lt1crRect1.X + lt1crRect1.Width, symbolAmountRect.Y), new SizeF(symbolAmountRect.Width / 2, symbolAmountRect.Height));
                g.FillRectangles(new SolidBrush(CStyle.ctBackColor), new RectangleF[] { lt1crRect1, lt1crRect2 });

                RectangleF lt1crRect12 = new RectangleF(new PointF(lt1crRect1.X, lt1crRect1.Y), new SizeF(lt1crRect1.Width / 10 * 4, lt1crRect1.Height));
                RectangleF lt1crRect13 = new RectangleF(new PointF(lt1crRect1.X + lt1crRect12.Width, lt1crRect1.Y), new SizeF(lt1crRect1.Width / 10 * 3, lt1crRect1.Height));
                RectangleF lt1crRect14 = new RectangleF(new PointF(lt1crRect13.X + lt1crRect13.Width, lt1crRect1.Y), new SizeF(lt1crRect1.Width / 10 * 3, lt1crRect1.Height));

                RectangleF lt1crRect22 = new RectangleF(new PointF(lt1crRect2.X, lt1crRect2.Y), new SizeF(lt1crRect2.Width / 10 * 3, lt1crRect2.Height));
                RectangleF lt1crRect23 = new RectangleF(new PointF(lt1crRect2.X + lt1crRect22.Width, lt1crRect2.Y), new SizeF(lt1crRect2.Width / 10 * 3, lt1crRect2.Height));
                RectangleF lt1crRect24 = new RectangleF(new PointF(lt1crRect23.X + lt1crRect23.Width, lt1crRect2.Y), new SizeF(lt1crRect2.Width / 10 * 4, lt1crRect2.Height));

                g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { lt1crRect12, lt1crRect13, lt1crRect14, lt1crRect22, lt1crRect23, lt1crRect24 });

                // The buy total amount, drawn in the outer right cell. All four totals come as
                // strings, and a null quote book shows "0".
                string sVC = this.CRateEntity.CrossingOders != null ? this.CRateEntity.CrossingOders.BuyTotalAmount : "0";
                SizeF sizeF1 = g.MeasureString(sVC, CStyle.ctFont);

                // The sell total amount, drawn in the outer left cell under the sell volume
                // column.
                string bVC = this.CRateEntity.CrossingOders != null ? this.CRateEntity.CrossingOders.SellTotalAmount : "0";
                SizeF sizeF2 = g.MeasureString(bVC, CStyle.ctFont);

                // The buy average price, drawn in the inner right cell under the buy price column.
                string sVTotal = this.CRateEntity.CrossingOders != null ? this.CRateEntity.CrossingOders.BuyTotalAvgPx : "0";
                SizeF sizeF3 = g.MeasureString(sVTotal, CStyle.ctFont);

                // The sell average price, drawn in the inner left cell under the sell price
                // column.
                string bVTotal = this.CRateEntity.CrossingOders != null ? this.CRateEntity.CrossingOders.SellTotalAvgPx : "0";
                SizeF sizeF4 = g.MeasureString(bVTotal, CStyle.ctFont);

                string stotall = string.IsNullOrEmpty(totallo.DisplayCaption) ? totallo.CNCaption : totallo.DisplayCaption;
                SizeF sizeTotall = g.MeasureString(stotall, CStyle.ctFont);
                // Left half of the totals row: sell amount, Total caption, sell average price.
                g.DrawString(bVC, CStyle.ctFont, new SolidBrush(CStyle.ctForeColor), new PointF(lt1crRect12.X + lt1crRect12.Width / 2 - sizeF2.Width / 2, lt1crRect12.Y + lt1crRect12.Height / 2 - sizeF2.Height / 2));
                g.DrawString(stotall, CStyle.ctFont, new SolidBrush(CStyle.ctForeColor), new PointF(lt1crRect13.X + lt1crRect13.Width / 2 - sizeTotall.Width / 2, lt1crRect13.Y + lt1crRect13.Height / 2 - sizeTotall.Height / 2));
                g.DrawString(bVTotal, CStyle.ctFont, new SolidBrush(CStyle.ctForeColor), new PointF(lt1crRect14.X + lt1crRect14.Width / 2 - sizeF4.Width / 2, lt1crRect14.Y + lt1crRect14.Height / 2 - sizeF4.Height / 2));
                // Right half of the totals row: buy average price, Total caption, buy amount.
                g.DrawString(sVTotal, CStyle.ctFont, new SolidBrush(CStyle.ctForeColor), new PointF(lt1crRect22.X + lt1crRect22.Width / 2 - sizeF3.Width / 2, lt1crRect22.Y + lt1crRect22.Height / 2 - sizeF3.Height / 2));
                g.DrawString(stotall, CStyle.ctFont, new SolidBrush(CStyle.ctForeColor), new PointF(lt1crRect23.X + lt1crRect23.Width / 2 - sizeTotall.Width / 2, lt1crRect23.Y + lt1crRect23.Height / 2 - sizeTotall.Height / 2));
                g.DrawString(sVC, CStyle.ctFont, new SolidBrush(CStyle.ctForeColor), new PointF(lt1crRect24.X + lt1crRect24.Width / 2 - sizeF1.Width / 2, lt1crRect24.Y + lt1crRect24.Height / 2 - sizeF1.Height / 2));
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Alternative layout with CCount columns of CWidth px on each side of the centre showing
        /// the top quotes of each side. It keeps no depth-table hit rectangles.
        /// </summary>
        private void MPaint2(System.Windows.Forms.PaintEventArgs e)
        {
            // Same first steps as MPaint: base paint, antialiasing, and clearing the hit lists and
            // badge order.
            base.OnPaint(e);
            Graphics g = e.Graphics;

            SmoothingMode tmpMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            //画图前先清空订单坐标集合
            ordersRec.Clear();
            recPrice.Clear();
            cellCrossingOrder = null;

            //先将背景画透明
            g.FillRectangle(new SolidBrush(Color.Transparent), new RectangleF(new PointF(0, 0), this.Size));
            #region ①画总控件背景色
            //总控件高度
            float allH = 40;
            //总控件矩形
            RectangleF allRect = new RectangleF(new PointF(1, 1), new SizeF(this.Size.Width - 2, allH));
            // The header band is the same 40 px strip as in MPaint.
            g.FillRectangles(new SolidBrush(CStyle.BackColor), new RectangleF[] { allRect });
            #endregion
            #region ②画符号名称及涨跌
            //符号名称总矩形 
            float lCWidth = CWidth * CCount;
            float rCWidth = CWidth * CCount;
            // Here symbolRect is the whole left side block, full header height, not a third of the
            // header.
            RectangleF symbolRect = new RectangleF(new PointF(0, 0), new SizeF(lCWidth, allH));

            //符号名称Code矩形
            RectangleF symbolRect1 = new RectangleF(new PointF(symbolRect.X + symbolRect.Width, 0), new SizeF((allRect.Width - lCWidth - rCWidth) / 3, allH / 2));
            //符号名称右矩形
            RectangleF symbolRect2 = new RectangleF(new PointF(symbolRect1.X + symbolRect1.Width, 0), new SizeF((allRect.Width - lCWidth - rCWidth) / 3, allH / 3));
            //涨跌矩形1
            RectangleF symbolRectChange1 = new RectangleF(new PointF(symbolRect2.X + symbolRect1.Width, 0), new SizeF((allRect.Width - lCWidth - rCWidth) / 3, allH / 2));
            //涨跌矩形2
            RectangleF symbolRectChange2 = new RectangleF(new PointF(symbolRect1.X, symbolRect1.Height), new SizeF((allRect.Width - lCWidth - rCWidth) / 3, allH / 2));
            //涨跌矩形3
            RectangleF symbolRectChange3 = new RectangleF(new PointF(symbolRectChange2.X + symbolRectChange2.Width, symbolRect2.Height), new SizeF((allRect.Width - lCWidth - rCWidth) / 3, allH / 3 * 2));
            //涨跌矩形4
            RectangleF symbolRectChange4 = new RectangleF(new PointF(symbolRectChange3.X + symbolRectChange3.Width, symbolRectChange1.Height), new SizeF((allRect.Width - lCWidth - rCWidth) / 3, allH / 2));

            // scWidth is the right side block, which starts after the last centre third.
            RectangleF scWidth = new RectangleF(new PointF(symbolRectChange4.X + symbolRectChange4.Width, 0), new SizeF(rCWidth, allH));
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { symbolRect1, symbolRect2, symbolRectChange1, symbolRectChange2, symbolRectChange3, symbolRectChange4 });
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { symbolRect, scWidth });

            string lS = "{0}{1}";
            string lD = string.IsNullOrEmpty(llo.DisplayCaption) ? llo.CNCaption : llo.DisplayCaption;
            // The low and high keep the same validity gates as in MPaint, only in the centre
            // cells.
            string lS1 = string.Format(lS, lD, this.CRateEntity.AskIsVaild ? this.CRateEntity.L + "" : na);
            string dS = "  {0}";
            string dS1 = string.Format(dS, !this.CRateEntity.BidIsVaild ? empty : this.CRateEntity.Chgp <= 0 ? this.CRateEntity.Chgp + "%" : "+" + this.CRateEntity.Chgp + "%");
            SizeF lssf1 = g.MeasureString(lS1, CStyle.LFont);
            SizeF dssf1 = g.MeasureString(dS1, CStyle.LFont);
            g.DrawString(lS1, CStyle.LFont, new SolidBrush(CStyle.LForeColor), new PointF(symbolRect1.X + symbolRect1.Width / 2 - lssf1.Width / 2, symbolRect1.Height / 2 - lssf1.Height / 2));
            g.DrawString(dS1, CStyle.LFont, new SolidBrush(CStyle.LForeColor), new PointF(symbolRectChange2.X + symbolRectChange2.Width / 2 - dssf1.Width / 2, symbolRectChange2.Y + symbolRectChange2.Height / 2 - dssf1.Height / 2));
            string s1 = this.CRateEntity.SymbolCode;
            string s2 = this.CRateEntity.DisplaySymbol;
            SizeF lssf2 = g.MeasureString(s1, CStyle.symbolFont1);
            SizeF dssf2 = g.MeasureString(s2, CStyle.symbolFont2);
            g.DrawString(s1, CStyle.symbolFont1, new SolidBrush(CStyle.symbolForeColor1), new PointF(symbolRect2.X + symbolRect2.Width / 2 - lssf2.Width / 2, symbolRect2.Height / 2 - lssf2.Height / 2));
            g.DrawString(s2, CStyle.symbolFont2, new SolidBrush(CStyle.symbolForeColor2), new PointF(symbolRectChange3.X + symbolRectChange3.Width / 2 - dssf2.Width / 2, symbolRectChange3.Y + symbolRectChange3.Height / 2 - dssf2.Height / 2));
            string hS = "{0}{1}";
            string hD = string.IsNullOrEmpty(hlo.DisplayCaption) ? hlo.CNCaption : hlo.DisplayCaption;
            string hS1 = string.Format(hS, hD, this.CRateEntity.AskIsVaild ? this.CRateEntity.H + "" : na);
            string hdS = "  {0}";
            string hdS1 = string.Format(hdS, !this.CRateEntity.AskIsVaild ? empty : this.CRateEntity.Chg <= 0 ? this.CRateEntity.Chg + "" : "+" + this.CRateEntity.Chg);
            SizeF hssf1 = g.MeasureString(hS1, CStyle.HFont);
            SizeF hdssf1 = g.MeasureString(hdS1, CStyle.HFont);
            g.DrawString(hS1, CStyle.HFont, new SolidBrush(CStyle.HForeColor), new PointF(symbolRectChange1.X + symbolRectChange1.Width / 2 - hssf1.Width / 2, symbolRectChange1.Height / 2 - hssf1.Height / 2));
            g.DrawString(hdS1, CStyle.HFont, new SolidBrush(CStyle.HForeColor), new PointF(symbolRectChange4.X + symbolRectChange4.Width / 2 - hdssf1.Width / 2, symbolRectChange4.Y + symbolRectChange4.Height / 2 - hdssf1.Height / 2));
            #region 传统五档
            if (this.CCount != 0)
            {
                string N1 = string.Format("{0}", string.IsNullOrEmpty(sMlo.DisplayCaption) ? sMlo.CNCaption : sMlo.DisplayCaption);
                string N2 = string.Format("{0}", string.IsNullOrEmpty(bMlo.DisplayCaption) ? bMlo.CNCaption : bMlo.DisplayCaption);

                // The caption fit starts from CStyle.mFont and then always replaces it with a
                // sized font of the fixed family.
                Font ltextFont = CStyle.mFont;
                SizeF rssf = g.MeasureString(N1, ltextFont);
                float bf_tt = 1.010f;
                // Shrinks the side caption font by 1% per pass until the first caption fits its
                // column. The second caption reuses that font without its own check.
                do
                {
                    bf_tt -= 0.01f;
                    // The first size is min(width / 2, height) / 2; a 60 x 40 block gives min(30,
                    // 40) / 2 = 15 pt.
                    ltextFont = new Font("微软雅黑", Math.Min(symbolRect.Width / 2, symbolRect.Height) / 2 * bf_tt);
                    rssf = g.MeasureString(N1, ltextFont);
                } while (rssf.Width > symbolRect.Size.Width);

                SizeF rssf2 = g.MeasureString(N2, ltextFont);
                // The left caption is shifted 2 px right of centre; the right caption is centred
                // exactly.
                g.DrawString(N1, ltextFont, new SolidBrush(CStyle.mForeColor), new PointF(symbolRect.X + symbolRect.Width / 2 - rssf.Width / 2 + 2, symbolRect.Height / 2 - rssf.Height / 2));
                g.DrawString(N2, ltextFont, new SolidBrush(CStyle.mForeColor), new PointF(scWidth.X + scWidth.Width / 2 - rssf2.Width / 2, scWidth.Height / 2 - rssf2.Height / 2));

            }
            #endregion

            #endregion

            #region 画价格背景
            int portionH = this.Height - (int)allH;
            float ph1 = 25;
            float ph2 = 20;
            if (!IsShowLastest)
            {
                // Here a hidden latest band reserves 0 px, and there is no limit row.
                ph2 = 0;
            }
            //价格排名
            float ph4 = (MaxDepth + 1) * 20;
            float ph5 = 20;
            if (MaxDepth == 0)
            {
                ph4 = 0;
                ph5 = 0;
            }
            // ph6 has no limit term here. With Height 300, MaxDepth 5 and latest shown: 260 - 25 -
            // 120 - 20 - 20 = 75.
            float ph6 = portionH - ph1 - ph4 - ph2 - ph5;
            //买矩形
            Rectangle buyPraRect = new Rectangle(new Point((int)symbolRect.X, (int)(allRect.Y + allRect.Height)), new Size((int)(allRect.Width - 1) / 2, (int)(ph1 + ph6)));
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { buyPraRect });
            Rectangle sellPraRect = new Rectangle(new Point(buyPraRect.X + buyPraRect.Width + 2, (int)(allRect.Y + allRect.Height)), new Size((int)(allRect.Width - 2) / 2, (int)(ph1 + ph6)));
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { sellPraRect });

            GradientFill.Fill(e.Graphics, buyPraRect, CStyle.startColor, CStyle.endColor, GradientFill.FillDirection.TopToBottom);
            GradientFill.Fill(e.Graphics, sellPraRect, CStyle.startColor, CStyle.endColor, GradientFill.FillDirection.TopToBottom);

            //涨跌背景色
            RectangleF pRectChange = new RectangleF(new PointF(symbolRect1.X, allRect.Y + allRect.Height), new SizeF(allRect.Width - lCWidth - rCWidth - 2, ph1));
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { pRectChange });
            RectangleF pRectChange1 = new RectangleF(new PointF(symbolRect1.X, pRectChange.Y), new SizeF(pRectChange.Width / 5, ph1));
            RectangleF pRectChange2 = new RectangleF(new PointF(pRectChange1.X + pRectChange1.Width, pRectChange.Y), new SizeF(pRectChange.Width / 5, ph1));
            RectangleF pRectChange3 = new RectangleF(new PointF(pRectChange2.X + pRectChange2.Width, pRectChange.Y), new SizeF(pRectChange.Width / 5, ph1));
            RectangleF pRectChange4 = new RectangleF(new PointF(pRectChange3.X + pRectChange3.Width, pRectChange.Y), new SizeF(pRectChange.Width / 5, ph1));
            RectangleF pRectChange5 = new RectangleF(new PointF(pRectChange4.X + pRectChange4.Width, pRectChange.Y), new SizeF(pRectChange.Width / 5, ph1));
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { pRectChange1, pRectChange2, pRectChange3, pRectChange4, pRectChange5 });
            String bIndicator = "";
            Color bIndicatorColor = CStyle.bForeColor;
            if (this.CRateEntity.BIndicator == "1")
            {
                bIndicator = up;
                bIndicatorColor = Color.Red;
            }
            else if (this.CRateEntity.BIndicator == "-1")
            {
                bIndicator = down;
                bIndicatorColor = Color.Green;
            }
            String aIndicator = "";
            Color aIndicatorColor = CStyle.aForeColor;
            if (this.CRateEntity.AIndicator == "1")
            {
                aIndicator = up;
                aIndicatorColor = Color.Red;
            }
            else if (this.CRateEntity.AIndicator == "-1")
            {
                aIndicator = down;
                aIndicatorColor = Color.Green;
            }
            // As in MPaint, any status other than N drops the red and green colours.
            if (this.CRateEntity.TradeStatus != "N")
            {
                bIndicatorColor = aIndicatorColor = CStyle.bForeColor;
            }
            SizeF bIndicatorColorssf = g.MeasureString(bIndicator, CStyle.iFont);
            g.DrawString(bIndicator, CStyle.iFont, new SolidBrush(bIndicatorColor), new PointF(pRectChange1.X + pRectChange1.Width / 2 - bIndicatorColorssf.Width / 2, pRectChange1.Y + pRectChange1.Height / 2 - bIndicatorColorssf.Height / 2));

            SizeF aIndicatorColorssf = g.MeasureString(aIndicator, CStyle.iFont);
            g.DrawString(aIndicator, CStyle.iFont, new SolidBrush(aIndicatorColor), new PointF(pRectChange5.X + pRectChange5.Width / 2 - aIndicatorColorssf.Width / 2, pRectChange5.Y + pRectChange5.Height / 2 - aIndicatorColorssf.Height / 2));

            string bt = string.IsNullOrEmpty(bidlo.DisplayCaption) ? bidlo.CNCaption : bidlo.DisplayCaption;
            SizeF btssF = g.MeasureString(bt, CStyle.btFont);
            g.DrawString(bt, CStyle.btFont, new SolidBrush(CStyle.btForeColor), new PointF(pRectChange2.X + pRectChange2.Width / 2 - btssF.Width / 2, pRectChange5.Y + pRectChange5.Height / 2 - btssF.Height / 2));

            string at = string.IsNullOrEmpty(asklo.DisplayCaption) ? asklo.CNCaption : asklo.DisplayCaption;
            SizeF atssF = g.MeasureString(at, CStyle.btFont);
            g.DrawString(at, CStyle.atFont, new SolidBrush(CStyle.atForeColor), new PointF(pRectChange4.X + pRectChange4.Width / 2 - atssF.Width / 2, pRectChange4.Y + pRectChange4.Height / 2 - atssF.Height / 2));
            // This layout reads IsShowDefaultVolume from CRateEntity, not from the control's own
            // property.
            if (this.CRateEntity.IsShowDefaultVolume)
            {
                this.cbeVolumn.Size = new Size((int)pRectChange3.Width + 2, (int)pRectChange3.Height - 5);
                this.cbeVolumn.Location = new Point((int)pRectChange3.X, (int)pRectChange3.Y);
                this.Controls.Add(this.cbeVolumn);
            }
            else
            {
                // Clearing removes every child control, not just the default volume editor.
                this.Controls.Clear();
            }
            #endregion
            #region 画价格内容
            //价格矩形
            RectangleF pRect = new RectangleF(new PointF(symbolRect1.X, pRectChange.Y + pRectChange.Height), new SizeF(allRect.Width - lCWidth - rCWidth - 2, ph6));
            // The price area is limited to the centre width, so baF1 and baF2 split 169 px in the
            // default example.
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { pRect });

            // baF1 starts at the left edge of the centre, not at x 1.
            baF1 = new RectangleF(new PointF(symbolRect1.X, pRect.Y), new SizeF(pRect.Width / 2 - 2, ph6 - 1));
            baF2 = new RectangleF(new PointF(baF1.X + baF1.Width + 2, pRect.Y), new SizeF(pRect.Width / 2 - 1, ph6 - 1));
            if (mouseLoalPos == baF1)
            {
                g.FillRectangles(new SolidBrush(Color.Silver), new RectangleF[] { baF1 });
            }
            else
            {
                g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { baF1 });
            }

            if (mouseLoalPos == baF2)
            {
                g.FillRectangles(new SolidBrush(Color.Silver), new RectangleF[] { baF2 });
            }
            else
            {
                g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { baF2 });
            }

            string bs = "{0}";
            // Prices are not split here; each is drawn whole in one font.
            string bsV = string.Format(bs, this.CRateEntity.BidIsVaild ? this.CRateEntity.Bid.ToString("f" + this.CRateEntity.Dps) : na);

            string asV = string.Format(bs, this.CRateEntity.AskIsVaild ? this.CRateEntity.Ask.ToString("f" + this.CRateEntity.Dps) : na);

            #region 取满控件坐标，并获取最大字体

            // Both prices share one font, shrunk until the wider of the two fits baF1.
            float bf_t = 1.010f;
            Font priceFont;
            SizeF bSizef;
            SizeF aSizef;
            do
            {
                bf_t -= 0.01f;
                // Uses the smaller of half the width and the height, so short price areas drive
                // the size. Only status N is bold without italic.
                priceFont = new Font("微软雅黑", Math.Min(baF1.Width / 2, baF1.Height) / 2 * bf_t, this.CRateEntity.TradeStatus == "N" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic);
                bSizef = g.MeasureString(bsV, priceFont);
                aSizef = g.MeasureString(asV, priceFont);
            } while (Math.Max(bSizef.Width, aSizef.Width) > baF1.Size.Width);
            #endregion
            // The bid and ask are centred in their halves in the indicator colours.
            g.DrawString(bsV, priceFont, new SolidBrush(bIndicatorColor), new PointF(baF1.X + baF1.Width / 2 - bSizef.Width / 2, baF1.Y + baF1.Height / 2 - bSizef.Height / 2));
            g.DrawString(asV, priceFont, new SolidBrush(aIndicatorColor), new PointF(baF2.X + baF2.Width / 2 - aSizef.Width / 2, baF2.Y + baF2.Height / 2 - aSizef.Height / 2));
            #endregion
            #region 传统五档
            // Side columns are drawn only when CCount is not zero, matching the header captions.
            if (this.CCount != 0)
            {
                // Sell columns start at the left edge of the control.
                float scrossingX = symbolRect.X;
                // The sell columns are drawn left to right from the highest index down, so index 0
                // ends up next to the centre. The buy loop below runs outward from the centre in
                // ascending order.
                for (int i = CCount - 1; i >= 0; i--)
                {
                    // Each column has a 25 px caption cell level with the title row and a price
                    // cell ph6 high below it.
                    RectangleF scrossing1Rect = new RectangleF(new PointF(scrossingX, allRect.Y + allRect.Height), new SizeF(CWidth, ph1));
                    g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { scrossing1Rect });

                    string lt2str1 = "";
                    string lt2str2 = string.Format("{0}", na);

                    // Without a quote book every column shows N/A and no caption.
                    if (this.CRateEntity.CrossingOders != null)
                    {
                        // Columns without a matching quote show N/A with no caption.
                        if (this.CRateEntity.CrossingOders.SellCrossingOders.Count - 1 >= i)
                        {
                            var item = this.CRateEntity.CrossingOders.SellCrossingOders[i];
                            // The caption is the index followed by a fixed suffix, starting at 0
                            // for the column nearest the centre.
                            lt2str1 = i + "家报价";
                            lt2str2 = item.Px.ToString("f" + this.CRateEntity.Dps);
                        }
                    }

                    // The caption is measured twice inline, once for width and once for height, in
                    // atFont.
                    g.DrawString(lt2str1, CStyle.atFont, new SolidBrush(CStyle.atForeColor), new PointF(scrossing1Rect.X + scrossing1Rect.Width / 2 - g.MeasureString(lt2str1, CStyle.atFont).Width / 2, scrossing1Rect.Y + scrossing1Rect.Height / 2 - g.MeasureString(lt2str1, CStyle.atFont).Height / 2));

                    RectangleF ltRect2 = new RectangleF(new PointF(scrossing1Rect.X, pRectChange.Y + pRectChange.Height), new SizeF(CWidth, ph6));
                    g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { ltRect2 });
                    float bf_t1 = 1.010f;
                    Font fh1;
                    SizeF sizef0;
                    do
                    {
                        bf_t1 -= 0.01f;
                        // Each column fits its own font starting at min(CWidth / 2, ph6) / 2:
                        // min(30, 75) / 2 = 15 pt, shrinking 1% per pass until the text fits
                        // CWidth.
                        fh1 = new Font("微软雅黑", Math.Min(ltRect2.Width / 2, ltRect2.Height) / 2 * bf_t1, this.CRateEntity.TradeStatus == "N" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic);
                        sizef0 = g.MeasureString(lt2str2, fh1);
                    } while (sizef0.Width > ltRect2.Size.Width);

                    // Vertical placement is taken from baF2, so the side columns align with the
                    // main price row.
                    g.DrawString(lt2str2, fh1, new SolidBrush(CStyle.bForeColor), new PointF(ltRect2.X + ltRect2.Width / 2 - sizef0.Width / 2, baF2.Y + ltRect2.Height / 2 - sizef0.Height / 2));

                    // The next column starts CWidth px to the right.
                    scrossingX += CWidth;
                }


                // Buy columns start at the left edge of the right side block.
                scrossingX = scWidth.X;

                // Buy quotes fill from the centre outward: index 0 sits at the left edge of
                // scWidth.
                for (int i = 0; i < CCount; i++)
                {
                    RectangleF scrossing1Rect = new RectangleF(new PointF(scrossingX, allRect.Y + allRect.Height), new SizeF(CWidth, ph1));
                    g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { scrossing1Rect });

                    string lt2str1 = "";
                    string lt2str2 = string.Format("{0}", na);

                    if (this.CRateEntity.CrossingOders != null)
                    {
                        // A column whose index is beyond the buy list keeps N/A and an empty
                        // caption.
                        if (this.CRateEntity.CrossingOders.BuyCrossingOders.Count - 1 >= i)
                        {
                            var item = this.CRateEntity.CrossingOders.BuyCrossingOders[i];
                            lt2str1 = i + "家报价";
                            lt2str2 = item.Px.ToString("f" + this.CRateEntity.Dps);
                        }
                    }

                    g.DrawString(lt2str1, CStyle.atFont, new SolidBrush(CStyle.atForeColor), new PointF(scrossing1Rect.X + scrossing1Rect.Width / 2 - g.MeasureString(lt2str1, CStyle.atFont).Width / 2, scrossing1Rect.Y + scrossing1Rect.Height / 2 - g.MeasureString(lt2str1, CStyle.atFont).Height / 2));

                    RectangleF ltRect2 = new RectangleF(new PointF(scrossing1Rect.X, pRectChange.Y + pRectChange.Height), new SizeF(CWidth, ph6));
                    g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { ltRect2 });
                    float bf_t1 = 1.010f;
                    Font fh1;
                    SizeF sizef0;
                    do
                    {
                        bf_t1 -= 0.01f;
                        fh1 = new Font("微软雅黑", Math.Min(ltRect2.Width / 2, ltRect2.Height) / 2 * bf_t1, this.CRateEntity.TradeStatus == "N" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic);
                        sizef0 = g.MeasureString(lt2str2, fh1);
                    } while (sizef0.Width > ltRect2.Size.Width);

                    // Side prices are drawn in CStyle.bForeColor, not in the indicator colours.
                    g.DrawString(lt2str2, fh1, new SolidBrush(CStyle.bForeColor), new PointF(ltRect2.X + ltRect2.Width / 2 - sizef0.Width / 2, baF2.Y + ltRect2.Height / 2 - sizef0.Height / 2));

                    scrossingX += CWidth;

                }
            }
            #endregion

            #region 最新
            if (IsShowLastest)
            {
                // The latest band matches MPaint's, except that the label cell here is a quarter
                // of the full band width.
                RectangleF lastestrect = new RectangleF(new PointF(1, this.Height - ph2 - ph4 - ph5), new SizeF(this.Size.Width - 2, ph2));
                g.FillRectangles(new SolidBrush(CStyle.lBackColor), new RectangleF[] { lastestrect });

                RectangleF lastestlRect = new RectangleF(new PointF(lastestrect.X, lastestrect.Y), new SizeF(lastestrect.Width / 4, lastestrect.Height));

                RectangleF lastestrRect1 = new RectangleF(new PointF(lastestlRect.X + lastestlRect.Width, lastestrect.Y), new SizeF(lastestrect.Width / 20 * 3, lastestrect.Height));
                RectangleF lastestrRect2 = new RectangleF(new PointF(lastestrRect1.X + lastestrRect1.Width, lastestrect.Y), new SizeF(lastestrect.Width / 20 * 3, lastestrect.Height));
                RectangleF lastestrRect3 = new RectangleF(new PointF(lastestrRect2.X + lastestrRect2.Width, lastestrect.Y), new SizeF(lastestrect.Width / 20 * 3, lastestrect.Height));
                RectangleF lastestrRect4 = new RectangleF(new PointF(lastestrRect3.X + lastestrRect3.Width, lastestrect.Y), new SizeF(lastestrect.Width / 20 * 3, lastestrect.Height));
                RectangleF lastestrRect5 = new RectangleF(new PointF(lastestrRect4.X + lastestrRect4.Width, lastestrect.Y), new SizeF(lastestrect.Width / 20 * 3, lastestrect.Height));
                RectangleF lastestrRect6 = new RectangleF(new PointF(lastestrRect5.X + lastestrRect5.Width, lastestrect.Y), new SizeF(lastestrect.Width / 7, lastestrect.Height));
                RectangleF[] lls = new RectangleF[] { lastestrRect1, lastestrRect2, lastestrRect3, lastestrRect4, lastestrRect5, lastestrRect6 };
                g.FillRectangles(new SolidBrush(Color.Transparent), lls);

                string la = string.IsNullOrEmpty(lastestlo.DisplayCaption) ? lastestlo.CNCaption : lastestlo.DisplayCaption;
                SizeF lassF = g.MeasureString(la, CStyle.lastestFont);
                g.DrawString(la, CStyle.lastestFont, new SolidBrush(CStyle.lastestForeColor), new PointF(lastestlRect.X + lastestlRect.Width / 2 - lassF.Width / 2, lastestlRect.Y + lastestlRect.Height / 2 - lassF.Height / 2));
                if (this.CRateEntity.Lastests != null)
                {
                    // Latest prices are drawn with the same bold first slot and LIndicator colours
                    // as in MPaint.
                    List<decimal> lastests = this.CRateEntity.Lastests.ToList();
                    for (int i = 0; i < lastests.Count; i++)
                    {
                        Color lColor = CStyle.lastestForeColor;
                        Font ltextFont = CStyle.lastestPxFont;
                        if (i == 0)
                        {
                            ltextFont = new Font(ltextFont.FontFamily, ltextFont.Size, FontStyle.Bold);
                            if (this.CRateEntity.LIndicator == "1")
                            {
                                lColor = Color.Red;
                            }
                            else if (this.CRateEntity.LIndicator == "-1")
                            {
                                lColor = Color.Green;
                            }
                        }
                        string lstrPx = string.Format("{0}", lastests[i].ToString("f" + this.CRateEntity.Dps));
                        SizeF rssf = g.MeasureString(lstrPx, ltextFont);
                        g.DrawString(lstrPx, ltextFont, new SolidBrush(lColor), new PointF(lls[i].X + lls[i].Width / 2 - rssf.Width / 2, lls[i].Y + lls[i].Height / 2 - rssf.Height / 2));
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Variant of the main layout that splits prices without the overlap offsets. Its depth
        /// table shows only prices and does not record clickable price cells.
        /// </summary>
        private void MPaint3(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            // Same base paint, antialiasing and list clearing as MPaint.
            SmoothingMode tmpMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            //画图前先清空订单坐标集合
            ordersRec.Clear();
            recPrice.Clear();
            cellCrossingOrder = null;

            //先将背景画透明
            g.FillRectangle(new SolidBrush(Color.Transparent), new RectangleF(new PointF(0, 0), this.Size));
            #region ①画总控件背景色
            //总控件高度
            float allH = 40;
            //总控件矩形
            RectangleF allRect = new RectangleF(new PointF(1, 1), new SizeF(this.Size.Width - 2, allH));
            g.FillRectangles(new SolidBrush(CStyle.BackColor), new RectangleF[] { allRect });
            #endregion
            #region ②画符号名称及涨跌
            //符号名称总矩形
            RectangleF symbolRect = new RectangleF(new PointF(0, 0), new SizeF(allRect.Width / 3, allH / 2));
            //符号名称Code矩形
            RectangleF symbolRect1 = new RectangleF(new PointF(symbolRect.X + symbolRect.Width, 0), new SizeF(allRect.Width / 3, allH / 3));
            //符号名称右矩形
            RectangleF symbolRect2 = new RectangleF(new PointF(symbolRect1.X + symbolRect1.Width, 0), new SizeF(allRect.Width / 3, allH / 2));
            //涨跌矩形1
            RectangleF symbolRectChange1 = new RectangleF(new PointF(symbolRect.X, symbolRect.Height), new SizeF(allRect.Width / 3, allH / 2));
            //涨跌矩形2
            RectangleF symbolRectChange2 = new RectangleF(new PointF(symbolRectChange1.X + symbolRectChange1.Width, symbolRect1.Height), new SizeF(allRect.Width / 3, allH / 3 * 2));
            //涨跌矩形3
            RectangleF symbolRectChange3 = new RectangleF(new PointF(symbolRectChange2.X + symbolRectChange2.Width, symbolRect2.Height), new SizeF(allRect.Width / 3, allH / 2));
            // The header grid here is the same three by two layout as in MPaint.
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { symbolRect, symbolRect1, symbolRect2, symbolRectChange1, symbolRectChange2, symbolRectChange3 });
            string lS = "{0}{1}";
            string lD = string.IsNullOrEmpty(llo.DisplayCaption) ? llo.CNCaption : llo.DisplayCaption;
            string lS1 = string.Format(lS, lD, this.CRateEntity.AskIsVaild ? this.CRateEntity.L + "" : na);
            string dS = "  {0}";
            string dS1 = string.Format(dS, !this.CRateEntity.BidIsVaild ? empty : this.CRateEntity.Chgp <= 0 ? this.CRateEntity.Chgp + "%" : "+" + this.CRateEntity.Chgp + "%");
            SizeF lssf1 = g.MeasureString(lS1, CStyle.LFont);
            SizeF dssf1 = g.MeasureString(dS1, CStyle.LFont);
            g.DrawString(lS1, CStyle.LFont, new SolidBrush(CStyle.LForeColor), new PointF(symbolRect.Width / 2 - lssf1.Width / 2, symbolRect.Height / 2 - lssf1.Height / 2));
            g.DrawString(dS1, CStyle.LFont, new SolidBrush(CStyle.LForeColor), new PointF(symbolRectChange1.X + symbolRectChange1.Width / 2 - dssf1.Width / 2, symbolRectChange1.Y + symbolRect.Height / 2 - dssf1.Height / 2));
            string s1 = this.CRateEntity.SymbolCode;
            string s2 = this.CRateEntity.DisplaySymbol;
            SizeF lssf2 = g.MeasureString(s1, CStyle.symbolFont1);
            SizeF dssf2 = g.MeasureString(s2, CStyle.symbolFont2);
            g.DrawString(s1, CStyle.symbolFont1, new SolidBrush(CStyle.symbolForeColor1), new PointF(symbolRect1.X + symbolRect1.Width / 2 - lssf2.Width / 2, symbolRect1.Height / 2 - lssf2.Height / 2));
            g.DrawString(s2, CStyle.symbolFont2, new SolidBrush(CStyle.symbolForeColor2), new PointF(symbolRectChange2.X + symbolRectChange2.Width / 2 - dssf2.Width / 2, symbolRectChange2.Y + symbolRectChange2.Height / 2 - dssf2.Height / 2));
            string hS = "{0}{1}";
            string hD = string.IsNullOrEmpty(hlo.DisplayCaption) ? hlo.CNCaption : hlo.DisplayCaption;
            string hS1 = string.Format(hS, hD, this.CRateEntity.AskIsVaild ? this.CRateEntity.H + "" : na);
            string hdS = "  {0}";
            string hdS1 = string.Format(hdS, !this.CRateEntity.AskIsVaild ? empty : this.CRateEntity.Chg <= 0 ? this.CRateEntity.Chg + "" : "+" + this.CRateEntity.Chg);
            SizeF hssf1 = g.MeasureString(hS1, CStyle.HFont);
            SizeF hdssf1 = g.MeasureString(hdS1, CStyle.HFont);
            g.DrawString(hS1, CStyle.HFont, new SolidBrush(CStyle.HForeColor), new PointF(symbolRect2.X + symbolRect2.Width / 2 - hssf1.Width / 2, symbolRect2.Height / 2 - hssf1.Height / 2));
            g.DrawString(hdS1, CStyle.HFont, new SolidBrush(CStyle.HForeColor), new PointF(symbolRectChange3.X + symbolRectChange3.Width / 2 - hdssf1.Width / 2, symbolRectChange3.Y + symbolRectChange3.Height / 2 - hdssf1.Height / 2));
            #endregion

            #region 画价格背景
            int portionH = this.Height - (int)allH;
            float ph1 = 25;
            float ph2 = 20;
            if (!IsShowLastest)
            {
                ph2 = 0;
            }
            //价格排名
            float ph4 = (MaxDepth + 1) * 20;
            // Here the totals row takes no height when depth is shown, and 2 px when depth is 0.
            float ph5 = 0;
            if (MaxDepth == 0)
            {
                ph4 = 0;
                ph5 = 2;
            }
            // With Height 300, MaxDepth 5 and latest shown: 260 - 25 - 120 - 20 - 0 = 95.
            float ph6 = portionH - ph1 - ph4 - ph2 - ph5;
            //买矩形
            Rectangle buyPraRect = new Rectangle(new Point(1, (int)(allRect.Y + allRect.Height)), new Size((this.Size.Width - 2) / 2 - 1, (int)(ph1 + ph6)));
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { buyPraRect });
            Rectangle sellPraRect = new Rectangle(new Point(buyPraRect.X + buyPraRect.Width + 2, (int)(allRect.Y + allRect.Height)), new Size((this.Size.Width - 2) / 2, (int)(ph1 + ph6)));
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { sellPraRect });

            GradientFill.Fill(e.Graphics, buyPraRect, CStyle.startColor, CStyle.endColor, GradientFill.FillDirection.TopToBottom);
            GradientFill.Fill(e.Graphics, sellPraRect, CStyle.startColor, CStyle.endColor, GradientFill.FillDirection.TopToBottom);

            //涨跌背景色
            RectangleF pRectChange = new RectangleF(new PointF(1, allRect.Y + allRect.Height), new SizeF(this.Size.Width - 2, ph1));
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { pRectChange });
            RectangleF pRectChange1 = new RectangleF(new PointF(1, pRectChange.Y), new SizeF(pRectChange.Width / 5, ph1));
            RectangleF pRectChange2 = new RectangleF(new PointF(pRectChange1.X + pRectChange1.Width, pRectChange.Y), new SizeF(pRectChange.Width / 5, ph1));
            RectangleF pRectChange3 = new RectangleF(new PointF(pRectChange2.X + pRectChange2.Width, pRectChange.Y), new SizeF(pRectChange.Width / 5, ph1));
            RectangleF pRectChange4 = new RectangleF(new PointF(pRectChange3.X + pRectChange3.Width, pRectChange.Y), new SizeF(pRectChange.Width / 5, ph1));
            RectangleF pRectChange5 = new RectangleF(new PointF(pRectChange4.X + pRectChange4.Width, pRectChange.Y), new SizeF(pRectChange.Width / 5, ph1));
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { pRectChange1, pRectChange2, pRectChange3, pRectChange4, pRectChange5 });
            String bIndicator = "";
            Color bIndicatorColor = CStyle.bForeColor;
            if (this.CRateEntity.BIndicator == "1")
            {
                bIndicator = up;
                bIndicatorColor = Color.Red;
            }
            else if (this.CRateEntity.BIndicator == "-1")
            {
                bIndicator = down;
                bIndicatorColor = Color.Green;
            }
            String aIndicator = "";
            Color aIndicatorColor = CStyle.aForeColor;
            if (this.CRateEntity.AIndicator == "1")
            {
                aIndicator = up;
                aIndicatorColor = Color.Red;
            }
            else if (this.CRateEntity.AIndicator == "-1")
            {
                aIndicator = down;
                aIndicatorColor = Color.Green;
            }
            // Statuses N and O both keep the red and green arrow colours.
            if (this.CRateEntity.TradeStatus != "N" && this.CRateEntity.TradeStatus != "O")
            {
                bIndicatorColor = aIndicatorColor = CStyle.bForeColor;
            }
            SizeF bIndicatorColorssf = g.MeasureString(bIndicator, CStyle.iFont);
            g.DrawString(bIndicator, CStyle.iFont, new SolidBrush(bIndicatorColor), new PointF(pRectChange1.X + pRectChange1.Width / 2 - bIndicatorColorssf.Width / 2, pRectChange1.Y + pRectChange1.Height / 2 - bIndicatorColorssf.Height / 2));

            SizeF aIndicatorColorssf = g.MeasureString(aIndicator, CStyle.iFont);
            g.DrawString(aIndicator, CStyle.iFont, new SolidBrush(aIndicatorColor), new PointF(pRectChange5.X + pRectChange5.Width / 2 - aIndicatorColorssf.Width / 2, pRectChange5.Y + pRectChange5.Height / 2 - aIndicatorColorssf.Height / 2));

            string bt = string.IsNullOrEmpty(bidlo.DisplayCaption) ? bidlo.CNCaption : bidlo.DisplayCaption;
            SizeF btssF = g.MeasureString(bt, CStyle.btFont);
            g.DrawString(bt, CStyle.btFont, new SolidBrush(CStyle.btForeColor), new PointF(pRectChange2.X + pRectChange2.Width / 2 - btssF.Width / 2, pRectChange5.Y + pRectChange5.Height / 2 - btssF.Height / 2));

            string at = string.IsNullOrEmpty(asklo.DisplayCaption) ? asklo.CNCaption : asklo.DisplayCaption;
            SizeF atssF = g.MeasureString(at, CStyle.btFont);
            g.DrawString(at, CStyle.atFont, new SolidBrush(CStyle.atForeColor), new PointF(pRectChange4.X + pRectChange4.Width / 2 - atssF.Width / 2, pRectChange4.Y + pRectChange4.Height / 2 - atssF.Height / 2));
            // As in MPaint2, the default volume flag is read from CRateEntity.
            if (this.CRateEntity.IsShowDefaultVolume)
            {
                this.cbeVolumn.Size = new Size((int)pRectChange3.Width + 2, (int)pRectChange3.Height - 5);
                this.cbeVolumn.Location = new Point((int)pRectChange3.X, (int)pRectChange3.Y);
                this.Controls.Add(this.cbeVolumn);
            }
            else
            {
                this.Controls.Clear();
            }
            #endregion
            #region 画价格内容
            //价格矩形
            RectangleF pRect = new RectangleF(new PointF(1, pRectChange.Y + pRectChange.Height), new SizeF(this.Size.Width - 2, ph6));
            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { pRect });

            // baF1 and baF2 are built exactly as in MPaint, so hover and clicks on the price
            // halves behave the same.
            baF1 = new RectangleF(new PointF(1, pRect.Y), new SizeF(pRect.Width / 2 - 2, ph6 - 1));
            baF2 = new RectangleF(new PointF(baF1.X + baF1.Width + 2, pRect.Y), new SizeF(pRect.Width / 2 - 1, ph6 - 1));
            if (mouseLoalPos == baF1)
            {
                g.FillRectangles(new SolidBrush(Color.Silver), new RectangleF[] { baF1 });
            }
            else
            {
                g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { baF1 });
            }

            if (mouseLoalPos == baF2)
            {
                g.FillRectangles(new SolidBrush(Color.Silver), new RectangleF[] { baF2 });
            }
            else
            {
                g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { baF2 });
            }

            string bs = "{0}";
            // Bid and ask go through the same Dps formatting and SplitRate call as in MPaint.
            string bsV = string.Format(bs, this.CRateEntity.BidIsVaild ? this.CRateEntity.Bid.ToString("f" + this.CRateEntity.Dps) : na);
            string bsVBig = string.Empty; string bsVMiddle = string.Empty; string bsVAvg = string.Empty;
            if (this.CRateEntity.BidIsVaild)
            {
                SplitRate(this.CRateEntity.Dps, this.CRateEntity.BigNums, this.CRateEntity.BigNumOffSet, bsV, ref bsVBig, ref bsVMiddle, ref bsVAvg);
            }

            string asV = string.Format(bs, this.CRateEntity.AskIsVaild ? this.CRateEntity.Ask.ToString("f" + this.CRateEntity.Dps) : na);
            string asVBig = string.Empty; string asVMiddle = string.Empty; string asVAvg = string.Empty;
            if (this.CRateEntity.AskIsVaild)
            {
                SplitRate(this.CRateEntity.Dps, this.CRateEntity.BigNums, this.CRateEntity.BigNumOffSet, asV, ref asVBig, ref asVMiddle, ref asVAvg);
            }
            #region 取满控件坐标，并获取最大字体
            SizeF bSizef = new SizeF();
            SizeF aSizef = new SizeF();
            SizeF bsBigSizef = new SizeF();
            SizeF bsMiddleSizef = new SizeF();
            SizeF bsSmallSizef = new SizeF();
            SizeF asBigSizef = new SizeF();
            SizeF asMiddleSizef = new SizeF();
            SizeF asSmallSizef = new SizeF();
            // The fitting loop starts at a factor of 1.00 after the first decrement.
            float bf_t = 1.010f;
            Font bFont;
            Font bFont2;
            do
            {
                bf_t -= 0.01f;
                // The size is min(baF1.Width / 2, baF1.Height) / 2, and the middle font is 2 pt
                // larger, not 8.
                bFont = new Font("微软雅黑", Math.Min(baF1.Width / 2, baF1.Height) / 2 * bf_t, this.CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic);
                bFont2 = new Font("微软雅黑", Math.Min(baF1.Width / 2, baF1.Height) / 2 * bf_t + 2, this.CRateEntity.TradeStatus == "N" || CRateEntity.TradeStatus == "O" ? FontStyle.Bold : FontStyle.Bold | FontStyle.Italic);
                // The valid branch measures the whole string in bFont; the other branch sums the
                // three part sizes.
                if (this.CRateEntity.BidIsVaild)
                    bSizef = g.MeasureString(bsV, bFont);
                else
                {
                    bsBigSizef = g.MeasureString(bsVBig, bFont);
                    bsMiddleSizef = g.MeasureString(bsVMiddle, bFont2);
                    bsSmallSizef = g.MeasureString(bsVAvg, bFont);
                    // Adding two SizeF values sums both width and height.
                    bSizef = bsBigSizef + bsMiddleSizef + bsSmallSizef;
                }

                if (this.CRateEntity.AskIsVaild)
                    aSizef = g.MeasureString(asV, bFont);
                else
                {
                    asBigSizef = g.MeasureString(asVBig, bFont);
                    asMiddleSizef = g.MeasureString(asVMiddle, bFont2);
                    asSmallSizef = g.MeasureString(asVAvg, bFont);
                    aSizef = asBigSizef + asMiddleSizef + asSmallSizef;
                }
            } while (Math.Max(bSizef.Width, aSizef.Width) > baF1.Size.Width);
            #endregion
            if (!this.CRateEntity.BidIsVaild)
            {
                g.DrawString(bsV, bFont, new SolidBrush(bIndicatorColor), new PointF(baF1.X + baF1.Width / 2 - bSizef.Width / 2, baF1.Y + baF1.Height / 2 - bSizef.Height / 2));
            }
            else
            {
                // The pieces are drawn left to right, each offset by the summed widths measured
                // before it, all at the same top edge.
                g.DrawString(bsVBig, bFont, new SolidBrush(bIndicatorColor), new PointF(baF1.X + baF1.Width / 2 - bSizef.Width / 2, baF1.Y + baF1.Height / 2 - bSizef.Height / 2));
                g.DrawString(bsVMiddle, bFont2, new SolidBrush(bIndicatorColor), new PointF(baF1.X + baF1.Width / 2 - bSizef.Width / 2 + bsBigSizef.Width, baF1.Y + baF1.Height / 2 - bSizef.Height / 2));
                g.DrawString(bsVBig, bFont, new SolidBrush(bIndicatorColor), new PointF(baF1.X + baF1.Width / 2 - bSizef.Width / 2 + bsBigSizef.Width + bsMiddleSizef.Width, baF1.Y + baF1.Height / 2 - bSizef.Height / 2));
            }
            if (!this.CRateEntity.AskIsVaild)
            {
                g.DrawString(asV, bFont, new SolidBrush(aIndicatorColor), new PointF(baF2.X + baF2.Width / 2 - aSizef.Width / 2, baF2.Y + baF2.Height / 2 - aSizef.Height / 2));
            }
            #endregion
            #region 最新
            if (IsShowLastest)
            {
                // The latest band is placed above the depth table, using the ph5 of this layout.
                RectangleF lastestrect = new RectangleF(new PointF(1, this.Height - ph2 - ph4 - ph5), new SizeF(this.Size.Width - 2, ph2));
                g.FillRectangles(new SolidBrush(CStyle.lBackColor), new RectangleF[] { lastestrect });

                RectangleF lastestlRect = new RectangleF(new PointF(lastestrect.X, lastestrect.Y), new SizeF(symbolRect.Width / 4, lastestrect.Height));

                RectangleF lastestrRect1 = new RectangleF(new PointF(lastestlRect.X + lastestlRect.Width, lastestrect.Y), new SizeF(lastestrect.Width / 20 * 3, lastestrect.Height));
                RectangleF lastestrRect2 = new RectangleF(new PointF(lastestrRect1.X + lastestrRect1.Width, lastestrect.Y), new SizeF(lastestrect.Width / 20 * 3, lastestrect.Height));
                RectangleF lastestrRect3 = new RectangleF(new PointF(lastestrRect2.X + lastestrRect2.Width, lastestrect.Y), new SizeF(lastestrect.Width / 20 * 3, lastestrect.Height));
                RectangleF lastestrRect4 = new RectangleF(new PointF(lastestrRect3.X + lastestrRect3.Width, lastestrect.Y), new SizeF(lastestrect.Width / 20 * 3, lastestrect.Height));
                RectangleF lastestrRect5 = new RectangleF(new PointF(lastestrRect4.X + lastestrRect4.Width, lastestrect.Y), new SizeF(lastestrect.Width / 20 * 3, lastestrect.Height));
                RectangleF lastestrRect6 = new RectangleF(new PointF(lastestrRect5.X + lastestrRect5.Width, lastestrect.Y), new SizeF(lastestrect.Width / 7, lastestrect.Height));
                RectangleF[] lls = new RectangleF[] { lastestrRect1, lastestrRect2, lastestrRect3, lastestrRect4, lastestrRect5, lastestrRect6 };
                g.FillRectangles(new SolidBrush(Color.Transparent), lls);

                string la = string.IsNullOrEmpty(lastestlo.DisplayCaption) ? lastestlo.CNCaption : lastestlo.DisplayCaption;
                SizeF lassF = g.MeasureString(la, CStyle.lastestFont);
                g.DrawString(la, CStyle.lastestFont, new SolidBrush(CStyle.lastestForeColor), new PointF(lastestlRect.X + lastestlRect.Width / 2 - lassF.Width / 2, lastestlRect.Y + lastestlRect.Height / 2 - lassF.Height / 2));
                if (this.CRateEntity.Lastests != null)
                {
                    // Latest prices follow the same slot, font and colour rules as in MPaint.
                    List<decimal> lastests = this.CRateEntity.Lastests.ToList();
                    for (int i = 0; i < lastests.Count; i++)
                    {
                        Color lColor = CStyle.lastestForeColor;
                        Font ltextFont = CStyle.lastestPxFont;
                        if (i == 0)
                        {
                            ltextFont = new Font(ltextFont.FontFamily, ltextFont.Size, FontStyle.Bold);
                            if (this.CRateEntity.LIndicator == "1")
                            {
                                lColor = Color.Red;
                            }
                            else if (this.CRateEntity.LIndicator == "-1")
                            {
                                lColor = Color.Green;
                            }
                        }
                        string lstrPx = string.Format("{0}", lastests[i].ToString("f" + this.CRateEntity.Dps));
                        SizeF rssf = g.MeasureString(lstrPx, ltextFont);
                        g.DrawString(lstrPx, ltextFont, new SolidBrush(lColor), new PointF(lls[i].X + lls[i].Width / 2 - rssf.Width / 2, lls[i].Y + lls[i].Height / 2 - rssf.Height / 2));
                    }
                }
            }
            #endregion
            #region 价格排名
            if (this.MaxDepth != 0)
            {
                // The table here shows one price per row in the middle third of each half.
                RectangleF scrossing1Rect = new RectangleF(new PointF(1, this.Height - ph4 - ph5), new SizeF(this.Size.Width - 2, ph4));
                g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { scrossing1Rect });
                float scrossing1H = 20;
                RectangleF scrossing1hRect1 = new RectangleF(new PointF(scrossing1Rect.X, scrossing1Rect.Y), new SizeF(scrossing1Rect.Width / 2, scrossing1H));
                RectangleF scrossing1hRect2 = new RectangleF(new PointF(scrossing1Rect.X + scrossing1hRect1.Width, scrossing1Rect.Y), new SizeF(scrossing1Rect.Width / 2, scrossing1H));
                g.FillRectangles(new SolidBrush(CStyle.ctBackColor), new RectangleF[] { scrossing1hRect1, scrossing1hRect2 });

                string smsF = string.IsNullOrEmpty(sMlo.DisplayCaption) ? sMlo.CNCaption : sMlo.DisplayCaption;
                SizeF ssmsF = g.MeasureString(smsF, CStyle.ctFont);
                string bmsF = string.IsNullOrEmpty(bMlo.DisplayCaption) ? bMlo.CNCaption : bMlo.DisplayCaption;
                SizeF sbmsF = g.MeasureString(bmsF, CStyle.ctFont);
                // Each half has a single caption, centred over the whole half.
                g.DrawString(smsF, CStyle.ctFont, new SolidBrush(CStyle.ctForeColor), new PointF(scrossing1hRect1.X + scrossing1hRect1.Width / 2 - ssmsF.Width / 2, scrossing1hRect1.Y + scrossing1hRect1.Height / 2 - ssmsF.Height / 2));
                g.DrawString(bmsF, CStyle.ctFont, new SolidBrush(CStyle.ctForeColor), new PointF(scrossing1hRect2.X + scrossing1hRect2.Width / 2 - sbmsF.Width / 2, scrossing1hRect2.Y + scrossing1hRect2.Height / 2 - sbmsF.Height / 2));
                if (this.CRateEntity.CrossingOders != null)
                {
                    List<CCrossingOder> lt1 = this.CRateEntity.CrossingOders.BuyCrossingOders;
                    List<CCrossingOder> lt2 = this.CRateEntity.CrossingOders.SellCrossingOders;
                    float cH = 20;
                    if (lt2 != null)
                    {
                        // Sell rows start below the left header, 20 px each.
                        float lt2tmpH = scrossing1hRect1.Y + scrossing1hRect1.Height;
                        foreach (var item in lt2)
                        {
                            RectangleF ltRect2 = new RectangleF(new PointF(scrossing1hRect1.X, lt2tmpH), new SizeF(scrossing1hRect1.Width, cH));
                            Color c = Color.Transparent;
                            if (item.Order > 0)
                            {
                                // Rows with orders still go into ordersRec, so MouseMove can match
                                // them.
                                ordersRec.Add(ltRect2);
                            }

                            g.FillRectangles(new SolidBrush(c), new RectangleF[] { ltRect2 });

                            // Each half is split into equal thirds, and the price uses the middle
                            // one.
                            RectangleF lt2crRect1 = new RectangleF(new PointF(ltRect2.X, ltRect2.Y), new SizeF(scrossing1hRect1.Width / 3, ltRect2.Height));
                            RectangleF lt2crRect2 = new RectangleF(new PointF(ltRect2.X + lt2crRect1.Width, ltRect2.Y), new SizeF(scrossing1hRect1.Width / 3, ltRect2.Height));
                            RectangleF lt2crRect3 = new RectangleF(new PointF(lt2crRect2.X + lt2crRect2.Width, ltRect2.Y), new SizeF(scrossing1hRect1.Width / 3, ltRect2.Height));

                            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { lt2crRect1, lt2crRect2 });
                            // The middle third holds the price and is the highlighted region on
                            // both sides.
                            if (mouseLoalPos == lt2crRect2)
                            {
                                g.FillRectangles(new SolidBrush(Color.Silver), new RectangleF[] { lt2crRect2 });
                            }
                            else
                            {
                                g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { lt2crRect2 });
                            }
                            string lt2str3 = string.Format("{0}", item.Px.ToString("f" + this.CRateEntity.Dps));
                            SizeF lt2ssf3 = g.MeasureString(lt2str3, CStyle.celltFont);
                            g.DrawString(lt2str3, CStyle.celltFont, new SolidBrush(CStyle.celltForeColor), new PointF(lt2crRect2.X + lt2crRect2.Width / 2 - lt2ssf3.Width / 2, lt2crRect2.Y + lt2crRect2.Height / 2 - lt2ssf3.Height / 2));
                            lt2tmpH += ltRect2.Height;
                        }
                    }
                    if (lt1 != null)
                    {
                        // Buy rows start below the right header, 20 px each.
                        float lt1tmpH = scrossing1hRect2.Y + scrossing1hRect2.Height;
                        foreach (var item in lt1)
                        {
                            RectangleF ltRect1 = new RectangleF(new PointF(scrossing1hRect2.X, lt1tmpH), new SizeF(scrossing1hRect2.Width, cH));
                            Color c = Color.Transparent;
                            if (item.Order > 0)
                            {
                                ordersRec.Add(ltRect1);
                            }
                            g.FillRectangles(new SolidBrush(c), new RectangleF[] { ltRect1 });

                            RectangleF lt2crRect1 = new RectangleF(new PointF(ltRect1.X, ltRect1.Y), new SizeF(scrossing1hRect2.Width / 3, ltRect1.Height));
                            RectangleF lt2crRect2 = new RectangleF(new PointF(ltRect1.X + lt2crRect1.Width, ltRect1.Y), new SizeF(scrossing1hRect2.Width / 3, ltRect1.Height));
                            RectangleF lt2crRect3 = new RectangleF(new PointF(lt2crRect2.X + lt2crRect2.Width, ltRect1.Y), new SizeF(scrossing1hRect2.Width / 3, ltRect1.Height));

                            g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { lt2crRect2, lt2crRect3 });

                            if (mouseLoalPos == lt2crRect2)
                            {
                                g.FillRectangles(new SolidBrush(Color.Silver), new RectangleF[] { lt2crRect2 });
                            }
                            else
                            {
                                g.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { lt2crRect2 });
                            }

                            // Buy prices use the same Dps formatting and middle-third placement as
                            // the sell side.
                            string lt2str3 = string.Format("{0}", item.Px.ToString("f" + this.CRateEntity.Dps));
                            SizeF lt1ssf3 = g.MeasureString(lt2str3, CStyle.celltFont);
                            g.DrawString(lt2str3, CStyle.celltFont, new SolidBrush(CStyle.celltForeColor), new PointF(lt2crRect2.X + lt2crRect2.Width / 2 - lt1ssf3.Width / 2, lt2crRect2.Y + lt2crRect2.Height / 2 - lt1ssf3.Height / 2));
                            lt1tmpH += ltRect1.Height;
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Storage used by getDataMemery and setDataMemery. When it is null, both methods return
        /// without doing anything.
        /// </summary>
        internal IDataMemory IDataMemory { get; set; }

        /// <summary>
        /// Loads the default volume saved for this symbol and user, marshalling to the UI thread
        /// first. An empty stored value selects the first dropdown item.
        /// </summary>
        void getDataMemery()
        {
            // Invoke runs the call on the UI thread and waits for it, so the method returns right
            // after without repeating the work.
            if (this.InvokeRequired)
            {
                // The method wraps itself in a Simple delegate, so the call runs again on the UI
                // thread.
                Simple sim = new Simple(getDataMemery);
                this.Invoke(sim);
                return;
            }
            try
            {
                if (IDataMemory != null)
                {
                    // The key combines the control id, "_DefaultAmount_" and SymbolId, so each
                    // symbol keeps its own default per user.
                    var v = IDataMemory.GetData(id + "_DefaultAmount_" + this.CRateEntity.SymbolId, "", LocalEnv.UserInfo.UserName);
                    // A stored value goes through the TextChanged validation just like typed text.
                    if (!string.IsNullOrEmpty(v))
                        cbeVolumn.Text = v;
                    else
                        cbeVolumn.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and the editor keeps its current text.
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// Saves the current default volume text under the same per-symbol, per-user key that
        /// getDataMemery reads.
        /// </summary>
        void setDataMemery()
        {
            // The same marshalling as getDataMemery keeps editor access on the UI thread.
            if (this.InvokeRequired)
            {
                Simple sim = new Simple(setDataMemery);
                this.Invoke(sim);
                return;
            }
            try
            {
                if (IDataMemory != null)
                {
                    // Saves the text as displayed, which is upper case after a valid entry.
                    IDataMemory.SetData(id + "_DefaultAmount_" + this.CRateEntity.SymbolId, cbeVolumn.Text, "", LocalEnv.UserInfo.UserName);
                }
            }
            catch (Exception ex)
            {
                // A storage failure is logged and the current text is not saved.
                LogHelper.Error(ex);
            }
        }


        /// <summary>
        /// Splits a formatted price into leading, emphasised and trailing parts. bigNum digits are
        /// emphasised and followed by bigNumOffset trailing characters. Example: rate "1.2345", dps
        /// 4, bigNum 2, offset 1 gives "1.2", "34" and "5".
        /// </summary>
        public static void SplitRate(int dps, int bigNum, int bigNumOffset, string rate,
           ref string rateBefore, ref string rateMiddle, ref string rateAfter)
        {
            // rate must parse as a decimal. Re-formatting with N adds group separators, for
            // example "12345.6" with dps 1 becomes "12,345.6" under a comma-grouping culture.
            string rateStr = string.Format("{0:N" + dps + "}", decimal.Parse(rate));
            // Both clamps run before the length check, so a negative offset never shortens the
            // required length.
            if (bigNumOffset < 0)
                bigNumOffset = 0;
            // Non-positive bigNum falls back to 2 emphasised characters, and a negative offset is
            // treated as 0.
            if (bigNum <= 0)
                bigNum = 2;

            // When the string is too short, the method returns without touching the ref outputs,
            // so callers keep their initial empty strings.
            if (rate.Length < bigNum + bigNumOffset)
                return;

            // The length check above uses the input rate, while the cut below uses rateStr, which
            // can be longer once group separators are added.
            int rateStrL = rateStr.Length;

            // The parts are counted from the right end, so the emphasised digits keep their
            // position however many leading digits the price has.
            rateBefore = rateStr.Substring(0, rateStrL - bigNum - bigNumOffset);
            // With "12,345.6", bigNum 2 and offset 0, the parts are "12,345", ".6" and "". The
            // point or a separator can therefore fall inside the emphasised part.
            rateMiddle = rateStr.Substring(rateBefore.Length, bigNum);
            // The trailing part is the last bigNumOffset characters; with an offset of 0 it is
            // empty.
            rateAfter = rateStr.Substring(rateBefore.Length + rateMiddle.Length, bigNumOffset);
        }

        /// <summary>
        /// Creates a component container, sets up one error provider for this control and names the
        /// control. The constructor does not call it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            this.dxErrorProvider1.ContainerControl = this;
            this.Name = "CRate";
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disposes only what was added to components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs in every case, after the container has been disposed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Carries the new limit price after each edit of a limit price editor.
        /// </summary>
        public delegate void LimitPxChangedDel(decimal px);
        /// <summary>
        /// Receives the order behind a clicked badge, which can be null.
        /// </summary>
        public delegate void OrderDel(CCrossingOder cCrossingOder);
        /// <summary>
        /// Market click payload: side, current bid, current ask and the first volume text.
        /// </summary>
        public delegate void RateDel(Side side, decimal bid, decimal ask, string volume);
        /// <summary>
        /// Limit click payload: side, market bid, bid limit price, market ask, ask limit price and
        /// limit volume, in that order.
        /// </summary>
        public delegate void RateDel2(Side side, decimal bid, decimal bidBps, decimal ask, decimal askBps, string volume);
        /// <summary>
        /// Carries a volume string that has passed the pattern and been upper-cased, such as "5M".
        /// </summary>
        public delegate void VolumeChangedDel(string volume);
    }
}
