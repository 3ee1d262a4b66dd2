/*
 * Exercises the accounting login and the main window's start-up by showing real forms and letting
 * a timer answer the modal dialogs they open. NewUser and DeleteUser add and remove AccUserRights
 * rows under a fresh name per test. Answering wraps an action so that a ShowDialog blocking inside
 * it is met by the timer, which fills in a login form or closes any other dialog. After a login,
 * the tests read the user's rights back from PublicVariables or from the main form's ribbon and
 * accordion items found by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using NorlaNo.Classes;
using Xunit;

namespace NorlaNo.Tests
{
    // The start of the program: the accounting login (under Xvfb, through the form's own buttons).
    public class StartTests
    {
        // An AccUserRights row of a new user with the given password; the user may edit the GL and the users, nothing else.
        static string NewUser(string password)
        {
            string user = "start" + Guid.NewGuid().ToString("N").Substring(0, 12);
            using (var db = new AccoutingLINQDataContext())
            {
                // Only EditGL and OptionsUsers are set; the other rights keep their defaults,
                // which the login test expects to read as false.
                db.AccUserRights.InsertOnSubmit(new AccUserRight { UserName = user, Password = password, IsActive = true, EditGL = true, OptionsUsers = true });
                db.SubmitChanges();
            }
            return user;
        }

        static void DeleteUser(string user)
        {
            using (var db = new AccoutingLINQDataContext())
                db.ExecuteCommand("DELETE FROM AccUserRights WHERE UserName = {0}", user);
        }

        // Runs the action while answering the dialogs it opens: a login gets the password and a click on Login, any
        // other dialog (Options, a message box) is closed. Returns what was answered: a message's text or a dialog's name.
        internal static List<string> Answering(Action action, string password = null)
        {
            var answered = new List<string>();
            // The timer ticks every 100 ms on this thread's message loop, which keeps running
            // while the action is blocked in a modal dialog.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only the innermost dialog of this thread is answered: the ones below it are still running the code that
                // opened it, and other threads' dialogs belong to other tests.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !f.InvokeRequired);
                if (dialog != null)
                {
                    // Mono's message box keeps its text in msgbox_text.
                    answered.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog) ?? dialog.Name);
                    if (dialog is frmLoginAcc)
                        Login(dialog, password);
                    else
                        dialog.Close();
                }
            };
            timer.Start();
            // The timer is disposed even if the action throws, so it stops answering dialogs after
            // the action ends.
            try { action(); } finally { timer.Dispose(); }
            return answered;
        }

        // Types the password into the shown login and clicks Login.
        static void Login(Form login, string password)
        {
            // Controls.Find searches nested containers too, and [0] requires the control to exist.
            login.Controls.Find("txtPassword", true)[0].Text = password;
            ((Button)login.Controls.Find("btnLogin", true)[0]).PerformClick();
        }

        [Fact]
        public void LoginWithTheRightPasswordLoadsTheUsersRights()
        {
            string user = NewUser("pw1");
            using (var login = new frmLoginAcc { UserName = user })
            {
                login.Show();
                Assert.Equal(user, login.Controls.Find("txtUserName", true)[0].Text);

                // A right password opens no dialog, so nothing is answered.
                Assert.Empty(Answering(() => Login(login, "pw1")));

                // Success sets DialogResult to OK and hides the form.
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.False(login.Visible);
            }
            Assert.Equal(user, PublicVariables.UserName);
            Assert.True(PublicVariables.IsActive && PublicVariables.EditGL);
            Assert.False(PublicVariables.IsMaster || PublicVariables.RepGL || PublicVariables.AllowProcessing);
            DeleteUser(user);
        }

        [Fact]
        public void LoginStaysOpenOnAWrongOrEmptyPasswordOrAnUnknownUser()
        {
            string user = NewUser("pw2");
            // Cleared so the final assert proves that no failed attempt writes a user name.
            PublicVariables.UserName = null;
            using (var login = new frmLoginAcc { UserName = user })
            {
                login.Show();
                // Each wrong or empty attempt shows one message box, whose text is returned, and
                // the form stays open.
                Assert.Equal(new[] { "The password is not correct." }, Answering(() => Login(login, "pw1")));
                Assert.Equal(new[] { "Please enter the password." }, Answering(() => Login(login, "")));
                Assert.True(login.Visible);
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
            }
            string nobody = "nobody" + Guid.NewGuid().ToString("N").Substring(0, 12);
            using (var login = new frmLoginAcc { UserName = nobody })
            {
                login.Show();
                // A user with no AccUserRights row gets a message that names the user.
                Assert.Equal(new[] { "The user " + nobody + " has no access to the Accounting module." }, Answering(() => Login(login, "pw2")));
                Assert.True(login.Visible);
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
            }
            Assert.Null(PublicVariables.UserName);
            DeleteUser(user);
        }
        [Fact]
        public void FirstRunSeedsAdminAndTheUserThenLogsInAndOpensOptions()
        {
            // An empty AccUserRights table is the first-run state.
            using (var db = new AccoutingLINQDataContext())
                db.ExecuteCommand("DELETE FROM AccUserRights");
            string user = "start" + Guid.NewGuid().ToString("N").Substring(0, 12);
            PublicVariables.UserName = null;

            using (var main = new frmMainAccounting { UserName = user })
            {
                // Showing the main form runs the whole start-up. The first answers are a login,
                // the options settings form and a second login, each filled with 1111 or closed.
                List<string> answered = Answering(() => main.Show(), "1111");
                Assert.Equal(new[] { "frmLoginAcc", "frmOptionsSettings", "frmLoginAcc" }, answered.Take(3));
            }

            using (var db = new AccoutingLINQDataContext())
            {
                // Two master users with OptionsUsers result, in ID order: the admin row first,
                // then the new user with the password typed at login.
                Assert.Equal(new[] { "admin/admin", user + "/1111" }, db.AccUserRights.Where(u => u.IsMaster && u.OptionsUsers).OrderBy(u => u.ID).ToList().Select(u => u.UserName + "/" + u.Password));
                db.ExecuteCommand("DELETE FROM AccUserRights");
            }
            Assert.Equal(user, PublicVariables.UserName);
        }

        [Fact]
        public void TheRibbonAndAccordionShowWhatTheUsersRightsAllow()
        {
            string user = NewUser("pw3");
            using (var main = new frmMainAccounting { UserName = user })
            {
                // Logs in through the main form, so its start-up sets the ribbon and accordion
                // from this user's rights.
                Answering(() => main.Show(), "pw3");
                // With only EditGL and OptionsUsers set, the General Ledger items show, the bank
                // accounts and reports items stay hidden, and Options shows.
                Assert.True(Field<AccordionControlElement>(main, "aceGenLedger").Visible);
                Assert.Equal(BarItemVisibility.Always, Field<BarButtonItem>(main, "btnGeneralLedger").Visibility);
                Assert.False(Field<AccordionControlElement>(main, "aceBankAccounts").Visible || Field<AccordionControlElement>(main, "aceReports").Visible);
                Assert.Equal(BarItemVisibility.Never, Field<BarButtonItem>(main, "bbtnReports").Visibility);
                Assert.True(Field<AccordionControlElement>(main, "aceOptions").Visible);
            }
            DeleteUser(user);
        }

        /// <summary>
        /// Reads a field of any visibility by name, used here for the designer's ribbon and
        /// accordion items.
        /// </summary>
        static T Field<T>(Form form, string name) => (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }
}
