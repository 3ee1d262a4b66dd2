/*
 * Runs the document list and document view forms end to end: each test seeds its own client,
 * supplier, item and documents through the program's processing classes, shows an frmInvoiceList
 * for one DType and acts through its date edits, check box and buttons. Every button press goes
 * through Answering, whose timer records and dismisses each modal dialog, so a test can assert the
 * exact messages a click produced, or that there were none. Listed keeps only rows whose reference
 * starts with the test's code, which keeps rows from earlier runs out of every comparison. Open
 * focuses the row, presses View and takes the newest frmInvoice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using NorlaNo.Classes;
using Xunit;
using static NorlaNo.Classes.MelvinixPostings;

namespace NorlaNo.Tests
{
    // The document lists (frmInvoiceList, as the accordion opens it with a DType) and the document
    // view (frmInvoice, opened from a listed row), under Xvfb through the forms' own Load and
    // buttons, against the package stand-in. Each test makes its own client, supplier and item
    // under a new code and finds its documents by that reference, so the books may hold earlier runs.
    public class DocumentListTests
    {
        /// <summary>
        /// A static constructor runs once, before the first test builds an instance, so the list is
        /// set before any form is created.
        /// </summary>
        static DocumentListTests()
        {
            // As frmMainAccounting does at login.
            PublicVariables.MyErrorMessages = LLConnection.CreateErrorMessageList();
        }

        /// <summary>
        /// "L" plus nine upper-case hex digits, ten characters in all, for example "L3F9A0C21B";
        /// xUnit builds a new instance for each test, so each test gets its own code for its
        /// client, supplier, item and references.
        /// </summary>
        private readonly string code = "L" + Guid.NewGuid().ToString("N").Substring(0, 9).ToUpper();
        private readonly DateTime today = DateTime.Today;
        /// <summary>
        /// Gives the default control, sales, stock, discount and interest accounts used when
        /// creating the masters.
        /// </summary>
        private readonly Configuration.LLConfiguration config = Configuration.GetConfiguration(LLConnection.GetConnection());

        private string NewClient()
        {
            int err;
            // The error code is not checked; a false result fails the test here instead.
            Assert.True(Clients.CreateClient(LLConnection.GetConnection(), code, "Client " + code, config.default_clientcontrol_account,
                config.default_sales_account, config.default_clientdiscount_account, config.default_clientinterest_account, "Retail", "", out err));
            // The client's code is the test's code itself; NewSupplier uses the same code for the
            // supplier.
            return code;
        }

        private string NewSupplier()
        {
            int err;
            Assert.True(Suppliers.CreateSupplier(LLConnection.GetConnection(), code, "Supplier " + code, config.default_suppliercontrol_account,
                config.default_stock_account, config.default_supplierdiscount_account, config.default_supplierinterest_account, "Stock", "", out err));
            return code;
        }

        // A physical item priced 100 (VAT 15%) with the stock given.
        private string NewItem(float stock)
        {
            int err;
            // The item code is the test's code with "I" appended.
            string item = code + "I";
            Assert.True(InventoryClass.AddInventoryItem(LLConnection.GetConnection(), item, "Item " + item, "", "", "physical", true, "VAT", "VAT", 100,
                "", "", config.default_stock_account, config.default_costofsale_account, config.default_sales_account, out err));
            // With stock 0 no stock is added, so the item starts with none.
            if (stock > 0)
                Assert.True(InventoryClass.AddStock(LLConnection.GetConnection(), today, item, stock, 40));
            return item;
        }

        // Adds a client invoice (through the program's AddInvoice wrapper) of the lines, each a quantity at 100.
        private void AddInvoice(string client, string reference, DateTime date, string item, params float[] quantities)
        {
            int err;
            var header = new InvoiceHeaderClass { clientcode = client, reference = reference, date = date, duedate = date, physicaladdress1 = "",
                                                  physicaladdress2 = "", physicaladdress3 = "", physicaladdress4 = "", physicaladdress5 = "", note = "" };
            // Lines are numbered from 1 in the order the quantities are given; quantities 2 and 1
            // give lines of 200 and 100 before tax.
            var lines = quantities.Select((q, i) => new InvoiceLineClass { itemcode = item, description = "Item " + item, quantity = q, price = 100, taxtype = "VAT", position = i + 1 });
            Assert.True(DocumentProcessing.AddInvoiceClient(LLConnection.GetConnection(), header, lines.ToList(), out err));
        }

        // Runs the action while answering the message boxes it opens (Yes where offered, else closed); returns their texts.
        static List<string> Answering(Action action)
        {
            var answered = new List<string>();
            // This timer ticks on the UI thread, so it keeps firing while a modal dialog runs its
            // own message loop inside the action.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The list is copied first because closing a dialog changes Application.OpenForms
                // during the loop.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // Mono's message box keeps its text in msgbox_text.
                    answered.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog) ?? dialog.Name);
                    // The ampersand is stripped so a "&Yes" mnemonic label still matches.
                    var yes = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                    if (yes != null) yes.PerformClick();
                    else dialog.Close();
                }
            };
            timer.Start();
            // The timer is disposed even when the action throws, so no later dialog is answered by
            // a stale timer.
            try { action(); } finally { timer.Dispose(); }
            return answered;
        }

        /// <summary>
        /// Searches all nested controls; Single fails if the name matches none or more than one.
        /// </summary>
        static Control Find(Form form, string name) => form.Controls.Find(name, true).Single();

        /// <summary>
        /// Presses the button as a user would and returns the texts of the message boxes it raised,
        /// in the order they appeared.
        /// </summary>
        static List<string> Click(Form form, string button) => Answering(() => ((Button)Find(form, button)).PerformClick());

        static GridView View(Form form, string grid) => (GridView)((GridControl)Find(form, grid)).MainView;

        /// <summary>
        /// Counts the items in the grid's BindingSource; the grid's DataSource must be a
        /// BindingSource or the cast throws.
        /// </summary>
        static int RowCount(Form form, string grid) => ((BindingSource)((GridControl)Find(form, grid)).DataSource).Count;

        // A shown list of the kind, between the two dates when given.
        static frmInvoiceList ListOf(General.DocType type, DateTime? from = null, DateTime? to = null)
        {
            var list = new frmInvoiceList();
            // DType is set before Show because Show raises the form's Load.
            list.DType = type;
            // Empty means Load raised no message box.
            Assert.Empty(Answering(list.Show));
            // The range is applied only through btnDisplay; to must be given whenever from is,
            // since its Value is read unchecked.
            if (from != null)
            {
                ((DateEdit)Find(list, "deFrom")).DateTime = from.Value;
                ((DateEdit)Find(list, "deTo")).DateTime = to.Value;
                Assert.Empty(Click(list, "btnDisplay"));
            }
            return list;
        }

        // The references of the listed rows that this test made, in list order.
        private List<string> Listed(frmInvoiceList list)
        {
            var view = View(list, "grdDocuments");
            // Row indexes 0 to count - 1 are used as row handles; for example, a grid holding
            // "X1", code + "A" and code + "B" yields just the last two.
            return Enumerable.Range(0, RowCount(list, "grdDocuments")).Select(i => (string)view.GetRowCellValue(i, "reference"))
                             .Where(r => r.StartsWith(code)).ToList();
        }

        private void Select(frmInvoiceList list, string reference)
        {
            var view = View(list, "grdDocuments");
            // Exactly one row must carry the reference; focusing it is what makes it the row that
            // View, Process and Remove act on.
            view.FocusedRowHandle = Enumerable.Range(0, RowCount(list, "grdDocuments")).Single(i => (string)view.GetRowCellValue(i, "reference") == reference);
        }

        // Opens the selected row with View; returns the shown frmInvoice.
        private frmInvoice Open(frmInvoiceList list, string reference)
        {
            Select(list, reference);
            Assert.Empty(Click(list, "btnView"));
            // The newest open frmInvoice is taken to be the one View just opened.
            return Application.OpenForms.OfType<frmInvoice>().Last();
        }

        [Fact]
        public void InvoicesBetweenTheTwoDatesAreListedProcessedOrNot()
        {
            // Five in stock covers all three one-unit invoices.
            string client = NewClient(), item = NewItem(5);
            AddInvoice(client, code + "A", today.AddDays(-10), item, 1);
            AddInvoice(client, code + "B", today.AddDays(-40), item, 1);
            AddInvoice(client, code + "C", today.AddDays(-6), item, 1);
            // The id of C is looked up by its reference so it can be processed directly.
            int err, c = DocumentProcessing.ListClientInvoicesFilter(LLConnection.GetConnection(), today, today, false, false, false, client).Single(i => i.reference == code + "C").id;
            Assert.True(DocumentProcessing.ProcessInvoiceClient(LLConnection.GetConnection(), c, out err));

            // From 20 to 5 days ago: A (10 days ago) and C (6) fall inside, B (40 days ago) falls
            // outside.
            using (var list = ListOf(General.DocType.Invoice, today.AddDays(-20), today.AddDays(-5)))
            {
                // Unprocessed only, so C is absent although it is in range.
                Assert.Equal(new[] { code + "A" }, Listed(list));
                ((CheckEdit)Find(list, "chkProcessed")).Checked = true;
                // With processed checked, only C appears and A drops out.
                Click(list, "btnDisplay");
                Assert.Equal(new[] { code + "C" }, Listed(list));
            }
        }

        [Fact]
        public void ProcessFromTheListPostsTheInvoiceOrGivesThePackagesReason()
        {
            // One unit in stock against an invoice for two makes the first Process fail.
            string client = NewClient(), item = NewItem(1);
            AddInvoice(client, code, today, item, 2);
            using (var list = ListOf(General.DocType.Invoice))
            {
                Select(list, code);
                // The package's reason is appended to the form's message.
                Assert.Equal(new[] { "The document could not be processed. ERROR_INSUFFICIENT_STOCK" }, Click(list, "btnProcess"));
                // A failed process leaves the invoice in the unprocessed list.
                Assert.Equal(new[] { code }, Listed(list));

                // The second unit brings stock to the two the invoice needs.
                Assert.True(InventoryClass.AddStock(LLConnection.GetConnection(), today, item, 1, 40));
                Select(list, code);
                Assert.Empty(Click(list, "btnProcess"));
                // Once processed it leaves the unprocessed list.
                Assert.Empty(Listed(list));
            }
            // 2 × 100 = 200 plus 15% VAT of 30 gives the 230 debited to the client control account
            // under the invoice's reference.
            Assert.Equal(230f, GLAccounts.ListTransactions(LLConnection.GetConnection(), today, today, config.default_clientcontrol_account)
                                         .Single(t => t.Reference == code).DebitAmount);
        }

        [Fact]
        public void ListedInvoiceOpensWithItsLinesAndTotals()
        {
            string client = NewClient(), item = NewItem(0);
            // No stock is needed because the invoice is only opened, never processed.
            AddInvoice(client, code, today, item, 2, 1);
            using (var list = ListOf(General.DocType.Invoice))
            using (var invoice = Open(list, code))
            {
                var lines = ((BindingSource)((GridControl)Find(invoice, "grdLines")).DataSource).List.Cast<DocumentProcessing.GetInvoiceLineClass>();
                // 2 × 100 and 1 × 100, in line order.
                Assert.Equal(new[] { 200f, 100f }, lines.Select(l => l.totalexclusive));
                Assert.Equal(new[] { client, code }, new[] { Find(invoice, "txtCustomerSupplierNumber").Text, Find(invoice, "txtReference").Text });
                // Exclusive, tax, and the total worked out by the form.
                Assert.Equal(new[] { 300f, 45f }, new[] { float.Parse(Find(invoice, "txtTotalAmount").Text), float.Parse(Find(invoice, "txtTotalTax").Text) });
                // 300 + 45 = 345, shown with two decimals.
                Assert.Equal(345f.ToString("0.00"), Find(invoice, "txtTotal").Text);
                // The list shows the same amount under the name the document gives it.
                Assert.Equal(Find(invoice, "labelControl9").Text, View(list, "grdDocuments").Columns.Single(c => c.FieldName == "totalamount").Caption + ":");
            }
        }

        [Fact]
        public void EachKindListsAndOpensOnlyItsOwnDocuments()
        {
            // The client and supplier share the test's code; they are kept in separate masters.
            string client = NewClient(), supplier = NewSupplier(), item = NewItem(0);
            int err;
            AddInvoice(client, code, today, item, 1);
            // Every document below uses the same reference, so each list showing exactly one row
            // proves the kinds are kept apart.
            Assert.True(DocumentProcessing.AddCreditNoteClient(LLConnection.GetConnection(),
                new CreditNoteHeaderClass { clientcode = client, reference = code, date = today, physicaladdress1 = "", physicaladdress2 = "", physicaladdress3 = "", physicaladdress4 = "", physicaladdress5 = "", note = "" },
                new List<CreditNoteLineClass> { new CreditNoteLineClass { itemcode = item, description = "Item", quantity = 2, price = 100, taxtype = "VAT", note = "" } }, out err));
            Assert.True(DocumentProcessing.AddInvoiceSupplier(LLConnection.GetConnection(),
                new GRVHeaderClass { suppliercode = supplier, reference = code, date = today, duedate = today, physicaladdress1 = "", physicaladdress2 = "", physicaladdress3 = "", physicaladdress4 = "", physicaladdress5 = "", note = "" },
                new List<GRVLineClass> { new GRVLineClass { itemcode = item, description = "Item", quantity = 3, price = 100, taxtype = "VAT", position = 1 } }, out err));
            Assert.True(DocumentProcessing.AddCreditNoteSupplier(LLConnection.GetConnection(),
                new SupplierCreditNoteHeaderClass { suppliercode = supplier, reference = code, date = today, physicaladdress1 = "", physicaladdress2 = "", physicaladdress3 = "", physicaladdress4 = "", physicaladdress5 = "", note = "" },
                new List<SupplierCreditNoteLineClass> { new SupplierCreditNoteLineClass { itemcode = item, description = "Item", quantity = 4, price = 100, taxtype = "VAT", note = "" } }, out err));

            // Each kind holds one document with the reference: its quantity tells which it is (the tax is 15 a unit).
            var kinds = new[] { General.DocType.Invoice, General.DocType.CreditNote, General.DocType.GRV, General.DocType.CCV };
            // k indexes kinds in the order the documents were added, with quantities 1 to 4.
            for (int k = 0; k < kinds.Length; k++)
                using (var list = ListOf(kinds[k]))
                {
                    Assert.Equal(new[] { code }, Listed(list));
                    using (var document = Open(list, code))
                    {
                        // For example, the GRV at k = 2 holds 3 units, so its tax is 15 × 3 = 45.
                        Assert.Equal(15f * (k + 1), float.Parse(Find(document, "txtTotalTax").Text));
                        if (kinds[k] == General.DocType.CreditNote)
                        {
                            // "..." opens the sibling's credit note editor on the document.
                            Assert.Empty(Click(document, "btnViewInvoice"));
                            // The editor opened from the credit note carries the same reference as
                            // its number.
                            using (var editor = Application.OpenForms.OfType<MelvinixCore.frmCreditNoteN>().Last())
                                Assert.Equal(code, editor.CreditNoteNumber);
                        }
                    }
                }
        }

        [Fact]
        public void RemoveTakesOutAnUnprocessedInvoiceOnly()
        {
            // One in stock is enough to process B.
            string client = NewClient(), item = NewItem(1);
            AddInvoice(client, code + "A", today, item, 1);
            AddInvoice(client, code + "B", today, item, 1);
            int err, b = DocumentProcessing.ListClientInvoicesFilter(LLConnection.GetConnection(), today, today, false, false, false, client).Single(i => i.reference == code + "B").id;
            // B is processed up front so only A stays removable.
            Assert.True(DocumentProcessing.ProcessInvoiceClient(LLConnection.GetConnection(), b, out err));

            using (var list = ListOf(General.DocType.Invoice))
            {
                Select(list, code + "A");
                // The confirmation is answered Yes by Answering, and A disappears from the list.
                Assert.Equal(new[] { "Remove the selected invoice from the accounting package?" }, Click(list, "btnRemove"));
                Assert.Empty(Listed(list));

                ((CheckEdit)Find(list, "chkProcessed")).Checked = true;
                // Switches to the processed list, where B is shown.
                Click(list, "btnDisplay");
                Select(list, code + "B");
                // The confirmation is answered Yes again, but the package refuses, so a second
                // message follows.
                Assert.Equal(new[] { "Remove the selected invoice from the accounting package?", "The invoice could not be removed." }, Click(list, "btnRemove"));
                Assert.Equal(new[] { code + "B" }, Listed(list));
            }
            // In the books the client's invoices are B alone: A was deleted and B stayed.
            Assert.Equal(new[] { code + "B" }, DocumentProcessing.ListClientInvoices(LLConnection.GetConnection()).Where(i => i.clientcode == client).Select(i => i.reference));
        }
    }
}
