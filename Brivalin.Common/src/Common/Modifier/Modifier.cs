namespace Brivalin.Common.Modifier
{
    /// <summary>
    /// The spreads a price modifier adds to the bid and ask of a quote.
    /// </summary>
    public class Modifier
    {
        public decimal BidModifier { get; set; }

        public decimal AskModifier { get; set; }
    }
}
