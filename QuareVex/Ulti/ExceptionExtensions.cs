/*
 * Detects network failures by comparing the exception message exactly with two fixed texts; any
 * other wording returns false.
 */
using System;

namespace QuareVex.Ulti
{
    public static class ExceptionExtensions
    {
        public static bool IsNetworkUnreachable(this Exception e)
        {
            return e.Message == "Network is unreachable" || e.Message == "Not connected";
        }
    }
}
