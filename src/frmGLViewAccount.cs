/*
 * Fills the grid with transactions for the account in SelAccount, between the dates in the two
 * date editors. Load first sets those dates from the financial year and then reads the list;
 * Refresh reads it again with whatever dates the user has since entered.
 */
using System;
using NorlaNo.Classes;

namespace NorlaNo
{
    /// <summary>
    /// Lists one GL account's transactions (SelAccount.GLAccountNo) between two dates, the current
    /// financial year by default, through GLAccounts.ListTransactions.
    /// </summary>
    public partial class frmGLViewAccount : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Callers set this before showing the form, because Load reads its account number for the
        /// title and the query.
        /// </summary>
        public GLAccounts.GLMainAccounts SelAccount = new GLAccounts.GLMainAccounts();

        public frmGLViewAccount()
        {
            InitializeComponent();
        }

        private void frmGLViewAccount_Load(object sender, EventArgs e)
        {
            // Element 0 becomes the From date and element 1 the To date.
            DateTime[] FinDates = FinPer.ReturnFinPeriodDates(PublicVariables.MyConfiguration.financial_year_start);
            deFromDate.EditValue = FinDates[0];
            deToDate.EditValue = FinDates[1];
            this.Text = "GL Account " + SelAccount.GLAccountNo;

            LoadTransactions();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadTransactions();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LoadTransactions()
        {
            // Both editors must hold a date here, since EditValue is cast straight to DateTime.
            bsGLTransactions.DataSource = GLAccounts.ListTransactions(LLConnection.GetConnection(), (DateTime)deFromDate.EditValue, (DateTime)deToDate.EditValue, SelAccount.GLAccountNo);
        }
    }
}
