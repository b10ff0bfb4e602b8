using System.Collections.Generic;
using System;
using Brivalin.Common.Core;
using Galvefen.Model.Admin;

namespace Brivalin.Common.Calender
{
    /// <summary>
    /// Holiday-aware value-date arithmetic per currency; dates go in as int or string and come out
    /// as DateTime.
    /// </summary>
    public interface ICalender
    {
        /// <summary>
        /// 加载CALEDR
        /// </summary>
        void LoadCalender();

        /// <summary>
        /// 获取周期
        /// </summary>
        /// <param name="period">人民币周期</param>
        /// <returns>真实周期</returns>
        string GetPeriod(string period);

        /// <summary>
        /// 推导真日期
        /// </summary>
        /// <param name="ccy">货币</param>
        /// <param name="startdate">开始日期</param>
        /// <param name="period">周期</param>
        /// <returns>目标日期</returns>
        DateTime AdvanceDate(string ccy, int startdate, string period);

        /// <summary>
        /// 推导真日期
        /// </summary>
        /// <param name="ccy">货币</param>
        /// <param name="startdate">开始日期</param>
        /// <param name="period">周期</param>
        /// <param name="type">类型 ：Spot,Fwd</param>
        /// <returns>目标日期</returns>
        DateTime AdvanceDate(string ccy, int startdate, string period, string type);
        /// <summary>
        /// 根据货币-周期（ON/TN/SN）获取目标日期
        /// </summary>
        /// <param name="ccy"></param>
        /// <param name="startdate"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        DateTime AdvanceDateNear(string ccy, int startdate, string period);

        /// <summary>
        /// 推导真日期
        /// </summary>
        /// <param name="ccy">货币</param>
        /// <param name="startdate">开始日期</param>
        /// <param name="period">周期</param>
        /// <returns>目标日期</returns>
        DateTime AdvanceDateSimple(string ccy, int startdate, string period, int type = 1);


        /// <summary>
        /// 是否是节假日
        /// </summary>
        /// <param name="ccy">货币</param>
        /// <param name="date">日期</param>
        /// <returns></returns>
        bool IsHoliday(string ccy, string date);

        /// <summary>
        /// 撤销前清空日历
        /// </summary>
        void Clear();


        /// <summary>
        /// Maps a date string to a maturity date for the currency.
        /// </summary>
        DateTime GetMaturityDate(string ccy, string date);

        /// <summary>
        /// Works back from a maturity date string to its settlement date.
        /// </summary>
        DateTime GetSettlementDateByMaturityDate(string ccy, string date);
        /// <summary>
        /// 计算起息日
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        BatchCalendarResult BatchAdvanceDate(List<BatchCalendarReq> req);
    }
}
