/*
 * Inserts a posted supplier invoice header through the LINQ data context, checks that
 * GetTransactionDocumentType maps its ID, given as text, to SuppInvoiceID, and deletes the row
 * again.
 */
using System;
using System.Linq;
using NorlaNo.Classes;
using Xunit;

namespace NorlaNo.Tests
{
    // The ledger drill-down's lookup of which document a transaction's reference names.
    public class LedgerLookupTests
    {
        [Fact]
        public void SupplierInvoiceIsFoundByItsIdAsText()
        {
            // "T" plus twelve hex digits, so rows from repeated runs do not share an invoice
            // number.
            string number = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
            using (var db = new LINQYearEndDataContext())
            {
                var header = new SupplierInvoiceHeader { SupplierInvoiceNumber = number, SupplierNumber = "S", SupplierName = "S", InvoiceDate = DateTime.Today, DefaultExpenseAccount = "", Posted = true };
                db.SupplierInvoiceHeaders.InsertOnSubmit(header);
                db.SubmitChanges();
                // header.ID is read only after SubmitChanges has inserted the row.
                try
                {
                    // The ID is compared as text (x.ID.ToString() in the query).
                    Assert.Equal(GLAccounts.TransactionDocumentType.SuppInvoiceID, GLAccounts.GetTransactionDocumentType(header.ID.ToString()));
                }
                finally
                {
                    // Runs even when the assertion fails, so no test row remains.
                    db.SupplierInvoiceHeaders.DeleteOnSubmit(header);
                    db.SubmitChanges();
                }
            }
        }
    }
}
