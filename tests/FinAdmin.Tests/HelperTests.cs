/*
 * Checks helper code: month arithmetic and period labels, ID number birth dates and ages, text
 * helpers, enum descriptions and lookups, merge field listing, and the rewrite of a branch
 * connection string. The constructor sets the invariant culture on the current thread. xUnit
 * builds a new instance for each test, so every test sees English month names and invariant
 * formats whatever the machine's culture.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using FinAdmin;
using FinDataLib;
using Xunit;

namespace FinAdmin.Tests
{
    public class HelperTests
    {
        public HelperTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void DateFunctions_MonthArithmetic()
        {
            // The time of day is dropped, and Feb 2028, a leap year, ends on the 29th.
            Assert.Equal(new DateTime(2028, 2, 29), clsDateFunctions.GetTheLastDayOfMonth(new DateTime(2028, 2, 10, 15, 0, 0)));
            Assert.Equal(new DateTime(2028, 2, 1), clsDateFunctions.GetFirstDayOfMonth(new DateTime(2028, 2, 10, 15, 0, 0)));
            // The date is written as yyyyMMdd and read as an integer.
            Assert.Equal(19990307, clsDateFunctions.ConvertDateTo8Numeric(new DateTime(1999, 3, 7)));

            // 27 months, split as 2 years and 3 months, is one more than the 26 month steps from
            // January 2020 to March 2022. The days, 31 against 1, do not lower it.
            var diff = clsDateFunctions.YearMonthDiff(new DateTime(2020, 1, 31), new DateTime(2022, 3, 1));
            Assert.Equal(new[] { 27, 2, 3 }, new[] { diff.TotalMonths, diff.Years, diff.Months });

            // The later date is passed first and the parts are still positive. 10 Mar 2020 09:00
            // to 12 May 2021 11:30 is 1 year, 2 months, 2 days, 2 hours and 30 minutes.
            var span = clsDateFunctions.DateTimeSpan.CompareDates(new DateTime(2021, 5, 12, 11, 30, 0), new DateTime(2020, 3, 10, 9, 0, 0));
            Assert.Equal(new[] { 1, 2, 2, 2, 30 }, new[] { span.Years, span.Months, span.Days, span.Hours, span.Minutes });
        }

        [Fact]
        public void DateFunctions_PeriodLabelsCrossTheYearEnd()
        {
            var start = new DateTime(2030, 11, 1);
            // Two-digit years roll from 30 to 31 at January. GetYearMonthArray does not pad the
            // month, so Jan 2031 reads 20311.
            Assert.Equal(new[] { "11/30", "12/30", "01/31" }, clsDateFunctions.GetMonthStringYear(start).Take(3));
            Assert.Equal(new[] { "Nov 30", "Dec 30", "Jan 31" }, clsDateFunctions.GetMonthNamesYear(start).Take(3));
            Assert.Equal(new[] { "203011", "203012", "20311" }, clsDateFunctions.GetYearMonthArray(start).Take(3));
            // Quarter labels step three months from the start month.
            Assert.Equal(new[] { "Nov 30", "Feb 31", "May 31", "Aug 31" }, clsDateFunctions.GetQuarterNamesYear(start));
        }

        [Fact]
        public void DateFunctions_IdNumberGivesBirthDateAndAge()
        {
            // The first six digits are YYMMDD: 05 gives 2005 and 90 gives 1990. A string too short
            // for a full date throws.
            Assert.Equal(new DateTime(2005, 3, 15), clsDateFunctions.CovertIDToBirthDate("0503155800087"));
            Assert.Equal(new DateTime(1990, 12, 1), clsDateFunctions.CovertIDToBirthDate("9012015800087"));
            Assert.ThrowsAny<Exception>(() => clsDateFunctions.CovertIDToBirthDate("9013"));

            // Age counts only completed years, so the day before the tenth birthday gives 9.
            Assert.Equal(9, clsDateFunctions.GetAge(new DateTime(2000, 6, 15), new DateTime(2010, 6, 14)));
            Assert.Equal(10, clsDateFunctions.GetAge(new DateTime(2000, 6, 15), new DateTime(2010, 6, 15)));
        }

        [Fact]
        public void General_TextAndDateHelpers()
        {
            Assert.Equal(new DateTime(2028, 2, 29), General.GetTheLastDayOfMonth(new DateTime(2028, 2, 3)));
            Assert.Equal(new DateTime(2028, 2, 1), General.GetFirstDayOfMonth(new DateTime(2028, 2, 3, 8, 0, 0)));
            // Only the ampersand is removed, so both spaces around it remain.
            Assert.Equal("Smith  Sons", General.RemoveAmpersand("Smith & Sons"));
            // Each capital starts a word, so an acronym splits letter by letter.
            Assert.Equal("P D F File", "PDFFile".SplitCapitalizedWords());
            Assert.Equal("", "".SplitCapitalizedWords());
            Assert.Equal("Main Road", General.ToTitleCase("MAIN ROAD"));
            Assert.Equal("Hello", General.FirstLetterToUpper("hELLO"));
            Assert.Equal("A", General.FirstLetterToUpper("a"));
            // For null, FirstLetterToUpper returns null while UppercaseFirst below returns an
            // empty string. Both lower the rest of the text.
            Assert.Null(General.FirstLetterToUpper(null));
            Assert.True(General.ValidateEmail("jane.doe@example.co.za"));
            Assert.False(General.ValidateEmail("jane.doe.example"));

            Assert.Equal("Dealer Bonus Payment", "DealerBonusPayment".SplitOnCapitalLetters3());
            Assert.Equal("Cape town", clsGeneral.UppercaseFirst("cAPE TOWN"));
            Assert.Equal("", clsGeneral.UppercaseFirst(null));
        }

        /// <summary>
        /// Only Red carries a Description. Green's value 3 appears in the list as "3".
        /// </summary>
        private enum Colour
        {
            [Description("Bright red")] Red,
            Green = 3
        }

        [Fact]
        public void Enums_NamesValuesAndLists()
        {
            Assert.Equal("Bright red", Colour.Red.GetDescription());
            // GetDescription gives null without the attribute. GetDescriptionName falls back to
            // the member name but gives null for an undefined value.
            Assert.Null(Colour.Green.GetDescription());
            Assert.Null(((Colour)7).GetDescriptionName());
            Assert.Equal("Green", Colour.Green.GetDescriptionName());

            // Names match regardless of case, and an unknown name gives the default, Red at 0. A
            // non-enum type argument throws exactly System.Exception.
            Assert.Equal(Colour.Green, clsEnums.GetEnumValue<Colour>("green"));
            Assert.Equal(Colour.Red, clsEnums.GetEnumValue<Colour>("blue"));
            Assert.Equal(Colour.Green, clsEnums.GetEnumValue<Colour>(3));
            Assert.Throws<Exception>(() => clsEnums.GetEnumValue<int>("1"));

            var list = clsEnums.GetEnumList<Colour>();
            Assert.Equal(new[] { "0", "3" }, list.Select(x => x.Value));
            Assert.Equal(new[] { "Bright red", null }, list.Select(x => x.Description));
        }

        [Fact]
        public void Tables_MergeFieldsAreSortedAndGrouped()
        {
            // Field names come back sorted. Groups are sorted by TableName, and no group name
            // contains an underscore.
            var fields = clsTables.GetMergeFields().Select(x => x.ColName).ToList();
            Assert.Contains("Contract_Number", fields);
            Assert.Equal(fields.OrderBy(x => x), fields);

            var groups = clsTables.GetMergeFieldsOrg();
            Assert.Equal(groups.Select(x => x.TableName).OrderBy(x => x), groups.Select(x => x.TableName));
            var pf = groups.Single(x => x.TableName == "PFTransactions");
            Assert.Contains(pf.cols, x => x.ColName == "Contract_Number");
            Assert.DoesNotContain(groups, x => x.TableName.Contains("_"));
        }

        [Fact]
        public void BranchTransactions_BuildConnectionStringSwapsTheHost()
        {
            // When the host differs, it is replaced by the address with the port kept, and the
            // string is rebuilt without Pooling=false. When the host already equals the address,
            // the string comes back unchanged.
            string stored = "Data Source=branch.example,1533;Initial Catalog=BR1;User ID=u;Password=p;Connect Timeout=5;Pooling=false";
            Assert.Equal("Data Source=127.0.0.1,1533;Initial Catalog=BR1;User ID=u;Password=p;Connect Timeout=5",
                clsBranchTransactions.BuildConnectionString(stored, IPAddress.Loopback));

            string same = "Data Source=127.0.0.1,1533;Initial Catalog=BR1;User ID=u;Password=p;Connect Timeout=5;Pooling=false";
            Assert.Equal(same, clsBranchTransactions.BuildConnectionString(same, IPAddress.Loopback));
        }
    }
}
