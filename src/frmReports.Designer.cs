namespace NorlaNo
{
    partial class frmReports
    {
        private System.ComponentModel.IContainer components = null;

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
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.xtcReports = new DevExpress.XtraTab.XtraTabControl();
            this.tpTrialBalance = new DevExpress.XtraTab.XtraTabPage();
            this.ctTrialBalance1 = new NorlaNo.ctTrialBalance();
            this.tpIncomeStatement = new DevExpress.XtraTab.XtraTabPage();
            this.ctIncomeStatement1 = new NorlaNo.ctIncomeStatement();
            this.tpTaxReport = new DevExpress.XtraTab.XtraTabPage();
            this.ctTaxReport1 = new NorlaNo.ctTaxReport();
            this.tpGeneralLedger = new DevExpress.XtraTab.XtraTabPage();
            this.ctGeneralLedger1 = new NorlaNo.ctGeneralLedger();
            this.tpGLData = new DevExpress.XtraTab.XtraTabPage();
            this.ctGLData = new NorlaNo.ctGeneralLedger();
            this.tpTrialBalanceCSV = new DevExpress.XtraTab.XtraTabPage();
            this.ctTrialBalanceCSV = new NorlaNo.ctTrialBalance();
            this.tpIncomeStatementCSV = new DevExpress.XtraTab.XtraTabPage();
            this.ctIncomeStatementCSV = new NorlaNo.ctIncomeStatement();
            this.tpTaxReportCSV = new DevExpress.XtraTab.XtraTabPage();
            this.ctTaxReportCSV = new NorlaNo.ctTaxReport();
            this.tpGeneralLedgerCSV = new DevExpress.XtraTab.XtraTabPage();
            this.ctGeneralLedgerCSV = new NorlaNo.ctGeneralLedger();
            this.PDFView = new NorlaNo.ctPDFView();
            this.ExpenseData = new NorlaNo.Controls.ctrlData();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtcReports)).BeginInit();
            this.xtcReports.SuspendLayout();
            this.tpTrialBalance.SuspendLayout();
            this.tpIncomeStatement.SuspendLayout();
            this.tpTaxReport.SuspendLayout();
            this.tpGeneralLedger.SuspendLayout();
            this.tpGLData.SuspendLayout();
            this.tpTrialBalanceCSV.SuspendLayout();
            this.tpIncomeStatementCSV.SuspendLayout();
            this.tpTaxReportCSV.SuspendLayout();
            this.tpGeneralLedgerCSV.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.xtcReports);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.PDFView);
            this.splitContainerControl1.Panel2.Controls.Add(this.ExpenseData);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1184, 661);
            this.splitContainerControl1.SplitterPosition = 300;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // xtcReports
            // 
            this.xtcReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcReports.Location = new System.Drawing.Point(0, 0);
            this.xtcReports.Name = "xtcReports";
            this.xtcReports.SelectedTabPage = this.tpTrialBalance;
            this.xtcReports.Size = new System.Drawing.Size(300, 661);
            this.xtcReports.TabIndex = 0;
            this.xtcReports.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpTrialBalance,
            this.tpIncomeStatement,
            this.tpTaxReport,
            this.tpGeneralLedger,
            this.tpGLData,
            this.tpTrialBalanceCSV,
            this.tpIncomeStatementCSV,
            this.tpTaxReportCSV,
            this.tpGeneralLedgerCSV});
            this.xtcReports.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtcReports_SelectedPageChanged);
            // 
            // tpTrialBalance
            // 
            this.tpTrialBalance.Controls.Add(this.ctTrialBalance1);
            this.tpTrialBalance.Name = "tpTrialBalance";
            this.tpTrialBalance.Size = new System.Drawing.Size(294, 633);
            this.tpTrialBalance.Text = "Trial Balance";
            // 
            // ctTrialBalance1
            // 
            this.ctTrialBalance1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctTrialBalance1.Location = new System.Drawing.Point(0, 0);
            this.ctTrialBalance1.Name = "ctTrialBalance1";
            this.ctTrialBalance1.RT = NorlaNo.Classes.Scripts.ReportType.Report;
            this.ctTrialBalance1.Size = new System.Drawing.Size(294, 633);
            this.ctTrialBalance1.TabIndex = 0;
            // 
            // tpIncomeStatement
            // 
            this.tpIncomeStatement.Controls.Add(this.ctIncomeStatement1);
            this.tpIncomeStatement.Name = "tpIncomeStatement";
            this.tpIncomeStatement.Size = new System.Drawing.Size(294, 633);
            this.tpIncomeStatement.Text = "Income Statement";
            // 
            // ctIncomeStatement1
            // 
            this.ctIncomeStatement1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctIncomeStatement1.Location = new System.Drawing.Point(0, 0);
            this.ctIncomeStatement1.Name = "ctIncomeStatement1";
            this.ctIncomeStatement1.RT = NorlaNo.Classes.Scripts.ReportType.Report;
            this.ctIncomeStatement1.Size = new System.Drawing.Size(294, 633);
            this.ctIncomeStatement1.TabIndex = 0;
            // 
            // tpTaxReport
            // 
            this.tpTaxReport.Controls.Add(this.ctTaxReport1);
            this.tpTaxReport.Name = "tpTaxReport";
            this.tpTaxReport.Size = new System.Drawing.Size(294, 633);
            this.tpTaxReport.Text = "Tax Report";
            // 
            // ctTaxReport1
            // 
            this.ctTaxReport1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctTaxReport1.Location = new System.Drawing.Point(0, 0);
            this.ctTaxReport1.Name = "ctTaxReport1";
            this.ctTaxReport1.RT = NorlaNo.Classes.Scripts.ReportType.Report;
            this.ctTaxReport1.Size = new System.Drawing.Size(294, 633);
            this.ctTaxReport1.TabIndex = 0;
            // 
            // tpGeneralLedger
            // 
            this.tpGeneralLedger.Controls.Add(this.ctGeneralLedger1);
            this.tpGeneralLedger.Name = "tpGeneralLedger";
            this.tpGeneralLedger.Size = new System.Drawing.Size(294, 633);
            this.tpGeneralLedger.Text = "General Ledger";
            // 
            // ctGeneralLedger1
            // 
            this.ctGeneralLedger1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctGeneralLedger1.Location = new System.Drawing.Point(0, 0);
            this.ctGeneralLedger1.Name = "ctGeneralLedger1";
            this.ctGeneralLedger1.RT = NorlaNo.Classes.Scripts.ReportType.Report;
            this.ctGeneralLedger1.Size = new System.Drawing.Size(294, 633);
            this.ctGeneralLedger1.TabIndex = 0;
            // 
            // tpGLData
            // 
            this.tpGLData.Controls.Add(this.ctGLData);
            this.tpGLData.Name = "tpGLData";
            this.tpGLData.Size = new System.Drawing.Size(294, 633);
            this.tpGLData.Text = "GL Data";
            // 
            // ctGLData
            // 
            this.ctGLData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctGLData.Location = new System.Drawing.Point(0, 0);
            this.ctGLData.Name = "ctGLData";
            this.ctGLData.RT = NorlaNo.Classes.Scripts.ReportType.Data;
            this.ctGLData.Size = new System.Drawing.Size(294, 633);
            this.ctGLData.TabIndex = 0;
            // 
            // tpTrialBalanceCSV
            // 
            this.tpTrialBalanceCSV.Controls.Add(this.ctTrialBalanceCSV);
            this.tpTrialBalanceCSV.Name = "tpTrialBalanceCSV";
            this.tpTrialBalanceCSV.Size = new System.Drawing.Size(294, 633);
            this.tpTrialBalanceCSV.Text = "Trial Balance CSV";
            // 
            // ctTrialBalanceCSV
            // 
            this.ctTrialBalanceCSV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctTrialBalanceCSV.Location = new System.Drawing.Point(0, 0);
            this.ctTrialBalanceCSV.Name = "ctTrialBalanceCSV";
            this.ctTrialBalanceCSV.RT = NorlaNo.Classes.Scripts.ReportType.CSVReport;
            this.ctTrialBalanceCSV.Size = new System.Drawing.Size(294, 633);
            this.ctTrialBalanceCSV.TabIndex = 0;
            // 
            // tpIncomeStatementCSV
            // 
            this.tpIncomeStatementCSV.Controls.Add(this.ctIncomeStatementCSV);
            this.tpIncomeStatementCSV.Name = "tpIncomeStatementCSV";
            this.tpIncomeStatementCSV.Size = new System.Drawing.Size(294, 633);
            this.tpIncomeStatementCSV.Text = "Income Statement CSV";
            // 
            // ctIncomeStatementCSV
            // 
            this.ctIncomeStatementCSV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctIncomeStatementCSV.Location = new System.Drawing.Point(0, 0);
            this.ctIncomeStatementCSV.Name = "ctIncomeStatementCSV";
            this.ctIncomeStatementCSV.RT = NorlaNo.Classes.Scripts.ReportType.CSVReport;
            this.ctIncomeStatementCSV.Size = new System.Drawing.Size(294, 633);
            this.ctIncomeStatementCSV.TabIndex = 0;
            // 
            // tpTaxReportCSV
            // 
            this.tpTaxReportCSV.Controls.Add(this.ctTaxReportCSV);
            this.tpTaxReportCSV.Name = "tpTaxReportCSV";
            this.tpTaxReportCSV.Size = new System.Drawing.Size(294, 633);
            this.tpTaxReportCSV.Text = "Tax Report CSV";
            // 
            // ctTaxReportCSV
            // 
            this.ctTaxReportCSV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctTaxReportCSV.Location = new System.Drawing.Point(0, 0);
            this.ctTaxReportCSV.Name = "ctTaxReportCSV";
            this.ctTaxReportCSV.RT = NorlaNo.Classes.Scripts.ReportType.CSVReport;
            this.ctTaxReportCSV.Size = new System.Drawing.Size(294, 633);
            this.ctTaxReportCSV.TabIndex = 0;
            // 
            // tpGeneralLedgerCSV
            // 
            this.tpGeneralLedgerCSV.Controls.Add(this.ctGeneralLedgerCSV);
            this.tpGeneralLedgerCSV.Name = "tpGeneralLedgerCSV";
            this.tpGeneralLedgerCSV.Size = new System.Drawing.Size(294, 633);
            this.tpGeneralLedgerCSV.Text = "General Ledger CSV";
            // 
            // ctGeneralLedgerCSV
            // 
            this.ctGeneralLedgerCSV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctGeneralLedgerCSV.Location = new System.Drawing.Point(0, 0);
            this.ctGeneralLedgerCSV.Name = "ctGeneralLedgerCSV";
            this.ctGeneralLedgerCSV.RT = NorlaNo.Classes.Scripts.ReportType.CSVReport;
            this.ctGeneralLedgerCSV.Size = new System.Drawing.Size(294, 633);
            this.ctGeneralLedgerCSV.TabIndex = 0;
            // 
            // PDFView
            // 
            this.PDFView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PDFView.Location = new System.Drawing.Point(0, 0);
            this.PDFView.Name = "PDFView";
            this.PDFView.Size = new System.Drawing.Size(879, 661);
            this.PDFView.TabIndex = 0;
            // 
            // ExpenseData
            // 
            this.ExpenseData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExpenseData.Location = new System.Drawing.Point(0, 0);
            this.ExpenseData.Name = "ExpenseData";
            this.ExpenseData.Size = new System.Drawing.Size(879, 661);
            this.ExpenseData.TabIndex = 1;
            this.ExpenseData.Visible = false;
            // 
            // frmReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "frmReports";
            this.Text = "Reports";
            this.Load += new System.EventHandler(this.frmReports_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtcReports)).EndInit();
            this.xtcReports.ResumeLayout(false);
            this.tpTrialBalance.ResumeLayout(false);
            this.tpIncomeStatement.ResumeLayout(false);
            this.tpTaxReport.ResumeLayout(false);
            this.tpGeneralLedger.ResumeLayout(false);
            this.tpGLData.ResumeLayout(false);
            this.tpTrialBalanceCSV.ResumeLayout(false);
            this.tpIncomeStatementCSV.ResumeLayout(false);
            this.tpTaxReportCSV.ResumeLayout(false);
            this.tpGeneralLedgerCSV.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTab.XtraTabControl xtcReports;
        private DevExpress.XtraTab.XtraTabPage tpTrialBalance;
        private NorlaNo.ctTrialBalance ctTrialBalance1;
        private DevExpress.XtraTab.XtraTabPage tpIncomeStatement;
        private NorlaNo.ctIncomeStatement ctIncomeStatement1;
        private DevExpress.XtraTab.XtraTabPage tpTaxReport;
        private NorlaNo.ctTaxReport ctTaxReport1;
        private DevExpress.XtraTab.XtraTabPage tpGeneralLedger;
        private NorlaNo.ctGeneralLedger ctGeneralLedger1;
        private DevExpress.XtraTab.XtraTabPage tpGLData;
        private NorlaNo.ctGeneralLedger ctGLData;
        private DevExpress.XtraTab.XtraTabPage tpTrialBalanceCSV;
        private NorlaNo.ctTrialBalance ctTrialBalanceCSV;
        private DevExpress.XtraTab.XtraTabPage tpIncomeStatementCSV;
        private NorlaNo.ctIncomeStatement ctIncomeStatementCSV;
        private DevExpress.XtraTab.XtraTabPage tpTaxReportCSV;
        private NorlaNo.ctTaxReport ctTaxReportCSV;
        private DevExpress.XtraTab.XtraTabPage tpGeneralLedgerCSV;
        private NorlaNo.ctGeneralLedger ctGeneralLedgerCSV;
        public NorlaNo.ctPDFView PDFView;
        public NorlaNo.Controls.ctrlData ExpenseData;
    }
}
