/*
 * Holds two formula strings, one for the bid side and one for the ask side, with no evaluation
 * done here.
 */
using Galvefen.Foundation.Configuration;
using Galvefen.Foundation.Utils.Calculator;
using System.Data.SqlClient;

namespace Brivalin.Common.Price
{
    public class PtsFormula
    {
        public string BidFormula
        {
            get;
            set;
        }
        public string AskFormula
        {
            get;
            set;
        }
    }
}
