/*
 * The payments (IsPayment true) or receipts (false) of the accounting package between two dates,
 * for accounts, customers or suppliers as the option group says (Transactions.ListPaymentsFilter /
 * ListReceiptsFilter). The dates start at the first of the month and today; Display reads the
 * list again.
 */
using DevExpress.XtraEditors;
using NorlaNo.Classes;
using static NorlaNo.Classes.Transactions;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NorlaNo
{
    public partial class frmCashBookList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// True to list payments, false to list receipts. Set before Show().
        /// </summary>
        public bool IsPayment = true;

        private List<PaymentList> Payments = new List<PaymentList>();

        public frmCashBookList()
        {
            InitializeComponent();
        }

        private void frmCashBookList_Load(object sender, EventArgs e)
        {
            this.Text = IsPayment ? "List Payments" : "List Receipts";

            this.deFrom.DateTime = General.GetFirstDayOfMonth(DateTime.Now);
            this.deTo.DateTime = DateTime.Now;
            this.rgOptions.EditValue = IsPayment ? PaymentOptions.Supplier.ToString() : PaymentOptions.Customer.ToString();

            this.LoadList();
        }

        private void LoadList()
        {
            DateTime FromDate = Convert.ToDateTime(this.deFrom.EditValue.ToString()).Date;
            DateTime ToDate = Convert.ToDateTime(this.deTo.EditValue.ToString()).Date;
            PaymentOptions POptions = (PaymentOptions)Enum.Parse(typeof(PaymentOptions), rgOptions.EditValue.ToString());

            if (IsPayment)
            {
                Payments = Transactions.ListPaymentsFilter(LLConnection.GetConnection(), FromDate, ToDate, true, POptions);
            }
            else
            {
                Payments = Transactions.ListReceiptsFilter(LLConnection.GetConnection(), FromDate, ToDate, true, POptions);
            }
            bsPaymentList.DataSource = Payments;
        }

        private void btnDisplay_Click(object sender, EventArgs e)
        {
            this.LoadList();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }
    }
}
