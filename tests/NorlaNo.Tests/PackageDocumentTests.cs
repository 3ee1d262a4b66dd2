/*
 * Runs the program's accounting wrappers end to end. Most tests create a client or supplier and an
 * item, add a document, process it, and check its totals, ledger lines, stock counts and listings.
 * The static constructor loads the error list and the configuration once, and Config hands the
 * default accounts from it to the helpers. xUnit builds a new instance for each test, so code is
 * new every time; filters by client, supplier or reference therefore find only that test's rows,
 * and Single can be used on them. The amounts follow VAT at 15%, with stock received at 40 a unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorlaNo.Classes;
using Xunit;
using static NorlaNo.Classes.MelvinixPostings;

namespace NorlaNo.Tests
{
    // The accounting package's documents, ledger, cashbook and reconciliation, through the
    // program's own wrappers against the package stand-in. Each test makes its own client,
    // supplier and items under a new code, so the tests run on books holding earlier runs.
    public class PackageDocumentTests
    {
        /// <summary>
        /// Runs once, before the first test uses the class; Config reads the configuration loaded
        /// here.
        /// </summary>
        static PackageDocumentTests()
        {
            // As frmMainAccounting does at login.
            PublicVariables.MyErrorMessages = LLConnection.CreateErrorMessageList();
            PublicVariables.MyConfiguration = Configuration.GetConfiguration(LLConnection.GetConnection());
        }

        /// <summary>
        /// T plus nine upper-case hex digits, used as the client code, the supplier code, the
        /// document reference and the item-code prefix.
        /// </summary>
        private readonly string code = "T" + Guid.NewGuid().ToString("N").Substring(0, 9).ToUpper();
        /// <summary>
        /// Every document is dated today, so the today-to-today filters and ledger reads find it.
        /// </summary>
        private readonly DateTime today = DateTime.Today;
        private static Configuration.LLConfiguration Config => PublicVariables.MyConfiguration;

        private string NewClient()
        {
            int err;
            // Creates the client on the configured default control, sales, discount and interest
            // accounts.
            Assert.True(Clients.CreateClient(LLConnection.GetConnection(), code, "Client " + code, Config.default_clientcontrol_account,
                Config.default_sales_account, Config.default_clientdiscount_account, Config.default_clientinterest_account, "Retail", "", out err));
            return code;
        }

        private string NewSupplier()
        {
            int err;
            // Uses the same code a client would; no test makes both a client and a supplier.
            Assert.True(Suppliers.CreateSupplier(LLConnection.GetConnection(), code, "Supplier " + code, Config.default_suppliercontrol_account,
                Config.default_stock_account, Config.default_supplierdiscount_account, Config.default_supplierinterest_account, "Stock", "", out err));
            return code;
        }

        // A physical item with stock received at 40.
        private string NewItem(float stock)
        {
            int err;
            string item = code + "I";
            // The item code is the test code plus I, priced at 100 with VAT and posting to the
            // default stock, cost-of-sale and sales accounts.
            Assert.True(InventoryClass.AddInventoryItem(LLConnection.GetConnection(), item, "Item " + item, "", "", "physical", true, "VAT", "VAT", 100,
                "", "", Config.default_stock_account, Config.default_costofsale_account, Config.default_sales_account, out err));
            // With a stock of 0 nothing is received, so the item has neither stock nor a cost, as
            // the short-stock test notes.
            if (stock > 0)
                Assert.True(InventoryClass.AddStock(LLConnection.GetConnection(), today, item, stock, 40));
            return item;
        }

        private float StockCount(string item)
        {
            return InventoryClass.GetInventoryItem(LLConnection.GetConnection(), item).stockcount;
        }

        // Adds a client invoice for the quantity of the item at 100 (VAT 15%) and returns its id.
        private int AddInvoice(string client, string item, float quantity)
        {
            int err;
            var header = new InvoiceHeaderClass { clientcode = client, reference = code, date = today, duedate = today.AddDays(30), physicaladdress1 = "",
                                                  physicaladdress2 = "", physicaladdress3 = "", physicaladdress4 = "", physicaladdress5 = "", note = "" };
            var line = new InvoiceLineClass { itemcode = item, description = "Item " + item, quantity = quantity, price = 100, taxtype = "VAT", position = 1 };
            Assert.True(DocumentProcessing.AddInvoiceClient(LLConnection.GetConnection(), header, new List<InvoiceLineClass> { line }, out err));
            // Single holds because the client is new to this test and gets one invoice; the
            // listing is how the helper gets the new id.
            return DocumentProcessing.ListClientInvoicesFilter(LLConnection.GetConnection(), today, today, false, false, false, client).Single().id;
        }

        // The ledger line with the test's reference on the account.
        private GLAccounts.GLTransactions LedgerLine(string account)
        {
            // Single needs exactly one line on the account with today's date and this test's
            // reference, so a second posting under the reference would fail it.
            return GLAccounts.ListTransactions(LLConnection.GetConnection(), today, today, account).Single(t => t.Reference == code);
        }

        [Fact]
        public void ClientInvoiceIsAddedListedProcessedAndPosted()
        {
            // Five in stock at 40 each, and the invoice sells 2 at 100.
            string client = NewClient(), item = NewItem(5);
            int err, id = AddInvoice(client, item, 2);
            var invoice = DocumentProcessing.GetClientInvoice(LLConnection.GetConnection(), id);
            // 2 × 100 gives 200 exclusive and 30 tax at 15%, while the invoice's totalamount reads
            // 200.
            Assert.Equal(new[] { 200f, 30f, 200f }, new[] { invoice.Lines.Single().totalexclusive, invoice.totaltax, invoice.totalamount });

            Assert.True(DocumentProcessing.ProcessInvoiceClient(LLConnection.GetConnection(), id, out err));
            // Processing posts 230, the 200 plus 30 VAT, to the client control account.
            var control = LedgerLine(Config.default_clientcontrol_account);
            Assert.Equal(230f, control.DebitAmount);
            // All lines of the posting are fetched by the control line's trace number.
            var posting = GLAccounts.ListTransactionsExtra(LLConnection.GetConnection(), control.TraceNumber);
            // The 230 on the control plus 80 cost of sale (2 at 40) make up the 310 debits; the
            // credits match, 200 of them to sales and 110 elsewhere.
            Assert.Equal(310f, posting.Sum(t => t.DebitAmount));
            Assert.Equal(310f, posting.Sum(t => t.CreditAmount));
            Assert.Equal(200f, posting.Single(t => t.AccountNumber == Config.default_sales_account).CreditAmount);
            Assert.Equal(80f, posting.Single(t => t.AccountNumber == Config.default_costofsale_account).DebitAmount);
            // 5 − 2 leaves 3, so processing takes the sold units out of stock.
            Assert.Equal(3f, StockCount(item));
            Assert.True(DocumentProcessing.GetClientInvoice(LLConnection.GetConnection(), id).processed);
        }

        [Fact]
        public void ShortStockIsRefusedUntilTheProgramAddsTheStock()
        {
            // One unit in stock but three invoiced, so processing is refused with the stock error.
            string client = NewClient(), item = NewItem(1);
            int err, id = AddInvoice(client, item, 3);
            Assert.False(DocumentProcessing.ProcessInvoiceClient(LLConnection.GetConnection(), id, out err));
            Assert.Equal(LLConnection.ERROR_INSUFFICIENT_STOCK, err);

            // The item is in the sibling's inventory but was never received, so it has no cost.
            using (var db = new MelvinixDataLib.MelvinixDataContext())
            {
                db.Inventories.InsertOnSubmit(new MelvinixDataLib.Inventory { PartNumber = item, Description = "Item " + item });
                db.SubmitChanges();
            }
            // Tops up the stock for the invoice. Ending at 0 after selling 3 from 1 shows it added
            // the 2 missing units.
            Assert.True(InventoryClass.ProcessInvoiceInsufficiantStock(id));
            Assert.True(DocumentProcessing.ProcessInvoiceClient(LLConnection.GetConnection(), id, out err));
            Assert.Equal(0f, StockCount(item));
        }

        [Fact]
        public void AddInvoiceRefusesAnUnknownClientAndAnInvoiceWithoutItems()
        {
            int err;
            // X followed by the code never matches a client, since the codes made here start with
            // T.
            var header = new InvoiceHeaderClass { clientcode = "X" + code, reference = code, date = today, duedate = today, physicaladdress1 = "",
                                                  physicaladdress2 = "", physicaladdress3 = "", physicaladdress4 = "", physicaladdress5 = "", note = "" };
            var line = new InvoiceLineClass { itemcode = NewItem(0), description = "Item", quantity = 1, price = 100, taxtype = "VAT" };
            Assert.False(DocumentProcessing.AddInvoiceClient(LLConnection.GetConnection(), header, new List<InvoiceLineClass> { line }, out err));
            Assert.Equal(LLConnection.ERROR_UNKNOWN_CLIENT, err);

            // With a known client, the empty line list is the only fault left.
            header.clientcode = NewClient();
            Assert.False(DocumentProcessing.AddInvoiceClient(LLConnection.GetConnection(), header, new List<InvoiceLineClass>(), out err));
            Assert.Equal(LLConnection.ERROR_INVOICE_HAS_NO_ITEMS, err);
        }

        [Fact]
        public void ClientCreditNoteIsAddedListedAndProcessedLeavingTheStockToItsCaller()
        {
            // Two units in stock, and the note credits 1 at 100.
            string client = NewClient(), item = NewItem(2);
            int err;
            var header = new CreditNoteHeaderClass { clientcode = client, reference = code, date = today, physicaladdress1 = "", physicaladdress2 = "",
                                                     physicaladdress3 = "", physicaladdress4 = "", physicaladdress5 = "", note = "" };
            var line = new CreditNoteLineClass { itemcode = item, description = "Item " + item, quantity = 1, price = 100, taxtype = "VAT", note = "" };
            Assert.True(DocumentProcessing.AddCreditNoteClient(LLConnection.GetConnection(), header, new List<CreditNoteLineClass> { line }, out err));
            var note = DocumentProcessing.ListCreditNoteFilter(LLConnection.GetConnection(), today, today, false, false, client).Single();
            // The listed total of 100 excludes VAT.
            Assert.Equal(100f, note.totalamount);

            Assert.True(DocumentProcessing.ProcessCreditNoteClient(LLConnection.GetConnection(), note.id, out err));
            // 115 is 100 plus 15% VAT, credited to the client control account.
            Assert.Equal(115f, LedgerLine(Config.default_clientcontrol_account).CreditAmount);
            // Stock stays at 2, because processing the note does not put the item back in stock.
            Assert.Equal(2f, StockCount(item));
            // With these filter flags, the processed note is no longer listed.
            Assert.Empty(DocumentProcessing.ListCreditNoteFilter(LLConnection.GetConnection(), today, today, false, false, client));
        }

        [Fact]
        public void SupplierInvoiceIsAddedListedProcessedAndStocksItsItems()
        {
            string supplier = NewSupplier(), item = NewItem(0);
            int err;
            var header = new GRVHeaderClass { suppliercode = supplier, reference = code, date = today, duedate = today, physicaladdress1 = "",
                                              physicaladdress2 = "", physicaladdress3 = "", physicaladdress4 = "", physicaladdress5 = "", note = "" };
            // Four of the item at 50, plus a freight service line at 20 with no item code.
            var lines = new List<GRVLineClass>
            {
                new GRVLineClass { itemcode = item, description = "Item " + item, quantity = 4, price = 50, taxtype = "VAT", position = 1 },
                new GRVLineClass { itemcode = "", description = "Freight", quantity = 1, price = 20, taxtype = "VAT", position = 2, isService = true }
            };
            Assert.True(DocumentProcessing.AddInvoiceSupplier(LLConnection.GetConnection(), header, lines, out err));
            var invoice = DocumentProcessing.ListSupplierInvoicesFilter(LLConnection.GetConnection(), today, today, false, false, false, supplier).Single();
            // 4 × 50 + 20 = 220 before VAT.
            Assert.Equal(220f, invoice.totalamount);

            Assert.True(DocumentProcessing.ProcessInvoiceSupplier(LLConnection.GetConnection(), invoice.id, out err));
            // 220 × 1.15 = 253, credited to the supplier control account.
            Assert.Equal(253f, LedgerLine(Config.default_suppliercontrol_account).CreditAmount);
            // The freight service line is debited to services rendered at its exclusive 20.
            Assert.Equal(20f, LedgerLine(Config.default_services_rendered_account).DebitAmount);
            // The item started with no stock, so the 4 received is its whole count.
            Assert.Equal(4f, StockCount(item));
        }

        [Fact]
        public void BalancedJournalIsPostedToItsAccounts()
        {
            string client = NewClient();
            string error;
            int errorCode;
            var journal = new List<Transactions.JournalRecord>
            {
                new Transactions.JournalRecord { TransactionDate = today, TransType = "Account", Number = "3150/000", Reference = code, Description = "Bad debt", Debit = 12.5 },
                new Transactions.JournalRecord { TransactionDate = today, TransType = "Customer", Number = client, Reference = code, Description = "Bad debt <2 years>", Credit = 12.5 }
            };
            // The customer line posts through the client control account, which is why its credit
            // is read there.
            Assert.True(Transactions.AddTransactions(LLConnection.GetConnection(), journal, true, out error, out errorCode));
            Assert.Equal(12.5f, LedgerLine("3150/000").DebitAmount);
            Assert.Equal(12.5f, LedgerLine(Config.default_clientcontrol_account).CreditAmount);
        }

        [Fact]
        public void JournalIsRefusedWhenUnbalancedOrOnAnUnknownAccount()
        {
            string error;
            int errorCode;
            var journal = new List<Transactions.JournalRecord>
            {
                new Transactions.JournalRecord { TransactionDate = today, TransType = "Account", Number = "3150/000", Reference = code, Description = "Bad debt", Debit = 10 },
                new Transactions.JournalRecord { TransactionDate = today, TransType = "Account", Number = "3550/000", Reference = code, Description = "Bad debt", Credit = 9.99 }
            };
            // 10 against 9.99 is out by 0.01, which is enough for a refusal.
            Assert.False(Transactions.AddTransactions(LLConnection.GetConnection(), journal, true, out error, out errorCode));
            Assert.Equal(LLConnection.ERROR_UNBALANCED_TRANSACTION, errorCode);

            // Now balanced, but on an account code that can't exist, so the account check fails
            // instead.
            journal[1].Credit = 10;
            journal[1].Number = "X" + code;
            Assert.False(Transactions.AddTransactions(LLConnection.GetConnection(), journal, true, out error, out errorCode));
            Assert.Equal(LLConnection.ERROR_UNKNOWN_ACCOUNT, errorCode);
            // Neither refused journal left a line on 3150/000 under this reference.
            Assert.DoesNotContain(GLAccounts.ListTransactions(LLConnection.GetConnection(), today, today, "3150/000"), t => t.Reference == code);
        }

        [Fact]
        public void ClientReceiptIsListedAndAllocatedToAnInvoice()
        {
            // One unit sold at 100 leaves 115 due with VAT.
            string client = NewClient(), item = NewItem(1);
            int err, id = AddInvoice(client, item, 1);
            Assert.True(DocumentProcessing.ProcessInvoiceClient(LLConnection.GetConnection(), id, out err));
            // The receipt goes into the default bank account, passed by name.
            string bank = BankAccounts.ListBankAccounts(LLConnection.GetConnection()).First(b => b.Default).Name;

            Assert.True(Transactions.ProccessReceipt(LLConnection.GetConnection(), bank, client, today, code, "VAT", "Receipt", 115, "Cash", Transactions.PaymentOptions.Customer));
            Assert.Contains(Transactions.ListReceiptsFilter(LLConnection.GetConnection(), today, today, true, Transactions.PaymentOptions.Customer),
                            r => r.code == client && r.amount == 115);
            // The receipt counts as unallocated until it is set against an invoice.
            Assert.Equal(115f, Transactions.GetUnallocatedReceiptTotal(LLConnection.GetConnection(), client));

            // Allocating the full 115 leaves nothing unallocated and marks the invoice paid.
            Assert.True(DocumentProcessing.AllocateInvoiceReceipts(LLConnection.GetConnection(), id, 115, out err));
            Assert.Equal(0f, Transactions.GetUnallocatedReceiptTotal(LLConnection.GetConnection(), client));
            Assert.True(DocumentProcessing.ListClientInvoicesFilter(LLConnection.GetConnection(), today, today, false, true, true, client).Single().paid);
        }

        [Fact]
        public void SupplierPaymentIsListedAndAllocatedToAnInvoice()
        {
            string supplier = NewSupplier(), item = NewItem(0);
            int err;
            var header = new GRVHeaderClass { suppliercode = supplier, reference = code, date = today, duedate = today, physicaladdress1 = "",
                                              physicaladdress2 = "", physicaladdress3 = "", physicaladdress4 = "", physicaladdress5 = "", note = "" };
            // Two at 50 makes 100 before VAT and 115 with it.
            var line = new GRVLineClass { itemcode = item, description = "Item " + item, quantity = 2, price = 50, taxtype = "VAT", position = 1 };
            Assert.True(DocumentProcessing.AddInvoiceSupplier(LLConnection.GetConnection(), header, new List<GRVLineClass> { line }, out err));
            int id = DocumentProcessing.ListSupplierInvoicesFilter(LLConnection.GetConnection(), today, today, false, false, false, supplier).Single().id;
            Assert.True(DocumentProcessing.ProcessInvoiceSupplier(LLConnection.GetConnection(), id, out err));
            string bank = BankAccounts.ListBankAccounts(LLConnection.GetConnection()).First(b => b.Default).Name;

            // Only 100 is paid to the supplier.
            Assert.True(Transactions.ProccessPayment(LLConnection.GetConnection(), bank, supplier, today, code, "VAT", "Payment", 100, "EFT", Transactions.PaymentOptions.Supplier));
            Assert.Contains(Transactions.ListPaymentsFilter(LLConnection.GetConnection(), today, today, true, Transactions.PaymentOptions.Supplier),
                            p => p.code == supplier && p.amount == 100);
            Assert.Equal(100f, Transactions.GetUnallocatedPaymentTotal(LLConnection.GetConnection(), supplier));

            // Allocating 115 asks for more than the 100 unallocated, so it is refused with that
            // error.
            Assert.False(DocumentProcessing.AllocateInvoicePayments(LLConnection.GetConnection(), id, 115, out err));
            Assert.Equal(LLConnection.ERROR_INSUFFICIENT_PAYMENTS_FOR_ALLOCATION, err);
            // Allocating 100 uses the whole payment, yet the invoice is still not marked paid.
            Assert.True(DocumentProcessing.AllocateInvoicePayments(LLConnection.GetConnection(), id, 100, out err));
            Assert.Equal(0f, Transactions.GetUnallocatedPaymentTotal(LLConnection.GetConnection(), supplier));
            Assert.False(DocumentProcessing.ListSupplierInvoicesFilter(LLConnection.GetConnection(), today, today, false, true, false, supplier).Single().paid);
        }

        [Fact]
        public void BankLineIsReconciledAndUnreconciled()
        {
            var bank = BankAccounts.ListBankAccounts(LLConnection.GetConnection()).First(b => b.Default);
            // 23 is paid from the bank to an expense account, VAT inclusive.
            Assert.True(Transactions.ProccessPayment(LLConnection.GetConnection(), bank.Name, "3900/000", today, code, "VAT", "Bank charges", 23, "EFT",
                                                     Transactions.PaymentOptions.Account));
            // 23 / 1.15 = 20 reaches the expense account, while the bank line keeps the full 23.
            Assert.Equal(20f, LedgerLine("3900/000").DebitAmount);
            // Regenerates the reconciliation on each call so that every assert sees the current
            // state; the out totals are not used.
            Func<Reconcile.Recon> line = () =>
            {
                double debit, credit, balance;
                return Reconcile.GenerateRecon(LLConnection.GetConnection(), today, today, bank.AccountNumber, out debit, out credit, out balance)
                                .Single(r => r.reference == code);
            };
            Assert.Equal(23f, line().creditamount);
            Assert.False(line().reconciled);

            // Reconciling against a statement name and then unreconciling turns the same line's
            // flag on and off again.
            Reconcile.ReconTransaction(LLConnection.GetConnection(), line().id, "Statement 1");
            Assert.True(line().reconciled);
            Reconcile.UnreconTransaction(LLConnection.GetConnection(), line().id);
            Assert.False(line().reconciled);
        }
    }
}
