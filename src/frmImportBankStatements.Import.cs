/*
 * Turns either a spreadsheet range or an OFX file into in-memory statement lines for the chosen
 * bank account, stores the new ones, and then ties stored statement lines to mappings. The
 * spreadsheet path and the bulk store run on background workers that report progress through
 * Invoke, and their completion handlers update the UI. BSList is shared across these steps: the
 * load handlers fill it, gvBSL shows it through bsBankStatementList, and the import and
 * context-menu handlers work on its lines. BankAccountName and AccountNumber must be set by the
 * account lookup before loading, because every line copies them. The data context ADB is created
 * when a reconciliation account is chosen, and the mapping handlers then read and submit through
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using NorlaNo.Classes;
using NorlaNo.OFXEntities;

namespace NorlaNo
{
    /// <summary>
    /// Reading the chosen file into statement lines, storing them, and the statements and mappings side.
    /// </summary>
    public partial class frmImportBankStatements : XtraForm
    {
        #region EXCEL

        /// <summary>
        /// Reads the rows below the start row of the used range into statement lines for the chosen
        /// bank account. Rows whose date cell holds no date are passed over. Without a balance column
        /// the balance runs on from the opening balance.
        /// </summary>
        private List<clsBankStatements.BankStatementList> LoadExcelData(BackgroundWorker worker, DoWorkEventArgs e)
        {
            List<clsBankStatements.BankStatementList> lines = new List<clsBankStatements.BankStatementList>();
            // e.Argument is an exclusive upper bound on the row index within the range.
            int rowCount = (int)e.Argument;
            // This method runs on the worker thread, so all control values are read in one Invoke
            // on the UI thread; the array's index order is used below.
            string[] choice = (string[])Invoke(new Func<string[]>(() => new[] { cmbDate.Text, cmbReference.Text, cmbDescription.Text, cmbAmount.Text, cmbBalance.Text, txtOpeningBalance.Text }));
            DevExpress.Spreadsheet.Range range = CurRange;
            // Offsets count from the range's first column; an empty combo gives -1, which blanks
            // reference and description and turns the balance into a running total.
            int colDate = ColumnOffset(choice[0], range), colReference = ColumnOffset(choice[1], range), colDescription = ColumnOffset(choice[2], range);
            int colAmount = ColumnOffset(choice[3], range), colBalance = ColumnOffset(choice[4], range);
            // Opening balance; text that does not parse counts as 0.
            double balance = ToAmount(choice[5]);

            // Reading starts on the row after RowToStart.
            for (int row = (int)RowToStart + 1; row < rowCount; row++)
            {
                DateTime transDate;
                // Rows whose date cell does not parse in the current culture are skipped, but
                // progress below still advances for them.
                if (DateTime.TryParse(range[row, colDate].Value.ToString(), out transDate))
                {
                    double amount = ToAmount(range[row, colAmount].Value.ToString());
                    // With no balance column, an opening balance of 100 followed by amounts -30
                    // and 50 gives balances of 70 and then 120; with a balance column, the file's
                    // value replaces the running one.
                    balance = colBalance < 0 ? balance + amount : ToAmount(range[row, colBalance].Value.ToString());
                    clsBankStatements.BankStatementList line = new clsBankStatements.BankStatementList();
                    line.BankAccountName = BankAccountName;
                    line.AccountNumber = AccountNumber;
                    // Spreadsheet rows carry no transaction id, so the duplicate check gets an
                    // empty one.
                    line.TransactionID = "";
                    line.TransDate = transDate;
                    line.Reference = colReference < 0 ? "" : range[row, colReference].Value.ToString();
                    line.Description = colDescription < 0 ? "" : range[row, colDescription].Value.ToString();
                    // A negative amount leaves the account (debit), a positive one comes in (credit).
                    line.DebitAmount = amount < 0 ? -amount : 0;
                    line.CreditAmount = amount > 0 ? amount : 0;
                    line.Balance = balance;
                    line.ReconReference = "";
                    line.Imported = true;
                    // InDB lets the grid show lines that are already stored; ImportLine checks
                    // again when it stores.
                    line.InDB = clsBankStatements.IsTransactionInDB(line.AccountNumber, line.TransactionID, line.TransDate, line.Reference, line.Description, line.DebitAmount, line.CreditAmount);
                    lines.Add(line);
                }
                // Reports row+1, so the last report equals rowCount; skipped rows are counted too.
                Invoke(new Action<string>(Counter), (row + 1).ToString());
                Invoke(new Action<double>(PBValue), (double)(row + 1));
            }
            return lines;
        }

        /// <summary>
        /// The column offset inside the range of a combo choice such as "C [Amount]"; -1 when
        /// nothing is chosen.
        /// </summary>
        private static int ColumnOffset(string choice, DevExpress.Spreadsheet.Range range)
        {
            // Null or empty means no column was chosen.
            if (string.IsNullOrEmpty(choice))
            {
                return -1;
            }
            int column = 0;
            // Only the text before the first space holds the letters, so "C [Amount]" yields "C".
            foreach (char letter in choice.Split(' ')[0])
            {
                // Letters are base 26 with A=1: "AB" gives 1*26+2 = 28.
                column = column * 26 + (letter - 'A' + 1);
            }
            // Made zero-based, then shifted by the range's first column: "C" gives 2, and if the
            // range starts at column B (index 1), the offset is 1.
            return column - 1 - range[0, 0].ColumnIndex;
        }

        /// <summary>
        /// Amounts are written with a "." decimal separator and may hold spaces between groups.
        /// </summary>
        private static double ToAmount(string text)
        {
            double amount;
            // Spaces are removed first, so "1 234.50" becomes 1234.5; when parsing fails, TryParse
            // leaves 0, so unreadable text counts as zero.
            double.TryParse(text.Replace(" ", ""), NumberStyles.Any, CultureInfo.InvariantCulture, out amount);
            return amount;
        }

        private void bgwLoadExcel_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpExcel.Visible = false;
            btnProcessFile.Enabled = true;
            // A worker exception arrives as e.Error, and reading e.Result would throw, so the
            // handler returns before reaching it.
            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message);
                return;
            }
            // BSList is replaced rather than merged, so a new load drops the lines of the previous
            // one.
            BSList = (List<clsBankStatements.BankStatementList>)e.Result;
            ShowStatementLines();
        }

        private void ShowStatementLines()
        {
            // The binding source points at BSList itself, so later removals from the list show
            // after a ResetBindings.
            bsBankStatementList.DataSource = BSList;
            gvBSL.RefreshData();
            xtcImports.SelectedTabPage = xtraTabPage2;
        }
        #endregion //#EXCEL

        #region OFX

        private void btnOpenOFXFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "OFX files (*.ofx)|*.ofx|All files (*.*)|*.*";
                // Only parser exceptions are caught and shown; any other exception leaves the
                // handler.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        LoadOFXFile(ofd.FileName);
                    }
                    catch (OFXCore.OFXParserException ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Parses the OFX file into the statement lines of the chosen bank account; the balance runs
        /// on from the opening balance.
        /// </summary>
        private void LoadOFXFile(string fileName)
        {
            OFXFileName = fileName;
            // ABSA is used when no bank is chosen; otherwise the combo text must match an
            // Extract.BankList name exactly, or Enum.Parse throws.
            Extract.BankList bank = Extract.BankList.ABSA;
            if (cmbBankName.SelectedIndex >= 0)
            {
                bank = (Extract.BankList)Enum.Parse(typeof(Extract.BankList), cmbBankName.Text);
            }
            // Header and account-data validation are both switched on for the parse.
            Extract extract = new clsOFXParser().GetExtract(OFXFileName, bank, new OFXCore.ParserSettings { IsValidateHeader = true, IsValidateAccountData = true });
            bsExtract.DataSource = extract.Transactions;
            txtFileName.Text = OFXFileName;
            txtStatementDate.Text = extract.Header.ServerDate.ToShortDateString();
            txtAccountType.Text = extract.BankAccount.Type;
            txtAccountCode.Text = extract.BankAccount.AccountCode;
            txtInitialDate.Text = extract.InitialDate.ToShortDateString();
            txtFinalDate.Text = extract.FinalDate.ToShortDateString();

            // OFX has no balance column, so each transaction value is added in file order: an
            // opening balance of 500 followed by -120 and 80 gives 380 and then 460.
            double balance = ToAmount(txtOpeningBalanceOFX.Text);
            BSList = new List<clsBankStatements.BankStatementList>();
            foreach (Transaction transaction in extract.Transactions)
            {
                balance += transaction.TransactionValue;
                clsBankStatements.BankStatementList line = new clsBankStatements.BankStatementList();
                line.BankAccountName = BankAccountName;
                line.AccountNumber = AccountNumber;
                // The OFX id is kept, so unlike spreadsheet lines the duplicate check can use it.
                line.TransactionID = transaction.Id;
                line.TransDate = transaction.Date;
                // The OFX transaction type is stored as the reference.
                line.Reference = transaction.Type;
                line.Description = transaction.Description;
                line.DebitAmount = transaction.TransactionValue < 0 ? -transaction.TransactionValue : 0;
                line.CreditAmount = transaction.TransactionValue > 0 ? transaction.TransactionValue : 0;
                line.Balance = balance;
                line.ReconReference = "";
                line.Imported = true;
                line.InDB = clsBankStatements.IsTransactionInDB(line.AccountNumber, line.TransactionID, line.TransDate, line.Reference, line.Description, line.DebitAmount, line.CreditAmount);
                BSList.Add(line);
            }
            ShowStatementLines();
        }

        /// <summary>
        /// Twin of leBankAccounts_EditValueChanged. Also called on a change of import option, with
        /// nulls: the lookup of the chosen option then gives the bank account.
        /// </summary>
        private void leBankAccountsOFX_EditValueChanged(object sender, EventArgs e)
        {
            // IOP decides which lookup supplies the account; that lookup must hold a value for
            // ToString.
            LookUpEdit le = IOP == ImportOption.OFX ? leBankAccountsOFX : leBankAccounts;
            BankAccountName = le.EditValue.ToString();
            // If no listed account has this name, AccountNumber becomes null; if names repeat, the
            // first match wins.
            AccountNumber = BankAccountsList.Where(x => x.Name == BankAccountName).Select(x => x.AccountNumber).FirstOrDefault();
            txtGLOFX.Text = AccountNumber;
        }
        #endregion //#OFX

        #region IMPORT

        private void btnImportBankStatement_Click(object sender, EventArgs e)
        {
            progressPanel1.Visible = true;
            // The maximum equals the line count because DoWork reports i+1 for each line.
            pgbProcessList.Properties.Maximum = BSList.Count;
            pgbProcessList.EditValue = 0;
            btnImportBankStatement.Enabled = false;
            // The worker gets a copy of the list, so removals from BSList during the run do not
            // change what it iterates; the line objects are shared, so InDB changes appear in the
            // grid.
            bgwProcessList.RunWorkerAsync(BSList.ToList());
        }

        /// <summary>
        /// Stores each line not yet in the database; returns how many were stored.
        /// </summary>
        private void bgwProcessList_DoWork(object sender, DoWorkEventArgs e)
        {
            List<clsBankStatements.BankStatementList> lines = (List<clsBankStatements.BankStatementList>)e.Argument;
            int stored = 0;
            for (int i = 0; i < lines.Count; i++)
            {
                // ImportLine returns false for lines already stored, so stored counts only new
                // rows.
                if (ImportLine(lines[i]))
                {
                    stored++;
                }
                Invoke(new Action<double>(PBProcessValue), (double)(i + 1));
                Invoke(new Action<string>(CounterProcess), (i + 1).ToString());
            }
            e.Result = stored;
        }

        private static bool ImportLine(clsBankStatements.BankStatementList line)
        {
            // Checked again because a line may have been stored since loading, for example through
            // the single-record menu item.
            if (clsBankStatements.IsTransactionInDB(line.AccountNumber, line.TransactionID, line.TransDate, line.Reference, line.Description, line.DebitAmount, line.CreditAmount))
            {
                line.InDB = true;
                return false;
            }
            clsBankStatements.InsertTransactionInDB(line.BankAccountName, line.AccountNumber, line.TransactionID, line.TransDate, line.Reference, line.Description, line.DebitAmount, line.CreditAmount, line.Balance);
            // InDB is set on both branches, so every processed line shows as stored.
            line.InDB = true;
            return true;
        }

        private void bgwProcessList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanel1.Visible = false;
            btnImportBankStatement.Enabled = true;
            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message);
                return;
            }
            // e.Result is the count from DoWork, shown as, for example, "7 stored".
            CounterProcess(string.Format("{0} stored", e.Result));
            // Redraws the InDB flags that were changed on the worker thread.
            gvBSL.RefreshData();
        }

        private void gvBSL_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Only a right click on a data row opens the menu; focusing that row first lets
                // FocusedLine return it.
                downHitInfo = gvBSL.CalcHitInfo(e.Location);
                if (downHitInfo.HitTest != GridHitTest.Row)
                    return;
                gvBSL.FocusedRowHandle = downHitInfo.RowHandle;
                pumRecords.ShowPopup(Control.MousePosition);
            }
        }

        private clsBankStatements.BankStatementList FocusedLine()
        {
            int index = gvBSL.FocusedRowHandle;
            // Negative or out-of-range row handles give null, so the menu handlers do nothing.
            return index >= 0 && index < bsBankStatementList.Count ? bsBankStatementList[index] as clsBankStatements.BankStatementList : null;
        }

        private void bbtnImportRecord_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            clsBankStatements.BankStatementList line = FocusedLine();
            if (line != null)
            {
                // Same duplicate-aware store as the bulk import, but on the UI thread and without
                // progress.
                ImportLine(line);
                gvBSL.RefreshData();
            }
        }

        private void bbtnRemoveRecord_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            clsBankStatements.BankStatementList line = FocusedLine();
            if (line != null)
            {
                // Removing from BSList removes the line from the bound list, and
                // ResetBindings(false) makes the binding source notice the change.
                BSList.Remove(line);
                bsBankStatementList.ResetBindings(false);
                gvBSL.RefreshData();
            }
        }
        #endregion //#IMPORT

        #region STATEMENTS AND MAPPINGS

        /// <summary>
        /// Shows the stored lines of the chosen bank account in the period (all dates when checked).
        /// </summary>
        private void leBankAccountsRec_EditValueChanged(object sender, EventArgs e)
        {
            // A cleared lookup leaves the current rows in place.
            if (leBankAccountsRec.EditValue == null)
                return;
            txtGLAccount.Text = BankAccountsList.Where(x => x.Name == leBankAccountsRec.EditValue.ToString()).Select(x => x.AccountNumber).FirstOrDefault();
            // A new data context is created on each account change; the mapping handlers below
            // submit through it, and the statements shown belong to it.
            ADB = new AccoutingLINQDataContext();
            // When checkEdit1 is checked, the date filter is dropped; otherwise DateFrom and
            // DateTo are both inclusive.
            BSReconList = ADB.AccBankStatements.Where(x => x.GLAccount == txtGLAccount.Text && (checkEdit1.Checked || (x.TransactionDate >= DateFrom && x.TransactionDate <= DateTo)))
                .OrderBy(x => x.TransactionDate).ThenBy(x => x.ID).ToList();
            bsAccBankStatement.DataSource = BSReconList;
            // After ordering by date and then ID, the last row's balance is shown as the current
            // balance; an empty list shows blank.
            txtCurrentBalance.Text = BSReconList.Count == 0 ? "" : BSReconList.Last().Balance.ToString("N2");
            gvBankStatements.RefreshData();
            LoadMAppings();
        }

        private void gvBankStatements_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            object id = gvBankStatements.GetRowCellValue(e.FocusedRowHandle, "ID");
            // With no row under the handle the cell value is null, and 0 is stored in its place.
            SelectedRecordID = id == null ? 0 : (int)id;
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvBankStatements_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                downHitInfo = gvBankStatements.CalcHitInfo(e.Location);
                if (downHitInfo.HitTest != GridHitTest.Row)
                    return;
                gvBankStatements.FocusedRowHandle = downHitInfo.RowHandle;
                pumViewEntity.ShowPopup(Control.MousePosition);
            }
        }

        /// <summary>
        /// Shows the mapping of the chosen statement line with its lines.
        /// </summary>
        private void bbtnViewEntity_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Searches only the rows loaded for the chosen account and period, and only a mapped
            // line changes the lookup.
            AccBankStatement statement = BSReconList.FirstOrDefault(x => x.ID == SelectedRecordID);
            if (statement != null && statement.Mapped)
            {
                leMappings.EditValue = statement.MappingID;
            }
        }

        private void gvMapping_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            object id = gvMapping.GetRowCellValue(e.FocusedRowHandle, "ID");
            // The mapping comes from MappingList in memory, not from the database.
            AccBSMapping mapping = id == null ? null : MappingList.FirstOrDefault(x => x.ID == (int)id);
            if (mapping == null)
                return;
            SelectedMapping = mapping.ID;
            textEdit1.Text = mapping.Description;
            textEdit2.Text = mapping.EntityNumber;
            cmbCDG.EditValue = mapping.CDG;
            textEdit3.Text = mapping.AutoFindString;
            checkEdit2.Checked = mapping.EnableAutoFind;
            // Mapping lines are fetched again for each focused mapping.
            MappingLineList = clsBankStatements.LoadMappingsLines(mapping.ID);
            bsAccBSMappingLine.DataSource = MappingLineList;
            gvMappingLines.RefreshData();
        }

        /// <summary>
        /// Saves the mapping of the entity number and type (a new one when none is stored yet); the
        /// chosen statement line is then mapped to it and its description becomes a mapping line.
        /// </summary>
        private void btnSaveMapping_Click(object sender, EventArgs e)
        {
            string cdg = Convert.ToString(cmbCDG.EditValue);
            // Whether a mapping already exists is decided by entity number together with the type
            // code.
            IsNewMapping = !clsBankStatements.IsMappingInDB(textEdit2.Text, cdg);
            AccBSMapping mapping;
            if (IsNewMapping)
            {
                mapping = new AccBSMapping();
                mapping.CDG = cdg;
                mapping.EntityNumber = textEdit2.Text.Trim();
                mapping.JournalsID = 0;
                // Mappings of type "G" are flagged AccRecordsOnly.
                mapping.AccRecordsOnly = cdg == "G";
                ADB.AccBSMappings.InsertOnSubmit(mapping);
            }
            else
            {
                // Matches on trimmed entity number and type; First throws if nothing matches.
                mapping = ADB.AccBSMappings.First(x => x.EntityNumber.Trim() == textEdit2.Text.Trim() && x.CDG.Trim() == cdg);
            }
            mapping.Description = textEdit1.Text;
            mapping.AutoFindString = textEdit3.Text;
            mapping.EnableAutoFind = checkEdit2.Checked;
            ADB.SubmitChanges();
            SelectedMapping = mapping.ID;

            // With SelectedRecordID at 0 no statement is found, and only the mapping is saved.
            AccBankStatement statement = ADB.AccBankStatements.FirstOrDefault(x => x.ID == SelectedRecordID);
            if (statement != null)
            {
                // The check takes only the description, so a description stored under any mapping
                // is not added again.
                if (!clsBankStatements.IsMappingLineInDB(statement.TransactionDescription))
                {
                    AccBSMappingLine line = new AccBSMappingLine();
                    line.Description = statement.TransactionDescription.Trim();
                    line.AccBSMapping = mapping;
                    ADB.AccBSMappingLines.InsertOnSubmit(line);
                }
                // The statement is tied to the mapping even when its description line was not
                // added.
                statement.Mapped = true;
                statement.AccBSMapping = mapping;
                ADB.SubmitChanges();
            }
            // Mappings are reloaded first, then the saved one is selected.
            LoadMAppings();
            leMappings.EditValue = mapping.ID;
            gvBankStatements.RefreshData();
        }

        private void btnAutoMappings_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the completion handler re-enables it, which stops a
            // second run from starting.
            btnAutoMappings.Enabled = false;
            pgpBankStatment.Visible = true;
            bgwAutoMap.RunWorkerAsync();
        }

        private void bgwAutoMap_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; any exception reaches the completion handler as e.Error.
            clsBankStatements.AutoCreateMappings();
        }

        private void bgwAutoMap_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpBankStatment.Visible = false;
            btnAutoMappings.Enabled = true;
            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message);
                return;
            }
            // Reloads the mappings so that created ones show.
            LoadMAppings();
        }

        private void gvMappingLines_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Same right-click pattern as the other grids: focus the row under the cursor,
                // then open the menu.
                downHitInfo = gvMappingLines.CalcHitInfo(e.Location);
                if (downHitInfo.HitTest != GridHitTest.Row)
                    return;
                gvMappingLines.FocusedRowHandle = downHitInfo.RowHandle;
                pmRemveMapLine.ShowPopup(Control.MousePosition);
            }
        }

        private void bbtnRemoveMappingLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            object id = gvMappingLines.GetRowCellValue(gvMappingLines.FocusedRowHandle, "ID");
            if (id == null)
                return;
            // First throws if the line no longer exists.
            AccBSMappingLine line = ADB.AccBSMappingLines.First(x => x.ID == (int)id);
            ADB.AccBSMappingLines.DeleteOnSubmit(line);
            ADB.SubmitChanges();
            // Reloads the lines of SelectedMapping, the mapping last focused or saved.
            MappingLineList = clsBankStatements.LoadMappingsLines(SelectedMapping);
            bsAccBSMappingLine.DataSource = MappingLineList;
            gvMappingLines.RefreshData();
        }

        /// <summary>
        /// Maps the shown unmapped lines: a mapping line with the same description, or else a
        /// mapping whose auto-find text the description holds.
        /// </summary>
        private void btnProcessBankStatement_Click(object sender, EventArgs e)
        {
            // All mappings and mapping lines are loaded once, so the loop below matches in memory.
            List<AccBSMapping> mappings = ADB.AccBSMappings.ToList();
            List<AccBSMappingLine> mappingLines = ADB.AccBSMappingLines.ToList();
            // Only shown rows (chosen account and period) that are not yet mapped are processed.
            List<AccBankStatement> unmapped = BSReconList.Where(x => !x.Mapped).ToList();
            pgpBankStatment.Visible = true;
            pgbBankStatement.Properties.Maximum = unmapped.Count;
            int count = 0, mapped = 0;
            foreach (AccBankStatement statement in unmapped)
            {
                // A null description is treated as empty.
                string description = (statement.TransactionDescription ?? "").Trim();
                // An exact match comes first: trimmed descriptions are compared without regard to
                // case, and the first line in load order wins.
                AccBSMappingLine line = mappingLines.FirstOrDefault(x => string.Equals(x.Description.Trim(), description, StringComparison.OrdinalIgnoreCase));
                // If no line matches, the first auto-find mapping whose text appears anywhere in
                // the description is used; for example, "fuel" matches "CARD PURCHASE FUEL
                // STATION". A matched line whose MappingID has no mapping leaves the row unmapped
                // and does not fall back to auto-find.
                AccBSMapping mapping = line != null ? mappings.FirstOrDefault(x => x.ID == line.MappingID)
                    : mappings.FirstOrDefault(x => x.EnableAutoFind && !string.IsNullOrEmpty(x.AutoFindString) && description.IndexOf(x.AutoFindString.Trim(), StringComparison.OrdinalIgnoreCase) >= 0);
                if (mapping != null)
                {
                    statement.Mapped = true;
                    statement.AccBSMapping = mapping;
                    mapped++;
                }
                // The loop runs on the UI thread, so the bar updates in step with it.
                pgbBankStatement.EditValue = ++count;
            }
            // A single SubmitChanges writes all new mappings at the end.
            ADB.SubmitChanges();
            // Counts only rows mapped in this run.
            lblCountBS.Text = string.Format("{0} mapped", mapped);
            pgpBankStatment.Visible = false;
            gvBankStatements.RefreshData();
        }
        #endregion //#STATEMENTS AND MAPPINGS
    }
}
