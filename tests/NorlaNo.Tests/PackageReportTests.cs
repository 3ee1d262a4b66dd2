/*
 * Runs the package's reports through the program's wrappers. The PDF scripts, the reconciliation
 * print and the ledger statement are checked only to open as a PDF with pages. The CSV scripts are
 * parsed with the program's CSV reader into rows of strings, which the tests read by fixed column
 * index. Post writes a balanced two-line journal through Transactions.AddTransactions; the CSV
 * tests take a report, post or pay, take the same report again and compare the rows concerned.
 * Variables turns alternating names and values into the script variable list that every script
 * call takes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorlaNo.Classes;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace NorlaNo.Tests
{
    // The report scripts, the reconciliation print and the ledger statement, through the
    // program's wrappers against the package stand-in. The books keep what earlier runs posted, so
    // the rules are checked as the change a posting makes to a report.
    public class PackageReportTests
    {
        /// <summary>
        /// Each row names a script and its variables as alternating name and value strings, with
        /// dates in yyyy-MM-dd form.
        /// </summary>
        [Theory]
        [InlineData("Trial Balance", new[] { "m_thisStartDate", "2077-07-01", "m_thisEndDate", "2077-07-31", "m_showAllAccounts", "true", "m_includeYearEnd", "false" })]
        [InlineData("Income Statement", new[] { "e_thisPeriodStart", "2077-07-01", "e_thisPeriodEnd", "2077-07-31", "e_prevPeriodStart", "2077-06-01", "e_prevPeriodEnd", "2077-06-30", "e_excludeYearEnd", "false" })]
        [InlineData("Tax Report", new[] { "e_startDate", "2077-07-01", "e_endDate", "2077-07-31", "e_showDetails", "true" })]
        [InlineData("General Ledger", new[] { "m_thisStartDate", "2077-07-01", "m_thisEndDate", "2077-07-31" })]
        public void ReportScriptComesBackAsAPdf(string script, string[] variables)
        {
            AssertPdf(Scripts.ExecuteScript(LLConnection.GetConnection(), script, Variables(variables)));
        }

        [Fact]
        public void TrialBalanceCsvFollowsAPostedJournal()
        {
            var day = new DateTime(2077, 7, 14);
            // The trial balance covers only the single posting day.
            var before = TrialBalance(day);
            // Debits 3150/000 and credits 8200/000 with 12.34.
            Post(day, "3150/000", "8200/000", 12.34);
            var after = TrialBalance(day);

            // Balance is debit less credit, so the debited account rises by 12.34 and the credited
            // one falls; for example, an 8200/000 line of debit 0 and credit 100 reads -100 before
            // and -112.34 after. The amount goes in as a double and is compared as a decimal
            // parsed from the CSV text.
            Assert.Equal(Balance(before, "3150/000") + 12.34m, Balance(after, "3150/000"));
            Assert.Equal(Balance(before, "8200/000") - 12.34m, Balance(after, "8200/000"));
            // The Total row's debit and credit columns must be equal as printed text.
            var total = after.Single(r => r[0] == "Total");
            Assert.Equal(total[2], total[3]);
        }

        [Fact]
        public void IncomeStatementSetsThisPeriodAgainstThePrevious()
        {
            // This period and the previous one are fixed months, so the posting below falls in
            // this period only.
            var before = IncomeStatement();
            Post(new DateTime(2077, 9, 10), "8300/000", "1000/000", 50);
            var after = IncomeStatement();

            // Column 2 is this period and column 3 the previous one. Crediting 1000/000 with 50 in
            // this period raises total income and net profit there by 50 and leaves the previous
            // period's net profit as it was.
            Assert.Equal(Amount(before, "Total income", 2) + 50, Amount(after, "Total income", 2));
            Assert.Equal(Amount(before, "Net profit", 2) + 50, Amount(after, "Net profit", 2));
            Assert.Equal(Amount(before, "Net profit", 3), Amount(after, "Net profit", 3));
        }

        [Fact]
        public void TaxReportCountsTheTaxOfAPayment()
        {
            var day = new DateTime(2077, 7, 15);
            var before = TaxReport(day);
            // The 115 paid under tax type VAT at 15% holds 100 net and 15 tax (115 × 15 / 115),
            // which is the rise expected in column 4 of the VAT row.
            Assert.True(Transactions.ProccessPayment(LLConnection.GetConnection(), "Current Account", "2010/000", day, "TAXTEST", "VAT", "Freight", 115f, "Cash", Transactions.PaymentOptions.Account));
            var after = TaxReport(day);

            Assert.Equal(Amount(before, "VAT", 4) + 15, Amount(after, "VAT", 4));
            // The same 15 lowers the tax payable in column 3.
            Assert.Equal(Amount(before, "Tax payable", 3) - 15, Amount(after, "Tax payable", 3));
        }

        [Fact]
        public void GeneralLedgerCsvRunsTheBalanceOnFromTheBalanceBroughtForward()
        {
            var day = new DateTime(2077, 7, 16);
            // 3550/000 is debited 7.50 and then credited 2.25 on the same day, both under
            // reference GLTEST, so its ledger shows one movement in each column.
            Post(day, "3550/000", "8200/000", 7.5);
            Post(day, "8200/000", "3550/000", 2.25);
            string file;
            var rows = Csv(Scripts.ExecuteScriptCSV(LLConnection.GetConnection(), "General Ledger CSV",
                Variables("m_thisStartDate", "2077-07-16", "m_thisEndDate", "2077-07-16"), out file));

            // Finds the account's header row by its number followed by a space and keeps the rows
            // after it. Later accounts stay in the list, but the checks stop at the first closing
            // row; if the header is missing, the list is empty and the index checks below throw.
            var account = rows.SkipWhile(r => !r[0].StartsWith("3550/000 ")).Skip(1).ToList();
            int closing = account.FindIndex(r => r[2] == "Closing balance");
            // Column 2 holds the description, 3 the debit, 4 the credit and 5 the running balance.
            Assert.Equal("Balance brought forward", account[0][2]);
            Assert.Contains(account, r => r[1] == "GLTEST" && r[3] == "7.50");
            Assert.Contains(account, r => r[1] == "GLTEST" && r[4] == "2.25");
            // Each balance is the previous one plus the row's debit less its credit; for example,
            // brought forward 10.00, then a debit of 7.50 gives 17.50 and a credit of 2.25 gives
            // 15.25. Every row before the closing one must print numbers in all three columns,
            // since decimal.Parse throws on an empty cell.
            for (int i = 1; i < closing; i++)
                Assert.Equal(decimal.Parse(account[i - 1][5]) + decimal.Parse(account[i][3]) - decimal.Parse(account[i][4]), decimal.Parse(account[i][5]));
            // The closing balance repeats the last running balance as printed text.
            Assert.Equal(account[closing - 1][5], account[closing][5]);
        }

        [Fact]
        public void ReconciliationPrintsAsAPdf()
        {
            // The last argument is passed as a double; the result is checked only for being a PDF.
            AssertPdf(Reconcile.PrintRecon(LLConnection.GetConnection(), new DateTime(2077, 7, 1), new DateTime(2077, 7, 31), "Current Account", 1234.5));
        }

        [Fact]
        public void LedgerStatementPrintsAsAPdfOnlyForAKnownAccount()
        {
            AssertPdf(Printing.PrintLedgerStatement(LLConnection.GetConnection(), new DateTime(2077, 7, 1), new DateTime(2077, 7, 31), "8300/000"));
            // An account number missing from the chart gives null rather than an empty document.
            Assert.Null(Printing.PrintLedgerStatement(LLConnection.GetConnection(), new DateTime(2077, 7, 1), new DateTime(2077, 7, 31), "0000/999"));
        }

        private static List<Scripts.ScriptVariables> Variables(params string[] pairs)
        {
            var list = new List<Scripts.ScriptVariables>();
            // Steps by two; an odd number of arguments makes pairs[i + 1] read past the end and
            // throw.
            for (int i = 0; i < pairs.Length; i += 2)
                list.Add(new Scripts.ScriptVariables { name = pairs[i], value = pairs[i + 1] });
            return list;
        }

        private static void Post(DateTime day, string debitAccount, string creditAccount, double amount)
        {
            string error;
            int code;
            // Both lines carry the same day, reference and description, with the amount as a debit
            // on one and a credit on the other, so the journal balances.
            var journal = new List<Transactions.JournalRecord>
            {
                new Transactions.JournalRecord { TransactionDate = day, TransType = "Account", Number = debitAccount, Reference = "GLTEST", Description = "Report test", Debit = amount },
                new Transactions.JournalRecord { TransactionDate = day, TransType = "Account", Number = creditAccount, Reference = "GLTEST", Description = "Report test", Credit = amount }
            };
            // When the posting is refused, the error text from the package becomes the assert
            // message.
            Assert.True(Transactions.AddTransactions(LLConnection.GetConnection(), journal, true, out error, out code), error);
        }

        private static List<string[]> TrialBalance(DateTime day)
        {
            string file;
            var rows = Csv(Scripts.ExecuteScriptCSV(LLConnection.GetConnection(), "Trial Balance CSV",
                Variables("m_thisStartDate", day.ToString("yyyy-MM-dd"), "m_thisEndDate", day.ToString("yyyy-MM-dd"), "m_showAllAccounts", "false", "m_includeYearEnd", "true"), out file));
            // Only the extension of the out file name is checked.
            Assert.EndsWith(".csv", file);
            return rows;
        }

        private static List<string[]> IncomeStatement()
        {
            string file;
            return Csv(Scripts.ExecuteScriptCSV(LLConnection.GetConnection(), "Income Statement CSV",
                Variables("e_thisPeriodStart", "2077-09-01", "e_thisPeriodEnd", "2077-09-30", "e_prevPeriodStart", "2077-08-01", "e_prevPeriodEnd", "2077-08-31", "e_excludeYearEnd", "false"), out file));
        }

        private static List<string[]> TaxReport(DateTime day)
        {
            string file;
            return Csv(Scripts.ExecuteScriptCSV(LLConnection.GetConnection(), "Tax Report CSV",
                Variables("e_startDate", day.ToString("yyyy-MM-dd"), "e_endDate", day.ToString("yyyy-MM-dd"), "e_showDetails", "false"), out file));
        }

        // A trial balance line's debit less credit; nil when the account is not listed.
        private static decimal Balance(List<string[]> rows, string account)
        {
            // Column 0 holds the account number, 2 the debit and 3 the credit.
            var row = rows.FirstOrDefault(r => r[0] == account);
            return row == null ? 0 : decimal.Parse(row[2]) - decimal.Parse(row[3]);
        }

        // The amount in a column of the row labelled in the description column (or the name
        // column of the income statement); nil when the row is not there.
        private static decimal Amount(List<string[]> rows, string label, int column)
        {
            // Every caller passes a column of at least 2, so the length check also makes r[1] and
            // r[2] safe to read.
            var row = rows.FirstOrDefault(r => r.Length > column && (r[1] == label || r[2] == label));
            return row == null || row[column] == "" ? 0 : decimal.Parse(row[column]);
        }

        private static List<string[]> Csv(byte[] bytes)
        {
            // A null result means the script call itself failed, so the test stops here rather
            // than inside the reader.
            Assert.NotNull(bytes);
            var reader = new CSVClass.CsvFileReader(new MemoryStream(bytes));
            var rows = new List<string[]>();
            var row = new CSVClass.CsvRow();
            // ReadRow refills the same row object on every pass, and its values are taken with
            // ToArray before the next read.
            while (reader.ReadRow(row))
                rows.Add(row.ToArray());
            return rows;
        }

        private static void AssertPdf(byte[] bytes)
        {
            Assert.NotNull(bytes);
            // Bytes that PdfSharp cannot read as a PDF throw while opening; a document with no
            // pages fails the assert.
            using (PdfDocument document = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Import))
                Assert.True(document.PageCount > 0);
        }
    }
}
