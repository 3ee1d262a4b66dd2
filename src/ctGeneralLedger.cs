/*
 * A panel that takes a date range and, depending on RT, fetches a PDF ledger, fetches CSV bytes
 * with a file name, or gathers transactions for one account category. The button copies the dates
 * into fields and starts bgwReport. LoadReport then runs on the worker and fills DocBuffer and
 * CSVFileName. The completion handler shows the PDF in the parent frmReports, saves the CSV, or,
 * in Data mode, does all the fetching itself and hands the lists to frmReports. RT must be set
 * before Load runs, because Load reads it to label the button and to show the account panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using NorlaNo.Classes;
using static NorlaNo.Classes.GLAccounts;
using static NorlaNo.Classes.Scripts;

namespace NorlaNo
{
    public partial class ctGeneralLedger : UserControl
    {
        public ctGeneralLedger()
        {
            InitializeComponent();
        }

        #region Variables

        /// <summary>
        /// Copied from the date editors on each click so the worker thread reads plain fields
        /// instead of controls.
        /// </summary>
        public DateTime thisfinyearstart;
        public DateTime thisfinyearend;

        /// <summary>
        /// Holds whichever category the radio group last chose, not only expense accounts, and Data
        /// mode iterates it to fetch transactions.
        /// </summary>
        List<GLExpenseAccountsList> ExpenseAccounts = new List<GLExpenseAccountsList>();
        /// <summary>
        /// Rebuilt from the ticked grid rows each time Data mode completes, so earlier ticks never
        /// carry over.
        /// </summary>
        List<GLAccountsNoList> AccountsToExclude = new List<GLAccountsNoList>();
        /// <summary>
        /// Filled only when AccType is "Expense", to supply the accounts whose sales are added.
        /// </summary>
        List<GLExpenseAccountsList> IncomeAccounts = new List<GLExpenseAccountsList>();
        /// <summary>
        /// Set to a bare file name by ExecuteScriptCSV on the worker, then replaced by folder plus
        /// name when the file is written.
        /// </summary>
        string CSVFileName = "";
        /// <summary>
        /// Output of the worker, read by the completion handler; when it is null nothing is shown
        /// or saved.
        /// </summary>
        private byte[] DocBuffer;
        /// <summary>
        /// Chooses the mode for Load, LoadReport and the completion handler alike.
        /// </summary>
        public ReportType RT;
        public bool IsData = false;
        /// <summary>
        /// FinCat and AccType are kept in step by the radio handler; both start as the income
        /// category.
        /// </summary>
        FinCategories FinCat;
        string AccType = "Income";

        #endregion
        #region FormEvents
        private void ctGeneralLedger_Load(object sender, EventArgs e)
        {
            FinCat = FinCategories.INC;

            // The returned array holds the period start at index 0 and the period end at index 1.
            DateTime[] FinPeriodDates = FinPer.ReturnFinPeriodDates(PublicVariables.MyConfiguration.financial_year_start);
            e_thisStartDate.EditValue = FinPeriodDates[0];
            e_thisEndDate.EditValue = FinPeriodDates[1];

            switch(RT)
            {
                case ReportType.Report:
                    btnDisplay.Text = "Display";
                    break;
                case ReportType.CSVReport:
                    btnDisplay.Text = "Export";
                    break;
                case ReportType.Data:
                    btnDisplay.Text = "View Data";
                    // Data mode preloads income accounts so the grid matches the income defaults
                    // of FinCat and AccType before any radio change.
                    ExpenseAccounts = GLAccounts.ListIncomeAccountsNameOnly(LLConnection.GetConnection());
                    // The grid is bound to a list sorted by account number (a lazy sequence cannot
                    // be a binding source under Mono).
                    bsGLExpenseAccountsList.DataSource = ExpenseAccounts.OrderBy(x => x.GLAccountNo).ToList();
                    pnlGLData.Visible = true;
                    break;
            }
        }

        private void btnDisplay_Click(object sender, EventArgs e)
        {
            // Both editors must hold a date, because the cast fails on an empty EditValue.
            if (!(e_thisStartDate.EditValue is DateTime) || !(e_thisEndDate.EditValue is DateTime) || bgwReport.IsBusy)
                return;
            thisfinyearstart = (DateTime)e_thisStartDate.EditValue;
            thisfinyearend = (DateTime)e_thisEndDate.EditValue;

            // The progress panel stays visible until the completion handler hides it.
            progressPanel1.Visible = true;
            bgwReport.RunWorkerAsync();
        }
        #endregion

        private void bgwReport_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // LoadReport always returns 0 and the completion handler never reads e.Result; results
            // travel through DocBuffer and CSVFileName instead.
            e.Result = LoadReport(worker, e);
        }
        private long LoadReport(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            long ret = 0;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // Define Scripts Variables

                    List<ScriptVariables> scriptVariables = new List<ScriptVariables>();
                    ScriptVariables scriptVariable = new ScriptVariables();
                    // The script gets the date only, in yyyy-MM-dd form, so any time part in the
                    // editor is dropped.
                    string mfromDate = thisfinyearstart.ToString("yyyy-MM-dd");
                    scriptVariable.name = "m_thisStartDate";
                    scriptVariable.value = mfromDate;
                    scriptVariables.Add(scriptVariable);

                    ScriptVariables scriptVariable2 = new ScriptVariables();
                    string mfromDate2 = thisfinyearend.ToString("yyyy-MM-dd");
                    scriptVariable2.name = "m_thisEndDate";
                    scriptVariable2.value = mfromDate2;
                    scriptVariables.Add(scriptVariable2);

                    switch(RT)
                    {
                        case ReportType.Report:

                            // These bytes are later loaded into a PDF viewer, so this script
                            // yields a PDF document.
                            DocBuffer = Scripts.ExecuteScript(LLConnection.GetConnection(), "General Ledger", scriptVariables);

                            break;
                        case ReportType.CSVReport:

                            // The out parameter writes CSVFileName from the worker thread; the UI
                            // thread reads it only after completion.
                            DocBuffer = Scripts.ExecuteScriptCSV(LLConnection.GetConnection(), "General Ledger CSV", scriptVariables, out CSVFileName);

                            break;
                        // Nothing runs here on the worker; Data mode does all of its fetching in
                        // the completion handler on the UI thread.
                        case ReportType.Data:



                            break;
                    }
                }
                catch (Exception) 
                { 
                    
                    // BackgroundWorker catches the rethrown exception and reports it through
                    // RunWorkerCompletedEventArgs.Error rather than crashing the worker thread.
                    throw; 
                }
               
            }

            return ret;
        }
        private void bgwReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanel1.Visible = false;

            if (e.Error != null)
            {
                DocBuffer = null;
                XtraMessageBox.Show(e.Error.Message, "General Ledger", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            switch (RT)
            {
                case ReportType.Report:

                    if (DocBuffer != null)
                    {
                        // The control must be hosted on a frmReports, since the cast fails on any
                        // other form.
                        frmReports frm = (frmReports)this.FindForm();
                        MemoryStream doc = new MemoryStream(DocBuffer);
                        frm.PDFView.ReportPDFViewer.LoadDocument(doc);
                    }
                    break;
                case ReportType.CSVReport:

                    if (DocBuffer != null)
                    {
                        FolderBrowserDialog fbd = new FolderBrowserDialog();

                        // The dialog result is ignored; a cancelled dialog leaves SelectedPath
                        // empty, so the check below skips saving.
                        fbd.ShowDialog();
                        if (!String.IsNullOrWhiteSpace(fbd.SelectedPath))
                        {
                            // Only bare file names in the chosen folder are compared with
                            // CSVFileName, to decide whether to ask before overwriting.
                            if (Directory.GetFiles(fbd.SelectedPath).Select(Path.GetFileName).Contains(CSVFileName, StringComparer.OrdinalIgnoreCase))
                            {
                                // Answering No writes nothing and leaves the existing file as it
                                // was.
                                if (XtraMessageBox.Show("Continue to overwrite this file?", "File exist", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {
                                    CSVFileName = Path.Combine(fbd.SelectedPath, CSVFileName);
                                    CSVClass.CreateCSVFile(CSVFileName, DocBuffer);
                                }
                            }
                            else
                            {
                                CSVFileName = Path.Combine(fbd.SelectedPath, CSVFileName);
                                CSVClass.CreateCSVFile(CSVFileName, DocBuffer);
                            }
                        }
                    }

                    break;

                case ReportType.Data:

                    List<DataTransactions> GLDataList = new List<DataTransactions>();
                    List<DataTransactions> SalesList = new List<DataTransactions>();

                    AccountsToExclude = new List<GLAccountsNoList>();
                    // GetSelectedRows returns the handles of the ticked rows, and each handle is
                    // used to read that row's account number.
                    foreach (int i in gvAccList.GetSelectedRows())
                    {
                        GLAccountsNoList expAccTemp = new GLAccountsNoList();
                        expAccTemp.GLAccountNo = gvAccList.GetRowCellValue(i, "GLAccountNo").ToString();

                        AccountsToExclude.Add(expAccTemp);
                    }

                    DateTime FromDate = (DateTime)e_thisStartDate.EditValue;
                    DateTime EndDate = (DateTime)e_thisEndDate.EditValue;

                    foreach (GLExpenseAccountsList item in ExpenseAccounts)
                    {
                        // Only an account whose number equals a ticked number is excluded.
                        if (AccountsToExclude.Where(x => x.GLAccountNo == item.GLAccountNo.ToString()).FirstOrDefault() == null)
                        {
                            List<DataTransactions> alltbdata = new List<DataTransactions>();

                            // The day after the end date is passed as the upper bound. For
                            // example, an end date on the 31st passes the 1st of the next month.
                            alltbdata = Scripts.ListTransactionsGLData(LLConnection.GetConnection(), FromDate, EndDate.AddDays(1), item.GLAccountNo.ToString());
                            GLDataList.AddRange(alltbdata);
                        }
                    }

                    // Expense data also collects sales for every income account, against the
                    // configured cost-of-sale account.
                    if (AccType == "Expense")
                    {
                        IncomeAccounts = GLAccounts.ListIncomeAccountsNameOnly(LLConnection.GetConnection());
                        foreach (GLExpenseAccountsList item in IncomeAccounts)
                        {
                            List<DataTransactions> alltbdata = new List<DataTransactions>();

                            // Here the plain EndDate is passed, without the extra day added above,
                            // and ticked exclusions are not applied to income accounts.
                            alltbdata = clsDataLedger.GetSales(FromDate, EndDate, item.GLAccountNo.ToString(), PublicVariables.MyConfiguration.default_costofsale_account);
                            SalesList.AddRange(alltbdata);
                        }
                    }

                    frmReports frmr = (frmReports)this.FindForm();
                    // The stored click-time dates are passed on, while the fetches above read the
                    // editors again at completion.
                    frmr.ExpenseData.FromDate = thisfinyearstart;
                    frmr.ExpenseData.ToDate = thisfinyearend;
                    frmr.ExpenseData.FinCat = FinCat;
                    frmr.ExpenseData.LoadDataTransaction(GLDataList, SalesList);

                    break;
            }
        }


        private void rgGLData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When sender is not a RadioGroup, rg is null and the switch below fails on
            // SelectedIndex.
            RadioGroup rg = sender as RadioGroup;
            if (sender is RadioGroup)
            {
                ExpenseAccounts.Clear();
            }

            // BeginUpdate and EndUpdate keep the grid from redrawing while its data source is
            // swapped.
            gvAccList.BeginUpdate();
            // Index 0 to 4 maps to Inc, Exp, Asset, Eqt and Liab, in the order the items are added
            // in InitializeComponent. Any other index leaves the list cleared.
            switch (rg.SelectedIndex)
            {
                case 0:
                    FinCat = FinCategories.INC;
                    AccType = "Income";
                    ExpenseAccounts = GLAccounts.ListIncomeAccountsNameOnly(LLConnection.GetConnection());
                    bsGLExpenseAccountsList.DataSource = ExpenseAccounts.OrderBy(x => x.GLAccountNo).ToList();
                    break;
                case 1:
                    FinCat = FinCategories.EXP;
                    AccType = "Expense";
                    ExpenseAccounts = GLAccounts.ListExpenseAccountsNameOnly(LLConnection.GetConnection());
                    bsGLExpenseAccountsList.DataSource = ExpenseAccounts.OrderBy(x => x.GLAccountNo).ToList();
                    break;
                case 2:
                    FinCat = FinCategories.ASS;
                    AccType = "Asset";
                    ExpenseAccounts = GLAccounts.ListAssetAccountsNameOnly(LLConnection.GetConnection());
                    bsGLExpenseAccountsList.DataSource = ExpenseAccounts.OrderBy(x => x.GLAccountNo).ToList();
                    break;
                case 3:
                    FinCat = FinCategories.EQU;
                    AccType = "Equity";
                    ExpenseAccounts = GLAccounts.ListEquityAccountsNameOnly(LLConnection.GetConnection());
                    bsGLExpenseAccountsList.DataSource = ExpenseAccounts.OrderBy(x => x.GLAccountNo).ToList();
                    break;
                case 4:
                    FinCat = FinCategories.LIA;
                    ExpenseAccounts = GLAccounts.ListLiabilityAccountsNameOnly(LLConnection.GetConnection());
                    bsGLExpenseAccountsList.DataSource = ExpenseAccounts.OrderBy(x => x.GLAccountNo).ToList();
                    AccType = "Liability";
                    break;
            }

            gvAccList.EndUpdate();
        }


#region Designer
        /// <summary> 
        /// Required designer variable.
        /// </summary> 
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed; any MemoryStream created for the PDF viewer
            // is not tracked here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctGeneralLedger));
            this.btnDisplay = new DevExpress.XtraEditors.SimpleButton();
            this.e_thisEndDate = new DevExpress.XtraEditors.DateEdit();
            this.e_thisStartDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.bgwReport = new System.ComponentModel.BackgroundWorker();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pnlGLData = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsGLExpenseAccountsList = new System.Windows.Forms.BindingSource();
            this.gvAccList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGLAccountNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLAccountName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.rgGLData = new DevExpress.XtraEditors.RadioGroup();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisStartDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGLData)).BeginInit();
            this.pnlGLData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGLExpenseAccountsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAccList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgGLData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDisplay
            // 
            this.btnDisplay.Image = ((System.Drawing.Image)(resources.GetObject("btnDisplay.Image")));
            this.btnDisplay.Location = new System.Drawing.Point(157, 16);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(106, 23);
            this.btnDisplay.TabIndex = 48;
            this.btnDisplay.Text = "Display";
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // e_thisEndDate
            // 
            this.e_thisEndDate.EditValue = null;
            this.e_thisEndDate.Location = new System.Drawing.Point(157, 42);
            this.e_thisEndDate.Name = "e_thisEndDate";
            this.e_thisEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.e_thisEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.e_thisEndDate.Size = new System.Drawing.Size(106, 20);
            this.e_thisEndDate.TabIndex = 47;
            // 
            // e_thisStartDate
            // 
            this.e_thisStartDate.EditValue = null;
            this.e_thisStartDate.Location = new System.Drawing.Point(157, 16);
            this.e_thisStartDate.Name = "e_thisStartDate";
            this.e_thisStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.e_thisStartDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.e_thisStartDate.Size = new System.Drawing.Size(106, 20);
            this.e_thisStartDate.TabIndex = 46;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(9, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(44, 13);
            this.labelControl2.TabIndex = 45;
            this.labelControl2.Text = "End Date";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 17);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(50, 13);
            this.labelControl1.TabIndex = 44;
            this.labelControl1.Text = "Start Date";
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Appearance.Options.UseFont = true;
            this.progressPanel1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.progressPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressPanel1.Description = "Loading General Ledger...";
            this.progressPanel1.Location = new System.Drawing.Point(52, 56);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(165, 34);
            this.progressPanel1.TabIndex = 52;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // bgwReport
            // 
            this.bgwReport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwReport_DoWork);
            this.bgwReport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwReport_RunWorkerCompleted);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.e_thisStartDate);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.e_thisEndDate);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(284, 71);
            this.panelControl1.TabIndex = 53;
            // 
            // pnlGLData
            // 
            this.pnlGLData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlGLData.Controls.Add(this.groupControl1);
            this.pnlGLData.Controls.Add(this.panelControl2);
            this.pnlGLData.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGLData.Location = new System.Drawing.Point(0, 71);
            this.pnlGLData.Name = "pnlGLData";
            this.pnlGLData.Size = new System.Drawing.Size(284, 278);
            this.pnlGLData.TabIndex = 54;
            this.pnlGLData.Visible = false;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 34);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(284, 244);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Exclude GL Accounts ";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsGLExpenseAccountsList;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(2, 20);
            this.gridControl1.MainView = this.gvAccList;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(280, 222);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAccList});
            // 
            // bsGLExpenseAccountsList
            // 
            this.bsGLExpenseAccountsList.DataSource = typeof(NorlaNo.Classes.GLAccounts.GLExpenseAccountsList);
            // 
            // gvAccList
            // 
            this.gvAccList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGLAccountNo,
            this.colGLAccountName});
            this.gvAccList.GridControl = this.gridControl1;
            this.gvAccList.Name = "gvAccList";
            this.gvAccList.OptionsSelection.CheckBoxSelectorColumnWidth = 23;
            this.gvAccList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvAccList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvAccList.OptionsSelection.MultiSelect = true;
            this.gvAccList.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvAccList.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.gvAccList.OptionsView.ShowGroupPanel = false;
            // 
            // colGLAccountNo
            // 
            this.colGLAccountNo.FieldName = "GLAccountNo";
            this.colGLAccountNo.Name = "colGLAccountNo";
            this.colGLAccountNo.OptionsColumn.AllowEdit = false;
            this.colGLAccountNo.OptionsColumn.FixedWidth = true;
            this.colGLAccountNo.OptionsColumn.ReadOnly = true;
            this.colGLAccountNo.Visible = true;
            this.colGLAccountNo.VisibleIndex = 1;
            this.colGLAccountNo.Width = 95;
            // 
            // colGLAccountName
            // 
            this.colGLAccountName.FieldName = "GLAccountName";
            this.colGLAccountName.Name = "colGLAccountName";
            this.colGLAccountName.OptionsColumn.AllowEdit = false;
            this.colGLAccountName.OptionsColumn.ReadOnly = true;
            this.colGLAccountName.Visible = true;
            this.colGLAccountName.VisibleIndex = 2;
            this.colGLAccountName.Width = 1010;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.rgGLData);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(284, 34);
            this.panelControl2.TabIndex = 0;
            // 
            // rgGLData
            // 
            this.rgGLData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgGLData.Location = new System.Drawing.Point(0, 0);
            this.rgGLData.Name = "rgGLData";
            this.rgGLData.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgGLData.Properties.Appearance.Options.UseBackColor = true;
            this.rgGLData.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Inc"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Exp"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Asset"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Eqt"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Liab")});
            this.rgGLData.Size = new System.Drawing.Size(284, 34);
            this.rgGLData.TabIndex = 0;
            this.rgGLData.SelectedIndexChanged += new System.EventHandler(this.rgGLData_SelectedIndexChanged);
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.btnDisplay);
            this.panelControl3.Controls.Add(this.progressPanel1);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 349);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(284, 118);
            this.panelControl3.TabIndex = 55;
            // 
            // ctGeneralLedger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.pnlGLData);
            this.Controls.Add(this.panelControl1);
            this.Name = "ctGeneralLedger";
            this.Size = new System.Drawing.Size(284, 467);
            this.Load += new System.EventHandler(this.ctGeneralLedger_Load);
            ((System.ComponentModel.ISupportInitialize)(this.e_thisEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisStartDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGLData)).EndInit();
            this.pnlGLData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGLExpenseAccountsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAccList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgGLData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SimpleButton btnDisplay;
        private DateEdit e_thisEndDate;
        private DateEdit e_thisStartDate;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        /// <summary>
        /// DoWork and RunWorkerCompleted are wired to this worker in InitializeComponent.
        /// </summary>
        private BackgroundWorker bgwReport;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl pnlGLData;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private GridControl gridControl1;
        /// <summary>
        /// Set up for checkbox multi-select; the ticked rows are the accounts that Data mode
        /// excludes.
        /// </summary>
        private GridView gvAccList;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.RadioGroup rgGLData;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        /// <summary>
        /// The designer binds it to the GLExpenseAccountsList type for columns; at runtime it is
        /// given sorted account lists.
        /// </summary>
        private BindingSource bsGLExpenseAccountsList;
        private GridColumn colGLAccountNo;
        private GridColumn colGLAccountName;
        #endregion
    }
}
