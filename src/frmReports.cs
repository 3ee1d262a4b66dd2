using System;
using DevExpress.XtraTab;
using NorlaNo.Classes;

namespace NorlaNo
{
    /// <summary>
    /// The report centre: one page per report control, shown by the user's report rights (the CSV
    /// exports also need RepCSV). PDF reports are shown in PDFView; the General Ledger data view
    /// fills ExpenseData, which takes PDFView's place while its page is selected.
    /// </summary>
    public partial class frmReports : DevExpress.XtraEditors.XtraForm
    {
        public frmReports()
        {
            InitializeComponent();
        }

        private void frmReports_Load(object sender, EventArgs e)
        {
            tpTrialBalance.PageVisible = PublicVariables.RepTrialBalance;
            tpIncomeStatement.PageVisible = PublicVariables.RepIncomeStatement;
            tpTaxReport.PageVisible = PublicVariables.RepTaxReport;
            tpGeneralLedger.PageVisible = PublicVariables.RepGL;
            tpGLData.PageVisible = PublicVariables.RepGL;
            tpTrialBalanceCSV.PageVisible = PublicVariables.RepTrialBalance && PublicVariables.RepCSV;
            tpIncomeStatementCSV.PageVisible = PublicVariables.RepIncomeStatement && PublicVariables.RepCSV;
            tpTaxReportCSV.PageVisible = PublicVariables.RepTaxReport && PublicVariables.RepCSV;
            tpGeneralLedgerCSV.PageVisible = PublicVariables.RepGL && PublicVariables.RepCSV;
        }

        private void xtcReports_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            ExpenseData.Visible = e.Page == tpGLData;
            PDFView.Visible = !ExpenseData.Visible;
        }
    }
}
