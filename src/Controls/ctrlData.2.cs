using System;
using System.Collections.Generic;
using System.Linq;

namespace NorlaNo.Controls
{
    public partial class ctrlData : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Public so the host can set the reporting period before the figures are built. Nothing in
        /// this file checks that FromDate is not later than ToDate.
        /// </summary>
        public System.DateTime FromDate;
        public System.DateTime ToDate;
        private string SelectedAccNumber;
        private DevExpress.XtraGrid.Views.Grid.GridView DetailView;
        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private System.Windows.Forms.BindingSource bsDataTransactionsSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colGLAccountNo;
        private DevExpress.XtraGrid.Columns.GridColumn colGLAccountName;
        private DevExpress.XtraGrid.Columns.GridColumn colGLAccountType;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountM1;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountM2;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountM3;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountM4;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountM5;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountM6;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountM7;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountM8;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountM9;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountM10;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountM11;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountM12;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountMTotal;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn colPeriod;
        private DevExpress.XtraBars.PopupMenu pmMenu;
        private DevExpress.XtraBars.BarButtonItem bbtnViewGLAccount;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bbtnViewTransDocument;
        private DevExpress.XtraBars.PopupMenu pmDetailMenu;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountNumber;
        private DevExpress.XtraBars.BarButtonItem bbtnChangeGLAcc;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.BindingSource bsDataTransactionsSummaryNoDetail;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSCG;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn colM1A;
        private DevExpress.XtraGrid.Columns.GridColumn colM2A;
        private DevExpress.XtraGrid.Columns.GridColumn colM3A;
        private DevExpress.XtraGrid.Columns.GridColumn colM4A;
        private DevExpress.XtraGrid.Columns.GridColumn colM5A;
        private DevExpress.XtraGrid.Columns.GridColumn colM6A;
        private DevExpress.XtraGrid.Columns.GridColumn colM7A;
        private DevExpress.XtraGrid.Columns.GridColumn colM8A;
        private DevExpress.XtraGrid.Columns.GridColumn colM9A;
        private DevExpress.XtraGrid.Columns.GridColumn colM10A;
        private DevExpress.XtraGrid.Columns.GridColumn colM11A;
        private DevExpress.XtraGrid.Columns.GridColumn colM12A;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalA;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPL;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraGrid.Columns.GridColumn colM1P;
        private DevExpress.XtraGrid.Columns.GridColumn colM2P;
        private DevExpress.XtraGrid.Columns.GridColumn colM3P;
        private DevExpress.XtraGrid.Columns.GridColumn colM4P;
        private DevExpress.XtraGrid.Columns.GridColumn colM5P;
        private DevExpress.XtraGrid.Columns.GridColumn colM6P;
        private DevExpress.XtraGrid.Columns.GridColumn colM7P;
        private DevExpress.XtraGrid.Columns.GridColumn colM8P;
        private DevExpress.XtraGrid.Columns.GridColumn colM9P;
        private DevExpress.XtraGrid.Columns.GridColumn colM10P;
        private DevExpress.XtraGrid.Columns.GridColumn colM11P;
        private DevExpress.XtraGrid.Columns.GridColumn colM12P;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalP;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn46;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn47;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn48;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn49;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn50;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn51;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn52;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn53;
        private System.Windows.Forms.BindingSource bsNPL;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gridControl4;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEXPP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn colM1E;
        private DevExpress.XtraGrid.Columns.GridColumn colM2E;
        private DevExpress.XtraGrid.Columns.GridColumn colM3E;
        private DevExpress.XtraGrid.Columns.GridColumn colM4E;
        private DevExpress.XtraGrid.Columns.GridColumn colM5E;
        private DevExpress.XtraGrid.Columns.GridColumn colM6E;
        private DevExpress.XtraGrid.Columns.GridColumn colM7E;
        private DevExpress.XtraGrid.Columns.GridColumn colM8E;
        private DevExpress.XtraGrid.Columns.GridColumn colM9E;
        private DevExpress.XtraGrid.Columns.GridColumn colM10E;
        private DevExpress.XtraGrid.Columns.GridColumn colM11E;
        private DevExpress.XtraGrid.Columns.GridColumn colM12E;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
        private System.Windows.Forms.BindingSource bsEPerc;
        private DevExpress.XtraGrid.Columns.GridColumn colPercOfRevenue;
        private DevExpress.XtraGrid.Columns.GridColumn colPercOfExpense;
        private DevExpress.XtraEditors.SimpleButton btnExportToMaster;
        /// <summary>
        /// Holds one summary row per account, with twelve monthly amounts and a total, matching the
        /// colAmountM1..M12 and colAmountMTotal columns of gvSummary.
        /// </summary>
        private List<Classes.Scripts.DataTransactionsSummary> SumList = new List<Classes.Scripts.DataTransactionsSummary>();
        /// <summary>
        /// The income, cost-of-sales, gross-profit and gross-profit-percentage summaries each live
        /// in their own list, so each grid gets its own data source. They start empty, so a grid
        /// bound before any figures are built shows no rows rather than failing.
        /// </summary>
        private List<Classes.Scripts.DataTransactionsSummaryNoDetail> SumIncomeList = new List<Classes.Scripts.DataTransactionsSummaryNoDetail>();
        private List<Classes.Scripts.DataTransactionsSummaryNoDetail> SumCOSList = new List<Classes.Scripts.DataTransactionsSummaryNoDetail>();
        private List<Classes.Scripts.DataTransactionsSummaryNoDetail> SumGPList = new List<Classes.Scripts.DataTransactionsSummaryNoDetail>();
        private List<Classes.Scripts.DataTransactionsSummaryNoDetail> SumGPPList = new List<Classes.Scripts.DataTransactionsSummaryNoDetail>();
        /// <summary>
        /// Single summary items for profit and loss, its percentage, and expenses as a share of
        /// turnover. Each shows as one row in its grid (gvPL, gvEXPP).
        /// </summary>
        private Classes.Scripts.DataTransactionsSummaryNoDetail PLSumItem = new Classes.Scripts.DataTransactionsSummaryNoDetail();
        private Classes.Scripts.DataTransactionsSummaryNoDetail PLPSumItem = new Classes.Scripts.DataTransactionsSummaryNoDetail();
        private Classes.Scripts.DataTransactionsSummaryNoDetail ExpPercTurnover = new Classes.Scripts.DataTransactionsSummaryNoDetail();
        private Classes.Scripts.DataTransactionsSummary SumItem = new Classes.Scripts.DataTransactionsSummary();
        /// <summary>
        /// The Backup lists keep the transactions as read. The Processed and ProcessedByDate lists
        /// hold filtered or regrouped copies, so the originals can be used again without a second
        /// query.
        /// </summary>
        private List<Classes.Scripts.DataTransactions> DetailListBackup = new List<Classes.Scripts.DataTransactions>();
        private List<Classes.Scripts.DataTransactions> DetailIncomeListBackup = new List<Classes.Scripts.DataTransactions>();
        private List<Classes.Scripts.DataTransactions> DetailListProcessed = new List<Classes.Scripts.DataTransactions>();
        private List<Classes.Scripts.DataTransactions> DetailCOSListProcessed = new List<Classes.Scripts.DataTransactions>();
        private List<Classes.Scripts.DataTransactions> DetailListProcessedByDate = new List<Classes.Scripts.DataTransactions>();
        private List<Classes.Scripts.DataTransactions> DetailCOSListProcessedByDate = new List<Classes.Scripts.DataTransactions>();
        private List<Classes.Scripts.DataTransactions> DetailSCOSListProcessedByDate = new List<Classes.Scripts.DataTransactions>();
        /// <summary>
        /// Filled on load. It is used to sort accounts into income, cost-of-sales and expense
        /// groups.
        /// </summary>
        private List<Classes.GLAccounts.AccountTypes> AccountTypes = new List<Classes.GLAccounts.AccountTypes>();
        private List<Classes.GLAccounts.GLExpenseAccountsList> ExpenseAccounts = new List<Classes.GLAccounts.GLExpenseAccountsList>();
        private List<Classes.GLAccounts.GLExpenseAccountsList> IncomeAccounts = new List<Classes.GLAccounts.GLExpenseAccountsList>();
        private List<Classes.GLAccounts.GLExpenseAccountsList> COSAccounts = new List<Classes.GLAccounts.GLExpenseAccountsList>();
        private Classes.GLAccounts.GLMainAccounts SelAccount = new Classes.GLAccounts.GLMainAccounts();
        private Classes.Configuration.CompanyInfo CI = new Classes.Configuration.CompanyInfo();
        private AccConfig ACFG = new AccConfig();
        private AccoutingLINQDataContext ADB = new AccoutingLINQDataContext();

        /// <summary>
        /// Default view is "Income". It should stay in step with FinCat, which also defaults to the
        /// income category.
        /// </summary>
        private string AccType = "Income";
        /// <summary>
        /// Grid row handles remembered between popup-menu actions. 0 is the first data row, not "no
        /// selection".
        /// </summary>
        int SelectedMasterRow = 0;
        int SelectedDetailRow = 0;
        /// <summary>
        /// Public so the host can choose which financial category the control shows before or after
        /// loading.
        /// </summary>
        public Classes.GLAccounts.FinCategories FinCat = Classes.GLAccounts.FinCategories.INC;

        private System.ComponentModel.IContainer components = null;

        public ctrlData()
        {
            this.InitializeComponent();
        }

        private void ctrlData_Load(object sender, System.EventArgs e)
        {
            // Runs on the Load event, not in the constructor, so the designer can create the
            // control without opening a connection. Each call asks LLConnection for its own
            // connection.
            this.CI = NorlaNo.Classes.Configuration.GetCompanyDetails(LLConnection.GetConnection());

            // The empty list is replaced on the next line. Whatever ListAccountTypes returns,
            // including null, is what the rest of the control sees.
            AccountTypes = new List<Classes.GLAccounts.AccountTypes>();
            AccountTypes = Classes.GLAccounts.ListAccountTypes(LLConnection.GetConnection());

            // A fresh data context on every load drops any objects the context created with the
            // field initializer was tracking. Later queries in this control go through this
            // instance.
            ADB = new AccoutingLINQDataContext();

            // This placeholder is overwritten straight away. If the AccConfigs table has no rows,
            // FirstOrDefault returns null, so ACFG can be null after load. Code that reads it must
            // check for null first.
            ACFG = new AccConfig();
            // Only the first row counts as the accounting settings. Any further rows are ignored,
            // and LINQ to SQL gives no fixed order without an OrderBy.
            ACFG = ADB.AccConfigs.FirstOrDefault();
        }
    }
}
