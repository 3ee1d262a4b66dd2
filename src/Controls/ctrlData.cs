/*
 * Holds the state behind a designer-built user control that lays out four grids, each with a main
 * and a secondary view, plus popup menus and two buttons. Its fields keep summary rows,
 * transaction detail lists, account groups, the chosen period and the current selection, all
 * created empty so nothing is null before data arrives. The constructor only builds the layout,
 * and the Load handler then fetches company details and account types through the connection
 * helper. Load also opens a LINQ to SQL data context and reads the first configuration row from
 * it. Anything reading CI, AccountTypes or ACFG must run after Load, because until then they are
 * fresh empty instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LimeAPI;
using static NorlaNo.Classes.GLAccounts;
using static NorlaNo.Classes.Scripts;
// using NorlaNo.Classes.Docs; (no such namespace; nothing of it is used)
using static NorlaNo.Classes.Configuration;
using System.Linq;
// using NorlaNo.Classes.Contacts; (no such namespace; nothing of it is used)
using NorlaNo.Classes;

namespace NorlaNo.Controls
{
    public partial class ctrlData : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Each list starts as an empty instance rather than null, so enumerating or binding it
        /// before data is loaded yields zero rows instead of a NullReferenceException.
        /// </summary>
        List<DataTransactionsSummary> SumList = new List<DataTransactionsSummary>();
        /// <summary>
        /// The NoDetail summary rows are kept in a separate list per section, so one section's rows
        /// can be cleared or refilled without touching the others.
        /// </summary>
        List<DataTransactionsSummaryNoDetail> SumIncomeList = new List<DataTransactionsSummaryNoDetail>();
        List<DataTransactionsSummaryNoDetail> SumCOSList = new List<DataTransactionsSummaryNoDetail>();
        List<DataTransactionsSummaryNoDetail> SumGPList = new List<DataTransactionsSummaryNoDetail>();
        List<DataTransactionsSummaryNoDetail> SumGPPList = new List<DataTransactionsSummaryNoDetail>();

        
        /// <summary>
        /// These are single rows rather than lists, each standing for one line of figures. They are
        /// created up front so their members can be assigned without a null check first.
        /// </summary>
        DataTransactionsSummaryNoDetail PLSumItem = new DataTransactionsSummaryNoDetail();
        DataTransactionsSummaryNoDetail PLPSumItem = new DataTransactionsSummaryNoDetail();
        DataTransactionsSummaryNoDetail ExpPercTurnover = new DataTransactionsSummaryNoDetail();

        /// <summary>
        /// SumItem is one DataTransactionsSummary row kept apart from SumList, so it can be filled
        /// before it is added anywhere.
        /// </summary>
        DataTransactionsSummary SumItem = new DataTransactionsSummary();
        /// <summary>
        /// The Backup, Processed and ProcessedByDate lists all share the DataTransactions element
        /// type, so rows can pass between them without conversion; every one starts empty.
        /// </summary>
        List<DataTransactions> DetailListBackup = new List<DataTransactions>();
        List<DataTransactions> DetailIncomeListBackup = new List<DataTransactions>();
        List<DataTransactions> DetailListProcessed = new List<DataTransactions>();
        List<DataTransactions> DetailCOSListProcessed = new List<DataTransactions>();
        List<DataTransactions> DetailListProcessedByDate = new List<DataTransactions>();
        List<DataTransactions> DetailCOSListProcessedByDate = new List<DataTransactions>();
        List<DataTransactions> DetailSCOSListProcessedByDate = new List<DataTransactions>();

        /// <summary>
        /// This empty list only covers the time before Load, which replaces it with the account
        /// types read through GLAccounts.ListAccountTypes.
        /// </summary>
        List<AccountTypes> AccountTypes = new List<AccountTypes>();
        /// <summary>
        /// The expense, income and COS groups all use GLExpenseAccountsList as their element type,
        /// even though they hold different groups.
        /// </summary>
        List<GLExpenseAccountsList> ExpenseAccounts = new List<GLExpenseAccountsList>();
        List<GLExpenseAccountsList> IncomeAccounts = new List<GLExpenseAccountsList>();
        List<GLExpenseAccountsList> COSAccounts = new List<GLExpenseAccountsList>();
        /// <summary>
        /// Starts as a blank GLMainAccounts instance, so reading its members before a real account
        /// is assigned gives default values rather than an exception.
        /// </summary>
        GLMainAccounts SelAccount = new GLMainAccounts();

        /// <summary>
        /// Replaced in Load by the company details from Configuration.GetCompanyDetails; the
        /// instance created here is only a placeholder until then.
        /// </summary>
        CompanyInfo CI = new CompanyInfo();

        /// <summary>
        /// ACFG and ADB are both replaced in Load. Until then ADB is a context created by this
        /// initialiser, and ACFG is an empty config not read from the database.
        /// </summary>
        AccConfig ACFG = new AccConfig();
        AccoutingLINQDataContext ADB = new AccoutingLINQDataContext();

        /// <summary>
        /// These public fields let the hosting code set the period directly. If nothing assigns
        /// them they hold DateTime.MinValue.
        /// </summary>
        public DateTime FromDate;
        public DateTime ToDate;
        /// <summary>
        /// Both default to 0, which is the same value as the first row position. A zero here
        /// therefore cannot tell "nothing selected yet" apart from the first row.
        /// </summary>
        int SelectedMasterRow;
        int SelectedDetailRow;
        /// <summary>
        /// Starts as "Income", so any code that branches on AccType before a user choice takes the
        /// income path.
        /// </summary>
        string AccType = "Income";

        /// <summary>
        /// Stays null until assigned, so string comparisons or lookups using it must allow for
        /// null.
        /// </summary>
        string SelectedAccNumber;

        /// <summary>
        /// FinCat is public, so the host can set it before or after Load. It stays null until
        /// assigned.
        /// </summary>
        public FinCategories FinCat;

        /// <summary>
        /// Designer-generated controls follow, and each of gridControl1 to gridControl4 pairs a
        /// main view with a second grid view. There are four binding sources, one each for the
        /// summary, the no-detail summary, the NPL set and the EPerc set.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView DetailView;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSummary;
        private System.Windows.Forms.BindingSource bsDataTransactionsSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colGLAccountNo;
        private DevExpress.XtraGrid.Columns.GridColumn colGLAccountName;
        private DevExpress.XtraGrid.Columns.GridColumn colGLAccountType;
        /// <summary>
        /// The summary view has twelve month amount columns plus a total. The other main views
        /// repeat that shape, with column name suffixes A, P and E.
        /// </summary>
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
        /// <summary>
        /// DevExpress popup menus need a BarManager to host their items, which is why barManager1
        /// and its four dock controls exist alongside pmMenu and pmDetailMenu.
        /// </summary>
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
        /// <summary>
        /// These two extra columns sit in the expense view beside its month columns.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colPercOfRevenue;
        private DevExpress.XtraGrid.Columns.GridColumn colPercOfExpense;
        private DevExpress.XtraEditors.SimpleButton btnExportToMaster;

        /// <summary>
        /// Only builds the designer layout; no data is read here, so constructing the control never
        /// touches the database.
        /// </summary>
        public ctrlData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the control is loaded, before it is first shown. The only ordering it relies
        /// on is that ADB is recreated before ACFG is read from it.
        /// </summary>
        private void ctrlData_Load(object sender, EventArgs e)
        {
            // Each call gets its connection from LLConnection.GetConnection rather than sharing
            // one stored here.
            CI = Configuration.GetCompanyDetails(LLConnection.GetConnection());
            AccountTypes = new List<AccountTypes>();
            // Replaces the empty list with the account types read through the connection helper.
            AccountTypes = GLAccounts.ListAccountTypes(LLConnection.GetConnection());
            // A fresh data context replaces the one from the field initialiser, so the
            // configuration below is read through this new context.
            ADB = new AccoutingLINQDataContext();
            ACFG = new AccConfig();
            // FirstOrDefault returns null when AccConfigs has no rows, so ACFG can end up null
            // after Load even though it began as a new instance; code reading it must allow for
            // that. With no ordering given, the row used is whichever the query returns first.
            ACFG = ADB.AccConfigs.FirstOrDefault();
        }
    }
}
