/*
 * Drives the journal, cashbook reconciliation and year end screens through their non-public
 * handlers, reaching their fields and methods by reflection. Answer starts a 50 ms WinForms timer
 * before it invokes a handler. While the handler is blocked in a modal dialog, the timer closes
 * that dialog from the same thread's message loop with a chosen DialogResult, and it collects each
 * message box's text for the asserts. Line, Ledger and the raw SQL inserts share the per-instance
 * code, so Ledger only sees rows written by the current test. The constructor loads the lookup
 * lists into PublicVariables before any form is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using NorlaNo.Classes;
using Xunit;

namespace NorlaNo.Tests
{
    // The General Journal, Reconcile Cashbooks and Year End screens, run as the main window opens
    // them: the form is shown (its Load), cells and fields are filled, and its handlers are called
    // with every dialog answered from a timer; the result is read back from the package's books or
    // the SQL database. Each test uses a new code as its reference, so it repeats on books that keep
    // earlier runs.
    [Collection("Forms")]
    public class ScreensTests
    {
        /// <summary>
        /// An S followed by nine upper-case hex digits, new for each test because xUnit creates a
        /// fresh instance per test method. It serves as the client number, the journal reference
        /// written by Line and the year end customer number.
        /// </summary>
        private readonly string code = "S" + Guid.NewGuid().ToString("N").Substring(0, 9).ToUpper();

        /// <summary>
        /// Reloads the error messages, GL accounts and suppliers into PublicVariables before every
        /// test, so they reflect the database as it stands when the test starts.
        /// </summary>
        public ScreensTests()
        {
            PublicVariables.MyErrorMessages = LLConnection.CreateErrorMessageList();
            PublicVariables.MyAccounts = GLAccounts.ListAccounts(LLConnection.GetConnection());
            PublicVariables.MySupplierList = Suppliers.ListSuppliers(LLConnection.GetConnection());
        }

        [Fact]
        public void JournalIsRefusedWhileUnbalancedAndPostedOnceBalanced()
        {
            var config = Configuration.GetConfiguration(LLConnection.GetConnection());
            int err;
            // The new client uses the configuration's default control, sales, discount and
            // interest accounts. The client list is reloaded before the journal form is opened, so
            // the list in PublicVariables includes it.
            Assert.True(Clients.CreateClient(LLConnection.GetConnection(), code, "Client " + code, config.default_clientcontrol_account,
                config.default_sales_account, config.default_clientdiscount_account, config.default_clientinterest_account, "Retail", "", out err));
            PublicVariables.MyClientList = Clients.ListClients(LLConnection.GetConnection());
            // Clears any journal kept by an earlier close, so the form opens on a blank first row
            // instead of a restored one.
            Sql("DELETE FROM ACCStoredData WHERE TType = 'Journals'");
            using (var form = new frmJournals())
            {
                form.Show();
                var view = Get<GridView>(form, "gvPayments");
                // Row 0 debits 50 to the account, and then the code lookup's CloseUp handler fires
                // as if that code had been picked.
                Line(view, 0, "3900/000", 50, 0);
                Answer(form, "leCode_CloseUp", new CloseUpEventArgs("3900/000"));
                // Insert adds row 1, and its type is set to Customer through both the combo
                // handler and the cell itself.
                Answer(form, "btnInsert_Click", EventArgs.Empty);
                Answer(form, "cmbTransType_CloseUp", new CloseUpEventArgs("Customer"));
                view.SetRowCellValue(1, "TransType", "Customer");
                // Row 1 credits the client 40, so the journal stands at 50 debit against 40
                // credit, which is 10 out of balance.
                Line(view, 1, code, 0, 40);
                view.FocusedRowHandle = 1;
                Answer(form, "leCode_CloseUp", new CloseUpEventArgs(code));
                Assert.Equal("Client " + code, view.GetRowCellValue(1, "Description"));

                // The unbalanced post asks one question, and answering No leaves the account's
                // ledger empty.
                Assert.Equal(new[] { "The entries do not balance. Are you sure you want to continue?" }, Answer(form, "btnPost_Click", EventArgs.Empty, DialogResult.No));
                Assert.Empty(Ledger("3900/000"));

                // Raising row 1's credit to 50 balances the journal at 50 on each side, and the
                // last message box then reports the post.
                view.SetRowCellValue(1, "Credit", 50.0);
                Assert.Equal("The entries have been posted.", Answer(form, "btnPost_Click", EventArgs.Empty, DialogResult.Yes).Last());
                // The account takes the 50 debit, while the client's credit lands on the
                // configuration's default client control account.
                Assert.Equal(50f, Ledger("3900/000").Single().DebitAmount);
                Assert.Equal(50f, Ledger(config.default_clientcontrol_account).Single().CreditAmount);
                // The client's journal row is stored signed, so a 50 credit reads back as -50.
                using (var db = new LINQYearEndDataContext())
                    Assert.Equal(-50.0, db.Journals.Single(j => j.Client == code).Amount);
            }
        }

        [Fact]
        public void JournalIsPostedFromItsFirstLineWithNoReferenceTyped()
        {
            Sql("DELETE FROM ACCStoredData WHERE TType = 'Journals'");
            using (var form = new frmJournals())
            {
                form.Show();
                var view = Get<GridView>(form, "gvPayments");
                // Row 0 is filled cell by cell with no Reference, while row 1 gets the reference
                // through Line.
                view.SetRowCellValue(0, "Number", "3900/000");
                view.SetRowCellValue(0, "Debit", 10.0);
                Answer(form, "btnInsert_Click", EventArgs.Empty);
                view.FocusedRowHandle = 1;
                Line(view, 1, "8200/000", 0, 10);
                Assert.Equal("The entries have been posted.", Answer(form, "btnPost_Click", EventArgs.Empty, DialogResult.Yes).Last());
            }
            // Only row 1's entry carries the reference, so Ledger finds it. The row 0 entry is
            // then matched by the shared trace number and must have an empty reference.
            string trace = Ledger("8200/000").Single().TraceNumber;
            Assert.Contains(GLAccounts.ListTransactions(LLConnection.GetConnection(), DateTime.Today, DateTime.Today, "3900/000"),
                            t => t.TraceNumber == trace && t.DebitAmount == 10 && t.Reference == "");
        }

        [Fact]
        public void UnpostedJournalIsStoredOnCloseAndRestoredOnTheNextOpen()
        {
            Sql("DELETE FROM ACCStoredData WHERE TType = 'Journals'");
            using (var form = new frmJournals())
            {
                form.Show();
                // A lone 12.5 debit with nothing to balance it, so closing asks whether to keep
                // the unposted journal.
                Line(Get<GridView>(form, "gvPayments"), 0, "3900/000", 12.5, 0);
                // The description holds a semicolon and a comma, and the second open checks that
                // it comes back unchanged.
                Get<GridView>(form, "gvPayments").SetRowCellValue(0, "Description", "Rent; March, 2026");
                string preview = null;
                // Print opens a modal preview, and seen records its caption to show that a form
                // was opened.
                Answer(form, "btnPrint_Click", EventArgs.Empty, DialogResult.OK, f => preview = f.Text);
                Assert.NotNull(preview);
                Assert.Equal(new[] { "Transaction not Posted. Do you want to save current transaction for later processing?" }, Answer(form, "btnClose_Click", EventArgs.Empty, DialogResult.Yes));
            }
            using (var form = new frmJournals())
            {
                form.Show();
                // Records is the form's private list of journal lines; the second open reads back
                // exactly one line with type Account, the same code, reference and description,
                // and amounts of 12.5 and 0.
                var line = Get<List<Transactions.JournalRecord>>(form, "Records").Single();
                Assert.Equal(new object[] { "Account", "3900/000", code, "Rent; March, 2026", 12.5, 0.0 }, new object[] { line.TransType, line.Number, line.Reference, line.Description, line.Debit, line.Credit });
            }
            using (var form = new frmJournals())
            {
                // Restored once: the stored row is gone, so the next open starts with a blank line.
                form.Show();
                // A null Number counts the same as an empty one.
                Assert.Equal("", Get<List<Transactions.JournalRecord>>(form, "Records").Single().Number ?? "");
            }
        }

        [Fact]
        public void ReconciliationTicksALineIntoTheDifferenceAndPrints()
        {
            // Posts a 300000.07 deposit to the first listed bank account against 3900/000, dated
            // today so it falls inside the reconciliation range used below.
            var bank = BankAccounts.ListBankAccounts(LLConnection.GetConnection()).First();
            string error;
            int id;
            Assert.True(Transactions.AddTransactions(LLConnection.GetConnection(), new List<Transactions.JournalRecord>
            {
                new Transactions.JournalRecord { TransactionDate = DateTime.Today, TransType = "Account", Number = bank.AccountNumber, Reference = code, Description = "Deposit", Debit = 300000.07 },
                new Transactions.JournalRecord { TransactionDate = DateTime.Today, TransType = "Account", Number = "3900/000", Reference = code, Description = "Deposit", Credit = 300000.07 },
            }, true, out error, out id));
            using (var form = new frmReconCashbooks())
            {
                // OK and Print straight after Load take the first bank account the screen shows.
                form.Show();
                Answer(form, "btnOK_Click", EventArgs.Empty);
                // The text put in txtAccountNumber acts as the statement balance: after Leave, the
                // difference is 1000 minus the reconciled balance.
                Get<TextEdit>(form, "txtAccountNumber").Text = "1000";
                Answer(form, "txtAccountNumber_Leave", EventArgs.Empty);
                // The reconciled balance shown before the new deposit is ticked.
                double before = double.Parse(Get<TextEdit>(form, "txtReconedBalance").Text);

                var view = Get<GridView>(form, "gvRecon");
                // The deposit's index in ReconList is passed as the row handle, so the grid's rows
                // must be in list order.
                int row = Get<List<Reconcile.Recon>>(form, "ReconList").FindIndex(r => r.reference == code);
                // Fires CellValueChanging for the reconciled column with the value true, as a tick
                // in the box would, with the view as sender.
                Answer(form, "gvRecon_CellValueChanging", new CellValueChangedEventArgs(row, Get<GridColumn>(form, "colreconciled"), true), sender: view);
                // Worked example: if before is 500, the reconciled balance becomes 300500.07 and
                // the difference 1000 - 300500.07 = -299500.07, compared to two decimal places.
                Assert.Equal(before + 300000.07, double.Parse(Get<TextEdit>(form, "txtReconedBalance").Text), 2);
                Assert.Equal(1000 - (before + 300000.07), double.Parse(Get<TextEdit>(form, "txtDifference").Text), 2);
                // An emptied statement balance reads as 0.
                Get<TextEdit>(form, "txtAccountNumber").Text = "";
                Answer(form, "txtAccountNumber_Leave", EventArgs.Empty);
                Assert.Equal(-(before + 300000.07), double.Parse(Get<TextEdit>(form, "txtDifference").Text), 2);
                double start, debit, credit;
                // Regenerates today's reconciliation from the database, showing the handler saved
                // the tick and did not only show it.
                Assert.True(Reconcile.GenerateRecon(LLConnection.GetConnection(), DateTime.Today, DateTime.Today, bank.AccountNumber, out debit, out credit, out start)
                    .Single(r => r.reference == code).reconciled);

                byte[] pdf = null;
                // The file bytes come from the preview's MyFile when the dialog is a frmPDFViewer,
                // and a PDF file begins with the ASCII bytes %PDF.
                Answer(form, "btnPrint_Click", EventArgs.Empty, DialogResult.OK, f => pdf = (f as frmPDFViewer)?.MyFile);
                Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
            }
        }

        [Fact]
        public void YearEndRollsACustomersBalancesIntoLastYear()
        {
            // ExecuteCommand turns {0} and {1} into SQL parameters; the customer starts with 120
            // in period 1, 7.5 in period 13 and 300 sales in period 5.
            Sql("INSERT INTO Customer (CustomerNumber, CustomerName, BalanceThis01, BalanceThis13, SalesThis05) VALUES ({0}, {1}, 120, 7.5, 300)", code, "YE " + code);
            using (var form = new frmYearEnd())
            {
                // Load may ask whether to go on before the year end date; the answer does not matter here.
                Answer(form, "Show", null, DialogResult.No);
                // Replaces the form's customer list with a single entry for this customer before
                // DoWork runs.
                form.GetType().GetField("CustList", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, new List<CustomerList> { new CustomerList { CustomerNumber = code } });
                // DoWork is called directly on this thread with a fresh BackgroundWorker as
                // sender, so the roll-over has finished before the form is disposed.
                Answer(form, "bgwProcessDebtors_DoWork", new DoWorkEventArgs(1), sender: new BackgroundWorker());
            }
            using (var db = new LINQYearEndDataContext())
            {
                var c = db.Customers.Single(x => x.CustomerNumber == code);
                // Each This figure moves to its matching Last field and the This field becomes 0:
                // 120, 7.5 and 300 move across.
                Assert.Equal(new double?[] { 120, 7.5, 300, 0, 0, 0 }, new[] { c.BalanceLast01, c.BalanceLast13, c.SalesLast05, c.BalanceThis01, c.BalanceThis13, c.SalesThis05 });
            }
        }

        // Fills a journal line's code, reference and amounts as typed into the grid.
        private void Line(GridView view, int row, string number, double debit, double credit)
        {
            view.SetRowCellValue(row, "Number", number);
            view.SetRowCellValue(row, "Reference", code);
            view.SetRowCellValue(row, "Debit", debit);
            view.SetRowCellValue(row, "Credit", credit);
        }

        /// <summary>
        /// Today's transactions on the account that carry this test's reference, so rows left by
        /// other runs or tests are ignored.
        /// </summary>
        private List<GLAccounts.GLTransactions> Ledger(string account)
        {
            return GLAccounts.ListTransactions(LLConnection.GetConnection(), DateTime.Today, DateTime.Today, account).Where(t => t.Reference == code).ToList();
        }

        /// <summary>
        /// Reads a non-public instance field by its exact designer name and casts it to T.
        /// </summary>
        private static T Get<T>(Form form, string name) where T : class
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        // Calls the form's method (a handler, or Show), answering every modal dialog it opens (the
        // dialog is handed to seen first); returns the message boxes' texts.
        private static List<string> Answer(Form form, string method, EventArgs args, DialogResult answer = DialogResult.OK, Action<Form> seen = null, object sender = null)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only modal, visible dialogs created on this thread are answered. The list is
                    // copied first because closing a form changes Application.OpenForms during the
                    // loop.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !f.InvokeRequired).ToList())
                    {
                        // Message boxes keep their text in a private msgbox_text field. Other
                        // dialogs lack that field and add nothing to texts.
                        var text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (text != null)
                            texts.Add((string)text.GetValue(dialog));
                        seen?.Invoke(dialog);
                        // Setting DialogResult before Close makes the handler's ShowDialog return
                        // this answer.
                        dialog.DialogResult = answer;
                        dialog.Close();
                    }
                };
                timer.Start();
                // With args null, the parameterless overload is chosen, which is how Show is
                // called. Otherwise the method must take object and the exact runtime type of
                // args.
                var m = form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
                    args == null ? Type.EmptyTypes : new[] { typeof(object), args.GetType() }, null);
                // sender defaults to the form itself.
                m.Invoke(form, args == null ? null : new[] { sender ?? form, args });
                // Processes the messages still queued after the call, before the timer is
                // disposed.
                Application.DoEvents();
            }
            return texts;
        }

        /// <summary>
        /// Runs one command through a new data context, binding {0}-style placeholders as
        /// parameters.
        /// </summary>
        private static void Sql(string command, params object[] values)
        {
            using (var db = new LINQYearEndDataContext())
                db.ExecuteCommand(command, values);
        }
    }
}
