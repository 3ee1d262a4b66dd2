/*
 * Stand-in for the sibling product's data library (namespace MelvinixDataLib): General, its date
 * helpers.
 */
using System;

namespace MelvinixDataLib
{
    public static class General
    {
        public class MonthSpan
        {
            public int TotalMonths { get; set; }
        }

        /// <summary>
        /// The calendar months from the month of FromDate to the month of ToDate, both counted:
        /// 1 Jan to 31 Dec is 12, two dates in one month 1, a ToDate in an earlier month 0 or less.
        /// </summary>
        public static MonthSpan YearMonthDiff(DateTime FromDate, DateTime ToDate)
        {
            return new MonthSpan { TotalMonths = (ToDate.Year - FromDate.Year) * 12 + ToDate.Month - FromDate.Month + 1 };
        }

        /// <summary>The last day of the date's month, at midnight.</summary>
        public static DateTime GetTheLastDayOfMonth(DateTime Date)
        {
            return new DateTime(Date.Year, Date.Month, DateTime.DaysInMonth(Date.Year, Date.Month));
        }
    }
}
