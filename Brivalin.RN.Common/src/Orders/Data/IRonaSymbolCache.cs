/*
 * Symbol cache contract: Load is declared apart from the GetSymbolRt lookups, which return all
 * RonaSymbol rows or one matched by symbol.
 */
using Galvefen.Model.RN;
using System.Collections.Generic;

namespace Brivalin.RN.Common.Orders.Data
{
    public interface IRonaSymbolCache
    {
        void Load();

        List<RonaSymbol> GetSymbolRt();

        RonaSymbol GetSymbolRt(string symbol);


    }
}
