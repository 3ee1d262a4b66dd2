/*
 * Turns unposted supplier invoices and debit notes into balanced three-part ledger journals
 * (expense lines, one VAT line, one supplier control line) and marks each document posted only
 * after the accounting backend accepts its journal. Customer and supplier opening balances are
 * brought forward as two-line journals against the configured suspense account, and a separate
 * call then sets the completion flag in AccConfig. Journal templates are read from the year-end
 * database into flat OtherJournal rows, and company details are copied from the local Parameters
 * table to the backend. Backend calls all go through LLConnection.GetConnection(). Posting
 * failures are either written to the shared audit trail or shown in a message box.
 */
using DevExpress.XtraEditors;
// using NorlaNo.Forms; (no such namespace; nothing of it is used)
using static NorlaNo.Classes.PublicVariables;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace NorlaNo.Classes
{
    public static partial class MelvinixPostings
    {
        /// <summary>
        /// Shared audit trail writer used by both posting loops to record journals the backend
        /// rejected, together with the document number and the backend's message.
        /// </summary>
        private static readonly MelvinixDataLib.AuditTrail _loging = new MelvinixDataLib.AuditTrail();
        /// <summary>VAT went from 14% to 15% on 1 April 2018.</summary>
        private static readonly DateTime VatCutOver = new DateTime(2018, 4, 1);
        /// <summary>
        /// Flat supplier row carrying the supplier number, name, account and a flag for non-stock
        /// suppliers.
        /// </summary>
        public class SuppliersList
        {
            public string SupplierNumber { get; set; }
            public string SupplierName { get; set; }
            public string AccountNumber { get; set; }
            public bool NonStockSupplier { get; set; }
        }
        /// <summary>
        /// Flat inventory item row combining identity, pricing, stock quantity, last received cost,
        /// grouping and item-type flags.
        /// </summary>
        public class InventoryItemsList
        {
            public string PartNumber { get; set; }
            public string Description { get; set; }
            public string Barcode { get; set; }
            public double UnitPrice { get; set; }
            public double OnHandQty { get; set; }
            public double LastReceivedCost { get; set; }
            public string InventoryGroup { get; set; }
            public bool NonStockItem { get; set; }
            public bool LabourItem { get; set; }
            public bool Active { get; set; }
            public string Supplier { get; set; }
            public string TaxType { get; set; }
        }
        /// <summary>
        /// Minimal item code and description pair for a grouped item list.
        /// </summary>
        public class GroupInventoryItemsList
        {
            public string ItemCode { get; set; }
            public string Description { get; set; }
        }
        /// <summary>
        /// Invoice header with client, reference, rep, dates, a header discount and five physical
        /// address lines.
        /// </summary>
        public class InvoiceHeaderClass
        {
            public string clientcode { get; set; }
            public string reference { get; set; }
            public string salesrepcode { get; set; }
            public DateTime date { get; set; }
            public DateTime duedate { get; set; }
            public float discount { get; set; }
            public string physicaladdress1 { get; set; }
            public string physicaladdress2 { get; set; }
            public string physicaladdress3 { get; set; }
            public string physicaladdress4 { get; set; }
            public string physicaladdress5 { get; set; }
            public string note { get; set; }
        }
        /// <summary>
        /// Invoice line with quantity, price, discount and tax type; position gives the line order,
        /// priceisinclusive marks prices that include tax, and lrc sits beside the price data.
        /// </summary>
        public class InvoiceLineClass
        {
            public string itemcode { get; set; }
            public string description { get; set; }
            public float quantity { get; set; }
            public float price { get; set; }
            public float discount { get; set; }
            public string taxtype { get; set; }
            public int position { get; set; }
            public bool priceisinclusive { get; set; }
            public bool isService { get; set; }
            public float lrc { get; set; }
        }
        /// <summary>
        /// Credit note header; unlike the invoice header it has no due date and no sales rep.
        /// </summary>
        public class CreditNoteHeaderClass
        {
            public string clientcode { get; set; }
            public string reference { get; set; }
            public DateTime date { get; set; }
            public float discount { get; set; }
            public string physicaladdress1 { get; set; }
            public string physicaladdress2 { get; set; }
            public string physicaladdress3 { get; set; }
            public string physicaladdress4 { get; set; }
            public string physicaladdress5 { get; set; }
            public string note { get; set; }
        }
        /// <summary>
        /// Credit note line; it carries a free-text note where the invoice line has a position and
        /// an inclusive-price flag.
        /// </summary>
        public class CreditNoteLineClass
        {
            public string itemcode { get; set; }
            public string description { get; set; }
            public float quantity { get; set; }
            public float price { get; set; }
            public float discount { get; set; }
            public string taxtype { get; set; }
            public string note { get; set; }
            public bool isService { get; set; }
            public float lrc { get; set; }
        }
        /// <summary>
        /// Goods received header, keyed by supplier code instead of client code and otherwise laid
        /// out like the invoice header.
        /// </summary>
        public class GRVHeaderClass
        {
            public string suppliercode { get; set; }
            public string reference { get; set; }
            public string salesrepcode { get; set; }
            public DateTime date { get; set; }
            public DateTime duedate { get; set; }
            public float discount { get; set; }
            public string physicaladdress1 { get; set; }
            public string physicaladdress2 { get; set; }
            public string physicaladdress3 { get; set; }
            public string physicaladdress4 { get; set; }
            public string physicaladdress5 { get; set; }
            public string note { get; set; }
        }
        /// <summary>
        /// Goods received line for an item; isService marks lines that are not stock items.
        /// </summary>
        public class GRVLineClass
        {
            public string itemcode { get; set; }
            public string description { get; set; }
            public float quantity { get; set; }
            public float price { get; set; }
            public float discount { get; set; }
            public string taxtype { get; set; }
            public int position { get; set; }
            public bool isService { get; set; }
        }
        /// <summary>
        /// Service variant of a goods received line that names a ledger account number in place of
        /// an item code.
        /// </summary>
        public class GRVLineClassService
        {
            public string accountnumber { get; set; }
            public string description { get; set; }
            public float quantity { get; set; }
            public float price { get; set; }
            public float discount { get; set; }
            public string taxtype { get; set; }
            public int position { get; set; }
        }
        /// <summary>
        /// Supplier credit note header, laid out like the customer credit note header but keyed by
        /// supplier code.
        /// </summary>
        public class SupplierCreditNoteHeaderClass
        {
            public string suppliercode { get; set; }
            public string reference { get; set; }
            public DateTime date { get; set; }
            public float discount { get; set; }
            public string physicaladdress1 { get; set; }
            public string physicaladdress2 { get; set; }
            public string physicaladdress3 { get; set; }
            public string physicaladdress4 { get; set; }
            public string physicaladdress5 { get; set; }
            public string note { get; set; }
        }
        /// <summary>
        /// Supplier credit note line with item, quantity, price, discount, tax type and a note.
        /// </summary>
        public class SupplierCreditNoteLineClass
        {
            public string itemcode { get; set; }
            public string description { get; set; }
            public float quantity { get; set; }
            public float price { get; set; }
            public float discount { get; set; }
            public string taxtype { get; set; }
            public string note { get; set; }
        }
        /// <summary>
        /// One customer receipt with its exclusive and inclusive amounts; PaymentMethodCount holds
        /// the breakdown by payment method.
        /// </summary>
        public class CustomerReceipts
        {
            public string CustNumber { get; set; }
            public DateTime TransactionDate { get; set; }
            public string TransType { get; set; }
            public string ReceiptNo { get; set; }
            public string CustName { get; set; }
            public string PaymentType { get; set; }
            public string TaxType { get; set; }
            public float AmountExcl { get; set; }
            public float AmountIncl { get; set; }
            public CustomerReceiptsPayments PaymentMethodCount { get; set; }
        }
        /// <summary>
        /// Per-method breakdown of a receipt: each int counts payments by cash, credit, cheque,
        /// EFT, GC or change, and the float next to it holds the matching amount.
        /// </summary>
        public class CustomerReceiptsPayments
        {
            public int PMCash { get; set; }
            public float PMCashAmount { get; set; }
            public int PMCredit { get; set; }
            public float PMCreditAmount { get; set; }
            public int PMCheque { get; set; }
            public float PMChequeAmount { get; set; }
            public int PMEFT { get; set; }
            public float PMEFTAmount { get; set; }
            public int PMGC { get; set; }
            public float PMGCAmount { get; set; }
            public int PMChange { get; set; }
            public float PMCHangeAmount { get; set; }
        }
        /// <summary>
        /// One supplier payment with bank, tax type and exclusive and inclusive amounts.
        /// </summary>
        public class SupplierPayments
        {
            public string SuppNumber { get; set; }
            public DateTime TransactionDate { get; set; }
            public string TransType { get; set; }
            public string DispNo { get; set; }
            public string SuppName { get; set; }
            public string PaymentType { get; set; }
            public string Bank { get; set; }
            public string TaxType { get; set; }
            public float AmountExcl { get; set; }
            public float AmountIncl { get; set; }
        }
        /// <summary>
        /// One account row of a saved journal template, flattened together with its parent
        /// journal's description and credit/debit marker.
        /// </summary>
        public class OtherJournal
        {
            public string JournalDescription { get; set; }
            public string JournalCreditDebit { get; set; }
            public string AccountName { get; set; }
            public string AccountNumber { get; set; }
            public string AccountCreditDebit { get; set; }
        }
        /// <summary>
        /// Looks up the first template whose JournalType equals the enum name of JTO and whose
        /// description matches JournalDesc once both are trimmed, then returns one OtherJournal for
        /// each of its account rows. When no template matches, First throws, the message box shows
        /// the exception and an empty list is returned.
        /// </summary>
        public static List<OtherJournal> GetJournalRecords(JournalTOption JTO, string JournalDesc)
        {
            List<OtherJournal> myList = new List<OtherJournal>();
            try
            {
                using (LINQYearEndDataContext db = new LINQYearEndDataContext())
                {
                    // Both sides are trimmed before comparing, so "Rent " and " Rent" match the
                    // same template.
                    ACCJournal AccJ = (from ACJ in db.ACCJournals where ACJ.JournalType == JTO.ToString() && ACJ.JournalDescription.Trim() == JournalDesc.Trim() select ACJ).First();
                    if (AccJ != null)
                    {
                        // Account rows are tied to the template through JournalID, and every row
                        // returned shares the same header description.
                        foreach (AccJournalAccount Jac in (from AC in db.AccJournalAccounts where AC.JournalID == AccJ.ID select AC).ToList())
                        {
                            OtherJournal JA = new OtherJournal();

                            // The two credit/debit fields are filled crosswise: AccountCreditDebit
                            // gets the header's JournalCD and JournalCreditDebit gets the account
                            // row's CD.
                            JA.AccountCreditDebit = AccJ.JournalCD;
                            JA.AccountName = Jac.GLAccountName;
                            JA.AccountNumber = Jac.GLAccountNo;
                            JA.JournalCreditDebit = Jac.CD;
                            JA.JournalDescription = AccJ.JournalDescription;
                            myList.Add(JA);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown as raw exception text, and the rows gathered so far are
                // still returned.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());

            }
            return myList;
        }
        /// <summary>
        /// Posts every unposted supplier invoice dated on or after the accounting start period,
        /// oldest first, and sends one journal per invoice. Each invoice succeeds or fails on its
        /// own: a rejected journal is logged and the loop moves on, but an exception stops the
        /// remaining invoices and shows a message.
        /// </summary>
        public static void GetSupplierInvoicesToPost()
        {
            DateTime Fromdate = AccGeneral.GetAccStartPeriod();
            try
            {
                using (LINQYearEndDataContext db = new LINQYearEndDataContext())
                {
                    // ToList loads the invoices before the loop starts, so marking one posted
                    // inside the loop does not change the set being walked.
                    foreach (SupplierInvoiceHeader x in (from J in db.SupplierInvoiceHeaders where J.InvoiceDate >= Fromdate && J.Posted == false orderby J.InvoiceDate select J).ToList())
                    {

                        int RecID = x.ID;
                        string SuppInvNumber = x.SupplierInvoiceNumber;
                        DateTime InvoiceDate = (DateTime)x.InvoiceDate;

                        // Lines must match both the header ID and the invoice number, compared
                        // without regard to case.
                        List<SupplierInvoiceLine> Lines = (from IL in db.SupplierInvoiceLines where IL.InvoiceID == RecID && IL.SupplierInvoiceNumber.ToUpper() == SuppInvNumber.ToUpper() select IL).ToList();
                        List<Transactions.JournalRecord> JournalEntries = new List<Transactions.JournalRecord>();

                        double TotalDebit = 0;
                        double TotalDebitTax = 0;
                        foreach (SupplierInvoiceLine SIL in Lines)
                        {
                            Transactions.JournalRecord JR = new Transactions.JournalRecord();

                            JR.TransactionDate = InvoiceDate;
                            JR.TransType = "Account";
                            JR.Number = SIL.DefaultExpenseAccount;
                            JR.Reference = SIL.InvoiceID.ToString();
                            JR.Description = RemoveSpecialChars(SIL.Description);
                            JR.Credit = 0;
                            // Splits the VAT out of the inclusive line total. For example, with a
                            // total of 115.00 and TAX/100 + 1 evaluating to 1.15, the expense
                            // debit is 100.00. When TAX is zero the whole rounded total is the
                            // debit.
                            JR.Debit = SIL.TAX == 0 ? Math.Round(SIL.Total, 2) : Math.Round(Math.Round(SIL.Total, 2) / (SIL.TAX / 100 + 1), 2);
                            // TotalDebit adds up the rounded inclusive totals and TotalDebitTax
                            // adds up the exclusive debits; the VAT and control lines are both
                            // derived from these two sums.
                            TotalDebit += Math.Round(SIL.Total, 2);
                            TotalDebitTax += JR.Debit;
                            JournalEntries.Add(JR);
                        }
                        Transactions.JournalRecord VAT = new Transactions.JournalRecord();

                        VAT.TransactionDate = InvoiceDate;
                        VAT.TransType = "Account";
                        // The tax account comes from the cached PublicVariables.MyConfiguration
                        // rather than a fresh backend read.
                        VAT.Number = PublicVariables.MyConfiguration.default_tax_account;
                        VAT.Reference = RecID.ToString();
                        VAT.Description = x.SupplierName;
                        VAT.Credit = 0;
                        // VAT is the difference between the two sums and is not computed per line,
                        // so any rounding left over from the per-line splits ends up here. Expense
                        // debits plus VAT therefore equal the control credit; in the example
                        // above, 115.00 - 100.00 gives a VAT debit of 15.00.
                        VAT.Debit = Math.Round(TotalDebit, 2) - Math.Round(TotalDebitTax, 2);
                        JournalEntries.Add(VAT);

                        Transactions.JournalRecord Total = new Transactions.JournalRecord();

                        Total.TransactionDate = InvoiceDate;
                        Total.TransType = "Account";
                        Total.Number = PublicVariables.MyConfiguration.default_suppliercontrol_account;
                        Total.Reference = RecID.ToString();
                        Total.Description = x.SupplierNumber;
                        // A single credit to the supplier control account for the full inclusive
                        // amount balances the journal; its description is the supplier number so
                        // the entry can be traced to the supplier.
                        Total.Credit = Math.Round(TotalDebit, 2);
                        Total.Debit = 0;
                        JournalEntries.Add(Total);

                        int objInt = 0;
                        string stringValue = "";

                        // The flag passed as true and the two out values go to the backend; on
                        // success the invoice is marked posted, and only then.
                        if (Transactions.AddTransactions(LLConnection.GetConnection(), JournalEntries, true, out stringValue, out objInt))
                        {
                            UpdateSupplierInvPosted(RecID);
                        }
                        else
                        {
                            // A rejected invoice stays unposted, so the next run picks it up
                            // again. The backend message is stored in the audit trail under the
                            // invoice number.
                            _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, MelvinixDataLib.AuditTrail.FunctionType.Accounting, MelvinixDataLib.AuditTrail.ActionType.PostSuppInv, x.SupplierInvoiceNumber, MelvinixDataLib.AuditTrail.ObjectType.Journal, stringValue.ToString(), string.Empty, string.Empty, "Supplier Invoice", (SqlConnection)null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());

            }
        }
        /// <summary>
        /// Marks an invoice header and then all its lines as posted, using two separate
        /// SubmitChanges calls. If the header is missing, setting Posted throws and nothing is
        /// marked. Any exception is shown in a message box.
        /// </summary>
        public static void UpdateSupplierInvPosted(int RecID)
        {
            try
            {
                using (LINQYearEndDataContext db = new LINQYearEndDataContext())
                {
                    SupplierInvoiceHeader SIH = (from x in db.SupplierInvoiceHeaders where x.ID == RecID select x).FirstOrDefault();
                    SIH.Posted = true;
                    db.SubmitChanges();
                    // Lines are found by InvoiceID alone; unlike the posting query, the invoice
                    // number is not checked here.
                    foreach (SupplierInvoiceLine SIL in (from x in db.SupplierInvoiceLines where x.InvoiceID == RecID select x).ToList())
                    {
                        SIL.Posted = true;
                    }
                    db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Mirror of the invoice posting for supplier debit notes. Every line reverses sides:
        /// expense and VAT are credited, the supplier control account is debited, and the same
        /// per-document success and failure rules apply.
        /// </summary>
        public static void GetSupplierDebitNotesToPost()
        {
            DateTime Fromdate = AccGeneral.GetAccStartPeriod();
            try
            {
                using (LINQYearEndDataContext db = new LINQYearEndDataContext())
                {
                    foreach (SupplierDebitNoteHeader x in (from J in db.SupplierDebitNoteHeaders where J.DebitNoteDate >= Fromdate && J.Posted == false orderby J.DebitNoteDate select J).ToList())
                    {

                        int RecID = x.ID;
                        string SuppDNNumber = x.DebitNoteNumber;
                        DateTime InvoiceDate = (DateTime)x.DebitNoteDate;

                        // As with invoices, lines must match both the header ID and the debit note
                        // number, compared without regard to case.
                        List<SupplierDebitNoteLine> Lines = (from IL in db.SupplierDebitNoteLines where IL.DebitNoteID == RecID && IL.DebitNoteNumber.ToUpper() == SuppDNNumber.ToUpper() select IL).ToList();
                        List<Transactions.JournalRecord> JournalEntries = new List<Transactions.JournalRecord>();

                        double TotalDebit = 0;
                        double TotalDebitTax = 0;
                        foreach (SupplierDebitNoteLine SDNL in Lines)
                        {
                            Transactions.JournalRecord JR = new Transactions.JournalRecord();

                            JR.TransactionDate = InvoiceDate;
                            JR.TransType = "Account";
                            JR.Number = SDNL.DefaultExpenseAccount;
                            JR.Reference = SDNL.DebitNoteID.ToString();
                            JR.Description = RemoveSpecialChars(SDNL.Description);
                            JR.Debit = 0;
                            // Same VAT split as the invoice lines, booked as a credit. For
                            // example, a 230.00 line with a 1.15 divisor credits 200.00 to
                            // expense.
                            JR.Credit = SDNL.TAX == 0 ? Math.Round(SDNL.Total, 2) : Math.Round(Math.Round(SDNL.Total, 2) / (SDNL.TAX / 100 + 1), 2);
                            TotalDebit += Math.Round(SDNL.Total, 2);
                            TotalDebitTax += JR.Credit; 
                            JournalEntries.Add(JR);
                        }
                        Transactions.JournalRecord VAT = new Transactions.JournalRecord();

                        VAT.TransactionDate = InvoiceDate;
                        VAT.TransType = "Account";
                        VAT.Number = PublicVariables.MyConfiguration.default_tax_account;
                        VAT.Reference = RecID.ToString();
                        VAT.Description = x.SupplierName;
                        VAT.Debit = 0;
                        // The credit VAT line is the leftover difference, so expense credits plus
                        // VAT equal the control debit; in the example, 230.00 - 200.00 gives
                        // 30.00.
                        VAT.Credit = Math.Round(TotalDebit, 2) - Math.Round(TotalDebitTax, 2);
                        JournalEntries.Add(VAT);

                        Transactions.JournalRecord Total = new Transactions.JournalRecord();

                        Total.TransactionDate = InvoiceDate;
                        Total.TransType = "Account";
                        Total.Number = PublicVariables.MyConfiguration.default_suppliercontrol_account;
                        Total.Reference = RecID.ToString();
                        Total.Description = x.SupplierNumber;
                        // Debiting the supplier control account for the full inclusive amount
                        // reduces what is owed to the supplier and balances the journal.
                        Total.Debit = Math.Round(TotalDebit, 2);
                        Total.Credit = 0;
                        JournalEntries.Add(Total);

                        int objInt = 0;
                        string stringValue = "";

                        if (Transactions.AddTransactions(LLConnection.GetConnection(), JournalEntries, true, out stringValue, out objInt))
                        {
                            UpdateSupplierDNPosted(RecID);
                        }
                        else
                        {
                            // The failure is logged under the PostSuppDN action with the debit
                            // note number, and the note stays unposted for the next run.
                            _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, MelvinixDataLib.AuditTrail.FunctionType.Accounting, MelvinixDataLib.AuditTrail.ActionType.PostSuppDN, x.DebitNoteNumber, MelvinixDataLib.AuditTrail.ObjectType.Journal, stringValue.ToString(), string.Empty, string.Empty, "Supplier Debit Note", (SqlConnection)null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());

            }
        }
        /// <summary>
        /// Marks a debit note header and its lines posted in two submits, with the same order,
        /// missing-header behaviour and exception message as UpdateSupplierInvPosted.
        /// </summary>
        public static void UpdateSupplierDNPosted(int RecID)
        {
            try
            {
                using (LINQYearEndDataContext db = new LINQYearEndDataContext())
                {
                    SupplierDebitNoteHeader SDNH = (from x in db.SupplierDebitNoteHeaders where x.ID == RecID select x).FirstOrDefault();
                    SDNH.Posted = true;
                    db.SubmitChanges();
                    foreach (SupplierDebitNoteLine SDNL in (from x in db.SupplierDebitNoteLines where x.DebitNoteID == RecID select x).ToList())
                    {
                        SDNL.Posted = true;
                    }
                    db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Brings forward each customer's balance as a two-line journal against the suspense
        /// account. It needs an AccConfig row; with no row, reading SuspenseAccount throws, and no
        /// try block here catches it.
        /// </summary>
        public static void CustomersProcessBBF(DateTime BBFDate)
        {
            AccoutingLINQDataContext alinqdc = new AccoutingLINQDataContext();
            AccConfig accConfig = new AccConfig();
            accConfig = (from a in alinqdc.AccConfigs select a).FirstOrDefault();
            alinqdc.Dispose();
            string SuspenseAccount = accConfig.SuspenseAccount;
            // Every journal is dated with the configured InitialDate, and the balance is
            // calculated as at that date, whatever value the caller passes.
            BBFDate = accConfig.InitialDate;

            using (MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext())
            {

                foreach (MelvinixDataLib.Customers.CustList c in MelvinixDataLib.Customers.GetCustList())
                {
                    List<Transactions.JournalRecord> JournalEntries = new List<Transactions.JournalRecord>();

                    // The balance is rounded to cents before the zero test, so a customer whose
                    // balance rounds to 0.00 gets no journal at all.
                    double BalanceBF = Math.Round(MelvinixDataLib.Customers.GetCustBalanceBF(c.CustNo.Trim(), BBFDate), 2);

                    if (BalanceBF != 0)
                    {
                        Transactions.JournalRecord Cust = new Transactions.JournalRecord();
                        // Sign decides the side. A positive balance debits the customer and
                        // credits suspense; a negative one does the reverse with its absolute
                        // value. For example, -250.00 credits the customer 250.00 and debits
                        // suspense 250.00.
                        Cust.Credit = BalanceBF < 0 ? BalanceBF * -1 : 0;
                        Cust.Debit = BalanceBF < 0 ? 0 : BalanceBF;
                        Cust.Description = "Balance brought forward";
                        // Number keeps CustNo exactly as returned, while Reference and the balance
                        // lookup use the trimmed value.
                        Cust.Number = c.CustNo;
                        Cust.Reference = c.CustNo.Trim();
                        Cust.TransactionDate = BBFDate;
                        Cust.TransType = "Customer";
                        JournalEntries.Add(Cust);

                        Transactions.JournalRecord Suspense = new Transactions.JournalRecord();
                        Suspense.Credit = BalanceBF < 0 ? 0 : BalanceBF;
                        Suspense.Debit = BalanceBF < 0 ? BalanceBF * -1 : 0;
                        Suspense.Description = "Balance brought forward";
                        Suspense.Number = SuspenseAccount;
                        Suspense.Reference = c.CustNo.Trim();
                        Suspense.TransactionDate = BBFDate;
                        Suspense.TransType = "Account";
                        JournalEntries.Add(Suspense);

                        int ObjInt = 0;
                        string StringValue = "";
                        // Each customer is posted separately. A rejection shows the backend
                        // message and code, then the loop continues with the next customer.
                        // Nothing here records which balances were brought forward.
                        if (!Transactions.AddTransactions(LLConnection.GetConnection(), JournalEntries, true, out StringValue, out ObjInt))
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Error Processing Journal  - " + StringValue.ToString() + " - " + ObjInt.ToString(), "Request Error");
                        }
                    }

                }
            }

        }
        /// <summary>
        /// Supplier counterpart of CustomersProcessBBF. It uses the same configuration requirement,
        /// the same InitialDate override and the same sign rule, and it posts supplier-type entries
        /// against suspense.
        /// </summary>
        public static void SuppliersProcessBBF(DateTime BBFDate)
        {
            AccoutingLINQDataContext alinqdc = new AccoutingLINQDataContext();
            AccConfig accConfig = new AccConfig();
            accConfig = (from a in alinqdc.AccConfigs select a).FirstOrDefault();
            alinqdc.Dispose();
            string SuspenseAccount = accConfig.SuspenseAccount;
            BBFDate = accConfig.InitialDate;

            using (MelvinixDataLib.MelvinixDataContext db = new MelvinixDataLib.MelvinixDataContext())
            {

                foreach (MelvinixDataLib.SupplierLINQ.SuppNameList c in MelvinixDataLib.SupplierLINQ.GetSupplierListALL())
                {
                    List<Transactions.JournalRecord> JournalEntries = new List<Transactions.JournalRecord>();

                    // The supplier balance is looked up by trimmed supplier number as at
                    // InitialDate and rounded to cents before the zero test.
                    double BalanceBF = Math.Round(MelvinixDataLib.SupplierLINQ.GetSupplierBalanceBFByDate(c.SupplierNumber.Trim(), BBFDate), 2);

                    if (BalanceBF != 0)
                    {
                        Transactions.JournalRecord Supp = new Transactions.JournalRecord();
                        // A positive balance debits the supplier and credits suspense; a negative
                        // one credits the supplier with its absolute value. For example, 400.00
                        // gives a supplier debit and a suspense credit of 400.00.
                        Supp.Credit = BalanceBF < 0 ? BalanceBF * -1 : 0;
                        Supp.Debit = BalanceBF < 0 ? 0 : BalanceBF;
                        Supp.Description = "Balance brought forward";
                        // Both Number and Reference use the trimmed supplier number.
                        Supp.Number = c.SupplierNumber.Trim();
                        Supp.Reference = c.SupplierNumber.Trim();
                        Supp.TransactionDate = BBFDate;
                        Supp.TransType = "Supplier";
                        JournalEntries.Add(Supp);

                        Transactions.JournalRecord Suspense = new Transactions.JournalRecord();
                        Suspense.Credit = BalanceBF < 0 ? 0 : BalanceBF;
                        Suspense.Debit = BalanceBF < 0 ? BalanceBF * -1 : 0;
                        Suspense.Description = "Balance brought forward";
                        Suspense.Number = SuspenseAccount;
                        Suspense.Reference = c.SupplierNumber.Trim();
                        Suspense.TransactionDate = BBFDate;
                        Suspense.TransType = "Account";
                        JournalEntries.Add(Suspense);

                        int ObjInt = 0;
                        string StringValue = "";
                        // A rejection shows a message and the loop carries on; the remaining
                        // suppliers are still processed.
                        if (!Transactions.AddTransactions(LLConnection.GetConnection(), JournalEntries, true, out StringValue, out ObjInt))
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Error Processing Journal  - " + StringValue.ToString() + " - " + ObjInt.ToString(), "Request Error");
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Sets BBFCompleted on every AccConfig row. It is a separate call from the two
        /// bring-forward methods, and any error is ignored.
        /// </summary>
        public static void UpdateBBFCompleted()
        {
            try
            {
                using (AccoutingLINQDataContext dc = new AccoutingLINQDataContext())
                {
                    dc.ExecuteCommand("UPDATE AccConfig SET BBFCompleted = 1");
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Reads the first Parameters row and sends its details to the backend through
        /// Configuration.UpdateCompanyDetails. An empty table makes P null, so the first field read
        /// throws and the message box shows the error.
        /// </summary>
        public static void GetCompanyDetails()
        {
            Configuration.CompanyInfo cinfo = new Configuration.CompanyInfo();
            try
            {
                using (AccoutingLINQDataContext db = new AccoutingLINQDataContext())
                {
                    Parameter P = new Parameter();
                    P = (from x in db.Parameters select x).FirstOrDefault();

                    cinfo.name = P.TradingName;
                    cinfo.registeredname = P.RegisteredName;
                    cinfo.registrationnumber = P.RegistrationNumber;
                    // Tax number, tax office, website, BEE status and the sixth address lines are
                    // always sent as empty strings.
                    cinfo.taxnumber = "";
                    cinfo.taxoffice = "";
                    cinfo.vatregistrationnumber = P.VATNumber;
                    // Each address line is checked for null: null becomes an empty string, and any
                    // other value passes through RemoveAmpersand. Names, registration and VAT
                    // numbers are copied with no check.
                    cinfo.physicaladdress1 = P.Address1 == null ? "" : RemoveAmpersand(P.Address1);
                    cinfo.physicaladdress2 = P.Address2 == null ? "" : RemoveAmpersand(P.Address2);
                    cinfo.physicaladdress3 = P.Address3 == null ? "" : RemoveAmpersand(P.Address3);
                    cinfo.physicaladdress4 = P.Address4 == null ? "" : RemoveAmpersand(P.Address4);
                    cinfo.physicaladdress5 = P.AddressCode == null ? "" : RemoveAmpersand(P.AddressCode);
                    cinfo.physicaladdress6 = "";
                    cinfo.postaladdress1 = P.PostalAddress1 == null ? "" : RemoveAmpersand(P.PostalAddress1);
                    cinfo.postaladdress2 = P.PostalAddress2 == null ? "" : RemoveAmpersand(P.PostalAddress2);
                    cinfo.postaladdress3 = P.PostalAddress3 == null ? "" : RemoveAmpersand(P.PostalAddress3);
                    cinfo.postaladdress4 = P.PostalAddress4 == null ? "" : RemoveAmpersand(P.PostalAddress4);
                    cinfo.postaladdress5 = P.PostalAddressCode == null ? "" : RemoveAmpersand(P.PostalAddressCode);
                    cinfo.postaladdress6 = "";
                    // Code and number are joined with a space, so "011" and "1234567" become "011
                    // 1234567". If the code is null the value starts with the space.
                    cinfo.telephone = P.TelWorkCode + " " + P.TelWorkNumber;
                    cinfo.cellphone = P.TelCellNumber;
                    cinfo.fax = P.TelFaxCode + " " + P.TelFaxNumber;
                    cinfo.website = "";
                    cinfo.email = P.EmailAddress == null ? "" : P.EmailAddress;
                    cinfo.beestatus = "";

                    Configuration.UpdateCompanyDetails(LLConnection.GetConnection(), cinfo);
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());

            }

        }
        /// <summary>
        /// Reads the configuration from the backend on every call and returns its default tax
        /// account. The posting methods instead use the cached value in
        /// PublicVariables.MyConfiguration.
        /// </summary>
        public static string GetVATAccountNumber()
        {
            Configuration.LLConfiguration lLConfiguration = new Configuration.LLConfiguration();
            // The object created on the line above is immediately replaced by the backend's
            // configuration.
            lLConfiguration = Configuration.GetConfiguration(LLConnection.GetConnection());
            string AccountNumber = lLConfiguration.default_tax_account;

            return AccountNumber;
        }
    }
}
