using System.Collections.Generic;
using Galvefen.Model.DataManager.StaticData;

namespace Brivalin.Common.Data
{
    /// <summary>
    /// Tenor cache; the sequence values give the order tenors are sorted in.
    /// </summary>
    public interface ITenor
    {
        /// <summary>
        /// 加载缓存
        /// </summary>
        void LoadTenor();

        /// <summary>
        /// 获取tenor名称
        /// </summary>
        /// <param name="tenorName">tenor名称</param>
        string GetCodeByName(string tenorName);

        /// <summary>
        /// 获取tenor代码
        /// </summary>
        /// <param name="code">tenor代码</param>
        string GetNameByCode(string code);

        /// <summary>
        /// 根据名字获得期限的顺序
        /// </summary>
        /// <param name="tenorName"></param>
        /// <returns></returns>
        decimal GetSeqByName(string tenorName);
   
        /// <summary>
        /// 根据code获得期限的顺序
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        decimal GetSeqByCode(string code);


        /// <summary>
        /// Lookup by tenor code.
        /// </summary>
        DdlnDefTbl GetTenorByCode(string code);

        DdlnDefTbl GetTenorByName(string name);
     
        List<DdlnDefTbl> GetAllTenors();

        /// <summary>
        /// Loads maturity classes, which are kept apart from the tenor table.
        /// </summary>
        void LoadMaturity();

        List<Maturityclasses>  GetAllMaturity();

        /// <summary>
        /// 清除缓存
        /// </summary>
        void Clear();
    }
}
