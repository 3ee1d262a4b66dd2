namespace NorlaNo
{
    partial class frmACCIntegrity
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmACCIntegrity));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule4 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression4 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule5 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression5 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.xtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl2.Location = new System.Drawing.Point(0, 40);
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.xtraTabPage3;
            this.xtraTabControl2.Size = new System.Drawing.Size(1351, 483);
            this.xtraTabControl2.TabIndex = 7;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5,
            this.xtraTabPage6});
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.groupControl4);
            this.xtraTabPage3.Controls.Add(this.groupControl3);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(1347, 456);
            this.xtraTabPage3.Text = "Invoices";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.gridControl4);
            this.groupControl4.Controls.Add(this.panelControl6);
            this.groupControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl4.Location = new System.Drawing.Point(700, 0);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(647, 456);
            this.groupControl4.TabIndex = 8;
            this.groupControl4.Text = "Accounting Invoices";
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.btnRefresh);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl6.Location = new System.Drawing.Point(2, 423);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(643, 31);
            this.panelControl6.TabIndex = 4;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(2, 2);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(127, 27);
            this.btnRefresh.TabIndex = 56;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.gridControl3);
            this.groupControl3.Controls.Add(this.panelControl7);
            this.groupControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl3.Location = new System.Drawing.Point(0, 0);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(700, 456);
            this.groupControl3.TabIndex = 4;
            this.groupControl3.Text = "Melvinix Invoices";
            // 
            // gridControl3
            // 
            this.gridControl3.DataSource = this.bsMelvinixInvoice;
            this.gridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl3.Location = new System.Drawing.Point(2, 28);
            this.gridControl3.MainView = this.gvInvoiceCost;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.Size = new System.Drawing.Size(696, 395);
            this.gridControl3.TabIndex = 0;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInvoiceCost});
            // 
            // bsMelvinixInvoice
            // 
            this.bsMelvinixInvoice.DataSource = typeof(NorlaNo.clsIntegrity.MelvinixInvoice);
            // 
            // gvInvoiceCost
            // 
            this.gvInvoiceCost.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInvoiceNumber,
            this.colClosedDate,
            this.colItemCode2,
            this.colDescription1,
            this.colQty2,
            this.colLRCost1,
            this.colActualCost,
            this.colID1,
            this.colTotalCost});
            this.gvInvoiceCost.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            gridFormatRule1.Column = this.colActualCost;
            gridFormatRule1.ColumnApplyTo = this.colActualCost;
            gridFormatRule1.Name = "Error";
            formatConditionRuleExpression1.Expression = "[ActualCost] <> [LRCost]";
            formatConditionRuleExpression1.PredefinedName = "Red Fill";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            this.gvInvoiceCost.FormatRules.Add(gridFormatRule1);
            this.gvInvoiceCost.GridControl = this.gridControl3;
            this.gvInvoiceCost.Name = "gvInvoiceCost";
            this.gvInvoiceCost.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvInvoiceCost.OptionsSelection.MultiSelect = true;
            this.gvInvoiceCost.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvInvoiceCost.OptionsView.ShowFooter = true;
            this.gvInvoiceCost.OptionsView.ShowGroupPanel = false;
            this.gvInvoiceCost.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvInvoiceCost_RowStyle);
            this.gvInvoiceCost.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvInvoiceCost_FocusedRowChanged);
            // 
            // colInvoiceNumber
            // 
            this.colInvoiceNumber.FieldName = "InvoiceNumber";
            this.colInvoiceNumber.Name = "colInvoiceNumber";
            this.colInvoiceNumber.Visible = true;
            this.colInvoiceNumber.VisibleIndex = 1;
            this.colInvoiceNumber.Width = 114;
            // 
            // colClosedDate
            // 
            this.colClosedDate.FieldName = "ClosedDate";
            this.colClosedDate.Name = "colClosedDate";
            this.colClosedDate.Visible = true;
            this.colClosedDate.VisibleIndex = 2;
            this.colClosedDate.Width = 89;
            // 
            // colItemCode2
            // 
            this.colItemCode2.FieldName = "ItemCode";
            this.colItemCode2.Name = "colItemCode2";
            this.colItemCode2.Visible = true;
            this.colItemCode2.VisibleIndex = 3;
            this.colItemCode2.Width = 89;
            // 
            // colDescription1
            // 
            this.colDescription1.FieldName = "Description";
            this.colDescription1.Name = "colDescription1";
            this.colDescription1.Visible = true;
            this.colDescription1.VisibleIndex = 4;
            this.colDescription1.Width = 89;
            // 
            // colQty2
            // 
            this.colQty2.FieldName = "Qty";
            this.colQty2.Name = "colQty2";
            this.colQty2.Visible = true;
            this.colQty2.VisibleIndex = 5;
            this.colQty2.Width = 94;
            // 
            // colLRCost1
            // 
            this.colLRCost1.DisplayFormat.FormatString = "{0:N2}";
            this.colLRCost1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLRCost1.FieldName = "LRCost";
            this.colLRCost1.Name = "colLRCost1";
            this.colLRCost1.OptionsColumn.AllowEdit = false;
            this.colLRCost1.OptionsColumn.AllowFocus = false;
            this.colLRCost1.OptionsColumn.AllowSize = false;
            this.colLRCost1.OptionsColumn.FixedWidth = true;
            this.colLRCost1.OptionsColumn.ReadOnly = true;
            this.colLRCost1.Visible = true;
            this.colLRCost1.VisibleIndex = 6;
            this.colLRCost1.Width = 80;
            // 
            // colID1
            // 
            this.colID1.FieldName = "ID";
            this.colID1.Name = "colID1";
            // 
            // colTotalCost
            // 
            this.colTotalCost.DisplayFormat.FormatString = "{0:N2}";
            this.colTotalCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalCost.FieldName = "TotalCost";
            this.colTotalCost.Name = "colTotalCost";
            this.colTotalCost.OptionsColumn.AllowEdit = false;
            this.colTotalCost.OptionsColumn.AllowFocus = false;
            this.colTotalCost.OptionsColumn.AllowSize = false;
            this.colTotalCost.OptionsColumn.FixedWidth = true;
            this.colTotalCost.OptionsColumn.ReadOnly = true;
            this.colTotalCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalCost", "{0:N2}")});
            this.colTotalCost.Visible = true;
            this.colTotalCost.VisibleIndex = 8;
            this.colTotalCost.Width = 80;
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.btnGetAccInvoices);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl7.Location = new System.Drawing.Point(2, 423);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(696, 31);
            this.panelControl7.TabIndex = 3;
            // 
            // btnGetAccInvoices
            // 
            this.btnGetAccInvoices.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnGetAccInvoices.Image = ((System.Drawing.Image)(resources.GetObject("btnGetAccInvoices.Image")));
            this.btnGetAccInvoices.Location = new System.Drawing.Point(2, 2);
            this.btnGetAccInvoices.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetAccInvoices.Name = "btnGetAccInvoices";
            this.btnGetAccInvoices.Size = new System.Drawing.Size(196, 27);
            this.btnGetAccInvoices.TabIndex = 55;
            this.btnGetAccInvoices.Text = "Analize Selected Invoices";
            this.btnGetAccInvoices.Click += new System.EventHandler(this.btnGetAccInvoices_Click);
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(1347, 456);
            this.xtraTabPage4.Text = "Cancelled Invoices";
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.groupControl5);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(1347, 456);
            this.xtraTabPage5.Text = "Errors";
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.groupControl7);
            this.groupControl5.Controls.Add(this.groupControl6);
            this.groupControl5.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl5.Location = new System.Drawing.Point(0, 0);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(357, 456);
            this.groupControl5.TabIndex = 5;
            this.groupControl5.Text = "Errors";
            // 
            // groupControl7
            // 
            this.groupControl7.Controls.Add(this.gridControl6);
            this.groupControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl7.Location = new System.Drawing.Point(2, 255);
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new System.Drawing.Size(353, 199);
            this.groupControl7.TabIndex = 1;
            this.groupControl7.Text = "Items Not Found";
            // 
            // gridControl6
            // 
            this.gridControl6.DataSource = this.bsItemNotPosted;
            this.gridControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl6.Location = new System.Drawing.Point(2, 28);
            this.gridControl6.MainView = this.gridView2;
            this.gridControl6.Name = "gridControl6";
            this.gridControl6.Size = new System.Drawing.Size(349, 169);
            this.gridControl6.TabIndex = 1;
            this.gridControl6.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // bsItemNotPosted
            // 
            this.bsItemNotPosted.DataSource = typeof(NorlaNo.clsIntegrity.ItemNotPosted);
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItemCode3});
            this.gridView2.GridControl = this.gridControl6;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // colItemCode3
            // 
            this.colItemCode3.FieldName = "ItemCode";
            this.colItemCode3.Name = "colItemCode3";
            this.colItemCode3.Visible = true;
            this.colItemCode3.VisibleIndex = 0;
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.gridControl5);
            this.groupControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl6.Location = new System.Drawing.Point(2, 28);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(353, 227);
            this.groupControl6.TabIndex = 0;
            this.groupControl6.Text = "Invoices Not Posted";
            // 
            // gridControl5
            // 
            this.gridControl5.DataSource = this.bsInvoiceNotPosted;
            this.gridControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl5.Location = new System.Drawing.Point(2, 28);
            this.gridControl5.MainView = this.gridView1;
            this.gridControl5.Name = "gridControl5";
            this.gridControl5.Size = new System.Drawing.Size(349, 197);
            this.gridControl5.TabIndex = 0;
            this.gridControl5.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // bsInvoiceNotPosted
            // 
            this.bsInvoiceNotPosted.DataSource = typeof(NorlaNo.clsIntegrity.InvoiceNotPosted);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInvoiceNumber1});
            this.gridView1.GridControl = this.gridControl5;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colInvoiceNumber1
            // 
            this.colInvoiceNumber1.FieldName = "InvoiceNumber";
            this.colInvoiceNumber1.Name = "colInvoiceNumber1";
            this.colInvoiceNumber1.Visible = true;
            this.colInvoiceNumber1.VisibleIndex = 0;
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.groupControl9);
            this.xtraTabPage6.Controls.Add(this.groupControl8);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(1347, 456);
            this.xtraTabPage6.Text = "Credit Notes";
            // 
            // groupControl9
            // 
            this.groupControl9.Controls.Add(this.gridControl8);
            this.groupControl9.Controls.Add(this.panelControl9);
            this.groupControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl9.Location = new System.Drawing.Point(795, 0);
            this.groupControl9.Name = "groupControl9";
            this.groupControl9.Size = new System.Drawing.Size(552, 456);
            this.groupControl9.TabIndex = 9;
            this.groupControl9.Text = "Accounting Credits";
            // 
            // panelControl9
            // 
            this.panelControl9.Controls.Add(this.btnRefreshCredits);
            this.panelControl9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl9.Location = new System.Drawing.Point(2, 423);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new System.Drawing.Size(548, 31);
            this.panelControl9.TabIndex = 4;
            // 
            // btnRefreshCredits
            // 
            this.btnRefreshCredits.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRefreshCredits.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshCredits.Image")));
            this.btnRefreshCredits.Location = new System.Drawing.Point(2, 2);
            this.btnRefreshCredits.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRefreshCredits.Name = "btnRefreshCredits";
            this.btnRefreshCredits.Size = new System.Drawing.Size(127, 27);
            this.btnRefreshCredits.TabIndex = 56;
            this.btnRefreshCredits.Text = "Refresh";
            this.btnRefreshCredits.Click += new System.EventHandler(this.btnRefreshCredits_Click);
            // 
            // groupControl8
            // 
            this.groupControl8.Controls.Add(this.gridControl7);
            this.groupControl8.Controls.Add(this.panelControl8);
            this.groupControl8.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl8.Location = new System.Drawing.Point(0, 0);
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Size = new System.Drawing.Size(795, 456);
            this.groupControl8.TabIndex = 5;
            this.groupControl8.Text = "Melvinix Credit Notes";
            // 
            // gridControl7
            // 
            this.gridControl7.DataSource = this.bsMelvinixCreditNote;
            this.gridControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl7.Location = new System.Drawing.Point(2, 28);
            this.gridControl7.MainView = this.gvCreditCost;
            this.gridControl7.Name = "gridControl7";
            this.gridControl7.Size = new System.Drawing.Size(791, 395);
            this.gridControl7.TabIndex = 4;
            this.gridControl7.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCreditCost});
            // 
            // bsMelvinixCreditNote
            // 
            this.bsMelvinixCreditNote.DataSource = typeof(NorlaNo.clsIntegrity.MelvinixCreditNote);
            // 
            // gvCreditCost
            // 
            this.gvCreditCost.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID5,
            this.colCreditNumber,
            this.colInvoiceNumber2,
            this.colClosedDate1,
            this.colItemCode4,
            this.colDescription4,
            this.colQty3,
            this.colLRCost2,
            this.colActualCost1,
            this.colTotalCost1,
            this.colIsExchange});
            this.gvCreditCost.GridControl = this.gridControl7;
            this.gvCreditCost.Name = "gvCreditCost";
            this.gvCreditCost.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvCreditCost.OptionsSelection.MultiSelect = true;
            this.gvCreditCost.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvCreditCost.OptionsView.ShowFooter = true;
            // 
            // colID5
            // 
            this.colID5.FieldName = "ID";
            this.colID5.Name = "colID5";
            // 
            // colCreditNumber
            // 
            this.colCreditNumber.FieldName = "CreditNumber";
            this.colCreditNumber.Name = "colCreditNumber";
            this.colCreditNumber.OptionsColumn.AllowEdit = false;
            this.colCreditNumber.OptionsColumn.AllowFocus = false;
            this.colCreditNumber.OptionsColumn.AllowSize = false;
            this.colCreditNumber.OptionsColumn.FixedWidth = true;
            this.colCreditNumber.OptionsColumn.ReadOnly = true;
            this.colCreditNumber.Visible = true;
            this.colCreditNumber.VisibleIndex = 1;
            this.colCreditNumber.Width = 80;
            // 
            // colInvoiceNumber2
            // 
            this.colInvoiceNumber2.FieldName = "InvoiceNumber";
            this.colInvoiceNumber2.Name = "colInvoiceNumber2";
            this.colInvoiceNumber2.Visible = true;
            this.colInvoiceNumber2.VisibleIndex = 2;
            this.colInvoiceNumber2.Width = 104;
            // 
            // colClosedDate1
            // 
            this.colClosedDate1.DisplayFormat.FormatString = "d";
            this.colClosedDate1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colClosedDate1.FieldName = "ClosedDate";
            this.colClosedDate1.Name = "colClosedDate1";
            this.colClosedDate1.OptionsColumn.AllowEdit = false;
            this.colClosedDate1.OptionsColumn.AllowFocus = false;
            this.colClosedDate1.OptionsColumn.AllowSize = false;
            this.colClosedDate1.OptionsColumn.FixedWidth = true;
            this.colClosedDate1.OptionsColumn.ReadOnly = true;
            this.colClosedDate1.Visible = true;
            this.colClosedDate1.VisibleIndex = 3;
            this.colClosedDate1.Width = 80;
            // 
            // colItemCode4
            // 
            this.colItemCode4.FieldName = "ItemCode";
            this.colItemCode4.Name = "colItemCode4";
            this.colItemCode4.Visible = true;
            this.colItemCode4.VisibleIndex = 4;
            this.colItemCode4.Width = 114;
            // 
            // colDescription4
            // 
            this.colDescription4.FieldName = "Description";
            this.colDescription4.Name = "colDescription4";
            this.colDescription4.Visible = true;
            this.colDescription4.VisibleIndex = 5;
            this.colDescription4.Width = 120;
            // 
            // colQty3
            // 
            this.colQty3.FieldName = "Qty";
            this.colQty3.Name = "colQty3";
            this.colQty3.OptionsColumn.AllowEdit = false;
            this.colQty3.OptionsColumn.AllowFocus = false;
            this.colQty3.OptionsColumn.AllowSize = false;
            this.colQty3.OptionsColumn.FixedWidth = true;
            this.colQty3.OptionsColumn.ReadOnly = true;
            this.colQty3.Visible = true;
            this.colQty3.VisibleIndex = 6;
            this.colQty3.Width = 35;
            // 
            // colLRCost2
            // 
            this.colLRCost2.DisplayFormat.FormatString = "{0:N02}";
            this.colLRCost2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLRCost2.FieldName = "LRCost";
            this.colLRCost2.Name = "colLRCost2";
            this.colLRCost2.OptionsColumn.AllowEdit = false;
            this.colLRCost2.OptionsColumn.AllowFocus = false;
            this.colLRCost2.OptionsColumn.AllowSize = false;
            this.colLRCost2.OptionsColumn.FixedWidth = true;
            this.colLRCost2.OptionsColumn.ReadOnly = true;
            this.colLRCost2.Visible = true;
            this.colLRCost2.VisibleIndex = 7;
            this.colLRCost2.Width = 80;
            // 
            // colActualCost1
            // 
            this.colActualCost1.DisplayFormat.FormatString = "{0:N02}";
            this.colActualCost1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colActualCost1.FieldName = "ActualCost";
            this.colActualCost1.Name = "colActualCost1";
            this.colActualCost1.OptionsColumn.AllowEdit = false;
            this.colActualCost1.OptionsColumn.AllowFocus = false;
            this.colActualCost1.OptionsColumn.AllowSize = false;
            this.colActualCost1.OptionsColumn.FixedWidth = true;
            this.colActualCost1.OptionsColumn.ReadOnly = true;
            this.colActualCost1.Visible = true;
            this.colActualCost1.VisibleIndex = 8;
            this.colActualCost1.Width = 80;
            // 
            // colTotalCost1
            // 
            this.colTotalCost1.DisplayFormat.FormatString = "{0:N02}";
            this.colTotalCost1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalCost1.FieldName = "TotalCost";
            this.colTotalCost1.Name = "colTotalCost1";
            this.colTotalCost1.OptionsColumn.AllowEdit = false;
            this.colTotalCost1.OptionsColumn.AllowFocus = false;
            this.colTotalCost1.OptionsColumn.FixedWidth = true;
            this.colTotalCost1.OptionsColumn.ReadOnly = true;
            this.colTotalCost1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalCost", "{0:N02}")});
            this.colTotalCost1.Visible = true;
            this.colTotalCost1.VisibleIndex = 9;
            this.colTotalCost1.Width = 80;
            // 
            // colIsExchange
            // 
            this.colIsExchange.FieldName = "IsExchange";
            this.colIsExchange.Name = "colIsExchange";
            // 
            // panelControl8
            // 
            this.panelControl8.Controls.Add(this.btnProcessCreditNotes);
            this.panelControl8.Controls.Add(this.btnAnalizeCreditNotes);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl8.Location = new System.Drawing.Point(2, 423);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(791, 31);
            this.panelControl8.TabIndex = 3;
            // 
            // btnProcessCreditNotes
            // 
            this.btnProcessCreditNotes.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnProcessCreditNotes.Image = ((System.Drawing.Image)(resources.GetObject("btnProcessCreditNotes.Image")));
            this.btnProcessCreditNotes.Location = new System.Drawing.Point(2, 2);
            this.btnProcessCreditNotes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnProcessCreditNotes.Name = "btnProcessCreditNotes";
            this.btnProcessCreditNotes.Size = new System.Drawing.Size(123, 27);
            this.btnProcessCreditNotes.TabIndex = 56;
            this.btnProcessCreditNotes.Text = "Process";
            this.btnProcessCreditNotes.Click += new System.EventHandler(this.btnProcessCreditNotes_Click);
            // 
            // btnAnalizeCreditNotes
            // 
            this.btnAnalizeCreditNotes.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAnalizeCreditNotes.Image = ((System.Drawing.Image)(resources.GetObject("btnAnalizeCreditNotes.Image")));
            this.btnAnalizeCreditNotes.Location = new System.Drawing.Point(593, 2);
            this.btnAnalizeCreditNotes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAnalizeCreditNotes.Name = "btnAnalizeCreditNotes";
            this.btnAnalizeCreditNotes.Size = new System.Drawing.Size(196, 27);
            this.btnAnalizeCreditNotes.TabIndex = 55;
            this.btnAnalizeCreditNotes.Text = "Analize Selected Credits";
            this.btnAnalizeCreditNotes.Click += new System.EventHandler(this.btnAnalizeCreditNotes_Click);
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.pgpProcessInvoices);
            this.panelControl5.Controls.Add(this.labelControl2);
            this.panelControl5.Controls.Add(this.dteTo);
            this.panelControl5.Controls.Add(this.labelControl1);
            this.panelControl5.Controls.Add(this.dteFrom);
            this.panelControl5.Controls.Add(this.btnGetInvoices);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(0, 0);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(1351, 40);
            this.panelControl5.TabIndex = 1;
            // 
            // pgpProcessInvoices
            // 
            this.pgpProcessInvoices.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgpProcessInvoices.Appearance.Options.UseBackColor = true;
            this.pgpProcessInvoices.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.pgpProcessInvoices.AppearanceCaption.Options.UseFont = true;
            this.pgpProcessInvoices.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.pgpProcessInvoices.AppearanceDescription.Options.UseFont = true;
            this.pgpProcessInvoices.Description = "Processing Invoices ...";
            this.pgpProcessInvoices.Dock = System.Windows.Forms.DockStyle.Right;
            this.pgpProcessInvoices.Location = new System.Drawing.Point(1029, 2);
            this.pgpProcessInvoices.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pgpProcessInvoices.Name = "pgpProcessInvoices";
            this.pgpProcessInvoices.Size = new System.Drawing.Size(197, 36);
            this.pgpProcessInvoices.TabIndex = 59;
            this.pgpProcessInvoices.Text = "progressPanel2";
            this.pgpProcessInvoices.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(202, 8);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(45, 16);
            this.labelControl2.TabIndex = 58;
            this.labelControl2.Text = "Date To";
            // 
            // dteTo
            // 
            this.dteTo.EditValue = new System.DateTime(2018, 3, 31, 13, 48, 44, 0);
            this.dteTo.Location = new System.Drawing.Point(268, 5);
            this.dteTo.Name = "dteTo";
            this.dteTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteTo.Size = new System.Drawing.Size(100, 23);
            this.dteTo.TabIndex = 57;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(11, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 16);
            this.labelControl1.TabIndex = 56;
            this.labelControl1.Text = "Date From";
            // 
            // dteFrom
            // 
            this.dteFrom.EditValue = new System.DateTime(2018, 3, 1, 13, 48, 44, 0);
            this.dteFrom.Location = new System.Drawing.Point(77, 5);
            this.dteFrom.Name = "dteFrom";
            this.dteFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteFrom.Size = new System.Drawing.Size(100, 23);
            this.dteFrom.TabIndex = 55;
            // 
            // btnGetInvoices
            // 
            this.btnGetInvoices.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnGetInvoices.Image = ((System.Drawing.Image)(resources.GetObject("btnGetInvoices.Image")));
            this.btnGetInvoices.Location = new System.Drawing.Point(1226, 2);
            this.btnGetInvoices.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetInvoices.Name = "btnGetInvoices";
            this.btnGetInvoices.Size = new System.Drawing.Size(123, 36);
            this.btnGetInvoices.TabIndex = 54;
            this.btnGetInvoices.Text = "Process";
            this.btnGetInvoices.Click += new System.EventHandler(this.btnGetInvoices_Click);
            // 
            // xtraTabPage7
            // 
            this.xtraTabPage7.Controls.Add(this.xtraScrollableControl1);
            this.xtraTabPage7.Controls.Add(this.groupControl11);
            this.xtraTabPage7.Controls.Add(this.groupControl10);
            this.xtraTabPage7.Controls.Add(this.panelControl11);
            this.xtraTabPage7.Controls.Add(this.panelControl10);
            this.xtraTabPage7.Name = "xtraTabPage7";
            this.xtraTabPage7.Size = new System.Drawing.Size(1351, 523);
            this.xtraTabPage7.Text = "Debtors";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.groupControl14);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(1000, 38);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(351, 441);
            this.xtraScrollableControl1.TabIndex = 5;
            // 
            // groupControl14
            // 
            this.groupControl14.Controls.Add(this.gridControl13);
            this.groupControl14.Controls.Add(this.rgDebtors);
            this.groupControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl14.Location = new System.Drawing.Point(0, 0);
            this.groupControl14.Name = "groupControl14";
            this.groupControl14.Size = new System.Drawing.Size(351, 441);
            this.groupControl14.TabIndex = 4;
            this.groupControl14.Text = "Debtor Analysis";
            // 
            // gridControl13
            // 
            this.gridControl13.DataSource = this.bsTransAnalysis;
            this.gridControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl13.Location = new System.Drawing.Point(2, 54);
            this.gridControl13.MainView = this.gvDebtAnalysis;
            this.gridControl13.Name = "gridControl13";
            this.gridControl13.Size = new System.Drawing.Size(347, 385);
            this.gridControl13.TabIndex = 1;
            this.gridControl13.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDebtAnalysis});
            // 
            // bsTransAnalysis
            // 
            this.bsTransAnalysis.DataSource = typeof(NorlaNo.clsIntegrity.TransAnalysis);
            // 
            // gvDebtAnalysis
            // 
            this.gvDebtAnalysis.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.coldate2,
            this.coldocument_type2,
            this.colReference2,
            this.colMelvinixAmount,
            this.colAccAmount,
            this.colVariance,
            this.colid6});
            this.gvDebtAnalysis.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            gridFormatRule2.ApplyToRow = true;
            gridFormatRule2.Name = "equel";
            formatConditionRuleExpression2.Expression = "[MelvinixAmount] = [AccAmount]";
            formatConditionRuleExpression2.PredefinedName = "Green Fill, Green Text";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            gridFormatRule3.ApplyToRow = true;
            gridFormatRule3.Name = "NotEquel";
            formatConditionRuleExpression3.Expression = "[MelvinixAmount] <> [AccAmount]";
            formatConditionRuleExpression3.PredefinedName = "Red Text";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            this.gvDebtAnalysis.FormatRules.Add(gridFormatRule2);
            this.gvDebtAnalysis.FormatRules.Add(gridFormatRule3);
            this.gvDebtAnalysis.GridControl = this.gridControl13;
            this.gvDebtAnalysis.Name = "gvDebtAnalysis";
            this.gvDebtAnalysis.OptionsSelection.CheckBoxSelectorColumnWidth = 20;
            this.gvDebtAnalysis.OptionsSelection.MultiSelect = true;
            this.gvDebtAnalysis.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvDebtAnalysis.OptionsView.ColumnAutoWidth = false;
            this.gvDebtAnalysis.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvDebtAnalysis.OptionsView.EnableAppearanceEvenRow = true;
            this.gvDebtAnalysis.OptionsView.EnableAppearanceOddRow = true;
            this.gvDebtAnalysis.OptionsView.ShowFooter = true;
            this.gvDebtAnalysis.OptionsView.ShowGroupPanel = false;
            // 
            // coldate2
            // 
            this.coldate2.DisplayFormat.FormatString = "d";
            this.coldate2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coldate2.FieldName = "date";
            this.coldate2.Name = "coldate2";
            this.coldate2.OptionsColumn.AllowEdit = false;
            this.coldate2.OptionsColumn.AllowFocus = false;
            this.coldate2.OptionsColumn.AllowSize = false;
            this.coldate2.OptionsColumn.FixedWidth = true;
            this.coldate2.OptionsColumn.ReadOnly = true;
            this.coldate2.Visible = true;
            this.coldate2.VisibleIndex = 1;
            this.coldate2.Width = 80;
            // 
            // coldocument_type2
            // 
            this.coldocument_type2.Caption = "Doc Type";
            this.coldocument_type2.FieldName = "document_type";
            this.coldocument_type2.Name = "coldocument_type2";
            this.coldocument_type2.OptionsColumn.AllowEdit = false;
            this.coldocument_type2.OptionsColumn.AllowFocus = false;
            this.coldocument_type2.OptionsColumn.AllowSize = false;
            this.coldocument_type2.OptionsColumn.FixedWidth = true;
            this.coldocument_type2.OptionsColumn.ReadOnly = true;
            this.coldocument_type2.Visible = true;
            this.coldocument_type2.VisibleIndex = 2;
            this.coldocument_type2.Width = 123;
            // 
            // colReference2
            // 
            this.colReference2.Caption = "Ref";
            this.colReference2.FieldName = "Reference";
            this.colReference2.Name = "colReference2";
            this.colReference2.OptionsColumn.AllowEdit = false;
            this.colReference2.OptionsColumn.AllowSize = false;
            this.colReference2.OptionsColumn.FixedWidth = true;
            this.colReference2.OptionsColumn.ReadOnly = true;
            this.colReference2.Visible = true;
            this.colReference2.VisibleIndex = 3;
            this.colReference2.Width = 96;
            // 
            // colMelvinixAmount
            // 
            this.colMelvinixAmount.DisplayFormat.FormatString = "{0:N2}";
            this.colMelvinixAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMelvinixAmount.FieldName = "MelvinixAmount";
            this.colMelvinixAmount.Name = "colMelvinixAmount";
            this.colMelvinixAmount.OptionsColumn.AllowEdit = false;
            this.colMelvinixAmount.OptionsColumn.AllowFocus = false;
            this.colMelvinixAmount.OptionsColumn.AllowSize = false;
            this.colMelvinixAmount.OptionsColumn.FixedWidth = true;
            this.colMelvinixAmount.OptionsColumn.ReadOnly = true;
            this.colMelvinixAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "MelvinixAmount", "{0:N2}")});
            this.colMelvinixAmount.Visible = true;
            this.colMelvinixAmount.VisibleIndex = 4;
            // 
            // colAccAmount
            // 
            this.colAccAmount.DisplayFormat.FormatString = "{0:N2}";
            this.colAccAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAccAmount.FieldName = "AccAmount";
            this.colAccAmount.Name = "colAccAmount";
            this.colAccAmount.OptionsColumn.AllowEdit = false;
            this.colAccAmount.OptionsColumn.AllowFocus = false;
            this.colAccAmount.OptionsColumn.AllowSize = false;
            this.colAccAmount.OptionsColumn.FixedWidth = true;
            this.colAccAmount.OptionsColumn.ReadOnly = true;
            this.colAccAmount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AccAmount", "{0:N2}")});
            this.colAccAmount.Visible = true;
            this.colAccAmount.VisibleIndex = 5;
            // 
            // colVariance
            // 
            this.colVariance.Caption = "Var";
            this.colVariance.DisplayFormat.FormatString = "{0:N2}";
            this.colVariance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colVariance.FieldName = "Variance";
            this.colVariance.Name = "colVariance";
            this.colVariance.OptionsColumn.AllowEdit = false;
            this.colVariance.OptionsColumn.AllowFocus = false;
            this.colVariance.OptionsColumn.AllowSize = false;
            this.colVariance.OptionsColumn.FixedWidth = true;
            this.colVariance.OptionsColumn.ReadOnly = true;
            this.colVariance.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Variance", "{0:N2}")});
            this.colVariance.Visible = true;
            this.colVariance.VisibleIndex = 6;
            this.colVariance.Width = 60;
            // 
            // colid6
            // 
            this.colid6.FieldName = "id";
            this.colid6.Name = "colid6";
            // 
            // rgDebtors
            // 
            this.rgDebtors.Dock = System.Windows.Forms.DockStyle.Top;
            this.rgDebtors.Location = new System.Drawing.Point(2, 28);
            this.rgDebtors.Name = "rgDebtors";
            this.rgDebtors.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgDebtors.Properties.Appearance.Options.UseBackColor = true;
            this.rgDebtors.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Invoices"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Receipts"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Credits"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Other")});
            this.rgDebtors.Size = new System.Drawing.Size(347, 26);
            this.rgDebtors.TabIndex = 0;
            this.rgDebtors.SelectedIndexChanged += new System.EventHandler(this.rgDebtors_SelectedIndexChanged);
            // 
            // groupControl11
            // 
            this.groupControl11.Controls.Add(this.gridControl9);
            this.groupControl11.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl11.Location = new System.Drawing.Point(500, 38);
            this.groupControl11.Name = "groupControl11";
            this.groupControl11.Size = new System.Drawing.Size(500, 441);
            this.groupControl11.TabIndex = 3;
            this.groupControl11.Text = "Acc Debtors";
            // 
            // groupControl10
            // 
            this.groupControl10.Controls.Add(this.gridControl10);
            this.groupControl10.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl10.Location = new System.Drawing.Point(0, 38);
            this.groupControl10.Name = "groupControl10";
            this.groupControl10.Size = new System.Drawing.Size(500, 441);
            this.groupControl10.TabIndex = 2;
            this.groupControl10.Text = "Melvinix Debtors";
            // 
            // panelControl11
            // 
            this.panelControl11.Controls.Add(this.labelControl5);
            this.panelControl11.Controls.Add(this.deDebtorsFrom);
            this.panelControl11.Controls.Add(this.labelControl3);
            this.panelControl11.Controls.Add(this.deDebtorsTo);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl11.Location = new System.Drawing.Point(0, 0);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Size = new System.Drawing.Size(1351, 38);
            this.panelControl11.TabIndex = 1;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(7, 8);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(60, 16);
            this.labelControl5.TabIndex = 64;
            this.labelControl5.Text = "Date From";
            // 
            // deDebtorsFrom
            // 
            this.deDebtorsFrom.EditValue = new System.DateTime(2018, 3, 1, 13, 48, 44, 0);
            this.deDebtorsFrom.Location = new System.Drawing.Point(73, 5);
            this.deDebtorsFrom.Name = "deDebtorsFrom";
            this.deDebtorsFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDebtorsFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDebtorsFrom.Size = new System.Drawing.Size(100, 23);
            this.deDebtorsFrom.TabIndex = 63;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(190, 8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(45, 16);
            this.labelControl3.TabIndex = 62;
            this.labelControl3.Text = "Date To";
            // 
            // deDebtorsTo
            // 
            this.deDebtorsTo.EditValue = new System.DateTime(2018, 3, 31, 13, 48, 44, 0);
            this.deDebtorsTo.Location = new System.Drawing.Point(256, 5);
            this.deDebtorsTo.Name = "deDebtorsTo";
            this.deDebtorsTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDebtorsTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDebtorsTo.Size = new System.Drawing.Size(100, 23);
            this.deDebtorsTo.TabIndex = 61;
            // 
            // panelControl10
            // 
            this.panelControl10.Controls.Add(this.btnUpdateDebtorAnalysis);
            this.panelControl10.Controls.Add(this.btnGetMelvinixDebtors);
            this.panelControl10.Controls.Add(this.btnGetAccDebtors);
            this.panelControl10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl10.Location = new System.Drawing.Point(0, 479);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new System.Drawing.Size(1351, 44);
            this.panelControl10.TabIndex = 0;
            // 
            // btnUpdateDebtorAnalysis
            // 
            this.btnUpdateDebtorAnalysis.Location = new System.Drawing.Point(1002, 6);
            this.btnUpdateDebtorAnalysis.Name = "btnUpdateDebtorAnalysis";
            this.btnUpdateDebtorAnalysis.Size = new System.Drawing.Size(147, 23);
            this.btnUpdateDebtorAnalysis.TabIndex = 2;
            this.btnUpdateDebtorAnalysis.Text = "Update";
            this.btnUpdateDebtorAnalysis.Click += new System.EventHandler(this.btnUpdateDebtorAnalysis_Click);
            // 
            // btnGetMelvinixDebtors
            // 
            this.btnGetMelvinixDebtors.Location = new System.Drawing.Point(11, 6);
            this.btnGetMelvinixDebtors.Name = "btnGetMelvinixDebtors";
            this.btnGetMelvinixDebtors.Size = new System.Drawing.Size(147, 23);
            this.btnGetMelvinixDebtors.TabIndex = 1;
            this.btnGetMelvinixDebtors.Text = "Get Melvinix Debtors";
            this.btnGetMelvinixDebtors.Click += new System.EventHandler(this.btnGetMelvinixDebtors_Click);
            // 
            // btnGetAccDebtors
            // 
            this.btnGetAccDebtors.Location = new System.Drawing.Point(502, 6);
            this.btnGetAccDebtors.Name = "btnGetAccDebtors";
            this.btnGetAccDebtors.Size = new System.Drawing.Size(147, 23);
            this.btnGetAccDebtors.TabIndex = 0;
            this.btnGetAccDebtors.Text = "Get Acc Debtors";
            this.btnGetAccDebtors.Click += new System.EventHandler(this.btnGetAccDebtors_Click);
            // 
            // xtraTabPage8
            // 
            this.xtraTabPage8.Controls.Add(this.groupControl15);
            this.xtraTabPage8.Controls.Add(this.groupControl13);
            this.xtraTabPage8.Controls.Add(this.groupControl12);
            this.xtraTabPage8.Controls.Add(this.panelControl13);
            this.xtraTabPage8.Controls.Add(this.panelControl12);
            this.xtraTabPage8.Name = "xtraTabPage8";
            this.xtraTabPage8.Size = new System.Drawing.Size(1351, 523);
            this.xtraTabPage8.Text = "Creditors";
            // 
            // groupControl15
            // 
            this.groupControl15.Controls.Add(this.gridControl14);
            this.groupControl15.Controls.Add(this.radioGroup1);
            this.groupControl15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl15.Location = new System.Drawing.Point(1000, 38);
            this.groupControl15.Name = "groupControl15";
            this.groupControl15.Size = new System.Drawing.Size(351, 441);
            this.groupControl15.TabIndex = 6;
            this.groupControl15.Text = "Creditor Analysis";
            // 
            // gridControl14
            // 
            this.gridControl14.DataSource = this.bsTransAnalysis;
            this.gridControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl14.Location = new System.Drawing.Point(2, 54);
            this.gridControl14.MainView = this.gvCredAnalysis;
            this.gridControl14.Name = "gridControl14";
            this.gridControl14.Size = new System.Drawing.Size(347, 385);
            this.gridControl14.TabIndex = 1;
            this.gridControl14.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCredAnalysis});
            // 
            // gvCredAnalysis
            // 
            this.gvCredAnalysis.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn51,
            this.gridColumn52,
            this.gridColumn53,
            this.gridColumn54,
            this.gridColumn55,
            this.gridColumn56,
            this.gridColumn57});
            this.gvCredAnalysis.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            gridFormatRule4.ApplyToRow = true;
            gridFormatRule4.Name = "equel";
            formatConditionRuleExpression4.Expression = "[MelvinixAmount] = [AccAmount]";
            formatConditionRuleExpression4.PredefinedName = "Green Fill, Green Text";
            gridFormatRule4.Rule = formatConditionRuleExpression4;
            gridFormatRule5.ApplyToRow = true;
            gridFormatRule5.Name = "NotEquel";
            formatConditionRuleExpression5.Expression = "[MelvinixAmount] <> [AccAmount]";
            formatConditionRuleExpression5.PredefinedName = "Red Text";
            gridFormatRule5.Rule = formatConditionRuleExpression5;
            this.gvCredAnalysis.FormatRules.Add(gridFormatRule4);
            this.gvCredAnalysis.FormatRules.Add(gridFormatRule5);
            this.gvCredAnalysis.GridControl = this.gridControl14;
            this.gvCredAnalysis.Name = "gvCredAnalysis";
            this.gvCredAnalysis.OptionsSelection.CheckBoxSelectorColumnWidth = 20;
            this.gvCredAnalysis.OptionsSelection.MultiSelect = true;
            this.gvCredAnalysis.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvCredAnalysis.OptionsView.ColumnAutoWidth = false;
            this.gvCredAnalysis.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvCredAnalysis.OptionsView.EnableAppearanceEvenRow = true;
            this.gvCredAnalysis.OptionsView.EnableAppearanceOddRow = true;
            this.gvCredAnalysis.OptionsView.ShowFooter = true;
            this.gvCredAnalysis.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn51
            // 
            this.gridColumn51.DisplayFormat.FormatString = "d";
            this.gridColumn51.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn51.FieldName = "date";
            this.gridColumn51.Name = "gridColumn51";
            this.gridColumn51.OptionsColumn.AllowEdit = false;
            this.gridColumn51.OptionsColumn.AllowFocus = false;
            this.gridColumn51.OptionsColumn.AllowSize = false;
            this.gridColumn51.OptionsColumn.FixedWidth = true;
            this.gridColumn51.OptionsColumn.ReadOnly = true;
            this.gridColumn51.Visible = true;
            this.gridColumn51.VisibleIndex = 1;
            this.gridColumn51.Width = 80;
            // 
            // gridColumn52
            // 
            this.gridColumn52.Caption = "Doc Type";
            this.gridColumn52.FieldName = "document_type";
            this.gridColumn52.Name = "gridColumn52";
            this.gridColumn52.OptionsColumn.AllowEdit = false;
            this.gridColumn52.OptionsColumn.AllowFocus = false;
            this.gridColumn52.OptionsColumn.AllowSize = false;
            this.gridColumn52.OptionsColumn.FixedWidth = true;
            this.gridColumn52.OptionsColumn.ReadOnly = true;
            this.gridColumn52.Visible = true;
            this.gridColumn52.VisibleIndex = 2;
            this.gridColumn52.Width = 123;
            // 
            // gridColumn53
            // 
            this.gridColumn53.Caption = "Ref";
            this.gridColumn53.FieldName = "Reference";
            this.gridColumn53.Name = "gridColumn53";
        }
    }
}
