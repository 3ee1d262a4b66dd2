/*
 * Stand-in for the sibling product's data library (namespace MelvinixDataLib): AuditTrail, its
 * audit log. Log writes one row to the AuditTrail table of the program's SQL database. The enums
 * hold the values the program passes.
 */
using System;
using System.Data.SqlClient;

namespace MelvinixDataLib
{
    public class AuditTrail
    {
        public enum FunctionType { ACCOUNTS, ACCOUNT, Accounting, FucntionAccounts, INSERT, Financial }

        public enum ActionType
        {
            INVOICE, CREDIT_NOTE, GRV, SUPPLIER_CREDIT_NOTE, SUCCESS_ERROR_MESSAGE, ObjectError, ADDED,
            PostSuppInv, PostSuppDN, ATAccPayment, ATSuppPayment, ATCustReceipt, ATAccReceipt, ATSuppReceipt, ATCustPayment
        }

        public enum ObjectType { GFERO, ERROR, Customer, AccountingAdmin, Journal, OTAccTransaction }

        /// <summary>
        /// Writes one audit row. The connection argument is the host's own SQL Server connection;
        /// the program passes none, and the row goes through MelvinixDataContext.
        /// </summary>
        public void Log(DateTime logDate, string userName, FunctionType function, ActionType action, string objectKey,
            ObjectType objectType, string message, string oldValue, string newValue, string source, SqlConnection connection = null)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                db.ExecuteCommand("INSERT INTO AuditTrail (LogDate, UserName, FunctionType, ActionType, ObjectKey, ObjectType, Message, OldValue, NewValue, Source) " +
                    "VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9})",
                    logDate, userName, function.ToString(), action.ToString(), objectKey, objectType.ToString(), message, oldValue, newValue, source);
            }
        }
    }
}
