/*
 * Lets the user pick a cashbook account and date range, load its transactions into a grid, tick
 * them reconciled or unreconciled, and compare the reconciled balance with an entered statement
 * balance. Load fills the date pickers and the bank account lookup. Each picker's Closed event
 * caches its date in a field, and OK and Print read those fields, not the editors. OK fetches the
 * transaction list and opening figures, then CalcTotals. A tick in the reconciled column writes to
 * the database and flips the in-memory row before CalcTotals runs again. Entering the statement
 * balance also reruns CalcTotals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;

using DevExpress.XtraReports.UI;

namespace NorlaNo
{
    public partial class frmReconCashbooks : DevExpress.XtraEditors.XtraForm
    {
        #region Local Variables

        /// <summary>
        /// Cached dates with time of day dropped. A date typed into a picker without its drop-down
        /// closing is not copied here.
        /// </summary>
        private DateTime DateFrom;
        private DateTime DateTo;
        private DateTime StatementDate;

        /// <summary>
        /// Lookup rows from the database; Load makes the first one the default account.
        /// </summary>
        private List<NorlaNo.Classes.BankAccounts.BankAccountList> BankAccountsList = new List<NorlaNo.Classes.BankAccounts.BankAccountList>();
        private NorlaNo.Classes.BankAccounts.BankAccountList SelectedBankAccount = new NorlaNo.Classes.BankAccounts.BankAccountList();
        
        /// <summary>
        /// Grid data source after OK and the only list CalcTotals sums; it stays empty until OK is
        /// pressed.
        /// </summary>
        private List<NorlaNo.Classes.Reconcile.Recon> ReconList = new List<Classes.Reconcile.Recon>();
        private List<NorlaNo.Classes.Reconcile.Recon> ReconListCalc = new List<Classes.Reconcile.Recon>();

        private int SelectedRow;
        /// <summary>
        /// The account reconciled on OK; Load sets it (and AccountName) to the first bank account
        /// shown, and a pick from the lookup replaces both.
        /// </summary>
        private string CashbookAccount = "8300/000";
        private string AccountName = "";
        
        /// <summary>
        /// Opening figures from GenerateRecon's out parameters; CalcTotals adds the debit and
        /// credit to the reconciled totals.
        /// </summary>
        private double startdebit = 0;
        private double startcredit = 0;
        private double startbalance = 0;
        private double UnRecReceipts = 0;
        private double UnRecPayments = 0;
        private double UnRecBalance = 0;
        private double RecReceipts = 0;
        private double RecPayments = 0;
        private double RecBalance = 0;
        /// <summary>
        /// Taken from the Statement Balance box on Enter or Leave; Difference is this minus
        /// RecBalance.
        /// </summary>
        private double StatementBalance = 0;
        private double Difference = 0;
        private byte[] DocBuffer;

        #endregion


        public frmReconCashbooks()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        private void frmReconCashbooks_Load(object sender, EventArgs e)
        {
            // The default range runs from the first day of the current month to today.
            this.deFrom.DateTime = NorlaNo.Classes.General.GetFirstDayOfMonth(DateTime.Now);
            this.deTo.DateTime = DateTime.Now;
            this.deStatementDate.DateTime = DateTime.Now;

            // Round-tripping EditValue through a string and taking Date leaves midnight on each
            // cached date.
            this.DateFrom = Convert.ToDateTime(this.deFrom.EditValue.ToString()).Date;
            this.DateTo = Convert.ToDateTime(this.deTo.EditValue.ToString()).Date;
            this.StatementDate = Convert.ToDateTime(this.deStatementDate.EditValue.ToString()).Date;

            BankAccountsList = Classes.BankAccounts.ListBankAccounts(LLConnection.GetConnection());
            bsBankAccountList.DataSource = BankAccountsList;
            bsBankAccountList.MoveFirst();

            // The defaults come from the first bank account, when there is one.
            if (BankAccountsList.Count > 0)
            {
                txtCashbookAccount.Text = BankAccountsList[0].AccountNumber;
                lookUpEdit1.EditValue = BankAccountsList[0].AccountNumber;
                this.CashbookAccount = BankAccountsList[0].AccountNumber;
                this.AccountName = BankAccountsList[0].Name;
            }
        }

        private void lookUpEdit1_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            
        }

        private void lookUpEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // EditValue holds the lookup's ValueMember (AccountNumber) and Text its DisplayMember
            // (Name), so the number drives OK and the name drives Print. The matching below is by
            // name, and gives null if none matches.
            txtCashbookAccount.Text = lookUpEdit1.EditValue.ToString();
            this.CashbookAccount = lookUpEdit1.EditValue.ToString();
            this.AccountName = lookUpEdit1.Text;
            SelectedBankAccount = BankAccountsList.Where(x => x.Name == this.AccountName).FirstOrDefault();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Uses the cached dates and account number; the out parameters overwrite the opening
            // figures that CalcTotals later adds in.
            ReconList = Classes.Reconcile.GenerateRecon(LLConnection.GetConnection(),this.DateFrom, this.DateTo, this.CashbookAccount, out startdebit, out startcredit, out startbalance);
            bsRecon.DataSource = ReconList;

            // Receipts are debits and payments credits, matching the grid's column captions.
            txtReconPayments.Text = startcredit.ToString("N2");
            txtReconReceipts.Text = startdebit.ToString("N2");
            txtStartBalance.Text = startbalance.ToString("N2"); 

            this.CalcTotals();
        }

        private void gvRecon_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            this.SelectedRow = e.RowHandle;
        }

        private void gvRecon_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            this.SelectedRow = e.RowHandle;
        }

        private void gvRecon_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            
        }

        private void gvRecon_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            Boolean ret = true;

            int row = e.RowHandle;
            int col = e.Column.ColumnHandle;

            // Only the reconciled column acts. During CellValueChanging the grid still holds the
            // old value, so recon is the state before the click. False means the row is being
            // reconciled now, and true means it is being unreconciled.
            if (e.Column.ColumnHandle == colreconciled.ColumnHandle)
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

                int id = Convert.ToInt32(view.GetRowCellValue(row, colid.FieldName).ToString());
                Boolean recon = Convert.ToBoolean(view.GetRowCellValue(row, colreconciled.FieldName).ToString());

                switch (recon)
                {
                    case false: Classes.Reconcile.ReconTransaction(LLConnection.GetConnection(), id,"");
                         break;
                    case true: Classes.Reconcile.UnreconTransaction(LLConnection.GetConnection(), id);
                         break;
                }

                gvRecon.RefreshRow(row);

                // Uses the row handle as the list index, which holds while rows keep list order;
                // the view turns sorting off. The flag is set to the new state so CalcTotals sees
                // it before the grid commits the edit.
                ReconList[row].reconciled = (!recon ? true : false);

                this.CalcTotals();
            }
        }

        private void CalcTotals()
        {
            // Splits rows by the reconciled flag, and an empty list gives zeros. Example:
            // startdebit 100 and startcredit 40, with reconciled rows of 500 receipts and 200
            // payments. That gives RecReceipts 600, RecPayments 240 and RecBalance 360. A
            // statement balance of 400 then gives a Difference of 40.
            UnRecReceipts = Convert.ToDouble(ReconList.Where(x => x.reconciled == false).Sum(x => x.debitamount).ToString());
            UnRecPayments = Convert.ToDouble(ReconList.Where(x => x.reconciled == false).Sum(x => x.creditamount).ToString());
            // Unreconciled totals leave out the opening figures, unlike the reconciled ones below.
            UnRecBalance = UnRecReceipts - UnRecPayments;

            RecReceipts = Convert.ToDouble(ReconList.Where(x => x.reconciled == true).Sum(x => x.debitamount).ToString());
            RecPayments = Convert.ToDouble(ReconList.Where(x => x.reconciled == true).Sum(x => x.creditamount).ToString());

            RecReceipts = RecReceipts + startdebit;
            RecPayments = RecPayments + startcredit;
            RecBalance = RecReceipts - RecPayments;

            Difference = StatementBalance - RecBalance;

            txtReconedPayments.Text = RecPayments.ToString("N2");
            txtReconedReceipts.Text = RecReceipts.ToString("N2");
            txtUnReconPayments.Text = UnRecPayments.ToString("N2");
            txtUnReconReceipts.Text = UnRecReceipts.ToString("N2");
            txtReconedBalance.Text = RecBalance.ToString("N2");
            txtUnReconBalance.Text = UnRecBalance.ToString("N2");
            txtDifference.Text = Difference.ToString("N2");

        }

        private void deFrom_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            this.DateFrom = Convert.ToDateTime(this.deFrom.EditValue.ToString()).Date;
        }

        private void deTo_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            this.DateTo = Convert.ToDateTime(this.deTo.EditValue.ToString()).Date;
        }

        private void deStatementDate_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            this.StatementDate = Convert.ToDateTime(this.deStatementDate.EditValue.ToString()).Date;
        }

        private void txtAccountNumber_Properties_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter. An empty text, or one that cannot be parsed as a number, reads
            // as 0 here, and the same applies to the Leave handler.
            if (e.KeyValue == 13)
            {
                // Writing back the N2 text puts in group separators. That text parses again next
                // time, since double.TryParse accepts thousands separators by default.
                double.TryParse(txtAccountNumber.Text, out StatementBalance);
                txtAccountNumber.Text = StatementBalance.ToString("N2");
                this.CalcTotals();
            }
        }

        private void txtAccountNumber_Leave(object sender, EventArgs e)
        {
            double.TryParse(txtAccountNumber.Text, out StatementBalance);
            txtAccountNumber.Text = StatementBalance.ToString("N2");
            this.CalcTotals();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The report takes the account name, not the number, with the cached dates and
            // statement balance. The returned bytes go to a viewer shown modally.
            DocBuffer = Classes.Reconcile.PrintRecon(LLConnection.GetConnection(),this.DateFrom, this.DateTo, this.AccountName, this.StatementBalance);

            NorlaNo.frmPDFViewer frm = new frmPDFViewer();
            frm.MyFile = this.DocBuffer;
            frm.ShowDialog();
        }
        
    }
}
