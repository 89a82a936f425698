/*
 * Calendar helpers used across the library: month boundaries, a yyyyMMdd integer, age, birth date
 * from an ID's yyMMdd prefix, inclusive month counts, and twelve labels for a year of periods that
 * starts at any month. The period-label methods all follow the same pattern. The month number is
 * the start month plus an offset, brought back into 1..12 by subtracting 12 once it passes 12. The
 * year comes from adding that offset in months to the start date. DateTimeSpan splits the gap
 * between two moments into calendar years, months, days and a time remainder. Everything is static
 * and keeps no state between calls.
 */
using System;

namespace FinDataLib
{
    public static class clsDateFunctions
    {
        /// <summary>
        /// Keeps the year and month and drops both the day and the time of day.
        /// </summary>
        public static DateTime GetFirstDayOfMonth(DateTime givenDate)
        {
            return new DateTime(givenDate.Year, givenDate.Month, 1);
        }
        /// <summary>
        /// Steps to the first of the next month and back one day, so month length and leap years
        /// come from DateTime itself; any day of February in a leap year gives the 29th. The time
        /// part is always midnight.
        /// </summary>
        public static DateTime GetTheLastDayOfMonth(DateTime givenDate)
        {
            var first = GetFirstDayOfMonth(givenDate);
            first = first.AddMonths(1);
            return first.Subtract(new TimeSpan(1, 0, 0, 0));
        }
        /// <summary>
        /// Builds yyyyMMdd by zero-padding month and day to two digits and joining the text, e.g.
        /// year 1999, month 3, day 7 gives 19990307; the time of day is ignored.
        /// </summary>
        public static int ConvertDateTo8Numeric(DateTime givenDate)
        {
            int year = givenDate.Year;
            int month = givenDate.Month;
            int day = givenDate.Day;

            string y = year.ToString();
            string m = (month.ToString().Length == 1) ? "0" + month.ToString() : month.ToString();
            string d = (day.ToString().Length == 1) ? "0" + day.ToString() : day.ToString();

            return Convert.ToInt32(y + m + d);
        }
        /// <summary>
        /// Counts whole years from birthDate to referenceDate. The year
        /// difference drops by one when the reference month and day fall before the birth month and
        /// day, e.g. birth month 6 day 15 against month 6 day 14 ten years on gives 9. A reference
        /// earlier than birthDate gives zero or a negative number rather than an error.
        /// </summary>
        public static int GetAge(DateTime birthDate, DateTime referenceDate)
        {

            int age = referenceDate.Year - birthDate.Year;

            if (referenceDate.Month < birthDate.Month || (referenceDate.Month == birthDate.Month && referenceDate.Day < birthDate.Day))
            {
                age--;
            }

            return age;
        }
        /// <summary>
        /// ID must begin with six digits in yyMMdd order; shorter or non-numeric text throws. The
        /// century is chosen by comparing yy with the last two digits of the current year: below
        /// them gives 20yy, equal or above gives 19yy. So with the current year ending in 30, 07
        /// becomes 2007 and 45 becomes 1945. An impossible month or day makes the DateTime
        /// constructor throw.
        /// </summary>
        public static DateTime CovertIDToBirthDate(string ID)
        {
            int y = Convert.ToInt32(ID.Substring(0, 2));
            int m = Convert.ToInt32(ID.Substring(2, 2));
            int d = Convert.ToInt32(ID.Substring(4, 2));
            int currentYY = Convert.ToInt32(DateTime.Now.Year.ToString().Substring(2, 2));
            int Century = (y < currentYY) ? 20 : 19;
            var dt = new DateTime((Century * 100 + y), m, d, 0, 0, 0); return dt;

        }
        /// <summary>
        /// Result of YearMonthDiff; Years and Months split TotalMonths into whole years and the
        /// leftover months.
        /// </summary>
        public class YearsMonths
        {
            public int TotalMonths { get; set; }
            public int Years { get; set; }
            public int Months { get; set; }
        }

        /// <summary>
        /// Counts calendar months inclusively and ignores the days, so month 1 to month 12 of one
        /// year gives 12 (1 year, 0 months) and the same month twice gives 1. If endDate's month
        /// comes before startDate's, the total is zero or negative. Integer division and % truncate
        /// toward zero, so Years and Months then come out zero or negative too.
        /// </summary>
        public static YearsMonths YearMonthDiff(DateTime startDate, DateTime endDate)
        {
            int months = (endDate.Year * 12 + endDate.Month) - (startDate.Year * 12 + startDate.Month) + 1;
            // Integer division; 27 months gives 2 years and 3 extra months.
            int years = months / 12;
            int extramonths = months % 12;
            return new YearsMonths { TotalMonths = months, Years = years, Months = extramonths };
        }
        public static string GetMonthName(int month, bool abbrev)
        {
            // Uses the first of the month in a fixed year only to format the current culture's
            // month name; a month outside 1..12 throws here.
            DateTime e = new DateTime(1900, month, 1);
            if (abbrev)
                return e.ToString("MMM");
            else
                return e.ToString("MMMM");
        }
        /// <summary>
        /// Returns twelve "MM/yy" labels starting at FirstPeriod's month, e.g. start month 11 gives
        /// 11, 12, then 01 and 02 carrying the following year, because the year comes from
        /// FirstPeriod.AddMonths(i). The two-digit year is characters three and four of the
        /// four-digit year text.
        /// </summary>
        public static string[] GetMonthStringYear(DateTime FirstPeriod)
        {
            int startMonth = FirstPeriod.Month;

            string[] P = new string[12] { "", "", "", "", "", "", "", "", "", "", "", "" };

            int Mdiff = startMonth;
            DateTime curD = FirstPeriod;

            for (int i = 0; i < 12; i++)
            {
                // Mdiff + i passes 12 once the run crosses a year end. Subtracting 12 once is
                // enough, since i is at most 11 and the result stays within 1..12.
                if ((Mdiff + i) > 12)
                {
                    P[i] = GetMonthString(Mdiff + (i - 12)) + "/" + System.Convert.ToString(curD.AddMonths(i).Year).Substring(2, 2);

                }
                else
                {
                    P[i] = GetMonthString(Mdiff + i) + "/" + System.Convert.ToString(curD.AddMonths(i).Year).Substring(2, 2);
                }
            }

            return P;

        }

        /// <summary>
        /// Zero-pads to two digits, so 3 becomes "03" and 12 stays "12".
        /// </summary>
        public static string GetMonthString(int month)
        {
            return month.ToString().PadLeft(2, '0');
        }
        /// <summary>
        /// Same walk as GetMonthStringYear, but each label is the abbreviated culture month name, a
        /// space and the two-digit year.
        /// </summary>
        public static string[] GetMonthNamesYear(DateTime FirstPeriod)
        {
            int startMonth = FirstPeriod.Month;

            string[] P = new string[12] { "", "", "", "", "", "", "", "", "", "", "", "" };

            int Mdiff = startMonth;
            DateTime curD = FirstPeriod;

            for (int i = 0; i < 12; i++)
            {
                if ((Mdiff + i) > 12)
                {
                    P[i] = GetMonthName(Mdiff + (i - 12), true) + " " + System.Convert.ToString(curD.AddMonths(i).Year).Substring(2, 2);

                }
                else
                {
                    P[i] = GetMonthName(Mdiff + i, true) + " " + System.Convert.ToString(curD.AddMonths(i).Year).Substring(2, 2);
                }
            }

            return P;

        }
        /// <summary>
        /// Returns twelve keys made of the four-digit year followed by the unpadded month number.
        /// Year 2030 month 3 gives "20303" and month 11 gives "203011", so the keys differ in
        /// length.
        /// </summary>
        public static string[] GetYearMonthArray(DateTime FirstPeriod)
        {
            int startMonth = FirstPeriod.Month;

            string[] P = new string[12];

            int Mdiff = startMonth;
            DateTime curD = FirstPeriod;

            for (int i = 0; i < 12; i++)
            {
                if ((Mdiff + i) > 12)
                {
                    P[i] = System.Convert.ToString(curD.AddMonths(i).Year) + (Mdiff + (i - 12)).ToString();

                }
                else
                {
                    P[i] = System.Convert.ToString(curD.AddMonths(i).Year) + (Mdiff + i).ToString();
                }
            }

            return P;

        }
        public static string[] GetQuarterNamesYear(DateTime FirstPeriod)
        {
            int startMonth = FirstPeriod.Month;

            string[] P = new string[4] { "", "", "", "" };

            int Mdiff = startMonth;
            DateTime curD = FirstPeriod;

            for (int i = 0; i < 4; i++)
            {
                if ((Mdiff + 3 * i) > 12)
                {
                    P[i] = GetMonthName(Mdiff + (3 * i - 12), true) + " " + System.Convert.ToString(curD.AddMonths(3 * i).Year).Substring(2, 2);

                }
                else
                {
                    P[i] = GetMonthName(Mdiff + 3 * i, true) + " " + System.Convert.ToString(curD.AddMonths(3 * i).Year).Substring(2, 2);
                }
            }

            return P;

        }

        /// <summary>
        /// Immutable calendar difference; its fields are set only through the constructor, which
        /// CompareDates calls once at the end.
        /// </summary>
        public struct DateTimeSpan
        {
            private enum Phase { Years, Months, Days, Done }

            private readonly int years;
            private readonly int months;
            private readonly int days;
            private readonly int hours;
            private readonly int minutes;
            private readonly int seconds;
            private readonly int milliseconds;

            public DateTimeSpan(
                int years, int months, int days,
                int hours, int minutes, int seconds, int milliseconds)
            {
                this.years = years;
                this.months = months;
                this.days = days;
                this.hours = hours;
                this.minutes = minutes;
                this.seconds = seconds;
                this.milliseconds = milliseconds;
            }

            public int Years { get { return years; } }
            public int Months { get { return months; } }
            public int Days { get { return days; } }
            public int Hours { get { return hours; } }
            public int Minutes { get { return minutes; } }
            public int Seconds { get { return seconds; } }
            public int Milliseconds { get { return milliseconds; } }

            /// <summary>
            /// The order of the arguments does not matter, because the earlier date is swapped into
            /// date1. A small state machine counts whole years from date1, then whole months from
            /// that point, then whole days. Whatever is left of date2 - current goes into hours
            /// through milliseconds. Example: from the 10th at 09:00 to the 12th two months and one
            /// year later at 11:30 gives 1 year, 2 months, 2 days, 2 hours, 30 minutes. Equal dates
            /// give all zeros.
            /// </summary>
            public static DateTimeSpan CompareDates(DateTime date1, DateTime date2)
            {
                if (date2 < date1)
                {
                    var sub = date1;
                    date1 = date2;
                    date2 = sub;
                }

                DateTime current = date1;
                int years = 0;
                int months = 0;
                int days = 0;

                Phase phase = Phase.Years;
                DateTimeSpan span = new DateTimeSpan();

                while (phase != Phase.Done)
                {
                    switch (phase)
                    {
                        case Phase.Years:
                            // Each test adds count + 1 to the phase's fixed starting point rather
                            // than stepping one unit at a time. This means month-end clamping by
                            // AddYears and AddMonths is always measured from the same base, e.g.
                            // the 31st plus one month lands on the last day of a shorter month.
                            if (current.AddYears(years + 1) > date2)
                            {
                                phase = Phase.Months;
                                current = current.AddYears(years);
                            }
                            else
                            {
                                years++;
                            }
                            break;
                        case Phase.Months:
                            if (current.AddMonths(months + 1) > date2)
                            {
                                phase = Phase.Days;
                                current = current.AddMonths(months);
                            }
                            else
                            {
                                months++;
                            }
                            break;
                        case Phase.Days:
                            if (current.AddDays(days + 1) > date2)
                            {
                                current = current.AddDays(days);
                                // At this point current lies less than one day before or at date2,
                                // so only the sub-day parts of the remaining TimeSpan are kept.
                                var timespan = date2 - current;
                                span = new DateTimeSpan(years, months, days, timespan.Hours, timespan.Minutes, timespan.Seconds, timespan.Milliseconds);
                                phase = Phase.Done;
                            }
                            else
                                days++;
                            break;
                    }
                }

                return span;
            }
        }
    }
}
