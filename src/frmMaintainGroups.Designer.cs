namespace NorlaNo
{
    partial class frmMaintainGroups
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
            this.grdGroups = new DevExpress.XtraGrid.GridControl();
            this.bsCodes = new System.Windows.Forms.BindingSource(this.components);
            this.gvGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCodeNo1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCodeNo2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCodeNo3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtGroup = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtGroupName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.leSalesAccount = new DevExpress.XtraEditors.LookUpEdit();
            this.bsSalesAccounts = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.leCostOfSalesAccount = new DevExpress.XtraEditors.LookUpEdit();
            this.bsCostOfSalesAccounts = new System.Windows.Forms.BindingSource(this.components);
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leSalesAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSalesAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leCostOfSalesAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCostOfSalesAccounts)).BeginInit();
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
            this.splitContainerControl1.Panel1.Controls.Add(this.grdGroups);
            this.splitContainerControl1.Panel1.Padding = new System.Windows.Forms.Padding(4);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl1);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnSave);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnClose);
            this.splitContainerControl1.Panel2.Padding = new System.Windows.Forms.Padding(2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(700, 451);
            this.splitContainerControl1.SplitterPosition = 110;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // grdGroups
            // 
            this.grdGroups.DataSource = this.bsCodes;
            this.grdGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdGroups.Location = new System.Drawing.Point(4, 4);
            this.grdGroups.MainView = this.gvGroups;
            this.grdGroups.Name = "grdGroups";
            this.grdGroups.Size = new System.Drawing.Size(692, 325);
            this.grdGroups.TabIndex = 0;
            this.grdGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGroups});
            // 
            // bsCodes
            // 
            this.bsCodes.DataSource = typeof(NorlaNo.Code);
            // 
            // gvGroups
            // 
            this.gvGroups.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode1,
            this.colCodeNo1,
            this.colCodeNo2,
            this.colCodeNo3});
            this.gvGroups.GridControl = this.grdGroups;
            this.gvGroups.Name = "gvGroups";
            this.gvGroups.OptionsBehavior.Editable = false;
            this.gvGroups.OptionsView.ShowGroupPanel = false;
            this.gvGroups.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvGroups_FocusedRowChanged);
            // 
            // colCode1
            // 
            this.colCode1.Caption = "Inventory Group";
            this.colCode1.FieldName = "Code1";
            this.colCode1.Name = "colCode1";
            this.colCode1.Visible = true;
            this.colCode1.VisibleIndex = 0;
            this.colCode1.Width = 150;
            // 
            // colCodeNo1
            // 
            this.colCodeNo1.Caption = "Group Name";
            this.colCodeNo1.FieldName = "CodeNo1";
            this.colCodeNo1.Name = "colCodeNo1";
            this.colCodeNo1.Visible = true;
            this.colCodeNo1.VisibleIndex = 1;
            this.colCodeNo1.Width = 150;
            // 
            // colCodeNo2
            // 
            this.colCodeNo2.Caption = "Sales Account";
            this.colCodeNo2.FieldName = "CodeNo2";
            this.colCodeNo2.Name = "colCodeNo2";
            this.colCodeNo2.Visible = true;
            this.colCodeNo2.VisibleIndex = 2;
            this.colCodeNo2.Width = 120;
            // 
            // colCodeNo3
            // 
            this.colCodeNo3.Caption = "Cost of Sales Account";
            this.colCodeNo3.FieldName = "CodeNo3";
            this.colCodeNo3.Name = "colCodeNo3";
            this.colCodeNo3.Visible = true;
            this.colCodeNo3.VisibleIndex = 3;
            this.colCodeNo3.Width = 120;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.txtGroup);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.txtGroupName);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.leSalesAccount);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.leCostOfSalesAccount);
            this.groupControl1.Location = new System.Drawing.Point(5, 5);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(590, 95);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Inventory Group";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 32);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(90, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Inventory Group:";
            // 
            // txtGroup
            // 
            this.txtGroup.Location = new System.Drawing.Point(110, 29);
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.Properties.ReadOnly = true;
            this.txtGroup.Size = new System.Drawing.Size(180, 20);
            this.txtGroup.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(10, 62);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(90, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Group Name:";
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(110, 59);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Properties.ReadOnly = true;
            this.txtGroupName.Size = new System.Drawing.Size(180, 20);
            this.txtGroupName.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(305, 32);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(90, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Sales Account:";
            // 
            // leSalesAccount
            // 
            this.leSalesAccount.Location = new System.Drawing.Point(405, 29);
            this.leSalesAccount.Name = "leSalesAccount";
            this.leSalesAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leSalesAccount.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GLAccountNo", 30, "Account No"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GLAccountName", 70, "Account Name")});
            this.leSalesAccount.Properties.DataSource = this.bsSalesAccounts;
            this.leSalesAccount.Properties.DisplayMember = "GLAccountNo";
            this.leSalesAccount.Properties.ValueMember = "GLAccountNo";
            this.leSalesAccount.Size = new System.Drawing.Size(180, 20);
            this.leSalesAccount.TabIndex = 5;
            // 
            // bsSalesAccounts
            // 
            this.bsSalesAccounts.DataSource = typeof(NorlaNo.Classes.GLAccounts.GLMainAccounts);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(305, 62);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(90, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Cost of Sales:";
            // 
            // leCostOfSalesAccount
            // 
            this.leCostOfSalesAccount.Location = new System.Drawing.Point(405, 59);
            this.leCostOfSalesAccount.Name = "leCostOfSalesAccount";
            this.leCostOfSalesAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leCostOfSalesAccount.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GLAccountNo", 30, "Account No"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GLAccountName", 70, "Account Name")});
            this.leCostOfSalesAccount.Properties.DataSource = this.bsCostOfSalesAccounts;
            this.leCostOfSalesAccount.Properties.DisplayMember = "GLAccountNo";
            this.leCostOfSalesAccount.Properties.ValueMember = "GLAccountNo";
            this.leCostOfSalesAccount.Size = new System.Drawing.Size(180, 20);
            this.leCostOfSalesAccount.TabIndex = 7;
            // 
            // bsCostOfSalesAccounts
            // 
            this.bsCostOfSalesAccounts.DataSource = typeof(NorlaNo.Classes.GLAccounts.GLMainAccounts);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(605, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(605, 75);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmMaintainGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 451);
            this.Controls.Add(this.splitContainerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmMaintainGroups";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inventory Group Accounts";
            this.Load += new System.EventHandler(this.frmMaintainGroups_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leSalesAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSalesAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leCostOfSalesAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCostOfSalesAccounts)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl grdGroups;
        private System.Windows.Forms.BindingSource bsCodes;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGroups;
        private DevExpress.XtraGrid.Columns.GridColumn colCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colCodeNo1;
        private DevExpress.XtraGrid.Columns.GridColumn colCodeNo2;
        private DevExpress.XtraGrid.Columns.GridColumn colCodeNo3;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtGroup;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtGroupName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit leSalesAccount;
        private System.Windows.Forms.BindingSource bsSalesAccounts;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LookUpEdit leCostOfSalesAccount;
        private System.Windows.Forms.BindingSource bsCostOfSalesAccounts;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
