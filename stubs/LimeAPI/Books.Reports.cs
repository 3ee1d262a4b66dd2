/*
 * Stand-in for the accounting package's server, its report part: the report scripts
 * (ListScripts, GetScript, GetScriptVariables, ExecuteScript) listed in the scripts tables of
 * Books.3-reports.sql, and the printed bank reconciliation and ledger statement (PrintRecon,
 * PrintLedgerStatement). Every report is computed from the ledger (the transactions table) for
 * the dates asked, laid out as one plain table (Report below) and sent back Base64 as a PDF,
 * written with PDFsharp, or as a CSV file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace LimeAPI_MSVS2010
{
    internal partial class Books
    {
        internal const int ERROR_INVALID_OUTPUTLOCATION = 2088;
        internal const int ERROR_UNKNOWN_BRANCH = 4037;
        internal const int ERROR_UNKNOWN_SCRIPT = 7003;
        internal const int ERROR_SCRIPT_FAILED = 7007;

        // The only branch the books know: they keep no branch on ledger lines.
        private const string AllBranches = "All Branches";

        // Ledger lines of this source type are year end journals, which the trial balance and the
        // income statement may leave out.
        private const string YearEndType = "YEAR_END";

        #region Scripts

        internal XElement ListScripts(XElement data)
        {
            return new XElement("data", Rows("SELECT * FROM scripts ORDER BY name").Select(s => ScriptElement(s, false)));
        }

        internal XElement GetScript(XElement data)
        {
            var script = ScriptRecord(Text(data.Element("script"), "name"));
            return new XElement("data", ScriptElement(script, true), VariableElements((string)script["name"]));
        }

        internal XElement GetScriptVariables(XElement data)
        {
            var script = ScriptRecord(Text(data, "scriptname"));
            return new XElement("data", VariableElements((string)script["name"]));
        }

        // Runs the report the script names with the script's variables (the defaults, then the
        // values sent, the last of a name winning) and returns the document Base64 in <script>,
        // with its form and file name in <output>.
        internal XElement ExecuteScript(XElement data)
        {
            XElement request = data.Element("script");
            var script = ScriptRecord(Text(request, "name"));
            OutputLocation(request);
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var v in Rows("SELECT name, defaultvalue FROM script_variables WHERE script_name = @p0", (string)script["name"]))
                values[(string)v["name"]] = (string)v["defaultvalue"];
            if (request != null)
                foreach (XElement v in request.Elements("variable"))
                    values[Text(v, "name")] = Text(v, "value");
            string branch;
            if (values.TryGetValue("branchCode", out branch) && branch != "" && branch != AllBranches)
                throw new LimeError(ERROR_UNKNOWN_BRANCH);

            Report report;
            switch ((string)script["content"])
            {
                case "TrialBalance":
                    report = TrialBalance(DateVariable(values, "m_thisStartDate"), DateVariable(values, "m_thisEndDate"),
                        FlagVariable(values, "m_showAllAccounts"), FlagVariable(values, "m_includeYearEnd"));
                    break;
                case "IncomeStatement":
                    report = IncomeStatement(DateVariable(values, "e_thisPeriodStart"), DateVariable(values, "e_thisPeriodEnd"),
                        DateVariable(values, "e_prevPeriodStart"), DateVariable(values, "e_prevPeriodEnd"), FlagVariable(values, "e_excludeYearEnd"));
                    break;
                case "TaxReport":
                    report = TaxReport(DateVariable(values, "e_startDate"), DateVariable(values, "e_endDate"), FlagVariable(values, "e_showDetails"));
                    break;
                case "GeneralLedger":
                    report = GeneralLedger(DateVariable(values, "m_thisStartDate"), DateVariable(values, "m_thisEndDate"), null);
                    break;
                default:
                    throw new LimeError(ERROR_SCRIPT_FAILED);
            }
            report.Heading.Add("Branch: " + AllBranches);
            string type = (string)script["type"];
            byte[] document = type == "csv" ? report.Csv() : report.Pdf();
            return new XElement("data",
                new XElement("script", Convert.ToBase64String(document)),
                new XElement("output", new XAttribute("type", type), new XAttribute("filename", report.FileName + "." + type)));
        }

        private Dictionary<string, object> ScriptRecord(string name)
        {
            var script = Rows("SELECT * FROM scripts WHERE upper(name) = upper(@p0)", name).FirstOrDefault();
            if (script == null)
                throw new LimeError(ERROR_UNKNOWN_SCRIPT);
            return script;
        }

        private static XElement ScriptElement(Dictionary<string, object> s, bool withContent)
        {
            return new XElement("script",
                new XElement("name", s["name"]),
                new XElement("category", s["category"]),
                new XElement("description", s["description"]),
                new XElement("language", s["language"]),
                new XElement("type", s["type"]),
                withContent ? new XElement("content", s["content"]) : null);
        }

        private IEnumerable<XElement> VariableElements(string script)
        {
            return Rows("SELECT * FROM script_variables WHERE script_name = @p0 ORDER BY position", script).Select(v =>
                new XElement("variable",
                    new XElement("name", v["name"]),
                    new XElement("datatype", v["datatype"]),
                    new XElement("description", v["description"]),
                    new XElement("defaultvalue", v["defaultvalue"])));
        }

        // Documents are only handed back in the reply (CLIENT); none is kept on the server.
        private static void OutputLocation(XElement request)
        {
            string location = Text(request, "outputlocation");
            if (location != "" && !location.Equals("CLIENT", StringComparison.OrdinalIgnoreCase))
                throw new LimeError(ERROR_INVALID_OUTPUTLOCATION);
        }

        private static DateTime DateVariable(Dictionary<string, string> values, string name)
        {
            string text;
            if (!values.TryGetValue(name, out text) || text == "")
                throw new LimeError(ERROR_SCRIPT_FAILED);
            DateTime value;
            if (!DateTime.TryParse(text, Invariant, DateTimeStyles.None, out value))
                throw new LimeError(ERROR_INVALID_VALUE);
            return value.Date;
        }

        private static bool FlagVariable(Dictionary<string, string> values, string name)
        {
            string text;
            values.TryGetValue(name, out text);
            switch ((text ?? "").ToLowerInvariant())
            {
                case "true": case "1": return true;
                case "false": case "0": case "": return false;
                default: throw new LimeError(ERROR_INVALID_VALUE);
            }
        }

        #endregion

        #region Printed documents

        // The bank account is named by its name. Lists the lines of its ledger account between
        // the dates, reconciled and not, and sets the reconciled balance (opening totals and the
        // reconciled lines) against the statement's balance, as the reconciliation screen does.
        internal XElement PrintRecon(XElement data)
        {
            string bank = Text(data, "bankaccount");
            if (bank == "")
                throw new LimeError(ERROR_REQUIRE_BANKACCOUNT);
            string account = BankLedgerAccount(bank);
            decimal statement = Number(data, "bankstatementbalance");
            DateTime start = Day(data, "startdate"), end = Day(data, "enddate");
            OutputLocation(data);

            var opening = Rows("SELECT coalesce(sum(debit), 0) AS debit, coalesce(sum(credit), 0) AS credit FROM transactions " +
                               "WHERE account_number = @p0 AND date < @p1", account, start)[0];
            var lines = Rows("SELECT * FROM transactions WHERE account_number = @p0 AND date >= @p1 AND date <= @p2 ORDER BY date, id", account, start, end);
            var report = new Report("Bank Reconciliation", "Reconciliation " + bank, start, end,
                new[] { "Date", "Reference", "Description", "Receipts", "Payments", "Balance" }, new[] { 1.0, 1.4, 3.2, 1.2, 1.2, 1.3 }, 3);
            report.Heading.Add("Bank account: " + bank + " (" + account + ")");

            decimal receipts = (decimal)opening["debit"], payments = (decimal)opening["credit"];
            report.Add(Report.Kind.Heading, "Reconciled");
            report.Add(Report.Kind.Line, null, null, "Opening totals", receipts, payments, receipts - payments);
            foreach (var t in lines.Where(t => (bool)t["reconciled"]))
            {
                receipts += (decimal)t["debit"];
                payments += (decimal)t["credit"];
                report.Add(Report.Kind.Line, DayText(t["date"]), t["user_reference"], t["description"], t["debit"], t["credit"], null);
            }
            decimal reconciled = receipts - payments;
            report.Add(Report.Kind.Total, null, null, "Reconciled totals", receipts, payments, reconciled);

            decimal openReceipts = 0, openPayments = 0;
            report.Add(Report.Kind.Heading, "Not reconciled");
            foreach (var t in lines.Where(t => !(bool)t["reconciled"]))
            {
                openReceipts += (decimal)t["debit"];
                openPayments += (decimal)t["credit"];
                report.Add(Report.Kind.Line, DayText(t["date"]), t["user_reference"], t["description"], t["debit"], t["credit"], null);
            }
            report.Add(Report.Kind.Total, null, null, "Not reconciled totals", openReceipts, openPayments, openReceipts - openPayments);

            report.Add(Report.Kind.Total, null, null, "Balance per bank statement", null, null, statement);
            report.Add(Report.Kind.Total, null, null, "Reconciled balance", null, null, reconciled);
            report.Add(Report.Kind.Total, null, null, "Difference", null, null, statement - reconciled);
            // Reconcile.PrintRecon renames the last text "output" in the reply to "recon" before it
            // reads recon/output, so the reply ends with the output location it was sent.
            return new XElement("data",
                new XElement("recon", new XElement("output", Convert.ToBase64String(report.Pdf()))),
                new XElement("outputlocation", new XAttribute("location", "CLIENT")));
        }

        // One account's lines between the dates with the balance brought forward and carried on.
        internal XElement PrintLedgerStatement(XElement data)
        {
            string account = RequireAccount(data);
            Report report = GeneralLedger(Day(data, "startdate"), Day(data, "enddate"), account);
            report.Title = "Ledger Statement";
            return new XElement("data", new XElement("ledgerstatement", new XElement("output", Convert.ToBase64String(report.Pdf()))));
        }

        #endregion

        #region Reports

        // Number, name and financial category (INC, EXP, ASS, LIA, EQU) of every account.
        private Dictionary<string, Dictionary<string, object>> AccountRecords()
        {
            return Rows("SELECT a.number, a.name, t.financial_category FROM accounts a JOIN account_types t ON t.id = a.account_type_id")
                .ToDictionary(a => (string)a["number"]);
        }

        // Debits and credits per account between the dates, year end journals left out unless
        // asked for.
        private Dictionary<string, decimal[]> Movements(DateTime start, DateTime end, bool withYearEnd)
        {
            return Rows("SELECT account_number, sum(debit) AS debit, sum(credit) AS credit FROM transactions " +
                        "WHERE date >= @p0 AND date <= @p1 AND (@p2 OR document_type <> @p3) GROUP BY account_number",
                        start, end, withYearEnd, YearEndType)
                .ToDictionary(m => (string)m["account_number"], m => new[] { (decimal)m["debit"], (decimal)m["credit"] });
        }

        private static string AccountName(Dictionary<string, Dictionary<string, object>> accounts, string number)
        {
            Dictionary<string, object> account;
            return accounts.TryGetValue(number, out account) ? (string)account["name"] : "";
        }

        // Each account's debits less credits for the period, in the debit column when positive and
        // in the credit column when negative; accounts with a nil balance only when all are asked
        // for. The two columns' totals agree while every posting balances.
        private Report TrialBalance(DateTime start, DateTime end, bool showAll, bool withYearEnd)
        {
            var accounts = AccountRecords();
            var movements = Movements(start, end, withYearEnd);
            var report = new Report("Trial Balance", "Trial Balance", start, end,
                new[] { "Account", "Name", "Debit", "Credit" }, new[] { 1.2, 4.0, 1.5, 1.5 }, 2);
            if (!withYearEnd)
                report.Heading.Add("Year end journals left out");
            decimal debits = 0, credits = 0;
            foreach (string number in accounts.Keys.Union(movements.Keys).OrderBy(n => n, StringComparer.Ordinal))
            {
                decimal[] m;
                decimal balance = movements.TryGetValue(number, out m) ? m[0] - m[1] : 0;
                if (balance == 0 && !showAll)
                    continue;
                decimal debit = balance > 0 ? balance : 0, credit = balance < 0 ? -balance : 0;
                debits += debit;
                credits += credit;
                report.Add(Report.Kind.Line, number, AccountName(accounts, number), debit, credit);
            }
            report.Add(Report.Kind.Total, "Total", null, debits, credits);
            return report;
        }

        // Income (credits less debits) and expenses (debits less credits) per account for this
        // period and the previous one, and the net profit of each.
        private Report IncomeStatement(DateTime start, DateTime end, DateTime prevStart, DateTime prevEnd, bool excludeYearEnd)
        {
            var accounts = AccountRecords();
            var current = Movements(start, end, !excludeYearEnd);
            var previous = Movements(prevStart, prevEnd, !excludeYearEnd);
            var report = new Report("Income Statement", "Income Statement", start, end,
                new[] { "Account", "Name", "This period", "Previous period" }, new[] { 1.2, 4.0, 1.5, 1.5 }, 2);
            report.Heading.Add("Previous period: " + DayText(prevStart) + " to " + DayText(prevEnd));
            if (excludeYearEnd)
                report.Heading.Add("Year end journals left out");
            decimal[] net = new decimal[2];
            foreach (var section in new[] { new { Category = "INC", Title = "Income", Sign = -1m }, new { Category = "EXP", Title = "Expenses", Sign = 1m } })
            {
                report.Add(Report.Kind.Heading, section.Title);
                decimal[] total = new decimal[2];
                foreach (var account in accounts.Values.Where(a => (string)a["financial_category"] == section.Category).OrderBy(a => (string)a["number"], StringComparer.Ordinal))
                {
                    string number = (string)account["number"];
                    decimal[] m;
                    decimal now = current.TryGetValue(number, out m) ? section.Sign * (m[0] - m[1]) : 0;
                    decimal before = previous.TryGetValue(number, out m) ? section.Sign * (m[0] - m[1]) : 0;
                    if (now == 0 && before == 0)
                        continue;
                    total[0] += now;
                    total[1] += before;
                    report.Add(Report.Kind.Line, number, account["name"], now, before);
                }
                report.Add(Report.Kind.Total, null, "Total " + section.Title.ToLowerInvariant(), total[0], total[1]);
                net[0] -= section.Sign * total[0];
                net[1] -= section.Sign * total[1];
            }
            report.Add(Report.Kind.Total, null, "Net profit", net[0], net[1]);
            return report;
        }

        // The tax on the ledger: the lines on the tax accounts (those of the tax types, the
        // default tax account and accounts of the TAX subtype) per tax type, credits as output
        // tax and debits as input tax, and what is payable.
        private Report TaxReport(DateTime start, DateTime end, bool details)
        {
            string[] taxAccounts = Rows("SELECT number AS account FROM accounts WHERE subtype = 'TAX' " +
                                        "UNION SELECT account_number FROM tax_types WHERE account_number <> '' " +
                                        "UNION SELECT value FROM configuration WHERE name = 'default_tax_account' AND value <> ''")
                .Select(r => (string)r["account"]).ToArray();
            var lines = Rows("SELECT * FROM transactions WHERE account_number = ANY(@p0) AND date >= @p1 AND date <= @p2 " +
                             "ORDER BY tax_type, date, id", taxAccounts, start, end);
            var report = new Report("Tax Report", "Tax Report", start, end,
                new[] { "Date", "Reference", "Description", "Output tax", "Input tax" }, new[] { 1.0, 1.4, 3.4, 1.4, 1.4 }, 3);
            report.Heading.Add("Tax accounts: " + string.Join(", ", taxAccounts.OrderBy(a => a, StringComparer.Ordinal)));
            decimal output = 0, input = 0;
            foreach (var group in lines.GroupBy(t => (string)t["tax_type"]))
            {
                string name = group.Key == "" ? "No tax type" : group.Key;
                if (details)
                {
                    report.Add(Report.Kind.Heading, name);
                    foreach (var t in group)
                        report.Add(Report.Kind.Line, DayText(t["date"]), t["user_reference"], t["description"], t["credit"], t["debit"]);
                }
                decimal groupOutput = group.Sum(t => (decimal)t["credit"]), groupInput = group.Sum(t => (decimal)t["debit"]);
                output += groupOutput;
                input += groupInput;
                report.Add(details ? Report.Kind.Total : Report.Kind.Line, null, null, name, groupOutput, groupInput);
            }
            report.Add(Report.Kind.Total, null, null, "Total", output, input);
            report.Add(Report.Kind.Total, null, null, "Tax payable", output - input, null);
            return report;
        }

        // Per account (one, or every account with a balance or lines): the balance brought
        // forward from before the start, the lines between the dates with the running balance,
        // and the period's totals with the closing balance.
        private Report GeneralLedger(DateTime start, DateTime end, string onlyAccount)
        {
            var accounts = AccountRecords();
            var opening = Rows("SELECT account_number, sum(debit) - sum(credit) AS balance FROM transactions " +
                               "WHERE date < @p0 AND (@p1::text IS NULL OR account_number = @p1) GROUP BY account_number", start, onlyAccount)
                .ToDictionary(o => (string)o["account_number"], o => (decimal)o["balance"]);
            var lines = Rows("SELECT * FROM transactions WHERE date >= @p0 AND date <= @p1 AND (@p2::text IS NULL OR account_number = @p2) " +
                             "ORDER BY date, id", start, end, onlyAccount)
                .ToLookup(t => (string)t["account_number"]);
            var report = new Report("General Ledger", "General Ledger", start, end,
                new[] { "Date", "Reference", "Description", "Debit", "Credit", "Balance" }, new[] { 1.0, 1.4, 3.2, 1.2, 1.2, 1.3 }, 3);
            IEnumerable<string> numbers = onlyAccount != null ? new[] { onlyAccount }
                : opening.Where(o => o.Value != 0).Select(o => o.Key).Union(lines.Select(g => g.Key)).OrderBy(n => n, StringComparer.Ordinal);
            foreach (string number in numbers)
            {
                decimal balance;
                opening.TryGetValue(number, out balance);
                report.Add(Report.Kind.Heading, number + " " + AccountName(accounts, number));
                report.Add(Report.Kind.Line, DayText(start), null, "Balance brought forward", null, null, balance);
                decimal debits = 0, credits = 0;
                foreach (var t in lines[number])
                {
                    debits += (decimal)t["debit"];
                    credits += (decimal)t["credit"];
                    balance += (decimal)t["debit"] - (decimal)t["credit"];
                    report.Add(Report.Kind.Line, DayText(t["date"]), t["user_reference"], t["description"], t["debit"], t["credit"], balance);
                }
                report.Add(Report.Kind.Total, DayText(end), null, "Closing balance", debits, credits, balance);
            }
            return report;
        }

        #endregion

        // A report as one plain table under a title and heading lines: rows of text and amounts,
        // section headings and totals. It is written as a PDF (A4, one table running over pages
        // with its column titles repeated) or as a CSV file (column titles, then the rows).
        internal class Report
        {
            internal enum Kind { Line, Heading, Total }

            private class Row
            {
                public Kind Kind;
                public object[] Cells;
            }

            public string Title;
            public readonly string FileName;
            public readonly List<string> Heading = new List<string>();
            private readonly string[] columns;
            private readonly double[] widths;
            private readonly int firstAmount;
            private readonly List<Row> rows = new List<Row>();

            // Columns from firstAmount on hold amounts and are right-aligned; widths are relative.
            public Report(string title, string fileName, DateTime start, DateTime end, string[] columns, double[] widths, int firstAmount)
            {
                Title = title;
                FileName = fileName + " " + DayText(start) + " " + DayText(end);
                Heading.Add("From " + DayText(start) + " to " + DayText(end));
                this.columns = columns;
                this.widths = widths;
                this.firstAmount = firstAmount;
            }

            public void Add(Kind kind, params object[] cells)
            {
                rows.Add(new Row { Kind = kind, Cells = cells });
            }

            private string Cell(Row row, int column, string amountFormat)
            {
                object value = column < row.Cells.Length ? row.Cells[column] : null;
                if (value == null)
                    return "";
                if (value is decimal)
                    return ((decimal)value).ToString(amountFormat, Invariant);
                return Convert.ToString(value, Invariant);
            }

            public byte[] Csv()
            {
                var text = new StringBuilder();
                text.Append(string.Join(",", columns.Select(CsvField))).Append("\r\n");
                foreach (Row row in rows)
                    text.Append(string.Join(",", columns.Select((c, i) => CsvField(Cell(row, i, "0.00"))))).Append("\r\n");
                return new UTF8Encoding(false).GetBytes(text.ToString());
            }

            private static string CsvField(string value)
            {
                return value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
            }

            static Report()
            {
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new ReportFonts();
            }

            public byte[] Pdf()
            {
                const double margin = 40, lineHeight = 12;
                var document = new PdfDocument();
                document.Info.Title = Title;
                var titleFont = new XFont(ReportFonts.Family, 13, XFontStyleEx.Bold);
                var font = new XFont(ReportFonts.Family, 8.5, XFontStyleEx.Regular);
                var bold = new XFont(ReportFonts.Family, 8.5, XFontStyleEx.Bold);
                string printed = "Printed " + DateTime.Now.ToString("yyyy-MM-dd HH:mm", Invariant);

                PdfPage page = null;
                XGraphics graphics = null;
                double y = 0, width = 0, bottom = 0;
                double[] left = null, span = null;
                Action newPage = () =>
                {
                    if (graphics != null)
                        graphics.Dispose();
                    page = document.AddPage();
                    graphics = XGraphics.FromPdfPage(page);
                    width = page.Width.Point - 2 * margin;
                    bottom = page.Height.Point - margin - lineHeight;
                    span = widths.Select(w => w / widths.Sum() * width).ToArray();
                    left = span.Select((w, i) => margin + span.Take(i).Sum()).ToArray();
                    y = margin;
                    graphics.DrawString(printed, font, XBrushes.Black, new XRect(margin, bottom + 4, width, lineHeight), XStringFormats.TopLeft);
                    graphics.DrawString("Page " + document.PageCount, font, XBrushes.Black, new XRect(margin, bottom + 4, width, lineHeight), XStringFormats.TopRight);
                    if (document.PageCount == 1)
                    {
                        graphics.DrawString(Title, titleFont, XBrushes.Black, new XRect(margin, y, width, 18), XStringFormats.TopLeft);
                        y += 20;
                        foreach (string line in Heading)
                        {
                            graphics.DrawString(line, font, XBrushes.Black, new XRect(margin, y, width, lineHeight), XStringFormats.TopLeft);
                            y += lineHeight;
                        }
                        y += lineHeight / 2;
                    }
                    for (int i = 0; i < columns.Length; i++)
                        DrawCell(graphics, columns[i], bold, left[i], y, span[i], i >= firstAmount);
                    y += lineHeight;
                    graphics.DrawLine(XPens.Black, margin, y, margin + width, y);
                    y += 3;
                };

                newPage();
                foreach (Row row in rows)
                {
                    if (y + lineHeight > bottom)
                        newPage();
                    if (row.Kind == Kind.Heading)
                    {
                        y += 3;
                        DrawCell(graphics, Cell(row, 0, ""), bold, margin, y, width, false);
                    }
                    else
                    {
                        if (row.Kind == Kind.Total)
                            for (int i = firstAmount; i < columns.Length; i++)
                                if (Cell(row, i, "") != "")
                                    graphics.DrawLine(XPens.Black, left[i] + 4, y, left[i] + span[i], y);
                        for (int i = 0; i < columns.Length; i++)
                            DrawCell(graphics, Cell(row, i, "#,##0.00"), row.Kind == Kind.Total ? bold : font, left[i], y, span[i], i >= firstAmount);
                    }
                    y += lineHeight;
                }
                graphics.Dispose();

                using (var stream = new MemoryStream())
                {
                    document.Save(stream, false);
                    return stream.ToArray();
                }
            }

            // Text cut to the column's width, less a small gap between columns.
            private static void DrawCell(XGraphics graphics, string text, XFont font, double x, double y, double width, bool right)
            {
                double room = width - 4;
                while (text.Length > 0 && graphics.MeasureString(text, font).Width > room)
                    text = text.Substring(0, text.Length - 1);
                graphics.DrawString(text, font, XBrushes.Black, new XRect(x, y, room, 12), right ? XStringFormats.TopRight : XStringFormats.TopLeft);
            }
        }

        // The one typeface of the reports, regular and bold, from the fonts PDFsharp ships
        // (PdfSharp.WPFonts), so no fonts of the machine are needed.
        private class ReportFonts : IFontResolver
        {
            public const string Family = "Report";

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo(isBold ? "SegoeWPSemibold" : "SegoeWP");
            }

            public byte[] GetFont(string faceName)
            {
                return faceName == "SegoeWPSemibold" ? PdfSharp.WPFonts.FontDataHelper.SegoeWPSemibold : PdfSharp.WPFonts.FontDataHelper.SegoeWP;
            }
        }
    }
}
