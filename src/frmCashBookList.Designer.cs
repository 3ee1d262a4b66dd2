namespace NorlaNo
{
    partial class frmCashBookList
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.deFrom = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.deTo = new DevExpress.XtraEditors.DateEdit();
            this.rgOptions = new DevExpress.XtraEditors.RadioGroup();
            this.btnDisplay = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.grdPayments = new DevExpress.XtraGrid.GridControl();
            this.bsPaymentList = new System.Windows.Forms.BindingSource(this.components);
            this.gvPayments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colnumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colbankaccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colreference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpaymenttype = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltaxtype = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colamount = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPaymentList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayments)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.deFrom);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.deTo);
            this.panelControl1.Controls.Add(this.rgOptions);
            this.panelControl1.Controls.Add(this.btnDisplay);
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(944, 36);
            this.panelControl1.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "From:";
            // 
            // deFrom
            // 
            this.deFrom.EditValue = null;
            this.deFrom.Location = new System.Drawing.Point(42, 8);
            this.deFrom.Name = "deFrom";
            this.deFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deFrom.Size = new System.Drawing.Size(110, 20);
            this.deFrom.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(166, 11);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(16, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "To:";
            // 
            // deTo
            // 
            this.deTo.EditValue = null;
            this.deTo.Location = new System.Drawing.Point(188, 8);
            this.deTo.Name = "deTo";
            this.deTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deTo.Size = new System.Drawing.Size(110, 20);
            this.deTo.TabIndex = 3;
            // 
            // rgOptions
            // 
            this.rgOptions.EditValue = "Account";
            this.rgOptions.Location = new System.Drawing.Point(314, 4);
            this.rgOptions.Name = "rgOptions";
            this.rgOptions.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Account", "Accounts"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Customer", "Customers"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Supplier", "Suppliers")});
            this.rgOptions.Size = new System.Drawing.Size(280, 28);
            this.rgOptions.TabIndex = 4;
            // 
            // btnDisplay
            // 
            this.btnDisplay.Location = new System.Drawing.Point(608, 7);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(75, 23);
            this.btnDisplay.TabIndex = 5;
            this.btnDisplay.Text = "Display";
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(864, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grdPayments
            // 
            this.grdPayments.DataSource = this.bsPaymentList;
            this.grdPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPayments.Location = new System.Drawing.Point(0, 36);
            this.grdPayments.MainView = this.gvPayments;
            this.grdPayments.Name = "grdPayments";
            this.grdPayments.Size = new System.Drawing.Size(944, 415);
            this.grdPayments.TabIndex = 1;
            this.grdPayments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPayments});
            // 
            // bsPaymentList
            // 
            this.bsPaymentList.DataSource = typeof(NorlaNo.Classes.Transactions.PaymentList);
            // 
            // gvPayments
            // 
            this.gvPayments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colnumber,
            this.coldate,
            this.colbankaccount,
            this.colcode,
            this.colreference,
            this.coldescription,
            this.colpaymenttype,
            this.coltaxtype,
            this.colamount});
            this.gvPayments.GridControl = this.grdPayments;
            this.gvPayments.Name = "gvPayments";
            this.gvPayments.OptionsBehavior.Editable = false;
            this.gvPayments.OptionsView.ShowFooter = true;
            this.gvPayments.OptionsView.ShowGroupPanel = false;
            // 
            // colnumber
            // 
            this.colnumber.Caption = "No";
            this.colnumber.FieldName = "number";
            this.colnumber.Name = "colnumber";
            this.colnumber.Visible = true;
            this.colnumber.VisibleIndex = 0;
            this.colnumber.Width = 50;
            // 
            // coldate
            // 
            this.coldate.Caption = "Date";
            this.coldate.DisplayFormat.FormatString = "d";
            this.coldate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coldate.FieldName = "date";
            this.coldate.Name = "coldate";
            this.coldate.Visible = true;
            this.coldate.VisibleIndex = 1;
            this.coldate.Width = 80;
            // 
            // colbankaccount
            // 
            this.colbankaccount.Caption = "Bank Account";
            this.colbankaccount.FieldName = "bankaccount";
            this.colbankaccount.Name = "colbankaccount";
            this.colbankaccount.Visible = true;
            this.colbankaccount.VisibleIndex = 2;
            this.colbankaccount.Width = 110;
            // 
            // colcode
            // 
            this.colcode.Caption = "No/Code";
            this.colcode.FieldName = "code";
            this.colcode.Name = "colcode";
            this.colcode.Visible = true;
            this.colcode.VisibleIndex = 3;
            this.colcode.Width = 90;
            // 
            // colreference
            // 
            this.colreference.Caption = "Reference";
            this.colreference.FieldName = "reference";
            this.colreference.Name = "colreference";
            this.colreference.Visible = true;
            this.colreference.VisibleIndex = 4;
            this.colreference.Width = 100;
            // 
            // coldescription
            // 
            this.coldescription.Caption = "Description";
            this.coldescription.FieldName = "description";
            this.coldescription.Name = "coldescription";
            this.coldescription.Visible = true;
            this.coldescription.VisibleIndex = 5;
            this.coldescription.Width = 220;
            // 
            // colpaymenttype
            // 
            this.colpaymenttype.Caption = "Payment Type";
            this.colpaymenttype.FieldName = "paymenttype";
            this.colpaymenttype.Name = "colpaymenttype";
            this.colpaymenttype.Visible = true;
            this.colpaymenttype.VisibleIndex = 6;
            this.colpaymenttype.Width = 85;
            // 
            // coltaxtype
            // 
            this.coltaxtype.Caption = "Tax Type";
            this.coltaxtype.FieldName = "taxtype";
            this.coltaxtype.Name = "coltaxtype";
            this.coltaxtype.Visible = true;
            this.coltaxtype.VisibleIndex = 7;
            this.coltaxtype.Width = 70;
            // 
            // colamount
            // 
            this.colamount.Caption = "Amount";
            this.colamount.DisplayFormat.FormatString = "{0:N2}";
            this.colamount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colamount.FieldName = "amount";
            this.colamount.Name = "colamount";
            this.colamount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "amount", "{0:N2}")});
            this.colamount.Visible = true;
            this.colamount.VisibleIndex = 8;
            this.colamount.Width = 95;
            // 
            // frmCashBookList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 451);
            this.Controls.Add(this.grdPayments);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmCashBookList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "List Payments";
            this.Load += new System.EventHandler(this.frmCashBookList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPaymentList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPayments)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit deFrom;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit deTo;
        private DevExpress.XtraEditors.RadioGroup rgOptions;
        private DevExpress.XtraEditors.SimpleButton btnDisplay;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl grdPayments;
        private System.Windows.Forms.BindingSource bsPaymentList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPayments;
        private DevExpress.XtraGrid.Columns.GridColumn colnumber;
        private DevExpress.XtraGrid.Columns.GridColumn coldate;
        private DevExpress.XtraGrid.Columns.GridColumn colbankaccount;
        private DevExpress.XtraGrid.Columns.GridColumn colcode;
        private DevExpress.XtraGrid.Columns.GridColumn colreference;
        private DevExpress.XtraGrid.Columns.GridColumn coldescription;
        private DevExpress.XtraGrid.Columns.GridColumn colpaymenttype;
        private DevExpress.XtraGrid.Columns.GridColumn coltaxtype;
        private DevExpress.XtraGrid.Columns.GridColumn colamount;
    }
}
