// Stand-in for Galvefen.Model.YG: symbol, term, currency and permission rows.
// Besides the columns the code reads, each row has the columns its queries filter on.
namespace Galvefen.Model.YG
{
    public class YgCurrency
    {
        public string Shortname { get; set; }
        public string Location { get; set; }
    }

    public class YgTerm
    {
        public string Shortname { get; set; }
        public string TrmCd { get; set; }
        public decimal MaturityOrder { get; set; }
        public string Location { get; set; }
    }

    public class YgSymbolRt
    {
        public decimal SymbolId { get; set; }
        public string Symbol { get; set; }
        public string SymbolGroupId { get; set; }
        public string OfrGrpgId { get; set; }
        public bool Permission { get; set; }
    }

    public class YgSymbolFxRt
    {
        public string SymbolId { get; set; }
    }

    public class YgAtsuserSymbolgroup
    {
        public string AtsuserShortname { get; set; }
        public string SymbolGroupId { get; set; }
    }

    public class YgAtsgroupSymbolgroup
    {
        public string Location { get; set; }
    }

    public class HrAtsuserSymbol
    {
        public string AtsuserShortname { get; set; }
        public string Symbol { get; set; }
    }

    public class YgInstruOfrGrpg
    {
        public string Instrument { get; set; }
        public string OfrGrpgId { get; set; }
    }

    public class YgAccount
    {
    }

    public class YgPair
    {
    }
}
