/*
 * Builds and drives the quote side of an order entry form: a banded grid of venue quotes, live
 * price updates, order execution reports and the account-dependent symbol list. InitGrid runs at
 * load to create the bands and columns, and then OnNewPrice writes incoming prices into the shared
 * list listGridVeiwDataSource and calls RefreshGridView. RefreshGridView keeps row 0 of that list
 * as a best-price row, and RealtimeQuoteToText copies the focused row's price into txtDealtPrice.
 * OnStrategyOrder turns execution reports into a status message and sets IsClickPlaceOrder, which
 * pauses price updates while an order is pending. Paired currency and side switches mirror each
 * other's labels, and they unhook the partner's handler around each write so the two never trigger
 * each other endlessly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Brivalin.Quariro.Utils.UI;
using Brivalin.Common.UI;
using Brivalin.RN.Common.Orders.UI;
using Brivalin.RN.Common;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.RN.Common.MrtData;

using Brivalin.Frame;
using Galvefen.Model.RN.MO.Message;
using Galvefen.Model.RN.Entity;
using Brivalin.RN.Common.Orders.Model;
using Galvefen.Model.RN.MO.MessageDictionary;
using DevExpress.XtraGrid;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraGrid.Columns;
using Brivalin.Common;
using Brivalin.Common.UI.Price;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Brivalin.RN.Common.Orders
{
    public partial class OrderForm5 : DevExpress.XtraEditors.XtraForm, IOrder, IRFQ, ISubScribeMrtData

  {
        //初始化配置底部数据源也列表的数据的信息
        private void InitGrid()
        {
            // BeginUpdate and BeginDataUpdate are matched by the End calls at the bottom of the
            // method, so the grid repaints once after all bands and columns exist rather than
            // after each change.
            AdvBandedGridView dataGridView = this.advBandedGridView1;
            dataGridView.BeginUpdate();
            dataGridView.BeginDataUpdate();
            // The bands are cleared first, so running this method a second time rebuilds the
            // layout instead of adding a duplicate set of bands.
            dataGridView.Bands.Clear();

            // 设置表头

            // 隐藏列头
            dataGridView.OptionsView.ShowColumnHeaders = false;
            // 不显示分组栏
            dataGridView.OptionsView.ShowGroupPanel = false;
            // 隔行不换颜色
            dataGridView.OptionsView.EnableAppearanceEvenRow = false;
            // Both even-row and odd-row appearances are turned off, so every row is drawn in the
            // same style.
            dataGridView.OptionsView.EnableAppearanceOddRow = false;

            //隐藏筛选栏
            dataGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            // 禁止用户列位置排序
            //如果为true,允许用户更改列的位置。该设置同样影响“列定制”窗口的使用性。
            dataGridView.OptionsCustomization.AllowColumnMoving = false;

            //如果为true，允许用户调整列的大小。

            dataGridView.OptionsCustomization.AllowColumnResizing = false;

            //如果为true，用户可以拖动列头分组。网格将自动创建一个带有可修改的分组面板。如果true为“列定制”，可能会破坏窗口功能。
            dataGridView.OptionsCustomization.AllowGroup = false;
            //如果为true，允许用户筛选网格和相关用户界面元素(自动筛选行，自动筛选菜单，筛选编辑器)中的数据。建议您将此选项设置为值false，以防止破坏“列定制”窗口功能。有关筛选的更多信息，请查看“数据筛选”主题。
            dataGridView.OptionsCustomization.AllowFilter = false;
            //如果为true，允许用户排序网格中的数据。建议您将此选项设置为值false，以防止破坏“列定制”窗口功能。
            dataGridView.OptionsCustomization.AllowSort = true;

            // 禁止编辑
            dataGridView.OptionsBehavior.Editable = false;

            // With the focused-cell look off and RowFocus set below, a click highlights the whole
            // row, which is the row that RealtimeQuoteToText reads.
            dataGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            // 焦点框
            dataGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;

            // 在这你可以表头的名字

            GridBand bandDer = dataGridView.Bands.AddBand("交易平台");
            // The top-level band names given here are the names other code can use to find these
            // bands.
            GridBand bandAsk = dataGridView.Bands.AddBand("卖价");
            bandAsk.Name = "bandAsk";
            GridBand bandBid = dataGridView.Bands.AddBand("买价");
            bandBid.Name = "bandBid";
            // The six child bands are kept in fields (bandA1..bandA3, bandB1..bandB3), so they
            // stay reachable after this method returns. Each side gets a spot price, forward
            // points and full price sub-band.
            bandB1 = bandBid.Children.AddBand("即期价格");
            bandB2 = bandBid.Children.AddBand("远期点");
            bandB3 = bandBid.Children.AddBand("全价");
            bandA1 = bandAsk.Children.AddBand("即期价格");
            bandA2 = bandAsk.Children.AddBand("远期点");
            bandA3 = bandAsk.Children.AddBand("全价");
            GridBand bandTime = dataGridView.Bands.AddBand("时间");
            GridBand bandBeiZhu = dataGridView.Bands.AddBand("备注");
            bandBeiZhu.Name = "bandBeiZhu";

            // Column headers are hidden further up, so these centred band captions are the only
            // headings the user sees.
            bandAsk.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            bandBid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            bandDer.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            bandA1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            bandA2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            bandA3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            bandB1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            bandB2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            bandB3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            bandTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            bandBeiZhu.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            // These strings are property names on the quote objects the grid binds to. The order
            // here does not set the display position, because each column is placed in its band
            // below.
            string[] fields = { "Destination", "MDEntryPx2Ask", "PointAsk", "Ask", "MDEntryPx2Bid", "PointBid", "Bid", "Time", "Describe" };
            for (int i = 0; i < fields.Length; i++)
            {
                // AddField creates the column with its FieldName set to the string, and the
                // Columns["..."] lookups below find the columns by these same names.
                BandedGridColumn column = (BandedGridColumn)dataGridView.Columns.AddField(fields[i]);

                column.OptionsColumn.AllowEdit = false;
                column.Visible = true;

                // Cell text is centred to match the centred band headers.
                column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                dataGridView.Columns.Add(column);
            }
            // 把之前所有的描述的列加入到相应的GridBand里
            dataGridView.Columns["Destination"].OwnerBand = bandDer;

            // The Bid-side columns (MDEntryPx2Bid, PointBid, Bid) go into the 买价 sub-bands and the
            // Ask-side columns go into the 卖价 sub-bands. A name changed in fields must also be
            // changed here, or the indexer lookup fails.
            dataGridView.Columns["PointBid"].OwnerBand = bandB2;
            dataGridView.Columns["MDEntryPx2Bid"].OwnerBand = bandB1;
            dataGridView.Columns["Bid"].OwnerBand = bandB3;

            dataGridView.Columns["PointAsk"].OwnerBand = bandA2;
            dataGridView.Columns["MDEntryPx2Ask"].OwnerBand = bandA1;
            dataGridView.Columns["Ask"].OwnerBand = bandA3;

            dataGridView.Columns["Time"].OwnerBand = bandTime;
            dataGridView.Columns["Describe"].OwnerBand = bandBeiZhu;

            // The configured view becomes the grid's main view before the updates end, so the
            // first repaint already uses the banded layout.
            gridControl1.MainView = dataGridView;

            dataGridView.EndDataUpdate();
            dataGridView.EndUpdate();

        }

        /// <summary>
        /// The grid is built before LoadData runs, so its columns exist when data is loaded;
        /// Designer runs last, after both.
        /// </summary>
        private void OrderForm5_Load(object sender, EventArgs e)
        {
            InitGrid();
            LoadData();

            Designer();

        }

        private void Designer()
        {
            // The theme handler is called by hand with null arguments to apply the current theme
            // once at start-up, before the fixed button colours below are set.
            ThemeAndMainColor_ThemeChanged(null, null);
            btnDetail.Appearance.BackColor = ColorTranslator.FromHtml("#FF8040");
            btnPlaceOrder.Appearance.BackColor = ColorTranslator.FromHtml("#FF8040");
            btnCancel.Appearance.BackColor = ColorTranslator.FromHtml("#bbbbbb");
            btnRFQ.Appearance.BackColor = ColorTranslator.FromHtml("#FF8040");

            // Only the btnSwitch2 and btnSwitch4 label handlers are attached here. Each of those
            // handlers unhooks and rehooks the other while it copies labels across.
            btnSwitch2.labelControl1.TextChanged += btnSwitch2_TextChanged;
            btnSwitch4.labelControl1.TextChanged += btnSwitch4_TextChanged;

            //索引设置在行的首列
            advBandedGridView1.IndicatorWidth = 70;
            // The wider row indicator leaves room for the custom drawing done in
            // advBandedGridView1_CustomDrawRowIndicator.
            advBandedGridView1.CustomDrawRowIndicator += advBandedGridView1_CustomDrawRowIndicator;

            // The pattern allows whole digits with an optional point followed by one or two
            // digits, such as 1500 or 1500.25, but not 1500.255. Both volume boxes get the same
            // pattern.
            txtVolume.Properties.Mask.EditMask = @"\d+(\.\d{1,2})?";
            txtVolume2.Properties.Mask.EditMask = @"\d+(\.\d{1,2})?";

        }


        /// <summary>
        /// Returns null when the trade type is blank, is not found in the TRADE_TYPE lookup, or
        /// maps to Swap. It also returns null when the symbol or settle date is blank, or when any
        /// exception is thrown, which is logged. Only in the remaining cases is priceUI asked for a
        /// price.
        /// </summary>
        private PricePo priceUIGetPrice()
        {

            try
            {
                // The combo box shows display names, so the internal value is found by matching
                // Itemdisplayname against the selected text.
                List<Galvefen.Model.RN.RonaKeyvalue> kv = IOrderBLLService.takeKV("TRADE_TYPE");
                string ttype = cmbType.Text;
                if (ttype == "")
                    return null;

                string ST = "";
                Galvefen.Model.RN.RonaKeyvalue kvv = kv.Find(f => f.Itemdisplayname == ttype);
                if (kvv != null)
                    ST = kvv.Internalvalue;
                if (ST == "Swap" || ST == "")
                    return null;

                string symbol = cmbSymbol.Text;
                string settedate = cmbSettledate.Text.Trim();
                if (symbol != ""
                    && settedate != ""
                    && ttype != "")
                {
                    // The tenor code is "01" only when the tenor text is exactly SPOT; every other
                    // tenor, including an empty one, sends "02".
                    string tenordays = "02";
                    if (cmbTenor.Text == "SPOT")
                        tenordays = "01";

                    return priceUI.getPrice(symbol, settedate, tenordays, cmbTenor.Text);
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }


            return null;
        }


        /// <summary>
        /// Switches 1 and 3 track the same side value. Whichever one changes updates side,
        /// refreshes the dealt price and grid visibility, and then flips the other switch with its
        /// handler detached. Without the detach, each changeLabel would fire the partner's handler
        /// and the two would loop.
        /// </summary>
        private void btnSwitch1_TextChanged(object sender, EventArgs e)
        {
            side = btnSwitch1.labelControl1.Text;
            RealtimeQuoteToText();
            ChangeGridViewVisible();
            btnSwitch3.labelControl1.TextChanged -= btnSwitch3_TextChanged;
            btnSwitch3.changeLabel();
            btnSwitch3.labelControl1.TextChanged += btnSwitch3_TextChanged;
        }

        private void btnSwitch3_TextChanged(object sender, EventArgs e)
        {
            side = btnSwitch3.labelControl1.Text;
            RealtimeQuoteToText();
            ChangeGridViewVisible();
            btnSwitch1.labelControl1.TextChanged -= btnSwitch1_TextChanged;
            btnSwitch1.changeLabel();
            btnSwitch1.labelControl1.TextChanged += btnSwitch1_TextChanged;
        }


        /// <summary>
        /// The labels are copied in the same order, not swapped. btnSwitch4's handler is detached
        /// during the copy so the write does not echo back here.
        /// </summary>
        private void btnSwitch2_TextChanged(object sender, EventArgs e)
        {
            btnSwitch4.labelControl1.TextChanged -= btnSwitch4_TextChanged;
            btnSwitch4.labelControl1.Text = btnSwitch2.labelControl1.Text;
            btnSwitch4.labelControl2.Text = btnSwitch2.labelControl2.Text;
            ChangeGridViewVisible();
            btnSwitch4.labelControl1.TextChanged += btnSwitch4_TextChanged;
        }

        private void btnSwitch4_TextChanged(object sender, EventArgs e)
        {
            btnSwitch2.labelControl1.TextChanged -= btnSwitch2_TextChanged;

            btnSwitch2.labelControl1.Text = btnSwitch4.labelControl1.Text;
            btnSwitch2.labelControl2.Text = btnSwitch4.labelControl2.Text;
            ChangeGridViewVisible();
            btnSwitch2.labelControl1.TextChanged += btnSwitch2_TextChanged;

        }


        #region 处理服务器返回的信息


        /// <summary>
        /// Handles a strategy order report. REJECTED and CANCELED reports clear IsClickPlaceOrder
        /// so OnNewPrice resumes updating quotes. FILLED and the new-order case set IsOrderSuccess
        /// and stop timer1. Reports that produce an empty message are ignored.
        /// </summary>
        public void OnStrategyOrder(ExecutionReport executionReport)
        {
            if (IsDisposed) return;
            // The serialized form is used below to check whether CumQty is present at all before
            // it is parsed.
            string js = Galvefen.Foundation.Message.MsgHelper.Serializer<ExecutionReport>(executionReport);
            Console.WriteLine(js);
            string text = "";

            string v = "";
            // This lookup runs before the try block, so an exception thrown here is not caught by
            // the handler below.
            Galvefen.Model.RN.RonaKeyvalue tifkv = this.IOrderBLLService.takeKV("TimeInForce").Find(o => o.Itemdisplayname == cmbTimeInForce.Text);
            if (tifkv != null)
                v = tifkv.Internalvalue;
            try
            {
                // A null report, or a form that is disposed or has no window handle, only releases
                // the place-order flag, because there is no UI to update.
                if (executionReport == null || IsDisposed || !IsHandleCreated)
                {
                    IsClickPlaceOrder = false;
                    return;
                }
                if (executionReport.OrdStatus == FieldsEnum.OrdStatus.REJECTED)
                {
                    IsClickPlaceOrder = false;
                    text = "下单拒绝！";
                    if (!string.IsNullOrEmpty(executionReport.Text))
                    {
                        text += string.Format(" ({0})", executionReport.Text);
                    }
                }
                else if (executionReport.OrdStatus == FieldsEnum.OrdStatus.CANCELED)
                {
                    IsClickPlaceOrder = false;
                    text = "下单取消！";
                    if (!string.IsNullOrEmpty(executionReport.Text))
                    {
                        text += string.Format(" ({0})", executionReport.Text);
                    }
                    // A cancel with a non-zero filled amount is reported as a partial success. For
                    // example, CumQty 300 and LeavesQty 700 give a message saying 300 was filled
                    // and 700 cancelled. The Contains check keeps double.Parse from running when
                    // CumQty was not serialized.
                    if (js.Contains("CumQty") && double.Parse(executionReport.CumQty) != 0)

                        text = $"下单成功！已成交（{executionReport.CumQty}）交易量，取消（{executionReport.LeavesQty}）交易量 \n（{executionReport.Text}）";
                }
                else if (executionReport.OrdStatus == FieldsEnum.OrdStatus.FILLED)
                {
                    text = "下单成功！";
                    IsOrderSuccess = true;
                    // The report is kept in a field before PlaceOrder2Detail runs.
                    this.executionReport = executionReport;
                    // setControlValue receives the control, the property name and the new value as
                    // one list.
                    setControlValue(new List<object> { timer1, "Enabled", false });
                    PlaceOrder2Detail();
                }
                else if (executionReport.OrdStatus == "N" && (v == "0" || v == "1"))
                {
                    text = string.Format("委托成功！");
                    IsOrderSuccess = true;
                    setControlValue(new List<object> { timer1, "Enabled", false });
                }
                else
                {
                    text = executionReport.Text;
                }
                if (text.Trim().Length == 0)
                    return;

                // The processed flag is set only when there is a message to show.
                IsOrderProcessingOK = true;
                RefreshOrdStatusMsg(text);
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.ToString());
            }

        }

        /// <summary>
        /// Called from the message thread, so it re-invokes itself on the UI thread. Row 10 of the
        /// layout is grown to 50 and the form gains 50 in height only when that row is still below
        /// 50, so repeated messages do not keep enlarging the form.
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
                    if (tableLayoutPanel1.RowStyles[10].Height < 50)
                    {
                        this.Height += 50;
                    }
                    tableLayoutPanel1.RowStyles[10].Height = 50;
                }

            }
            catch (Exception ee)
            {
                // Any failure while showing the message is reported in a message box with its
                // stack trace.
                MessageBox.Show(ee.StackTrace);
            }
        }
        public void OnVenueOrder(ExecutionReport executionReport)
        {

        }


        public void OnExecOrder(ExecutionReport executionReport)
        {

        }
        public void OnMrtData(MarketDataSnapshotFullRefresh marketData)
        {

        }

        //第三次修改时的信息
        public void OnNewPrice(NewPrice newPrice)
        {
            // 如果是释放了grid的界面就不进行数据更新
            if (IsDisposed) return;

            // While an order is being placed the grid is frozen, so the quote the user acted on
            // stays on screen.
            if (IsClickPlaceOrder)
                return;
            List<Galvefen.Model.RN.RonaKeyvalue> kv = this.IOrderBLLService.takeKV("TRADE_TYPE");
            string ttype = cmbType.Text.Trim();

            string ST = "";
            Galvefen.Model.RN.RonaKeyvalue kvv = kv.Find(f => f.Itemdisplayname == ttype);
            if (kvv != null)
                ST = kvv.Internalvalue;

            // Each entry in Bids is matched to its venue row. Only rows from index 1 are searched,
            // because row 0 is the best-price row that RefreshGridView rebuilds.
            List<PriceValue> bids = newPrice.Bids;
            foreach (PriceValue bid in bids)
            {
                Quote quote = null;
                string venue = bid.Venue;

                int focusedhandle = 0;

                for (int i = 1; i < listGridVeiwDataSource.Count; i++)
                {
                    if (listGridVeiwDataSource[i].Venue == venue)    // 用交易平台代码判断
                    {
                        quote = listGridVeiwDataSource[i];
                        // The data-source index is turned into a grid row handle so that only this
                        // row needs repainting.
                        focusedhandle = advBandedGridView1.GetRowHandle(i);
                        break;
                    }
                }
                // A price for a venue with no row in the list is dropped.
                if (quote == null)
                    continue;

                // The entry from Bids fills the quote's Ask, MDEntryPx2Ask and PointAsk fields,
                // and the matching entry from Asks fills the Bid-side fields. A value of exactly
                // zero is shown as an empty cell, for example Price 0 becomes "".
                quote.Ask = bid.Price == decimal.Zero ? "" : bid.Price.ToString();
                quote.MDEntryPx2Ask = bid.MDEntryPx2 == decimal.Zero ? "" : bid.MDEntryPx2.ToString();
                quote.PointAsk = bid.MDEntryForwardPoints == decimal.Zero ? "" : bid.MDEntryForwardPoints.ToString();
                quote.MDReqID = bid.MDReqId;
                quote.MDEntryID = bid.MDentryID;
                quote.Time = bid.Time;
                quote.IsVaild = bid.IsVaild;
                quote.Describe = bid.Text;
                // The Asks list is searched by the same venue. When an ask exists, its request id,
                // entry id and time replace the ones just taken from the bid.
                PriceValue ask = newPrice.Asks.Find(o => o.Venue == venue);
                if (ask != null)
                {
                    quote.Bid = ask.Price == decimal.Zero ? "" : ask.Price.ToString();
                    quote.MDEntryPx2Bid = ask.MDEntryPx2 == decimal.Zero ? "" : ask.MDEntryPx2.ToString();
                    quote.PointBid = ask.MDEntryForwardPoints == decimal.Zero ? "" : ask.MDEntryForwardPoints.ToString();
                    quote.MDReqID = ask.MDReqId;
                    quote.MDEntryID = ask.MDentryID;
                    quote.Time = ask.Time;
                }

                // The grid is refreshed once for each venue updated, so row 0 and the dealt price
                // follow every single change.
                RefreshGridView(focusedhandle);
            }
        }
        /// <summary>
        /// Marshals to the UI thread, then rebuilds row 0 from the venue rows. Venue rows whose Bid
        /// parses as a decimal are sorted in ascending order and the first, lowest one is used. For
        /// Spot/OutRight when side is not Buy, row 0 is replaced again by the venue with the
        /// highest parsable Ask. Example: Bids 7.10 and 7.12 put the 7.10 venue in row 0.
        /// </summary>
        private void RefreshGridView(int focusedhandle)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int>(RefreshGridView), focusedhandle);
            }
            else
            {
                //处理行情，重新排序；
                List<Galvefen.Model.RN.RonaKeyvalue> kv = IOrderBLLService.takeKV("TRADE_TYPE");
                string ttype = cmbType.Text.Trim();

                string ST = "";
                Galvefen.Model.RN.RonaKeyvalue kvv = kv.Find(f => f.Itemdisplayname == ttype);
                if (kvv != null)
                    ST = kvv.Internalvalue;
                // With only row 0 in the list there are no venues to rank, so row 0 is left
                // unchanged.
                if (listGridVeiwDataSource.Count > 1)
                {
                    List<Brivalin.RN.Common.Orders.Model.Quote> goodDest = new List<Quote>();
                    for (int i = 1; i < listGridVeiwDataSource.Count; i++)
                    {
                        decimal decBid;
                        // Empty or non-numeric Bid text is left out of the ranking, so the
                        // Convert.ToDecimal calls in the sort only ever see parsable values.
                        if (Decimal.TryParse(listGridVeiwDataSource[i].Bid, out decBid))
                        {
                            goodDest.Add(listGridVeiwDataSource[i]);
                        }
                    }

                    goodDest.Sort(delegate (Brivalin.RN.Common.Orders.Model.Quote x, Brivalin.RN.Common.Orders.Model.Quote y)
                    {
                        return Convert.ToDecimal(x.Bid).CompareTo(Convert.ToDecimal(y.Bid));
                    }
                    );
                    if (goodDest.Count != 0)
                    {
                        try
                        {
                            // Row 0 receives the object produced by serializing and deserializing
                            // the chosen quote, not the venue row itself. Errors in this step are
                            // caught and row 0 is left as it was.
                            listGridVeiwDataSource[0] = Galvefen.Foundation.Message.MsgHelper.Deserialize<Brivalin.RN.Common.Orders.Model.Quote>(Galvefen.Foundation.Message.MsgHelper.Serializer<Brivalin.RN.Common.Orders.Model.Quote>(goodDest.First()));
                        }
                        catch (Exception)
                        {
                        }
                    }

                    if (ST == "Spot/OutRight")
                    {
                        if (side == "Buy")
                        {
                        }
                        else
                        {
                            List<Brivalin.RN.Common.Orders.Model.Quote> goodAsk = new List<Quote>();
                            for (int i = 1; i < listGridVeiwDataSource.Count; i++)
                            {
                                decimal decAsk;
                                if (Decimal.TryParse(listGridVeiwDataSource[i].Ask, out decAsk))
                                {
                                    goodAsk.Add(listGridVeiwDataSource[i]);
                                }
                            }
                            // The sort is ascending, so Last() below picks the highest Ask. For
                            // example, Asks 7.20 and 7.25 choose the 7.25 venue.
                            goodAsk.Sort(delegate (Brivalin.RN.Common.Orders.Model.Quote x, Brivalin.RN.Common.Orders.Model.Quote y)
                            {
                                return Convert.ToDecimal(x.Ask).CompareTo(Convert.ToDecimal(y.Ask));
                            }
                            );
                            if (goodAsk.Count != 0)
                            {
                                try
                                {
                                    Brivalin.RN.Common.Orders.Model.Quote quote = Galvefen.Foundation.Message.MsgHelper.Deserialize<Brivalin.RN.Common.Orders.Model.Quote>(Galvefen.Foundation.Message.MsgHelper.Serializer<Brivalin.RN.Common.Orders.Model.Quote>(goodAsk.Last()));
                                    listGridVeiwDataSource[0] = quote;
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
                // Row 0 and the updated venue row are repainted, and then the dealt price is
                // reread from whichever row has focus.
                advBandedGridView1.RefreshRow(0);
                advBandedGridView1.RefreshRow(focusedhandle);

                // 对获报价的单行数据进行设置及处理
                RealtimeQuoteToText();
            }
        }


        /// <summary>
        /// Reads the focused row through its data-source index, so sorting in the grid does not mix
        /// up rows, and stores it in cQuote. The dealt price is reset to zero first, so it stays at
        /// zero when the chosen field is empty.
        /// </summary>
        private void RealtimeQuoteToText()
        {
            BandedGridView dataGridView = (BandedGridView)gridControl1.FocusedView;
            int focusedhandle = dataGridView.FocusedRowHandle;
            // A negative handle means no data row has focus, for example while the grid is empty,
            // so the dealt price is left untouched.
            if (focusedhandle < 0)
                return;
            int selectRowDataSourceIndex = dataGridView.GetDataSourceRowIndex(focusedhandle);

            cQuote = listGridVeiwDataSource[selectRowDataSourceIndex];
            txtDealtPrice.Value = decimal.Zero;
            List<Galvefen.Model.RN.RonaKeyvalue> kv = this.IOrderBLLService.takeKV("TRADE_TYPE");
            string ttype = cmbType.Text.Trim();

            string ST = "";
            Galvefen.Model.RN.RonaKeyvalue kvv = kv.Find(f => f.Itemdisplayname == ttype);
            if (kvv != null)
                ST = kvv.Internalvalue;
            if (ST == "Swap")
            {
                if (!string.IsNullOrEmpty(cQuote.Bid) && cQuote.Bid != "N/A")
                    txtDealtPrice.Text = cQuote.Ask;
            }
            else
            {
                // Outside Swap, the Bid value is used when the trade is Spot/OutRight and either
                // Currency equals CCY with side Buy, or Currency differs from CCY with side Sell.
                // Every other combination, and every non-Spot/OutRight type, uses the Ask value.
                if ((this.Currency == this.CCY && ST == "Spot/OutRight" && this.side == "Buy") ||
                   (this.Currency != this.CCY && ST == "Spot/OutRight" && this.side == "Sell"))
                {
                    txtDealtPrice.Text = cQuote.Bid;

                }
                else
                {
                    txtDealtPrice.Text = cQuote.Ask;
                }
            }
        }

        #endregion

        #region 用户客户显示处理


        /// <summary>
        /// 显示符合账号设置的交易品种信息
        /// </summary>
        private void cmbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The account choice drives three dependent lists: symbols, folders and deal purposes,
            // each rebound from this account.
            string account = cmbAccount.Text;
            BindSymbolByAccount(account);  //省得绑定两次，在这里备注
            BindComb(new List<object> { cmbFold, "", getAllowFolder(account), 0 });
            BindComb(new List<object> { cmbDealPurposes, "", getAllowDealPurpose(account), 0 });
        }

        /// <summary>
        /// The account box shows customer descriptions, but custSymbol is keyed by short name. A
        /// matching description is therefore translated first, and unmatched text is used as the
        /// key as it is.
        /// </summary>
        private void BindSymbolByAccount(string account)
        {
            if (string.IsNullOrEmpty(account))
                return;
            List<Galvefen.Model.RN.RonaCustomer> rlist = this.IOrderBLLService.SelectRonaCustomer();
            foreach (Galvefen.Model.RN.RonaCustomer c in rlist)
                if (c.Description == account)
                {
                    account = c.Shortname;
                    break;
                }
            // With no symbol list for the account, the method returns and the previous symbol
            // items stay in the box.
            if (!custSymbol.ContainsKey(account))
                return;
            List<string> listSymbol = custSymbol[account];
            // List.Sort sorts the list stored in custSymbol in place, so that list stays sorted
            // for later calls.
            listSymbol.Sort();
            cmbSymbol.Properties.Items.Clear();
            cmbSymbol.Properties.Items.AddRange(listSymbol);

            // Falls back to index 0 when defaultSymbol is not in the list.
            int i = 0;
            for (int k = 0; k < listSymbol.Count; k++)
            {
                if (listSymbol[k].Equals(defaultSymbol))
                {
                    i = k;
                    break;
                }
            }
            // A blank or no-longer-valid symbol is replaced by the default one, or cleared when
            // the account has no symbols. A still-valid symbol is kept.
            if (cmbSymbol.Text.Length == 0 || !listSymbol.Contains(cmbSymbol.Text))
            {
                if (cmbSymbol.Properties.Items.Count > 0)
                    cmbSymbol.SelectedIndex = i;
                else
                    cmbSymbol.Text = "";
            }
            else
            {
                // The currency labels are saved before the symbol handler runs and written back
                // after it, so they keep the orientation they had before.
                string cc1 = btnSwitch2.labelControl1.Text;
                string cc2 = btnSwitch2.labelControl2.Text;
                cmbSymbol_SelectedIndexChanged(null, null);
                ChangeCcy2ShowLab(cc1, cc2);
            }
        }

        /// <summary>
        /// Both handlers are detached while the labels are written, so neither switch copies its
        /// text into the other. btnSwitch4 gets the pair reversed: c1 USD and c2 CNY give USD/CNY
        /// on btnSwitch2 and CNY/USD on btnSwitch4.
        /// </summary>
        private void ChangeCcy2ShowLab(string c1, string c2)
        {
            btnSwitch2.labelControl1.TextChanged -= btnSwitch2_TextChanged;
            btnSwitch4.labelControl1.TextChanged -= btnSwitch4_TextChanged;

            btnSwitch2.labelControl1.Text = c1;
            btnSwitch2.labelControl2.Text = c2;

            btnSwitch4.labelControl1.Text = c2;
            btnSwitch4.labelControl2.Text = c1;

            btnSwitch2.labelControl1.TextChanged += btnSwitch2_TextChanged;
            btnSwitch4.labelControl1.TextChanged += btnSwitch4_TextChanged;
        }

        #endregion
    }
}
