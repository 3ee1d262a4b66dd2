/*
 * Stand-in for the sibling product's data library (namespace MelvinixDataLib): SupplierLINQ, its
 * supplier list and balances over the Supplier and SupplierJournal tables. Journal amounts are
 * signed (debit positive), so a balance is the sum of the amounts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvinixDataLib
{
    public static class SupplierLINQ
    {
        public class SuppNameList
        {
            public string SupplierNumber { get; set; }
        }

        public static List<SuppNameList> GetSupplierListALL()
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return db.Suppliers.OrderBy(x => x.SupplierNumber).Select(x => new SuppNameList { SupplierNumber = x.SupplierNumber }).ToList();
            }
        }

        /// <summary>The balance brought forward to AsAt: the supplier's journals dated before that day.</summary>
        public static double GetSupplierBalanceBFByDate(string SupplierNumber, DateTime AsAt)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return db.SupplierJournals.Where(x => x.Supplier == SupplierNumber && x.JournalDate < AsAt.Date).Sum(x => x.Amount) ?? 0;
            }
        }
    }
}
