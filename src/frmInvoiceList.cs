/*
 * The accounting package's documents of one kind (DType: customer invoices, customer credit notes,
 * supplier invoices (GRV) or supplier credit notes (CCV)) between two dates, processed or not, and
 * for invoices paid or not (DocumentProcessing.ListClientInvoicesFilter / ListCreditNoteFilter /
 * ListSupplierInvoicesFilter / ListCCVFilter). View opens the selected document in frmInvoice,
 * Process processes it in the package, Remove (invoices only) takes it out of the package.
 */
using DevExpress.XtraEditors;
using NorlaNo.Classes;
using System;
using System.Windows.Forms;

namespace NorlaNo
{
    public partial class frmInvoiceList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The kind of document listed. Set before Show().
        /// </summary>
        public General.DocType DType = General.DocType.Invoice;

        public frmInvoiceList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form first loads, so DType must already hold its final value. It titles
        /// the form, adapts the controls to the kind of document, sets the default date range and
        /// fills the grid.
        /// </summary>
        private void frmInvoiceList_Load(object sender, EventArgs e)
        {
            switch (DType)
            {
                case General.DocType.Invoice:
                    this.Text = "Customer Invoices";
                    break;
                case General.DocType.CreditNote:
                    this.Text = "Customer Credit Notes";
                    break;
                case General.DocType.GRV:
                    this.Text = "Supplier Invoices";
                    break;
                case General.DocType.CCV:
                    this.Text = "Supplier Credit Notes";
                    break;
            }

            // IsInvoice covers customer and supplier invoices, and IsClient covers both customer
            // kinds. For GRV, IsInvoice is true and IsClient is false, so the paid box and Remove
            // are shown and the code column shows "suppliercode" under "Supplier".
            bool IsInvoice = DType == General.DocType.Invoice || DType == General.DocType.GRV;
            bool IsClient = DType == General.DocType.Invoice || DType == General.DocType.CreditNote;

            // Credit notes have no paid state, and the package removes invoices only.
            this.chkPaid.Visible = IsInvoice;
            this.btnRemove.Visible = IsInvoice;
            // One grid serves both customer and supplier rows. This FieldName must match the
            // property name on the rows the chosen filter method returns, or the column stays
            // empty.
            this.colcode.FieldName = IsClient ? "clientcode" : "suppliercode";
            this.colcode.Caption = IsClient ? "Customer" : "Supplier";

            // If the form opens on the 17th of a month, the range runs from the 1st of that month
            // to now.
            this.deFrom.DateTime = General.GetFirstDayOfMonth(DateTime.Now);
            this.deTo.DateTime = DateTime.Now;

            this.LoadList();
        }

        private void LoadList()
        {
            // EditValue is turned into text and parsed back with Convert.ToDateTime. .Date then
            // drops the time part, so the DateTime.Now set in deTo becomes midnight of the same
            // day before the filter sees it.
            DateTime FromDate = Convert.ToDateTime(this.deFrom.EditValue.ToString()).Date;
            DateTime ToDate = Convert.ToDateTime(this.deTo.EditValue.ToString()).Date;

            // Each kind has its own filter method. The credit note filters take no paid flag, so
            // chkPaid, which is hidden for them, has no effect. An unmatched DType leaves the
            // previous DataSource in place.
            switch (DType)
            {
                case General.DocType.Invoice:
                    bsDocuments.DataSource = DocumentProcessing.ListClientInvoicesFilter(LLConnection.GetConnection(), FromDate, ToDate, true, chkProcessed.Checked, chkPaid.Checked, "");
                    break;
                case General.DocType.CreditNote:
                    bsDocuments.DataSource = DocumentProcessing.ListCreditNoteFilter(LLConnection.GetConnection(), FromDate, ToDate, true, chkProcessed.Checked, "");
                    break;
                case General.DocType.GRV:
                    bsDocuments.DataSource = DocumentProcessing.ListSupplierInvoicesFilter(LLConnection.GetConnection(), FromDate, ToDate, true, chkProcessed.Checked, chkPaid.Checked, "");
                    break;
                case General.DocType.CCV:
                    bsDocuments.DataSource = DocumentProcessing.ListCCVFilter(LLConnection.GetConnection(), FromDate, ToDate, true, chkProcessed.Checked, "");
                    break;
            }
        }

        /// <summary>
        /// The package id of the focused row, or null (with a message) when no row is selected.
        /// </summary>
        private object SelectedID()
        {
            // Reads the "id" cell of the focused row. The callers treat null as "nothing selected"
            // and stop after the message.
            object ID = gvDocuments.GetRowCellValue(gvDocuments.FocusedRowHandle, "id");
            if (ID == null)
            {
                XtraMessageBox.Show("Please select a document.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return ID;
        }

        /// <summary>
        /// Changes to the dates or check boxes only reach the grid when this reload runs.
        /// </summary>
        private void btnDisplay_Click(object sender, EventArgs e)
        {
            this.LoadList();
        }

        /// <summary>
        /// Opens the document in its own window without blocking this list. The (int) unboxing
        /// throws if the id cell holds any type other than int.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            object ID = this.SelectedID();
            if (ID == null)
            {
                return;
            }

            frmInvoice frmInv = new frmInvoice();
            frmInv.InvoiceID = (int)ID;
            frmInv.DType = DType;
            frmInv.Show();
        }

        private void btnProcess_Click(object sender, EventArgs e)
        {
            object ID = this.SelectedID();
            if (ID == null)
            {
                return;
            }

            // ERR starts at 0 and Processed at false. If DType matches no case, the process call
            // is skipped and the failure message is shown.
            int ERR = 0;
            bool Processed = false;
            switch (DType)
            {
                case General.DocType.Invoice:
                    Processed = DocumentProcessing.ProcessInvoiceClient(LLConnection.GetConnection(), (int)ID, out ERR);
                    break;
                case General.DocType.CreditNote:
                    Processed = DocumentProcessing.ProcessCreditNoteClient(LLConnection.GetConnection(), (int)ID, out ERR);
                    break;
                case General.DocType.GRV:
                    Processed = DocumentProcessing.ProcessInvoiceSupplier(LLConnection.GetConnection(), (int)ID, out ERR);
                    break;
                case General.DocType.CCV:
                    Processed = DocumentProcessing.ProcessCreditNoteSupplier(LLConnection.GetConnection(), (int)ID, out ERR);
                    break;
            }

            if (!Processed)
            {
                // Finds the message whose ErrorCode equals the code returned through ERR. If none
                // matches, only the general sentence is shown.
                LLConnection.ErrorMessages Error = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == ERR);
                XtraMessageBox.Show("The document could not be processed." + (Error != null ? " " + Error.ErrorMessage : ""), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The list is reloaded after success and after failure. With the processed filter set,
            // a document that has just been processed can drop out of the list.
            this.LoadList();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            object ID = this.SelectedID();
            if (ID == null)
            {
                return;
            }

            // Any answer other than Yes, including closing the box, leaves the document untouched.
            if (XtraMessageBox.Show("Remove the selected invoice from the accounting package?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            bool Removed;
            // Remove is only visible for Invoice and GRV, so the else branch serves supplier
            // invoices.
            if (DType == General.DocType.Invoice)
            {
                Removed = DocumentProcessing.RemoveClientInvoice(LLConnection.GetConnection(), (int)ID);
            }
            else
            {
                Removed = DocumentProcessing.RemoveSupplierInvoice(LLConnection.GetConnection(), (int)ID);
            }

            // On failure only a general message is shown, and the list is still reloaded
            // afterwards.
            if (!Removed)
            {
                XtraMessageBox.Show("The invoice could not be removed.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.LoadList();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }
    }
}
