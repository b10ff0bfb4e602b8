// Tenor names (short names) and codes both ways, over the YG terms the IYGTerm cache loaded.
using System.Linq;
using Brivalin.Common.Data;
using Galvefen.Model.YG;

namespace Brivalin.Common.YG.BaseData
{
    public class YGTenorImpl : ITenor
    {
        public IYGTerm IYGTerm { get; set; }

        // The terms are loaded by the IYGTerm cache (a base-data plugin).
        public void LoadTenor()
        {
        }

        public string GetCodeByName(string tenorName)
        {
            return IYGTerm.GetTrmCdByShortname(tenorName);
        }

        public string GetNameByCode(string code)
        {
            YgTerm term = IYGTerm.GetTerms().FirstOrDefault(t => t.TrmCd == code);
            return term == null ? null : term.Shortname;
        }

        public decimal GetSeqByName(string tenorName)
        {
            YgTerm term = IYGTerm.GetTermByShortname(tenorName);
            return term == null ? 0 : term.MaturityOrder;
        }

        public decimal GetSeqByCode(string code)
        {
            return GetSeqByName(GetNameByCode(code));
        }
    }
}
