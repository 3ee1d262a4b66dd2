namespace NorlaNo
{
    partial class ctTaxReport
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctTaxReport));
            this.chkDFD = new DevExpress.XtraEditors.CheckEdit();
            this.btnDisplay = new DevExpress.XtraEditors.SimpleButton();
            this.e_thisEndDate = new DevExpress.XtraEditors.DateEdit();
            this.e_thisStartDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.bgwReport = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.chkDFD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisStartDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisStartDate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkDFD
            // 
            this.chkDFD.Location = new System.Drawing.Point(15, 65);
            this.chkDFD.Name = "chkDFD";
            this.chkDFD.Properties.Appearance.Options.UseTextOptions = true;
            this.chkDFD.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.chkDFD.Properties.Caption = "Display full details?";
            this.chkDFD.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Style5 | DevExpress.XtraEditors.Controls.CheckStyles.Style6)));
            this.chkDFD.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkDFD.Size = new System.Drawing.Size(254, 19);
            this.chkDFD.TabIndex = 49;
            // 
            // btnDisplay
            // 
            this.btnDisplay.Image = ((System.Drawing.Image)(resources.GetObject("btnDisplay.Image")));
            this.btnDisplay.Location = new System.Drawing.Point(194, 90);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(75, 23);
            this.btnDisplay.TabIndex = 48;
            this.btnDisplay.Text = "Display";
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // e_thisEndDate
            // 
            this.e_thisEndDate.EditValue = null;
            this.e_thisEndDate.Location = new System.Drawing.Point(163, 38);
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
            this.e_thisStartDate.Location = new System.Drawing.Point(163, 12);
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
            this.labelControl2.Location = new System.Drawing.Point(15, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(44, 13);
            this.labelControl2.TabIndex = 45;
            this.labelControl2.Text = "End Date";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 13);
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
            this.progressPanel1.Description = "Loading Tax Report...";
            this.progressPanel1.Location = new System.Drawing.Point(65, 130);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(153, 34);
            this.progressPanel1.TabIndex = 50;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // bgwReport
            // 
            this.bgwReport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwReport_DoWork);
            this.bgwReport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwReport_RunWorkerCompleted);
            // 
            // ctTaxReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.chkDFD);
            this.Controls.Add(this.btnDisplay);
            this.Controls.Add(this.e_thisEndDate);
            this.Controls.Add(this.e_thisStartDate);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "ctTaxReport";
            this.Size = new System.Drawing.Size(283, 191);
            this.Load += new System.EventHandler(this.ctTaxReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkDFD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisStartDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisStartDate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit chkDFD;
        private DevExpress.XtraEditors.SimpleButton btnDisplay;
        private DevExpress.XtraEditors.DateEdit e_thisEndDate;
        private DevExpress.XtraEditors.DateEdit e_thisStartDate;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private System.ComponentModel.BackgroundWorker bgwReport;
    }
}
