/*
 * Gathers small stateless helpers shared by the forms: month boundary dates, text cleanup and
 * casing, and a loose e-mail pattern check. Every method is static and works only on its argument.
 * SplitCapitalizedWords is an extension method on string.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;

namespace FinAdmin
{
    public static class General
    {
       
        public enum DealerFinanceOptions
        {
            DealerPayments,
            DealerBonuses,
            PaymentsRecon,
            NonPaymentsRecon
        }
               
        /// <summary>
        /// Keeps the year and month and sets the day to 1; the time of day is dropped and Kind
        /// becomes Unspecified.
        /// </summary>
        public static DateTime GetFirstDayOfMonth(DateTime givenDate)
        {
            DateTime dRet = new DateTime(givenDate.Year, givenDate.Month, 1);
            return dRet;
        }

        /// <summary>
        /// Goes to the first of the next month and steps back one day. Mid-February in a leap year
        /// gives 1 March minus a day, the 29th, so month lengths and leap years need no table. The
        /// result is at midnight.
        /// </summary>
        public static DateTime GetTheLastDayOfMonth(DateTime givenDate)
        {
            DateTime dRet = GetFirstDayOfMonth(givenDate);
            dRet = dRet.AddMonths(1);
            dRet = dRet.Subtract(new TimeSpan(1, 0, 0, 0));
            return dRet;

        }
        
        /// <summary>
        /// Removes every ampersand. A null str throws at Contains. Adding strings to chars extends
        /// the removal with no other change.
        /// </summary>
        public static string RemoveAmpersand(string str)
        {
            string[] chars = new string[] { "&" };
            for (int i = 0; i < chars.Length; i++)
            {
                if (str.Contains(chars[i]))
                {
                    str = str.Replace(chars[i], "");
                }
            }
            return str;
        }
        
        /// <summary>
        /// Splits a string that is in PascalCase or camelCase into seperate words.
        /// </summary>
        /// <returns>A string of all the words that were seperated by inserting a space
        /// character in between each word.</returns>
        public static string SplitCapitalizedWords(this string source)
        {
            if (String.IsNullOrEmpty(source))
                return String.Empty;

            // A capacity of twice the length covers the worst case of one added space per
            // character.
            var newText = new StringBuilder(source.Length * 2);
            newText.Append(source[0]);
            // Starting at index 1 keeps a leading capital from getting a space. Consecutive
            // capitals each get one, so PDFFile becomes P D F File.
            for (int i = 1; i < source.Length; i++)
            {
                if (Char.IsUpper(source[i]))
                    newText.Append(' ');
                newText.Append(source[i]);
            }
            return newText.ToString();
        }        

        /// <summary>
        /// Lowercasing first matters because TextInfo.ToTitleCase leaves all-uppercase words
        /// unchanged, so MAIN ROAD becomes Main Road. A null str throws, and casing follows the
        /// current culture.
        /// </summary>
        public static string ToTitleCase(string str)
        {
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(str.ToLower());
        }

        public static string FirstLetterToUpper(string str)
        {
            if (str == null)
                return null;
            str = str.ToLower();

            // A string of length one is upper-cased too, so a returns A, and an empty string
            // returns empty.
            if (str.Length > 0)
                return char.ToUpper(str[0]) + str.Substring(1);

            return str;
        }

        public static bool ValidateEmail(string emailID)
        {
            Regex emailRegex = new Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
            if (emailRegex.IsMatch(emailID) == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }        

    }


}
