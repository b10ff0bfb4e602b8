/*
 * Converts loosely typed values to strings, integers, decimals and doubles without throwing.
 * Nearly every method catches parse or conversion failures and returns a neutral value (an empty
 * string, 0 or null), so callers cannot tell a failed conversion from a real zero. The methods
 * ending in 2 round a nullable decimal by formatting it with the N format and parsing the text
 * back.
 */
using System;

namespace Brivalin.Common.Utils
{
    public class CommonUtils
    {
        public static string ConvertToString(object obj)
        {
            return obj == null ? string.Empty : obj.ToString();
        }

        public static string ConvertToString(object obj, string defaultValue)
        {
            // An object whose ToString is empty also yields defaultValue; ToString is called
            // twice.
            return obj == null || obj.ToString().Length == 0 ? defaultValue : obj.ToString();
        }
        public static int ConvertToInt(object obj)
        {
            if (obj != null)
            {
                try
                {
                    if (!string.IsNullOrEmpty(obj.ToString()))
                    {
                        // Convert.ToInt32 works on the object, not its text. A double 2.5 is
                        // rounded to even and gives 2, while the string "2.5" throws and ends in
                        // 0.
                        return Convert.ToInt32(obj);
                    }
                }
                catch (Exception ex)
                {
                }
            }
            return 0;
        }

        public static long ConvertToLong(string obj)
        {
            try
            {
                return Convert.ToInt64(Convert.ToDouble(obj));
            }
            catch (Exception ex)
            {
                return 0;
            }            
        }

        public static decimal? ConvertToDecimalOrNull(object obj)
        {
            if (obj != null)
            {
                try
                {
                    decimal d = 0;
                    // Unparsable text gives null here, where ConvertToDecimal gives 0.
                    if (decimal.TryParse(obj.ToString(), out d))
                        return d;
                }
                catch (Exception ex)
                {
                }
            }
            return null;
        }


        public static decimal ConvertToDecimal(object obj)
        {
            if (obj != null)
            {
                try
                {
                    decimal d = 0;
                    // The TryParse result is ignored; on failure d is set to 0, so unparsable text
                    // returns 0.
                    decimal.TryParse(obj.ToString(), out d);
                    return d;
                }
                catch (Exception ex)
                {
                }
            }
            return 0;
        }


        public static string formatString(string obj,int num)
        {
            try
            {
                decimal d = 0;
                if (decimal.TryParse(obj, out d))
                {
                    // "N" plus num sets the decimal places and adds group separators. In a culture
                    // that groups with commas, "1234.5" with num 2 becomes "1,234.50". Text that
                    // does not parse comes back unchanged.
                    return d.ToString("N" + num.ToString());
                }
                return obj;
            }
            catch (Exception ex)
            {
                return obj;
            }
        }

        public static double ConvertToDouble(object obj)
        {
            if (obj != null)
            {
                try
                {
                    double d = 0;
                    double.TryParse(obj.ToString(), out d);
                    return d;
                }
                catch (Exception ex)
                {
                }
            }
            return 0;            
        }

        public static double ConvertToDouble2(decimal? obj)
        {
            if (obj.HasValue)
            {
                try
                {
                    double d = 0;
                    // Rounds to two places through text: 3.14159 formats as "3.14" and parses back
                    // as 3.14. A null input returns 0.
                    double.TryParse(obj.Value.ToString("N2"), out d);
                    return d;
                }
                catch (Exception ex)
                {
                }
            }
            return 0;
        }


        public static decimal ConvertToDecimal2(decimal? obj, int num=2)
        {
            if (obj.HasValue)
            {
                try
                {
                    // num sets the decimal places, default 2. For example, 1234.5678 with num 2
                    // formats as "1,234.57" and parses back as 1234.57.
                    string str="N" + num.ToString();
                    decimal d = 0;
                    decimal.TryParse(obj.Value.ToString(str), out d);
                    return d;
                }
                catch (Exception ex)
                {
                }
            }
            return 0;
        }
    }
}
