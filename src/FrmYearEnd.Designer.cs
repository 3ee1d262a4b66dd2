namespace NorlaNo
{
    partial class frmYearEnd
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
            this.btnProcess = new DevExpress.XtraEditors.SimpleButton();
            this.lblToday = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblFinYE = new DevExpress.XtraEditors.LabelControl();
            this.lblPrevYE = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pgbFinPer = new DevExpress.XtraEditors.ProgressBarControl();
            this.pgbSupp = new DevExpress.XtraEditors.ProgressBarControl();
            this.pgbCust = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.pgbInventory = new DevExpress.XtraEditors.ProgressBarControl();
            this.bgwProcess = new System.ComponentModel.BackgroundWorker();
            this.bgwProcessDebtors = new System.ComponentModel.BackgroundWorker();
            this.bgwProcessCreditors = new System.ComponentModel.BackgroundWorker();
            this.bgwFinPeriods = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgbFinPer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbSupp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbCust.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbInventory.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.btnProcess);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblToday);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelControl4);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblFinYE);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblPrevYE);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelControl2);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelControl1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.pgbFinPer);
            this.splitContainerControl1.Panel2.Controls.Add(this.pgbSupp);
            this.splitContainerControl1.Panel2.Controls.Add(this.pgbCust);
            this.splitContainerControl1.Panel2.Controls.Add(this.labelControl7);
            this.splitContainerControl1.Panel2.Controls.Add(this.labelControl6);
            this.splitContainerControl1.Panel2.Controls.Add(this.labelControl5);
            this.splitContainerControl1.Panel2.Controls.Add(this.labelControl3);
            this.splitContainerControl1.Panel2.Controls.Add(this.pgbInventory);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(584, 230);
            this.splitContainerControl1.SplitterPosition = 171;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // btnProcess
            // 
            this.btnProcess.Location = new System.Drawing.Point(12, 165);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(99, 23);
            this.btnProcess.TabIndex = 0;
            this.btnProcess.Text = "Process";
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // lblToday
            // 
            this.lblToday.Location = new System.Drawing.Point(12, 129);
            this.lblToday.Name = "lblToday";
            this.lblToday.Size = new System.Drawing.Size(12, 13);
            this.lblToday.TabIndex = 5;
            this.lblToday.Text = "...";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl4.Location = new System.Drawing.Point(12, 109);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(34, 14);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "Today";
            // 
            // lblFinYE
            // 
            this.lblFinYE.Location = new System.Drawing.Point(12, 80);
            this.lblFinYE.Name = "lblFinYE";
            this.lblFinYE.Size = new System.Drawing.Size(12, 13);
            this.lblFinYE.TabIndex = 3;
            this.lblFinYE.Text = "...";
            // 
            // lblPrevYE
            // 
            this.lblPrevYE.Location = new System.Drawing.Point(12, 32);
            this.lblPrevYE.Name = "lblPrevYE";
            this.lblPrevYE.Size = new System.Drawing.Size(12, 13);
            this.lblPrevYE.TabIndex = 2;
            this.lblPrevYE.Text = "...";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl2.Location = new System.Drawing.Point(12, 60);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(80, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Next Year End";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(99, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Previous Year End";
            // 
            // pgbFinPer
            // 
            this.pgbFinPer.Location = new System.Drawing.Point(19, 170);
            this.pgbFinPer.Name = "pgbFinPer";
            this.pgbFinPer.Properties.EndColor = System.Drawing.Color.LawnGreen;
            this.pgbFinPer.Properties.ShowTitle = true;
            this.pgbFinPer.Properties.StartColor = System.Drawing.Color.Khaki;
            this.pgbFinPer.Size = new System.Drawing.Size(364, 18);
            this.pgbFinPer.TabIndex = 12;
            // 
            // pgbSupp
            // 
            this.pgbSupp.Location = new System.Drawing.Point(19, 124);
            this.pgbSupp.Name = "pgbSupp";
            this.pgbSupp.Properties.EndColor = System.Drawing.Color.LawnGreen;
            this.pgbSupp.Properties.ShowTitle = true;
            this.pgbSupp.Properties.StartColor = System.Drawing.Color.Khaki;
            this.pgbSupp.Size = new System.Drawing.Size(364, 18);
            this.pgbSupp.TabIndex = 11;
            // 
            // pgbCust
            // 
            this.pgbCust.Location = new System.Drawing.Point(19, 75);
            this.pgbCust.Name = "pgbCust";
            this.pgbCust.Properties.EndColor = System.Drawing.Color.LawnGreen;
            this.pgbCust.Properties.ShowTitle = true;
            this.pgbCust.Properties.StartColor = System.Drawing.Color.Khaki;
            this.pgbCust.Size = new System.Drawing.Size(364, 18);
            this.pgbCust.TabIndex = 10;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl7.Location = new System.Drawing.Point(19, 155);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(87, 14);
            this.labelControl7.TabIndex = 9;
            this.labelControl7.Text = "Financial Periods";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl6.Location = new System.Drawing.Point(19, 109);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(48, 14);
            this.labelControl6.TabIndex = 7;
            this.labelControl6.Text = "Creditors";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl5.Location = new System.Drawing.Point(19, 60);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(43, 14);
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Text = "Debtors";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl3.Location = new System.Drawing.Point(19, 12);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(53, 14);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Inventory";
            // 
            // pgbInventory
            // 
            this.pgbInventory.Location = new System.Drawing.Point(19, 27);
            this.pgbInventory.Name = "pgbInventory";
            this.pgbInventory.Properties.EndColor = System.Drawing.Color.LawnGreen;
            this.pgbInventory.Properties.ShowTitle = true;
            this.pgbInventory.Properties.StartColor = System.Drawing.Color.Khaki;
            this.pgbInventory.Size = new System.Drawing.Size(364, 18);
            this.pgbInventory.TabIndex = 2;
            // 
            // bgwProcess
            // 
            this.bgwProcess.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwProcess_DoWork);
            this.bgwProcess.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwProcess_RunWorkerCompleted);
            // 
            // bgwProcessDebtors
            // 
            this.bgwProcessDebtors.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwProcessDebtors_DoWork);
            this.bgwProcessDebtors.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwProcessDebtors_RunWorkerCompleted);
            // 
            // bgwProcessCreditors
            // 
            this.bgwProcessCreditors.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwProcessCreditors_DoWork);
            this.bgwProcessCreditors.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwProcessCreditors_RunWorkerCompleted);
            // 
            // bgwFinPeriods
            // 
            this.bgwFinPeriods.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwFinPeriods_DoWork);
            this.bgwFinPeriods.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwFinPeriods_RunWorkerCompleted);
            // 
            // frmYearEnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 230);
            this.Controls.Add(this.splitContainerControl1);
            this.LookAndFeel.SkinName = "Black";
            this.Name = "frmYearEnd";
            this.Text = "Year End";
            this.Load += new System.EventHandler(this.frmYearEnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pgbFinPer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbSupp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbCust.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbInventory.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblPrevYE;
        private DevExpress.XtraEditors.LabelControl lblFinYE;
        private DevExpress.XtraEditors.LabelControl lblToday;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton btnProcess;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ProgressBarControl pgbInventory;
        private DevExpress.XtraEditors.ProgressBarControl pgbSupp;
        private DevExpress.XtraEditors.ProgressBarControl pgbCust;
        private DevExpress.XtraEditors.ProgressBarControl pgbFinPer;
        private System.ComponentModel.BackgroundWorker bgwProcess;
        private System.ComponentModel.BackgroundWorker bgwProcessDebtors;
        private System.ComponentModel.BackgroundWorker bgwProcessCreditors;
        private System.ComponentModel.BackgroundWorker bgwFinPeriods;
    }
}
