/*
 * Contract with a single call that returns a list of Currency records.
 */
using System.Collections.Generic;
using Galvefen.Model;

namespace Brivalin.Common.PG.BaseData
{
    public interface ICurrency
    {
        List<Currency> GetAllCurrency();
    }
}
