using Brivalin.Quariro.Utils.Public;
using Objects = Brivalin.Quariro.Utils.Public.Objects;
using Galvefen.Model.Order;
using Galvefen.Model.Quote;
using System;
using System.Collections.Generic;

namespace Brivalin.UI.CRateControl
{
    /// <summary>
    /// 报价实体
    /// </summary>
    public class CRateEntity
    {
        /// <summary>
        /// 交易品种ID
        /// </summary>
        public string SymbolId { get; set; }
        /// <summary>
        /// 低价
        /// </summary>
        public Decimal L { get; set; }
        /// <summary>
        /// 显示sybol
        /// </summary>
        public string DisplaySymbol
        {
            get
            {
                // The choice follows the global language setting each time it is read, so a
                // language switch shows up on the next repaint without reloading the entity.
                switch (EnvDef.CurrentLanguageType)
                {
                    case Objects.LanguageType.CN:
                        return SymbolCn;
                    case Objects.LanguageType.EN:
                        return SymbolEn;
                }
                // Any language other than Chinese or English falls back to the Chinese name.
                return SymbolCn;
            }
        }
        /// <summary>
        /// 交易状态
        /// </summary>
        public string TradeStatus { get; set; }
        /// <summary>
        /// 品种名称中文
        /// </summary>
        public string SymbolCn { get; set; }
        /// <summary>
        /// 品种名称英文
        /// </summary>
        public string SymbolEn { get; set; }
        /// <summary>
        /// 品种编码
        /// </summary>
        public string SymbolCode { get; set; }
        /// <summary>
        /// 高价
        /// </summary>
        public Decimal H { get; set; }
        /// <summary>
        /// 涨跌比例
        /// </summary>
        public Decimal Chgp { get; set; }
        /// <summary>
        /// Only values above zero get an explicit "+". Negative values already carry "-" from
        /// ToString, and zero gets no sign. Decimal keeps its scale, so 1.25 gives "+1.25%", -0.5
        /// gives "-0.5%" and 0.00 gives "0.00%". The separator follows the current culture.
        /// </summary>
        public string Chgp1 => (string)$"{(this.Chgp > Convert.ToDecimal(0.00) ? "+" + this.Chgp.ToString() + "%" : this.Chgp.ToString() + "%")}";
        /// <summary>
        /// 涨跌值
        /// </summary>
        public Decimal Chg { get; set; }
        /// <summary>
        ///  出价方向（内盘）
        /// </summary>
        public string BIndicator { get; set; }
        /// <summary>
        ///  询价方向（内盘）
        /// </summary>
        public string AIndicator { get; set; }
        /// <summary>
        /// 买价（内盘买方）
        /// </summary>
        public Decimal Bid { get; set; }
        /// <summary>
        /// 卖价（内盘卖方）
        /// </summary>
        public Decimal Ask { get; set; }
        /// <summary>
        /// 开盘价
        /// </summary>
        public Decimal Open { get; set; }
        /// <summary>
        /// 上个结算价
        /// </summary>
        public Decimal LastClose { get; set; }
        /// <summary>
        /// 最小浮动值 eg:0.0001
        /// </summary>
        public int Dps { get; set; }
        /// <summary>
        /// 整数位
        /// </summary>
        public int BigNums { get; set; }
        /// <summary>
        /// 小数位
        /// </summary>
        public int BigNumOffSet { get; set; }
        /// <summary>
        /// 买价成交量
        /// </summary>
        public Decimal BidAmount { get; set; }
        /// <summary>
        /// 卖价成交量
        /// </summary>
        public Decimal AskAmount { get; set; }
        /// <summary>
        /// 最新价
        /// </summary>
        public Decimal Lastest { get; set; }
        /// <summary>
        /// 成交量
        /// </summary>
        public Decimal Volume { get; set; }
        /// <summary>
        /// 开盘成交量
        /// </summary>
        public Decimal OpenVolume { get; set; }
        /// <summary>
        ///  状态（开/收盘）
        /// </summary>
        public Decimal Psr { get; set; }
        /// <summary>
        /// BID是否有效 
        /// </summary>
        public bool BidIsVaild { get; set; }
        /// <summary>
        /// ASK是否有效 
        /// </summary>
        public bool AskIsVaild { get; set; }
        /// <summary>
        /// 时间戳
        /// </summary>
        public string Time { get; set; }

        /// <summary>
        /// 是否显示默认数量焦点
        /// </summary>
        public bool IsShowDefaultVolume { get; set; }

        public CrossingOders CrossingOders { get; set; }

        /// <summary>
        /// 限价单
        /// </summary>
        public List<CLimitOder> LimitOders { get; set; }
        /// <summary>
        /// 成交列表
        /// </summary>
        public List<CPostion> Postions { get; set; }

        public YmSymbolRt YmSymbolRt { get; set; }
        /// <summary>
        /// L指示器
        /// </summary>
        public string LIndicator { get; set; }

        /// <summary>
        /// 历史报价
        /// </summary>
        public List<decimal> Lastests { get; set; }
    }

    /// <summary>
    /// 限价单
    /// </summary>
    public class CLimitOder
    {
        /// <summary>
        /// 编号（BLS快照）
        /// </summary>
        public string OrderID { get; set; }
        /// <summary>
        /// 操作方向（编号）
        /// </summary>
        public char Side1 { get; set; }
        /// <summary>
        /// 操作方向
        /// </summary>
        public string Side { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public string Amount { get; set; }
        /// <summary>
        /// 限价
        /// </summary>
        public string LimitPx { get; set; }
        /// <summary>
        /// 交易产品
        /// </summary>
        public string Symbol { get; set; }
        /// <summary>
        /// 执行动作
        /// </summary>
        public string Action { get; set; }
    }

    /// <summary>
    /// 持仓
    /// </summary>
    public class CPostion
    {
        /// <summary>
        /// 操作方向（编号）
        /// </summary>
        public char Side1 { get; set; }
        /// <summary>
        /// 操作方向
        /// </summary>
        public string Side { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public string Amount { get; set; }
        /// <summary>
        /// 平均成交价（eg:1.36864）
        /// </summary>
        public string AvgPx { get; set; }

        /// <summary>
        /// 平均成交价的数字值，用于程序计算
        /// </summary>
        public decimal AvgPx2 { get; set; }

        public string Folder { get; set; }
        /// <summary>
        /// 盈亏（账户货币）
        /// </summary>
        public string PL
        {
            // Profit or loss is valued against the price the position would close at. A sell
            // closes at the ask and a buy at the bid, so each side checks only its own validity
            // flag. NewPrice must be set before this is read.
            get
            {
                // Stays empty when the matching price is flagged invalid, or when Side1 is neither
                // SELL nor BUY.
                string _str = "";
                Decimal d;
                // Calculations use the numeric AvgPx2, not the display string AvgPx. The two must
                // be kept in step by whoever fills this object.
                var _avg = this.AvgPx2;
                // If Amount cannot be parsed, d stays 0, so a valid price still shows "0.00"
                // rather than failing.
                Decimal.TryParse(this.Amount, out d);
                if (this.Side1 == Galvefen.Model.MO.MessageDictionary.FieldsEnum.Side.SELL)
                {
                    // For a sell, profit = (average price - ask) × amount × contract size. For
                    // example, with an average of 1.36864, an ask of 1.36800, an amount of 2 and a
                    // contract size of 100000, the profit is 0.00064 × 2 × 100000 = 128, shown as
                    // "128.00".
                    _str = this.NewPrice.AskIsVaild ? string.Format("{0:N}", (_avg - (this.NewPrice.Ask)) * d * YmSymbolRt.ContractSize) : "";
                }
                if (this.Side1 == Galvefen.Model.MO.MessageDictionary.FieldsEnum.Side.BUY)
                {
                    // For a buy, profit = (bid - average price) × amount × contract size. A bid
                    // below the average gives a negative value. The {0:N} format adds group
                    // separators and two decimals for the current culture.
                    _str = this.NewPrice.BidIsVaild ? string.Format("{0:N}", (this.NewPrice.Bid - _avg) * d * YmSymbolRt.ContractSize) : "";
                }
                return _str;
            }
        }
        /// <summary>
        /// 交易产品
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// 执行动作（编号，eg:成交）
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// 最新行情价格
        /// </summary>
        public NewPrice NewPrice { get; set; }

        public YmSymbolRt YmSymbolRt { get; set; }
    }

    /// <summary>
    /// Marked serializable so that a price snapshot can be copied or persisted as a whole. All
    /// members are simple values, which a binary formatter can handle.
    /// </summary>
    [Serializable]
    public class NewPrice
    {
        /// <summary>
        /// 交易产品
        /// </summary>
        public string SymbolId { get; set; }
        /// <summary> 
        /// 市场报价
        /// </summary>
        public string Market { get; set; }

        /// <summary>
        /// 买价（内盘买方）
        /// </summary>
        public Decimal Bid { get; set; }

        /// <summary>
        /// 卖价（内盘卖方）
        /// </summary>
        public Decimal Ask { get; set; }

        /// <summary>
        /// BID是否有效 
        /// </summary>
        public bool BidIsVaild { get; set; }

        /// <summary>
        /// ASK是否有效 
        /// </summary>
        public bool AskIsVaild { get; set; }


        /// <summary>
        /// 价格浮动值
        /// </summary>
        public Decimal BidSpread { get; set; }

        /// <summary>
        /// 价格浮动值
        /// </summary>
        public Decimal AskSpread { get; set; }


        /// <summary>
        /// 昨日收盘价
        /// </summary>
        public Decimal SettlementPrice { get; set; }
    }
}
