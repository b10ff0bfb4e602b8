using System.Collections.Generic;
using Galvefen.Model.RN;

// A customer's account at one destination, split per venue with the symbols that venue supports.
namespace Brivalin.RN.Common.Orders.Model
{
    public class AccountTransfer : RonaTargetdestAccout
    {
        public string Venue { get; set; }
        public List<string> Symbols { get; set; }
    }
}
