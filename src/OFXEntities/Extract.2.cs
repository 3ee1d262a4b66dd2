/*
 * Holds one bank statement read from an OFX extract: its header, the account, a status, the
 * issuing bank, the date range, its transactions and any import errors. Both constructors go
 * through Init, so the two lists always start empty and never null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorlaNo.OFXEntities
{
    /// <summary>
    /// Stores all extract data from bank.
    /// </summary>
    public class Extract
    {
        public HeaderExtract Header { get; set; }

        public BankAccount BankAccount { get; set; }

        public string Status { get; set; }

        public BankList BankName { get; set; }

        public DateTime InitialDate { get; set; }

        public DateTime FinalDate { get; set; }

        public IList<Transaction> Transactions { get; set; }

        /// <summary>
        /// Only the class itself can replace this list, but callers can still add items to it.
        /// </summary>
        public IList<string> ImportingErrors { get; private set; }

        /// <summary>
        /// Use this constructor when the statement's start and end dates are known.
        /// </summary>
        public Extract(HeaderExtract header, BankAccount bankAccount, string status, DateTime initialDate, DateTime finalDate, BankList bank)
        {
            Init(header, bankAccount, status, bank);

            this.InitialDate = initialDate;
            this.FinalDate = finalDate;
        }

        /// <summary>
        /// Leaves InitialDate and FinalDate at DateTime.MinValue.
        /// </summary>
        public Extract(HeaderExtract header, BankAccount bankAccount, string status, BankList bank)
        {
            Init(header, bankAccount, status, bank);
        }

        private void Init(HeaderExtract header, BankAccount bankAccount, string status, BankList bank)
        {
            Header = header;
            BankAccount = bankAccount;
            Status = status;
            BankName = bank;
            Transactions = new List<Transaction>();
            ImportingErrors = new List<string>();
        }

        /// <summary>
        /// Recreates the list if Transactions was set to null, so adding never fails on a missing
        /// list.
        /// </summary>
        public void AddTransaction(Transaction transaction)
        {
            if (Transactions == null)
            {
                Transactions = new List<Transaction>();
            }

            Transactions.Add(transaction);
        }

        /// <summary>
        /// Values run from 0 for ABSA to 4 for STANDARDBANK, in declaration order.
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
