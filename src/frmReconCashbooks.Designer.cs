namespace NorlaNo
{
    partial class frmReconCashbooks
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReconCashbooks));
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.txtStartBalance = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.txtReconPayments = new DevExpress.XtraEditors.TextEdit();
            this.txtReconReceipts = new DevExpress.XtraEditors.TextEdit();
            this.txtCashbookAccount = new DevExpress.XtraEditors.TextEdit();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.txtDifference = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txtReconedBalance = new DevExpress.XtraEditors.TextEdit();
            this.txtReconedPayments = new DevExpress.XtraEditors.TextEdit();
            this.txtReconedReceipts = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.txtUnReconBalance = new DevExpress.XtraEditors.TextEdit();
            this.txtUnReconPayments = new DevExpress.XtraEditors.TextEdit();
            this.txtUnReconReceipts = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.gdRecon = new DevExpress.XtraGrid.GridControl();
            this.bsRecon = new System.Windows.Forms.BindingSource();
            this.gvRecon = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltracenumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colaccountnumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltype = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colreference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcurrency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldebitamount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcreditamount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colvatamount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colvattype = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colreconciled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.deStatementDate = new DevExpress.XtraEditors.DateEdit();
            this.lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.bsBankAccountList = new System.Windows.Forms.BindingSource();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtAccountNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.deFrom = new DevExpress.XtraEditors.DateEdit();
            this.deTo = new DevExpress.XtraEditors.DateEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartBalance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReconPayments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReconReceipts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashbookAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDifference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReconedBalance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReconedPayments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReconedReceipts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnReconBalance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnReconPayments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnReconReceipts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdRecon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRecon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRecon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deStatementDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStatementDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBankAccountList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Collapsed = true;
            this.splitContainerControl2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.IsSplitterFixed = true;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.Controls.Add(this.groupControl5);
            this.splitContainerControl2.Panel2.Controls.Add(this.groupControl4);
            this.splitContainerControl2.Panel2.Controls.Add(this.groupControl3);
            this.splitContainerControl2.Panel2.Controls.Add(this.groupControl2);
            this.splitContainerControl2.Panel2.Controls.Add(this.groupControl1);
            this.splitContainerControl2.Panel2.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(1059, 670);
            this.splitContainerControl2.SplitterPosition = 26;
            this.splitContainerControl2.TabIndex = 0;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.txtStartBalance);
            this.groupControl5.Controls.Add(this.labelControl17);
            this.groupControl5.Controls.Add(this.labelControl18);
            this.groupControl5.Controls.Add(this.labelControl19);
            this.groupControl5.Controls.Add(this.labelControl20);
            this.groupControl5.Controls.Add(this.txtReconPayments);
            this.groupControl5.Controls.Add(this.txtReconReceipts);
            this.groupControl5.Controls.Add(this.txtCashbookAccount);
            this.groupControl5.Location = new System.Drawing.Point(163, 457);
            this.groupControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(292, 201);
            this.groupControl5.TabIndex = 58;
            this.groupControl5.Text = "Cashbook Detail";
            // 
            // txtStartBalance
            // 
            this.txtStartBalance.EditValue = "0.00";
            this.txtStartBalance.Location = new System.Drawing.Point(159, 143);
            this.txtStartBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtStartBalance.Name = "txtStartBalance";
            this.txtStartBalance.Properties.Appearance.Options.UseTextOptions = true;
            this.txtStartBalance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtStartBalance.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtStartBalance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtStartBalance.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtStartBalance.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtStartBalance.Properties.ReadOnly = true;
            this.txtStartBalance.Size = new System.Drawing.Size(127, 22);
            this.txtStartBalance.TabIndex = 68;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(19, 146);
            this.labelControl17.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(81, 16);
            this.labelControl17.TabIndex = 67;
            this.labelControl17.Text = "Start Balance:";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(19, 114);
            this.labelControl18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(125, 16);
            this.labelControl18.TabIndex = 66;
            this.labelControl18.Text = "Reconciled Payments:";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(19, 82);
            this.labelControl19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(118, 16);
            this.labelControl19.TabIndex = 65;
            this.labelControl19.Text = "Reconciled Receipts:";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(19, 50);
            this.labelControl20.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(109, 16);
            this.labelControl20.TabIndex = 64;
            this.labelControl20.Text = "Cashbook Account:";
            // 
            // txtReconPayments
            // 
            this.txtReconPayments.EditValue = "0.00";
            this.txtReconPayments.Location = new System.Drawing.Point(159, 111);
            this.txtReconPayments.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtReconPayments.Name = "txtReconPayments";
            this.txtReconPayments.Properties.Appearance.Options.UseTextOptions = true;
            this.txtReconPayments.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtReconPayments.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtReconPayments.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtReconPayments.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtReconPayments.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtReconPayments.Properties.ReadOnly = true;
            this.txtReconPayments.Size = new System.Drawing.Size(127, 22);
            this.txtReconPayments.TabIndex = 63;
            // 
            // txtReconReceipts
            // 
            this.txtReconReceipts.EditValue = "0.00";
            this.txtReconReceipts.Location = new System.Drawing.Point(159, 79);
            this.txtReconReceipts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtReconReceipts.Name = "txtReconReceipts";
            this.txtReconReceipts.Properties.Appearance.Options.UseTextOptions = true;
            this.txtReconReceipts.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtReconReceipts.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtReconReceipts.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtReconReceipts.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtReconReceipts.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtReconReceipts.Properties.ReadOnly = true;
            this.txtReconReceipts.Size = new System.Drawing.Size(127, 22);
            this.txtReconReceipts.TabIndex = 62;
            // 
            // txtCashbookAccount
            // 
            this.txtCashbookAccount.EditValue = "";
            this.txtCashbookAccount.Location = new System.Drawing.Point(159, 47);
            this.txtCashbookAccount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCashbookAccount.Name = "txtCashbookAccount";
            this.txtCashbookAccount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtCashbookAccount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtCashbookAccount.Properties.ReadOnly = true;
            this.txtCashbookAccount.Size = new System.Drawing.Size(127, 22);
            this.txtCashbookAccount.TabIndex = 61;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.txtDifference);
            this.groupControl4.Controls.Add(this.labelControl16);
            this.groupControl4.Controls.Add(this.txtReconedBalance);
            this.groupControl4.Controls.Add(this.txtReconedPayments);
            this.groupControl4.Controls.Add(this.txtReconedReceipts);
            this.groupControl4.Controls.Add(this.labelControl11);
            this.groupControl4.Controls.Add(this.labelControl14);
            this.groupControl4.Controls.Add(this.labelControl15);
            this.groupControl4.Location = new System.Drawing.Point(761, 457);
            this.groupControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(292, 201);
            this.groupControl4.TabIndex = 57;
            this.groupControl4.Text = "Reconciled Transactions";
            // 
            // txtDifference
            // 
            this.txtDifference.EditValue = "0.00";
            this.txtDifference.Location = new System.Drawing.Point(157, 158);
            this.txtDifference.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDifference.Name = "txtDifference";
            this.txtDifference.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDifference.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDifference.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtDifference.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDifference.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtDifference.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDifference.Properties.ReadOnly = true;
            this.txtDifference.Size = new System.Drawing.Size(127, 22);
            this.txtDifference.TabIndex = 71;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(10, 161);
            this.labelControl16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(63, 16);
            this.labelControl16.TabIndex = 70;
            this.labelControl16.Text = "Difference:";
            // 
            // txtReconedBalance
            // 
            this.txtReconedBalance.EditValue = "0.00";
            this.txtReconedBalance.Location = new System.Drawing.Point(157, 106);
            this.txtReconedBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtReconedBalance.Name = "txtReconedBalance";
            this.txtReconedBalance.Properties.Appearance.Options.UseTextOptions = true;
            this.txtReconedBalance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtReconedBalance.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtReconedBalance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtReconedBalance.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtReconedBalance.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtReconedBalance.Properties.ReadOnly = true;
            this.txtReconedBalance.Size = new System.Drawing.Size(127, 22);
            this.txtReconedBalance.TabIndex = 69;
            // 
            // txtReconedPayments
            // 
            this.txtReconedPayments.EditValue = "0.00";
            this.txtReconedPayments.Location = new System.Drawing.Point(157, 74);
            this.txtReconedPayments.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtReconedPayments.Name = "txtReconedPayments";
            this.txtReconedPayments.Properties.Appearance.Options.UseTextOptions = true;
            this.txtReconedPayments.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtReconedPayments.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtReconedPayments.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtReconedPayments.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtReconedPayments.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtReconedPayments.Properties.ReadOnly = true;
            this.txtReconedPayments.Size = new System.Drawing.Size(127, 22);
            this.txtReconedPayments.TabIndex = 68;
            // 
            // txtReconedReceipts
            // 
            this.txtReconedReceipts.EditValue = "0.00";
            this.txtReconedReceipts.Location = new System.Drawing.Point(157, 42);
            this.txtReconedReceipts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtReconedReceipts.Name = "txtReconedReceipts";
            this.txtReconedReceipts.Properties.Appearance.Options.UseTextOptions = true;
            this.txtReconedReceipts.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtReconedReceipts.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtReconedReceipts.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtReconedReceipts.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtReconedReceipts.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtReconedReceipts.Properties.ReadOnly = true;
            this.txtReconedReceipts.Size = new System.Drawing.Size(127, 22);
            this.txtReconedReceipts.TabIndex = 67;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(10, 110);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(114, 16);
            this.labelControl11.TabIndex = 66;
            this.labelControl11.Text = "Reconciled Balance:";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(10, 78);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(125, 16);
            this.labelControl14.TabIndex = 65;
            this.labelControl14.Text = "Reconciled Payments:";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(10, 46);
            this.labelControl15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(118, 16);
            this.labelControl15.TabIndex = 64;
            this.labelControl15.Text = "Reconciled Receipts:";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.txtUnReconBalance);
            this.groupControl3.Controls.Add(this.txtUnReconPayments);
            this.groupControl3.Controls.Add(this.txtUnReconReceipts);
            this.groupControl3.Controls.Add(this.labelControl7);
            this.groupControl3.Controls.Add(this.labelControl8);
            this.groupControl3.Controls.Add(this.labelControl9);
            this.groupControl3.Location = new System.Drawing.Point(462, 457);
            this.groupControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(292, 201);
            this.groupControl3.TabIndex = 56;
            this.groupControl3.Text = "Unreconciled Transactions";
            // 
            // txtUnReconBalance
            // 
            this.txtUnReconBalance.EditValue = "0.00";
            this.txtUnReconBalance.Location = new System.Drawing.Point(159, 111);
            this.txtUnReconBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUnReconBalance.Name = "txtUnReconBalance";
            this.txtUnReconBalance.Properties.Appearance.Options.UseTextOptions = true;
            this.txtUnReconBalance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtUnReconBalance.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtUnReconBalance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtUnReconBalance.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtUnReconBalance.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtUnReconBalance.Properties.ReadOnly = true;
            this.txtUnReconBalance.Size = new System.Drawing.Size(127, 22);
            this.txtUnReconBalance.TabIndex = 63;
            // 
            // txtUnReconPayments
            // 
            this.txtUnReconPayments.EditValue = "0.00";
            this.txtUnReconPayments.Location = new System.Drawing.Point(159, 79);
            this.txtUnReconPayments.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUnReconPayments.Name = "txtUnReconPayments";
            this.txtUnReconPayments.Properties.Appearance.Options.UseTextOptions = true;
            this.txtUnReconPayments.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtUnReconPayments.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtUnReconPayments.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtUnReconPayments.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtUnReconPayments.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtUnReconPayments.Properties.ReadOnly = true;
            this.txtUnReconPayments.Size = new System.Drawing.Size(127, 22);
            this.txtUnReconPayments.TabIndex = 62;
            // 
            // txtUnReconReceipts
            // 
            this.txtUnReconReceipts.EditValue = "0.00";
            this.txtUnReconReceipts.Location = new System.Drawing.Point(159, 47);
            this.txtUnReconReceipts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUnReconReceipts.Name = "txtUnReconReceipts";
            this.txtUnReconReceipts.Properties.Appearance.Options.UseTextOptions = true;
            this.txtUnReconReceipts.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtUnReconReceipts.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtUnReconReceipts.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtUnReconReceipts.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtUnReconReceipts.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtUnReconReceipts.Properties.ReadOnly = true;
            this.txtUnReconReceipts.Size = new System.Drawing.Size(127, 22);
            this.txtUnReconReceipts.TabIndex = 61;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(12, 114);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(126, 16);
            this.labelControl7.TabIndex = 60;
            this.labelControl7.Text = "Unreconciled Balance:";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(12, 82);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(137, 16);
            this.labelControl8.TabIndex = 58;
            this.labelControl8.Text = "Unreconciled Payments:";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(12, 50);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(130, 16);
            this.labelControl9.TabIndex = 56;
            this.labelControl9.Text = "Unreconciled Receipts:";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.gdRecon);
            this.groupControl2.Location = new System.Drawing.Point(163, 2);
            this.groupControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(889, 447);
            this.groupControl2.TabIndex = 55;
            this.groupControl2.Text = "Transactions";
            // 
            // gdRecon
            // 
            this.gdRecon.DataSource = this.bsRecon;
            this.gdRecon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdRecon.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gdRecon.Location = new System.Drawing.Point(2, 28);
            this.gdRecon.MainView = this.gvRecon;
            this.gdRecon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gdRecon.Name = "gdRecon";
            this.gdRecon.Size = new System.Drawing.Size(885, 417);
            this.gdRecon.TabIndex = 0;
            this.gdRecon.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRecon});
            // 
            // bsRecon
            // 
            this.bsRecon.DataSource = typeof(NorlaNo.Classes.Reconcile.Recon);
            // 
            // gvRecon
            // 
            this.gvRecon.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gvRecon.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Green;
            this.gvRecon.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvRecon.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvRecon.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colid,
            this.coltracenumber,
            this.colaccountnumber,
            this.coltype,
            this.colreference,
            this.coldate,
            this.coldescription,
            this.colcurrency,
            this.coldebitamount,
            this.colcreditamount,
            this.colvatamount,
            this.colvattype,
            this.colreconciled});
            this.gvRecon.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvRecon.GridControl = this.gdRecon;
            this.gvRecon.Name = "gvRecon";
            this.gvRecon.OptionsCustomization.AllowSort = false;
            this.gvRecon.OptionsView.ShowGroupPanel = false;
            this.gvRecon.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvRecon_RowClick);
            this.gvRecon.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvRecon_RowCellClick);
            this.gvRecon.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvRecon_CellValueChanged);
            this.gvRecon.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvRecon_CellValueChanging);
            // 
            // colid
            // 
            this.colid.FieldName = "id";
            this.colid.Name = "colid";
            // 
            // coltracenumber
            // 
            this.coltracenumber.FieldName = "tracenumber";
            this.coltracenumber.Name = "coltracenumber";
            // 
            // colaccountnumber
            // 
            this.colaccountnumber.Caption = "Account";
            this.colaccountnumber.FieldName = "accountnumber";
            this.colaccountnumber.Name = "colaccountnumber";
            this.colaccountnumber.OptionsColumn.AllowEdit = false;
            this.colaccountnumber.OptionsColumn.AllowFocus = false;
            this.colaccountnumber.OptionsColumn.AllowSize = false;
            this.colaccountnumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colaccountnumber.OptionsColumn.FixedWidth = true;
            this.colaccountnumber.OptionsColumn.ReadOnly = true;
            this.colaccountnumber.Visible = true;
            this.colaccountnumber.VisibleIndex = 4;
            this.colaccountnumber.Width = 100;
            // 
            // coltype
            // 
            this.coltype.FieldName = "type";
            this.coltype.Name = "coltype";
            // 
            // colreference
            // 
            this.colreference.Caption = "Reference";
            this.colreference.FieldName = "reference";
            this.colreference.Name = "colreference";
            this.colreference.OptionsColumn.AllowEdit = false;
            this.colreference.OptionsColumn.AllowFocus = false;
            this.colreference.OptionsColumn.AllowSize = false;
            this.colreference.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colreference.OptionsColumn.FixedWidth = true;
            this.colreference.OptionsColumn.ReadOnly = true;
            this.colreference.Visible = true;
            this.colreference.VisibleIndex = 3;
            this.colreference.Width = 80;
            // 
            // coldate
            // 
            this.coldate.Caption = "Date";
            this.coldate.FieldName = "date";
            this.coldate.Name = "coldate";
            this.coldate.OptionsColumn.AllowEdit = false;
            this.coldate.OptionsColumn.AllowFocus = false;
            this.coldate.OptionsColumn.AllowSize = false;
            this.coldate.OptionsColumn.FixedWidth = true;
            this.coldate.OptionsColumn.ReadOnly = true;
            this.coldate.Visible = true;
            this.coldate.VisibleIndex = 1;
            this.coldate.Width = 70;
            // 
            // coldescription
            // 
            this.coldescription.Caption = "Description";
            this.coldescription.FieldName = "description";
            this.coldescription.Name = "coldescription";
            this.coldescription.OptionsColumn.AllowEdit = false;
            this.coldescription.OptionsColumn.AllowSize = false;
            this.coldescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.coldescription.OptionsColumn.FixedWidth = true;
            this.coldescription.OptionsColumn.ReadOnly = true;
            this.coldescription.Visible = true;
            this.coldescription.VisibleIndex = 2;
            this.coldescription.Width = 250;
            // 
            // colcurrency
            // 
            this.colcurrency.FieldName = "currency";
            this.colcurrency.Name = "colcurrency";
            // 
            // coldebitamount
            // 
            this.coldebitamount.Caption = "Receipts";
            this.coldebitamount.DisplayFormat.FormatString = "{0:N2}";
            this.coldebitamount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coldebitamount.FieldName = "debitamount";
            this.coldebitamount.Name = "coldebitamount";
            this.coldebitamount.OptionsColumn.AllowEdit = false;
            this.coldebitamount.OptionsColumn.AllowMove = false;
            this.coldebitamount.OptionsColumn.AllowSize = false;
            this.coldebitamount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.coldebitamount.OptionsColumn.FixedWidth = true;
            this.coldebitamount.OptionsColumn.ReadOnly = true;
            this.coldebitamount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "debitamount", "{0:N2}")});
            this.coldebitamount.Visible = true;
            this.coldebitamount.VisibleIndex = 5;
            this.coldebitamount.Width = 105;
            // 
            // colcreditamount
            // 
            this.colcreditamount.Caption = "Payments";
            this.colcreditamount.DisplayFormat.FormatString = "{0:N2}";
            this.colcreditamount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colcreditamount.FieldName = "creditamount";
            this.colcreditamount.GroupFormat.FormatString = "{0:N2}";
            this.colcreditamount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colcreditamount.Name = "colcreditamount";
            this.colcreditamount.OptionsColumn.AllowEdit = false;
            this.colcreditamount.OptionsColumn.AllowFocus = false;
            this.colcreditamount.OptionsColumn.AllowMove = false;
            this.colcreditamount.OptionsColumn.AllowSize = false;
            this.colcreditamount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colcreditamount.OptionsColumn.FixedWidth = true;
            this.colcreditamount.OptionsColumn.ReadOnly = true;
            this.colcreditamount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "creditamount", "{0:N2}")});
            this.colcreditamount.Visible = true;
            this.colcreditamount.VisibleIndex = 6;
            this.colcreditamount.Width = 104;
            // 
            // colvatamount
            // 
            this.colvatamount.FieldName = "vatamount";
            this.colvatamount.Name = "colvatamount";
            // 
            // colvattype
            // 
            this.colvattype.FieldName = "vattype";
            this.colvattype.Name = "colvattype";
            // 
            // colreconciled
            // 
            this.colreconciled.Caption = "#";
            this.colreconciled.FieldName = "reconciled";
            this.colreconciled.Name = "colreconciled";
            this.colreconciled.OptionsColumn.AllowMove = false;
            this.colreconciled.OptionsColumn.AllowSize = false;
            this.colreconciled.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colreconciled.OptionsColumn.FixedWidth = true;
            this.colreconciled.Visible = true;
            this.colreconciled.VisibleIndex = 0;
            this.colreconciled.Width = 33;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnPrint);
            this.groupControl1.Controls.Add(this.btnClose);
            this.groupControl1.Controls.Add(this.btnOK);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.deStatementDate);
            this.groupControl1.Controls.Add(this.lookUpEdit1);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.txtAccountNumber);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl12);
            this.groupControl1.Controls.Add(this.deFrom);
            this.groupControl1.Controls.Add(this.deTo);
            this.groupControl1.Controls.Add(this.labelControl13);
            this.groupControl1.Location = new System.Drawing.Point(3, 2);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(153, 655);
            this.groupControl1.TabIndex = 54;
            this.groupControl1.Text = "Cashbook Details";
            // 
            // btnPrint
            // 
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(6, 569);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(87, 28);
            this.btnPrint.TabIndex = 22;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(6, 618);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 31);
            this.btnClose.TabIndex = 17;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(6, 350);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 28);
            this.btnOK.TabIndex = 56;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(7, 225);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(94, 16);
            this.labelControl3.TabIndex = 47;
            this.labelControl3.Text = "Statement Date:";
            // 
            // deStatementDate
            // 
            this.deStatementDate.EditValue = new System.DateTime(2013, 12, 27, 14, 35, 45, 0);
            this.deStatementDate.Location = new System.Drawing.Point(6, 249);
            this.deStatementDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.deStatementDate.Name = "deStatementDate";
            this.deStatementDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deStatementDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deStatementDate.Size = new System.Drawing.Size(134, 23);
            this.deStatementDate.TabIndex = 46;
            this.deStatementDate.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.deStatementDate_Closed);
            // 
            // lookUpEdit1
            // 
            this.lookUpEdit1.EditValue = "None";
            this.lookUpEdit1.Location = new System.Drawing.Point(7, 182);
            this.lookUpEdit1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lookUpEdit1.Name = "lookUpEdit1";
            this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.lookUpEdit1.Properties.DataSource = this.bsBankAccountList;
            this.lookUpEdit1.Properties.DisplayMember = "Name";
            this.lookUpEdit1.Properties.ValueMember = "AccountNumber";
            this.lookUpEdit1.Size = new System.Drawing.Size(133, 23);
            this.lookUpEdit1.TabIndex = 31;
            this.lookUpEdit1.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.lookUpEdit1_CloseUp);
            this.lookUpEdit1.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.lookUpEdit1_Closed);
            // 
            // bsBankAccountList
            // 
            this.bsBankAccountList.DataSource = typeof(NorlaNo.Classes.BankAccounts.BankAccountList);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 159);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(109, 16);
            this.labelControl1.TabIndex = 45;
            this.labelControl1.Text = "Cashbook Account:";
            // 
            // txtAccountNumber
            // 
            this.txtAccountNumber.EditValue = "0.00";
            this.txtAccountNumber.Location = new System.Drawing.Point(7, 318);
            this.txtAccountNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAccountNumber.Name = "txtAccountNumber";
            this.txtAccountNumber.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAccountNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAccountNumber.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtAccountNumber.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAccountNumber.Properties.EditFormat.FormatString = "{0:N2}";
            this.txtAccountNumber.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtAccountNumber.Properties.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAccountNumber_Properties_KeyDown);
            this.txtAccountNumber.Size = new System.Drawing.Size(133, 22);
            this.txtAccountNumber.TabIndex = 44;
            this.txtAccountNumber.Leave += new System.EventHandler(this.txtAccountNumber_Leave);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(6, 294);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(112, 16);
            this.labelControl2.TabIndex = 43;
            this.labelControl2.Text = "Statement Balance:";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(6, 91);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(56, 16);
            this.labelControl12.TabIndex = 42;
            this.labelControl12.Text = "End Date:";
            // 
            // deFrom
            // 
            this.deFrom.EditValue = new System.DateTime(2013, 12, 27, 14, 35, 35, 0);
            this.deFrom.Location = new System.Drawing.Point(7, 59);
            this.deFrom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.deFrom.Name = "deFrom";
            this.deFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deFrom.Size = new System.Drawing.Size(133, 23);
            this.deFrom.TabIndex = 39;
            this.deFrom.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.deFrom_Closed);
            // 
            // deTo
            // 
            this.deTo.EditValue = new System.DateTime(2013, 12, 27, 14, 35, 45, 0);
            this.deTo.Location = new System.Drawing.Point(6, 114);
            this.deTo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.deTo.Name = "deTo";
            this.deTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deTo.Size = new System.Drawing.Size(134, 23);
            this.deTo.TabIndex = 40;
            this.deTo.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.deTo_Closed);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(7, 36);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(63, 16);
            this.labelControl13.TabIndex = 41;
            this.labelControl13.Text = "Start Date:";
            // 
            // frmReconCashbooks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1059, 670);
            this.Controls.Add(this.splitContainerControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmReconCashbooks";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reconcile Cashbooks";
            this.Load += new System.EventHandler(this.frmReconCashbooks_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartBalance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReconPayments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReconReceipts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCashbookAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDifference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReconedBalance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReconedPayments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReconedReceipts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnReconBalance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnReconPayments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnReconReceipts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gdRecon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRecon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRecon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deStatementDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStatementDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBankAccountList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccountNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTo.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.DateEdit deFrom;
        private DevExpress.XtraEditors.DateEdit deTo;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit txtAccountNumber;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit deStatementDate;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.TextEdit txtDifference;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit txtReconedBalance;
        private DevExpress.XtraEditors.TextEdit txtReconedPayments;
        private DevExpress.XtraEditors.TextEdit txtReconedReceipts;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit txtUnReconBalance;
        private DevExpress.XtraEditors.TextEdit txtUnReconPayments;
        private DevExpress.XtraEditors.TextEdit txtUnReconReceipts;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        public DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.TextEdit txtStartBalance;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit txtReconPayments;
        private DevExpress.XtraEditors.TextEdit txtReconReceipts;
        private DevExpress.XtraEditors.TextEdit txtCashbookAccount;
        private System.Windows.Forms.BindingSource bsBankAccountList;
        private DevExpress.XtraGrid.GridControl gdRecon;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRecon;
        private System.Windows.Forms.BindingSource bsRecon;
        private DevExpress.XtraGrid.Columns.GridColumn colid;
        private DevExpress.XtraGrid.Columns.GridColumn coltracenumber;
        private DevExpress.XtraGrid.Columns.GridColumn colaccountnumber;
        private DevExpress.XtraGrid.Columns.GridColumn coltype;
        private DevExpress.XtraGrid.Columns.GridColumn colreference;
        private DevExpress.XtraGrid.Columns.GridColumn coldate;
        private DevExpress.XtraGrid.Columns.GridColumn coldescription;
        private DevExpress.XtraGrid.Columns.GridColumn colcurrency;
        private DevExpress.XtraGrid.Columns.GridColumn coldebitamount;
        private DevExpress.XtraGrid.Columns.GridColumn colcreditamount;
        private DevExpress.XtraGrid.Columns.GridColumn colvatamount;
        private DevExpress.XtraGrid.Columns.GridColumn colvattype;
        private DevExpress.XtraGrid.Columns.GridColumn colreconciled;
    }
}
