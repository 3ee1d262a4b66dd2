/*
 * Turns unposted customer credit notes into ledger postings and books the matching cost journals
 * for invoices. GetClientCreditNotesToPost first calls CleanupClientCreditNotes, so null header
 * fields become the empty strings and zeros that its filters and "NA" mapping compare against. It
 * then maps each note and its lines, taking each line's cost from the source invoice, an IBT
 * transfer or the item's weighted cost. It hands them to DocumentProcessing.AddCreditNoteClient.
 * Only when that returns true does it post reversing journals per line, return stock and flag the
 * note posted. Each method opens its own data contexts; account defaults come from
 * PublicVariables.MyConfiguration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using MelvinixDataLib;
namespace NorlaNo.Classes
{
    public static partial class MelvinixPostings
    {
        /// <summary>
        /// For each line with isService true, posts one two-line journal: debit the cost-of-sale
        /// account and credit the services-rendered account, both for lrc times quantity, dated and
        /// referenced from the invoice. Lines that are not services post nothing, and the
        /// credit-note path books the same pair with the sides swapped.
        /// </summary>
        public static void AddInvoiceServiceItemJournals(InvoiceHeaderClass ThisInvoice, List<InvoiceLineClass> LineList)
        {
            using (var DD = new AccoutingLINQDataContext())
            {
                AccConfig ACC = new AccConfig();
                // Only the first AccConfigs row is read, and its ServiceCostAccount picks the cost
                // account for every service line.
                ACC = DD.AccConfigs.FirstOrDefault();
                foreach (var LI in LineList)
                {
                    if (LI.isService == true)
                    {
                        using (var LDD = new LINQYearEndDataContext())
                        {
                            // Only an empty string falls back to the default cost-of-sale account;
                            // any other stored value, null included, is used as it stands.
                            string CSaleAcc = ACC.ServiceCostAccount == "" ? PublicVariables.MyConfiguration.default_costofsale_account : ACC.ServiceCostAccount;
                            //Cost of Sale
                            List<Transactions.JournalRecord> JRList = new List<Transactions.JournalRecord>();
                            Transactions.JournalRecord JR = new Transactions.JournalRecord();
                            JR.Credit = 0;
                            // Example: lrc 12.5 and quantity 4 give a debit of 50 here and a
                            // credit of 50 on the services-rendered line below, so the journal
                            // balances.
                            JR.Debit = LI.lrc * LI.quantity;
                            JR.Description = LI.description;
                            JR.Number = CSaleAcc;
                            JR.Reference = ThisInvoice.reference;
                            JR.TransactionDate = ThisInvoice.date;
                            JR.TransType = "Account";
                            JRList.Add(JR);
                            //Services Rendered
                            Transactions.JournalRecord JR1 = new Transactions.JournalRecord();
                            JR1.Credit = LI.lrc * LI.quantity;
                            JR1.Debit = 0;
                            JR1.Description = LI.description;
                            JR1.Number = PublicVariables.MyConfiguration.default_services_rendered_account;
                            JR1.Reference = ThisInvoice.reference;
                            JR1.TransactionDate = ThisInvoice.date;
                            JR1.TransType = "Account";
                            JRList.Add(JR1);
                            //Add the Transaction
                            Int32 JR_NO = 0;
                            String Err_MSG = "";
                            // Each service line is its own journal, so three service lines post
                            // three journals; the error message and journal number returned are
                            // not read afterwards.
                            Transactions.AddTransactions(LLConnection.GetConnection(), JRList, true, out Err_MSG, out JR_NO);
                            // Waits half a second after each posted journal before moving on to
                            // the next line.
                            System.Threading.Thread.Sleep(500);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets Posted on every InvoiceHeader row whose number equals the argument exactly;
        /// ExecuteCommand sends the {0} value as a query parameter rather than pasting it into the
        /// SQL.
        /// </summary>
        public static void UpdateCustInvoicePosted(string _InvoiceNumber)
        {
            using (var DD = new AccoutingLINQDataContext())
            {
                DD.ExecuteCommand("UPDATE InvoiceHeader SET Posted = 1  WHERE InvoiceNumber = {0}", _InvoiceNumber);
            }
        }        
        //Cleanup Function
        public static void CleanupInvoices()
        {
            // Any exception is caught and discarded, so a failing statement leaves the earlier
            // updates applied and skips the remaining ones.
            try
            {
                using (var DD = new LINQYearEndDataContext())
                {
                    // Null address fields become empty strings, so code that tests them against ""
                    // does not meet null.
                    DD.ExecuteCommand("UPDATE InvoiceHeader SET Address1 = ''  WHERE Address1 IS NULL");
                    DD.ExecuteCommand("UPDATE InvoiceHeader SET Address2 = ''  WHERE Address2 IS NULL");
                    DD.ExecuteCommand("UPDATE InvoiceHeader SET Address3 = ''  WHERE Address3 IS NULL");
                    DD.ExecuteCommand("UPDATE InvoiceHeader SET Address4 = ''  WHERE Address4 IS NULL");
                    DD.ExecuteCommand("UPDATE InvoiceHeader SET AddressCode = ''  WHERE AddressCode IS NULL");

                    // Null flags become 0, so filters on IsWholesale or Posted being false also
                    // match these rows.
                    DD.ExecuteCommand("UPDATE InvoiceHeader SET IsWholesale = 0  WHERE IsWholesale IS NULL");
                    DD.ExecuteCommand("UPDATE InvoiceHeader SET Notes = ''  WHERE Notes IS NULL");
                    DD.ExecuteCommand("UPDATE InvoiceHeader SET Posted = 0  WHERE Posted IS NULL");

                    // Lines without a part number are deleted and null descriptions become 'None'
                    // before headers are touched.
                    DD.ExecuteCommand("DELETE FROM InvoiceLine WHERE PartNumber IS NULL");
                    DD.ExecuteCommand("UPDATE InvoiceLine SET Description = 'None'  WHERE Description IS NULL");

                    // Runs last and removes only headers; any lines still carrying a deleted
                    // header's invoice number are not removed by this statement.
                    DD.ExecuteCommand("DELETE FROM InvoiceHeader WHERE CustomerNumber IS NULL");
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Returns the TaxType of the first Inventory row whose PartNumber equals ItemCode exactly.
        /// </summary>
        public static string GetInvItemVatType(string ItemCode)
        {
            // The query below overwrites this initial value, so an item code with no inventory row
            // returns null rather than "VAT".
            string VatType = "VAT";
            using (var DD = new LINQYearEndDataContext())
            {
                //Get TaxType
                VatType = (from Inv in DD.Inventories
                           where Inv.PartNumber == ItemCode
                           select Inv.TaxType).FirstOrDefault();
            }
            return VatType;
        }
        public static void GetClientCreditNotesToPost()
        {
            // The auto-process flag, the start of the accounting period, the tax type list and the
            // retail-inclusive setting are read once and reused for every note.
            bool IsAuto = AccGeneral.GetAutoProcess();
            DateTime Fromdate = AccGeneral.GetAccStartPeriod();
            var Tlist = new List<MelvinixDataLib.TaxType>();
            // Tax types are matched against each line's TAX percentage below.
            Tlist = TaxTypes.ListTaxTypes(LLConnection.GetConnection());
            var RetailInclusive = FinancialDLLinq.GetRetailPriceInclusive();
            try
            {
                using (var DD = new AccoutingLINQDataContext())
                {
                    // Runs before the query so that null Posted values count as false and null
                    // addresses or notes become "" for the "NA" mapping. Zero-quantity lines are
                    // also removed at this point.
                    CleanupClientCreditNotes();

                    // Only notes dated on or after the accounting start, in credit note number
                    // order. ToList loads them all before the loop, so posting a note does not
                    // change the sequence being walked.
                    foreach (var item in (from I in DD.CreditNoteHeaders where I.Posted == false 
                                          && I.CreditNoteDate >= Fromdate orderby I.CreditNoteNumber select I).ToList())
                    {
                        // Each note has its own catch, so an error skips to the next note; a note
                        // whose UpdateCreditNotePosted call was not reached stays unposted for the
                        // next run.
                        try
                        {
                            CreditNoteHeaderClass NewCreditHeader = new CreditNoteHeaderClass();
                            NewCreditHeader.clientcode = item.CustomerNumber;
                            // The trimmed number is used for the line lookup and for setting
                            // Posted, so trailing spaces in stored numbers do not stop either
                            // match.
                            NewCreditHeader.reference = item.CreditNoteNumber.Trim();
                            NewCreditHeader.date = item.CreditNoteDate.Value;
                            NewCreditHeader.discount = 0;
                            // An empty field becomes "NA"; otherwise the value is upper-cased and
                            // passed through RemoveSpecialChars.
                            NewCreditHeader.physicaladdress1 = item.Address1 == "" ? "NA" : RemoveSpecialChars(item.Address1.ToUpper());
                            NewCreditHeader.physicaladdress2 = item.Address2 == "" ? "NA" : RemoveSpecialChars(item.Address2.ToUpper());
                            NewCreditHeader.physicaladdress3 = item.Address3 == "" ? "NA" : RemoveSpecialChars(item.Address3.ToUpper());
                            NewCreditHeader.physicaladdress4 = item.Address4 == "" ? "NA" : RemoveSpecialChars(item.Address4.ToUpper());
                            NewCreditHeader.physicaladdress5 = item.AddressCode == "" ? "NA" : RemoveSpecialChars(item.AddressCode.ToUpper());
                            NewCreditHeader.note = item.Notes == "" ? "NA" : RemoveSpecialChars(item.Notes.ToUpper());

                            // Lines are taken in CNLineID order, and only those with a positive
                            // quantity, so negative quantities are skipped as well.
                            var L = (from I in DD.CreditNoteLines where I.CreditNoteNumber == item.CreditNoteNumber.Trim()
                                                       && I.Quantity > 0 orderby I.CNLineID select I).ToList();

                            // This number may name a sales invoice or an IBT transfer; the checks
                            // below decide which one supplies the cost.
                            string CreditInvoiceNumber = item.InvoiceNumber;
                            
                            List<CreditNoteLineClass> CreditNoteLines = new List<CreditNoteLineClass>();
                            
                            foreach (var LineItem in L)
                            {
                                //---------------------------------------------------------------
                                //Grab the Tax Type
                                double TaxPercentage = Convert.ToDouble(LineItem.TAX);

                                // Matches the tax type by exact double equality on the percentage;
                                // when no type matches, taxtype is null.
                                var TaxType = Tlist.Where(x => x.Percentage == TaxPercentage).Select(x => x.TType).FirstOrDefault();
                                //---------------------------------------------------------------

                                CreditNoteLineClass TheLine = new CreditNoteLineClass();
                                TheLine.itemcode = RemoveAmpersand(LineItem.PartNumber.Trim().ToUpper());
                                TheLine.description = RemoveSpecialChars(LineItem.Description.Trim().ToUpper());
                                TheLine.quantity = (float)LineItem.Quantity.Value;

                                // Retail notes under retail-inclusive pricing have the tax removed
                                // from the unit price. Example: unit price 115 at 15 percent gives
                                // a divisor of 1.15 and a price of 100. Wholesale notes, or notes
                                // without inclusive pricing, keep the stored price.
                                if (item.IsWholeSale == false && RetailInclusive == true)
                                {
                                    double percent = (Convert.ToDouble(TaxPercentage) / 100) + 1;
                                    TheLine.price = (float)(LineItem.Unit_Price.Value / percent);
                                }
                                else
                                {
                                    TheLine.price = (float)LineItem.Unit_Price.Value;
                                }
                                TheLine.discount = 0;
                                TheLine.taxtype = TaxType;
                                TheLine.note = "";
                                // This flag decides below whether the line books service journals
                                // or stock journals plus a stock return.
                                TheLine.isService = MelvinixDataLib.InventoryDLLINQ.IsNonStockInvItem(LineItem.PartNumber.Trim().ToUpper());

                                // Cost priority: the cost recorded on the original invoice line,
                                // then the IBT transfer line's unit cost, then the item's weighted
                                // cost.
                                if ((from I in DD.InvoiceHeaders where I.InvoiceNumber == CreditInvoiceNumber select I).Any())
                                {
                                    try
                                    {
                                        // When no invoice line has this part, FirstOrDefault
                                        // yields null and .Value throws. The catch then falls back
                                        // to the weighted cost, and if that also throws, lrc keeps
                                        // its initial value.
                                        TheLine.lrc = (float)(from IH in DD.InvoiceLines where IH.InvoiceNumber == CreditInvoiceNumber 
                                                              && IH.PartNumber.Trim().ToUpper() == LineItem.PartNumber.Trim().ToUpper() 
                                                              select IH.LastReceivedCost).FirstOrDefault().Value;

                                    }
                                    catch (Exception el)
                                    {
                                        try
                                        {
                                            TheLine.lrc = (float)MelvinixDataLib.InventoryDLLINQ.GetItemWeightedCost(LineItem.PartNumber.Trim().ToUpper());
                                        }
                                        catch (Exception)
                                        {
                                            //ignored
                                        }
                                    }                                    
                                }
                                else 
                                {
                                    // A credit against a transfer takes the UnitCost of the first
                                    // transfer line with the same part number, compared trimmed
                                    // and upper-cased.
                                    if ((from I in DD.TransfersIBTHeaders where I.IBTNumber == CreditInvoiceNumber select I).Any())
                                    {
                                        var Cost = (float)(from IH in DD.TransfersIBTLines where IH.IBTNumber == CreditInvoiceNumber 
                                                                    && IH.PartNumber.Trim().ToUpper() == LineItem.PartNumber.Trim().ToUpper() select IH.UnitCost).FirstOrDefault();
                                        TheLine.lrc = Cost;
                                    }
                                    else 
                                    {
                                        // Neither an invoice nor a transfer matches the number, so
                                        // the item's weighted cost is used.
                                        TheLine.lrc = (float)MelvinixDataLib.InventoryDLLINQ.GetItemWeightedCost(LineItem.PartNumber.Trim().ToUpper());
                                    }
                                }
                                CreditNoteLines.Add(TheLine);
                            }

                            int LineCount = 0;

                            // The note is added through DocumentProcessing first; the ledger
                            // journals, the stock return and the posted flag all depend on this
                            // returning true. On false the note stays unposted and is retried on
                            // the next run.
                            var FPost = DocumentProcessing.AddCreditNoteClient(LLConnection.GetConnection(), NewCreditHeader, CreditNoteLines, out LineCount);

                            if (FPost == true)
                            {
                                // Marked posted as soon as the note is added, so an error on a
                                // later line cannot make the next run add the note again.
                                UpdateCreditNotePosted(item.CreditNoteNumber.Trim());

                                using (var DDD = new AccoutingLINQDataContext())
                                {
                                    AccConfig ACC = new AccConfig();
                                    // As on the invoice path, only the first AccConfigs row
                                    // supplies ServiceCostAccount.
                                    ACC = DDD.AccConfigs.FirstOrDefault();

                                    // Example: a service line with lrc 20 and quantity 3 credits
                                    // cost of sale 60 and debits services rendered 60, the reverse
                                    // of the invoice journal.
                                    foreach (var Lineitem in CreditNoteLines)
                                    {
                                        if (Lineitem.isService == true)
                                        {
                                            using (var LDD = new LINQYearEndDataContext())
                                            {
                                                // Same rule as for invoices: an empty
                                                // ServiceCostAccount falls back to the default
                                                // cost-of-sale account.
                                                string CSaleAcc = ACC.ServiceCostAccount == "" ? PublicVariables.MyConfiguration.default_costofsale_account : ACC.ServiceCostAccount;
                                                //Cost of Sale
                                                List<Transactions.JournalRecord> JRList = new List<Transactions.JournalRecord>();
                                                Transactions.JournalRecord JR = new Transactions.JournalRecord();
                                                JR.Credit = (Lineitem.lrc * Lineitem.quantity);
                                                JR.Debit = 0;
                                                JR.Description = Lineitem.description;
                                                JR.Number = CSaleAcc;
                                                JR.Reference = NewCreditHeader.reference;
                                                JR.TransactionDate = NewCreditHeader.date;
                                                JR.TransType = "Account";
                                                JRList.Add(JR);
                                                //Services Rendered
                                                Transactions.JournalRecord JR1 = new Transactions.JournalRecord();
                                                JR1.Credit = 0;
                                                JR1.Debit = (Lineitem.lrc * Lineitem.quantity);
                                                JR1.Description = Lineitem.description;
                                                JR1.Number = PublicVariables.MyConfiguration.default_services_rendered_account;
                                                JR1.Reference = NewCreditHeader.reference;
                                                JR1.TransactionDate = NewCreditHeader.date;
                                                JR1.TransType = "Account";
                                                JRList.Add(JR1);
                                                //Add the Transaction
                                                Int32 JR_NO = 0;
                                                String Err_MSG = "";
                                                if (!Transactions.AddTransactions(LLConnection.GetConnection(), JRList, true, out Err_MSG, out JR_NO))
                                                {
                                                    XtraMessageBox.Show("Journal not posted for credit note " + NewCreditHeader.reference + ", item " + Lineitem.itemcode, "Acc Postings", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            using ( var dataContext = new LINQYearEndDataContext())
                                            {
                                                // With no inventory row for the part, or no code row
                                                // for its group, the default cost-of-sale account is
                                                // used.
                                                var InvGroup = (from Inv in dataContext.Inventories where Inv.PartNumber.Trim().ToUpper() == Lineitem.itemcode.Trim().ToUpper() select Inv.InventoryGroup).FirstOrDefault();
                                                //Cost of Sale
                                                string CSaleAcc = (from C in dataContext.Codes where C.CodeType == "InventoryGroup" 
                                                                    && C.Code1.ToUpper() == InvGroup select C.CodeNo3).FirstOrDefault();
                                                if (CSaleAcc == null || CSaleAcc == "0")
                                                {
                                                    CSaleAcc = PublicVariables.MyConfiguration.default_costofsale_account;
                                                }

                                                List<Transactions.JournalRecord> JRList = new List<Transactions.JournalRecord>();
                                                Transactions.JournalRecord JR = new Transactions.JournalRecord();
                                                // A stock line reverses the sale: it credits cost of
                                                // sale and debits the stock account, both for lrc
                                                // times quantity.
                                                JR.Credit = (Lineitem.lrc * Lineitem.quantity);
                                                JR.Debit = 0;
                                                JR.Description = Lineitem.description;
                                                JR.Number = CSaleAcc;
                                                JR.Reference = NewCreditHeader.reference;
                                                JR.TransactionDate = NewCreditHeader.date;
                                                JR.TransType = "Account";
                                                JRList.Add(JR);
                                                //Stock
                                                Transactions.JournalRecord JR1 = new Transactions.JournalRecord();
                                                JR1.Credit = 0;
                                                JR1.Debit = (Lineitem.lrc * Lineitem.quantity);
                                                JR1.Description = Lineitem.description;
                                                JR1.Number = PublicVariables.MyConfiguration.default_stock_account;
                                                JR1.Reference = NewCreditHeader.reference;
                                                JR1.TransactionDate = NewCreditHeader.date;
                                                JR1.TransType = "Account";
                                                JRList.Add(JR1);
                                                //Add the Transaction
                                                Int32 JR_NO = 0;
                                                String Err_MSG = "";
                                                if (!Transactions.AddTransactions(LLConnection.GetConnection(), JRList, true, out Err_MSG, out JR_NO))
                                                {
                                                    XtraMessageBox.Show("Journal not posted for credit note " + NewCreditHeader.reference + ", item " + Lineitem.itemcode, "Acc Postings", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                                }
                                                // The stock return is costed at the item's current
                                                // LastReceivedCost, not at the lrc used in the
                                                // journal above. The part is matched exactly against
                                                // the trimmed, upper-cased item code.
                                                double _Cost = (from Inv in dataContext.Inventories where Inv.PartNumber == Lineitem.itemcode 
                                                                 select Inv.LastReceivedCost).FirstOrDefault() ?? 0;
                                                // Quantity is added back to stock dated now rather
                                                // than on the credit note date.
                                                if (!InventoryClass.AddStock(LLConnection.GetConnection(), DateTime.Now, Lineitem.itemcode, (float)Lineitem.quantity, (float)_Cost))
                                                {
                                                    XtraMessageBox.Show("Stock not returned for credit note " + NewCreditHeader.reference + ", item " + Lineitem.itemcode, "Acc Postings", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                                }
                                            }
                                        }
                                    }

                                    //Post to Ledger
                                    if (IsAuto == true)
                                    {
                                        // With auto processing on, lists this customer's credit
                                        // notes for the current date with both boolean filters
                                        // false and processes each one. That can include notes
                                        // other than the one just added.
                                        List<DocumentProcessing.ClientCreditNoteList> CR = new List<DocumentProcessing.ClientCreditNoteList>();
                                        CR = DocumentProcessing.ListCreditNoteFilter(LLConnection.GetConnection(), System.DateTime.Now, System.DateTime.Now, false, false, item.CustomerNumber);
                                        foreach (DocumentProcessing.ClientCreditNoteList Pinv in CR)
                                        {
                                            Int32 JRIDD = 0;
                                            DocumentProcessing.ProcessCreditNoteClient(LLConnection.GetConnection(), Pinv.id, out JRIDD);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception Er)
                        {
                            XtraMessageBox.Show(Er.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only errors outside the per-note catch reach this message box, such as a failure
                // opening the context or running the header query.
                XtraMessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Loads the first header with this exact number, sets Posted through change tracking and
        /// saves it; the caller passes the trimmed number.
        /// </summary>
        public static void UpdateCreditNotePosted(string _CreditNoteNumber)
        {
            using (var DD = new AccoutingLINQDataContext())
            {
                var D = (from x in DD.CreditNoteHeaders where x.CreditNoteNumber == _CreditNoteNumber select x).FirstOrDefault();
                D.Posted = true;
                DD.SubmitChanges();
            }
        }
        public static void CleanupClientCreditNotes()
        {
            // Exceptions are discarded, so a failed statement leaves the earlier cleanups applied
            // and skips the later ones.
            try
            {
                using (var DD = new LINQYearEndDataContext())
                {
                    DD.ExecuteCommand("UPDATE CreditNoteHeader SET Address1 = ''  WHERE Address1 IS NULL");
                    DD.ExecuteCommand("UPDATE CreditNoteHeader SET Address2 = ''  WHERE Address2 IS NULL");
                    DD.ExecuteCommand("UPDATE CreditNoteHeader SET Address3 = ''  WHERE Address3 IS NULL");
                    DD.ExecuteCommand("UPDATE CreditNoteHeader SET Address4 = ''  WHERE Address4 IS NULL");
                    DD.ExecuteCommand("UPDATE CreditNoteHeader SET AddressCode = ''  WHERE AddressCode IS NULL");

                    // Null IsWholesale becomes 0, so the wholesale test in the posting loop reads
                    // these notes as not wholesale.
                    DD.ExecuteCommand("UPDATE CreditNoteHeader SET IsWholesale = 0  WHERE IsWholesale IS NULL");
                    DD.ExecuteCommand("UPDATE CreditNoteHeader SET Notes = ''  WHERE Notes IS NULL");
                    // Null Posted becomes 0, so the Posted == false query in
                    // GetClientCreditNotesToPost picks these notes up.
                    DD.ExecuteCommand("UPDATE CreditNoteHeader SET Posted = 0  WHERE Posted IS NULL");
                    // Zero-quantity lines are deleted outright; the posting query also skips them
                    // by requiring a positive quantity.
                    DD.ExecuteCommand("DELETE from CreditNoteLine  WHERE Quantity = 0");
                }
            }
            catch (Exception ex)
            {
            }
        }
    }

}
