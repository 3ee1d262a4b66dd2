/*
 * Posts unposted supplier invoices and supplier debit notes as balanced ledger journals, and posts
 * opening balances for every customer and supplier against the suspense account. Each document or
 * account becomes a list of Transactions.JournalRecord, which is sent through
 * Transactions.AddTransactions over LLConnection.GetConnection(). For documents, a successful post
 * is followed by a separate call that flags the header and lines as Posted in a fresh data
 * context. A failed post is written to the audit trail through the shared _loging instance and the
 * document stays unposted. The file also declares plain data classes, reads stored journal
 * definitions, sets the BBF completed flag, copies company details from the Parameters table and
 * reads the VAT account number.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using DevExpress.XtraEditors;
using FeroxDataLib;
using Configuration = ferox.App_Admin.Classes.Configuration;

namespace NorlaNo.Classes {
    public static partial class FeroxPostings {

        /// <summary>
        /// One static instance shared by both posting loops; it is used only when AddTransactions
        /// reports failure, so successful posts write no audit entry here.
        /// </summary>
        static readonly AuditTrail _loging = new AuditTrail();

        /// <summary>
        /// These nested classes hold data only, with no logic, defaults or validation, so strings
        /// start null and numbers start at zero until a caller sets them.
        /// </summary>
        public class SuppliersList {
            public string SupplierNumber { get; set; }
            public string SupplierName { get; set; }
            public string AccountNumber { get; set; }
            public bool NonStockSupplier { get; set; }
        }

        /// <summary>
        /// Prices and quantities here are double, while the invoice, credit note and GRV classes
        /// below use float for the same kinds of values.
        /// </summary>
        public class InventoryItemsList {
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

        public class GroupInventoryItemsList {
            public string ItemCode { get; set; }
            public string Description { get; set; }
        }


        /// <summary>
        /// Customer invoice header; GRVHeaderClass below has the same members except that it
        /// carries suppliercode instead of clientcode.
        /// </summary>
        public class InvoiceHeaderClass {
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
        /// Unlike CreditNoteLineClass, an invoice line carries a position and a priceisinclusive
        /// flag but has no note.
        /// </summary>
        public class InvoiceLineClass {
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
        /// Credit note headers carry no salesrepcode or duedate, unlike invoice headers.
        /// </summary>
        public class CreditNoteHeaderClass {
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

        public class CreditNoteLineClass {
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


        public class GRVHeaderClass {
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
        /// GRV lines carry isService but, unlike customer invoice lines, have no lrc or
        /// priceisinclusive member.
        /// </summary>
        public class GRVLineClass {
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
        /// Same shape as GRVLineClass except that accountnumber replaces itemcode and there is no
        /// isService flag.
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
        /// Mirrors CreditNoteHeaderClass with suppliercode in place of clientcode.
        /// </summary>
        public class SupplierCreditNoteHeaderClass {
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
        /// Unlike CreditNoteLineClass, this has no isService or lrc member.
        /// </summary>
        public class SupplierCreditNoteLineClass {
            public string itemcode { get; set; }
            public string description { get; set; }
            public float quantity { get; set; }
            public float price { get; set; }
            public float discount { get; set; }
            public string taxtype { get; set; }
            public string note { get; set; }
        }

        #region USE IN JOURNALS
        /// <summary>
        /// Holds both exclusive and inclusive amounts; PaymentMethodCount is a reference that
        /// nothing here creates, so it stays null until a caller assigns it.
        /// </summary>
        public class CustomerReceipts {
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
        /// Each payment method is stored as a pair: an int count and a float amount.
        /// </summary>
        public class CustomerReceiptsPayments {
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
        /// Same layout as CustomerReceipts for suppliers, with DispNo and Bank in place of
        /// ReceiptNo and the payment breakdown.
        /// </summary>
        public class SupplierPayments {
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
        /// One GL account row of a stored journal definition, as built by GetJournalRecords.
        /// </summary>
        public class OtherJournal {
            public string JournalDescription { get; set; }
            public string JournalCreditDebit { get; set; }
            public string AccountName { get; set; }
            public string AccountNumber { get; set; }
            public string AccountCreditDebit { get; set; }
        }

        
        /// <summary>
        /// Returns the account rows of the stored journal whose type matches the enum name of JTO
        /// and whose description matches JournalDesc. It returns an empty list when no journal
        /// matches.
        /// </summary>
        public static List<OtherJournal> GetJournalRecords(JournalTOption JTO, string JournalDesc) {
            var OJournal = new List<OtherJournal>();

            try {
                using (var dbl = new LINQYearEndDataContext()) {
                    // Both sides are trimmed before comparing, so "Rent " and " Rent" match; the
                    // type is compared against JTO.ToString(), which gives the enum member name.
                    var J = from ACJ in dbl.ACCJournals
                            where ACJ.JournalType == JTO.ToString() && ACJ.JournalDescription.Trim() == JournalDesc.Trim()
                            select ACJ;

                    // There is no orderby, so if several journals share a type and description,
                    // which one the database returns first is not fixed.
                    var AccJ = J.FirstOrDefault();
                    if (AccJ != null) {
                        var AC = (from ACJA in dbl.AccJournalAccounts
                                  where ACJA.JournalID == AccJ.ID
                                  select ACJA).ToList();

                        // Each row takes its credit/debit marker from two sources: the
                        // journal-level JournalCD goes into AccountCreditDebit and the account
                        // row's CD into JournalCreditDebit.
                        foreach(var ACC in AC) {
                            var A = new OtherJournal();
                            A.AccountCreditDebit = AccJ.JournalCD;
                            A.AccountName = ACC.GLAccountName;
                            A.AccountNumber = ACC.GLAccountNo;
                            A.JournalCreditDebit = ACC.CD;
                            A.JournalDescription = AccJ.JournalDescription;
                            OJournal.Add(A);
                        }
                    }
                }            

            } catch (Exception exc) {
                // Errors are shown in a message box and not rethrown, so the caller still receives
                // a list that may be partly filled.
                XtraMessageBox.Show(exc.ToString());
            }

            return OJournal;
        }
        #endregion USE IN JOURNALS

        #region JOURNALS
        #region SUPPLIERS INVOICES 

        /// <summary>
        /// For every unposted supplier invoice dated on or after the accounting start period, this
        /// builds one debit per line to the line's expense account, one VAT debit and one credit to
        /// the supplier control account. The three parts balance by construction.
        /// </summary>
        public static void GetSupplierInvoicesToPost() {
            // Invoices dated before this start period are never picked up here, however long they
            // stay unposted.
            var Fromdate = AccGeneral.GetAccStartPeriod();
            try {
                using (var dbl = new LINQYearEndDataContext()) {
                    var S = from J in dbl.SupplierInvoiceHeaders
                            where J.InvoiceDate >= Fromdate && J.Posted == false
                            orderby J.InvoiceDate
                            select J;

                    // The headers are materialized before the loop, and each invoice is posted in
                    // its own AddTransactions call, so one failed invoice does not roll back the
                    // others.
                    foreach (var Sinvoice in S.ToList()) {
                        var RecID = Sinvoice.ID;
                        var SuppInvNumber = Sinvoice.SupplierInvoiceNumber;
                        // InvoiceDate is nullable; .Value throws on a missing date, and that
                        // exception ends the whole loop through the outer catch.
                        var Sldate = Sinvoice.InvoiceDate.Value;
                        var AccNum = Sinvoice.DefaultExpenseAccount;
                        // Lines must match the header by both InvoiceID and invoice number, with
                        // the number compared case-insensitively through ToUpper on both sides.
                        var invoicelines = (from IL in dbl.SupplierInvoiceLines
                                            where IL.InvoiceID == RecID && IL.SupplierInvoiceNumber.ToUpper() == SuppInvNumber.ToUpper()
                                            select IL).ToList();


                        // post the lines
                        var journallines = new List<Transactions.JournalRecord>();
                        // totalLineAmount sums the rounded gross line totals; totalLineTaxAmount
                        // sums the rounded exclusive debits written per line, and the VAT line is
                        // their difference.
                        double totalLineAmount = 0;
                        double totalLineTaxAmount = 0;
                        foreach (var line in invoicelines) {
                            var jr = new Transactions.JournalRecord();
                            var AccountNumber = line.DefaultExpenseAccount;
                            jr.TransactionDate = Sldate;                            
                            jr.TransType = "Account";
                            jr.Number = line.DefaultExpenseAccount;
                            // The query already limits lines to InvoiceID == RecID, so every line
                            // of one invoice carries the same reference as the tax and control
                            // lines.
                            jr.Reference = line.InvoiceID.ToString();
                            jr.Description = RemoveSpecialChars(line.Description);
                            jr.Credit = 0;
                            // The exclusive amount is backed out of the gross total. For Total
                            // 115.00 and TAX 15 the debit is 115.00 / 1.15 = 100.00; with TAX 0
                            // the full 115.00 is debited.
                            jr.Debit = line.TAX == 0 ? Math.Round(line.Total, 2) : Math.Round(Math.Round(line.Total, 2) / ((line.TAX / 100) + 1), 2);
                            totalLineAmount += Math.Round(line.Total, 2);
                            totalLineTaxAmount += jr.Debit;
                            journallines.Add(jr);
                        }

                        // post tax total lines , account from config tax account number  -> default_tax_account
                        var jrTax = new Transactions.JournalRecord();
                        // If the invoice has no lines, both totals are zero and this VAT line and
                        // the control line are still posted with zero amounts.
                        jrTax.TransactionDate = Sldate;
                        jrTax.TransType = "Account";
                        jrTax.Number = PublicVariables.MyConfiguration.default_tax_account;
                        jrTax.Reference = RecID.ToString();
                        jrTax.Description = Sinvoice.SupplierName;
                        jrTax.Credit = 0;
                        // Continuing the example, 115.00 - 100.00 = 15.00 VAT. Because VAT is
                        // taken as a remainder, per-line rounding differences end up in the tax
                        // account.
                        jrTax.Debit = Math.Round(totalLineAmount,2) - Math.Round(totalLineTaxAmount,2);
                        journallines.Add(jrTax);

                        // post supplier total lines , account from supplier control account -> default_suppliercontrol_account
                        var jrCustTotal = new Transactions.JournalRecord();
                        jrCustTotal.TransactionDate = Sldate;
                        jrCustTotal.TransType = "Account";
                        jrCustTotal.Number = PublicVariables.MyConfiguration.default_suppliercontrol_account;
                        jrCustTotal.Reference = RecID.ToString();
                        jrCustTotal.Description = Sinvoice.SupplierNumber;
                        // The control account is credited the full gross total (115.00 in the
                        // example), which equals the line debits plus VAT.
                        jrCustTotal.Credit = Math.Round(totalLineAmount, 2);
                        jrCustTotal.Debit = 0;
                        journallines.Add(jrCustTotal);

                        var linecount = 0;
                        var returnCode = "";
                        // The header is flagged Posted only when this returns true. Otherwise
                        // Posted stays false, so the same invoice is selected again on the next
                        // run.
                        var result = Transactions.AddTransactions(
                            LLConnection.GetConnection(), journallines, true, out returnCode, out linecount);
                        // On failure, returnCode is written to the audit trail against the
                        // supplier invoice number and processing moves to the next invoice.
                        if (result) {
                            UpdateSupplierInvPosted(RecID);
                        } else {
                            // Audit Trail
                            _loging.Log(
                                DateTime.Now,
                                ferox.PubClass.PUserName,
                                AuditTrail.FunctionType.Accounting,
                                AuditTrail.ActionType.Supplier_Invoice_Posted,
                                Sinvoice.SupplierInvoiceNumber,
                                AuditTrail.ObjectType.Journal,
                                returnCode.ToString(),
                                "",
                                "",
                                "Supplier Invoice",
                                null);
                        }
                    }
                }
            } catch (Exception exc) {
                // Any exception stops the run. Invoices posted before it keep their Posted flag,
                // and the rest wait for the next call.
                XtraMessageBox.Show(exc.ToString());
            }

        }

        /// <summary>
        /// Flags one supplier invoice header and its lines as Posted after a successful journal
        /// post; it uses its own data context, separate from the caller's.
        /// </summary>
        public static void UpdateSupplierInvPosted (int RecID) {
            try {
                using (var dbl = new LINQYearEndDataContext()) {
                    var SH = (from x in dbl.SupplierInvoiceHeaders
                              where x.ID == RecID
                              select x).FirstOrDefault();
                    // The header is saved before its lines. If the second SubmitChanges fails, the
                    // header stays Posted while its lines do not. Any failure, including a missing
                    // header, is shown to the user.
                    SH.Posted = true;
                    dbl.SubmitChanges();

                    // Lines are selected by InvoiceID alone here, without the invoice number check
                    // that GetSupplierInvoicesToPost uses when reading them.
                    var SL = (from x in dbl.SupplierInvoiceLines
                              where x.InvoiceID == RecID
                              select x).ToList();

                    foreach (var L in SL) {
                        L.Posted = true;
                    }
                    dbl.SubmitChanges();
                }
            } catch (Exception exc) {
                XtraMessageBox.Show(exc.ToString());
            }
        }
        #endregion Suppliers Invoices

        #region SUPPLIERS DEBIT NOTES        
        /// <summary>
        /// Posts unposted supplier debit notes with the sides reversed from invoices: each line
        /// credits its expense account, VAT is credited and the supplier control account is debited
        /// with the gross total.
        /// </summary>
        public static void GetSupplierDebitNotesToPost() {
            var Fromdate = AccGeneral.GetAccStartPeriod();
            try {
                using (var dbl = new LINQYearEndDataContext()) {
                    var S = from J in dbl.SupplierDebitNoteHeaders
                            where J.DebitNoteDate >= Fromdate && J.Posted == false
                            orderby J.DebitNoteDate
                            select J;

                    foreach (var SDebitNote in S.ToList()) {
                        var RecID = SDebitNote.ID;
                        var SuppDNNumber = SDebitNote.DebitNoteNumber;
                        // DebitNoteDate is assigned without .Value, unlike the invoice date above.
                        var Sldate = SDebitNote.DebitNoteDate;
                        var AccNum = SDebitNote.DefaultExpenseAccount;
                        // As with invoices, lines must match by both DebitNoteID and a
                        // case-insensitive debit note number.
                        var DNLines = (from IL in dbl.SupplierDebitNoteLines
                                            where IL.DebitNoteID == RecID && IL.DebitNoteNumber.ToUpper() == SuppDNNumber.ToUpper()
                                            select IL).ToList();


                        // post the lines
                        var journallines = new List<Transactions.JournalRecord>();
                        double totalLineAmount = 0;
                        double totalLineTaxAmount = 0;
                        foreach (var line in DNLines) {
                            var jr = new Transactions.JournalRecord();
                            var AccountNumber = line.DefaultExpenseAccount;
                            jr.TransactionDate = Sldate;
                            jr.TransType = "Account";
                            jr.Number = line.DefaultExpenseAccount;
                            jr.Reference = line.DebitNoteID.ToString();
                            jr.Description = RemoveSpecialChars(line.Description);
                            jr.Debit = 0;
                            // Same back-out as for invoices, now as a credit: Total 57.50 at TAX
                            // 15 gives 57.50 / 1.15 = 50.00 credited to the expense account.
                            jr.Credit = line.TAX == 0 ? Math.Round(line.Total, 2) : Math.Round(Math.Round(line.Total, 2) / ((line.TAX / 100) + 1), 2);
                            totalLineAmount += Math.Round(line.Total, 2);
                            totalLineTaxAmount += jr.Credit;
                            journallines.Add(jr);
                        }

                        // post tax total lines , account from config tax account number  -> default_tax_account
                        var jrTax = new Transactions.JournalRecord();
                        jrTax.TransactionDate = Sldate;
                        jrTax.TransType = "Account";
                        jrTax.Number = PublicVariables.MyConfiguration.default_tax_account;
                        jrTax.Reference = RecID.ToString();
                        jrTax.Description = SDebitNote.SupplierName;
                        jrTax.Debit = 0;
                        // VAT is again the remainder of gross minus exclusive, e.g. 57.50 - 50.00
                        // = 7.50, credited to the tax account.
                        jrTax.Credit = Math.Round(totalLineAmount, 2) - Math.Round(totalLineTaxAmount, 2);
                        journallines.Add(jrTax);

                        // post supplier total lines , account from config accounts  -> supplier control account
                        var jrCustTotal = new Transactions.JournalRecord();
                        jrCustTotal.TransactionDate = Sldate;
                        jrCustTotal.TransType = "Account";
                        jrCustTotal.Number = PublicVariables.MyConfiguration.default_suppliercontrol_account;
                        jrCustTotal.Reference = RecID.ToString();
                        jrCustTotal.Description = SDebitNote.SupplierNumber;
                        // Debiting the control account with the gross 57.50 balances the 50.00 and
                        // 7.50 credits.
                        jrCustTotal.Debit = Math.Round(totalLineAmount, 2);
                        jrCustTotal.Credit = 0;
                        journallines.Add(jrCustTotal);

                        var linecount = 0;
                        var returnCode = "";
                        var result= Transactions.AddTransactions(
                            LLConnection.GetConnection(), journallines, true, out returnCode, out linecount);
                        // A failed post leaves Posted false and is logged with the debit note
                        // number, so the note is retried on the next run.
                        if (result) {
                            UpdateSupplierDNPosted(RecID);
                        } else {
                            // Audit Trail
                            _loging.Log(
                                DateTime.Now,
                                ferox.PubClass.PUserName,
                                AuditTrail.FunctionType.Accounting,
                                AuditTrail.ActionType.Supplier_Debit_Note_Posted ,
                                SDebitNote.DebitNoteNumber,
                                AuditTrail.ObjectType.Journal,
                                returnCode.ToString(),
                                "",
                                "",
                                "Supplier Debit Note",
                                null);
                        }
                    }
                }
            } catch (Exception exc) {
                // An exception here ends the loop; debit notes already processed keep their state.
                XtraMessageBox.Show(exc.ToString());
            }

        }

        /// <summary>
        /// Flags a supplier debit note header and its lines as Posted in a fresh data context.
        /// </summary>
        public static void UpdateSupplierDNPosted(int RecID) {
            try {
                using (var dbl = new LINQYearEndDataContext()) {
                    var SH = (from x in dbl.SupplierDebitNoteHeaders
                              where x.ID == RecID
                              select x).FirstOrDefault();
                    // As with invoices, the header and its lines are saved in two separate
                    // submits, and any exception is shown to the user.
                    SH.Posted = true;
                    dbl.SubmitChanges();

                    // Lines are matched by DebitNoteID only, without the debit note number check
                    // used when posting.
                    var SL = (from x in dbl.SupplierDebitNoteLines
                              where x.DebitNoteID == RecID
                              select x).ToList();

                    foreach (var L in SL) {
                        L.Posted = true;
                    }
                    dbl.SubmitChanges();
                }
            } catch (Exception exc) {
                XtraMessageBox.Show(exc.ToString());
            }
        }

        #endregion Suppliers Debit Notes  

        /// <summary>
        /// Debit Entry All customer to BBF Date
        /// </summary>
        /// <param name="BBFDate"></param>
        public static void CustomersProcessBBF(DateTime BBFDate) {
            // Posts each customer's balance at the initial accounting date as a two-line journal
            // against the suspense account. There is no try block, so exceptions propagate to the
            // caller.
            var ListCust = new List<FeroxDataLib.Customers.CustList>(); // Retreve Valid Customer accounts only 
            var ACCC = new AccConfig();
            using (var dbl = new AccoutingLINQDataContext()) {
                // Takes the first AccConfig row; if the table is empty, ACCC becomes null and the
                // next line throws.
                ACCC = dbl.AccConfigs.FirstOrDefault();
            }
            var SuspenseAccNumber = ACCC.SuspenseAccount;
            // Both journal lines of every customer use this configured date, so the BBFDate
            // argument has no effect.
            BBFDate = ACCC.InitialDate; // Ignore passed date, use Initial set up date from Accounting Config

            using (var dbf = new FeroxDataLib.FeroxDataContext()) {
                // The list comes from FeroxDataLib.Customers.GetCustList; only customers it
                // returns get an opening balance.
                ListCust = FeroxDataLib.Customers.GetCustList();

                foreach (var Cust in ListCust) {
                    var journallines = new List<Transactions.JournalRecord>();
                    // The balance is rounded to two decimals before the zero test, so a balance of
                    // 0.004 rounds to 0.00 and is skipped.
                    double BalForward = Math.Round(FeroxDataLib.Customers.GetCustBalanceBF(Cust.CustNo.Trim(), BBFDate), 2);
                    if (BalForward != 0) {
                        var jr = new Transactions.JournalRecord();
                        // A positive balance debits the customer; a negative one credits its
                        // absolute value, e.g. -250.40 gives a customer credit of 250.40.
                        jr.Credit = (BalForward < 0) ? BalForward * -1 : 0;
                        jr.Debit = (BalForward < 0) ? 0 : BalForward;
                        jr.Description = "Balance brought forward";
                        jr.Number = Cust.CustNo;
                        jr.Reference = Cust.CustNo.Trim();
                        jr.TransactionDate = BBFDate;
                        jr.TransType = "Customer";
                        journallines.Add(jr);

                        var jr1 = new Transactions.JournalRecord();
                        // The suspense line mirrors the customer line, so for -250.40 the suspense
                        // account is debited 250.40 and the pair balances.
                        jr1.Credit = (BalForward < 0) ? 0: BalForward;
                        jr1.Debit = (BalForward < 0) ? BalForward*-1 : 0;
                        jr1.Description = "Balance brought forward";
                        jr1.Number = SuspenseAccNumber;
                        jr1.Reference = Cust.CustNo.Trim();
                        jr1.TransactionDate = BBFDate;
                        jr1.TransType = "Account";
                        journallines.Add(jr1);

                        var linecount = 0;
                        var returnCode = "";
                        // Each customer is posted as its own transaction, so earlier customers
                        // stay posted when a later one fails.
                        var result = Transactions.AddTransactions(
                                LLConnection.GetConnection(), journallines, true, out returnCode, out linecount);
                        if (result)
                            continue;
                        else {
                            // A failure shows returnCode and linecount to the user, and the loop
                            // continues with the next customer.
                            XtraMessageBox.Show("Error Processing Journal  - " + returnCode.ToString() + " - " + linecount, "Request Error");
                            continue;
                        }
                    }
                    else
                        continue;
                }
            } // using customers database 
        }

        /// <summary>
        /// Credit Entry All Suppliers .. to BBF date
        /// </summary>
        /// <param name="BBFDate"></param>
        public static void SuppliersProcessBBF(DateTime BBFDate) {
            // Posts supplier opening balances against the suspense account, using the same sign
            // rules and per-account transactions as CustomersProcessBBF. Like that method, it has
            // no try block.
            var ListSupp = new List<FeroxDataLib.SupplierLINQ.SuppNameList>();
            var ACCC = new AccConfig();
            using (var dbl = new AccoutingLINQDataContext()) {
                ACCC = dbl.AccConfigs.FirstOrDefault();
            }
            var SuspenseAccNumber = ACCC.SuspenseAccount;
            BBFDate = ACCC.InitialDate; // Ignore passed date, use Initial set up date from Accounting Config
            using (var dbf = new FeroxDataLib.FeroxDataContext()) {
                // GetSupplierListALL is used, so suppliers the list marks inactive still get their
                // balance carried.
                ListSupp = FeroxDataLib.SupplierLINQ.GetSupplierListALL(); // rather use list not only active       

                foreach (var Supp in ListSupp) {
                    var journallines = new List<Transactions.JournalRecord>();
                    // Balances come from GetSupplierBalanceBFByDate at the configured initial date
                    // and are rounded to two decimals.
                    double BalForward = Math.Round(FeroxDataLib.SupplierLINQ.GetSupplierBalanceBFByDate(Supp.SupplierNumber.Trim(), BBFDate), 2);
                    if (BalForward != 0) {
                        var jr = new Transactions.JournalRecord();
                        // A positive supplier balance, e.g. 1200.00, debits the supplier 1200.00;
                        // a negative one credits its absolute value.
                        jr.Credit = (BalForward < 0) ? BalForward * -1 : 0;
                        jr.Debit = (BalForward < 0) ? 0 : BalForward;
                        jr.Description = "Balance brought forward";
                        // The supplier number is trimmed for both Number and Reference on this
                        // line.
                        jr.Number = Supp.SupplierNumber.Trim();
                        jr.Reference = Supp.SupplierNumber.Trim();
                        jr.TransactionDate = BBFDate;
                        jr.TransType = "Supplier";
                        journallines.Add(jr);

                        var jr1 = new Transactions.JournalRecord();
                        // The suspense line takes the opposite side with the same amount, e.g. a
                        // 1200.00 credit for the example above.
                        jr1.Credit = (BalForward < 0) ? 0 : BalForward;
                        jr1.Debit = (BalForward < 0) ? BalForward * -1 : 0;
                        jr1.Description = "Balance brought forward";
                        jr1.Number = SuspenseAccNumber;
                        jr1.Reference = Supp.SupplierNumber.Trim();
                        jr1.TransactionDate = BBFDate;
                        jr1.TransType = "Account";
                        journallines.Add(jr1);

                        var linecount = 0;
                        var returnCode = "";
                        var result = Transactions.AddTransactions(
                                LLConnection.GetConnection(), journallines, true, out returnCode, out linecount);
                        if (result)
                            continue;
                        else {
                            // The failing supplier is reported in a message box and the loop goes
                            // on, so a rerun would post again the suppliers that already
                            // succeeded.
                            XtraMessageBox.Show("Error Processing Journal  - " + returnCode.ToString() + " - " + linecount, "Request Error");
                            continue;
                        }
                    }
                    else
                        continue;
                }
            }
        }


        /// <summary>
        /// Update Accounting Config BBFCompleted Flag 
        /// </summary>
        public static void UpdateBBFCompleted() {
            // Any exception is swallowed without a message, so a caller cannot tell whether the
            // flag was set.
            try {
                using (var dbl = new AccoutingLINQDataContext()) {
                    // The statement has no WHERE clause and sets BBFCompleted on every AccConfig
                    // row.
                    dbl.ExecuteCommand("UPDATE AccConfig SET BBFCompleted = 1");
                }
            } catch (Exception) {
            }
        }


        /// <summary>
        /// Get company Details from POS to transfer to IB
        /// </summary>
        public static void GetCompanyDetails() {
            // Copies company details from the first Parameters row into a CompanyInfo and passes
            // it to Configuration.UpdateCompanyDetails.
            var COInfo = new Configuration.CompanyInfo();
            try {
                using (var dbl = new AccoutingLINQDataContext()) {
                    var P = new Parameter();
                    // If Parameters is empty, P is null, and the first member access throws into
                    // the catch below, which shows the error.
                    P = (from Par in dbl.Parameters select Par).FirstOrDefault();
                    // Get from POS first
                    COInfo.name = P.TradingName;
                    COInfo.registeredname = P.RegisteredName;
                    COInfo.registrationnumber = P.RegistrationNumber;
                    COInfo.taxnumber = "";
                    COInfo.taxoffice = "";
                    COInfo.vatregistrationnumber = P.VATNumber;
                    // Null address parts become empty strings; the others are passed through
                    // RemoveAmpersand.
                    COInfo.physicaladdress1 = (P.Address1 == null) ? "" : RemoveAmpersand(P.Address1);
                    COInfo.physicaladdress2 = (P.Address2 == null) ? "" : RemoveAmpersand(P.Address2);
                    COInfo.physicaladdress3 = (P.Address3 == null) ? "" : RemoveAmpersand(P.Address3);
                    COInfo.physicaladdress4 = (P.Address4 == null) ? "" : RemoveAmpersand(P.Address4);
                    COInfo.physicaladdress5 = (P.AddressCode == null) ? "" : RemoveAmpersand(P.AddressCode);
                    COInfo.physicaladdress6 = "";
                    COInfo.postaladdress1 = (P.PostalAddress1 == null) ? "" : RemoveAmpersand(P.PostalAddress1);
                    COInfo.postaladdress2 = (P.PostalAddress2 == null) ? "" : RemoveAmpersand(P.PostalAddress2);
                    COInfo.postaladdress3 = (P.PostalAddress3 == null) ? "" : RemoveAmpersand(P.PostalAddress3);
                    COInfo.postaladdress4 = (P.PostalAddress4 == null) ? "" : RemoveAmpersand(P.PostalAddress4);
                    COInfo.postaladdress5 = (P.PostalAddressCode == null) ? "" : RemoveAmpersand(P.PostalAddressCode);
                    COInfo.postaladdress6 = "";
                    // String concatenation treats null as empty, so a missing code and number give
                    // " " rather than null; fax is built the same way.
                    COInfo.telephone = P.TelWorkCode + " " + P.TelWorkNumber;
                    COInfo.cellphone = P.TelCellNumber;
                    COInfo.fax = P.TelFaxCode + " " + P.TelFaxNumber;
                    COInfo.website = "";
                    // The email address is copied as is, without RemoveAmpersand.
                    COInfo.email = (P.EmailAddress == null) ? "" : P.EmailAddress;
                    COInfo.beestatus = "";
                    // The value returned by UpdateCompanyDetails is stored in result and nothing
                    // in this method reads it.
                    var result = Configuration.UpdateCompanyDetails(LLConnection.GetConnection(), COInfo);

                }
            } catch (Exception exc) {
                // Errors from the read or the update are shown to the user and not rethrown.
                XtraMessageBox.Show(exc.ToString());
            }
        }


        /// <summary>
        /// Get VAT Account Number from LL config
        /// </summary>
        public static string GetVATAccountNumber() {

            // Reads the configuration afresh over LLConnection on each call and returns its
            // default_tax_account. The posting methods above read the same-named field from
            // PublicVariables.MyConfiguration instead.
            var Accnum = "";
            var LLConfig = new Configuration.LLConfiguration();
            // There is no try block, so a failure to read the configuration propagates to the
            // caller.
            LLConfig = Configuration.GetConfiguration(LLConnection.GetConnection());
            Accnum = LLConfig.default_tax_account;
            return Accnum;
        }
        #endregion
    }
}
