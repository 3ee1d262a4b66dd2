namespace NorlaNo.Reports
{
    partial class rptGLData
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
            this.components = new System.ComponentModel.Container();
            this.bsData = new System.Windows.Forms.BindingSource(this.components);
            this.bsSCGG = new System.Windows.Forms.BindingSource(this.components);
            this.bsNP = new System.Windows.Forms.BindingSource(this.components);
            this.bsExpPerc = new System.Windows.Forms.BindingSource(this.components);
            this.AccType = new DevExpress.XtraReports.Parameters.Parameter();
            this.TradingName = new DevExpress.XtraReports.Parameters.Parameter();
            this.DateFrom = new DevExpress.XtraReports.Parameters.Parameter();
            this.DateTo = new DevExpress.XtraReports.Parameters.Parameter();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSCGG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsExpPerc)).BeginInit();
            // 
            // bsData
            // 
            this.bsData.DataSource = typeof(NorlaNo.Classes.Scripts.DataTransactionsSummary);
            // 
            // bsSCGG
            // 
            this.bsSCGG.DataSource = typeof(NorlaNo.Classes.Scripts.DataTransactionsSummaryNoDetail);
            // 
            // bsNP
            // 
            this.bsNP.DataSource = typeof(NorlaNo.Classes.Scripts.DataTransactionsSummaryNoDetail);
            // 
            // bsExpPerc
            // 
            this.bsExpPerc.DataSource = typeof(NorlaNo.Classes.Scripts.DataTransactionsSummaryNoDetail);
            // 
            // AccType
            // 
            this.AccType.Description = "Account Type";
            this.AccType.Name = "AccType";
            // 
            // TradingName
            // 
            this.TradingName.Description = "Trading Name";
            this.TradingName.Name = "TradingName";
            // 
            // DateFrom
            // 
            this.DateFrom.Description = "From";
            this.DateFrom.Name = "DateFrom";
            // 
            // DateTo
            // 
            this.DateTo.Description = "To";
            this.DateTo.Name = "DateTo";
            // 
            // rptGLData
            // 
            this.DisplayName = "GL Data";
            this.Name = "rptGLData";
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.AccType,
            this.TradingName,
            this.DateFrom,
            this.DateTo});
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSCGG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsExpPerc)).EndInit();

        }

        public System.Windows.Forms.BindingSource bsData;
        public System.Windows.Forms.BindingSource bsSCGG;
        public System.Windows.Forms.BindingSource bsNP;
        public System.Windows.Forms.BindingSource bsExpPerc;
        private DevExpress.XtraReports.Parameters.Parameter AccType;
        private DevExpress.XtraReports.Parameters.Parameter TradingName;
        private DevExpress.XtraReports.Parameters.Parameter DateFrom;
        private DevExpress.XtraReports.Parameters.Parameter DateTo;
    }
}
