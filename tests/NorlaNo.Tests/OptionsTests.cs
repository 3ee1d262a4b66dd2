/*
 * Drives the Options form much as a user would, but through reflection. Open shows the form with
 * the chosen rights, Field reads its private controls by name, and Call fires its private handlers
 * directly; the tests also click its buttons. Answering deals with any modal window a step opens:
 * a UI timer keeps ticking inside the modal loop and hands each new modal form to a callback once,
 * collecting the message-box texts on the way. Results are checked in the database through fresh
 * data contexts, or in the package through the Configuration and Users wrappers, and several tests
 * put back what they changed. Open and LoadUserRights both write the global PublicVariables rights
 * flags, so the tests share that state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorlaNo.Classes;
using Xunit;

namespace NorlaNo.Tests
{
    // The Options screen (under Xvfb, through the form's own handlers): system configuration, default
    // accounts, users and their rights, journal templates, and the tabs the user's rights show.
    public class OptionsTests
    {
        /// <summary>
        /// Twelve hex digits from a new Guid (the "N" format has no hyphens), so names made in one
        /// run don't clash with rows left by earlier runs.
        /// </summary>
        static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 12);

        /// <summary>
        /// Reads an instance field, public or not, by its exact name. A name that isn't found gives
        /// a null FieldInfo and so a NullReferenceException, and a wrong T gives an
        /// InvalidCastException.
        /// </summary>
        static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

        /// <summary>
        /// Invokes a non-public instance handler with a null sender and null event args, so it
        /// suits only handlers that use neither. A public handler is not found with these flags.
        /// </summary>
        static void Call(object owner, string handler) =>
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, null });

        // Opens the form as the program does, for a user with the given Options rights (all by default).
        static frmOptionsSettings Open(bool sysConfig = true, bool accounts = true, bool company = true, bool users = true)
        {
            // Seeds an AccConfig row only when the table is empty. An existing row, which the
            // system configuration test reads with First, is left as it is.
            using (var db = new AccoutingLINQDataContext())
                if (!db.AccConfigs.Any())
                {
                    db.AccConfigs.InsertOnSubmit(new AccConfig { EnableJournals = true, GCControlAccount = "000\0000", GCInventryType = "GIFT CARD", InitialDate = DateTime.Now, PostInterval = 30000, ProcessInterval = 30000, CashBankAccount = "Current Account", SuspenseAccount = "000\0000" });
                    db.SubmitChanges();
                }
            // The account list comes from the package before the form exists, and Pick later
            // indexes into this same list.
            PublicVariables.MyAccounts = GLAccounts.ListAccounts(LLConnection.GetConnection());
            // The rights flags are global and are set before the form is created;
            // TabsFollowTheUsersOptionsRights checks that pages are hidden for the false ones.
            PublicVariables.OptionsSysConfig = sysConfig;
            PublicVariables.OptionsAccounts = accounts;
            PublicVariables.OptionsCompanyInfo = company;
            PublicVariables.OptionsUsers = users;
            var form = new frmOptionsSettings();
            // Show rather than ShowDialog, so the call returns and the test goes on driving the
            // form; each test's using disposes it.
            form.Show();
            return form;
        }

        // Picks a setting in the tree (0 system configuration, 1 accounts, 2 company, 3 users).
        static void Select(frmOptionsSettings form, int setting)
        {
            var tree = (TreeView)Field<DevExpress.XtraTreeList.TreeList>(form, "treeList1");
            tree.SelectedNode = tree.Nodes[0].Nodes[setting];
        }

        // Runs the action while each modal window it opens is answered; returns the message boxes' texts.
        static List<string> Answering(Action action, Action<Form> answer)
        {
            // Collects the text of every modal window, in the order the timer finds them.
            var shown = new List<string>();
            // Holds each modal form already answered: HashSet.Add returns false for one seen
            // before, so a box still open on a later tick is not answered twice.
            var done = new HashSet<Form>();
            // A Windows Forms timer ticks on this thread's message loop, which keeps running
            // inside a modal ShowDialog, so the handler runs while action is blocked on a dialog.
            // Leaving the using disposes the timer and stops it.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes the matching forms before any is answered, because answering
                    // closes them and changes Application.OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && done.Add(f)).ToList())
                    {
                        // Mono's message box keeps its text in msgbox_text.
                        shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) ?? box.Text);
                        // An entry is added for every modal window, message box or not, before it
                        // is answered, so an empty result means no modal window opened at all.
                        answer(box);
                    }
                };
                timer.Start();
                // The timer is started before action runs, so a dialog that action opens at once
                // is still found.
                action();
            }
            return shown;
        }

        /// <summary>
        /// Setting DialogResult on a modal form ends its ShowDialog with that result.
        /// </summary>
        static void Yes(Form box) => box.DialogResult = DialogResult.Yes;

        // Clicks, as the mouse does, the delete button (the column captioned " ") of a row in the grid control's
        // grid that has one.
        static void ClickDelete(Control grids, int row)
        {
            // The delegate is declared null first so that it can call itself. all yields every
            // descendant control depth first, which finds the DataGridView however deeply the grid
            // control nests it.
            Func<Control, IEnumerable<Control>> all = null;
            all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
            // First throws when no grid has a column captioned " ", and Single below throws if the
            // chosen grid has two such columns.
            var grid = all(grids).OfType<DataGridView>().First(g => g.Columns.Cast<DataGridViewColumn>().Any(c => c.HeaderText == " "));
            // Gives the grid focus first, as a real click would, before the mouse events arrive.
            grid.Focus();
            // The click point is the centre of the delete cell in the grid's own coordinates, so
            // the row has to be on screen.
            var cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == " ").Index, row, false);
            var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // The protected On* methods are found on Control but invoked on the grid, so the
            // DataGridView overrides run, in the down, up, click order that a real click raises.
            foreach (string raise in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(Control).GetMethod(raise, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { click });
            // Processes any messages the click handlers posted before the test goes on.
            Application.DoEvents();
        }

        // Chooses the account in the account picker and clicks OK.
        static void Pick(Form box, string account)
        {
            // Moves the picker's binding source to the account's index in
            // PublicVariables.MyAccounts, which presumes the picker lists those accounts in the
            // same order.
            Field<BindingSource>(box, "bsGLMainAccounts").Position = PublicVariables.MyAccounts.FindIndex(a => a.GLAccountNo == account);
            Field<SimpleButton>(box, "btnOK").PerformClick();
        }

        [Fact]
        public void SystemConfigurationIsSavedAndMarkedCompleted()
        {
            string type = "GC " + Unique();
            // Holds the row as it was before the save, read through its own context, for the
            // restore below.
            AccConfig before;
            using (var form = Open())
            {
                using (var db = new AccoutingLINQDataContext())
                    before = db.AccConfigs.First();
                // Negating AutoProcess makes the save visible whatever the stored value was; the
                // unique type name does the same for the text.
                Field<CheckEdit>(form, "chkAutoProcessing").Checked = !before.AutoProcess;
                Field<TextEdit>(form, "txtGCInvType").Text = type;
                Field<LookUpEdit>(form, "leEFTBank").EditValue = "Current Account";
                // checkEdit5 is the box that the assertion below expects to set ConfigCompleted.
                Field<CheckEdit>(form, "checkEdit5").Checked = true;
                form.btnUpdateSysConfig.PerformClick();
            }
            // A new data context, because a context keeps the entities it has already read and
            // would not show the form's save.
            using (var db = new AccoutingLINQDataContext())
            {
                AccConfig saved = db.AccConfigs.First();
                Assert.Equal(new object[] { !before.AutoProcess, type, "Current Account", true }, new object[] { saved.AutoProcess, saved.GCInventryType, saved.EFTBankAccount, saved.ConfigCompleted });
                // Puts back the four changed fields so that later runs start from the same
                // configuration.
                saved.AutoProcess = before.AutoProcess;
                saved.GCInventryType = before.GCInventryType;
                saved.EFTBankAccount = before.EFTBankAccount;
                saved.ConfigCompleted = before.ConfigCompleted;
                db.SubmitChanges();
            }
        }

        [Fact]
        public void DefaultAccountPickedAndAppliedIsSentToThePackage()
        {
            // Read straight from the package rather than the form, so the later check of txtSales
            // compares against the stored value.
            string before = Configuration.GetConfiguration(LLConnection.GetConnection()).default_sales_account;
            // other is whichever of the two accounts differs from the current one, so picking it
            // is always a change.
            string other = before == "2010/000" ? "1000/000" : "2010/000";
            using (var form = Open())
            {
                Select(form, 1);
                Assert.Equal(before, Field<TextEdit>(form, "txtSales").Text);
                // Picking other and then before applies a change and then restores the original
                // account, and the package is checked after each apply.
                foreach (string account in new[] { other, before })
                {
                    // simpleButton1_Click opens the account picker modally; Answering hands it to
                    // Pick, and the text box should then hold the picked account.
                    Answering(() => Call(form, "simpleButton1_Click"), box => Pick(box, account));
                    Assert.Equal(account, Field<TextEdit>(form, "txtSales").Text);
                    Call(form, "btnApply_Click");
                    Assert.Equal(account, Configuration.GetConfiguration(LLConnection.GetConnection()).default_sales_account);
                }
            }
        }

        [Fact]
        public void CompanyDetailsAreUpdatedFromTheParameters()
        {
            // The package's company details, kept so they can be sent back at the end.
            Configuration.CompanyInfo before = Configuration.GetCompanyDetails(LLConnection.GetConnection());
            string name = "Co " + Unique();
            using (var db = new AccoutingLINQDataContext())
            {
                Parameter company = db.Parameters.FirstOrDefault();
                // Records whether a Parameter row had to be made, so the cleanup deletes only a
                // row that this test inserted.
                bool added = company == null;
                if (added)
                    db.Parameters.InsertOnSubmit(company = new Parameter { RegisteredName = "Test (Pty) Ltd", RegistrationNumber = "2001/000001/07" });
                string old = company.TradingName, number = company.RegistrationNumber;
                company.TradingName = name;
                // A company without a registration number is sent with an empty one.
                company.RegistrationNumber = null;
                // Saved before the form opens so that the company update reads the new trading
                // name.
                db.SubmitChanges();
                using (var form = Open())
                {
                    Select(form, 2);
                    // Empty means that no modal window of any kind came up during the update.
                    Assert.Empty(Answering(() => Call(form, "btnUpdateCompany_Click"), box => box.Close()));
                    Assert.Equal(name, Field<TextEdit>(form, "textEdit1").Text);
                }
                Assert.Equal(name, Configuration.GetCompanyDetails(LLConnection.GetConnection()).name);
                // A row this test added is deleted; an existing row gets its trading name and
                // registration number back.
                if (added)
                    db.Parameters.DeleteOnSubmit(company);
                company.TradingName = old;
                company.RegistrationNumber = number;
                db.SubmitChanges();
            }
            // Sends the original details back to the package, undoing the update the form made.
            Configuration.UpdateCompanyDetails(LLConnection.GetConnection(), before);
        }

        [Fact]
        public void NewUsersRightsAreSavedAndLoaded()
        {
            // The opt prefix and the unique part keep the cleanup's DELETE to this one user.
            string user = "opt" + Unique();
            using (var form = Open())
            {
                Select(form, 3);
                // Adding a user focuses a new grid row, whose name and password are then set
                // through the view.
                form.btnAddNewUser.PerformClick();
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gvUsers");
                view.SetRowCellValue(view.FocusedRowHandle, "UserName", user);
                view.SetRowCellValue(view.FocusedRowHandle, "Password", "pw");
                // The asserts below expect checkEdit30 to give OptionsUsers and checkEdit20 to
                // give RepGL.
                Field<CheckEdit>(form, "checkEdit30").Checked = true;
                Field<CheckEdit>(form, "checkEdit20").Checked = true;
                form.btnUpdateUsers.PerformClick();
            }
            // LoadUserRights overwrites the global rights flags that Open set, so the asserts read
            // the saved user's rights.
            Users.LoadUserRights(user);
            Assert.True(PublicVariables.OptionsUsers && PublicVariables.RepGL);
            // Rights left unticked must come back false, so a new user gets nothing it was not
            // given.
            Assert.False(PublicVariables.OptionsSysConfig || PublicVariables.IsMaster || PublicVariables.AllowProcessing);
            // ExecuteCommand passes {0} as a command parameter; it is not pasted into the SQL
            // text.
            using (var db = new AccoutingLINQDataContext())
                db.ExecuteCommand("DELETE FROM AccUserRights WHERE UserName = {0}", user);
        }

        [Fact]
        public void UserIsDeletedButAdminIsKept()
        {
            string user = "opt" + Unique();
            using (var db = new AccoutingLINQDataContext())
            {
                db.AccUserRights.InsertOnSubmit(new AccUserRight { UserName = user, Password = "pw" });
                // admin is added only when missing, so the refusal below always has a row to act
                // on.
                if (!db.AccUserRights.Any(x => x.UserName == "admin"))
                    db.AccUserRights.InsertOnSubmit(new AccUserRight { UserName = "admin", Password = "admin", IsMaster = true });
                db.SubmitChanges();
            }
            using (var form = Open())
            {
                Select(form, 3);
                var users = Field<BindingSource>(form, "bsACCUserRights");
                // admin is tried first and must be refused; the new user is then confirmed with
                // Yes and removed.
                foreach (string name in new[] { "admin", user })
                {
                    // The row index comes from the binding source's list, which presumes that the
                    // grid shows rows in list order.
                    int row = users.List.Cast<AccUserRight>().ToList().FindIndex(x => x.UserName == name);
                    var shown = Answering(() => ClickDelete(Field<Control>(form, "gridControl1"), row), Yes);
                    // Single also checks that exactly one modal window came up for each click.
                    Assert.Equal(name == "admin" ? "You are not allowed to to Delete this user!" : "Continue to Delete this user?", shown.Single());
                }
            }
            using (var db = new AccoutingLINQDataContext())
            {
                Assert.True(db.AccUserRights.Any(x => x.UserName == "admin"));
                Assert.False(db.AccUserRights.Any(x => x.UserName == user));
            }
        }

        [Fact]
        public void DefaultJournalTemplatesAreRebuilt()
        {
            // A hand-made journal is inserted first, so the exact counts below would catch a
            // rebuild that kept it.
            using (var db = new LINQYearEndDataContext())
                db.ExecuteCommand("INSERT INTO ACCJournals (JournalType, JournalDescription, JournalCD, CanRemove) VALUES ('CLNT', {0}, 'C', 1)", "By hand " + Unique());
            using (var form = Open())
            {
                // The rebuild asks for confirmation first, and Yes lets it go ahead.
                Answering(() => form.btnCreateJournals.PerformClick(), Yes);
                var journals = Field<BindingSource>(form, "bsACCJournal");
                Assert.Equal(16, journals.Count);
                // Index 1 narrows the list to 13, the SPLR count checked below.
                Field<RadioGroup>(form, "rgJournals").SelectedIndex = 1;
                Assert.Equal(13, journals.Count);
            }
            using (var db = new LINQYearEndDataContext())
            {
                // Grouped in memory after ToList and ordered so that CLNT comes before SPLR. Each
                // string is the type, its journal count and its account-line count, for example 16
                // CLNT journals holding 22 lines.
                Assert.Equal(new[] { "CLNT 16 22", "SPLR 13 18" }, db.ACCJournals.ToList().GroupBy(x => x.JournalType).OrderBy(g => g.Key)
                    .Select(g => g.Key + " " + g.Count() + " " + g.Sum(x => x.AccJournalAccounts.Count)));
                // 40 is the 22 client lines plus the 18 supplier lines, so no account line is left
                // outside these journals.
                Assert.Equal(40, db.AccJournalAccounts.Count());
                Assert.Equal(new[] { "8200/000 D", "9500/000 D" }, db.ACCJournals.Single(x => x.JournalType == "CLNT" && x.JournalDescription == "Credit Adjustment Inclusive")
                    .AccJournalAccounts.Select(x => x.GLAccountNo + " " + x.CD).OrderBy(x => x));
            }
        }

        [Fact]
        public void EditedJournalTemplateIsSavedWithoutTheRemovedLine()
        {
            using (var form = Open())
            {
                // Rebuilding first gives the known 40 account lines, so one delete should leave
                // 39.
                Answering(() => form.btnCreateJournals.PerformClick(), Yes);
                var journals = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gvDJ");
                // The Bad Debt row's index in the binding list serves as its row handle, which
                // holds while the grid is unsorted.
                journals.FocusedRowHandle = Field<BindingSource>(form, "bsACCJournal").List.Cast<ACCJournal>().ToList().FindIndex(x => x.JournalDescription == "Bad Debt");
                journals.SetRowCellValue(journals.FocusedRowHandle, "JournalDescription", "Bad Debt Written Off");
                // The delete button of the VAT line.
                Answering(() => ClickDelete(Field<Control>(form, "gcDJ"), 1), Yes);
                // Saving writes both the new description and the removed line.
                form.btnUpdateJournals.PerformClick();
            }
            using (var db = new LINQYearEndDataContext())
            {
                // Only 3150/000 remains on the renamed journal.
                Assert.Equal(new[] { "3150/000" }, db.ACCJournals.Single(x => x.JournalType == "CLNT" && x.JournalDescription == "Bad Debt Written Off")
                    .AccJournalAccounts.Select(x => x.GLAccountNo));
                Assert.Equal(39, db.AccJournalAccounts.Count());
            }
        }

        [Fact]
        public void TabsFollowTheUsersOptionsRights()
        {
            // Only the system configuration and accounts rights are withheld.
            using (var form = Open(sysConfig: false, accounts: false))
            {
                var tree = Field<DevExpress.XtraTreeList.TreeList>(form, "treeList1");
                // The tab pages and the tree's nodes must follow the same pattern, hidden for the
                // two withheld rights.
                Assert.Equal(new[] { false, false, true, true }, new[] { "xtSysConfig", "xtAccounts", "xtCompany", "xtUsers" }
                    .Select(p => Field<DevExpress.XtraTab.XtraTabPage>(form, p).PageVisible));
                Assert.Equal(new[] { false, false, true, true }, Enumerable.Range(0, 4).Select(i => tree.Nodes[0].Nodes[i].Visible));
                // The root, then Users (the second node shown) picks the Users page, the hidden pages keeping their places.
                ((TreeView)tree).SelectedNode = ((TreeView)tree).Nodes[0];
                ((TreeView)tree).SelectedNode = ((TreeView)tree).Nodes[0].Nodes[1];
                // The selected page of tabConfig shows that the second visible node maps to the
                // Users page.
                Assert.Equal("xtUsers", Field<DevExpress.XtraTab.XtraTabControl>(form, "tabConfig").SelectedTabPage.Name);
            }
        }
    }
}
