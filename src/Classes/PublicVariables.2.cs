/*
 * Holds application-wide state in static members: configuration and lookup lists, plus the
 * signed-in user's identity and permission flags. The list properties start as empty lists, so
 * reads before loading return no entries rather than null. Each setter replaces the whole list for
 * every reader in the process.
 */
using LimeAPI_MSVS2010;
using System.Collections.Generic;

namespace NorlaNo.Classes
{
    public static class PublicVariables
    {

        /// <summary>
        /// Setting a property swaps the reference. A caller that kept the old list goes on seeing
        /// the old entries.
        /// </summary>
        static List<Configuration.StoredDataList> StoredData = new List<Configuration.StoredDataList>();
        public static List<Configuration.StoredDataList> MyStoredData
        {
            get
            {
                return StoredData;
            }
            set
            {
                StoredData = value;
            }
        }

        static List<Configuration.ModuleList> Modules = new List<Configuration.ModuleList>();
        public static List<Configuration.ModuleList> MyModules
        {
            get
            {
                return Modules;
            }
            set
            {
                Modules = value;
            }
        }

        static Configuration.LLConfiguration Configurations = new Configuration.LLConfiguration();
        public static Configuration.LLConfiguration MyConfiguration
        {
            get
            {
                return Configurations;
            }
            set
            {
                Configurations = value;
            }
        }

        /// <summary>
        /// InventoryClass looks up the numeric error codes returned by the accounting service in
        /// this list by ErrorCode, so it needs to be loaded before inventory calls run.
        /// </summary>
        static List<LLConnection.ErrorMessages> ErrorMessages = new List<LLConnection.ErrorMessages>();
        public static List<LLConnection.ErrorMessages> MyErrorMessages
        {
            get
            {
                return ErrorMessages;
            }
            set
            {
                ErrorMessages = value;
            }
        }

        static List<GLAccounts.GLMainAccounts> Accounts = new List<GLAccounts.GLMainAccounts>();
        public static List<GLAccounts.GLMainAccounts> MyAccounts
        {
            get
            {
                return Accounts;
            }
            set
            {
                Accounts = value;
            }
        }

        /// <summary>
        /// The client and supplier lists are cached here, so reads return whatever was last
        /// assigned rather than live data.
        /// </summary>
        static List<Clients.ClientList> ClientList = new List<Clients.ClientList>();
        public static List<Clients.ClientList> MyClientList
        {
            get
            {
                return ClientList;
            }
            set
            {
                ClientList = value;
            }
        }

        static List<Suppliers.SupplierList> SupplierList = new List<Suppliers.SupplierList>();
        public static List<Suppliers.SupplierList> MySupplierList
        {
            get
            {
                return SupplierList;
            }
            set
            {
                SupplierList = value;
            }
        }

        /// <summary>
        /// The user fields and permission flags are plain fields that hold the language defaults of
        /// 0, null and false until they are set. Every permission therefore reads as false until
        /// the flags are assigned.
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
        /// <summary>
        /// Each flag is independent: nothing here derives one flag from another, so setting
        /// IsMaster does not set any of the others.
        /// </summary>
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
        /// AllowProcessing is separate from the accounting lock kept by ProcessLocking, and this
        /// code does not link the two.
        /// </summary>
        public static bool AllowProcessing;
    }
}
