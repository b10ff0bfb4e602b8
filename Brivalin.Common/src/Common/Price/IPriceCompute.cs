/*
 * Contract that turns a Price and a PtsFormula into a resulting Price.
 */
using Brivalin.Common.Core;
using Galvefen.Model.YuKon;

namespace Brivalin.Common.Price
{
    public interface IPriceCompute
    {
        Price Compute(Price price, PtsFormula ptsFormula);
    }
}
