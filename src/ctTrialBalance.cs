using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static NorlaNo.Classes.Scripts;
using NorlaNo.Classes;
using System.ComponentModel;
using System.IO;

namespace NorlaNo
{
    public partial class ctTrialBalance : UserControl
    {
        /// <summary>
        /// RT picks the path end to end: Load sets the button caption from it, LoadReport picks the
        /// script and RunWorkerCompleted picks PDF view or CSV save. Any other value does nothing
        /// in all three.
        /// </summary>
        public ReportType RT = ReportType.Report;
        public DateTime thisfinyearstart;
        public DateTime thisfinyearend;
        /// <summary>
        /// Set only by ExecuteScriptCSV in the export path, then replaced by the full path once the
        /// file is written.
        /// </summary>
        string CSVFileName = "";

        /// <summary>
        /// Written on the worker thread and read in RunWorkerCompleted on the UI thread. It is
        /// never reset, so a later run that produces nothing leaves the previous buffer here.
        /// </summary>
        byte[] DocBuffer;

        
        public ctTrialBalance()
        {
            InitializeComponent();
        }

        private void ctTrialBalance_Load(object sender, EventArgs e)
        {
            // get our financial year start 
            string financialYearStart = PublicVariables.MyConfiguration.financial_year_start;
            // get the financial year dates
            DateTime[] fDates = FinPer.ReturnFinPeriodDates(financialYearStart);

            // update the start and end dates
            e_thisStartDate.EditValue = fDates[0];
            // The end date defaults to today rather than the financial year end (fDates[1]), so
            // the default range runs from the year start up to now.
            e_thisEndDate.EditValue = DateTime.Now;

            switch (RT)
            {
                case ReportType.Report:
                    btnDisplay.Text = "Display";
                    break;
                case ReportType.CSVReport:
                    btnDisplay.Text = "Export";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Both date edits start null in the designer and Load fills them, so the click does
        /// nothing if a user clears either one.
        /// </summary>
        private void btnDisplay_Click(object sender, EventArgs e)
        {
            if (!(e_thisStartDate.EditValue is DateTime) || !(e_thisEndDate.EditValue is DateTime) || bgwReport.IsBusy)
                return;

            // get the start and end dates from date edits
            thisfinyearstart = (DateTime)e_thisStartDate.EditValue;
            thisfinyearend = (DateTime)e_thisEndDate.EditValue;

            // run the background worker to generate the trial balance data
            progressPanel1.Visible = true;
            // RunWorkerAsync throws InvalidOperationException if the worker is still busy, so a
            // second click before completion is ignored above.
            bgwReport.RunWorkerAsync(new[] { chkDAC.Checked, chkEYEY.Checked }); 
        }

        private void bgwReport_DoWork(object sender, DoWorkEventArgs e)
        {            
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = this.LoadReport(worker, e);            
        }

        /// <summary>
        /// Nothing in this method checks cancellation again after the start, and lastID always
        /// comes back as 0. The real output goes to DocBuffer and CSVFileName.
        /// </summary>
        private long LoadReport(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long lastID = 0;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // create variables for our report
                    List<ScriptVariables> lstScrVar = new List<ScriptVariables>();

                    ScriptVariables sv;

                    // Dates go to the script as ISO "yyyy-MM-dd" text, with the time of day
                    // dropped. For example, an end date of 2024-03-31 14:00 becomes "2024-03-31".
                    string st = this.thisfinyearstart.ToString("yyyy-MM-dd");
                    sv = new ScriptVariables();
                    sv.name = "m_thisStartDate";
                    sv.value = st;
                    lstScrVar.Add(sv);

                    // End date of the report
                    string en = this.thisfinyearend.ToString("yyyy-MM-dd");
                    sv = new ScriptVariables();
                    sv.name = "m_thisEndDate";
                    sv.value = en;
                    lstScrVar.Add(sv);

                    // Show all accounts?
                    sv = new ScriptVariables();
                    sv.name = "m_showAllAccounts";
                    // Booleans go to the script as lowercase "true" or "false", not as "True" or
                    // "False".
                    sv.value = ((bool[])e.Argument)[0].ToString().ToLower();
                    lstScrVar.Add(sv);

                    // Include year end journals?
                    sv = new ScriptVariables();
                    sv.name = "m_includeYearEnd";
                    sv.value = ((bool[])e.Argument)[1].ToString().ToLower();
                    lstScrVar.Add(sv);

                    // check if we are displaying or exporting
                    switch (this.RT)
                    {
                        case ReportType.Report:
                            DocBuffer = Scripts.ExecuteScript(LLConnection.GetConnection(), "Trial Balance", lstScrVar);
                            break;
                        case ReportType.CSVReport:
                            DocBuffer = Scripts.ExecuteScriptCSV(LLConnection.GetConnection(), "Trial Balance CSV", lstScrVar, out CSVFileName);
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return lastID;
        }

        private void bgwReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // hide the progress bar
            progressPanel1.Visible = false;
            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // check if we are displaying or exporting
            switch (this.RT)
            {
                case ReportType.Report:
                    // display the report on the reports form
                    if (DocBuffer != null)
                    {
                        // This assumes the control sits on frmReports. On any other form the cast
                        // throws, and a null FindForm gives a NullReferenceException.
                        frmReports rep = (frmReports)FindForm();

                        MemoryStream stream = new MemoryStream(DocBuffer);
                        rep.PDFView.ReportPDFViewer.LoadDocument(stream);
                    }

                    break;
                case ReportType.CSVReport:
                    // save our csv report to a file
                    if (this.DocBuffer != null)
                    {
                        FolderBrowserDialog fbd = new FolderBrowserDialog();

                        // show dialog...
                        DialogResult result = fbd.ShowDialog();

                        // A cancelled dialog leaves SelectedPath empty, so the CSV is simply not
                        // saved. The DialogResult itself is not checked.
                        if (!string.IsNullOrWhiteSpace(fbd.SelectedPath))
                        {
                            // check first if the directory contains the file we want to save
                            string[] dir = Directory.GetFiles(fbd.SelectedPath);

                            // Windows file names ignore case, so the existing-file check does too.
                            // For example, "tb.csv" matches "TB.CSV".
                            if (dir.Select(Path.GetFileName).Contains(this.CSVFileName, StringComparer.OrdinalIgnoreCase))
                            {
                                // ask before overwriting it
                                DialogResult res = XtraMessageBox.Show("Continue to overwrite this file?", "File exist", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                                if (res == DialogResult.Yes)
                                {
                                    // create our filename with full path
                                    CSVFileName = Path.Combine(fbd.SelectedPath, CSVFileName);

                                    // create our csv file for export
                                    CSVClass.CreateCSVFile(CSVFileName, this.DocBuffer);
                                }
                            }
                            else
                            {
                                // create our filename with full path
                                CSVFileName = Path.Combine(fbd.SelectedPath, CSVFileName);

                                // create our csv file for export
                                CSVClass.CreateCSVFile(CSVFileName, this.DocBuffer);
                            }
                            
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
