using Galvefen.Model.YG;
using System.Collections.Generic;

namespace Brivalin.Common.YG.BaseData
{
    /// <summary>
    /// Account
    /// </summary>
    public interface IYGAccount
    {
        /// <summary>
        /// 获取所有的Account
        /// </summary>
        /// <returns>Account</returns>
        List<YgAccount> GetAccounts();
    }
}
