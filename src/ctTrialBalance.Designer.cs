namespace NorlaNo
{
    partial class ctTrialBalance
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctTrialBalance));
            this.btnDisplay = new DevExpress.XtraEditors.SimpleButton();
            this.e_thisEndDate = new DevExpress.XtraEditors.DateEdit();
            this.e_thisStartDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkDAC = new DevExpress.XtraEditors.CheckEdit();
            this.chkEYEY = new DevExpress.XtraEditors.CheckEdit();
            this.bgwReport = new System.ComponentModel.BackgroundWorker();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisStartDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDAC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEYEY.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDisplay
            // 
            this.btnDisplay.Image = ((System.Drawing.Image)(resources.GetObject("btnDisplay.Image")));
            this.btnDisplay.Location = new System.Drawing.Point(195, 132);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(75, 23);
            this.btnDisplay.TabIndex = 41;
            this.btnDisplay.Text = "Display";
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // e_thisEndDate
            // 
            this.e_thisEndDate.EditValue = null;
            this.e_thisEndDate.Location = new System.Drawing.Point(164, 38);
            this.e_thisEndDate.Name = "e_thisEndDate";
            this.e_thisEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.e_thisEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.e_thisEndDate.Size = new System.Drawing.Size(106, 20);
            this.e_thisEndDate.TabIndex = 38;
            // 
            // e_thisStartDate
            // 
            this.e_thisStartDate.EditValue = null;
            this.e_thisStartDate.Location = new System.Drawing.Point(164, 12);
            this.e_thisStartDate.Name = "e_thisStartDate";
            this.e_thisStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.e_thisStartDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.e_thisStartDate.Size = new System.Drawing.Size(106, 20);
            this.e_thisStartDate.TabIndex = 37;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(44, 13);
            this.labelControl2.TabIndex = 34;
            this.labelControl2.Text = "End Date";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(50, 13);
            this.labelControl1.TabIndex = 33;
            this.labelControl1.Text = "Start Date";
            // 
            // chkDAC
            // 
            this.chkDAC.Location = new System.Drawing.Point(16, 65);
            this.chkDAC.Name = "chkDAC";
            this.chkDAC.Properties.Appearance.Options.UseTextOptions = true;
            this.chkDAC.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.chkDAC.Properties.Caption = "Display all accounts?";
            this.chkDAC.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style1;
            this.chkDAC.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkDAC.Size = new System.Drawing.Size(254, 19);
            this.chkDAC.TabIndex = 42;
            // 
            // chkEYEY
            // 
            this.chkEYEY.EditValue = true;
            this.chkEYEY.Location = new System.Drawing.Point(16, 90);
            this.chkEYEY.Name = "chkEYEY";
            this.chkEYEY.Properties.Appearance.Options.UseTextOptions = true;
            this.chkEYEY.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.chkEYEY.Properties.Caption = "Include year end journals for period?";
            this.chkEYEY.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style1;
            this.chkEYEY.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkEYEY.Size = new System.Drawing.Size(254, 19);
            this.chkEYEY.TabIndex = 43;
            // 
            // bgwReport
            // 
            this.bgwReport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwReport_DoWork);
            this.bgwReport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwReport_RunWorkerCompleted);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Appearance.Options.UseFont = true;
            this.progressPanel1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.progressPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressPanel1.Description = "Loading Trail Balance...";
            this.progressPanel1.Location = new System.Drawing.Point(63, 161);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(153, 34);
            this.progressPanel1.TabIndex = 51;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // ctTrialBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.chkEYEY);
            this.Controls.Add(this.chkDAC);
            this.Controls.Add(this.btnDisplay);
            this.Controls.Add(this.e_thisEndDate);
            this.Controls.Add(this.e_thisStartDate);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "ctTrialBalance";
            this.Size = new System.Drawing.Size(279, 227);
            this.Load += new System.EventHandler(this.ctTrialBalance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.e_thisEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisStartDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDAC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEYEY.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton btnDisplay;
        private DevExpress.XtraEditors.DateEdit e_thisEndDate;
        private DevExpress.XtraEditors.DateEdit e_thisStartDate;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chkDAC;
        private DevExpress.XtraEditors.CheckEdit chkEYEY;
        private System.ComponentModel.BackgroundWorker bgwReport;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
    }
}
