namespace NorlaNo
{
    partial class frmACCIntegrity
    {
        private void InitializeComponentPart2()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode4 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode5 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode6 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmACCIntegrity));
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 0;
            gridColumn11.Width = 120;
            // 
            // gridColumn12
            // 
            gridColumn12.FieldName = "document_type";
            gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn13
            // 
            gridColumn13.FieldName = "description";
            gridColumn13.Name = "gridColumn13";
            gridColumn13.Visible = true;
            gridColumn13.VisibleIndex = 1;
            gridColumn13.Width = 96;
            // 
            // gridColumn14
            // 
            gridColumn14.Caption = "Debit";
            gridColumn14.DisplayFormat.FormatString = "{0:N2}";
            gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn14.FieldName = "debit";
            gridColumn14.Name = "gridColumn14";
            gridColumn14.OptionsColumn.AllowEdit = false;
            gridColumn14.OptionsColumn.AllowFocus = false;
            gridColumn14.OptionsColumn.AllowSize = false;
            gridColumn14.OptionsColumn.FixedWidth = true;
            gridColumn14.OptionsColumn.ReadOnly = true;
            gridColumn14.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "debit", "{0:N2}")});
            gridColumn14.Visible = true;
            gridColumn14.VisibleIndex = 2;
            gridColumn14.Width = 80;
            // 
            // gridColumn15
            // 
            gridColumn15.Caption = "Credit";
            gridColumn15.DisplayFormat.FormatString = "{0:N2}";
            gridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn15.FieldName = "credit";
            gridColumn15.Name = "gridColumn15";
            gridColumn15.OptionsColumn.AllowEdit = false;
            gridColumn15.OptionsColumn.AllowFocus = false;
            gridColumn15.OptionsColumn.AllowSize = false;
            gridColumn15.OptionsColumn.FixedWidth = true;
            gridColumn15.OptionsColumn.ReadOnly = true;
            gridColumn15.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "credit", "{0:N2}")});
            gridColumn15.Visible = true;
            gridColumn15.VisibleIndex = 3;
            gridColumn15.Width = 80;
            // 
            // gridColumn16
            // 
            gridColumn16.FieldName = "user_reference";
            gridColumn16.Name = "gridColumn16";
            // 
            // gvAccCredits
            // 
            this.gvAccCredits.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn21});
            this.gvAccCredits.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvAccCredits.GridControl = this.gridControl8;
            this.gvAccCredits.Name = "gvAccCredits";
            this.gvAccCredits.OptionsSelection.CheckBoxSelectorColumnWidth = 17;
            this.gvAccCredits.OptionsSelection.MultiSelect = true;
            this.gvAccCredits.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvAccCredits.OptionsView.EnableAppearanceEvenRow = true;
            this.gvAccCredits.OptionsView.EnableAppearanceOddRow = true;
            this.gvAccCredits.OptionsView.ShowFooter = true;
            this.gvAccCredits.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn17
            // 
            this.gridColumn17.FieldName = "ID";
            this.gridColumn17.Name = "gridColumn17";
            // 
            // gridColumn18
            // 
            this.gridColumn18.FieldName = "reference";
            this.gridColumn18.Name = "gridColumn18";
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "CN #";
            this.gridColumn19.FieldName = "user_reference";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.OptionsColumn.AllowEdit = false;
            this.gridColumn19.OptionsColumn.AllowFocus = false;
            this.gridColumn19.OptionsColumn.AllowSize = false;
            this.gridColumn19.OptionsColumn.FixedWidth = true;
            this.gridColumn19.OptionsColumn.ReadOnly = true;
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 0;
            // 
            // gridColumn20
            // 
            this.gridColumn20.DisplayFormat.FormatString = "d";
            this.gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn20.FieldName = "Date";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.OptionsColumn.AllowEdit = false;
            this.gridColumn20.OptionsColumn.AllowFocus = false;
            this.gridColumn20.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn20.OptionsColumn.AllowSize = false;
            this.gridColumn20.OptionsColumn.FixedWidth = true;
            this.gridColumn20.OptionsColumn.ReadOnly = true;
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 1;
            this.gridColumn20.Width = 80;
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Total Exc";
            this.gridColumn21.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn21.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn21.FieldName = "total_exclusive";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.AllowEdit = false;
            this.gridColumn21.OptionsColumn.AllowFocus = false;
            this.gridColumn21.OptionsColumn.AllowSize = false;
            this.gridColumn21.OptionsColumn.FixedWidth = true;
            this.gridColumn21.OptionsColumn.ReadOnly = true;
            this.gridColumn21.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "total_exclusive", "{0:N2}")});
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 2;
            this.gridColumn21.Width = 80;
            // 
            // gridView8
            // 
            this.gridView8.GridControl = this.gridControl8;
            this.gridView8.Name = "gridView8";
            // 
            // gvAccDebtTransactions
            // 
            this.gvAccDebtTransactions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.coldate1,
            this.coldocument_type1,
            this.coluser_reference2,
            this.coldebit1,
            this.colcredit1});
            this.gvAccDebtTransactions.GridControl = this.gridControl9;
            this.gvAccDebtTransactions.Name = "gvAccDebtTransactions";
            this.gvAccDebtTransactions.OptionsView.ShowFooter = true;
            this.gvAccDebtTransactions.OptionsView.ShowGroupPanel = false;
            // 
            // coldate1
            // 
            this.coldate1.DisplayFormat.FormatString = "d";
            this.coldate1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.coldate1.FieldName = "date";
            this.coldate1.Name = "coldate1";
            this.coldate1.OptionsColumn.AllowEdit = false;
            this.coldate1.OptionsColumn.AllowFocus = false;
            this.coldate1.OptionsColumn.AllowSize = false;
            this.coldate1.OptionsColumn.FixedWidth = true;
            this.coldate1.OptionsColumn.ReadOnly = true;
            this.coldate1.Visible = true;
            this.coldate1.VisibleIndex = 0;
            this.coldate1.Width = 70;
            // 
            // coldocument_type1
            // 
            this.coldocument_type1.FieldName = "document_type";
            this.coldocument_type1.Name = "coldocument_type1";
            this.coldocument_type1.Visible = true;
            this.coldocument_type1.VisibleIndex = 1;
            this.coldocument_type1.Width = 202;
            // 
            // coluser_reference2
            // 
            this.coluser_reference2.FieldName = "user_reference";
            this.coluser_reference2.Name = "coluser_reference2";
            this.coluser_reference2.Visible = true;
            this.coluser_reference2.VisibleIndex = 2;
            this.coluser_reference2.Width = 209;
            // 
            // coldebit1
            // 
            this.coldebit1.DisplayFormat.FormatString = "{0:N2}";
            this.coldebit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coldebit1.FieldName = "debit";
            this.coldebit1.Name = "coldebit1";
            this.coldebit1.OptionsColumn.AllowEdit = false;
            this.coldebit1.OptionsColumn.AllowFocus = false;
            this.coldebit1.OptionsColumn.AllowSize = false;
            this.coldebit1.OptionsColumn.FixedWidth = true;
            this.coldebit1.OptionsColumn.ReadOnly = true;
            this.coldebit1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "debit", "{0:N2}")});
            this.coldebit1.Visible = true;
            this.coldebit1.VisibleIndex = 3;
            this.coldebit1.Width = 80;
            // 
            // colcredit1
            // 
            this.colcredit1.DisplayFormat.FormatString = "{0:N2}";
            this.colcredit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colcredit1.FieldName = "credit";
            this.colcredit1.Name = "colcredit1";
            this.colcredit1.OptionsColumn.AllowEdit = false;
            this.colcredit1.OptionsColumn.AllowFocus = false;
            this.colcredit1.OptionsColumn.AllowSize = false;
            this.colcredit1.OptionsColumn.FixedWidth = true;
            this.colcredit1.OptionsColumn.ReadOnly = true;
            this.colcredit1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "credit", "{0:N2}")});
            this.colcredit1.Visible = true;
            this.colcredit1.VisibleIndex = 4;
            this.colcredit1.Width = 80;
            // 
            // gridControl9
            // 
            this.gridControl9.DataSource = this.bsAccDebtors;
            this.gridControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode3.LevelTemplate = this.gvAccDebtTransactions;
            gridLevelNode3.RelationName = "AccGLItems";
            this.gridControl9.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode3});
            this.gridControl9.Location = new System.Drawing.Point(2, 28);
            this.gridControl9.MainView = this.gvAccDebtors;
            this.gridControl9.Name = "gridControl9";
            this.gridControl9.Size = new System.Drawing.Size(496, 411);
            this.gridControl9.TabIndex = 0;
            this.gridControl9.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAccDebtors,
            this.gvAccDebtTransactions});
            // 
            // bsAccDebtors
            // 
            this.bsAccDebtors.DataSource = typeof(NorlaNo.clsIntegrity.AccDebtors);
            // 
            // gvAccDebtors
            // 
            this.gvAccDebtors.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode,
            this.colName,
            this.coltotal_credit,
            this.coltotal_debit,
            this.colbalance});
            this.gvAccDebtors.GridControl = this.gridControl9;
            this.gvAccDebtors.Name = "gvAccDebtors";
            this.gvAccDebtors.OptionsView.ShowFooter = true;
            this.gvAccDebtors.OptionsView.ShowGroupPanel = false;
            // 
            // colCode
            // 
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.OptionsColumn.FixedWidth = true;
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 0;
            this.colCode.Width = 100;
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 138;
            // 
            // coltotal_credit
            // 
            this.coltotal_credit.DisplayFormat.FormatString = "{0:N2}";
            this.coltotal_credit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltotal_credit.FieldName = "total_credit";
            this.coltotal_credit.Name = "coltotal_credit";
            this.coltotal_credit.OptionsColumn.AllowEdit = false;
            this.coltotal_credit.OptionsColumn.AllowFocus = false;
            this.coltotal_credit.OptionsColumn.AllowSize = false;
            this.coltotal_credit.OptionsColumn.FixedWidth = true;
            this.coltotal_credit.OptionsColumn.ReadOnly = true;
            this.coltotal_credit.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "total_credit", "{0:N2}")});
            this.coltotal_credit.Visible = true;
            this.coltotal_credit.VisibleIndex = 3;
            this.coltotal_credit.Width = 80;
            // 
            // coltotal_debit
            // 
            this.coltotal_debit.DisplayFormat.FormatString = "{0:N2}";
            this.coltotal_debit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coltotal_debit.FieldName = "total_debit";
            this.coltotal_debit.Name = "coltotal_debit";
            this.coltotal_debit.OptionsColumn.AllowEdit = false;
            this.coltotal_debit.OptionsColumn.AllowFocus = false;
            this.coltotal_debit.OptionsColumn.AllowSize = false;
            this.coltotal_debit.OptionsColumn.FixedWidth = true;
            this.coltotal_debit.OptionsColumn.ReadOnly = true;
            this.coltotal_debit.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "total_debit", "{0:N2}")});
            this.coltotal_debit.Visible = true;
            this.coltotal_debit.VisibleIndex = 2;
            this.coltotal_debit.Width = 80;
            // 
            // colbalance
            // 
            this.colbalance.DisplayFormat.FormatString = "{0:N2}";
            this.colbalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colbalance.FieldName = "balance";
            this.colbalance.Name = "colbalance";
            this.colbalance.OptionsColumn.AllowEdit = false;
            this.colbalance.OptionsColumn.AllowFocus = false;
            this.colbalance.OptionsColumn.AllowSize = false;
            this.colbalance.OptionsColumn.FixedWidth = true;
            this.colbalance.OptionsColumn.ReadOnly = true;
            this.colbalance.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "balance", "{0:N2}")});
            this.colbalance.Visible = true;
            this.colbalance.VisibleIndex = 4;
            this.colbalance.Width = 80;
            // 
            // gvFeroxDebtTransactions
            // 
            this.gvFeroxDebtTransactions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn24,
            this.gridColumn25});
            this.gvFeroxDebtTransactions.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvFeroxDebtTransactions.GridControl = this.gridControl10;
            this.gvFeroxDebtTransactions.Name = "gvFeroxDebtTransactions";
            this.gvFeroxDebtTransactions.OptionsView.ShowFooter = true;
            this.gvFeroxDebtTransactions.OptionsView.ShowGroupPanel = false;
            this.gvFeroxDebtTransactions.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvFeroxDebtTransactions_FocusedRowChanged);
            // 
            // gridColumn8
            // 
            this.gridColumn8.DisplayFormat.FormatString = "d";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn8.FieldName = "date";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.OptionsColumn.AllowFocus = false;
            this.gridColumn8.OptionsColumn.AllowSize = false;
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.OptionsColumn.ReadOnly = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            this.gridColumn8.Width = 70;
            // 
            // gridColumn22
            // 
            this.gridColumn22.FieldName = "document_type";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 1;
            this.gridColumn22.Width = 202;
            // 
            // gridColumn23
            // 
            this.gridColumn23.FieldName = "user_reference";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 2;
            this.gridColumn23.Width = 209;
            // 
            // gridColumn24
            // 
            this.gridColumn24.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn24.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn24.FieldName = "debit";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.OptionsColumn.AllowEdit = false;
            this.gridColumn24.OptionsColumn.AllowFocus = false;
            this.gridColumn24.OptionsColumn.AllowSize = false;
            this.gridColumn24.OptionsColumn.FixedWidth = true;
            this.gridColumn24.OptionsColumn.ReadOnly = true;
            this.gridColumn24.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "debit", "{0:N2}")});
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 3;
            this.gridColumn24.Width = 80;
            // 
            // gridColumn25
            // 
            this.gridColumn25.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn25.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn25.FieldName = "credit";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.OptionsColumn.AllowEdit = false;
            this.gridColumn25.OptionsColumn.AllowFocus = false;
            this.gridColumn25.OptionsColumn.AllowSize = false;
            this.gridColumn25.OptionsColumn.FixedWidth = true;
            this.gridColumn25.OptionsColumn.ReadOnly = true;
            this.gridColumn25.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "credit", "{0:N2}")});
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 4;
            this.gridColumn25.Width = 80;
            // 
            // gridControl10
            // 
            this.gridControl10.DataSource = this.bsFeroxDebtors;
            this.gridControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode4.LevelTemplate = this.gvFeroxDebtTransactions;
            gridLevelNode4.RelationName = "FeroxItems";
            this.gridControl10.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode4});
            this.gridControl10.Location = new System.Drawing.Point(2, 28);
            this.gridControl10.MainView = this.gvFeroxDebtors;
            this.gridControl10.Name = "gridControl10";
            this.gridControl10.Size = new System.Drawing.Size(496, 411);
            this.gridControl10.TabIndex = 1;
            this.gridControl10.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFeroxDebtors,
            this.gvFeroxDebtTransactions});
            // 
            // bsFeroxDebtors
            // 
            this.bsFeroxDebtors.DataSource = typeof(NorlaNo.clsIntegrity.FeroxDebtors);
            // 
            // gvFeroxDebtors
            // 
            this.gvFeroxDebtors.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn26,
            this.gridColumn27,
            this.gridColumn28,
            this.gridColumn29,
            this.gridColumn30});
            this.gvFeroxDebtors.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvFeroxDebtors.GridControl = this.gridControl10;
            this.gvFeroxDebtors.Name = "gvFeroxDebtors";
            this.gvFeroxDebtors.OptionsView.ShowFooter = true;
            this.gvFeroxDebtors.OptionsView.ShowGroupPanel = false;
            this.gvFeroxDebtors.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvFeroxDebtors_FocusedRowChanged);
            // 
            // gridColumn26
            // 
            this.gridColumn26.FieldName = "Code";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.OptionsColumn.FixedWidth = true;
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 0;
            this.gridColumn26.Width = 100;
            // 
            // gridColumn27
            // 
            this.gridColumn27.FieldName = "Name";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.Visible = true;
            this.gridColumn27.VisibleIndex = 1;
            this.gridColumn27.Width = 138;
            // 
            // gridColumn28
            // 
            this.gridColumn28.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn28.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn28.FieldName = "total_credit";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.OptionsColumn.AllowEdit = false;
            this.gridColumn28.OptionsColumn.AllowFocus = false;
            this.gridColumn28.OptionsColumn.AllowSize = false;
            this.gridColumn28.OptionsColumn.FixedWidth = true;
            this.gridColumn28.OptionsColumn.ReadOnly = true;
            this.gridColumn28.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "total_credit", "{0:N2}")});
            this.gridColumn28.Visible = true;
            this.gridColumn28.VisibleIndex = 3;
            this.gridColumn28.Width = 80;
            // 
            // gridColumn29
            // 
            this.gridColumn29.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn29.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn29.FieldName = "total_debit";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.OptionsColumn.AllowEdit = false;
            this.gridColumn29.OptionsColumn.AllowFocus = false;
            this.gridColumn29.OptionsColumn.AllowSize = false;
            this.gridColumn29.OptionsColumn.FixedWidth = true;
            this.gridColumn29.OptionsColumn.ReadOnly = true;
            this.gridColumn29.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "total_debit", "{0:N2}")});
            this.gridColumn29.Visible = true;
            this.gridColumn29.VisibleIndex = 2;
            this.gridColumn29.Width = 80;
            // 
            // gridColumn30
            // 
            this.gridColumn30.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn30.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn30.FieldName = "balance";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.OptionsColumn.AllowEdit = false;
            this.gridColumn30.OptionsColumn.AllowFocus = false;
            this.gridColumn30.OptionsColumn.AllowSize = false;
            this.gridColumn30.OptionsColumn.FixedWidth = true;
            this.gridColumn30.OptionsColumn.ReadOnly = true;
            this.gridColumn30.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "balance", "{0:N2}")});
            this.gridColumn30.Visible = true;
            this.gridColumn30.VisibleIndex = 4;
            this.gridColumn30.Width = 80;
            // 
            // gvFeroxCredTransactions
            // 
            this.gvFeroxCredTransactions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn31,
            this.gridColumn32,
            this.gridColumn33,
            this.gridColumn34,
            this.gridColumn35});
            this.gvFeroxCredTransactions.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvFeroxCredTransactions.GridControl = this.gridControl11;
            this.gvFeroxCredTransactions.Name = "gvFeroxCredTransactions";
            this.gvFeroxCredTransactions.OptionsView.ShowFooter = true;
            this.gvFeroxCredTransactions.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn31
            // 
            this.gridColumn31.DisplayFormat.FormatString = "d";
            this.gridColumn31.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn31.FieldName = "date";
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn31.OptionsColumn.AllowEdit = false;
            this.gridColumn31.OptionsColumn.AllowFocus = false;
            this.gridColumn31.OptionsColumn.AllowSize = false;
            this.gridColumn31.OptionsColumn.FixedWidth = true;
            this.gridColumn31.OptionsColumn.ReadOnly = true;
            this.gridColumn31.Visible = true;
            this.gridColumn31.VisibleIndex = 0;
            this.gridColumn31.Width = 70;
            // 
            // gridColumn32
            // 
            this.gridColumn32.FieldName = "document_type";
            this.gridColumn32.Name = "gridColumn32";
            this.gridColumn32.Visible = true;
            this.gridColumn32.VisibleIndex = 1;
            this.gridColumn32.Width = 202;
            // 
            // gridColumn33
            // 
            this.gridColumn33.FieldName = "user_reference";
            this.gridColumn33.Name = "gridColumn33";
            this.gridColumn33.Visible = true;
            this.gridColumn33.VisibleIndex = 2;
            this.gridColumn33.Width = 209;
            // 
            // gridColumn34
            // 
            this.gridColumn34.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn34.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn34.FieldName = "debit";
            this.gridColumn34.Name = "gridColumn34";
            this.gridColumn34.OptionsColumn.AllowEdit = false;
            this.gridColumn34.OptionsColumn.AllowFocus = false;
            this.gridColumn34.OptionsColumn.AllowSize = false;
            this.gridColumn34.OptionsColumn.FixedWidth = true;
            this.gridColumn34.OptionsColumn.ReadOnly = true;
            this.gridColumn34.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "debit", "{0:N2}")});
            this.gridColumn34.Visible = true;
            this.gridColumn34.VisibleIndex = 3;
            this.gridColumn34.Width = 80;
            // 
            // gridColumn35
            // 
            this.gridColumn35.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn35.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn35.FieldName = "credit";
            this.gridColumn35.Name = "gridColumn35";
            this.gridColumn35.OptionsColumn.AllowEdit = false;
            this.gridColumn35.OptionsColumn.AllowFocus = false;
            this.gridColumn35.OptionsColumn.AllowSize = false;
            this.gridColumn35.OptionsColumn.FixedWidth = true;
            this.gridColumn35.OptionsColumn.ReadOnly = true;
            this.gridColumn35.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "credit", "{0:N2}")});
            this.gridColumn35.Visible = true;
            this.gridColumn35.VisibleIndex = 4;
            this.gridColumn35.Width = 80;
            // 
            // gridControl11
            // 
            this.gridControl11.DataSource = this.bsFeroxDebtors;
            this.gridControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode5.LevelTemplate = this.gvFeroxCredTransactions;
            gridLevelNode5.RelationName = "FeroxItems";
            this.gridControl11.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode5});
            this.gridControl11.Location = new System.Drawing.Point(2, 28);
            this.gridControl11.MainView = this.gvFeroxCreditors;
            this.gridControl11.Name = "gridControl11";
            this.gridControl11.Size = new System.Drawing.Size(496, 411);
            this.gridControl11.TabIndex = 1;
            this.gridControl11.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFeroxCreditors,
            this.gvFeroxCredTransactions});
            // 
            // gvFeroxCreditors
            // 
            this.gvFeroxCreditors.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn36,
            this.gridColumn37,
            this.gridColumn38,
            this.gridColumn39,
            this.gridColumn40});
            this.gvFeroxCreditors.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvFeroxCreditors.GridControl = this.gridControl11;
            this.gvFeroxCreditors.Name = "gvFeroxCreditors";
            this.gvFeroxCreditors.OptionsView.ShowFooter = true;
            this.gvFeroxCreditors.OptionsView.ShowGroupPanel = false;
            this.gvFeroxCreditors.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvFeroxCreditors_FocusedRowChanged);
            // 
            // gridColumn36
            // 
            this.gridColumn36.FieldName = "Code";
            this.gridColumn36.Name = "gridColumn36";
            this.gridColumn36.OptionsColumn.FixedWidth = true;
            this.gridColumn36.OptionsColumn.ReadOnly = true;
            this.gridColumn36.Visible = true;
            this.gridColumn36.VisibleIndex = 0;
            this.gridColumn36.Width = 100;
            // 
            // gridColumn37
            // 
            this.gridColumn37.FieldName = "Name";
            this.gridColumn37.Name = "gridColumn37";
            this.gridColumn37.Visible = true;
            this.gridColumn37.VisibleIndex = 1;
            this.gridColumn37.Width = 138;
            // 
            // gridColumn38
            // 
            this.gridColumn38.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn38.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn38.FieldName = "total_credit";
            this.gridColumn38.Name = "gridColumn38";
            this.gridColumn38.OptionsColumn.AllowEdit = false;
            this.gridColumn38.OptionsColumn.AllowFocus = false;
            this.gridColumn38.OptionsColumn.AllowSize = false;
            this.gridColumn38.OptionsColumn.FixedWidth = true;
            this.gridColumn38.OptionsColumn.ReadOnly = true;
            this.gridColumn38.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "total_credit", "{0:N2}")});
            this.gridColumn38.Visible = true;
            this.gridColumn38.VisibleIndex = 3;
            this.gridColumn38.Width = 80;
            // 
            // gridColumn39
            // 
            this.gridColumn39.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn39.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn39.FieldName = "total_debit";
            this.gridColumn39.Name = "gridColumn39";
            this.gridColumn39.OptionsColumn.AllowEdit = false;
            this.gridColumn39.OptionsColumn.AllowFocus = false;
            this.gridColumn39.OptionsColumn.AllowSize = false;
            this.gridColumn39.OptionsColumn.FixedWidth = true;
            this.gridColumn39.OptionsColumn.ReadOnly = true;
            this.gridColumn39.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "total_debit", "{0:N2}")});
            this.gridColumn39.Visible = true;
            this.gridColumn39.VisibleIndex = 2;
            this.gridColumn39.Width = 80;
            // 
            // gridColumn40
            // 
            this.gridColumn40.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn40.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn40.FieldName = "balance";
            this.gridColumn40.Name = "gridColumn40";
            this.gridColumn40.OptionsColumn.AllowEdit = false;
            this.gridColumn40.OptionsColumn.AllowFocus = false;
            this.gridColumn40.OptionsColumn.AllowSize = false;
            this.gridColumn40.OptionsColumn.FixedWidth = true;
            this.gridColumn40.OptionsColumn.ReadOnly = true;
            this.gridColumn40.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "balance", "{0:N2}")});
            this.gridColumn40.Visible = true;
            this.gridColumn40.VisibleIndex = 4;
            this.gridColumn40.Width = 80;
            // 
            // gvAccCredTransactions
            // 
            this.gvAccCredTransactions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn41,
            this.gridColumn42,
            this.gridColumn43,
            this.gridColumn44,
            this.gridColumn45});
            this.gvAccCredTransactions.GridControl = this.gridControl12;
            this.gvAccCredTransactions.Name = "gvAccCredTransactions";
            this.gvAccCredTransactions.OptionsView.ShowFooter = true;
            this.gvAccCredTransactions.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn41
            // 
            this.gridColumn41.DisplayFormat.FormatString = "d";
            this.gridColumn41.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn41.FieldName = "date";
            this.gridColumn41.Name = "gridColumn41";
            this.gridColumn41.OptionsColumn.AllowEdit = false;
            this.gridColumn41.OptionsColumn.AllowFocus = false;
            this.gridColumn41.OptionsColumn.AllowSize = false;
            this.gridColumn41.OptionsColumn.FixedWidth = true;
            this.gridColumn41.OptionsColumn.ReadOnly = true;
            this.gridColumn41.Visible = true;
            this.gridColumn41.VisibleIndex = 0;
            this.gridColumn41.Width = 70;
            // 
            // gridColumn42
            // 
            this.gridColumn42.FieldName = "document_type";
            this.gridColumn42.Name = "gridColumn42";
            this.gridColumn42.Visible = true;
            this.gridColumn42.VisibleIndex = 1;
            this.gridColumn42.Width = 202;
            // 
            // gridColumn43
            // 
            this.gridColumn43.FieldName = "user_reference";
            this.gridColumn43.Name = "gridColumn43";
            this.gridColumn43.Visible = true;
            this.gridColumn43.VisibleIndex = 2;
            this.gridColumn43.Width = 209;
            // 
            // gridColumn44
            // 
            this.gridColumn44.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn44.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn44.FieldName = "debit";
            this.gridColumn44.Name = "gridColumn44";
            this.gridColumn44.OptionsColumn.AllowEdit = false;
            this.gridColumn44.OptionsColumn.AllowFocus = false;
            this.gridColumn44.OptionsColumn.AllowSize = false;
            this.gridColumn44.OptionsColumn.FixedWidth = true;
            this.gridColumn44.OptionsColumn.ReadOnly = true;
            this.gridColumn44.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "debit", "{0:N2}")});
            this.gridColumn44.Visible = true;
            this.gridColumn44.VisibleIndex = 3;
            this.gridColumn44.Width = 80;
            // 
            // gridColumn45
            // 
            this.gridColumn45.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn45.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn45.FieldName = "credit";
            this.gridColumn45.Name = "gridColumn45";
            this.gridColumn45.OptionsColumn.AllowEdit = false;
            this.gridColumn45.OptionsColumn.AllowFocus = false;
            this.gridColumn45.OptionsColumn.AllowSize = false;
            this.gridColumn45.OptionsColumn.FixedWidth = true;
            this.gridColumn45.OptionsColumn.ReadOnly = true;
            this.gridColumn45.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "credit", "{0:N2}")});
            this.gridColumn45.Visible = true;
            this.gridColumn45.VisibleIndex = 4;
            this.gridColumn45.Width = 80;
            // 
            // gridControl12
            // 
            this.gridControl12.DataSource = this.bsAccDebtors;
            this.gridControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode6.LevelTemplate = this.gvAccCredTransactions;
            gridLevelNode6.RelationName = "AccGLItems";
            this.gridControl12.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode6});
            this.gridControl12.Location = new System.Drawing.Point(2, 28);
            this.gridControl12.MainView = this.gvAccCreditors;
            this.gridControl12.Name = "gridControl12";
            this.gridControl12.Size = new System.Drawing.Size(496, 411);
            this.gridControl12.TabIndex = 0;
            this.gridControl12.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAccCreditors,
            this.gvAccCredTransactions});
            // 
            // gvAccCreditors
            // 
            this.gvAccCreditors.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn46,
            this.gridColumn47,
            this.gridColumn48,
            this.gridColumn49,
            this.gridColumn50});
            this.gvAccCreditors.GridControl = this.gridControl12;
            this.gvAccCreditors.Name = "gvAccCreditors";
            this.gvAccCreditors.OptionsView.ShowFooter = true;
            this.gvAccCreditors.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn46
            // 
            this.gridColumn46.FieldName = "Code";
            this.gridColumn46.Name = "gridColumn46";
            this.gridColumn46.OptionsColumn.AllowSize = false;
            this.gridColumn46.OptionsColumn.FixedWidth = true;
            this.gridColumn46.Visible = true;
            this.gridColumn46.VisibleIndex = 0;
            this.gridColumn46.Width = 100;
            // 
            // gridColumn47
            // 
            this.gridColumn47.FieldName = "Name";
            this.gridColumn47.Name = "gridColumn47";
            this.gridColumn47.Visible = true;
            this.gridColumn47.VisibleIndex = 1;
            this.gridColumn47.Width = 138;
            // 
            // gridColumn48
            // 
            this.gridColumn48.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn48.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn48.FieldName = "total_credit";
            this.gridColumn48.Name = "gridColumn48";
            this.gridColumn48.OptionsColumn.AllowEdit = false;
            this.gridColumn48.OptionsColumn.AllowFocus = false;
            this.gridColumn48.OptionsColumn.AllowSize = false;
            this.gridColumn48.OptionsColumn.FixedWidth = true;
            this.gridColumn48.OptionsColumn.ReadOnly = true;
            this.gridColumn48.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "total_credit", "{0:N2}")});
            this.gridColumn48.Visible = true;
            this.gridColumn48.VisibleIndex = 3;
            this.gridColumn48.Width = 80;
            // 
            // gridColumn49
            // 
            this.gridColumn49.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn49.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn49.FieldName = "total_debit";
            this.gridColumn49.Name = "gridColumn49";
            this.gridColumn49.OptionsColumn.AllowEdit = false;
            this.gridColumn49.OptionsColumn.AllowFocus = false;
            this.gridColumn49.OptionsColumn.AllowSize = false;
            this.gridColumn49.OptionsColumn.FixedWidth = true;
            this.gridColumn49.OptionsColumn.ReadOnly = true;
            this.gridColumn49.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "total_debit", "{0:N2}")});
            this.gridColumn49.Visible = true;
            this.gridColumn49.VisibleIndex = 2;
            this.gridColumn49.Width = 80;
            // 
            // gridColumn50
            // 
            this.gridColumn50.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn50.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn50.FieldName = "balance";
            this.gridColumn50.Name = "gridColumn50";
            this.gridColumn50.OptionsColumn.AllowEdit = false;
            this.gridColumn50.OptionsColumn.AllowFocus = false;
            this.gridColumn50.OptionsColumn.AllowSize = false;
            this.gridColumn50.OptionsColumn.FixedWidth = true;
            this.gridColumn50.OptionsColumn.ReadOnly = true;
            this.gridColumn50.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "balance", "{0:N2}")});
            this.gridColumn50.Visible = true;
            this.gridColumn50.VisibleIndex = 4;
            this.gridColumn50.Width = 80;
            // 
            // colActualCost
            // 
            this.colActualCost.DisplayFormat.FormatString = "{0:N2}";
            this.colActualCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colActualCost.FieldName = "ActualCost";
            this.colActualCost.Name = "colActualCost";
            this.colActualCost.OptionsColumn.AllowEdit = false;
            this.colActualCost.OptionsColumn.AllowFocus = false;
            this.colActualCost.OptionsColumn.AllowSize = false;
            this.colActualCost.OptionsColumn.FixedWidth = true;
            this.colActualCost.OptionsColumn.ReadOnly = true;
            this.colActualCost.Visible = true;
            this.colActualCost.VisibleIndex = 7;
            this.colActualCost.Width = 80;
            // 
            // colaccount_number1
            // 
            this.colaccount_number1.Caption = "Account";
            this.colaccount_number1.FieldName = "account_number";
            this.colaccount_number1.Name = "colaccount_number1";
            this.colaccount_number1.OptionsColumn.FixedWidth = true;
            this.colaccount_number1.OptionsColumn.ReadOnly = true;
            this.colaccount_number1.Visible = true;
            this.colaccount_number1.VisibleIndex = 0;
            this.colaccount_number1.Width = 100;
            // 
            // colSalesVar
            // 
            this.colSalesVar.DisplayFormat.FormatString = "{0:N2}";
            this.colSalesVar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSalesVar.FieldName = "SalesVar";
            this.colSalesVar.Name = "colSalesVar";
            this.colSalesVar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SalesVar", "{0:N2}")});
            this.colSalesVar.Visible = true;
            this.colSalesVar.VisibleIndex = 7;
            // 
            // colCOSVar
            // 
            this.colCOSVar.DisplayFormat.FormatString = "{0:N2}";
            this.colCOSVar.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCOSVar.FieldName = "COSVar";
            this.colCOSVar.Name = "colCOSVar";
            this.colCOSVar.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "COSVar", "{0:N2}")});
            this.colCOSVar.Visible = true;
            this.colCOSVar.VisibleIndex = 10;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 550);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1355, 29);
            this.panelControl1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(2, 2);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 25);
            this.btnClose.TabIndex = 30;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(1355, 550);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage7,
            this.xtraTabPage8,
            this.xtraTabPage9});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.groupControl2);
            this.xtraTabPage1.Controls.Add(this.groupControl1);
            this.xtraTabPage1.Controls.Add(this.panelControl2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1351, 523);
            this.xtraTabPage1.Text = "Inventory Stock";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.gridControl2);
            this.groupControl2.Controls.Add(this.panelControl3);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl2.Location = new System.Drawing.Point(415, 33);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(547, 490);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = "Ferox Inventory";
            // 
            // gridControl2
            // 
            this.gridControl2.DataSource = this.bsFeroxInventoryStock;
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.Location = new System.Drawing.Point(2, 28);
            this.gridControl2.MainView = this.gvFeroxStock;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(543, 431);
            this.gridControl2.TabIndex = 1;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFeroxStock});
            // 
            // bsFeroxInventoryStock
            // 
            this.bsFeroxInventoryStock.DataSource = typeof(NorlaNo.clsIntegrity.FeroxInventoryStock);
            // 
            // gvFeroxStock
            // 
            this.gvFeroxStock.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItemCode1,
            this.colDescription,
            this.colQty1,
            this.colLRCost,
            this.colLRDate,
            this.colIsService});
            this.gvFeroxStock.GridControl = this.gridControl2;
            this.gvFeroxStock.Name = "gvFeroxStock";
            this.gvFeroxStock.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvFeroxStock.OptionsSelection.MultiSelect = true;
            this.gvFeroxStock.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvFeroxStock.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.gvFeroxStock.OptionsView.ShowGroupPanel = false;
            // 
            // colItemCode1
            // 
            this.colItemCode1.FieldName = "ItemCode";
            this.colItemCode1.Name = "colItemCode1";
            this.colItemCode1.Visible = true;
            this.colItemCode1.VisibleIndex = 1;
            this.colItemCode1.Width = 85;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            this.colDescription.Width = 85;
            // 
            // colQty1
            // 
            this.colQty1.DisplayFormat.FormatString = "{0:0}";
            this.colQty1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQty1.FieldName = "Qty";
            this.colQty1.Name = "colQty1";
            this.colQty1.OptionsColumn.AllowEdit = false;
            this.colQty1.OptionsColumn.AllowFocus = false;
            this.colQty1.OptionsColumn.AllowSize = false;
            this.colQty1.OptionsColumn.FixedWidth = true;
            this.colQty1.OptionsColumn.ReadOnly = true;
            this.colQty1.Visible = true;
            this.colQty1.VisibleIndex = 3;
            this.colQty1.Width = 35;
            // 
            // colLRCost
            // 
            this.colLRCost.DisplayFormat.FormatString = "{0:N2}";
            this.colLRCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLRCost.FieldName = "LRCost";
            this.colLRCost.Name = "colLRCost";
            this.colLRCost.OptionsColumn.AllowEdit = false;
            this.colLRCost.OptionsColumn.AllowFocus = false;
            this.colLRCost.OptionsColumn.AllowSize = false;
            this.colLRCost.OptionsColumn.FixedWidth = true;
            this.colLRCost.OptionsColumn.ReadOnly = true;
            this.colLRCost.Visible = true;
            this.colLRCost.VisibleIndex = 4;
            this.colLRCost.Width = 80;
            // 
            // colLRDate
            // 
            this.colLRDate.DisplayFormat.FormatString = "d";
            this.colLRDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLRDate.FieldName = "LRDate";
            this.colLRDate.Name = "colLRDate";
            this.colLRDate.OptionsColumn.AllowEdit = false;
            this.colLRDate.OptionsColumn.AllowFocus = false;
            this.colLRDate.OptionsColumn.AllowSize = false;
            this.colLRDate.OptionsColumn.FixedWidth = true;
            this.colLRDate.OptionsColumn.ReadOnly = true;
            this.colLRDate.Visible = true;
            this.colLRDate.VisibleIndex = 5;
            this.colLRDate.Width = 80;
            // 
            // colIsService
            // 
            this.colIsService.Caption = "Serv";
            this.colIsService.FieldName = "IsService";
            this.colIsService.Name = "colIsService";
            this.colIsService.OptionsColumn.AllowEdit = false;
            this.colIsService.OptionsColumn.AllowFocus = false;
            this.colIsService.OptionsColumn.AllowSize = false;
            this.colIsService.OptionsColumn.FixedWidth = true;
            this.colIsService.OptionsColumn.ReadOnly = true;
            this.colIsService.Visible = true;
            this.colIsService.VisibleIndex = 6;
            this.colIsService.Width = 50;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnAutoUpdateAccQty);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(2, 459);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(543, 29);
            this.panelControl3.TabIndex = 0;
            // 
            // btnAutoUpdateAccQty
            // 
            this.btnAutoUpdateAccQty.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAutoUpdateAccQty.Image = ((System.Drawing.Image)(resources.GetObject("btnAutoUpdateAccQty.Image")));
            this.btnAutoUpdateAccQty.Location = new System.Drawing.Point(2, 2);
            this.btnAutoUpdateAccQty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAutoUpdateAccQty.Name = "btnAutoUpdateAccQty";
            this.btnAutoUpdateAccQty.Size = new System.Drawing.Size(185, 25);
            this.btnAutoUpdateAccQty.TabIndex = 56;
            this.btnAutoUpdateAccQty.Text = "Auto Update Quantities";
            this.btnAutoUpdateAccQty.Click += new System.EventHandler(this.btnAutoUpdateAccQty_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridControl1);
            this.groupControl1.Controls.Add(this.panelControl4);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupControl1.Location = new System.Drawing.Point(0, 33);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(415, 490);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Current Accounting Stock";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsAccInventoryStock;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(2, 28);
            this.gridControl1.MainView = this.gvAccStock;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(411, 431);
            this.gridControl1.TabIndex = 2;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAccStock});
            // 
            // bsAccInventoryStock
            // 
            this.bsAccInventoryStock.DataSource = typeof(NorlaNo.clsIntegrity.AccInventoryStock);
            // 
            // gvAccStock
            // 
            this.gvAccStock.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colItemCode,
            this.colQty,
            this.colPurchasePrice,
            this.colPurchaseDate});
            this.gvAccStock.GridControl = this.gridControl1;
            this.gvAccStock.Name = "gvAccStock";
            this.gvAccStock.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.gvAccStock.OptionsSelection.MultiSelect = true;
            this.gvAccStock.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvAccStock.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.gvAccStock.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvAccStock_RowClick);
            this.gvAccStock.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvAccStock_RowStyle);
            this.gvAccStock.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvAccStock_FocusedRowChanged);
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // colItemCode
            // 
            this.colItemCode.FieldName = "ItemCode";
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.Visible = true;
            this.colItemCode.VisibleIndex = 1;
            this.colItemCode.Width = 92;
            // 
            // colQty
            // 
            this.colQty.DisplayFormat.FormatString = "{0:0}";
            this.colQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQty.FieldName = "Qty";
            this.colQty.Name = "colQty";
            this.colQty.OptionsColumn.AllowEdit = false;
            this.colQty.OptionsColumn.AllowFocus = false;
            this.colQty.OptionsColumn.AllowSize = false;
            this.colQty.OptionsColumn.FixedWidth = true;
            this.colQty.OptionsColumn.ReadOnly = true;
            this.colQty.Visible = true;
            this.colQty.VisibleIndex = 2;
            this.colQty.Width = 35;
            // 
            // colPurchasePrice
            // 
            this.colPurchasePrice.Caption = "Price";
            this.colPurchasePrice.DisplayFormat.FormatString = "{0:N2}";
            this.colPurchasePrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPurchasePrice.FieldName = "PurchasePrice";
            this.colPurchasePrice.Name = "colPurchasePrice";
            this.colPurchasePrice.OptionsColumn.AllowEdit = false;
            this.colPurchasePrice.OptionsColumn.AllowFocus = false;
            this.colPurchasePrice.OptionsColumn.AllowSize = false;
            this.colPurchasePrice.OptionsColumn.FixedWidth = true;
            this.colPurchasePrice.OptionsColumn.ReadOnly = true;
            this.colPurchasePrice.Visible = true;
            this.colPurchasePrice.VisibleIndex = 3;
            this.colPurchasePrice.Width = 80;
            // 
            // colPurchaseDate
            // 
            this.colPurchaseDate.Caption = "Date";
            this.colPurchaseDate.DisplayFormat.FormatString = "d";
            this.colPurchaseDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colPurchaseDate.FieldName = "PurchaseDate";
            this.colPurchaseDate.Name = "colPurchaseDate";
            this.colPurchaseDate.OptionsColumn.AllowEdit = false;
            this.colPurchaseDate.OptionsColumn.AllowFocus = false;
            this.colPurchaseDate.OptionsColumn.AllowSize = false;
            this.colPurchaseDate.OptionsColumn.FixedWidth = true;
            this.colPurchaseDate.OptionsColumn.ReadOnly = true;
            this.colPurchaseDate.Visible = true;
            this.colPurchaseDate.VisibleIndex = 4;
            this.colPurchaseDate.Width = 80;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.spinEdit1);
            this.panelControl4.Controls.Add(this.btnSetAccQty);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(2, 459);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(411, 29);
            this.panelControl4.TabIndex = 1;
            // 
            // spinEdit1
            // 
            this.spinEdit1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit1.Location = new System.Drawing.Point(129, 4);
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit1.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.spinEdit1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEdit1.Size = new System.Drawing.Size(65, 24);
            this.spinEdit1.TabIndex = 56;
            // 
            // btnSetAccQty
            // 
            this.btnSetAccQty.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSetAccQty.Image = ((System.Drawing.Image)(resources.GetObject("btnSetAccQty.Image")));
            this.btnSetAccQty.Location = new System.Drawing.Point(2, 2);
            this.btnSetAccQty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetAccQty.Name = "btnSetAccQty";
            this.btnSetAccQty.Size = new System.Drawing.Size(121, 25);
            this.btnSetAccQty.TabIndex = 55;
            this.btnSetAccQty.Text = "Set Quantity to";
            this.btnSetAccQty.Click += new System.EventHandler(this.btnSetAccQty_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnLoadAccInv);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1351, 33);
            this.panelControl2.TabIndex = 0;
            // 
            // btnLoadAccInv
            // 
            this.btnLoadAccInv.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLoadAccInv.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadAccInv.Image")));
            this.btnLoadAccInv.Location = new System.Drawing.Point(2, 2);
            this.btnLoadAccInv.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnLoadAccInv.Name = "btnLoadAccInv";
            this.btnLoadAccInv.Size = new System.Drawing.Size(123, 29);
            this.btnLoadAccInv.TabIndex = 54;
            this.btnLoadAccInv.Text = "Load Stock";
            this.btnLoadAccInv.Click += new System.EventHandler(this.btnLoadAccInv_Click);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.xtraTabControl2);
            this.xtraTabPage2.Controls.Add(this.panelControl5);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1351, 523);
            this.xtraTabPage2.Text = "Update Invoice && Credit Cost";
        }
    }
}
