/*
 * Reads every row of the Adbchoicesvalues table in one Select at Load and groups them by Typecode
 * into a dictionary that GetAdbchoicesvalues answers from. Clear and UnLoad swap in an empty
 * dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Brivalin.Common.Core;
using Galvefen.DAL.Interface.Common;
using Galvefen.Foundation.Condition;
using Galvefen.Model.Common;

namespace Brivalin.Common.Data
{
    /// <summary>
    /// The choice lists of the server, loaded at once and kept by type code; an unknown type code has no list (null).
    /// </summary>
    public class AdbChoicesImpl : IAdbChoices, IBaseData
    {
        private Dictionary<string, List<Adbchoicesvalues>> dic = new Dictionary<string, List<Adbchoicesvalues>>();

        public IAdbchoicesvaluesDALServer IAdbchoicesvaluesDALServer { get; set; }

        public void Load()
        {
            // The condition names only the table, so every row of every type code is fetched.
            var result = IAdbchoicesvaluesDALServer.Select(new Condition() { TableName = "Adbchoicesvalues" });
            // On a failed header or a null body the old dictionary stays, so a reload that fails
            // keeps the previous lists.
            if (WebServicesHelper.CheckResult(result.Header, false) && result.Body != null)
            {
                // Rows with an equal Typecode share one list, in the order the server returned
                // them.
                dic = result.Body.GroupBy(c => c.Typecode).ToDictionary(g => g.Key, g => g.ToList());
            }
        }

        public List<Adbchoicesvalues> GetAdbchoicesvalues(string key)
        {
            List<Adbchoicesvalues> list;
            // The null check comes first because a dictionary lookup with a null key throws.
            return key != null && dic.TryGetValue(key, out list) ? list : null;
        }

        public void Clear()
        {
            dic = new Dictionary<string, List<Adbchoicesvalues>>();
        }

        public void UnLoad()
        {
            Clear();
        }
    }
}
