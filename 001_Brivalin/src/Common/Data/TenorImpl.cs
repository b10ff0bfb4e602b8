using System.Collections.Generic;
using System.Linq;
using Brivalin.Common.Core;
using Brivalin.Quariro.Utils.Constants;
using Galvefen.DAL.Interface.YG;
using Galvefen.Foundation.Condition;
using Galvefen.Model.DataManager.StaticData;
using Galvefen.Model.YG;

namespace Brivalin.Common.Data
{
    /// <summary>
    /// Tenor cache over the terms of the location: the name is the term's short name, the code its term code and the
    /// sequence its maturity order. The server serves no tenor-definition or maturity-class tables, so those lookups
    /// find nothing.
    /// </summary>
    public class TenorImpl : ITenor, IBaseData
    {
        private List<YgTerm> terms = new List<YgTerm>();

        public IYgTermDALServer IYgTermDALServer { get; set; }

        public void LoadTenor()
        {
            Condition condition = new Condition() { TableName = "YgTerm" };
            condition.AndCondition("Location", LocalParams.LOCATION_PARAM, ConditionOperator.Equal);
            var result = IYgTermDALServer.Select(condition);
            if (WebServicesHelper.CheckResult(result.Header, false) && result.Body != null)
            {
                terms = result.Body.OrderBy(t => t.MaturityOrder).ToList();
            }
        }

        public string GetCodeByName(string tenorName)
        {
            YgTerm term = terms.FirstOrDefault(t => t.Shortname == tenorName);
            return term == null ? null : term.TrmCd;
        }

        public string GetNameByCode(string code)
        {
            YgTerm term = terms.FirstOrDefault(t => t.TrmCd == code);
            return term == null ? null : term.Shortname;
        }

        public decimal GetSeqByName(string tenorName)
        {
            YgTerm term = terms.FirstOrDefault(t => t.Shortname == tenorName);
            return term == null ? -1 : term.MaturityOrder;
        }

        public decimal GetSeqByCode(string code)
        {
            YgTerm term = terms.FirstOrDefault(t => t.TrmCd == code);
            return term == null ? -1 : term.MaturityOrder;
        }

        public DdlnDefTbl GetTenorByCode(string code)
        {
            return null;
        }

        public DdlnDefTbl GetTenorByName(string name)
        {
            return null;
        }

        public List<DdlnDefTbl> GetAllTenors()
        {
            return new List<DdlnDefTbl>();
        }

        public void LoadMaturity()
        {
        }

        public List<Maturityclasses> GetAllMaturity()
        {
            return new List<Maturityclasses>();
        }

        public void Clear()
        {
            terms = new List<YgTerm>();
        }

        public void Load()
        {
            LoadTenor();
        }

        public void UnLoad()
        {
            Clear();
        }
    }
}
