using Brivalin.Common.Core;
using Galvefen.Model;
using Galvefen.Model.YG;
using System.Collections.Generic;

namespace Brivalin.Common.YG.BaseData
{
    /// <summary>
    /// Term
    /// </summary>
    public interface IYGTerm
    {
        /// <summary>
        /// 通过shortname获取Term
        /// </summary>
        /// <param name="shortname">shortname</param>
        /// <returns>Term</returns>
        YgTerm GetTermByShortname(string shortname);

        /// <summary>
        /// 获取所有的Term
        /// </summary>
        /// <returns>Term</returns>
        List<YgTerm> GetTerms();
        /// <summary>
        /// Returns only the term code for a short name.
        /// </summary>
        string GetTrmCdByShortname(string shortname);
    }
}
