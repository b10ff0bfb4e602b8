// The spreads a price modifier adds to the bid and ask of a quote.
namespace Brivalin.Common.Modifier
{
    public class Modifier
    {
        public decimal BidModifier { get; set; }

        public decimal AskModifier { get; set; }
    }
}
