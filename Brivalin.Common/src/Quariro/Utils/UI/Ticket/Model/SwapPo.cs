/*
 * Holds the values of one swap deal as a plain data object that implements IDealPo. Each value
 * lives in a private field behind a get/set property that stores and returns it unchanged. Nothing
 * validates, converts or cross-checks input, so dates, flags and statuses are raw strings and
 * amounts are decimals. Nullable amounts, rates and ids start as null, plain decimals start at 0m
 * and strings start at null. No constructor logic or change events exist here, so whatever fills
 * the object decides how consistent its values are.
 */
namespace Brivalin.Quariro.Utils.UI.Ticket.Model
{
    /// <summary>
    /// SwapPo
    /// </summary>
    public class SwapPo : IDealPo
    {
        /// <summary>
        /// Capturedamount
        /// </summary>
        private string m_capturedamount;

        /// <summary>
        /// Capturedamount
        /// </summary>
        public string Capturedamount
        {
            // Returns the stored text as it is; a new instance gives null here until the setter
            // runs, not an empty string.
            get { return m_capturedamount; }
            set { m_capturedamount = value; }
        }

        /// <summary>
        /// PairLocal
        /// </summary>
        private string m_pairLocal;

        /// <summary>
        /// PairLocal
        /// </summary>
        public string PairLocal
        {
            get { return this.m_pairLocal; }
            // Keeps any string exactly as given, including null, with no trimming or format check,
            // so callers must normalise the text before assigning it.
            set { this.m_pairLocal = value; }
        }

        /// <summary>
        /// Spotmargin
        /// </summary>
        private decimal? m_spotmargin;

        /// <summary>
        /// Spotmargin
        /// </summary>
        public decimal? Spotmargin
        {
            // Null until assigned; arithmetic lifts the null, so Spotmargin * 2m gives null rather
            // than 0 while the value is unset.
            get { return this.m_spotmargin; }
            set { this.m_spotmargin = value; }
        }

        /// <summary>
        /// Acctdate
        /// </summary>
        private string m_acctdate;

        /// <summary>
        /// Acctdate
        /// </summary>
        public string Acctdate
        {
            // The date is held as raw text, so nothing here parses it or rejects a malformed
            // value, and sorting on it compares strings rather than dates.
            get { return this.m_acctdate; }
            set { this.m_acctdate = value; }
        }

        /// <summary>
        /// CompoundproductsIdFrom
        /// </summary>
        private int? m_compoundproductsIdFrom;

        /// <summary>
        /// CompoundproductsIdFrom
        /// </summary>
        public int? CompoundproductsIdFrom
        {
            // Null until set, so a missing id stays distinct from id 0; check HasValue first,
            // because reading Value while null throws InvalidOperationException.
            get { return this.m_compoundproductsIdFrom; }
            set { this.m_compoundproductsIdFrom = value; }
        }

        /// <summary>
        /// CorrespIdPayreceivetoour
        /// </summary>
        private decimal m_correspIdPayreceivetoour;

        /// <summary>
        /// CorrespIdPayreceivetoour
        /// </summary>
        public decimal CorrespIdPayreceivetoour
        {
            get { return this.m_correspIdPayreceivetoour; }
            // A non-nullable decimal, so a fresh instance reads 0m and an unset value cannot be
            // told apart from an explicit 0.
            set { this.m_correspIdPayreceivetoour = value; }
        }

        /// <summary>
        /// BrokersShortname
        /// </summary>
        private string m_brokersShortname;

        /// <summary>
        /// BrokersShortname
        /// </summary>
        public string BrokersShortname
        {
            // Returns the reference last assigned; strings are immutable, so a caller cannot
            // change the stored text through the returned value.
            get { return this.m_brokersShortname; }
            set { this.m_brokersShortname = value; }
        }

        /// <summary>
        /// Nearinterestratecur1
        /// </summary>
        private decimal m_nearinterestratecur1;

        /// <summary>
        /// Nearinterestratecur1
        /// </summary>
        public decimal Nearinterestratecur1
        {
            // Starts at 0m; the setter accepts any decimal, including negative values, with no
            // range check or rounding.
            get { return this.m_nearinterestratecur1; }
            set { this.m_nearinterestratecur1 = value; }
        }

        /// <summary>
        /// Nearinterestratecur2
        /// </summary>
        private decimal m_nearinterestratecur2;

        /// <summary>
        /// Nearinterestratecur2
        /// </summary>
        public decimal Nearinterestratecur2
        {
            get { return this.m_nearinterestratecur2; }
            // Independent of Nearinterestratecur1: setting one never updates the other, so the
            // caller keeps any pairing between the two.
            set { this.m_nearinterestratecur2 = value; }
        }

        /// <summary>
        /// KdbtablesIdLocalliquidation
        /// </summary>
        private int? m_kdbtablesIdLocalliquidation;

        /// <summary>
        /// KdbtablesIdLocalliquidation
        /// </summary>
        public int? KdbtablesIdLocalliquidation
        {
            // Nullable int where null stands for no value; assigning null after a number discards
            // that number.
            get { return this.m_kdbtablesIdLocalliquidation; }
            set { this.m_kdbtablesIdLocalliquidation = value; }
        }

        /// <summary>
        /// Fwdswaphedgemethod
        /// </summary>
        private string m_fwdswaphedgemethod;

        /// <summary>
        /// Fwdswaphedgemethod
        /// </summary>
        public string Fwdswaphedgemethod
        {
            // Free text with no list of allowed values here; whatever the caller stores is
            // returned word for word.
            get { return this.m_fwdswaphedgemethod; }
            set { this.m_fwdswaphedgemethod = value; }
        }

        /// <summary>
        /// Splitspot
        /// </summary>
        private string m_splitspot;

        /// <summary>
        /// Splitspot
        /// </summary>
        public string Splitspot
        {
            // Held as a string rather than a bool or enum, so any text is accepted, and == on
            // strings compares ordinally and is case-sensitive.
            get { return this.m_splitspot; }
            set { this.m_splitspot = value; }
        }

        /// <summary>
        /// Valuedate
        /// </summary>
        private string m_valuedate;

        /// <summary>
        /// Valuedate
        /// </summary>
        public string Valuedate
        {
            get { return this.m_valuedate; }
            // Stored without parsing, so text that is not a date at all is still accepted and
            // returned later.
            set { this.m_valuedate = value; }
        }

        /// <summary>
        /// CorrespIdNearpaytotheir
        /// </summary>
        private decimal m_correspIdNearpaytotheir;

        /// <summary>
        /// CorrespIdNearpaytotheir
        /// </summary>
        public decimal CorrespIdNearpaytotheir
        {
            // A decimal defaulting to 0m, unlike the int? ids elsewhere in the class, so the type
            // offers no null state for an unset value.
            get { return this.m_correspIdNearpaytotheir; }
            set { this.m_correspIdNearpaytotheir = value; }
        }

        /// <summary>
        /// Referencevaluecur1
        /// </summary>
        private decimal? m_referencevaluecur1;

        /// <summary>
        /// Referencevaluecur1
        /// </summary>
        public decimal? Referencevaluecur1
        {
            // Null until set; GetValueOrDefault() gives 0m for the unset case when a caller needs
            // a numeric fallback.
            get { return this.m_referencevaluecur1; }
            set { this.m_referencevaluecur1 = value; }
        }

        /// <summary>
        /// CorrespIdFarpaytotheir
        /// </summary>
        private decimal m_correspIdFarpaytotheir;

        /// <summary>
        /// CorrespIdFarpaytotheir
        /// </summary>
        public decimal CorrespIdFarpaytotheir
        {
            // Returns the decimal by value, so changing the caller's copy leaves the stored field
            // untouched.
            get { return this.m_correspIdFarpaytotheir; }
            set { this.m_correspIdFarpaytotheir = value; }
        }

        /// <summary>
        /// BrokerageCoc
        /// </summary>
        private decimal? m_brokerageCoc;

        /// <summary>
        /// BrokerageCoc
        /// </summary>
        public decimal? BrokerageCoc
        {
            // Nullable, so the setter can clear it back to null; a sum such as BrokerageCoc + 1m
            // stays null while unset.
            get { return this.m_brokerageCoc; }
            set { this.m_brokerageCoc = value; }
        }

        /// <summary>
        /// Codifier
        /// </summary>
        private string m_codifier;

        /// <summary>
        /// Codifier
        /// </summary>
        public string Codifier
        {
            // Plain text with no lookup against any code list; an unknown value is stored just
            // like a known one.
            get { return this.m_codifier; }
            set { this.m_codifier = value; }
        }

        /// <summary>
        /// Referencevaluecur2
        /// </summary>
        private decimal? m_referencevaluecur2;

        /// <summary>
        /// Referencevaluecur2
        /// </summary>
        public decimal? Referencevaluecur2
        {
            // Separate from Referencevaluecur1; the two are set and read on their own and are
            // never reconciled here.
            get { return this.m_referencevaluecur2; }
            set { this.m_referencevaluecur2 = value; }
        }

        /// <summary>
        /// Nearpts
        /// </summary>
        private decimal? m_nearpts;

        /// <summary>
        /// Nearpts
        /// </summary>
        public decimal? Nearpts
        {
            // Null until set; in C# a comparison such as Nearpts > 0m is false when Nearpts is
            // null, and so is Nearpts <= 0m.
            get { return this.m_nearpts; }
            set { this.m_nearpts = value; }
        }

        /// <summary>
        /// Liquidationsplitpoints
        /// </summary>
        private decimal? m_liquidationsplitpoints;

        /// <summary>
        /// Liquidationsplitpoints
        /// </summary>
        public decimal? Liquidationsplitpoints
        {
            // Stored without rounding, so 1.23456m comes back with all five decimal places.
            get { return this.m_liquidationsplitpoints; }
            set { this.m_liquidationsplitpoints = value; }
        }

        /// <summary>
        /// Localnearpts
        /// </summary>
        private decimal? m_localnearpts;

        /// <summary>
        /// Localnearpts
        /// </summary>
        public decimal? Localnearpts
        {
            // Independent of Nearpts; setting either one leaves the other as it was.
            get { return this.m_localnearpts; }
            set { this.m_localnearpts = value; }
        }

        /// <summary>
        /// Liquidationdate
        /// </summary>
        private string m_liquidationdate;

        /// <summary>
        /// Liquidationdate
        /// </summary>
        public string Liquidationdate
        {
            // Date held as text and returned exactly as stored; nothing converts it to a DateTime.
            get { return this.m_liquidationdate; }
            set { this.m_liquidationdate = value; }
        }

        /// <summary>
        /// Marginin
        /// </summary>
        private string m_marginin;

        /// <summary>
        /// Marginin
        /// </summary>
        public string Marginin
        {
            // Accepts any string, with no mapping to a flag or a number.
            get { return this.m_marginin; }
            set { this.m_marginin = value; }
        }

        /// <summary>
        /// FxswapdealsId
        /// </summary>
        private int? m_fxswapdealsId;

        /// <summary>
        /// FxswapdealsId
        /// </summary>
        public int? FxswapdealsId
        {
            // Nullable int id, null until assigned; reading Value while it is null throws.
            get { return this.m_fxswapdealsId; }
            set { this.m_fxswapdealsId = value; }
        }

        /// <summary>
        /// Valuedateislamic
        /// </summary>
        private string m_valuedateislamic;

        /// <summary>
        /// Valuedateislamic
        /// </summary>
        public string Valuedateislamic
        {
            // Separate from Valuedate; assigning one never fills in or clears the other.
            get { return this.m_valuedateislamic; }
            set { this.m_valuedateislamic = value; }
        }

        /// <summary>
        /// Anticipatedcarrycur2
        /// </summary>
        private decimal m_anticipatedcarrycur2;

        /// <summary>
        /// Anticipatedcarrycur2
        /// </summary>
        public decimal Anticipatedcarrycur2
        {
            // Starts at 0m; the setter neither rounds nor range-checks the value.
            get { return this.m_anticipatedcarrycur2; }
            set { this.m_anticipatedcarrycur2 = value; }
        }

        /// <summary>
        /// Anticipatedcarrycur1
        /// </summary>
        private decimal m_anticipatedcarrycur1;

        /// <summary>
        /// Anticipatedcarrycur1
        /// </summary>
        public decimal Anticipatedcarrycur1
        {
            // Stored apart from Anticipatedcarrycur2 and Refanticipatedcarrycur1; no total or
            // difference among them is computed here.
            get { return this.m_anticipatedcarrycur1; }
            set { this.m_anticipatedcarrycur1 = value; }
        }

        /// <summary>
        /// Maturitytype
        /// </summary>
        private string m_maturitytype;

        /// <summary>
        /// Maturitytype
        /// </summary>
        public string Maturitytype
        {
            // Free text; no relation to Maturitydate is enforced, so the two can disagree.
            get { return this.m_maturitytype; }
            set { this.m_maturitytype = value; }
        }

        /// <summary>
        /// CorrespIdReceivepaytoour
        /// </summary>
        private decimal m_correspIdReceivepaytoour;

        /// <summary>
        /// CorrespIdReceivepaytoour
        /// </summary>
        public decimal CorrespIdReceivepaytoour
        {
            // Defaults to 0m, so a consumer that needs to detect an unset value has to treat 0
            // specially.
            get { return this.m_correspIdReceivepaytoour; }
            set { this.m_correspIdReceivepaytoour = value; }
        }

        /// <summary>
        /// Refcostofcarrycur2
        /// </summary>
        private decimal m_refcostofcarrycur2;

        /// <summary>
        /// Refcostofcarrycur2
        /// </summary>
        public decimal Refcostofcarrycur2
        {
            // Independent of Costofcarrycur2; neither value is derived from the other.
            get { return this.m_refcostofcarrycur2; }
            set { this.m_refcostofcarrycur2 = value; }
        }

        /// <summary>
        /// Refcostofcarrycur1
        /// </summary>
        private decimal m_refcostofcarrycur1;

        /// <summary>
        /// Refcostofcarrycur1
        /// </summary>
        public decimal Refcostofcarrycur1
        {
            // Returns the last decimal assigned, or 0m if nothing was ever assigned.
            get { return this.m_refcostofcarrycur1; }
            set { this.m_refcostofcarrycur1 = value; }
        }

        /// <summary>
        /// Costofcarrycur2
        /// </summary>
        private decimal m_costofcarrycur2;

        /// <summary>
        /// Costofcarrycur2
        /// </summary>
        public decimal Costofcarrycur2
        {
            // Decimal arithmetic is base-ten, so 0.1m + 0.2m stored here reads back as exactly
            // 0.3m.
            get { return this.m_costofcarrycur2; }
            set { this.m_costofcarrycur2 = value; }
        }

        /// <summary>
        /// Costofcarrycur1
        /// </summary>
        private decimal m_costofcarrycur1;

        /// <summary>
        /// Costofcarrycur1
        /// </summary>
        public decimal Costofcarrycur1
        {
            // The setter raises no event, so a view bound to this value must be refreshed by
            // whoever changes it.
            get { return this.m_costofcarrycur1; }
            set { this.m_costofcarrycur1 = value; }
        }

        /// <summary>
        /// Splitrate
        /// </summary>
        private decimal? m_splitrate;

        /// <summary>
        /// Splitrate
        /// </summary>
        public decimal? Splitrate
        {
            // Null until set; Splitrate * 1000m gives null, not 0, while it is unset.
            get { return this.m_splitrate; }
            set { this.m_splitrate = value; }
        }

        /// <summary>
        /// Purpose
        /// </summary>
        private string m_purpose;

        /// <summary>
        /// Purpose
        /// </summary>
        public string Purpose
        {
            // Free text returned word for word, null if never assigned.
            get { return this.m_purpose; }
            set { this.m_purpose = value; }
        }

        /// <summary>
        /// Localpoints
        /// </summary>
        private decimal? m_localpoints;

        /// <summary>
        /// Localpoints
        /// </summary>
        public decimal? Localpoints
        {
            // Nullable and separate from Localnearpts and Localfarpts; none of the three is
            // computed from the others.
            get { return this.m_localpoints; }
            set { this.m_localpoints = value; }
        }

        /// <summary>
        /// Ccy1pl
        /// </summary>
        private decimal m_ccy1pl;

        /// <summary>
        /// Ccy1pl
        /// </summary>
        public decimal Ccy1pl
        {
            // Non-nullable and 0m on a new instance; negative values are accepted without any
            // check.
            get { return this.m_ccy1pl; }
            set { this.m_ccy1pl = value; }
        }
        /// <summary>
        /// Nearinterbankamount
        /// </summary>
        private decimal m_nearinterbankamount;

        /// <summary>
        /// Nearinterbankamount
        /// </summary>
        public decimal Nearinterbankamount
        {
            // Non-nullable here while Farinterbankamount is decimal?, so only the far value can
            // report null.
            get { return this.m_nearinterbankamount; }
            set { this.m_nearinterbankamount = value; }
        }

        /// <summary>
        /// Pair
        /// </summary>
        private string m_pair;

        /// <summary>
        /// Pair
        /// </summary>
        public string Pair
        {
            // Text stored as given; nothing splits it into parts or checks its length.
            get { return this.m_pair; }
            set { this.m_pair = value; }
        }

        /// <summary>
        /// Clientfarfwd
        /// </summary>
        private decimal? m_clientfarfwd;

        /// <summary>
        /// Clientfarfwd
        /// </summary>
        public decimal? Clientfarfwd
        {
            // Null until set, and independent of Clientnearfwd and Clientspot.
            get { return this.m_clientfarfwd; }
            set { this.m_clientfarfwd = value; }
        }

        /// <summary>
        /// Localliquidation
        /// </summary>
        private string m_localliquidation;

        /// <summary>
        /// Localliquidation
        /// </summary>
        public string Localliquidation
        {
            // A string, unlike the decimal? Localliquidationamount; the two are not kept in step.
            get { return this.m_localliquidation; }
            set { this.m_localliquidation = value; }
        }

        /// <summary>
        /// Brokerageamount
        /// </summary>
        private decimal? m_brokerageamount;

        /// <summary>
        /// Brokerageamount
        /// </summary>
        public decimal? Brokerageamount
        {
            // Nullable; no link to CurrencyBrokerage is checked, so an amount can be stored with
            // no currency set.
            get { return this.m_brokerageamount; }
            set { this.m_brokerageamount = value; }
        }

        /// <summary>
        /// FxswapdealsIdFather
        /// </summary>
        private decimal m_fxswapdealsIdFather;

        /// <summary>
        /// FxswapdealsIdFather
        /// </summary>
        public decimal FxswapdealsIdFather
        {
            // A decimal while FxswapdealsId is int?; comparing them uses the implicit
            // int-to-decimal conversion, and == gives false when FxswapdealsId is null.
            get { return this.m_fxswapdealsIdFather; }
            set { this.m_fxswapdealsIdFather = value; }
        }

        /// <summary>
        /// Localspotrate
        /// </summary>
        private decimal? m_localspotrate;

        /// <summary>
        /// Localspotrate
        /// </summary>
        public decimal? Localspotrate
        {
            // Null until set; separate from Spotrate, and no conversion between the two happens
            // here.
            get { return this.m_localspotrate; }
            set { this.m_localspotrate = value; }
        }

        /// <summary>
        /// ClearingmodesId
        /// </summary>
        private int? m_clearingmodesId;

        /// <summary>
        /// ClearingmodesId
        /// </summary>
        public int? ClearingmodesId
        {
            // Nullable int, so 0 and null are different states for this id.
            get { return this.m_clearingmodesId; }
            set { this.m_clearingmodesId = value; }
        }

        /// <summary>
        /// Backing field for UserLast; null on a new instance until the setter assigns it.
        /// </summary>
        private string m_userLast;

        /// <summary>
        /// UserLast
        /// </summary>
        public string UserLast
        {
            // Returns the last assigned text unchanged, with no formatting applied.
            get { return this.m_userLast; }
            set { this.m_userLast = value; }
        }

        /// <summary>
        /// Splitcurinterestrate
        /// </summary>
        private decimal? m_splitcurinterestrate;

        /// <summary>
        /// Splitcurinterestrate
        /// </summary>
        public decimal? Splitcurinterestrate
        {
            // Nullable, unlike Nearinterestratesplit, which is a plain decimal that defaults to
            // 0m.
            get { return this.m_splitcurinterestrate; }
            set { this.m_splitcurinterestrate = value; }
        }

        /// <summary>
        /// CurrencySplit
        /// </summary>
        private string m_currencySplit;

        /// <summary>
        /// CurrencySplit
        /// </summary>
        public string CurrencySplit
        {
            // Free text; nothing checks that it matches anything in PairSplit.
            get { return this.m_currencySplit; }
            set { this.m_currencySplit = value; }
        }

        /// <summary>
        /// Farpts
        /// </summary>
        private decimal? m_farpts;

        /// <summary>
        /// Farpts
        /// </summary>
        public decimal? Farpts
        {
            // Null until set; Farpts - Nearpts gives null if either side is null.
            get { return this.m_farpts; }
            set { this.m_farpts = value; }
        }

        /// <summary>
        /// Localrate
        /// </summary>
        private decimal? m_localrate;

        /// <summary>
        /// Localrate
        /// </summary>
        public decimal? Localrate
        {
            // Nullable decimal returned exactly as assigned.
            get { return this.m_localrate; }
            set { this.m_localrate = value; }
        }

        /// <summary>
        /// PaymentcommentsNear
        /// </summary>
        private string m_paymentcommentsNear;

        /// <summary>
        /// PaymentcommentsNear
        /// </summary>
        public string PaymentcommentsNear
        {
            // Accepts text of any length; nothing truncates it here.
            get { return this.m_paymentcommentsNear; }
            set { this.m_paymentcommentsNear = value; }
        }

        /// <summary>
        /// Timestamp
        /// </summary>
        private string m_timestamp;

        /// <summary>
        /// Timestamp
        /// </summary>
        public string Timestamp
        {
            // Held as a string, separate from the DateTime? Lastmodifdate; neither one updates the
            // other.
            get { return this.m_timestamp; }
            set { this.m_timestamp = value; }
        }

        /// <summary>
        /// Clientnearfwd
        /// </summary>
        private decimal? m_clientnearfwd;

        /// <summary>
        /// Clientnearfwd
        /// </summary>
        public decimal? Clientnearfwd
        {
            // Stays null until a caller assigns it, because nothing here derives it from
            // Clientspot or any other member.
            get { return this.m_clientnearfwd; }
            set { this.m_clientnearfwd = value; }
        }

        /// <summary>
        /// Spotrate
        /// </summary>
        private decimal? m_spotrate;

        /// <summary>
        /// Spotrate
        /// </summary>
        public decimal? Spotrate
        {
            // Nullable; Spotrate ?? 0m gives 0m when it is unset.
            get { return this.m_spotrate; }
            set { this.m_spotrate = value; }
        }

        /// <summary>
        /// FundprocessesId
        /// </summary>
        private decimal m_fundprocessesId;

        /// <summary>
        /// FundprocessesId
        /// </summary>
        public decimal FundprocessesId
        {
            // A decimal defaulting to 0m, so an instance that was never filled in reports id 0.
            get { return this.m_fundprocessesId; }
            set { this.m_fundprocessesId = value; }
        }

        /// <summary>
        /// Localfarpts
        /// </summary>
        private decimal? m_localfarpts;

        /// <summary>
        /// Localfarpts
        /// </summary>
        public decimal? Localfarpts
        {
            // Null until set, and independent of Farpts.
            get { return this.m_localfarpts; }
            set { this.m_localfarpts = value; }
        }

        /// <summary>
        /// Interestratecur2
        /// </summary>
        private decimal? m_interestratecur2;

        /// <summary>
        /// Interestratecur2
        /// </summary>
        public decimal? Interestratecur2
        {
            // Nullable, while Nearinterestratecur2 is non-nullable; each is stored on its own.
            get { return this.m_interestratecur2; }
            set { this.m_interestratecur2 = value; }
        }

        /// <summary>
        /// FolderSpotadjust2
        /// </summary>
        private string m_folderSpotadjust2;

        /// <summary>
        /// FolderSpotadjust2
        /// </summary>
        public string FolderSpotadjust2
        {
            // One of four FolderSpotadjust strings, numbered 1 to 4, each kept in its own field.
            get { return this.m_folderSpotadjust2; }
            set { this.m_folderSpotadjust2 = value; }
        }

        /// <summary>
        /// MarginccylocRate
        /// </summary>
        private decimal m_marginccylocRate;

        /// <summary>
        /// MarginccylocRate
        /// </summary>
        public decimal MarginccylocRate
        {
            // Non-nullable and starts at 0m; no product or ratio with MarginccylocAmt is computed
            // here.
            get { return this.m_marginccylocRate; }
            set { this.m_marginccylocRate = value; }
        }

        /// <summary>
        /// FolderSpotadjust1
        /// </summary>
        private string m_folderSpotadjust1;

        /// <summary>
        /// FolderSpotadjust1
        /// </summary>
        public string FolderSpotadjust1
        {
            // Text stored as given, with no lookup against any list.
            get { return this.m_folderSpotadjust1; }
            set { this.m_folderSpotadjust1 = value; }
        }

        /// <summary>
        /// FolderSpotadjust4
        /// </summary>
        private string m_folderSpotadjust4;

        /// <summary>
        /// FolderSpotadjust4
        /// </summary>
        public string FolderSpotadjust4
        {
            // Returned word for word, or null if never assigned.
            get { return this.m_folderSpotadjust4; }
            set { this.m_folderSpotadjust4 = value; }
        }

        /// <summary>
        /// Splitnearpts
        /// </summary>
        private decimal m_splitnearpts;

        /// <summary>
        /// Splitnearpts
        /// </summary>
        public decimal Splitnearpts
        {
            // Plain decimal defaulting to 0m, unlike the nullable Nearpts.
            get { return this.m_splitnearpts; }
            set { this.m_splitnearpts = value; }
        }

        /// <summary>
        /// FolderSpotadjust3
        /// </summary>
        private string m_folderSpotadjust3;

        /// <summary>
        /// FolderSpotadjust3
        /// </summary>
        public string FolderSpotadjust3
        {
            // Stored without validation, independent of the other three FolderSpotadjust values.
            get { return this.m_folderSpotadjust3; }
            set { this.m_folderSpotadjust3 = value; }
        }

        /// <summary>
        /// Downloadkey
        /// </summary>
        private string m_downloadkey;

        /// <summary>
        /// Downloadkey
        /// </summary>
        public string Downloadkey
        {
            // Text stored and returned unchanged; this class does not enforce uniqueness.
            get { return this.m_downloadkey; }
            set { this.m_downloadkey = value; }
        }

        /// <summary>
        /// Interestratecur1
        /// </summary>
        private decimal? m_interestratecur1;

        /// <summary>
        /// Interestratecur1
        /// </summary>
        public decimal? Interestratecur1
        {
            // Nullable; HasValue separates an unset rate from an explicit 0m rate.
            get { return this.m_interestratecur1; }
            set { this.m_interestratecur1 = value; }
        }

        /// <summary>
        /// Nearsplitamount
        /// </summary>
        private decimal m_nearsplitamount;

        /// <summary>
        /// Nearsplitamount
        /// </summary>
        public decimal Nearsplitamount
        {
            // Defaults to 0m and is independent of Farsplitamount.
            get { return this.m_nearsplitamount; }
            set { this.m_nearsplitamount = value; }
        }

        /// <summary>
        /// Capturednearinterest
        /// </summary>
        private string m_capturednearinterest;

        /// <summary>
        /// Capturednearinterest
        /// </summary>
        public string Capturednearinterest
        {
            // Kept as a string rather than a number, so no numeric parsing or culture handling
            // happens here.
            get { return this.m_capturednearinterest; }
            set { this.m_capturednearinterest = value; }
        }

        /// <summary>
        /// Positiondate
        /// </summary>
        private string m_positiondate;

        /// <summary>
        /// Positiondate
        /// </summary>
        public string Positiondate
        {
            // Date text, separate from Lastpositiondate; no order between the two is enforced.
            get { return this.m_positiondate; }
            set { this.m_positiondate = value; }
        }

        /// <summary>
        /// Interesthedging
        /// </summary>
        private string m_interesthedging;

        /// <summary>
        /// Interesthedging
        /// </summary>
        public string Interesthedging
        {
            // Any string is accepted and returned as stored.
            get { return this.m_interesthedging; }
            set { this.m_interesthedging = value; }
        }

        /// <summary>
        /// Nearmargin
        /// </summary>
        private decimal? m_nearmargin;

        /// <summary>
        /// Nearmargin
        /// </summary>
        public decimal? Nearmargin
        {
            // Null until set; Nearmargin + Farmargin gives null if either one is unset.
            get { return this.m_nearmargin; }
            set { this.m_nearmargin = value; }
        }

        /// <summary>
        /// Optiondate
        /// </summary>
        private string m_optiondate;

        /// <summary>
        /// Optiondate
        /// </summary>
        public string Optiondate
        {
            // Text stored unchanged, with no date parsing.
            get { return this.m_optiondate; }
            set { this.m_optiondate = value; }
        }

        /// <summary>
        /// Lastmodifdate
        /// </summary>
        private System.DateTime? m_lastmodifdate;

        /// <summary>
        /// Lastmodifdate
        /// </summary>
        public System.DateTime? Lastmodifdate
        {
            // The only DateTime-typed member; null until set, and nothing here stamps it when
            // other properties change.
            get { return this.m_lastmodifdate; }
            set { this.m_lastmodifdate = value; }
        }

        /// <summary>
        /// Liquidationamount
        /// </summary>
        private decimal? m_liquidationamount;

        /// <summary>
        /// Liquidationamount
        /// </summary>
        public decimal? Liquidationamount
        {
            // Nullable and separate from Localliquidationamount and Liquidationorgcaptamt.
            get { return this.m_liquidationamount; }
            set { this.m_liquidationamount = value; }
        }

        /// <summary>
        /// Tag5
        /// </summary>
        private string m_tag5;

        /// <summary>
        /// Tag5
        /// </summary>
        public string Tag5
        {
            // One of eight Tag strings numbered 0 to 7; each has its own field, with no shared
            // array or indexer.
            get { return this.m_tag5; }
            set { this.m_tag5 = value; }
        }

        /// <summary>
        /// Tag4
        /// </summary>
        private string m_tag4;

        /// <summary>
        /// Tag4
        /// </summary>
        public string Tag4
        {
            // Returned word for word, null until assigned.
            get { return this.m_tag4; }
            set { this.m_tag4 = value; }
        }

        /// <summary>
        /// Remainingcur1
        /// </summary>
        private decimal? m_remainingcur1;

        /// <summary>
        /// Remainingcur1
        /// </summary>
        public decimal? Remainingcur1
        {
            // Null until set; nothing here recomputes it when the amounts change.
            get { return this.m_remainingcur1; }
            set { this.m_remainingcur1 = value; }
        }

        /// <summary>
        /// Tag3
        /// </summary>
        private string m_tag3;

        /// <summary>
        /// Tag3
        /// </summary>
        public string Tag3
        {
            // Stored as given, independent of the other Tag members.
            get { return this.m_tag3; }
            set { this.m_tag3 = value; }
        }

        /// <summary>
        /// Farsplitamount
        /// </summary>
        private decimal m_farsplitamount;

        /// <summary>
        /// Farsplitamount
        /// </summary>
        public decimal Farsplitamount
        {
            // Non-nullable, so it reads 0m on a new instance.
            get { return this.m_farsplitamount; }
            set { this.m_farsplitamount = value; }
        }

        /// <summary>
        /// Tag2
        /// </summary>
        private string m_tag2;

        /// <summary>
        /// Tag2
        /// </summary>
        public string Tag2
        {
            // Text kept without any check, null by default.
            get { return this.m_tag2; }
            set { this.m_tag2 = value; }
        }

        /// <summary>
        /// Tag7
        /// </summary>
        private string m_tag7;

        /// <summary>
        /// Tag7
        /// </summary>
        public string Tag7
        {
            // Highest-numbered Tag string; stored unchanged.
            get { return this.m_tag7; }
            set { this.m_tag7 = value; }
        }

        /// <summary>
        /// Tag6
        /// </summary>
        private string m_tag6;

        /// <summary>
        /// Tag6
        /// </summary>
        public string Tag6
        {
            // Plain text held as given.
            get { return this.m_tag6; }
            set { this.m_tag6 = value; }
        }

        /// <summary>
        /// PairSplit
        /// </summary>
        private string m_pairSplit;

        /// <summary>
        /// PairSplit
        /// </summary>
        public string PairSplit
        {
            // Separate from Pair and PairLocal; no consistency among the three is checked.
            get { return this.m_pairSplit; }
            set { this.m_pairSplit = value; }
        }

        /// <summary>
        /// Dealstatus
        /// </summary>
        private string m_dealstatus;

        /// <summary>
        /// Dealstatus
        /// </summary>
        public string Dealstatus
        {
            // Status held as free text, so the setter enforces no transition rules and any value
            // may replace any other.
            get { return this.m_dealstatus; }
            set { this.m_dealstatus = value; }
        }

        /// <summary>
        /// Tag1
        /// </summary>
        private string m_tag1;

        /// <summary>
        /// Tag1
        /// </summary>
        public string Tag1
        {
            // Stored as given; null if never assigned.
            get { return this.m_tag1; }
            set { this.m_tag1 = value; }
        }

        /// <summary>
        /// Tag0
        /// </summary>
        private string m_tag0;

        /// <summary>
        /// Tag0
        /// </summary>
        public string Tag0
        {
            // Lowest-numbered Tag string; returned unchanged.
            get { return this.m_tag0; }
            set { this.m_tag0 = value; }
        }

        /// <summary>
        /// Remainingcur2
        /// </summary>
        private decimal? m_remainingcur2;

        /// <summary>
        /// Remainingcur2
        /// </summary>
        public decimal? Remainingcur2
        {
            // Null until set and never derived here from Amount2cur2 or any other member.
            get { return this.m_remainingcur2; }
            set { this.m_remainingcur2 = value; }
        }

        /// <summary>
        /// Inf2
        /// </summary>
        private string m_inf2;

        /// <summary>
        /// Inf2
        /// </summary>
        public string Inf2
        {
            // One of six Inf strings numbered 0 to 5, each in its own field.
            get { return this.m_inf2; }
            set { this.m_inf2 = value; }
        }

        /// <summary>
        /// Inf1
        /// </summary>
        private string m_inf1;

        /// <summary>
        /// Inf1
        /// </summary>
        public string Inf1
        {
            // Returned as stored, null by default.
            get { return this.m_inf1; }
            set { this.m_inf1 = value; }
        }

        /// <summary>
        /// Inf4
        /// </summary>
        private string m_inf4;

        /// <summary>
        /// Inf4
        /// </summary>
        public string Inf4
        {
            // Text kept without any check.
            get { return this.m_inf4; }
            set { this.m_inf4 = value; }
        }

        /// <summary>
        /// Comments
        /// </summary>
        private string m_comments;

        /// <summary>
        /// Comments
        /// </summary>
        public string Comments
        {
            // Free text of any length, returned word for word.
            get { return this.m_comments; }
            set { this.m_comments = value; }
        }

        /// <summary>
        /// Inf3
        /// </summary>
        private string m_inf3;

        /// <summary>
        /// Inf3
        /// </summary>
        public string Inf3
        {
            // Stored as given, independent of the other Inf members.
            get { return this.m_inf3; }
            set { this.m_inf3 = value; }
        }

        /// <summary>
        /// Inf5
        /// </summary>
        private string m_inf5;

        /// <summary>
        /// Inf5
        /// </summary>
        public string Inf5
        {
            // Highest-numbered Inf string; no validation applies.
            get { return this.m_inf5; }
            set { this.m_inf5 = value; }
        }

        /// <summary>
        /// Marginsale
        /// </summary>
        private string m_marginsale;

        /// <summary>
        /// Marginsale
        /// </summary>
        public string Marginsale
        {
            // Any text is accepted and returned unchanged.
            get { return this.m_marginsale; }
            set { this.m_marginsale = value; }
        }

        /// <summary>
        /// Swaptype
        /// </summary>
        private string m_swaptype;

        /// <summary>
        /// Swaptype
        /// </summary>
        public string Swaptype
        {
            // Free text, so this class enforces no fixed set of types.
            get { return this.m_swaptype; }
            set { this.m_swaptype = value; }
        }

        /// <summary>
        /// Iscls
        /// </summary>
        private string m_iscls;

        /// <summary>
        /// Iscls
        /// </summary>
        public string Iscls
        {
            // A string rather than a bool, so more than two distinct values can be stored.
            get { return this.m_iscls; }
            set { this.m_iscls = value; }
        }

        /// <summary>
        /// Typeofevent
        /// </summary>
        private string m_typeofevent;

        /// <summary>
        /// Typeofevent
        /// </summary>
        public string Typeofevent
        {
            // Text stored as given, with no list of allowed values.
            get { return this.m_typeofevent; }
            set { this.m_typeofevent = value; }
        }

        /// <summary>
        /// Liquidationrate
        /// </summary>
        private decimal? m_liquidationrate;

        /// <summary>
        /// Liquidationrate
        /// </summary>
        public decimal? Liquidationrate
        {
            // Null until set, and not linked to Localliquidationamount or Liquidationamount.
            get { return this.m_liquidationrate; }
            set { this.m_liquidationrate = value; }
        }

        /// <summary>
        /// PaymentcommentsFar
        /// </summary>
        private string m_paymentcommentsFar;

        /// <summary>
        /// PaymentcommentsFar
        /// </summary>
        public string PaymentcommentsFar
        {
            // Any text is accepted, independent of PaymentcommentsNear.
            get { return this.m_paymentcommentsFar; }
            set { this.m_paymentcommentsFar = value; }
        }

        /// <summary>
        /// Amount1cur1
        /// </summary>
        private decimal? m_amount1cur1;

        /// <summary>
        /// Amount1cur1
        /// </summary>
        public decimal? Amount1cur1
        {
            // Nullable and set apart from Amount1cur2, so no rate-based relation between them is
            // kept here.
            get { return this.m_amount1cur1; }
            set { this.m_amount1cur1 = value; }
        }

        /// <summary>
        /// CurrencyBrokerage
        /// </summary>
        private string m_currencyBrokerage;

        /// <summary>
        /// CurrencyBrokerage
        /// </summary>
        public string CurrencyBrokerage
        {
            // Free text; no check that it matches a currency in Pair.
            get { return this.m_currencyBrokerage; }
            set { this.m_currencyBrokerage = value; }
        }

        /// <summary>
        /// Amount1cur2
        /// </summary>
        private decimal? m_amount1cur2;

        /// <summary>
        /// Amount1cur2
        /// </summary>
        public decimal? Amount1cur2
        {
            // Null until set; Amount1cur1 + Amount1cur2 would be null if either one is unset.
            get { return this.m_amount1cur2; }
            set { this.m_amount1cur2 = value; }
        }

        /// <summary>
        /// Farmargin
        /// </summary>
        private decimal? m_farmargin;

        /// <summary>
        /// Farmargin
        /// </summary>
        public decimal? Farmargin
        {
            // Nullable decimal returned as assigned.
            get { return this.m_farmargin; }
            set { this.m_farmargin = value; }
        }

        /// <summary>
        /// Capturedate
        /// </summary>
        private string m_capturedate;

        /// <summary>
        /// Capturedate
        /// </summary>
        public string Capturedate
        {
            // Date text stored without parsing.
            get { return this.m_capturedate; }
            set { this.m_capturedate = value; }
        }

        /// <summary>
        /// AtsgroupShortname
        /// </summary>
        private string m_atsgroupShortname;

        /// <summary>
        /// AtsgroupShortname
        /// </summary>
        public string AtsgroupShortname
        {
            // Text stored and returned unchanged.
            get { return this.m_atsgroupShortname; }
            set { this.m_atsgroupShortname = value; }
        }

        /// <summary>
        /// Inf0
        /// </summary>
        private string m_inf0;

        /// <summary>
        /// Inf0
        /// </summary>
        public string Inf0
        {
            // Lowest-numbered Inf string; null by default.
            get { return this.m_inf0; }
            set { this.m_inf0 = value; }
        }

        /// <summary>
        /// Val2
        /// </summary>
        private decimal m_val2;

        /// <summary>
        /// Val2
        /// </summary>
        public decimal Val2
        {
            // One of six Val members: Val1 to Val5 are plain decimals that start at 0m, while Val0
            // is decimal? and starts null.
            get { return this.m_val2; }
            set { this.m_val2 = value; }
        }

        /// <summary>
        /// Val1
        /// </summary>
        private decimal m_val1;

        /// <summary>
        /// Val1
        /// </summary>
        public decimal Val1
        {
            // Defaults to 0m, so an unset value reads the same as an explicit zero.
            get { return this.m_val1; }
            set { this.m_val1 = value; }
        }

        /// <summary>
        /// Groupnumber
        /// </summary>
        private decimal m_groupnumber;

        /// <summary>
        /// Groupnumber
        /// </summary>
        public decimal Groupnumber
        {
            // A decimal rather than an int, so fractional values such as 1.5m are accepted.
            get { return this.m_groupnumber; }
            set { this.m_groupnumber = value; }
        }

        /// <summary>
        /// Val4
        /// </summary>
        private decimal m_val4;

        /// <summary>
        /// Val4
        /// </summary>
        public decimal Val4
        {
            // Non-nullable and stored without rounding.
            get { return this.m_val4; }
            set { this.m_val4 = value; }
        }

        /// <summary>
        /// Inputmode
        /// </summary>
        private string m_inputmode;

        /// <summary>
        /// Inputmode
        /// </summary>
        public string Inputmode
        {
            // Free text with no set of allowed modes enforced here.
            get { return this.m_inputmode; }
            set { this.m_inputmode = value; }
        }

        /// <summary>
        /// Maturitydate
        /// </summary>
        private string m_maturitydate;

        /// <summary>
        /// Maturitydate
        /// </summary>
        public string Maturitydate
        {
            // Date text, with no check that it falls after Valuedate or Tradedate.
            get { return this.m_maturitydate; }
            set { this.m_maturitydate = value; }
        }

        /// <summary>
        /// Val3
        /// </summary>
        private decimal m_val3;

        /// <summary>
        /// Val3
        /// </summary>
        public decimal Val3
        {
            // Plain decimal that defaults to 0m.
            get { return this.m_val3; }
            set { this.m_val3 = value; }
        }

        /// <summary>
        /// Val5
        /// </summary>
        private decimal m_val5;

        /// <summary>
        /// Val5
        /// </summary>
        public decimal Val5
        {
            // Highest-numbered Val member; non-nullable.
            get { return this.m_val5; }
            set { this.m_val5 = value; }
        }

        /// <summary>
        /// Originalid
        /// </summary>
        private string m_originalid;

        /// <summary>
        /// Originalid
        /// </summary>
        public string Originalid
        {
            // Held as text, separate from the numeric FxswapdealsId and FxswapdealsIdFather.
            get { return this.m_originalid; }
            set { this.m_originalid = value; }
        }

        /// <summary>
        /// Amount2cur1
        /// </summary>
        private decimal? m_amount2cur1;

        /// <summary>
        /// Amount2cur1
        /// </summary>
        public decimal? Amount2cur1
        {
            // Null until set, independent of Amount1cur1.
            get { return this.m_amount2cur1; }
            set { this.m_amount2cur1 = value; }
        }

        /// <summary>
        /// Hedgedate
        /// </summary>
        private string m_hedgedate;

        /// <summary>
        /// Hedgedate
        /// </summary>
        public string Hedgedate
        {
            // Date text stored unchanged.
            get { return this.m_hedgedate; }
            set { this.m_hedgedate = value; }
        }

        /// <summary>
        /// UserName
        /// </summary>
        private string m_userName;

        /// <summary>
        /// UserName
        /// </summary>
        public string UserName
        {
            // Independent of UserLast; setting one leaves the other as it was.
            get { return this.m_userName; }
            set { this.m_userName = value; }
        }

        /// <summary>
        /// Relegation
        /// </summary>
        private string m_relegation;

        /// <summary>
        /// Relegation
        /// </summary>
        public string Relegation
        {
            // Any string is accepted.
            get { return this.m_relegation; }
            set { this.m_relegation = value; }
        }

        /// <summary>
        /// Typeofinstr
        /// </summary>
        private string m_typeofinstr;

        /// <summary>
        /// Typeofinstr
        /// </summary>
        public string Typeofinstr
        {
            // Free text with no list of allowed values.
            get { return this.m_typeofinstr; }
            set { this.m_typeofinstr = value; }
        }

        /// <summary>
        /// Amount2cur2
        /// </summary>
        private decimal? m_amount2cur2;

        /// <summary>
        /// Amount2cur2
        /// </summary>
        public decimal? Amount2cur2
        {
            // Nullable and returned exactly as assigned.
            get { return this.m_amount2cur2; }
            set { this.m_amount2cur2 = value; }
        }

        /// <summary>
        /// Allocation
        /// </summary>
        private string m_allocation;

        /// <summary>
        /// Allocation
        /// </summary>
        public string Allocation
        {
            // Text stored as given, with no parsing into parts.
            get { return this.m_allocation; }
            set { this.m_allocation = value; }
        }

        /// <summary>
        /// Batchflag
        /// </summary>
        private string m_batchflag;

        /// <summary>
        /// Batchflag
        /// </summary>
        public string Batchflag
        {
            // A string rather than a bool, so any text can be stored as the flag.
            get { return this.m_batchflag; }
            set { this.m_batchflag = value; }
        }

        /// <summary>
        /// Branchname
        /// </summary>
        private string m_branchname;

        /// <summary>
        /// Branchname
        /// </summary>
        public string Branchname
        {
            // Plain text returned unchanged.
            get { return this.m_branchname; }
            set { this.m_branchname = value; }
        }

        /// <summary>
        /// Blocknumber
        /// </summary>
        private string m_blocknumber;

        /// <summary>
        /// Blocknumber
        /// </summary>
        public string Blocknumber
        {
            // Stored as text, so leading zeros as in "007" are kept, which a numeric type would
            // drop.
            get { return this.m_blocknumber; }
            set { this.m_blocknumber = value; }
        }

        /// <summary>
        /// MarginccyAmt
        /// </summary>
        private decimal m_marginccyAmt;

        /// <summary>
        /// MarginccyAmt
        /// </summary>
        public decimal MarginccyAmt
        {
            // Non-nullable and starts at 0m, independent of MarginccylocAmt.
            get { return this.m_marginccyAmt; }
            set { this.m_marginccyAmt = value; }
        }

        /// <summary>
        /// Interbankremaining
        /// </summary>
        private decimal m_interbankremaining;

        /// <summary>
        /// Interbankremaining
        /// </summary>
        public decimal Interbankremaining
        {
            // Defaults to 0m and is not recomputed from the interbank amounts.
            get { return this.m_interbankremaining; }
            set { this.m_interbankremaining = value; }
        }

        /// <summary>
        /// Lastpositiondate
        /// </summary>
        private string m_lastpositiondate;

        /// <summary>
        /// Lastpositiondate
        /// </summary>
        public string Lastpositiondate
        {
            // Date text; its order relative to Positiondate is not enforced.
            get { return this.m_lastpositiondate; }
            set { this.m_lastpositiondate = value; }
        }

        /// <summary>
        /// Localamount
        /// </summary>
        private decimal m_localamount;

        /// <summary>
        /// Localamount
        /// </summary>
        public decimal Localamount
        {
            // Non-nullable, so it reads 0m until assigned.
            get { return this.m_localamount; }
            set { this.m_localamount = value; }
        }

        /// <summary>
        /// Splitfarpts
        /// </summary>
        private decimal m_splitfarpts;

        /// <summary>
        /// Splitfarpts
        /// </summary>
        public decimal Splitfarpts
        {
            // Plain decimal defaulting to 0m, unlike the nullable Farpts.
            get { return this.m_splitfarpts; }
            set { this.m_splitfarpts = value; }
        }

        /// <summary>
        /// Val0
        /// </summary>
        private decimal? m_val0;

        /// <summary>
        /// Val0
        /// </summary>
        public decimal? Val0
        {
            // The only nullable Val member; Val0 ?? 0m gives 0m when it is unset.
            get { return this.m_val0; }
            set { this.m_val0 = value; }
        }

        /// <summary>
        /// FolderSwap1
        /// </summary>
        private string m_folderSwap1;

        /// <summary>
        /// FolderSwap1
        /// </summary>
        public string FolderSwap1
        {
            // One of two FolderSwap strings, each stored on its own.
            get { return this.m_folderSwap1; }
            set { this.m_folderSwap1 = value; }
        }

        /// <summary>
        /// Customer
        /// </summary>
        private string m_customer;

        /// <summary>
        /// Customer
        /// </summary>
        public string Customer
        {
            // Free text with no lookup of the value.
            get { return this.m_customer; }
            set { this.m_customer = value; }
        }

        /// <summary>
        /// FolderSwap2
        /// </summary>
        private string m_folderSwap2;

        /// <summary>
        /// FolderSwap2
        /// </summary>
        public string FolderSwap2
        {
            // Independent of FolderSwap1; no pairing between them is checked.
            get { return this.m_folderSwap2; }
            set { this.m_folderSwap2 = value; }
        }

        /// <summary>
        /// Farinterbankamount
        /// </summary>
        private decimal? m_farinterbankamount;

        /// <summary>
        /// Farinterbankamount
        /// </summary>
        public decimal? Farinterbankamount
        {
            // Nullable, unlike the non-nullable Nearinterbankamount.
            get { return this.m_farinterbankamount; }
            set { this.m_farinterbankamount = value; }
        }

        /// <summary>
        /// Folder
        /// </summary>
        private string m_folder;

        /// <summary>
        /// Folder
        /// </summary>
        public string Folder
        {
            // Text stored as given, separate from the numbered Folder members.
            get { return this.m_folder; }
            set { this.m_folder = value; }
        }

        /// <summary>
        /// MarginccylocAmt
        /// </summary>
        private decimal m_marginccylocAmt;

        /// <summary>
        /// MarginccylocAmt
        /// </summary>
        public decimal MarginccylocAmt
        {
            // Starts at 0m and is not computed from MarginccylocRate.
            get { return this.m_marginccylocAmt; }
            set { this.m_marginccylocAmt = value; }
        }

        /// <summary>
        /// Nearinterestratesplit
        /// </summary>
        private decimal m_nearinterestratesplit;

        /// <summary>
        /// Nearinterestratesplit
        /// </summary>
        public decimal Nearinterestratesplit
        {
            // Non-nullable, while the similar Splitcurinterestrate is nullable.
            get { return this.m_nearinterestratesplit; }
            set { this.m_nearinterestratesplit = value; }
        }

        /// <summary>
        /// Location
        /// </summary>
        private string m_location;

        /// <summary>
        /// Location
        /// </summary>
        public string Location
        {
            // Any string is accepted and returned as stored.
            get { return this.m_location; }
            set { this.m_location = value; }
        }

        /// <summary>
        /// Refanticipatedcarrycur2
        /// </summary>
        private decimal m_refanticipatedcarrycur2;

        /// <summary>
        /// Refanticipatedcarrycur2
        /// </summary>
        public decimal Refanticipatedcarrycur2
        {
            // Defaults to 0m and is independent of Anticipatedcarrycur2.
            get { return this.m_refanticipatedcarrycur2; }
            set { this.m_refanticipatedcarrycur2 = value; }
        }

        /// <summary>
        /// Localliquidationamount
        /// </summary>
        private decimal? m_localliquidationamount;

        /// <summary>
        /// Localliquidationamount
        /// </summary>
        public decimal? Localliquidationamount
        {
            // Null until set, and not kept in step with the Localliquidation string.
            get { return this.m_localliquidationamount; }
            set { this.m_localliquidationamount = value; }
        }

        /// <summary>
        /// Backing field for Liquidationorgcaptamt; null on a new instance.
        /// </summary>
        private decimal? m_liquidationorgcaptamt;
        /// <summary>
        /// Liquidationorgcaptamt
        /// </summary>
        public decimal? Liquidationorgcaptamt
        {
            // Returns the nullable value unchanged; nothing derives it from Liquidationamount.
            get { return this.m_liquidationorgcaptamt; }
            set { this.m_liquidationorgcaptamt = value; }
        }



        /// <summary>
        /// Refanticipatedcarrycur1
        /// </summary>
        private decimal m_refanticipatedcarrycur1;

        /// <summary>
        /// Refanticipatedcarrycur1
        /// </summary>
        public decimal Refanticipatedcarrycur1
        {
            // Plain decimal that starts at 0m.
            get { return this.m_refanticipatedcarrycur1; }
            set { this.m_refanticipatedcarrycur1 = value; }
        }

        /// <summary>
        /// Clientspot
        /// </summary>
        private decimal? m_clientspot;

        /// <summary>
        /// Clientspot
        /// </summary>
        public decimal? Clientspot
        {
            // Null until set, and independent of Spotrate and Localspotrate.
            get { return this.m_clientspot; }
            set { this.m_clientspot = value; }
        }

        /// <summary>
        /// Capturedinterest
        /// </summary>
        private string m_capturedinterest;

        /// <summary>
        /// Capturedinterest
        /// </summary>
        public string Capturedinterest
        {
            // A string rather than a number, so no numeric parsing is done here.
            get { return this.m_capturedinterest; }
            set { this.m_capturedinterest = value; }
        }

        /// <summary>
        /// FolderLocalliquidation
        /// </summary>
        private string m_folderLocalliquidation;

        /// <summary>
        /// FolderLocalliquidation
        /// </summary>
        public string FolderLocalliquidation
        {
            // Text stored unchanged, separate from Folder.
            get { return this.m_folderLocalliquidation; }
            set { this.m_folderLocalliquidation = value; }
        }

        /// <summary>
        /// Maturitydateislamic
        /// </summary>
        private string m_maturitydateislamic;

        /// <summary>
        /// Maturitydateislamic
        /// </summary>
        public string Maturitydateislamic
        {
            // Separate from Maturitydate; assigning one never changes the other.
            get { return this.m_maturitydateislamic; }
            set { this.m_maturitydateislamic = value; }
        }

        /// <summary>
        /// FolderSpotrisk2
        /// </summary>
        private string m_folderSpotrisk2;

        /// <summary>
        /// FolderSpotrisk2
        /// </summary>
        public string FolderSpotrisk2
        {
            // One of three FolderSpotrisk strings numbered 1 to 3, each in its own field.
            get { return this.m_folderSpotrisk2; }
            set { this.m_folderSpotrisk2 = value; }
        }

        /// <summary>
        /// FolderCorporate1
        /// </summary>
        private string m_folderCorporate1;

        /// <summary>
        /// FolderCorporate1
        /// </summary>
        public string FolderCorporate1
        {
            // One of two FolderCorporate strings; stored without validation.
            get { return this.m_folderCorporate1; }
            set { this.m_folderCorporate1 = value; }
        }

        /// <summary>
        /// FolderSpotrisk1
        /// </summary>
        private string m_folderSpotrisk1;

        /// <summary>
        /// FolderSpotrisk1
        /// </summary>
        public string FolderSpotrisk1
        {
            // Returned word for word, null if never assigned.
            get { return this.m_folderSpotrisk1; }
            set { this.m_folderSpotrisk1 = value; }
        }

        /// <summary>
        /// FolderCorporate2
        /// </summary>
        private string m_folderCorporate2;

        /// <summary>
        /// FolderCorporate2
        /// </summary>
        public string FolderCorporate2
        {
            // Independent of FolderCorporate1.
            get { return this.m_folderCorporate2; }
            set { this.m_folderCorporate2 = value; }
        }

        /// <summary>
        /// FolderSpotrisk3
        /// </summary>
        private string m_folderSpotrisk3;

        /// <summary>
        /// FolderSpotrisk3
        /// </summary>
        public string FolderSpotrisk3
        {
            // Highest-numbered FolderSpotrisk string; any text is accepted.
            get { return this.m_folderSpotrisk3; }
            set { this.m_folderSpotrisk3 = value; }
        }

        /// <summary>
        /// Ccy2pl
        /// </summary>
        private decimal m_ccy2pl;

        /// <summary>
        /// Ccy2pl
        /// </summary>
        public decimal Ccy2pl
        {
            // Defaults to 0m and is independent of Ccy1pl; no total of the two is kept.
            get { return this.m_ccy2pl; }
            set { this.m_ccy2pl = value; }
        }

        /// <summary>
        /// Tradedate
        /// </summary>
        private string m_tradedate;

        /// <summary>
        /// Tradedate
        /// </summary>
        public string Tradedate
        {
            // Date text stored without parsing; no order against Valuedate or Maturitydate is
            // enforced.
            get { return this.m_tradedate; }
            set { this.m_tradedate = value; }
        }
    }
}
