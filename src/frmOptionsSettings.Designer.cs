using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using JournalTypeOption = NorlaNo.Classes.MelvinixPostings.JournalTOption;

namespace NorlaNo
{
    public partial class frmOptionsSettings : DevExpress.XtraEditors.XtraForm
    {
        #region "Class Definitions & Private Variables"
        int SelectedOption = 0;
        int SelectedRow;
        AccoutingLINQDataContext DB = new AccoutingLINQDataContext();
        LINQYearEndDataContext FDB = new LINQYearEndDataContext();
        AccConfig ACFG = new AccConfig();
        private System.Collections.Generic.List<NorlaNo.Classes.Users.UserList> UserList = new System.Collections.Generic.List<NorlaNo.Classes.Users.UserList>();
        NorlaNo.Classes.Configuration.LLConfiguration Config = new NorlaNo.Classes.Configuration.LLConfiguration();
        private System.Collections.Generic.List<ACCJournal> FJournals = new System.Collections.Generic.List<ACCJournal>();
        private System.Collections.Generic.List<NorlaNo.Classes.GLAccounts.GLMainAccounts> Accounts = new System.Collections.Generic.List<NorlaNo.Classes.GLAccounts.GLMainAccounts>();
        private System.Collections.Generic.List<NorlaNo.Classes.BankAccounts.BankAccountList> BankAccounts = new System.Collections.Generic.List<NorlaNo.Classes.BankAccounts.BankAccountList>();
        private NorlaNo.Classes.Configuration.CompanyInfo CI = new NorlaNo.Classes.Configuration.CompanyInfo();
        private JournalTypeOption JournalTOption = JournalTypeOption.CLNT;
        private System.Collections.Generic.List<AccUserRight> ACURL = new System.Collections.Generic.List<AccUserRight>();
        private bool NewUser = false;
        #endregion

        #region "Controls"
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraTab.XtraTabControl tabConfig;
        private DevExpress.XtraTab.XtraTabPage xtAccounts;
        private DevExpress.XtraTab.XtraTabPage xtCompany;
        private DevExpress.XtraTab.XtraTabPage xtUsers;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Setting;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource bsLLConfiguration;
        private DevExpress.XtraEditors.TextEdit txtSupInt;
        private DevExpress.XtraEditors.TextEdit txtSupDiscount;
        private DevExpress.XtraEditors.TextEdit txtSupControl;
        private DevExpress.XtraEditors.TextEdit txtCustInt;
        private DevExpress.XtraEditors.TextEdit txtCustDisc;
        private DevExpress.XtraEditors.TextEdit txtCustControl;
        private DevExpress.XtraEditors.TextEdit txtTax;
        private DevExpress.XtraEditors.TextEdit txtStock;
        private DevExpress.XtraEditors.TextEdit txtCostOfSale;
        private DevExpress.XtraEditors.TextEdit txtSales;
        private DevExpress.XtraEditors.SimpleButton simpleButton10;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        public DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.TextEdit textEdit9;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit textEdit8;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit7;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton btnUpdateCompany;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraEditors.TextEdit textEdit5;
        private DevExpress.XtraEditors.TextEdit textEdit6;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private System.Windows.Forms.BindingSource bsCompanyInfo;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.TextEdit textEdit19;
        private DevExpress.XtraEditors.TextEdit textEdit14;
        private DevExpress.XtraEditors.TextEdit textEdit15;
        private DevExpress.XtraEditors.TextEdit textEdit16;
        private DevExpress.XtraEditors.TextEdit textEdit17;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.TextEdit textEdit18;
        private DevExpress.XtraEditors.TextEdit textEdit10;
        private DevExpress.XtraEditors.TextEdit textEdit11;
        private DevExpress.XtraEditors.TextEdit textEdit12;
        private DevExpress.XtraEditors.TextEdit textEdit13;
        private DevExpress.XtraTab.XtraTabPage xtSysConfig;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.DateEdit dtFirstTransDate;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit txtAutoProcessingInt;
        private DevExpress.XtraEditors.CheckEdit chkInitialDateSet;
        private DevExpress.XtraEditors.CheckEdit chkAutoProcessing;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit textEdit20;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        public DevExpress.XtraEditors.SimpleButton btnUpdateSysConfig;
        private DevExpress.XtraEditors.TextEdit txtGCInvType;
        private System.Windows.Forms.BindingSource bsAccConfig;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.GroupControl grpJournals;
        private DevExpress.XtraGrid.GridControl gcDJ;
        private System.Windows.Forms.BindingSource bsACCJournal;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDJ;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colJournalType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbJType;
        private DevExpress.XtraGrid.Columns.GridColumn colJournalDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colJournalCD;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbCD;
        private DevExpress.XtraGrid.Columns.GridColumn colCanRemove;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        public DevExpress.XtraEditors.SimpleButton btnUpdateJournals;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.RadioGroup rgJournals;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnAddAccount;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAccounts;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit leAccounts;
        private System.Windows.Forms.BindingSource bsGLMainAccounts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvJournalAccounts;
        private DevExpress.XtraGrid.Columns.GridColumn colGLAccountName;
        private DevExpress.XtraGrid.Columns.GridColumn colGLAccountNo;
        private DevExpress.XtraGrid.Columns.GridColumn colACCJournal;
        private DevExpress.XtraGrid.Columns.GridColumn colCD;
        private DevExpress.XtraGrid.Columns.GridColumn colID1;
        private DevExpress.XtraGrid.Columns.GridColumn colJournalID;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbeCD;
        private DevExpress.XtraGrid.Columns.GridColumn colDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnDeleteChildRow;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private System.Windows.Forms.BindingSource bsBankAccountList;
        private DevExpress.XtraEditors.LookUpEdit leBankAccounts;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.SimpleButton btnSuspenseAccount;
        private DevExpress.XtraEditors.TextEdit txtSuspenseAccount;
        private DevExpress.XtraEditors.CheckEdit checkEdit5;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraEditors.LookUpEdit leCCEFTBank;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LookUpEdit leGiftCardBank;
        public DevExpress.XtraEditors.SimpleButton btnCreateJournals;
        private DevExpress.XtraEditors.GroupControl groupControl11;
        private DevExpress.XtraEditors.GroupControl groupControl10;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.GroupControl groupControl13;
        private DevExpress.XtraEditors.CheckEdit checkEdit17;
        private DevExpress.XtraEditors.CheckEdit checkEdit18;
        private DevExpress.XtraEditors.CheckEdit checkEdit25;
        private DevExpress.XtraEditors.CheckEdit checkEdit26;
        private DevExpress.XtraEditors.CheckEdit checkEdit27;
        private DevExpress.XtraEditors.GroupControl groupControl14;
        private DevExpress.XtraEditors.CheckEdit checkEdit19;
        private DevExpress.XtraEditors.CheckEdit checkEdit20;
        private DevExpress.XtraEditors.CheckEdit checkEdit21;
        private DevExpress.XtraEditors.GroupControl groupControl15;
        private DevExpress.XtraEditors.CheckEdit checkEdit22;
        private DevExpress.XtraEditors.CheckEdit checkEdit23;
        private DevExpress.XtraEditors.CheckEdit checkEdit24;
        private DevExpress.XtraEditors.GroupControl groupControl12;
        private DevExpress.XtraEditors.CheckEdit checkEdit14;
        private DevExpress.XtraEditors.CheckEdit checkEdit13;
        private DevExpress.XtraEditors.CheckEdit checkEdit12;
        private DevExpress.XtraEditors.CheckEdit checkEdit11;
        private DevExpress.XtraEditors.CheckEdit checkEdit10;
        private DevExpress.XtraEditors.CheckEdit checkEdit9;
        private DevExpress.XtraEditors.CheckEdit checkEdit8;
        private DevExpress.XtraEditors.CheckEdit checkEdit7;
        private DevExpress.XtraEditors.CheckEdit checkEdit6;
        private DevExpress.XtraEditors.CheckEdit checkEdit15;
        private DevExpress.XtraEditors.GroupControl groupControl16;
        private DevExpress.XtraEditors.CheckEdit checkEdit16;
        private DevExpress.XtraEditors.CheckEdit checkEdit28;
        private DevExpress.XtraEditors.CheckEdit checkEdit29;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUsers;
        private DevExpress.XtraEditors.CheckEdit checkEdit31;
        private System.Windows.Forms.BindingSource bsACCUserRights;
        private DevExpress.XtraGrid.Columns.GridColumn colID2;
        private DevExpress.XtraGrid.Columns.GridColumn colUserName;
        private DevExpress.XtraGrid.Columns.GridColumn colIsMaster;
        private DevExpress.XtraGrid.Columns.GridColumn colPassword;
        private DevExpress.XtraGrid.Columns.GridColumn colIsActive;
        public DevExpress.XtraEditors.SimpleButton btnUpdateUsers;
        public DevExpress.XtraEditors.SimpleButton btnAddNewUser;
        private DevExpress.XtraEditors.CheckEdit checkEdit32;
        private DevExpress.XtraEditors.CheckEdit checkEdit30;
        private DevExpress.XtraGrid.Columns.GridColumn colDelUser;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit bbtnDeleteUser;
        private DevExpress.XtraGrid.Columns.GridColumn colAllowProcessing;
        private DevExpress.XtraGrid.Columns.GridColumn colEditBankAccounts;
        private DevExpress.XtraGrid.Columns.GridColumn colEditGL;
        private DevExpress.XtraGrid.Columns.GridColumn colEditInventoryGroupAccounts;
        private DevExpress.XtraGrid.Columns.GridColumn colGLAdd;
        private DevExpress.XtraGrid.Columns.GridColumn colGLDelete;
        private DevExpress.XtraGrid.Columns.GridColumn colGLEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colGLView;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionsAccounts;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionsCompanyInfo;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionsSysConfig;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionsUsers;
        private DevExpress.XtraGrid.Columns.GridColumn colProcAllocatePayments;
        private DevExpress.XtraGrid.Columns.GridColumn colProcAllocateReceipts;
        private DevExpress.XtraGrid.Columns.GridColumn colProcCashBookTransactions;
        private DevExpress.XtraGrid.Columns.GridColumn colProcImportBankStatements;
        private DevExpress.XtraGrid.Columns.GridColumn colProcJournals;
        private DevExpress.XtraGrid.Columns.GridColumn colProcListPayments;
        private DevExpress.XtraGrid.Columns.GridColumn colProcListReceipts;
        private DevExpress.XtraGrid.Columns.GridColumn colProcReconCashBook;
        private DevExpress.XtraGrid.Columns.GridColumn colProcYEJournals;
        private DevExpress.XtraGrid.Columns.GridColumn colRepBalanceSheet;
        private DevExpress.XtraGrid.Columns.GridColumn colRepCSV;
        private DevExpress.XtraGrid.Columns.GridColumn colRepGL;
        private DevExpress.XtraGrid.Columns.GridColumn colRepIncomeStatement;
        private DevExpress.XtraGrid.Columns.GridColumn colRepTaxReport;
        private DevExpress.XtraGrid.Columns.GridColumn colRepTrialBalance;
        private DevExpress.XtraEditors.LookUpEdit leEFTBank;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.SimpleButton btnSCA;
        private DevExpress.XtraEditors.TextEdit txtServiceControl;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.SimpleButton btnSCOS;
        private DevExpress.XtraEditors.TextEdit txtServiceCost;
        #endregion

        public frmOptionsSettings()
        {
            InitializeComponent();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Dispose();
            Close();
        }

        private void frmOptionsSettings_Load(object sender, EventArgs e)
        {
            treeList1.Nodes[0].Expanded = true;
            SelectedOption = 0;
            tabConfig.SelectedTabPageIndex = 0;

            DB = new AccoutingLINQDataContext();
            Accounts = NorlaNo.Classes.PublicVariables.MyAccounts;
            bsGLMainAccounts.DataSource = Accounts;
            BankAccounts = Classes.BankAccounts.ListBankAccounts(LLConnection.GetConnection());
            bsBankAccountList.DataSource = BankAccounts;

            LoadData();
            SetRights();

        }
        private void SetRights()
        {
            xtSysConfig.PageVisible = Classes.PublicVariables.OptionsSysConfig;
            this.treeList1.Nodes[0].Nodes[0].Visible = xtSysConfig.PageVisible;
            xtAccounts.PageVisible = Classes.PublicVariables.OptionsAccounts;
            this.treeList1.Nodes[0].Nodes[1].Visible = xtAccounts.PageVisible;
            xtCompany.PageVisible = Classes.PublicVariables.OptionsCompanyInfo;
            this.treeList1.Nodes[0].Nodes[2].Visible = xtCompany.PageVisible;
            xtUsers.PageVisible = Classes.PublicVariables.OptionsUsers;
            this.treeList1.Nodes[0].Nodes[3].Visible = xtUsers.PageVisible;
        }
        private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            this.tabConfig.SelectedTabPageIndex = e.Node.Id - 1;
            SelectedOption = e.Node.Id - 1;
        }

        private void tabConfig_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            SelectedOption = e.Page.TabControl.SelectedTabPageIndex;
            LoadData();
        }

        private void LoadData()
        {
            switch (SelectedOption)
            {
                case 0://System Configuration
                    bsAccConfig.DataSource = DB.AccConfigs.FirstOrDefault();
                    bsACCJournal.DataSource = FDB.ACCJournals.Where(x => x.JournalType == JournalTOption.ToString()).OrderBy(x => x.JournalDescription).ToList();
                    break;
                case 1://Account Links
                    Config = Classes.Configuration.GetConfiguration(LLConnection.GetConnection());
                    bsLLConfiguration.DataSource = Config;
                    break;
                case 2://Company Information
                    CI = Classes.Configuration.GetCompanyDetails(LLConnection.GetConnection());
                    bsCompanyInfo.DataSource = CI;
                    break;
                case 3://Users
                    ACURL = new System.Collections.Generic.List<AccUserRight>();
                    ACURL = DB.AccUserRights.ToList();
                    bsACCUserRights.DataSource = ACURL;
                    break;
                case 10://InitialDataSetup
                    LoadInitialData();
                    break;
            }
        }

        private void LoadInitialData()
        {
            Config = Classes.Configuration.GetConfiguration(LLConnection.GetConnection());
            UserList = Classes.Users.ListUsers(LLConnection.GetConnection());
            bsLLConfiguration.DataSource = Config;
        }

        //------------------------------//
        //Account Mapping PopUp Controls//
        //------------------------------//
        #region "AccountMapping"
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            using (frmSelectAccount frmselectaccount = new frmSelectAccount())
            {
                var result = frmselectaccount.ShowDialog();
                if (result == DialogResult.OK)
                {
                    txtSales.Text = frmselectaccount.SelectedAccount;
                }
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            using (frmSelectAccount frmselectaccount = new frmSelectAccount())
            {
                var result = frmselectaccount.ShowDialog();
                if (result == DialogResult.OK)
                {
                    txtCostOfSale.Text = frmselectaccount.SelectedAccount;
                }
            }
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            using (frmSelectAccount frmselectaccount = new frmSelectAccount())
            {
                var result = frmselectaccount.ShowDialog();
                if (result == DialogResult.OK)
                {
                    txtStock.Text = frmselectaccount.SelectedAccount;
                }
            }
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            using (frmSelectAccount frmselectaccount = new frmSelectAccount())
            {
                var result = frmselectaccount.ShowDialog();
                if (result == DialogResult.OK)
                {
                    txtTax.Text = frmselectaccount.SelectedAccount;
                }
            }
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            using (frmSelectAccount frmselectaccount = new frmSelectAccount())
            {
                var result = frmselectaccount.ShowDialog();
                if (result == DialogResult.OK)
                {
                    txtCustControl.Text = frmselectaccount.SelectedAccount;
                }
            }
        }

        private void simpleButton6_Click(object sender, EventArgs e)
        {
            using (frmSelectAccount frmselectaccount = new frmSelectAccount())
            {
                var result = frmselectaccount.ShowDialog();
                if (result == DialogResult.OK)
                {
                    txtCustDisc.Text = frmselectaccount.SelectedAccount;
                }
            }
        }

        private void simpleButton7_Click(object sender, EventArgs e)
        {
            using (frmSelectAccount frmselectaccount = new frmSelectAccount())
            {
                var result = frmselectaccount.ShowDialog();
                if (result == DialogResult.OK)
                {
                    txtCustInt.Text = frmselectaccount.SelectedAccount;
                }
            }
        }

        private void simpleButton8_Click(object sender, EventArgs e)
        {
            using (frmSelectAccount frmselectaccount = new frmSelectAccount())
            {
                var result = frmselectaccount.ShowDialog();
                if (result == DialogResult.OK)
                {
                    txtSupControl.Text = frmselectaccount.SelectedAccount;
                }
            }
        }

        private void simpleButton9_Click(object sender, EventArgs e)
        {
            using (frmSelectAccount frmselectaccount = new frmSelectAccount())
            {
                var result = frmselectaccount.ShowDialog();
                if (result == DialogResult.OK)
                {
                    txtSupDiscount.Text = frmselectaccount.SelectedAccount;
                }
            }
        }

        private void simpleButton10_Click(object sender, EventArgs e)
        {
            using (frmSelectAccount frmselectaccount = new frmSelectAccount())
            {
                var result = frmselectaccount.ShowDialog();
                if (result == DialogResult.OK)
                {
                    txtSupInt.Text = frmselectaccount.SelectedAccount;
                }
            }
        }
        #endregion

        //----------------------------//
        //       Button Events        //
        //----------------------------//
        #region "ButtonEvents"
        private void btnApply_Click(object sender, EventArgs e)
        {
            switch (SelectedOption)
            {
                case 0://NONE
                    break;
                case 1://ACCOUNT LINKS
                    Classes.Configuration.SetAccountsConfiguration(LLConnection.GetConnection(), txtSales.Text.Trim(), txtCostOfSale.Text.Trim(), txtStock.Text.Trim(), txtTax.Text.Trim(), txtCustControl.Text.Trim(), txtCustDisc.Text.Trim(), txtCustInt.Text.Trim(), txtSupControl.Text.Trim(), txtSupDiscount.Text.Trim(), txtSupInt.Text.Trim(), txtServiceControl.Text.Trim());
                    LoadData();
                    break;
                case 2://COMPANY INFO
                    break;
                case 3://Users
                    break;
                case 4:
                    break;
                case 5://Journal Configuration
                    break;
                case 10://Initial Data Setup
                    break;
            }
            btnUpdateSysConfig_Click(null, null);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            btnApply_Click(null, null);
            Dispose();
            Close();
        }

        private void btnUpdateCompany_Click(object sender, EventArgs e)
        {
            NorlaNo.Classes.MelvinixPostings.GetCompanyDetails();
            CI = Classes.Configuration.GetCompanyDetails(LLConnection.GetConnection());
            bsCompanyInfo.DataSource = CI;
        }
        private void btnUpdateSysConfig_Click(object sender, EventArgs e)
        {
            Validate();
            bsAccConfig.EndEdit();
            DB.SubmitChanges();
        }

        #endregion

        #region "Journals"

        private void rgJournals_SelectedIndexChanged(object sender, EventArgs e)
        {
            var item = sender as DevExpress.XtraEditors.RadioGroup;
            if (item != null)
            {
                switch (item.SelectedIndex)
                {
                    case 0:
                        JournalTOption = JournalTypeOption.CLNT;
                        break;
                    case 1:
                        JournalTOption = JournalTypeOption.SPLR;
                        break;
                }
            }
            FJournals = FDB.ACCJournals.Where(x => x.JournalType == JournalTOption.ToString()).OrderBy(x => x.JournalDescription).ToList();
            bsACCJournal.DataSource = FJournals;
        }

        private void gvDJ_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvDJ_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvDJ_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void leAccounts_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {

        }

        private void gvJournalAccounts_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvJournalAccounts_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvJournalAccounts_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void btnUpdateJournals_Click(object sender, EventArgs e)
        {
            try
            {
                Validate();
                bsACCJournal.EndEdit();
                FDB.SubmitChanges();
                FDB.GetChangeSet();
                FDB.ExecuteCommand("DELETE FROM AccJournalAccounts WHERE JournalID IS NULL");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Journals", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

    }
}
