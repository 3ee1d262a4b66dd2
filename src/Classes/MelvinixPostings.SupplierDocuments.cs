/*
 * Moves stock-system documents into the accounting package through DocumentProcessing. Each
 * customer credit note, goods-received note or supplier return header is copied into the package's
 * header class, with blank address and note fields replaced by "NA". Its lines get a tax type
 * matched by percentage, and the document is then added to the package. Only after a successful
 * add is the source row marked posted by a direct UPDATE, so a failed add leaves the row to be
 * picked up again on a later run. Customer credit notes also book a cost-of-sale journal pair per
 * line, and when auto-processing is on, each document the package's list filter returns for that
 * customer or supplier and today's date is processed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using DevExpress.XtraEditors;
using MelvinixDataLib;
namespace NorlaNo.Classes
{
    public static partial class MelvinixPostings
    {
        /// <summary>
        /// Adds one customer credit note built from CNH and its positive-quantity lines. For each
        /// line it then books a journal that credits the inventory group's cost-of-sale account and
        /// debits the default stock account. TaxTypeList maps tax percentages to package tax types,
        /// and TaxInclusiveRetail decides whether retail prices have tax stripped. Exceptions are
        /// shown in a message box, not thrown to the caller.
        /// </summary>
        public static bool CreateCreditNoteAndProcess(List<TaxType> TaxTypeList, bool TaxInclusiveRetail, CreditNoteHeader CNH)
        {
            // Read once before any work, so the setting applies to the whole run of this method.
            bool AutoProcess = AccGeneral.GetAutoProcess();
            bool Result = false;
            try
            {
                // This context reads the source credit note lines and the originating invoice; the
                // journal account lookups use a separate year-end context.
                using (AccoutingLINQDataContext DB = new AccoutingLINQDataContext())
                {
                    CreditNoteHeaderClass SCNH = new CreditNoteHeaderClass();
                    SCNH.clientcode = CNH.CustomerNumber;
                    SCNH.reference = CNH.CreditNoteNumber.Trim();
                    SCNH.date = CNH.CreditNoteDate.Value;
                    SCNH.discount = 0;
                    // An empty field becomes "NA"; any other value is upper-cased and passed
                    // through RemoveSpecialChars. A null field is not equal to "" and would fail
                    // on ToUpper, so the header must have these fields filled.
                    SCNH.physicaladdress1 = CNH.Address1 == "" ? "NA" : RemoveSpecialChars(CNH.Address1.ToUpper());
                    SCNH.physicaladdress2 = CNH.Address2 == "" ? "NA" : RemoveSpecialChars(CNH.Address2.ToUpper());
                    SCNH.physicaladdress3 = CNH.Address3 == "" ? "NA" : RemoveSpecialChars(CNH.Address3.ToUpper());
                    SCNH.physicaladdress4 = CNH.Address4 == "" ? "NA" : RemoveSpecialChars(CNH.Address4.ToUpper());
                    SCNH.physicaladdress5 = CNH.AddressCode == "" ? "NA" : RemoveSpecialChars(CNH.AddressCode.ToUpper());
                    SCNH.note = CNH.Notes == "" ? "NA" : RemoveSpecialChars(CNH.Notes.ToUpper());

                    List<CreditNoteLine> CNHL = new List<CreditNoteLine>();
                    // Lines with zero or negative quantity are skipped. Ordering by CNLineID fixes
                    // the order in which lines are added to SCNL and to the cost array.
                    CNHL = (from I in DB.CreditNoteLines
                            where I.CreditNoteNumber == CNH.CreditNoteNumber.Trim() && I.Quantity > Convert.ToInt16(0)
                            orderby I.CNLineID
                            select I).ToList();

                    string CreditInvoiceNumber = CNH.InvoiceNumber;
                    // The cost array is indexed in step with SCNL: LineItemC here and count later
                    // both advance once per line, so the cost at position n belongs to the nth
                    // line added.
                    double[] SCostOfSalesPrices = new double[CNHL.Count()];
                    int LineItemC = 0;
                    List<CreditNoteLineClass> SCNL = new List<CreditNoteLineClass>();
                    foreach (CreditNoteLine LineItem in CNHL)
                    {
                        double TaxPercentage = Convert.ToDouble(LineItem.TAX);
                        // Matching uses exact double equality on the percentage; when no tax type
                        // matches, FirstOrDefault gives null and the line is sent with a null tax
                        // type.
                        string SLinkedTaxtype = (from x in TaxTypeList where x.Percentage == TaxPercentage select x.TType).FirstOrDefault();
                        CreditNoteLineClass SLine = new CreditNoteLineClass();
                        SLine.itemcode = RemoveAmpersand(LineItem.PartNumber.Trim().ToUpper()); 
                        SLine.description = RemoveSpecialChars(LineItem.Description.Trim().ToUpper());
                        SLine.quantity = (float)LineItem.Quantity.Value;
                        // Only retail notes with tax-inclusive retail pricing have tax removed.
                        // Example: unit price 115 at 15% gives Div = 1.15 and a price of 100;
                        // wholesale notes keep 115.
                        if(CNH.IsWholeSale == false && TaxInclusiveRetail != false)
                        {
                            Double Div = (Convert.ToDouble(TaxPercentage)/100)+1;
                            SLine.price = (float)(LineItem.Unit_Price / Div);
                        }else
                        {
                            SLine.price = (float)LineItem.Unit_Price.Value;
                        }
                        SLine.discount = 0;
                        SLine.taxtype = SLinkedTaxtype;
                        SLine.note = "";
                        SCNL.Add(SLine);

                        // Cost comes from the originating invoice's line with the same part
                        // number, compared trimmed and upper-cased. If that invoice does not
                        // exist, the cost is 0 and the line's journal pair has zero amounts.
                        if (DB.InvoiceHeaders.Any(x => x.InvoiceNumber == CreditInvoiceNumber))
                        {
                            SCostOfSalesPrices[LineItemC] = (double)(from x in DB.InvoiceLines where x.InvoiceNumber == CreditInvoiceNumber && x.PartNumber.Trim().ToUpper() == LineItem.PartNumber.Trim().ToUpper() select x.LastReceivedCost).FirstOrDefault();
                        }
                        else
                        {
                            SCostOfSalesPrices[LineItemC] = 0;
                        }
                        LineItemC++;
                    }

                    int creditnotenumber = 0;
                    // Journals, the posted flag and auto-processing all depend on the add
                    // succeeding; if it returns false, nothing else happens for this note.
                    if (DocumentProcessing.AddCreditNoteClient(LLConnection.GetConnection(), SCNH, SCNL, out creditnotenumber) == true)
                    {
                        int count = 0;
                        foreach (CreditNoteLineClass Lineitem in SCNL)
                        {
                            // A fresh year-end context is opened and disposed for every line.
                            using (LINQYearEndDataContext YEDB = new LINQYearEndDataContext())
                            {
                                // The item code here has already been through RemoveAmpersand and
                                // upper-casing. When no Inventory row matches, the group is null
                                // and the configured default cost-of-sale account is used.
                                string InvGroup = (from x in YEDB.Inventories where x.PartNumber.Trim().ToUpper() == Lineitem.itemcode.Trim().ToUpper() select x.InventoryGroup).FirstOrDefault();
                                // CodeNo3 on the group's InventoryGroup code row holds the
                                // cost-of-sale account number; a value of "0" means the configured
                                // default account is used instead.
                                string InvGroupCOS = (from C in YEDB.Codes where C.CodeType == "InventoryGroup" && C.Code1.ToUpper() == InvGroup select C.CodeNo3).FirstOrDefault();
                                if(InvGroupCOS == null || InvGroupCOS == "0"){
                                    InvGroupCOS = PublicVariables.MyConfiguration.default_costofsale_account;
                                }else{
                                    InvGroupCOS = (from C in YEDB.Codes where C.CodeType == "InventoryGroup" && C.Code1.ToUpper() == InvGroup select C.CodeNo3).FirstOrDefault();
                                }
                                
                                // Each line gets a two-record journal with equal amounts. Example:
                                // cost 40 and quantity 3 give a credit of 120 to the cost-of-sale
                                // account and a debit of 120 to the default stock account, both
                                // dated and referenced like the credit note.
                                List<Transactions.JournalRecord> SJR = new List<Transactions.JournalRecord>();
                                Transactions.JournalRecord SJR1 = new Transactions.JournalRecord();
                                SJR1.Credit = SCostOfSalesPrices[count] * Lineitem.quantity;
                                SJR1.Debit = 0;
                                SJR1.Description = Lineitem.description;
                                SJR1.Number = InvGroupCOS;
                                SJR1.Reference = SCNH.reference;
                                SJR1.TransactionDate = SCNH.date;
                                SJR1.TransType = "Account";
                                SJR.Add(SJR1);

                                Transactions.JournalRecord SJR2 = new Transactions.JournalRecord();
                                SJR2.Credit = 0;
                                SJR2.Debit = SCostOfSalesPrices[count] * Lineitem.quantity;
                                SJR2.Description = Lineitem.description;
                                SJR2.Number = PublicVariables.MyConfiguration.default_stock_account;
                                SJR2.Reference = SCNH.reference;
                                SJR2.TransactionDate = SCNH.date;
                                SJR2.TransType = "Account";
                                SJR.Add(SJR2);

                                int JournalNumber = 0;
                                string JournalText = "";
                                // Both records are passed in one call so the pair goes in
                                // together; a rejected pair is reported.
                                if (!Transactions.AddTransactions(LLConnection.GetConnection(), SJR, true, out JournalText, out JournalNumber))
                                {
                                    XtraMessageBox.Show("Journal not posted for credit note " + SCNH.reference + ", item " + Lineitem.itemcode, "Acc Postings", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                }
                            }
                            // Advanced outside the using block so it moves on for every line,
                            // keeping it aligned with SCostOfSalesPrices.
                            count++;
                        }

                        //**** POST CREDIT NOTE WHERE NECESSARY****
                        UpdateCreditNotePosted(CNH.CreditNoteNumber.Trim());
                        Result = true;

                        //**** Processing creditnote ****
                        if (AutoProcess == true)
                        {
                            List<DocumentProcessing.ClientCreditNoteList> ClientCNList;
                            ClientCNList = new List<DocumentProcessing.ClientCreditNoteList>();
                            // The filter runs over today's date for this customer. Every credit
                            // note it returns is processed, not only the one just added.
                            ClientCNList = DocumentProcessing.ListCreditNoteFilter(LLConnection.GetConnection(), DateTime.Now, DateTime.Now, false, false, CNH.CustomerNumber);
                            foreach (DocumentProcessing.ClientCreditNoteList item in ClientCNList)
                            {
                                int Result2 = 0;
                                DocumentProcessing.ProcessCreditNoteClient(LLConnection.GetConnection(), item.id, out Result2);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is shown to the user and the method goes on to return
                // Result.
                XtraMessageBox.Show(ex.ToString()); 
            }
            return Result;
        }


        #region GRV to Supplier Invoice || PURCHASE INVOICES SUPPLIER TO INVOICES SUPPLIER

        /// <summary>
        /// Turns every unposted goods-received note delivered on or after the accounting start
        /// period into a supplier invoice. Tax types and the auto-process setting are loaded once
        /// for the whole batch.
        /// </summary>
        public static void GetGRVToPost()
        {
            bool AutoProcess = AccGeneral.GetAutoProcess();
            DateTime Fromdate = AccGeneral.GetAccStartPeriod();
            List<TaxType> TaxTypeList = new List<TaxType>();
            TaxTypeList = TaxTypes.ListTaxTypes(LLConnection.GetConnection());
            try
            {
                using (AccoutingLINQDataContext DB = new AccoutingLINQDataContext())
                {
                    // Must run before the query: NULL Posted values become 0 so those rows pass
                    // the Posted == false filter, and NULL text and discount columns become "" or
                    // 0 so the comparisons and .Value calls below do not fail.
                    CleanupGRVs();
                    List<GRVHeader> GRVlist = new List<GRVHeader>();
                    GRVlist = (from I in DB.GRVHeaders
                               where I.Posted == false && I.DeliveryDate >= Fromdate
                               orderby I.GRVNumber
                               select I).ToList();

                    foreach (GRVHeader item in GRVlist)
                    {
                        GRVHeaderClass supplierHeader = new GRVHeaderClass();
                        supplierHeader.suppliercode = item.SupplierNumber;
                        supplierHeader.reference = item.GRVNumber.Trim();
                        supplierHeader.salesrepcode = "";
                        supplierHeader.date = item.DeliveryDate.Value;
                        supplierHeader.duedate = item.DeliveryDate.Value;
                        // DiscountPerc is made non-null by CleanupGRVs, so .Value has a value for
                        // every selected row.
                        supplierHeader.discount = Convert.ToSingle(item.DiscountPerc.Value);

                        supplierHeader.physicaladdress1 = item.Address1 == "" ? "NA" : RemoveSpecialChars(item.Address1.ToUpper());
                        supplierHeader.physicaladdress2 = item.Address2 == "" ? "NA" : RemoveSpecialChars(item.Address2.ToUpper());
                        supplierHeader.physicaladdress3 = item.Address3 == "" ? "NA" : RemoveSpecialChars(item.Address3.ToUpper());
                        supplierHeader.physicaladdress4 = item.Address4 == "" ? "NA" : RemoveSpecialChars(item.Address4.ToUpper());
                        supplierHeader.physicaladdress5 = item.AddressCode == "" ? "NA" : RemoveSpecialChars(item.AddressCode.ToUpper());
                        supplierHeader.note = item.Notes == "" ? "NA" : RemoveSpecialChars(item.Notes.ToUpper());

                        // A note with no supplier is marked posted without creating anything, so
                        // it is not selected again on the next run.
                        if (supplierHeader.suppliercode != null)
                        {
                            List<GRVLine> Lines = new List<GRVLine>();
                            Lines = (from I in DB.GRVLines
                                     where I.GRVNumber == item.GRVNumber.Trim()
                                     orderby I.GLineID
                                     select I).ToList();

                            List<GRVLineClass> LineItems = new List<GRVLineClass>();
                            int positioncounter = 1;
                            foreach (GRVLine II in Lines)
                            {
                                // Any part number containing TRANSPORT or DISCOUNT anywhere, in
                                // any case, is left out. Positions count only the kept lines:
                                // lines A, TRANSPORT, B get positions 1 and 2.
                                if (!II.PartNumber.ToUpper().Contains("TRANSPORT") && !II.PartNumber.ToUpper().Contains("DISCOUNT"))
                                {
                                    double TaxPercentage = Convert.ToDouble(II.TAX);
                                    string LinkedTaxtype = (from x in TaxTypeList where x.Percentage == TaxPercentage select x.TType).FirstOrDefault();
                                    GRVLineClass supplierLineItem = new GRVLineClass();
                                    supplierLineItem.itemcode = RemoveAmpersand(II.PartNumber.Trim().ToUpper()); 
                                    supplierLineItem.description = RemoveSpecialChars(II.Description.Trim().ToUpper());
                                    supplierLineItem.quantity = (float)II.Qty.Value;
                                    supplierLineItem.price = (float)II.Price.Value;
                                    supplierLineItem.discount = (float)II.Discount;
                                    supplierLineItem.taxtype = LinkedTaxtype;
                                    supplierLineItem.position = positioncounter;
                                    // Non-stock parts are flagged as service lines for the
                                    // package.
                                    supplierLineItem.isService = InventoryDLLINQ.IsNonStockInvItem(II.PartNumber.Trim().ToUpper());
                                    positioncounter++;
                                    LineItems.Add(supplierLineItem);
                                }
                            }

                            // When every line was filtered out, no invoice is created and the note
                            // is still marked posted.
                            if (LineItems.Count > 0)
                            {
                                int invoicenumber = 0;
                                // A failed add leaves Posted false, so the note is tried again on
                                // a later run.
                                if (DocumentProcessing.AddInvoiceSupplier(LLConnection.GetConnection(), supplierHeader, LineItems, out invoicenumber) == true)
                                {
                                    UpdateSuppInvoicePosted(item.GRVNumber.Trim());

                                    //**** Processing supplier/purchase invoice ****
                                    if (AutoProcess == true)
                                    {
                                        List<DocumentProcessing.SupplierInvoiceList> SuppInvoiceList;
                                        SuppInvoiceList = new List<DocumentProcessing.SupplierInvoiceList>();
                                        // Lists this supplier's invoices for today's date with all
                                        // three flags false and processes each one returned.
                                        SuppInvoiceList = DocumentProcessing.ListSupplierInvoicesFilter(LLConnection.GetConnection(), DateTime.Now, DateTime.Now, false, false, false, item.SupplierNumber);
                                        foreach (DocumentProcessing.SupplierInvoiceList SItem in SuppInvoiceList)
                                        {
                                            int Result2 = 0;
                                            DocumentProcessing.ProcessInvoiceSupplier(LLConnection.GetConnection(), SItem.id, out Result2);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                UpdateSuppInvoicePosted(item.GRVNumber.Trim());
                            }
                        }
                        else
                        {
                            UpdateSuppInvoicePosted(item.GRVNumber.Trim());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString()); 
            }
        }

        /// <summary>
        /// Sets NULL columns in GRVHeader to "" or 0 across the whole table, not just the rows
        /// about to be posted. Any failure is swallowed, so posting goes on with the data as it is.
        /// </summary>
        public static void CleanupGRVs()
        {
            try
            {
                using (LINQYearEndDataContext DB = new LINQYearEndDataContext())
                {
                    
                    DB.ExecuteCommand("UPDATE GRVHeader SET Address1 = ''  WHERE Address1 IS NULL");
                    DB.ExecuteCommand("UPDATE GRVHeader SET Address2 = ''  WHERE Address2 IS NULL");
                    DB.ExecuteCommand("UPDATE GRVHeader SET Address3 = ''  WHERE Address3 IS NULL");
                    DB.ExecuteCommand("UPDATE GRVHeader SET Address4 = ''  WHERE Address4 IS NULL");
                    DB.ExecuteCommand("UPDATE GRVHeader SET AddressCode = ''  WHERE AddressCode IS NULL");
                    DB.ExecuteCommand("UPDATE GRVHeader SET InvoiceNo = ''  WHERE InvoiceNo IS NULL");
                    DB.ExecuteCommand("UPDATE GRVHeader SET Notes = ''  WHERE Notes IS NULL");
                    DB.ExecuteCommand("UPDATE GRVHeader SET Posted = 0  WHERE Posted IS NULL");
                    DB.ExecuteCommand("UPDATE GRVHeader SET DiscountPerc = 0  WHERE DiscountPerc IS NULL");

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Marks one goods-received note as posted. ExecuteCommand sends _GRVNumber as a parameter
        /// in place of {0}; the caller passes the trimmed number.
        /// </summary>
        public static void UpdateSuppInvoicePosted(string _GRVNumber)
        {
            using (AccoutingLINQDataContext DB = new AccoutingLINQDataContext())
            {
                DB.ExecuteCommand("UPDATE GRVHeader SET Posted = 1  WHERE GRVNumber = {0}", _GRVNumber);
            }
        }
        #endregion


        #region Supplier CreditNotes || CCV TO SUPPLIER DEBIT NOTES
        /// <summary>
        /// Turns every supplier return (CCV) that is processed, unposted and dated on or after the
        /// accounting start period into a supplier credit note in the package. Tax types and the
        /// auto-process setting are loaded once for the batch.
        /// </summary>
        public static void GetSupplierCreditNotesToPost()
        {
            bool AutoProcess = AccGeneral.GetAutoProcess();
            DateTime Fromdate = AccGeneral.GetAccStartPeriod();
            List<TaxType> TaxTypeList = new List<TaxType>();
            TaxTypeList = TaxTypes.ListTaxTypes(LLConnection.GetConnection());
            try
            {
                using (AccoutingLINQDataContext DB = new AccoutingLINQDataContext())
                {
                    //**** CLEAN UP DATA ****
                    CleanupSupplierCreditNotes();
                    float DefaultVAT = AccGeneral.GetVatPercentage();

                    List<CCVHeader> supplierCCV = new List<CCVHeader>();
                    // Only returns with Processed true are taken; others stay unposted until they
                    // are processed in the stock system.
                    supplierCCV = (from I in DB.CCVHeaders
                            where I.Posted == false && I.CCVDate >= Fromdate && I.Processed == true && I.SupplierNumber != null
                            orderby I.CCVNumber
                            select I).ToList();

                    foreach (CCVHeader item in supplierCCV)
                    {
                        //Convert Header to new format
                        SupplierCreditNoteHeaderClass supplierHeader = new SupplierCreditNoteHeaderClass();
                        supplierHeader.suppliercode = item.SupplierNumber;
                        supplierHeader.reference = item.CCVNumber.Trim();
                        supplierHeader.date = item.CCVDate.Value;
                        supplierHeader.discount = 0;
                        supplierHeader.physicaladdress1 = item.CAddress1 == "" ? "NA" : RemoveSpecialChars(item.CAddress1.ToUpper());
                        supplierHeader.physicaladdress2 = item.CAddress2 == "" ? "NA" : RemoveSpecialChars(item.CAddress2.ToUpper());
                        supplierHeader.physicaladdress3 = item.CAddress3 == "" ? "NA" : RemoveSpecialChars(item.CAddress3.ToUpper());
                        supplierHeader.physicaladdress4 = item.CAddress4 == "" ? "NA" : RemoveSpecialChars(item.CAddress4.ToUpper());
                        supplierHeader.physicaladdress5 = item.CAddressCode == "" ? "NA" : RemoveSpecialChars(item.CAddressCode.ToUpper());
                        supplierHeader.note = item.SNotes == "" ? "NA" : RemoveSpecialChars(item.SNotes.ToUpper());

                        //LINEITEMS
                        List<CCVLine> CCVLines = new List<CCVLine>();
                        // Lines with zero or negative quantity are skipped. Unlike goods-received
                        // notes, a return whose lines are all skipped still goes to
                        // AddCreditNoteSupplier with an empty line list.
                        CCVLines = (from I in DB.CCVLines
                                 where I.CCVNumber == item.CCVNumber.Trim() && I.Quantity > Convert.ToInt16(0)
                                 orderby I.CCVLineID
                                 select I).ToList();

                        List<SupplierCreditNoteLineClass> SCCVL = new List<SupplierCreditNoteLineClass>();
                        foreach (CCVLine LineItem in CCVLines)
                        {
                            double TaxPercentage = Convert.ToDouble(LineItem.TAX);
                            string LinkedTaxtype = (from x in TaxTypeList where x.Percentage == TaxPercentage select x.TType).FirstOrDefault();
                            SupplierCreditNoteLineClass SLine = new SupplierCreditNoteLineClass();
                            SLine.itemcode = RemoveAmpersand(LineItem.PartNumber.Trim().ToUpper()); 
                            SLine.description = RemoveSpecialChars(LineItem.Description.Trim().ToUpper());
                            SLine.quantity = (float)LineItem.Quantity.Value;
                            // The unit price is used as stored, with no tax-inclusive adjustment,
                            // and the line discount is always 0.
                            SLine.price = (float)LineItem.UnitPrice.Value;
                            SLine.discount = 0;
                            SLine.taxtype = LinkedTaxtype;
                            SLine.note = "";
                            SCCVL.Add(SLine);
                        }

                        int suppliercnnumber = 0;
                        // Only a successful add marks the return posted; otherwise it is picked up
                        // again on a later run.
                        if (DocumentProcessing.AddCreditNoteSupplier(LLConnection.GetConnection(), supplierHeader, SCCVL, out suppliercnnumber) == true)
                        {
                            //**** POST CREDIT NOTE WHERE NECESSARY****
                            UpdateSupplierCreditNotePosted(item.CCVNumber.Trim());

                            //**** Processing creditnote ****
                            if (AutoProcess == true)
                            {
                                List<DocumentProcessing.SupplierCreditNoteList> SupplierCreditNoteList;
                                SupplierCreditNoteList = new List<DocumentProcessing.SupplierCreditNoteList>();
                                // Processes every supplier credit note the filter returns for this
                                // supplier and today's date.
                                SupplierCreditNoteList = DocumentProcessing.ListCCVFilter(LLConnection.GetConnection(), DateTime.Now, DateTime.Now, false, false, item.SupplierNumber);
                                foreach (DocumentProcessing.SupplierCreditNoteList SCCN in SupplierCreditNoteList)
                                {
                                    int Result2 = 0;
                                    DocumentProcessing.ProcessCreditNoteSupplier(LLConnection.GetConnection(), SCCN.id, out Result2);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString()); 
            }
        }

        /// <summary>
        /// Marks one supplier return as posted by its trimmed number, passed as a parameter to
        /// ExecuteCommand.
        /// </summary>
        public static void UpdateSupplierCreditNotePosted(string _CCVNumber)
        {
            using (AccoutingLINQDataContext DB = new AccoutingLINQDataContext())
            {
                DB.ExecuteCommand("UPDATE CCVHeader SET Posted = 1  WHERE CCVNumber = {0}", _CCVNumber);
            }
        }

        /// <summary>
        /// Sets NULL header columns in CCVHeader to "" or 0 so the "" comparisons and Posted filter
        /// in the posting loop work. Errors are swallowed, so posting goes ahead even if cleanup
        /// fails part way.
        /// </summary>
        public static void CleanupSupplierCreditNotes()
        {
            try
            {
                using (LINQYearEndDataContext DB = new LINQYearEndDataContext())
                {
                    DB.ExecuteCommand("UPDATE CCVHeader SET CAddress1 = ''  WHERE CAddress1 IS NULL");
                    DB.ExecuteCommand("UPDATE CCVHeader SET CAddress2 = ''  WHERE CAddress2 IS NULL");
                    DB.ExecuteCommand("UPDATE CCVHeader SET CAddress3 = ''  WHERE CAddress3 IS NULL");
                    DB.ExecuteCommand("UPDATE CCVHeader SET CAddress4 = ''  WHERE CAddress4 IS NULL");
                    DB.ExecuteCommand("UPDATE CCVHeader SET CAddressCode = ''  WHERE CAddressCode IS NULL");
                    DB.ExecuteCommand("UPDATE CCVHeader SET SNotes = ''  WHERE SNotes IS NULL");
                    DB.ExecuteCommand("UPDATE CCVHeader SET Posted = 0  WHERE Posted IS NULL");
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
