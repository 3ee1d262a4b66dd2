/*
 * Accounting login for a user the caller already knows: the caller sets UserName, the form shows it
 * and asks for the password. On a matching AccUserRights row the user's rights are loaded into
 * PublicVariables and the form closes with OK; otherwise it says why and stays open.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorlaNo.Classes;

namespace NorlaNo
{
    public partial class frmLoginAcc : DevExpress.XtraEditors.XtraForm
    {
        public string UserName;

        public frmLoginAcc()
        {
            InitializeComponent();
        }

        private void frmLoginAcc_Load(object sender, EventArgs e)
        {
            txtUserName.Text = UserName;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (Users.CheckUserName(UserName) == false)
            {
                XtraMessageBox.Show("The user " + UserName + " has no access to the Accounting module.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (txtPassword.Text == "")
            {
                XtraMessageBox.Show("Please enter the password.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (Users.CheckUserPassword(UserName, txtPassword.Text) == false)
            {
                XtraMessageBox.Show("The password is not correct.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtPassword.Text = "";
                return;
            }

            Users.LoadUserRights(UserName);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
