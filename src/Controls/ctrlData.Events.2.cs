/*
 * Event handlers for a user control that shows GL accounts in a summary grid and their
 * transactions in a detail grid. Focus, click and right-click handlers record the chosen rows in
 * SelectedMasterRow and SelectedDetailRow. Popup menu items then read those fields to open
 * account, document or change-account forms. The right-click handler on the detail grid also
 * stores the clicked view in DetailView, which the document and change-account handlers read, so
 * they rely on that right-click having happened first. Other handlers preview a report from the
 * summary lists, export those lists and keep four grids scrolled in step.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using NorlaNo.Classes.Configuration;
using NorlaNo.Classes.GLAccounts;
using NorlaNo.Classes.Scripts;
using NorlaNo.Reports;
using MelvinixCore;
using MelvinixCore.Classes;
using MelvinixCore.SupplierDocuments;

namespace NorlaNo.Controls
{
    public partial class ctrlData : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Opens the account form modally for the GL account in the tracked summary row, passing an
        /// account object that holds only the account number. ShowDialog does not dispose the form
        /// when it closes, so it is disposed here.
        /// </summary>
        private void bbtnViewGLAccount_ItemClick(object sender, ItemClickEventArgs e)
        {
            SelectedAccNumber = gvSummary.GetRowCellValue(SelectedMasterRow, "GLAccountNo").ToString();
            SelAccount = new GLMainAccounts();
            SelAccount.GLAccountNo = SelectedAccNumber;
            frmGLViewAccount frmGLViewAccount = new frmGLViewAccount();
            frmGLViewAccount.SelAccount = SelAccount;
            frmGLViewAccount.ShowDialog();
            frmGLViewAccount.Dispose();
        }

        /// <summary>
        /// This handler and the one below keep SelectedMasterRow current, whether the row changes
        /// by keyboard focus or by a click.
        /// </summary>
        private void gvSummary_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedMasterRow = e.FocusedRowHandle;
        }

        private void gvSummary_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedMasterRow = e.RowHandle;
        }

        /// <summary>
        /// Only a right-click over a data cell updates the tracked row and shows the menu, so menu
        /// items act on the row under the pointer even if focus did not move there. Right-clicks
        /// anywhere else show no menu.
        /// </summary>
        private void gvSummary_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                GridHitInfo hitInfo = gvSummary.CalcHitInfo(e.Location);
                if (hitInfo.HitTest == GridHitTest.RowCell)
                {
                    SelectedMasterRow = hitInfo.RowHandle;
                    pmMenu.ShowPopup(Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// These three handlers track the detail row in the same way as the summary handlers. The
        /// menu handlers, however, read cell values through DetailView, which is set only on
        /// right-click.
        /// </summary>
        private void gvDetail_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedDetailRow = e.FocusedRowHandle;
        }

        private void gvDetail_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            SelectedDetailRow = e.RowHandle;
        }

        private void gvDetail_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedDetailRow = e.RowHandle;
        }

        /// <summary>
        /// Classifies the row's Reference value with GetTransactionDocumentType and opens the
        /// matching form. The CustInvoice starting value is always overwritten, and a type with no
        /// case opens nothing. Customers, invoices and suppliers open through clsFormView. Credit
        /// notes and GRVs open modeless with Show, while the other forms are modal.
        /// </summary>
        private void bbtnViewTransDocument_ItemClick(object sender, ItemClickEventArgs e)
        {
            var DocRef = DetailView.GetRowCellValue(SelectedDetailRow, "Reference").ToString();
            TransactionDocumentType TransDocType = TransactionDocumentType.CustInvoice;
            TransDocType = GetTransactionDocumentType(DocRef);

            switch (TransDocType)
            {
                case TransactionDocumentType.Customer:
                    clsFormView.ViewCustomer(DocRef);
                    break;
                case TransactionDocumentType.CustInvoice:
                    clsFormView.ViewInvoice(DocRef);
                    break;
                case TransactionDocumentType.CustCredit:
                    frmCreditNoteN frmCreditNote = new frmCreditNoteN();
                    frmCreditNote.IsFromInvoice = false;
                    frmCreditNote.IsNew = false;
                    frmCreditNote.CreditNoteNumber = DocRef;
                    frmCreditNote.Show();
                    break;
                case TransactionDocumentType.Supplier:
                    clsFormView.ViewSupplier(DocRef);
                    break;
                case TransactionDocumentType.SuppGrv:
                    frmGRVN frmSuppliers = new frmGRVN();
                    frmSuppliers.IsNewGRV = false;
                    frmSuppliers.GRVNum = DocRef;
                    frmSuppliers.GType = MelvinixCore.Classes.eNums.GRVType.Operations;
                    frmSuppliers.Show();
                    break;
                case TransactionDocumentType.SuppCCV:
                    frmCCVN frmCCVN = new frmCCVN();
                    frmCCVN.CCVNum = DocRef;
                    frmCCVN.IsFromSupplier = false;
                    frmCCVN.IsNewCCV = false;
                    frmCCVN.SupplierNumber = "";
                    frmCCVN.ShowDialog();
                    break;
                case TransactionDocumentType.SuppInvoice:
                    // The form receives the transaction date and Debit + Credit as the exclusive
                    // amount. For example, a row with a debit of 150 and a credit of 0 passes 150.
                    DateTime TransDate = Convert.ToDateTime(DetailView.GetRowCellValue(SelectedDetailRow, "TransDate"));
                    double Debit = Convert.ToDouble(DetailView.GetRowCellValue(SelectedDetailRow, "DebitAmount"));
                    double Credit = Convert.ToDouble(DetailView.GetRowCellValue(SelectedDetailRow, "CreditAmount"));
                    frmCaptureSupplierInvoice frmCaptureSupplierInvoice = new frmCaptureSupplierInvoice();
                    frmCaptureSupplierInvoice.IsNew = false;
                    frmCaptureSupplierInvoice.IsFromAccounting = true;
                    frmCaptureSupplierInvoice.SuppInvoiceDate = TransDate;
                    frmCaptureSupplierInvoice.ExclusiveAmount = Debit + Credit;
                    frmCaptureSupplierInvoice.SupplierNumber = "";
                    frmCaptureSupplierInvoice.SupplierInvoiceNumber = DocRef;
                    frmCaptureSupplierInvoice.ShowDialog();
                    break;
                case TransactionDocumentType.SuppInvoiceID:
                    frmCaptureSupplierInvoice frmSuppInvoice = new frmCaptureSupplierInvoice();
                    frmSuppInvoice.IsNew = false;
                    frmSuppInvoice.IsFromAccounting = true;
                    // Here the reference is treated as a numeric invoice ID. Convert.ToInt32
                    // throws a FormatException if it is not a number.
                    frmSuppInvoice.SuppInvoiceID = Convert.ToInt32(DocRef);
                    frmSuppInvoice.SupplierInvoiceNumber = "NA";
                    frmSuppInvoice.ShowDialog();
                    break;
                
             }
        }

        private void gvDetail_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var gvTmp = (GridView)gvSummary;
                GridHitInfo masterHitInfo = gvTmp.CalcHitInfo(e.Location);

                // Stores the view that raised the event, so the menu handlers later read cell
                // values from the same view the user clicked.
                DetailView = sender as GridView;


                // Hit-testing the detail view gives the clicked row's handle. A click outside any
                // row yields an invalid handle, and the menu is then not shown.
                GridHitInfo detailHitInfo = DetailView.CalcHitInfo(e.Location);
                SelectedDetailRow = detailHitInfo.RowHandle;

                // Refreshes the account number from the tracked summary row each time the detail
                // menu is requested.
                SelectedAccNumber = gvSummary.GetRowCellValue(SelectedMasterRow, "GLAccountNo").ToString();

                if (detailHitInfo.InRowCell)
                    pmDetailMenu.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Reads the ID of the detail row and shows the change form with FinCat and a new
        /// GLTransactions object. On Success, the matching entry in DetailListBackup gets the new
        /// account number and the grids reload from the backup lists. First throws
        /// InvalidOperationException if no entry has that ID. The code here changes only the
        /// in-memory list.
        /// </summary>
        private void bbtnChangeGLAcc_ItemClick(object sender, ItemClickEventArgs e)
        {
            int TransID = Convert.ToInt32(DetailView.GetRowCellValue(SelectedDetailRow, "ID"));

            GLTransactions GLT = new GLTransactions();

            frmChangeGLAccount frmChangeGLAccount = new frmChangeGLAccount();
            frmChangeGLAccount.FinCat = FinCat;
            frmChangeGLAccount.GLT = GLT;
            frmChangeGLAccount.ShowDialog();
            if (frmChangeGLAccount.Success)
            {
                string NewAcc = frmChangeGLAccount.SelectedAccNumber;
                var tmp2 = DetailListBackup.Where(x => x.ID == TransID).First();
                tmp2.AccountNumber = NewAcc;
                LoadDataTransaction(DetailListBackup, DetailIncomeListBackup);
            }
        }

        /// <summary>
        /// Binds the four summary lists to the report's data sources and sets its account type,
        /// trading name and date range parameters. It then shows a modal preview and disposes the
        /// print tool afterwards.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            rptGLData rptGLData = new rptGLData();
            rptGLData.bsData.DataSource = SumList;
            rptGLData.bsSCGG.DataSource = SumIncomeList;
            rptGLData.bsNP.DataSource = SumGPList;
            rptGLData.bsExpPerc.DataSource = ExpPercTurnover;
            rptGLData.Parameters["AccType"].Value = AccType;
            rptGLData.Parameters["TradingName"].Value = CI.name;
            rptGLData.Parameters["DateFrom"].Value = FromDate;
            rptGLData.Parameters["DateTo"].Value = ToDate;
            DevExpress.XtraReports.UI.ReportPrintTool tool = new DevExpress.XtraReports.UI.ReportPrintTool(rptGLData);
            tool.ShowPreviewDialog();
            tool.Dispose();
        }

        /// <summary>
        /// Copies the horizontal scroll position of the grid that scrolled to the other three, so
        /// their columns stay aligned.
        /// </summary>
        private void gvSCG_LeftCoordChanged(object sender, EventArgs e)
        {
            int x = (sender as GridView).LeftCoord;
            gvPL.LeftCoord = x;
            gvSummary.LeftCoord = x;
            gvEXPP.LeftCoord = x;
        }

        private void btnExportToMaster_Click(object sender, EventArgs e)
        {
            // Passes the date range and the four summary lists on to ExportGLData.
            clsDataLedger.ExportGLData(FromDate, ToDate, SumIncomeList, SumList, ExpPercTurnover, SumGPList);
        }

        /// <summary>
        /// Designer components are disposed only when disposing is true. The base class is always
        /// called so it can release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }


}
