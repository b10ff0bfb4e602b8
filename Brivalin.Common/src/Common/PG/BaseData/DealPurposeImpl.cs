/*
 * Loads and caches deal purpose rows for the local location. Load filters on the table name and
 * location parameter, queries the data-access service and replaces the cached list only when the
 * result header passes the check; GetDealpurposes then returns that list.
 */
using Galvefen.Foundation.Condition;
using Galvefen.Model.DataManager.StaticData;
using Brivalin.Common.PR.Pins;
using System.Collections.Generic;
using Brivalin.Quariro.Utils.Handlers;
using Galvefen.DAL.Interface.DataManager.StaticData;
using Brivalin.Common.Core;
using Brivalin.Quariro.Utils.Constants;

namespace Brivalin.Common.PG.BaseData
{
    /// <summary>
    /// 成交目的
    /// </summary>
    public class DealPurposeImpl :IBaseData,IDealPurpose
    {

        /// <summary>
        /// IDealpurposeDALServer
        /// </summary>
        public IDealpurposeDALServer IDealpurposeDALServer { get; set; }

        /// <summary>
        /// Starts as an empty list, so reads before Load get an empty list. A successful Load with
        /// a null body makes GetDealpurposes fall back to a new empty list.
        /// </summary>
        private List<Dealpurpose> datas = new List<Dealpurpose>();
        public void Load()
        {
            var condition = new Condition() { TableName = "Dealpurpose" };
            condition.AndCondition("Location", LocalParams.LOCATION_PARAM);
            var result = IDealpurposeDALServer.Select(condition);
            if (WebServicesHelper.CheckResult(result.Header, false))
            {
                datas = result.Body;
            }
        }

        public void UnLoad()
        {
        }

        /// <summary>
        /// 获取成交目的列表
        /// </summary>
        /// <returns></returns>
        public List<Dealpurpose> GetDealpurposes()
        {
            return datas ?? new List<Dealpurpose>();
        }
    }
}
