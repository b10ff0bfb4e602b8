/*
 * Groups crossing orders into buy and sell lists and reports the total volume and volume-weighted
 * average price of each side as display strings. Each CCrossingOder carries a side, volume, order
 * quantity, price and the ids it was built from. It orders by ascending price through IComparable,
 * and the two IComparer classes sort a list by price descending or ascending. A total returns an
 * empty string when that side's list is null, which tells a missing side apart from one that sums
 * to zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivalin.UI.CRateControl
{
    using System.Collections;
    public class CrossingOders
    {
        public List<CCrossingOder> BuyCrossingOders { get; set; }
        public List<CCrossingOder> SellCrossingOders { get; set; }
        /// <summary>
        /// Sums Volume over the buy list, so volumes 100 and 300 give "400"; an empty list gives
        /// "0" and a null list gives "".
        /// </summary>
        public string BuyTotalAmount
        {
            get
            {
                string result = "";
                if (this.BuyCrossingOders != null)
                {
                    decimal totalvolume = 0m;
                    foreach (CCrossingOder order in this.BuyCrossingOders)
                    {
                        totalvolume += order.Volume;
                    }
                    result = totalvolume.ToString();
                }
                return result;
            }
        }

        public string SellTotalAmount
        {
            get
            {
                string result = "";
                if (this.SellCrossingOders != null)
                {
                    decimal totalvolume = 0m;
                    foreach (CCrossingOder order in this.SellCrossingOders)
                    {
                        totalvolume += order.Volume;
                    }
                    result = totalvolume.ToString();
                }
                return result;
            }
        }

        /// <summary>
        /// Weights each price by its volume, dividing the sum of Volume*Px by the sum of Volume,
        /// and the {0:0} format rounds the result to a whole number. For 100 at 10 and 300 at 13
        /// that is 4900/400 = 12.25, shown as "12". A zero total volume, including an empty list,
        /// gives "0" instead of dividing by zero.
        /// </summary>
        public string BuyTotalAvgPx
        {
            get
            {
                string result = "";
                if (this.BuyCrossingOders != null)
                {
                    decimal totalvolume = 0m;
                    decimal totalpx = 0m;
                    decimal count = 0m;

                    decimal avgpx = 0m;
                    decimal totalvotpx = 0m;

                    foreach (CCrossingOder order in this.BuyCrossingOders)
                    {
                        totalvotpx += order.Volume * order.Px;
                        totalvolume += order.Volume;

                    }
                    avgpx = (totalvolume != 0m) ? totalvotpx / totalvolume : 0m;
                    result = string.Format("{0:0}", avgpx);
                }
                return result;
            }
        }

        /// <summary>
        /// Same weighted average as BuyTotalAvgPx, computed over the sell list.
        /// </summary>
        public string SellTotalAvgPx
        {
            get
            {
                string result = "";
                if (this.SellCrossingOders != null)
                {
                    decimal totalvolume = 0m;
                    decimal totalpx = 0m;
                    decimal count = 0m;

                    decimal avgpx = 0m;
                    decimal totalvotpx = 0m;

                    foreach (CCrossingOder order in this.SellCrossingOders)
                    {
                        totalvotpx += order.Volume * order.Px;
                        totalvolume += order.Volume;

                    }
                    avgpx = (totalvolume != 0m) ? totalvotpx / totalvolume : 0m;
                    result = string.Format("{0:0}", avgpx);
                }
                return result;
            }
        }
    }

    public class CCrossingOder : IComparable
    {
        //买/卖
        public char Side { get; set; }
        //合计成交量
        public decimal Volume { get; set; }
        //合计委托量
        public decimal Order { get; set; }
        //交易员组成的订单id
        private List<string> orderIds = new List<string>();
        /// <summary>
        /// Starts as an empty list, so reads return a non-null list unless a caller assigns null
        /// through the setter.
        /// </summary>
        public List<string> OrderIds
        {
            get { return orderIds; }
            set { orderIds = value; }
        }

        //价格
        public decimal Px { get; set; }

        public string Symbol { get; set; }
        public string Action { get; set; }

        public bool MaxShown { get; set; }
        #region IComparable Members

        /// <summary>
        /// Compares by Px only, which gives ascending price order; if obj is null or not a
        /// CCrossingOder the result is 0, so the two count as equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            int result = 0;
            CCrossingOder senderOrder = obj as CCrossingOder;
            if (senderOrder != null)
            {
                result = this.Px.CompareTo(senderOrder.Px);
            }
            return result;
        }
        #endregion

        public override string ToString()
        {
            return string.Format("volumn:{0},order:{1},px:{2}", this.Volume, this.Order, this.Px);
        }
    }

    //Px从大到小排序
    public class BigToSmallSort : IComparer<CCrossingOder>
    {
        #region IComparer<CCrossingOder> 成员

        /// <summary>
        /// Swapping the operands reverses the order: for x.Px 5 and y.Px 9, 9 compared with 5 is
        /// positive, so x sorts after y. If either argument is null, the pair counts as equal.
        /// </summary>
        public int Compare(CCrossingOder x, CCrossingOder y)
        {
            int result = 0;
            if (x != null && y != null)
            {
                result = y.Px.CompareTo(x.Px);
            }
            return result;
        }
        #endregion
    }

    //Px从小到大排序
    public class SmallToBigSort : IComparer<CCrossingOder>
    {
        #region IComparer<CCrossingOder> 成员

        /// <summary>
        /// Ascending counterpart of BigToSmallSort, with the same handling of null arguments.
        /// </summary>
        public int Compare(CCrossingOder x, CCrossingOder y)
        {
            int result = 0;
            if (x != null && y != null)
            {
                result = x.Px.CompareTo(y.Px);
            }
            return result;
        }
        #endregion
    }
}
