/*
 * Describes one statement line: its type, date, amount, identifier, description and a checksum.
 * Extract collects these through AddTransaction. The class itself has no behaviour, so every value
 * is whatever the caller or parser assigns.
 */
using System;

namespace NorlaNo.OFXEntities
{
    /// <summary>
    /// Entity class referring to the statement transaction.
    /// </summary>
    public class Transaction
    {

        /// <summary>
        /// Gets or sets the type of the transaction.
        /// </summary>
        /// <value>The type.</value>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the transaction date.
        /// </summary>
        /// <value>The transaction Date</value>
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the transaction value.
        /// </summary>
        /// <value>The transaction value.</value>
        public double TransactionValue { get; set; }

        /// <summary>
        /// Gets or sets the unique inherent transaction ID.
        /// </summary>
        /// <value>The unique inherent transaction ID.</value>
        /// <remarks>
        /// This field has a global scope, identifies the transaction uniquely,
        /// and can be used to mark a transaction as downloaded.
        /// On bank systems, an example of such a unique identifier would be the FITID.
        /// If not indicated by the bank, the SGML application will assign the value
        /// of this element to a localized key that will uniquely identify the transaction.
        /// </remarks>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the transaction description.
        /// </summary>
        /// <value>The transaction description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Not computed anywhere in these types, so it stays 0 until a caller sets it, and as a
        /// long it can hold values beyond the int range. Treating two transactions as the same
        /// still requires comparing it explicitly, since the class does not override Equals or
        /// GetHashCode.
        /// </summary>
        public long Checksum { get; set; } // my internal Transaction Checksum
    }
}
