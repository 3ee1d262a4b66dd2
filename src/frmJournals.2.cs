/*
 * Runs a general journal entry form. Dated debit and credit rows are edited in a grid bound to an
 * in-memory list, the difference is tracked as a balance, and the rows are posted through
 * Transactions.AddTransactions. Each row's type (Account, Customer or Supplier) picks which shared
 * list fills the code lookup, and choosing a code copies that entry's name into the row's
 * Description. Unposted rows can be saved on close as a semicolon CSV blob in ACCStoredData under
 * the type "Journals". On the next load that blob is parsed back into rows and the stored record
 * is deleted.
 */
using DevExpress.XtraEditors;
using NorlaNo.Classes.GLAccounts;
using static NorlaNo.Classes.Transactions;
using NorlaNo.Classes.Clients;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Npgsql;
using System.Threading;
using DevExpress.XtraReports.UI;
using System.IO;
using NorlaNo.Classes.CSVClass;
using NorlaNo.Classes.Suppliers;
using DevExpress.XtraPrinting;
using NorlaNo.Classes;

namespace NorlaNo
{
    public class frmJournals : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Lookup entry shown in the code drop-down; leCode uses Name as both the displayed and the
        /// stored value, so the row's Number holds the code itself.
        /// </summary>
        public class NOCode
        {
            public string Name { get; set; }
            public string Description { get; set; }
        }
        /// <summary>
        /// Row handle of the most recently clicked or focused grid row; leCode_CloseUp writes the
        /// looked-up name into this row.
        /// </summary>
        int SelectedRow;

        /// <summary>
        /// Backing list of bsJournalRecord, so grid edits and AddNew land here; balance sums,
        /// restore and posting all read and write this list directly.
        /// </summary>
        List<JournalRecord> Records = new List<JournalRecord>();
        List<GLMainAccounts> Accounts = new List<GLMainAccounts>();
        List<ClientList> ClientList = new List<ClientList>();
        List<SupplierList> SupplierList = new List<SupplierList>();

        /// <summary>
        /// The same list instance is cleared and refilled on every type change, then rebound
        /// through bsNoCode.
        /// </summary>
        List<NOCode> NOCodeList = new List<NOCode>();
        /// <summary>
        /// Type whose list currently fills the lookup; leCode_CloseUp uses it to decide which list
        /// to search for the chosen code.
        /// </summary>
        string TransType = "Account";
        /// <summary>
        /// Credits minus debits over all rows; positive means credits exceed debits.
        /// </summary>
        double Balance = 0;
        /// <summary>
        /// Set only after a successful post; while false, closing with rows present offers to save
        /// them.
        /// </summary>
        bool Posted = false;

        public frmJournals()
        {
            InitializeComponent();

            string cultureName = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            var ci = new System.Globalization.CultureInfo(cultureName);
            // The thread culture is replaced only when either separator differs from the wanted
            // pair.
            if (ci.NumberFormat.NumberDecimalSeparator != "." || ci.NumberFormat.NumberGroupSeparator != " ")
            {
                ci.NumberFormat.NumberDecimalSeparator = ".";
                ci.NumberFormat.NumberGroupSeparator = " ";
                // Set the culture globally
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            }
        }

        private void frmJournals_Load(object sender, EventArgs e)
        {
            // These fields now refer to the shared lists in PublicVariables; later lookups read
            // whatever those lists hold.
            Accounts = PublicVariables.MyAccounts;
            ClientList = PublicVariables.MyClientList;
            SupplierList = PublicVariables.MySupplierList;

            foreach (GLMainAccounts item in Accounts)
            {
                NOCode Code = new NOCode();
                Code.Name = item.GLAccountNo;
                Code.Description = item.GLAccountName;
                NOCodeList.Add(Code);
            }

            using (AccoutingLINQDataContext db = new AccoutingLINQDataContext())
            {
                var qd = new ACCStoredData();
                // Only checks whether a saved journal exists; GetStoredTransactions queries again
                // and does the actual loading.
                qd = db.ACCStoredDatas.Where(x => x.TType == "Journals").FirstOrDefault();
                if (qd != null)
                {
                    GetStoredTransactions();
                }

                // Binding happens after restore so the grid shows the restored rows from the
                // start.
                bsNoCode.DataSource = NOCodeList;
                bsJournalRecord.DataSource = Records;

                if (qd == null)
                {
                    // With no saved journal, Records is empty here, so the row AddNew appends is
                    // Records[0] and receives today's date and the Account type.
                    bsJournalRecord.AddNew();
                    Records[0].TransactionDate = DateTime.Now;
                    Records[0].TransType = "Account";

                }
            }
        }

        /// <summary>
        /// Fills Records from the first ACCStoredData row of type "Journals" and then deletes every
        /// row of that type, so a saved journal is restored at most once.
        /// </summary>
        void GetStoredTransactions()
        {
            using (AccoutingLINQDataContext db = new AccoutingLINQDataContext())
            {
                var qd = new ACCStoredData();
                qd = db.ACCStoredDatas.Where(x => x.TType == "Journals").FirstOrDefault();
                if (qd != null)
                {
                    try
                    {

                        // The blob is read as CSV from memory; each row's fields come back as
                        // strings in export order.
                        using (MemoryStream stream = new MemoryStream(qd.StoredData.ToArray()))
                        using (var reader = new CsvFileReader(stream) { Separator = ';' })
                        {
                            var row = new CsvRow();
                            // Counts rows from 1 so that the first row, the header the grid export
                            // writes, is skipped.
                            int i = 1;
                            while (reader.ReadRow(row))
                            {
                                if (i != 1)
                                {
                                    // The reader splits each row on ';', the export's
                                    // separator. Field order must match the grid's visible
                                    // column order: date, type, number, reference, description,
                                    // debit, credit.
                                    string[] data = row.ToArray();

                                    JournalRecord r = new JournalRecord();
                                    // Date and amounts are parsed with the current thread culture,
                                    // which the constructor set up.
                                    r.TransactionDate = Convert.ToDateTime(data[0].ToString());
                                    r.TransType = data[1].ToString();
                                    
                                    r.Number = data[2].ToString();
                                    r.Reference = data[3].ToString();
                                    r.Description = data[4].ToString();
                                    
                                    r.Debit = Convert.ToDouble(MelvinixPostings.RemoveQuestionMark(data[5].ToString()));
                                    // A row with fewer than seven fields gets a Credit of 0.
                                    r.Credit = data.Length > 6 ? Convert.ToDouble(MelvinixPostings.RemoveQuestionMark(data[6])) : 0;
                                    // Rows parsed before a failure stay in Records even though the
                                    // catch below deletes the stored data.
                                    Records.Add(r);
                                  
                                }
                                i++;

                            }
                        }
                    }
                    catch (Exception)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("The stored Journals could not be retrieved.", "Process", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // On a parse failure the stored journal is deleted as well, so the same
                        // blob is not offered again.
                        db.ExecuteCommand("DELETE from ACCStoredData  WHERE TType = 'Journals'");
                       
                    }

                    try
                    {
                        // This delete also runs after a successful read, consuming the saved
                        // journal; any error from it is ignored.
                        db.ExecuteCommand("DELETE from ACCStoredData  WHERE TType = 'Journals'");

                    }
                    catch (Exception)
                    {
                       
                    }
                }
            }
        }

        /// <summary>
        /// Closing offers to save only when nothing has been posted and the grid still has rows;
        /// every branch disposes and closes the form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (!Posted && bsJournalRecord.Count > 0)
            {
                DialogResult SaveFile = DevExpress.XtraEditors.XtraMessageBox.Show("Transaction not Posted. Do you want to save current transaction for later processing?", "Process", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                if (SaveFile == DialogResult.Yes)
                {
                   
                    
                    MemoryStream ms = new MemoryStream();
                    CsvExportOptions Options = new CsvExportOptions();
                    Options.Encoding = new System.Text.UTF8Encoding(false);
                    Options.TextExportMode = TextExportMode.Value;
                    Options.Separator = ";";
                    // Repeats the outer row check, so an empty grid never writes a stored record.
                    if (bsJournalRecord.Count > 0)
                    {
                        // Export writes the grid's displayed values with ';' separators in UTF-8,
                        // which is the layout the restore code reads back.
                        gvPayments.ExportToCsv(ms, Options);
                        byte[] JournalData = ms.ToArray();


                        using (AccoutingLINQDataContext db = new AccoutingLINQDataContext())
                        {
                           ACCStoredData stored = new ACCStoredData();
                            stored.TType = "Journals";
                            stored.StoredData = JournalData;
                            // Reference holds the save date as a short date string; restore
                            // matches on TType only.
                            stored.Reference = DateTime.Now.ToShortDateString();
                             db.ACCStoredDatas.InsertOnSubmit(stored);
                            db.SubmitChanges();
                        }
                    }

                    ms.Dispose();

                    // Waits one second after the save before the form is disposed.
                    Thread.Sleep(1000);

                    this.Dispose();
                    this.Close();
                }
                else
                {
                    this.Dispose();
                    this.Close();
                }
            }
            else
            {
                this.Dispose();
                this.Close();
            }
            
        }

        /// <summary>
        /// Rebuilds the code lookup from the list that matches the selected type; an unrecognised
        /// value returns early, leaving both the list and TransType's lookup unchanged.
        /// </summary>
        private void cmbTransType_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {

            TransType = e.Value.ToString();

            switch (TransType)
            {
                case "Account":

                    NOCodeList.Clear();

                    foreach (GLMainAccounts item in Accounts)
                    {

                        NOCode Code = new NOCode();
                        Code.Name = item.GLAccountNo;
                        Code.Description = item.GLAccountName;
                        NOCodeList.Add(Code);
                    }

                    break;
                case "Customer":

                    NOCodeList.Clear();

                    foreach (ClientList item in ClientList)
                    {

                        NOCode Code = new NOCode();
                        Code.Name = item.code;
                        Code.Description = item.name;
                        NOCodeList.Add(Code);
                    }

                    break;
                case "Supplier":

                    NOCodeList.Clear();

                    foreach (SupplierList item in SupplierList)
                    {

                        NOCode Code = new NOCode();
                        Code.Name = item.code;
                        Code.Description = item.name;
                        NOCodeList.Add(Code);
                    }

                    break;
                default:
                    return;
            }

            bsNoCode.DataSource = NOCodeList;
            // The data source is the same list object as before, so ResetBindings is what makes
            // the drop-down show the refilled entries.
            bsNoCode.ResetBindings(false);
        }

        /// <summary>
        /// Copies the name for the chosen code into Description of SelectedRow. If no entry
        /// matches, First throws; a null value throws in ToString. Both are swallowed, and
        /// Description is left as it was.
        /// </summary>
        private void leCode_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            try
            {
                switch (TransType)
                {
                    case "Account":

                        string Code = e.Value.ToString();
                        string Description = Accounts.Where(x => x.GLAccountNo == Code).Select(x => x.GLAccountName).First();
                        gvPayments.SetRowCellValue(SelectedRow, "Description", Description);

                        break;
                    case "Customer":
                        string CodeC = e.Value.ToString();
                        string DescriptionC = ClientList.Where(x => x.code == CodeC).Select(x => x.name).First();
                        gvPayments.SetRowCellValue(SelectedRow, "Description", DescriptionC);

                        break;
                    case "Supplier":
                        string CodeS = e.Value.ToString();
                        string DescriptionS = SupplierList.Where(x => x.code == CodeS).Select(x => x.name).First();
                        gvPayments.SetRowCellValue(SelectedRow, "Description", DescriptionS);

                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Row clicks and focus changes all keep SelectedRow in step with the row being edited.
        /// </summary>
        private void gvPayments_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvPayments_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvPayments_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
            object rowType = gvPayments.GetRowCellValue(e.FocusedRowHandle, "TransType");
            // Reloads the lookup for the newly focused row's type, treating a null type as
            // Account, so the drop-down matches that row.
            cmbTransType_CloseUp(sender, new DevExpress.XtraEditors.Controls.CloseUpEventArgs(rowType ?? "Account"));
        }

        /// <summary>
        /// AddNew appends to Records, so the last element is the new row and gets its defaults; the
        /// lookup is reset to accounts to match its Account type.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            bsJournalRecord.AddNew();
            Records[Records.Count - 1].TransactionDate = DateTime.Now;
            Records[Records.Count - 1].TransType = "Account";
            Records[Records.Count - 1].Number = "";
            Records[Records.Count - 1].Reference = "";
            Records[Records.Count - 1].Description = "";
            Records[Records.Count - 1].Credit = 0;
            Records[Records.Count - 1].Debit = 0;

            NOCodeList.Clear();

            foreach (GLMainAccounts item in Accounts)
            {

                NOCode Code = new NOCode();
                Code.Name = item.GLAccountNo;
                Code.Description = item.GLAccountName;
                NOCodeList.Add(Code);
            }

            bsNoCode.DataSource = NOCodeList;
            bsNoCode.ResetBindings(false);
            TransType = "Account";
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (bsJournalRecord.Current != null)
            {
                bsJournalRecord.RemoveCurrent();
            }
            // The balance is recomputed over the remaining rows, e.g. credits 150 and debits 100
            // show "50.00".
            Balance = Records.Sum(x => x.Credit) - Records.Sum(x => x.Debit);
            txtBalance.Text = Balance.ToString("N02");
        }

        /// <summary>
        /// Checks the balance, asks for confirmation and posts every row in Records. It re-enables
        /// the buttons only when posting fails.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            double Credits = Records.Sum(x => x.Credit);
            double Debits = Records.Sum(x => x.Debit);
            Balance = Credits - Debits;
            // Rounding to cents before the zero test treats float residue as balanced, e.g.
            // credits 0.1 + 0.2 against a debit of 0.3 differ by about 5.5e-17, which rounds to 0.
            Balance = Math.Round(Balance, 2);
            DialogResult Result;

            if (Balance != 0)
            {
                DialogResult BalanceTrans = DevExpress.XtraEditors.XtraMessageBox.Show("The entries do not balance. Are you sure you want to continue?", "Post Journal Entries", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (BalanceTrans != DialogResult.Yes)
                {
                    return;
                }
            }

            Result = DevExpress.XtraEditors.XtraMessageBox.Show("Journal entries cannot be deleted or edited once they've been posted. Are you certain you wish to post the journal entries?", "Post Journal Entries", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (Result == DialogResult.Yes)
            {
                btnPost.Enabled = false;
                btnInsert.Enabled = false;
                btnRemove.Enabled = false;
                btnPrint.Enabled = false;
                // EndEdit commits any cell still being edited into Records before it is handed to
                // AddTransactions.
                bsJournalRecord.EndEdit();

                int OutResult = 0;
                string OutMessage = "";
                bool Ok = Transactions.AddTransactions(LLConnection.GetConnection(), Records, false, out OutMessage, out OutResult);

                if (Ok)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("The entries have been posted.", "Post Journal Entries", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Posted stays true, so closing no longer prompts to save, and the editing
                    // buttons stay disabled.
                    Posted = true;
                   
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("The entries couldn't be posted.", "Post Journal Entries", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnPost.Enabled = true;
                    btnInsert.Enabled = true;
                    btnRemove.Enabled = true;
                    btnPrint.Enabled = true;
                    Posted = false;
                }


            }
        }

        private void gvPayments_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int row = e.RowHandle;
            int column = e.Column.ColumnHandle;

            // ColumnHandle follows the order of the grid's Columns collection (date, type, number,
            // reference, description, debit, credit), so 5 and 6 are Debit and Credit.
            if (e.Column.ColumnHandle == 5 || e.Column.ColumnHandle == 6)
            {
                gvPayments.UpdateTotalSummary();
                double Credits = Records.Sum(x => x.Credit);
                double Debits = Records.Sum(x => x.Debit);
                // Unlike Post, this balance is not rounded; only its display is limited to two
                // decimals.
                Balance = Credits - Debits;
                txtBalance.Text = Balance.ToString("N02");
            }
        }

        /// <summary>
        /// Opens the grid's print preview, or shows a message when printing isn't available.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (!this.grdPayments.IsPrintingAvailable)
            {
                MessageBox.Show("The 'DevExpress.XtraPrinting' library is not found", "Error");
                return;
            }
            // Opens the Preview window.
            this.grdPayments.ShowPrintPreview();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container and its components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmJournals));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnPost = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnInsert = new DevExpress.XtraEditors.SimpleButton();
            this.grdPayments = new DevExpress.XtraGrid.GridControl();
            this.bsJournalRecord = new System.Windows.Forms.BindingSource(this.components);
            this.gvPayments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTransactionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmbTransType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.leCode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsNoCode = new System.Windows.Forms.BindingSource(this.components);
            this.colReference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDebit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCredit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.leTaxTypes = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.cmbPaymentType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.deTdate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.leBankAccount = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.txtBalance = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsJournalRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTransType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNoCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leTaxTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTdate.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leBankAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBalance.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.IsSplitterFixed = true;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.txtBalance);
            this.splitContainerControl1.Panel2.Controls.Add(this.labelControl1);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnClose);
            this.splitContainerControl1.Panel2.Padding = new System.Windows.Forms.Padding(2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(944, 451);
            this.splitContainerControl1.SplitterPosition = 29;
            this.splitContainerControl1.TabIndex = 1;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.IsSplitterFixed = true;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.btnPrint);
            this.splitContainerControl2.Panel1.Controls.Add(this.btnPost);
            this.splitContainerControl2.Panel1.Controls.Add(this.btnRemove);
            this.splitContainerControl2.Panel1.Controls.Add(this.btnInsert);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.Controls.Add(this.grdPayments);
            this.splitContainerControl2.Panel2.Padding = new System.Windows.Forms.Padding(4);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(944, 415);
            this.splitContainerControl2.SplitterPosition = 26;
            this.splitContainerControl2.TabIndex = 0;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // btnPrint
            // 
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(283, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(71, 22);
            this.btnPrint.TabIndex = 50;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPost
            // 
            this.btnPost.Image = ((System.Drawing.Image)(resources.GetObject("btnPost.Image")));
            this.btnPost.Location = new System.Drawing.Point(186, 3);
            this.btnPost.Name = "btnPost";
            this.btnPost.Size = new System.Drawing.Size(75, 23);
            this.btnPost.TabIndex = 21;
            this.btnPost.Text = "Post";
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
            this.btnRemove.Location = new System.Drawing.Point(94, 3);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 20;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.Image = ((System.Drawing.Image)(resources.GetObject("btnInsert.Image")));
            this.btnInsert.Location = new System.Drawing.Point(3, 3);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 23);
            this.btnInsert.TabIndex = 19;
            this.btnInsert.Text = "Insert";
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // grdPayments
            // 
            this.grdPayments.DataSource = this.bsJournalRecord;
            this.grdPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPayments.Location = new System.Drawing.Point(4, 4);
            this.grdPayments.MainView = this.gvPayments;
            this.grdPayments.Name = "grdPayments";
            this.grdPayments.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.leTaxTypes,
            this.cmbTransType,
            this.cmbPaymentType,
            this.deTdate,
            this.leCode,
            this.leBankAccount});
            this.grdPayments.Size = new System.Drawing.Size(936, 374);
            this.grdPayments.TabIndex = 1;
            this.grdPayments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPayments});
            // 
            // bsJournalRecord
            // 
            this.bsJournalRecord.DataSource = typeof(JournalRecord);
            // 
            // gvPayments
            // 
            this.gvPayments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTransactionDate,
            this.colTransType,
            this.colNumber,
            this.colReference,
            this.colDescription,
            this.colDebit,
            this.colCredit});
            this.gvPayments.GridControl = this.grdPayments;
            this.gvPayments.Name = "gvPayments";
            this.gvPayments.OptionsPrint.PrintDetails = true;
            this.gvPayments.OptionsPrint.PrintPreview = true;
            this.gvPayments.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvPayments.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvPayments.OptionsView.ShowFooter = true;
            this.gvPayments.OptionsView.ShowGroupPanel = false;
            this.gvPayments.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvPayments_RowClick);
            this.gvPayments.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvPayments_RowCellClick);
            this.gvPayments.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvPayments_FocusedRowChanged);
            this.gvPayments.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvPayments_CellValueChanged);
            // 
            // colTransactionDate
            // 
            this.colTransactionDate.Caption = "Date";
            this.colTransactionDate.DisplayFormat.FormatString = "d";
            this.colTransactionDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTransactionDate.FieldName = "TransactionDate";
            this.colTransactionDate.Name = "colTransactionDate";
            this.colTransactionDate.OptionsColumn.AllowSize = false;
            this.colTransactionDate.OptionsColumn.FixedWidth = true;
            this.colTransactionDate.Visible = true;
            this.colTransactionDate.VisibleIndex = 0;
            this.colTransactionDate.Width = 85;
            // 
            // colTransType
            // 
            this.colTransType.Caption = "Type";
            this.colTransType.ColumnEdit = this.cmbTransType;
            this.colTransType.FieldName = "TransType";
            this.colTransType.Name = "colTransType";
            this.colTransType.OptionsColumn.AllowSize = false;
            this.colTransType.OptionsColumn.FixedWidth = true;
            this.colTransType.ToolTip = "Select Transaction Type";
            this.colTransType.Visible = true;
            this.colTransType.VisibleIndex = 1;
            this.colTransType.Width = 100;
            // 
            // cmbTransType
            // 
            this.cmbTransType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTransType.Items.AddRange(new object[] {
            "Account",
            "Customer",
            "Supplier"});
            this.cmbTransType.Name = "cmbTransType";
            this.cmbTransType.NullText = "Account";
            this.cmbTransType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbTransType.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.cmbTransType_CloseUp);
            // 
            // colNumber
            // 
            this.colNumber.Caption = "No/Code";
            this.colNumber.ColumnEdit = this.leCode;
            this.colNumber.FieldName = "Number";
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowSize = false;
            this.colNumber.OptionsColumn.FixedWidth = true;
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 2;
            this.colNumber.Width = 100;
            // 
            // leCode
            // 
            this.leCode.AutoHeight = false;
            this.leCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "Select No", null, null, true)});
            this.leCode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 40, "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 90, "Descr")});
            this.leCode.DataSource = this.bsNoCode;
            this.leCode.DisplayMember = "Name";
            this.leCode.DropDownRows = 20;
            this.leCode.Name = "leCode";
            this.leCode.NullText = "0";
            this.leCode.ValueMember = "Name";
            this.leCode.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.leCode_CloseUp);
            // 
            // bsNoCode
            // 
            this.bsNoCode.DataSource = typeof(frmCashBook.NOCode);
            // 
            // colReference
            // 
            this.colReference.Caption = "Reference";
            this.colReference.FieldName = "Reference";
            this.colReference.Name = "colReference";
            this.colReference.OptionsColumn.AllowSize = false;
            this.colReference.OptionsColumn.FixedWidth = true;
            this.colReference.Visible = true;
            this.colReference.VisibleIndex = 3;
            this.colReference.Width = 100;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 4;
            this.colDescription.Width = 358;
            // 
            // colDebit
            // 
            this.colDebit.Caption = "Debit";
            this.colDebit.DisplayFormat.FormatString = "{0:N02}";
            this.colDebit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDebit.FieldName = "Debit";
            this.colDebit.GroupFormat.FormatString = "{0:N02}";
            this.colDebit.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDebit.Name = "colDebit";
            this.colDebit.OptionsColumn.AllowSize = false;
            this.colDebit.OptionsColumn.FixedWidth = true;
            this.colDebit.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Debit", "{0:N2}")});
            this.colDebit.Visible = true;
            this.colDebit.VisibleIndex = 5;
            this.colDebit.Width = 95;
            // 
            // colCredit
            // 
            this.colCredit.Caption = "Credit";
            this.colCredit.DisplayFormat.FormatString = "{0:N02}";
            this.colCredit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCredit.FieldName = "Credit";
            this.colCredit.GroupFormat.FormatString = "{0:N02}";
            this.colCredit.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCredit.Name = "colCredit";
            this.colCredit.OptionsColumn.AllowSize = false;
            this.colCredit.OptionsColumn.FixedWidth = true;
            this.colCredit.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Credit", "{0:N02}")});
            this.colCredit.Visible = true;
            this.colCredit.VisibleIndex = 6;
            this.colCredit.Width = 95;
            // 
            // leTaxTypes
            // 
            this.leTaxTypes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "Select Tax Type", null, null, true)});
            this.leTaxTypes.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TType", "Tax Type", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.leTaxTypes.DisplayMember = "TType";
            this.leTaxTypes.Name = "leTaxTypes";
            this.leTaxTypes.NullText = "VAT";
            this.leTaxTypes.NullValuePromptShowForEmptyValue = true;
            this.leTaxTypes.ShowFooter = false;
            this.leTaxTypes.ShowHeader = false;
            this.leTaxTypes.ShowLines = false;
            this.leTaxTypes.ValueMember = "TType";
            // 
            // cmbPaymentType
            // 
            this.cmbPaymentType.AutoHeight = false;
            this.cmbPaymentType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPaymentType.Items.AddRange(new object[] {
            "Cash",
            "Cheque",
            "Credit Card",
            "E. F. T."});
            this.cmbPaymentType.Name = "cmbPaymentType";
            this.cmbPaymentType.NullText = "Cash";
            this.cmbPaymentType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // deTdate
            // 
            this.deTdate.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.deTdate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deTdate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deTdate.MinValue = new System.DateTime(2010, 3, 1, 0, 0, 0, 0);
            this.deTdate.Name = "deTdate";
            this.deTdate.NullDate = new System.DateTime(2015, 8, 1, 10, 16, 48, 0);
            this.deTdate.NullDateCalendarValue = new System.DateTime(2015, 8, 1, 10, 17, 4, 0);
            this.deTdate.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // leBankAccount
            // 
            this.leBankAccount.AutoHeight = false;
            this.leBankAccount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leBankAccount.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 35, "Bank Account")});
            this.leBankAccount.DisplayMember = "Name";
            this.leBankAccount.Name = "leBankAccount";
            this.leBankAccount.ValueMember = "Name";
            // 
            // txtBalance
            // 
            this.txtBalance.EditValue = "0.00";
            this.txtBalance.Location = new System.Drawing.Point(741, 5);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Properties.Appearance.Options.UseTextOptions = true;
            this.txtBalance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtBalance.Properties.DisplayFormat.FormatString = "{0:D2}";
            this.txtBalance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtBalance.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtBalance.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtBalance.Properties.ReadOnly = true;
            this.txtBalance.Size = new System.Drawing.Size(109, 20);
            this.txtBalance.TabIndex = 63;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(694, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(41, 13);
            this.labelControl1.TabIndex = 18;
            this.labelControl1.Text = "Balance:";
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(2, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 17;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmJournals
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 451);
            this.Controls.Add(this.splitContainerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmJournals";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "General Journal";
            this.Load += new System.EventHandler(this.frmJournals_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsJournalRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTransType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNoCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leTaxTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTdate.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leBankAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBalance.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer-created controls; InitializeComponent assigns and wires all of them.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraEditors.SimpleButton btnPost;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnInsert;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        /// <summary>
        /// The grid is bound to bsJournalRecord, and gvPayments is its only view; every handler
        /// above reads or writes through gvPayments.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdPayments;
        /// <summary>
        /// Its data source is replaced with Records during Load.
        /// </summary>
        private System.Windows.Forms.BindingSource bsJournalRecord;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPayments;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit deTdate;
        private DevExpress.XtraGrid.Columns.GridColumn colTransType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbTransType;
        private DevExpress.XtraGrid.Columns.GridColumn colNumber;
        /// <summary>
        /// Editor for the No/Code column; its CloseUp fills the row's Description.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit leCode;
        private DevExpress.XtraGrid.Columns.GridColumn colReference;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colDebit;
        private DevExpress.XtraGrid.Columns.GridColumn colCredit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit leTaxTypes;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbPaymentType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit leBankAccount;
        /// <summary>
        /// Supplies NOCodeList to leCode; cmbTransType_CloseUp and btnInsert_Click rebind it after
        /// refilling the list.
        /// </summary>
        private System.Windows.Forms.BindingSource bsNoCode;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Read-only display of Balance, written by Remove and by debit or credit edits.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtBalance;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
    }
}
