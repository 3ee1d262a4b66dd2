/*
 * Drives the bank statement import form the way a user would and then checks the AccBankStatements
 * table through a LINQ to SQL context. For CSV, it loads the fixture into the form's private
 * spreadsheet field, chooses columns and clicks the buttons. For OFX, it calls the form's private
 * loader by reflection. Every click waits until the button is enabled again, so each worker has
 * finished before the next step. Stored rows are selected by the GL account of the first listed
 * bank account and by a description prefix, so rows from other runs or accounts are ignored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using NorlaNo.Classes;
using Xunit;

namespace NorlaNo.Tests
{
    // Process Bank Statements (frmImportBankStatements, under Xvfb): a CSV and an OFX statement of
    // tests/NorlaNo.Tests/BankImport read into statement lines and stored once each in
    // AccBankStatements, and a mapping saved from a stored line and applied to the others. The
    // tests remove the lines of their files before they run, so they run on a database holding
    // earlier runs.
    public class BankImportTests
    {
        /// <summary>
        /// The BankImport fixture folder, three levels above the build output directory (a
        /// bin/Debug/&lt;target&gt; layout puts that in the test project folder).
        /// </summary>
        private static readonly string data = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "BankImport"));
        /// <summary>
        /// Both are read once per test from the first bank account; Stored filters on gl, and the
        /// CSV test expects bankName on every stored row.
        /// </summary>
        private readonly string bankName;
        private readonly string gl;

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test.
        /// </summary>
        public BankImportTests()
        {
            // The workers report back through the form's message loop.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // An empty bank account list makes this index throw, which fails every test here
            // before its body runs.
            var bank = BankAccounts.ListBankAccounts(LLConnection.GetConnection())[0];
            bankName = bank.Name;
            gl = bank.AccountNumber;
        }

        /// <summary>
        /// Searches nested controls too; Single throws when the name is missing or matches twice,
        /// so a renamed control fails at once.
        /// </summary>
        static Control Find(Form form, string name) => form.Controls.Find(name, true).Single();

        /// <summary>
        /// Reads a private instance field by name; a wrong name gives a null FieldInfo, and
        /// GetValue then throws.
        /// </summary>
        static T Field<T>(Form form, string name) => (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        static void Click(Form form, string button)
        {
            var b = (Button)Find(form, button);
            // CanSelect is false when the button or any parent is hidden or disabled, so the
            // message lists every control up the chain with its Visible flag to show which one is
            // hidden.
            Assert.True(b.CanSelect, button + " cannot be clicked: " + string.Join(",", Parents(b).Select(c => c.Name + "=" + c.Visible)));
            b.PerformClick();
            // A button that starts a worker stays disabled until the worker has finished.
            var until = DateTime.Now.AddSeconds(60);
            // A button that never disables ends this loop at once; otherwise DoEvents pumps the
            // messages through which the worker reports back, until the button is enabled again or
            // 60 seconds pass.
            while (!b.Enabled)
            {
                Application.DoEvents();
                Thread.Sleep(10);
                Assert.True(DateTime.Now < until, button + " did not finish");
            }
        }

        /// <summary>
        /// Yields the control itself, then each parent up to the top-level form.
        /// </summary>
        static IEnumerable<Control> Parents(Control c) { for (; c != null; c = c.Parent) yield return c; }

        /// <summary>
        /// The statement lines are the items of the BindingSource behind gridControl1; the cast
        /// throws if the grid is bound to anything else.
        /// </summary>
        static List<clsBankStatements.BankStatementList> Lines(Form form) =>
            ((BindingSource)((GridControl)Find(form, "gridControl1")).DataSource).List.Cast<clsBankStatements.BankStatementList>().ToList();

        /// <summary>
        /// Date order is the order the tests' expected arrays are written in; an empty prefix
        /// matches every row of the account.
        /// </summary>
        private List<AccBankStatement> Stored(string description)
        {
            using (var context = new AccoutingLINQDataContext())
                return context.AccBankStatements.Where(x => x.GLAccount == gl && x.TransactionDescription.StartsWith(description)).OrderBy(x => x.TransactionDate).ToList();
        }

        private static void Clear(string description)
        {
            // ExecuteCommand sends {0} as a parameter; the trailing % makes it a prefix match.
            using (var context = new AccoutingLINQDataContext())
                context.ExecuteCommand("DELETE FROM AccBankStatements WHERE TransactionDescription LIKE {0}", description + "%");
        }

        private static void LoadOFX(frmImportBankStatements form, string file)
        {
            try
            {
                // LoadOFXFile is private, so it is invoked by reflection with the full fixture
                // path.
                form.GetType().GetMethod("LoadOFXFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { Path.Combine(data, file) });
            }
            catch (TargetInvocationException e)
            {
                // Unwraps reflection's wrapper so callers see the parser's own exception type,
                // which the refusal test checks by name.
                throw e.InnerException;
            }
        }

        [Fact]
        public void CsvStatementIsReadIntoLinesAndStoredOnce()
        {
            Clear("BKTEST CSV");
            using (var form = new frmImportBankStatements())
            {
                form.Show();
                // As btnOpenFileInv does after its file dialog.
                Field<DevExpress.XtraSpreadsheet.SpreadsheetControl>(form, "ExclControl").LoadDocument(Path.Combine(data, "statement.csv"));
                // Fills the column combos from the loaded sheet; the assert checks that index 3 is
                // column D, so indexes 0 to 4 stand for columns A to E.
                form.PopulateSheetListBox();
                Assert.Equal("D [Amount]", form.cmbAmount.Properties.Items[3].ToString());
                form.cmbDate.SelectedIndex = 0;
                form.cmbReference.SelectedIndex = 1;
                form.cmbDescription.SelectedIndex = 2;
                form.cmbAmount.SelectedIndex = 3;
                form.cmbBalance.SelectedIndex = 4;
                Click(form, "btnProcessFile");

                var lines = Lines(form);
                Assert.Equal(new[] { "REF1", "REF2", "REF3" }, lines.Select(l => l.Reference));
                // Freshly read lines are not yet marked as being in the database.
                Assert.All(lines, l => Assert.False(l.InDB));
                Click(form, "btnImportBankStatement");
                // A second import of the same lines stores nothing.
                Click(form, "btnImportBankStatement");
                // The label reports only the last import, which found all three lines already
                // stored.
                Assert.Equal("0 stored", Find(form, "lblCountProcess").Text);
            }
            var stored = Stored("BKTEST CSV");
            Assert.Equal(new[] { "BKTEST CSV Deposit", "BKTEST CSV Bank charges", "BKTEST CSV Card payment" }, stored.Select(s => s.TransactionDescription));
            // Amounts are split by sign: the deposit of 1500 goes to Credit, the charges go to
            // Debit, and the running balance gives 2500 - 12.5 = 2487.5, then 2487.5 - 230.75 =
            // 2256.75.
            Assert.Equal(new[] { 0, 12.5, 230.75 }, stored.Select(s => s.Debit));
            Assert.Equal(new[] { 1500.0, 0, 0 }, stored.Select(s => s.Credit));
            Assert.Equal(new[] { 2500.0, 2487.5, 2256.75 }, stored.Select(s => s.Balance));
            Assert.Equal(new DateTime(2026, 11, 3), stored[1].TransactionDate);
            Assert.All(stored, s => Assert.Equal(bankName, s.BankAccount));
        }

        [Fact]
        public void OfxStatementIsParsedIntoLinesAndStoredOnce()
        {
            Clear("BKTEST OFX");
            using (var form = new frmImportBankStatements())
            {
                form.Show();
                // OFX hides the spreadsheet tab and leaves the statement lines with their import button.
                ((RadioGroup)Find(form, "rgExcOrOFX")).SelectedIndex = 1;
                // Pumps pending messages before the button's visibility is checked.
                Application.DoEvents();
                Assert.True(Find(form, "btnImportBankStatement").Visible);
                // Used as the opening balance: 100 + 800 = 900 after the transfer, then 900 - 45.2
                // = 854.8.
                Find(form, "txtOpeningBalanceOFX").Text = "100";
                LoadOFX(form, "statement.ofx");
                Assert.Equal("62001234567", Find(form, "txtAccountCode").Text);
                // Rounded because 900 - 45.2 is not exact in floating point.
                Assert.Equal(new[] { 900.0, 854.8 }, Lines(form).Select(l => Math.Round(l.Balance, 2)));
                Click(form, "btnImportBankStatement");
                // Read again, the lines are known to be in the database.
                LoadOFX(form, "statement.ofx");
                // Only two rows are found afterwards, so this second import stores nothing.
                Assert.All(Lines(form), l => Assert.True(l.InDB));
                Click(form, "btnImportBankStatement");
            }
            var stored = Stored("BKTEST OFX");
            Assert.Equal(new[] { "BKT0001", "BKT0002" }, stored.Select(s => s.TransactionID));
            Assert.Equal(new[] { "BKTEST OFX Transfer in", "BKTEST OFX Fuel & oil" }, stored.Select(s => s.TransactionDescription));
            Assert.Equal(new[] { 0, 45.2 }, stored.Select(s => s.Debit));
            Assert.Equal(new[] { 800.0, 0 }, stored.Select(s => s.Credit));
            // The stored date keeps its time of day, not only the date part.
            Assert.Equal(new DateTime(2026, 11, 4, 12, 0, 0), stored[1].TransactionDate);
        }

        [Fact]
        public void OfxVersion2ReadsAsVersion1AndAFileWithoutOfxIsRefused()
        {
            using (var form = new frmImportBankStatements())
            {
                form.Show();
                LoadOFX(form, "statement.ofx");
                // Anonymous types compare by value, so the two files must give equal parsed fields
                // line by line; balances are left out.
                var sgml = Lines(form).Select(l => new { l.TransactionID, l.TransDate, l.Reference, l.Description, l.DebitAmount, l.CreditAmount }).ToList();
                LoadOFX(form, "statement-v2.ofx");
                Assert.Equal(sgml, Lines(form).Select(l => new { l.TransactionID, l.TransDate, l.Reference, l.Description, l.DebitAmount, l.CreditAmount }));

                // Record.Exception returns null when nothing is thrown, and the null type name
                // then fails the next assert.
                var refused = Record.Exception(() => LoadOFX(form, "bad.ofx"));
                Assert.Equal("OFXParserException", refused?.GetType().Name);
                // The refused file leaves the two lines of the previous load in the grid.
                Assert.Equal(2, Lines(form).Count);
            }
        }

        [Fact]
        public void MappingSavedFromALineIsAppliedToTheOtherLines()
        {
            // A new eight-character code each run keeps this test's rows and mapping apart from
            // earlier runs.
            string code = "BK" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            string payee = "BKTEST MAP " + code;
            // M1 and M2 carry the payee as their description, and M3 only contains the code inside
            // other text.
            clsBankStatements.InsertTransactionInDB(bankName, gl, "", new DateTime(2026, 10, 3), "M1", payee, 50, 0, 0);
            clsBankStatements.InsertTransactionInDB(bankName, gl, "", new DateTime(2026, 10, 2), "M2", payee, 60, 0, 0);
            clsBankStatements.InsertTransactionInDB(bankName, gl, "", new DateTime(2026, 10, 1), "M3", "Debit order " + code + " ref 7", 70, 0, 0);
            using (var form = new frmImportBankStatements())
            {
                form.Show();
                ((DevExpress.XtraTab.XtraTabControl)Find(form, "xtraTabControl2")).SelectedTabPageIndex = 1;
                ((CheckEdit)Find(form, "checkEdit1")).Checked = true;
                ((LookUpEdit)Find(form, "leBankAccountsRec")).EditValue = bankName;
                var view = (GridView)((GridControl)Find(form, "gcBankStatements")).MainView;
                var rows = ((BindingSource)((GridControl)Find(form, "gcBankStatements")).DataSource).List.Cast<AccBankStatement>().ToList();
                // FindIndex gives the list position, and GetRowHandle turns it into the grid's
                // handle, so the saved mapping is built from M1.
                view.FocusedRowHandle = view.GetRowHandle(rows.FindIndex(r => r.TransactionReference == "M1" && r.TransactionDescription == payee));

                Find(form, "textEdit1").Text = "Supplier " + code;
                // textEdit2 and textEdit3 both take the code; the mapping is found below by its
                // entity number, and M3's description contains the same code.
                Find(form, "textEdit2").Text = code;
                ((ComboBoxEdit)Find(form, "cmbCDG")).EditValue = "C";
                Find(form, "textEdit3").Text = code;
                ((CheckEdit)Find(form, "checkEdit2")).Checked = true;
                Click(form, "btnSaveMapping");
                Click(form, "btnProcessBankStatement");
            }
            // Single holds because the code is new, so exactly one mapping has it as its entity
            // number.
            var mapping = clsBankStatements.LoadMappings().Single(m => m.EntityNumber == code);
            // The mapping keeps one line, the focused row's description.
            Assert.Equal(new[] { payee }, clsBankStatements.LoadMappingsLines(mapping.ID).Select(l => l.Description));
            // Every row of the account whose description holds this run's code.
            var stored = Stored("").Where(s => s.TransactionDescription.Contains(code)).ToList();
            // M1 by the saved line, M2 by its description, M3 by the auto-find text.
            Assert.Equal(new[] { "M1", "M2", "M3" }, stored.Where(s => s.Mapped && s.MappingID == mapping.ID).Select(s => s.TransactionReference).OrderBy(r => r));
        }
    }
}
