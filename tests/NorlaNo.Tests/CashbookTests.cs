/*
 * Exercises the payment, receipt, listing and allocation forms by showing them, filling grid cells
 * and editors, and clicking buttons, while a timer closes each message box and records its text.
 * Clients, suppliers, items and processed invoices are made directly through the classes before a
 * form opens. One per-instance code serves as entity code, item prefix and posting reference, so
 * ledger queries and list filters pick out only the current test's rows. Results are read back
 * through the classes' own listing calls rather than from the screen alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using NorlaNo.Classes;
using Xunit;
using static NorlaNo.Classes.MelvinixPostings;

namespace NorlaNo.Tests
{
    // The cashbook screens (under Xvfb, through the forms' own Load and buttons) against the package
    // stand-in: capture of payments and receipts, their lists, and allocations. Each test makes its
    // own client or supplier under a new code, so the tests run on books holding earlier runs.
    public class CashbookTests
    {
        /// <summary>
        /// Runs once, before the first test of the class.
        /// </summary>
        static CashbookTests()
        {
            // As frmMainAccounting does at login.
            PublicVariables.MyErrorMessages = LLConnection.CreateErrorMessageList();
        }

        /// <summary>
        /// Ten characters, new for each test because xUnit creates an instance per test.
        /// </summary>
        private readonly string code = "C" + Guid.NewGuid().ToString("N").Substring(0, 9).ToUpper();
        /// <summary>
        /// Used both as the posting date and as both ends of the ledger and invoice queries.
        /// </summary>
        private readonly DateTime today = DateTime.Today;
        /// <summary>
        /// Supplies the default control, sales, stock, discount, interest and cost-of-sale accounts
        /// for new clients, suppliers and items.
        /// </summary>
        private readonly Configuration.LLConfiguration config = Configuration.GetConfiguration(LLConnection.GetConnection());
        /// <summary>
        /// Looked up on every read; First throws if no account is marked default.
        /// </summary>
        private string Bank => BankAccounts.ListBankAccounts(LLConnection.GetConnection()).First(b => b.Default).Name;

        private string NewClient()
        {
            int err;
            Assert.True(Clients.CreateClient(LLConnection.GetConnection(), code, "Client " + code, config.default_clientcontrol_account,
                config.default_sales_account, config.default_clientdiscount_account, config.default_clientinterest_account, "Retail", "", out err));
            // Refreshes the shared client list so it includes the new client before any form is
            // shown.
            PublicVariables.MyClientList = Clients.ListClients(LLConnection.GetConnection());
            return code;
        }

        private string NewSupplier()
        {
            int err;
            Assert.True(Suppliers.CreateSupplier(LLConnection.GetConnection(), code, "Supplier " + code, config.default_suppliercontrol_account,
                config.default_stock_account, config.default_supplierdiscount_account, config.default_supplierinterest_account, "Stock", "", out err));
            // Refreshes the shared supplier list in the same way.
            PublicVariables.MySupplierList = Suppliers.ListSuppliers(LLConnection.GetConnection());
            return code;
        }

        // A processed invoice of one item at 100 + VAT (115) to the client, or from the supplier; returns its id.
        private int ProcessedInvoice(string client, string supplier)
        {
            int err;
            string item = code + "I";
            // The item is priced at 100 with tax type VAT; the client and supplier paths below
            // both invoice one unit of it at that price.
            Assert.True(InventoryClass.AddInventoryItem(LLConnection.GetConnection(), item, "Item " + item, "", "", "physical", true, "VAT", "VAT", 100,
                "", "", config.default_stock_account, config.default_costofsale_account, config.default_sales_account, out err));
            if (client != null)
            {
                // Stock is added before the client invoice; the supplier path adds none.
                Assert.True(InventoryClass.AddStock(LLConnection.GetConnection(), today, item, 1, 40));
                var header = new InvoiceHeaderClass { clientcode = client, reference = code, date = today, duedate = today, physicaladdress1 = "",
                                                      physicaladdress2 = "", physicaladdress3 = "", physicaladdress4 = "", physicaladdress5 = "", note = "" };
                var line = new InvoiceLineClass { itemcode = item, description = "Item", quantity = 1, price = 100, taxtype = "VAT", position = 1 };
                Assert.True(DocumentProcessing.AddInvoiceClient(LLConnection.GetConnection(), header, new List<InvoiceLineClass> { line }, out err));
                // The client is new, so today's filtered list holds exactly this invoice.
                int id = DocumentProcessing.ListClientInvoicesFilter(LLConnection.GetConnection(), today, today, false, false, false, client).Single().id;
                Assert.True(DocumentProcessing.ProcessInvoiceClient(LLConnection.GetConnection(), id, out err));
                return id;
            }
            var grv = new GRVHeaderClass { suppliercode = supplier, reference = code, date = today, duedate = today, physicaladdress1 = "",
                                           physicaladdress2 = "", physicaladdress3 = "", physicaladdress4 = "", physicaladdress5 = "", note = "" };
            var grvLine = new GRVLineClass { itemcode = item, description = "Item", quantity = 1, price = 100, taxtype = "VAT", position = 1 };
            Assert.True(DocumentProcessing.AddInvoiceSupplier(LLConnection.GetConnection(), grv, new List<GRVLineClass> { grvLine }, out err));
            // The supplier is new, so Single finds the invoice just added.
            int gid = DocumentProcessing.ListSupplierInvoicesFilter(LLConnection.GetConnection(), today, today, false, false, false, supplier).Single().id;
            Assert.True(DocumentProcessing.ProcessInvoiceSupplier(LLConnection.GetConnection(), gid, out err));
            return gid;
        }

        // Runs the action while closing the message boxes it opens; returns their texts.
        static List<string> Answering(Action action)
        {
            var answered = new List<string>();
            // A Windows Forms timer ticks on the UI thread, and a modal message box runs its own
            // message loop, so the ticks keep firing while the action waits inside a box.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the open forms first, because closing a dialog changes
                // Application.OpenForms during the loop.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // Mono's message box keeps its text in msgbox_text.
                    answered.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog) ?? dialog.Name);
                    dialog.Close();
                }
            };
            timer.Start();
            // Disposing in finally stops the timer even when the action throws.
            try { action(); } finally { timer.Dispose(); }
            return answered;
        }

        static Control Find(Form form, string name) => form.Controls.Find(name, true).Single();

        /// <summary>
        /// Returns the texts of the boxes the click raised, in the order they were closed; unlike
        /// the bank import tests, it does not wait for a worker.
        /// </summary>
        static List<string> Click(Form form, string button) => Answering(() => ((Button)Find(form, button)).PerformClick());

        static GridView View(Form form, string grid) => (GridView)((GridControl)Find(form, grid)).MainView;

        static List<T> Rows<T>(Form form, string grid) => ((BindingSource)((GridControl)Find(form, grid)).DataSource).List.Cast<T>().ToList();

        // Fills the first line of a shown frmCashBook.
        static void Line(frmCashBook form, string type, string number, float amount, string reference)
        {
            var view = View(form, "grdPayments");
            view.SetRowCellValue(0, "TransType", type);
            view.SetRowCellValue(0, "Number", number);
            view.SetRowCellValue(0, "Reference", reference);
            view.SetRowCellValue(0, "AmountIncl", amount);
        }

        /// <summary>
        /// Today's lines on the account whose reference is this test's code.
        /// </summary>
        private List<GLAccounts.GLTransactions> LedgerLines(string account)
        {
            return GLAccounts.ListTransactions(LLConnection.GetConnection(), today, today, account).Where(t => t.Reference == code).ToList();
        }

        [Fact]
        public void PaymentIsPostedOnceToTheAccountAndTheBank()
        {
            using (var form = new frmCashBook { IsPayment = true })
            {
                form.Show();
                // 23 including VAT on account 3900/000; at the rate that makes 100 into 115, that
                // is 20 exclusive.
                Line(form, "Account", "3900/000", 23, code);
                // The bank is read from the line's BankAccount cell, which the form fills; the
                // ledger check below uses its account number.
                var bankAccount = BankAccounts.ListBankAccounts(LLConnection.GetConnection()).Single(b => b.Name == (string)View(form, "grdPayments").GetRowCellValue(0, "BankAccount"));

                Assert.Equal(new[] { "The transactions have been posted." }, Click(form, "btnPost"));
                Assert.Equal(true, View(form, "grdPayments").GetRowCellValue(0, "Posted"));
                // A posted line is not sent again.
                Click(form, "btnPost");

                // The account gets the exclusive 20 and the bank the full 23; Single shows the
                // second click posted nothing more.
                Assert.Equal(20f, LedgerLines("3900/000").Single().DebitAmount);
                Assert.Equal(23f, LedgerLines(bankAccount.AccountNumber).Single().CreditAmount);
            }
        }

        [Fact]
        public void ReceiptFromACustomerIsPostedAndListed()
        {
            string client = NewClient();
            using (var form = new frmCashBook { IsPayment = false })
            {
                form.Show();
                Line(form, "Customer", client, 115, code);
                Assert.Equal(new[] { "The transactions have been posted." }, Click(form, "btnPost"));
            }
            // The whole receipt of 115 is unallocated because there is no invoice to allocate it
            // to yet.
            Assert.Equal(115f, Transactions.GetUnallocatedReceiptTotal(LLConnection.GetConnection(), client));

            using (var list = new frmCashBookList { IsPayment = false })
            {
                list.Show();
                var receipt = Rows<Transactions.PaymentList>(list, "grdPayments").Single(r => r.code == client);
                // The list row shows the reference, the amount and the default bank.
                Assert.Equal(new object[] { code, 115f, Bank }, new object[] { receipt.reference, receipt.amount, receipt.bankaccount });
            }
        }

        [Fact]
        public void LineWithoutAmountOrCodeIsRefusedAndNothingIsPosted()
        {
            using (var form = new frmCashBook { IsPayment = true })
            {
                form.Show();
                Line(form, "Account", "3900/000", 0, code);
                // A zero amount gives exactly one message.
                Assert.Equal(new[] { "Please enter the amount of every line." }, Click(form, "btnPost"));

                Line(form, "Account", "", 10, code);
                // An empty code is refused next, and the line stays unposted.
                Assert.Equal(new[] { "Please select the account, customer or supplier code of every line." }, Click(form, "btnPost"));
                Assert.Equal(false, View(form, "grdPayments").GetRowCellValue(0, "Posted"));
            }
            // Neither refused click reached the ledger.
            Assert.Empty(LedgerLines("3900/000"));
        }

        [Fact]
        public void PaymentListHoldsThePaymentsBetweenItsTwoDates()
        {
            string supplier = NewSupplier();
            // The last day of the previous month, which is outside the list's default range, as
            // the first assert shows.
            DateTime earlier = General.GetFirstDayOfMonth(today).AddDays(-1);
            Assert.True(Transactions.ProccessPayment(LLConnection.GetConnection(), Bank, supplier, today, "NOW", "VAT", "Payment", 10, "EFT", Transactions.PaymentOptions.Supplier));
            Assert.True(Transactions.ProccessPayment(LLConnection.GetConnection(), Bank, supplier, earlier, "EARLIER", "VAT", "Payment", 20, "EFT", Transactions.PaymentOptions.Supplier));

            using (var list = new frmCashBookList { IsPayment = true })
            {
                list.Show();
                Assert.Equal(new[] { "NOW" }, Rows<Transactions.PaymentList>(list, "grdPayments").Where(p => p.code == supplier).Select(p => p.reference));

                ((DevExpress.XtraEditors.DateEdit)Find(list, "deFrom")).DateTime = earlier;
                Click(list, "btnDisplay");
                // After deFrom is moved back, both payments show; they are sorted because list
                // order is not checked.
                Assert.Equal(new[] { "EARLIER", "NOW" }, Rows<Transactions.PaymentList>(list, "grdPayments").Where(p => p.code == supplier).Select(p => p.reference).OrderBy(r => r));
            }
        }

        [Fact]
        public void ReceiptAllocatedToAnInvoiceLowersTheUnallocatedTotalAndPaysIt()
        {
            string client = NewClient();
            // The invoice totals 115, and the receipt below matches it exactly.
            int id = ProcessedInvoice(client, null);
            Assert.True(Transactions.ProccessReceipt(LLConnection.GetConnection(), Bank, client, today, code, "VAT", "Receipt", 115, "Cash", Transactions.PaymentOptions.Customer));

            using (var form = new frmAllocations { AT = frmAllocations.AllocationType.CustomerReceipts })
            {
                form.Show();
                ((DevExpress.XtraEditors.LookUpEdit)Find(form, "leEntity")).EditValue = client;
                // Formatted with N2 on both sides, so the current culture's separators do not
                // matter.
                Assert.Equal(115f.ToString("N2"), Find(form, "txtUnallocated").Text);
                // The new client has only this invoice open.
                Assert.Equal(id, Rows<DocumentProcessing.ClientInvoiceList>(form, "grdInvoices").Single().id);
                // The invoice of 115 is listed at its exclusive amount, under that name.
                Assert.Equal("Exclusive 100", View(form, "grdInvoices").Columns.Single(c => c.FieldName == "totalamount").Caption + " "
                                              + Rows<DocumentProcessing.ClientInvoiceList>(form, "grdInvoices").Single().totalamount);

                Find(form, "txtAmount").Text = "115";
                // An allocation that succeeds raises no message box.
                Assert.Empty(Click(form, "btnAllocate"));

                Assert.Equal(0f.ToString("N2"), Find(form, "txtUnallocated").Text);
                // The paid invoice leaves the list of open invoices.
                Assert.Empty(Rows<DocumentProcessing.ClientInvoiceList>(form, "grdInvoices"));
            }
            Assert.True(DocumentProcessing.GetClientInvoice(LLConnection.GetConnection(), id).paid);
        }

        [Fact]
        public void PaymentAllocationBeyondTheUnallocatedTotalIsRefusedWithThePackagesReason()
        {
            string supplier = NewSupplier();
            // The supplier owes 115 against a payment of only 100 below.
            ProcessedInvoice(null, supplier);
            Assert.True(Transactions.ProccessPayment(LLConnection.GetConnection(), Bank, supplier, today, code, "VAT", "Payment", 100, "EFT", Transactions.PaymentOptions.Supplier));

            using (var form = new frmAllocations { AT = frmAllocations.AllocationType.SupplierPayments })
            {
                form.Show();
                ((DevExpress.XtraEditors.LookUpEdit)Find(form, "leEntity")).EditValue = supplier;
                Find(form, "txtAmount").Text = "115";
                // Allocating 115 against 100 is refused, and the message ends with the package's
                // error code.
                Assert.Equal(new[] { "The amount could not be allocated. ERROR_INSUFFICIENT_PAYMENTS_FOR_ALLOCATION" }, Click(form, "btnAllocate"));
                // The refused allocation leaves the unallocated payment at 100.
                Assert.Equal(100f.ToString("N2"), Find(form, "txtUnallocated").Text);
            }
        }
    }
}
