/*
 * Lets the user build a list of journal lines in a grid, pick an account, customer or supplier
 * code for each line, and post the whole list in one call to Transactions.AddTransactions. Records
 * backs the grid through bsJournalRecord. NOCodeList feeds the code look-up through bsNoCode and
 * is refilled whenever a type is chosen or a line is inserted. On load, a snapshot of type
 * "Journals" is read back from ACCStoredData as semicolon-separated text and then deleted; on
 * close, an unposted grid is exported in that same form and stored again. TransType and
 * SelectedRow are shared state: the look-up handler reads them to know which list to search and
 * which row to fill.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using NorlaNo.Classes;
using static NorlaNo.Classes.CSVClass;
using static NorlaNo.Classes.GLAccounts;
using static NorlaNo.Classes.Transactions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.LookAndFeel;

namespace NorlaNo
{
    public partial class frmJournals : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Row handle of the grid row last clicked or focused; leCode_CloseUp writes the looked-up
        /// description into this row.
        /// </summary>
        private int SelectedRow = 0;
        /// <summary>
        /// Backing list for bsJournalRecord, so rows added or removed through the binding source
        /// appear here; the posting and balance sums read it directly.
        /// </summary>
        private List<JournalRecord> Records = new List<JournalRecord>();
        private List<GLMainAccounts> Accounts = new List<GLMainAccounts>();
        private List<Classes.Clients.ClientList> ClientList = new List<Classes.Clients.ClientList>();
        private List<Classes.Suppliers.SupplierList> SupplierList = new System.Collections.Generic.List<Classes.Suppliers.SupplierList>();
        
        /// <summary>
        /// Items shown by the leCode look-up; cleared and refilled in place from Accounts,
        /// ClientList or SupplierList depending on the chosen type.
        /// </summary>
        private List<NOCode> NOCodeList = new List<NOCode>();
        /// <summary>
        /// Credit total minus debit total, so a positive value means credits exceed debits.
        /// </summary>
        private double Balance;
        /// <summary>
        /// Set to true only after a successful post; while it is false, btnClose_Click offers to
        /// save the lines.
        /// </summary>
        private bool Posted;

        /// <summary>
        /// Type of the line being worked on. It is set when a type is picked in cmbTransType and
        /// reloaded from the focused row's TransType when focus moves, so leCode_CloseUp searches
        /// the list of that row's type.
        /// </summary>
        string TransType = "Account";
        
        /// <summary>
        /// Code and description pair shown in the look-up's Code and Descr columns; Name serves as
        /// both display and value member.
        /// </summary>
        public class NOCode
        {
            public string Name { set; get; }
            public string Description { set; get; }
        }

        public frmJournals()
        {
            InitializeComponent();

            System.Globalization.CultureInfo stCulture = new System.Globalization.CultureInfo(Thread.CurrentThread.CurrentCulture.Name);

            if ((stCulture.NumberFormat.NumberDecimalSeparator != "." || stCulture.NumberFormat.NumberGroupSeparator != " "))
            {
                stCulture.NumberFormat.NumberDecimalSeparator = ".";
                stCulture.NumberFormat.NumberGroupSeparator = " ";
                Thread.CurrentThread.CurrentCulture = stCulture;
            }
        }


        /// <summary>
        /// Takes the shared account, client and supplier lists and fills the code look-up with
        /// accounts. It then either restores stored journals or starts with one blank line dated
        /// now and typed Account.
        /// </summary>
        private void frmJournals_Load(object sender, EventArgs e)
        {
            Accounts = PublicVariables.MyAccounts;
            ClientList = PublicVariables.MyClientList;
            SupplierList = PublicVariables.MySupplierList;

            foreach (GLMainAccounts account in Accounts)
            {
                NOCode nc = new NOCode();
                nc.Name = account.GLAccountNo;
                nc.Description = account.GLAccountName;
                NOCodeList.Add(nc);

            }


            // The stored row is checked here only to choose between restoring and starting a fresh
            // first row; GetStoredTransactions queries it again itself.
            using (AccoutingLINQDataContext linq = new AccoutingLINQDataContext())
            {
                ACCStoredData acc = new ACCStoredData();
                acc = linq.ACCStoredDatas.Where(x => x.TType == "Journals").FirstOrDefault();
                if (acc != null)
                {
                    GetStoredTransactions();
                }
                                                 
                bsNoCode.DataSource = NOCodeList;
                
                // Binding after the restore makes restored lines show at once. AddNew appends to
                // Records, so index 0 is the new row when nothing was stored; if a stored row
                // existed but could not be read, the grid starts empty.
                bsJournalRecord.DataSource = Records;
                if (acc  == null)
                {
                    bsJournalRecord.AddNew();
                    Records[0].TransactionDate = DateTime.Now;
                    Records[0].TransType = "Account";
                    Records[0].Reference = "";
                    Records[0].Description = "";
                }    
                
            }
        }

        /// <summary>
        /// Reads the stored snapshot back into Records and then deletes it from the table, so a
        /// saved journal is restored at most once.
        /// </summary>
        private void GetStoredTransactions()
        {
            using (AccoutingLINQDataContext linq = new AccoutingLINQDataContext())
            {
                ACCStoredData acc = new ACCStoredData();
                acc = linq.ACCStoredDatas.Where(x => x.TType == "Journals").FirstOrDefault();
               
                if (acc != null)
                {
                    try
                    {
                        using (var ms = new MemoryStream(acc.StoredData.ToArray()))
                        {
                            using (CsvFileReader reader = new CsvFileReader(ms) { Separator = ';' })
                            {

                                CsvRow row = new CsvRow();
                                // The first line is the export's header, so counting starts at 1
                                // and that line is skipped.
                                int recordcount = 1;

                                while (reader.ReadRow(row))
                                {
                                    if (recordcount != 1)
                                    {
                                        // The reader splits the line on ';', which gives the
                                        // fields in grid column order: date, type, code,
                                        // reference, description, debit, credit.
                                        string[] item = row.ToArray();


                                        JournalRecord rec = new JournalRecord();

                                        rec.TransactionDate = Convert.ToDateTime(item[0].ToString());
                                        rec.TransType = item[1].ToString();
                                        rec.Number = item[2].ToString();
                                        rec.Reference = item[3].ToString();
                                        rec.Description = item[4].ToString();

                                        // The amount text passes through
                                        // MelvinixPostings.RemoveQuestionMark and is then parsed
                                        // with the thread culture set in the constructor.
                                        rec.Debit = Convert.ToDouble(MelvinixPostings.RemoveQuestionMark(item[5].ToString()));

                                        // A line with only six fields gets a credit of 0. For
                                        // example, "date;Account;1000;ref;desc;50.00" gives Debit
                                        // 50 and Credit 0.
                                        rec.Credit = item.Length > 6 ? 
                                            Convert.ToDouble(MelvinixPostings.RemoveQuestionMark(item[6])) : 0;

                                        Records.Add(rec);

                                    }
                                    recordcount++;
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any read or parse failure shows a message and deletes the stored row, so
                        // the same snapshot is not offered again; lines read before the failure
                        // stay in Records.
                        XtraMessageBox.Show("The stored Journals could not be retrieved.", "Process", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        linq.ExecuteCommand("DELETE from ACCStoredData  WHERE TType = 'Journals'");   
                    }

                    try
                    {
                        // The stored row is deleted whether or not reading succeeded, and errors
                        // from this delete are ignored.
                        linq.ExecuteCommand("DELETE from ACCStoredData  WHERE TType = 'Journals'");
                    }
                    catch (Exception exx)
                    {

                    }

                }
            }
        }
        
               

        /// <summary>
        /// When closing with rows present and nothing posted, asks whether to keep the work. Yes
        /// exports the grid's values as UTF-8, semicolon-separated CSV, whose first line
        /// GetStoredTransactions skips, and inserts it as a new Journals row with today's short
        /// date as Reference.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (Posted == false && bsJournalRecord.Count > 0)
            {
                if (XtraMessageBox.Show("Transaction not Posted. Do you want to save current transaction for later processing?", "Process", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                {

                    MemoryStream ms = new MemoryStream();
                    CsvExportOptions exportOptions = new CsvExportOptions();
                    exportOptions.Encoding = new System.Text.UTF8Encoding(false);
                    exportOptions.TextExportMode = TextExportMode.Value;
                    exportOptions.Separator = ";";
                    if (bsJournalRecord.Count > 0)
                    {
                        gvPayments.ExportToCsv(ms, exportOptions);
                        byte[] bb = ms.ToArray();
                        using (AccoutingLINQDataContext linq = new AccoutingLINQDataContext())
                        {
                            ACCStoredData store = new ACCStoredData();
                            store.TType = "Journals";
                            store.StoredData = bb;
                            store.Reference = System.DateTime.Now.ToShortDateString();
                            linq.ACCStoredDatas.InsertOnSubmit(store);
                            linq.SubmitChanges();
                        }
                    }

                    ms.Dispose();


                    System.Threading.Thread.Sleep(1000);
                    this.Dispose();
                    this.Close();
                }
                else
                {
                    // Answering No disposes and closes the form without storing anything, so the
                    // unposted lines are discarded.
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
        /// TransType is updated first so that later code look-ups search the matching list.
        /// NOCodeList is rebuilt from that list and rebound, so the look-up offers only codes of
        /// that type; any other value leaves the list unchanged.
        /// </summary>
        private void cmbTransType_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            TransType = e.Value.ToString();
            
            switch (TransType)
            {
                case "Account":
                    NOCodeList.Clear();
                    foreach (GLMainAccounts account in Accounts)
                    {
                        NOCode nc = new NOCode();
                        nc.Name = account.GLAccountNo;
                        nc.Description = account.GLAccountName;
                        NOCodeList.Add(nc);
                    }

                    bsNoCode.DataSource = NOCodeList;
                    bsNoCode.ResetBindings(false);

                    break;

                case "Customer":
                    NOCodeList.Clear();
                    foreach (Classes.Clients.ClientList client in ClientList)
                    {
                        NOCode nc = new NOCode();
                        nc.Name = client.code;
                        nc.Description = client.name;
                        NOCodeList.Add(nc);
                    }

                    bsNoCode.DataSource = NOCodeList;
                    bsNoCode.ResetBindings(false);

                    break;

                case "Supplier":
                    NOCodeList.Clear();
                    foreach (Classes.Suppliers.SupplierList supplier in SupplierList)
                    {
                        NOCode nc = new NOCode();
                        nc.Name = supplier.code;
                        nc.Description = supplier.name;
                        NOCodeList.Add(nc);
                    }

                    bsNoCode.DataSource = NOCodeList;
                    bsNoCode.ResetBindings(false);

                    break;
            }

        }

        /// <summary>
        /// Finds the name for the picked code in the list for the current TransType and writes it
        /// into the Description cell of SelectedRow. If no entry matches, First throws and the
        /// empty catch leaves the description unchanged.
        /// </summary>
        private void leCode_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            try
            {
                switch (TransType)
                {
                    case "Account":
                        string Code = e.Value.ToString();

                        string desc = (from x in Accounts where x.GLAccountNo == Code select x.GLAccountName).First();
                        gvPayments.SetRowCellValue(SelectedRow, "Description", desc);
                        break;

                    case "Customer":
                        string CodeC = e.Value.ToString();
                        string descC = (from x in ClientList where x.code == CodeC select x.name).First();
                        gvPayments.SetRowCellValue(SelectedRow, "Description", descC);



                        break;

                    case "Supplier":
                        string CodeS = e.Value.ToString();

                        string descS = (from x in SupplierList where x.code == CodeS select x.name).First();
                        gvPayments.SetRowCellValue(SelectedRow, "Description", descS);



                        break;


                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// These three handlers keep SelectedRow in step with the row being worked on, whether it
        /// is reached by mouse click or by keyboard focus.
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
            cmbTransType_CloseUp(sender, new DevExpress.XtraEditors.Controls.CloseUpEventArgs(rowType ?? "Account"));
        }

        /// <summary>
        /// AddNew appends the new line at the end of Records, so the last index is the new row. Its
        /// fields are reset, and the look-up and TransType go back to accounts to match the row's
        /// Account type.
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
            foreach (GLMainAccounts account in Accounts)
            {
                NOCode nc = new NOCode();
                nc.Name = account.GLAccountNo;
                nc.Description = account.GLAccountName;
                NOCodeList.Add(nc);
            }
            bsNoCode.DataSource = NOCodeList;
            bsNoCode.ResetBindings(false);

            TransType = "Account";
           
        }

        /// <summary>
        /// Removes the current row of bsJournalRecord from Records, if there is one, and then
        /// recalculates the balance and txtBalance from the remaining lines.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (bsJournalRecord.Current != null)
            {
                bsJournalRecord.RemoveCurrent();
            }
            Balance = Records.Sum(x => x.Credit) - Records.Sum(x => x.Debit);
            txtBalance.Text = Balance.ToString("N02");
        }

        /// <summary>
        /// Checks the balance rounded to two places. For example, credits of 150.00 and debits of
        /// 149.999 give 0.001, which rounds to 0 and so passes without the imbalance warning.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {

            double CR = Records.Sum(x => x.Credit);
            double DR = Records.Sum(x => x.Debit);

            Balance = CR - DR;
            Balance = Math.Round(Balance, 2);

            if (Balance != 0)
            {
                if (XtraMessageBox.Show("The entries do not balance. Are you sure you want to continue?", "Post Journal Entries", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
            }


            // An unbalanced set can still be posted once the user confirms the first prompt; this
            // final confirmation is always asked.
            if (XtraMessageBox.Show("Journal entries cannot be deleted or edited once they've been posted. Are you certain you wish to post the journal entries?", "Post Journal Entries", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
            {
                // The editing and posting buttons stay disabled after a successful post, leaving
                // Close as the remaining button; they are enabled again only when posting fails.
                btnPost.Enabled = false;
                btnInsert.Enabled = false;
                btnRemove.Enabled = false;
                btnPrint.Enabled = false;
                
                // Commits any pending edit in the binding source so Records holds the latest
                // values before they are sent.
                bsJournalRecord.EndEdit();
                int id;
                string error;
                // All of Records is sent in one call with false as the third argument; the error
                // text and id that come back are not used here.
                if (Transactions.AddTransactions(LLConnection.GetConnection(), Records, false, out error, out id))
                {

                    XtraMessageBox.Show("The entries have been posted.", "Post Journal Entries", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    Posted = true;

                }
                else
                {
                    XtraMessageBox.Show("The entries couldn't be posted.", "Post Journal Entries", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnPost.Enabled = true;
                    btnInsert.Enabled = true;
                    btnRemove.Enabled = true;
                    btnPrint.Enabled = true;
                    Posted = false;
                }


            }
        }

        /// <summary>
        /// Column handles 5 and 6 are Debit and Credit in the designer's column order. Editing
        /// either one refreshes the footer sums and shows the unrounded balance; for example, a
        /// credit of 200 and a debit of 250 show -50.00.
        /// </summary>
        private void gvPayments_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int rowhandle = e.RowHandle;
            int colhand = e.Column.ColumnHandle;

            if (e.Column.ColumnHandle == 5 || e.Column.ColumnHandle == 6)
            {
                gvPayments.UpdateTotalSummary();
                double CR = Records.Sum(x => x.Credit);
                double DR = Records.Sum(x => x.Debit);

                Balance = CR - DR;
                txtBalance.Text = Balance.ToString("N02");

               
            }
        }

        /// <summary>
        /// Opens the grid's print preview when printing is available; otherwise it shows a message
        /// and returns.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (!grdPayments.IsPrintingAvailable)
            {
                MessageBox.Show("The 'DevExpress.XtraPrinting' library is not found", "Error");
            return;
            }
            grdPayments.ShowPrintPreview();
        }
        
       
    }
}
