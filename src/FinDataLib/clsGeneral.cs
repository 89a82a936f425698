/*
 * Small string helpers for spacing words out of mixed-case text and for capitalising a word.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace FinDataLib
{
    public static class clsGeneral
    {

        public static string SplitOnCapitalLetters3(this string inputString)
        {

            // Adds a space before each uppercase letter except the first character: "HelloWorld"
            // becomes "Hello World", "ABC" becomes "A B C", and a null input throws.
            return inputString.Aggregate(string.Empty, (result, next) =>
                char.IsUpper(next) && result.Length > 0 ? result + " " + next : result + next);
        }

        public static string UppercaseFirst(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }

            // Only the first character stays uppercase; "hELLO" becomes "Hello". Null or empty
            // input returns an empty string.
            return char.ToUpper(str[0]) + str.Substring(1).ToLower();
        }

    }
}
