/*
 * Loads two lists for the current location, the Atsgroup rows and the group-to-symbol-group links,
 * and exposes them through public fields and getters. Both lists stay null until Load sets them. A
 * failed header check leaves a list as it was. An exception is logged rather than thrown and skips
 * whatever remains of Load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivalin.Common.Core;
using CEDA;

using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils;
using Brivalin.Common.Utils;
using Galvefen.Foundation.Condition;
using Galvefen.Model.YG;
using Galvefen.DAL.Interface.YG;
using Galvefen.DAL.Interface.StaticData;

namespace Brivalin.Common.YG.BaseData
{
    public class YGSymbolGroupImp : IYGSymbolGroup,IBaseData
    {
        public List<Galvefen.Model.GALVEFENGroup> GALVEFENGroupList = null;
        public List<YgAtsgroupSymbolgroup> YgAtsgroupSymbolgroupList = null;

        public IYgAtsgroupSymbolgroupDALServer IYgAtsgroupSymbolgroupDALServer { get; set; }
        public IATSGroupDALServer IATSGroupDALServer { get; set; }

        #region IBaseData 成员

        public void Load()
        {
            try
            {
                Condition condition1 = new Condition() { TableName = "Atsgroup" };
                condition1.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal);
                var galvefenResult = IATSGroupDALServer.Select(condition1);
                if(WebServicesHelper.CheckResult(galvefenResult.Header, false))
                {
                    // A successful call with no body gives an empty list, so from here on the
                    // getter returns a list, not null.
                    GALVEFENGroupList = galvefenResult.Body ?? new List<Galvefen.Model.GALVEFENGroup>();
                }

                Condition condition = new Condition() { TableName = "YgAtsgroupSymbolgroup" };
                condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal);
                // Runs even when the first header check failed; only an exception skips it.
                var result = IYgAtsgroupSymbolgroupDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header, false))
                {
                    YgAtsgroupSymbolgroupList = result.Body ?? new List<YgAtsgroupSymbolgroup>();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 得到所有的ATSGroup
        /// </summary>
        /// <returns></returns>
        public List<Galvefen.Model.GALVEFENGroup> getAllGALVEFENGroup()
        {
            // Returns the stored list itself, not a copy, so callers share it and see UnLoad empty
            // it.
            return GALVEFENGroupList;
        }

        /// <summary>
        /// 得到所有的SymbolGroup
        /// </summary>
        /// <returns></returns>
        public List<YgAtsgroupSymbolgroup> getAllSymbolGroup()
        {
            return YgAtsgroupSymbolgroupList;
        }

        public void UnLoad()
        {
            // Clears the lists in place instead of dropping them. Lists already handed out become
            // empty, and the fields stay non-null.
            if (GALVEFENGroupList != null)
            {
                GALVEFENGroupList.Clear();
            }

            if (YgAtsgroupSymbolgroupList != null)
            {
                YgAtsgroupSymbolgroupList.Clear();
            }
        }

        #endregion
    }
}
