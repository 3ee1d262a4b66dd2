namespace NorlaNo
{
    partial class frmImportBankStatements
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bsBankAccountList = new System.Windows.Forms.BindingSource(this.components);
            this.bsBankStatementList = new System.Windows.Forms.BindingSource(this.components);
            this.bsAccBankStatement = new System.Windows.Forms.BindingSource(this.components);
            this.bsAccBSMapping = new System.Windows.Forms.BindingSource(this.components);
            this.bsAccBSMappingLine = new System.Windows.Forms.BindingSource(this.components);
            this.bsExtract = new System.Windows.Forms.BindingSource(this.components);
            this.bgwLoadExcel = new System.ComponentModel.BackgroundWorker();
            this.bgwProcessList = new System.ComponentModel.BackgroundWorker();
            this.bgwAutoMap = new System.ComponentModel.BackgroundWorker();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbtnImportRecord = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnRemoveRecord = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnRemoveMappingLine = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnViewEntity = new DevExpress.XtraBars.BarButtonItem();
            this.pumRecords = new DevExpress.XtraBars.PopupMenu();
            this.pmRemveMapLine = new DevExpress.XtraBars.PopupMenu();
            this.pumViewEntity = new DevExpress.XtraBars.PopupMenu();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.xtcImports = new DevExpress.XtraTab.XtraTabControl();
            this.xtcEXcelOrOFX = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.tabExcel = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.tpExcel = new DevExpress.XtraTab.XtraTabPage();
            this.tpOFX = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl12 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl13 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl14 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl15 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl16 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl17 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl18 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl19 = new DevExpress.XtraEditors.PanelControl();
            this.pnlDTP = new DevExpress.XtraEditors.PanelControl();
            this.pnlMapping = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.lblGroup = new DevExpress.XtraEditors.LabelControl();
            this.lblCount = new DevExpress.XtraEditors.LabelControl();
            this.lblCountProcess = new DevExpress.XtraEditors.LabelControl();
            this.lblCountBS = new DevExpress.XtraEditors.LabelControl();
            this.btnCloseCustForm = new DevExpress.XtraEditors.SimpleButton();
            this.btnProcessFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenFileInv = new DevExpress.XtraEditors.SimpleButton();
            this.btnImportBankStatement = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenOFXFile = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveMapping = new DevExpress.XtraEditors.SimpleButton();
            this.btnAutoMappings = new DevExpress.XtraEditors.SimpleButton();
            this.btnProcessBankStatement = new DevExpress.XtraEditors.SimpleButton();
            this.cmbDate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbBalance = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbReference = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbDescription = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbAmount = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbBankName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbCDG = new DevExpress.XtraEditors.ComboBoxEdit();
            this.leBankAccounts = new DevExpress.XtraEditors.LookUpEdit();
            this.leBankAccountsOFX = new DevExpress.XtraEditors.LookUpEdit();
            this.leBankAccountsRec = new DevExpress.XtraEditors.LookUpEdit();
            this.leMappings = new DevExpress.XtraEditors.LookUpEdit();
            this.txtGL = new DevExpress.XtraEditors.TextEdit();
            this.txtOpeningBalance = new DevExpress.XtraEditors.TextEdit();
            this.txtOpeningBalanceOFX = new DevExpress.XtraEditors.TextEdit();
            this.txtGLOFX = new DevExpress.XtraEditors.TextEdit();
            this.txtFileName = new DevExpress.XtraEditors.TextEdit();
            this.txtFinalDate = new DevExpress.XtraEditors.TextEdit();
            this.txtInitialDate = new DevExpress.XtraEditors.TextEdit();
            this.txtAccountCode = new DevExpress.XtraEditors.TextEdit();
            this.txtAccountType = new DevExpress.XtraEditors.TextEdit();
            this.txtStatementDate = new DevExpress.XtraEditors.TextEdit();
            this.txtCurrentBalance = new DevExpress.XtraEditors.TextEdit();
            this.txtGLAccount = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.rgExcOrOFX = new DevExpress.XtraEditors.RadioGroup();
            this.seRowStart = new DevExpress.XtraEditors.SpinEdit();
            this.lstExcelIndex = new DevExpress.XtraEditors.ListBoxControl();
            this.pgbExcel = new DevExpress.XtraEditors.ProgressBarControl();
            this.pgbProcessList = new DevExpress.XtraEditors.ProgressBarControl();
            this.pgbBankStatement = new DevExpress.XtraEditors.ProgressBarControl();
            this.pgpExcel = new DevExpress.XtraWaitForm.ProgressPanel();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.pgpBankStatment = new DevExpress.XtraWaitForm.ProgressPanel();
            this.ExclControl = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gvBSL = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcBankStatements = new DevExpress.XtraGrid.GridControl();
            this.gvBankStatements = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.gvMapping = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gvMappingLines = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBankAccountName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDebitAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreditAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReconciled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReconReference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImported = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInDB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBankAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionReference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTransactionDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDebit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCredit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBalance1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReconciled1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReconReference1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMapped = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMappingID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCDG = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntityNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJournalsID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccRecordsOnly = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEnableAutoFind = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAutoFindString = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMappingID1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccBSMapping = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumRecords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmRemveMapLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumViewEntity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcImports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcEXcelOrOFX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBalance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBankName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCDG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leBankAccounts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leBankAccountsOFX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leBankAccountsRec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leMappings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpeningBalance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpeningBalanceOFX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGLOFX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinalDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInitialDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatementDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentBalance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGLAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgExcOrOFX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seRowStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbExcel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbProcessList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbBankStatement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBSL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcBankStatements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBankStatements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMappingLines)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.xtcImports.SuspendLayout();
            this.xtcEXcelOrOFX.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            this.tabExcel.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.tpExcel.SuspendLayout();
            this.tpOFX.SuspendLayout();
            this.panelControl1.SuspendLayout();
            this.panelControl2.SuspendLayout();
            this.panelControl3.SuspendLayout();
            this.panelControl4.SuspendLayout();
            this.panelControl5.SuspendLayout();
            this.panelControl6.SuspendLayout();
            this.panelControl7.SuspendLayout();
            this.panelControl8.SuspendLayout();
            this.panelControl9.SuspendLayout();
            this.panelControl10.SuspendLayout();
            this.panelControl11.SuspendLayout();
            this.panelControl12.SuspendLayout();
            this.panelControl13.SuspendLayout();
            this.panelControl14.SuspendLayout();
            this.panelControl15.SuspendLayout();
            this.panelControl16.SuspendLayout();
            this.panelControl17.SuspendLayout();
            this.panelControl18.SuspendLayout();
            this.panelControl19.SuspendLayout();
            this.pnlDTP.SuspendLayout();
            this.pnlMapping.SuspendLayout();
            this.groupControl1.SuspendLayout();
            this.groupControl2.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.xtraScrollableControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnCloseCustForm);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Size = new System.Drawing.Size(1200, 40);
            this.panelControl1.Name = "panelControl1";
            // 
            // btnCloseCustForm
            // 
            this.btnCloseCustForm.Location = new System.Drawing.Point(1070, 8);
            this.btnCloseCustForm.Size = new System.Drawing.Size(120, 25);
            this.btnCloseCustForm.Text = "Close";
            this.btnCloseCustForm.Click += new System.EventHandler(this.btnCloseCustForm_Click);
            this.btnCloseCustForm.Name = "btnCloseCustForm";
            this.btnCloseCustForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Controls.Add(this.xtraTabPage3);
            this.xtraTabControl2.Controls.Add(this.xtraTabPage4);
            this.xtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl2.Name = "xtraTabControl2";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.panelControl10);
            this.xtraTabPage3.Controls.Add(this.panelControl2);
            this.xtraTabPage3.Controls.Add(this.panelControl14);
            this.xtraTabPage3.Text = "Import Statement";
            this.xtraTabPage3.Name = "xtraTabPage3";
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.groupControl2);
            this.xtraTabPage4.Controls.Add(this.panelControl12);
            this.xtraTabPage4.Controls.Add(this.panelControl7);
            this.xtraTabPage4.Text = "Bank Statements and Mappings";
            this.xtraTabPage4.Name = "xtraTabPage4";
            // 
            // panelControl14
            // 
            this.panelControl14.Controls.Add(this.rgExcOrOFX);
            this.panelControl14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl14.Size = new System.Drawing.Size(1190, 40);
            this.panelControl14.Name = "panelControl14";
            // 
            // rgExcOrOFX
            // 
            this.rgExcOrOFX.Location = new System.Drawing.Point(8, 5);
            this.rgExcOrOFX.Size = new System.Drawing.Size(300, 30);
            this.rgExcOrOFX.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Excel / CSV"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "OFX")});
            this.rgExcOrOFX.SelectedIndexChanged += new System.EventHandler(this.rgExcOrOFX_SelectedIndexChanged);
            this.rgExcOrOFX.Name = "rgExcOrOFX";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.xtcEXcelOrOFX);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl2.Size = new System.Drawing.Size(340, 600);
            this.panelControl2.Name = "panelControl2";
            // 
            // xtcEXcelOrOFX
            // 
            this.xtcEXcelOrOFX.Controls.Add(this.tpExcel);
            this.xtcEXcelOrOFX.Controls.Add(this.tpOFX);
            this.xtcEXcelOrOFX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcEXcelOrOFX.Name = "xtcEXcelOrOFX";
            // 
            // tpExcel
            // 
            this.tpExcel.Controls.Add(this.xtraScrollableControl1);
            this.tpExcel.Text = "Excel / CSV";
            this.tpExcel.Name = "tpExcel";
            // 
            // tpOFX
            // 
            this.tpOFX.Controls.Add(this.panelControl9);
            this.tpOFX.Text = "OFX";
            this.tpOFX.Name = "tpOFX";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.panelControl3);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.labelControl8);
            this.panelControl3.Controls.Add(this.leBankAccounts);
            this.panelControl3.Controls.Add(this.labelControl7);
            this.panelControl3.Controls.Add(this.txtGL);
            this.panelControl3.Controls.Add(this.labelControl6);
            this.panelControl3.Controls.Add(this.txtOpeningBalance);
            this.panelControl3.Controls.Add(this.panelControl8);
            this.panelControl3.Controls.Add(this.lstExcelIndex);
            this.panelControl3.Controls.Add(this.labelControl13);
            this.panelControl3.Controls.Add(this.seRowStart);
            this.panelControl3.Controls.Add(this.labelControl2);
            this.panelControl3.Controls.Add(this.cmbDate);
            this.panelControl3.Controls.Add(this.labelControl3);
            this.panelControl3.Controls.Add(this.cmbReference);
            this.panelControl3.Controls.Add(this.lblGroup);
            this.panelControl3.Controls.Add(this.cmbDescription);
            this.panelControl3.Controls.Add(this.labelControl1);
            this.panelControl3.Controls.Add(this.cmbAmount);
            this.panelControl3.Controls.Add(this.labelControl4);
            this.panelControl3.Controls.Add(this.cmbBalance);
            this.panelControl3.Controls.Add(this.btnProcessFile);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Size = new System.Drawing.Size(320, 520);
            this.panelControl3.Name = "panelControl3";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(8, 12);
            this.labelControl8.Size = new System.Drawing.Size(120, 13);
            this.labelControl8.Text = "Bank Account";
            this.labelControl8.Name = "labelControl8";
            // 
            // leBankAccounts
            // 
            this.leBankAccounts.Location = new System.Drawing.Point(130, 8);
            this.leBankAccounts.Size = new System.Drawing.Size(180, 20);
            this.leBankAccounts.Properties.DataSource = this.bsBankAccountList;
            this.leBankAccounts.Properties.DisplayMember = "Name";
            this.leBankAccounts.Properties.ValueMember = "Name";
            this.leBankAccounts.EditValueChanged += new System.EventHandler(this.leBankAccounts_EditValueChanged);
            this.leBankAccounts.Name = "leBankAccounts";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(8, 40);
            this.labelControl7.Size = new System.Drawing.Size(120, 13);
            this.labelControl7.Text = "GL Account";
            this.labelControl7.Name = "labelControl7";
            // 
            // txtGL
            // 
            this.txtGL.Location = new System.Drawing.Point(130, 36);
            this.txtGL.Size = new System.Drawing.Size(180, 20);
            this.txtGL.Properties.ReadOnly = true;
            this.txtGL.Name = "txtGL";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(8, 68);
            this.labelControl6.Size = new System.Drawing.Size(120, 13);
            this.labelControl6.Text = "Opening Balance";
            this.labelControl6.Name = "labelControl6";
            // 
            // txtOpeningBalance
            // 
            this.txtOpeningBalance.Location = new System.Drawing.Point(130, 64);
            this.txtOpeningBalance.Size = new System.Drawing.Size(180, 20);
            this.txtOpeningBalance.Name = "txtOpeningBalance";
            // 
            // panelControl8
            // 
            this.panelControl8.Controls.Add(this.btnOpenFileInv);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.None;
            this.panelControl8.Location = new System.Drawing.Point(8, 92);
            this.panelControl8.Size = new System.Drawing.Size(302, 35);
            this.panelControl8.Name = "panelControl8";
            // 
            // btnOpenFileInv
            // 
            this.btnOpenFileInv.Location = new System.Drawing.Point(4, 5);
            this.btnOpenFileInv.Size = new System.Drawing.Size(120, 25);
            this.btnOpenFileInv.Text = "Open File";
            this.btnOpenFileInv.Click += new System.EventHandler(this.btnOpenFileInv_Click);
            this.btnOpenFileInv.Name = "btnOpenFileInv";
            // 
            // lstExcelIndex
            // 
            this.lstExcelIndex.Location = new System.Drawing.Point(8, 132);
            this.lstExcelIndex.Size = new System.Drawing.Size(302, 90);
            this.lstExcelIndex.SelectedIndexChanged += new System.EventHandler(this.lstExcelIndex_SelectedIndexChanged);
            this.lstExcelIndex.DoubleClick += new System.EventHandler(this.lstExcelIndex_DoubleClick);
            this.lstExcelIndex.Name = "lstExcelIndex";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(8, 232);
            this.labelControl13.Size = new System.Drawing.Size(120, 13);
            this.labelControl13.Text = "Start Row";
            this.labelControl13.Name = "labelControl13";
            // 
            // seRowStart
            // 
            this.seRowStart.Location = new System.Drawing.Point(130, 228);
            this.seRowStart.Size = new System.Drawing.Size(80, 20);
            this.seRowStart.Name = "seRowStart";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 260);
            this.labelControl2.Size = new System.Drawing.Size(120, 13);
            this.labelControl2.Text = "Date Column";
            this.labelControl2.Name = "labelControl2";
            // 
            // cmbDate
            // 
            this.cmbDate.Location = new System.Drawing.Point(130, 256);
            this.cmbDate.Size = new System.Drawing.Size(180, 20);
            this.cmbDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbDate.Name = "cmbDate";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 288);
            this.labelControl3.Size = new System.Drawing.Size(120, 13);
            this.labelControl3.Text = "Reference Column";
            this.labelControl3.Name = "labelControl3";
            // 
            // cmbReference
            // 
            this.cmbReference.Location = new System.Drawing.Point(130, 284);
            this.cmbReference.Size = new System.Drawing.Size(180, 20);
            this.cmbReference.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbReference.Name = "cmbReference";
            // 
            // lblGroup
            // 
            this.lblGroup.Location = new System.Drawing.Point(8, 316);
            this.lblGroup.Size = new System.Drawing.Size(120, 13);
            this.lblGroup.Text = "Description Column";
            this.lblGroup.Name = "lblGroup";
            // 
            // cmbDescription
            // 
            this.cmbDescription.Location = new System.Drawing.Point(130, 312);
            this.cmbDescription.Size = new System.Drawing.Size(180, 20);
            this.cmbDescription.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbDescription.Name = "cmbDescription";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 344);
            this.labelControl1.Size = new System.Drawing.Size(120, 13);
            this.labelControl1.Text = "Amount Column";
            this.labelControl1.Name = "labelControl1";
            // 
            // cmbAmount
            // 
            this.cmbAmount.Location = new System.Drawing.Point(130, 340);
            this.cmbAmount.Size = new System.Drawing.Size(180, 20);
            this.cmbAmount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbAmount.Name = "cmbAmount";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(8, 372);
            this.labelControl4.Size = new System.Drawing.Size(120, 13);
            this.labelControl4.Text = "Balance Column";
            this.labelControl4.Name = "labelControl4";
            // 
            // cmbBalance
            // 
            this.cmbBalance.Location = new System.Drawing.Point(130, 368);
            this.cmbBalance.Size = new System.Drawing.Size(180, 20);
            this.cmbBalance.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbBalance.Name = "cmbBalance";
            // 
            // btnProcessFile
            // 
            this.btnProcessFile.Location = new System.Drawing.Point(130, 400);
            this.btnProcessFile.Size = new System.Drawing.Size(120, 25);
            this.btnProcessFile.Text = "Read File";
            this.btnProcessFile.Click += new System.EventHandler(this.btnProcessFile_Click);
            this.btnProcessFile.Name = "btnProcessFile";
            // 
            // panelControl9
            // 
            this.panelControl9.Controls.Add(this.btnOpenOFXFile);
            this.panelControl9.Controls.Add(this.simpleButton1);
            this.panelControl9.Controls.Add(this.labelControl5);
            this.panelControl9.Controls.Add(this.cmbBankName);
            this.panelControl9.Controls.Add(this.labelControl9);
            this.panelControl9.Controls.Add(this.leBankAccountsOFX);
            this.panelControl9.Controls.Add(this.labelControl10);
            this.panelControl9.Controls.Add(this.txtGLOFX);
            this.panelControl9.Controls.Add(this.labelControl11);
            this.panelControl9.Controls.Add(this.txtOpeningBalanceOFX);
            this.panelControl9.Controls.Add(this.labelControl17);
            this.panelControl9.Controls.Add(this.txtFileName);
            this.panelControl9.Controls.Add(this.labelControl12);
            this.panelControl9.Controls.Add(this.txtStatementDate);
            this.panelControl9.Controls.Add(this.labelControl14);
            this.panelControl9.Controls.Add(this.txtAccountType);
            this.panelControl9.Controls.Add(this.labelControl15);
            this.panelControl9.Controls.Add(this.txtAccountCode);
            this.panelControl9.Controls.Add(this.labelControl16);
            this.panelControl9.Controls.Add(this.txtInitialDate);
            this.panelControl9.Controls.Add(this.txtFinalDate);
            this.panelControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl9.Name = "panelControl9";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(8, 12);
            this.labelControl5.Size = new System.Drawing.Size(120, 13);
            this.labelControl5.Text = "Bank";
            this.labelControl5.Name = "labelControl5";
            // 
            // cmbBankName
            // 
            this.cmbBankName.Location = new System.Drawing.Point(130, 8);
            this.cmbBankName.Size = new System.Drawing.Size(180, 20);
            this.cmbBankName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbBankName.Name = "cmbBankName";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(8, 40);
            this.labelControl9.Size = new System.Drawing.Size(120, 13);
            this.labelControl9.Text = "Bank Account";
            this.labelControl9.Name = "labelControl9";
            // 
            // leBankAccountsOFX
            // 
            this.leBankAccountsOFX.Location = new System.Drawing.Point(130, 36);
            this.leBankAccountsOFX.Size = new System.Drawing.Size(180, 20);
            this.leBankAccountsOFX.Properties.DataSource = this.bsBankAccountList;
            this.leBankAccountsOFX.Properties.DisplayMember = "Name";
            this.leBankAccountsOFX.Properties.ValueMember = "Name";
            this.leBankAccountsOFX.EditValueChanged += new System.EventHandler(this.leBankAccountsOFX_EditValueChanged);
            this.leBankAccountsOFX.Name = "leBankAccountsOFX";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(8, 68);
            this.labelControl10.Size = new System.Drawing.Size(120, 13);
            this.labelControl10.Text = "GL Account";
            this.labelControl10.Name = "labelControl10";
            // 
            // txtGLOFX
            // 
            this.txtGLOFX.Location = new System.Drawing.Point(130, 64);
            this.txtGLOFX.Size = new System.Drawing.Size(180, 20);
            this.txtGLOFX.Properties.ReadOnly = true;
            this.txtGLOFX.Name = "txtGLOFX";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(8, 96);
            this.labelControl11.Size = new System.Drawing.Size(120, 13);
            this.labelControl11.Text = "Opening Balance";
            this.labelControl11.Name = "labelControl11";
            // 
            // txtOpeningBalanceOFX
            // 
            this.txtOpeningBalanceOFX.Location = new System.Drawing.Point(130, 92);
            this.txtOpeningBalanceOFX.Size = new System.Drawing.Size(180, 20);
            this.txtOpeningBalanceOFX.Name = "txtOpeningBalanceOFX";
            // 
            // btnOpenOFXFile
            // 
            this.btnOpenOFXFile.Location = new System.Drawing.Point(8, 124);
            this.btnOpenOFXFile.Size = new System.Drawing.Size(120, 25);
            this.btnOpenOFXFile.Text = "Open OFX File";
            this.btnOpenOFXFile.Click += new System.EventHandler(this.btnOpenOFXFile_Click);
            this.btnOpenOFXFile.Name = "btnOpenOFXFile";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(190, 124);
            this.simpleButton1.Size = new System.Drawing.Size(120, 25);
            this.simpleButton1.Text = "Clear";
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Visible = false;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(8, 164);
            this.labelControl17.Size = new System.Drawing.Size(120, 13);
            this.labelControl17.Text = "File";
            this.labelControl17.Name = "labelControl17";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(130, 160);
            this.txtFileName.Size = new System.Drawing.Size(180, 20);
            this.txtFileName.Properties.ReadOnly = true;
            this.txtFileName.Name = "txtFileName";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(8, 192);
            this.labelControl12.Size = new System.Drawing.Size(120, 13);
            this.labelControl12.Text = "Statement Date";
            this.labelControl12.Name = "labelControl12";
            // 
            // txtStatementDate
            // 
            this.txtStatementDate.Location = new System.Drawing.Point(130, 188);
            this.txtStatementDate.Size = new System.Drawing.Size(180, 20);
            this.txtStatementDate.Properties.ReadOnly = true;
            this.txtStatementDate.Name = "txtStatementDate";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(8, 220);
            this.labelControl14.Size = new System.Drawing.Size(120, 13);
            this.labelControl14.Text = "Account Type";
            this.labelControl14.Name = "labelControl14";
            // 
            // txtAccountType
            // 
            this.txtAccountType.Location = new System.Drawing.Point(130, 216);
            this.txtAccountType.Size = new System.Drawing.Size(180, 20);
            this.txtAccountType.Properties.ReadOnly = true;
            this.txtAccountType.Name = "txtAccountType";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(8, 248);
            this.labelControl15.Size = new System.Drawing.Size(120, 13);
            this.labelControl15.Text = "Account Code";
            this.labelControl15.Name = "labelControl15";
            // 
            // txtAccountCode
            // 
            this.txtAccountCode.Location = new System.Drawing.Point(130, 244);
            this.txtAccountCode.Size = new System.Drawing.Size(180, 20);
            this.txtAccountCode.Properties.ReadOnly = true;
            this.txtAccountCode.Name = "txtAccountCode";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(8, 276);
            this.labelControl16.Size = new System.Drawing.Size(120, 13);
            this.labelControl16.Text = "Period";
            this.labelControl16.Name = "labelControl16";
            // 
            // txtInitialDate
            // 
            this.txtInitialDate.Location = new System.Drawing.Point(130, 272);
            this.txtInitialDate.Size = new System.Drawing.Size(88, 20);
            this.txtInitialDate.Properties.ReadOnly = true;
            this.txtInitialDate.Name = "txtInitialDate";
            // 
            // txtFinalDate
            // 
            this.txtFinalDate.Location = new System.Drawing.Point(222, 272);
            this.txtFinalDate.Size = new System.Drawing.Size(88, 20);
            this.txtFinalDate.Properties.ReadOnly = true;
            this.txtFinalDate.Name = "txtFinalDate";
            // 
            // panelControl10
            // 
            this.panelControl10.Controls.Add(this.xtcImports);
            this.panelControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl10.Name = "panelControl10";
            // 
            // xtcImports
            // 
            this.xtcImports.Controls.Add(this.tabExcel);
            this.xtcImports.Controls.Add(this.xtraTabPage2);
            this.xtcImports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcImports.Name = "xtcImports";
            // 
            // tabExcel
            // 
            this.tabExcel.Controls.Add(this.ExclControl);
            this.tabExcel.Controls.Add(this.panelControl4);
            this.tabExcel.Text = "Spreadsheet";
            this.tabExcel.Name = "tabExcel";
            // 
            // ExclControl
            // 
            this.ExclControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExclControl.Name = "ExclControl";
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.pgpExcel);
            this.panelControl4.Controls.Add(this.pgbExcel);
            this.panelControl4.Controls.Add(this.lblCount);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Size = new System.Drawing.Size(840, 45);
            this.panelControl4.Name = "panelControl4";
            // 
            // pgpExcel
            // 
            this.pgpExcel.Location = new System.Drawing.Point(4, 2);
            this.pgpExcel.Size = new System.Drawing.Size(200, 40);
            this.pgpExcel.Description = "Reading the file ...";
            this.pgpExcel.Visible = false;
            this.pgpExcel.Name = "pgpExcel";
            // 
            // pgbExcel
            // 
            this.pgbExcel.Location = new System.Drawing.Point(210, 12);
            this.pgbExcel.Size = new System.Drawing.Size(450, 18);
            this.pgbExcel.Name = "pgbExcel";
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(670, 14);
            this.lblCount.Size = new System.Drawing.Size(120, 13);
            this.lblCount.Text = "0";
            this.lblCount.Name = "lblCount";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControl1);
            this.xtraTabPage2.Controls.Add(this.panelControl5);
            this.xtraTabPage2.Text = "Statement Lines";
            this.xtraTabPage2.Name = "xtraTabPage2";
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.panelControl6);
            this.panelControl5.Controls.Add(this.btnImportBankStatement);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl5.Size = new System.Drawing.Size(840, 45);
            this.panelControl5.Name = "panelControl5";
            // 
            // btnImportBankStatement
            // 
            this.btnImportBankStatement.Location = new System.Drawing.Point(4, 10);
            this.btnImportBankStatement.Size = new System.Drawing.Size(120, 25);
            this.btnImportBankStatement.Text = "Import Statement";
            this.btnImportBankStatement.Click += new System.EventHandler(this.btnImportBankStatement_Click);
            this.btnImportBankStatement.Name = "btnImportBankStatement";
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.progressPanel1);
            this.panelControl6.Controls.Add(this.pgbProcessList);
            this.panelControl6.Controls.Add(this.lblCountProcess);
            this.panelControl6.Controls.Add(this.panelControl11);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.None;
            this.panelControl6.Location = new System.Drawing.Point(130, 2);
            this.panelControl6.Size = new System.Drawing.Size(700, 42);
            this.panelControl6.Name = "panelControl6";
            // 
            // progressPanel1
            // 
            this.progressPanel1.Location = new System.Drawing.Point(2, 1);
            this.progressPanel1.Size = new System.Drawing.Size(200, 40);
            this.progressPanel1.Description = "Importing ...";
            this.progressPanel1.Visible = false;
            this.progressPanel1.Name = "progressPanel1";
            // 
            // pgbProcessList
            // 
            this.pgbProcessList.Location = new System.Drawing.Point(208, 12);
            this.pgbProcessList.Size = new System.Drawing.Size(360, 18);
            this.pgbProcessList.Name = "pgbProcessList";
            // 
            // lblCountProcess
            // 
            this.lblCountProcess.Location = new System.Drawing.Point(576, 14);
            this.lblCountProcess.Size = new System.Drawing.Size(100, 13);
            this.lblCountProcess.Text = "0";
            this.lblCountProcess.Name = "lblCountProcess";
            // 
            // panelControl11
            // 
            this.panelControl11.Location = new System.Drawing.Point(690, 2);
            this.panelControl11.Size = new System.Drawing.Size(4, 4);
            this.panelControl11.Name = "panelControl11";
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.labelControl18);
            this.panelControl7.Controls.Add(this.leBankAccountsRec);
            this.panelControl7.Controls.Add(this.labelControl19);
            this.panelControl7.Controls.Add(this.txtGLAccount);
            this.panelControl7.Controls.Add(this.labelControl20);
            this.panelControl7.Controls.Add(this.txtCurrentBalance);
            this.panelControl7.Controls.Add(this.pnlDTP);
            this.panelControl7.Controls.Add(this.checkEdit1);
            this.panelControl7.Controls.Add(this.btnProcessBankStatement);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Size = new System.Drawing.Size(1190, 70);
            this.panelControl7.Name = "panelControl7";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(8, 12);
            this.labelControl18.Size = new System.Drawing.Size(120, 13);
            this.labelControl18.Text = "Bank Account";
            this.labelControl18.Name = "labelControl18";
            // 
            // leBankAccountsRec
            // 
            this.leBankAccountsRec.Location = new System.Drawing.Point(130, 8);
            this.leBankAccountsRec.Size = new System.Drawing.Size(180, 20);
            this.leBankAccountsRec.Properties.DataSource = this.bsBankAccountList;
            this.leBankAccountsRec.Properties.DisplayMember = "Name";
            this.leBankAccountsRec.Properties.ValueMember = "Name";
            this.leBankAccountsRec.EditValueChanged += new System.EventHandler(this.leBankAccountsRec_EditValueChanged);
            this.leBankAccountsRec.Name = "leBankAccountsRec";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(8, 40);
            this.labelControl19.Size = new System.Drawing.Size(120, 13);
            this.labelControl19.Text = "GL Account";
            this.labelControl19.Name = "labelControl19";
            // 
            // txtGLAccount
            // 
            this.txtGLAccount.Location = new System.Drawing.Point(130, 36);
            this.txtGLAccount.Size = new System.Drawing.Size(180, 20);
            this.txtGLAccount.Properties.ReadOnly = true;
            this.txtGLAccount.Name = "txtGLAccount";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(330, 40);
            this.labelControl20.Size = new System.Drawing.Size(120, 13);
            this.labelControl20.Text = "Current Balance";
            this.labelControl20.Name = "labelControl20";
            // 
            // txtCurrentBalance
            // 
            this.txtCurrentBalance.Location = new System.Drawing.Point(450, 36);
            this.txtCurrentBalance.Size = new System.Drawing.Size(180, 20);
            this.txtCurrentBalance.Properties.ReadOnly = true;
            this.txtCurrentBalance.Name = "txtCurrentBalance";
            // 
            // pnlDTP
            // 
            this.pnlDTP.Location = new System.Drawing.Point(330, 2);
            this.pnlDTP.Size = new System.Drawing.Size(300, 32);
            this.pnlDTP.Name = "pnlDTP";
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(640, 8);
            this.checkEdit1.Size = new System.Drawing.Size(120, 20);
            this.checkEdit1.Properties.Caption = "All Dates";
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.leBankAccountsRec_EditValueChanged);
            this.checkEdit1.Name = "checkEdit1";
            // 
            // btnProcessBankStatement
            // 
            this.btnProcessBankStatement.Location = new System.Drawing.Point(780, 6);
            this.btnProcessBankStatement.Size = new System.Drawing.Size(120, 25);
            this.btnProcessBankStatement.Text = "Apply Mappings";
            this.btnProcessBankStatement.Click += new System.EventHandler(this.btnProcessBankStatement_Click);
            this.btnProcessBankStatement.Name = "btnProcessBankStatement";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.gcBankStatements);
            this.groupControl2.Controls.Add(this.panelControl17);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Text = "Bank Statements";
            this.groupControl2.Name = "groupControl2";
            // 
            // panelControl17
            // 
            this.panelControl17.Controls.Add(this.pgpBankStatment);
            this.panelControl17.Controls.Add(this.pgbBankStatement);
            this.panelControl17.Controls.Add(this.lblCountBS);
            this.panelControl17.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl17.Size = new System.Drawing.Size(700, 45);
            this.panelControl17.Name = "panelControl17";
            // 
            // pgpBankStatment
            // 
            this.pgpBankStatment.Location = new System.Drawing.Point(4, 2);
            this.pgpBankStatment.Size = new System.Drawing.Size(200, 40);
            this.pgpBankStatment.Description = "Applying mappings ...";
            this.pgpBankStatment.Visible = false;
            this.pgpBankStatment.Name = "pgpBankStatment";
            // 
            // pgbBankStatement
            // 
            this.pgbBankStatement.Location = new System.Drawing.Point(210, 12);
            this.pgbBankStatement.Size = new System.Drawing.Size(300, 18);
            this.pgbBankStatement.Name = "pgbBankStatement";
            // 
            // lblCountBS
            // 
            this.lblCountBS.Location = new System.Drawing.Point(520, 14);
            this.lblCountBS.Size = new System.Drawing.Size(100, 13);
            this.lblCountBS.Text = "0";
            this.lblCountBS.Name = "lblCountBS";
            // 
            // panelControl12
            // 
            this.panelControl12.Controls.Add(this.groupControl1);
            this.panelControl12.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl12.Size = new System.Drawing.Size(480, 600);
            this.panelControl12.Name = "panelControl12";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridControl3);
            this.groupControl1.Controls.Add(this.panelControl19);
            this.groupControl1.Controls.Add(this.xtraScrollableControl2);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Text = "Mappings";
            this.groupControl1.Name = "groupControl1";
            // 
            // panelControl19
            // 
            this.panelControl19.Controls.Add(this.labelControl25);
            this.panelControl19.Controls.Add(this.leMappings);
            this.panelControl19.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl19.Size = new System.Drawing.Size(476, 34);
            this.panelControl19.Name = "panelControl19";
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(8, 10);
            this.labelControl25.Size = new System.Drawing.Size(120, 13);
            this.labelControl25.Text = "Find Mapping";
            this.labelControl25.Name = "labelControl25";
            // 
            // leMappings
            // 
            this.leMappings.Location = new System.Drawing.Point(130, 6);
            this.leMappings.Size = new System.Drawing.Size(180, 20);
            this.leMappings.Properties.DataSource = this.bsAccBSMapping;
            this.leMappings.Properties.DisplayMember = "Description";
            this.leMappings.Properties.ValueMember = "ID";
            this.leMappings.EditValueChanged += new System.EventHandler(this.leMappings_EditValueChanged);
            this.leMappings.Name = "leMappings";
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.panelControl16);
            this.xtraScrollableControl2.Controls.Add(this.pnlMapping);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xtraScrollableControl2.Size = new System.Drawing.Size(476, 330);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            // 
            // pnlMapping
            // 
            this.pnlMapping.Controls.Add(this.labelControl21);
            this.pnlMapping.Controls.Add(this.textEdit1);
            this.pnlMapping.Controls.Add(this.labelControl22);
            this.pnlMapping.Controls.Add(this.textEdit2);
            this.pnlMapping.Controls.Add(this.labelControl23);
            this.pnlMapping.Controls.Add(this.cmbCDG);
            this.pnlMapping.Controls.Add(this.labelControl24);
            this.pnlMapping.Controls.Add(this.textEdit3);
            this.pnlMapping.Controls.Add(this.checkEdit2);
            this.pnlMapping.Controls.Add(this.panelControl13);
            this.pnlMapping.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMapping.Size = new System.Drawing.Size(456, 170);
            this.pnlMapping.Name = "pnlMapping";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(8, 10);
            this.labelControl21.Size = new System.Drawing.Size(120, 13);
            this.labelControl21.Text = "Description";
            this.labelControl21.Name = "labelControl21";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(130, 6);
            this.textEdit1.Size = new System.Drawing.Size(300, 20);
            this.textEdit1.Name = "textEdit1";
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(8, 38);
            this.labelControl22.Size = new System.Drawing.Size(120, 13);
            this.labelControl22.Text = "Entity Number";
            this.labelControl22.Name = "labelControl22";
            // 
            // textEdit2
            // 
            this.textEdit2.Location = new System.Drawing.Point(130, 34);
            this.textEdit2.Size = new System.Drawing.Size(180, 20);
            this.textEdit2.Name = "textEdit2";
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(8, 66);
            this.labelControl23.Size = new System.Drawing.Size(120, 13);
            this.labelControl23.Text = "Type (D/C/G)";
            this.labelControl23.Name = "labelControl23";
            // 
            // cmbCDG
            // 
            this.cmbCDG.Location = new System.Drawing.Point(130, 62);
            this.cmbCDG.Size = new System.Drawing.Size(80, 20);
            this.cmbCDG.Properties.Items.AddRange(new object[] {
            "D",
            "C",
            "G"});
            this.cmbCDG.Name = "cmbCDG";
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(8, 94);
            this.labelControl24.Size = new System.Drawing.Size(120, 13);
            this.labelControl24.Text = "Auto Find String";
            this.labelControl24.Name = "labelControl24";
            // 
            // textEdit3
            // 
            this.textEdit3.Location = new System.Drawing.Point(130, 90);
            this.textEdit3.Size = new System.Drawing.Size(300, 20);
            this.textEdit3.Name = "textEdit3";
            // 
            // checkEdit2
            // 
            this.checkEdit2.Location = new System.Drawing.Point(130, 116);
            this.checkEdit2.Size = new System.Drawing.Size(150, 20);
            this.checkEdit2.Properties.Caption = "Enable Auto Find";
            this.checkEdit2.Name = "checkEdit2";
            // 
            // panelControl13
            // 
            this.panelControl13.Controls.Add(this.btnSaveMapping);
            this.panelControl13.Controls.Add(this.btnAutoMappings);
            this.panelControl13.Dock = System.Windows.Forms.DockStyle.None;
            this.panelControl13.Location = new System.Drawing.Point(4, 138);
            this.panelControl13.Size = new System.Drawing.Size(440, 30);
            this.panelControl13.Name = "panelControl13";
            // 
            // btnSaveMapping
            // 
            this.btnSaveMapping.Location = new System.Drawing.Point(126, 2);
            this.btnSaveMapping.Size = new System.Drawing.Size(120, 25);
            this.btnSaveMapping.Text = "Save Mapping";
            this.btnSaveMapping.Click += new System.EventHandler(this.btnSaveMapping_Click);
            this.btnSaveMapping.Name = "btnSaveMapping";
            // 
            // btnAutoMappings
            // 
            this.btnAutoMappings.Location = new System.Drawing.Point(252, 2);
            this.btnAutoMappings.Size = new System.Drawing.Size(150, 25);
            this.btnAutoMappings.Text = "Auto Create Mappings";
            this.btnAutoMappings.Click += new System.EventHandler(this.btnAutoMappings_Click);
            this.btnAutoMappings.Name = "btnAutoMappings";
            // 
            // panelControl16
            // 
            this.panelControl16.Controls.Add(this.gridControl2);
            this.panelControl16.Controls.Add(this.panelControl15);
            this.panelControl16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl16.Name = "panelControl16";
            // 
            // panelControl15
            // 
            this.panelControl15.Controls.Add(this.panelControl18);
            this.panelControl15.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl15.Size = new System.Drawing.Size(456, 4);
            this.panelControl15.Name = "panelControl15";
            // 
            // panelControl18
            // 
            this.panelControl18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl18.Name = "panelControl18";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsBankStatementList;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gvBSL;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBSL});
            this.gridControl1.Name = "gridControl1";
            // 
            // gvBSL
            // 
            this.gvBSL.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBankAccountName,
            this.colAccountNumber,
            this.colTransDate,
            this.colReference,
            this.colDescription,
            this.colDebitAmount,
            this.colCreditAmount,
            this.colBalance,
            this.colReconciled,
            this.colReconReference,
            this.colImported,
            this.colInDB});
            this.gvBSL.GridControl = this.gridControl1;
            this.gvBSL.OptionsBehavior.Editable = false;
            this.gvBSL.OptionsView.ShowGroupPanel = false;
            this.gvBSL.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvBSL_MouseUp);
            this.gvBSL.Name = "gvBSL";
            // 
            // colBankAccountName
            // 
            this.colBankAccountName.Caption = "Bank Account";
            this.colBankAccountName.FieldName = "BankAccountName";
            this.colBankAccountName.Visible = true;
            this.colBankAccountName.VisibleIndex = 0;
            this.colBankAccountName.Name = "colBankAccountName";
            // 
            // colAccountNumber
            // 
            this.colAccountNumber.Caption = "GL Account";
            this.colAccountNumber.FieldName = "AccountNumber";
            this.colAccountNumber.Visible = true;
            this.colAccountNumber.VisibleIndex = 1;
            this.colAccountNumber.Name = "colAccountNumber";
            // 
            // colTransDate
            // 
            this.colTransDate.Caption = "Date";
            this.colTransDate.FieldName = "TransDate";
            this.colTransDate.Visible = true;
            this.colTransDate.VisibleIndex = 2;
            this.colTransDate.Name = "colTransDate";
            // 
            // colReference
            // 
            this.colReference.Caption = "Reference";
            this.colReference.FieldName = "Reference";
            this.colReference.Visible = true;
            this.colReference.VisibleIndex = 3;
            this.colReference.Name = "colReference";
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 4;
            this.colDescription.Name = "colDescription";
            // 
            // colDebitAmount
            // 
            this.colDebitAmount.Caption = "Debit";
            this.colDebitAmount.FieldName = "DebitAmount";
            this.colDebitAmount.Visible = true;
            this.colDebitAmount.VisibleIndex = 5;
            this.colDebitAmount.Name = "colDebitAmount";
            // 
            // colCreditAmount
            // 
            this.colCreditAmount.Caption = "Credit";
            this.colCreditAmount.FieldName = "CreditAmount";
            this.colCreditAmount.Visible = true;
            this.colCreditAmount.VisibleIndex = 6;
            this.colCreditAmount.Name = "colCreditAmount";
            // 
            // colBalance
            // 
            this.colBalance.Caption = "Balance";
            this.colBalance.FieldName = "Balance";
            this.colBalance.Visible = true;
            this.colBalance.VisibleIndex = 7;
            this.colBalance.Name = "colBalance";
            // 
            // colReconciled
            // 
            this.colReconciled.Caption = "Reconciled";
            this.colReconciled.FieldName = "Reconciled";
            this.colReconciled.Visible = true;
            this.colReconciled.VisibleIndex = 8;
            this.colReconciled.Name = "colReconciled";
            // 
            // colReconReference
            // 
            this.colReconReference.Caption = "Recon Reference";
            this.colReconReference.FieldName = "ReconReference";
            this.colReconReference.Visible = true;
            this.colReconReference.VisibleIndex = 9;
            this.colReconReference.Name = "colReconReference";
            // 
            // colImported
            // 
            this.colImported.Caption = "Imported";
            this.colImported.FieldName = "Imported";
            this.colImported.Visible = true;
            this.colImported.VisibleIndex = 10;
            this.colImported.Name = "colImported";
            // 
            // colInDB
            // 
            this.colInDB.Caption = "In Database";
            this.colInDB.FieldName = "InDB";
            this.colInDB.Visible = true;
            this.colInDB.VisibleIndex = 11;
            this.colInDB.Name = "colInDB";
            // 
            // gcBankStatements
            // 
            this.gcBankStatements.DataSource = this.bsAccBankStatement;
            this.gcBankStatements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcBankStatements.MainView = this.gvBankStatements;
            this.gcBankStatements.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBankStatements});
            this.gcBankStatements.Name = "gcBankStatements";
            // 
            // gvBankStatements
            // 
            this.gvBankStatements.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colBankAccount,
            this.colGLAccount,
            this.colTransactionID,
            this.colTransactionDate,
            this.colTransactionReference,
            this.colTransactionDescription,
            this.colDebit,
            this.colCredit,
            this.colBalance1,
            this.colReconciled1,
            this.colReconReference1,
            this.colMapped,
            this.colMappingID});
            this.gvBankStatements.GridControl = this.gcBankStatements;
            this.gvBankStatements.OptionsBehavior.Editable = false;
            this.gvBankStatements.OptionsView.ShowGroupPanel = false;
            this.gvBankStatements.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvBankStatements_FocusedRowChanged);
            this.gvBankStatements.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvBankStatements_MouseUp);
            this.gvBankStatements.TopRowChanged += new System.EventHandler(this.gvBankStatements_TopRowChanged);
            this.gvBankStatements.Name = "gvBankStatements";
            // 
            // colID
            // 
            this.colID.Caption = "ID";
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // colBankAccount
            // 
            this.colBankAccount.Caption = "Bank Account";
            this.colBankAccount.FieldName = "BankAccount";
            this.colBankAccount.Visible = true;
            this.colBankAccount.VisibleIndex = 0;
            this.colBankAccount.Name = "colBankAccount";
            // 
            // colGLAccount
            // 
            this.colGLAccount.Caption = "GL Account";
            this.colGLAccount.FieldName = "GLAccount";
            this.colGLAccount.Visible = true;
            this.colGLAccount.VisibleIndex = 1;
            this.colGLAccount.Name = "colGLAccount";
            // 
            // colTransactionID
            // 
            this.colTransactionID.Caption = "Transaction ID";
            this.colTransactionID.FieldName = "TransactionID";
            this.colTransactionID.Visible = true;
            this.colTransactionID.VisibleIndex = 2;
            this.colTransactionID.Name = "colTransactionID";
            // 
            // colTransactionDate
            // 
            this.colTransactionDate.Caption = "Date";
            this.colTransactionDate.FieldName = "TransactionDate";
            this.colTransactionDate.Visible = true;
            this.colTransactionDate.VisibleIndex = 3;
            this.colTransactionDate.Name = "colTransactionDate";
            // 
            // colTransactionReference
            // 
            this.colTransactionReference.Caption = "Reference";
            this.colTransactionReference.FieldName = "TransactionReference";
            this.colTransactionReference.Visible = true;
            this.colTransactionReference.VisibleIndex = 4;
            this.colTransactionReference.Name = "colTransactionReference";
            // 
            // colTransactionDescription
            // 
            this.colTransactionDescription.Caption = "Description";
            this.colTransactionDescription.FieldName = "TransactionDescription";
            this.colTransactionDescription.Visible = true;
            this.colTransactionDescription.VisibleIndex = 5;
            this.colTransactionDescription.Name = "colTransactionDescription";
            // 
            // colDebit
            // 
            this.colDebit.Caption = "Debit";
            this.colDebit.FieldName = "Debit";
            this.colDebit.Visible = true;
            this.colDebit.VisibleIndex = 6;
            this.colDebit.Name = "colDebit";
            // 
            // colCredit
            // 
            this.colCredit.Caption = "Credit";
            this.colCredit.FieldName = "Credit";
            this.colCredit.Visible = true;
            this.colCredit.VisibleIndex = 7;
            this.colCredit.Name = "colCredit";
            // 
            // colBalance1
            // 
            this.colBalance1.Caption = "Balance";
            this.colBalance1.FieldName = "Balance";
            this.colBalance1.Visible = true;
            this.colBalance1.VisibleIndex = 8;
            this.colBalance1.Name = "colBalance1";
            // 
            // colReconciled1
            // 
            this.colReconciled1.Caption = "Reconciled";
            this.colReconciled1.FieldName = "Reconciled";
            this.colReconciled1.Visible = true;
            this.colReconciled1.VisibleIndex = 9;
            this.colReconciled1.Name = "colReconciled1";
            // 
            // colReconReference1
            // 
            this.colReconReference1.Caption = "Recon Reference";
            this.colReconReference1.FieldName = "ReconReference";
            this.colReconReference1.Visible = true;
            this.colReconReference1.VisibleIndex = 10;
            this.colReconReference1.Name = "colReconReference1";
            // 
            // colMapped
            // 
            this.colMapped.Caption = "Mapped";
            this.colMapped.FieldName = "Mapped";
            this.colMapped.Visible = true;
            this.colMapped.VisibleIndex = 11;
            this.colMapped.Name = "colMapped";
            // 
            // colMappingID
            // 
            this.colMappingID.Caption = "Mapping ID";
            this.colMappingID.FieldName = "MappingID";
            this.colMappingID.Visible = true;
            this.colMappingID.VisibleIndex = 12;
            this.colMappingID.Name = "colMappingID";
            // 
            // gridControl3
            // 
            this.gridControl3.DataSource = this.bsAccBSMapping;
            this.gridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl3.MainView = this.gvMapping;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMapping});
            this.gridControl3.Name = "gridControl3";
            // 
            // gvMapping
            // 
            this.gvMapping.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID1,
            this.colDescription1,
            this.colCDG,
            this.colEntityNumber,
            this.colJournalsID,
            this.colAccRecordsOnly,
            this.colEnableAutoFind,
            this.colAutoFindString});
            this.gvMapping.GridControl = this.gridControl3;
            this.gvMapping.OptionsBehavior.Editable = false;
            this.gvMapping.OptionsView.ShowGroupPanel = false;
            this.gvMapping.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvMapping_FocusedRowChanged);
            this.gvMapping.TopRowChanged += new System.EventHandler(this.gvMapping_TopRowChanged);
            this.gvMapping.Name = "gvMapping";
            // 
            // colID1
            // 
            this.colID1.Caption = "ID";
            this.colID1.FieldName = "ID";
            this.colID1.Name = "colID1";
            // 
            // colDescription1
            // 
            this.colDescription1.Caption = "Description";
            this.colDescription1.FieldName = "Description";
            this.colDescription1.Visible = true;
            this.colDescription1.VisibleIndex = 0;
            this.colDescription1.Name = "colDescription1";
            // 
            // colCDG
            // 
            this.colCDG.Caption = "Type";
            this.colCDG.FieldName = "CDG";
            this.colCDG.Visible = true;
            this.colCDG.VisibleIndex = 1;
            this.colCDG.Name = "colCDG";
            // 
            // colEntityNumber
            // 
            this.colEntityNumber.Caption = "Entity Number";
            this.colEntityNumber.FieldName = "EntityNumber";
            this.colEntityNumber.Visible = true;
            this.colEntityNumber.VisibleIndex = 2;
            this.colEntityNumber.Name = "colEntityNumber";
            // 
            // colJournalsID
            // 
            this.colJournalsID.Caption = "Journals ID";
            this.colJournalsID.FieldName = "JournalsID";
            this.colJournalsID.Name = "colJournalsID";
            // 
            // colAccRecordsOnly
            // 
            this.colAccRecordsOnly.Caption = "Acc Records Only";
            this.colAccRecordsOnly.FieldName = "AccRecordsOnly";
            this.colAccRecordsOnly.Visible = true;
            this.colAccRecordsOnly.VisibleIndex = 3;
            this.colAccRecordsOnly.Name = "colAccRecordsOnly";
            // 
            // colEnableAutoFind
            // 
            this.colEnableAutoFind.Caption = "Auto Find";
            this.colEnableAutoFind.FieldName = "EnableAutoFind";
            this.colEnableAutoFind.Visible = true;
            this.colEnableAutoFind.VisibleIndex = 4;
            this.colEnableAutoFind.Name = "colEnableAutoFind";
            // 
            // colAutoFindString
            // 
            this.colAutoFindString.Caption = "Auto Find String";
            this.colAutoFindString.FieldName = "AutoFindString";
            this.colAutoFindString.Visible = true;
            this.colAutoFindString.VisibleIndex = 5;
            this.colAutoFindString.Name = "colAutoFindString";
            // 
            // gridControl2
            // 
            this.gridControl2.DataSource = this.bsAccBSMappingLine;
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.MainView = this.gvMappingLines;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMappingLines});
            this.gridControl2.Name = "gridControl2";
            // 
            // gvMappingLines
            // 
            this.gvMappingLines.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID2,
            this.colMappingID1,
            this.colDescription2,
            this.colAccBSMapping});
            this.gvMappingLines.GridControl = this.gridControl2;
            this.gvMappingLines.OptionsBehavior.Editable = false;
            this.gvMappingLines.OptionsView.ShowGroupPanel = false;
            this.gvMappingLines.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvMappingLines_MouseUp);
            this.gvMappingLines.Name = "gvMappingLines";
            // 
            // colID2
            // 
            this.colID2.Caption = "ID";
            this.colID2.FieldName = "ID";
            this.colID2.Name = "colID2";
            // 
            // colMappingID1
            // 
            this.colMappingID1.Caption = "Mapping ID";
            this.colMappingID1.FieldName = "MappingID";
            this.colMappingID1.Name = "colMappingID1";
            // 
            // colDescription2
            // 
            this.colDescription2.Caption = "Description";
            this.colDescription2.FieldName = "Description";
            this.colDescription2.Visible = true;
            this.colDescription2.VisibleIndex = 0;
            this.colDescription2.Name = "colDescription2";
            // 
            // colAccBSMapping
            // 
            this.colAccBSMapping.Caption = "Mapping";
            this.colAccBSMapping.FieldName = "AccBSMapping";
            this.colAccBSMapping.Name = "colAccBSMapping";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnImportRecord,
            this.bbtnRemoveRecord,
            this.bbtnRemoveMappingLine,
            this.bbtnViewEntity});
            this.barManager1.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Size = new System.Drawing.Size(0, 0);
            this.barDockControlTop.Name = "barDockControlTop";
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Size = new System.Drawing.Size(0, 0);
            this.barDockControlBottom.Name = "barDockControlBottom";
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 0);
            this.barDockControlLeft.Name = "barDockControlLeft";
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 0);
            this.barDockControlRight.Name = "barDockControlRight";
            // 
            // bbtnImportRecord
            // 
            this.bbtnImportRecord.Caption = "Import Record";
            this.bbtnImportRecord.Id = 0;
            this.bbtnImportRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnImportRecord_ItemClick);
            this.bbtnImportRecord.Name = "bbtnImportRecord";
            // 
            // bbtnRemoveRecord
            // 
            this.bbtnRemoveRecord.Caption = "Remove Record";
            this.bbtnRemoveRecord.Id = 1;
            this.bbtnRemoveRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnRemoveRecord_ItemClick);
            this.bbtnRemoveRecord.Name = "bbtnRemoveRecord";
            // 
            // bbtnRemoveMappingLine
            // 
            this.bbtnRemoveMappingLine.Caption = "Remove Mapping Line";
            this.bbtnRemoveMappingLine.Id = 2;
            this.bbtnRemoveMappingLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnRemoveMappingLine_ItemClick);
            this.bbtnRemoveMappingLine.Name = "bbtnRemoveMappingLine";
            // 
            // bbtnViewEntity
            // 
            this.bbtnViewEntity.Caption = "View Entity";
            this.bbtnViewEntity.Id = 3;
            this.bbtnViewEntity.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnViewEntity_ItemClick);
            this.bbtnViewEntity.Name = "bbtnViewEntity";
            // 
            // pumRecords
            // 
            this.pumRecords.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnImportRecord),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnRemoveRecord)});
            this.pumRecords.Manager = this.barManager1;
            this.pumRecords.Name = "pumRecords";
            // 
            // pmRemveMapLine
            // 
            this.pmRemveMapLine.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnRemoveMappingLine)});
            this.pmRemveMapLine.Manager = this.barManager1;
            this.pmRemveMapLine.Name = "pmRemveMapLine";
            // 
            // pumViewEntity
            // 
            this.pumViewEntity.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnViewEntity)});
            this.pumViewEntity.Manager = this.barManager1;
            this.pumViewEntity.Name = "pumViewEntity";
            // 
            // bgwLoadExcel
            // 
            this.bgwLoadExcel.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadExcel_DoWork);
            this.bgwLoadExcel.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadExcel_RunWorkerCompleted);
            // 
            // bgwProcessList
            // 
            this.bgwProcessList.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwProcessList_DoWork);
            this.bgwProcessList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwProcessList_RunWorkerCompleted);
            // 
            // bgwAutoMap
            // 
            this.bgwAutoMap.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwAutoMap_DoWork);
            this.bgwAutoMap.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwAutoMap_RunWorkerCompleted);
            // 
            // frmImportBankStatements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 720);
            this.Controls.Add(this.xtraTabControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "frmImportBankStatements";
            this.Text = "Process Bank Statements";
            this.Load += new System.EventHandler(this.frmImportBankStatements_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvMappingLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBankStatements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcBankStatements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBSL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbBankStatement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbProcessList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbExcel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seRowStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgExcOrOFX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGLAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentBalance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatementDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInitialDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFinalDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGLOFX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpeningBalanceOFX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpeningBalance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leMappings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leBankAccountsRec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leBankAccountsOFX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leBankAccounts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCDG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBankName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBalance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcEXcelOrOFX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcImports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumViewEntity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmRemveMapLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumRecords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.xtraScrollableControl2.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.groupControl2.ResumeLayout(false);
            this.groupControl1.ResumeLayout(false);
            this.pnlMapping.ResumeLayout(false);
            this.pnlDTP.ResumeLayout(false);
            this.panelControl19.ResumeLayout(false);
            this.panelControl18.ResumeLayout(false);
            this.panelControl17.ResumeLayout(false);
            this.panelControl16.ResumeLayout(false);
            this.panelControl15.ResumeLayout(false);
            this.panelControl14.ResumeLayout(false);
            this.panelControl13.ResumeLayout(false);
            this.panelControl12.ResumeLayout(false);
            this.panelControl11.ResumeLayout(false);
            this.panelControl10.ResumeLayout(false);
            this.panelControl9.ResumeLayout(false);
            this.panelControl8.ResumeLayout(false);
            this.panelControl7.ResumeLayout(false);
            this.panelControl6.ResumeLayout(false);
            this.panelControl5.ResumeLayout(false);
            this.panelControl4.ResumeLayout(false);
            this.panelControl3.ResumeLayout(false);
            this.panelControl2.ResumeLayout(false);
            this.panelControl1.ResumeLayout(false);
            this.tpOFX.ResumeLayout(false);
            this.tpExcel.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.tabExcel.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.xtcEXcelOrOFX.ResumeLayout(false);
            this.xtcImports.ResumeLayout(false);
            this.xtraTabControl2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
