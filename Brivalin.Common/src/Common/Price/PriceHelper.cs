/*
 * Builds the price lookup key "type.instrument.symbol.tenor", turning "/" in the symbol into ".";
 * for example, "USD/CNY" with tenor "1M" ends in "USD.CNY.1M".
 */
using Galvefen.Foundation.Message;
using Galvefen.Foundation.Utils;
using Galvefen.Model.Blender;
using Galvefen.Model.Pricing;
using System;

namespace Brivalin.Common.Price
{
    public class PriceHelper
    {
        public static string GetKey(string type, string instrument, string symbol, string tenor)
        {
            return string.Format("{0}.{1}.{2}.{3}", type, instrument, symbol.Replace("/", "."), tenor);
        }
    }
}
