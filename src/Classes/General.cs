/*
 * Stateless date and parsing helpers plus a numbered document-kind enum; the month-end helper is
 * built on the month-start helper.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MelvinixPrint;
using MelvinixShared;

using System;
using System.Windows.Forms;

namespace NorlaNo.Classes
{
    public static class General
    {
        public enum DocType
        {
            Invoice = 0,
            CreditNote = 1,
            GRV = 2,
            CCV = 3
        }


        public static DateTime GetFirstDayOfMonth(DateTime givenDate)
        {
            // The result is always midnight, dropping the input's time of day.
            return new DateTime(givenDate.Year, givenDate.Month, 1);
        }

        public static DateTime GetTheLastDayOfMonth(DateTime givenDate)
        {
            DateTime firstDayOfTheMonth = GetFirstDayOfMonth(givenDate);

            // Add one month and subtract one day
            firstDayOfTheMonth = firstDayOfTheMonth.AddMonths(1);
            // For 15 February in a leap year: 1 February, then 1 March, then 29 February.
            return firstDayOfTheMonth.Subtract(new TimeSpan(1, 0, 0, 0));
        }

        public static bool IsNumeric(string numString)
        {
            decimal listnum;
            // Parses with the current culture; null or out-of-range text gives false.
            bool isNum = decimal.TryParse(numString, out listnum);
            return isNum;
        }




    }
}
