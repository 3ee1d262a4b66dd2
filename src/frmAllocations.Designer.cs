namespace NorlaNo
{
    partial class frmAllocations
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
            this.lblEntity = new DevExpress.XtraEditors.LabelControl();
            this.leEntity = new DevExpress.XtraEditors.LookUpEdit();
            this.bsNoCode = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtUnallocated = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtAmount = new DevExpress.XtraEditors.TextEdit();
            this.btnAllocate = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.grdInvoices = new DevExpress.XtraGrid.GridControl();
            this.bsInvoices = new System.Windows.Forms.BindingSource(this.components);
            this.gvInvoices = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colnumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colreference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colduedate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltotalamount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colamountpaid = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leEntity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNoCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnallocated.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInvoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInvoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvoices)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblEntity);
            this.panelControl1.Controls.Add(this.leEntity);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.txtUnallocated);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.txtAmount);
            this.panelControl1.Controls.Add(this.btnAllocate);
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(784, 36);
            this.panelControl1.TabIndex = 0;
            // 
            // lblEntity
            // 
            this.lblEntity.Location = new System.Drawing.Point(8, 11);
            this.lblEntity.Name = "lblEntity";
            this.lblEntity.Size = new System.Drawing.Size(50, 13);
            this.lblEntity.TabIndex = 0;
            this.lblEntity.Text = "Customer:";
            // 
            // leEntity
            // 
            this.leEntity.Location = new System.Drawing.Point(64, 8);
            this.leEntity.Name = "leEntity";
            this.leEntity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leEntity.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 40, "Code"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", 90, "Name")});
            this.leEntity.Properties.DataSource = this.bsNoCode;
            this.leEntity.Properties.DisplayMember = "Name";
            this.leEntity.Properties.ValueMember = "Name";
            this.leEntity.Size = new System.Drawing.Size(150, 20);
            this.leEntity.TabIndex = 1;
            this.leEntity.EditValueChanged += new System.EventHandler(this.leEntity_EditValueChanged);
            // 
            // bsNoCode
            // 
            this.bsNoCode.DataSource = typeof(NorlaNo.frmCashBook.NOCode);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(230, 11);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(62, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Unallocated:";
            // 
            // txtUnallocated
            // 
            this.txtUnallocated.EditValue = "0.00";
            this.txtUnallocated.Location = new System.Drawing.Point(298, 8);
            this.txtUnallocated.Name = "txtUnallocated";
            this.txtUnallocated.Properties.Appearance.Options.UseTextOptions = true;
            this.txtUnallocated.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtUnallocated.Properties.ReadOnly = true;
            this.txtUnallocated.Size = new System.Drawing.Size(100, 20);
            this.txtUnallocated.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(414, 11);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(41, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Amount:";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(461, 8);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.txtAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAmount.Size = new System.Drawing.Size(100, 20);
            this.txtAmount.TabIndex = 5;
            // 
            // btnAllocate
            // 
            this.btnAllocate.Location = new System.Drawing.Point(575, 7);
            this.btnAllocate.Name = "btnAllocate";
            this.btnAllocate.Size = new System.Drawing.Size(75, 23);
            this.btnAllocate.TabIndex = 6;
            this.btnAllocate.Text = "Allocate";
            this.btnAllocate.Click += new System.EventHandler(this.btnAllocate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(704, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grdInvoices
            // 
            this.grdInvoices.DataSource = this.bsInvoices;
            this.grdInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdInvoices.Location = new System.Drawing.Point(0, 36);
            this.grdInvoices.MainView = this.gvInvoices;
            this.grdInvoices.Name = "grdInvoices";
            this.grdInvoices.Size = new System.Drawing.Size(784, 365);
            this.grdInvoices.TabIndex = 1;
            this.grdInvoices.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInvoices});
            // 
            // gvInvoices
            // 
            this.gvInvoices.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colnumber,
            this.colreference,
            this.coldate,
            this.colduedate,
            this.coltotalamount,
            this.colamountpaid});
            this.gvInvoices.GridControl = this.grdInvoices;
            this.gvInvoices.Name = "gvInvoices";
            this.gvInvoices.OptionsBehavior.Editable = false;
            this.gvInvoices.OptionsView.ShowGroupPanel = false;
            // 
            // colnumber
            // 
            this.colnumber.Caption = "Invoice";
            this.colnumber.FieldName = "number";
            this.colnumber.Name = "colnumber";
            this.colnumber.Visible = true;
            this.colnumber.VisibleIndex = 0;
            this.colnumber.Width = 100;
            // 
            // colreference
            // 
            this.colreference.Caption = "Reference";
            this.colreference.FieldName = "reference";
            this.colreference.Name = "colreference";
            this.colreference.Visible = true;
            this.colreference.VisibleIndex = 1;
            this.colreference.Width = 120;
            // 
            // coldate
            // 
            this.coldate.Caption = "Date";
            this.coldate.DisplayFormat.FormatString = "d";
            this.coldate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coldate.FieldName = "date";
            this.coldate.Name = "coldate";
            this.coldate.Visible = true;
            this.coldate.VisibleIndex = 2;
            this.coldate.Width = 85;
            // 
            // colduedate
            // 
            this.colduedate.Caption = "Due Date";
            this.colduedate.DisplayFormat.FormatString = "d";
            this.colduedate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colduedate.FieldName = "duedate";
            this.colduedate.Name = "colduedate";
            this.colduedate.Visible = true;
            this.colduedate.VisibleIndex = 3;
            this.colduedate.Width = 85;
            // 
            // coltotalamount
            // 
            this.coltotalamount.Caption = "Exclusive";
            this.coltotalamount.DisplayFormat.FormatString = "{0:N2}";
            this.coltotalamount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltotalamount.FieldName = "totalamount";
            this.coltotalamount.Name = "coltotalamount";
            this.coltotalamount.Visible = true;
            this.coltotalamount.VisibleIndex = 4;
            this.coltotalamount.Width = 95;
            // 
            // colamountpaid
            // 
            this.colamountpaid.Caption = "Paid";
            this.colamountpaid.DisplayFormat.FormatString = "{0:N2}";
            this.colamountpaid.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colamountpaid.FieldName = "amountpaid";
            this.colamountpaid.Name = "colamountpaid";
            this.colamountpaid.Visible = true;
            this.colamountpaid.VisibleIndex = 5;
            this.colamountpaid.Width = 95;
            // 
            // frmAllocations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 401);
            this.Controls.Add(this.grdInvoices);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmAllocations";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Allocations";
            this.Load += new System.EventHandler(this.frmAllocations_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leEntity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNoCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnallocated.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdInvoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInvoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvoices)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblEntity;
        private DevExpress.XtraEditors.LookUpEdit leEntity;
        private System.Windows.Forms.BindingSource bsNoCode;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtUnallocated;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtAmount;
        private DevExpress.XtraEditors.SimpleButton btnAllocate;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl grdInvoices;
        private System.Windows.Forms.BindingSource bsInvoices;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInvoices;
        private DevExpress.XtraGrid.Columns.GridColumn colnumber;
        private DevExpress.XtraGrid.Columns.GridColumn colreference;
        private DevExpress.XtraGrid.Columns.GridColumn coldate;
        private DevExpress.XtraGrid.Columns.GridColumn colduedate;
        private DevExpress.XtraGrid.Columns.GridColumn coltotalamount;
        private DevExpress.XtraGrid.Columns.GridColumn colamountpaid;
    }
}
