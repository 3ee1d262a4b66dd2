using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NorlaNo.Classes;
using Xunit;

namespace NorlaNo.Tests
{
    // The start of the program: the accounting login (under Xvfb, through the form's own buttons).
    public class StartTests
    {
        // An AccUserRights row of a new user with the given password; the user may edit the GL and nothing else.
        static string NewUser(string password)
        {
            string user = "start" + Guid.NewGuid().ToString("N").Substring(0, 12);
            using (var db = new AccoutingLINQDataContext())
            {
                db.AccUserRights.InsertOnSubmit(new AccUserRight { UserName = user, Password = password, IsActive = true, EditGL = true });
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
        static List<string> Answering(Action action, string password = null)
        {
            var answered = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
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
            try { action(); } finally { timer.Dispose(); }
            return answered;
        }

        // Types the password into the shown login and clicks Login.
        static void Login(Form login, string password)
        {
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

                Assert.Empty(Answering(() => Login(login, "pw1")));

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
            PublicVariables.UserName = null;
            using (var login = new frmLoginAcc { UserName = user })
            {
                login.Show();
                Assert.Equal(new[] { "The password is not correct." }, Answering(() => Login(login, "pw1")));
                Assert.Equal(new[] { "Please enter the password." }, Answering(() => Login(login, "")));
                Assert.True(login.Visible);
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
            }
            string nobody = "nobody" + Guid.NewGuid().ToString("N").Substring(0, 12);
            using (var login = new frmLoginAcc { UserName = nobody })
            {
                login.Show();
                Assert.Equal(new[] { "The user " + nobody + " has no access to the Accounting module." }, Answering(() => Login(login, "pw2")));
                Assert.True(login.Visible);
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
            }
            Assert.Null(PublicVariables.UserName);
            DeleteUser(user);
        }
    }
}
