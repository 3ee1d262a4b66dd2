/*
 * Stores and reads imported bank statement lines and the mappings that link statement entries to
 * clients, suppliers and GL accounts, through the LINQ-to-SQL AccoutingLINQDataContext.
 * IsTransactionInDB matches a line on most of the fields that InsertTransactionInDB writes, so a
 * caller can test for a duplicate before inserting. LoadStatements builds its optional date filter
 * with PredicateBuilder. AutoCreateMappings adds a mapping row for each client, supplier and GL
 * account that lacks one, using IsMappingInDB as the existence test. Each method opens its own
 * data context.
 */
using DevExpress.XtraEditors;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorlaNo
{
    public static class clsBankStatements
    {


        /// <summary>
        /// Plain row type holding the same statement fields as AccBankStatement plus Imported and
        /// InDB flags, so it can be held without a data context.
        /// </summary>
        public class BankStatementList
        {
            #region Properties
            public string BankAccountName { get; set; }
            public string AccountNumber { get; set; }
            public string TransactionID { get; set; }
            public DateTime TransDate { get; set; }
            public string Reference { get; set; }
            public string Description { get; set; }
            public double DebitAmount { get; set; }
            public double CreditAmount { get; set; }
            public double Balance { get; set; }
            public bool Reconciled { get; set; }
            public string ReconReference { get; set; }
            public bool Imported { get; set; }
            public bool InDB { get; set; }
            public bool Mapped { get; set; }
            public int MappingID { get; set; }


            #endregion
        }


        /// <summary>
        /// Transaction ID and description are trimmed on both sides, and only the date part is
        /// compared, so the time is ignored. GL account, reference and both amounts must match
        /// exactly, so a reference that differs only by a trailing space is not a match. Bank
        /// account name and balance are not checked.
        /// </summary>
        public static bool IsTransactionInDB(String GLAccount, String TransID, DateTime TransDate, String Reference, String Description, Double DebitAmount, Double CreditAmount)
        {

            using (AccoutingLINQDataContext dc = new AccoutingLINQDataContext())
            {


                AccBankStatement OI =
                    (from BS in dc.AccBankStatements
                     where (BS.GLAccount == GLAccount &&
                     BS.TransactionID.Trim() == TransID.Trim() &&
                     BS.TransactionDate.Date == TransDate.Date &&
                     BS.TransactionReference == Reference &&
                     BS.TransactionDescription.Trim() == Description.Trim() &&
                     BS.Credit == CreditAmount &&
                     BS.Debit == DebitAmount)
                     select BS).FirstOrDefault();

                // FirstOrDefault gives null when no row matches, so any matching row yields true.
                if (OI != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

        }

        /// <summary>
        /// Writes one statement line as unreconciled and unmapped, with an empty ReconReference and
        /// MappingID 0. It does not check for an existing row; IsTransactionInDB is the matching
        /// test.
        /// </summary>
        public static void InsertTransactionInDB(String BankAccountName, String GLAccount, String TransID, DateTime TransDate, String Reference, String Description, Double DebitAmount, Double CreditAmount, Double Balance)
        {

            using (AccoutingLINQDataContext dc = new AccoutingLINQDataContext())
            {

                AccBankStatement OI = new AccBankStatement();
                OI.BankAccount = BankAccountName;
                OI.GLAccount = GLAccount;
                OI.TransactionDate = TransDate;
                OI.TransactionID = TransID;
                OI.TransactionReference = Reference;
                OI.TransactionDescription = Description;
                OI.Debit = DebitAmount;
                OI.Credit = CreditAmount;
                OI.Balance = Balance;
                OI.Reconciled = false;
                OI.ReconReference = "";
                OI.Mapped = false;
                OI.MappingID = 0;
                dc.AccBankStatements.InsertOnSubmit(OI);

                // SubmitChanges writes at once, so each call costs one database round trip.
                dc.SubmitChanges();

            }

        }


        /// <summary>
        /// With ByDate false, every date for the account is returned. With ByDate true, From and To
        /// are inclusive bounds compared with the time included, so rows later in the day than To's
        /// time are left out.
        /// </summary>
        public static List<AccBankStatement> LoadStatements(DateTime From, DateTime To, Boolean ByDate, string GLAccount)
        {

            // ToList below runs the query before the context is disposed.
            using (AccoutingLINQDataContext dc = new AccoutingLINQDataContext())
            {


            List<AccBankStatement> Stats = new List<AccBankStatement>();

            // The True seed gives the optional And calls something to extend; when ByDate is
            // false, the predicate stays true and filters nothing.
            var candidates = PredicateBuilder.True<AccBankStatement>();

            if (ByDate == true)
            {
                candidates = candidates.And(I => I.TransactionDate >= From);
                candidates = candidates.And(I => I.TransactionDate <= To);
            }

            // The GL account is compared after trimming both sides, so stored padding does not
            // stop a match.
            Stats = (from BS in dc.AccBankStatements.Where(candidates)
                     where BS.GLAccount.Trim() == GLAccount.Trim()
                     orderby BS.TransactionID
                     orderby BS.TransactionDate
                     select BS).ToList();

            return Stats;
            }
        }

        /// <summary>
        /// Returns every mapping sorted by Description; ToList runs the query before the method
        /// returns.
        /// </summary>
        public static List<AccBSMapping> LoadMappings()
        {

            AccoutingLINQDataContext dc = new AccoutingLINQDataContext();


            List<AccBSMapping> Mapping = new List<AccBSMapping>();

            Mapping = (from BS in dc.AccBSMappings
                       orderby BS.Description
                       select BS).ToList();




            return Mapping;

        }

        /// <summary>
        /// Returns the lines of one mapping sorted by Description; an unknown MappingID gives an
        /// empty list.
        /// </summary>
        public static List<AccBSMappingLine> LoadMappingsLines(int MappingID)
        {

            AccoutingLINQDataContext dc = new AccoutingLINQDataContext();


            List<AccBSMappingLine> MappingLines = new List<AccBSMappingLine>();

            MappingLines = (from BS in dc.AccBSMappingLines.Where(x => x.MappingID == MappingID)
                            orderby BS.Description
                            select BS).ToList();




            return MappingLines;

        }

        /// <summary>
        /// Existence is keyed by trimmed EntityNumber together with the CDG letter, so the same
        /// code can exist once as a client ("D") and once as a supplier ("C").
        /// </summary>
        public static Boolean IsMappingInDB(string EntityNumber, string CDG)
        {
            using (AccoutingLINQDataContext dc = new AccoutingLINQDataContext())
            {


                AccBSMapping OI =
                    (from BS in dc.AccBSMappings
                     where (BS.EntityNumber.Trim() == EntityNumber.Trim() &&
                     BS.CDG.Trim() == CDG.Trim())
                     select BS).FirstOrDefault();

                if (OI != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        /// <summary>
        /// Matches a line by trimmed description across all mappings, because MappingID is not part
        /// of the test.
        /// </summary>
        public static Boolean IsMappingLineInDB(string Description)
        {
            using (AccoutingLINQDataContext dc = new AccoutingLINQDataContext())
            {


                AccBSMappingLine OI =
                    (from BS in dc.AccBSMappingLines
                     where (BS.Description.Trim() == Description.Trim())
                     select BS).FirstOrDefault();

                if (OI != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        /// <summary>
        /// Running this again adds only entities that still lack a mapping. Each insert is
        /// submitted at once, and IsMappingInDB queries with its own context, so it sees rows
        /// submitted earlier in the same run. For example, if two clients share one code, the
        /// second is skipped.
        /// </summary>
        public static void AutoCreateMappings()
        {
            using (AccoutingLINQDataContext dc = new AccoutingLINQDataContext())
            {
                //Clients
                List<Classes.Clients.ClientList> Clients = new List<Classes.Clients.ClientList>();
                // The connection from LLConnection.GetConnection is passed to the client list
                // call; suppliers and GL accounts each fetch a fresh connection the same way.
                Clients = Classes.Clients.ListClients(LLConnection.GetConnection());
                foreach (Classes.Clients.ClientList Client in Clients)
                {
                    if (IsMappingInDB(Client.code, "D") == false)
                    {

                        AccBSMapping OI = new AccBSMapping();
                        // New mappings start with auto-find disabled, an empty search string and
                        // JournalsID 0.
                        OI.AutoFindString = "";
                        OI.CDG = "D";
                        OI.Description = Client.name;
                        OI.EnableAutoFind = false;
                        OI.AccRecordsOnly = false;
                        OI.EntityNumber = Client.code;
                        OI.JournalsID = 0;
                        dc.AccBSMappings.InsertOnSubmit(OI);
                        dc.SubmitChanges();

                    }

                }


                //Suppliers
                List<Classes.Suppliers.SupplierList> Suppliers = new List<Classes.Suppliers.SupplierList>();
                Suppliers = Classes.Suppliers.ListSuppliers(LLConnection.GetConnection());
                foreach (Classes.Suppliers.SupplierList Supplier in Suppliers)
                {
                    // Suppliers use the letter "C", so a supplier whose code matches a client's
                    // code still gets its own mapping.
                    if (IsMappingInDB(Supplier.code, "C") == false)
                    {

                        AccBSMapping OI = new AccBSMapping();
                        OI.AutoFindString = "";
                        OI.CDG = "C";
                        OI.Description = Supplier.name;
                        OI.EnableAutoFind = false;
                        OI.AccRecordsOnly = false;
                        OI.EntityNumber = Supplier.code;
                        OI.JournalsID = 0;
                        dc.AccBSMappings.InsertOnSubmit(OI);
                        dc.SubmitChanges();

                    }

                }


                //GL Accounts
                List<Classes.GLAccounts.GLMainAccounts> GLAccounts = new List<Classes.GLAccounts.GLMainAccounts>();
                GLAccounts = Classes.GLAccounts.ListAccounts(LLConnection.GetConnection());
                foreach (Classes.GLAccounts.GLMainAccounts GLAccount in GLAccounts)
                {
                    if (IsMappingInDB(GLAccount.GLAccountNo, "G") == false)
                    {

                        AccBSMapping OI = new AccBSMapping();
                        OI.AutoFindString = "";
                        OI.CDG = "G";
                        OI.Description = GLAccount.GLAccountName;
                        OI.EnableAutoFind = false;
                        // GL account mappings set AccRecordsOnly to true, whereas client and
                        // supplier mappings set it to false.
                        OI.AccRecordsOnly = true;
                        OI.EntityNumber = GLAccount.GLAccountNo;
                        OI.JournalsID = 0;
                        dc.AccBSMappings.InsertOnSubmit(OI);
                        dc.SubmitChanges();

                    }

                }




            }

        }
    }
}
