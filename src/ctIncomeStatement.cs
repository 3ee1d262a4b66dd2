/*
 * Collects a current and a previous period's start and end dates plus a year-end journal flag,
 * runs an income statement script on a background worker, and then either loads the returned
 * document into the parent form's viewer or saves it as a CSV file. Load fills the four date
 * editors from the configured financial year start and labels the button according to RT. The
 * click handler copies the dates into fields and starts bgwReport. LoadReport runs on the worker
 * and writes DocBuffer and CSVFileName, which RunWorkerCompleted then reads on the UI thread.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static NorlaNo.Classes.Scripts;
using NorlaNo.Classes;
using DevExpress.XtraEditors.DXErrorProvider;

#endregion

namespace NorlaNo
{
    public partial class ctIncomeStatement : System.Windows.Forms.UserControl
    {
        public ctIncomeStatement()
        {
            InitializeComponent();            
        }

        private void ctIncomeStatement_Load(Object sender, System.EventArgs e)
        {
            string finyearstart = PublicVariables.MyConfiguration.financial_year_start;
            // The array is read by position: elements 0 and 1 fill the current period's start and
            // end, and elements 2 and 3 fill the previous period's start and end.
            DateTime[] finyeardates = FinPer.ReturnFinPeriodDates(finyearstart);
            e_thisStartDate.EditValue = finyeardates[0];
            e_thisEndDate.EditValue = finyeardates[1];
            e_prevStartDate.EditValue = finyeardates[2];
            e_prevEndDate.EditValue = finyeardates[3];

            // RT is read here only once, so it has to be set before Load runs. Any other
            // ReportType value keeps the designer's "Display" text.
            switch (RT)
            {
                case ReportType.Report:
                    btnDisplay.Text = "Display";
                    break;
                case ReportType.CSVReport:
                    btnDisplay.Text = "Export";
                    break;
            }
        }

        private void btnDisplay_Click(System.Object sender, System.EventArgs e)
        {
            // RunWorkerAsync throws on a busy worker, so a click while a report is loading is
            // dropped.
            if (this.bgwReport.IsBusy)
                return;
            // The casts require each date editor to hold a date. A cleared editor has a null
            // EditValue, so the click is ignored until every editor holds a date.
            if (!(e_thisStartDate.EditValue is DateTime) || !(e_thisEndDate.EditValue is DateTime) ||
                !(e_prevStartDate.EditValue is DateTime) || !(e_prevEndDate.EditValue is DateTime))
                return;
            thisfinyearstart = (DateTime)e_thisStartDate.EditValue;
            thisfinyearend = (DateTime)e_thisEndDate.EditValue;
            prevfinyearstart = (DateTime)e_prevStartDate.EditValue;
            prevfinyearend = (DateTime)e_prevEndDate.EditValue;

            // The dates are copied into fields here, on the UI thread, because the worker thread
            // reads those fields and not the editors; the year-end flag goes as its argument.
            progressPanel1.Visible = true;
            // The checkbox value is boxed here and unboxed again in LoadReport through e.Argument.
            this.bgwReport.RunWorkerAsync(chkEYEY.Checked);
        }

        private void bgwReport_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // LoadReport always returns 0. The real output travels through the DocBuffer and
            // CSVFileName fields instead.
            e.Result = LoadReport(worker, e);
        }


        /// <summary>
        /// If cancellation is pending, it sets e.Cancel and runs no script. Otherwise it builds
        /// five named script variables and runs the script that RT selects.
        /// </summary>
        private long LoadReport(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long result = 0;
            if ((worker.CancellationPending == true))
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    List<ScriptVariables> sv = new List<ScriptVariables>();

                    ScriptVariables svp = new ScriptVariables();
                    // Each date is sent as text in yyyy-MM-dd form, so its time of day is dropped.
                    string thisFinYearStart = thisfinyearstart.ToString("yyyy-MM-dd");
                    svp.name = "e_thisPeriodStart";
                    svp.value = thisFinYearStart;
                    sv.Add(svp);

                    ScriptVariables svpe = new ScriptVariables();
                    string thisFinYearEnd = thisfinyearend.ToString("yyyy-MM-dd");
                    svpe.name = "e_thisPeriodEnd";
                    svpe.value = thisFinYearEnd;
                    sv.Add(svpe);

                    ScriptVariables sps = new ScriptVariables();
                    string prevFinYearStart = prevfinyearstart.ToString("yyyy-MM-dd");
                    sps.name = "e_prevPeriodStart";
                    sps.value = prevFinYearStart;
                    sv.Add(sps);

                    ScriptVariables svpes = new ScriptVariables();
                    string prevFinYearEnd = prevfinyearend.ToString("yyyy-MM-dd");
                    svpes.name = "e_prevPeriodEnd";
                    svpes.value = prevFinYearEnd;
                    sv.Add(svpes);

                    ScriptVariables eyeysv = new ScriptVariables();
                    eyeysv.name = "e_excludeYearEnd";
                    // bool.ToString gives "True" or "False", and ToLower turns these into "true"
                    // or "false".
                    eyeysv.value = ((bool)e.Argument).ToString().ToLower();
                    sv.Add(eyeysv);

                    // Report runs the "Income Statement" script. CSVReport runs "Income Statement
                    // CSV", which also returns the file name through its out argument. Any other
                    // value leaves DocBuffer as the previous run left it.
                    switch (RT)
                    {
                        case ReportType.Report:
                            DocBuffer = Scripts.ExecuteScript(LLConnection.GetConnection(), "Income Statement", sv);
                            break;
                        case ReportType.CSVReport:
                            DocBuffer = Scripts.ExecuteScriptCSV(LLConnection.GetConnection(), "Income Statement CSV", sv, out CSVFileName);
                            break;
                    }
                }
                catch (Exception)
                {
                    // The rethrown exception is caught by BackgroundWorker and reaches
                    // RunWorkerCompleted as e.Error.
                    throw;
                }
            }
            return result;
        }

        private void bgwReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The panel is hidden before any branch, so it disappears on the error path and the
            // success path alike.
            progressPanel1.Visible = false;
            if (e.Error != null)
            {
                // On error only the message is shown, and DocBuffer is not read.
                XtraMessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            switch (RT)
            {
                case ReportType.Report:
                    if (DocBuffer != null)
                    {
                        // The cast requires the control to be hosted on a frmReports form; on any
                        // other form it throws InvalidCastException.
                        frmReports fdParent = (frmReports)this.FindForm();
                        System.IO.MemoryStream ms = new System.IO.MemoryStream(DocBuffer);
                        fdParent.PDFView.ReportPDFViewer.LoadDocument(ms);
                    }
                    break;
                case ReportType.CSVReport:
                    if (DocBuffer != null)
                    {
                        FolderBrowserDialog browdialog = new FolderBrowserDialog();
                        DialogResult DRF = browdialog.ShowDialog();
                        // The dialog result in DRF is not checked. Only a blank SelectedPath stops
                        // the save.
                        if (!String.IsNullOrWhiteSpace(browdialog.SelectedPath))
                        {
                            var MyFiles = Directory.GetFiles(browdialog.SelectedPath);
                            // Files are matched on name only and ignore case. If the user declines
                            // the overwrite prompt, nothing is written.
                            if (MyFiles.Any(f => String.Equals(Path.GetFileName(f), CSVFileName, StringComparison.OrdinalIgnoreCase)))
                            {
                                DialogResult MBResult = XtraMessageBox.Show("Continue to overwrite this file?", "File exist", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                if (MBResult == DialogResult.Yes)
                                {
                                    // CSVFileName now holds the full path. The next CSV run
                                    // replaces it through the out argument.
                                    CSVFileName = Path.Combine(browdialog.SelectedPath, CSVFileName);
                                    CSVClass.CreateCSVFile(CSVFileName, DocBuffer);
                                }
                            }
                            else
                            {
                                CSVFileName = Path.Combine(browdialog.SelectedPath, CSVFileName);
                                CSVClass.CreateCSVFile(CSVFileName, DocBuffer);
                            }
                        }
                    }
                    break;
            }
            
        }
    }
}
