namespace NorlaNo
{
    partial class frmInvoice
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInvoice));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.txtTotal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalTax = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalAmount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtTotalDiscount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.grdLines = new DevExpress.XtraGrid.GridControl();
            this.bsGetInvoiceLineClass = new System.Windows.Forms.BindingSource(this.components);
            this.gvLines = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colitemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colquantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colprice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltaxtype = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldiscountamount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltotalexclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltaxamount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltotalinclusive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colposition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.btnViewInvoice = new DevExpress.XtraEditors.SimpleButton();
            this.txtDiscount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtDate = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtReference = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtInvGRVNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblInvGRVNumber = new DevExpress.XtraEditors.LabelControl();
            this.gcDetail = new DevExpress.XtraEditors.GroupControl();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.lblCustSuppName = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerSupplierNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblCustSuppNumber = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.bsGetInvoiceHeaderClass = new System.Windows.Forms.BindingSource(this.components);
            this.bsGetSupplierInvoiceHeaderClass = new System.Windows.Forms.BindingSource(this.components);
            this.bsGetSupplierInvoiceLineClass = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDiscount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGetInvoiceLineClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvGRVNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).BeginInit();
            this.gcDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerSupplierNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGetInvoiceHeaderClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGetSupplierInvoiceHeaderClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGetSupplierInvoiceLineClass)).BeginInit();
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
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl5);
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl4);
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl3);
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl2);
            this.splitContainerControl1.Panel1.Controls.Add(this.gcDetail);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.btnClose);
            this.splitContainerControl1.Panel2.Padding = new System.Windows.Forms.Padding(2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(894, 539);
            this.splitContainerControl1.SplitterPosition = 27;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.memoEdit1);
            this.groupControl5.Location = new System.Drawing.Point(3, 364);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(665, 132);
            this.groupControl5.TabIndex = 4;
            this.groupControl5.Text = "Notes";
            // 
            // memoEdit1
            // 
            this.memoEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit1.Location = new System.Drawing.Point(2, 23);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.memoEdit1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.memoEdit1.Properties.ReadOnly = true;
            this.memoEdit1.Size = new System.Drawing.Size(661, 107);
            this.memoEdit1.TabIndex = 0;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.txtTotal);
            this.groupControl4.Controls.Add(this.labelControl11);
            this.groupControl4.Controls.Add(this.txtTotalTax);
            this.groupControl4.Controls.Add(this.labelControl10);
            this.groupControl4.Controls.Add(this.txtTotalAmount);
            this.groupControl4.Controls.Add(this.labelControl9);
            this.groupControl4.Controls.Add(this.txtTotalDiscount);
            this.groupControl4.Controls.Add(this.labelControl8);
            this.groupControl4.Location = new System.Drawing.Point(674, 364);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(208, 132);
            this.groupControl4.TabIndex = 3;
            this.groupControl4.Text = "Totals";
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(99, 104);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtTotal.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtTotal.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtTotal.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotal.Properties.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(104, 20);
            this.txtTotal.TabIndex = 24;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(5, 107);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(28, 13);
            this.labelControl11.TabIndex = 23;
            this.labelControl11.Text = "Total:";
            // 
            // txtTotalTax
            // 
            this.txtTotalTax.Location = new System.Drawing.Point(99, 78);
            this.txtTotalTax.Name = "txtTotalTax";
            this.txtTotalTax.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtTotalTax.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtTotalTax.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtTotalTax.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalTax.Properties.ReadOnly = true;
            this.txtTotalTax.Size = new System.Drawing.Size(104, 20);
            this.txtTotalTax.TabIndex = 22;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(5, 81);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(22, 13);
            this.labelControl10.TabIndex = 21;
            this.labelControl10.Text = "Tax:";
            // 
            // txtTotalAmount
            // 
            this.txtTotalAmount.Location = new System.Drawing.Point(99, 52);
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtTotalAmount.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtTotalAmount.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtTotalAmount.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalAmount.Properties.ReadOnly = true;
            this.txtTotalAmount.Size = new System.Drawing.Size(104, 20);
            this.txtTotalAmount.TabIndex = 20;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(5, 55);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(48, 13);
            this.labelControl9.TabIndex = 19;
            this.labelControl9.Text = "Exclusive:";
            // 
            // txtTotalDiscount
            // 
            this.txtTotalDiscount.Location = new System.Drawing.Point(99, 26);
            this.txtTotalDiscount.Name = "txtTotalDiscount";
            this.txtTotalDiscount.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtTotalDiscount.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtTotalDiscount.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtTotalDiscount.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTotalDiscount.Properties.ReadOnly = true;
            this.txtTotalDiscount.Size = new System.Drawing.Size(104, 20);
            this.txtTotalDiscount.TabIndex = 18;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(5, 29);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(45, 13);
            this.labelControl8.TabIndex = 17;
            this.labelControl8.Text = "Discount:";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.grdLines);
            this.groupControl3.Location = new System.Drawing.Point(3, 205);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(879, 153);
            this.groupControl3.TabIndex = 2;
            this.groupControl3.Text = "Line Items:";
            // 
            // grdLines
            // 
            this.grdLines.DataSource = this.bsGetInvoiceLineClass;
            this.grdLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLines.Location = new System.Drawing.Point(2, 23);
            this.grdLines.MainView = this.gvLines;
            this.grdLines.Name = "grdLines";
            this.grdLines.Size = new System.Drawing.Size(875, 128);
            this.grdLines.TabIndex = 0;
            this.grdLines.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLines});
            // 
            // gvLines
            // 
            this.gvLines.Appearance.SelectedRow.BackColor = System.Drawing.Color.Transparent;
            this.gvLines.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Green;
            this.gvLines.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvLines.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gvLines.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colid,
            this.colitemcode,
            this.coldescription,
            this.colquantity,
            this.colprice,
            this.coldiscount,
            this.coltaxtype,
            this.coldiscountamount,
            this.coltotalexclusive,
            this.coltaxamount,
            this.coltotalinclusive,
            this.colposition});
            this.gvLines.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvLines.GridControl = this.grdLines;
            this.gvLines.Name = "gvLines";
            this.gvLines.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvLines.OptionsView.ShowGroupPanel = false;
            this.gvLines.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            // 
            // colid
            // 
            this.colid.FieldName = "id";
            this.colid.Name = "colid";
            // 
            // colitemcode
            // 
            this.colitemcode.Caption = "Item Code";
            this.colitemcode.FieldName = "itemcode";
            this.colitemcode.Name = "colitemcode";
            this.colitemcode.OptionsColumn.AllowEdit = false;
            this.colitemcode.OptionsColumn.AllowSize = false;
            this.colitemcode.OptionsColumn.ReadOnly = true;
            this.colitemcode.Visible = true;
            this.colitemcode.VisibleIndex = 0;
            this.colitemcode.Width = 93;
            // 
            // coldescription
            // 
            this.coldescription.Caption = "Description";
            this.coldescription.FieldName = "description";
            this.coldescription.Name = "coldescription";
            this.coldescription.OptionsColumn.AllowEdit = false;
            this.coldescription.OptionsColumn.AllowSize = false;
            this.coldescription.OptionsColumn.ReadOnly = true;
            this.coldescription.Visible = true;
            this.coldescription.VisibleIndex = 1;
            this.coldescription.Width = 124;
            // 
            // colquantity
            // 
            this.colquantity.Caption = "Qty";
            this.colquantity.DisplayFormat.FormatString = "{0:N2}";
            this.colquantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colquantity.FieldName = "quantity";
            this.colquantity.Name = "colquantity";
            this.colquantity.Visible = true;
            this.colquantity.VisibleIndex = 2;
            this.colquantity.Width = 50;
            // 
            // colprice
            // 
            this.colprice.Caption = "Price";
            this.colprice.DisplayFormat.FormatString = "{0:N2}";
            this.colprice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colprice.FieldName = "price";
            this.colprice.Name = "colprice";
            this.colprice.Visible = true;
            this.colprice.VisibleIndex = 3;
            this.colprice.Width = 80;
            // 
            // coldiscount
            // 
            this.coldiscount.Caption = "Discount%";
            this.coldiscount.DisplayFormat.FormatString = "{0:N2}";
            this.coldiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coldiscount.FieldName = "discount";
            this.coldiscount.Name = "coldiscount";
            this.coldiscount.Visible = true;
            this.coldiscount.VisibleIndex = 4;
            this.coldiscount.Width = 80;
            // 
            // coltaxtype
            // 
            this.coltaxtype.Caption = "Tax Type";
            this.coltaxtype.FieldName = "taxtype";
            this.coltaxtype.Name = "coltaxtype";
            this.coltaxtype.Visible = true;
            this.coltaxtype.VisibleIndex = 5;
            this.coltaxtype.Width = 80;
            // 
            // coldiscountamount
            // 
            this.coldiscountamount.Caption = "Discount";
            this.coldiscountamount.DisplayFormat.FormatString = "{0:N2}";
            this.coldiscountamount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coldiscountamount.FieldName = "discountamount";
            this.coldiscountamount.Name = "coldiscountamount";
            this.coldiscountamount.Visible = true;
            this.coldiscountamount.VisibleIndex = 6;
            this.coldiscountamount.Width = 80;
            // 
            // coltotalexclusive
            // 
            this.coltotalexclusive.Caption = "Exclusive";
            this.coltotalexclusive.DisplayFormat.FormatString = "{0:N2}";
            this.coltotalexclusive.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltotalexclusive.FieldName = "totalexclusive";
            this.coltotalexclusive.Name = "coltotalexclusive";
            this.coltotalexclusive.Visible = true;
            this.coltotalexclusive.VisibleIndex = 8;
            this.coltotalexclusive.Width = 80;
            // 
            // coltaxamount
            // 
            this.coltaxamount.Caption = "Tax";
            this.coltaxamount.DisplayFormat.FormatString = "{0:N2}";
            this.coltaxamount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltaxamount.FieldName = "taxamount";
            this.coltaxamount.Name = "coltaxamount";
            this.coltaxamount.Visible = true;
            this.coltaxamount.VisibleIndex = 7;
            this.coltaxamount.Width = 80;
            // 
            // coltotalinclusive
            // 
            this.coltotalinclusive.Caption = "Inclusive";
            this.coltotalinclusive.DisplayFormat.FormatString = "{0:N2}";
            this.coltotalinclusive.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltotalinclusive.FieldName = "totalinclusive";
            this.coltotalinclusive.Name = "coltotalinclusive";
            this.coltotalinclusive.Visible = true;
            this.coltotalinclusive.VisibleIndex = 9;
            this.coltotalinclusive.Width = 93;
            // 
            // colposition
            // 
            this.colposition.FieldName = "position";
            this.colposition.Name = "colposition";
            this.colposition.Width = 83;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.btnViewInvoice);
            this.groupControl2.Controls.Add(this.txtDiscount);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Controls.Add(this.txtDate);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.txtReference);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.txtInvGRVNumber);
            this.groupControl2.Controls.Add(this.lblInvGRVNumber);
            this.groupControl2.Location = new System.Drawing.Point(3, 123);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(879, 76);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Invoice Details";
            // 
            // btnViewInvoice
            // 
            this.btnViewInvoice.Location = new System.Drawing.Point(218, 42);
            this.btnViewInvoice.Name = "btnViewInvoice";
            this.btnViewInvoice.Size = new System.Drawing.Size(26, 23);
            this.btnViewInvoice.TabIndex = 25;
            this.btnViewInvoice.Text = "...";
            this.btnViewInvoice.ToolTip = "View Melvinix Invoice";
            this.btnViewInvoice.Click += new System.EventHandler(this.btnViewInvoice_Click);
            // 
            // txtDiscount
            // 
            this.txtDiscount.Location = new System.Drawing.Point(359, 45);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtDiscount.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtDiscount.Properties.ReadOnly = true;
            this.txtDiscount.Size = new System.Drawing.Size(99, 20);
            this.txtDiscount.TabIndex = 24;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(359, 26);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(59, 13);
            this.labelControl7.TabIndex = 23;
            this.labelControl7.Text = "Discount %:";
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(254, 45);
            this.txtDate.Name = "txtDate";
            this.txtDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtDate.Properties.ReadOnly = true;
            this.txtDate.Size = new System.Drawing.Size(99, 20);
            this.txtDate.TabIndex = 22;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(254, 26);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(31, 13);
            this.labelControl6.TabIndex = 21;
            this.labelControl6.Text = "Date::";
            // 
            // txtReference
            // 
            this.txtReference.Location = new System.Drawing.Point(114, 45);
            this.txtReference.Name = "txtReference";
            this.txtReference.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtReference.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtReference.Properties.ReadOnly = true;
            this.txtReference.Size = new System.Drawing.Size(99, 20);
            this.txtReference.TabIndex = 20;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(114, 26);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(54, 13);
            this.labelControl5.TabIndex = 19;
            this.labelControl5.Text = "Reference:";
            // 
            // txtInvGRVNumber
            // 
            this.txtInvGRVNumber.Location = new System.Drawing.Point(9, 45);
            this.txtInvGRVNumber.Name = "txtInvGRVNumber";
            this.txtInvGRVNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtInvGRVNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtInvGRVNumber.Properties.ReadOnly = true;
            this.txtInvGRVNumber.Size = new System.Drawing.Size(99, 20);
            this.txtInvGRVNumber.TabIndex = 18;
            // 
            // lblInvGRVNumber
            // 
            this.lblInvGRVNumber.Location = new System.Drawing.Point(9, 26);
            this.lblInvGRVNumber.Name = "lblInvGRVNumber";
            this.lblInvGRVNumber.Size = new System.Drawing.Size(79, 13);
            this.lblInvGRVNumber.TabIndex = 17;
            this.lblInvGRVNumber.Text = "Invoice Number:";
            // 
            // gcDetail
            // 
            this.gcDetail.Controls.Add(this.textEdit2);
            this.gcDetail.Controls.Add(this.labelControl3);
            this.gcDetail.Controls.Add(this.textEdit1);
            this.gcDetail.Controls.Add(this.lblCustSuppName);
            this.gcDetail.Controls.Add(this.txtCustomerSupplierNumber);
            this.gcDetail.Controls.Add(this.lblCustSuppNumber);
            this.gcDetail.Location = new System.Drawing.Point(3, 3);
            this.gcDetail.Name = "gcDetail";
            this.gcDetail.Size = new System.Drawing.Size(879, 114);
            this.gcDetail.TabIndex = 0;
            this.gcDetail.Text = "Customer Details";
            // 
            // textEdit2
            // 
            this.textEdit2.Location = new System.Drawing.Point(105, 84);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit2.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit2.Properties.ReadOnly = true;
            this.textEdit2.Size = new System.Drawing.Size(139, 20);
            this.textEdit2.TabIndex = 20;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(9, 87);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(41, 13);
            this.labelControl3.TabIndex = 19;
            this.labelControl3.Text = "Balance:";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(105, 58);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.textEdit1.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(139, 20);
            this.textEdit1.TabIndex = 18;
            // 
            // lblCustSuppName
            // 
            this.lblCustSuppName.Location = new System.Drawing.Point(9, 61);
            this.lblCustSuppName.Name = "lblCustSuppName";
            this.lblCustSuppName.Size = new System.Drawing.Size(80, 13);
            this.lblCustSuppName.TabIndex = 17;
            this.lblCustSuppName.Text = "Customer Name:";
            // 
            // txtCustomerSupplierNumber
            // 
            this.txtCustomerSupplierNumber.Location = new System.Drawing.Point(105, 32);
            this.txtCustomerSupplierNumber.Name = "txtCustomerSupplierNumber";
            this.txtCustomerSupplierNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtCustomerSupplierNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtCustomerSupplierNumber.Properties.ReadOnly = true;
            this.txtCustomerSupplierNumber.Size = new System.Drawing.Size(139, 20);
            this.txtCustomerSupplierNumber.TabIndex = 16;
            // 
            // lblCustSuppNumber
            // 
            this.lblCustSuppNumber.Location = new System.Drawing.Point(9, 35);
            this.lblCustSuppNumber.Name = "lblCustSuppNumber";
            this.lblCustSuppNumber.Size = new System.Drawing.Size(90, 13);
            this.lblCustSuppNumber.TabIndex = 15;
            this.lblCustSuppNumber.Text = "Customer Number:";
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(2, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 17;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // bsGetInvoiceHeaderClass
            // 
            this.bsGetInvoiceHeaderClass.DataSource = typeof(NorlaNo.Classes.DocumentProcessing.GetInvoiceHeaderClass);
            // 
            // bsGetSupplierInvoiceHeaderClass
            // 
            this.bsGetSupplierInvoiceHeaderClass.DataSource = typeof(NorlaNo.Classes.DocumentProcessing.GetSupplierInvoiceHeaderClass);
            // 
            // bsGetSupplierInvoiceLineClass
            // 
            this.bsGetSupplierInvoiceLineClass.DataSource = typeof(NorlaNo.Classes.DocumentProcessing.GetSupplierInvoiceLineClass);
            // 
            // frmInvoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 539);
            this.Controls.Add(this.splitContainerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmInvoice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Invoice";
            this.Load += new System.EventHandler(this.frmInvoice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalDiscount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGetInvoiceLineClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiscount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvGRVNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDetail)).EndInit();
            this.gcDetail.ResumeLayout(false);
            this.gcDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerSupplierNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGetInvoiceHeaderClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGetSupplierInvoiceHeaderClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGetSupplierInvoiceLineClass)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl gcDetail;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraGrid.GridControl grdLines;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLines;
        private DevExpress.XtraEditors.TextEdit txtDiscount;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtDate;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtReference;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtInvGRVNumber;
        private DevExpress.XtraEditors.LabelControl lblInvGRVNumber;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl lblCustSuppName;
        private DevExpress.XtraEditors.TextEdit txtCustomerSupplierNumber;
        private DevExpress.XtraEditors.LabelControl lblCustSuppNumber;
        private System.Windows.Forms.BindingSource bsGetInvoiceLineClass;
        private DevExpress.XtraGrid.Columns.GridColumn colid;
        private DevExpress.XtraGrid.Columns.GridColumn colitemcode;
        private DevExpress.XtraGrid.Columns.GridColumn coldescription;
        private DevExpress.XtraGrid.Columns.GridColumn colquantity;
        private DevExpress.XtraGrid.Columns.GridColumn colprice;
        private DevExpress.XtraGrid.Columns.GridColumn coldiscount;
        private DevExpress.XtraGrid.Columns.GridColumn coltaxtype;
        private DevExpress.XtraGrid.Columns.GridColumn coldiscountamount;
        private DevExpress.XtraGrid.Columns.GridColumn coltaxamount;
        private DevExpress.XtraGrid.Columns.GridColumn coltotalexclusive;
        private DevExpress.XtraGrid.Columns.GridColumn coltotalinclusive;
        private DevExpress.XtraGrid.Columns.GridColumn colposition;
        private System.Windows.Forms.BindingSource bsGetInvoiceHeaderClass;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.TextEdit txtTotal;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txtTotalTax;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit txtTotalAmount;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txtTotalDiscount;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.SimpleButton btnViewInvoice;
        private System.Windows.Forms.BindingSource bsGetSupplierInvoiceHeaderClass;
        private System.Windows.Forms.BindingSource bsGetSupplierInvoiceLineClass;
    }
}
