/*
 * Posts sales that are closed, not cancelled and not yet posted, and that fall in the accounting
 * start period or later, into the accounting system, oldest close date first. Each sale becomes a
 * client invoice built from its lines. For a sale whose notes begin with "Credit Exchange", its
 * negative lines are first sent as a credit note, with two cost journals per returned line and a
 * stock add-back for stock items; only its positive lines then form the invoice. A sale is marked
 * posted through UpdateCustInvoicePosted after its invoice is added, or in the no-line and
 * error-code cases handled below, so later runs skip it. With auto-processing on, the customer's
 * listed documents are processed straight after each add, and the first run that succeeds adds the
 * service journals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using FeroxDataLib;
using FeroxDataLib.YearEnd;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Mapping;

namespace NorlaNo.Classes
{
    public static partial class FeroxPostings
    {
        /// <summary>
        /// Takes no arguments and returns nothing. Its results are the writes made through
        /// DocumentProcessing, Transactions, InventoryClass and UpdateCustInvoicePosted, plus
        /// message boxes.
        /// </summary>
        public static void GetInvoicesToPost()
        {
            // The three settings are read once, before the try block. A change made during a run
            // only takes effect on the next call, and an exception thrown while reading them is
            // not caught by the handler at the end of this method.
            bool autoProcess = AccGeneral.GetAutoProcess();
            // Sales closed before this start date are never selected, even if they were never
            // posted.
            DateTime fromdate = AccGeneral.GetAccStartPeriod();
            bool retailPriceInclusive = FinancialDLLinq.GetRetailPriceInclusive();
            try
            {
                // This context stays open for the whole loop and serves both the header query and
                // every line query below.
                using (AccoutingLINQDataContext accoutingLINQDataContext = new AccoutingLINQDataContext())
                {
                    // Runs before the header query, so anything it changes is already in place
                    // when the list is read.
                    FeroxPostings.CleanupInvoices();
                    List<TaxTypes.TaxType> lstTaxType = new List<TaxTypes.TaxType>();
                    // Tax types are loaded once per run. Each line is later matched to a type by
                    // exact equality of percentage.
                    lstTaxType = TaxTypes.ListTaxTypes(LLConnection.GetConnection());

                    // The header list is materialised before the loop starts. A null ClosedDate
                    // never satisfies the >= test, so every ClosedDate.Value read below has a
                    // value.
                    List<InvoiceHeader> list = (from I in accoutingLINQDataContext.InvoiceHeaders
                                                where I.Cancelled == false && I.TransactionClosed == true && I.Posted == false && I.ClosedDate >= fromdate
                                                orderby I.ClosedDate
                                                select I).ToList<InvoiceHeader>();

                    foreach (InvoiceHeader invoiceHeader in list)
                    {
                        // The due date equals the close date, header discount is 0 and the address
                        // and note fields are empty. The same header object is used for the
                        // invoice and for its service journals.
                        var invoiceHeaderClass = new InvoiceHeaderClass
                        {
                            clientcode = invoiceHeader.CustomerNumber,
                            reference = invoiceHeader.InvoiceNumber.Trim(),
                            salesrepcode = "",
                            date = invoiceHeader.ClosedDate.Value,
                            duedate = invoiceHeader.ClosedDate.Value,
                            discount = 0F,
                            physicaladdress1 = "",
                            physicaladdress2 = "",
                            physicaladdress3 = "",
                            physicaladdress4 = "",
                            physicaladdress5 = "",
                            note = ""
                        };

                        // The test is a case-sensitive prefix match. Any other notes text,
                        // including "credit exchange" in lower case, takes the ordinary-sale
                        // branch at the end.
                        if (invoiceHeader.Notes.StartsWith("Credit Exchange"))
                        {
                            List<InvoiceLine> list3 = new List<InvoiceLine>();
                            // Only lines with a negative quantity are selected. A line with zero
                            // or null quantity falls into neither this query nor the positive-line
                            // query further down.
                            list3 = (from I in accoutingLINQDataContext.InvoiceLines
                                     where I.InvoiceNumber == invoiceHeader.InvoiceNumber.Trim()
                                     && I.Quantity < 0
                                     orderby I.ILineID
                                     select I).ToList<InvoiceLine>();

                            // The credit note reference is the trimmed invoice number plus "C".
                            // For example, "INV100" becomes "INV100C", and the credit-note
                            // journals also use that reference.
                            var creditNoteHeaderClass = new CreditNoteHeaderClass
                            {
                                clientcode = invoiceHeader.CustomerNumber,
                                reference = invoiceHeader.InvoiceNumber.Trim() + "C",
                                date = invoiceHeader.ClosedDate.Value,
                                discount = 0F,
                                physicaladdress1 = "",
                                physicaladdress2 = "",
                                physicaladdress3 = "",
                                physicaladdress4 = "",
                                physicaladdress5 = "",
                                note = ""
                            };

                            // list4 is used twice: once for the AddCreditNoteClient call and once
                            // for the per-line journals that follow it.
                            var list4 = new List<CreditNoteLineClass>();
                            foreach (InvoiceLine invoiceLine in list3)
                            {
                                double TaxPercentage = (double)invoiceLine.TAX;
                                // If no tax type has exactly this percentage, FirstOrDefault
                                // returns null and the line is sent with no tax type. A value of
                                // 15 matches a type stored as 15.0, but not one stored as 14.99.
                                string TaxType = (from x in lstTaxType where x.Percentage == TaxPercentage select x.TType).FirstOrDefault();
                                // Returned quantities are negative on the sale and are negated
                                // here, so a line of -3 is credited as 3. The item code is
                                // trimmed, upper-cased and has ampersands removed, and the
                                // inventory lookup below compares against this cleaned code.
                                var creditNoteLineClass = new CreditNoteLineClass
                                {
                                    itemcode = (invoiceLine.PartNumber.Trim().ToUpper()).RemoveAmpersand(),
                                    description = (invoiceLine.Description.Trim().ToUpper()).RemoveSpecialChars(),
                                    quantity = (float)invoiceLine.Quantity.Value * -1
                                };

                                if (invoiceHeader.IsWholesale == false && retailPriceInclusive == true)
                                {
                                    // Retail prices that include tax are reduced to their net
                                    // amount. For example, a unit price of 115 at a TAX of 15
                                    // gives 115 / 1.15 = 100. In this branch UnitPrice is read
                                    // with .Value, so a null price throws and the catch at the end
                                    // stops the run.
                                    creditNoteLineClass.price = (float)(invoiceLine.UnitPrice / (Convert.ToDouble(invoiceLine.TAX) / 100.0 + 1.0)).Value;
                                }
                                else
                                {
                                    creditNoteLineClass.price = (float)invoiceLine.UnitPrice.Value;
                                }

                                // Line discounts from the sale are not carried onto the credit
                                // note. Only the invoice lines further down copy Discount.
                                creditNoteLineClass.discount = 0F;
                                creditNoteLineClass.taxtype = TaxType;
                                creditNoteLineClass.note = "";
                                // The isService flag decides which journal pair is written for the
                                // line after the credit note is added.
                                creditNoteLineClass.isService = InventoryDLLINQ.IsNonStockInvItem(invoiceLine.PartNumber.Trim().ToUpper());
                                // A null LastReceivedCost is sent as 0, as on the invoice lines.
                                creditNoteLineClass.lrc = (float)(invoiceLine.LastReceivedCost ?? 0);
                                list4.Add(creditNoteLineClass);
                            }
                            int id = 0;
                            // The id returned through out is not read later. Only the success flag
                            // matters for what follows.
                            bool flag = DocumentProcessing.AddCreditNoteClient(LLConnection.GetConnection(), creditNoteHeaderClass, list4, out id);
                            // Each external posting call in this method is followed by a
                            // half-second pause before the next step.
                            System.Threading.Thread.Sleep(500);

                            // Journals, stock add-back and credit-note processing all depend on
                            // the credit note being added. The positive-line invoice below is
                            // built either way.
                            if (flag)
                            {
                                using (AccoutingLINQDataContext configDataContext = new AccoutingLINQDataContext())
                                {
                                    // The first AccConfig row supplies the service cost account
                                    // for every service line of this credit note.
                                    AccConfig accConfig = configDataContext.AccConfigs.FirstOrDefault<AccConfig>();
                                    foreach (CreditNoteLineClass lineitem in list4)
                                    {
                                        // Each returned line gets two journal records of equal
                                        // amount, so every journal balances. Service lines move
                                        // cost from the cost account to the services rendered
                                        // account, and stock lines move it to the stock account.
                                        if (lineitem.isService)
                                        {
                                            using (LINQYearEndDataContext yearEndDataContext = new LINQYearEndDataContext())
                                            {
                                                string text = "";
                                                // An empty ServiceCostAccount falls back to the
                                                // configured default cost-of-sale account.
                                                text = ((accConfig.ServiceCostAccount == "") ? PublicVariables.MyConfiguration.default_costofsale_account : accConfig.ServiceCostAccount);
                                                List<Transactions.JournalRecord> list5 = new List<Transactions.JournalRecord>();
                                                // The amount is last received cost times the
                                                // positive quantity, computed in float and then
                                                // widened. For example, lrc 12.5 × quantity 2 gives
                                                // 25, which is credited here and debited in the next
                                                // record.
                                                Transactions.JournalRecord item = new Transactions.JournalRecord
                                                {
                                                    Credit = (double)(lineitem.lrc * lineitem.quantity),
                                                    Debit = 0.0,
                                                    Description = lineitem.description,
                                                    Number = text,
                                                    Reference = creditNoteHeaderClass.reference,
                                                    TransactionDate = creditNoteHeaderClass.date,
                                                    TransType = "Account"
                                                };

                                                list5.Add(item);
                                                Transactions.JournalRecord item2 = new Transactions.JournalRecord
                                                {
                                                    Credit = 0.0,
                                                    Debit = (double)(lineitem.lrc * lineitem.quantity),
                                                    Description = lineitem.description,
                                                    Number = PublicVariables.MyConfiguration.default_services_rendered_account,
                                                    Reference = creditNoteHeaderClass.reference,
                                                    TransactionDate = creditNoteHeaderClass.date,
                                                    TransType = "Account"
                                                };

                                                list5.Add(item2);
                                                int num2;
                                                string text2;
                                                // A rejected transaction add is reported. Processing
                                                // goes on to the next line either way.
                                                bool flag2 = Transactions.AddTransactions(LLConnection.GetConnection(), list5, true, out text2, out num2);
                                                if (!flag2)
                                                {
                                                    XtraMessageBox.Show("Journal not posted for credit note " + creditNoteHeaderClass.reference + ", item " + lineitem.itemcode, "Acc Postings", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                                }
                                                System.Threading.Thread.Sleep(500);
                                            }
                                        }
                                        else
                                        {
                                            using (LINQYearEndDataContext yearEndDataContext2 = new LINQYearEndDataContext())
                                            {
                                                string invGroup = "*";
                                                // The group is found by comparing each inventory
                                                // part number, trimmed and upper-cased, with the
                                                // cleaned item code. When no part matches, the group
                                                // stays "*".
                                                invGroup = Enumerable.FirstOrDefault<string>(from x in yearEndDataContext2.Inventories
                                                                                             where x.PartNumber.Trim().ToUpper() == lineitem.itemcode.Trim().ToUpper()
                                                                                             select x.InventoryGroup);
                                                if (invGroup == null)
                                                {
                                                    invGroup = "*";
                                                }
                                                // The group's cost account comes from CodeNo3. The
                                                // literal "0", or a missing code row (null), means
                                                // the default cost-of-sale account is used.
                                                string codeNo3 = Enumerable.FirstOrDefault<string>(from C in yearEndDataContext2.Codes
                                                                                                   where C.CodeType == "InventoryGroup" && C.Code1.ToUpper() == invGroup
                                                                                                   select C.CodeNo3);
                                                string codeNo = (codeNo3 == null || codeNo3 == "0") ? PublicVariables.MyConfiguration.default_costofsale_account : codeNo3;
                                                List<Transactions.JournalRecord> list6 = new List<Transactions.JournalRecord>();
                                                // The returned stock's cost is credited to the
                                                // group's cost account and debited to the default
                                                // stock account, using the same lrc × quantity
                                                // amount as service lines.
                                                Transactions.JournalRecord item3 = new Transactions.JournalRecord
                                                {
                                                    Credit = (double)(lineitem.lrc * lineitem.quantity),
                                                    Debit = 0.0,
                                                    Description = lineitem.description,
                                                    Number = codeNo,
                                                    Reference = creditNoteHeaderClass.reference,
                                                    TransactionDate = creditNoteHeaderClass.date,
                                                    TransType = "Account"
                                                };

                                                list6.Add(item3);
                                                Transactions.JournalRecord item4 = new Transactions.JournalRecord
                                                {
                                                    Credit = 0.0,
                                                    Debit = (double)(lineitem.lrc * lineitem.quantity),
                                                    Description = lineitem.description,
                                                    Number = PublicVariables.MyConfiguration.default_stock_account,
                                                    Reference = creditNoteHeaderClass.reference,
                                                    TransactionDate = creditNoteHeaderClass.date,
                                                    TransType = "Account"
                                                };

                                                list6.Add(item4);
                                                int num2;
                                                string text2;
                                                bool flag3 = Transactions.AddTransactions(LLConnection.GetConnection(), list6, true, out text2, out num2);
                                                if (!flag3)
                                                {
                                                    XtraMessageBox.Show("Journal not posted for credit note " + creditNoteHeaderClass.reference + ", item " + lineitem.itemcode, "Acc Postings", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                                }
                                                System.Threading.Thread.Sleep(500);
                                                double avgCost = 1;
                                                // The returned quantity is added back to stock with
                                                // the current time and an average cost argument of
                                                // 1. Nothing after this reads flag4.
                                                bool flag4 = InventoryClass.AddStock(LLConnection.GetConnection(), DateTime.Now, lineitem.itemcode, lineitem.quantity, (float)avgCost);

                                            }
                                        }
                                    }
                                }
                                // Credit-note processing only happens when the credit note was
                                // added in this pass.
                                if (autoProcess)
                                {
                                    List<DocumentProcessing.ClientCreditNoteList> list7 = new List<DocumentProcessing.ClientCreditNoteList>();
                                    // The list comes from ListCreditNoteFilter for this customer,
                                    // using the current time as both date bounds. Every credit
                                    // note it returns is processed, not only the one just added.
                                    list7 = DocumentProcessing.ListCreditNoteFilter(LLConnection.GetConnection(), DateTime.Now, DateTime.Now, false, false, invoiceHeader.CustomerNumber);
                                    foreach (DocumentProcessing.ClientCreditNoteList clientCreditNoteList in list7)
                                    {
                                        int num3 = 0;
                                        // The result is not checked, and a failed processing call
                                        // moves straight on to the next credit note.
                                        bool flag5 = DocumentProcessing.ProcessCreditNoteClient(LLConnection.GetConnection(), clientCreditNoteList.id, out num3);
                                        System.Threading.Thread.Sleep(500);
                                    }
                                }
                            }
                            // add invoice with positive lines
                            List<InvoiceLine> list8 = new List<InvoiceLine>();
                            // Only positive-quantity lines go onto the exchange invoice. The
                            // negative ones were already sent as the credit note.
                            list8 = (from I in accoutingLINQDataContext.InvoiceLines
                                     where I.InvoiceNumber == invoiceHeader.InvoiceNumber.Trim() && I.Quantity > 0
                                     orderby I.ILineID
                                     select I).ToList<InvoiceLine>();
                            // Positions are 1-based and follow ILineID order, so the first
                            // positive line is position 1.
                            int num4 = 1;
                            List<InvoiceLineClass> list9 = new List<InvoiceLineClass>();
                            foreach (InvoiceLine invoiceLine in list8)
                            {
                                double TaxPercentage = (double)invoiceLine.TAX;
                                var TaxType = (from x in lstTaxType where x.Percentage == TaxPercentage select x.TType).FirstOrDefault();
                                var InvLine = new InvoiceLineClass
                                {
                                    itemcode = (invoiceLine.PartNumber.Trim().ToUpper()).RemoveAmpersand(),
                                    description = (invoiceLine.Description.Trim().ToUpper()).RemoveSpecialChars(),
                                    quantity = (float)invoiceLine.Quantity.Value
                                };

                                if (invoiceHeader.IsWholesale == false && retailPriceInclusive == true)
                                {
                                    // This uses the same net-of-tax conversion as the credit-note
                                    // lines. For example, 230 at a TAX of 15 gives 200.
                                    InvLine.price = (float)(invoiceLine.UnitPrice / (Convert.ToDouble(invoiceLine.TAX) / 100.0 + 1.0)).Value;
                                }
                                else
                                {
                                    InvLine.price = (float)invoiceLine.UnitPrice.Value;
                                }

                                // A null line discount is sent as 0.
                                InvLine.discount = (float)(invoiceLine.Discount ?? 0);
                                InvLine.taxtype = TaxType;
                                InvLine.position = num4;
                                // Every price is sent as exclusive. Inclusive retail prices were
                                // already divided down above, and wholesale or exclusive prices
                                // are passed as stored.
                                InvLine.priceisinclusive = false;
                                InvLine.isService = InventoryDLLINQ.IsNonStockInvItem(invoiceLine.PartNumber.Trim().ToUpper());
                                InvLine.lrc = (float)(invoiceLine.LastReceivedCost ?? 0);
                                num4++;
                                list9.Add(InvLine);
                            }
                            // With no positive lines, no invoice is added and the sale is marked
                            // posted once its credit note was added. Such a returns-only exchange
                            // is therefore not picked up again.
                            if (list9.Count > 0)
                            {
                                int num5 = 0;
                                // On failure, num5 carries the error code that the else branch
                                // below checks.
                                bool flag6 = DocumentProcessing.AddInvoiceClient(LLConnection.GetConnection(), invoiceHeaderClass, list9, out num5);
                                System.Threading.Thread.Sleep(500);
                                if (flag6)
                                {
                                    // The sale is marked posted before any processing runs. A
                                    // failure during processing therefore never causes the invoice
                                    // to be added again on a later run.
                                    UpdateCustInvoicePosted(invoiceHeader.InvoiceNumber.Trim());
                                    if (autoProcess)
                                    {
                                        List<DocumentProcessing.ClientInvoiceList> list10 = new List<DocumentProcessing.ClientInvoiceList>();
                                        // This lists the customer's unprocessed invoices dated
                                        // today. Every invoice returned is processed, and the
                                        // service journals from this sale's lines are added once,
                                        // after the first one that succeeds.
                                        list10 = DocumentProcessing.ListClientInvoicesFilter(LLConnection.GetConnection(), DateTime.Now, DateTime.Now, false, false, false, invoiceHeader.CustomerNumber);
                                        bool serviceJournalsAdded = false;
                                        foreach (DocumentProcessing.ClientInvoiceList clientInvoiceList in list10)
                                        {
                                            int num6 = 0;
                                            bool flag7 = DocumentProcessing.ProcessInvoiceClient(LLConnection.GetConnection(), clientInvoiceList.id, out num6);
                                            System.Threading.Thread.Sleep(500);
                                            if (flag7)
                                            {
                                                if (!serviceJournalsAdded)
                                                {
                                                    AddInvoiceServiceItemJournals(invoiceHeaderClass, list9);
                                                    serviceJournalsAdded = true;
                                                }
                                            }
                                            else
                                            {
                                                // Code 14001 leads to
                                                // InventoryClass.ProcessInvoiceInsufficiantStock,
                                                // followed by one retry of processing. If that
                                                // handler or the retry fails, the loop moves on to
                                                // the next invoice with no message.
                                                if (num6 == 14001)
                                                {
                                                    bool flag8 = InventoryClass.ProcessInvoiceInsufficiantStock(clientInvoiceList.id);
                                                    System.Threading.Thread.Sleep(500);
                                                    if (flag8)
                                                    {
                                                        int num7 = 0;
                                                        bool flag9 = DocumentProcessing.ProcessInvoiceClient(LLConnection.GetConnection(), clientInvoiceList.id, out num7);
                                                        System.Threading.Thread.Sleep(500);
                                                        if (flag9 && !serviceJournalsAdded)
                                                        {
                                                            // The flag keeps the service journals to one set per
                                                            // sale, even when several listed invoices are
                                                            // processed successfully.
                                                            AddInvoiceServiceItemJournals(invoiceHeaderClass, list9);
                                                            serviceJournalsAdded = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    int num8 = num5;
                                    // Code 12002 marks the sale posted even though the add failed.
                                    // Any other code leaves it unposted, so the next run selects
                                    // it again.
                                    if (num8 == 12002)
                                    {
                                        UpdateCustInvoicePosted(invoiceHeader.InvoiceNumber.Trim());
                                    }
                                }
                            }
                            else if (flag || list4.Count == 0)
                            {
                                // This is also reached when the sale had no negative lines,
                                // because list4 is then empty. An exchange with no lines of either
                                // sign is therefore marked posted without any document being sent.
                                UpdateCustInvoicePosted(invoiceHeader.InvoiceNumber.Trim());
                            }
                        }
                        else
                        {
                            // An ordinary sale takes every line regardless of the sign of its
                            // quantity, so negative lines stay on the invoice as negative
                            // quantities.
                            List<InvoiceLine> list11 = new List<InvoiceLine>();
                            list11 = (from I in accoutingLINQDataContext.InvoiceLines
                                      where I.InvoiceNumber == invoiceHeader.InvoiceNumber.Trim()
                                      orderby I.ILineID
                                      select I).ToList<InvoiceLine>();
                            int num9 = 1;
                            List<InvoiceLineClass> list12 = new List<InvoiceLineClass>();
                            foreach (InvoiceLine invoiceLine in list11)
                            {
                                double TaxPercentage = (double)invoiceLine.TAX;
                                var TaxType = (from x in lstTaxType where x.Percentage == TaxPercentage select x.TType).FirstOrDefault();
                                // A null quantity is sent as 0 here. The exchange branch instead
                                // leaves such lines out through its quantity filters.
                                var InvLine = new InvoiceLineClass
                                {
                                    itemcode = (invoiceLine.PartNumber.Trim().ToUpper()).RemoveAmpersand(),
                                    description = (invoiceLine.Description.Trim().ToUpper()).RemoveSpecialChars(),
                                    quantity = (float)(invoiceLine.Quantity.GetValueOrDefault())
                                };

                                // Unlike the exchange branch, a null UnitPrice here gives a price
                                // of 0 and never throws. Otherwise the same net-of-tax rule
                                // applies as above.
                                if (invoiceLine.UnitPrice != null && invoiceHeader.IsWholesale == false && retailPriceInclusive == true)
                                {
                                    InvLine.price = (float)(invoiceLine.UnitPrice / (Convert.ToDouble(invoiceLine.TAX) / 100.0 + 1.0)).Value;
                                }
                                else if (invoiceLine.UnitPrice != null)
                                {
                                    InvLine.price = (float)invoiceLine.UnitPrice.Value;
                                }
                                else
                                {
                                    InvLine.price = 0;
                                }

                                InvLine.discount = (float)(invoiceLine.Discount ?? 0);
                                InvLine.taxtype = TaxType;
                                // Positions start at 1 for each sale and follow ILineID order.
                                InvLine.position = num9;
                                InvLine.priceisinclusive = false;
                                InvLine.isService = InventoryDLLINQ.IsNonStockInvItem(invoiceLine.PartNumber.Trim().ToUpper());
                                InvLine.lrc = (float)(invoiceLine.LastReceivedCost ?? 0);
                                num9++;
                                list12.Add(InvLine);
                            }
                            if (list12.Count > 0)
                            {
                                int num10 = 0;
                                // On failure, num10 carries the error code that the switch below
                                // checks.
                                bool flag10 = DocumentProcessing.AddInvoiceClient(LLConnection.GetConnection(), invoiceHeaderClass, list12, out num10);
                                System.Threading.Thread.Sleep(500);
                                if (flag10)
                                {
                                    // As in the exchange branch, the sale is marked posted before
                                    // processing, so processing failures do not cause a second
                                    // add.
                                    UpdateCustInvoicePosted(invoiceHeader.InvoiceNumber.Trim());
                                    // Invoices for customer number "502" are added and marked
                                    // posted but never auto-processed here.
                                    if (autoProcess && invoiceHeader.CustomerNumber.Trim() != "502")
                                    {
                                        List<DocumentProcessing.ClientInvoiceList> list13 = new List<DocumentProcessing.ClientInvoiceList>();
                                        // The list covers the past year, so older unprocessed
                                        // invoices for this customer are processed in the same
                                        // pass. Service journals from this sale's lines are added
                                        // once, after the first one that succeeds.
                                        list13 = DocumentProcessing.ListClientInvoicesFilter(LLConnection.GetConnection(), DateTime.Now.AddYears(-1), DateTime.Now, false, false, false, invoiceHeader.CustomerNumber);
                                        bool serviceJournalsAdded = false;
                                        foreach (DocumentProcessing.ClientInvoiceList clientInvoiceList in list13)
                                        {
                                            int num11 = 0;
                                            bool flag11 = DocumentProcessing.ProcessInvoiceClient(LLConnection.GetConnection(), clientInvoiceList.id, out num11);
                                            System.Threading.Thread.Sleep(500);
                                            if (flag11)
                                            {
                                                if (!serviceJournalsAdded)
                                                {
                                                    AddInvoiceServiceItemJournals(invoiceHeaderClass, list12);
                                                    serviceJournalsAdded = true;
                                                }
                                            }
                                            else
                                            {
                                                if (num11 == 14001)
                                                {
                                                    // This is the same insufficient-stock handling as in
                                                    // the exchange branch: one handler call, then one
                                                    // retry.
                                                    bool flag12 = InventoryClass.ProcessInvoiceInsufficiantStock(clientInvoiceList.id);
                                                    System.Threading.Thread.Sleep(500);
                                                    if (flag12)
                                                    {
                                                        int num12 = 0;
                                                        bool flag13 = DocumentProcessing.ProcessInvoiceClient(LLConnection.GetConnection(), clientInvoiceList.id, out num12);
                                                        System.Threading.Thread.Sleep(500);
                                                        if (flag13 && !serviceJournalsAdded)
                                                        {
                                                            AddInvoiceServiceItemJournals(invoiceHeaderClass, list12);
                                                            serviceJournalsAdded = true;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Code 12002 marks the sale posted anyway. Code 4000 calls
                                    // GetCustToPost and leaves the sale unposted, as does every
                                    // other code, so the next run selects it again.
                                    switch (num10)
                                    {
                                        case 12002:
                                            UpdateCustInvoicePosted(invoiceHeader.InvoiceNumber.Trim());
                                            break;
                                        case 4000:
                                            GetCustToPost();
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // A sale with no lines at all is marked posted without any invoice
                                // being sent.
                                UpdateCustInvoicePosted(invoiceHeader.InvoiceNumber.Trim());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The try wraps the whole loop, so any exception stops the run and shows its full
                // text. Sales already marked posted stay marked, and the rest wait for the next
                // call.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
        }
    }  // End
}
