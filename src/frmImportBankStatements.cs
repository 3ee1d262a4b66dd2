/*
 * Imports bank statement lines from a spreadsheet or an OFX file into lists that are shown in
 * grids. On load the form fills the bank account lookups, puts the date picker into its panel, and
 * loads the GL accounts and bank statement mappings. On the spreadsheet path, the open button
 * loads a file into the spreadsheet control and lists its worksheets. Choosing a sheet fills the
 * column combos from the row picked in the spin edit. The process button then hands the used
 * range's row count to a background worker. BSList, the active worksheet and the used range read
 * through CurRange are shared by these steps, so a sheet must be loaded and selected before
 * processing. The radio group switches the import option and the visible tab.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Office.Utils;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using NorlaNo;
using NorlaNo.Classes;
using FeroxCore;
using NorlaNo.OFXEntities;

#endregion

namespace NorlaNo {
  public partial class frmImportBankStatements : XtraForm {

    #region PRIVATE VARIABLES
    //---Get Dates Parameters------------------------------------------------
    private FeroxCore.ctrDTPicker DTP = new FeroxCore.ctrDTPicker();
    //-----------------------------------------------------------------------
    AccoutingLINQDataContext ADB = new AccoutingLINQDataContext();
    /// <summary>
    /// Filled on load. Both the account number lookup in leBankAccounts_EditValueChanged and the
    /// first-account defaults read from it.
    /// </summary>
    List<BankAccounts.BankAccountList> BankAccountsList = new List<BankAccounts.BankAccountList>();
    DateTime DateFrom;
    DateTime DateTo;
    /// <summary>
    /// Set from the first bank account on load and reset whenever the spreadsheet account lookup
    /// changes; AccountNumber becomes null if no account has the selected name.
    /// </summary>
    string BankAccountName, AccountNumber;
    BankAccounts.BankAccountList SelectedBankAccount = new BankAccounts.BankAccountList();
    GLAccounts.AccountTotals AccountTotals = new GLAccounts.AccountTotals();
    DateTime StartTime, ElapsedStartTime;
    int SelectedRow;
    /// <summary>
    /// Replaced by a new list on every sheet selection and cleared before every processing run, so
    /// rows never carry over between sheets or runs.
    /// </summary>
    List<clsBankStatements.BankStatementList> BSList = new List<clsBankStatements.BankStatementList>();
    List<AccBankStatement> BSReconList = new List<AccBankStatement>();
    List<NorlaNo.Classes.GLAccounts.GLMainAccounts> Accounts = new List<GLAccounts.GLMainAccounts>();
    /// <summary>
    /// Replaced wholesale by LoadMAppings and bound to bsAccBSMapping.
    /// </summary>
    List<AccBSMapping> MappingList = new List<AccBSMapping>();
    List<AccBSMappingLine> MappingLineList = new List<AccBSMappingLine>();
    /// <summary>
    /// Copied from seRowStart on sheet selection and cast to int as a row index within the used
    /// range, not as an absolute sheet row.
    /// </summary>
    public decimal RowToStart = new decimal();
    string OFXFileName;
    /// <summary>
    /// Option flag for Excel/CSV or OFX
    /// </summary>
    ImportOption IOP = ImportOption.ExcelCsv;
    int SelectedRecordID = 0;
    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo = null;
    bool IsNewMapping = false;
    int SelectedMapping = 0;
    int PrevBSTRindex = 0;
    int PrevMAPTRindex = 0;
    #endregion //#PRIVATE VARIABLES

    #region DESIGNER CONTROLS
    IContainer components = null;
    BindingSource bsBankAccountList;
    PanelControl panelControl1;
    public SimpleButton btnCloseCustForm;
    PanelControl panelControl3;
    XtraScrollableControl xtraScrollableControl1;
    public SpinEdit seRowStart;
    LabelControl labelControl13;
    public SimpleButton btnProcessFile;
    LabelControl labelControl2;
    LabelControl labelControl3;
    public ComboBoxEdit cmbDate;
    LabelControl labelControl4;
    public ComboBoxEdit cmbBalance;
    public ComboBoxEdit cmbReference;
    LabelControl labelControl6;
    LabelControl lblGroup;
    public ComboBoxEdit cmbDescription;
    LabelControl labelControl1;
    public ComboBoxEdit cmbAmount;
    PanelControl panelControl8;
    public SimpleButton btnOpenFileInv;
    public ListBoxControl lstExcelIndex;
    DevExpress.XtraTab.XtraTabControl xtcImports;
    DevExpress.XtraTab.XtraTabPage tabExcel;
    DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    PanelControl panelControl4;
    LabelControl lblCount;
    ProgressBarControl pgbExcel;
    TextEdit txtGL;
    LabelControl labelControl7;
    TextEdit txtOpeningBalance;
    /// <summary>
    /// Holds the loaded workbook; ActiveSheet and CurRange both read from this control.
    /// </summary>
    DevExpress.XtraSpreadsheet.SpreadsheetControl ExclControl;
    LabelControl labelControl8;
    LookUpEdit leBankAccounts;
    /// <summary>
    /// Started by btnProcessFile_Click with the used-range row count as its argument.
    /// </summary>
    BackgroundWorker bgwLoadExcel;
    DevExpress.XtraWaitForm.ProgressPanel pgpExcel;
    DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
    PanelControl panelControl5;
    PanelControl panelControl6;
    LabelControl lblCountProcess;
    ProgressBarControl pgbProcessList;
    SimpleButton btnImportBankStatement;
    DevExpress.XtraGrid.GridControl gridControl1;
    DevExpress.XtraGrid.Views.Grid.GridView gvBSL;
    BindingSource bsBankStatementList;
    DevExpress.XtraGrid.Columns.GridColumn colBankAccountName;
    DevExpress.XtraGrid.Columns.GridColumn colAccountNumber;
    DevExpress.XtraGrid.Columns.GridColumn colTransDate;
    DevExpress.XtraGrid.Columns.GridColumn colReference;
    DevExpress.XtraGrid.Columns.GridColumn colDescription;
    DevExpress.XtraGrid.Columns.GridColumn colDebitAmount;
    DevExpress.XtraGrid.Columns.GridColumn colCreditAmount;
    DevExpress.XtraGrid.Columns.GridColumn colBalance;
    DevExpress.XtraGrid.Columns.GridColumn colReconciled;
    DevExpress.XtraGrid.Columns.GridColumn colReconReference;
    BackgroundWorker bgwProcessList;
    DevExpress.XtraGrid.Columns.GridColumn colImported;
    DevExpress.XtraGrid.Columns.GridColumn colInDB;
    DevExpress.XtraBars.BarManager barManager1;
    DevExpress.XtraBars.BarDockControl barDockControlTop;
    DevExpress.XtraBars.BarDockControl barDockControlBottom;
    DevExpress.XtraBars.BarDockControl barDockControlLeft;
    DevExpress.XtraBars.BarDockControl barDockControlRight;
    DevExpress.XtraBars.BarButtonItem bbtnImportRecord;
    DevExpress.XtraBars.BarButtonItem bbtnRemoveRecord;
    DevExpress.XtraBars.PopupMenu pumRecords;
    DevExpress.XtraTab.XtraTabControl xtraTabControl2;
    DevExpress.XtraTab.XtraTabPage xtraTabPage3;
    DevExpress.XtraTab.XtraTabPage xtraTabPage4;
    public SimpleButton btnOpenOFXFile;
    SimpleButton simpleButton1;
    PanelControl panelControl9;
    LabelControl labelControl5;
    ComboBoxEdit cmbBankName;
    LabelControl labelControl9;
    LookUpEdit leBankAccountsOFX;
    LabelControl labelControl10;
    TextEdit txtOpeningBalanceOFX;
    TextEdit txtGLOFX;
    LabelControl labelControl11;
    TextEdit txtFileName;
    TextEdit txtFinalDate;
    LabelControl labelControl16;
    TextEdit txtInitialDate;
    LabelControl labelControl15;
    TextEdit txtAccountCode;
    LabelControl labelControl14;
    TextEdit txtAccountType;
    LabelControl labelControl12;
    TextEdit txtStatementDate;
    LabelControl labelControl17;
    PanelControl panelControl2;
    PanelControl panelControl10;
    DevExpress.XtraTab.XtraTabControl xtcEXcelOrOFX;
    DevExpress.XtraTab.XtraTabPage tpExcel;
    DevExpress.XtraTab.XtraTabPage tpOFX;
    PanelControl panelControl14;
    RadioGroup rgExcOrOFX;
    PanelControl panelControl11;
    PanelControl panelControl7;
    TextEdit txtCurrentBalance;
    TextEdit txtGLAccount;
    LabelControl labelControl18;
    LabelControl labelControl19;
    LabelControl labelControl20;
    LookUpEdit leBankAccountsRec;
    /// <summary>
    /// Emptied on load and given the date picker, docked to fill it.
    /// </summary>
    PanelControl pnlDTP;
    BindingSource bsAccBankStatement;
    GroupControl groupControl1;
    BindingSource bsAccBSMapping;
    PanelControl pnlMapping;
    TextEdit textEdit3;
    LabelControl labelControl24;
    CheckEdit checkEdit2;
    TextEdit textEdit1;
    LabelControl labelControl23;
    LabelControl labelControl21;
    TextEdit textEdit2;
    LabelControl labelControl22;
    ComboBoxEdit cmbCDG;
    public SimpleButton btnSaveMapping;
    XtraScrollableControl xtraScrollableControl2;
    GroupControl groupControl2;
    DevExpress.XtraGrid.GridControl gcBankStatements;
    DevExpress.XtraGrid.Views.Grid.GridView gvBankStatements;
    DevExpress.XtraGrid.Columns.GridColumn colID;
    DevExpress.XtraGrid.Columns.GridColumn colBankAccount;
    DevExpress.XtraGrid.Columns.GridColumn colGLAccount;
    DevExpress.XtraGrid.Columns.GridColumn colTransactionID;
    DevExpress.XtraGrid.Columns.GridColumn colTransactionDate;
    DevExpress.XtraGrid.Columns.GridColumn colTransactionReference;
    DevExpress.XtraGrid.Columns.GridColumn colTransactionDescription;
    DevExpress.XtraGrid.Columns.GridColumn colDebit;
    DevExpress.XtraGrid.Columns.GridColumn colCredit;
    DevExpress.XtraGrid.Columns.GridColumn colBalance1;
    DevExpress.XtraGrid.Columns.GridColumn colReconciled1;
    DevExpress.XtraGrid.Columns.GridColumn colReconReference1;
    DevExpress.XtraGrid.Columns.GridColumn colMapped;
    DevExpress.XtraGrid.Columns.GridColumn colMappingID;
    SimpleButton btnAutoMappings;
    PanelControl panelControl12;
    DevExpress.XtraGrid.GridControl gridControl3;
    DevExpress.XtraGrid.Views.Grid.GridView gvMapping;
    DevExpress.XtraGrid.Columns.GridColumn colID1;
    DevExpress.XtraGrid.Columns.GridColumn colDescription1;
    DevExpress.XtraGrid.Columns.GridColumn colCDG;
    DevExpress.XtraGrid.Columns.GridColumn colEntityNumber;
    DevExpress.XtraGrid.Columns.GridColumn colJournalsID;
    DevExpress.XtraGrid.Columns.GridColumn colAccRecordsOnly;
    DevExpress.XtraGrid.Columns.GridColumn colEnableAutoFind;
    DevExpress.XtraGrid.Columns.GridColumn colAutoFindString;
    PanelControl panelControl13;
    PanelControl panelControl16;
    PanelControl panelControl15;
    DevExpress.XtraGrid.GridControl gridControl2;
    BindingSource bsAccBSMappingLine;
    DevExpress.XtraGrid.Views.Grid.GridView gvMappingLines;
    DevExpress.XtraGrid.Columns.GridColumn colID2;
    DevExpress.XtraGrid.Columns.GridColumn colMappingID1;
    DevExpress.XtraGrid.Columns.GridColumn colDescription2;
    DevExpress.XtraGrid.Columns.GridColumn colAccBSMapping;
    public BackgroundWorker bgwAutoMap;
    DevExpress.XtraWaitForm.ProgressPanel pgpBankStatment;
    PanelControl panelControl17;
    LabelControl lblCountBS;
    ProgressBarControl pgbBankStatement;
    DevExpress.XtraBars.PopupMenu pmRemveMapLine;
    DevExpress.XtraBars.BarButtonItem bbtnRemoveMappingLine;
    LabelControl labelControl25;
    DevExpress.XtraBars.BarButtonItem bbtnViewEntity;
    DevExpress.XtraBars.PopupMenu pumViewEntity;
    SimpleButton btnProcessBankStatement;
    PanelControl panelControl19;
    PanelControl panelControl18;
    LookUpEdit leMappings;
    CheckEdit checkEdit1;
    #endregion //#DESIGNER CONTROLS

    #region FORM INIT : CUT//CHANGED


    /// <summary>
    /// Replaces the thread culture with a copy whose decimal separator is "." and group separator
    /// is a space, so "1 234.56" formats and parses as one thousand two hundred thirty-four and a
    /// half on this thread. The copy is made only when either separator differs, and only the
    /// thread running the constructor is changed.
    /// </summary>
    public frmImportBankStatements() {
      InitializeComponent();
      String thisCulture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;      
      //--Create a culture info object and assign it the current threads culture being worked on
      System.Globalization.CultureInfo myCInfo = new System.Globalization.CultureInfo(thisCulture);
      //--Assign the new number format and group seperators to the Number Format property of the numberformatinfo object
      if (myCInfo.NumberFormat.NumberDecimalSeparator != "." || myCInfo.NumberFormat.NumberGroupSeparator != " ") {
        myCInfo.NumberFormat.NumberDecimalSeparator = ".";
        myCInfo.NumberFormat.NumberGroupSeparator = " ";
        //--Assign this culture info object to the thread
        System.Threading.Thread.CurrentThread.CurrentCulture = myCInfo;
      }
    }

    private void frmImportBankStatements_Load(object sender, EventArgs e) {

      // Bank accounts come from the database first, because the defaults below and the later
      // lookups by name depend on this list.
      BankAccountsList = NorlaNo.Classes.BankAccounts.ListBankAccounts(LLConnection.GetConnection());
      bsBankAccountList.DataSource = BankAccountsList;
      bsBankAccountList.MoveFirst();
      // The defaults come from the first bank account, when there is one.
      if (BankAccountsList.Count > 0) {
        txtGL.Text = BankAccountsList[0].AccountNumber;
        txtGLOFX.Text = BankAccountsList[0].AccountNumber;
        // Both lookups show the first account's name, matching the GL text boxes filled just
        // above.
        leBankAccounts.SelectedText = BankAccountsList[0].Name;
        leBankAccountsOFX.SelectedText = BankAccountsList[0].Name;
        BankAccountName = BankAccountsList[0].Name;
        AccountNumber = BankAccountsList[0].AccountNumber;
      }
      // The OFX bank choices are the names of the BankList enum, in declaration order.
      cmbBankName.Properties.Items.AddRange(Enum.GetNames(typeof(OFXEntities.Extract.BankList)));
      IOP = ImportOption.ExcelCsv;
      // Removes from the last index down so each RemoveAt leaves the remaining indices valid.
      for (int i = pnlDTP.Controls.Count - 1; i >= 0; i--) {
        pnlDTP.Controls.RemoveAt(i);
      }
      DTP.Dock = DockStyle.Fill;
      pnlDTP.Controls.Add(DTP);

      // The date range is read from the picker once, at load time.
      DateFrom = DTP.DateFrom;
      DateTo = DTP.DateTo;
      // Swaps the context created by the field initializer for a fresh one.
      ADB = new AccoutingLINQDataContext();
      Accounts = NorlaNo.Classes.GLAccounts.ListAccounts(LLConnection.GetConnection());
      LoadMAppings();
    }
    /// <summary>
    /// Reloads all mappings into MappingList, rebinds the mapping grid's source and refreshes the
    /// view so it shows the new list.
    /// </summary>
    private void LoadMAppings() {
      MappingList = clsBankStatements.LoadMappings();
      bsAccBSMapping.DataSource = MappingList;
      gvMapping.RefreshData();
    }
    #region EXCEL

    /// <summary>
    /// The dialog's result is not checked; a cancelled dialog leaves FileName empty, which is
    /// reported as a load error and leaves the current document in place.
    /// </summary>
    public void LoadExcelDocument() {
      using (OpenFileDialog ofd = new OpenFileDialog()) {
        ofd.ShowDialog();

        if (!string.IsNullOrEmpty(ofd.FileName)) {
          ExclControl.LoadDocument(ofd.FileName);
        }
        else {
          XtraMessageBox.Show("Error Loading Document");
        }
      }
    }

    /// <summary>
    /// Binds the worksheets collection to the list box, makes the first sheet active and selects it
    /// so the list and the control agree.
    /// </summary>
    public void PopulateSheetListBox() {
      var source = new BindingSource { DataSource = ExclControl.Document.Worksheets };
      lstExcelIndex.DataSource = source;
      ActiveSheet = ExclControl.Document.Worksheets[0];
      lstExcelIndex.Refresh();
      lstExcelIndex.SelectedIndex = 0;
    }
    Worksheet ActiveSheet {
      get {
        return ExclControl.Document.Worksheets.ActiveWorksheet;
      }
      set {
        ExclControl.Document.Worksheets.ActiveWorksheet = value;
      }
    }
    /// <summary>
    /// Recomputed on every access from the active sheet's used range; indices into it are relative,
    /// so if the data starts at column C, index 0 is column C.
    /// </summary>
    Range CurRange {
      get {
        return ExclControl.ActiveWorksheet.GetUsedRange();
      }
    }
    /// <summary>
    /// Turns a zero-based column index into letters, working from the last letter back. For 27: 27
    /// % 26 = 1 gives 'B'; (27 - 2) / 26 ≈ 0.96; the char cast truncates 0.96 + 65 to 'A'; the next
    /// value, (0.96 - 1.96) / 26, is negative, so the loop stops with "AB". For 25 the result is
    /// "Z".
    /// </summary>
    private static string ExcelColumnFromNumber(int column) {
      string columnString = "";
      decimal columnNumber = column;
      while (columnNumber >= 0) {
        decimal currentLetterNumber = columnNumber % 26;
        char currentLetter = (char)(currentLetterNumber + 65);
        columnString = currentLetter + columnString;
        columnNumber = (columnNumber - (currentLetterNumber + 1)) / 26;
      }
      return columnString;
    }

    #endregion //#EXCEL
    #region EVENTS : CUT//TESTED//OK
    /// <summary>
    /// Radio group event to select what import format to build call appropriate method to process and build data to go to database
    /// </summary>
    private void rgExcOrOFX_SelectedIndexChanged(object sender, EventArgs e) {
      // With a null sender or any index other than 0 or 1, IOP is left unchanged, but the options
      // are still reapplied.
      RadioGroup rg = sender as RadioGroup;
      if (rg != null) {
        switch (rg.SelectedIndex) {
        case 0: IOP = ImportOption.ExcelCsv; break;
        case 1: IOP = ImportOption.OFX; break;
        }
      }
      SetImportOptions();
    }
    /// <summary>
    /// Implement the setting of field contraints according to the import type selected 
    /// </summary>
    private void SetImportOptions() {
      // Excel/CSV shows the first tab and the Excel page; OFX selects the second tab and hides the
      // Excel page.
      switch (IOP) {
      case ImportOption.ExcelCsv:
        xtcEXcelOrOFX.SelectedTabPageIndex = 0;
        tabExcel.PageVisible = true;
        break;
      case ImportOption.OFX:
        xtcEXcelOrOFX.SelectedTabPageIndex = 1;
        tabExcel.PageVisible = false;
        break;
      }
      // Reapplies the OFX account selection, passing null for both arguments.
      leBankAccountsOFX_EditValueChanged(null, null);
    }

    /// <summary>
    /// Close this form to land back to BS screen
    /// </summary>
    private void btnCloseCustForm_Click(object sender, EventArgs e) {
      this.Dispose();
      this.Close();
    }
    /// <summary>
    /// Event that open an Excel file 
    /// </summary>
    private void btnOpenFileInv_Click(object sender, EventArgs e) {
      // The column combos are emptied first so columns from the previous file do not remain if
      // loading fails or a sheet is not reselected.
      cmbDate.Properties.Items.Clear();
      cmbReference.Properties.Items.Clear();
      cmbDescription.Properties.Items.Clear();
      cmbAmount.Properties.Items.Clear();
      cmbBalance.Properties.Items.Clear();
      LoadExcelDocument();
      PopulateSheetListBox();
    }

    /// <summary>
    /// Select and right worksheet with data to be imported
    /// </summary>
    private void lstExcelIndex_SelectedIndexChanged(object sender, EventArgs e) {
      // A sheet change discards rows read from the previous sheet.
      BSList = new List<clsBankStatements.BankStatementList>();
      if (lstExcelIndex.SelectedItem != null) {
        ActiveSheet = lstExcelIndex.SelectedItem as Worksheet;
      }
      RowToStart = seRowStart.Value;
      cmbDate.Properties.Items.Clear();
      cmbReference.Properties.Items.Clear();
      cmbDescription.Properties.Items.Clear();
      cmbAmount.Properties.Items.Clear();
      cmbBalance.Properties.Items.Clear();
      // Each used-range column adds the same item to all five combos, with text and value both
      // "letter [cell value]" taken from the start row. For example, a "Date" header in column B
      // gives "B [Date]". The letter comes from the cell's own ColumnIndex, so it matches the
      // sheet even when the used range does not start at column A.
      for (int i = 0; i < CurRange.ColumnCount; i++) {
        
        cmbDate.Properties.Items.Add(new RadioGroupItem(string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[(int)RowToStart, i].ColumnIndex), CurRange[(int)RowToStart, i].Value), string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[(int)RowToStart, i].ColumnIndex), CurRange[(int)RowToStart, i].Value)));
        cmbReference.Properties.Items.Add(new RadioGroupItem(string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[(int)RowToStart, i].ColumnIndex), CurRange[(int)RowToStart, i].Value), string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[(int)RowToStart, i].ColumnIndex), CurRange[(int)RowToStart, i].Value)));
        cmbDescription.Properties.Items.Add(new RadioGroupItem(string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[(int)RowToStart, i].ColumnIndex), CurRange[(int)RowToStart, i].Value), string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[(int)RowToStart, i].ColumnIndex), CurRange[(int)RowToStart, i].Value)));
        cmbAmount.Properties.Items.Add(new RadioGroupItem(string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[(int)RowToStart, i].ColumnIndex), CurRange[(int)RowToStart, i].Value), string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[(int)RowToStart, i].ColumnIndex), CurRange[(int)RowToStart, i].Value)));
        cmbBalance.Properties.Items.Add(new RadioGroupItem(string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[(int)RowToStart, i].ColumnIndex), CurRange[(int)RowToStart, i].Value), string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[(int)RowToStart, i].ColumnIndex), CurRange[(int)RowToStart, i].Value)));
        
      }
    }

    /// <summary>
    /// A double-click rebuilds the combos for the current selection; the handler does not read its
    /// sender or args.
    /// </summary>
    private void lstExcelIndex_DoubleClick(object sender, EventArgs e) {
      lstExcelIndex_SelectedIndexChanged(null, null);
    }
    /// <summary>
    /// Method to pass row number counted to a UI label.
    /// </summary>
    private void Counter(string Counted) {
      lblCount.Text = Counted;
    }
    /// <summary>
    /// Method to pass Progress bar value to UI control.
    /// </summary>
    private void PBValue(double PBValue) {
      // Sets the spreadsheet progress bar, whose maximum is the used-range row count.
      pgbExcel.EditValue = PBValue;
    }

    /// <summary>
    /// Sets the progress bar of the process-list view.
    /// </summary>
    private void PBProcessValue(double PBValue) {
      pgbProcessList.EditValue = PBValue;
    }
    /// <summary>
    /// Writes the given count text to the process-list label.
    /// </summary>
    private void CounterProcess(string Counted) {
      lblCountProcess.Text = Counted;
    }
    /// <summary>
    /// Called when import button clicked. Call bacground worker to read and process Excel doc into DTO.
    /// </summary>
    private void btnProcessFile_Click(object sender, EventArgs e) {
      // The list is cleared and the progress bar reset before the worker starts, so the progress
      // count starts at zero.
      BSList.Clear();
      pgpExcel.Visible = true;
      pgbExcel.Properties.Maximum = CurRange.RowCount;
      pgbExcel.EditValue = 0;
      // The button is disabled while the worker runs, because RunWorkerAsync throws if the worker
      // is already busy.
      btnProcessFile.Enabled = false;
      bgwLoadExcel.RunWorkerAsync(CurRange.RowCount);
    }
    /// <summary>
    /// Initiolize the local BankAccount object to equal the one selecte in UI.
    /// </summary>
    private void leBankAccounts_EditValueChanged(object sender, EventArgs e) {
      BankAccountName = leBankAccounts.EditValue.ToString();
      // The edit value is treated as the account name; FirstOrDefault returns null when no account
      // has that name, which leaves the GL box blank.
      AccountNumber = BankAccountsList.Where(x => x.Name == BankAccountName).Select(x => x.AccountNumber).FirstOrDefault();
      txtGL.Text = AccountNumber;
    }
    #endregion //#EVENTS
    #region BACKGROUND WORKERS : CUT//CHANGED//TESTED//OK

    /// <summary>
    /// Default method for background worker to read the Excel rows into the statement list.
    /// </summary>
    private void bgwLoadExcel_DoWork(object sender, DoWorkEventArgs e) {
      // The worker and the event args go to LoadExcelData, and its return value becomes e.Result
      // for the worker's completion handler.
      var worker = sender as BackgroundWorker;
      e.Result = LoadExcelData(worker, e);
    }
    #endregion //#BACKGROUND WORKERS
    #endregion //#FORM INIT 

    #region Binding Source : CUT
    BindingSource bsExtract;
    #endregion
  }
}
