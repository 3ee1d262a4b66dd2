/*
 * Cashbook capture: lines of payments (IsPayment true) or receipts (false) from a bank account of
 * the accounting package, each against a GL account, a customer or a supplier. Records backs the
 * grid through bsCashbookRecord. NOCodeList feeds the code look-up through bsNoCode and is refilled
 * from the accounts, customers or suppliers whenever a type is chosen or a row is focused. Post
 * sends every line not yet posted with Transactions.ProccessPayment or ProccessReceipt and marks
 * it Posted when the package takes it, so posting again sends only the lines that failed.
 */
using DevExpress.XtraEditors;
using NorlaNo.Classes;
using static NorlaNo.Classes.Transactions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NorlaNo
{
    public partial class frmCashBook : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// True for payments out of the bank account, false for receipts into it. Set before Show().
        /// </summary>
        public bool IsPayment = true;

        private int SelectedRow = 0;
        private List<CashbookRecord> Records = new List<CashbookRecord>();
        private List<GLAccounts.GLMainAccounts> Accounts = new List<GLAccounts.GLMainAccounts>();
        private List<Clients.ClientList> ClientList = new List<Clients.ClientList>();
        private List<Suppliers.SupplierList> SupplierList = new List<Suppliers.SupplierList>();
        private List<BankAccounts.BankAccountList> BankAccountsList = new List<BankAccounts.BankAccountList>();
        private List<NOCode> NOCodeList = new List<NOCode>();

        /// <summary>
        /// Bank account and tax type a new line starts with: the package's default bank account and
        /// its default tax type.
        /// </summary>
        private string DefaultBank = "";
        private string DefaultTaxType = "";

        /// <summary>
        /// Code and description pair shown in the look-up's Code and Descr columns; Name serves as
        /// both display and value member.
        /// </summary>
        public class NOCode
        {
            public string Name { set; get; }
            public string Description { set; get; }
        }

        public frmCashBook()
        {
            InitializeComponent();
        }

        private void frmCashBook_Load(object sender, EventArgs e)
        {
            this.Text = IsPayment ? "Cashbook Payments" : "Cashbook Receipts";

            Accounts = PublicVariables.MyAccounts;
            ClientList = PublicVariables.MyClientList;
            SupplierList = PublicVariables.MySupplierList;

            BankAccountsList = BankAccounts.ListBankAccounts(LLConnection.GetConnection());
            bsBankAccountList.DataSource = BankAccountsList;
            DefaultBank = BankAccountsList.Where(x => x.Default == true).Select(x => x.Name).FirstOrDefault() ?? "";

            bsTaxTypes.DataSource = TaxTypes.ListTaxTypes(LLConnection.GetConnection());
            DefaultTaxType = Configuration.GetConfiguration(LLConnection.GetConnection()).default_tax_type;

            bsCashbookRecord.DataSource = Records;
            btnInsert_Click(sender, e);
        }

        /// <summary>
        /// Fills the code look-up with the accounts, customers or suppliers, as the type says.
        /// </summary>
        private void LoadCodes(string TransType)
        {
            NOCodeList.Clear();
            switch (TransType)
            {
                case "Account":
                    foreach (GLAccounts.GLMainAccounts account in Accounts)
                    {
                        NOCodeList.Add(new NOCode { Name = account.GLAccountNo, Description = account.GLAccountName });
                    }
                    break;

                case "Customer":
                    foreach (Clients.ClientList client in ClientList)
                    {
                        NOCodeList.Add(new NOCode { Name = client.code, Description = client.name });
                    }
                    break;

                case "Supplier":
                    foreach (Suppliers.SupplierList supplier in SupplierList)
                    {
                        NOCodeList.Add(new NOCode { Name = supplier.code, Description = supplier.name });
                    }
                    break;
            }
            bsNoCode.DataSource = NOCodeList;
            bsNoCode.ResetBindings(false);
        }

        private void cmbTransType_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            LoadCodes(e.Value.ToString());
        }

        /// <summary>
        /// Writes the name of the picked code into the Description cell of the selected row.
        /// </summary>
        private void leCode_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            NOCode code = NOCodeList.Where(x => x.Name == Convert.ToString(e.Value)).FirstOrDefault();
            if (code != null)
            {
                gvPayments.SetRowCellValue(SelectedRow, "Description", code.Description);
            }
        }

        private void gvPayments_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
            if (SelectedRow >= 0 && SelectedRow < Records.Count)
            {
                LoadCodes(Records[SelectedRow].TransType);
            }
        }

        /// <summary>
        /// Adds a line dated today, from the default bank account, against an account, paid in cash.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            bsCashbookRecord.AddNew();
            CashbookRecord rec = Records[Records.Count - 1];
            rec.TransactionDate = DateTime.Today;
            rec.BankAccount = DefaultBank;
            rec.TransType = PaymentOptions.Account.ToString();
            rec.Number = "";
            rec.Reference = "";
            rec.Description = "";
            rec.PaymentType = PaymentType.Cash.ToString();
            rec.TaxType = DefaultTaxType;
            rec.AmountIncl = 0;
            bsCashbookRecord.EndEdit();
            bsCashbookRecord.ResetBindings(false);

            LoadCodes(rec.TransType);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            bsCashbookRecord.RemoveCurrent();
        }

        /// <summary>
        /// Refuses the whole post while a line not yet posted has no amount or no code. Each line is
        /// then sent on its own; a line the package refuses stays unposted.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            bsCashbookRecord.EndEdit();
            List<CashbookRecord> ToPost = Records.Where(x => x.Posted == false).ToList();

            foreach (CashbookRecord rec in ToPost)
            {
                if (rec.AmountIncl == 0)
                {
                    XtraMessageBox.Show("Please enter the amount of every line.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (string.IsNullOrEmpty(rec.Number))
                {
                    XtraMessageBox.Show("Please select the account, customer or supplier code of every line.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            int Failed = 0;
            foreach (CashbookRecord rec in ToPost)
            {
                PaymentOptions POptions = (PaymentOptions)Enum.Parse(typeof(PaymentOptions), rec.TransType);
                if (IsPayment)
                {
                    rec.Posted = Transactions.ProccessPayment(LLConnection.GetConnection(), rec.BankAccount, rec.Number, rec.TransactionDate, rec.Reference,
                                                              rec.TaxType, rec.Description ?? "", rec.AmountIncl, rec.PaymentType, POptions);
                }
                else
                {
                    rec.Posted = Transactions.ProccessReceipt(LLConnection.GetConnection(), rec.BankAccount, rec.Number, rec.TransactionDate, rec.Reference,
                                                              rec.TaxType, rec.Description ?? "", rec.AmountIncl, rec.PaymentType, POptions);
                }
                if (rec.Posted == false)
                {
                    Failed++;
                }
            }
            bsCashbookRecord.ResetBindings(false);

            if (Failed == 0)
            {
                XtraMessageBox.Show("The transactions have been posted.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                XtraMessageBox.Show(Failed.ToString() + " transaction(s) couldn't be posted.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }
    }
}
