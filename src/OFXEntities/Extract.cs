/*
 * Models one imported statement: a header, the account it belongs to, a status, the bank taken
 * from the nested BankList enum, an optional date range and the list of transactions. Both
 * constructors route through Init, which creates empty Transactions and ImportingErrors lists, so
 * a new Extract never starts with null collections. Callers then append lines through
 * AddTransaction. ImportingErrors can only be filled through the list itself, since its setter is
 * private.
 */
using System;
using System.Collections.Generic;

namespace NorlaNo.OFXEntities
{
    /// <summary>
    /// Entity class representing a statement.
    /// </summary>
    public class Extract
    {
        /// <summary>
        /// Gets or sets the header.
        /// </summary>
        /// <value>The header.</value>
        public HeaderExtract Header { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the bank information.
        /// </summary>
        /// <value>Bank information.</value>
        public BankAccount BankAccount { get; set; }

        /// <summary>
        /// Gets or sets the Name of the Bank.
        /// </summary>
        /// <value>The Bank Name</value>
        public BankList BankName { get; set;}

        /// <summary>
        /// Gets or sets the initial date.
        /// </summary>
        /// <value>The initial date.</value>
        public DateTime InitialDate { get; set; }

        /// <summary>
        /// Gets or sets the final date.
        /// </summary>
        /// <value>The final date.</value>
        public DateTime FinalDate { get; set; }

        /// <summary>
        /// Gets or sets the transactions.
        /// </summary>
        /// <value>The transactions.</value>
        public IList<Transaction> Transactions { get; set; }

        /// <summary>
        /// Gets the importing errors.
        /// </summary>
        /// <value>The importing errors.</value>
        public IList<string> ImportingErrors { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Extract"/> class.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="bankAccount">The account.</param>
        /// <param name="status">The status.</param>
        /// <param name="initialDate">The initial date.</param>
        /// <param name="finalDate">The final date.</param>
        /// <param name="bank">The bank.</param>

        public Extract(HeaderExtract header, BankAccount bankAccount, string status, DateTime initialDate, DateTime finalDate, BankList bank)
        {
            Init(header, bankAccount, status,bank);
            InitialDate = initialDate;
            FinalDate = finalDate;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Extract"/> class.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="bankAccount">The account.</param>
        /// <param name="status">The status.</param>
        /// <param name="bank">The bank.</param>
        public Extract(HeaderExtract header, BankAccount bankAccount, string status, BankList bank)
        {
            // This overload leaves InitialDate and FinalDate at default(DateTime), that is
            // DateTime.MinValue, so checking for that value is how a caller detects that no range
            // was given.
            Init(header, bankAccount, status, bank);
        }

        /// <summary>
        /// Initializes the specified header.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="bankAccount">The account.</param>
        /// <param name="status">The status.</param>
        /// <param name="bank">The bank.</param>
        private void Init(HeaderExtract header, BankAccount bankAccount, string status, BankList bank)
        {
            Header = header;
            BankAccount = bankAccount;
            Status = status;
            BankName = bank;
            // Each instance gets its own lists, so transactions added to one statement never
            // appear in another.
            Transactions = new List<Transaction>();
            ImportingErrors = new List<string>();
        }

        /// <summary>
        /// Adds the transaction.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        public void AddTransaction(Transaction transaction)
        {
            // Transactions has a public setter, so a caller may have set it to null; the list is
            // recreated here instead of throwing, and then the transaction is added. Duplicates
            // are not checked, so adding the same transaction twice stores it twice.
            if (Transactions == null)
            {
                Transactions = new List<Transaction>();
            }
            Transactions.Add(transaction);
        }

        /// <summary>
        /// Nested in Extract, so outside code names it Extract.BankList. With no explicit values
        /// the members number from 0 in declaration order, ABSA being 0 and STANDARDBANK 4, so
        /// reordering them changes any stored numeric value.
        /// </summary>
        public enum BankList
        {
            ABSA,
            CAPITEC,
            FNB,
            NEDBANK,
            STANDARDBANK
        }
    }
}
