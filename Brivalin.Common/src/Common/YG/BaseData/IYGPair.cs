using Galvefen.Model.YG;
using System.Collections.Generic;
using Brivalin.Common.Core;

namespace Brivalin.Common.YG.BaseData
{
    /// <summary>
    /// Pair
    /// </summary>
    public interface IYGPair
    {
        /// <summary>
        /// 通过shortname获取pair
        /// </summary>
        /// <param name="shortname">shortname 对应货币对的缩写</param>
        /// <returns>Pair</returns>
        YgPair GetPairByShortName(string shortname);

        /// <summary>
        /// 查询所有的Pair
        /// </summary>
        /// <returns>Pair集合</returns>
        List<YgPair> GetPairs();

        /// <summary>
        /// 通过symbol查询ccypair
        /// </summary>
        /// <param name="symbol">（短名称缩写）</param>
        /// <returns></returns>
        int GetDps(string symbol);
        /// <summary>
        ///查询Fwd Dps
        /// </summary>
        /// <param name="symbol">货币对</param>
        /// <returns></returns>
        int GetFwdDps(string symbol);

        /// <summary>
        /// Spread Pips
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        int GetFwdswaptospotadjPctg(string symbol);

        /// <summary>
        /// Spot Pips
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        int GetpointTospotadjPctg(string symbol);

        /// <summary>
        /// quotation
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        int GetQuotation(string symbol);
    }
}
