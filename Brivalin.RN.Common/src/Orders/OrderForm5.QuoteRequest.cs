/*
 * Drives the quote-request part of an order form for currency pairs. Picking a symbol fills the
 * tenor lists, the value dates for each tenor, the destination choices, the venue grid and the
 * algorithm and time-in-force lists. The tenor combos and the settle-date fields are kept in step
 * through ValueDateDic, with the InputDate and CmbTenorChange flags stopping each handler from
 * overwriting the other. Grid rows live in listGridVeiwDataSource, whose first entry is always a
 * blank Quote with no venue. Clicking RFQ rebuilds those rows, groups venues by destination into
 * MarketDataRequest entries on a pool thread, sends them through IRNHandler.RFQ and switches the
 * button to cancel.
 */
using Brivalin.Common;
using Brivalin.Common.Calender;
using Brivalin.Common.UI.Price;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.RN.Common.Handler;
using Brivalin.RN.Common.MrtData;
using Brivalin.RN.Common.Orders.Model;
using Brivalin.RN.Common.Orders.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Galvefen.Model.RN.MO.Message;
using System.Diagnostics;
using Galvefen.Foundation.Message;
using Galvefen.Model.RN;

namespace Brivalin.RN.Common.Orders
{
    public partial class OrderForm5 : DevExpress.XtraEditors.XtraForm, IOrder, IRFQ, ISubScribeMrtData
    {
        /// <summary>
        /// Rebuilds everything that depends on the symbol, in order: tenors and value dates,
        /// switch-button currency labels, destination choices, venue rows, then algorithms and
        /// time-in-force, and finally the price panel.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbTenor.Properties.Items.Clear();
            cmbTenor2.Properties.Items.Clear();

            // ValueDateDic maps each tenor's internal value to its settle date as "yyyy/MM/dd";
            // the date handlers look dates up in it in reverse, so it is cleared and filled fresh
            // for the new symbol.
            ValueDateDic.Clear();
            List<string> list = new List<string>();


            List<Galvefen.Model.RN.RonaKeyvalue> periodList = IOrderBLLService.takeKV("PERIOD");
            foreach (Galvefen.Model.RN.RonaKeyvalue item in periodList)
            {
                list.Add(item.Internalvalue);
                string value = ValueDate(cmbSymbol.Text, item.Internalvalue);
                ValueDateDic[item.Internalvalue] = value;
                cmbTenor.Properties.Items.Add(item.Internalvalue);


            }

            // The tenor handlers called below write the tenor's value date into the settle-date
            // fields, so the user's current dates are saved here and put back afterwards.
            string old1 = cmbSettledate.Text;

            string old2 = cmbSettledate2.Text;

            BindComb(new List<object> { cmbTenor, "", list, 0 });
            // Called directly so the first tenor's value date is applied and the grid rows are
            // rebuilt for the new symbol.
            cmbTenor_SelectedIndexChanged(null, null);
            BindComb(new List<object> { cmbTenor2, "", list, 0 });
            cmbTenor2_SelectedIndexChanged(null, null);
            //重新邦定Settledate控件文本
            cmbSettledate.Text = old1;
            cmbSettledate2.Text = old2;

            string startCurrency = IOrderBLLService.takeSymbolByDestSymbol(cmbSymbol.Text);
            Currency = startCurrency;
            //初始化按钮文本
            btnSwitch2.labelControl1.TextChanged -= btnSwitch2_TextChanged;
            btnSwitch4.labelControl1.TextChanged -= btnSwitch4_TextChanged;
            btnSwitch2.labelControl1.Text = "";
            btnSwitch2.labelControl2.Text = "";
            btnSwitch4.labelControl1.Text = "";
            btnSwitch4.labelControl2.Text = "";

            if (!string.IsNullOrEmpty(startCurrency))
            {
                // Removes the start currency and the slash from the pair text to get the other
                // currency; for "USD/CNY" with a start currency of "USD" this leaves "CNY".
                string endCurrency = cmbSymbol.Text.Replace(startCurrency, "").Replace("/", "");
                btnSwitch2.labelControl1.Text = startCurrency;
                btnSwitch2.labelControl2.Text = endCurrency;
                btnSwitch4.labelControl1.Text = startCurrency;
                btnSwitch4.labelControl2.Text = endCurrency;
            }
            btnSwitch2.labelControl1.TextChanged += btnSwitch2_TextChanged;
            btnSwitch4.labelControl1.TextChanged += btnSwitch4_TextChanged;
            //绑定velune
            var customer = cmbAccount.Text;
            // The account combo shows a customer's Description, while custTransfer is keyed by
            // Shortname, so the text is mapped here; if nothing matches, the raw text is used as
            // the key.
            foreach (var cust in listCustomer)
            {
                if (customer == cust.Description)
                {
                    customer = cust.Shortname;
                    break;
                }
            }
            // Unhooked so that clearing, refilling and checking the destination list does not run
            // cmbDest_EditValueChanged partway through.
            cmbDest.EditValueChanged -= cmbDest_EditValueChanged;
            var targetDests = cmbDest.Text.Replace(" ", "").Split(',');
            var targetDestString = "";

            cmbDest.Properties.Items.Clear();
            List<string> destLists = new List<string>();
            // Collects each distinct target destination that this customer's transfer entries list
            // for the current symbol.
            foreach (var k in custTransfer.Keys)
            {
                if (k != customer) continue;
                foreach (var item in custTransfer[k])
                {
                    if (item.Symbols.Contains(cmbSymbol.Text) && !destLists.Contains(item.TargetdestShortName))
                    {
                        destLists.Add(item.TargetdestShortName);
                    }
                }
            }
            cmbDest.Properties.Items.AddRange(destLists.ToArray());
            // Every destination starts checked. TakeVenuesByAccountSymbol filters on cmbDest.Text,
            // so this must happen before the venue rows are built below.
            cmbDest.CheckAll();
            cmbDest.EditValueChanged += cmbDest_EditValueChanged;


            listGridVeiwDataSource = TakeVenuesByAccountSymbol(cmbAccount.Text, cmbSymbol.Text);
            BindGridViewDataSource(listGridVeiwDataSource);

            // The algorithm and time-in-force lists are built for every destination found in the
            // grid rows; clicking a row later narrows them to that row's destination.
            List<string> destList = new List<string>();
            foreach (var item in listGridVeiwDataSource)
            {
                if (!destList.Contains(item.Destination))
                    destList.Add(item.Destination);
            }
            List<Galvefen.Model.RN.RonaTargetdestAlgo> algos = IOrderBLLService.takeAlgoByDest(destList);
            BindComb(new List<object> { cmbAlgorithms, "Algorithms", algos, 0 });

            List<Galvefen.Model.RN.RonaKeyvalue> tifs = IOrderBLLService.takeTifsByDest(destList);
            BindComb(new List<object> { cmbTimeInForce, "Itemdisplayname", tifs, 0 });

            priceUIGetPrice();
        }
        /// <summary>
        /// Returns an empty list if the account or symbol is empty. Otherwise it returns a blank
        /// Quote followed by one row for each transfer entry of the customer whose destination is
        /// checked in cmbDest and whose Symbols contain the symbol.
        /// </summary>
        private List<Quote> TakeVenuesByAccountSymbol(string customer, string symbol)
        {
            if (string.IsNullOrEmpty(customer) || string.IsNullOrEmpty(symbol)) return new List<Quote>();
            foreach (var item in listCustomer)
            {
                if (customer == item.Description)
                {
                    customer = item.Shortname;
                    break;
                }
            }
            var result = new List<Quote>();
            // The blank first row is a fixed slot: the row indicator treats row 0 on its own, and
            // btnRFQ_Click skips the first entry when grouping venues.
            result.Add(new Quote());

            // cmbDest.Text holds the checked items separated by commas; spaces are removed so "A,
            // B" splits into "A" and "B".
            var targetDests = cmbDest.Text.Replace(" ", "").Split(',');

            foreach (var k in custTransfer.Keys)
            {
                if (k != customer) continue;
                foreach (var item in custTransfer[k])
                {
                    // Entries for the right customer are still left out when their destination is
                    // unchecked or when they do not carry the symbol.
                    if (!targetDests.Contains(item.TargetdestShortName))
                    {
                        continue;
                    }
                    if (!item.Symbols.Contains(symbol))
                    {
                        continue;
                    }
                    Quote quote = new Quote();
                    quote.Venue = item.Venue;
                    quote.Ask = "N/A";
                    quote.Bid = "N/A";
                    // Each row starts with "N/A" prices, is marked not valid and has empty
                    // second-leg and point fields until real quotes come in.
                    quote.IsVaild = false;
                    quote.Accout = item.Accout;
                    quote.Customer = item.CustomerShortname;
                    quote.Destination = item.TargetdestShortName;
                    quote.MDEntryPx2Ask = "";
                    quote.MDEntryPx2Bid = "";
                    quote.PointAsk = "";
                    quote.PointBid = "";
                    result.Add(quote);
                }
            }

            return result;
        }

        /// <summary>
        /// Can be called from any thread; a call from a worker thread is sent to the UI thread
        /// through Invoke, because only that thread may set the grid's data source.
        /// </summary>
        private void BindGridViewDataSource(List<Quote> dataSource)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<List<Quote>>(BindGridViewDataSource), dataSource);
            }
            else
            {
                gridControl1.DataSource = dataSource;
                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// Turns the displayed trade type into its internal value through the TRADE_TYPE
        /// key-values. "Swap" shows tableLayoutPanel4 and labelControl4 and hides the price panel.
        /// "Spot/OutRight" does the reverse and then asks for a price. Any other value changes
        /// nothing.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<Galvefen.Model.RN.RonaKeyvalue> tt = IOrderBLLService.takeKV("TRADE_TYPE");
            var ttype = cmbType.Text.Trim();
            var tval = "";
            var p = tt.Find(f => f.Itemdisplayname == ttype);
            if (p != null)
                tval = p.Internalvalue;
            if (tval == "Swap")
            {
                setControlValue(new List<object> { tableLayoutPanel4, "Visible", true });
                setControlValue(new List<object> { labelControl4, "Visible", true });

                setControlValue(new List<object> { priceUI, "Visible", false });
                ChangeGridViewVisible();
            }
            else if (tval == "Spot/OutRight")
            {
                setControlValue(new List<object> { tableLayoutPanel4, "Visible", false });
                setControlValue(new List<object> { labelControl4, "Visible", false });

                setControlValue(new List<object> { priceUI, "Visible", true });
                ChangeGridViewVisible();
                priceUIGetPrice();
            }
        }

        /// <summary>
        /// Sets the captions and visibility of the two price bands from the trade type, Currency,
        /// CCY and side. Any exception, such as a band name that is not found, is only logged.
        /// </summary>
        private void ChangeGridViewVisible()
        {
            try
            {
                List<Galvefen.Model.RN.RonaKeyvalue> tt = IOrderBLLService.takeKV("TRADE_TYPE");
                var ttype = cmbType.Text.Trim();
                var tval = "";
                var p = tt.Find(f => f.Itemdisplayname == ttype);
                if (p != null)
                    tval = p.Internalvalue;
                if (tval == "Swap")
                {
                    // For a swap both bands are shown, the first for the near leg and the second
                    // for the far leg, with the price direction of the far leg opposite to the
                    // near one.
                    advBandedGridView1.Bands["bandAsk"].Caption = "近端" + (side == "Buy" ? "买价" : "卖价");
                    advBandedGridView1.Bands["bandBid"].Caption = "远端" + (side == "Buy" ? "卖价" : "买价");
                    advBandedGridView1.Bands["bandAsk"].Visible = true;
                    advBandedGridView1.Bands["bandBid"].Visible = true;
                }
                else
                {
                    // With Spot/OutRight only one band is shown. If Currency equals CCY and side
                    // is "Buy", or Currency differs and side is "Sell", only bandBid is shown; in
                    // every other spot case only bandAsk is shown. For example, Currency differing
                    // from CCY with side "Buy" falls to the next branch and shows bandAsk
                    // captioned "买价".
                    if (Currency == CCY && tval == "Spot/OutRight" && side == "Buy"
                        ||
                        (Currency != CCY && tval == "Spot/OutRight" && side == "Sell"
                        )
                        )
                    {
                        advBandedGridView1.Bands["bandAsk"].Caption = (side == "Sell" ? "卖价" : "买价");
                        advBandedGridView1.Bands["bandBid"].Caption = (side == "Buy" ? "买价" : "卖价");
                        advBandedGridView1.Bands["bandAsk"].Visible = false;
                        advBandedGridView1.Bands["bandBid"].Visible = true;
                    }
                    else if (tval == "Spot/OutRight")
                    {
                        advBandedGridView1.Bands["bandAsk"].Caption = (side == "Buy" ? "买价" : "卖价");
                        advBandedGridView1.Bands["bandBid"].Caption = (side == "Sell" ? "卖价" : "买价");
                        advBandedGridView1.Bands["bandAsk"].Visible = true;
                        advBandedGridView1.Bands["bandBid"].Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// Gets a tenor's settle date by moving the server's current date forward by the period for
        /// the pair. The date is given to ICalender as a yyyyMMdd integer, and the result is
        /// written as "yyyy/MM/dd" with the invariant culture so the slashes stay literal.
        /// </summary>
        private string ValueDate(string pair, string period)
        {
            string val = "";
            string start_date = "";
            start_date = DateTimeEx.ServerTime.ToString("yyyyMMdd");
            val = ICalender.AdvanceDate(pair, int.Parse(start_date), period).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
            return val;
        }


        /// <summary>
        /// Shows each row's venue in the row indicator. Row 0 is the blank placeholder and shows
        /// its own venue only when other rows exist. Other handles are mapped to data-source
        /// indexes so the label still matches after sorting. Errors while drawing are ignored.
        /// </summary>
        private void advBandedGridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            try
            {
                if (e == null || e.RowHandle < 0)
                    return;
                if (e.Info.IsRowIndicator)
                {
                    if (e.RowHandle == 0)
                    {
                        if (listGridVeiwDataSource.Count > 1)
                        {
                            e.Info.DisplayText = listGridVeiwDataSource[0].Venue;
                        }
                    }
                    else
                        e.Info.DisplayText = listGridVeiwDataSource[advBandedGridView1.GetDataSourceRowIndex(e.RowHandle)].Venue;
                }
            }
            catch { }
        }
        /// <summary>
        /// Writes the chosen tenor's value date into the settle date unless that date edit is what
        /// set this tenor. CmbTenorChange is raised around the write so the date handler does not
        /// map the date back to a tenor.
        /// </summary>
        private void cmbTenor_SelectedIndexChanged(object sender, EventArgs e)
        {
            string value = cmbTenor.Text;
            if (string.IsNullOrEmpty(value)) return;
            if (ValueDateDic.ContainsKey(value) && !InputDate1Change)
            {
                CmbTenorChange = true;
                cmbSettledate.Text = ValueDateDic[value];
                CmbTenorChange = false;
            }
            // Any change of tenor rebuilds the rows and drops the quotes already shown, since they
            // were priced for the old date.
            ClearGridViewDatasource();

        }
        /// <summary>
        /// Checks the first settle date, shows how many days it is from today and its weekday, and
        /// selects the tenor whose value date matches it, or "Broken" if none does. The price is
        /// refreshed at the end. Text that does not parse is ignored, and errors are logged.
        /// </summary>
        private void mdtInputDateEx1_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                DateTime date1;
                if (!DateTime.TryParse(cmbSettledate.Text, out date1)) return;
                // A date before today is replaced by today, so the day count shown is never
                // negative.
                if (!checkInputDate(cmbSettledate.Text))
                {
                    cmbSettledate.Text = DateTime.Now.ToString("yyyy/MM/dd");
                    date1 = DateTime.ParseExact(DateTime.Now.ToString("yyyy/MM/dd"), "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                }
                DateTime date2 = DateTime.ParseExact(DateTime.Now.ToString("yyyy/MM/dd"), "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

                // Both dates are at midnight, so the difference is whole days; a settle date two
                // days ahead on a Friday shows "2 Days - Fri".
                TimeSpan t = date1.Subtract(date2);
                int days = t.Days;
                string dayOfWeek = "";
                // DayOfWeek counts from Sunday as 0, which is why case 0 gives "Sun".
                switch (Convert.ToInt32(date1.DayOfWeek))
                {
                    case 1: dayOfWeek = "Mon"; break;
                    case 2: dayOfWeek = "Tues"; break;
                    case 3: dayOfWeek = "Wed"; break;
                    case 4: dayOfWeek = "Thur"; break;
                    case 5: dayOfWeek = "Fri"; break;
                    case 6: dayOfWeek = "Sat"; break;
                    case 0: dayOfWeek = "Sun"; break;

                }

                labDifferDays.Text = string.Format("{0} Days - {1}", days, dayOfWeek);
                // Raised so the tenor handler, if it runs while the tenor text is set below, does
                // not write its value date back over this date.
                InputDate1Change = true;

                if (!CmbTenorChange)
                {
                    var str = date1.ToString("yyyy/MM/dd");
                    // If several tenors share this date, the last one found in the loop is the one
                    // left selected.
                    if (ValueDateDic.ContainsValue(str))
                    {
                        foreach (var item in ValueDateDic.Keys)
                        {
                            if (ValueDateDic[item].Equals(str))
                            {
                                cmbTenor.Text = item;
                            }
                        }
                    }
                    else
                    {
                        cmbTenor.Text = "Broken";
                    }
                }
                InputDate1Change = false;
                priceUIGetPrice();
            }
            catch (Exception exp)
            {
                LogHelper.Error(exp.StackTrace);
            }
        }
        /// <summary>
        /// Returns false for text that does not parse or for a date before today's midnight; today
        /// and any later day return true.
        /// </summary>
        private bool checkInputDate(string datatxt)
        {
            DateTime tempDateTxt;
            if (!DateTime.TryParse(datatxt, out tempDateTxt)) return false;
            DateTime judgeDateTime = DateTime.ParseExact(DateTime.Now.ToString("yyyy/MM/dd"), "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            if (DateTime.Compare(tempDateTxt, judgeDateTime) == -1)
            {

                return false;
            }
            else
                return true;
        }
        /// <summary>
        /// Does the same as the first tenor handler for the second leg, but with no CmbTenorChange
        /// guard, so the second date handler always maps the date back to a tenor.
        /// </summary>
        private void cmbTenor2_SelectedIndexChanged(object sender, EventArgs e)
        {
            string value = cmbTenor2.Text;
            if (string.IsNullOrEmpty(value)) return;
            if (ValueDateDic.ContainsKey(value) && !InputDate2Change)
            {
                cmbSettledate2.Text = ValueDateDic[value];
            }
            ClearGridViewDatasource();
        }

        /// <summary>
        /// Does the same as the first date handler for the second settle date, but with no
        /// exception handling, no CmbTenorChange check and no price refresh.
        /// </summary>
        private void mdtInputDateEx2_EditValueChanged(object sender, EventArgs e)
        {
            DateTime date1;
            if (!DateTime.TryParse(cmbSettledate2.Text, out date1)) return;
            if (!checkInputDate(cmbSettledate2.Text))
            {
                cmbSettledate2.Text = DateTime.Now.ToString("yyyy/MM/dd");
                date1 = DateTime.ParseExact(DateTime.Now.ToString("yyyy/MM/dd"), "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            }
            DateTime date2 = DateTime.ParseExact(DateTime.Now.ToString("yyyy/MM/dd"), "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

            TimeSpan t = date1.Subtract(date2);
            int days = t.Days;
            string dayOfWeek = "";
            switch (Convert.ToInt32(date1.DayOfWeek))
            {
                case 1: dayOfWeek = "Mon"; break;
                case 2: dayOfWeek = "Tues"; break;
                case 3: dayOfWeek = "Wed"; break;
                case 4: dayOfWeek = "Thur"; break;
                case 5: dayOfWeek = "Fri"; break;
                case 6: dayOfWeek = "Sat"; break;
                case 0: dayOfWeek = "Sun"; break;

            }
            labDifferDays2.Text = string.Format("{0} Days - {1}", days, dayOfWeek);
            InputDate2Change = true;
            var str = date1.ToString("yyyy/MM/dd");
            if (ValueDateDic.ContainsValue(str))
            {
                foreach (var item in ValueDateDic.Keys)
                {
                    if (ValueDateDic[item].Equals(str))
                    {
                        cmbTenor2.Text = item;
                    }
                }
            }
            else
            {
                cmbTenor2.Text = "Broken";
            }
            InputDate2Change = false;
        }
        /// <summary>
        /// Makes the clicked row the current quote (cQuote), limits the venue combo to that row's
        /// venue and loads its quote text, algorithms and time-in-force. Returns at once when there
        /// are no rows and passes calls from other threads to the UI thread.
        /// </summary>
        private void advBandedGridView1_RowClick(object sender, RowClickEventArgs e)
        {

            if (!(listGridVeiwDataSource.Count > 0))
                return;
            if (InvokeRequired)
            {
                Invoke(new Action<object, RowClickEventArgs>(advBandedGridView1_RowClick), new object[] { sender, e });
            }
            else
            {
                AdvBandedGridView sourceTable = gridControl1.FocusedView as AdvBandedGridView;
                int rowIndex = sourceTable.FocusedRowHandle;
                // The focused handle is stored even when negative; the return that follows only
                // stops a group or special row from picking a quote.
                focusRowIndex = rowIndex;
                if (rowIndex < 0) return;
                // e.RowHandle is mapped to its data-source index so a sorted grid still picks the
                // right Quote; clicking row 0 picks the blank placeholder, whose venue leaves the
                // combo empty.
                cQuote = listGridVeiwDataSource[sourceTable.GetDataSourceRowIndex(e.RowHandle)];
                string velunes = cQuote.Venue;

                cmbVenue.Properties.Items.Clear();
                if (!string.IsNullOrEmpty(velunes))
                {
                    cmbVenue.Properties.Items.Add(velunes);
                    cmbVenue.SelectedIndex = 0;
                }
                RealtimeQuoteToText();
                bindAlgoAndTif();
            }
        }
        /// <summary>
        /// Narrows the algorithm and time-in-force lists to the destination of cQuote alone, so it
        /// must run after cQuote has been set.
        /// </summary>
        private void bindAlgoAndTif()
        {
            AdvBandedGridView sourceTable = gridControl1.FocusedView as AdvBandedGridView;
            int rowIndex = sourceTable.FocusedRowHandle;
            string destination = cQuote.Destination;
            List<Galvefen.Model.RN.RonaTargetdestAlgo> algos = IOrderBLLService.takeAlgoByDest(new List<string>() { destination });
            BindComb(new List<object> { cmbAlgorithms, "Algorithms", algos, 0 });

            List<Galvefen.Model.RN.RonaKeyvalue> tifs = IOrderBLLService.takeTifsByDest(new List<string>() { destination });
            BindComb(new List<object> { cmbTimeInForce, "Itemdisplayname", tifs, 0 });
        }

        /// <summary>
        /// Validates the input, rebuilds the rows, then sends one market-data request per
        /// destination from a pool thread. On success the button is rewired to cancel; on failure
        /// the timer stops and the button text is restored.
        /// </summary>
        private void btnRFQ_Click(object sender, EventArgs e)
        {
            LogHelper.Info($"\n BtnRFQ_Click\t{DateTime.Now:yyyy/MM/dd HH:mm:ss fff}\n");
            try
            {
                if (!CheckRFQ()) return;
                ClearGridViewDatasource();

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.StackTrace);
                return;
            }
            // Control texts are read here on the UI thread, and the worker below only uses these
            // copies.
            var account = cmbAccount.Text;
            var symbol = cmbSymbol.Text;
            var targetDest = cmbDest.Text;
            var tradeType = cmbType.Text;
            var volumeSide = cmbFold.Text;
            var volume = txtVolume.Text;
            var volume2 = txtVolume2.Text;
            var tenor = cmbTenor.Text;
            var settleDate = cmbSettledate.Text;
            var settleDate2 = cmbSettledate2.Text;
            List<Galvefen.Model.RN.RonaKeyvalue> tt = IOrderBLLService.takeKV("TRADE_TYPE");
            string ttype = cmbType.Text;
            var tval = "";
            var p = tt.Find(f => f.Itemdisplayname == ttype);
            if (p != null)
                tval = p.Internalvalue;
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    Dictionary<string, string> destVenues = new Dictionary<string, string>();
                    int iCounter = 0;
                    // Skips the placeholder row and joins the venues of each destination with
                    // commas; the rows [placeholder, D1/V1, D1/V2, D2/V3] give D1 = "V1,V2" and D2
                    // = "V3".
                    foreach (var item in listGridVeiwDataSource)
                    {
                        if (iCounter == 0)
                        {
                            iCounter++;
                            continue;
                        }
                        if (destVenues.ContainsKey(item.Destination))
                            destVenues[item.Destination] += "," + item.Venue;
                        else
                            destVenues[item.Destination] = item.Venue;
                    }

                    // MarketDataRequest is shared form state that IRNHandler.RFQ reads from this
                    // form, so it is emptied and fully rebuilt before the send.
                    MarketDataRequest.Clear();


                    foreach (var fx in destVenues.Keys)
                    {
                        var md = new Galvefen.Model.RN.MO.Message.MarketDataRequest();
                        md.Info3 = LocalEnv.UserInfo.UserName;
                        md.QuoteReqID = null;
                        md.SubscriptionRequestType = Galvefen.Model.RN.MO.MessageDictionary.FieldsEnum.SubscriptionRequestType.SNAPSHOT_PLUS_UPDATES;

                        // The account and quantities come from the first row that has this
                        // destination; the break stops at that row.
                        foreach (var item in listGridVeiwDataSource)
                        {
                            if (fx == item.Destination)
                            {
                                md.VenueTypeGW = item.Destination;
                                md.Account = item.Accout;
                                md.Venues = destVenues[fx];
                                Galvefen.Model.RN.RonaTargetdestSymbol ts = IOrderBLLService.takeTargetdestSymbol(item.Destination, symbol);
                                if (ts != null)
                                {

                                    // The quantity is the contract size times the volume with
                                    // spaces removed; a contract size of 1000000 and a volume of
                                    // "5" give "5000000". A volume that does not parse throws, and
                                    // the catch below only logs it, before the timer has started.
                                    md.OrderQty = (ts.ContractSize * decimal.Parse(volume.Replace(" ", "").Trim())).ToString();
                                    if (tval == "Swap")
                                    {
                                        md.OrderQty2 = (ts.ContractSize * decimal.Parse(volume2.Replace(" ", "").Trim())).ToString();
                                        md.FutSettDate2 = parseDate2yyyyMMdd(settleDate2);
                                    }
                                }
                                break;
                            }
                        }
                        md.Symbol = symbol;
                        md.Side = TakeSide();
                        md.Currency = CCY;
                        // A Spot/OutRight trade is sent as SPOT only when the tenor is "SPOT", and
                        // as FORWARD for any other tenor text, "Broken" included. Every other
                        // trade type is sent as SWAP.
                        string tt2 = "SWAP";
                        if ("Spot/OutRight" == tval && tenor == "SPOT")
                            tt2 = "SPOT";
                        else if ("Spot/OutRight" == tval && tenor != "SPOT")
                            tt2 = "FORWARD";
                        md.SecurityDesc = tt2;
                        md.FutSettDate = parseDate2yyyyMMdd(settleDate);
                        MarketDataRequest.Add(md);
                    }
                    var msg = MsgHelper.Serializer(MarketDataRequest);
                    LogHelper.Info("\n BtnRFQ_Click RFQ\t" + msg);

                    // RFQ_TTL2 is reset to the full RFQ_TTL and the button shows that many
                    // seconds.
                    RFQ_TTL2 = RFQ_TTL;
                    setControlValue(new List<object> { btnRFQ, "Text", "停止 " + RFQ_TTL.ToString() + "S" });
                    setControlValue(new List<object> { timer1, "Enabled", true });
                    //设置计时器应该在上送RFQ之前
                    LogHelper.Info($"\n BtnRFQ_Click RFQ\t{DateTime.Now:yyyy/MM/dd HH:mm:ss fff}\n");
                    var result = IRNHandler.RFQ(this);
                    // A null result is treated as success, the same as a result with IsSuccess
                    // set.
                    if (result != null && !result.IsSuccess)
                    {
                        LogHelper.Info($"\n BtnRFQ_Click Process Failed\t{DateTime.Now:yyyy/MM/dd HH:mm:ss fff}\n");
                        //停止计时器
                        setControlValue(new List<object> { timer1, "Enabled", false });
                        setControlValue(new List<object> { btnRFQ, "Text", "询价" });
                        MsgBox.InfoMsgBox(result.Code, new[] { result.Msg, result.Msg }, MessageBoxButtons.OK);
                    }
                    else
                    {
                        LogHelper.Info($"\n BtnRFQ_Click Process Successed\t{DateTime.Now:yyyy/MM/dd HH:mm:ss fff}\n");
                        setControlValue(new List<object> { btnPlaceOrder, "Enabled", true });
                        RFQReadOnly(true);
                        // The click handler is swapped so the next press of the same button runs
                        // btnRepeal_RFQClick and cancels this request.
                        btnRFQ.Click -= btnRFQ_Click;
                        btnRFQ.Click += btnRepeal_RFQClick;
                    }


                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            });
        }
        /// <summary>
        /// Rebuilds the rows from the current account, symbol and checked destinations, so every
        /// price goes back to "N/A". The Begin/End calls are paired so the grid redraws only once.
        /// </summary>
        private void ClearGridViewDatasource()
        {

            advBandedGridView1.BeginUpdate();
            advBandedGridView1.BeginDataUpdate();
            listGridVeiwDataSource = TakeVenuesByAccountSymbol(cmbAccount.Text, cmbSymbol.Text);
            gridControl1.DataSource = listGridVeiwDataSource;
            advBandedGridView1.EndDataUpdate();
            advBandedGridView1.EndUpdate();
        }
    }
}
