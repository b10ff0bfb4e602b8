using System.Collections.Generic;
using System.Linq;
using Brivalin.Common.YG.BaseData;
using Galvefen.Model.DataManager.StaticData;
using Galvefen.Model.YG;

namespace Brivalin.Common.Data
{
    /// <summary>
    /// Tenors over the terms of the location that the term cache (IYGTerm) holds after login: the name is the term's
    /// short name, the code its term code and the sequence its maturity order. Tenor definitions (DdlnDefTbl) and
    /// maturity classes are not held: their lookups give null or an empty list.
    /// </summary>
    public class TenorImpl : ITenor
    {
        public IYGTerm IYGTerm { get; set; }

        // The terms are loaded, and cleared at logout, by the term cache.
        public void LoadTenor()
        {
        }

        public string GetCodeByName(string tenorName)
        {
            return IYGTerm.GetTrmCdByShortname(tenorName);
        }

        public string GetNameByCode(string code)
        {
            YgTerm term = ByCode(code);
            return term == null ? null : term.Shortname;
        }

        public decimal GetSeqByName(string tenorName)
        {
            YgTerm term = IYGTerm.GetTermByShortname(tenorName);
            return term == null ? -1 : term.MaturityOrder;
        }

        public decimal GetSeqByCode(string code)
        {
            YgTerm term = ByCode(code);
            return term == null ? -1 : term.MaturityOrder;
        }

        private YgTerm ByCode(string code)
        {
            return IYGTerm.GetTerms().FirstOrDefault(t => t.TrmCd == code);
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
        }
    }
}
