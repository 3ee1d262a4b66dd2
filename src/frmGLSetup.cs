/*
 * The chart of accounts of the accounting package. The grid lists every account
 * (GLAccounts.ListAccounts) grouped by account type; the focused account fills the edit fields
 * below it. Add sends the fields as a new account (GLAccounts.CreateAccount, with the account type,
 * sub type and report category picked from the package's lists), Update sends the name and report
 * category of the account number (UpdateAccount) and Delete removes it (DeleteAccount). The user's
 * rights enable each button (GLAdd, GLEdit, GLDelete) and show the list (GLView). The list is read
 * again after every change and kept as the session's account list.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using NorlaNo.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NorlaNo
{
    public partial class frmGLSetup : DevExpress.XtraEditors.XtraForm
    {
        private List<GLAccounts.GLMainAccounts> Accounts = new List<GLAccounts.GLMainAccounts>();
        private List<GLAccounts.AccountTypes> AccountTypes = new List<GLAccounts.AccountTypes>();
        private List<ReportGroups.ReportCategories> ReportCategories = new List<ReportGroups.ReportCategories>();

        public frmGLSetup()
        {
            InitializeComponent();
        }

        private void frmGLSetup_Load(object sender, EventArgs e)
        {
            AccountTypes = GLAccounts.ListAccountTypes(LLConnection.GetConnection());
            bsAccountTypes.DataSource = AccountTypes;

            ReportCategories = ReportGroups.ListReportCategories(LLConnection.GetConnection());
            bsReportCategories.DataSource = ReportCategories;

            cmbSubType.Properties.Items.AddRange(Enum.GetNames(typeof(GLAccounts.SubType)));
            cmbSubType.EditValue = GLAccounts.SubType.LEDGER.ToString();

            grdAccounts.Visible = PublicVariables.GLView;
            btnAdd.Enabled = PublicVariables.GLAdd;
            btnUpdate.Enabled = PublicVariables.GLEdit;
            btnDelete.Enabled = PublicVariables.GLDelete;

            this.LoadAccounts();
        }

        private void LoadAccounts()
        {
            Accounts = GLAccounts.ListAccounts(LLConnection.GetConnection());
            PublicVariables.MyAccounts = Accounts;
            bsGLMainAccounts.DataSource = Accounts;
        }

        /// <summary>
        /// The grid is sorted by account type, so the row handle is looked up by the account
        /// number it shows rather than used as an index into Accounts.
        /// </summary>
        private void gvAccounts_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            string AccountNo = Convert.ToString(gvAccounts.GetRowCellValue(e.FocusedRowHandle, "GLAccountNo"));
            GLAccounts.GLMainAccounts Account = Accounts.Where(x => x.GLAccountNo == AccountNo).FirstOrDefault();

            if (Account != null)
            {
                txtAccountNo.Text = Account.GLAccountNo;
                txtAccountName.Text = Account.GLAccountName;
                txtParentAccount.Text = Account.GLParentAccount;
                leAccountType.EditValue = Account.GLAccountType;
                cmbSubType.EditValue = Account.GLSubType;
                leReportCategory.EditValue = Account.GLReportCategory;
            }
        }

        private bool AccountEntered(string Caption)
        {
            if (txtAccountNo.Text.Trim() == "" || txtAccountName.Text.Trim() == "")
            {
                XtraMessageBox.Show("Please enter an Account Number and Name.", Caption, MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (this.AccountEntered("Add Account"))
            {
                bool Added = GLAccounts.CreateAccount(LLConnection.GetConnection(), txtAccountNo.Text, txtAccountName.Text, Convert.ToString(leAccountType.EditValue),
                                                      cmbSubType.Text, txtParentAccount.Text, Convert.ToString(leReportCategory.EditValue));
                if (Added)
                {
                    this.LoadAccounts();
                }
                else
                {
                    XtraMessageBox.Show("The Account could not be added.", "Add Account", MessageBoxButtons.OK,
                                         MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// UpdateAccount shows a message when the update fails; the reloaded list shows the result.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (this.AccountEntered("Update Account"))
            {
                GLAccounts.UpdateAccount(LLConnection.GetConnection(), txtAccountNo.Text, txtAccountName.Text, Convert.ToString(leReportCategory.EditValue));
                this.LoadAccounts();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult Result = XtraMessageBox.Show("Continue to Delete Account " + txtAccountNo.Text.Trim() + "?", "Delete Account", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Exclamation);

            if (Result == DialogResult.Yes)
            {
                if (GLAccounts.DeleteAccount(LLConnection.GetConnection(), txtAccountNo.Text))
                {
                    this.LoadAccounts();
                }
                else
                {
                    XtraMessageBox.Show("The Account could not be deleted.", "Delete Account", MessageBoxButtons.OK,
                                         MessageBoxIcon.Error);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }
    }
}
