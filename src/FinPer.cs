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
                // Reads the first FinPeriods row only. If there are no rows, DateTime.MinValue
                // comes back. If PerEndLast12 is null in the row, the cast fails.
                return db.FinPeriods.Select(FPeriod => (DateTime)FPeriod.PerEndLast12).FirstOrDefault();
                
            }
        }

        /// <summary>
        /// Rebuilds the 24 monthly periods (12 Last, 12 This) starting one year before
        /// _NewFinYearStartDate. The input should be the first of a month. For example, 2024-03-01
        /// gives PerStartLast01 = 2023-03-01 and PerStartThis01 = 2024-03-01.
        /// </summary>
        public static void UpdatePeriods(DateTime _NewFinYearStartDate)
        {          
            using (LINQYearEndDataContext db = new LINQYearEndDataContext())
            {
                // Assumes exactly one FinPeriods row. An empty table makes fpiche null and throws.
                FinPeriods fpiche = db.FinPeriods.Select(FinPeriod => FinPeriod).FirstOrDefault();

                //=============================================
                // period start dates
                fpiche.PerStartLast01 = _NewFinYearStartDate.AddYears(-1);
                // Every offset is taken from PerStartLast01 and never chained, so AddMonths
                // clamping cannot drift.
                fpiche.PerStartLast02 = fpiche.PerStartLast01.Value.AddMonths(1);
                fpiche.PerStartLast03 = fpiche.PerStartLast01.Value.AddMonths(2);
                fpiche.PerStartLast04 = fpiche.PerStartLast01.Value.AddMonths(3);
                fpiche.PerStartLast05 = fpiche.PerStartLast01.Value.AddMonths(4);
                fpiche.PerStartLast06 = fpiche.PerStartLast01.Value.AddMonths(5);
                fpiche.PerStartLast07 = fpiche.PerStartLast01.Value.AddMonths(6);
                fpiche.PerStartLast08 = fpiche.PerStartLast01.Value.AddMonths(7);
                fpiche.PerStartLast09 = fpiche.PerStartLast01.Value.AddMonths(8);
                fpiche.PerStartLast10 = fpiche.PerStartLast01.Value.AddMonths(9);
                fpiche.PerStartLast11 = fpiche.PerStartLast01.Value.AddMonths(10);
                fpiche.PerStartLast12 = fpiche.PerStartLast01.Value.AddMonths(11);
                fpiche.PerStartThis01 = fpiche.PerStartLast01.Value.AddMonths(12);
                fpiche.PerStartThis02 = fpiche.PerStartLast01.Value.AddMonths(13);
                fpiche.PerStartThis03 = fpiche.PerStartLast01.Value.AddMonths(14);
                fpiche.PerStartThis04 = fpiche.PerStartLast01.Value.AddMonths(15);
                fpiche.PerStartThis05 = fpiche.PerStartLast01.Value.AddMonths(16);
                fpiche.PerStartThis06 = fpiche.PerStartLast01.Value.AddMonths(17);
                fpiche.PerStartThis07 = fpiche.PerStartLast01.Value.AddMonths(18);
                fpiche.PerStartThis08 = fpiche.PerStartLast01.Value.AddMonths(19);
                fpiche.PerStartThis09 = fpiche.PerStartLast01.Value.AddMonths(20);
                fpiche.PerStartThis10 = fpiche.PerStartLast01.Value.AddMonths(21);
                fpiche.PerStartThis11 = fpiche.PerStartLast01.Value.AddMonths(22);
                fpiche.PerStartThis12 = fpiche.PerStartLast01.Value.AddMonths(23);

                //=============================================
                // period end dates
                fpiche.PerEndLast01 = GetTheLastDayOfMonth(_NewFinYearStartDate.AddYears(-1));
                // Moves the end to about 23:59:56 so that the period covers times during its last
                // day.
                fpiche.PerEndLast01 = fpiche.PerEndLast01.Value.AddHours(23.999);
                // Each later end is the last day of its own start month, moved to the same
                // time of day as PerEndLast01, so every period ends on its true month end.
                fpiche.PerEndLast02 = GetTheLastDayOfMonth(fpiche.PerStartLast02.Value).AddHours(23.999);
                fpiche.PerEndLast03 = GetTheLastDayOfMonth(fpiche.PerStartLast03.Value).AddHours(23.999);
                fpiche.PerEndLast04 = GetTheLastDayOfMonth(fpiche.PerStartLast04.Value).AddHours(23.999);
                fpiche.PerEndLast05 = GetTheLastDayOfMonth(fpiche.PerStartLast05.Value).AddHours(23.999);
                fpiche.PerEndLast06 = GetTheLastDayOfMonth(fpiche.PerStartLast06.Value).AddHours(23.999);
                fpiche.PerEndLast07 = GetTheLastDayOfMonth(fpiche.PerStartLast07.Value).AddHours(23.999);
                fpiche.PerEndLast08 = GetTheLastDayOfMonth(fpiche.PerStartLast08.Value).AddHours(23.999);
                fpiche.PerEndLast09 = GetTheLastDayOfMonth(fpiche.PerStartLast09.Value).AddHours(23.999);
                fpiche.PerEndLast10 = GetTheLastDayOfMonth(fpiche.PerStartLast10.Value).AddHours(23.999);
                fpiche.PerEndLast11 = GetTheLastDayOfMonth(fpiche.PerStartLast11.Value).AddHours(23.999);
                fpiche.PerEndLast12 = GetTheLastDayOfMonth(fpiche.PerStartLast12.Value).AddHours(23.999);
                fpiche.PerEndThis01 = GetTheLastDayOfMonth(fpiche.PerStartThis01.Value).AddHours(23.999);
                fpiche.PerEndThis02 = GetTheLastDayOfMonth(fpiche.PerStartThis02.Value).AddHours(23.999);
                fpiche.PerEndThis03 = GetTheLastDayOfMonth(fpiche.PerStartThis03.Value).AddHours(23.999);
                fpiche.PerEndThis04 = GetTheLastDayOfMonth(fpiche.PerStartThis04.Value).AddHours(23.999);
                fpiche.PerEndThis05 = GetTheLastDayOfMonth(fpiche.PerStartThis05.Value).AddHours(23.999);
                fpiche.PerEndThis06 = GetTheLastDayOfMonth(fpiche.PerStartThis06.Value).AddHours(23.999);
                fpiche.PerEndThis07 = GetTheLastDayOfMonth(fpiche.PerStartThis07.Value).AddHours(23.999);
                fpiche.PerEndThis08 = GetTheLastDayOfMonth(fpiche.PerStartThis08.Value).AddHours(23.999);
                fpiche.PerEndThis09 = GetTheLastDayOfMonth(fpiche.PerStartThis09.Value).AddHours(23.999);
                fpiche.PerEndThis10 = GetTheLastDayOfMonth(fpiche.PerStartThis10.Value).AddHours(23.999);
                fpiche.PerEndThis11 = GetTheLastDayOfMonth(fpiche.PerStartThis11.Value).AddHours(23.999);
                fpiche.PerEndThis12 = GetTheLastDayOfMonth(fpiche.PerStartThis12.Value).AddHours(23.999);

                // Marks when the periods were rebuilt, not the date of the year end itself.
                fpiche.LastYearEnd = DateTime.Now;

                db.SubmitChanges();
            }
        }

        // method to get first day of the month
        public static DateTime GetFirstDayOfMonth(DateTime givenDate)
        {
            DateTime firstDayOfMonth = new DateTime(givenDate.Year, givenDate.Month, 1);            
            return firstDayOfMonth;
        }

        // method to get last day of the month
        public static DateTime GetTheLastDayOfMonth(DateTime givenDate)
        {            
            DateTime firstDayOfMonth = GetFirstDayOfMonth(givenDate);
            // add one month and subtract one day from it
            DateTime lastDayOfMonth = firstDayOfMonth.AddMonths(1);

            // For example, 2024-02-15 gives 2024-03-01, minus one day, which is 2024-02-29. The
            // time is always midnight.
            return lastDayOfMonth.Subtract(new TimeSpan(1, 0, 0, 0, 0));
        }

        // method to get the periods template dates for a financial year
        public static DateTime[] ReturnFinPeriodDates(string FinStartPeriod)
        {
            // Index 0 and 1 are the current financial year's start and end. Index 2 and 3 are the
            // previous year's start and end.
            DateTime[] FinYearDates = new DateTime[4];
            // Expects the config string to begin with a two-digit month such as "03". Shorter or
            // non-numeric text throws.
            int startMonth = Convert.ToInt32(FinStartPeriod.Substring(0, 2).ToString());
            int dateMonth = DateTime.Now.Month;
            int dateYear = DateTime.Now.Year;
            int FinYear;
            DateTime FinYearStart;
            DateTime FinYearEnd;
            DateTime PerYearStart;
            DateTime PerYearEnd;

            // For example, with a March start in January 2025, FinYear is 2024, so the year runs
            // from 2024-03-01 to 2025-02-28.
            if (dateMonth < startMonth)
                FinYear = dateYear - 1;
            else
                FinYear = dateYear;

            FinYearStart = new DateTime(FinYear, startMonth, 1);

            FinYearEnd = GetTheLastDayOfMonth(FinYearStart.AddMonths(11));

            PerYearStart = FinYearStart.AddYears(-1);
            PerYearEnd = GetTheLastDayOfMonth(PerYearStart.AddMonths(11));

            FinYearDates[0] = FinYearStart;
            FinYearDates[1] = FinYearEnd;
            FinYearDates[2] = PerYearStart;
            FinYearDates[3] = PerYearEnd;

            return FinYearDates;
        }
    }    
}
