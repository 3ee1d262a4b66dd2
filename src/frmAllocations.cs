/*
 * Allocates a customer's unallocated receipts to its open invoices (AT CustomerReceipts), or a
 * supplier's unallocated payments to its open invoices (AT SupplierPayments). Picking the customer
 * or supplier shows its unallocated total (Transactions.GetUnallocatedReceiptTotal /
 * GetUnallocatedPaymentTotal) and its processed, unpaid invoices (DocumentProcessing.
 * ListClientInvoicesAllocate / ListSupplierInvoicesFilter). Allocate sends the amount against the
 * focused invoice (AllocateInvoiceReceipts / AllocateInvoicePayments) and reads both again.
 */
using DevExpress.XtraEditors;
using NorlaNo.Classes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NorlaNo
{
    public partial class frmAllocations : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Any value other than CustomerReceipts takes the supplier branch, because every check in
        /// this form tests only for CustomerReceipts.
        /// </summary>
        public enum AllocationType
        {
            CustomerReceipts,
            SupplierPayments
        }

        /// <summary>
        /// Whose allocations the form makes. Set before Show().
        /// </summary>
        public AllocationType AT = AllocationType.CustomerReceipts;

        /// <summary>
        /// Filled once in Load from the customer or supplier list and never cleared, so the picker
        /// keeps the list for the AT value at load time.
        /// </summary>
        private List<frmCashBook.NOCode> NOCodeList = new List<frmCashBook.NOCode>();
        /// <summary>
        /// Holds the picked customer or supplier code, and stays empty until a pick is made.
        /// </summary>
        private string Code = "";

        public frmAllocations()
        {
            InitializeComponent();
        }

        /// <summary>
        /// AT is read only here, so changing it after the form loads leaves the caption and the
        /// picker list as they were.
        /// </summary>
        private void frmAllocations_Load(object sender, EventArgs e)
        {
            if (AT == AllocationType.CustomerReceipts)
            {
                this.Text = "Allocate Customer Receipts";
                lblEntity.Text = "Customer:";
                foreach (Clients.ClientList client in PublicVariables.MyClientList)
                {
                    NOCodeList.Add(new frmCashBook.NOCode { Name = client.code, Description = client.name });
                }
            }
            else
            {
                this.Text = "Allocate Supplier Payments";
                lblEntity.Text = "Supplier:";
                foreach (Suppliers.SupplierList supplier in PublicVariables.MySupplierList)
                {
                    NOCodeList.Add(new frmCashBook.NOCode { Name = supplier.code, Description = supplier.name });
                }
            }
            // The list is bound only after it is filled, so the picker gets the finished set of
            // rows.
            bsNoCode.DataSource = NOCodeList;
        }

        private void leEntity_EditValueChanged(object sender, EventArgs e)
        {
            // Convert.ToString turns a null EditValue into an empty string, which LoadAllocations
            // treats as no pick.
            Code = Convert.ToString(leEntity.EditValue);
            this.LoadAllocations();
        }

        private void LoadAllocations()
        {
            // Returns without querying and without clearing, so the old total and invoice rows
            // stay on screen.
            if (Code == "")
            {
                return;
            }

            float Unallocated;
            if (AT == AllocationType.CustomerReceipts)
            {
                Unallocated = Transactions.GetUnallocatedReceiptTotal(LLConnection.GetConnection(), Code);
                bsInvoices.DataSource = DocumentProcessing.ListClientInvoicesAllocate(LLConnection.GetConnection(), true, false, Code);
            }
            else
            {
                Unallocated = Transactions.GetUnallocatedPaymentTotal(LLConnection.GetConnection(), Code);
                bsInvoices.DataSource = DocumentProcessing.ListSupplierInvoicesFilter(LLConnection.GetConnection(), DateTime.Now, DateTime.Now, false, true, false, Code);
            }
            // N2 gives group separators and two decimals in the current culture, e.g. 1234.5 shows
            // as 1,234.50 under an English culture.
            txtUnallocated.Text = Unallocated.ToString("N2");
        }

        private void btnAllocate_Click(object sender, EventArgs e)
        {
            if (bsInvoices.Current == null)
            {
                XtraMessageBox.Show("Please select an invoice.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (txtAmount.Text.Trim() == "")
            {
                XtraMessageBox.Show("Please enter the amount to allocate.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The invoice id comes from the grid's focused row, read from its id column, not from
            // bsInvoices.Current.
            int InvoiceID = Convert.ToInt32(gvInvoices.GetRowCellValue(gvInvoices.FocusedRowHandle, "id"));
            // Parses with the current culture, e.g. "150.25" gives 150.25 under an English
            // culture; text that is not a number throws FormatException here.
            float Amount = Convert.ToSingle(txtAmount.Text.Trim());
            int ERR;
            bool Allocated;
            if (AT == AllocationType.CustomerReceipts)
            {
                // The call reports success in its return value and, on failure, gives through ERR
                // a code that is looked up in MyErrorMessages below.
                Allocated = DocumentProcessing.AllocateInvoiceReceipts(LLConnection.GetConnection(), InvoiceID, Amount, out ERR);
            }
            else
            {
                Allocated = DocumentProcessing.AllocateInvoicePayments(LLConnection.GetConnection(), InvoiceID, Amount, out ERR);
            }

            if (Allocated)
            {
                // After a success the amount box is cleared, and the reload fetches the new
                // unallocated total and invoice list.
                txtAmount.Text = "";
                this.LoadAllocations();
            }
            else
            {
                // Find returns null when no message has this code, and the box then shows only the
                // general sentence.
                LLConnection.ErrorMessages Error = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == ERR);
                XtraMessageBox.Show("The amount could not be allocated." + (Error != null ? " " + Error.ErrorMessage : ""), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }
    }
}
