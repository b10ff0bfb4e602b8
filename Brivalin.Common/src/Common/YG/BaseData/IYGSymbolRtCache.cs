/*
 * Query contract over symbol data. Lookups go by string id, decimal id, symbol, name with group,
 * or symbol group id. Two list methods return YgSymbolRt collections, and two more return
 * HrAtsuserSymbol lists for the local user or a named user.
 */
using Galvefen.Model.DataManager.StaticData;
using Galvefen.Model.YG;
using System.Collections.Generic;

namespace Brivalin.Common.YG.BaseData
{
    /// <summary>
    /// Symbol
    /// </summary>
    public interface IYGSymbolRtCache
    {
        /// <summary>
        /// 查询YgSymbolRt表的所有数据
        /// </summary>
        /// <returns>YgSymbolRt集合</returns>
        List<YgSymbolRt> selectAllSymbol();

        List<YgSymbolRt> selectAllSymbolOfPerssion();

        /// <summary>
        /// 按照symbolid查询symbol
        /// </summary>
        /// <param name="symbolid"></param>
        /// <returns>YgSymbolRt</returns>
        YgSymbolFxRt selectBySymbolId(string symbolid);

        YgSymbolRt selectBySymbol_C(string symbol);

        /// <summary>
        /// Mind the casing: this one takes a decimal and returns YgSymbolRt, while selectBySymbolId
        /// takes a string and returns YgSymbolFxRt.
        /// </summary>
        YgSymbolRt selectBySymbolID(decimal symbolid);

        List<YgSymbolRt> selectSymbolListBySymbolGroupId(string symbolGroupId);

        YgSymbolRt selectByNameAndGroup(string name, string group);

        List<HrAtsuserSymbol> getByLocal_User();

        List<HrAtsuserSymbol> getByUser(string name);
    }
}
