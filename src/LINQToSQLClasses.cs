/*
 * Stores and queries bank statement lines and their mappings through LINQ to SQL, with each method
 * opening its own AccoutingLINQDataContext. The duplicate check compares a candidate line field by
 * field with the stored rows, and the insert writes one row in an unreconciled, unmapped state.
 * Loading statements builds a filter with PredicateBuilder: it can add date bounds and always
 * filters on the trimmed GL account. AutoCreateMappings reads clients, suppliers and GL accounts
 * through LLConnection and adds an AccBSMapping with type code "D", "C" or "G" for each entity
 * number that IsMappingInDB does not find.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace NorlaNo {
    /// <summary>
    /// Clase utilizada para realizar operaciones con estados de cuenta bancarios
    /// </summary>
    public static class clsBankStatements {

        #region ConfigMethods
        /// <summary>
        /// Returns true when a stored row matches on all seven values. ID and description are
        /// trimmed on both sides, the date is compared by calendar day only, the reference and GL
        /// account must match exactly, and the amounts must be exactly equal as doubles. Balance
        /// and bank account name are not part of the match.
        /// </summary>
        public static bool IsTransactionInDB(string GLAccount, String TransID, DateTime TransDate, string Reference, string Description, double DebitAmount, double CreditAmount) {
            using (AccoutingLINQDataContext context = new AccoutingLINQDataContext()) {
                // FirstOrDefault fetches at most one row, and null means no match.
                var transaction = (from BS in context.AccBankStatements
                                   where BS.GLAccount == GLAccount
                                   && BS.TransactionID.Trim() == TransID.Trim()
                                   && BS.TransactionDate.Date == TransDate.Date
                                   && BS.TransactionReference == Reference
                                   && BS.TransactionDescription.Trim() == Description.Trim()
                                   && BS.Credit == CreditAmount
                                   && BS.Debit == DebitAmount
                                   select BS).FirstOrDefault();

                if (transaction != null) {
                    return true;
                } else {
                    return false;
                }
            }
        }
        /// <summary>
        /// Adds one row and commits it at once, with no duplicate check of its own;
        /// IsTransactionInDB is the check available in this class. New rows start unreconciled,
        /// with an empty reconciliation reference, unmapped and with MappingID 0.
        /// </summary>
        public static void InsertTransactionInDB(string BankAccountName, string GLAccount, String TransID, DateTime TransDate, string Reference, string Description, double DebitAmount, double CreditAmount, double Balance) {
            using (AccoutingLINQDataContext context = new AccoutingLINQDataContext()) {
                AccBankStatement accBankStatement = new AccBankStatement();
                accBankStatement.BankAccount = BankAccountName;
                accBankStatement.GLAccount = GLAccount;
                accBankStatement.TransactionDate = TransDate;
                accBankStatement.TransactionID = TransID;
                accBankStatement.TransactionReference = Reference;
                accBankStatement.TransactionDescription = Description;
                accBankStatement.Debit = DebitAmount;
                accBankStatement.Credit = CreditAmount;
                accBankStatement.Balance = Balance;
                accBankStatement.Reconciled = false;
                accBankStatement.ReconReference = "";
                accBankStatement.Mapped = false;
                accBankStatement.MappingID = 0;
                context.AccBankStatements.InsertOnSubmit(accBankStatement);
                // The row is written only here; disposing the context without SubmitChanges would
                // discard the pending insert.
                context.SubmitChanges();
            }
        }
        #endregion
        #region LoadStoreMethods

        /// <summary>
        /// Cargar todas las transacciones del estado de cuenta bancario
        /// </summary>
        public static List<AccBankStatement> LoadStatements(DateTime From, DateTime To, bool ByDate, string GLAccount) {
            // ToList below runs the query, so the caller gets a filled list.
            using (AccoutingLINQDataContext context = new AccoutingLINQDataContext()) {

            // Starts from an always-true expression so the date bounds can be chained with And.
            // When ByDate is false the predicate stays true and only the GL account filter
            // applies.
            var predicate = PredicateBuilder.True<AccBankStatement>();

            if (ByDate) {
                // Both bounds are inclusive and compare the full DateTime. For example, a To value
                // at 00:00 of a day keeps rows stamped 00:00 on that day but drops any later time
                // on the same day.
                predicate = predicate.And(I => I.TransactionDate >= From);
                predicate = predicate.And(I => I.TransactionDate <= To);
            }

            // The GL account is trimmed on both sides here, unlike the exact match in
            // IsTransactionInDB. Rows are ordered by TransactionID as text, then by date.
            var Statement = (from BS in context.AccBankStatements.Where(predicate).Where(BS => BS.GLAccount.Trim() == GLAccount.Trim())
                             orderby BS.TransactionID, BS.TransactionDate
                             select BS);

            return Statement.ToList();
            }
        }
        /// <summary>
        /// Returns every mapping sorted by description, with no filter.
        /// </summary>
        public static List<AccBSMapping> LoadMappings() {

            AccoutingLINQDataContext context = new AccoutingLINQDataContext();

            var Mappings = (from BS in context.AccBSMappings
                            orderby BS.Description
                            select BS);

            return Mappings.ToList();
        }
        /// <summary>
        /// Returns the lines of one mapping sorted by description; an unknown MappingID gives an
        /// empty list.
        /// </summary>
        public static List<AccBSMappingLine> LoadMappingsLines(int MappingID) {

            AccoutingLINQDataContext context = new AccoutingLINQDataContext();

            var Mappings = (from BS in context.AccBSMappingLines
                            where BS.MappingID == MappingID
                            orderby BS.Description
                            select BS);

            return Mappings.ToList();
        }
        #endregion
        #region Classes
        /// <summary>
        /// Holds one statement line together with its state flags; the amount and reconciliation
        /// fields mirror the AccBankStatement columns.
        /// </summary>
        public class BankStatementList {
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
            /// <summary>
            /// Transacciones en el archivo seleccionado
            /// </summary>
            public bool Imported { get; set; }
            /// <summary>
            /// Transacciones en la base de datos, ya importadas
            /// </summary>
            public bool InDB { get; set; }
            /// <summary>
            /// Transacciones ya mapeadas, para Reconciliacion Automatica
            /// </summary>
            public bool Mapped { get; set; }
            /// <summary>
            /// Mirrors the column that InsertTransactionInDB sets to 0.
            /// </summary>
            public int MappingID { get; set; }
        }
        #endregion
        /// <summary>
        /// Matches on trimmed entity number together with the type code, so the same number can
        /// exist once as "D", once as "C" and once as "G".
        /// </summary>
        public static bool IsMappingInDB(string EntityNumber, string CDG) {
            using (AccoutingLINQDataContext context = new AccoutingLINQDataContext()) {
                var transaction = (from BS in context.AccBSMappings
                                   where BS.EntityNumber.Trim() == EntityNumber.Trim()
                                && BS.CDG.Trim() == CDG.Trim()
                                   select BS).FirstOrDefault();

                if (transaction != null) {
                    return true;
                } else {
                    return false;
                }
            }
        }
        /// <summary>
        /// Matches by trimmed description alone across all mappings, so a line with the same
        /// description under any MappingID counts as present.
        /// </summary>
        public static bool IsMappingLineInDB(string Description) {
            using (AccoutingLINQDataContext context = new AccoutingLINQDataContext()) {
                var transaction = (from BS in context.AccBSMappingLines
                                   where BS.Description.Trim() == Description.Trim()
                                        select BS).FirstOrDefault();

                if (transaction != null) {
                    return true;
                } else {
                    return false;
                }
            }
        }
        /// <summary>
        /// Goes through clients, then suppliers, then GL accounts. Each IsMappingInDB call opens
        /// its own context and queries the database, and each insert is submitted straight away.
        /// Because of this, a code that appears twice in one list is found by the second check and
        /// inserted only once.
        /// </summary>
        public static void AutoCreateMappings() {
            using (AccoutingLINQDataContext context = new AccoutingLINQDataContext()) {
                List<Classes.Clients.ClientList> Clientlist = Classes.Clients.ListClients(LLConnection.GetConnection());

                foreach (var client in Clientlist) {
                    if (!IsMappingInDB(client.code, "D")) {
                        AccBSMapping Mapping = new AccBSMapping();
                        Mapping.AutoFindString = "";
                        Mapping.CDG = "D";
                        Mapping.Description = client.name;
                        Mapping.EnableAutoFind = false;
                        // Client and supplier mappings get AccRecordsOnly false; only the GL
                        // mappings below set it to true.
                        Mapping.AccRecordsOnly = false;
                        Mapping.EntityNumber = client.code;
                        Mapping.JournalsID = 0;
                        context.AccBSMappings.InsertOnSubmit(Mapping);
                        // Committing inside the loop is what lets the next IsMappingInDB call, on
                        // its separate context, see this row.
                        context.SubmitChanges();
                    }
                }

                List<Classes.Suppliers.SupplierList> Supplierlist = Classes.Suppliers.ListSuppliers(LLConnection.GetConnection());

                foreach (var supplier in Supplierlist) {
                    if (!IsMappingInDB(supplier.code, "C")) {
                        AccBSMapping Mapping = new AccBSMapping();
                        Mapping.AutoFindString = "";
                        Mapping.CDG = "C";
                        Mapping.Description = supplier.name;
                        Mapping.EnableAutoFind = false;
                        Mapping.AccRecordsOnly = false;
                        Mapping.EntityNumber = supplier.code;
                        Mapping.JournalsID = 0;
                        context.AccBSMappings.InsertOnSubmit(Mapping);
                        context.SubmitChanges();
                    }

                }

                List<Classes.GLAccounts.GLMainAccounts> GLlist = Classes.GLAccounts.ListAccounts(LLConnection.GetConnection());

                foreach (var gl in GLlist) {
                    if (!IsMappingInDB(gl.GLAccountNo, "G")) {
                        AccBSMapping Mapping = new AccBSMapping();
                        Mapping.AutoFindString = "";
                        Mapping.CDG = "G";
                        Mapping.Description = gl.GLAccountName;
                        Mapping.EnableAutoFind = false;
                        // GL account mappings are the only ones created with AccRecordsOnly true;
                        // all three kinds start with auto-find off, an empty search string and
                        // JournalsID 0.
                        Mapping.AccRecordsOnly = true;
                        Mapping.EntityNumber = gl.GLAccountNo;
                        Mapping.JournalsID = 0;
                        context.AccBSMappings.InsertOnSubmit(Mapping);
                        context.SubmitChanges();
                    }

                }
            }
        }


    }
    #region ExpressionsForPredicates
    /// <summary>
    /// Combines boolean lambdas into one expression: the second lambda is invoked with the first
    /// lambda's parameter, so both bodies test the same element. For example, True().And(a).And(b)
    /// becomes x =&gt; true &amp;&amp; a(x) &amp;&amp; b(x), which LINQ to SQL translates into one
    /// WHERE clause.
    /// </summary>
    public static class PredicateBuilder{
        public static Expression<Func<T, bool>> True<T>() { return f => true; }
        /// <summary>
        /// False is the neutral start for Or chains, because false || a(x) reduces to a(x).
        /// </summary>
        public static Expression<Func<T, bool>> False<T>() { return f => false; }

        /// <summary>
        /// OrElse short-circuits, so the second test runs only when the first is false.
        /// </summary>
        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> expr1,Expression<Func<T, bool>> expr2) {
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            return Expression.Lambda<Func<T, bool>> (Expression.OrElse(expr1.Body, invokedExpr), expr1.Parameters);
                       }
        /// <summary>
        /// AndAlso short-circuits, so the second test runs only when the first is true.
        /// </summary>
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> expr1, Expression<Func<T, bool>> expr2) {
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(expr1.Body, invokedExpr), expr1.Parameters);
        }
    }

    #endregion
}
