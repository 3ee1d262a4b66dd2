/*
 * Stand-in for the sibling product's data library (namespace MelvinixDataLib): FinancialDLLinq,
 * its financial settings (columns of the Parameters table) and the journals it keeps for
 * customers (JOURNAL) and suppliers (SupplierJournal).
 */
using System;
using System.Data;

namespace MelvinixDataLib
{
    public static class FinancialDLLinq
    {
        /// <summary>True when retail prices include tax (Parameters.RetailPriceInclusive).</summary>
        public static bool GetRetailPriceInclusive()
        {
            return Setting("RetailPriceInclusive");
        }

        /// <summary>True when customers are aged by statement day (Parameters.CustAgeingByStatementDate).</summary>
        public static bool EnableCustAgeingByStatementDate()
        {
            return Setting("CustAgeingByStatementDate");
        }

        private static bool Setting(string column)
        {
            DataTable t = Db.Select("SELECT " + column + " FROM Parameters");
            return t.Rows.Count > 0 && t.Rows[0][0] != DBNull.Value && Convert.ToBoolean(t.Rows[0][0]);
        }

        /// <summary>
        /// Records a customer journal that the accounting package already holds, so it is stored
        /// as posted. Amount is signed: debit positive, credit negative. The program passes 0 as
        /// Number and it is not kept.
        /// </summary>
        public static void InsertCustJournalPosted(string CustomerNumber, DateTime JournalDate, string JournalDesc, string Reference,
            double Amount, string RefInv, string Description, int Number, string UserName)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                db.ExecuteCommand("INSERT INTO JOURNAL (Client, JournalDate, JournalDesc, Reference, Amount, RefInv, Description, UserName, Posted) " +
                    "VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, 1)",
                    CustomerNumber, JournalDate, JournalDesc, Reference, Amount, RefInv, Description, UserName);
            }
        }

        /// <summary>
        /// Records a supplier journal that the accounting package already holds, as posted.
        /// Amount is signed: debit positive, credit negative. The program passes false as Flag and
        /// 0 as Number; neither is kept.
        /// </summary>
        public static void InsertSupplierJournalPosted(string SupplierNumber, string JournalDesc, string Reference, double Amount,
            string RefInv, DateTime InvDate, bool Flag, string Description, string JournalType, int Number, string UserName)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                db.ExecuteCommand("INSERT INTO SupplierJournal (Supplier, JournalDate, InvDate, JournalDesc, JournalType, Reference, Amount, RefInv, Description, UserName, Posted) " +
                    "VALUES ({0}, {1}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, 1)",
                    SupplierNumber, InvDate, JournalDesc, JournalType, Reference, Amount, RefInv, Description, UserName);
            }
        }
    }
}
