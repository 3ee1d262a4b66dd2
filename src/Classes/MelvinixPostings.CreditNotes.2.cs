/*
 * Moves sales invoices and client credit notes from the sales tables into the accounting side
 * through the MelvinixDataLib document and journal calls. GetClientCreditNotesToPost drives the
 * credit-note path. It first runs CleanupClientCreditNotes, then reads the unposted notes dated
 * from the accounting start period and turns each into header and line objects. It adds the
 * document, marks the note posted with UpdateCreditNotePosted, then writes a cost journal per line
 * and returns stocked quantities. The invoice helpers work the same way on the invoice side, and
 * both paths take account numbers from the first AccConfig row and from the
 * PublicVariables.MyConfiguration defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using Npgsql;
using PublicVariables;

namespace NorlaNo.Classes
{
	public static partial class MelvinixPostings
	{
		/// <summary>
		/// For each service line of an invoice, writes a two-row journal that debits the
		/// cost-of-sale account and credits the default services-rendered account with the line's
		/// lrc times quantity. Lines whose isService is not true get no journal. The credit-note
		/// path in GetClientCreditNotesToPost writes the same pair with debit and credit swapped.
		/// </summary>
		public static void AddInvoiceServiceItemJournals(InvoiceHeaderClass ThisInvoice, List<InvoiceLineClass> LineList)
		{
			using (AccoutingLINQDataContext AccountingLINQ = new AccoutingLINQDataContext())
			{
				// Only the first AccConfig row is read, and its ServiceCostAccount chooses the
				// cost account for every service line of the invoice.
				AccConfig Ac = new AccConfig();
				Ac = AccountingLINQ.AccConfigs.FirstOrDefault();
				// Lines are handled in list order, and each qualifying line becomes its own
				// separate journal document rather than one journal per invoice.
				foreach (InvoiceLineClass Lineitem in LineList)
				{
					if (Lineitem.isService == true)
					{
						using (LINQYearEndDataContext linqyc = new LINQYearEndDataContext())
						{
							// An empty ServiceCostAccount falls back to the default cost-of-sale
							// account from MyConfiguration; any other value is used exactly as
							// stored.
							string COSAcc = Ac.ServiceCostAccount == "" ? PublicVariables.MyConfiguration.default_costofsale_account : Ac.ServiceCostAccount;

							List<Transactions.JournalRecord> Jrec = new List<Transactions.JournalRecord>();
							// Both rows carry the same amount, so the journal balances: lrc 12.5
							// and quantity 4 give a debit of 50 here and a credit of 50 on the
							// services-rendered row.
							Transactions.JournalRecord Row1 = new Transactions.JournalRecord
							{
								Credit = 0,
								Debit = Lineitem.lrc * Lineitem.quantity,
								Description = Lineitem.description,
								Number = COSAcc,
								Reference = ThisInvoice.reference,
								TransactionDate = ThisInvoice.date,
								TransType = "Account"
							};
							Jrec.Add(Row1);

							Transactions.JournalRecord Row2 = new Transactions.JournalRecord
							{
								Credit = Lineitem.lrc * Lineitem.quantity,
								Debit = 0,
								Description = Lineitem.description,
								Number = PublicVariables.MyConfiguration.default_services_rendered_account,
								Reference = ThisInvoice.reference,
								TransactionDate = ThisInvoice.date,
								TransType = "Account"
							};
							Jrec.Add(Row2);

							int DocNumberX = 0;
							string DocAlphaX = "";
							// The returned flag and the document number and alpha outputs are not
							// read afterwards in this method.
							bool isB = Transactions.AddTransactions(LLConnection.GetConnection(), Jrec, true, out DocAlphaX, out DocNumberX);

							// Blocks the calling thread for 500 ms after each service line, so an
							// invoice with four service lines takes at least two seconds here.
							System.Threading.Thread.Sleep(500);
						}
					}
				}
			}
		}
		/// <summary>
		/// Marks one invoice header as posted by its number. ExecuteCommand turns {0} into a
		/// command parameter, so the number is passed as a value rather than spliced into the SQL
		/// text; a number matching no row updates nothing.
		/// </summary>
		public static void UpdateCustInvoicePosted(string _InvoiceNumber)
		{
			using (AccoutingLINQDataContext accDLinq = new AccoutingLINQDataContext())
			{
				accDLinq.ExecuteCommand("UPDATE InvoiceHeader SET Posted = 1  WHERE InvoiceNumber = {0}", _InvoiceNumber);
			}
		}

        /// <summary>
        /// Replaces nulls in invoice header fields with empty strings or zero, then deletes lines
        /// without a part number and headers without a customer number. Any exception is caught and
        /// dropped, so a failing statement silently skips every statement after it.
        /// </summary>
        public static void CleanupInvoices()
        {
            try
            {
                using (LINQYearEndDataContext LQC = new LINQYearEndDataContext())
                {
                    LQC.ExecuteCommand("UPDATE InvoiceHeader SET Address1 = ''  WHERE Address1 IS NULL");
                    LQC.ExecuteCommand("UPDATE InvoiceHeader SET Address2 = ''  WHERE Address2 IS NULL");
                    LQC.ExecuteCommand("UPDATE InvoiceHeader SET Address3 = ''  WHERE Address3 IS NULL");
                    LQC.ExecuteCommand("UPDATE InvoiceHeader SET Address4 = ''  WHERE Address4 IS NULL");
                    LQC.ExecuteCommand("UPDATE InvoiceHeader SET AddressCode = ''  WHERE AddressCode IS NULL");
                    LQC.ExecuteCommand("UPDATE InvoiceHeader SET IsWholesale = 0  WHERE IsWholesale IS NULL");
                    LQC.ExecuteCommand("UPDATE InvoiceHeader SET Notes = ''  WHERE Notes IS NULL");
                    LQC.ExecuteCommand("UPDATE InvoiceHeader SET Posted = 0  WHERE Posted IS NULL");

                    // Lines with no part number are removed outright rather than filled in, while
                    // null line descriptions become 'None' instead of an empty string.
                    LQC.ExecuteCommand("DELETE FROM InvoiceLine WHERE PartNumber IS NULL");
                    LQC.ExecuteCommand("UPDATE InvoiceLine SET Description = 'None'  WHERE Description IS NULL");
                    LQC.ExecuteCommand("DELETE FROM InvoiceHeader WHERE CustomerNumber IS NULL");
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Looks up the TaxType of the inventory row whose PartNumber equals ItemCode exactly.
        /// Result starts as "VAT" but is overwritten by the query, which yields null when no row
        /// matches.
        /// </summary>
        public static string GetInvItemVatType(string ItemCode)
		{
			string Result = "VAT";
			using (LINQYearEndDataContext LQC = new LINQYearEndDataContext())
			{
				Result = (from Inv in LQC.Inventories
						  where Inv.PartNumber == ItemCode
						  select Inv.TaxType).FirstOrDefault();
			}
			return Result;
		}

		/// <summary>
		/// Posts each unposted client credit note to the accounting side. Non-stock lines get a
		/// services journal. Stocked lines get a cost-of-sale and stock journal and their quantity
		/// added back to stock. The note is marked posted once its document is added.
		/// </summary>
		public static void GetClientCreditNotesToPost()
        {
            // These settings are read once before the loop, so every note in a run uses the same
            // auto-post flag, start date, tax list and price-inclusive flag.
            bool AutoPostingOn = AccGeneral.GetAutoProcess();
            // Notes dated before this start period are never picked up by the query below, even
            // when they are still unposted.
            DateTime Fromdate = AccGeneral.GetAccStartPeriod();

            List<TaxTypes.TaxType> TaxTypeList = new List<TaxTypes.TaxType>();
            TaxTypeList = TaxTypes.ListTaxTypes(LLConnection.GetConnection());

            // Decides below whether retail unit prices are divided down to tax-exclusive amounts
            // before they are sent.
            bool IsRetailPriceInclusive = FinancialDLLinq.GetRetailPriceInclusive();

            try
            {
                using (AccoutingLINQDataContext AccountingLINQ = new AccoutingLINQDataContext())
                {
                    // Must run before the header query: it turns null Posted into 0 so those notes
                    // match Posted == false, and null address and note fields into empty strings
                    // so the == "" tests and ToUpper calls in the header mapping do not meet null.
                    CleanupClientCreditNotes();
                    List<CreditNoteHeader> CreditNoteHeaderList = new List<CreditNoteHeader>();
                    // Notes are handled in credit-note-number order; a failure on one note is
                    // caught inside the loop so the remaining notes still run.
                    CreditNoteHeaderList = AccountingLINQ.CreditNoteHeaders.Where(I => I.Posted == false && I.CreditNoteDate >= Fromdate).OrderBy(I => I.CreditNoteNumber).ToList();
                    foreach (CreditNoteHeader item in CreditNoteHeaderList)
                    {
                        try
                        {
                            // Empty address, address-code and note fields are sent as "NA"; other
                            // values are upper-cased and passed through RemoveSpecialChars. The
                            // header carries no discount.
                            global::NorlaNo.Classes.MelvinixPostings.CreditNoteHeaderClass TransHeader = new CreditNoteHeaderClass
                            {
                                clientcode = item.CustomerNumber,
                                reference = item.CreditNoteNumber.Trim(),
                                date = (DateTime)item.CreditNoteDate,
                                discount = 0,
                                physicaladdress1 = item.Address1 == "" ? "NA" : RemoveSpecialChars(item.Address1.ToUpper()),
                                physicaladdress2 = item.Address2 == "" ? "NA" : RemoveSpecialChars(item.Address2.ToUpper()),
                                physicaladdress3 = item.Address3 == "" ? "NA" : RemoveSpecialChars(item.Address3.ToUpper()),
                                physicaladdress4 = item.Address4 == "" ? "NA" : RemoveSpecialChars(item.Address4.ToUpper()),
                                physicaladdress5 = item.AddressCode == "" ? "NA" : RemoveSpecialChars(item.AddressCode.ToUpper()),
                                note = item.Notes == "" ? "NA" : RemoveSpecialChars(item.Notes.ToUpper()),
                            };
                            List<CreditNoteLine> CreditLineList = new List<CreditNoteLine>();
                            // Only lines with a positive quantity are sent. The cleanup step has
                            // already deleted zero-quantity lines, and lines with negative
                            // quantity are left out by this filter.
                            CreditLineList = AccountingLINQ.CreditNoteLines.Where(I => I.CreditNoteNumber == item.CreditNoteNumber.Trim() && I.Quantity > 0).OrderBy(I => I.CNLineID).ToList();

                            string ReferenceNo = item.InvoiceNumber;

                            double[] amounts = new double[CreditLineList.Count];
                            int k = 0;

                            List<global::NorlaNo.Classes.MelvinixPostings.CreditNoteLineClass> DocItemList = new List<CreditNoteLineClass>();
                            foreach (CreditNoteLine LineItem in CreditLineList)
                            {

                                double TaxPercentage = (double)LineItem.TAX;
                                // The tax type is found by exact equality of the line's TAX
                                // percentage with a listed tax type's Percentage; with no match,
                                // taxtype is null.
                                var TaxTypex = (from x in TaxTypeList
                                                where x.Percentage == TaxPercentage
                                                select x.TType).FirstOrDefault();

                                global::NorlaNo.Classes.MelvinixPostings.CreditNoteLineClass LineX = new CreditNoteLineClass
                                {
                                    itemcode = RemoveAmpersand(LineItem.PartNumber.Trim().ToUpper()),
                                    description = RemoveSpecialChars(LineItem.Description.Trim().ToUpper()),
                                    quantity = (float)(double)LineItem.Quantity,
                                    price = !item.IsWholeSale && IsRetailPriceInclusive != false ? (float)((double)LineItem.Unit_Price / (((System.Convert.ToDouble(TaxPercentage) / 100) + 1))) : (float)(double)LineItem.Unit_Price,
                                    discount = 0,
                                    taxtype = TaxTypex,
                                    note = "",
                                    isService = MelvinixDataLib.InventoryDLLINQ.IsNonStockInvItem(LineItem.PartNumber.Trim().ToUpper()),
                                    lrc = (float)MelvinixDataLib.InventoryDLLINQ.GetItemAvgCost(LineItem.PartNumber.Trim().ToUpper())
                                };
                                DocItemList.Add(LineX);
                                amounts[k] = (float)(double)LineItem.Unit_Price;
                                k = k + 1;

                            }
                            int DocNumber = 0;
                            // The header and all collected lines are added as one credit-note
                            // document; DocNumber receives its number but is not read afterwards.
                            bool isB = MelvinixDataLib.DocumentProcessing.AddCreditNoteClient(LLConnection.GetConnection(), TransHeader, DocItemList, out DocNumber);

                            if (isB == true)
                            {
                                // Reached only when AddCreditNoteClient returned true. A note
                                // it rejects stays unposted and is picked up again on the next
                                // run. Once its document is added the note is marked posted, so
                                // a later error does not add it again on the next run.
                                UpdateCreditNotePosted(item.CreditNoteNumber.Trim());

                                // A separate context is opened here to read the first AccConfig
                                // row, whose ServiceCostAccount serves the service lines.
                                using (AccoutingLINQDataContext AccountingLinqServices = new AccoutingLINQDataContext())
                                {
                                    AccConfig Ac = new AccConfig();
                                    Ac = AccountingLinqServices.AccConfigs.FirstOrDefault();
                                    // DocItemList holds the cleaned item codes (trimmed,
                                    // upper-cased, ampersands removed), so the lookups below use
                                    // those codes rather than the raw PartNumber.
                                    foreach (CreditNoteLineClass Lineitem in DocItemList)
                                    {
                                        if (Lineitem.isService == true)
                                        {
                                            using (LINQYearEndDataContext linqyc = new LINQYearEndDataContext())
                                            {
                                                // Same fallback as for invoices: an empty
                                                // ServiceCostAccount means the default cost-of-sale
                                                // account is used.
                                                string COSAcc = Ac.ServiceCostAccount == "" ? PublicVariables.MyConfiguration.default_costofsale_account : Ac.ServiceCostAccount;

                                                List<Transactions.JournalRecord> Jrec = new List<Transactions.JournalRecord>();
                                                // Reverses the invoice's service journal: the cost
                                                // account is credited and services rendered debited
                                                // with lrc times quantity, for example 50 each for
                                                // lrc 12.5 and quantity 4.
                                                Transactions.JournalRecord Row1 = new Transactions.JournalRecord
                                                {
                                                    Credit = Lineitem.lrc * Lineitem.quantity,
                                                    Debit = 0,
                                                    Description = Lineitem.description,
                                                    Number = COSAcc,
                                                    Reference = TransHeader.reference,
                                                    TransactionDate = TransHeader.date,
                                                    TransType = "Account"
                                                };
                                                Jrec.Add(Row1);

                                                Transactions.JournalRecord Row2 = new Transactions.JournalRecord
                                                {
                                                    Credit = 0,
                                                    Debit = Lineitem.lrc * Lineitem.quantity,
                                                    Description = Lineitem.description,
                                                    Number = PublicVariables.MyConfiguration.default_services_rendered_account,
                                                    Reference = TransHeader.reference,
                                                    TransactionDate = TransHeader.date,
                                                    TransType = "Account"
                                                };
                                                Jrec.Add(Row2);

                                                int DocNumberX = 0;
                                                string DocAlphaX = "";
                                                bool isJ = Transactions.AddTransactions(LLConnection.GetConnection(), Jrec, true, out DocAlphaX, out DocNumberX);
                                                // A failed journal only shows a message; the loop
                                                // goes on to the next line and the note stays marked
                                                // posted.
                                                if (!isJ)
                                                {
                                                    XtraMessageBox.Show("Journal not posted for credit note " + TransHeader.reference + ", item " + Lineitem.itemcode, "Acc Postings", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                }

                                            }
                                        }
                                        else
                                        {
                                            using (LINQYearEndDataContext linqyc = new LINQYearEndDataContext())
                                            {
                                                // With no inventory row for the part, InvGroup is null
                                                // and no code row matches, so the default cost-of-sale
                                                // account is used below.
                                                string InvGroup = linqyc.Inventories.Where(x => x.PartNumber.Trim().ToUpper() == Lineitem.itemcode.Trim().ToUpper()).Select(x => x.InventoryGroup).FirstOrDefault();
                                                // A group whose CodeNo3 is "0", or that has no code
                                                // row, posts to the default cost-of-sale account;
                                                // otherwise CodeNo3 is used as the account number.
                                                string COSAcc = linqyc.Codes.Where(C => C.CodeType == "InventoryGroup" && C.Code1.ToUpper() == InvGroup).Select(C => C.CodeNo3).FirstOrDefault();
                                                if (COSAcc == null || COSAcc == "0")
                                                {
                                                    COSAcc = PublicVariables.MyConfiguration.default_costofsale_account;
                                                }

                                                List<Transactions.JournalRecord> Jrec = new List<Transactions.JournalRecord>();
                                                // Stocked lines credit the group's cost-of-sale
                                                // account and debit the default stock account, both
                                                // with average cost times quantity, so the pair
                                                // balances.
                                                Transactions.JournalRecord Row1 = new Transactions.JournalRecord
                                                {
                                                    Credit = Lineitem.lrc * Lineitem.quantity,
                                                    Debit = 0,
                                                    Description = Lineitem.description,
                                                    Number = COSAcc,
                                                    Reference = TransHeader.reference,
                                                    TransactionDate = TransHeader.date,
                                                    TransType = "Account"
                                                };
                                                Jrec.Add(Row1);

                                                Transactions.JournalRecord Row2 = new Transactions.JournalRecord
                                                {
                                                    Credit = 0,
                                                    Debit = Lineitem.lrc * Lineitem.quantity,
                                                    Description = Lineitem.description,
                                                    Number = PublicVariables.MyConfiguration.default_stock_account,
                                                    Reference = TransHeader.reference,
                                                    TransactionDate = TransHeader.date,
                                                    TransType = "Account"
                                                };
                                                Jrec.Add(Row2);

                                                int DocNumberX = 0;
                                                string DocAlphaX = "";
                                                bool isJ = Transactions.AddTransactions(LLConnection.GetConnection(), Jrec, true, out DocAlphaX, out DocNumberX);
                                                if (!isJ)
                                                {
                                                    XtraMessageBox.Show("Journal not posted for credit note " + TransHeader.reference + ", item " + Lineitem.itemcode, "Acc Postings", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                }

                                                // The stock return is valued at LastReceivedCost
                                                // rather than the average cost used in the journal;
                                                // a missing inventory row or a null cost gives 0.
                                                double Cost = (double)(linqyc.Inventories.Where(x => x.PartNumber == Lineitem.itemcode).Select(x => x.LastReceivedCost).FirstOrDefault() ?? 0);

                                                // Stock is added with the current date and time, not
                                                // the credit-note date, and a failure only shows a
                                                // message before the next line.
                                                bool isO = InventoryClass.AddStock(LLConnection.GetConnection(), DateTime.Now, Lineitem.itemcode, Lineitem.quantity, (float)Cost);
                                                if (!isO)
                                                {
                                                    XtraMessageBox.Show("Stock not returned for credit note " + TransHeader.reference + ", item " + Lineitem.itemcode, "Acc Postings", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                }
                                            }
                                        }

                                    }

                                    // With auto-processing on, each credit note that
                                    // ListCreditNoteFilter returns for this customer, with the
                                    // current time as both range ends, is passed to
                                    // ProcessCreditNoteClient.
                                    if (AutoPostingOn)
                                    {
                                        List<DocumentProcessing.ClientCreditNoteList> CreditNoteList = new List<DocumentProcessing.ClientCreditNoteList>();
                                        CreditNoteList = MelvinixDataLib.DocumentProcessing.ListCreditNoteFilter(LLConnection.GetConnection(), DateTime.Now, DateTime.Now, false, false, item.CustomerNumber);
                                        foreach (DocumentProcessing.ClientCreditNoteList Xitem in CreditNoteList)
                                        {
                                            int DocNo = 0;
                                            bool PostSales = MelvinixDataLib.DocumentProcessing.ProcessCreditNoteClient(LLConnection.GetConnection(), Xitem.id, out DocNo);
                                            if (PostSales != true)
                                            {
                                            }
                                        }
                                    }

                                }

                            }
                            else
                            {
                            }

                        }
                        catch (Exception ex)
                        {
                            // Shows the full exception for this note and carries on with the next
                            // note in the list.
                            XtraMessageBox.Show(ex.ToString(), "Acc Postings", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                // Catches errors raised outside the per-note handling, such as from the header
                // query, and ends the run after showing the message.
                XtraMessageBox.Show(ex.ToString());
            }

        }
		/// <summary>
		/// Loads the header whose number equals the given string exactly, sets Posted to true and
		/// saves it with SubmitChanges.
		/// </summary>
		public static void UpdateCreditNotePosted(string _CreditNoteNumber)
		{
			using (AccoutingLINQDataContext accDLinq = new AccoutingLINQDataContext())
			{
				CreditNoteHeader ExchangeLine = accDLinq.CreditNoteHeaders.Where(x => x.CreditNoteNumber == _CreditNoteNumber).FirstOrDefault();
				ExchangeLine.Posted = true;
				accDLinq.SubmitChanges();
			}
		}

        /// <summary>
        /// Fills nulls in credit-note headers the same way CleanupInvoices does for invoices. Any
        /// exception is swallowed, so a failure leaves later statements unrun while the posting run
        /// carries on.
        /// </summary>
        public static void CleanupClientCreditNotes()
        {
            try
            {
                using (LINQYearEndDataContext LQC = new LINQYearEndDataContext())
                {
                    LQC.ExecuteCommand("UPDATE CreditNoteHeader SET Address1 = ''  WHERE Address1 IS NULL");
                    LQC.ExecuteCommand("UPDATE CreditNoteHeader SET Address2 = ''  WHERE Address2 IS NULL");
                    LQC.ExecuteCommand("UPDATE CreditNoteHeader SET Address3 = ''  WHERE Address3 IS NULL");
                    LQC.ExecuteCommand("UPDATE CreditNoteHeader SET Address4 = ''  WHERE Address4 IS NULL");
                    LQC.ExecuteCommand("UPDATE CreditNoteHeader SET AddressCode = ''  WHERE AddressCode IS NULL");
                    LQC.ExecuteCommand("UPDATE CreditNoteHeader SET IsWholesale = 0  WHERE IsWholesale IS NULL");
                    LQC.ExecuteCommand("UPDATE CreditNoteHeader SET Notes = ''  WHERE Notes IS NULL");
                    LQC.ExecuteCommand("UPDATE CreditNoteHeader SET Posted = 0  WHERE Posted IS NULL");

                    // Deletes zero-quantity lines from every credit note, posted or not, before
                    // the posting query reads any lines.
                    LQC.ExecuteCommand("DELETE from CreditNoteLine  WHERE Quantity = 0");

                }
            }
            catch (Exception)
            {
            }

        }


    }
}
