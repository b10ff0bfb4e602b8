/*
 * A user control that fetches a foreign-exchange price for a currency pair and date from
 * IExtPrice, stores the result in pricePo and shows the pair and bid/ask in two labels. Load
 * caches the symbol list, which maps a pair to its instrument id. Each public getPrice overload
 * first stores its arguments in shared fields. The two- and three-argument forms then run a
 * spot-plus-swap-points calculation. The four-argument form reads quoted market-data entries
 * instead. The button reruns that second path with whatever fields were stored last.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivalin.Common.Price;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.YG.BaseData;
using Galvefen.Model.Pricing;
using Galvefen.Model.YG;
using Galvefen.Foundation.Utils;
using Brivalin.Common.Core;
using Brivalin.Quariro.Utils.UI.Dialog;

namespace Brivalin.Common.UI.Price
{
    public partial class PriceUI : UserControl
    {
        /// <summary>
        /// Any of these can be set by the host; IExtPrice and IYGSymbolRtCache are fetched by name
        /// from SpringHelper when still null at first use.
        /// </summary>
        public IExtPrice IExtPrice { get; set; }
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }
        public IYGPair IYGPair { get; set; }

        /// <summary>
        /// The last request's arguments. The fetch paths and label setters read them rather than
        /// taking parameters, so a request has to set all of them before it runs.
        /// </summary>
        String Pair;
        String Date;
        String Type;
        String Tenor;
        ExtOfrPrice newPrice;
        RateStatistic rateSPrice;
        /// <summary>
        /// Stays empty until Load fills it, and while empty every pair gets the default instrument
        /// "1".
        /// </summary>
        List<YgSymbolRt> list = new List<YgSymbolRt>();

        /// <summary>
        /// Holds the last PricePo built from a non-empty request.
        /// </summary>
        public PricePo pricePo;

        public PriceUI()
        {
            InitializeComponent();
            this.Load += new EventHandler(PriceUI_Load);
        }

        private void PriceUI_Load(object sender, EventArgs e)
        {
            if (IYGSymbolRtCache == null)
                IYGSymbolRtCache = SpringHelper.GetObject<IYGSymbolRtCache>("IYGSymbolRtCache");
            // When the cache yields no symbols the user is warned, and later lookups fall back to
            // instrument "1".
            list = IYGSymbolRtCache.selectAllSymbol();
            if (!(list.Count > 0))
            {
                MsgBox.WarnMsgBox("初始化货币对数据失败");
                return;
            }
        }


        /// <summary>
        /// 根据货币对和日期取价格,默认为中间价(pair货币对，date格式：yyyy/MM/dd)
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public PricePo getPrice(String pair,String date)
        {
            Date = date;
            Pair = pair;
            // Per the summary, "02" requests the mid price, but getPrice() treats every type other
            // than "01" the same way.
            Type = "02";

            return getPrice();
        }

        /// <summary>
        /// 根据货币对和日期取价格,Type：DAL 01 Bid ,02 Mid，03 Ask(pair货币对，date格式：yyyy/MM/dd)
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public PricePo getPrice(String pair, String date,string type)
        {
            Date = date;
            Pair = pair;
            Type = type;
            

            return getPrice();
        }


        /// <summary>
        /// 根据货币对和日期取价格,Type：DAL 01 Bid ,02 Mid，03 Ask(pair货币对，date格式：yyyy/MM/dd)
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public PricePo getPrice(String pair, String date, string type,string tenorName)
        {
            Date = date;
            Pair = pair;
            Type = type;
            Tenor = tenorName;

            // Tenor is only passed on to the service on this path. A different service call,
            // GetNewPriceNS, supplies the rates.
            return getPriceRmds();
        }


        private PricePo getPrice()
        {
            // Missing input returns an empty PricePo and leaves pricePo and the labels as they
            // were.
            if (string.IsNullOrEmpty(Pair)||string.IsNullOrEmpty(Date)||string.IsNullOrEmpty(Type)) return new PricePo();

            if (IExtPrice == null)
                IExtPrice = SpringHelper.GetObject<IExtPrice>("ExtPricingHandler");
            String Instrument = "1";
            // The first symbol whose Symbol exactly equals Pair supplies the instrument id.
            foreach (YgSymbolRt ygsymbol in list)
            {
                if (ygsymbol.Symbol == Pair)
                {
                    Instrument = ygsymbol.OfrGrpgId.ToString();
                    break;
                }
            }
            PriceParas param = new PriceParas();
            // The service gets the date without slashes, so yyyy/MM/dd becomes yyyyMMdd.
            param.Date = Date.Replace("/","");
            // The spot path always sends no tenor, whatever the Tenor field holds.
            param.Tenor = null;
            param.Instrument = Instrument;
            param.Symbol = Pair;
            param.Type = Type;
            param.IsCache = true;

            newPrice = IExtPrice.GetNewPrice(param);

            // The labels are refreshed from newPrice before the result object is built, so both
            // show the same numbers.
            setLable();
            PricePo po = new PricePo();
            po.Pair = Pair;
            if (newPrice != null) {

                // Type "01" copies the spot buy and sell prices unchanged.
                if (Type == "01")
                {
                    po.BidRate = newPrice.Spot_Buy_Prc;
                    po.AskRate = newPrice.Spot_Sell_Prc;
                }
                else
                {
                    // If any of the four values is null, neither rate is set and po carries only
                    // Pair.
                    if (newPrice.Spot_Buy_Prc != null && newPrice.Spot_Sell_Prc != null && newPrice.Sell_Swppt_Num != null && newPrice.Buy_Swppt_Num != null)
                    {
                        // The divisor is 10 raised to the adjustment exponent, which defaults to
                        // 4. For example, with spot buy 7.1000, buy swap points 25 and no
                        // exponent: A = 10000, so bid = 7.1000 + 25/10000 = 7.1025.
                        decimal A = decimal.Parse(Math.Pow(10, (double)(newPrice.Fwdswaptospotadj_Pctg != null ? newPrice.Fwdswaptospotadj_Pctg.Value : 4)).ToString());
                        po.BidRate = newPrice.Spot_Buy_Prc.Value + newPrice.Buy_Swppt_Num.Value / A;
                        po.AskRate = newPrice.Spot_Sell_Prc.Value + newPrice.Sell_Swppt_Num.Value / A;
                    }
                }
            }
            // The result is stored even when the service returned nothing.
            pricePo = po;

            return po;
        }

        /// <summary>
        /// 设置展示价格
        /// </summary>
        private void setLable()
        {
            // getPrice may run off the UI thread, so the label update re-enters itself on the
            // control's thread through a blocking Invoke.
            if (this.InvokeRequired)
            {
                Simple sDelegate = new Simple(setLable);
                this.Invoke(sDelegate);
            }
            else
            {
                if (newPrice != null)
                {
                    if (Type=="01") {
                        labelControl1.Text = Pair;
                        if (newPrice.Spot_Buy_Prc != null && newPrice.Spot_Sell_Prc != null)
                            labelBID.Text = newPrice.Spot_Buy_Prc + "/" + newPrice.Spot_Sell_Prc;
                        else
                            labelBID.Text = "";
                    }
                    else
                    {
                        labelControl1.Text = Pair;
                        if (newPrice.Spot_Buy_Prc != null && newPrice.Spot_Sell_Prc != null && newPrice.Sell_Swppt_Num != null && newPrice.Buy_Swppt_Num != null)
                        {
                            // Repeats the rate calculation in getPrice() so the label shows the
                            // same bid and ask as the returned PricePo.
                            decimal A = decimal.Parse(Math.Pow(10, (double)(newPrice.Fwdswaptospotadj_Pctg != null ? newPrice.Fwdswaptospotadj_Pctg.Value : 4)).ToString());

                            labelBID.Text = (newPrice.Spot_Buy_Prc.Value + newPrice.Buy_Swppt_Num.Value / A).ToString() +
                                       "/" + (newPrice.Spot_Sell_Prc.Value + newPrice.Sell_Swppt_Num.Value / A).ToString();
                        }
                        else
                        {
                            labelBID.Text = "";
                        }
                    }
                    
                }
                else
                {
                    // When no price came back, the pair is still shown and the rate text is
                    // cleared.
                    labelControl1.Text = Pair;
                    labelBID.Text = "";
                }
            }
        }


        /// <summary>
        /// Quoted-entry path. Among the returned entries whose TEXT is "T", a "B" entry sets the
        /// bid and an "S" entry sets the ask. When several match, the later entry wins.
        /// </summary>
        private PricePo getPriceRmds()
        {
            PricePo po = new PricePo();

            // Unlike getPrice(), missing input here returns an empty PricePo and does not update
            // pricePo.
            if (string.IsNullOrEmpty(Pair) || string.IsNullOrEmpty(Date) || string.IsNullOrEmpty(Type)) { }
            else
            {
                if (IExtPrice == null)
                    IExtPrice = SpringHelper.GetObject<IExtPrice>("ExtPricingHandler");
                String Instrument = "1";
                foreach (YgSymbolRt ygsymbol in list)
                {
                    if (ygsymbol.Symbol == Pair)
                    {
                        Instrument = ygsymbol.OfrGrpgId.ToString();
                        break;
                    }
                }
                PriceParas param = new PriceParas();
                param.Date = Date.Replace("/", "");
                param.Tenor = Tenor;
                param.Instrument = Instrument;
                param.Symbol = Pair;
                param.Type = Type;
                param.IsCache = true;

                rateSPrice = IExtPrice.GetNewPriceNS(param);

                // Labels are refreshed from rateSPrice before the entries are scanned for po, so
                // both read the same response.
                setLableRmds();



                po.Pair = Pair;
                if (rateSPrice != null)
                {

                    List<RateStatistic.RateMDEntrie> mdEntries = rateSPrice.NOMDENTRIES;

                    foreach (RateStatistic.RateMDEntrie entry in mdEntries)
                    {
                        if (entry.TEXT.Equals("T"))
                        {
                            if (entry.BYSLDRC_CD.Equals("B"))
                            {
                                po.BidRate = entry.OFR_PRC;
                            }
                            else if (entry.BYSLDRC_CD.Equals("S"))
                            {
                                po.AskRate = entry.OFR_PRC;
                            }
                        }
                    }

                }
                // Only reached when the input was complete, so an empty request leaves the earlier
                // result in place.
                pricePo = po;
            }
            return po;
        }


        /// <summary>
        /// 设置展示价格
        /// </summary>
        private void setLableRmds()
        {
            // Same thread hand-off as setLable.
            if (this.InvokeRequired)
            {
                Simple sDelegate = new Simple(setLableRmds);
                this.Invoke(sDelegate);
            }
            else
            {
               

                    labelControl1.Text = Pair;
                   
                        if (rateSPrice != null)
                        {
                            // Starting at 0 means a side with no "T" entry yet prints as 0. For
                            // example, a lone "B" entry of 7.1 shows "7.1/0".
                            decimal? bidRate = 0;
                            decimal? askRate = 0;

                            List<RateStatistic.RateMDEntrie> mdEntries = rateSPrice.NOMDENTRIES;
                            labelBID.Text = "";

                            foreach (RateStatistic.RateMDEntrie entry in mdEntries)
                            {
                                if (entry.TEXT.Equals("T"))
                                {
                                    if (entry.BYSLDRC_CD.Equals("B"))
                                    {
                                        bidRate = entry.OFR_PRC;
                                    }
                                    else if (entry.BYSLDRC_CD.Equals("S"))
                                    {
                                        askRate = entry.OFR_PRC;
                                    }


                                    // The label is rewritten for each "T" entry, so it ends with
                                    // the final pair. With no "T" entry the label stays empty.
                                    labelBID.Text = bidRate + "/" + askRate;
                                }
                            }
                        }
                        else
                        {
                            // A missing response clears the rate text but still shows the pair.
                            labelBID.Text = "";
                        }
                    
                
            }
        }

        /// <summary>
        /// Refetches using the last stored Pair, Date, Type and Tenor. Before any four-argument
        /// request, Tenor is null. Errors are logged and dropped, so the labels keep their previous
        /// text.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                getPriceRmds();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.ToString());
                return;
            }
        }
    }
}
