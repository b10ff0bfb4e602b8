/*
 * OfrRate cache with Start and Stop. Get takes single keys for one rate, or arrays of types,
 * symbols and tenors for a list.
 */
using System.Collections.Generic;
using Galvefen.Model.Pricing;

namespace Brivalin.Common.Price
{
    public interface IPriceCache
    {
        void Start();

        OfrRate Set(OfrRate price);

        List<OfrRate> Get(string[] type, string instrument, string[] symbols, string[] tenors);

        OfrRate Get(string type, string instrument, string symbol, string tenor);

        void Stop();
    }
}
