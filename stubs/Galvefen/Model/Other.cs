// Stand-in for the smaller Galvefen.Model namespaces: users and groups, server status, calendar, blender
// config and price modifiers, choice lists, margin, order status, positions and the YuKon rate tables.
namespace Galvefen.Model
{
    public class GALVEFENGroup
    {
        public string Shortname { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
    }

    public class GALVEFENUser
    {
        public string Shortname { get; set; }
        public string Name { get; set; }
        public string AtsgroupShortname { get; set; }
    }

    public class Currency
    {
    }
}

namespace Galvefen.Model.Acs
{
    public class ServerStatus
    {
    }
}

namespace Galvefen.Model.Admin
{
    public class BatchCalendarReq
    {
    }

    public class BatchCalendarResult
    {
    }
}

namespace Galvefen.Model.Blender
{
    public class OtptDataCfgTbl
    {
        public string ExrtTxnTpcd { get; set; }
        public string OfrGrpgId { get; set; }
        public string CcypairEngshtnm { get; set; }
        public string TrmCd { get; set; }
        public string InrDataIdf { get; set; }
    }

    // A price modifier: the spreads added to the bid and ask of a user's prices for an offer group, pair and price
    // component (ModifierType: SPOT, FWD_PTS...).
    public class PriceModifier
    {
        public string UserName { get; set; }
        public string Instrument { get; set; }
        public string CcyPair { get; set; }
        public string ModifierType { get; set; }
        public decimal BidModifier { get; set; }
        public decimal AskModifier { get; set; }
    }
}

namespace Galvefen.Model.Common
{
    public class Adbchoicesvalues
    {
        public string Typecode { get; set; }
        public string Internalvalue { get; set; }
        public string Itemdisplayname { get; set; }
    }
}

namespace Galvefen.Model.MarginSvr
{
    public class YgCaBalanceInfo
    {
    }

    public class YgLimitInfo
    {
    }
}

namespace Galvefen.Model.Order
{
    public class YmSystemStatus
    {
    }
}

namespace Galvefen.Model.PO
{
    public class YmPosition
    {
        public string SymbolId { get; set; }
        public string Market { get; set; }
        public string FolderShortname { get; set; }
        public int LongPosition { get; set; }
        public decimal LongHoldPrice { get; set; }
        public int ShortPosition { get; set; }
        public decimal ShortHoldPrice { get; set; }
    }
}

namespace Galvefen.Model.Quote
{
    public class YmSymbolRt
    {
        public decimal ContractSize { get; set; }
    }
}

namespace Galvefen.Model.YuKon
{
    public class FxoDeltaParam
    {
    }

    public class Depositquotes
    {
    }

    public class Floatingrates
    {
    }
}
