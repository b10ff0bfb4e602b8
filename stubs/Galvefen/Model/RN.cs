// Stand-in for Galvefen.Model.RN: the order-routing table rows (Rona*) and the PResult of server calls.
// Besides the columns the code reads, each row has the columns its queries filter or sort on.
namespace Galvefen.Model.RN
{
    public class PResult
    {
        public bool IsSuccess { get; set; }
        public string Code { get; set; }
        public string Msg { get; set; }
        public string RequestId { get; set; }
    }

    public class RonaCustomer
    {
        public string Shortname { get; set; }
        public string Description { get; set; }
        public string ExternalName { get; set; }
        public string Info1 { get; set; }
        public string Info2 { get; set; }
    }

    public class RonaExecutionorder
    {
        public string DealNo { get; set; }
        public string VenueOrdId { get; set; }
        public decimal OrderSn { get; set; }
        public string ExecType { get; set; }
        public string OrdStatus { get; set; }
        public string CreateTime { get; set; }
        public string StrateOrdId { get; set; }
        public string ExecOrdId { get; set; }
        public string ExecId { get; set; }
        public string ExecQty { get; set; }
        public string ExecPrice { get; set; }
        public string Rejecter { get; set; }
        public string RejecterReason { get; set; }
    }

    public class RonaKeyvalue
    {
        public string KeyName { get; set; }
        public string Internalvalue { get; set; }
        public string Itemdisplayname { get; set; }
        public string Switchvalue { get; set; }
        public decimal DisplayOrder { get; set; }
    }

    public class RonaSymbol
    {
        public string ShortName { get; set; }
        public string DealingCcy { get; set; }
    }

    public class RonaTargetDestination
    {
        public string ShortName { get; set; }
    }

    public class RonaTargetdestAccout
    {
        public string TargetdestShortName { get; set; }
        public string Accout { get; set; }
        public string SupportVenue { get; set; }
        public string CustomerShortname { get; set; }
    }

    public class RonaTargetdestAlgo
    {
        public string TargetdestShortName { get; set; }
        public string Algorithms { get; set; }
    }

    public class RonaTargetdestSymbol
    {
        public string TargetdestShortName { get; set; }
        public string SymbolShortName { get; set; }
        public decimal ContractSize { get; set; }
        public decimal LotSize { get; set; }
        public decimal OrderVolLimit { get; set; }
    }

    public class RonaTargetdestTifs
    {
        public string TargetdestShortName { get; set; }
        public string Timeinforce { get; set; }
    }

    public class RonaTargetdestVenue
    {
        public string TargetdestShortName { get; set; }
        public string ShortName { get; set; }
    }

    public class RonaVenueorder
    {
        public string DealNo { get; set; }
        public string StrateOrdId { get; set; }
        public string VenueOrdId { get; set; }
        public string Folder { get; set; }
        public string OrderType { get; set; }
        public string Side { get; set; }
        public string OrdStatus { get; set; }
        public string DealSource { get; set; }
        public string Tif { get; set; }
        public string OrderTime { get; set; }
        public string TradeDate { get; set; }
        public string TrancactTime { get; set; }
        public string ValueDate { get; set; }
        public string OperateTime { get; set; }
        public string CreateTime { get; set; }
        public string Account { get; set; }
        public string ExecOrdId { get; set; }
        public string OrderOwner { get; set; }
        public string TargetDestination { get; set; }
        public string Dest { get; set; }
        public string Qty { get; set; }
        public string SubmitPrice { get; set; }
        public string Currency { get; set; }
        public string Securitydesc { get; set; }
        public string Symbol { get; set; }
        public string Ccy2Qty { get; set; }
        public string Tenor { get; set; }
        public string StopPx { get; set; }
        public string ExcecutionQty { get; set; }
        public string CancelledQty { get; set; }
        public string AvgPx { get; set; }
        public string EcnFee { get; set; }
        public string DirtyPrice { get; set; }
        public string DoubleDirtyPrice { get; set; }
        public string AckStatus { get; set; }
        public string Message { get; set; }
        public string MessageType { get; set; }
        public string Text { get; set; }
        public string Rejecter { get; set; }
        public string RejecterReason { get; set; }
        public string Qty2 { get; set; }
    }
}
