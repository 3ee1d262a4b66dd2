/*
 * Runs the accounting main window from load to exit. Load seeds user-rights and configuration rows
 * when their tables are empty, checks that UserName has a rights row, shows the login dialog and
 * then applies the rights flags in PublicVariables to the ribbon buttons and accordion items.
 * After a good login it caches account, configuration and module data in PublicVariables. It tests
 * the connection, may take the processing lock, and starts bgwReport, which pulls pending postings
 * and reloads the account, client and supplier lists. The completion handler hides the progress
 * panel, releases any lock this form took and reapplies rights. IsLocked records whether this form
 * holds the lock, so the exit and closing paths release only a lock the form itself took.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using LimeAPI_MSVS2010;
using NorlaNo.Classes;
using static NorlaNo.Classes.Scripts;

namespace NorlaNo
{
    public partial class frmMainAccounting : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Set by the caller before the form loads. It is compared, trimmed and upper-cased,
        /// against the rights table, passed to each login dialog, and sent with every lock update.
        /// </summary>
        public string UserName;
        public int UserID;
        /// <summary>
        /// True only while this form holds the processing lock. Every release checks it, so a lock
        /// taken by another user is never released from here.
        /// </summary>
        public bool IsLocked = false;
        /// <summary>
        /// Starts true, so the lock counts as held by someone else until Load asks ProcessLocking
        /// for the real state.
        /// </summary>
        public bool IsLockedByOther = true;
        public LimeConnection Connection = new LimeConnection();

        private List<Script> ScriptList = new List<Script>();
        /// <summary>
        /// LINQ data context for rights and configuration. Load replaces it with fresh instances
        /// before it reads.
        /// </summary>
        private AccoutingLINQDataContext DB = new AccoutingLINQDataContext();
        /// <summary>
        /// Configuration row loaded in Load. The background worker reads its BBF and journal
        /// switches, so it has to be assigned before RunWorkerAsync is called.
        /// </summary>
        private AccConfig ACFG = new AccConfig();
        /// <summary>
        /// All rights rows read at load time. An empty list is what marks a first run.
        /// </summary>
        private List<AccUserRight> ACURL = new List<AccUserRight>();
        private AccUserRight ACUR = new AccUserRight();
        /// <summary>
        /// Result of the connection test in Load. Only a true value starts the background load.
        /// </summary>
        public bool Connected = false;

        public frmMainAccounting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the processing lock when this form holds it, then disposes and closes. IsLocked
        /// is cleared first so the closing handler does not release the lock a second time.
        /// </summary>
        private void btnExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (IsLocked == true)
            {
                ProcessLocking.UpdateAccountingLocked(false, UserName);
                IsLocked = false;
            }

            this.Dispose();
            this.Close();
        }

        private void bbtnYearEnd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opened modelessly with no guard, so each click opens another year-end window.
            frmYearEnd frmYearEnd = new frmYearEnd();

            frmYearEnd.Show();

        }

        /// <summary>
        /// Handles first-run seeding, the rights check, login, config defaults, locking and the
        /// background load, in that order. Any failure closes the form from inside Load.
        /// </summary>
        private void frmMainAccounting_Load(object sender, EventArgs e)
        {
            DB = new AccoutingLINQDataContext();
            ACURL = new List<AccUserRight>();

            // Reads every rights row. A count of zero means no user has been set up yet.
            ACURL = DB.AccUserRights.ToList();

            // First run: inserts two master rows with every right switched on. One has the fixed
            // name admin and the other has the current UserName, so the rights check below always
            // finds the current user. Each insert is submitted on its own.
            if (ACURL.Count == 0)
            {
                ACUR = new AccUserRight();
                ACUR.UserName = "admin";
                ACUR.Password = "admin";

                ACUR.IsActive = true;
                ACUR.IsMaster = true;

                #region Rights

                ACUR.EditGL = true;
                ACUR.EditBankAccounts = true;
                ACUR.EditInventoryGroupAccounts = true;

                ACUR.ProcCashBookTransactions = true;
                ACUR.ProcListPayments = true;
                ACUR.ProcListReceipts = true;
                ACUR.ProcReconCashBook = true;
                ACUR.ProcAllocateReceipts = true;
                ACUR.ProcAllocatePayments = true;
                ACUR.ProcJournals = true;
                ACUR.ProcYEJournals = true;
                ACUR.ProcImportBankStatements = true;

                ACUR.GLAdd = true;
                ACUR.GLEdit = true;
                ACUR.GLDelete = true;
                ACUR.GLView = true;


                ACUR.RepBalanceSheet = true;
                ACUR.RepGL = true;
                ACUR.RepIncomeStatement = true;
                ACUR.RepTaxReport = true;
                ACUR.RepTrialBalance = true;
                ACUR.RepCSV = true;

                ACUR.OptionsSysConfig = true;
                ACUR.OptionsAccounts = true;
                ACUR.OptionsCompanyInfo = true;
                ACUR.OptionsUsers = true;

                #endregion

                DB.AccUserRights.InsertOnSubmit(ACUR);
                DB.SubmitChanges();



                // A new entity is needed here because the first one is now tracked by DB. Reusing
                // it would change the row that was already inserted.
                ACUR = new AccUserRight();
                ACUR.UserName = UserName;
                ACUR.Password = "1111";

                ACUR.IsActive = true;
                ACUR.IsMaster = true;

                #region Rights

                ACUR.EditGL = true;
                ACUR.EditBankAccounts = true;
                ACUR.EditInventoryGroupAccounts = true;

                ACUR.ProcCashBookTransactions = true;
                ACUR.ProcListPayments = true;
                ACUR.ProcListReceipts = true;
                ACUR.ProcReconCashBook = true;
                ACUR.ProcAllocateReceipts = true;
                ACUR.ProcAllocatePayments = true;
                ACUR.ProcJournals = true;
                ACUR.ProcYEJournals = true;
                ACUR.ProcImportBankStatements = true;

                ACUR.GLAdd = true;
                ACUR.GLEdit = true;
                ACUR.GLDelete = true;
                ACUR.GLView = true;


                ACUR.RepBalanceSheet = true;
                ACUR.RepGL = true;
                ACUR.RepIncomeStatement = true;
                ACUR.RepTaxReport = true;
                ACUR.RepTrialBalance = true;
                ACUR.RepCSV = true;

                ACUR.OptionsSysConfig = true;
                ACUR.OptionsAccounts = true;
                ACUR.OptionsCompanyInfo = true;
                ACUR.OptionsUsers = true;

                #endregion

                DB.AccUserRights.InsertOnSubmit(ACUR);
                DB.SubmitChanges();

                // First-run login. On OK the options dialog opens modally, with bbtnOptions
                // disabled so a second options window cannot be opened at the same time.
                frmLoginAcc Login = new frmLoginAcc();
                Login.UserName = UserName;
                Login.ShowDialog();
                if (Login.DialogResult == DialogResult.OK)
                {
                    bbtnOptions.Enabled = false;
                    frmOptionsSettings frmOptions = new frmOptionsSettings();
                    frmOptions.ShowDialog();
                    bbtnOptions.Enabled = true;
                }                
            }

            // Case- and space-insensitive lookup. For example, a UserName of " jdoe " matches a
            // stored "JDOE". The result is only tested for null.
            bool IsUserAccRights = DB.AccUserRights.Where(I => I.UserName.Trim().ToUpper() == UserName.Trim().ToUpper()).FirstOrDefault() != null;

            // With no rights row the user sees a message and the form closes inside Load, so none
            // of the steps below run.
            if (IsUserAccRights == false)
            {
                XtraMessageBox.Show("You do not have rights to access the Accounting module." +
                    " Please contact the Accounting Administrator.", "Access Rights", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                this.Dispose();
                this.Close();
            }
            else
            {
                // Normal login. On a first run this is the second login prompt, after the one
                // shown in the seeding branch.
                frmLoginAcc Login = new frmLoginAcc();
                Login.UserName = UserName;
                Login.ShowDialog();
                if (Login.DialogResult == DialogResult.OK)
                {
                    // Applied before the background load so that only permitted items are visible.
                    // The worker's completion handler applies the rights again.
                    SetRights();

                    // These caches are filled before the worker starts. The worker reloads
                    // MyAccounts later in its run.
                    PublicVariables.MyAccounts = GLAccounts.ListAccounts(LLConnection.GetConnection());
                    PublicVariables.MyStoredData = Configuration.GetStoredDataAll(LLConnection.GetConnection());
                    PublicVariables.MyModules = Configuration.ListModules(LLConnection.GetConnection());
                    PublicVariables.MyConfiguration = Configuration.GetConfiguration(LLConnection.GetConnection());
                    PublicVariables.MyErrorMessages = LLConnection.CreateErrorMessageList();

                    // A fresh context, so the configuration query does not reuse the entities or
                    // connection state of the context used for the rights checks.
                    DB = new AccoutingLINQDataContext();
                    ACFG = new AccConfig();
                    ACFG = DB.AccConfigs.FirstOrDefault();
                    // No configuration row yet, so one is inserted with defaults. Journals are on,
                    // BBF is off, and both intervals are 30000. Reading it back afterwards makes
                    // ACFG the stored, tracked row.
                    if (ACFG == null)
                    {
                        ACFG = new AccConfig();
                        ACFG.AutoProcess = false;
                        ACFG.ConfigCompleted = false;
                        ACFG.EnableGiftCard = false;
                        ACFG.EnableJournals = true;
                        ACFG.GCControlAccount = @"000\0000";
                        ACFG.GCInventryType = "GIFT CARD";
                        ACFG.InitialDate = DateTime.Now;
                        ACFG.InitialDateSet = false;
                        ACFG.PostInterval = 30000;
                        ACFG.ProcessInterval = 30000;
                        ACFG.CashBankAccount = "Current Account";
                        ACFG.EnableBBF = false;
                        ACFG.EnableBBFVAT = false;
                        ACFG.SuspenseAccount = @"000\0000";
                        ACFG.BBFCompleted = false;
                        DB.AccConfigs.InsertOnSubmit(ACFG);
                        DB.SubmitChanges();
                        ACFG = DB.AccConfigs.FirstOrDefault();
                    }

                    // While setup is incomplete, the options dialog opens modally and Load
                    // returns. That skips locking, the connection test and the background load,
                    // and the form stays open with only the login-time caches.
                    if (ACFG.ConfigCompleted == false)
                    {
                        bbtnOptions.Enabled = false;
                        frmOptionsSettings frmOptions = new frmOptionsSettings();
                        frmOptions.ShowDialog();
                        bbtnOptions.Enabled = true;
                        return;
                    }

                    // The stale-lock check runs before the lock state is read, so IsLockedByOther
                    // reflects the state after that check.
                    ProcessLocking.CheckForLockedRecord();
                    IsLockedByOther = ProcessLocking.IsProcessingLocked();

                    Connected = LLConnection.TestConnection();

                    // On success the worker always runs. Posting pulls inside it still depend on
                    // AllowProcessing and the lock state.
                    if (Connected == true)
                    {
                        if (PublicVariables.AllowProcessing == true)
                        {
                            // StateIndex picks one of the four circle states defined in the
                            // designer (0 to 3). 3 is used when processing is allowed, and 1 on
                            // connection failure.
                            stateIndicatorComponent1.StateIndex = 3;

                            // The lock is taken only when nobody else holds it. IsLocked then
                            // makes the completion handler and the exit paths release it.
                            if (IsLockedByOther == false)
                            {
                                ProcessLocking.UpdateAccountingLocked(true, UserName);
                                IsLocked = true;
                            }
                        }

                        // Shown before the worker starts. Only the completion handler hides it
                        // again.
                        progressPanel1.Visible = true;
                        bgwReport.RunWorkerAsync();
                    }
                    else
                    {
                        stateIndicatorComponent1.StateIndex = 1;

                        XtraMessageBox.Show("Could not connect to the Accounting Process. Please check the connection.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // On connection failure the lock flag is cleared when no other user holds
                        // it, and then the form closes.
                        if (IsLockedByOther == false)
                        {
                            ProcessLocking.UpdateAccountingLocked(false, UserName);
                        }
                        this.Dispose();
                        this.Close();
                    }
                }
                else
                {
                    // Login cancelled or failed, so the form closes.
                    this.Dispose();
                    this.Close();
                }
            }



        }

        /// <summary>
        /// Disables the button while the window is built. Show is modeless and returns at once, so
        /// the button is enabled again straight away and only a re-click during construction is
        /// blocked.
        /// </summary>
        private void btnGLSetup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            btnGeneralLedger.Enabled = false;

            frmGLSetup frmGLSetup = new frmGLSetup();
            frmGLSetup.Show();

            btnGeneralLedger.Enabled = true;
        }

        /// <summary>
        /// Maps each right flag in PublicVariables to item visibility. Ribbon items get
        /// BarItemVisibility.Always or Never and accordion items get a bool. Called after login and
        /// again when the background load completes.
        /// </summary>
        private void SetRights()
        {
            // The ribbon Year End button and the Year End Journals accordion item share the
            // ProcYEJournals flag.
            bbtnYearEnd.Visibility = (PublicVariables.ProcYEJournals == true) ? BarItemVisibility.Always : BarItemVisibility.Never;
            

            aceGenLedger.Visible = PublicVariables.EditGL;
            btnGeneralLedger.Visibility = (PublicVariables.EditGL == true) ? BarItemVisibility.Always : BarItemVisibility.Never;
            
            aceBankAccounts.Visible = PublicVariables.EditBankAccounts;
            
            aceInventoryEdit.Visible = PublicVariables.EditInventoryGroupAccounts;


            aceCashBookPayments.Visible = PublicVariables.ProcCashBookTransactions;
            aceListPayments.Visible = PublicVariables.ProcListPayments;
            aceListReceipts.Visible = PublicVariables.ProcListReceipts;
            aceCashbookRecon.Visible = PublicVariables.ProcReconCashBook;
            bbtnReconCashbooks.Visibility = (PublicVariables.ProcReconCashBook == true) ? BarItemVisibility.Always : BarItemVisibility.Never;
            aceCustAllocateReiceipts.Visible = PublicVariables.ProcAllocateReceipts;
            aceAllocatePayments.Visible = PublicVariables.ProcAllocatePayments;
            aceProcessJournals.Visible = PublicVariables.ProcJournals;
            bbtnOpenJournal.Visibility = (PublicVariables.ProcJournals == true) ? BarItemVisibility.Always : BarItemVisibility.Never;
            aceYEJournal.Visible = PublicVariables.ProcYEJournals;

            // Reports is visible if any one of the six report rights is set. For example, RepCSV
            // true with all the others false still shows both report entries.
            aceReports.Visible = (PublicVariables.RepBalanceSheet == true
                    || PublicVariables.RepCSV == true
                    || PublicVariables.RepGL == true
                    || PublicVariables.RepIncomeStatement == true
                    || PublicVariables.RepTaxReport == true
                    || PublicVariables.RepTrialBalance == true
                ) ? true : false;

            bbtnReports.Visibility = (PublicVariables.RepBalanceSheet == true
                    || PublicVariables.RepCSV == true
                    || PublicVariables.RepGL == true
                    || PublicVariables.RepIncomeStatement == true
                    || PublicVariables.RepTaxReport == true
                    || PublicVariables.RepTrialBalance == true
                ) ? BarItemVisibility.Always : BarItemVisibility.Never;
            

            // Options follows the same any-of rule over the four options rights, for both the
            // ribbon button and the accordion item.
            bbtnOptions.Visibility = (PublicVariables.OptionsAccounts == true
                    || PublicVariables.OptionsCompanyInfo == true
                    || PublicVariables.OptionsSysConfig == true
                    || PublicVariables.OptionsUsers == true
                ) ? BarItemVisibility.Always : BarItemVisibility.Never;
            aceOptions.Visible = (PublicVariables.OptionsAccounts == true
                    || PublicVariables.OptionsCompanyInfo == true
                    || PublicVariables.OptionsSysConfig == true
                    || PublicVariables.OptionsUsers == true
                ) ? true : false;


        }

        /// <summary>
        /// Same disable–show–enable pattern as the ribbon General Ledger button, and it opens the
        /// same GL setup window.
        /// </summary>
        private void aceGenLedger_Click(object sender, EventArgs e)
        {
            aceGenLedger.Enabled = false;

            frmGLSetup frmGLSetup = new frmGLSetup();
            frmGLSetup.Show();

            aceGenLedger.Enabled = true;
        }

        /// <summary>
        /// Same release-then-close sequence as btnExit.
        /// </summary>
        private void aceExit_Click(object sender, EventArgs e)
        {
            if (IsLocked == true)
            {
                ProcessLocking.UpdateAccountingLocked(false, UserName);
                IsLocked = false;
            }

            this.Dispose();
            this.Close();
        }

        /// <summary>
        /// Opens the options window modelessly. In Load the same window is shown modally.
        /// </summary>
        private void bbtnOptions_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bbtnOptions.Enabled = false;

            frmOptionsSettings frmOptions = new frmOptionsSettings();
            frmOptions.Show();

            bbtnOptions.Enabled = true;
        }

        private void aceBankAccounts_Click(object sender, EventArgs e)
        {
            // This handler does not disable the item, so repeated clicks open several bank account
            // windows.
            frmListBankAccounts frmListBankAccounts = new frmListBankAccounts();
            frmListBankAccounts.Show();
        }

        private void aceOptions_Click(object sender, EventArgs e)
        {
            aceOptions.Enabled = false;

            frmOptionsSettings frmOption = new frmOptionsSettings();
            frmOption.Show();

            aceOptions.Enabled = true;
        }

        private void btnCustomers_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// One list form serves four document kinds, and DType picks which one: Invoice and
        /// CreditNote for customers, GRV and CCV for suppliers.
        /// </summary>
        private void aceCustInvoices_Click(object sender, EventArgs e)
        {
            aceCustInvoices.Enabled = false;

            frmInvoiceList frmIL = new frmInvoiceList();
            frmIL.DType = General.DocType.Invoice;
            frmIL.Show();

            aceCustInvoices.Enabled = true;
        }

        private void aceCustCred_Click(object sender, EventArgs e)
        {
            aceCustCred.Enabled = false;

            frmInvoiceList frmIL = new frmInvoiceList();
            frmIL.DType = General.DocType.CreditNote;
            frmIL.Show();

            aceCustCred.Enabled = true;
        }

        private void aceReports_Click(object sender, EventArgs e)
        {
            aceReports.Enabled = false;

            frmReports frmRep = new frmReports();
            frmRep.Show();

            aceReports.Enabled = true;
        }

        private void aceSuppInvoices_Click(object sender, EventArgs e)
        {
            aceSuppInvoices.Enabled = false;

            frmInvoiceList frmIL = new frmInvoiceList();
            frmIL.DType = General.DocType.GRV;
            frmIL.Show();

            aceSuppInvoices.Enabled = true;
        }

        private void aceSuppCCV_Click(object sender, EventArgs e)
        {
            aceSuppCCV.Enabled = false;

            frmInvoiceList frmIL = new frmInvoiceList();
            frmIL.DType = General.DocType.CCV;
            frmIL.Show();

            aceSuppCCV.Enabled = true;
        }

        /// <summary>
        /// Touches a control, so it has to run on the UI thread. The worker calls it only through
        /// BeginInvoke.
        /// </summary>
        private void UpdateProgressPanel(string Message)
        {
            progressPanel1.Description = Message;
        }

        /// <summary>
        /// The count is shown only when positive. For example, 3 gives "Invoices (3)", and 0 gives
        /// "Invoices".
        /// </summary>
        private void UpdateInvPosted(int NoRec)
        {
            aceCustInvoices.Text = (NoRec > 0) ? "Invoices (" + NoRec.ToString() + ")" : "Invoices";
        }

        /// <summary>
        /// Runs on the worker thread. The value from LoadReport becomes e.Result, and exceptions
        /// surface as e.Error in the completion handler.
        /// </summary>
        private void bgwReport_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = LoadReport(worker, e);
        }

        /// <summary>
        /// Pulls pending postings when allowed, then refreshes the shared lists. The returned value
        /// is 0 on every path.
        /// </summary>
        private long LoadReport(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long findResult = 0;

            // Cancellation is checked once, before any work. A request made later does not stop
            // the run.
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // Postings are pulled only when processing is allowed and no other user holds
                    // the lock. Inventory, customers and suppliers come first, then the one-time
                    // BBF step, then documents, receipts, payments and optional journals.
                    if (PublicVariables.AllowProcessing == true)
                    {
                        if (IsLockedByOther == false)
                        {
                            // BeginInvoke queues the text change on the UI thread without waiting,
                            // so the panel can still show a step that has already moved on.
                            progressPanel1.BeginInvoke((MethodInvoker)(() =>
                                {
                                    UpdateProgressPanel("Loading Inventory...");
                                }));
                            MelvinixPostings.GetInventoryToPost();

                            progressPanel1.BeginInvoke((MethodInvoker)(() =>
                            {
                                UpdateProgressPanel("Loading New Clients...");
                            }));
                            MelvinixPostings.GetCustToPost();

                            progressPanel1.BeginInvoke((MethodInvoker)(() =>
                            {
                                UpdateProgressPanel("Loading New Suppliers...");
                            }));
                            MelvinixPostings.GetSuppToPost();


                            // The brought-forward step runs only while it is enabled and not yet
                            // marked complete, using the configured initial date.
                            // UpdateBBFCompleted is called right after the supplier step.
                            if (ACFG.BBFCompleted == false && ACFG.EnableBBF == true)
                            {
                                progressPanel1.BeginInvoke((MethodInvoker)(() =>
                                    {
                                        UpdateProgressPanel("Processing Client BBF's...");
                                    }));
                                MelvinixPostings.CustomersProcessBBF(ACFG.InitialDate);

                                progressPanel1.BeginInvoke((MethodInvoker)(() =>
                                    {
                                        UpdateProgressPanel("Processing Supplier BBF's...");
                                    }));
                                MelvinixPostings.SuppliersProcessBBF(ACFG.InitialDate);
                                MelvinixPostings.UpdateBBFCompleted();
                            }


                            progressPanel1.BeginInvoke((MethodInvoker)(() =>
                            {
                                UpdateProgressPanel("Loading New GRV's...");
                            }));
                            MelvinixPostings.GetGRVToPost();

                            progressPanel1.BeginInvoke((MethodInvoker)(() =>
                            {
                                UpdateProgressPanel("Loading New CCV's...");
                            }));
                            MelvinixPostings.GetSupplierCreditNotesToPost();

                            progressPanel1.BeginInvoke((MethodInvoker)(() =>
                            {
                                UpdateProgressPanel("Loading New Invoices...");
                            }));
                            MelvinixPostings.GetInvoicesToPost();


                            progressPanel1.BeginInvoke((MethodInvoker)(() =>
                            {
                                UpdateProgressPanel("Loading New Credit Notes...");
                            }));
                            MelvinixPostings.GetClientCreditNotesToPost();

                            progressPanel1.BeginInvoke((MethodInvoker)(() =>
                            {
                                UpdateProgressPanel("Loading Supplier Invoices...");
                            }));
                            MelvinixPostings.GetSupplierInvoicesToPost();


                            progressPanel1.BeginInvoke((MethodInvoker)(() =>
                            {
                                UpdateProgressPanel("Loading Supplier Debit Notes...");
                            }));
                            MelvinixPostings.GetSupplierDebitNotesToPost();

                            progressPanel1.BeginInvoke((MethodInvoker)(() =>
                            {
                                UpdateProgressPanel("Loading Client Receipts...");
                            }));
                            MelvinixPostings.GetCustomerReceiptsToPost();

                            progressPanel1.BeginInvoke((MethodInvoker)(() =>
                            {
                                UpdateProgressPanel("Loading Supplier Payments...");
                            }));
                            MelvinixPostings.GetSupplierPaymentsToPost();
                            

                            // Client and supplier journals are pulled only when journals are
                            // enabled in the configuration, which is the default for a newly
                            // created row.
                            if (ACFG.EnableJournals == true)
                            {
                                progressPanel1.BeginInvoke((MethodInvoker)(() =>
                                {
                                    UpdateProgressPanel("Loading Client Journals...");
                                }));
                                MelvinixPostings.GetCustOtherJournals();

                                progressPanel1.BeginInvoke((MethodInvoker)(() =>
                                {
                                    UpdateProgressPanel("Loading Supplier Journals...");
                                }));
                                MelvinixPostings.GetSuppOtherJournals();
                            }
                        }
                    }

                    // The account, client and supplier lists are reloaded on every run, whether or
                    // not postings were pulled.
                    progressPanel1.BeginInvoke((MethodInvoker)(() =>
                    {
                        UpdateProgressPanel("Loading Accounts List...");
                    }));
                    PublicVariables.MyAccounts = GLAccounts.ListAccounts(LLConnection.GetConnection());

                    progressPanel1.BeginInvoke((MethodInvoker)(() =>
                    {
                        UpdateProgressPanel("Loading Client List...");
                    }));
                    PublicVariables.MyClientList = Clients.ListClients(LLConnection.GetConnection());


                    progressPanel1.BeginInvoke((MethodInvoker)(() =>
                    {
                        UpdateProgressPanel("Loading Supplier List...");
                    }));
                    PublicVariables.MySupplierList = Suppliers.ListSuppliers(LLConnection.GetConnection());
                }
                catch (Exception)
                {
                    // The rethrow sends any failure to RunWorkerCompleted, where it is shown as
                    // e.Error.
                    throw;
                }
            }
            return findResult;
        }


        /// <summary>
        /// Runs on the UI thread after the worker finishes. The IsDisposed check covers a form
        /// closed while the load was still running.
        /// </summary>
        private void bgwReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }

            progressPanel1.Visible = false;

            // An error is reported, but the lock release and SetRights below still run.
            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The lock taken in Load is held only for the length of the background pull and is
            // released here.
            if (IsLocked == true)
            {
                ProcessLocking.UpdateAccountingLocked(false, UserName);
                IsLocked = false;
            }

            SetRights();
        }


        /// <summary>
        /// IsPayment true opens the cashbook in payment mode. This item's caption is
        /// "Transactions".
        /// </summary>
        private void aceCashBookPayments_Click(object sender, EventArgs e)
        {
            aceCashBookPayments.Enabled = false;

            frmCashBook frmCashbook = new frmCashBook();
            frmCashbook.IsPayment = true;
            frmCashbook.Show();

            aceCashBookPayments.Enabled = true;
        }

        /// <summary>
        /// IsPayment false is receipt mode. The designer hides this item.
        /// </summary>
        private void aceCashbookReceipts_Click(object sender, EventArgs e)
        {
            aceCashbookReceipts.Enabled = false;

            frmCashBook frmCashbook = new frmCashBook();
            frmCashbook.IsPayment = false;
            frmCashbook.Show();

            aceCashbookReceipts.Enabled = true;
        }

        /// <summary>
        /// IsPayment chooses between the payments list (true) and the receipts list (false), as in
        /// the next handler.
        /// </summary>
        private void aceListPayments_Click(object sender, EventArgs e)
        {
            aceListPayments.Enabled = false;

            frmCashBookList frmCBL = new frmCashBookList();
            frmCBL.IsPayment = true;
            frmCBL.Show();

            aceListPayments.Enabled = true;
        }

        private void aceListReceipts_Click(object sender, EventArgs e)
        {
            aceListReceipts.Enabled = false;

            frmCashBookList frmCBL = new frmCashBookList();
            frmCBL.IsPayment = false;
            frmCBL.Show();

            aceListReceipts.Enabled = true;
        }

        private void bbtnReports_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bbtnReports.Enabled = false;

            frmReports frmRep = new frmReports();
            frmRep.Show();

            bbtnReports.Enabled = true;
        }

        /// <summary>
        /// Releases the lock when this form still holds it. IsLocked is not cleared here.
        /// </summary>
        private void frmMainAccounting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsLocked == true)
            {
                ProcessLocking.UpdateAccountingLocked(false, UserName);
            }
        }

        /// <summary>
        /// This handler and the ribbon Reconcile button disable both entry points together, since
        /// they open the same window.
        /// </summary>
        private void aceCashbookRecon_Click(object sender, EventArgs e)
        {
            aceCashbookRecon.Enabled = false;
            bbtnReconCashbooks.Enabled = false;

            frmReconCashbooks frmReconCashbooks = new frmReconCashbooks();
            frmReconCashbooks.Show();

            aceCashbookRecon.Enabled = true;
            bbtnReconCashbooks.Enabled = true;
        }

        private void bbtnReconCashbooks_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            aceCashbookRecon.Enabled = false;
            bbtnReconCashbooks.Enabled = false;

            frmReconCashbooks frmReconCashbooks = new frmReconCashbooks();
            frmReconCashbooks.Show();

            aceCashbookRecon.Enabled = true;
            bbtnReconCashbooks.Enabled = true;
        }

        private void aceInventoryEdit_Click(object sender, EventArgs e)
        {
            aceInventoryEdit.Enabled = false;

            frmMaintainGroups frmInvGroup = new frmMaintainGroups();
            frmInvGroup.Show();

            aceInventoryEdit.Enabled = true;
        }

        /// <summary>
        /// AT chooses whether the shared allocation form handles customer receipts or, in the next
        /// handler, supplier payments.
        /// </summary>
        private void aceCustAllocateReiceipts_Click(object sender, EventArgs e)
        {
            aceCustAllocateReiceipts.Enabled = false;

            frmAllocations AllocateReceipts = new frmAllocations();
            AllocateReceipts.AT = frmAllocations.AllocationType.CustomerReceipts;
			AllocateReceipts.Show();

            aceCustAllocateReiceipts.Enabled = true;
        }

        private void aceAllocatePayments_Click(object sender, EventArgs e)
        {
            aceAllocatePayments.Enabled = false;

            frmAllocations AllocatePayments = new frmAllocations();
            AllocatePayments.AT = frmAllocations.AllocationType.SupplierPayments;
            AllocatePayments.Show();

            aceAllocatePayments.Enabled = true;
        }

        /// <summary>
        /// This handler and aceProcessJournals each disable both journal entry points while the
        /// window is created.
        /// </summary>
        private void bbtnOpenJournal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bbtnOpenJournal.Enabled = false;
            aceProcessJournals.Enabled = false;

            frmJournals frmJournals = new frmJournals();
            frmJournals.Show();

            bbtnOpenJournal.Enabled = true;
            aceProcessJournals.Enabled = true;
        }

        private void aceProcessJournals_Click(object sender, EventArgs e)
        {
            bbtnOpenJournal.Enabled = false;
            aceProcessJournals.Enabled = false;

            frmJournals frmJournals = new frmJournals();
            frmJournals.Show();

            bbtnOpenJournal.Enabled = true;
            aceProcessJournals.Enabled = true;
        }

        private void bbtnHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string strPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            Help.ShowHelp(this, "file://" + strPath + @"\Ferox Accounting.chm");
        }

        private void aceImportBS_Click(object sender, EventArgs e)
        {
            // Opens without disabling the item, so repeated clicks open more import windows.
            frmImportBankStatements frmImp = new frmImportBankStatements();
            frmImp.Show();
        }

        /// <summary>
        /// Same disable–show–enable pattern as the other accordion items.
        /// </summary>
        private void aceAdvancedDataLedger_Click(object sender, EventArgs e)
        {
            aceAdvancedDataLedger.Enabled = false;

            frmAdvancedDataLedger frmAdvDataLedg = new frmAdvancedDataLedger();
            frmAdvDataLedg.Show();

            aceAdvancedDataLedger.Enabled = true;
        }


    }
}
