using System.Collections.Generic;
using System.Linq;
using Brivalin.Common.Core;
using Galvefen.DAL.Interface.YG;
using Galvefen.Foundation.Condition;

namespace Brivalin.Common.YG.BaseData
{
    /// <summary>
    /// The instrument of each offer group (PricingHandler asks it for the modifiers of an offer group's prices), from the
    /// instrument / offer-group rows; an unknown offer group has none (null).
    /// </summary>
    public class YGInstruOfrGrpgImpl : IYgInstruOfrGrpg, IBaseData
    {
        private Dictionary<string, string> dic = new Dictionary<string, string>();

        public IYgInstruOfrGrpgDALServer IYgInstruOfrGrpgDALServer { get; set; }

        public string GetInstrument(string instrumentid)
        {
            string instrument;
            return instrumentid != null && dic.TryGetValue(instrumentid, out instrument) ? instrument : null;
        }

        public void Load()
        {
            var result = IYgInstruOfrGrpgDALServer.Select(new Condition() { TableName = "YgInstruOfrGrpg" });
            if (WebServicesHelper.CheckResult(result.Header, false) && result.Body != null)
            {
                dic = result.Body.ToDictionary(r => r.OfrGrpgId, r => r.Instrument);
            }
        }

        public void UnLoad()
        {
            dic = new Dictionary<string, string>();
        }
    }
}
