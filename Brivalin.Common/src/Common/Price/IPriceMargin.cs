/*
 * Contract with a LoadMargin call and a PtsFormula lookup by PriceParas.
 */
using Brivalin.Common.Core;

namespace Brivalin.Common.Price
{
    public interface IPriceMargin
    {
        void LoadMargin();

        PtsFormula GetPtsFormula(PriceParas paras);
    }
}
