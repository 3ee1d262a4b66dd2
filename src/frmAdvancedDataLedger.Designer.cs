namespace NorlaNo
{
    partial class frmAdvancedDataLedger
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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.deFromDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.deToDate = new DevExpress.XtraEditors.DateEdit();
            this.rgCategory = new DevExpress.XtraEditors.RadioGroup();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.ExpenseData = new NorlaNo.Controls.ctrlData();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgCategory.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.deFromDate);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.deToDate);
            this.panelControl1.Controls.Add(this.rgCategory);
            this.panelControl1.Controls.Add(this.btnLoad);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1184, 40);
            this.panelControl1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "From";
            // 
            // deFromDate
            // 
            this.deFromDate.EditValue = null;
            this.deFromDate.Location = new System.Drawing.Point(45, 10);
            this.deFromDate.Name = "deFromDate";
            this.deFromDate.Size = new System.Drawing.Size(100, 20);
            this.deFromDate.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(160, 13);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "To";
            // 
            // deToDate
            // 
            this.deToDate.EditValue = null;
            this.deToDate.Location = new System.Drawing.Point(185, 10);
            this.deToDate.Name = "deToDate";
            this.deToDate.Size = new System.Drawing.Size(100, 20);
            this.deToDate.TabIndex = 3;
            // 
            // rgCategory
            // 
            this.rgCategory.Location = new System.Drawing.Point(300, 5);
            this.rgCategory.Name = "rgCategory";
            this.rgCategory.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Inc"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Exp"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Asset"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Liab"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Eqt")});
            this.rgCategory.Size = new System.Drawing.Size(300, 30);
            this.rgCategory.TabIndex = 4;
            this.rgCategory.SelectedIndexChanged += new System.EventHandler(this.rgCategory_SelectedIndexChanged);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(615, 8);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(90, 23);
            this.btnLoad.TabIndex = 5;
            this.btnLoad.Text = "View Data";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // ExpenseData
            // 
            this.ExpenseData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExpenseData.Location = new System.Drawing.Point(0, 40);
            this.ExpenseData.Name = "ExpenseData";
            this.ExpenseData.Size = new System.Drawing.Size(1184, 621);
            this.ExpenseData.TabIndex = 1;
            // 
            // frmAdvancedDataLedger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.ExpenseData);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmAdvancedDataLedger";
            this.Text = "Advanced Data Ledger";
            this.Load += new System.EventHandler(this.frmAdvancedDataLedger_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deFromDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgCategory.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit deFromDate;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit deToDate;
        private DevExpress.XtraEditors.RadioGroup rgCategory;
        private DevExpress.XtraEditors.SimpleButton btnLoad;
        public NorlaNo.Controls.ctrlData ExpenseData;
    }
}
