/*
 * A single statement line. TransactionValue is a double, and Checksum is stored without being
 * computed here.
 */
using System;
namespace NorlaNo.OFXEntities
{
    /// <summary>
    /// Each transaction from extract.
    /// </summary>
    public class Transaction
    {

        public string Type { get; set; }

        public DateTime Date { get; set; }

        public double TransactionValue { get; set; }

        public string Id { get; set; }

        public string Description { get; set; }

        public long Checksum { get; set; }

    }
}
