/*
 * Drives the reports window and its report controls under a live Windows Forms message loop,
 * reaching their private fields and handlers by reflection, and checks what they produce against
 * ledger and sales rows the tests write themselves. Open sets the static configuration and report
 * rights before the form is built. Run selects a tab, fills the period, clicks Display and pumps
 * events until the progress panel hides. Post writes a balanced two-line journal. Dialogs that
 * would block a handler are answered from a WinForms Timer, whose ticks still fire inside the
 * dialog's own modal loop. Rows written here are not removed, so each test tags its data with a
 * fresh reference, folder or date and looks only for its own rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using NorlaNo.Classes;
using NorlaNo.Controls;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace NorlaNo.Tests
{
    // The Reports screen (under Xvfb, through the form's and the report controls' own handlers): each
    // report computed by the package from its ledger into the viewer or a CSV file, the pages the
    // user's rights show, the GL data view and its drill-down to an account's transactions.
    public class ReportsTests
    {
        /// <summary>
        /// Reads an instance field of any visibility declared on the object's runtime type; private
        /// fields of base classes are not found. A wrong name makes GetField return null and the
        /// call throw, and a wrong T throws on the cast.
        /// </summary>
        static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

        /// <summary>
        /// Invokes a private event handler with a null sender and null event args, so it only suits
        /// handlers that read neither; an exception inside arrives wrapped in a
        /// TargetInvocationException.
        /// </summary>
        static void Call(object owner, string handler) =>
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, null });

        // The package's configuration, as the main form reads it at start.
        static void Configure()
        {
            // Every test that opens a form comes through here first, so the form starts from the
            // configuration read from the same connection the tests post through.
            PublicVariables.MyConfiguration = Configuration.GetConfiguration(LLConnection.GetConnection());
            // FinPer.ReturnFinPeriodDates reads the month from the first two characters ("03"); the
            // package stand-in answers "yyyy-MM-dd", so the month is given here.
            PublicVariables.MyConfiguration.financial_year_start = "03";
        }

        static frmReports Open(bool csv = true, bool tax = true)
        {
            // The configuration is set before the form is constructed.
            Configure();
            // PublicVariables is static and outlives each test, so every Open sets all five rights
            // again rather than relying on what an earlier test left.
            PublicVariables.RepTrialBalance = PublicVariables.RepIncomeStatement = PublicVariables.RepGL = true;
            PublicVariables.RepTaxReport = tax;
            PublicVariables.RepCSV = csv;
            var form = new frmReports();
            // Show, not ShowDialog, so the test keeps control while the form gets its handles and
            // can run its handlers.
            form.Show();
            return form;
        }

        // Shows the page (which loads its control), sets the period, clicks the button and waits for the worker.
        static UserControl Run(frmReports form, string page, DateTime from, DateTime to)
        {
            // Selecting the page and pumping events is what creates the page's report control;
            // Controls[0] assumes it is the page's first child.
            var tab = Field<XtraTabPage>(form, page);
            Field<XtraTabControl>(form, "xtcReports").SelectedTabPage = tab;
            Application.DoEvents();
            var control = (UserControl)tab.Controls[0];
            Field<DateEdit>(control, "e_thisStartDate").EditValue = from;
            Field<DateEdit>(control, "e_thisEndDate").EditValue = to;
            // PerformClick runs the Display handler, which starts the background work and shows
            // progressPanel1.
            Field<SimpleButton>(control, "btnDisplay").PerformClick();
            var progress = Field<Control>(control, "progressPanel1");
            // Events are pumped so the worker's completion can reach the UI thread and hide the
            // panel; after 60 seconds the loop gives up and the assertion below fails instead of
            // letting the test read half-built results.
            for (var until = DateTime.Now.AddSeconds(60); progress.Visible && DateTime.Now < until;)
                Application.DoEvents();
            Assert.False(progress.Visible);
            return control;
        }

        /// <summary>
        /// Debits the first account and credits the second with the same amount, date and
        /// reference, so the journal balances; Post(day, "3150/000", "8200/000", 21.5, ...) gives a
        /// 21.5 debit line and a 21.5 credit line.
        /// </summary>
        static void Post(DateTime day, string debitAccount, string creditAccount, double amount, string reference)
        {
            string error;
            int code;
            var journal = new List<Transactions.JournalRecord>
            {
                new Transactions.JournalRecord { TransactionDate = day, TransType = "Account", Number = debitAccount, Reference = reference, Description = "Reports screen test", Debit = amount },
                new Transactions.JournalRecord { TransactionDate = day, TransType = "Account", Number = creditAccount, Reference = reference, Description = "Reports screen test", Credit = amount }
            };
            // The error text from AddTransactions becomes the assertion message; the code is not
            // checked.
            Assert.True(Transactions.AddTransactions(LLConnection.GetConnection(), journal, true, out error, out code), error);
        }

        [Theory]
        [InlineData("tpTrialBalance", "Trial Balance")]
        [InlineData("tpIncomeStatement", "Income Statement")]
        [InlineData("tpTaxReport", "Tax Report")]
        [InlineData("tpGeneralLedger", "General Ledger")]
        public void ReportShowsItsPdfInTheViewer(string page, string title)
        {
            using (var form = Open())
            {
                // A March 2078 period; this test posts nothing, so it only checks that a document
                // with at least one page and the report's title reaches the viewer.
                Run(form, page, new DateTime(2078, 3, 1), new DateTime(2078, 3, 31));

                // The viewer's private byte buffer holds the PDF it was last given.
                var pdf = Field<byte[]>(form.PDFView.ReportPDFViewer, "document");
                // Import mode opens the document for reading its pages and info without changing
                // it.
                using (PdfDocument document = PdfReader.Open(new MemoryStream(pdf), PdfDocumentOpenMode.Import))
                {
                    Assert.True(document.PageCount > 0);
                    Assert.Equal(title, document.Info.Title);
                }
            }
        }

        // Answers the folder dialog of a CSV export with the folder, from a timer, while the action runs.
        static void ChoosingFolder(string folder, Action action)
        {
            // The Timer ticks on the UI thread, so its handler runs while action is blocked in a
            // modal dialog; disposing it after action returns stops the ticks.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot because setting DialogResult closes a form, which
                    // changes OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        // Mono's dialog form keeps its FolderBrowserDialog in owner.
                        var dialog = box.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) as FolderBrowserDialog;
                        if (dialog != null)
                            dialog.SelectedPath = folder;
                        // Any other modal form is cancelled so it cannot block the export.
                        box.DialogResult = dialog != null ? DialogResult.OK : DialogResult.Cancel;
                    }
                };
                timer.Start();
                action();
            }
        }

        [Theory]
        [InlineData("tpTrialBalanceCSV", "Trial Balance", "21.50")]
        [InlineData("tpIncomeStatementCSV", "Income Statement", "Net profit")]
        [InlineData("tpTaxReportCSV", "Tax Report", "Tax payable")]
        [InlineData("tpGeneralLedgerCSV", "General Ledger", "21.50")]
        public void CsvExportIsSavedInTheChosenFolder(string page, string title, string text)
        {
            // A new folder per run, so the file read back can only be the one this test wrote.
            string folder = Path.Combine(Path.GetTempPath(), "reports-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // A random day in the 3000 days from 1 January 2080 makes it unlikely that other runs
            // posted on the same day.
            var day = new DateTime(2080, 1, 1).AddDays(new Random().Next(3000));
            // 21.5 appears as "21.50" in the trial balance and ledger exports, which the inline
            // data looks for.
            Post(day, "3150/000", "8200/000", 21.5, "RPTCSV");

            using (var form = Open())
                ChoosingFolder(folder, () => Run(form, page, day, day));

            // The expected name is the title and both period dates; for a day of 7 May 2083 it is
            // "Trial Balance 2083-05-07 2083-05-07.csv".
            string file = Path.Combine(folder, title + " " + day.ToString("yyyy-MM-dd") + " " + day.ToString("yyyy-MM-dd") + ".csv");
            Assert.Contains(text, File.ReadAllText(file));
            // The folder is only removed when the assertions above pass.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void RightsHideTheReportPages()
        {
            // With the CSV and tax rights off, the expected list below has no CSV pages and no tax
            // page, while the GL data page stays.
            using (var form = Open(csv: false, tax: false))
            {
                var pages = Field<XtraTabControl>(form, "xtcReports").TabPages.Cast<TabPage>().Select(p => p.Name).ToList();
                // Assert.Equal on sequences also checks the order of the pages.
                Assert.Equal(new[] { "tpTrialBalance", "tpIncomeStatement", "tpGeneralLedger", "tpGLData" }, pages);
            }
        }

        [Fact]
        public void PdfViewerShowsTheBytesItIsGiven()
        {
            // The reconciliation report of March 2078 for "Current Account" gives any real PDF
            // bytes to hand to the viewer.
            byte[] recon = Reconcile.PrintRecon(LLConnection.GetConnection(), new DateTime(2078, 3, 1), new DateTime(2078, 3, 31), "Current Account", 0);
            using (var form = new frmPDFViewer { MyFile = recon })
            {
                form.Show();
                // The arrays are compared element by element, so the viewer must hold exactly the
                // bytes set through MyFile.
                Assert.Equal(recon, Field<byte[]>(form.PDFView.ReportPDFViewer, "document"));
            }
        }

        // GL data of the income accounts for this month into ExpenseData, then the drill-down from an
        // account's summary row to its transactions (frmGLViewAccount, closed from a timer).
        [Fact]
        public void GLDataSumsTheMonthAndDrillsDownToTheAccount()
        {
            // Eight hex characters of a new GUID give a reference no earlier run has used.
            string reference = "GLD" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Post(DateTime.Today, "8200/000", "1000/000", 33.25, reference);

            using (var form = Open())
            {
                // From the first of this month to today, so the summary holds one month.
                Run(form, "tpGLData", new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), DateTime.Today);

                var summary = Field<List<Scripts.DataTransactionsSummary>>(form.ExpenseData, "SumList");
                // FindIndex gives -1 when the account is missing, and the indexer below then
                // throws.
                int row = summary.FindIndex(r => r.GLAccountNo == "1000/000");
                var income = summary[row];
                Assert.Contains(income.GLTrans, t => t.Reference == reference && t.CreditAmount == 33.25);
                // AmountM1 is expected to equal debits minus credits over the account's lines, so
                // the 33.25 credit lowers it by 33.25.
                Assert.Equal(income.GLTrans.Sum(t => t.DebitAmount - t.CreditAmount), income.AmountM1, 2);
                // With a one-month period the total column must equal the first month.
                Assert.Equal(income.AmountM1, income.AmountMTotal, 2);

                List<GLAccounts.GLTransactions> listed = null;
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // The view may not be open yet on a given tick; the handler waits in its
                        // modal loop until it is.
                        var view = Application.OpenForms.OfType<frmGLViewAccount>().FirstOrDefault(f => f.Visible);
                        if (view == null)
                            return;
                        // The bound list is copied before Close, which lets
                        // bbtnViewGLAccount_ItemClick return.
                        listed = ((IEnumerable<GLAccounts.GLTransactions>)Field<BindingSource>(view, "bsGLTransactions").List).ToList();
                        view.Close();
                    };
                    timer.Start();
                    // The handler takes its account from SelectedMasterRow, set here to the
                    // SumList index found above.
                    form.ExpenseData.GetType().GetField("SelectedMasterRow", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form.ExpenseData, row);
                    Call(form.ExpenseData, "bbtnViewGLAccount_ItemClick");
                }
                // 33.25 is exact in binary, so the float literal equals the stored amount.
                Assert.Contains(listed, t => t.Reference == reference && t.CreditAmount == 33.25f);
            }
        }

        // "Change GL Account" on a detail line of the expense GL data: the account picked in the
        // dialog and confirmed takes the line, the view sums it under that account, the profit rows
        // keep their sales, and the Reports window answers again once the dialog has gone.
        [Fact]
        public void ChangeGLAccountMovesTheDetailLineToTheChosenAccount()
        {
            string reference = "CGA" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Post(DateTime.Today, "3150/000", "8200/000", 21.5, reference);
            // The account the detail line is moved to.
            string target = "3900/000";
            // A sale of the month in the stock system (already posted), for the Sales row.
            using (var db = new LINQYearEndDataContext())
            {
                // The header is closed and posted with a closed date of now, so it counts as a
                // sale of this month.
                db.ExecuteCommand("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, ClosedDate, Cancelled, IsWholesale, TransactionClosed, Posted, Notes) " +
                                  "VALUES ({0}, {0}, {1}, 0, 0, 1, 1, '')", reference, DateTime.Now);
                db.ExecuteCommand("INSERT INTO InvoiceLine (InvoiceNumber, Description, Quantity, TAX, LastReceivedCost, Discounted_Total) VALUES ({0}, 'Drill', 1, 15, 40, 115)", reference);
            }

            using (var form = Open())
            {
                var page = Field<XtraTabPage>(form, "tpGLData");
                Field<XtraTabControl>(form, "xtcReports").SelectedTabPage = page;
                Application.DoEvents();
                // Set before Run so the load uses the second option of rgGLData.
                Field<RadioGroup>(page.Controls[0], "rgGLData").SelectedIndex = 1;
                Run(form, "tpGLData", new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), DateTime.Today);
                var data = form.ExpenseData;
                var rows = Field<List<Scripts.DataTransactionsSummary>>(data, "SumList");
                int row = rows.FindIndex(r => r.GLAccountNo == "3150/000");
                // A function, so the Sales row is read again from SumIncomeList after the change
                // rather than kept from before.
                Func<double> Sales = () => Field<List<Scripts.DataTransactionsSummaryNoDetail>>(data, "SumIncomeList").Single(r => r.GLAccountNo == "SALES").AmountMTotal;
                double sales = Sales();
                // A non-zero figure shows a sale of the month was counted before the line is
                // moved.
                Assert.NotEqual(0, sales, 2);
                Field<GridView>(data, "gvSummary").FocusedRowHandle = row;
                var detail = Field<GridView>(data, "gvDetail");
                // The change handler reads DetailView and SelectedDetailRow, so both are set by
                // hand to the detail grid and the row holding this reference.
                data.GetType().GetField("DetailView", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(data, detail);
                // Single throws unless exactly one detail row of the account carries the
                // reference.
                data.GetType().GetField("SelectedDetailRow", BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(data, Enumerable.Range(0, rows[row].GLTrans.Count).Single(i => (string)detail.GetRowCellValue(i, "Reference") == reference));

                var answered = new List<string>();
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // The message boxes are found by their type name, and msgbox_text records
                        // what each said.
                        var boxes = Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm").ToList();
                        foreach (Form box in boxes)
                        {
                            answered.Add(Field<string>(box, "msgbox_text"));
                            // Yes answers the confirmation so the change goes ahead.
                            box.DialogResult = DialogResult.Yes;
                            box.Close();
                        }
                        var dialog = Application.OpenForms.OfType<frmChangeGLAccount>().FirstOrDefault(f => f.Visible);
                        // While a message box is up the dialog is left alone.
                        if (dialog == null || boxes.Any())
                            return;
                        // Picked and confirmed once; a dialog still open after that is closed.
                        if (answered.Contains(dialog.Text))
                        {
                            dialog.DialogResult = DialogResult.Cancel;
                            return;
                        }
                        answered.Add(dialog.Text);
                        Field<LookUpEdit>(dialog, "leAccounts").SelectedText = target;
                        // BeginInvoke runs the click after this tick returns instead of nesting it
                        // inside the timer handler.
                        dialog.BeginInvoke((MethodInvoker)dialog.btnChangeAcc.PerformClick);
                    };
                    timer.Start();
                    Call(data, "bbtnChangeGLAcc_ItemClick");
                }
                // The dialog title, the confirmation and the done message must each appear once
                // and in this order.
                Assert.Equal(new[] { "Change GL Account", "Continue to change Account Number?", "Account Number changed" }, answered);
                var summary = Field<List<Scripts.DataTransactionsSummary>>(data, "SumList");
                Assert.Contains(summary.Single(r => r.GLAccountNo == target).GLTrans, t => t.Reference == reference);
                // The line must have left 3150/000 and every other account.
                Assert.DoesNotContain(summary.Where(r => r.GLAccountNo != target).SelectMany(r => r.GLTrans), t => t.Reference == reference);
                // Moving an expense line must not change the sales figure.
                Assert.Equal(sales, Sales(), 2);
                // The window must be usable again after the dialog closes.
                Assert.True(form.Enabled);
            }
        }

        // The Advanced Data Ledger sums this month's income lines in its data view, whose "Export to
        // Master" writes each account's month to AccFinReports.
        [Fact]
        public void AdvancedDataLedgerExportsTheMonthToMaster()
        {
            // A credit of 12.75 to 1000/000 this month.
            Post(DateTime.Today, "8200/000", "1000/000", 12.75, "ADL" + Guid.NewGuid().ToString("N").Substring(0, 8));
            var month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Configure();
            // An export only updates a stored month to a non-zero amount, so the month is cleared first.
            using (var db = new AccoutingLINQDataContext())
            {
                // The TurnoverGrowth row is cleared too, so the single-row check below sees only
                // this export's row.
                db.AccFinReports.DeleteAllOnSubmit(db.AccFinReports.Where(r => (r.GLAccountNo == "1000/000" || r.GLAccountNo == "TurnoverGrowth") && r.FirstDayDate == month));
                db.SubmitChanges();
            }

            using (var form = new frmAdvancedDataLedger())
            {
                form.Show();
                Field<DateEdit>(form, "deFromDate").EditValue = month;
                Field<DateEdit>(form, "deToDate").EditValue = DateTime.Today;
                // btnLoad_Click fills ExpenseData for the chosen dates.
                Call(form, "btnLoad_Click");
                var income = Field<List<Scripts.DataTransactionsSummary>>(form.ExpenseData, "SumList").Single(r => r.GLAccountNo == "1000/000");
                Call(form.ExpenseData, "btnExportToMaster_Click");

                using (var db = new AccoutingLINQDataContext())
                {
                    var saved = db.AccFinReports.Where(r => r.GLAccountNo == "1000/000" && r.FirstDayDate == month).ToList();
                    // Assert.Single returns the one saved row, whose amount must match the month
                    // in the view.
                    Assert.Equal(income.AmountM1, Assert.Single(saved).Amount, 2);
                    // The lines after the expense view's % of turnover line are saved too.
                    Assert.Single(db.AccFinReports.Where(r => r.GLAccountNo == "TurnoverGrowth" && r.FirstDayDate == month));
                }

                // Exported again after more sales, the month takes the new (negative) income figure.
                Post(DateTime.Today, "8200/000", "1000/000", 4.5, "ADL" + Guid.NewGuid().ToString("N").Substring(0, 8));
                // The reload picks up the extra 4.5 credit, so AmountM1 falls by 4.5 from the
                // first export.
                Call(form, "btnLoad_Click");
                income = Field<List<Scripts.DataTransactionsSummary>>(form.ExpenseData, "SumList").Single(r => r.GLAccountNo == "1000/000");
                Call(form.ExpenseData, "btnExportToMaster_Click");
                using (var db = new AccoutingLINQDataContext())
                    Assert.Equal(income.AmountM1, db.AccFinReports.Single(r => r.GLAccountNo == "1000/000" && r.FirstDayDate == month).Amount, 2);
            }
        }

        // The sales of the data ledger cover every day of the months after a mid-month start,
        // up to the last second of each month.
        [Fact]
        public void AdvancedDataLedgerSalesCoverEveryDayOfLaterMonths()
        {
            string reference = "ADS" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var db = new LINQYearEndDataContext())
            {
                // One sale on 5 February and one in the last half minute of 31 March.
                foreach (var sale in new[] { Tuple.Create("A", new DateTime(2021, 2, 5, 10, 0, 0)), Tuple.Create("B", new DateTime(2021, 3, 31, 23, 59, 30)) })
                {
                    db.ExecuteCommand("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, ClosedDate, Cancelled, IsWholesale, TransactionClosed, Posted, Notes) " +
                                      "VALUES ({0}, {0}, {1}, 0, 0, 1, 1, '')", reference + sale.Item1, sale.Item2);
                    db.ExecuteCommand("INSERT INTO InvoiceLine (InvoiceNumber, Description, Quantity, TAX, LastReceivedCost, Discounted_Total) VALUES ({0}, 'Drill', 1, 15, 40, 115)", reference + sale.Item1);
                }
            }

            // The range ends at midnight starting 31 March, so sale B is only found if the last
            // month runs to its final second; sale A checks a whole later month after the 15
            // January start.
            var sales = clsDataLedger.GetSales(new DateTime(2021, 1, 15), new DateTime(2021, 3, 31), "1000/000", "2000/000");
            // Trim keeps trailing padding in the stored reference from failing the comparison.
            Assert.Contains(sales, l => l.Reference.Trim() == reference + "A");
            Assert.Contains(sales, l => l.Reference.Trim() == reference + "B");
        }
    }
}
