using System.Collections.Generic;
using Galvefen.Model.DataManager.StaticData;

namespace Brivalin.Common.Data
{
    /// <summary>
    /// Currency table cache that maps between currency names and codes, and flags gold.
    /// </summary>
    public interface ICcy
    {
        /// <summary>
        /// 加载货币表
        /// </summary>
        void LoadCcy();

        /// <summary>
        /// 通过货币名称获取货币Code
        /// </summary>
        /// <param name="ccyName">货币名称</param>
        /// <returns>货币Code</returns>
        string GetCodeByName(string ccyName);

        /// <summary>
        /// 通过货币Code获取货币名称
        /// </summary>
        /// <param name="code">货币Code</param>
        /// <returns>货币名称</returns>
        string GetNameByCode(string code);

        /// <summary>
        /// 货币是否Gold
        /// </summary>
        /// <param name="ccyName">货币名称</param>
        /// <returns>gold？true：false</returns>
        bool IsGoldByName(string ccyName);

        /// <summary>
        /// 货币是否Gold
        /// </summary>
        /// <param name="ccyName">货币code</param>
        /// <returns>gold？true：false</returns>
        bool IsGoldBySymbol(string ccyName);

        /// <summary>
        /// Lookup by currency code.
        /// </summary>
        CcyTbl GetCcyByCode(string code);

        /// <summary>
        /// Lookup by currency name.
        /// </summary>
        CcyTbl GetCcyByName(string name);

        List<CcyTbl> GetAllCcys();

        /// <summary>
        /// 清除缓存
        /// </summary>
        void Clear();
    }
}
