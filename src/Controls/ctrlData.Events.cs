/*
 * Handles the menu, mouse and button events of a ledger summary control and routes row selections
 * to the right forms. Right-clicks on the summary grid and on detail grids record the row under
 * the cursor in SelectedMasterRow, SelectedDetailRow and DetailView, then open a context menu. The
 * menu handlers read that shared state, so a row must be chosen before any command runs. The
 * detail-grid Reference value is classified by GetTransactionDocumentType and sent to the matching
 * document form. Other handlers pass the summary lists to a report preview or an export, and keep
 * the grids scrolled in step horizontally.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using static NorlaNo.Classes.Configuration;
using static NorlaNo.Classes.Scripts;
using NorlaNo.Reports;
using MelvinixCore;
using MelvinixCore.Classes.eNums;
using MelvinixData;
using System;
using System.Linq;
using System.Windows.Forms;
using static NorlaNo.Classes.GLAccounts;
using static MelvinixCore.clsFormView;

namespace NorlaNo.Controls
{
    public partial class ctrlData : DevExpress.XtraEditors.XtraUserControl
    {
        private void bbtnViewGLAccount_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The row handle comes from the last focus change, click or right-click on gvSummary,
            // whichever happened most recently.
            SelectedAccNumber = gvSummary.GetRowCellValue(SelectedMasterRow, "GLAccountNo").ToString();
            // Only the account number is set on the new GLMainAccounts before it is passed to the
            // dialog. ShowDialog blocks until the dialog closes.
            SelAccount = new GLMainAccounts();
            SelAccount.GLAccountNo = SelectedAccNumber;

            frmGLViewAccount frmGl = new frmGLViewAccount();
            frmGl.SelAccount = SelAccount;

            frmGl.ShowDialog();
            frmGl.Dispose();
        }

        private void gvSummary_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedMasterRow = e.FocusedRowHandle;
        }

        private void gvSummary_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedMasterRow = e.RowHandle;
        }

        private void gvSummary_MouseUp(object sender, MouseEventArgs e)
        {
            // The hit test lets the menu open only over a data row, not a header or empty space.
            // Setting SelectedMasterRow here makes the menu act on the clicked row even when focus
            // did not move.
            if (e.Button == MouseButtons.Right)
            {
                GridHitInfo hitInfo = gvSummary.CalcHitInfo(e.Location);
                if (hitInfo.HitTest != GridHitTest.Row)
                    return;

                SelectedMasterRow = hitInfo.RowHandle;
                // Control.MousePosition is in screen coordinates, which ShowPopup needs;
                // e.Location is relative to the grid.
                pmMenu.ShowPopup(Control.MousePosition);
            }
        }

        private void gvDetail_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedDetailRow = e.FocusedRowHandle;
        }

        private void gvDetail_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // The focus, cell-click and row-click handlers all write the same field, so any of
            // these actions updates the row that menu commands act on.
            SelectedDetailRow = e.RowHandle;
        }

        private void gvDetail_RowClick(object sender, RowClickEventArgs e)
        {
            SelectedDetailRow = e.RowHandle;
        }

        private void bbtnViewTransDocument_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The Reference column holds the document number, and its detected type decides which
            // form opens.
            string DocRef = DetailView.GetRowCellValue(SelectedDetailRow, "Reference").ToString();
            TransactionDocumentType DocType = TransactionDocumentType.CustInvoice;
            DocType = GetTransactionDocumentType(DocRef);
            switch (DocType)
            {
                case TransactionDocumentType.Customer:
                    ViewCustomer(DocRef);
                    break;
                case TransactionDocumentType.CustInvoice:
                    ViewInvoice(DocRef);
                    break;
                case TransactionDocumentType.CustCredit:
                    {
                        // The credit note opens as an existing document (IsNew false) and without
                        // a modal wait. The CCV and supplier-invoice forms below use ShowDialog
                        // instead.
                        ICreditNoteForm frmCN = AppNavigation.CreateCreditNote();
                        frmCN.IsFromInvoice = false;
                        frmCN.IsNew = false;
                        frmCN.CreditNoteNumber = DocRef;
                        frmCN.Show();
                    }
                    break;
                case TransactionDocumentType.Supplier:
                    ViewSupplier(DocRef);
                    break;
                case TransactionDocumentType.SuppGrv:
                    {
                        // The GRV opens as an existing purchases GRV, identified only by its
                        // number.
                        IGRVForm frmGRV = AppNavigation.CreateGRV();
                        frmGRV.IsNewGRV = false;
                        frmGRV.GRVNum = DocRef;
                        frmGRV.GType = GRVType.PURCHASES;
                        frmGRV.Show();
                    }
                    break;
                case TransactionDocumentType.SuppCCV:
                    {
                        ICCVForm frmCCV = AppNavigation.CreateCCV();

                        frmCCV.CCVNum = DocRef;
                        frmCCV.IsFromSupplier = false;
                        frmCCV.IsNewCCV = false;
                        // Only CCVNum identifies the voucher, and SupplierNumber is passed as an
                        // empty string.
                        frmCCV.SupplierNumber = "";
                        frmCCV.ShowDialog();
                    }
                    break;
                case TransactionDocumentType.SuppInvoice:
                    {
                        DateTime InvDate = Convert.ToDateTime(DetailView.GetRowCellValue(SelectedDetailRow, "TransDate"));
                        double DebitAmount = Convert.ToDouble(DetailView.GetRowCellValue(SelectedDetailRow, "DebitAmount"));
                        double CreditAmount = Convert.ToDouble(DetailView.GetRowCellValue(SelectedDetailRow, "CreditAmount"));
                        // The two amounts are added. With debit 0 and credit 250.00 the result is
                        // 250.00; if both are non-zero they are summed.
                        double Amount = DebitAmount + CreditAmount;

                        ICaptureSupplierInvoiceForm si = AppNavigation.CreateCaptureSupplierInvoice();

                        si.IsNew = false;
                        si.IsFromAccounting = true;
                        si.SuppInvoiceDate = InvDate;
                        si.ExclusiveAmount = Amount;
                        si.SupplierNumber = "";
                        si.SupplierInvoiceNumber = DocRef;
                            si.ShowDialog();
                    }
                    break;
                case TransactionDocumentType.SuppInvoiceID:
                    {

                        ICaptureSupplierInvoiceForm si = AppNavigation.CreateCaptureSupplierInvoice();
                        si.IsNew = false;
                        si.IsFromAccounting = true;
                        // Here the reference is parsed as a numeric invoice ID, and
                        // Convert.ToInt32 throws FormatException if the text is not a number. The
                        // invoice number is set to the text "NA".
                        si.SuppInvoiceID = Convert.ToInt32(DocRef);
                        si.SupplierInvoiceNumber = "NA";
                        si.ShowDialog();
                    }
                    break;

                // Document types that are not recognised open nothing.
                default:
                    break;
            }
        }

        private void gvDetail_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                gvSummary.CalcHitInfo(e.Location);

                // DetailView is taken from the sender, so one handler can serve several detail
                // grids. Later commands then read from whichever grid was right-clicked.
                DetailView = sender as GridView;
                GridHitInfo hitInfo = DetailView.CalcHitInfo(e.Location);
                if (hitInfo.HitTest != GridHitTest.RowCell)
                    return;

                SelectedDetailRow = hitInfo.RowHandle;
                // The account number is refreshed from the current summary row each time the
                // detail menu opens.
                SelectedAccNumber = gvSummary.GetRowCellValue(SelectedMasterRow, "GLAccountNo").ToString();
                pmDetailMenu.ShowPopup(Control.MousePosition);
            }
        }

        private void bbtnChangeGLAcc_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The transaction ID is the key used to find the same entry in DetailListBackup.
            int TransID = Convert.ToInt32(DetailView.GetRowCellValue(SelectedDetailRow, "ID"));
            GLTransactions GLT = new Classes.GLAccounts.GLTransactions();

            // The dialog gets the current FinCat and a new GLTransactions object. The account
            // number it selects is applied only when Success is true.
            frmChangeGLAccount frmC = new frmChangeGLAccount();
            frmC.FinCat = this.FinCat;

            frmC.GLT = GLT;
            frmC.ShowDialog();
            if (frmC.Success == true)
            {
                string NewAccNo = frmC.SelectedAccNumber;
                // First throws InvalidOperationException if no backup entry has this ID.
                DataTransactions DTT = DetailListBackup.Where(x => x.ID == TransID).First();
                // The new account is written onto the backup list entry. Both backup lists are
                // then passed to LoadDataTransaction so the grids show the moved transaction.
                DTT.AccountNumber = NewAccNo;

                LoadDataTransaction(DetailListBackup, DetailIncomeListBackup);
            }
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            rptGLData RPT = new Reports.rptGLData();
            // The report binds to the same four summary lists used by the export. Its parameters
            // carry the account type, the trading name and the period.
            RPT.bsData.DataSource = SumList;
            RPT.bsSCGG.DataSource = SumIncomeList;
            RPT.bsNP.DataSource = SumGPList;
            RPT.bsExpPerc.DataSource = ExpPercTurnover;
            RPT.Parameters["AccType"].Value = AccType;
            RPT.Parameters["TradingName"].Value = CI.name;
            RPT.Parameters["DateFrom"].Value = FromDate;
            RPT.Parameters["DateTo"].Value = ToDate;


            ReportPrintTool Pv = new ReportPrintTool(RPT, false);
            // The preview is modal, so the tool is disposed only after the preview window closes.
            Pv.ShowPreviewDialog();
            Pv.Dispose();
        }

        private void gvSCG_LeftCoordChanged(object sender, EventArgs e)
        {
            GridView view = sender as GridView;
            // The scrolled grid's horizontal offset is copied to gvPL, gvSummary and gvEXPP so
            // their columns stay lined up.
            int Horiz = view.LeftCoord;
            gvPL.LeftCoord = Horiz;
            gvSummary.LeftCoord = Horiz;
            gvEXPP.LeftCoord = Horiz;
        }

        private void btnExportToMaster_Click(object sender, EventArgs e)
        {
            // Exports the same period and summary lists that the preview shows.
            clsDataLedger.ExportGLData(FromDate, ToDate, SumIncomeList, SumList, ExpPercTurnover, SumGPList);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components. It is released only on an explicit
            // dispose, and the base class then releases the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
