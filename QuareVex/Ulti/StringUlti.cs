/*
 * String helpers for phone numbers, meeting-member packing and search. SearchForString and
 * ResponseTranslator both normalise spacing through ClearSpaces before comparing, and SearchRank
 * turns a search result into a sortable rank.
 */
using System;
using QuareVex.Entities;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text;

namespace QuareVex.Ulti
{
    public static class StringUlti
    {
        public static bool IsValidPhoneNumber(this string s)
        {
            // The pattern is not anchored, so any single digit, * or # anywhere in the string is
            // enough: "abc1" returns true. A null input throws.
            var isMatch = Regex.IsMatch(s, "[0-9*#]");
            return isMatch;
        }

        public static string CorrectPhoneNumber(this string phone)
        {
            // The prefix is replaced before digits are stripped; if the order were reversed, the
            // '+' would be removed and "84" would stay. For example, "+84 912-345" becomes
            // "0912345".
            phone = phone.Replace("+84", "0");
            phone = Regex.Replace(phone, @"[^\d]", "");

            return phone;
        }

        public static string PackageMeetingMember(MeetingMember[] members)
        {
            var sb = new StringBuilder();

            foreach (var member in members)
            {
                // Each member produces "Type,MobilePhone,AllowMic,EmployeeId;", so the output ends
                // with ';' and an empty array yields "".
                sb.Append(member.Type + ",");
                sb.Append(member.MobilePhone + ",");
                sb.Append(member.AllowMic + ",");
                sb.Append(member.EmployeeId + ";");
            }

            return sb.ToString();
        }

        /// <summary>
        /// - 0: Equal
        ///
        /// - 1: Like
        ///
        /// - (-1): None
        /// </summary>
        /// <param name="searchStr">Searc for</param>
        /// <param name="compareValue">Search value</param>
        /// <returns>0 (equal) / 1 (like) / -1 (none)</returns>
        public static int SearchForString(this string searchStr, string compareValue)
        {
            if (string.IsNullOrWhiteSpace(searchStr)) return -1;
            if (string.IsNullOrWhiteSpace(compareValue)) return -1;

            // Both values are normalised first, so "John  Smith " and "John Smith" compare as
            // equal.
            searchStr = searchStr.ClearSpaces();
            compareValue = compareValue.ClearSpaces();

            if (string.Equals(searchStr, compareValue, StringComparison.OrdinalIgnoreCase))
                return 0;
            // A "like" result means compareValue occurs inside searchStr, ignoring case: "John
            // Smith" searched for "smith" returns 1.
            if (searchStr.IndexOf(compareValue, StringComparison.OrdinalIgnoreCase) > -1)
                return 1;
            return -1;
        }

        /// <summary>
        /// Sort rank of a SearchForString result: 0 (equal), 1 (like), and 2 for a miss, so a miss
        /// ranks after any match.
        /// </summary>
        public static int SearchRank(this int searchIndex)
        {
            return searchIndex == -1 ? 2 : searchIndex;
        }

        public static string ClearSpaces(this string value)
        {
            // Only runs of two or more plain spaces collapse, while tabs are left alone. Trim then
            // strips any whitespace at the ends, so "  a   b " becomes "a b". A new Regex is built
            // on each call.
            var regex = new Regex(@"[ ]{2,}", RegexOptions.None);
            return regex.Replace(value, " ").Trim();
        }
    }
}
