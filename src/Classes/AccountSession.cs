/*
 * Keeps two process-wide lists, expense accounts and bank accounts, in static fields so all code
 * in the process sees the same data for the session. Both start empty, and the setters replace the
 * whole list rather than merging into it.
 */
using System.Collections.Generic;
using LimeAPI_MSVS2010;

namespace NorlaNo.Classes
{
    public static class AccountSession
    {
        static List<GLAccounts.GLExpenseAccountsList> ExpenseAccountList = new List<GLAccounts.GLExpenseAccountsList>();
        static List<BankAccounts.BankAccountList> BankAccountsList = new List<BankAccounts.BankAccountList>();
        public static List<GLAccounts.GLExpenseAccountsList> MyExpenseAccountList
        {
            get { return ExpenseAccountList; }
            set { ExpenseAccountList = value; }
        }
        public static List<BankAccounts.BankAccountList> MyBankAccounts
        {
            get { return BankAccountsList; }
            set { BankAccountsList = value; }
        }
                    
                }
}
