/*
 * Holds the logged-in user's identity, permission flags and shared lookup lists as static state
 * for the whole session. The flags start false until something assigns them. Each list property
 * wraps a private field initialized to an empty list, so reading before the data is loaded gives
 * an empty collection rather than null.
 */
using System.Collections.Generic;

namespace NorlaNo.Classes
{
    public static class PublicVariables
    {
        /// <summary>
        /// UserID starts at 0 and UserName at null until they are assigned.
        /// </summary>
        public static int UserID;
        public static string UserName;
        public static bool IsActive;
        public static bool IsMaster;
        public static bool EditGL;
        public static bool EditBankAccounts;
        public static bool EditInventoryGroupAccounts;
        public static bool ProcCashBookTransactions;
        public static bool ProcListPayments;
        public static bool ProcListReceipts;
        public static bool ProcReconCashBook;
        public static bool ProcAllocateReceipts;
        public static bool ProcAllocatePayments;
        public static bool ProcJournals;
        public static bool ProcYEJournals;
        public static bool ProcImportBankStatements;
        public static bool GLAdd;
        public static bool GLEdit;
        public static bool GLDelete;
        public static bool GLView;
        public static bool RepBalanceSheet;
        public static bool RepGL;
        public static bool RepIncomeStatement;
        public static bool RepTaxReport;
        public static bool RepTrialBalance;
        public static bool RepCSV;
        public static bool OptionsSysConfig;
        public static bool OptionsAccounts;
        public static bool OptionsCompanyInfo;
        public static bool OptionsUsers;
        /// <summary>
        /// Like the other flags, AllowProcessing reads as false until it is assigned.
        /// </summary>
        public static bool AllowProcessing;

        public static List<Configuration.StoredDataList> MyStoredData
        {
            get { return StoredData; }
            // The setter swaps in a whole new list; code that kept a reference to the old list
            // keeps seeing the old contents.
            set { StoredData = value; }
        }
        public static List<Configuration.ModuleList> MyModules
        {
            get { return Modules; }
            set { Modules = value; }
        }
        public static Configuration.LLConfiguration MyConfiguration
        {
            get { return Configurations; }
            set { Configurations = value; }
        }
        /// <summary>
        /// InventoryClass turns the numeric error element of a failed reply into text by calling
        /// Find on this list, matching on ErrorCode.
        /// </summary>
        public static List<LLConnection.ErrorMessages> MyErrorMessages
        {
            get { return ErrorMessages; }
            set { ErrorMessages = value; }
        }
        public static List<GLAccounts.GLMainAccounts> MyAccounts
        {
            get { return Accounts; }
            set { Accounts = value; }
        }
        public static List<Clients.ClientList> MyClientList
        {
            get { return ClientList; }
            set { ClientList = value; }
        }
        public static List<Suppliers.SupplierList> MySupplierList
        {
            get { return SupplierList; }
            set { SupplierList = value; }
        }

        private static List<Configuration.StoredDataList> StoredData = new List<Configuration.StoredDataList>();
        private static List<Configuration.ModuleList> Modules = new List<Configuration.ModuleList>();
        /// <summary>
        /// MyConfiguration likewise starts as a fresh LLConfiguration instance, not null.
        /// </summary>
        private static Configuration.LLConfiguration Configurations = new Configuration.LLConfiguration();
        private static List<LLConnection.ErrorMessages> ErrorMessages = new List<LLConnection.ErrorMessages>();
        private static List<GLAccounts.GLMainAccounts> Accounts = new List<GLAccounts.GLMainAccounts>();
        private static List<Clients.ClientList> ClientList = new List<Clients.ClientList>();
        private static List<Suppliers.SupplierList> SupplierList = new List<Suppliers.SupplierList>();
    }
}
