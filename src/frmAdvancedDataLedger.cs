using System;
using System.Collections.Generic;
using NorlaNo.Classes;
using static NorlaNo.Classes.Scripts;

namespace NorlaNo
{
    /// <summary>
    /// The Advanced Data Ledger: the ledger lines of one account category for a period, summed per
    /// month in ExpenseData (ctrlData), with sales and cost of sales from the stock system for the
    /// expense category. ExpenseData previews the summary and exports it to AccFinReports
    /// ("Export to Master").
    /// </summary>
    public partial class frmAdvancedDataLedger : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The radio items follow the enum's order: Inc, Exp, Asset, Liab, Eqt.
        /// </summary>
        GLAccounts.FinCategories FinCat = GLAccounts.FinCategories.INC;

        public frmAdvancedDataLedger()
        {
            InitializeComponent();
        }

        private void frmAdvancedDataLedger_Load(object sender, EventArgs e)
        {
            DateTime[] FinDates = FinPer.ReturnFinPeriodDates(PublicVariables.MyConfiguration.financial_year_start);
            deFromDate.EditValue = FinDates[0];
            deToDate.EditValue = FinDates[1];
        }

        private void rgCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            FinCat = (GLAccounts.FinCategories)rgCategory.SelectedIndex;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            DateTime FromDate = (DateTime)deFromDate.EditValue;
            DateTime ToDate = (DateTime)deToDate.EditValue;
            List<DataTransactions> GLDataList = new List<DataTransactions>();
            List<DataTransactions> SalesList = new List<DataTransactions>();
            List<GLAccounts.GLExpenseAccountsList> Accounts = new List<GLAccounts.GLExpenseAccountsList>();

            switch (FinCat)
            {
                case GLAccounts.FinCategories.INC: Accounts = GLAccounts.ListIncomeAccountsNameOnly(LLConnection.GetConnection()); break;
                case GLAccounts.FinCategories.EXP: Accounts = GLAccounts.ListExpenseAccountsNameOnly(LLConnection.GetConnection()); break;
                case GLAccounts.FinCategories.ASS: Accounts = GLAccounts.ListAssetAccountsNameOnly(LLConnection.GetConnection()); break;
                case GLAccounts.FinCategories.LIA: Accounts = GLAccounts.ListLiabilityAccountsNameOnly(LLConnection.GetConnection()); break;
                case GLAccounts.FinCategories.EQU: Accounts = GLAccounts.ListEquityAccountsNameOnly(LLConnection.GetConnection()); break;
            }

            // the end date is taken in full, as the Reports screen's data view does
            foreach (GLAccounts.GLExpenseAccountsList item in Accounts)
            {
                GLDataList.AddRange(Scripts.ListTransactionsGLData(LLConnection.GetConnection(), FromDate, ToDate.AddDays(1), item.GLAccountNo));
            }

            // expenses are set against the sales and cost of sales of the income accounts
            if (FinCat == GLAccounts.FinCategories.EXP)
            {
                foreach (GLAccounts.GLExpenseAccountsList item in GLAccounts.ListIncomeAccountsNameOnly(LLConnection.GetConnection()))
                {
                    SalesList.AddRange(clsDataLedger.GetSales(FromDate, ToDate, item.GLAccountNo, PublicVariables.MyConfiguration.default_costofsale_account));
                }
            }

            ExpenseData.FromDate = FromDate;
            ExpenseData.ToDate = ToDate;
            ExpenseData.FinCat = FinCat;
            ExpenseData.LoadDataTransaction(GLDataList, SalesList);
        }
    }
}
