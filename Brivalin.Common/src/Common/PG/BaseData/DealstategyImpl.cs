/*
 * Loads and caches the deal strategy rows visible to the current user's group. Load filters by
 * group short name, location, current non-historical audit rows and an audit action other than
 * DELETE, and keeps the body only when the header passes the check. GetDealstrategy returns the
 * cached list, or an empty one before a successful load.
 */
using Galvefen.Foundation.Condition;
using Galvefen.Model.DataManager.StaticData;
using Galvefen.DAL.Interface.DataManager.StaticData;
using Brivalin.Common.PR.Pins;
using System.Collections.Generic;
using Brivalin.Quariro.Utils.Handlers;
using Brivalin.Common.Core;

namespace Brivalin.Common.PG.BaseData
{
    /// <summary>
    /// 成交策略
    /// </summary>
    public class DealstategyImpl : IBaseData,IDealstategy
    {

        /// <summary>
        /// IDealstrategyDALServer
        /// </summary>
        public IDealstrategyDALServer IDealstrategyDALServer { get; set; }

        private List<Dealstrategy> list = null;
        public void Load()
        {
            var condition = new Condition() { TableName = "Dealstrategy" };
            // LocalEnv.UserInfo must already be set when Load runs, because the group name is read
            // from it here.
            condition.AndCondition("AtsgroupShortname", LocalEnv.UserInfo.GroupName);
            condition.AndCondition("Location", Quariro.Utils.Constants.LocalParams.LOCATION_PARAM);
            condition.AndCondition("AuditCurrent", "Y");
            condition.AndCondition("AuditIshistory", "N");
            condition.AndCondition("AuditAction", "DELETE", ConditionOperator.NotEquals);
            var result = IDealstrategyDALServer.Select(condition);
            if (WebServicesHelper.CheckResult(result.Header, true))
            {
                list = result.Body;
            }
        }

        public void UnLoad()
        {
        }

        public List<Dealstrategy> GetDealstrategy()
        {
            return list ?? new List<Dealstrategy>();
        }

    }
}
