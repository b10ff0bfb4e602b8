using System.Collections.Generic;
using System.Linq;
using Brivalin.Common.Core;
using Galvefen.DAL.Interface.YG;
using Galvefen.Foundation.Condition;

namespace Brivalin.Common.YG.BaseData
{
    /// <summary>
    /// The offer group of each instrument, from the instrument / offer-group rows; an unknown instrument has none (null).
    /// </summary>
    public class YGInstruOfrGrpgImpl : IYgInstruOfrGrpg, IBaseData
    {
        private Dictionary<string, string> dic = new Dictionary<string, string>();

        public IYgInstruOfrGrpgDALServer IYgInstruOfrGrpgDALServer { get; set; }

        public string GetInstrument(string instrumentid)
        {
            string group;
            return instrumentid != null && dic.TryGetValue(instrumentid, out group) ? group : null;
        }

        public void Load()
        {
            var result = IYgInstruOfrGrpgDALServer.Select(new Condition() { TableName = "YgInstruOfrGrpg" });
            if (WebServicesHelper.CheckResult(result.Header, false) && result.Body != null)
            {
                dic = result.Body.ToDictionary(r => r.Instrument, r => r.OfrGrpgId);
            }
        }

        public void UnLoad()
        {
            dic = new Dictionary<string, string>();
        }
    }
}
