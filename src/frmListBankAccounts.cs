/*
 * The bank accounts of the accounting package. The grid lists them (BankAccounts.ListBankAccounts);
 * the focused one fills the edit fields below it. Add sends the fields as a new bank account
 * (BankAccounts.AddBankAccount) and Update saves them over the bank account of that name
 * (UpdateBankAccount); the ledger account a bank account keeps its books on is picked from the
 * package's chart of accounts. The list is read again after every change.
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
    public partial class frmListBankAccounts : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Two caches are kept, each read through a fresh LLConnection connection: the chart of
        /// accounts, read once at load, and BankAccountsList, which LoadBankAccounts replaces after
        /// each successful save. Focusing a grid row copies the matching cached record into the
        /// editors. Add and Update both send whatever the editors hold at that moment, and a failed
        /// call leaves the editors as they are so the user can try again.
        /// </summary>
        private List<BankAccounts.BankAccountList> BankAccountsList = new List<BankAccounts.BankAccountList>();
        /// <summary>
        /// Rows for the ledger-account lookup; these are not read again after a save.
        /// </summary>
        private List<GLAccounts.GLMainAccounts> Accounts = new List<GLAccounts.GLMainAccounts>();

        public frmListBankAccounts()
        {
            InitializeComponent();
        }

        private void frmListBankAccounts_Load(object sender, EventArgs e)
        {
            // The accounts are bound before the bank accounts are loaded, so the lookup already
            // holds its rows when bank-account records start filling the editors.
            Accounts = GLAccounts.ListAccounts(LLConnection.GetConnection());
            bsGLMainAccounts.DataSource = Accounts;

            this.LoadBankAccounts();
        }

        private void LoadBankAccounts()
        {
            // The whole list is replaced rather than edited, so the focus handler always searches
            // the same rows the grid shows.
            BankAccountsList = BankAccounts.ListBankAccounts(LLConnection.GetConnection());
            bsBankAccountList.DataSource = BankAccountsList;
        }

        private void gvBankAccounts_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The focused row is matched to a cached record by its Name cell, so if two bank
            // accounts share a name, the first one in the list fills the editors. If nothing
            // matches, for example when no row is focused, the editors keep their previous values.
            string BankName = Convert.ToString(gvBankAccounts.GetRowCellValue(e.FocusedRowHandle, "Name"));
            BankAccounts.BankAccountList BankAccount = BankAccountsList.Where(x => x.Name == BankName).FirstOrDefault();

            if (BankAccount != null)
            {
                txtName.Text = BankAccount.Name;
                txtDescription.Text = BankAccount.Description;
                txtCategory.Text = BankAccount.Category;
                txtInstitution.Text = BankAccount.Institution;
                txtBankAccountNumber.Text = BankAccount.InstitutionAccount;
                txtBranchName.Text = BankAccount.BranchName;
                txtBranchCode.Text = BankAccount.BranchCode;
                // The lookup's value is the stored ledger account number. The lookup's rows come
                // from Accounts.
                leAccountNumber.EditValue = BankAccount.AccountNumber;
                chkActive.Checked = BankAccount.Active;
                chkDefault.Checked = BankAccount.Default;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Convert.ToString turns an empty lookup into an empty string. Note that the argument
            // order differs from the on-screen order: category comes before institution, and
            // description comes after branch code.
            bool Saved = BankAccounts.AddBankAccount(LLConnection.GetConnection(), txtName.Text, txtCategory.Text, txtInstitution.Text, txtBankAccountNumber.Text,
                                                     txtBranchName.Text, txtBranchCode.Text, txtDescription.Text, Convert.ToString(leAccountNumber.EditValue), chkActive.Checked, chkDefault.Checked);
            if (Saved)
            {
                this.LoadBankAccounts();
            }
            else
            {
                XtraMessageBox.Show("The Bank Account could not be added.", "Add Bank Account", MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // The arguments follow the same order as AddBankAccount. The grid is read again only
            // when the call returns true.
            bool Saved = BankAccounts.UpdateBankAccount(LLConnection.GetConnection(), txtName.Text, txtCategory.Text, txtInstitution.Text, txtBankAccountNumber.Text,
                                                        txtBranchName.Text, txtBranchCode.Text, txtDescription.Text, Convert.ToString(leAccountNumber.EditValue), chkActive.Checked, chkDefault.Checked);
            if (Saved)
            {
                this.LoadBankAccounts();
            }
            else
            {
                XtraMessageBox.Show("The Bank Account could not be saved.", "Update Bank Account", MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }
    }
}
