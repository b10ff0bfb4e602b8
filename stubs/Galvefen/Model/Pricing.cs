// Stand-in for Galvefen.Model.Pricing: price rows (internal offer rates, external prices, statistics) and request parameters.
// Column names are the server's, kept as they are.
using System;
using System.Collections.Generic;
using System.Linq;
using Galvefen.Foundation.Utils.Copyable;

namespace Galvefen.Model.Pricing
{
    public class OfrRate : Copyable
    {
        public OfrRate()
        {
            NOMDEntries = new List<MDEntrie>();
            NoScenarios = new List<Scenario>();
        }

        public string Inr_Data_Idf { get; set; }
        public string Ccypair_Engshtnm { get; set; }
        public string OfrId { get; set; }
        public string Ofr_Grpg_Id { get; set; }
        public string Trm_Cd { get; set; }
        public string Exrt_Txn_Tpcd { get; set; }
        public string Exrt_Form_Cd { get; set; }
        public string Ofr_Mode_Cd { get; set; }
        public string Empe_Id_Land_Nm { get; set; }
        public string Dtsr_Nm { get; set; }
        public string Prc_Snd_Dt { get; set; }
        public string Prc_Snd_Tm { get; set; }
        public string Stm_DT { get; set; }
        public string Stm_Tm { get; set; }
        public string Mnt_DT { get; set; }
        public string Mnul_Ofr_St_Tm { get; set; }
        public string Mnul_Ofr_Vld_Tm { get; set; }
        public string Mnul_Ofr_Vld_Tm2 { get; set; }
        public bool Mnul_Ofr_Vld_Tm_Re { get; set; }
        public decimal? LVL_TEMP_PNTDIF_NUM { get; set; }
        public decimal? VRTL_TEMP_PNTDIF_NUM { get; set; }
        public string PNTDIF_LYR_IND { get; set; }
        public string PNTDIF_TPCD { get; set; }
        public string Rsk_Prem_Pntdif_Tpcd { get; set; }
        public decimal? Dpnbt { get; set; }
        public decimal? Pntdif_Cnv_Ceft { get; set; }
        public decimal? Fwdswaptospotadj_Pctg { get; set; }
        public string PRC_CRBTMOD_CD { get; set; }
        public string MNUL_FREEZE_FLAG { get; set; }
        public string Strusind { get; set; }
        public string Modify_Cause { get; set; }
        public decimal? Manual_Mid_Rate { get; set; }
        public List<MDEntrie> NOMDEntries { get; set; }
        public List<Scenario> NoScenarios { get; set; }
        public DateTime? LocalDateTime { get; set; }
        public bool IsTimeCache { get; set; }
        public TimeSpan UsedValid { get; set; }

        public override object Copy()
        {
            OfrRate copy = (OfrRate)MemberwiseClone();
            copy.NOMDEntries = NOMDEntries == null ? null : NOMDEntries.Select(e => (MDEntrie)e.Copy()).ToList();
            copy.NoScenarios = NoScenarios == null ? null : NoScenarios.Select(e => (Scenario)e.Copy()).ToList();
            return copy;
        }
    }

    public class MDEntrie : Copyable
    {
        public string BySlDrc_Cd { get; set; }
        public decimal? Ofr_Prc { get; set; }
        public decimal? Bss_Prc { get; set; }
        public string Ref_Ofr_Ind { get; set; }
        public string REF_OFR_IND_MARKET { get; set; }
        public decimal? FWD_POINT { get; set; }
        public decimal? RGLR_BUY_PRC_PNTDIF { get; set; }
        public decimal? FLCT_BUY_PRC_PNTDIF { get; set; }
        public decimal? HFLCT_BUY_PRC_PNTDIF { get; set; }
    }

    public class Scenario : Copyable
    {
        public string SCN_TPCD { get; set; }
        public string SCN_ID { get; set; }
        public string AUTO_CHG_SCN_IND { get; set; }
    }

    public class ExtOfrPrice : Copyable
    {
        public string Inr_Data_Idf { get; set; }
        public string Ccypair_Engshtnm { get; set; }
        public string OfrId { get; set; }
        public string Ofr_Grpg_Id { get; set; }
        public string Ofr_Grpg_Name { get; set; }
        public string Dtsr_Nm { get; set; }
        public string Exrt_Txn_Tpcd { get; set; }
        public string Trm_Cd { get; set; }
        public string Ddln_Nm { get; set; }
        public string Exdat { get; set; }
        public string Ofr_Dt { get; set; }
        public string Ofr_Tm { get; set; }
        public string Prc_Snd_Dt { get; set; }
        public string Prc_Snd_Tm { get; set; }
        public string Ref_Ofr_Ind { get; set; }
        public decimal? Dpnbt { get; set; }
        public decimal? Fwdswaptospotadj_Pctg { get; set; }
        public decimal? Spot_Buy_Prc { get; set; }
        public decimal? Spot_Sell_Prc { get; set; }
        public decimal? Buy_Swppt_Num { get; set; }
        public decimal? Sell_Swppt_Num { get; set; }
        public decimal? OPNQTN_BUY_PRC { get; set; }
        public decimal? OPNQTN_SELL_PRC { get; set; }
        public decimal? CLSQT_BUY_PRC { get; set; }
        public decimal? CLSQT_SELL_PRC { get; set; }
        public decimal? HGST_BUY_PRC { get; set; }
        public decimal? HGST_SELL_PRC { get; set; }
        public decimal? LWST_BUY_PRC { get; set; }
        public decimal? LWST_SELL_PRC { get; set; }
        public decimal? Buy_Spreed { get; set; }
        public decimal? Sell_Spreed { get; set; }
        public string ISNDFCURRENCY { get; set; }
        public string PARENTCURRENCY { get; set; }
        public string NDFQUOTETYPE { get; set; }

        public ExtOfrPrice Clone()
        {
            return (ExtOfrPrice)Copy();
        }
    }

    public class NewPrice
    {
        public string SymbolId { get; set; }
        public decimal Bid { get; set; }
        public decimal Ask { get; set; }
        public bool BidIsVaild { get; set; }
        public bool AskIsVaild { get; set; }
        public decimal? BidSpread { get; set; }
        public decimal? AskSpread { get; set; }
    }

    public class RateStatistic
    {
        public RateStatistic()
        {
            NOMDENTRIES = new List<RateMDEntrie>();
        }

        public List<RateMDEntrie> NOMDENTRIES { get; set; }

        public class RateMDEntrie
        {
            public string TEXT { get; set; }
            public string BYSLDRC_CD { get; set; }
            public decimal? OFR_PRC { get; set; }
        }
    }

    public class RParas
    {
        public RParas()
        {
            NOMDENTRIES = new List<Ric>();
        }

        public string OFR_GRPG_ID { get; set; }
        public List<Ric> NOMDENTRIES { get; set; }
    }

    public class Ric
    {
        public string INR_DATA_IDF { get; set; }
    }

    public class ExDatePriceParas
    {
        public string CCYPAIR_ENGSHTNM { get; set; }
        public string EXDAT { get; set; }
        public string OFR_GRPG_ID { get; set; }
        public string EXRT_TXN_TPCD { get; set; }
    }
}
