/*
 * Runs the tax report script for a chosen date range on a background worker and delivers the
 * output either as a PDF shown in the parent reports form or as CSV bytes saved to a folder the
 * user picks. Load fills the date editors from the configured financial period and labels the
 * button according to RT. The click handler copies the dates into fields and starts the worker,
 * LoadReport stores the script's bytes in DocBuffer (and the file name in CSVFileName), and the
 * completion handler reads those fields back on the UI thread. RT should be set before the control
 * loads so the button label matches the script that runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorlaNo.Classes;
using static NorlaNo.Classes.Scripts;

namespace NorlaNo
{
    public partial class ctTaxReport : UserControl
    {
        /// <summary>
        /// Selects the PDF "Tax Report" script or the "Tax Report CSV" script; it is read both at
        /// load time and on the worker thread.
        /// </summary>
        public ReportType RT = ReportType.Report;
        public DateTime thisfinyearstart;
        public DateTime thisfinyearend;
        byte[] DocBuffer;
        /// <summary>
        /// Holds the bare name from the CSV script until export, where the folder path is
        /// prepended; the next CSV run replaces it through the out parameter.
        /// </summary>
        string CSVFileName = "";

        public ctTaxReport()
        {
            InitializeComponent();
        }

        private void ctTaxReport_Load(object sender, EventArgs e)
        {
            string financial_year_start = PublicVariables.MyConfiguration.financial_year_start;
            // Element 0 is used as the period start and element 1 as the period end.
            DateTime[] thisDates = FinPer.ReturnFinPeriodDates(financial_year_start);

            e_thisStartDate.EditValue = thisDates[0];
            e_thisEndDate.EditValue = thisDates[1];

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

        private void btnDisplay_Click(object sender, EventArgs e)
        {
            // The dates are copied into fields on the UI thread before the worker starts, so the
            // worker never reads the editors. Nothing runs if either editor is empty.
            // Clicking again while a run is still in progress does nothing.
            if (bgwReport.IsBusy || !(e_thisStartDate.EditValue is DateTime) || !(e_thisEndDate.EditValue is DateTime))
                return;
            thisfinyearstart = (DateTime)e_thisStartDate.EditValue;
            thisfinyearend = (DateTime)e_thisEndDate.EditValue;
            progressPanel1.Visible = true;
            // The details flag is read here on the UI thread and passed to the worker as its argument.
            bgwReport.RunWorkerAsync(chkDFD.Checked);
        }

        private void bgwReport_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = LoadReport(worker, e);
        }

        private long LoadReport(BackgroundWorker worker, DoWorkEventArgs e)
        {

            // This count always stays 0; the report itself reaches the completion handler through
            // DocBuffer and CSVFileName, not e.Result.
            long num = 0;

            // Cancellation is checked only once, before any script runs.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {

                    List<ScriptVariables> vars = new List<ScriptVariables>();

                    ScriptVariables v1 = new ScriptVariables();
                    // Dates are passed as text with a four-digit year and two-digit month and day,
                    // whatever the editor's display format.
                    string s_startDate = thisfinyearstart.ToString("yyyy-MM-dd");
                    v1.name = "e_startDate"; v1.value = s_startDate;
                    vars.Add(v1);

                    ScriptVariables v2 = new ScriptVariables();
                    string s_endDate = thisfinyearend.ToString("yyyy-MM-dd");
                    v2.name = "e_endDate"; v2.value = s_endDate;
                    vars.Add(v2);

                    ScriptVariables v3 = new ScriptVariables();
                    // bool.ToString yields "True" or "False", so lowering gives the script "true"
                    // or "false".
                    v3.name = "e_showDetails"; v3.value = ((bool)e.Argument).ToString().ToLower();
                    vars.Add(v3);

                    switch (RT)
                    {
                        case ReportType.Report:
                            DocBuffer = Scripts.ExecuteScript(LLConnection.GetConnection(), "Tax Report", vars);
                            break;
                        case ReportType.CSVReport:
                            DocBuffer = Scripts.ExecuteScriptCSV(LLConnection.GetConnection(), "Tax Report CSV", vars, out CSVFileName);
                            break;
                    }
                }
                catch (Exception)
                {
                    // Rethrowing lets the BackgroundWorker catch the exception and hand it to the
                    // completion handler as e.Error.
                    throw;
                }
            }
            return num;
        }

        private void bgwReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanel1.Visible = false;
            // On error the message is shown and DocBuffer is not used, so no stale report is
            // loaded or saved.
            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            switch (RT)
            {
                case ReportType.Report:
                    if (this.DocBuffer != null)
                    {
                        // The cast requires the control to be hosted on a frmReports form, and it
                        // throws otherwise.
                        frmReports parent = (frmReports)this.FindForm();

                        MemoryStream ms = new MemoryStream(DocBuffer);
                        parent.PDFView.ReportPDFViewer.LoadDocument(ms);
                        break;
                    }
                    break;
                case ReportType.CSVReport:
                    if (this.DocBuffer != null)
                    {
                        FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                        DialogResult result = folderBrowserDialog.ShowDialog();

                        // A cancelled dialog leaves SelectedPath empty, so nothing is written.
                        if (!string.IsNullOrWhiteSpace(folderBrowserDialog.SelectedPath))
                        {
                            string[] array = Directory.GetFiles(folderBrowserDialog.SelectedPath);
                            // Names are compared ignoring case, so "Tax.csv" and "tax.csv" count
                            // as the same file.
                            bool flag = array.Select(Path.GetFileName).Contains(this.CSVFileName, StringComparer.OrdinalIgnoreCase);
                            if (flag)
                            {
                                DialogResult dialogResult = XtraMessageBox.Show("Continue to overwrite this file?", "File exist", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                                if (dialogResult == DialogResult.Yes)
                                {
                                    // Only a Yes answer writes the file; with No the existing file
                                    // and the bare CSVFileName stay unchanged.
                                    this.CSVFileName = folderBrowserDialog.SelectedPath + "\\" + this.CSVFileName;
                                    CSVClass.CreateCSVFile(this.CSVFileName, this.DocBuffer);
                                }
                            }
                            else
                            {
                                this.CSVFileName = folderBrowserDialog.SelectedPath + "\\" + this.CSVFileName;
                                CSVClass.CreateCSVFile(this.CSVFileName, this.DocBuffer);
                            }

                        }
                    }
                    break;
            }
        }
    }
}
