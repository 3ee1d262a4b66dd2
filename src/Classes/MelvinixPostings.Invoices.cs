/*
 * Reads every closed, uncancelled and unposted sales invoice closed on or after the accounting
 * period start, oldest first, and sends each one to the accounting package through
 * DocumentProcessing. An invoice whose notes start with "Credit Exchange" is split in two. Its
 * negative-quantity lines become a credit note whose reference ends in "C"; each returned line
 * gets a balanced two-record journal, and stock lines are added back to stock. Its
 * positive-quantity lines then become a normal invoice. Every other invoice sends all its lines as
 * one invoice. When auto-processing is on, the new documents are processed at once, with one retry
 * after a 14001 result, and UpdateCustInvoicePosted sets the flag that keeps later runs from
 * selecting the invoice again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

using MelvinixInterBranch;
using MelvinixDataLib;
using Npgsql;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraEditors;
using System.Linq;

namespace NorlaNo.Classes
{
    public static partial class MelvinixPostings
    {

        /// <summary>
        /// Runs the whole posting pass in one call and returns nothing. Each invoice's outcome
        /// shows only through the Posted flag that UpdateCustInvoicePosted sets. Any exception ends
        /// the pass and is reported in a message box.
        /// </summary>
        public static void GetInvoicesToPost()
        {
            // Read once before the loop. When true, every document added in this pass is also
            // processed straight away; when false, documents are only added.
            bool SendInvtoAccTransactions = AccGeneral.GetAutoProcess();

            // Lower bound for ClosedDate in the invoice query. Invoices closed before this date
            // are never picked up here, even when still unposted.
            DateTime Fromdate = AccGeneral.GetAccStartPeriod();

            // When this is true and the invoice is not wholesale, stored unit prices are treated
            // as tax-inclusive and divided down to exclusive prices before sending. Invoice lines
            // are always sent with priceisinclusive false.
            bool ShowIncTax = FinancialDLLinq.GetRetailPriceInclusive();

            try
            {
                
                // One data context serves the invoice query and all the line queries. The
                // credit-exchange journals open their own contexts inside the loop.
                using (AccoutingLINQDataContext context = new AccoutingLINQDataContext())
                {
                    // Runs before the selection query, so any invoice rows it changes are already
                    // reflected in the list loaded below.
                    CleanupInvoices();
                    List<TaxType> attList = new List<TaxType>();
                    // Tax types are loaded once and matched to each line by exact equality of
                    // Percentage with the line's TAX. A line whose percentage has no match gets a
                    // null taxtype.
                    attList = TaxTypes.ListTaxTypes(LLConnection.GetConnection());

                    List<InvoiceHeader> invheaders = new List<InvoiceHeader>();
                    // ToList fixes the set of invoices before the loop starts. Sorting by
                    // ClosedDate posts older invoices first. Because Posted must be false, an
                    // invoice that is left unmarked is selected again on the next run.
                    invheaders = context.InvoiceHeaders
                        .Where(I => I.Cancelled == false && I.TransactionClosed == true && I.Posted == false && I.ClosedDate >= Fromdate)
                        .OrderBy(I => I.ClosedDate)
                        .ToList<InvoiceHeader>();

                    foreach (var item in invheaders)
                    {
                        // This header is shared by the invoice part of both branches. The due date
                        // equals the closed date, and the salesrep, address and note fields are
                        // sent empty.
                        InvoiceHeaderClass invheaderclass = new InvoiceHeaderClass
                        {
                            clientcode = item.CustomerNumber,
                            reference = item.InvoiceNumber.Trim(),
                            salesrepcode = "",
                            date = item.ClosedDate.Value,
                            duedate = item.ClosedDate.Value,
                            discount = 0,
                            physicaladdress1 = "",
                            physicaladdress2 = "",
                            physicaladdress3 = "",
                            physicaladdress4 = "",
                            physicaladdress5 = "",
                            note = ""
                        };

                        // An exchange invoice carries both returned lines (negative quantity) and
                        // new lines (positive quantity). They are split into a credit note and an
                        // invoice for the same customer.
                        if (item.Notes.StartsWith("Credit Exchange"))
                        {
                            List<InvoiceLine> clientdrlines = new List<InvoiceLine>();
                            // Only negative-quantity lines go on the credit note. The later
                            // invoice query takes only positive quantities, so zero-quantity lines
                            // appear on neither document.
                            clientdrlines = context.InvoiceLines.Where(I => I.InvoiceNumber == item.InvoiceNumber.Trim())
                            .Where(I => I.Quantity < 0).OrderBy(i => i.ILineID).ToList();


                            // The credit note reference is the invoice number with "C" appended,
                            // so INV100 becomes INV100C. The journals below reuse this reference
                            // and the closed date.
                            CreditNoteHeaderClass clientcheaderclass = new CreditNoteHeaderClass
                            {
                                clientcode = item.CustomerNumber,
                                reference = item.InvoiceNumber.Trim() + "C",
                                date = item.ClosedDate.Value,
                                discount = 0,
                                physicaladdress1 = "",
                                physicaladdress2 = "",
                                physicaladdress3 = "",
                                physicaladdress4 = "",
                                physicaladdress5 = "",
                                note = ""
                            };


                            List<CreditNoteLineClass> clientclinesclass = new List<CreditNoteLineClass>();
                            // The price rule matches the invoice lines: wholesale invoices, or a
                            // false ShowIncTax, send UnitPrice unchanged.
                            foreach (var dling in clientdrlines)
                            {
                                double TaxPercentage = (double)dling.TAX;
                                string TType = attList.Where(x => x.Percentage == TaxPercentage).Select(x => x.TType).FirstOrDefault();
                                CreditNoteLineClass clientdocclass = new CreditNoteLineClass();
                                clientdocclass.itemcode = RemoveAmpersand(dling.PartNumber.Trim().ToUpper());
                                clientdocclass.description = RemoveSpecialChars(dling.Description.Trim().ToUpper());
                                // Quantities are negated so the credit note holds positive
                                // amounts. A line of -2 is sent as 2, and that positive figure
                                // also drives the journal amounts and the stock addition.
                                clientdocclass.quantity = (float)(dling.Quantity.Value) * -1;
                                if (item.IsWholesale || ShowIncTax == false)
                                {
                                    clientdocclass.price = (float)dling.UnitPrice;
                                   
                                }
                                else
                                {
                                    // Converts a tax-inclusive price to an exclusive one. For
                                    // example, UnitPrice 115 with TAX 15 gives 115 / (15 / 100 +
                                    // 1) = 100.
                                    clientdocclass.price = (float)(dling.UnitPrice / (Convert.ToDouble(dling.TAX) / 100 + 1));
                                    
                                }
                                clientdocclass.discount = 0;
                                clientdocclass.taxtype = TType;
                                clientdocclass.note = "";
                                // isService decides the path below. Non-stock items get a
                                // service-cost journal only, while stock items get a cost-of-sale
                                // journal plus a stock addition.
                                clientdocclass.isService = InventoryDLLINQ.IsNonStockInvItem(dling.PartNumber.Trim().ToUpper());
                                // Last received cost, multiplied by quantity to give both amounts
                                // of each journal pair below.
                                clientdocclass.lrc = dling.LastReceivedCost.HasValue ? (float)dling.LastReceivedCost : 0;
                                clientclinesclass.Add(clientdocclass);
                            }

                            int clientpcode = 0;

                            // Only clientretvalue is used from this call; clientpcode is reset
                            // before the invoice is added. With no positive lines, the source
                            // invoice is marked posted only when this add succeeded (or there
                            // was nothing to credit), so a rejected note is tried again.
                            bool clientretvalue = DocumentProcessing.AddCreditNoteClient(LLConnection.GetConnection(),clientcheaderclass, clientclinesclass, out clientpcode);
                            // Every call to the accounting package is followed by a 500 ms pause.
                            // A credit exchange with three returned lines therefore spends at
                            // least 1.5 s pausing on journals alone.
                            System.Threading.Thread.Sleep(500);


                            // Journals and stock movements are written only after the credit note
                            // has been accepted.
                            if (clientretvalue)
                            {
                                using (AccoutingLINQDataContext accountingLINQDataContext = new AccoutingLINQDataContext())
                                {

                                    AccConfig ab = new AccConfig();
                                    // The first AccConfig row supplies the service cost account,
                                    // and that same row is used for every line.
                                    ab = accountingLINQDataContext.AccConfigs.FirstOrDefault();
                                    foreach (var clatem in clientclinesclass)
                                    {
                                        // Service lines only move value between accounts and never
                                        // touch stock quantities.
                                        if (clatem.isService == true)
                                        {
                                            using (LINQYearEndDataContext yearEndDataContext1 = new LINQYearEndDataContext())
                                            {
                                                // An empty ServiceCostAccount falls back to the
                                                // configured default cost-of-sale account.
                                                string ServiceCostAcc = ab.ServiceCostAccount == "" ? PublicVariables.MyConfiguration.default_costofsale_account : ab.ServiceCostAccount;



                                                List<Transactions.JournalRecord> journalRecordList = new List<Transactions.JournalRecord>();


                                                Transactions.JournalRecord journalRecord1 = new Transactions.JournalRecord();
                                                // Credit and debit use the same amount, which keeps
                                                // the pair balanced. With lrc 40 and quantity 2, 80
                                                // is credited to the cost account here and 80 is
                                                // debited to the services rendered account in the
                                                // next record.
                                                journalRecord1.Credit = clatem.lrc * clatem.quantity;
                                                journalRecord1.Debit = 0.0;
                                                journalRecord1.Description = clatem.description;
                                                journalRecord1.Number = ServiceCostAcc;
                                                journalRecord1.Reference = clientcheaderclass.reference;
                                                journalRecord1.TransactionDate = clientcheaderclass.date;
                                                journalRecord1.TransType = "Account";
                                                journalRecordList.Add(journalRecord1);

                                                Transactions.JournalRecord journalRecord2 = new Transactions.JournalRecord();
                                                journalRecord2.Credit = 0.0;
                                                journalRecord2.Debit = clatem.lrc * clatem.quantity;
                                                journalRecord2.Description = clatem.description;
                                                // The debit side always goes to the configured
                                                // services rendered account, whatever account the
                                                // credit side uses.
                                                journalRecord2.Number = PublicVariables.MyConfiguration.default_services_rendered_account;
                                                journalRecord2.Reference = clientcheaderclass.reference;
                                                journalRecord2.TransactionDate = clientcheaderclass.date;
                                                journalRecord2.TransType = "Account";
                                                journalRecordList.Add(journalRecord2);



                                                int pcode = 0;
                                                string result = "";
                                                // A rejected journal is reported, and the loop moves
                                                // on to the next line either way.
                                                if (!Transactions.AddTransactions(LLConnection.GetConnection(), journalRecordList, true, out result, out pcode))
                                                {
                                                    XtraMessageBox.Show("Journal not posted for credit note " + clientcheaderclass.reference + ", item " + clatem.itemcode, "Acc Postings", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                                }
                                                System.Threading.Thread.Sleep(500);

                                            }
                                        }
                                        else
                                        {
                                            using (LINQYearEndDataContext yearEndDataContext2 = new LINQYearEndDataContext())
                                            {
                                                // The group falls back to "*" both before the lookup
                                                // and when no inventory row matches the item code.
                                                string invGrp = "*";
                                                invGrp = (from a in yearEndDataContext2.Inventories
                                                          where a.PartNumber.Trim().ToUpper() == clatem.itemcode.Trim().ToUpper()
                                                          select a.InventoryGroup).FirstOrDefault();

                                                if (invGrp == null)
                                                {
                                                    invGrp = "*";
                                                }

                                                string CodeNnumber = "";
                                                // Among Codes rows of type InventoryGroup, the
                                                // group's CodeNo3 value selects the cost-of-sale
                                                // account. When that value is "0", the configured
                                                // default cost-of-sale account is used instead.
                                                string costOfSaleAccount = (from a in yearEndDataContext2.Codes
                                                                where a.CodeType == "InventoryGroup"
                                                                && a.Code1.ToUpper() == invGrp
                                                                select a.CodeNo3).FirstOrDefault();
                                                if (costOfSaleAccount != null && costOfSaleAccount != "0")
                                                {
                                                    string vrowb = (from a in yearEndDataContext2.Codes
                                                                    where a.CodeType == "InventoryGroup"
                                                                    && a.Code1.ToUpper() == invGrp
                                                                    select a.CodeNo3).FirstOrDefault();

                                                    CodeNnumber = vrowb;

                                                    //costofsales
                                                }
                                                else
                                                {
                                                    CodeNnumber = PublicVariables.MyConfiguration.default_costofsale_account;
                                                }

                                                string AccNum = CodeNnumber;


                                                List<Transactions.JournalRecord> journalRecordList = new List<Transactions.JournalRecord>();


                                                Transactions.JournalRecord journalRecord1 = new Transactions.JournalRecord();
                                                // Same balanced pair as the service case. With lrc
                                                // 40 and quantity 2, 80 is credited to the group's
                                                // cost-of-sale account and 80 is debited to the
                                                // default stock account.
                                                journalRecord1.Credit = clatem.lrc * clatem.quantity;
                                                journalRecord1.Debit = 0.0;
                                                journalRecord1.Description = clatem.description;
                                                journalRecord1.Number = AccNum;
                                                journalRecord1.Reference = clientcheaderclass.reference;
                                                journalRecord1.TransactionDate = clientcheaderclass.date;
                                                journalRecord1.TransType = "Account";
                                                journalRecordList.Add(journalRecord1);

                                                Transactions.JournalRecord journalRecord2 = new Transactions.JournalRecord();
                                                journalRecord2.Credit = 0.0;
                                                journalRecord2.Debit = clatem.lrc * clatem.quantity;
                                                journalRecord2.Description = clatem.description;
                                                journalRecord2.Number = PublicVariables.MyConfiguration.default_stock_account;
                                                journalRecord2.Reference = clientcheaderclass.reference;
                                                journalRecord2.TransactionDate = clientcheaderclass.date;
                                                journalRecord2.TransType = "Account";
                                                journalRecordList.Add(journalRecord2);



                                                int pcode = 0;
                                                string result = "";

                                                // As with the service journal, a rejected journal is
                                                // reported, and the stock addition below runs
                                                // regardless of the journal result.
                                                if (!Transactions.AddTransactions(LLConnection.GetConnection(), journalRecordList, true, out result, out pcode))
                                                {
                                                    XtraMessageBox.Show("Journal not posted for credit note " + clientcheaderclass.reference + ", item " + clatem.itemcode, "Acc Postings", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                                }
                                                System.Threading.Thread.Sleep(500);


                                                double pr = 1;

                                                // Adds the returned quantity back to stock with
                                                // today's date, passing pr (1) as the final value.
                                                InventoryClass.AddStock(LLConnection.GetConnection(), DateTime.Now, clatem.itemcode, (float)clatem.quantity, (float)pr);
                                            }
                                        }
                                    }
                                }

                                // Each credit note that ListCreditNoteFilter returns for this
                                // customer, with today as both date arguments, is processed in
                                // turn. The bbb result is not read.
                                if (SendInvtoAccTransactions == true)
                                {
                                    List<DocumentProcessing.ClientCreditNoteList> ftCreditNoteList = new List<DocumentProcessing.ClientCreditNoteList>();
                                    ftCreditNoteList = DocumentProcessing.ListCreditNoteFilter(LLConnection.GetConnection(), DateTime.Now, DateTime.Now, false, false, item.CustomerNumber);

                                    foreach (var fttcredit in ftCreditNoteList)
                                    {
                                        int trarv = 0;
                                        bool bbb = DocumentProcessing.ProcessCreditNoteClient(LLConnection.GetConnection(), fttcredit.id, out trarv);
                                        System.Threading.Thread.Sleep(500);
                                    }
                                }
                            }

                            List<InvoiceLine> clientlines = new List<InvoiceLine>();
                            // The positive-quantity lines form the invoice part of the exchange,
                            // kept in ILineID order.
                            clientlines = context.InvoiceLines.Where(I => I.InvoiceNumber == item.InvoiceNumber.Trim())
                            .Where(I => I.Quantity > 0).OrderBy(i => i.ILineID).ToList();

                            // Positions are numbered from 1 in ILineID order, so three lines get
                            // 1, 2 and 3.
                            int posc = 1;
                            List<InvoiceLineClass> cclientlinesclass = new List<InvoiceLineClass>();
                            foreach (var ling in clientlines)
                            {
                                double TaxPercentage = (double)ling.TAX;
                                string TType = attList.Where(x => x.Percentage == TaxPercentage).Select(x => x.TType).FirstOrDefault();
                                InvoiceLineClass cclientdocclass = new InvoiceLineClass();
                                cclientdocclass.itemcode = RemoveAmpersand(ling.PartNumber.Trim().ToUpper());
                                cclientdocclass.description = RemoveSpecialChars(ling.Description.Trim().ToUpper());
                                cclientdocclass.quantity = (float)ling.Quantity;
                                if (item.IsWholesale || ShowIncTax == false)
                                {
                                    cclientdocclass.price = (float)ling.UnitPrice;
                                   
                                }
                                else
                                {
                                    cclientdocclass.price = (float)(ling.UnitPrice / (Convert.ToDouble(ling.TAX) / 100 + 1));
                                    
                                }
                                // A missing discount is sent as 0.
                                cclientdocclass.discount = ling.Discount.HasValue? (float)ling.Discount : 0;
                                cclientdocclass.taxtype = TType;
                                cclientdocclass.position = posc;
                                cclientdocclass.priceisinclusive = false;
                                cclientdocclass.isService = InventoryDLLINQ.IsNonStockInvItem(ling.PartNumber.Trim().ToUpper());
                                // A missing last received cost is sent as 0.
                                cclientdocclass.lrc = ling.LastReceivedCost.HasValue ? (float)ling.LastReceivedCost : 0;
                                posc = posc + 1;
                                cclientlinesclass.Add(cclientdocclass);
                            }

                            // With no positive lines there is nothing to invoice, and the else
                            // branch marks the source invoice posted once its credit note was
                            // added.
                            if (cclientlinesclass.Count > 0)
                            {
                                clientpcode = 0;
                                clientretvalue = DocumentProcessing.AddInvoiceClient(LLConnection.GetConnection(),invheaderclass, cclientlinesclass, out clientpcode);
                                System.Threading.Thread.Sleep(500);

                                if (clientretvalue)
                                {
                                    // The invoice is marked posted as soon as it is added, before
                                    // processing and regardless of its outcome, so a later
                                    // processing failure does not cause it to be sent again.
                                    UpdateCustInvoicePosted(item.InvoiceNumber.Trim());

                                    if (SendInvtoAccTransactions == true)
                                    {
                                        List<DocumentProcessing.ClientInvoiceList> ftCustInvList = new List<DocumentProcessing.ClientInvoiceList>();
                                        // Lists this customer's invoices with today as both date
                                        // arguments, then processes each entry returned.
                                        ftCustInvList = DocumentProcessing.ListClientInvoicesFilter(LLConnection.GetConnection(), DateTime.Now, DateTime.Now, false, false, false, item.CustomerNumber);

                                        bool journalsAdded = false;
                                        foreach (var fttcust in ftCustInvList)
                                        {
                                            int trarv = 0;
                                            bool bbb = DocumentProcessing.ProcessInvoiceClient(LLConnection.GetConnection(), fttcust.id, out trarv);

                                            System.Threading.Thread.Sleep(500);

                                            if (bbb)
                                            {
                                                // Service-item journals are written once from this
                                                // source invoice's header and lines, on the first
                                                // entry processed successfully.
                                                if (!journalsAdded)
                                                {
                                                    AddInvoiceServiceItemJournals(invheaderclass, cclientlinesclass);
                                                    journalsAdded = true;
                                                }
                                            }
                                            else
                                            {
                                                // Only result 14001 triggers
                                                // InventoryClass.ProcessInvoiceInsufficiantStock
                                                // followed by one more processing attempt. Any other
                                                // failure, or a failed second attempt, leaves that
                                                // document unprocessed with no further retry.
                                                if (trarv == 14001)
                                                {
                                                    bool insc = InventoryClass.ProcessInvoiceInsufficiantStock(fttcust.id);
                                                    System.Threading.Thread.Sleep(500);
                                                    if (insc)
                                                    {
                                                        int trarv2 = 0;
                                                        bool processed = DocumentProcessing.ProcessInvoiceClient(LLConnection.GetConnection(), fttcust.id, out trarv2);
                                                        System.Threading.Thread.Sleep(500);
                                                        if (processed && !journalsAdded)
                                                        {
                                                            AddInvoiceServiceItemJournals(invheaderclass, cclientlinesclass);
                                                            journalsAdded = true;
                                                        }
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A failed add with code 12002 is marked posted just like a
                                    // success, so the invoice is not sent again. Any other failure
                                    // code leaves it unposted for the next run.
                                    if (clientpcode == 12002)
                                    {
                                        UpdateCustInvoicePosted(item.InvoiceNumber.Trim());
                                    }
                                }
                            }
                            else if (clientretvalue || clientclinesclass.Count == 0)
                            {
                                UpdateCustInvoicePosted(item.InvoiceNumber.Trim());
                            }

                        }
                        else
                        {
                            
                            List<InvoiceLine> clientlines = new List<InvoiceLine>();
                            // Non-exchange invoices send every line in one invoice, with no split
                            // by sign and no filter on quantity.
                            clientlines = context.InvoiceLines.Where(I => I.InvoiceNumber == item.InvoiceNumber.Trim()).OrderBy(i => i.ILineID).ToList();

                                int pos = 1;
                                List<InvoiceLineClass> cclientlinesclass = new List<InvoiceLineClass>();
                                foreach (var ling in clientlines)
                                {
                                    double TaxPercentage = (double)ling.TAX;
                                    string TType = attList.Where(x => x.Percentage == TaxPercentage).Select(x => x.TType).FirstOrDefault();
                                    InvoiceLineClass cclientdocclass = new InvoiceLineClass();
                                    cclientdocclass.itemcode = RemoveAmpersand(ling.PartNumber.Trim().ToUpper());
                                    cclientdocclass.description = RemoveSpecialChars(ling.Description.Trim().ToUpper());
                                    // A null quantity is sent as 0, and a null UnitPrice is sent
                                    // as price 0 below.
                                    cclientdocclass.quantity = ling.Quantity.HasValue ? (float)ling.Quantity : 0;
                                    if (ling.UnitPrice != null)
                                    {
                                         if (item.IsWholesale || ShowIncTax == false)
                                        {
                                            cclientdocclass.price = (float)ling.UnitPrice;
                                            
                                        }
                                        else
                                        {
                                            cclientdocclass.price = (float)(ling.UnitPrice / (Convert.ToDouble(ling.TAX) / 100 + 1));

                                           
                                        }
                                    }
                                    else
                                    {
                                        cclientdocclass.price = 0;
                                    }
                                    cclientdocclass.discount = ling.Discount.HasValue ? (float)ling.Discount : 0;
                                    cclientdocclass.taxtype = TType;
                                    cclientdocclass.position = pos;
                                    cclientdocclass.priceisinclusive = false;
                                    cclientdocclass.isService = InventoryDLLINQ.IsNonStockInvItem(ling.PartNumber.Trim().ToUpper());
                                    cclientdocclass.lrc = ling.LastReceivedCost.HasValue ? (float)ling.LastReceivedCost : 0;
                                    pos = pos + 1;
                                    cclientlinesclass.Add(cclientdocclass);

                                }

                                // As in the exchange branch, an invoice with no lines is marked
                                // posted without sending anything.
                                if (cclientlinesclass.Count > 0)
                                {
                                    int clientpcode = 0;
                                    bool clientretvalue = DocumentProcessing.AddInvoiceClient(LLConnection.GetConnection(),invheaderclass, cclientlinesclass, out clientpcode);
                                    System.Threading.Thread.Sleep(500);

                                    if (clientretvalue)
                                    {
                                        UpdateCustInvoicePosted(item.InvoiceNumber.Trim());

                                    // Invoices for customer "502" (compared trimmed) are added and
                                    // marked posted but never auto-processed. For other customers
                                    // the listing below reaches back one year from today.
                                    if (SendInvtoAccTransactions == true && item.CustomerNumber.Trim() != "502")
                                        {
                                            List<DocumentProcessing.ClientInvoiceList> ftCustInvList = new List<DocumentProcessing.ClientInvoiceList>();
                                            ftCustInvList = DocumentProcessing.ListClientInvoicesFilter(LLConnection.GetConnection(), DateTime.Now.AddYears(-1), DateTime.Now, false, false, false, item.CustomerNumber);

                                            bool journalsAdded = false;
                                            foreach (var fttcust in ftCustInvList)
                                            {
                                                int trarv = 0;
                                                bool bbb = DocumentProcessing.ProcessInvoiceClient(LLConnection.GetConnection(),fttcust.id, out trarv);
                                                System.Threading.Thread.Sleep(500);

                                                if (bbb)
                                                {
                                                    // Journals are written once from this source
                                                    // invoice's header and lines, on the first entry
                                                    // processed successfully.
                                                    if (!journalsAdded)
                                                    {
                                                        AddInvoiceServiceItemJournals(invheaderclass, cclientlinesclass);
                                                        journalsAdded = true;
                                                    }
                                                }
                                                else
                                                {
                                                    // Same single retry as in the exchange branch: only
                                                    // 14001 leads to
                                                    // InventoryClass.ProcessInvoiceInsufficiantStock and
                                                    // a second ProcessInvoiceClient call.
                                                    if (trarv == 14001)
                                                    {
                                                        bool insc = InventoryClass.ProcessInvoiceInsufficiantStock(fttcust.id);
                                                        System.Threading.Thread.Sleep(500);
                                                        if (insc)
                                                        {
                                                            int trarv2 = 0;
                                                            bool processed = DocumentProcessing.ProcessInvoiceClient(LLConnection.GetConnection(),fttcust.id, out trarv2);
                                                            System.Threading.Thread.Sleep(500);
                                                            if (processed && !journalsAdded)
                                                            {
                                                                AddInvoiceServiceItemJournals(invheaderclass, cclientlinesclass);
                                                                journalsAdded = true;
                                                            }
                                                        }

                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With code 4000, GetCustToPost runs and this invoice
                                        // stays unposted, so a later run selects it again. Any
                                        // code other than 4000 or 12002 also leaves the invoice
                                        // for the next run.
                                        if (clientpcode == 4000)
                                        {
                                            GetCustToPost();
                                        }
                                        else if (clientpcode == 12002)// record already exist
                                        {
                                            UpdateCustInvoicePosted(item.InvoiceNumber.Trim());
                                        }
                                    }

                                }
                                else
                                {
                                    UpdateCustInvoicePosted(item.InvoiceNumber.Trim());
                                }
                            
                            
                        }
                    }
                }

            }
            catch (Exception ex)
            {

                // Any exception ends the whole pass. Invoices not yet reached stay unposted, and
                // documents already sent are not reversed here. The full exception text is shown
                // in a modal message box.
                XtraMessageBox.Show(ex.ToString());
            }
        }
    }
}
