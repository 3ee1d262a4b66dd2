namespace NorlaNo
{
    partial class frmInvoiceList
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
            this.chkProcessed = new DevExpress.XtraEditors.CheckEdit();
            this.chkPaid = new DevExpress.XtraEditors.CheckEdit();
            this.btnDisplay = new DevExpress.XtraEditors.SimpleButton();
            this.btnView = new DevExpress.XtraEditors.SimpleButton();
            this.btnProcess = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.grdDocuments = new DevExpress.XtraGrid.GridControl();
            this.bsDocuments = new System.Windows.Forms.BindingSource(this.components);
            this.gvDocuments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colnumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colreference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltotaltax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltotalamount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colprocessed = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProcessed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPaid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDocuments)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.deFrom);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.deTo);
            this.panelControl1.Controls.Add(this.chkProcessed);
            this.panelControl1.Controls.Add(this.chkPaid);
            this.panelControl1.Controls.Add(this.btnDisplay);
            this.panelControl1.Controls.Add(this.btnView);
            this.panelControl1.Controls.Add(this.btnProcess);
            this.panelControl1.Controls.Add(this.btnRemove);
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
            // chkProcessed
            // 
            this.chkProcessed.Location = new System.Drawing.Point(312, 9);
            this.chkProcessed.Name = "chkProcessed";
            this.chkProcessed.Properties.Caption = "Processed";
            this.chkProcessed.Size = new System.Drawing.Size(80, 19);
            this.chkProcessed.TabIndex = 4;
            // 
            // chkPaid
            // 
            this.chkPaid.Location = new System.Drawing.Point(398, 9);
            this.chkPaid.Name = "chkPaid";
            this.chkPaid.Properties.Caption = "Paid";
            this.chkPaid.Size = new System.Drawing.Size(60, 19);
            this.chkPaid.TabIndex = 5;
            // 
            // btnDisplay
            // 
            this.btnDisplay.Location = new System.Drawing.Point(470, 7);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(75, 23);
            this.btnDisplay.TabIndex = 6;
            this.btnDisplay.Text = "Display";
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(608, 7);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 7;
            this.btnView.Text = "View";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnProcess
            // 
            this.btnProcess.Location = new System.Drawing.Point(689, 7);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(75, 23);
            this.btnProcess.TabIndex = 8;
            this.btnProcess.Text = "Process";
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(770, 7);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 9;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(864, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grdDocuments
            // 
            this.grdDocuments.DataSource = this.bsDocuments;
            this.grdDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDocuments.Location = new System.Drawing.Point(0, 36);
            this.grdDocuments.MainView = this.gvDocuments;
            this.grdDocuments.Name = "grdDocuments";
            this.grdDocuments.Size = new System.Drawing.Size(944, 415);
            this.grdDocuments.TabIndex = 1;
            this.grdDocuments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDocuments});
            // 
            // bsDocuments
            // 
            this.bsDocuments.DataSource = typeof(NorlaNo.Classes.DocumentProcessing.ClientInvoiceList);
            // 
            // gvDocuments
            // 
            this.gvDocuments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colnumber,
            this.coldate,
            this.colcode,
            this.colreference,
            this.coltotaltax,
            this.coltotalamount,
            this.colprocessed});
            this.gvDocuments.GridControl = this.grdDocuments;
            this.gvDocuments.Name = "gvDocuments";
            this.gvDocuments.OptionsBehavior.Editable = false;
            this.gvDocuments.OptionsView.ShowFooter = true;
            this.gvDocuments.OptionsView.ShowGroupPanel = false;
            // 
            // colnumber
            // 
            this.colnumber.Caption = "Number";
            this.colnumber.FieldName = "number";
            this.colnumber.Name = "colnumber";
            this.colnumber.Visible = true;
            this.colnumber.VisibleIndex = 0;
            this.colnumber.Width = 70;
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
            // colcode
            // 
            this.colcode.Caption = "Customer";
            this.colcode.FieldName = "clientcode";
            this.colcode.Name = "colcode";
            this.colcode.Visible = true;
            this.colcode.VisibleIndex = 2;
            this.colcode.Width = 100;
            // 
            // colreference
            // 
            this.colreference.Caption = "Reference";
            this.colreference.FieldName = "reference";
            this.colreference.Name = "colreference";
            this.colreference.Visible = true;
            this.colreference.VisibleIndex = 3;
            this.colreference.Width = 120;
            // 
            // coltotaltax
            // 
            this.coltotaltax.Caption = "Tax";
            this.coltotaltax.DisplayFormat.FormatString = "{0:N2}";
            this.coltotaltax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltotaltax.FieldName = "totaltax";
            this.coltotaltax.Name = "coltotaltax";
            this.coltotaltax.Visible = true;
            this.coltotaltax.VisibleIndex = 4;
            this.coltotaltax.Width = 90;
            // 
            // coltotalamount
            // 
            this.coltotalamount.Caption = "Exclusive";
            this.coltotalamount.DisplayFormat.FormatString = "{0:N2}";
            this.coltotalamount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltotalamount.FieldName = "totalamount";
            this.coltotalamount.Name = "coltotalamount";
            this.coltotalamount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "totalamount", "{0:N2}")});
            this.coltotalamount.Visible = true;
            this.coltotalamount.VisibleIndex = 5;
            this.coltotalamount.Width = 100;
            // 
            // colprocessed
            // 
            this.colprocessed.Caption = "Processed";
            this.colprocessed.FieldName = "processed";
            this.colprocessed.Name = "colprocessed";
            this.colprocessed.Visible = true;
            this.colprocessed.VisibleIndex = 6;
            this.colprocessed.Width = 70;
            // 
            // frmInvoiceList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 451);
            this.Controls.Add(this.grdDocuments);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmInvoiceList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customer Invoices";
            this.Load += new System.EventHandler(this.frmInvoiceList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProcessed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPaid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDocuments)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit deFrom;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.DateEdit deTo;
        private DevExpress.XtraEditors.CheckEdit chkProcessed;
        private DevExpress.XtraEditors.CheckEdit chkPaid;
        private DevExpress.XtraEditors.SimpleButton btnDisplay;
        private DevExpress.XtraEditors.SimpleButton btnView;
        private DevExpress.XtraEditors.SimpleButton btnProcess;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl grdDocuments;
        private System.Windows.Forms.BindingSource bsDocuments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDocuments;
        private DevExpress.XtraGrid.Columns.GridColumn colnumber;
        private DevExpress.XtraGrid.Columns.GridColumn coldate;
        private DevExpress.XtraGrid.Columns.GridColumn colcode;
        private DevExpress.XtraGrid.Columns.GridColumn colreference;
        private DevExpress.XtraGrid.Columns.GridColumn coltotaltax;
        private DevExpress.XtraGrid.Columns.GridColumn coltotalamount;
        private DevExpress.XtraGrid.Columns.GridColumn colprocessed;
    }
}
