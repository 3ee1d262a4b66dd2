/*
 * Stand-in for the sibling product's data library (namespace MelvinixDataLib): Customers, its
 * customer list, balances and ageing over the Customer and JOURNAL tables. Journal amounts are
 * signed (debit positive), so a balance is the sum of the amounts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace MelvinixDataLib
{
    public static class Customers
    {
        public class CustList
        {
            public string CustNo { get; set; }
        }

        public static List<CustList> GetCustList()
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return db.Customers.OrderBy(x => x.CustomerNumber).Select(x => new CustList { CustNo = x.CustomerNumber }).ToList();
            }
        }

        /// <summary>The balance brought forward to AsAt: the customer's journals dated before that day.</summary>
        public static double GetCustBalanceBF(string CustomerNumber, DateTime AsAt)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return db.Journals.Where(x => x.Client == CustomerNumber && x.JournalDate < AsAt.Date).Sum(x => x.Amount) ?? 0;
            }
        }

        /// <summary>Ages the customer by statement periods, which end on Parameters.StatementDay of each month.</summary>
        public static void RefreshCustomerAgeingBySTDay(string CustomerNumber)
        {
            DataTable t = Db.Select("SELECT StatementDay FROM Parameters");
            int day = t.Rows.Count > 0 && t.Rows[0][0] != DBNull.Value ? Convert.ToInt32(t.Rows[0][0]) : 0;
            UpdateAgeing(CustomerNumber, day);
        }

        /// <summary>Ages the customer by calendar months.</summary>
        public static void UpdateCustomerAgeingNoJournals(string CustomerNumber)
        {
            UpdateAgeing(CustomerNumber, 0);
        }

        /// <summary>The end of the period before the one that ends on Close; day 0 is the month end.</summary>
        private static DateTime PeriodEnd(DateTime Close, int Day)
        {
            DateTime m = Close.AddMonths(-1);
            return new DateTime(m.Year, m.Month, Day <= 0 || Day > DateTime.DaysInMonth(m.Year, m.Month) ? DateTime.DaysInMonth(m.Year, m.Month) : Day);
        }

        /// <summary>
        /// Writes Balance and the ageing AgeCurrent, Age30, Age60, Age90 and Age120 (older) of the
        /// customer: debits fall in the period of their date, credits pay the oldest first, and a
        /// credit left over shows as a negative current amount.
        /// </summary>
        private static void UpdateAgeing(string CustomerNumber, int Day)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                var rows = db.Journals.Where(x => x.Client == CustomerNumber).Select(x => new { x.JournalDate, x.Amount }).ToList();
                DateTime[] ends = new DateTime[4];
                ends[0] = PeriodEnd(DateTime.Today.AddMonths(1), Day);
                if (ends[0] >= DateTime.Today)
                    ends[0] = PeriodEnd(DateTime.Today, Day);
                for (int i = 1; i < 4; i++)
                    ends[i] = PeriodEnd(ends[i - 1], Day);

                double[] age = new double[5];
                double credit = 0;
                foreach (var r in rows)
                {
                    double amount = r.Amount ?? 0;
                    if (amount < 0)
                    {
                        credit -= amount;
                        continue;
                    }
                    int k = 0;
                    while (k < 4 && r.JournalDate.HasValue && r.JournalDate.Value.Date <= ends[k])
                        k++;
                    age[k] += amount;
                }
                for (int k = 4; k >= 0 && credit > 0; k--)
                {
                    double paid = Math.Min(age[k], credit);
                    age[k] -= paid;
                    credit -= paid;
                }
                age[0] -= credit;

                db.ExecuteCommand("UPDATE Customer SET Balance = {0}, AgeCurrent = {1}, Age30 = {2}, Age60 = {3}, Age90 = {4}, Age120 = {5} WHERE CustomerNumber = {6}",
                    age.Sum(), age[0], age[1], age[2], age[3], age[4], CustomerNumber);
            }
        }
    }
}
