/*
 * Builds the financial calendar from month boundaries. UpdatePeriods rewrites the first FinPeriods
 * row with 24 consecutive monthly periods: twelve for the year before the given start and twelve
 * from it. Each period ends just before midnight on its month's last day, and the method stamps
 * the run time. GetLastYearEnd reads back the twelfth period end of the earlier year.
 * ReturnFinPeriodDates computes the current and previous financial year bounds from a configured
 * start month and today's date, without touching the database. Both computations rely on
 * GetTheLastDayOfMonth, which builds on GetFirstDayOfMonth.
 */
using System;
using System.Linq;
using System.Data.Linq;
using NorlaNo;

namespace NorlaNo
{
    public static class FinPer
    {

        public static DateTime GetLastYearEnd()
        {
            using (LINQYearEndDataContext db = new LINQYearEndDataContext())
            {
                // Reads the last-year twelfth period end from the first FinPeriods row. On an
                // empty table, FirstOrDefault yields default(DateTime), which is
                // DateTime.MinValue, rather than throwing.
                return db.FinPeriods.Select(FPeriod => (DateTime)FPeriod.PerEndLast12).FirstOrDefault();
                
            }
        }

        public static void UpdatePeriods(DateTime _NewFinYearStartDate)
        {          
            using (LINQYearEndDataContext db = new LINQYearEndDataContext())
            {
                // Assumes exactly one FinPeriods row. An empty table makes periods null and throws.
                FinPeriods periods = db.FinPeriods.Select(FinPeriod => FinPeriod).FirstOrDefault();

                //=============================================
                // period start dates
                periods.PerStartLast01 = _NewFinYearStartDate.AddYears(-1);
                // Every start is offset from PerStartLast01 rather than from the previous period,
                // so day clamping does not build up. From a 31 January start, one month gives the
                // last day of February, while two months still gives 31 March. Start dates keep
                // the argument's time of day.
                periods.PerStartLast02 = periods.PerStartLast01.Value.AddMonths(1);
                periods.PerStartLast03 = periods.PerStartLast01.Value.AddMonths(2);
                periods.PerStartLast04 = periods.PerStartLast01.Value.AddMonths(3);
                periods.PerStartLast05 = periods.PerStartLast01.Value.AddMonths(4);
                periods.PerStartLast06 = periods.PerStartLast01.Value.AddMonths(5);
                periods.PerStartLast07 = periods.PerStartLast01.Value.AddMonths(6);
                periods.PerStartLast08 = periods.PerStartLast01.Value.AddMonths(7);
                periods.PerStartLast09 = periods.PerStartLast01.Value.AddMonths(8);
                periods.PerStartLast10 = periods.PerStartLast01.Value.AddMonths(9);
                periods.PerStartLast11 = periods.PerStartLast01.Value.AddMonths(10);
                periods.PerStartLast12 = periods.PerStartLast01.Value.AddMonths(11);
                periods.PerStartThis01 = periods.PerStartLast01.Value.AddMonths(12);
                periods.PerStartThis02 = periods.PerStartLast01.Value.AddMonths(13);
                periods.PerStartThis03 = periods.PerStartLast01.Value.AddMonths(14);
                periods.PerStartThis04 = periods.PerStartLast01.Value.AddMonths(15);
                periods.PerStartThis05 = periods.PerStartLast01.Value.AddMonths(16);
                periods.PerStartThis06 = periods.PerStartLast01.Value.AddMonths(17);
                periods.PerStartThis07 = periods.PerStartLast01.Value.AddMonths(18);
                periods.PerStartThis08 = periods.PerStartLast01.Value.AddMonths(19);
                periods.PerStartThis09 = periods.PerStartLast01.Value.AddMonths(20);
                periods.PerStartThis10 = periods.PerStartLast01.Value.AddMonths(21);
                periods.PerStartThis11 = periods.PerStartLast01.Value.AddMonths(22);
                periods.PerStartThis12 = periods.PerStartLast01.Value.AddMonths(23);

                //=============================================
                // period end dates
                periods.PerEndLast01 = GetTheLastDayOfMonth(_NewFinYearStartDate.AddYears(-1));
                // GetTheLastDayOfMonth returns midnight, so adding 23.999 hours puts the end at
                // 23:59:56.4 on the last day, a few seconds short of the next midnight.
                periods.PerEndLast01 = periods.PerEndLast01.Value.AddHours(23.999);
                // Each later end is the last day of its own start month, moved to the same
                // time of day as PerEndLast01, so every period ends on its true month end.
                periods.PerEndLast02 = GetTheLastDayOfMonth(periods.PerStartLast02.Value).AddHours(23.999);
                periods.PerEndLast03 = GetTheLastDayOfMonth(periods.PerStartLast03.Value).AddHours(23.999);
                periods.PerEndLast04 = GetTheLastDayOfMonth(periods.PerStartLast04.Value).AddHours(23.999);
                periods.PerEndLast05 = GetTheLastDayOfMonth(periods.PerStartLast05.Value).AddHours(23.999);
                periods.PerEndLast06 = GetTheLastDayOfMonth(periods.PerStartLast06.Value).AddHours(23.999);
                periods.PerEndLast07 = GetTheLastDayOfMonth(periods.PerStartLast07.Value).AddHours(23.999);
                periods.PerEndLast08 = GetTheLastDayOfMonth(periods.PerStartLast08.Value).AddHours(23.999);
                periods.PerEndLast09 = GetTheLastDayOfMonth(periods.PerStartLast09.Value).AddHours(23.999);
                periods.PerEndLast10 = GetTheLastDayOfMonth(periods.PerStartLast10.Value).AddHours(23.999);
                periods.PerEndLast11 = GetTheLastDayOfMonth(periods.PerStartLast11.Value).AddHours(23.999);
                periods.PerEndLast12 = GetTheLastDayOfMonth(periods.PerStartLast12.Value).AddHours(23.999);
                periods.PerEndThis01 = GetTheLastDayOfMonth(periods.PerStartThis01.Value).AddHours(23.999);
                periods.PerEndThis02 = GetTheLastDayOfMonth(periods.PerStartThis02.Value).AddHours(23.999);
                periods.PerEndThis03 = GetTheLastDayOfMonth(periods.PerStartThis03.Value).AddHours(23.999);
                periods.PerEndThis04 = GetTheLastDayOfMonth(periods.PerStartThis04.Value).AddHours(23.999);
                periods.PerEndThis05 = GetTheLastDayOfMonth(periods.PerStartThis05.Value).AddHours(23.999);
                periods.PerEndThis06 = GetTheLastDayOfMonth(periods.PerStartThis06.Value).AddHours(23.999);
                periods.PerEndThis07 = GetTheLastDayOfMonth(periods.PerStartThis07.Value).AddHours(23.999);
                periods.PerEndThis08 = GetTheLastDayOfMonth(periods.PerStartThis08.Value).AddHours(23.999);
                periods.PerEndThis09 = GetTheLastDayOfMonth(periods.PerStartThis09.Value).AddHours(23.999);
                periods.PerEndThis10 = GetTheLastDayOfMonth(periods.PerStartThis10.Value).AddHours(23.999);
                periods.PerEndThis11 = GetTheLastDayOfMonth(periods.PerStartThis11.Value).AddHours(23.999);
                periods.PerEndThis12 = GetTheLastDayOfMonth(periods.PerStartThis12.Value).AddHours(23.999);

                // LastYearEnd records the moment this rollover ran, not a computed period end.
                periods.LastYearEnd = DateTime.Now;

                // All 48 period dates plus LastYearEnd are written by this one SubmitChanges.
                db.SubmitChanges();
            }
        }

        // method to get first day of the month
        public static DateTime GetFirstDayOfMonth(DateTime givenDate)
        {
            // The time of day is dropped, so the result is always midnight on day 1.
            DateTime firstDayOfMonth = new DateTime(givenDate.Year, givenDate.Month, 1);            
            return firstDayOfMonth;
        }

        // method to get last day of the month
        public static DateTime GetTheLastDayOfMonth(DateTime givenDate)
        {            
            // Working from day 1 avoids AddMonths clamping. From 31 January, adding a month
            // directly would give 28 or 29 February, which is not the following month's start.
            DateTime firstDayOfMonth = GetFirstDayOfMonth(givenDate);
            // add one month and subtract one day from it
            DateTime lastDayOfMonth = firstDayOfMonth.AddMonths(1);

            // Stepping back one day from the next month's first gives the last day at midnight;
            // for example, any February date in a leap year yields the 29th.
            return lastDayOfMonth.Subtract(new TimeSpan(1, 0, 0, 0, 0));
        }

        // method to get the periods template dates for a financial year
        public static DateTime[] ReturnFinPeriodDates(string FinStartPeriod)
        {
            DateTime[] FinYearDates = new DateTime[4];
            // Only the first two characters are read as the start month. A shorter string throws
            // ArgumentOutOfRangeException and non-digits throw FormatException. A value outside 1
            // to 12 makes the DateTime constructor below throw.
            int startMonth = Convert.ToInt32(FinStartPeriod.Substring(0, 2).ToString());
            int dateMonth = DateTime.Now.Month;
            int dateYear = DateTime.Now.Year;
            int FinYear;
            DateTime FinYearStart;
            DateTime FinYearEnd;
            DateTime PerYearStart;
            DateTime PerYearEnd;

            // A start month later than today's month means the current financial year began last
            // calendar year. For example, start month 7 with today in March gives the previous
            // year as FinYear, so the year runs from 1 July last year to 30 June this year.
            if (dateMonth < startMonth)
                FinYear = dateYear - 1;
            else
                FinYear = dateYear;

            FinYearStart = new DateTime(FinYear, startMonth, 1);

            // The end is the last day of the eleventh month after the start, at midnight, unlike
            // the 23.999-hour ends UpdatePeriods stores.
            FinYearEnd = GetTheLastDayOfMonth(FinYearStart.AddMonths(11));

            // The prior year is the same window shifted back exactly twelve months.
            PerYearStart = FinYearStart.AddYears(-1);
            PerYearEnd = GetTheLastDayOfMonth(PerYearStart.AddMonths(11));

            // Callers read the result by position: 0 and 1 are this year's start and end, and 2
            // and 3 are the previous year's.
            FinYearDates[0] = FinYearStart;
            FinYearDates[1] = FinYearEnd;
            FinYearDates[2] = PerYearStart;
            FinYearDates[3] = PerYearEnd;

            return FinYearDates;
        }
    }    
}
