namespace NorlaNo
{
    partial class frmGLSetup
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
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdAccounts = new DevExpress.XtraGrid.GridControl();
            this.bsGLMainAccounts = new System.Windows.Forms.BindingSource(this.components);
            this.gvAccounts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGLAccountNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLAccountName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLAccountType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLSubType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLParentAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLReportCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtAccountNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtAccountName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.leAccountType = new DevExpress.XtraEditors.LookUpEdit();
            this.bsAccountTypes = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cmbSubType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtParentAccount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.leReportCategory = new DevExpress.XtraEditors.LookUpEdit();
            this.bsReportCategories = new System.Windows.Forms.BindingSource(this.components);
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGLMainAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leAccountType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAccountTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSubType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtParentAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leReportCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReportCategories)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.IsSplitterFixed = true;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.grdAccounts);
            this.splitContainerControl1.Panel1.Padding = new System.Windows.Forms.Padding(4);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl1);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnAdd);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnUpdate);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnDelete);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnClose);
            this.splitContainerControl1.Panel2.Padding = new System.Windows.Forms.Padding(2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(864, 521);
            this.splitContainerControl1.SplitterPosition = 150;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // grdAccounts
            // 
            this.grdAccounts.DataSource = this.bsGLMainAccounts;
            this.grdAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAccounts.Location = new System.Drawing.Point(4, 4);
            this.grdAccounts.MainView = this.gvAccounts;
            this.grdAccounts.Name = "grdAccounts";
            this.grdAccounts.Size = new System.Drawing.Size(856, 357);
            this.grdAccounts.TabIndex = 0;
            this.grdAccounts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAccounts});
            // 
            // bsGLMainAccounts
            // 
            this.bsGLMainAccounts.DataSource = typeof(NorlaNo.Classes.GLAccounts.GLMainAccounts);
            // 
            // gvAccounts
            // 
            this.gvAccounts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGLAccountNo,
            this.colGLAccountName,
            this.colGLAccountType,
            this.colGLSubType,
            this.colGLParentAccount,
            this.colGLReportCategory,
            this.colGLActive});
            this.gvAccounts.GridControl = this.grdAccounts;
            this.gvAccounts.GroupCount = 1;
            this.gvAccounts.GroupPanelText = "Account Type";
            this.gvAccounts.Name = "gvAccounts";
            this.gvAccounts.OptionsBehavior.Editable = false;
            this.gvAccounts.OptionsView.ShowGroupPanel = false;
            this.gvAccounts.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colGLAccountType, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colGLAccountNo, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvAccounts.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvAccounts_FocusedRowChanged);
            // 
            // colGLAccountNo
            // 
            this.colGLAccountNo.Caption = "Account No";
            this.colGLAccountNo.FieldName = "GLAccountNo";
            this.colGLAccountNo.Name = "colGLAccountNo";
            this.colGLAccountNo.Visible = true;
            this.colGLAccountNo.VisibleIndex = 0;
            this.colGLAccountNo.Width = 100;
            // 
            // colGLAccountName
            // 
            this.colGLAccountName.Caption = "Account Name";
            this.colGLAccountName.FieldName = "GLAccountName";
            this.colGLAccountName.Name = "colGLAccountName";
            this.colGLAccountName.Visible = true;
            this.colGLAccountName.VisibleIndex = 1;
            this.colGLAccountName.Width = 260;
            // 
            // colGLAccountType
            // 
            this.colGLAccountType.Caption = "Account Type";
            this.colGLAccountType.FieldName = "GLAccountType";
            this.colGLAccountType.Name = "colGLAccountType";
            this.colGLAccountType.Visible = true;
            this.colGLAccountType.VisibleIndex = 2;
            this.colGLAccountType.Width = 110;
            // 
            // colGLSubType
            // 
            this.colGLSubType.Caption = "Sub Type";
            this.colGLSubType.FieldName = "GLSubType";
            this.colGLSubType.Name = "colGLSubType";
            this.colGLSubType.Visible = true;
            this.colGLSubType.VisibleIndex = 3;
            this.colGLSubType.Width = 80;
            // 
            // colGLParentAccount
            // 
            this.colGLParentAccount.Caption = "Parent Account";
            this.colGLParentAccount.FieldName = "GLParentAccount";
            this.colGLParentAccount.Name = "colGLParentAccount";
            this.colGLParentAccount.Visible = true;
            this.colGLParentAccount.VisibleIndex = 4;
            this.colGLParentAccount.Width = 100;
            // 
            // colGLReportCategory
            // 
            this.colGLReportCategory.Caption = "Report Category";
            this.colGLReportCategory.FieldName = "GLReportCategory";
            this.colGLReportCategory.Name = "colGLReportCategory";
            this.colGLReportCategory.Visible = true;
            this.colGLReportCategory.VisibleIndex = 5;
            this.colGLReportCategory.Width = 150;
            // 
            // colGLActive
            // 
            this.colGLActive.Caption = "Active";
            this.colGLActive.FieldName = "GLActive";
            this.colGLActive.Name = "colGLActive";
            this.colGLActive.Visible = true;
            this.colGLActive.VisibleIndex = 6;
            this.colGLActive.Width = 50;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.txtAccountNo);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.txtAccountName);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.leAccountType);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.cmbSubType);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.txtParentAccount);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.leReportCategory);
            this.groupControl1.Location = new System.Drawing.Point(5, 5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(760, 135);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Account";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 32);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Account No:";
            // 
            // txtAccountNo
            // 
            this.txtAccountNo.Location = new System.Drawing.Point(110, 29);
            this.txtAccountNo.Name = "txtAccountNo";
            this.txtAccountNo.Size = new System.Drawing.Size(120, 20);
            this.txtAccountNo.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(10, 62);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(75, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Account Name:";
            // 
            // txtAccountName
            // 
            this.txtAccountName.Location = new System.Drawing.Point(110, 59);
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Size = new System.Drawing.Size(260, 20);
            this.txtAccountName.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(10, 92);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(70, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Account Type:";
            // 
            // leAccountType
            // 
            this.leAccountType.Location = new System.Drawing.Point(110, 89);
            this.leAccountType.Name = "leAccountType";
            this.leAccountType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leAccountType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 40, "Account Type"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FinancialCategory", 20, "Category")});
            this.leAccountType.Properties.DataSource = this.bsAccountTypes;
            this.leAccountType.Properties.DisplayMember = "Name";
            this.leAccountType.Properties.ValueMember = "Name";
            this.leAccountType.Size = new System.Drawing.Size(150, 20);
            this.leAccountType.TabIndex = 5;
            // 
            // bsAccountTypes
            // 
            this.bsAccountTypes.DataSource = typeof(NorlaNo.Classes.GLAccounts.AccountTypes);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(400, 32);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(50, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Sub Type:";
            // 
            // cmbSubType
            // 
            this.cmbSubType.Location = new System.Drawing.Point(510, 29);
            this.cmbSubType.Name = "cmbSubType";
            this.cmbSubType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSubType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbSubType.Size = new System.Drawing.Size(120, 20);
            this.cmbSubType.TabIndex = 7;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(400, 62);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(80, 13);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "Parent Account:";
            // 
            // txtParentAccount
            // 
            this.txtParentAccount.Location = new System.Drawing.Point(510, 59);
            this.txtParentAccount.Name = "txtParentAccount";
            this.txtParentAccount.Size = new System.Drawing.Size(120, 20);
            this.txtParentAccount.TabIndex = 9;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(400, 92);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(85, 13);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Report Category:";
            // 
            // leReportCategory
            // 
            this.leReportCategory.Location = new System.Drawing.Point(510, 89);
            this.leReportCategory.Name = "leReportCategory";
            this.leReportCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leReportCategory.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 60, "Report Category"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FinCategory", 20, "Category")});
            this.leReportCategory.Properties.DataSource = this.bsReportCategories;
            this.leReportCategory.Properties.DisplayMember = "Name";
            this.leReportCategory.Properties.ValueMember = "Name";
            this.leReportCategory.Size = new System.Drawing.Size(200, 20);
            this.leReportCategory.TabIndex = 11;
            // 
            // bsReportCategories
            // 
            this.bsReportCategories.DataSource = typeof(NorlaNo.Classes.ReportGroups.ReportCategories);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(780, 10);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(780, 40);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 2;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(780, 70);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(780, 115);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmGLSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 521);
            this.Controls.Add(this.splitContainerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmGLSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "General Ledger";
            this.Load += new System.EventHandler(this.frmGLSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGLMainAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leAccountType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAccountTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSubType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtParentAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leReportCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsReportCategories)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl grdAccounts;
        private System.Windows.Forms.BindingSource bsGLMainAccounts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAccounts;
        private DevExpress.XtraGrid.Columns.GridColumn colGLAccountNo;
        private DevExpress.XtraGrid.Columns.GridColumn colGLAccountName;
        private DevExpress.XtraGrid.Columns.GridColumn colGLAccountType;
        private DevExpress.XtraGrid.Columns.GridColumn colGLSubType;
        private DevExpress.XtraGrid.Columns.GridColumn colGLParentAccount;
        private DevExpress.XtraGrid.Columns.GridColumn colGLReportCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colGLActive;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtAccountNo;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtAccountName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit leAccountType;
        private System.Windows.Forms.BindingSource bsAccountTypes;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSubType;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtParentAccount;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LookUpEdit leReportCategory;
        private System.Windows.Forms.BindingSource bsReportCategories;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
