/*
 * Lets the user pick a date range and a details flag, builds the tax report off the UI thread,
 * then shows it as a PDF or writes it to a CSV file. The Load handler fills the date editors and
 * sets the button text from RT, so RT must be set before the control loads. The click handler
 * copies the dates into fields, shows the progress panel and starts the worker. LoadReport runs on
 * the worker thread, turns the dates and flag into named script variables and stores the returned
 * bytes in DocBuffer. The completed handler, back on the UI thread, hides the panel and passes
 * DocBuffer to the PDF viewer or to a folder dialog and the CSV writer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorlaNo.Classes;
using static NorlaNo.Classes.Scripts;
using MelvinixDataLib;

namespace NorlaNo
{
    public partial class ctTaxReport : UserControl
    {
        /// <summary>
        /// Copied from the editors on click; the worker reads these fields, not the editors.
        /// </summary>
        public DateTime thisfinyearstart;
        public DateTime thisfinyearend;
        /// <summary>
        /// Report bytes written by the worker and read by the completed handler, which does nothing
        /// while they are null.
        /// </summary>
        private byte[] DocBuffer;

        /// <summary>
        /// File name returned by the CSV script; the completed handler turns it into the full path
        /// it writes to.
        /// </summary>
        private String CSVFileName = "";

        /// <summary>
        /// Chooses between PDF display and CSV export; it is read on load, in the worker and on
        /// completion.
        /// </summary>
        public ReportType RT;

        public ctTaxReport()
        {
            InitializeComponent();
        }

        private void ctTaxReport_Load(object sender, EventArgs e)
        {
            //// Calculate this financial year dates
            DateTime[] finy = FinPer.ReturnFinPeriodDates(PublicVariables.MyConfiguration.financial_year_start);
            // Index 0 is used as the period start and index 1 as its end, which gives the default
            // range.
            e_thisStartDate.EditValue = finy[0];
            e_thisEndDate.EditValue = finy[1];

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
            if (bgwReport.IsBusy || !(e_thisStartDate.EditValue is DateTime) || !(e_thisEndDate.EditValue is DateTime))
                return;

            // Both editors hold a date here; the check above returns otherwise.
            thisfinyearstart = (DateTime)e_thisStartDate.EditValue;
            thisfinyearend = (DateTime)e_thisEndDate.EditValue;

            progressPanel1.Visible = true;

            // The details flag is read here on the UI thread and passed to the worker as its argument.
            DocBuffer = null;
            bgwReport.RunWorkerAsync(chkDFD.Checked);
        }

        private void bgwReport_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            // Any exception from LoadReport reaches RunWorkerCompleted in e.Error instead of being
            // raised here.
            e.Result = LoadReport(worker, e);
        }

        private long LoadReport(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long Rws = 0;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return Rws;
            }

            try
            {
                List<ScriptVariables> ScriptVars = new List<ScriptVariables>();

                ScriptVariables e_startDate = new ScriptVariables();
                String d_startDate = thisfinyearstart.ToString("yyyy-MM-dd");
                e_startDate.name = "e_startDate";
                e_startDate.value = d_startDate;
                ScriptVars.Add(e_startDate);

                ScriptVariables e_endDate = new ScriptVariables();
                String d_endDate = thisfinyearend.ToString("yyyy-MM-dd");
                e_endDate.name = "e_endDate";
                e_endDate.value = d_endDate;
                ScriptVars.Add(e_endDate);

                ScriptVariables e_showDetails = new ScriptVariables();
                e_showDetails.name = "e_showDetails";
                // bool.ToString gives True or False, which is lowered to true or false for the
                // script.
                e_showDetails.value = ((bool)e.Argument).ToString().ToLower();

                ScriptVars.Add(e_showDetails);

                // Each report type runs a differently named script, and the CSV script also
                // returns the file name to save under.
                switch (RT)
                {
                    case ReportType.Report:
                        DocBuffer = Scripts.ExecuteScript(LLConnection.GetConnection(), "Tax Report", ScriptVars);
                        break;

                    case ReportType.CSVReport:
                        DocBuffer = Scripts.ExecuteScriptCSV(LLConnection.GetConnection(), "Tax Report CSV", ScriptVars, out CSVFileName);
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Rws;
        }

        private void bgwReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Hidden before either branch, so the panel clears on every completion.
            progressPanel1.Visible = false;

            if (e.Error != null)
            {
                XtraMessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            switch (RT)
            {
                case ReportType.Report:
                    if (DocBuffer != null)
                    {
                        // Assumes the hosting form is a frmReports; the cast throws for any other
                        // form.
                        frmReports frm = (frmReports)this.FindForm();

                        MemoryStream MS = new MemoryStream(DocBuffer);
                        frm.PDFView.ReportPDFViewer.LoadDocument(MS);
                    }
                    break;

                case ReportType.CSVReport:
                    if (DocBuffer != null)
                    {
                        FolderBrowserDialog FBD = new FolderBrowserDialog();

                        // The dialog result is not checked; a cancel leaves SelectedPath empty,
                        // and the next test catches that.
                        FBD.ShowDialog();

                        if (!String.IsNullOrWhiteSpace(FBD.SelectedPath))
                        {
                            // Compares bare file names in the chosen folder with CSVFileName to
                            // decide whether to ask first; answering No writes nothing.
                            if (Directory.GetFiles(FBD.SelectedPath).Select(f => Path.GetFileName(f)).Contains(CSVFileName, StringComparer.OrdinalIgnoreCase))
                            {
                                DialogResult dr = XtraMessageBox.Show("Continue to overwrite this file?", "File exist", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                                if (dr == DialogResult.Yes)
                                {
                                    // Joins the folder and name with the system's separator, so the field now
                                    // holds the full path.
                                    CSVFileName = Path.Combine(FBD.SelectedPath, CSVFileName);
                                    CSVClass.CreateCSVFile(CSVFileName, DocBuffer);
                                }
                            }
                            else
                            {
                                CSVFileName = Path.Combine(FBD.SelectedPath, CSVFileName);
                                CSVClass.CreateCSVFile(CSVFileName, DocBuffer);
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
