using System.Windows.Forms;

namespace NorlaNo.Controls
{
    partial class ctrlData
    {
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression5 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule4 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression6 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule5 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression7 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule6 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression8 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlData));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule7 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue2 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule8 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue3 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule9 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue4 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule10 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue5 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule11 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue6 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule12 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue7 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule13 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue8 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule14 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue9 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule15 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue10 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule16 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue11 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule17 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue12 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule18 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue13 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule19 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue14 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule20 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue15 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule21 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue16 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule22 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue17 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule23 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue18 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule24 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue19 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule25 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue20 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule26 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue21 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule27 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue22 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule28 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue23 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule29 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue24 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule30 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue25 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule31 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue26 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule32 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue27 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule33 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue28 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule34 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue29 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule35 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue30 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule36 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue31 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule37 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue32 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule38 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue33 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule39 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue34 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule40 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue35 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule41 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue36 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule42 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue37 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule43 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue38 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule44 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue39 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule45 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue40 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule46 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue41 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule47 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue42 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule48 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue43 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule49 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue44 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule50 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue45 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule51 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue46 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule52 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue47 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule53 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue48 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule54 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue49 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule55 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue50 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule56 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue51 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule57 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue52 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule58 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue53 = new DevExpress.XtraEditors.FormatConditionRuleValue();
            this.components = new System.ComponentModel.Container();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPeriod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsDataTransactionsSummary = new BindingSource(this.components);
            this.gvSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGLAccountNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLAccountName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLAccountType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountM1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountM2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountM3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountM4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountM5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountM6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountM7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountM8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountM9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountM10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountM11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountM12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountMTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPercOfRevenue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPercOfExpense = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM1A = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM1P = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM2P = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM3P = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM4P = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM5P = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM6P = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM7P = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM8P = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM9P = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM10P = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM11P = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM12P = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM1E = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM2E = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM3E = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM4E = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM5E = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM6E = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM7E = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM8E = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM9E = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM10E = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM11E = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM12E = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bsDataTransactionsSummaryNoDetail = new BindingSource(this.components);
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gvSCG = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM2A = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM3A = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM4A = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM5A = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM6A = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM7A = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM8A = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM9A = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM10A = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM11A = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colM12A = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnExportToMaster = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.pmMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbtnViewGLAccount = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbtnViewTransDocument = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnChangeGLAcc = new DevExpress.XtraBars.BarButtonItem();
            this.pmDetailMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.bsNPL = new BindingSource(this.components);
            this.gvPL = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn46 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn47 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn48 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn49 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn50 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn51 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn52 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn53 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl4 = new DevExpress.XtraGrid.GridControl();
            this.bsEPerc = new BindingSource(this.components);
            this.gvEXPP = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn36 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn37 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn38 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn39 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn40 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn41 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn42 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn43 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataTransactionsSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataTransactionsSummaryNoDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSCG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pmMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmDetailMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNPL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEPerc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEXPP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            this.SuspendLayout();
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPeriod,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.colID,
            this.colAccountNumber});
            this.gvDetail.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvDetail.GridControl = this.gridControl1;
            this.gvDetail.GroupCount = 1;
            this.gvDetail.GroupPanelText = "Transaction Period";
            this.gvDetail.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DebitAmount", this.gridColumn4, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CreditAmount", this.gridColumn5, "{0:N2}")});
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsDetail.ShowDetailTabs = false;
            this.gvDetail.OptionsView.EnableAppearanceEvenRow = true;
            this.gvDetail.OptionsView.EnableAppearanceOddRow = true;
            this.gvDetail.OptionsView.ShowFooter = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPeriod, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvDetail.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvDetail_RowClick);
            this.gvDetail.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvDetail_RowCellClick);
            this.gvDetail.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvDetail_FocusedRowChanged);
            this.gvDetail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvDetail_MouseUp);
            // 
            // colPeriod
            // 
            this.colPeriod.FieldName = "Period";
            this.colPeriod.Name = "colPeriod";
            this.colPeriod.Visible = true;
            this.colPeriod.VisibleIndex = 0;
            this.colPeriod.Width = 40;
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "TransDate";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.OptionsColumn.AllowSize = false;
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 90;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Description";
            this.gridColumn2.FieldName = "Description";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 233;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Reference";
            this.gridColumn3.FieldName = "Reference";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowSize = false;
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 120;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Debit";
            this.gridColumn4.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "DebitAmount";
            this.gridColumn4.GroupFormat.FormatString = "{0:N2}";
            this.gridColumn4.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsColumn.AllowFocus = false;
            this.gridColumn4.OptionsColumn.AllowSize = false;
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.OptionsColumn.ReadOnly = true;
            this.gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DebitAmount", "{0:N2}")});
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 80;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Credit";
            this.gridColumn5.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "CreditAmount";
            this.gridColumn5.GroupFormat.FormatString = "{0:N2}";
            this.gridColumn5.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.AllowFocus = false;
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CreditAmount", "{0:N2}")});
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 80;
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // colAccountNumber
            // 
            this.colAccountNumber.FieldName = "AccountNumber";
            this.colAccountNumber.Name = "colAccountNumber";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsDataTransactionsSummary;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gvDetail;
            gridLevelNode1.RelationName = "GLTrans";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.Location = new System.Drawing.Point(2, 2);
            this.gridControl1.MainView = this.gvSummary;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1145, 131);
            this.gridControl1.TabIndex = 2;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSummary,
            this.gvDetail});
            // 
            // bsDataTransactionsSummary
            // 
            this.bsDataTransactionsSummary.DataSource = typeof(NorlaNo.Classes.Scripts.DataTransactionsSummary);
            // 
            // gvSummary
            // 
            this.gvSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGLAccountNo,
            this.colGLAccountName,
            this.colGLAccountType,
            this.colAmountM1,
            this.colAmountM2,
            this.colAmountM3,
            this.colAmountM4,
            this.colAmountM5,
            this.colAmountM6,
            this.colAmountM7,
            this.colAmountM8,
            this.colAmountM9,
            this.colAmountM10,
            this.colAmountM11,
            this.colAmountM12,
            this.colAmountMTotal,
            this.colPercOfRevenue,
            this.colPercOfExpense});
            this.gvSummary.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvSummary.GridControl = this.gridControl1;
            this.gvSummary.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gvSummary.Name = "gvSummary";
            this.gvSummary.OptionsCustomization.AllowColumnMoving = false;
            this.gvSummary.OptionsCustomization.AllowColumnResizing = false;
            this.gvSummary.OptionsDetail.ShowDetailTabs = false;
            this.gvSummary.OptionsView.ColumnAutoWidth = false;
            this.gvSummary.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvSummary.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSummary.OptionsView.EnableAppearanceOddRow = true;
            this.gvSummary.OptionsView.ShowFooter = true;
            this.gvSummary.OptionsView.ShowGroupPanel = false;
            this.gvSummary.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvSummary_RowClick);
            this.gvSummary.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvSummary_FocusedRowChanged);
            this.gvSummary.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvSummary_MouseUp);
            // 
            // colGLAccountNo
            // 
            this.colGLAccountNo.FieldName = "GLAccountNo";
            this.colGLAccountNo.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colGLAccountNo.Name = "colGLAccountNo";
            this.colGLAccountNo.OptionsColumn.AllowEdit = false;
            this.colGLAccountNo.OptionsColumn.AllowSize = false;
            this.colGLAccountNo.OptionsColumn.FixedWidth = true;
            this.colGLAccountNo.OptionsColumn.ReadOnly = true;
            this.colGLAccountNo.Visible = true;
            this.colGLAccountNo.VisibleIndex = 0;
            this.colGLAccountNo.Width = 90;
            // 
            // colGLAccountName
            // 
            this.colGLAccountName.FieldName = "GLAccountName";
            this.colGLAccountName.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colGLAccountName.Name = "colGLAccountName";
            this.colGLAccountName.OptionsColumn.AllowEdit = false;
            this.colGLAccountName.OptionsColumn.AllowSize = false;
            this.colGLAccountName.OptionsColumn.FixedWidth = true;
            this.colGLAccountName.OptionsColumn.ReadOnly = true;
            this.colGLAccountName.Visible = true;
            this.colGLAccountName.VisibleIndex = 1;
            this.colGLAccountName.Width = 130;
            // 
            // colGLAccountType
            // 
            this.colGLAccountType.FieldName = "GLAccountType";
            this.colGLAccountType.Name = "colGLAccountType";
            // 
            // colAmountM1
            // 
            this.colAmountM1.Caption = "M1";
            this.colAmountM1.DisplayFormat.FormatString = "{0:N2}";
            this.colAmountM1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountM1.FieldName = "AmountM1";
            this.colAmountM1.GroupFormat.FormatString = "{0:N2}";
            this.colAmountM1.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountM1.Name = "colAmountM1";
            this.colAmountM1.OptionsColumn.AllowEdit = false;
            this.colAmountM1.OptionsColumn.AllowSize = false;
            this.colAmountM1.OptionsColumn.FixedWidth = true;
            this.colAmountM1.OptionsColumn.ReadOnly = true;
            this.colAmountM1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountM1", "{0:N2}")});
            this.colAmountM1.Visible = true;
            this.colAmountM1.VisibleIndex = 2;
            this.colAmountM1.Width = 80;
            // 
            // colAmountM2
            // 
            this.colAmountM2.Caption = "M2";
            this.colAmountM2.DisplayFormat.FormatString = "{0:N2}";
            this.colAmountM2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountM2.FieldName = "AmountM2";
            this.colAmountM2.Name = "colAmountM2";
            this.colAmountM2.OptionsColumn.AllowEdit = false;
            this.colAmountM2.OptionsColumn.AllowSize = false;
            this.colAmountM2.OptionsColumn.FixedWidth = true;
            this.colAmountM2.OptionsColumn.ReadOnly = true;
            this.colAmountM2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountM2", "{0:N2}")});
            this.colAmountM2.Visible = true;
            this.colAmountM2.VisibleIndex = 3;
            this.colAmountM2.Width = 80;
            // 
            // colAmountM3
            // 
            this.colAmountM3.Caption = "M3";
            this.colAmountM3.DisplayFormat.FormatString = "{0:N2}";
            this.colAmountM3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountM3.FieldName = "AmountM3";
            this.colAmountM3.Name = "colAmountM3";
            this.colAmountM3.OptionsColumn.AllowEdit = false;
            this.colAmountM3.OptionsColumn.AllowSize = false;
            this.colAmountM3.OptionsColumn.FixedWidth = true;
            this.colAmountM3.OptionsColumn.ReadOnly = true;
            this.colAmountM3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountM3", "{0:N2}")});
            this.colAmountM3.Visible = true;
            this.colAmountM3.VisibleIndex = 4;
            this.colAmountM3.Width = 80;
            // 
            // colAmountM4
            // 
            this.colAmountM4.Caption = "M4";
            this.colAmountM4.DisplayFormat.FormatString = "{0:N2}";
            this.colAmountM4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountM4.FieldName = "AmountM4";
            this.colAmountM4.Name = "colAmountM4";
            this.colAmountM4.OptionsColumn.AllowEdit = false;
            this.colAmountM4.OptionsColumn.AllowSize = false;
            this.colAmountM4.OptionsColumn.FixedWidth = true;
            this.colAmountM4.OptionsColumn.ReadOnly = true;
            this.colAmountM4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountM4", "{0:N2}")});
            this.colAmountM4.Visible = true;
            this.colAmountM4.VisibleIndex = 5;
            this.colAmountM4.Width = 80;
            // 
            // colAmountM5
            // 
            this.colAmountM5.Caption = "M5";
            this.colAmountM5.DisplayFormat.FormatString = "{0:N2}";
            this.colAmountM5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountM5.FieldName = "AmountM5";
            this.colAmountM5.Name = "colAmountM5";
            this.colAmountM5.OptionsColumn.AllowEdit = false;
            this.colAmountM5.OptionsColumn.AllowSize = false;
            this.colAmountM5.OptionsColumn.FixedWidth = true;
            this.colAmountM5.OptionsColumn.ReadOnly = true;
            this.colAmountM5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountM5", "{0:N2}")});
            this.colAmountM5.Visible = true;
            this.colAmountM5.VisibleIndex = 6;
            this.colAmountM5.Width = 80;
            // 
            // colAmountM6
            // 
            this.colAmountM6.Caption = "M6";
            this.colAmountM6.DisplayFormat.FormatString = "{0:N2}";
            this.colAmountM6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountM6.FieldName = "AmountM6";
            this.colAmountM6.Name = "colAmountM6";
            this.colAmountM6.OptionsColumn.AllowEdit = false;
            this.colAmountM6.OptionsColumn.AllowSize = false;
            this.colAmountM6.OptionsColumn.FixedWidth = true;
            this.colAmountM6.OptionsColumn.ReadOnly = true;
            this.colAmountM6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountM6", "{0:N2}")});
            this.colAmountM6.Visible = true;
            this.colAmountM6.VisibleIndex = 7;
            this.colAmountM6.Width = 80;
            // 
            // colAmountM7
            // 
            this.colAmountM7.Caption = "M7";
            this.colAmountM7.DisplayFormat.FormatString = "{0:N2}";
            this.colAmountM7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountM7.FieldName = "AmountM7";
            this.colAmountM7.Name = "colAmountM7";
            this.colAmountM7.OptionsColumn.AllowEdit = false;
            this.colAmountM7.OptionsColumn.AllowSize = false;
            this.colAmountM7.OptionsColumn.FixedWidth = true;
            this.colAmountM7.OptionsColumn.ReadOnly = true;
            this.colAmountM7.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountM7", "{0:N2}")});
            this.colAmountM7.Visible = true;
            this.colAmountM7.VisibleIndex = 8;
            this.colAmountM7.Width = 80;
            // 
            // colAmountM8
            // 
            this.colAmountM8.Caption = "M8";
            this.colAmountM8.DisplayFormat.FormatString = "{0:N2}";
            this.colAmountM8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountM8.FieldName = "AmountM8";
            this.colAmountM8.Name = "colAmountM8";
            this.colAmountM8.OptionsColumn.AllowEdit = false;
            this.colAmountM8.OptionsColumn.AllowSize = false;
            this.colAmountM8.OptionsColumn.FixedWidth = true;
            this.colAmountM8.OptionsColumn.ReadOnly = true;
            this.colAmountM8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountM8", "{0:N2}")});
            this.colAmountM8.Visible = true;
            this.colAmountM8.VisibleIndex = 9;
            this.colAmountM8.Width = 80;
            // 
            // colAmountM9
            // 
            this.colAmountM9.Caption = "M9";
            this.colAmountM9.DisplayFormat.FormatString = "{0:N2}";
            this.colAmountM9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountM9.FieldName = "AmountM9";
            this.colAmountM9.Name = "colAmountM9";
            this.colAmountM9.OptionsColumn.AllowEdit = false;
            this.colAmountM9.OptionsColumn.AllowSize = false;
            this.colAmountM9.OptionsColumn.FixedWidth = true;
            this.colAmountM9.OptionsColumn.ReadOnly = true;
            this.colAmountM9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountM9", "{0:N2}")});
            this.colAmountM9.Visible = true;
            this.colAmountM9.VisibleIndex = 10;
            this.colAmountM9.Width = 80;
            // 
            // colAmountM10
            // 
            this.colAmountM10.Caption = "M10";
            this.colAmountM10.DisplayFormat.FormatString = "{0:N2}";
            this.colAmountM10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountM10.FieldName = "AmountM10";
            this.colAmountM10.Name = "colAmountM10";
            this.colAmountM10.OptionsColumn.AllowEdit = false;
            this.colAmountM10.OptionsColumn.AllowSize = false;
            this.colAmountM10.OptionsColumn.FixedWidth = true;
            this.colAmountM10.OptionsColumn.ReadOnly = true;
            this.colAmountM10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountM10", "{0:N2}")});
            this.colAmountM10.Visible = true;
            this.colAmountM10.VisibleIndex = 11;
            this.colAmountM10.Width = 80;
            // 
            // colAmountM11
            // 
            this.colAmountM11.Caption = "M11";
            this.colAmountM11.DisplayFormat.FormatString = "{0:N2}";
            this.colAmountM11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountM11.FieldName = "AmountM11";
            this.colAmountM11.Name = "colAmountM11";
            this.colAmountM11.OptionsColumn.AllowEdit = false;
            this.colAmountM11.OptionsColumn.AllowSize = false;
            this.colAmountM11.OptionsColumn.FixedWidth = true;
            this.colAmountM11.OptionsColumn.ReadOnly = true;
            this.colAmountM11.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountM11", "{0:N2}")});
            this.colAmountM11.Visible = true;
            this.colAmountM11.VisibleIndex = 12;
            this.colAmountM11.Width = 80;
            // 
            // colAmountM12
            // 
            this.colAmountM12.Caption = "M12";
            this.colAmountM12.DisplayFormat.FormatString = "{0:N2}";
            this.colAmountM12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountM12.FieldName = "AmountM12";
            this.colAmountM12.Name = "colAmountM12";
            this.colAmountM12.OptionsColumn.AllowEdit = false;
            this.colAmountM12.OptionsColumn.AllowSize = false;
            this.colAmountM12.OptionsColumn.FixedWidth = true;
            this.colAmountM12.OptionsColumn.ReadOnly = true;
            this.colAmountM12.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountM12", "{0:N2}")});
            this.colAmountM12.Visible = true;
            this.colAmountM12.VisibleIndex = 13;
            this.colAmountM12.Width = 80;
            // 
            // colAmountMTotal
            // 
            this.colAmountMTotal.Caption = "Total";
            this.colAmountMTotal.DisplayFormat.FormatString = "{0:N2}";
            this.colAmountMTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountMTotal.FieldName = "AmountMTotal";
            this.colAmountMTotal.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.colAmountMTotal.Name = "colAmountMTotal";
            this.colAmountMTotal.OptionsColumn.AllowEdit = false;
            this.colAmountMTotal.OptionsColumn.AllowSize = false;
            this.colAmountMTotal.OptionsColumn.FixedWidth = true;
            this.colAmountMTotal.OptionsColumn.ReadOnly = true;
            this.colAmountMTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AmountMTotal", "{0:N2}")});
            this.colAmountMTotal.Visible = true;
            this.colAmountMTotal.VisibleIndex = 14;
            this.colAmountMTotal.Width = 80;
            // 
            // colPercOfRevenue
            // 
            this.colPercOfRevenue.Caption = "% of Rev";
            this.colPercOfRevenue.DisplayFormat.FormatString = "{0:N2}";
            this.colPercOfRevenue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPercOfRevenue.FieldName = "PercOfRevenue";
            this.colPercOfRevenue.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.colPercOfRevenue.Name = "colPercOfRevenue";
            this.colPercOfRevenue.OptionsColumn.AllowEdit = false;
            this.colPercOfRevenue.OptionsColumn.AllowFocus = false;
            this.colPercOfRevenue.OptionsColumn.AllowSize = false;
            this.colPercOfRevenue.OptionsColumn.FixedWidth = true;
            this.colPercOfRevenue.OptionsColumn.ReadOnly = true;
            this.colPercOfRevenue.Visible = true;
            this.colPercOfRevenue.VisibleIndex = 16;
            this.colPercOfRevenue.Width = 50;
            // 
            // colPercOfExpense
            // 
            this.colPercOfExpense.Caption = "% of Exp";
            this.colPercOfExpense.DisplayFormat.FormatString = "{0:N2}";
            this.colPercOfExpense.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPercOfExpense.FieldName = "PercOfExpense";
            this.colPercOfExpense.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.colPercOfExpense.Name = "colPercOfExpense";
            this.colPercOfExpense.OptionsColumn.AllowEdit = false;
            this.colPercOfExpense.OptionsColumn.AllowFocus = false;
            this.colPercOfExpense.OptionsColumn.AllowSize = false;
            this.colPercOfExpense.OptionsColumn.FixedWidth = true;
            this.colPercOfExpense.OptionsColumn.ReadOnly = true;
            this.colPercOfExpense.Visible = true;
            this.colPercOfExpense.VisibleIndex = 15;
            this.colPercOfExpense.Width = 50;
            // 
            // colM1A
            // 
            this.colM1A.Caption = "M1";
            this.colM1A.DisplayFormat.FormatString = "{0:N2}";
            this.colM1A.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM1A.FieldName = "AmountM1";
            this.colM1A.GroupFormat.FormatString = "{0:N2}";
            this.colM1A.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM1A.Name = "colM1A";
            this.colM1A.OptionsColumn.AllowEdit = false;
            this.colM1A.OptionsColumn.AllowFocus = false;
            this.colM1A.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM1A.OptionsColumn.AllowSize = false;
            this.colM1A.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM1A.OptionsColumn.FixedWidth = true;
            this.colM1A.OptionsColumn.ReadOnly = true;
            this.colM1A.Visible = true;
            this.colM1A.VisibleIndex = 2;
            this.colM1A.Width = 80;
            // 
            // colM1P
            // 
            this.colM1P.Caption = "M1";
            this.colM1P.DisplayFormat.FormatString = "{0:N2}";
            this.colM1P.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM1P.FieldName = "AmountM1";
            this.colM1P.GroupFormat.FormatString = "{0:N2}";
            this.colM1P.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM1P.Name = "colM1P";
            this.colM1P.OptionsColumn.AllowEdit = false;
            this.colM1P.OptionsColumn.AllowFocus = false;
            this.colM1P.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM1P.OptionsColumn.AllowSize = false;
            this.colM1P.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM1P.OptionsColumn.FixedWidth = true;
            this.colM1P.OptionsColumn.ReadOnly = true;
            this.colM1P.Visible = true;
            this.colM1P.VisibleIndex = 2;
            this.colM1P.Width = 80;
            // 
            // colM2P
            // 
            this.colM2P.Caption = "M2";
            this.colM2P.DisplayFormat.FormatString = "{0:N2}";
            this.colM2P.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM2P.FieldName = "AmountM2";
            this.colM2P.Name = "colM2P";
            this.colM2P.OptionsColumn.AllowEdit = false;
            this.colM2P.OptionsColumn.AllowFocus = false;
            this.colM2P.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM2P.OptionsColumn.AllowSize = false;
            this.colM2P.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM2P.OptionsColumn.FixedWidth = true;
            this.colM2P.OptionsColumn.ReadOnly = true;
            this.colM2P.Visible = true;
            this.colM2P.VisibleIndex = 3;
            this.colM2P.Width = 80;
            // 
            // colM3P
            // 
            this.colM3P.Caption = "M3";
            this.colM3P.DisplayFormat.FormatString = "{0:N2}";
            this.colM3P.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM3P.FieldName = "AmountM3";
            this.colM3P.Name = "colM3P";
            this.colM3P.OptionsColumn.AllowEdit = false;
            this.colM3P.OptionsColumn.AllowFocus = false;
            this.colM3P.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM3P.OptionsColumn.AllowSize = false;
            this.colM3P.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM3P.OptionsColumn.FixedWidth = true;
            this.colM3P.OptionsColumn.ReadOnly = true;
            this.colM3P.Visible = true;
            this.colM3P.VisibleIndex = 4;
            this.colM3P.Width = 80;
            // 
            // colM4P
            // 
            this.colM4P.Caption = "M4";
            this.colM4P.DisplayFormat.FormatString = "{0:N2}";
            this.colM4P.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM4P.FieldName = "AmountM4";
            this.colM4P.Name = "colM4P";
            this.colM4P.OptionsColumn.AllowEdit = false;
            this.colM4P.OptionsColumn.AllowFocus = false;
            this.colM4P.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM4P.OptionsColumn.AllowSize = false;
            this.colM4P.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM4P.OptionsColumn.FixedWidth = true;
            this.colM4P.OptionsColumn.ReadOnly = true;
            this.colM4P.Visible = true;
            this.colM4P.VisibleIndex = 5;
            this.colM4P.Width = 80;
            // 
            // colM5P
            // 
            this.colM5P.Caption = "M5";
            this.colM5P.DisplayFormat.FormatString = "{0:N2}";
            this.colM5P.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM5P.FieldName = "AmountM5";
            this.colM5P.Name = "colM5P";
            this.colM5P.OptionsColumn.AllowEdit = false;
            this.colM5P.OptionsColumn.AllowFocus = false;
            this.colM5P.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM5P.OptionsColumn.AllowSize = false;
            this.colM5P.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM5P.OptionsColumn.FixedWidth = true;
            this.colM5P.OptionsColumn.ReadOnly = true;
            this.colM5P.Visible = true;
            this.colM5P.VisibleIndex = 6;
            this.colM5P.Width = 80;
            // 
            // colM6P
            // 
            this.colM6P.Caption = "M6";
            this.colM6P.DisplayFormat.FormatString = "{0:N2}";
            this.colM6P.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM6P.FieldName = "AmountM6";
            this.colM6P.Name = "colM6P";
            this.colM6P.OptionsColumn.AllowEdit = false;
            this.colM6P.OptionsColumn.AllowFocus = false;
            this.colM6P.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM6P.OptionsColumn.AllowSize = false;
            this.colM6P.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM6P.OptionsColumn.FixedWidth = true;
            this.colM6P.OptionsColumn.ReadOnly = true;
            this.colM6P.Visible = true;
            this.colM6P.VisibleIndex = 7;
            this.colM6P.Width = 80;
            // 
            // colM7P
            // 
            this.colM7P.Caption = "M7";
            this.colM7P.DisplayFormat.FormatString = "{0:N2}";
            this.colM7P.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM7P.FieldName = "AmountM7";
            this.colM7P.Name = "colM7P";
            this.colM7P.OptionsColumn.AllowEdit = false;
            this.colM7P.OptionsColumn.AllowFocus = false;
            this.colM7P.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM7P.OptionsColumn.AllowSize = false;
            this.colM7P.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM7P.OptionsColumn.FixedWidth = true;
            this.colM7P.OptionsColumn.ReadOnly = true;
            this.colM7P.Visible = true;
            this.colM7P.VisibleIndex = 8;
            this.colM7P.Width = 80;
            // 
            // colM8P
            // 
            this.colM8P.Caption = "M8";
            this.colM8P.DisplayFormat.FormatString = "{0:N2}";
            this.colM8P.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM8P.FieldName = "AmountM8";
            this.colM8P.Name = "colM8P";
            this.colM8P.OptionsColumn.AllowEdit = false;
            this.colM8P.OptionsColumn.AllowFocus = false;
            this.colM8P.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM8P.OptionsColumn.AllowSize = false;
            this.colM8P.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM8P.OptionsColumn.FixedWidth = true;
            this.colM8P.OptionsColumn.ReadOnly = true;
            this.colM8P.Visible = true;
            this.colM8P.VisibleIndex = 9;
            this.colM8P.Width = 80;
            // 
            // colM9P
            // 
            this.colM9P.Caption = "M9";
            this.colM9P.DisplayFormat.FormatString = "{0:N2}";
            this.colM9P.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM9P.FieldName = "AmountM9";
            this.colM9P.Name = "colM9P";
            this.colM9P.OptionsColumn.AllowEdit = false;
            this.colM9P.OptionsColumn.AllowFocus = false;
            this.colM9P.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM9P.OptionsColumn.AllowSize = false;
            this.colM9P.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM9P.OptionsColumn.FixedWidth = true;
            this.colM9P.OptionsColumn.ReadOnly = true;
            this.colM9P.Visible = true;
            this.colM9P.VisibleIndex = 10;
            this.colM9P.Width = 80;
            // 
            // colM10P
            // 
            this.colM10P.Caption = "M10";
            this.colM10P.DisplayFormat.FormatString = "{0:N2}";
            this.colM10P.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM10P.FieldName = "AmountM10";
            this.colM10P.Name = "colM10P";
            this.colM10P.OptionsColumn.AllowEdit = false;
            this.colM10P.OptionsColumn.AllowFocus = false;
            this.colM10P.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM10P.OptionsColumn.AllowSize = false;
            this.colM10P.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM10P.OptionsColumn.FixedWidth = true;
            this.colM10P.OptionsColumn.ReadOnly = true;
            this.colM10P.Visible = true;
            this.colM10P.VisibleIndex = 11;
            this.colM10P.Width = 80;
            // 
            // colM11P
            // 
            this.colM11P.Caption = "M11";
            this.colM11P.DisplayFormat.FormatString = "{0:N2}";
            this.colM11P.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM11P.FieldName = "AmountM11";
            this.colM11P.Name = "colM11P";
            this.colM11P.OptionsColumn.AllowEdit = false;
            this.colM11P.OptionsColumn.AllowFocus = false;
            this.colM11P.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM11P.OptionsColumn.AllowSize = false;
            this.colM11P.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM11P.OptionsColumn.FixedWidth = true;
            this.colM11P.OptionsColumn.ReadOnly = true;
            this.colM11P.Visible = true;
            this.colM11P.VisibleIndex = 12;
            this.colM11P.Width = 80;
            // 
            // colM12P
            // 
            this.colM12P.Caption = "M12";
            this.colM12P.DisplayFormat.FormatString = "{0:N2}";
            this.colM12P.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM12P.FieldName = "AmountM12";
            this.colM12P.Name = "colM12P";
            this.colM12P.OptionsColumn.AllowEdit = false;
            this.colM12P.OptionsColumn.AllowFocus = false;
            this.colM12P.OptionsColumn.AllowSize = false;
            this.colM12P.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM12P.OptionsColumn.FixedWidth = true;
            this.colM12P.OptionsColumn.ReadOnly = true;
            this.colM12P.Visible = true;
            this.colM12P.VisibleIndex = 13;
            this.colM12P.Width = 80;
            // 
            // colTotalP
            // 
            this.colTotalP.Caption = "Total";
            this.colTotalP.DisplayFormat.FormatString = "{0:N2}";
            this.colTotalP.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalP.FieldName = "AmountMTotal";
            this.colTotalP.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.colTotalP.Name = "colTotalP";
            this.colTotalP.OptionsColumn.AllowEdit = false;
            this.colTotalP.OptionsColumn.AllowFocus = false;
            this.colTotalP.OptionsColumn.AllowSize = false;
            this.colTotalP.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTotalP.OptionsColumn.FixedWidth = true;
            this.colTotalP.OptionsColumn.ReadOnly = true;
            this.colTotalP.Visible = true;
            this.colTotalP.VisibleIndex = 14;
            this.colTotalP.Width = 80;
            // 
            // colM1E
            // 
            this.colM1E.Caption = "M1";
            this.colM1E.DisplayFormat.FormatString = "{0:N2}";
            this.colM1E.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM1E.FieldName = "AmountM1";
            this.colM1E.GroupFormat.FormatString = "{0:N2}";
            this.colM1E.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM1E.Name = "colM1E";
            this.colM1E.OptionsColumn.AllowEdit = false;
            this.colM1E.OptionsColumn.AllowFocus = false;
            this.colM1E.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM1E.OptionsColumn.AllowSize = false;
            this.colM1E.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM1E.OptionsColumn.FixedWidth = true;
            this.colM1E.OptionsColumn.ReadOnly = true;
            this.colM1E.Visible = true;
            this.colM1E.VisibleIndex = 2;
            this.colM1E.Width = 80;
            // 
            // colM2E
            // 
            this.colM2E.Caption = "M2";
            this.colM2E.DisplayFormat.FormatString = "{0:N2}";
            this.colM2E.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM2E.FieldName = "AmountM2";
            this.colM2E.Name = "colM2E";
            this.colM2E.OptionsColumn.AllowEdit = false;
            this.colM2E.OptionsColumn.AllowFocus = false;
            this.colM2E.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM2E.OptionsColumn.AllowSize = false;
            this.colM2E.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM2E.OptionsColumn.FixedWidth = true;
            this.colM2E.OptionsColumn.ReadOnly = true;
            this.colM2E.Visible = true;
            this.colM2E.VisibleIndex = 3;
            this.colM2E.Width = 80;
            // 
            // colM3E
            // 
            this.colM3E.Caption = "M3";
            this.colM3E.DisplayFormat.FormatString = "{0:N2}";
            this.colM3E.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM3E.FieldName = "AmountM3";
            this.colM3E.Name = "colM3E";
            this.colM3E.OptionsColumn.AllowEdit = false;
            this.colM3E.OptionsColumn.AllowFocus = false;
            this.colM3E.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM3E.OptionsColumn.AllowSize = false;
            this.colM3E.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM3E.OptionsColumn.FixedWidth = true;
            this.colM3E.OptionsColumn.ReadOnly = true;
            this.colM3E.Visible = true;
            this.colM3E.VisibleIndex = 4;
            this.colM3E.Width = 80;
            // 
            // colM4E
            // 
            this.colM4E.Caption = "M4";
            this.colM4E.DisplayFormat.FormatString = "{0:N2}";
            this.colM4E.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM4E.FieldName = "AmountM4";
            this.colM4E.Name = "colM4E";
            this.colM4E.OptionsColumn.AllowEdit = false;
            this.colM4E.OptionsColumn.AllowFocus = false;
            this.colM4E.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM4E.OptionsColumn.AllowSize = false;
            this.colM4E.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM4E.OptionsColumn.FixedWidth = true;
            this.colM4E.OptionsColumn.ReadOnly = true;
            this.colM4E.Visible = true;
            this.colM4E.VisibleIndex = 5;
            this.colM4E.Width = 80;
            // 
            // colM5E
            // 
            this.colM5E.Caption = "M5";
            this.colM5E.DisplayFormat.FormatString = "{0:N2}";
            this.colM5E.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM5E.FieldName = "AmountM5";
            this.colM5E.Name = "colM5E";
            this.colM5E.OptionsColumn.AllowEdit = false;
            this.colM5E.OptionsColumn.AllowFocus = false;
            this.colM5E.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM5E.OptionsColumn.AllowSize = false;
            this.colM5E.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM5E.OptionsColumn.FixedWidth = true;
            this.colM5E.OptionsColumn.ReadOnly = true;
            this.colM5E.Visible = true;
            this.colM5E.VisibleIndex = 6;
            this.colM5E.Width = 80;
            // 
            // colM6E
            // 
            this.colM6E.Caption = "M6";
            this.colM6E.DisplayFormat.FormatString = "{0:N2}";
            this.colM6E.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM6E.FieldName = "AmountM6";
            this.colM6E.Name = "colM6E";
            this.colM6E.OptionsColumn.AllowEdit = false;
            this.colM6E.OptionsColumn.AllowFocus = false;
            this.colM6E.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM6E.OptionsColumn.AllowSize = false;
            this.colM6E.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM6E.OptionsColumn.FixedWidth = true;
            this.colM6E.OptionsColumn.ReadOnly = true;
            this.colM6E.Visible = true;
            this.colM6E.VisibleIndex = 7;
            this.colM6E.Width = 80;
            // 
            // colM7E
            // 
            this.colM7E.Caption = "M7";
            this.colM7E.DisplayFormat.FormatString = "{0:N2}";
            this.colM7E.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM7E.FieldName = "AmountM7";
            this.colM7E.Name = "colM7E";
            this.colM7E.OptionsColumn.AllowEdit = false;
            this.colM7E.OptionsColumn.AllowFocus = false;
            this.colM7E.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM7E.OptionsColumn.AllowSize = false;
            this.colM7E.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM7E.OptionsColumn.FixedWidth = true;
            this.colM7E.OptionsColumn.ReadOnly = true;
            this.colM7E.Visible = true;
            this.colM7E.VisibleIndex = 8;
            this.colM7E.Width = 80;
            // 
            // colM8E
            // 
            this.colM8E.Caption = "M8";
            this.colM8E.DisplayFormat.FormatString = "{0:N2}";
            this.colM8E.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM8E.FieldName = "AmountM8";
            this.colM8E.Name = "colM8E";
            this.colM8E.OptionsColumn.AllowEdit = false;
            this.colM8E.OptionsColumn.AllowFocus = false;
            this.colM8E.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM8E.OptionsColumn.AllowSize = false;
            this.colM8E.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM8E.OptionsColumn.FixedWidth = true;
            this.colM8E.OptionsColumn.ReadOnly = true;
            this.colM8E.Visible = true;
            this.colM8E.VisibleIndex = 9;
            this.colM8E.Width = 80;
            // 
            // colM9E
            // 
            this.colM9E.Caption = "M9";
            this.colM9E.DisplayFormat.FormatString = "{0:N2}";
            this.colM9E.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM9E.FieldName = "AmountM9";
            this.colM9E.Name = "colM9E";
            this.colM9E.OptionsColumn.AllowEdit = false;
            this.colM9E.OptionsColumn.AllowFocus = false;
            this.colM9E.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM9E.OptionsColumn.AllowSize = false;
            this.colM9E.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM9E.OptionsColumn.FixedWidth = true;
            this.colM9E.OptionsColumn.ReadOnly = true;
            this.colM9E.Visible = true;
            this.colM9E.VisibleIndex = 10;
            this.colM9E.Width = 80;
            // 
            // colM10E
            // 
            this.colM10E.Caption = "M10";
            this.colM10E.DisplayFormat.FormatString = "{0:N2}";
            this.colM10E.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM10E.FieldName = "AmountM10";
            this.colM10E.Name = "colM10E";
            this.colM10E.OptionsColumn.AllowEdit = false;
            this.colM10E.OptionsColumn.AllowFocus = false;
            this.colM10E.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM10E.OptionsColumn.AllowSize = false;
            this.colM10E.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM10E.OptionsColumn.FixedWidth = true;
            this.colM10E.OptionsColumn.ReadOnly = true;
            this.colM10E.Visible = true;
            this.colM10E.VisibleIndex = 11;
            this.colM10E.Width = 80;
            // 
            // colM11E
            // 
            this.colM11E.Caption = "M11";
            this.colM11E.DisplayFormat.FormatString = "{0:N2}";
            this.colM11E.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM11E.FieldName = "AmountM11";
            this.colM11E.Name = "colM11E";
            this.colM11E.OptionsColumn.AllowEdit = false;
            this.colM11E.OptionsColumn.AllowFocus = false;
            this.colM11E.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM11E.OptionsColumn.AllowSize = false;
            this.colM11E.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM11E.OptionsColumn.FixedWidth = true;
            this.colM11E.OptionsColumn.ReadOnly = true;
            this.colM11E.Visible = true;
            this.colM11E.VisibleIndex = 12;
            this.colM11E.Width = 80;
            // 
            // colM12E
            // 
            this.colM12E.Caption = "M12";
            this.colM12E.DisplayFormat.FormatString = "{0:N2}";
            this.colM12E.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM12E.FieldName = "AmountM12";
            this.colM12E.Name = "colM12E";
            this.colM12E.OptionsColumn.AllowEdit = false;
            this.colM12E.OptionsColumn.AllowFocus = false;
            this.colM12E.OptionsColumn.AllowSize = false;
            this.colM12E.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM12E.OptionsColumn.FixedWidth = true;
            this.colM12E.OptionsColumn.ReadOnly = true;
            this.colM12E.Visible = true;
            this.colM12E.VisibleIndex = 13;
            this.colM12E.Width = 80;
            // 
            // gridColumn35
            // 
            this.gridColumn35.Caption = "Total";
            this.gridColumn35.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn35.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn35.FieldName = "AmountMTotal";
            this.gridColumn35.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.gridColumn35.Name = "gridColumn35";
            this.gridColumn35.OptionsColumn.AllowEdit = false;
            this.gridColumn35.OptionsColumn.AllowFocus = false;
            this.gridColumn35.OptionsColumn.AllowSize = false;
            this.gridColumn35.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn35.OptionsColumn.FixedWidth = true;
            this.gridColumn35.OptionsColumn.ReadOnly = true;
            this.gridColumn35.Visible = true;
            this.gridColumn35.VisibleIndex = 14;
            this.gridColumn35.Width = 80;
            // 
            // bsDataTransactionsSummaryNoDetail
            // 
            this.bsDataTransactionsSummaryNoDetail.DataSource = typeof(NorlaNo.Classes.Scripts.DataTransactionsSummaryNoDetail);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.groupControl1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1153, 152);
            this.pnlTop.TabIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridControl2);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(2, 2);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1149, 148);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Sales, Cost of Sales, GP";
            // 
            // gridControl2
            // 
            this.gridControl2.DataSource = this.bsDataTransactionsSummaryNoDetail;
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.Location = new System.Drawing.Point(2, 20);
            this.gridControl2.MainView = this.gvSCG;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(1145, 126);
            this.gridControl2.TabIndex = 3;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSCG,
            this.gridView1});
            // 
            // gvSCG
            // 
            this.gvSCG.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.colM1A,
            this.colM2A,
            this.colM3A,
            this.colM4A,
            this.colM5A,
            this.colM6A,
            this.colM7A,
            this.colM8A,
            this.colM9A,
            this.colM10A,
            this.colM11A,
            this.colM12A,
            this.colTotalA});
            this.gvSCG.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            gridFormatRule3.ApplyToRow = true;
            gridFormatRule3.Name = "Sales";
            formatConditionRuleExpression5.Expression = "[GLAccountNo] = \'SALES\'";
            formatConditionRuleExpression5.PredefinedName = "Green Fill";
            gridFormatRule3.Rule = formatConditionRuleExpression5;
            gridFormatRule4.ApplyToRow = true;
            gridFormatRule4.Name = "COS";
            formatConditionRuleExpression6.Expression = "[GLAccountNo] = \'COS\'";
            formatConditionRuleExpression6.PredefinedName = "Red Fill";
            gridFormatRule4.Rule = formatConditionRuleExpression6;
            gridFormatRule5.ApplyToRow = true;
            gridFormatRule5.ColumnApplyTo = this.colM1A;
            gridFormatRule5.Name = "GP1 A";
            formatConditionRuleExpression7.Expression = "[GLAccountNo] = \'GP\' And [AmountM1] >= 0";
            formatConditionRuleExpression7.PredefinedName = "Green Fill";
            gridFormatRule5.Rule = formatConditionRuleExpression7;
            gridFormatRule6.Column = this.colM1A;
            gridFormatRule6.ColumnApplyTo = this.colM1A;
            gridFormatRule6.Name = "GP1 D";
            formatConditionRuleExpression8.Expression = "[GLAccountNo] = \'GP\' And [AmountM1] < 0";
            formatConditionRuleExpression8.PredefinedName = "Red Fill";
            gridFormatRule6.Rule = formatConditionRuleExpression8;
            this.gvSCG.FormatRules.Add(gridFormatRule3);
            this.gvSCG.FormatRules.Add(gridFormatRule4);
            this.gvSCG.FormatRules.Add(gridFormatRule5);
            this.gvSCG.FormatRules.Add(gridFormatRule6);
            this.gvSCG.GridControl = this.gridControl2;
            this.gvSCG.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gvSCG.Name = "gvSCG";
            this.gvSCG.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvSCG.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvSCG.OptionsBehavior.Editable = false;
            this.gvSCG.OptionsBehavior.ReadOnly = true;
            this.gvSCG.OptionsCustomization.AllowColumnMoving = false;
            this.gvSCG.OptionsCustomization.AllowColumnResizing = false;
            this.gvSCG.OptionsCustomization.AllowFilter = false;
            this.gvSCG.OptionsCustomization.AllowGroup = false;
            this.gvSCG.OptionsCustomization.AllowSort = false;
            this.gvSCG.OptionsDetail.ShowDetailTabs = false;
            this.gvSCG.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvSCG.OptionsFilter.AllowFilterEditor = false;
            this.gvSCG.OptionsFind.AllowFindPanel = false;
            this.gvSCG.OptionsMenu.EnableColumnMenu = false;
            this.gvSCG.OptionsMenu.EnableFooterMenu = false;
            this.gvSCG.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvSCG.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSCG.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvSCG.OptionsView.ColumnAutoWidth = false;
            this.gvSCG.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvSCG.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSCG.OptionsView.EnableAppearanceOddRow = true;
            this.gvSCG.OptionsView.ShowGroupPanel = false;
            this.gvSCG.LeftCoordChanged += new System.EventHandler(this.gvSCG_LeftCoordChanged);
            // 
            // gridColumn14
            // 
            this.gridColumn14.FieldName = "GLAccountNo";
            this.gridColumn14.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.AllowEdit = false;
            this.gridColumn14.OptionsColumn.AllowFocus = false;
            this.gridColumn14.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn14.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn14.OptionsColumn.AllowMove = false;
            this.gridColumn14.OptionsColumn.AllowSize = false;
            this.gridColumn14.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn14.OptionsColumn.FixedWidth = true;
            this.gridColumn14.OptionsColumn.ReadOnly = true;
            this.gridColumn14.OptionsColumn.ShowCaption = false;
            this.gridColumn14.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn14.OptionsFilter.AllowFilter = false;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 0;
            this.gridColumn14.Width = 90;
            // 
            // gridColumn15
            // 
            this.gridColumn15.FieldName = "GLAccountName";
            this.gridColumn15.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.OptionsColumn.AllowEdit = false;
            this.gridColumn15.OptionsColumn.AllowFocus = false;
            this.gridColumn15.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn15.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn15.OptionsColumn.AllowMove = false;
            this.gridColumn15.OptionsColumn.AllowSize = false;
            this.gridColumn15.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn15.OptionsColumn.FixedWidth = true;
            this.gridColumn15.OptionsColumn.ReadOnly = true;
            this.gridColumn15.OptionsColumn.ShowCaption = false;
            this.gridColumn15.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn15.OptionsFilter.AllowFilter = false;
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 1;
            this.gridColumn15.Width = 130;
            // 
            // gridColumn16
            // 
            this.gridColumn16.FieldName = "GLAccountType";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.AllowEdit = false;
            this.gridColumn16.OptionsColumn.AllowFocus = false;
            this.gridColumn16.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn16.OptionsColumn.AllowSize = false;
            this.gridColumn16.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn16.OptionsColumn.ReadOnly = true;
            // 
            // colM2A
            // 
            this.colM2A.Caption = "M2";
            this.colM2A.DisplayFormat.FormatString = "{0:N2}";
            this.colM2A.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM2A.FieldName = "AmountM2";
            this.colM2A.Name = "colM2A";
            this.colM2A.OptionsColumn.AllowEdit = false;
            this.colM2A.OptionsColumn.AllowFocus = false;
            this.colM2A.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM2A.OptionsColumn.AllowSize = false;
            this.colM2A.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM2A.OptionsColumn.FixedWidth = true;
            this.colM2A.OptionsColumn.ReadOnly = true;
            this.colM2A.Visible = true;
            this.colM2A.VisibleIndex = 3;
            this.colM2A.Width = 80;
            // 
            // colM3A
            // 
            this.colM3A.Caption = "M3";
            this.colM3A.DisplayFormat.FormatString = "{0:N2}";
            this.colM3A.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM3A.FieldName = "AmountM3";
            this.colM3A.Name = "colM3A";
            this.colM3A.OptionsColumn.AllowEdit = false;
            this.colM3A.OptionsColumn.AllowFocus = false;
            this.colM3A.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM3A.OptionsColumn.AllowSize = false;
            this.colM3A.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM3A.OptionsColumn.FixedWidth = true;
            this.colM3A.OptionsColumn.ReadOnly = true;
            this.colM3A.Visible = true;
            this.colM3A.VisibleIndex = 4;
            this.colM3A.Width = 80;
            // 
            // colM4A
            // 
            this.colM4A.Caption = "M4";
            this.colM4A.DisplayFormat.FormatString = "{0:N2}";
            this.colM4A.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM4A.FieldName = "AmountM4";
            this.colM4A.Name = "colM4A";
            this.colM4A.OptionsColumn.AllowEdit = false;
            this.colM4A.OptionsColumn.AllowFocus = false;
            this.colM4A.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM4A.OptionsColumn.AllowSize = false;
            this.colM4A.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM4A.OptionsColumn.FixedWidth = true;
            this.colM4A.OptionsColumn.ReadOnly = true;
            this.colM4A.Visible = true;
            this.colM4A.VisibleIndex = 5;
            this.colM4A.Width = 80;
            // 
            // colM5A
            // 
            this.colM5A.Caption = "M5";
            this.colM5A.DisplayFormat.FormatString = "{0:N2}";
            this.colM5A.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM5A.FieldName = "AmountM5";
            this.colM5A.Name = "colM5A";
            this.colM5A.OptionsColumn.AllowEdit = false;
            this.colM5A.OptionsColumn.AllowFocus = false;
            this.colM5A.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM5A.OptionsColumn.AllowSize = false;
            this.colM5A.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM5A.OptionsColumn.FixedWidth = true;
            this.colM5A.OptionsColumn.ReadOnly = true;
            this.colM5A.Visible = true;
            this.colM5A.VisibleIndex = 6;
            this.colM5A.Width = 80;
            // 
            // colM6A
            // 
            this.colM6A.Caption = "M6";
            this.colM6A.DisplayFormat.FormatString = "{0:N2}";
            this.colM6A.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM6A.FieldName = "AmountM6";
            this.colM6A.Name = "colM6A";
            this.colM6A.OptionsColumn.AllowEdit = false;
            this.colM6A.OptionsColumn.AllowFocus = false;
            this.colM6A.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM6A.OptionsColumn.AllowSize = false;
            this.colM6A.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM6A.OptionsColumn.FixedWidth = true;
            this.colM6A.OptionsColumn.ReadOnly = true;
            this.colM6A.Visible = true;
            this.colM6A.VisibleIndex = 7;
            this.colM6A.Width = 80;
            // 
            // colM7A
            // 
            this.colM7A.Caption = "M7";
            this.colM7A.DisplayFormat.FormatString = "{0:N2}";
            this.colM7A.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM7A.FieldName = "AmountM7";
            this.colM7A.Name = "colM7A";
            this.colM7A.OptionsColumn.AllowEdit = false;
            this.colM7A.OptionsColumn.AllowFocus = false;
            this.colM7A.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM7A.OptionsColumn.AllowSize = false;
            this.colM7A.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM7A.OptionsColumn.FixedWidth = true;
            this.colM7A.OptionsColumn.ReadOnly = true;
            this.colM7A.Visible = true;
            this.colM7A.VisibleIndex = 8;
            this.colM7A.Width = 80;
            // 
            // colM8A
            // 
            this.colM8A.Caption = "M8";
            this.colM8A.DisplayFormat.FormatString = "{0:N2}";
            this.colM8A.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM8A.FieldName = "AmountM8";
            this.colM8A.Name = "colM8A";
            this.colM8A.OptionsColumn.AllowEdit = false;
            this.colM8A.OptionsColumn.AllowFocus = false;
            this.colM8A.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM8A.OptionsColumn.AllowSize = false;
            this.colM8A.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM8A.OptionsColumn.FixedWidth = true;
            this.colM8A.OptionsColumn.ReadOnly = true;
            this.colM8A.Visible = true;
            this.colM8A.VisibleIndex = 9;
            this.colM8A.Width = 80;
            // 
            // colM9A
            // 
            this.colM9A.Caption = "M9";
            this.colM9A.DisplayFormat.FormatString = "{0:N2}";
            this.colM9A.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM9A.FieldName = "AmountM9";
            this.colM9A.Name = "colM9A";
            this.colM9A.OptionsColumn.AllowEdit = false;
            this.colM9A.OptionsColumn.AllowFocus = false;
            this.colM9A.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM9A.OptionsColumn.AllowSize = false;
            this.colM9A.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM9A.OptionsColumn.FixedWidth = true;
            this.colM9A.OptionsColumn.ReadOnly = true;
            this.colM9A.Visible = true;
            this.colM9A.VisibleIndex = 10;
            this.colM9A.Width = 80;
            // 
            // colM10A
            // 
            this.colM10A.Caption = "M10";
            this.colM10A.DisplayFormat.FormatString = "{0:N2}";
            this.colM10A.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM10A.FieldName = "AmountM10";
            this.colM10A.Name = "colM10A";
            this.colM10A.OptionsColumn.AllowEdit = false;
            this.colM10A.OptionsColumn.AllowFocus = false;
            this.colM10A.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM10A.OptionsColumn.AllowSize = false;
            this.colM10A.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM10A.OptionsColumn.FixedWidth = true;
            this.colM10A.OptionsColumn.ReadOnly = true;
            this.colM10A.Visible = true;
            this.colM10A.VisibleIndex = 11;
            this.colM10A.Width = 80;
            // 
            // colM11A
            // 
            this.colM11A.Caption = "M11";
            this.colM11A.DisplayFormat.FormatString = "{0:N2}";
            this.colM11A.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM11A.FieldName = "AmountM11";
            this.colM11A.Name = "colM11A";
            this.colM11A.OptionsColumn.AllowEdit = false;
            this.colM11A.OptionsColumn.AllowFocus = false;
            this.colM11A.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colM11A.OptionsColumn.AllowSize = false;
            this.colM11A.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM11A.OptionsColumn.FixedWidth = true;
            this.colM11A.OptionsColumn.ReadOnly = true;
            this.colM11A.Visible = true;
            this.colM11A.VisibleIndex = 12;
            this.colM11A.Width = 80;
            // 
            // colM12A
            // 
            this.colM12A.Caption = "M12";
            this.colM12A.DisplayFormat.FormatString = "{0:N2}";
            this.colM12A.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colM12A.FieldName = "AmountM12";
            this.colM12A.Name = "colM12A";
            this.colM12A.OptionsColumn.AllowEdit = false;
            this.colM12A.OptionsColumn.AllowFocus = false;
            this.colM12A.OptionsColumn.AllowSize = false;
            this.colM12A.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colM12A.OptionsColumn.FixedWidth = true;
            this.colM12A.OptionsColumn.ReadOnly = true;
            this.colM12A.Visible = true;
            this.colM12A.VisibleIndex = 13;
            this.colM12A.Width = 80;
            // 
            // colTotalA
            // 
            this.colTotalA.Caption = "Total";
            this.colTotalA.DisplayFormat.FormatString = "{0:N2}";
            this.colTotalA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalA.FieldName = "AmountMTotal";
            this.colTotalA.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.colTotalA.Name = "colTotalA";
            this.colTotalA.OptionsColumn.AllowEdit = false;
            this.colTotalA.OptionsColumn.AllowFocus = false;
            this.colTotalA.OptionsColumn.AllowSize = false;
            this.colTotalA.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTotalA.OptionsColumn.FixedWidth = true;
            this.colTotalA.OptionsColumn.ReadOnly = true;
            this.colTotalA.Visible = true;
            this.colTotalA.VisibleIndex = 14;
            this.colTotalA.Width = 80;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gridView1.GridControl = this.gridControl2;
            this.gridView1.GroupCount = 1;
            this.gridView1.GroupPanelText = "Transaction Period";
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DebitAmount", this.gridColumn10, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CreditAmount", this.gridColumn11, "{0:N2}")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsDetail.ShowDetailTabs = false;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn6, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn6
            // 
            this.gridColumn6.FieldName = "Period";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 0;
            this.gridColumn6.Width = 40;
            // 
            // gridColumn7
            // 
            this.gridColumn7.FieldName = "TransDate";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.OptionsColumn.AllowFocus = false;
            this.gridColumn7.OptionsColumn.AllowSize = false;
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.OptionsColumn.ReadOnly = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            this.gridColumn7.Width = 90;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Description";
            this.gridColumn8.FieldName = "Description";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.OptionsColumn.ReadOnly = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            this.gridColumn8.Width = 233;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Reference";
            this.gridColumn9.FieldName = "Reference";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.OptionsColumn.AllowSize = false;
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.OptionsColumn.ReadOnly = true;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 2;
            this.gridColumn9.Width = 120;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Debit";
            this.gridColumn10.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "DebitAmount";
            this.gridColumn10.GroupFormat.FormatString = "{0:N2}";
            this.gridColumn10.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.AllowEdit = false;
            this.gridColumn10.OptionsColumn.AllowFocus = false;
            this.gridColumn10.OptionsColumn.AllowSize = false;
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.OptionsColumn.ReadOnly = true;
            this.gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DebitAmount", "{0:N2}")});
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 3;
            this.gridColumn10.Width = 80;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Credit";
            this.gridColumn11.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn11.FieldName = "CreditAmount";
            this.gridColumn11.GroupFormat.FormatString = "{0:N2}";
            this.gridColumn11.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.OptionsColumn.AllowFocus = false;
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CreditAmount", "{0:N2}")});
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 4;
            this.gridColumn11.Width = 80;
            // 
            // gridColumn12
            // 
            this.gridColumn12.FieldName = "ID";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn13
            // 
            this.gridColumn13.FieldName = "AccountNumber";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnExportToMaster);
            this.panelControl2.Controls.Add(this.btnPreview);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 481);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl2.Size = new System.Drawing.Size(1153, 30);
            this.panelControl2.TabIndex = 1;
            // 
            // btnExportToMaster
            // 
            this.btnExportToMaster.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnExportToMaster.Image = ((System.Drawing.Image)(resources.GetObject("btnExportToMaster.Image")));
            this.btnExportToMaster.Location = new System.Drawing.Point(5, 4);
            this.btnExportToMaster.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExportToMaster.Name = "btnExportToMaster";
            this.btnExportToMaster.Padding = new System.Windows.Forms.Padding(9, 8, 9, 8);
            this.btnExportToMaster.Size = new System.Drawing.Size(132, 22);
            this.btnExportToMaster.TabIndex = 1;
            this.btnExportToMaster.Text = "Export To Master";
            this.btnExportToMaster.Click += new System.EventHandler(this.btnExportToMaster_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(1066, 4);
            this.btnPreview.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Padding = new System.Windows.Forms.Padding(9, 8, 9, 8);
            this.btnPreview.Size = new System.Drawing.Size(82, 22);
            this.btnPreview.TabIndex = 0;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // pmMenu
            // 
            this.pmMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnViewGLAccount)});
            this.pmMenu.Manager = this.barManager1;
            this.pmMenu.Name = "pmMenu";
            // 
            // bbtnViewGLAccount
            // 
            this.bbtnViewGLAccount.Caption = "View GL Account";
            this.bbtnViewGLAccount.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnViewGLAccount.Glyph")));
            this.bbtnViewGLAccount.Id = 0;
            this.bbtnViewGLAccount.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnViewGLAccount.LargeGlyph")));
            this.bbtnViewGLAccount.Name = "bbtnViewGLAccount";
            this.bbtnViewGLAccount.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnViewGLAccount_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnViewGLAccount,
            this.bbtnViewTransDocument,
            this.bbtnChangeGLAcc});
            this.barManager1.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1153, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 511);
            this.barDockControlBottom.Size = new System.Drawing.Size(1153, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 511);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1153, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 511);
            // 
            // bbtnViewTransDocument
            // 
            this.bbtnViewTransDocument.Caption = "View Transcaction Document";
            this.bbtnViewTransDocument.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnViewTransDocument.Glyph")));
            this.bbtnViewTransDocument.Id = 1;
            this.bbtnViewTransDocument.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnViewTransDocument.LargeGlyph")));
            this.bbtnViewTransDocument.Name = "bbtnViewTransDocument";
            this.bbtnViewTransDocument.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnViewTransDocument_ItemClick);
            // 
            // bbtnChangeGLAcc
            // 
            this.bbtnChangeGLAcc.Caption = "Change GL Account";
            this.bbtnChangeGLAcc.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnChangeGLAcc.Glyph")));
            this.bbtnChangeGLAcc.Id = 2;
            this.bbtnChangeGLAcc.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnChangeGLAcc.LargeGlyph")));
            this.bbtnChangeGLAcc.Name = "bbtnChangeGLAcc";
            this.bbtnChangeGLAcc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnChangeGLAcc_ItemClick);
            // 
            // pmDetailMenu
            // 
            this.pmDetailMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnViewTransDocument),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnChangeGLAcc)});
            this.pmDetailMenu.Manager = this.barManager1;
            this.pmDetailMenu.Name = "pmDetailMenu";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.gridControl3);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl2.Location = new System.Drawing.Point(0, 376);
            this.groupControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(1153, 105);
            this.groupControl2.TabIndex = 7;
            this.groupControl2.Text = "Nett Profit/Loss";
            // 
            // gridControl3
            // 
            this.gridControl3.DataSource = this.bsNPL;
            this.gridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl3.Location = new System.Drawing.Point(2, 20);
            this.gridControl3.MainView = this.gvPL;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.Size = new System.Drawing.Size(1149, 83);
            this.gridControl3.TabIndex = 4;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPL,
            this.gridView3});
            // 
            // bsNPL
            // 
            this.bsNPL.DataSource = typeof(NorlaNo.Classes.Scripts.DataTransactionsSummaryNoDetail);
            // 
            // gvPL
            // 
            this.gvPL.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn30,
            this.gridColumn31,
            this.gridColumn32,
            this.colM1P,
            this.colM2P,
            this.colM3P,
            this.colM4P,
            this.colM5P,
            this.colM6P,
            this.colM7P,
            this.colM8P,
            this.colM9P,
            this.colM10P,
            this.colM11P,
            this.colM12P,
            this.colTotalP});
            this.gvPL.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            gridFormatRule7.Column = this.colM1P;
            gridFormatRule7.ColumnApplyTo = this.colM1P;
            gridFormatRule7.Name = "PL1 G";
            formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue2.Expression = "[GLAccountNo] = \'Net PL\'";
            formatConditionRuleValue2.PredefinedName = "Green Fill";
            formatConditionRuleValue2.Value1 = "0";
            gridFormatRule7.Rule = formatConditionRuleValue2;
            gridFormatRule8.Column = this.colM2P;
            gridFormatRule8.ColumnApplyTo = this.colM2P;
            gridFormatRule8.Name = "PL2 G";
            formatConditionRuleValue3.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue3.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue3.PredefinedName = "Green Fill";
            formatConditionRuleValue3.Value1 = 0D;
            gridFormatRule8.Rule = formatConditionRuleValue3;
            gridFormatRule9.Column = this.colM3P;
            gridFormatRule9.ColumnApplyTo = this.colM3P;
            gridFormatRule9.Name = "PL3 G";
            formatConditionRuleValue4.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue4.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue4.PredefinedName = "Green Fill";
            formatConditionRuleValue4.Value1 = 0D;
            gridFormatRule9.Rule = formatConditionRuleValue4;
            gridFormatRule10.Column = this.colM4P;
            gridFormatRule10.ColumnApplyTo = this.colM4P;
            gridFormatRule10.Name = "PL4G";
            formatConditionRuleValue5.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue5.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue5.PredefinedName = "Green Fill";
            formatConditionRuleValue5.Value1 = 0D;
            gridFormatRule10.Rule = formatConditionRuleValue5;
            gridFormatRule11.Column = this.colM5P;
            gridFormatRule11.ColumnApplyTo = this.colM5P;
            gridFormatRule11.Name = "PL5G";
            formatConditionRuleValue6.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue6.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue6.PredefinedName = "Green Fill";
            formatConditionRuleValue6.Value1 = 0D;
            gridFormatRule11.Rule = formatConditionRuleValue6;
            gridFormatRule12.Column = this.colM6P;
            gridFormatRule12.ColumnApplyTo = this.colM6P;
            gridFormatRule12.Name = "PL6G";
            formatConditionRuleValue7.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue7.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue7.PredefinedName = "Green Fill";
            formatConditionRuleValue7.Value1 = "0";
            gridFormatRule12.Rule = formatConditionRuleValue7;
            gridFormatRule13.Column = this.colM7P;
            gridFormatRule13.ColumnApplyTo = this.colM7P;
            gridFormatRule13.Name = "PL7G";
            formatConditionRuleValue8.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue8.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue8.PredefinedName = "Green Fill";
            formatConditionRuleValue8.Value1 = "0";
            gridFormatRule13.Rule = formatConditionRuleValue8;
            gridFormatRule14.Column = this.colM8P;
            gridFormatRule14.ColumnApplyTo = this.colM8P;
            gridFormatRule14.Name = "PL8G";
            formatConditionRuleValue9.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue9.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue9.PredefinedName = "Green Fill";
            formatConditionRuleValue9.Value1 = "0";
            gridFormatRule14.Rule = formatConditionRuleValue9;
            gridFormatRule15.Column = this.colM9P;
            gridFormatRule15.ColumnApplyTo = this.colM9P;
            gridFormatRule15.Name = "PL9G";
            formatConditionRuleValue10.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue10.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue10.PredefinedName = "Green Fill";
            formatConditionRuleValue10.Value1 = "0";
            gridFormatRule15.Rule = formatConditionRuleValue10;
            gridFormatRule16.Column = this.colM10P;
            gridFormatRule16.ColumnApplyTo = this.colM10P;
            gridFormatRule16.Name = "PL10G";
            formatConditionRuleValue11.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue11.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue11.PredefinedName = "Green Fill";
            formatConditionRuleValue11.Value1 = "0";
            gridFormatRule16.Rule = formatConditionRuleValue11;
            gridFormatRule17.Column = this.colM11P;
            gridFormatRule17.ColumnApplyTo = this.colM11P;
            gridFormatRule17.Name = "PL11G";
            formatConditionRuleValue12.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue12.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue12.PredefinedName = "Green Fill";
            formatConditionRuleValue12.Value1 = "0";
            gridFormatRule17.Rule = formatConditionRuleValue12;
            gridFormatRule18.Column = this.colM12P;
            gridFormatRule18.ColumnApplyTo = this.colM12P;
            gridFormatRule18.Name = "PL12G";
            formatConditionRuleValue13.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue13.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue13.PredefinedName = "Green Fill";
            formatConditionRuleValue13.Value1 = "0";
            gridFormatRule18.Rule = formatConditionRuleValue13;
            gridFormatRule19.Column = this.colTotalP;
            gridFormatRule19.ColumnApplyTo = this.colTotalP;
            gridFormatRule19.Name = "PLTotalG";
            formatConditionRuleValue14.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue14.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue14.PredefinedName = "Green Fill";
            formatConditionRuleValue14.Value1 = "0";
            gridFormatRule19.Rule = formatConditionRuleValue14;
            gridFormatRule20.Column = this.colM1P;
            gridFormatRule20.ColumnApplyTo = this.colM1P;
            gridFormatRule20.Name = "PL1R";
            formatConditionRuleValue15.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue15.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue15.PredefinedName = "Red Fill";
            formatConditionRuleValue15.Value1 = "0";
            gridFormatRule20.Rule = formatConditionRuleValue15;
            gridFormatRule21.Column = this.colM2P;
            gridFormatRule21.ColumnApplyTo = this.colM2P;
            gridFormatRule21.Name = "PL2R";
            formatConditionRuleValue16.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue16.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue16.PredefinedName = "Red Fill";
            formatConditionRuleValue16.Value1 = "0";
            gridFormatRule21.Rule = formatConditionRuleValue16;
            gridFormatRule22.Column = this.colM3P;
            gridFormatRule22.ColumnApplyTo = this.colM3P;
            gridFormatRule22.Name = "PL3R";
            formatConditionRuleValue17.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue17.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue17.PredefinedName = "Red Fill";
            formatConditionRuleValue17.Value1 = "0";
            gridFormatRule22.Rule = formatConditionRuleValue17;
            gridFormatRule23.Column = this.colM4P;
            gridFormatRule23.ColumnApplyTo = this.colM4P;
            gridFormatRule23.Name = "PL4R";
            formatConditionRuleValue18.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue18.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue18.PredefinedName = "Red Fill";
            formatConditionRuleValue18.Value1 = "0";
            gridFormatRule23.Rule = formatConditionRuleValue18;
            gridFormatRule24.Column = this.colM5P;
            gridFormatRule24.ColumnApplyTo = this.colM5P;
            gridFormatRule24.Name = "PL5R";
            formatConditionRuleValue19.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue19.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue19.PredefinedName = "Red Fill";
            formatConditionRuleValue19.Value1 = "0";
            gridFormatRule24.Rule = formatConditionRuleValue19;
            gridFormatRule25.Column = this.colM6P;
            gridFormatRule25.ColumnApplyTo = this.colM6P;
            gridFormatRule25.Name = "PL6R";
            formatConditionRuleValue20.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue20.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue20.PredefinedName = "Red Fill";
            formatConditionRuleValue20.Value1 = "0";
            gridFormatRule25.Rule = formatConditionRuleValue20;
            gridFormatRule26.Column = this.colM7P;
            gridFormatRule26.ColumnApplyTo = this.colM7P;
            gridFormatRule26.Name = "PL7R";
            formatConditionRuleValue21.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue21.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue21.PredefinedName = "Red Fill";
            formatConditionRuleValue21.Value1 = "0";
            gridFormatRule26.Rule = formatConditionRuleValue21;
            gridFormatRule27.Column = this.colM8P;
            gridFormatRule27.ColumnApplyTo = this.colM8P;
            gridFormatRule27.Name = "PL8R";
            formatConditionRuleValue22.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue22.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue22.PredefinedName = "Red Fill";
            formatConditionRuleValue22.Value1 = "0";
            gridFormatRule27.Rule = formatConditionRuleValue22;
            gridFormatRule28.Column = this.colM9P;
            gridFormatRule28.ColumnApplyTo = this.colM9P;
            gridFormatRule28.Name = "PL9R";
            formatConditionRuleValue23.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue23.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue23.PredefinedName = "Red Fill";
            formatConditionRuleValue23.Value1 = "0";
            gridFormatRule28.Rule = formatConditionRuleValue23;
            gridFormatRule29.Column = this.colM10P;
            gridFormatRule29.ColumnApplyTo = this.colM10P;
            gridFormatRule29.Name = "PL10R";
            formatConditionRuleValue24.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue24.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue24.PredefinedName = "Red Fill";
            formatConditionRuleValue24.Value1 = "0";
            gridFormatRule29.Rule = formatConditionRuleValue24;
            gridFormatRule30.Column = this.colM11P;
            gridFormatRule30.ColumnApplyTo = this.colM11P;
            gridFormatRule30.Name = "PL11R";
            formatConditionRuleValue25.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue25.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue25.PredefinedName = "Red Fill";
            formatConditionRuleValue25.Value1 = "0";
            gridFormatRule30.Rule = formatConditionRuleValue25;
            gridFormatRule31.Column = this.colM12P;
            gridFormatRule31.ColumnApplyTo = this.colM12P;
            gridFormatRule31.Name = "PL12R";
            formatConditionRuleValue26.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue26.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue26.PredefinedName = "Red Fill";
            formatConditionRuleValue26.Value1 = "0";
            gridFormatRule31.Rule = formatConditionRuleValue26;
            gridFormatRule32.Column = this.colTotalP;
            gridFormatRule32.ColumnApplyTo = this.colTotalP;
            gridFormatRule32.Name = "PLTR";
            formatConditionRuleValue27.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue27.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue27.PredefinedName = "Red Fill";
            formatConditionRuleValue27.Value1 = "0";
            gridFormatRule32.Rule = formatConditionRuleValue27;
            this.gvPL.FormatRules.Add(gridFormatRule7);
            this.gvPL.FormatRules.Add(gridFormatRule8);
            this.gvPL.FormatRules.Add(gridFormatRule9);
            this.gvPL.FormatRules.Add(gridFormatRule10);
            this.gvPL.FormatRules.Add(gridFormatRule11);
            this.gvPL.FormatRules.Add(gridFormatRule12);
            this.gvPL.FormatRules.Add(gridFormatRule13);
            this.gvPL.FormatRules.Add(gridFormatRule14);
            this.gvPL.FormatRules.Add(gridFormatRule15);
            this.gvPL.FormatRules.Add(gridFormatRule16);
            this.gvPL.FormatRules.Add(gridFormatRule17);
            this.gvPL.FormatRules.Add(gridFormatRule18);
            this.gvPL.FormatRules.Add(gridFormatRule19);
            this.gvPL.FormatRules.Add(gridFormatRule20);
            this.gvPL.FormatRules.Add(gridFormatRule21);
            this.gvPL.FormatRules.Add(gridFormatRule22);
            this.gvPL.FormatRules.Add(gridFormatRule23);
            this.gvPL.FormatRules.Add(gridFormatRule24);
            this.gvPL.FormatRules.Add(gridFormatRule25);
            this.gvPL.FormatRules.Add(gridFormatRule26);
            this.gvPL.FormatRules.Add(gridFormatRule27);
            this.gvPL.FormatRules.Add(gridFormatRule28);
            this.gvPL.FormatRules.Add(gridFormatRule29);
            this.gvPL.FormatRules.Add(gridFormatRule30);
            this.gvPL.FormatRules.Add(gridFormatRule31);
            this.gvPL.FormatRules.Add(gridFormatRule32);
            this.gvPL.GridControl = this.gridControl3;
            this.gvPL.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gvPL.Name = "gvPL";
            this.gvPL.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvPL.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvPL.OptionsBehavior.Editable = false;
            this.gvPL.OptionsBehavior.ReadOnly = true;
            this.gvPL.OptionsCustomization.AllowColumnMoving = false;
            this.gvPL.OptionsCustomization.AllowColumnResizing = false;
            this.gvPL.OptionsCustomization.AllowFilter = false;
            this.gvPL.OptionsCustomization.AllowGroup = false;
            this.gvPL.OptionsCustomization.AllowSort = false;
            this.gvPL.OptionsDetail.ShowDetailTabs = false;
            this.gvPL.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvPL.OptionsFilter.AllowFilterEditor = false;
            this.gvPL.OptionsFind.AllowFindPanel = false;
            this.gvPL.OptionsMenu.EnableColumnMenu = false;
            this.gvPL.OptionsMenu.EnableFooterMenu = false;
            this.gvPL.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvPL.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvPL.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvPL.OptionsView.ColumnAutoWidth = false;
            this.gvPL.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvPL.OptionsView.EnableAppearanceEvenRow = true;
            this.gvPL.OptionsView.EnableAppearanceOddRow = true;
            this.gvPL.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn30
            // 
            this.gridColumn30.FieldName = "GLAccountNo";
            this.gridColumn30.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.OptionsColumn.AllowEdit = false;
            this.gridColumn30.OptionsColumn.AllowFocus = false;
            this.gridColumn30.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn30.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn30.OptionsColumn.AllowMove = false;
            this.gridColumn30.OptionsColumn.AllowSize = false;
            this.gridColumn30.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn30.OptionsColumn.FixedWidth = true;
            this.gridColumn30.OptionsColumn.ReadOnly = true;
            this.gridColumn30.OptionsColumn.ShowCaption = false;
            this.gridColumn30.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn30.OptionsFilter.AllowFilter = false;
            this.gridColumn30.Visible = true;
            this.gridColumn30.VisibleIndex = 0;
            this.gridColumn30.Width = 90;
            // 
            // gridColumn31
            // 
            this.gridColumn31.FieldName = "GLAccountName";
            this.gridColumn31.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn31.OptionsColumn.AllowEdit = false;
            this.gridColumn31.OptionsColumn.AllowFocus = false;
            this.gridColumn31.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn31.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn31.OptionsColumn.AllowMove = false;
            this.gridColumn31.OptionsColumn.AllowSize = false;
            this.gridColumn31.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn31.OptionsColumn.FixedWidth = true;
            this.gridColumn31.OptionsColumn.ReadOnly = true;
            this.gridColumn31.OptionsColumn.ShowCaption = false;
            this.gridColumn31.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn31.OptionsFilter.AllowFilter = false;
            this.gridColumn31.Visible = true;
            this.gridColumn31.VisibleIndex = 1;
            this.gridColumn31.Width = 130;
            // 
            // gridColumn32
            // 
            this.gridColumn32.FieldName = "GLAccountType";
            this.gridColumn32.Name = "gridColumn32";
            this.gridColumn32.OptionsColumn.AllowEdit = false;
            this.gridColumn32.OptionsColumn.AllowFocus = false;
            this.gridColumn32.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn32.OptionsColumn.AllowSize = false;
            this.gridColumn32.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn32.OptionsColumn.ReadOnly = true;
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn46,
            this.gridColumn47,
            this.gridColumn48,
            this.gridColumn49,
            this.gridColumn50,
            this.gridColumn51,
            this.gridColumn52,
            this.gridColumn53});
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gridView3.GridControl = this.gridControl3;
            this.gridView3.GroupCount = 1;
            this.gridView3.GroupPanelText = "Transaction Period";
            this.gridView3.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DebitAmount", this.gridColumn50, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CreditAmount", this.gridColumn51, "{0:N2}")});
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsDetail.ShowDetailTabs = false;
            this.gridView3.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView3.OptionsView.EnableAppearanceOddRow = true;
            this.gridView3.OptionsView.ShowFooter = true;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn46, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn46
            // 
            this.gridColumn46.FieldName = "Period";
            this.gridColumn46.Name = "gridColumn46";
            this.gridColumn46.Visible = true;
            this.gridColumn46.VisibleIndex = 0;
            this.gridColumn46.Width = 40;
            // 
            // gridColumn47
            // 
            this.gridColumn47.FieldName = "TransDate";
            this.gridColumn47.Name = "gridColumn47";
            this.gridColumn47.OptionsColumn.AllowEdit = false;
            this.gridColumn47.OptionsColumn.AllowFocus = false;
            this.gridColumn47.OptionsColumn.AllowSize = false;
            this.gridColumn47.OptionsColumn.FixedWidth = true;
            this.gridColumn47.OptionsColumn.ReadOnly = true;
            this.gridColumn47.Visible = true;
            this.gridColumn47.VisibleIndex = 0;
            this.gridColumn47.Width = 90;
            // 
            // gridColumn48
            // 
            this.gridColumn48.Caption = "Description";
            this.gridColumn48.FieldName = "Description";
            this.gridColumn48.Name = "gridColumn48";
            this.gridColumn48.OptionsColumn.AllowEdit = false;
            this.gridColumn48.OptionsColumn.ReadOnly = true;
            this.gridColumn48.Visible = true;
            this.gridColumn48.VisibleIndex = 1;
            this.gridColumn48.Width = 233;
            // 
            // gridColumn49
            // 
            this.gridColumn49.Caption = "Reference";
            this.gridColumn49.FieldName = "Reference";
            this.gridColumn49.Name = "gridColumn49";
            this.gridColumn49.OptionsColumn.AllowEdit = false;
            this.gridColumn49.OptionsColumn.AllowSize = false;
            this.gridColumn49.OptionsColumn.FixedWidth = true;
            this.gridColumn49.OptionsColumn.ReadOnly = true;
            this.gridColumn49.Visible = true;
            this.gridColumn49.VisibleIndex = 2;
            this.gridColumn49.Width = 120;
            // 
            // gridColumn50
            // 
            this.gridColumn50.Caption = "Debit";
            this.gridColumn50.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn50.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn50.FieldName = "DebitAmount";
            this.gridColumn50.GroupFormat.FormatString = "{0:N2}";
            this.gridColumn50.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn50.Name = "gridColumn50";
            this.gridColumn50.OptionsColumn.AllowEdit = false;
            this.gridColumn50.OptionsColumn.AllowFocus = false;
            this.gridColumn50.OptionsColumn.AllowSize = false;
            this.gridColumn50.OptionsColumn.FixedWidth = true;
            this.gridColumn50.OptionsColumn.ReadOnly = true;
            this.gridColumn50.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DebitAmount", "{0:N2}")});
            this.gridColumn50.Visible = true;
            this.gridColumn50.VisibleIndex = 3;
            this.gridColumn50.Width = 80;
            // 
            // gridColumn51
            // 
            this.gridColumn51.Caption = "Credit";
            this.gridColumn51.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn51.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn51.FieldName = "CreditAmount";
            this.gridColumn51.GroupFormat.FormatString = "{0:N2}";
            this.gridColumn51.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn51.Name = "gridColumn51";
            this.gridColumn51.OptionsColumn.AllowEdit = false;
            this.gridColumn51.OptionsColumn.AllowFocus = false;
            this.gridColumn51.OptionsColumn.FixedWidth = true;
            this.gridColumn51.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CreditAmount", "{0:N2}")});
            this.gridColumn51.Visible = true;
            this.gridColumn51.VisibleIndex = 4;
            this.gridColumn51.Width = 80;
            // 
            // gridColumn52
            // 
            this.gridColumn52.FieldName = "ID";
            this.gridColumn52.Name = "gridColumn52";
            // 
            // gridColumn53
            // 
            this.gridColumn53.FieldName = "AccountNumber";
            this.gridColumn53.Name = "gridColumn53";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.panelControl3);
            this.groupControl3.Controls.Add(this.panelControl1);
            this.groupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl3.Location = new System.Drawing.Point(0, 152);
            this.groupControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(1153, 224);
            this.groupControl3.TabIndex = 8;
            this.groupControl3.Text = "Expenses";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.gridControl1);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(2, 20);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1149, 135);
            this.panelControl3.TabIndex = 4;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.gridControl4);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(2, 155);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1149, 67);
            this.panelControl1.TabIndex = 3;
            // 
            // gridControl4
            // 
            this.gridControl4.DataSource = this.bsEPerc;
            this.gridControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl4.Location = new System.Drawing.Point(2, 2);
            this.gridControl4.MainView = this.gvEXPP;
            this.gridControl4.Name = "gridControl4";
            this.gridControl4.Size = new System.Drawing.Size(1145, 63);
            this.gridControl4.TabIndex = 5;
            this.gridControl4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEXPP,
            this.gridView4});
            // 
            // bsEPerc
            // 
            this.bsEPerc.DataSource = typeof(NorlaNo.Classes.Scripts.DataTransactionsSummaryNoDetail);
            // 
            // gvEXPP
            // 
            this.gvEXPP.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn19,
            this.colM1E,
            this.colM2E,
            this.colM3E,
            this.colM4E,
            this.colM5E,
            this.colM6E,
            this.colM7E,
            this.colM8E,
            this.colM9E,
            this.colM10E,
            this.colM11E,
            this.colM12E,
            this.gridColumn35});
            this.gvEXPP.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            gridFormatRule33.Column = this.colM1E;
            gridFormatRule33.ColumnApplyTo = this.colM1E;
            gridFormatRule33.Name = "PL1 G";
            formatConditionRuleValue28.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue28.Expression = "[GLAccountNo] = \'Net PL\'";
            formatConditionRuleValue28.PredefinedName = "Green Fill";
            formatConditionRuleValue28.Value1 = "0";
            gridFormatRule33.Rule = formatConditionRuleValue28;
            gridFormatRule34.Column = this.colM2E;
            gridFormatRule34.ColumnApplyTo = this.colM2E;
            gridFormatRule34.Name = "PL2 G";
            formatConditionRuleValue29.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue29.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue29.PredefinedName = "Green Fill";
            formatConditionRuleValue29.Value1 = 0D;
            gridFormatRule34.Rule = formatConditionRuleValue29;
            gridFormatRule35.Column = this.colM3E;
            gridFormatRule35.ColumnApplyTo = this.colM3E;
            gridFormatRule35.Name = "PL3 G";
            formatConditionRuleValue30.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue30.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue30.PredefinedName = "Green Fill";
            formatConditionRuleValue30.Value1 = 0D;
            gridFormatRule35.Rule = formatConditionRuleValue30;
            gridFormatRule36.Column = this.colM4E;
            gridFormatRule36.ColumnApplyTo = this.colM4E;
            gridFormatRule36.Name = "PL4G";
            formatConditionRuleValue31.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue31.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue31.PredefinedName = "Green Fill";
            formatConditionRuleValue31.Value1 = 0D;
            gridFormatRule36.Rule = formatConditionRuleValue31;
            gridFormatRule37.Column = this.colM5E;
            gridFormatRule37.ColumnApplyTo = this.colM5E;
            gridFormatRule37.Name = "PL5G";
            formatConditionRuleValue32.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue32.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue32.PredefinedName = "Green Fill";
            formatConditionRuleValue32.Value1 = 0D;
            gridFormatRule37.Rule = formatConditionRuleValue32;
            gridFormatRule38.Column = this.colM6E;
            gridFormatRule38.ColumnApplyTo = this.colM6E;
            gridFormatRule38.Name = "PL6G";
            formatConditionRuleValue33.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue33.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue33.PredefinedName = "Green Fill";
            formatConditionRuleValue33.Value1 = "0";
            gridFormatRule38.Rule = formatConditionRuleValue33;
            gridFormatRule39.Column = this.colM7E;
            gridFormatRule39.ColumnApplyTo = this.colM7E;
            gridFormatRule39.Name = "PL7G";
            formatConditionRuleValue34.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue34.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue34.PredefinedName = "Green Fill";
            formatConditionRuleValue34.Value1 = "0";
            gridFormatRule39.Rule = formatConditionRuleValue34;
            gridFormatRule40.Column = this.colM8E;
            gridFormatRule40.ColumnApplyTo = this.colM8E;
            gridFormatRule40.Name = "PL8G";
            formatConditionRuleValue35.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue35.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue35.PredefinedName = "Green Fill";
            formatConditionRuleValue35.Value1 = "0";
            gridFormatRule40.Rule = formatConditionRuleValue35;
            gridFormatRule41.Column = this.colM9E;
            gridFormatRule41.ColumnApplyTo = this.colM9E;
            gridFormatRule41.Name = "PL9G";
            formatConditionRuleValue36.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue36.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue36.PredefinedName = "Green Fill";
            formatConditionRuleValue36.Value1 = "0";
            gridFormatRule41.Rule = formatConditionRuleValue36;
            gridFormatRule42.Column = this.colM10E;
            gridFormatRule42.ColumnApplyTo = this.colM10E;
            gridFormatRule42.Name = "PL10G";
            formatConditionRuleValue37.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue37.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue37.PredefinedName = "Green Fill";
            formatConditionRuleValue37.Value1 = "0";
            gridFormatRule42.Rule = formatConditionRuleValue37;
            gridFormatRule43.Column = this.colM11E;
            gridFormatRule43.ColumnApplyTo = this.colM11E;
            gridFormatRule43.Name = "PL11G";
            formatConditionRuleValue38.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue38.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue38.PredefinedName = "Green Fill";
            formatConditionRuleValue38.Value1 = "0";
            gridFormatRule43.Rule = formatConditionRuleValue38;
            gridFormatRule44.Column = this.colM12E;
            gridFormatRule44.ColumnApplyTo = this.colM12E;
            gridFormatRule44.Name = "PL12G";
            formatConditionRuleValue39.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue39.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue39.PredefinedName = "Green Fill";
            formatConditionRuleValue39.Value1 = "0";
            gridFormatRule44.Rule = formatConditionRuleValue39;
            gridFormatRule45.Column = this.gridColumn35;
            gridFormatRule45.ColumnApplyTo = this.gridColumn35;
            gridFormatRule45.Name = "PLTotalG";
            formatConditionRuleValue40.Condition = DevExpress.XtraEditors.FormatCondition.GreaterOrEqual;
            formatConditionRuleValue40.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue40.PredefinedName = "Green Fill";
            formatConditionRuleValue40.Value1 = "0";
            gridFormatRule45.Rule = formatConditionRuleValue40;
            gridFormatRule46.Column = this.colM1E;
            gridFormatRule46.ColumnApplyTo = this.colM1E;
            gridFormatRule46.Name = "PL1R";
            formatConditionRuleValue41.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue41.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue41.PredefinedName = "Red Fill";
            formatConditionRuleValue41.Value1 = "0";
            gridFormatRule46.Rule = formatConditionRuleValue41;
            gridFormatRule47.Column = this.colM2E;
            gridFormatRule47.ColumnApplyTo = this.colM2E;
            gridFormatRule47.Name = "PL2R";
            formatConditionRuleValue42.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue42.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue42.PredefinedName = "Red Fill";
            formatConditionRuleValue42.Value1 = "0";
            gridFormatRule47.Rule = formatConditionRuleValue42;
            gridFormatRule48.Column = this.colM3E;
            gridFormatRule48.ColumnApplyTo = this.colM3E;
            gridFormatRule48.Name = "PL3R";
            formatConditionRuleValue43.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue43.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue43.PredefinedName = "Red Fill";
            formatConditionRuleValue43.Value1 = "0";
            gridFormatRule48.Rule = formatConditionRuleValue43;
            gridFormatRule49.Column = this.colM4E;
            gridFormatRule49.ColumnApplyTo = this.colM4E;
            gridFormatRule49.Name = "PL4R";
            formatConditionRuleValue44.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue44.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue44.PredefinedName = "Red Fill";
            formatConditionRuleValue44.Value1 = "0";
            gridFormatRule49.Rule = formatConditionRuleValue44;
            gridFormatRule50.Column = this.colM5E;
            gridFormatRule50.ColumnApplyTo = this.colM5E;
            gridFormatRule50.Name = "PL5R";
            formatConditionRuleValue45.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue45.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue45.PredefinedName = "Red Fill";
            formatConditionRuleValue45.Value1 = "0";
            gridFormatRule50.Rule = formatConditionRuleValue45;
            gridFormatRule51.Column = this.colM6E;
            gridFormatRule51.ColumnApplyTo = this.colM6E;
            gridFormatRule51.Name = "PL6R";
            formatConditionRuleValue46.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue46.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue46.PredefinedName = "Red Fill";
            formatConditionRuleValue46.Value1 = "0";
            gridFormatRule51.Rule = formatConditionRuleValue46;
            gridFormatRule52.Column = this.colM7E;
            gridFormatRule52.ColumnApplyTo = this.colM7E;
            gridFormatRule52.Name = "PL7R";
            formatConditionRuleValue47.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue47.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue47.PredefinedName = "Red Fill";
            formatConditionRuleValue47.Value1 = "0";
            gridFormatRule52.Rule = formatConditionRuleValue47;
            gridFormatRule53.Column = this.colM8E;
            gridFormatRule53.ColumnApplyTo = this.colM8E;
            gridFormatRule53.Name = "PL8R";
            formatConditionRuleValue48.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue48.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue48.PredefinedName = "Red Fill";
            formatConditionRuleValue48.Value1 = "0";
            gridFormatRule53.Rule = formatConditionRuleValue48;
            gridFormatRule54.Column = this.colM9E;
            gridFormatRule54.ColumnApplyTo = this.colM9E;
            gridFormatRule54.Name = "PL9R";
            formatConditionRuleValue49.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue49.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue49.PredefinedName = "Red Fill";
            formatConditionRuleValue49.Value1 = "0";
            gridFormatRule54.Rule = formatConditionRuleValue49;
            gridFormatRule55.Column = this.colM10E;
            gridFormatRule55.ColumnApplyTo = this.colM10E;
            gridFormatRule55.Name = "PL10R";
            formatConditionRuleValue50.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue50.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue50.PredefinedName = "Red Fill";
            formatConditionRuleValue50.Value1 = "0";
            gridFormatRule55.Rule = formatConditionRuleValue50;
            gridFormatRule56.Column = this.colM11E;
            gridFormatRule56.ColumnApplyTo = this.colM11E;
            gridFormatRule56.Name = "PL11R";
            formatConditionRuleValue51.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue51.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue51.PredefinedName = "Red Fill";
            formatConditionRuleValue51.Value1 = "0";
            gridFormatRule56.Rule = formatConditionRuleValue51;
            gridFormatRule57.Column = this.colM12E;
            gridFormatRule57.ColumnApplyTo = this.colM12E;
            gridFormatRule57.Name = "PL12R";
            formatConditionRuleValue52.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue52.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue52.PredefinedName = "Red Fill";
            formatConditionRuleValue52.Value1 = "0";
            gridFormatRule57.Rule = formatConditionRuleValue52;
            gridFormatRule58.Column = this.gridColumn35;
            gridFormatRule58.ColumnApplyTo = this.gridColumn35;
            gridFormatRule58.Name = "PLTR";
            formatConditionRuleValue53.Condition = DevExpress.XtraEditors.FormatCondition.Less;
            formatConditionRuleValue53.Expression = "[GL Account No] == \'Net PL\'";
            formatConditionRuleValue53.PredefinedName = "Red Fill";
            formatConditionRuleValue53.Value1 = "0";
            gridFormatRule58.Rule = formatConditionRuleValue53;
            this.gvEXPP.FormatRules.Add(gridFormatRule33);
            this.gvEXPP.FormatRules.Add(gridFormatRule34);
            this.gvEXPP.FormatRules.Add(gridFormatRule35);
            this.gvEXPP.FormatRules.Add(gridFormatRule36);
            this.gvEXPP.FormatRules.Add(gridFormatRule37);
            this.gvEXPP.FormatRules.Add(gridFormatRule38);
            this.gvEXPP.FormatRules.Add(gridFormatRule39);
            this.gvEXPP.FormatRules.Add(gridFormatRule40);
            this.gvEXPP.FormatRules.Add(gridFormatRule41);
            this.gvEXPP.FormatRules.Add(gridFormatRule42);
            this.gvEXPP.FormatRules.Add(gridFormatRule43);
            this.gvEXPP.FormatRules.Add(gridFormatRule44);
            this.gvEXPP.FormatRules.Add(gridFormatRule45);
            this.gvEXPP.FormatRules.Add(gridFormatRule46);
            this.gvEXPP.FormatRules.Add(gridFormatRule47);
            this.gvEXPP.FormatRules.Add(gridFormatRule48);
            this.gvEXPP.FormatRules.Add(gridFormatRule49);
            this.gvEXPP.FormatRules.Add(gridFormatRule50);
            this.gvEXPP.FormatRules.Add(gridFormatRule51);
            this.gvEXPP.FormatRules.Add(gridFormatRule52);
            this.gvEXPP.FormatRules.Add(gridFormatRule53);
            this.gvEXPP.FormatRules.Add(gridFormatRule54);
            this.gvEXPP.FormatRules.Add(gridFormatRule55);
            this.gvEXPP.FormatRules.Add(gridFormatRule56);
            this.gvEXPP.FormatRules.Add(gridFormatRule57);
            this.gvEXPP.FormatRules.Add(gridFormatRule58);
            this.gvEXPP.GridControl = this.gridControl4;
            this.gvEXPP.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gvEXPP.Name = "gvEXPP";
            this.gvEXPP.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvEXPP.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvEXPP.OptionsBehavior.Editable = false;
            this.gvEXPP.OptionsBehavior.ReadOnly = true;
            this.gvEXPP.OptionsCustomization.AllowColumnMoving = false;
            this.gvEXPP.OptionsCustomization.AllowColumnResizing = false;
            this.gvEXPP.OptionsCustomization.AllowFilter = false;
            this.gvEXPP.OptionsCustomization.AllowGroup = false;
            this.gvEXPP.OptionsCustomization.AllowSort = false;
            this.gvEXPP.OptionsDetail.ShowDetailTabs = false;
            this.gvEXPP.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvEXPP.OptionsFilter.AllowFilterEditor = false;
            this.gvEXPP.OptionsFind.AllowFindPanel = false;
            this.gvEXPP.OptionsMenu.EnableColumnMenu = false;
            this.gvEXPP.OptionsMenu.EnableFooterMenu = false;
            this.gvEXPP.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvEXPP.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvEXPP.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvEXPP.OptionsView.ColumnAutoWidth = false;
            this.gvEXPP.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gvEXPP.OptionsView.EnableAppearanceEvenRow = true;
            this.gvEXPP.OptionsView.EnableAppearanceOddRow = true;
            this.gvEXPP.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn17
            // 
            this.gridColumn17.FieldName = "GLAccountNo";
            this.gridColumn17.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.AllowEdit = false;
            this.gridColumn17.OptionsColumn.AllowFocus = false;
            this.gridColumn17.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn17.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn17.OptionsColumn.AllowMove = false;
            this.gridColumn17.OptionsColumn.AllowSize = false;
            this.gridColumn17.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn17.OptionsColumn.FixedWidth = true;
            this.gridColumn17.OptionsColumn.ReadOnly = true;
            this.gridColumn17.OptionsColumn.ShowCaption = false;
            this.gridColumn17.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn17.OptionsFilter.AllowFilter = false;
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 0;
            this.gridColumn17.Width = 90;
            // 
            // gridColumn18
            // 
            this.gridColumn18.FieldName = "GLAccountName";
            this.gridColumn18.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.OptionsColumn.AllowEdit = false;
            this.gridColumn18.OptionsColumn.AllowFocus = false;
            this.gridColumn18.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn18.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn18.OptionsColumn.AllowMove = false;
            this.gridColumn18.OptionsColumn.AllowSize = false;
            this.gridColumn18.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn18.OptionsColumn.FixedWidth = true;
            this.gridColumn18.OptionsColumn.ReadOnly = true;
            this.gridColumn18.OptionsColumn.ShowCaption = false;
            this.gridColumn18.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn18.OptionsFilter.AllowFilter = false;
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 1;
            this.gridColumn18.Width = 130;
            // 
            // gridColumn19
            // 
            this.gridColumn19.FieldName = "GLAccountType";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.OptionsColumn.AllowEdit = false;
            this.gridColumn19.OptionsColumn.AllowFocus = false;
            this.gridColumn19.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn19.OptionsColumn.AllowSize = false;
            this.gridColumn19.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn19.OptionsColumn.ReadOnly = true;
            // 
            // gridView4
            // 
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn36,
            this.gridColumn37,
            this.gridColumn38,
            this.gridColumn39,
            this.gridColumn40,
            this.gridColumn41,
            this.gridColumn42,
            this.gridColumn43});
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gridView4.GridControl = this.gridControl4;
            this.gridView4.GroupCount = 1;
            this.gridView4.GroupPanelText = "Transaction Period";
            this.gridView4.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DebitAmount", this.gridColumn40, "{0:N2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CreditAmount", this.gridColumn41, "{0:N2}")});
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsDetail.ShowDetailTabs = false;
            this.gridView4.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView4.OptionsView.EnableAppearanceOddRow = true;
            this.gridView4.OptionsView.ShowFooter = true;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            this.gridView4.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn36, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn36
            // 
            this.gridColumn36.FieldName = "Period";
            this.gridColumn36.Name = "gridColumn36";
            this.gridColumn36.Visible = true;
            this.gridColumn36.VisibleIndex = 0;
            this.gridColumn36.Width = 40;
            // 
            // gridColumn37
            // 
            this.gridColumn37.FieldName = "TransDate";
            this.gridColumn37.Name = "gridColumn37";
            this.gridColumn37.OptionsColumn.AllowEdit = false;
            this.gridColumn37.OptionsColumn.AllowFocus = false;
            this.gridColumn37.OptionsColumn.AllowSize = false;
            this.gridColumn37.OptionsColumn.FixedWidth = true;
            this.gridColumn37.OptionsColumn.ReadOnly = true;
            this.gridColumn37.Visible = true;
            this.gridColumn37.VisibleIndex = 0;
            this.gridColumn37.Width = 90;
            // 
            // gridColumn38
            // 
            this.gridColumn38.Caption = "Description";
            this.gridColumn38.FieldName = "Description";
            this.gridColumn38.Name = "gridColumn38";
            this.gridColumn38.OptionsColumn.AllowEdit = false;
            this.gridColumn38.OptionsColumn.ReadOnly = true;
            this.gridColumn38.Visible = true;
            this.gridColumn38.VisibleIndex = 1;
            this.gridColumn38.Width = 233;
            // 
            // gridColumn39
            // 
            this.gridColumn39.Caption = "Reference";
            this.gridColumn39.FieldName = "Reference";
            this.gridColumn39.Name = "gridColumn39";
            this.gridColumn39.OptionsColumn.AllowEdit = false;
            this.gridColumn39.OptionsColumn.AllowSize = false;
            this.gridColumn39.OptionsColumn.FixedWidth = true;
            this.gridColumn39.OptionsColumn.ReadOnly = true;
            this.gridColumn39.Visible = true;
            this.gridColumn39.VisibleIndex = 2;
            this.gridColumn39.Width = 120;
            // 
            // gridColumn40
            // 
            this.gridColumn40.Caption = "Debit";
            this.gridColumn40.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn40.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn40.FieldName = "DebitAmount";
            this.gridColumn40.GroupFormat.FormatString = "{0:N2}";
            this.gridColumn40.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn40.Name = "gridColumn40";
            this.gridColumn40.OptionsColumn.AllowEdit = false;
            this.gridColumn40.OptionsColumn.AllowFocus = false;
            this.gridColumn40.OptionsColumn.AllowSize = false;
            this.gridColumn40.OptionsColumn.FixedWidth = true;
            this.gridColumn40.OptionsColumn.ReadOnly = true;
            this.gridColumn40.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DebitAmount", "{0:N2}")});
            this.gridColumn40.Visible = true;
            this.gridColumn40.VisibleIndex = 3;
            this.gridColumn40.Width = 80;
            // 
            // gridColumn41
            // 
            this.gridColumn41.Caption = "Credit";
            this.gridColumn41.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn41.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn41.FieldName = "CreditAmount";
            this.gridColumn41.GroupFormat.FormatString = "{0:N2}";
            this.gridColumn41.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn41.Name = "gridColumn41";
            this.gridColumn41.OptionsColumn.AllowEdit = false;
            this.gridColumn41.OptionsColumn.AllowFocus = false;
            this.gridColumn41.OptionsColumn.FixedWidth = true;
            this.gridColumn41.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CreditAmount", "{0:N2}")});
            this.gridColumn41.Visible = true;
            this.gridColumn41.VisibleIndex = 4;
            this.gridColumn41.Width = 80;
            // 
            // gridColumn42
            // 
            this.gridColumn42.FieldName = "ID";
            this.gridColumn42.Name = "gridColumn42";
            // 
            // gridColumn43
            // 
            this.gridColumn43.FieldName = "AccountNumber";
            this.gridColumn43.Name = "gridColumn43";
            // 
            // ctrlData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ctrlData";
            this.Size = new System.Drawing.Size(1153, 511);
            this.Load += new System.EventHandler(this.ctrlData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataTransactionsSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDataTransactionsSummaryNoDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSCG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pmMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmDetailMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNPL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEPerc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEXPP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
