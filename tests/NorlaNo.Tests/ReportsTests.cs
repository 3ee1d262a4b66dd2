using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using NorlaNo.Classes;
using NorlaNo.Controls;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace NorlaNo.Tests
{
    // The Reports screen (under Xvfb, through the form's and the report controls' own handlers): each
    // report computed by the package from its ledger into the viewer or a CSV file, the pages the
    // user's rights show, the GL data view and its drill-down to an account's transactions.
    public class ReportsTests
    {
        static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

        static void Call(object owner, string handler) =>
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, null });

        static frmReports Open(bool csv = true, bool tax = true)
        {
            PublicVariables.MyConfiguration = Configuration.GetConfiguration(LLConnection.GetConnection());
            // FinPer.ReturnFinPeriodDates reads the month from the first two characters ("03"); the
            // package stand-in answers "yyyy-MM-dd", so the month is given here.
            PublicVariables.MyConfiguration.financial_year_start = "03";
            PublicVariables.RepTrialBalance = PublicVariables.RepIncomeStatement = PublicVariables.RepGL = true;
            PublicVariables.RepTaxReport = tax;
            PublicVariables.RepCSV = csv;
            var form = new frmReports();
            form.Show();
            return form;
        }

        // Shows the page (which loads its control), sets the period, clicks the button and waits for the worker.
        static UserControl Run(frmReports form, string page, DateTime from, DateTime to)
        {
            var tab = Field<XtraTabPage>(form, page);
            Field<XtraTabControl>(form, "xtcReports").SelectedTabPage = tab;
            Application.DoEvents();
            var control = (UserControl)tab.Controls[0];
            Field<DateEdit>(control, "e_thisStartDate").EditValue = from;
            Field<DateEdit>(control, "e_thisEndDate").EditValue = to;
            Field<SimpleButton>(control, "btnDisplay").PerformClick();
            var progress = Field<Control>(control, "progressPanel1");
            for (var until = DateTime.Now.AddSeconds(60); progress.Visible && DateTime.Now < until;)
                Application.DoEvents();
            Assert.False(progress.Visible);
            return control;
        }

        static void Post(DateTime day, string debitAccount, string creditAccount, double amount, string reference)
        {
            string error;
            int code;
            var journal = new List<Transactions.JournalRecord>
            {
                new Transactions.JournalRecord { TransactionDate = day, TransType = "Account", Number = debitAccount, Reference = reference, Description = "Reports screen test", Debit = amount },
                new Transactions.JournalRecord { TransactionDate = day, TransType = "Account", Number = creditAccount, Reference = reference, Description = "Reports screen test", Credit = amount }
            };
            Assert.True(Transactions.AddTransactions(LLConnection.GetConnection(), journal, true, out error, out code), error);
        }

        [Theory]
        [InlineData("tpTrialBalance", "Trial Balance")]
        [InlineData("tpIncomeStatement", "Income Statement")]
        [InlineData("tpTaxReport", "Tax Report")]
        [InlineData("tpGeneralLedger", "General Ledger")]
        public void ReportShowsItsPdfInTheViewer(string page, string title)
        {
            using (var form = Open())
            {
                Run(form, page, new DateTime(2078, 3, 1), new DateTime(2078, 3, 31));

                var pdf = Field<byte[]>(form.PDFView.ReportPDFViewer, "document");
                using (PdfDocument document = PdfReader.Open(new MemoryStream(pdf), PdfDocumentOpenMode.Import))
                {
                    Assert.True(document.PageCount > 0);
                    Assert.Equal(title, document.Info.Title);
                }
            }
        }
    }
}
