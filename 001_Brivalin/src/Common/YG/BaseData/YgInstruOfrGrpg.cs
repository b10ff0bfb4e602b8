namespace Brivalin.Common.YG.BaseData
{
    /// <summary>
    /// The modifier instrument of an offer group: the offer group id itself, as ExtPricingHandler passes it.
    /// </summary>
    public class YgInstruOfrGrpg : IYgInstruOfrGrpg
    {
        public string GetInstrument(string instrumentid)
        {
            return instrumentid;
        }
    }
}
