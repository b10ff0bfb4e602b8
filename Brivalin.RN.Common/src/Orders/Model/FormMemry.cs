namespace Brivalin.RN.Common.Orders.Model
{
    /// <summary>
    /// The last choices of an order ticket (OrderForm, OrderForm2), kept per user in IDataMemory as JSON.
    /// </summary>
    public class FormMemry
    {
        public string CmbDestination { get; set; }
        public string CmbAccount { get; set; }
        public string CmbFold { get; set; }
        public string CmbSymbol { get; set; }
        public string CmbAlgorithms { get; set; }
        public string CmbTimeInForce { get; set; }
        public string CmbSettledate { get; set; }
        public string TxtVolume { get; set; }
        public string Side { get; set; }
        public string Tenor { get; set; }
    }
}
