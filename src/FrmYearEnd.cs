/*
 * Runs a financial year-end close as four background steps in a fixed order: inventory rows, then
 * customers, then suppliers, then the financial periods. On load it reads the last year end, works
 * out the new year's start and this year's end, and shows them. It makes the Process button
 * visible once this year end has passed, or earlier if the user agrees. The Process button loads
 * the inventory list and starts the first worker. Each completion handler loads the next list into
 * a shared field and starts the next worker, and the workers move progress bars through
 * BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using MelvinixDataAccess;
using NorlaNo.Classes;

namespace NorlaNo
{
    public partial class frmYearEnd : XtraForm
    {

        DateTime PerEndLast1, PerEndLast2, PerEndLast3, PerEndLast4, PerEndLast5, PerEndLast6, PerEndLast7, PerEndLast8, PerEndLast9, PerEndLast10, PerEndLast11, PerEndLast12;
        DateTime PerEndThis1, PerEndThis2, PerEndThis3, PerEndThis4, PerEndThis5, PerEndThis6, PerEndThis7, PerEndThis8, PerEndThis9, PerEndThis10, PerEndThis11, PerEndThis12;
        DateTime PerStartLast1, PerStartLast2, PerStartLast3, PerStartLast4, PerStartLast5, PerStartLast6, PerStartLast7, PerStartLast8, PerStartLast9, PerStartLast10, PerStartLast11, PerStartLast12;
        DateTime PerStartThis1, PerStartThis2, PerStartThis3, PerStartThis4, PerStartThis5, PerStartThis6, PerStartThis7, PerStartThis8, PerStartThis9, PerStartThis10, PerStartThis11, PerStartThis12;
        /// <summary>
        /// LastYearEnd, NewFinYearStartDate and YearEndDateThis are set in the Load handler.
        /// NewFinYearStartDate is later passed to FinPer.UpdatePeriods, so it must be set before
        /// the period step runs.
        /// </summary>
        DateTime LastYearEnd, YearEndDateThis, NewFinYearStartDate, FirstPeriodThis, FirstPeriodLast;
        DateTime ThisDate = System.DateTime.Now;

        /// <summary>
        /// Holds a span such as "3 Days 5". The confirmation message then appends " hours away" to
        /// it.
        /// </summary>
        string strHoursToYE;

        /// <summary>
        /// Each list is filled on the UI thread just before its worker starts, and that worker then
        /// iterates the field. The field must therefore be assigned before RunWorkerAsync is
        /// called.
        /// </summary>
        List<InventoryWarehouseList> Invlist = new List<InventoryWarehouseList>();
        List<CustomerList> CustList = new List<CustomerList>();
        List<SupplierList> SuppList = new List<SupplierList>();

        /// <summary>
        /// All steps share these counters. Each step resets CurrentRecord to 0, and each completion
        /// handler sets TotRecords to the size of the next list.
        /// </summary>
        int TotRecords = 0, CurrentRecord = 0;

        public frmYearEnd()
        {
            InitializeComponent();
        }

        private void frmYearEnd_Load(object sender, EventArgs e)
        {
            LastYearEnd = FinPer.GetLastYearEnd();
            // The new year starts on the anniversary of the day after the last year end, e.g. a last
            // year end of 28 Feb 2023 gives 1 Mar 2024 after AddDays(1) and AddYears(1).
            NewFinYearStartDate = LastYearEnd.AddDays(1).AddYears(1);
            // Sets the time of the new year's start to 00:00:01 on that day.
            NewFinYearStartDate = new DateTime(NewFinYearStartDate.Year, NewFinYearStartDate.Month, NewFinYearStartDate.Day, 0, 0, 1);

            // Takes the day before the new year's start and rounds it to the date returned for the
            // end of its month. For a start of 1 Mar 2024 that is 29 Feb 2024. The time is then
            // set to 23:59:59 so the whole last day counts.
            DateTime TheDateThis = General.GetTheLastDayOfMonth(NewFinYearStartDate.AddDays(-1));
            YearEndDateThis = new DateTime(TheDateThis.Year, TheDateThis.Month, TheDateThis.Day, 23, 59, 59);

            ThisDate = DateTime.Now;

            lblPrevYE.Text = LastYearEnd.ToShortDateString();
            lblFinYE.Text = YearEndDateThis.ToShortDateString();
            lblToday.Text = ThisDate.ToString();

            TimeSpan HoursToYE = YearEndDateThis - DateTime.Now;
            // Only whole days and the hours part are kept. A span of 3 days 5 hours 40 minutes
            // gives "3 Days 5".
            strHoursToYE = HoursToYE.Days.ToString() + " Days " + HoursToYE.Hours.ToString();

            // The button's visibility is changed only when this year end falls on a later date
            // than the recorded last year end. Otherwise nothing here alters it.
            if (LastYearEnd.Date < YearEndDateThis.Date)
            {
                if (YearEndDateThis < ThisDate)
                {
                    btnProcess.Visible = true;
                }
                else
                {
                    // Reached when the year end is still ahead of the load time. Processing early
                    // needs an explicit Yes.
                    DialogResult dlgAns = MessageBox.Show("Year End Date is still " + strHoursToYE + " hours away. Do you want to continue with Year End Processing ?", "Year End", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (dlgAns == DialogResult.Yes)
                    {
                        btnProcess.Visible = true;
                    }
                }
            }
        }

        private void btnProcess_Click(object sender, EventArgs e)
        {
            DialogResult dlgAns = MessageBox.Show("Continue with Year End?", "Year End", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (dlgAns == DialogResult.Yes)
            {
                // The inventory list must be loaded before the worker starts, because
                // ProcessInventory reads Invlist rather than the worker argument.
                Invlist = InventoryAcc.GetInventoryList();

                TotRecords = Invlist.Count;
                pgbInventory.Properties.Maximum = TotRecords;
                pgbInventory.EditValue = 0;

                // Disabling the button stops a second click from calling RunWorkerAsync on a
                // worker that is already busy, which would throw.
                btnProcess.Enabled = false;
                bgwProcess.RunWorkerAsync(TotRecords);
            }
        }

        /// <summary>
        /// These setters run on the UI thread. The workers queue them with BeginInvoke because the
        /// progress bars belong to that thread.
        /// </summary>
        private void PBBInvValue(double PBBValue)
        {
            pgbInventory.EditValue = PBBValue;
        }

        private void PBBCustValue(double PBBValue)
        {
            pgbCust.EditValue = PBBValue;
        }

        private void PBBSuppValue(double PBBValue)
        {
            pgbSupp.EditValue = PBBValue;
        }

        private void PBBFinValue(double PBBValue)
        {
            pgbFinPer.EditValue = PBBValue;
        }

        private void bgwProcess_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = ProcessInventory(worker, e);
        }

        private long ProcessInventory(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long count = 0;

            // Cancellation is checked once, before the loop starts. Once the loop begins, every
            // row is processed.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    CurrentRecord = 0;

                    foreach (InventoryWarehouseList t in Invlist)
                    {
                        string strPartNumber = t.PartNumber;
                        string strWarehouse = t.WareHouse;

                        // Each inventory row is updated by its part number and warehouse pair.
                        InventoryAcc.UpdateInventory(strPartNumber, strWarehouse);

                        CurrentRecord++;

                        // The lambda reads the CurrentRecord field when it runs on the UI thread,
                        // not when it is queued. The bar can therefore show a later count than the
                        // row that queued it.
                        pgbInventory.BeginInvoke(new MethodInvoker(() =>
                        {
                            PBBInvValue(CurrentRecord);
                        }));
                    }

                }
                catch (Exception)
                {
                    // Rethrowing ends DoWork with the exception. BackgroundWorker passes it to the
                    // completion handler as e.Error, which stops the chain there.
                    throw;
                }
            }
            return count;
        }

        /// <summary>
        /// Each step starts the next one from its completion handler, which runs on the UI thread.
        /// This keeps the order fixed at inventory, then customers, then suppliers, then financial
        /// periods. A failure in a step stops the chain before the next one.
        /// </summary>
        private void bgwProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("Year End Processing stopped: " + e.Error.Message, "Year End", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // This runs on the UI thread after the inventory step finishes. It loads the customer
            // list and resets the customer bar before the debtors worker reads CustList.
            CustList = Cust.GetCustList();

            TotRecords = CustList.Count;
            pgbCust.Properties.Maximum = TotRecords;
            pgbCust.EditValue = 0;
            bgwProcessDebtors.RunWorkerAsync(TotRecords);
            bgwProcess = null;
        }

        private void bgwProcessDebtors_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            e.Result = ProcessCustomers(worker, e);
        }

        private long ProcessCustomers(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long count = 0;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    CurrentRecord = 0;

                    foreach (CustomerList t in CustList)
                    {
                        string CustomerNumber = t.CustomerNumber;

                        // Each customer is updated by its customer number alone.
                        Cust.UpdateCustomers(CustomerNumber);

                        CurrentRecord++;

                        pgbCust.BeginInvoke(new MethodInvoker(() =>
                        {
                            PBBCustValue(CurrentRecord);
                        }));
                    }

                }
                catch (Exception)
                {
                    throw;
                }
            }
            return count;
        }

        private void bgwProcessDebtors_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("Year End Processing stopped: " + e.Error.Message, "Year End", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Loads the supplier list and resets the supplier bar before the creditors worker
            // reads SuppList.
            SuppList = Supp.GetSuppList();

            TotRecords = SuppList.Count;
            pgbSupp.Properties.Maximum = TotRecords;
            pgbSupp.EditValue = 0;
            bgwProcessCreditors.RunWorkerAsync(TotRecords);
            bgwProcessDebtors = null;
        }

        private void bgwProcessCreditors_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            e.Result = ProcessSuppliers(worker, e);
        }

        private long ProcessSuppliers(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long count = 0;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    CurrentRecord = 0;

                    foreach (SupplierList t in SuppList)
                    {
                        string SupplierNumber = t.SupplierNumber;

                        Supp.UpdateSupplier(SupplierNumber);

                        CurrentRecord++;

                        pgbSupp.BeginInvoke(new MethodInvoker(() =>
                        {
                            PBBSuppValue(CurrentRecord);
                        }));
                    }

                }
                catch (Exception)
                {
                    throw;
                }
            }
            return count;
        }

        private void bgwProcessCreditors_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("Year End Processing stopped: " + e.Error.Message, "Year End", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The period step is one operation, so its bar has a maximum of 1 and jumps from 0 to
            // 1 when it finishes.
            TotRecords = 1;
            pgbFinPer.Properties.Maximum = TotRecords;
            pgbFinPer.EditValue = 0;
            bgwFinPeriods.RunWorkerAsync(TotRecords);
            bgwProcessCreditors = null;
        }

        private void bgwFinPeriods_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            e.Result = ProcessPeriod(worker, e);
        }

        private long ProcessPeriod(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long count = 0;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    CurrentRecord = 0;

                    // Updates the financial periods, starting from the new year's start date
                    // worked out on load.
                    FinPer.UpdatePeriods(NewFinYearStartDate);

                    CurrentRecord=1;

                    pgbFinPer.BeginInvoke(new MethodInvoker(() =>
                    {
                        PBBFinValue(CurrentRecord);
                    }));

                }
                catch (Exception)
                {
                    throw;
                }
            }
            return count;
        }

        private void bgwFinPeriods_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This is the last step in the chain. Its handler only clears the field and starts no
            // further worker.
            bgwFinPeriods = null;
        }

    }
}
