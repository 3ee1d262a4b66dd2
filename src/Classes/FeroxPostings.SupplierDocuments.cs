/*
 * Turns stock-side documents (client credit notes, goods received vouchers and supplier credit
 * notes) into accounting documents, then marks each source row as posted. Each routine follows the
 * same path: it reads unposted headers and their lines through a LINQ data context, upper-cases
 * and strips the text fields, and replaces blank ones with "NA". It then builds the header and
 * line classes and hands them to the matching DocumentProcessing Add call. Only when that call
 * succeeds is the source row flagged Posted = 1, and, if auto-processing is configured, the newly
 * listed documents for that customer or supplier are processed straight away. The two supplier
 * routines first run a cleanup that turns NULL columns into '' or 0, so that the Posted == false
 * filter matches them and the blank-text checks and .Value reads work. Client credits also post a
 * balancing two-record journal per line that moves the original invoice cost between a
 * cost-of-sale account and the stock account.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using NorlaNo.Classes;
using DevExpress.XtraEditors;
using FeroxDataLib;

namespace NorlaNo.Classes
{
    public static partial class FeroxPostings
    {
        //******************************
        //  Client Credits
        //******************************

        public static bool CreateCreditNoteAndProcess(List<TaxTypes.TaxType> TaxTypeList, bool TaxInclusiveRetail, CreditNoteHeader CNH)
        {
            // Stays false unless the accounting credit note is created; once it is created and the
            // source note is marked posted this becomes true, whatever the journals or the
            // auto-processing do afterwards.
            bool _Ret = false;
            // Read once, up front; it decides whether the new document is also processed after it
            // has been added.
            bool _AutoProcess = AccGeneral.GetAutoProcess();

            // Any exception is shown in a message box and the method returns _Ret as it stands:
            // false if the exception is thrown before the posted mark is set, true if it is thrown
            // later, during auto-processing.
            try
            {
                //Add Credit Header/Line
                using (AccoutingLINQDataContext linqdb = new AccoutingLINQDataContext())
                {
                    //Document Header
                    CreditNoteHeaderClass CreditHeader = new CreditNoteHeaderClass();

                    CreditHeader.clientcode = CNH.CustomerNumber;
                    // The trimmed number is the reference on the accounting document and on every
                    // journal record, and it is also the value the line query compares against.
                    CreditHeader.reference = CNH.CreditNoteNumber.Trim();

                    // A null CreditNoteDate throws here, and the catch below reports it before
                    // anything has been created.
                    CreditHeader.date = CNH.CreditNoteDate.Value;

                    // Header and line discounts are both zero, so each line's amount comes from
                    // its price and quantity alone.
                    CreditHeader.discount = 0;

                    // Only an exact empty string becomes the literal "NA"; any other value is
                    // upper-cased and passed through RemoveSpecialChars.
                    CreditHeader.physicaladdress1 = CNH.Address1 == "" ? "NA" : FeroxPostings.RemoveSpecialChars(CNH.Address1.ToUpper());
                    CreditHeader.physicaladdress2 = CNH.Address2 == "" ? "NA" : FeroxPostings.RemoveSpecialChars(CNH.Address2.ToUpper());
                    CreditHeader.physicaladdress3 = CNH.Address3 == "" ? "NA" : FeroxPostings.RemoveSpecialChars(CNH.Address3.ToUpper());
                    CreditHeader.physicaladdress4 = CNH.Address4 == "" ? "NA" : FeroxPostings.RemoveSpecialChars(CNH.Address4.ToUpper());
                    // The address code is carried in the fifth physical address slot.
                    CreditHeader.physicaladdress5 = CNH.AddressCode == "" ? "NA" : FeroxPostings.RemoveSpecialChars(CNH.AddressCode.ToUpper());

                    CreditHeader.note = CNH.Notes == "" ? "NA" : FeroxPostings.RemoveSpecialChars(CNH.Notes.ToUpper());

                    //Document Lines
                    var CreditNoteLines = linqdb.CreditNoteLines.Where(I => I.CreditNoteNumber == CNH.CreditNoteNumber.Trim() && I.Quantity > 0).OrderBy(I => I.CNLineID).ToList();

                    // This is the invoice being credited; it is used below to look up each line's
                    // original unit cost.
                    string CreditInvoiceNumber = CNH.InvoiceNumber;

                    // Parallel to Lines: slot i holds the unit cost of the i-th kept line, filled
                    // in the same order as Lines.Add, so the stock loop can pair
                    // CreditNoteLineCost[_uindex] with the matching line. Lines with Quantity <= 0
                    // are excluded by the query and appear in neither list.
                    double[] CreditNoteLineCost = new double[CreditNoteLines.Count];
                    int _index = 0;

                    List<CreditNoteLineClass> Lines = new List<CreditNoteLineClass>();
                    foreach (CreditNoteLine LineItem in CreditNoteLines)
                    {
                        // The tax type is found by exact double equality on the percentage, so TAX
                        // 15 matches a type with Percentage 15.0; when no type matches, taxtype is
                        // null and is passed on as is.
                        double TaxPercentage = Convert.ToDouble(LineItem.TAX);
                        string taxtype = TaxTypeList.Where(x => x.Percentage == TaxPercentage).Select(x => x.TType).FirstOrDefault();

                        CreditNoteLineClass CreditLine = new CreditNoteLineClass();

                        // The cleaned, upper-cased code is also the key that the stock loop later
                        // matches against Inventories.PartNumber.
                        CreditLine.itemcode = FeroxPostings.RemoveAmpersand(LineItem.PartNumber.Trim().ToUpper());
                        CreditLine.description = FeroxPostings.RemoveSpecialChars(LineItem.Description.Trim().ToUpper());
                        // A null Quantity cannot reach this point, because the query only keeps
                        // rows with Quantity > 0.
                        CreditLine.quantity = Convert.ToSingle(LineItem.Quantity.Value);

                        //Check if the invoice is tax inclusive
                        if (CNH.IsWholeSale == false)
                        {
                            if (TaxInclusiveRetail == true)
                            {
                                // Turns a percentage into a divisor: 15 gives 1.15, so a unit
                                // price of 115 becomes a net price of 100.
                                double _rtaxpercentage = (Convert.ToDouble(TaxPercentage) / 100) + 1;

                                CreditLine.price = Convert.ToSingle((LineItem.Unit_Price / _rtaxpercentage).Value);
                            }
                            else
                            {
                                CreditLine.price = Convert.ToSingle(LineItem.Unit_Price.Value);
                            }
                        }
                        else
                        {
                            CreditLine.price = Convert.ToSingle(LineItem.Unit_Price.Value);
                        }

                        CreditLine.discount = 0;

                        CreditLine.taxtype = taxtype;
                        CreditLine.note = "";

                        Lines.Add(CreditLine);

                        //Get Original Invoice Line Cost
                        bool _IsOutstanding = linqdb.InvoiceHeaders.Any(x => x.InvoiceNumber == CreditInvoiceNumber);

                        if (_IsOutstanding)
                        {
                            // Takes the LastReceivedCost of the first returned invoice line whose
                            // trimmed, upper-cased part number equals this line's part number;
                            // this is used as the unit cost.
                            double _OriginalInvoiceCost = linqdb.InvoiceLines.Where(x => x.InvoiceNumber == CreditInvoiceNumber &&
                                                                                         x.PartNumber.Trim().ToUpper() == LineItem.PartNumber.Trim().ToUpper())
                                                                              .Select(x => x.LastReceivedCost).FirstOrDefault().Value;

                            CreditNoteLineCost[_index] = _OriginalInvoiceCost;
                        }
                        else
                        {
                            CreditNoteLineCost[_index] = 0.0;
                        }

                        // Advances once per kept line, keeping the cost array in step with Lines.
                        _index++;
                    }

                    //Save Credit
                    int CreditNoteid = 0;
                    // Creates the client credit note from the header and the lines through the
                    // accounting connection; the generated id comes back in CreditNoteid.
                    bool _Created = DocumentProcessing.AddCreditNoteClient(LLConnection.GetConnection(), CreditHeader, Lines, out CreditNoteid);

                    // Journals, the posted mark and auto-processing all depend on creation
                    // succeeding; if it fails, the method ends and returns false.
                    if (_Created)
                    {

                        //Update Stock
                        int _uindex = 0;
                        // Walks Lines in the same order the cost array was filled, so _uindex
                        // selects the matching cost.
                        foreach (CreditNoteLineClass Lineitem in Lines)
                        {

                            //Create Stock
                            using (LINQYearEndDataContext _db = new LINQYearEndDataContext())
                            {
                                // When the part is not in Inventories, the group is null and
                                // the configured default cost-of-sale account is used below.
                                string _InvGroup = _db.Inventories.Where(x => x.PartNumber.Trim().ToUpper() == Lineitem.itemcode.Trim().ToUpper()).Select(x => x.InventoryGroup).FirstOrDefault();
                                // Code1 is upper-cased but _InvGroup is not, so the group matches
                                // only when it is stored in upper case. With no matching Codes row
                                // the account is null, and the default below is used as for "0".
                                string _InvAccount = _db.Codes.Where(C => C.CodeType == "InventoryGroup" && C.Code1.ToUpper() == _InvGroup).Select(C => C.CodeNo3).FirstOrDefault();

                                // A CodeNo3 of "0", or no code row at all, means the group has no
                                // account of its own, so the configured default cost-of-sale
                                // account is used.
                                if (_InvAccount == null || _InvAccount == "0")
                                {
                                    _InvAccount = PublicVariables.MyConfiguration.default_costofsale_account;
                                }
                                else
                                {
                                    _InvAccount = _db.Codes.Where(C => C.CodeType == "InventoryGroup" && C.Code1.ToUpper() == _InvGroup).Select(C => C.CodeNo3).FirstOrDefault();
                                }

                                // Holds the two records posted together for this line.
                                List<Transactions.JournalRecord> _RecordList = new List<Transactions.JournalRecord>();

                                //Create Debit Record
                                Transactions.JournalRecord DebitRecord = new Transactions.JournalRecord();

                                // Amount = original unit cost × credited quantity; for example, 40
                                // × 3 gives 120. The record named DebitRecord carries it on its
                                // Credit side against the inventory-group account, and the next
                                // record debits the default stock account by the same amount, so
                                // the pair balances.
                                DebitRecord.Credit = CreditNoteLineCost[_uindex] * Lineitem.quantity;
                                DebitRecord.Debit = 0;
                                DebitRecord.Description = Lineitem.description;
                                DebitRecord.Number = _InvAccount;
                                DebitRecord.Reference = CreditHeader.reference;
                                DebitRecord.TransactionDate = CreditHeader.date;
                                DebitRecord.TransType = "Account";

                                _RecordList.Add(DebitRecord);

                                //Create Credit Record
                                Transactions.JournalRecord CreditRecord = new Transactions.JournalRecord();

                                CreditRecord.Credit = 0;
                                // Same amount as the record above, on the opposite side, so each
                                // line's journal nets to zero.
                                CreditRecord.Debit = CreditNoteLineCost[_uindex] * Lineitem.quantity;
                                CreditRecord.Description = Lineitem.description;
                                CreditRecord.Number = PublicVariables.MyConfiguration.default_stock_account;
                                CreditRecord.Reference = CreditHeader.reference;
                                CreditRecord.TransactionDate = CreditHeader.date;
                                CreditRecord.TransType = "Account";

                                _RecordList.Add(CreditRecord);

                                int _tempid = 0;
                                string _temperrormsg = "";
                                // Posts both records in one call. If it fails, a message names the
                                // reference and the item and the loop moves on to the next line;
                                // the credit note stays created and is still marked posted below.
                                bool _trans2 = Transactions.AddTransactions(LLConnection.GetConnection(), _RecordList, true, out _temperrormsg, out _tempid);
                                if (!_trans2)
                                {
                                    XtraMessageBox.Show("Journal not posted for credit note " + CreditHeader.reference + ", item " + Lineitem.itemcode, "Acc Postings", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                }
                            }

                            // Incremented outside the using block, once per line, whether the
                            // journal succeeded or failed.
                            _uindex++;
                        }

                        //Update Credit Note
                        FeroxPostings.UpdateCreditNotePosted(CNH.CreditNoteNumber.Trim()); //Posted
                        // Set after the posted mark, so it is true even when some journals failed.
                        _Ret = true;

                        //Post Credit
                        if (_AutoProcess)
                        {
                            //Process CreditNote
                            List<DocumentProcessing.ClientCreditNoteList> _ClientCreditsList = new List<DocumentProcessing.ClientCreditNoteList>();
                            // The list is filtered by customer, with DateTime.Now as both ends of
                            // the range, and not by the new id; every credit note it returns is
                            // processed in turn.
                            _ClientCreditsList = DocumentProcessing.ListCreditNoteFilter(LLConnection.GetConnection(), DateTime.Now, DateTime.Now, false, false, CNH.CustomerNumber);

                            //Process Credits
                            foreach (DocumentProcessing.ClientCreditNoteList CreditItem in _ClientCreditsList)
                            {
                                int _creditid = 0;
                                // A failed processing result is ignored, and the loop continues
                                // with the next credit note.
                                bool _Processed = DocumentProcessing.ProcessCreditNoteClient(LLConnection.GetConnection(), CreditItem.id, out _creditid);

                                if (_Processed == false)
                                {

                                }
                            }
                        }
                    }
                    else
                    {

                    }
                }
            }
            catch (Exception InvErr)
            {
                // The full exception text is shown and not rethrown.
                XtraMessageBox.Show(InvErr.ToString());
            }

            return _Ret;
        }

        //******************************
        //  Supplier Invoices
        //******************************

        public static void GetGRVToPost()
        {
            // Read before the try block, so an exception from these calls or from loading the tax
            // types is not caught by this method.
            bool _AutoProcess = AccGeneral.GetAutoProcess();
            DateTime _FromDate = AccGeneral.GetAccStartPeriod();

            //Get Tax Types
            List<TaxTypes.TaxType> _TaxType = new List<TaxTypes.TaxType>();
            // Loaded once and reused for every line of every GRV.
            _TaxType = TaxTypes.ListTaxTypes(LLConnection.GetConnection());

            try
            {
                // The cleanup runs inside this block before the query, so NULL columns are already
                // '' or 0 when the headers are read.
                using (AccoutingLINQDataContext linqdb = new AccoutingLINQDataContext())
                {
                    //Run Cleanup
                    FeroxPostings.CleanupGRVs();

                    //Get All Gooods Received Vouchers not posted
                    List<GRVHeader> _SuppInv = new List<GRVHeader>();

                    // Takes unposted GRVs delivered on or after the accounting start period, in
                    // GRVNumber order; rows whose Posted was NULL now match because the cleanup
                    // set them to 0, and a NULL DeliveryDate fails the date comparison.
                    _SuppInv = linqdb.GRVHeaders.Where(I => I.Posted == false && I.DeliveryDate >= _FromDate).OrderBy(I => I.GRVNumber).ToList();

                    foreach (GRVHeader item in _SuppInv)
                    {
                        //Get Document Header
                        FeroxPostings.GRVHeaderClass OneSuppInvoice = new FeroxPostings.GRVHeaderClass();

                        OneSuppInvoice.suppliercode = item.SupplierNumber;
                        OneSuppInvoice.reference = item.GRVNumber.Trim();
                        OneSuppInvoice.salesrepcode = "";

                        // The delivery date serves as both the document date and the due date.
                        OneSuppInvoice.date = item.DeliveryDate.Value;
                        OneSuppInvoice.duedate = item.DeliveryDate.Value;

                        // The cleanup defaulted a NULL DiscountPerc to 0, so .Value has a value
                        // here.
                        OneSuppInvoice.discount = Convert.ToSingle(item.DiscountPerc.Value);

                        // The cleanup turned NULL addresses into '', so the blank check catches
                        // them and ToUpper never receives null.
                        OneSuppInvoice.physicaladdress1 = item.Address1 == "" ? "NA" : FeroxPostings.RemoveSpecialChars(item.Address1.ToUpper());
                        OneSuppInvoice.physicaladdress2 = item.Address2 == "" ? "NA" : FeroxPostings.RemoveSpecialChars(item.Address2.ToUpper());
                        OneSuppInvoice.physicaladdress3 = item.Address3 == "" ? "NA" : FeroxPostings.RemoveSpecialChars(item.Address3.ToUpper());
                        OneSuppInvoice.physicaladdress4 = item.Address4 == "" ? "NA" : FeroxPostings.RemoveSpecialChars(item.Address4.ToUpper());
                        OneSuppInvoice.physicaladdress5 = item.AddressCode == "" ? "NA" : FeroxPostings.RemoveSpecialChars(item.AddressCode.ToUpper());

                        OneSuppInvoice.note = item.Notes == "" ? "NA" : FeroxPostings.RemoveSpecialChars(item.Notes.ToUpper());

                        // A GRV with no supplier gets no document, but the else branch at the end
                        // still marks it posted, so later runs skip it.
                        if (OneSuppInvoice.suppliercode != null)
                        {

                            //Get Invoice Lines
                            var SuppInvLines = linqdb.GRVLines.Where(I => I.GRVNumber == item.GRVNumber.Trim()).OrderBy(I => I.GLineID).ToList();
                            // A 1-based position counted over kept lines only: for lines A,
                            // TRANSPORT and B, the positions are 1 and 2.
                            int _count = 1;

                            List<GRVLineClass> Lines = new List<GRVLineClass>();
                            foreach (GRVLine LineItem in SuppInvLines)
                            {
                                // Any part number that contains TRANSPORT or DISCOUNT anywhere, in
                                // any case, is left out; for example, "ROADTRANSPORT1" is dropped
                                // as well.
                                if (LineItem.PartNumber.ToUpper().Contains("TRANSPORT") == false)
                                {

                                    if (LineItem.PartNumber.ToUpper().Contains("DISCOUNT") == false)
                                    {
                                        double TaxPercentage = Convert.ToDouble(LineItem.TAX);
                                        string taxtype = _TaxType.Where(x => x.Percentage == TaxPercentage).Select(x => x.TType).FirstOrDefault();

                                        GRVLineClass GRVLine = new GRVLineClass();

                                        GRVLine.itemcode = FeroxPostings.RemoveAmpersand(LineItem.PartNumber.Trim().ToUpper());
                                        GRVLine.description = FeroxPostings.RemoveSpecialChars(LineItem.Description.Trim().ToUpper());
                                        GRVLine.quantity = Convert.ToSingle(LineItem.Qty.Value);
                                        GRVLine.price = Convert.ToSingle(LineItem.Price.Value);
                                        // The line discount is converted without .Value, unlike
                                        // Qty and Price.
                                        GRVLine.discount = Convert.ToSingle(LineItem.Discount);
                                        GRVLine.taxtype = taxtype;
                                        GRVLine.position = _count;
                                        // Flags the line as a service when the cleaned part number
                                        // is a non-stock inventory item.
                                        GRVLine.isService = InventoryDLLINQ.IsNonStockInvItem(LineItem.PartNumber.Trim().ToUpper());

                                        _count++;
                                        Lines.Add(GRVLine);
                                    }
                                }
                            }

                            // If every line was filtered out, or there were none, no document is
                            // created, and the else branch still marks the GRV posted.
                            if (Lines.Count > 0)
                            {
                                //Save Invoice
                                int SuppInvoiceid = 0;
                                // Creates the supplier invoice; the GRV number serves as its
                                // reference.
                                bool _Created = DocumentProcessing.AddInvoiceSupplier(LLConnection.GetConnection(), OneSuppInvoice, Lines, out SuppInvoiceid);

                                // Only a successful create marks the GRV posted; on failure it
                                // keeps Posted = 0 and is picked up again on the next call.
                                if (_Created)
                                {
                                    //Update Invoice
                                    FeroxPostings.UpdateSuppInvoicePosted(item.GRVNumber.Trim());

                                    //Post Invoice
                                    if (_AutoProcess)
                                    {
                                        //Process Invoice
                                        List<DocumentProcessing.SupplierInvoiceList> _SuppInvoices = new List<DocumentProcessing.SupplierInvoiceList>();
                                        // Lists this supplier's invoices for today, not just the
                                        // one just added, and processes each one it returns.
                                        _SuppInvoices = DocumentProcessing.ListSupplierInvoicesFilter(LLConnection.GetConnection(), DateTime.Now, DateTime.Now, false, false, false, item.SupplierNumber);

                                        //Process Invoice
                                        foreach (DocumentProcessing.SupplierInvoiceList InvoiceItem in _SuppInvoices)
                                        {
                                            int _invoiceid = 0;
                                            // A failed processing result is ignored.
                                            bool _Processed = DocumentProcessing.ProcessInvoiceSupplier(LLConnection.GetConnection(), InvoiceItem.id, out _invoiceid);

                                            if (_Processed == false)
                                            {

                                            }
                                        }
                                    }
                                }
                                else
                                {

                                }
                            }
                            else
                            {
                                //Update Invoice
                                FeroxPostings.UpdateSuppInvoicePosted(item.GRVNumber.Trim());
                            }
                        }
                        else
                        {
                            //Update Invoice
                            FeroxPostings.UpdateSuppInvoicePosted(item.GRVNumber.Trim());
                        }
                    }
                }
            }
            catch (Exception InvErr)
            {
                // One exception stops the loop over the remaining GRVs; those already handled stay
                // marked posted, and the rest wait for the next call.
                XtraMessageBox.Show(InvErr.ToString());

            }
        }

        /// <summary>
        /// Runs the NULL-to-default updates one by one; any error is swallowed silently, so the
        /// caller carries on with whatever values remain.
        /// </summary>
        public static void CleanupGRVs()
        {
            try
            {
                using (LINQYearEndDataContext linqdb = new LINQYearEndDataContext())
                {
                    linqdb.ExecuteCommand("UPDATE GRVHeader SET Address1 = ''  WHERE Address1 IS NULL");
                    linqdb.ExecuteCommand("UPDATE GRVHeader SET Address2 = ''  WHERE Address2 IS NULL");
                    linqdb.ExecuteCommand("UPDATE GRVHeader SET Address3 = ''  WHERE Address3 IS NULL");
                    linqdb.ExecuteCommand("UPDATE GRVHeader SET Address4 = ''  WHERE Address4 IS NULL");
                    linqdb.ExecuteCommand("UPDATE GRVHeader SET AddressCode = ''  WHERE AddressCode IS NULL");

                    linqdb.ExecuteCommand("UPDATE GRVHeader SET InvoiceNo = ''  WHERE InvoiceNo IS NULL");

                    linqdb.ExecuteCommand("UPDATE GRVHeader SET Notes = ''  WHERE Notes IS NULL");

                    // Setting NULL to 0 makes these rows eligible for the Posted == false query in
                    // GetGRVToPost.
                    linqdb.ExecuteCommand("UPDATE GRVHeader SET Posted = 0  WHERE Posted IS NULL");
                    // Lets item.DiscountPerc.Value in GetGRVToPost read a value instead of
                    // throwing.
                    linqdb.ExecuteCommand("UPDATE GRVHeader SET DiscountPerc = 0  WHERE DiscountPerc IS NULL");
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Exceptions are not caught here and reach the caller's catch block.
        /// </summary>
        public static void UpdateSuppInvoicePosted(string _GRVNumber)
        {
            using (AccoutingLINQDataContext linqdb = new AccoutingLINQDataContext())
            {
                // ExecuteCommand sends {0} as a query parameter and matches the GRV number exactly
                // as passed; callers pass the trimmed number.
                linqdb.ExecuteCommand("UPDATE GRVHeader SET Posted = 1  WHERE GRVNumber = {0}", _GRVNumber);
            }
        }

        //******************************
        //  Supplier Credit Notes
        //******************************

        public static void GetSupplierCreditNotesToPost()
        {
            // As in GetGRVToPost, these run before the try block and are not covered by its catch.
            bool _AutoProcess = AccGeneral.GetAutoProcess();
            DateTime _FromDate = AccGeneral.GetAccStartPeriod();

            //Get Tax Types
            List<TaxTypes.TaxType> _TaxType = new List<TaxTypes.TaxType>();
            _TaxType = TaxTypes.ListTaxTypes(LLConnection.GetConnection());

            try
            {
                using (AccoutingLINQDataContext linqdb = new AccoutingLINQDataContext())
                {
                    //Run Cleanup
                    FeroxPostings.CleanupSupplierCreditNotes();

                    decimal VatPercentage = AccGeneral.GetVatPercentage();

                    //Get All Supplier Credit Notes not posted
                    List<CCVHeader> _SuppCCV = new List<CCVHeader>();

                    // CleanupSupplierCreditNotes has just cleared NULL text columns and NULL
                    // Posted. Only credit notes that have a supplier, are already processed in
                    // the stock database and are not yet posted are taken, from the accounting
                    // start period on.
                    _SuppCCV = linqdb.CCVHeaders.Where(I => I.Posted == false && I.CCVDate >= _FromDate && I.Processed == true && I.SupplierNumber != null).OrderBy(I => I.CCVNumber).ToList();

                    // Each credit note is added, marked and processed independently of the others.
                    foreach (CCVHeader item in _SuppCCV)
                    {
                        //Get Document Header
                        FeroxPostings.SupplierCreditNoteHeaderClass OneSuppCreditNote = new FeroxPostings.SupplierCreditNoteHeaderClass();

                        OneSuppCreditNote.suppliercode = item.SupplierNumber;
                        OneSuppCreditNote.reference = item.CCVNumber.Trim();
                        // The query requires CCVDate >= _FromDate, which excludes NULL dates, so
                        // .Value has a value here.
                        OneSuppCreditNote.date = item.CCVDate.Value;

                        // Header and line discounts are zero, so amounts come from unit price and
                        // quantity alone.
                        OneSuppCreditNote.discount = 0;

                        // These use the C-prefixed address columns, which
                        // CleanupSupplierCreditNotes turned from NULL into ''.
                        OneSuppCreditNote.physicaladdress1 = item.CAddress1 == "" ? "NA" : FeroxPostings.RemoveSpecialChars(item.CAddress1.ToUpper());
                        OneSuppCreditNote.physicaladdress2 = item.CAddress2 == "" ? "NA" : FeroxPostings.RemoveSpecialChars(item.CAddress2.ToUpper());
                        OneSuppCreditNote.physicaladdress3 = item.CAddress3 == "" ? "NA" : FeroxPostings.RemoveSpecialChars(item.CAddress3.ToUpper());
                        OneSuppCreditNote.physicaladdress4 = item.CAddress4 == "" ? "NA" : FeroxPostings.RemoveSpecialChars(item.CAddress4.ToUpper());
                        OneSuppCreditNote.physicaladdress5 = item.CAddressCode == "" ? "NA" : FeroxPostings.RemoveSpecialChars(item.CAddressCode.ToUpper());

                        OneSuppCreditNote.note = item.SNotes == "" ? "NA" : FeroxPostings.RemoveSpecialChars(item.SNotes.ToUpper());

                        //Get Credit Note Lines
                        var SuppInvLines = linqdb.CCVLines.Where(I => I.CCVNumber == item.CCVNumber.Trim() && I.Quantity > 0).OrderBy(I => I.CCVLineID).ToList();

                        // Lines with Quantity > 0 only. Unlike GRVs, no part numbers are filtered
                        // out and no position is set; unlike client credits, the stored unit price
                        // is used without any tax adjustment.
                        List<SupplierCreditNoteLineClass> Lines = new List<SupplierCreditNoteLineClass>();
                        foreach (CCVLine LineItem in SuppInvLines)
                        {
                            double TaxPercentage = Convert.ToDouble(LineItem.TAX);
                            // Same exact-percentage lookup as the other routines, with null passed
                            // on when nothing matches.
                            string taxtype = _TaxType.Where(x => x.Percentage == TaxPercentage).Select(x => x.TType).FirstOrDefault();

                            SupplierCreditNoteLineClass GRVLine = new SupplierCreditNoteLineClass();

                            GRVLine.itemcode = FeroxPostings.RemoveAmpersand(LineItem.PartNumber.Trim().ToUpper());
                            GRVLine.description = FeroxPostings.RemoveSpecialChars(LineItem.Description.Trim().ToUpper());
                            GRVLine.quantity = Convert.ToSingle(LineItem.Quantity.Value);
                            GRVLine.price = Convert.ToSingle(LineItem.UnitPrice.Value);
                            GRVLine.discount = 0;

                            GRVLine.taxtype = taxtype;
                            GRVLine.note = "";
                            Lines.Add(GRVLine);
                        }

                        //Save Credit Note
                        int _Suppcreditnoteid = 0;
                        // Creates the supplier credit note from the header and lines; the
                        // generated id comes back in _Suppcreditnoteid.
                        bool _Created = DocumentProcessing.AddCreditNoteSupplier(LLConnection.GetConnection(), OneSuppCreditNote, Lines, out _Suppcreditnoteid);

                        // On failure the credit note stays unposted and is selected again on the
                        // next call.
                        if (_Created)
                        {
                            //Update CreditNote
                            FeroxPostings.UpdateSupplierCreditNotePosted(item.CCVNumber.Trim()); //Posted

                            //Post Credit Note
                            if (_AutoProcess)
                            {
                                //Process Credit Notes
                                List<DocumentProcessing.SupplierCreditNoteList> _SuppInvoices = new List<DocumentProcessing.SupplierCreditNoteList>();
                                // Lists this supplier's credit notes for today and processes each
                                // one returned, not just the one just added.
                                _SuppInvoices = DocumentProcessing.ListCCVFilter(LLConnection.GetConnection(), DateTime.Now, DateTime.Now, false, false, item.SupplierNumber);

                                //Process Credit Notes
                                foreach (DocumentProcessing.SupplierCreditNoteList InvoiceItem in _SuppInvoices)
                                {
                                    int _invoiceid = 0;
                                    // A failed processing result is ignored.
                                    bool _Processed = DocumentProcessing.ProcessCreditNoteSupplier(LLConnection.GetConnection(), InvoiceItem.id, out _invoiceid);

                                    if (_Processed == false)
                                    {

                                    }
                                }
                            }
                        }
                        else
                        {

                        }
                    }
                }
            }
            catch (Exception InvErr)
            {
                // One exception ends the loop; notes already marked posted stay so.
                XtraMessageBox.Show(InvErr.ToString());
            }
        }

        /// <summary>
        /// Marks one credit note posted through a parameterised exact match on CCVNumber;
        /// exceptions go to the caller.
        /// </summary>
        public static void UpdateSupplierCreditNotePosted(string _CCVNumber)
        {
            using (AccoutingLINQDataContext linqdb = new AccoutingLINQDataContext())
            {
                linqdb.ExecuteCommand("UPDATE CCVHeader SET Posted = 1  WHERE CCVNumber = {0}", _CCVNumber);
            }
        }

        /// <summary>
        /// Same pattern as CleanupGRVs for the credit-note header table; errors are swallowed
        /// silently.
        /// </summary>
        public static void CleanupSupplierCreditNotes()
        {
            try
            {
                using (LINQYearEndDataContext linqdb = new LINQYearEndDataContext())
                {
                    linqdb.ExecuteCommand("UPDATE CCVHeader SET CAddress1 = ''  WHERE CAddress1 IS NULL");
                    linqdb.ExecuteCommand("UPDATE CCVHeader SET CAddress2 = ''  WHERE CAddress2 IS NULL");
                    linqdb.ExecuteCommand("UPDATE CCVHeader SET CAddress3 = ''  WHERE CAddress3 IS NULL");
                    linqdb.ExecuteCommand("UPDATE CCVHeader SET CAddress4 = ''  WHERE CAddress4 IS NULL");
                    linqdb.ExecuteCommand("UPDATE CCVHeader SET CAddressCode = ''  WHERE CAddressCode IS NULL");

                    linqdb.ExecuteCommand("UPDATE CCVHeader SET SNotes = ''  WHERE SNotes IS NULL");

                    // NULL Posted becomes 0, so the Posted == false filter in
                    // GetSupplierCreditNotesToPost includes these rows.
                    linqdb.ExecuteCommand("UPDATE CCVHeader SET Posted = 0  WHERE Posted IS NULL");
                }
            }
            catch (Exception)
            {

            }
        }

    }
}
