using System;
using NorlaNo.Classes;

namespace NorlaNo
{
    /// <summary>
    /// Lists every ledger line that shares the trace number of one transaction (the postings of
    /// one entry), with the account names, through GLAccounts.ListTransactionsExtra.
    /// </summary>
    public partial class frmTrace : DevExpress.XtraEditors.XtraForm
    {
        public GLAccounts.GLTransactions Transaction = new GLAccounts.GLTransactions();

        public frmTrace()
        {
            InitializeComponent();
        }

        private void frmTrace_Load(object sender, EventArgs e)
        {
            this.Text = "Trace " + Transaction.TraceNumber;
            bsGLTransactionsEx.DataSource = GLAccounts.ListTransactionsExtra(LLConnection.GetConnection(), Transaction.TraceNumber);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
