/*
 * Parses a string as a long and returns 0 when parsing fails, including for null, empty or
 * out-of-range input such as "12a".
 */
using System;

namespace QuareVex.Ulti
{
    public static class ConvertUlti
    {
        public static long ToLong(this string value)
        {
            long number;
            Int64.TryParse(value, out number);
            return number;
        }
    }
}
