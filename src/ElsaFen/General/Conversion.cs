/*
 * Parses text into a decimal with Convert.ToDecimal under the current culture, returning a
 * fallback (zero in the one-argument overload) when the text is null, malformed or out of range.
 */
using System;

namespace ElsaFen.General
{
    public static class Conversion
    {
        public static decimal StrToDecimal(string value)
        {
            return (StrToDecimal(value, 0));
        }

        public static decimal StrToDecimal(string value, decimal defaultvalue)
        {
            if (value == null)
            {
                return (defaultvalue);
            }
            try
            {
                return (Convert.ToDecimal(value));
            }
            catch
            {
                return (defaultvalue);
            }
        }
    }
}
