namespace NorlaNo
{
    partial class frmCashBook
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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnPost = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnInsert = new DevExpress.XtraEditors.SimpleButton();
            this.grdPayments = new DevExpress.XtraGrid.GridControl();
            this.bsCashbookRecord = new System.Windows.Forms.BindingSource(this.components);
            this.gvPayments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTransactionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.deTdate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colBankAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.leBankAccount = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsBankAccountList = new System.Windows.Forms.BindingSource(this.components);
            this.colTransType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmbTransType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.leCode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsNoCode = new System.Windows.Forms.BindingSource(this.components);
            this.colReference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cmbPaymentType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colTaxType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.leTaxTypes = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsTaxTypes = new System.Windows.Forms.BindingSource(this.components);
            this.colAmountIncl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosted = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCashbookRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTdate.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leBankAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBankAccountList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTransType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNoCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leTaxTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTaxTypes)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Controls.Add(this.btnPost);
            this.panelControl1.Controls.Add(this.btnRemove);
            this.panelControl1.Controls.Add(this.btnInsert);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(984, 31);
            this.panelControl1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(904, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPost
            // 
            this.btnPost.Location = new System.Drawing.Point(186, 4);
            this.btnPost.Name = "btnPost";
            this.btnPost.Size = new System.Drawing.Size(75, 23);
            this.btnPost.TabIndex = 2;
            this.btnPost.Text = "Post";
            this.btnPost.Click += new System.EventHandler(this.btnPost_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(94, 4);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(3, 4);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 23);
            this.btnInsert.TabIndex = 0;
            this.btnInsert.Text = "Insert";
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // grdPayments
            // 
            this.grdPayments.DataSource = this.bsCashbookRecord;
            this.grdPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPayments.Location = new System.Drawing.Point(0, 31);
            this.grdPayments.MainView = this.gvPayments;
            this.grdPayments.Name = "grdPayments";
            this.grdPayments.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.deTdate,
            this.leBankAccount,
            this.cmbTransType,
            this.leCode,
            this.cmbPaymentType,
            this.leTaxTypes});
            this.grdPayments.Size = new System.Drawing.Size(984, 420);
            this.grdPayments.TabIndex = 1;
            this.grdPayments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPayments});
            // 
            // bsCashbookRecord
            // 
            this.bsCashbookRecord.DataSource = typeof(NorlaNo.Classes.Transactions.CashbookRecord);
            // 
            // gvPayments
            // 
            this.gvPayments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTransactionDate,
            this.colBankAccount,
            this.colTransType,
            this.colNumber,
            this.colReference,
            this.colDescription,
            this.colPaymentType,
            this.colTaxType,
            this.colAmountIncl,
            this.colPosted});
            this.gvPayments.GridControl = this.grdPayments;
            this.gvPayments.Name = "gvPayments";
            this.gvPayments.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvPayments.OptionsView.ShowFooter = true;
            this.gvPayments.OptionsView.ShowGroupPanel = false;
            this.gvPayments.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvPayments_FocusedRowChanged);
            // 
            // colTransactionDate
            // 
            this.colTransactionDate.Caption = "Date";
            this.colTransactionDate.ColumnEdit = this.deTdate;
            this.colTransactionDate.DisplayFormat.FormatString = "d";
            this.colTransactionDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTransactionDate.FieldName = "TransactionDate";
            this.colTransactionDate.Name = "colTransactionDate";
            this.colTransactionDate.Visible = true;
            this.colTransactionDate.VisibleIndex = 0;
            this.colTransactionDate.Width = 85;
            // 
            // deTdate
            // 
            this.deTdate.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.deTdate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deTdate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deTdate.Name = "deTdate";
            this.deTdate.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // colBankAccount
            // 
            this.colBankAccount.Caption = "Bank Account";
            this.colBankAccount.ColumnEdit = this.leBankAccount;
            this.colBankAccount.FieldName = "BankAccount";
            this.colBankAccount.Name = "colBankAccount";
            this.colBankAccount.Visible = true;
            this.colBankAccount.VisibleIndex = 1;
            this.colBankAccount.Width = 110;
            // 
            // leBankAccount
            // 
            this.leBankAccount.AutoHeight = false;
            this.leBankAccount.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leBankAccount.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 35, "Bank Account")});
            this.leBankAccount.DataSource = this.bsBankAccountList;
            this.leBankAccount.DisplayMember = "Name";
            this.leBankAccount.Name = "leBankAccount";
            this.leBankAccount.ValueMember = "Name";
            // 
            // bsBankAccountList
            // 
            this.bsBankAccountList.DataSource = typeof(NorlaNo.Classes.BankAccounts.BankAccountList);
            // 
            // colTransType
            // 
            this.colTransType.Caption = "Type";
            this.colTransType.ColumnEdit = this.cmbTransType;
            this.colTransType.FieldName = "TransType";
            this.colTransType.Name = "colTransType";
            this.colTransType.ToolTip = "Select Transaction Type";
            this.colTransType.Visible = true;
            this.colTransType.VisibleIndex = 2;
            this.colTransType.Width = 80;
            // 
            // cmbTransType
            // 
            this.cmbTransType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTransType.Items.AddRange(new object[] {
            "Account",
            "Customer",
            "Supplier"});
            this.cmbTransType.Name = "cmbTransType";
            this.cmbTransType.NullText = "Account";
            this.cmbTransType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbTransType.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.cmbTransType_CloseUp);
            // 
            // colNumber
            // 
            this.colNumber.Caption = "No/Code";
            this.colNumber.ColumnEdit = this.leCode;
            this.colNumber.FieldName = "Number";
            this.colNumber.Name = "colNumber";
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 3;
            this.colNumber.Width = 90;
            // 
            // leCode
            // 
            this.leCode.AutoHeight = false;
            this.leCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leCode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 40, "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 90, "Descr")});
            this.leCode.DataSource = this.bsNoCode;
            this.leCode.DisplayMember = "Name";
            this.leCode.DropDownRows = 20;
            this.leCode.Name = "leCode";
            this.leCode.ValueMember = "Name";
            this.leCode.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.leCode_CloseUp);
            // 
            // bsNoCode
            // 
            this.bsNoCode.DataSource = typeof(NorlaNo.frmCashBook.NOCode);
            // 
            // colReference
            // 
            this.colReference.Caption = "Reference";
            this.colReference.FieldName = "Reference";
            this.colReference.Name = "colReference";
            this.colReference.Visible = true;
            this.colReference.VisibleIndex = 4;
            this.colReference.Width = 90;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 5;
            this.colDescription.Width = 220;
            // 
            // colPaymentType
            // 
            this.colPaymentType.Caption = "Payment Type";
            this.colPaymentType.ColumnEdit = this.cmbPaymentType;
            this.colPaymentType.FieldName = "PaymentType";
            this.colPaymentType.Name = "colPaymentType";
            this.colPaymentType.Visible = true;
            this.colPaymentType.VisibleIndex = 6;
            this.colPaymentType.Width = 85;
            // 
            // cmbPaymentType
            // 
            this.cmbPaymentType.AutoHeight = false;
            this.cmbPaymentType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPaymentType.Items.AddRange(new object[] {
            "Cash",
            "Cheque",
            "CreditCard",
            "EFT"});
            this.cmbPaymentType.Name = "cmbPaymentType";
            this.cmbPaymentType.NullText = "Cash";
            this.cmbPaymentType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // colTaxType
            // 
            this.colTaxType.Caption = "Tax Type";
            this.colTaxType.ColumnEdit = this.leTaxTypes;
            this.colTaxType.FieldName = "TaxType";
            this.colTaxType.Name = "colTaxType";
            this.colTaxType.Visible = true;
            this.colTaxType.VisibleIndex = 7;
            this.colTaxType.Width = 70;
            // 
            // leTaxTypes
            // 
            this.leTaxTypes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leTaxTypes.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TType", "Tax Type", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.leTaxTypes.DataSource = this.bsTaxTypes;
            this.leTaxTypes.DisplayMember = "TType";
            this.leTaxTypes.Name = "leTaxTypes";
            this.leTaxTypes.ShowFooter = false;
            this.leTaxTypes.ShowHeader = false;
            this.leTaxTypes.ShowLines = false;
            this.leTaxTypes.ValueMember = "TType";
            // 
            // bsTaxTypes
            // 
            this.bsTaxTypes.DataSource = typeof(MelvinixDataLib.TaxType);
            // 
            // colAmountIncl
            // 
            this.colAmountIncl.Caption = "Amount";
            this.colAmountIncl.DisplayFormat.FormatString = "{0:N02}";
            this.colAmountIncl.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountIncl.FieldName = "AmountIncl";
            this.colAmountIncl.Name = "colAmountIncl";
            this.colAmountIncl.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountIncl", "{0:N2}")});
            this.colAmountIncl.Visible = true;
            this.colAmountIncl.VisibleIndex = 8;
            this.colAmountIncl.Width = 95;
            // 
            // colPosted
            // 
            this.colPosted.Caption = "Posted";
            this.colPosted.FieldName = "Posted";
            this.colPosted.Name = "colPosted";
            this.colPosted.OptionsColumn.AllowEdit = false;
            this.colPosted.Visible = true;
            this.colPosted.VisibleIndex = 9;
            this.colPosted.Width = 50;
            // 
            // frmCashBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 451);
            this.Controls.Add(this.grdPayments);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmCashBook";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cashbook Transactions";
            this.Load += new System.EventHandler(this.frmCashBook_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCashbookRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTdate.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leBankAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBankAccountList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTransType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNoCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leTaxTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTaxTypes)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnInsert;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnPost;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl grdPayments;
        private System.Windows.Forms.BindingSource bsCashbookRecord;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPayments;
        private DevExpress.XtraGrid.Columns.GridColumn colTransactionDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit deTdate;
        private DevExpress.XtraGrid.Columns.GridColumn colBankAccount;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit leBankAccount;
        private System.Windows.Forms.BindingSource bsBankAccountList;
        private DevExpress.XtraGrid.Columns.GridColumn colTransType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbTransType;
        private DevExpress.XtraGrid.Columns.GridColumn colNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit leCode;
        private System.Windows.Forms.BindingSource bsNoCode;
        private DevExpress.XtraGrid.Columns.GridColumn colReference;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbPaymentType;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit leTaxTypes;
        private System.Windows.Forms.BindingSource bsTaxTypes;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountIncl;
        private DevExpress.XtraGrid.Columns.GridColumn colPosted;
    }
}
