namespace NorlaNo
{
    public partial class ctIncomeStatement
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctIncomeStatement));
            this.btnDisplay = new DevExpress.XtraEditors.SimpleButton();
            this.e_prevEndDate = new DevExpress.XtraEditors.DateEdit();
            this.e_prevStartDate = new DevExpress.XtraEditors.DateEdit();
            this.e_thisEndDate = new DevExpress.XtraEditors.DateEdit();
            this.e_thisStartDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkEYEY = new DevExpress.XtraEditors.CheckEdit();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.bgwReport = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.e_prevEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_prevEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_prevStartDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_prevStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisStartDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEYEY.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDisplay
            // 
            this.btnDisplay.Image = ((System.Drawing.Image)(resources.GetObject("btnDisplay.Image")));
            this.btnDisplay.Location = new System.Drawing.Point(191, 164);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(75, 23);
            this.btnDisplay.TabIndex = 41;
            this.btnDisplay.Text = "Display";
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // e_prevEndDate
            // 
            this.e_prevEndDate.EditValue = null;
            this.e_prevEndDate.Location = new System.Drawing.Point(160, 94);
            this.e_prevEndDate.Name = "e_prevEndDate";
            this.e_prevEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.e_prevEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.e_prevEndDate.Size = new System.Drawing.Size(106, 20);
            this.e_prevEndDate.TabIndex = 40;
            // 
            // e_prevStartDate
            // 
            this.e_prevStartDate.EditValue = null;
            this.e_prevStartDate.Location = new System.Drawing.Point(160, 68);
            this.e_prevStartDate.Name = "e_prevStartDate";
            this.e_prevStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.e_prevStartDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.e_prevStartDate.Size = new System.Drawing.Size(106, 20);
            this.e_prevStartDate.TabIndex = 39;
            // 
            // e_thisEndDate
            // 
            this.e_thisEndDate.EditValue = null;
            this.e_thisEndDate.Location = new System.Drawing.Point(160, 41);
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
            this.e_thisStartDate.Location = new System.Drawing.Point(160, 15);
            this.e_thisStartDate.Name = "e_thisStartDate";
            this.e_thisStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.e_thisStartDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.e_thisStartDate.Size = new System.Drawing.Size(106, 20);
            this.e_thisStartDate.TabIndex = 37;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 97);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(125, 13);
            this.labelControl4.TabIndex = 36;
            this.labelControl4.Text = "Previous Period: End Date";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 71);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(131, 13);
            this.labelControl3.TabIndex = 35;
            this.labelControl3.Text = "Previous Period: Start Date";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 44);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(121, 13);
            this.labelControl2.TabIndex = 34;
            this.labelControl2.Text = "Current Period: End Date";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 18);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(127, 13);
            this.labelControl1.TabIndex = 33;
            this.labelControl1.Text = "Current Period: Start Date";
            // 
            // chkEYEY
            // 
            this.chkEYEY.EditValue = true;
            this.chkEYEY.Location = new System.Drawing.Point(12, 129);
            this.chkEYEY.Name = "chkEYEY";
            this.chkEYEY.Properties.Appearance.Options.UseTextOptions = true;
            this.chkEYEY.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.chkEYEY.Properties.Caption = "Include year end journals for period?";
            this.chkEYEY.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.chkEYEY.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkEYEY.Size = new System.Drawing.Size(254, 19);
            this.chkEYEY.TabIndex = 44;
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Appearance.Options.UseFont = true;
            this.progressPanel1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.progressPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressPanel1.Description = "Loading Income Statement...";
            this.progressPanel1.Location = new System.Drawing.Point(47, 205);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(184, 34);
            this.progressPanel1.TabIndex = 52;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // bgwReport
            // 
            this.bgwReport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwReport_DoWork);
            this.bgwReport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwReport_RunWorkerCompleted);
            // 
            // ctIncomeStatement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.chkEYEY);
            this.Controls.Add(this.btnDisplay);
            this.Controls.Add(this.e_prevEndDate);
            this.Controls.Add(this.e_prevStartDate);
            this.Controls.Add(this.e_thisEndDate);
            this.Controls.Add(this.e_thisStartDate);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "ctIncomeStatement";
            this.Size = new System.Drawing.Size(279, 259);
            this.Load += new System.EventHandler(this.ctIncomeStatement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.e_prevEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_prevEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_prevStartDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_prevStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisStartDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e_thisStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEYEY.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.DateTime thisfinyearstart;
        public System.DateTime thisfinyearend;
        public System.DateTime prevfinyearstart;
        public System.DateTime prevfinyearend;
        public NorlaNo.Classes.Scripts.ReportType RT = NorlaNo.Classes.Scripts.ReportType.Report;
        private byte[] DocBuffer;
        private string CSVFileName = "";        
        private DevExpress.XtraEditors.SimpleButton btnDisplay;
        private DevExpress.XtraEditors.DateEdit e_prevEndDate;
        private DevExpress.XtraEditors.DateEdit e_prevStartDate;
        private DevExpress.XtraEditors.DateEdit e_thisEndDate;
        private DevExpress.XtraEditors.DateEdit e_thisStartDate;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chkEYEY;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private System.ComponentModel.BackgroundWorker bgwReport;
    }
}
