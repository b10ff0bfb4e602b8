/*
 * Carries the fields of one forward deal behind the IDealPo interface. Every property is a plain
 * get/set over its own private field, with no validation, conversion or cross-field logic, so any
 * consistency between related amounts, rates and dates must be kept by the code that fills the
 * object. Unset members read as null, with four exceptions: ForwarddealsId starts at 0, Location
 * starts as an empty string, and the int properties Ccy1pl, Ccy2pl, Groupnumber and Localamount
 * read 0. Apart from Lastmodifdate, all dates are kept as strings in whatever format the caller
 * supplies.
 */
using System;

namespace Brivalin.Quariro.Utils.UI.Ticket.Model
{
	/// <summary>
	/// 远期交易数据实体类
	/// </summary>
	public class FwdPo : IDealPo
	{
		#region 成员字段
		/// <summary>
		/// Initialized to 0 rather than left null, so a freshly created instance already reports
		/// ForwarddealsId.HasValue as true with value 0. Code that tells an unsaved deal from a
		/// stored one therefore has to treat 0 like null.
		/// </summary>
		private int? m_forwarddealsId = 0;
		/// <summary>
		/// Null until set. This field and the next are exposed as CorrespIdReceivetoour and
		/// CorrespIdPayfromour among the payment properties. CorrespIdPaytotheir is a decimal?, so
		/// moving a value from it into either of these needs an explicit conversion.
		/// </summary>
		private int? m_correspIdReceivetoour;
		private int? m_correspIdPayfromour;
		/**
		* 交易号
		*/
		public int? ForwarddealsId
		{
			// Assigning null replaces the 0 default, after which HasValue is false.
			set { m_forwarddealsId = value; }
			get { return this.m_forwarddealsId; }
		}
		//状态
		private string m_dealstatus;
		//交易方式
		private string m_inputmode;
		//交易日期
		private string m_capturedate;
		//交易时间
		private string m_tradedate;
		//交易职能
		private string m_typeofevent;
		//POFF NO
		private string m_blocknumber;
		//备注
		private string m_comments;
		//本 金1
		private decimal? m_amount1;
		//本 金2
		private decimal? m_amount2;
		//交易本金
		private string m_capturedamount;
		//本 金1
		private decimal? m_remainingcur1;
		//本 金2
		private decimal? m_remainingcur2;
		//利 率1
		private decimal? m_interestratecur1;
		//利 率2
		private decimal? m_interestratecur2;
		//交易利率
		private string m_capturedinterest;
		//远 期（本地）
		private decimal? m_localrate;
		//远 期（本地）
		private decimal? m_localpts;
		//即期汇率
		private decimal? m_spotrate;
		//即期买卖差
		private decimal? m_spotmargin;
		//即期买卖差差额
		private decimal? m_spotmarginamount;
		//客户即期汇率
		private decimal? m_clientspot;
		//客户远期汇率
		private decimal? m_clientfwd;
		//客户点数
		private decimal? m_clientpts;
		//交易远期汇率
		private string m_capturedfarrate;
		//远期汇率
		private decimal? m_fwdrate;
		//远期买卖差
		private decimal? m_farmargin;
		//点数
		private decimal? m_points;
		//yn 买卖差在
		private string m_marginin;
		//计息日期
		private string m_valuedate;
		//value date sý
		private string m_valuedateislamic;
		//交付日
		private string m_optiondate;
		//到息日
		private string m_maturitydate;
		//maduryt date sý
		private string m_maturitydateislamic;
		//到期类型
		private string m_maturitytype;
		//position date
		private string m_positiondate;
		//i nterestkenn
		private string m_interesthedging;
		//远期类型
		private string m_forwardtype;
		//套利方式
		private string m_fwdswaphedgemethod;
		//hedge date
		private string m_hedgedate;
		//头寸类型
		private string m_splitspot;
		//销售买卖差
		private string m_marginsale;
		//fixingtype
		private string m_fixingtype;
		//NDFfixing type
		private string m_ndffixingtype;
		//截割远期（交易外币）
		private decimal? m_splitrate;
		//截割远期（交易外币）
		private decimal? m_splitpts;
		//split cur interest rate
		private decimal? m_splitcurinterestrate;
		//清算截割淨得分
		private decimal? m_liquidationsplitpoints;
		//清算模式
		private int? m_clearingmodesId;
		//清算日
		private string m_liquidationdate;
		//清算淨得
		private decimal? m_liquidationamount;
		//清算汇率
		private decimal? m_liquidationrate;
		//origin capt amt
		private decimal? m_liquidationorgcaptamt;
		//pay to their counterparty
		private decimal? m_correspIdPaytotheir;
		//paymentcomments
		private string m_paymentcomments;
		//经纪名
		private string m_brokersShortname;
		//经纪金额
		private decimal? m_brokerageamount;
		//经纪费（COC）
		private decimal? m_brokerageCoc;
		//拆元金额
		private decimal? m_farinterbankamount;
		//交易原交易
		private decimal? m_forwarddealsIdFather;
		//远期价值 外币amount
		private decimal? m_referencevaluecur1;
		//远期价值 外币amount
		private decimal? m_referencevaluecur2;
		//allocation
		private string m_allocation;
		//CompoundproductsId_from
		private int? m_compoundproductsIdFrom;
		//liquidationtocustomer
		private string m_localliquidation;
		//feelocalspotrate
		private decimal? m_localspotrate;
		//feelocalfarrate
		private decimal? m_localpoints;
		//kdbtablesIdLocalliquidation
		private decimal? m_kdbtablesIdLocalliquidation;
		//liquidation To Customer Amt
		private decimal? m_localliquidationamount;
		//iscls
		private string m_iscls;
		//originalId
		private string m_originalid;
		//最后 modifDate
		private DateTime? m_lastmodifdate;
		//downloadkey
		private string m_downloadkey;
		//批量 Flag
		private string m_batchflag;
		//时间 戳
		private string m_timestamp;
		//支持 暂存，流转 审批
		private string m_userLast;
		//FRONTCAR 远期文件夹
		private string m_folder;
		//交易 目的
		private string m_purpose;
		//交易类型
		private string m_typeofinstr;
		//交易货币兑
		private string m_pair;
		//交易本地币种兑
		private string m_pairLocal;
		//交易客户
		private string m_customer;
		//清算 本地币
		private string m_currencyLiq;
		//交易 截割币种
		private string m_currencySplit;
		//截割 外币Currency2 
		private string m_pairSplit;
		//SWAP 交易头寸信息Folder1
		private string m_folderSwap1;
		//SWAP 交易头寸信息Folder2
		private string m_folderSwap2;
		//即期 交易风险信息folder1
		private string m_folderSpotrisk1;
		//即期 交易风险信息folde2r
		private string m_folderSpotrisk2;
		//即期 交易风险信息folde3r
		private string m_folderSpotrisk3;
		//即期 调整增减仓位folder1
		private string m_folderSpotadjust1;
		//即期 调整增减仓位folder2
		private string m_folderSpotadjust2;
		//即期 调整增减仓位folder3
		private string m_folderSpotadjust3;
		//即期 调整增减仓位folder4
		private string m_folderSpotadjust4;
		//企业 融资folder1     
		private string m_folderCorporate1;
		//企业 融资Folder2     
		private string m_folderCorporate2;
		//经纪 币种
		private string m_currencyBrokerage;
		//客户 代码
		private string m_codifier;
		//快速 本地清算FOLDER
		private string m_folderLocalliquidation;
		//交易 发起人accountId
		private string m_userName;
		//经办网点
		private string m_location = "";
		//利率 承接方式
		private string m_relegation;
		//ccy1PL (clientaccId)
		private int m_ccy1pl;
		//ccy2PL (clientaccId)
		private int m_ccy2pl;
		//groupnumber (clientaccId)
		private int m_groupnumber;
		//localamount (clientaccId)
		private int m_localamount;
		//acct date bsýbs_aðdk
		private string m_acctdate;
		//tag0
		private string m_tag0;
		//tag1
		private string m_tag1;
		//tag2
		private string m_tag2;
		//tag3
		private string m_tag3;
		//tag4
		private string m_tag4;
		//tag5
		private string m_tag5;
		//tag6
		private string m_tag6;
		//tag7
		private string m_tag7;
		//inf 0
		private string m_inf0;
		//inf 1
		private string m_inf1;
		//inf 2
		private string m_inf2;
		//inf 3
		private string m_inf3;
		//inf 4
		private string m_inf4;
		//inf 5
		private string m_inf5;
		//val0
		private decimal? m_val0;
		//val1
		private decimal? m_val1;
		//val2
		private decimal? m_val2;
		//val3
		private decimal? m_val3;
		//val4
		private decimal? m_val4;
		//val5
		private decimal? m_val5;
		//marginccy_amt
		private decimal? m_marginccyAmt;
		//marginccyloc_amt
		private decimal? m_marginccylocAmt;
		//marginccyloc_rate
		private decimal? m_marginccylocRate;
		//组 名称
		private string m_atsgroupShortname;
		#endregion

		#region 属性
		/// <summary>
		/// Status, input mode and the other string properties hold raw text. Nothing here trims
		/// them, validates them or limits them to a set of codes, so null and empty are both
		/// possible and stay distinct.
		/// </summary>
		public string Dealstatus { get => m_dealstatus; set => m_dealstatus = value; }
		public string Inputmode { get => m_inputmode; set => m_inputmode = value; }
		/// <summary>
		/// Capturedate and Tradedate are strings, so comparing or sorting them uses string order.
		/// That matches date order only when every value is written in one fixed-width, year-first
		/// format.
		/// </summary>
		public string Capturedate { get => m_capturedate; set => m_capturedate = value; }
		public string Tradedate { get => m_tradedate; set => m_tradedate = value; }
		public string Typeofevent { get => m_typeofevent; set => m_typeofevent = value; }
		public string Blocknumber { get => m_blocknumber; set => m_blocknumber = value; }
		public string Comments { get => m_comments; set => m_comments = value; }
		/// <summary>
		/// Amount1/Amount2 and Remainingcur1/Remainingcur2 share the same field labels but are
		/// separate stores. Nothing here copies one pair into the other or keeps them in step.
		/// </summary>
		public decimal? Amount1 { get => m_amount1; set => m_amount1 = value; }
		public decimal? Amount2 { get => m_amount2; set => m_amount2 = value; }
		/// <summary>
		/// Capturedamount, Capturedinterest and Capturedfarrate are strings that sit beside numeric
		/// decimal? values. No parsing links the two sides, so changing one side does not change
		/// the other.
		/// </summary>
		public string Capturedamount { get => m_capturedamount; set => m_capturedamount = value; }
		public decimal? Remainingcur1 { get => m_remainingcur1; set => m_remainingcur1 = value; }
		public decimal? Remainingcur2 { get => m_remainingcur2; set => m_remainingcur2 = value; }
		public decimal? Interestratecur1 { get => m_interestratecur1; set => m_interestratecur1 = value; }
		public decimal? Interestratecur2 { get => m_interestratecur2; set => m_interestratecur2 = value; }
		public string Capturedinterest { get => m_capturedinterest; set => m_capturedinterest = value; }
		/// <summary>
		/// Localrate and Localpts share one field label, as do Splitrate and Splitpts further down.
		/// Each is an independent decimal?, and no rate is computed from points or the reverse in
		/// this class.
		/// </summary>
		public decimal? Localrate { get => m_localrate; set => m_localrate = value; }
		public decimal? Localpts { get => m_localpts; set => m_localpts = value; }
		/// <summary>
		/// The rate and margin values are nullable, so a rate that was never entered stays null
		/// instead of becoming 0. Reading .Value on a null one throws InvalidOperationException,
		/// while GetValueOrDefault() yields 0.
		/// </summary>
		public decimal? Spotrate { get => m_spotrate; set => m_spotrate = value; }
		public decimal? Spotmargin { get => m_spotmargin; set => m_spotmargin = value; }
		public decimal? Spotmarginamount { get => m_spotmarginamount; set => m_spotmarginamount = value; }
		public decimal? Clientspot { get => m_clientspot; set => m_clientspot = value; }
		public decimal? Clientfwd { get => m_clientfwd; set => m_clientfwd = value; }
		public decimal? Clientpts { get => m_clientpts; set => m_clientpts = value; }
		public string Capturedfarrate { get => m_capturedfarrate; set => m_capturedfarrate = value; }
		public decimal? Fwdrate { get => m_fwdrate; set => m_fwdrate = value; }
		public decimal? Farmargin { get => m_farmargin; set => m_farmargin = value; }
		public decimal? Points { get => m_points; set => m_points = value; }
		public string Marginin { get => m_marginin; set => m_marginin = value; }
		/// <summary>
		/// Valuedate and Valuedateislamic are two independent strings, and the same holds for
		/// Maturitydate and Maturitydateislamic. Neither member of a pair is derived from the
		/// other, so both must be set.
		/// </summary>
		public string Valuedate { get => m_valuedate; set => m_valuedate = value; }
		public string Valuedateislamic { get => m_valuedateislamic; set => m_valuedateislamic = value; }
		public string Optiondate { get => m_optiondate; set => m_optiondate = value; }
		public string Maturitydate { get => m_maturitydate; set => m_maturitydate = value; }
		public string Maturitydateislamic { get => m_maturitydateislamic; set => m_maturitydateislamic = value; }
		public string Maturitytype { get => m_maturitytype; set => m_maturitytype = value; }
		public string Positiondate { get => m_positiondate; set => m_positiondate = value; }
		public string Interesthedging { get => m_interesthedging; set => m_interesthedging = value; }
		public string Forwardtype { get => m_forwardtype; set => m_forwardtype = value; }
		public string Fwdswaphedgemethod { get => m_fwdswaphedgemethod; set => m_fwdswaphedgemethod = value; }
		public string Hedgedate { get => m_hedgedate; set => m_hedgedate = value; }
		public string Splitspot { get => m_splitspot; set => m_splitspot = value; }
		public string Marginsale { get => m_marginsale; set => m_marginsale = value; }
		public string Fixingtype { get => m_fixingtype; set => m_fixingtype = value; }
		public string Ndffixingtype { get => m_ndffixingtype; set => m_ndffixingtype = value; }
		public decimal? Splitrate { get => m_splitrate; set => m_splitrate = value; }
		public decimal? Splitpts { get => m_splitpts; set => m_splitpts = value; }
		public decimal? Splitcurinterestrate { get => m_splitcurinterestrate; set => m_splitcurinterestrate = value; }
		public decimal? Liquidationsplitpoints { get => m_liquidationsplitpoints; set => m_liquidationsplitpoints = value; }
		/// <summary>
		/// ClearingmodesId is int?, so an unchosen clearing mode stays null. This differs from the
		/// plain int properties further down, which cannot hold null.
		/// </summary>
		public int? ClearingmodesId { get => m_clearingmodesId; set => m_clearingmodesId = value; }
		public string Liquidationdate { get => m_liquidationdate; set => m_liquidationdate = value; }
		public decimal? Liquidationamount { get => m_liquidationamount; set => m_liquidationamount = value; }
		public decimal? Liquidationrate { get => m_liquidationrate; set => m_liquidationrate = value; }
		public decimal? CorrespIdPaytotheir { get => m_correspIdPaytotheir; set => m_correspIdPaytotheir = value; }
		public string Paymentcomments { get => m_paymentcomments; set => m_paymentcomments = value; }
		public int? CorrespIdReceivetoour { get => m_correspIdReceivetoour; set => m_correspIdReceivetoour = value; }
		public int? CorrespIdPayfromour { get => m_correspIdPayfromour; set => m_correspIdPayfromour = value; }
		/// <summary>
		/// Brokerageamount and BrokerageCoc are independent decimal? values. The currency labelled
		/// as the brokerage currency is stored separately, as the string CurrencyBrokerage.
		/// </summary>
		public string BrokersShortname { get => m_brokersShortname; set => m_brokersShortname = value; }
		public decimal? Brokerageamount { get => m_brokerageamount; set => m_brokerageamount = value; }
		public decimal? BrokerageCoc { get => m_brokerageCoc; set => m_brokerageCoc = value; }
		public decimal? Farinterbankamount { get => m_farinterbankamount; set => m_farinterbankamount = value; }
		/// <summary>
		/// Typed decimal? while ForwarddealsId is int?. Copying an int id in converts implicitly,
		/// but converting back to int truncates any fraction and throws OverflowException when the
		/// value is out of int range.
		/// </summary>
		public decimal? ForwarddealsIdFather { get => m_forwarddealsIdFather; set => m_forwarddealsIdFather = value; }
		public decimal? Referencevaluecur1 { get => m_referencevaluecur1; set => m_referencevaluecur1 = value; }
		public decimal? Referencevaluecur2 { get => m_referencevaluecur2; set => m_referencevaluecur2 = value; }
		public string Allocation { get => m_allocation; set => m_allocation = value; }
		public int? CompoundproductsIdFrom { get => m_compoundproductsIdFrom; set => m_compoundproductsIdFrom = value; }
		public string Localliquidation { get => m_localliquidation; set => m_localliquidation = value; }
		public decimal? Localspotrate { get => m_localspotrate; set => m_localspotrate = value; }
		public decimal? Localpoints { get => m_localpoints; set => m_localpoints = value; }
		public decimal? KdbtablesIdLocalliquidation { get => m_kdbtablesIdLocalliquidation; set => m_kdbtablesIdLocalliquidation = value; }
		public decimal? Localliquidationamount { get => m_localliquidationamount; set => m_localliquidationamount = value; }
		public decimal? Liquidationorgcaptamt { get => m_liquidationorgcaptamt; set => m_liquidationorgcaptamt = value; }
		public string Iscls { get => m_iscls; set => m_iscls = value; }
		public string Originalid { get => m_originalid; set => m_originalid = value; }
		/// <summary>
		/// Lastmodifdate is the only property typed as a date (DateTime?). Timestamp is a string,
		/// and neither value is converted into the other here.
		/// </summary>
		public DateTime? Lastmodifdate { get => m_lastmodifdate; set => m_lastmodifdate = value; }
		public string Downloadkey { get => m_downloadkey; set => m_downloadkey = value; }
		public string Batchflag { get => m_batchflag; set => m_batchflag = value; }
		public string Timestamp { get => m_timestamp; set => m_timestamp = value; }
		public string UserLast { get => m_userLast; set => m_userLast = value; }
		/// <summary>
		/// Folder and the numbered FolderSwap, FolderSpotrisk, FolderSpotadjust and FolderCorporate
		/// properties are separate strings. Their numbering implies no ordering or fallback between
		/// them, and an unset one reads null.
		/// </summary>
		public string Folder { get => m_folder; set => m_folder = value; }
		public string Purpose { get => m_purpose; set => m_purpose = value; }
		public string Typeofinstr { get => m_typeofinstr; set => m_typeofinstr = value; }
		public string Pair { get => m_pair; set => m_pair = value; }
		public string PairLocal { get => m_pairLocal; set => m_pairLocal = value; }
		public string Customer { get => m_customer; set => m_customer = value; }
		public string CurrencyLiq { get => m_currencyLiq; set => m_currencyLiq = value; }
		public string CurrencySplit { get => m_currencySplit; set => m_currencySplit = value; }
		public string PairSplit { get => m_pairSplit; set => m_pairSplit = value; }
		public string FolderSwap1 { get => m_folderSwap1; set => m_folderSwap1 = value; }
		public string FolderSwap2 { get => m_folderSwap2; set => m_folderSwap2 = value; }
		public string FolderSpotrisk1 { get => m_folderSpotrisk1; set => m_folderSpotrisk1 = value; }
		public string FolderSpotrisk2 { get => m_folderSpotrisk2; set => m_folderSpotrisk2 = value; }
		public string FolderSpotrisk3 { get => m_folderSpotrisk3; set => m_folderSpotrisk3 = value; }
		public string FolderSpotadjust1 { get => m_folderSpotadjust1; set => m_folderSpotadjust1 = value; }
		public string FolderSpotadjust2 { get => m_folderSpotadjust2; set => m_folderSpotadjust2 = value; }
		public string FolderSpotadjust3 { get => m_folderSpotadjust3; set => m_folderSpotadjust3 = value; }
		public string FolderSpotadjust4 { get => m_folderSpotadjust4; set => m_folderSpotadjust4 = value; }
		public string FolderCorporate1 { get => m_folderCorporate1; set => m_folderCorporate1 = value; }
		public string FolderCorporate2 { get => m_folderCorporate2; set => m_folderCorporate2 = value; }
		public string CurrencyBrokerage { get => m_currencyBrokerage; set => m_currencyBrokerage = value; }
		public string Codifier { get => m_codifier; set => m_codifier = value; }
		public string FolderLocalliquidation { get => m_folderLocalliquidation; set => m_folderLocalliquidation = value; }
		public string UserName { get => m_userName; set => m_userName = value; }
		/// <summary>
		/// Location is the only string property that starts as an empty string rather than null. A
		/// check for a missing location has to test for empty, and also for null, because a caller
		/// may assign null explicitly.
		/// </summary>
		public string Location { get => m_location; set => m_location = value; }
		public string Relegation { get => m_relegation; set => m_relegation = value; }
		/// <summary>
		/// Ccy1pl, Ccy2pl, Groupnumber and Localamount are plain int, so an unset value reads 0 and
		/// cannot be told apart from a real 0. Assigning them from an int? source needs .Value, an
		/// explicit cast or GetValueOrDefault().
		/// </summary>
		public int Ccy1pl { get => m_ccy1pl; set => m_ccy1pl = value; }
		public int Ccy2pl { get => m_ccy2pl; set => m_ccy2pl = value; }
		public int Groupnumber { get => m_groupnumber; set => m_groupnumber = value; }
		public int Localamount { get => m_localamount; set => m_localamount = value; }
		public string Acctdate { get => m_acctdate; set => m_acctdate = value; }
		/// <summary>
		/// Tag0 to Tag7 and Inf0 to Inf5 are generic string slots, and Val0 to Val5 are generic
		/// decimal? slots. No meaning is assigned to any of them here; the code that reads and
		/// writes them decides what they hold.
		/// </summary>
		public string Tag0 { get => m_tag0; set => m_tag0 = value; }
		public string Tag1 { get => m_tag1; set => m_tag1 = value; }
		public string Tag2 { get => m_tag2; set => m_tag2 = value; }
		public string Tag3 { get => m_tag3; set => m_tag3 = value; }
		public string Tag4 { get => m_tag4; set => m_tag4 = value; }
		public string Tag5 { get => m_tag5; set => m_tag5 = value; }
		public string Tag6 { get => m_tag6; set => m_tag6 = value; }
		public string Tag7 { get => m_tag7; set => m_tag7 = value; }
		public string Inf0 { get => m_inf0; set => m_inf0 = value; }
		public string Inf1 { get => m_inf1; set => m_inf1 = value; }
		public string Inf2 { get => m_inf2; set => m_inf2 = value; }
		public string Inf3 { get => m_inf3; set => m_inf3 = value; }
		public string Inf4 { get => m_inf4; set => m_inf4 = value; }
		public string Inf5 { get => m_inf5; set => m_inf5 = value; }
		public decimal? Val0 { get => m_val0; set => m_val0 = value; }
		public decimal? Val1 { get => m_val1; set => m_val1 = value; }
		public decimal? Val2 { get => m_val2; set => m_val2 = value; }
		public decimal? Val3 { get => m_val3; set => m_val3 = value; }
		public decimal? Val4 { get => m_val4; set => m_val4 = value; }
		public decimal? Val5 { get => m_val5; set => m_val5 = value; }
		/// <summary>
		/// None of the three margin-currency values is computed from the others, so each must be
		/// assigned explicitly. A null in one does not affect the rest.
		/// </summary>
		public decimal? MarginccyAmt { get => m_marginccyAmt; set => m_marginccyAmt = value; }
		public decimal? MarginccylocAmt { get => m_marginccylocAmt; set => m_marginccylocAmt = value; }
		public decimal? MarginccylocRate { get => m_marginccylocRate; set => m_marginccylocRate = value; }
		public string AtsgroupShortname { get => m_atsgroupShortname; set => m_atsgroupShortname = value; }
		#endregion
	}
}
