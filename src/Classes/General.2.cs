/*
 * Static helpers: the first and last day of a given date's month, and whether a string parses as a
 * decimal.
 */
using System;
using System.Windows.Forms;

namespace NorlaNo.Classes
{
    public static class General
    {

        public enum DocType
        {
            Invoice,
            CreditNote,
            GRV,
            CCV
        }


        public static DateTime GetFirstDayOfMonth(DateTime givenDate)
        {
            return new DateTime(givenDate.Year, givenDate.Month, 1);
        }

    public static DateTime GetTheLastDayOfMonth(DateTime givenDate)
    {
        DateTime firstOfNextMonth = GetFirstDayOfMonth(givenDate).AddMonths(1);
        // One day before next month's first covers every month length, e.g. 15 Feb 2024 gives 29
        // Feb.
        return firstOfNextMonth.Subtract(new TimeSpan(1, 0, 0, 0));
    }

    public static bool IsNumeric(string numString)
    {
        bool IsNum = true;

        decimal num;
        num = 0;
        // Null or non-numeric text yields false.
        IsNum = Decimal.TryParse(numString, out num);
        return IsNum;
    }



    }
}
