/*
 * Tests frmGLSetup, frmListBankAccounts and frmMaintainGroups through reflection: Get reads a
 * form's private control fields, FocusRow moves a grid's focus to the row showing a value, and
 * Click invokes a private handler directly while a timer dismisses message boxes with a chosen
 * DialogResult. Results are read back through GLAccounts, BankAccounts and GroupMaintenance, and
 * leftovers are removed first with raw SQL or the LINQ context. The constructor runs before every
 * test and grants all four GL rights, so a test that takes rights away affects only itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using NorlaNo.Classes;
using Npgsql;
using Xunit;

namespace NorlaNo.Tests
{
    // The master-data screens of the main window (General Ledger, Bank Accounts, Inventory Group
    // Accounts), run as the program runs them: the form is shown (its Load), fields are filled, a
    // row is focused and the buttons' handlers are called; the result is read back from the
    // package's books or the SQL database. Each test first clears what it owns (accounts 7991/...,
    // names and codes starting MSTEST), so it repeats on books that keep earlier runs. The form
    // tests share one collection, so no other test's dialogs are open while one runs.
    [Collection("Forms")]
    public class MastersTests
    {
        public MastersTests()
        {
            // The chained assignment sets all four to true.
            PublicVariables.GLAdd = PublicVariables.GLEdit = PublicVariables.GLDelete = PublicVariables.GLView = true;
        }

        [Fact]
        public void GLSetupAddsEditsAndDeletesAnAccountInTheBooks()
        {
            // Removing the account first keeps the add from colliding with one left by an earlier
            // run.
            ClearBooks("DELETE FROM accounts WHERE number = '7991/001'");
            using (var form = new frmGLSetup())
            {
                form.Show();
                Get<TextEdit>(form, "txtAccountNo").Text = "7991/001";
                Get<TextEdit>(form, "txtAccountName").Text = "MSTEST Postage";
                Get<LookUpEdit>(form, "leAccountType").EditValue = "Expense";
                Get<ComboBoxEdit>(form, "cmbSubType").EditValue = "LEDGER";
                Get<TextEdit>(form, "txtParentAccount").Text = "";
                Get<LookUpEdit>(form, "leReportCategory").EditValue = "Expenses";
                // The handler is named, not the button; Empty means it succeeded without raising
                // any message.
                Assert.Empty(Click(form, "btnAdd_Click"));

                var added = GLAccounts.ListAccounts(LLConnection.GetConnection()).Single(a => a.GLAccountNo == "7991/001");
                Assert.Equal("Expense", added.GLAccountType);
                Assert.Equal("Expenses", added.GLReportCategory);

                // Focusing the row loads its fields into the edits, which the next assertion
                // relies on.
                FocusRow(Get<GridView>(form, "gvAccounts"), "GLAccountNo", "7991/001");
                Assert.Equal("MSTEST Postage", Get<TextEdit>(form, "txtAccountName").Text);
                Get<TextEdit>(form, "txtAccountName").Text = "MSTEST Postage and Courier";
                Get<LookUpEdit>(form, "leReportCategory").EditValue = "Cost of Sales";
                // No message means the update went through; the books are read back to confirm it.
                Assert.Empty(Click(form, "btnUpdate_Click"));

                var edited = GLAccounts.ListAccounts(LLConnection.GetConnection()).Single(a => a.GLAccountNo == "7991/001");
                Assert.Equal("MSTEST Postage and Courier", edited.GLAccountName);
                Assert.Equal("Cost of Sales", edited.GLReportCategory);

                FocusRow(Get<GridView>(form, "gvAccounts"), "GLAccountNo", "7991/001");
                // The delete asks one question; answering Yes removes the account, and Single
                // checks that only that one message appeared.
                Assert.Single(Click(form, "btnDelete_Click", DialogResult.Yes));
                Assert.DoesNotContain(GLAccounts.ListAccounts(LLConnection.GetConnection()), a => a.GLAccountNo == "7991/001");
            }
        }

        [Fact]
        public void GLSetupRefusesAnEmptyNumberOrNameWithAMessage()
        {
            ClearBooks("DELETE FROM accounts WHERE number = '7991/002'");
            using (var form = new frmGLSetup())
            {
                form.Show();
                Get<LookUpEdit>(form, "leAccountType").EditValue = "Expense";
                Get<LookUpEdit>(form, "leReportCategory").EditValue = "Expenses";

                // A number of a single space is refused the same way as an empty one.
                Get<TextEdit>(form, "txtAccountNo").Text = " ";
                Get<TextEdit>(form, "txtAccountName").Text = "MSTEST No number";
                Assert.Equal(new[] { "Please enter an Account Number and Name." }, Click(form, "btnAdd_Click"));

                Get<TextEdit>(form, "txtAccountNo").Text = "7991/002";
                Get<TextEdit>(form, "txtAccountName").Text = "";
                Assert.Equal(new[] { "Please enter an Account Number and Name." }, Click(form, "btnAdd_Click"));
                Assert.DoesNotContain(GLAccounts.ListAccounts(LLConnection.GetConnection()), a => a.GLAccountNo == "7991/002");

                // 1000/000 is an existing account named Sales; blanking its name must not change
                // it in the books.
                FocusRow(Get<GridView>(form, "gvAccounts"), "GLAccountNo", "1000/000");
                Get<TextEdit>(form, "txtAccountName").Text = "";
                Assert.Equal(new[] { "Please enter an Account Number and Name." }, Click(form, "btnUpdate_Click"));
                Assert.Equal("Sales", GLAccounts.ListAccounts(LLConnection.GetConnection()).Single(a => a.GLAccountNo == "1000/000").GLAccountName);

                // An account number that is not in the chart cannot be updated, and says so.
                Get<TextEdit>(form, "txtAccountNo").Text = "7991/002";
                Get<TextEdit>(form, "txtAccountName").Text = "MSTEST No such account";
                Assert.Equal(new[] { "The Account could not be updated." }, Click(form, "btnUpdate_Click"));
            }
        }

        [Fact]
        public void GLSetupRightsDisableTheActionsAndHideTheList()
        {
            // These static flags persist between tests, but the constructor resets them to true
            // before the next test.
            PublicVariables.GLAdd = false;
            PublicVariables.GLDelete = false;
            PublicVariables.GLView = false;
            using (var form = new frmGLSetup())
            {
                form.Show();
                Assert.False(Get<SimpleButton>(form, "btnAdd").Enabled);
                // GLEdit is still true, so Update stays enabled while the other actions are
                // disabled.
                Assert.True(Get<SimpleButton>(form, "btnUpdate").Enabled);
                Assert.False(Get<SimpleButton>(form, "btnDelete").Enabled);
                Assert.False(Get<Control>(form, "grdAccounts").Visible);
            }
        }

        [Fact]
        public void BankAccountsAddsAndEditsABankAccountInTheBooks()
        {
            // The bank account is deleted before the GL account it refers to.
            ClearBooks("DELETE FROM bank_accounts WHERE name = 'MSTEST Bank'; DELETE FROM accounts WHERE number = '7991/010'");
            // The BANK ledger account is created before the form is shown, so it can be chosen in
            // leAccountNumber.
            Assert.True(GLAccounts.CreateAccount(LLConnection.GetConnection(), "7991/010", "MSTEST Bank", "Asset", "BANK", "", "CURRENTASSETS"));
            using (var form = new frmListBankAccounts())
            {
                form.Show();
                Get<TextEdit>(form, "txtName").Text = "MSTEST Bank";
                Get<TextEdit>(form, "txtDescription").Text = "Savings";
                Get<TextEdit>(form, "txtCategory").Text = "Bank";
                Get<TextEdit>(form, "txtInstitution").Text = "First Bank";
                Get<TextEdit>(form, "txtBankAccountNumber").Text = "62000002";
                Get<TextEdit>(form, "txtBranchName").Text = "Main";
                Get<TextEdit>(form, "txtBranchCode").Text = "250655";
                Get<LookUpEdit>(form, "leAccountNumber").EditValue = "7991/010";
                Get<CheckEdit>(form, "chkActive").Checked = true;
                Get<CheckEdit>(form, "chkDefault").Checked = false;
                Assert.Empty(Click(form, "btnAdd_Click"));

                var added = BankAccounts.ListBankAccounts(LLConnection.GetConnection()).Single(b => b.Name == "MSTEST Bank");
                Assert.Equal("7991/010", added.AccountNumber);
                Assert.Equal("62000002", added.InstitutionAccount);
                Assert.True(added.Active);

                FocusRow(Get<GridView>(form, "gvBankAccounts"), "Name", "MSTEST Bank");
                Assert.Equal("Savings", Get<TextEdit>(form, "txtDescription").Text);
                Get<TextEdit>(form, "txtDescription").Text = "Wages";
                Get<CheckEdit>(form, "chkActive").Checked = false;
                Assert.Empty(Click(form, "btnUpdate_Click"));

                var edited = BankAccounts.ListBankAccounts(LLConnection.GetConnection()).Single(b => b.Name == "MSTEST Bank");
                Assert.Equal("Wages", edited.Description);
                Assert.False(edited.Active);
                // The linked account survives the edit of the other fields.
                Assert.Equal("7991/010", edited.AccountNumber);
            }
        }

        [Fact]
        public void MaintainGroupsSavesTheGroupsSalesAndCostOfSalesAccounts()
        {
            using (var db = new LINQYearEndDataContext())
            {
                // The {0} and {1} placeholders become query parameters.
                db.ExecuteCommand("DELETE FROM Codes WHERE CodeType = {0} AND Code = {1}", "InventoryGroup", "MSTEST-G1");
                // CodeNo2 and CodeNo3 start at "0", so the save must change both.
                db.Codes.InsertOnSubmit(new Code { CodeType = "InventoryGroup", Code1 = "MSTEST-G1", CodeNo1 = "MSTEST-G1", CodeNo2 = "0", CodeNo3 = "0" });
                db.SubmitChanges();
            }
            using (var form = new frmMaintainGroups())
            {
                form.Show();
                FocusRow(Get<GridView>(form, "gvGroups"), "Code1", "MSTEST-G1");
                Assert.Equal("MSTEST-G1", Get<TextEdit>(form, "txtGroup").Text);
                Get<LookUpEdit>(form, "leSalesAccount").EditValue = "2010/000";
                Get<LookUpEdit>(form, "leCostOfSalesAccount").EditValue = "3150/000";
                Assert.Empty(Click(form, "btnSave_Click"));
            }

            // Read after the form is disposed, so the values come from the stored group rather
            // than from the form.
            var group = GroupMaintenance.GetGroupList().Single(g => g.Code1 == "MSTEST-G1");
            Assert.Equal("2010/000", group.CodeNo2);
            Assert.Equal("3150/000", group.CodeNo3);
        }

        private static T Get<T>(Form form, string name) where T : class
        {
            // GetField returns null for an unknown name, so a misspelt control name fails here
            // with a null reference.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        // Focuses the grid row showing the value, as a click on it does.
        private static void FocusRow(GridView view, string field, string value)
        {
            int handle = 0;
            // Row handles are walked from 0 until the value is found or a null cell shows the walk
            // has passed the last row.
            while (view.GetRowCellValue(handle, field) != null && (string)view.GetRowCellValue(handle, field) != value)
                handle++;
            // A null here means no row carried the value.
            Assert.NotNull(view.GetRowCellValue(handle, field));
            view.FocusedRowHandle = handle;
        }

        // Calls the form's button handler, answering every message box it shows; returns the
        // messages' texts.
        private static List<string> Click(Form form, string handler, DialogResult answer = DialogResult.OK)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only Mono's message box type is matched, and boxes owned by another thread
                    // are skipped.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm" && !f.InvokeRequired).ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        // DialogResult is set before Close so the handler's MessageBox.Show
                        // returns the chosen answer.
                        box.DialogResult = answer;
                        box.Close();
                    }
                };
                timer.Start();
                // The form is passed as the sender; any exception from the handler surfaces
                // wrapped in a TargetInvocationException.
                form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
            }
            return texts;
        }

        // Removes what an earlier run of a test left in the package's database.
        private static void ClearBooks(string sql)
        {
            // The package makes its books on the first connection.
            Assert.True(LLConnection.TestConnection());
            // Opens its own Npgsql connection from the AccDirectConnection setting; one command
            // can carry several statements separated by semicolons.
            using (var conn = new NpgsqlConnection(System.Configuration.ConfigurationManager.AppSettings["AccDirectConnection"]))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand(sql, conn))
                    cmd.ExecuteNonQuery();
            }
        }
    }
}
