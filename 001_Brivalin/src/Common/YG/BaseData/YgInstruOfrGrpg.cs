// The modifier instrument of an offer group: the offer group id itself, as ExtPricingHandler passes it.
namespace Brivalin.Common.YG.BaseData
{
    public class YgInstruOfrGrpg : IYgInstruOfrGrpg
    {
        public string GetInstrument(string instrumentid)
        {
            return instrumentid;
        }
    }
}
