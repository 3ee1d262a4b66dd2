/*
 * Stand-in for the accounting package's server, its ledger part: journals (AddTransactions),
 * ledger listings and account totals, the cashbook (payments and receipts with their
 * unallocated totals) and bank reconciliation, kept in the transactions, payments and receipts
 * tables of Books.2-documents.sql. Every posting goes through PostToLedger, which refuses a set
 * of lines that does not balance and gives the set one trace number. Also holds the helpers the
 * document functions (Books.Documents.cs) share: reading request values, filters and sorting,
 * and the master data the postings take their accounts from.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace LimeAPI_MSVS2010
{
    internal partial class Books
    {
        internal const int ERROR_REQUIRE_ACCOUNTNUMBER = 1000;
        internal const int ERROR_REQUIRE_BANKACCOUNT = 1005;
        internal const int ERROR_REQUIRE_DATE = 1016;
        internal const int ERROR_REQUIRE_PAYMENT = 1034;
        internal const int ERROR_REQUIRE_RECEIPT = 1096;
        internal const int ERROR_REQUIRE_TRANSACTIONID = 1049;
        internal const int ERROR_INVALID_AMOUNT = 2003;
        internal const int ERROR_INVALID_DATE = 2016;
        internal const int ERROR_INVALID_TRANSACTIONID = 2046;
        internal const int ERROR_INVALID_VALUE = 2051;
        internal const int ERROR_UNKNOWN_CLIENT = 4000;
        internal const int ERROR_UNKNOWN_ACCOUNT = 4001;
        internal const int ERROR_UNKNOWN_SUPPLIER = 4007;
        internal const int ERROR_UNKNOWN_TAXTYPE = 4015;
        internal const int ERROR_UNKNOWN_BANKACCOUNT = 4017;
        internal const int ERROR_REQUIRE_DEBIT_XOR_CREDIT = 5000;
        internal const int ERROR_UNBALANCED_TRANSACTION = 8000;
        internal const int ERROR_INVALID_FILTER_FIELD = 9001;
        internal const int ERROR_INVALID_FILTER_OPERATOR = 9002;
        internal const int ERROR_INVALID_FILTER_VALUE = 9003;
        internal const int ERROR_INVALID_SORT_ATTRIBUTE = 10000;
        internal const int ERROR_INVALID_SORT_ORDER = 10001;
        internal const int ERROR_PAYMENT_HAS_ZERO_TOTAL = 24001;
        internal const int ERROR_RECEIPT_HAS_ZERO_TOTAL = 24002;

        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        // One line of a posting. Date and Reference are per line because a journal's entries each
        // carry their own; a document's lines all share the document's.
        internal class LedgerLine
        {
            public string Account;
            public string EntityType = "";
            public string EntityReference = "";
            public string EntityName = "";
            public DateTime Date;
            public string Reference = "";
            public string Description = "";
            public string Currency = "168";
            public string TaxType = "";
            public decimal TaxAmount;
            public decimal Debit;
            public decimal Credit;
        }

        // Writes the lines under one new trace number and returns it. Zero lines are accepted
        // (the program sends them) but not written.
        internal int PostToLedger(string documentType, string sourceReference, List<LedgerLine> lines)
        {
            if (lines.Sum(l => l.Debit) != lines.Sum(l => l.Credit))
                throw new LimeError(ERROR_UNBALANCED_TRANSACTION);
            int trace = Convert.ToInt32(Scalar("SELECT nextval('trace_numbers')"));
            foreach (LedgerLine l in lines.Where(l => l.Debit != 0 || l.Credit != 0))
                Exec("INSERT INTO transactions (trace_number, account_number, entity_type, entity_reference, document_type, " +
                     "source_reference, user_reference, date, entity_name, currency, tax_type, description, tax_amount, debit, credit) " +
                     "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)",
                     trace, l.Account, l.EntityType, l.EntityReference, documentType, sourceReference ?? "", l.Reference ?? "",
                     l.Date, l.EntityName, l.Currency, l.TaxType, l.Description ?? "", l.TaxAmount, l.Debit, l.Credit);
            return trace;
        }

        #region Reading requests

        internal static string Text(XElement parent, string name)
        {
            return parent == null ? "" : ((string)parent.Element(name) ?? "").Trim();
        }

        // Numbers come as float/double.ToString() of the caller's culture, so a decimal comma is
        // read as a point when the text has no point.
        internal static decimal Number(XElement parent, string name)
        {
            string text = Text(parent, name);
            if (text == "")
                return 0;
            if (text.IndexOf('.') < 0)
                text = text.Replace(',', '.');
            decimal value;
            if (!decimal.TryParse(text, NumberStyles.Float, Invariant, out value))
                throw new LimeError(ERROR_INVALID_VALUE);
            return value;
        }

        internal static DateTime Day(XElement parent, string name)
        {
            string text = Text(parent, name);
            if (text == "")
                throw new LimeError(ERROR_REQUIRE_DATE);
            DateTime value;
            if (!DateTime.TryParse(text, Invariant, DateTimeStyles.None, out value))
                throw new LimeError(ERROR_INVALID_DATE);
            return value.Date;
        }

        internal static int Id(XElement parent, string name, int requireCode)
        {
            int value;
            if (!int.TryParse(Text(parent, name), NumberStyles.Integer, Invariant, out value))
                throw new LimeError(requireCode);
            return value;
        }

        internal static string Money(object value)
        {
            return Convert.ToDecimal(value).ToString("0.00", Invariant);
        }

        internal static string Quantity(object value)
        {
            return Convert.ToDecimal(value).ToString("0.####", Invariant);
        }

        internal static string DayText(object value)
        {
            return ((DateTime)value).ToString("yyyy-MM-dd", Invariant);
        }

        internal static string Flag(object value)
        {
            return (bool)value ? "true" : "false";
        }

        // A field a filter may name: its SQL and how its value is read ('d' date, 'b' boolean,
        // 'i' integer, 'c' code compared without case, 't' text).
        internal class FilterField
        {
            public readonly string Sql;
            public readonly char Kind;

            public FilterField(string sql, char kind)
            {
                Sql = sql;
                Kind = kind;
            }
        }

        // Turns <filter><field operator="EQ|EQU|GTE|LTE|...">value</field>...</filter> and
        // <sort order="ASC|DESC">field</sort> into " AND ..." conditions and an ORDER BY,
        // adding the values after those already in the list.
        internal static string Filter(XElement data, Dictionary<string, FilterField> fields, List<object> values, out string orderBy)
        {
            string where = "";
            foreach (XElement field in data.Elements("filter").Elements())
            {
                FilterField f;
                if (!fields.TryGetValue(field.Name.LocalName, out f))
                    throw new LimeError(ERROR_INVALID_FILTER_FIELD);
                string op;
                switch (((string)field.Attribute("operator") ?? "EQ").ToUpperInvariant())
                {
                    case "EQ": case "EQU": op = "="; break;
                    case "NE": case "NEQ": op = "<>"; break;
                    case "GT": op = ">"; break;
                    case "GTE": op = ">="; break;
                    case "LT": op = "<"; break;
                    case "LTE": op = "<="; break;
                    default: throw new LimeError(ERROR_INVALID_FILTER_OPERATOR);
                }
                string text = field.Value.Trim();
                object value;
                try
                {
                    switch (f.Kind)
                    {
                        case 'd': value = DateTime.Parse(text, Invariant).Date; break;
                        case 'b': value = text == "1" || (text != "0" && bool.Parse(text)); break;
                        case 'i': value = int.Parse(text, Invariant); break;
                        case 'c': value = text.ToUpperInvariant(); break;
                        default: value = text; break;
                    }
                }
                catch (FormatException)
                {
                    throw new LimeError(ERROR_INVALID_FILTER_VALUE);
                }
                where += " AND " + (f.Kind == 'c' ? "upper(" + f.Sql + ")" : f.Sql) + " " + op + " @p" + values.Count;
                values.Add(value);
            }
            orderBy = " ORDER BY ";
            foreach (XElement sort in data.Elements("sort"))
            {
                FilterField f;
                if (!fields.TryGetValue(sort.Value.Trim(), out f))
                    throw new LimeError(ERROR_INVALID_SORT_ATTRIBUTE);
                string order = ((string)sort.Attribute("order") ?? "ASC").ToUpperInvariant();
                if (order != "ASC" && order != "DESC")
                    throw new LimeError(ERROR_INVALID_SORT_ORDER);
                orderBy += f.Sql + " " + order + ", ";
            }
            orderBy += "id";
            return where;
        }

        #endregion

        #region Master data the postings use (tables of Books.1-master.sql)

        internal Dictionary<string, object> ClientRecord(string code)
        {
            return Rows("SELECT * FROM clients WHERE upper(code) = upper(@p0)", code).FirstOrDefault();
        }

        internal Dictionary<string, object> SupplierRecord(string code)
        {
            return Rows("SELECT * FROM suppliers WHERE upper(code) = upper(@p0)", code).FirstOrDefault();
        }

        internal bool AccountKnown(string number)
        {
            return Scalar("SELECT 1 FROM accounts WHERE number = @p0", number) != null;
        }

        // The configured account for a key such as default_sales_account.
        internal string ConfiguredAccount(string key)
        {
            return (string)Scalar("SELECT value FROM configuration WHERE name = @p0", key) ?? "";
        }

        // The account a record names in the column, or the configured default when it names none.
        internal string AccountOf(Dictionary<string, object> record, string column, string defaultKey)
        {
            object value;
            string account = record != null && record.TryGetValue(column, out value) ? (value as string ?? "").Trim() : "";
            return account != "" ? account : ConfiguredAccount(defaultKey);
        }

        // Percentage and account of a tax type; an empty name is no tax.
        internal decimal TaxRate(string name, out string account)
        {
            account = ConfiguredAccount("default_tax_account");
            if (name == "")
                return 0;
            var row = Rows("SELECT * FROM tax_types WHERE upper(name) = upper(@p0)", name).FirstOrDefault();
            if (row == null)
                throw new LimeError(ERROR_UNKNOWN_TAXTYPE);
            string own = (row["account_number"] as string ?? "").Trim();
            if (own != "")
                account = own;
            return Convert.ToDecimal(row["percentage"]);
        }

        internal Dictionary<string, object> ItemRecord(string code)
        {
            return Rows("SELECT * FROM inventory_items WHERE upper(code) = upper(@p0)", code).FirstOrDefault();
        }

        internal static bool IsPhysical(Dictionary<string, object> item)
        {
            return item != null && (item["type"] as string ?? "").Trim().ToLowerInvariant() == "physical";
        }

        // Stock is held as lots (stock_items: quantity left at a purchase price and date).
        internal decimal StockCount(string itemCode)
        {
            return Convert.ToDecimal(Scalar("SELECT coalesce(sum(quantity), 0) FROM stock_items WHERE item_code = @p0", itemCode));
        }

        // Takes the quantity from the oldest lots first and returns its cost.
        internal decimal TakeStock(string itemCode, decimal quantity)
        {
            decimal cost = 0;
            foreach (var lot in Rows("SELECT * FROM stock_items WHERE item_code = @p0 AND quantity > 0 ORDER BY purchase_date, id", itemCode))
            {
                if (quantity <= 0)
                    break;
                decimal taken = Math.Min(quantity, (decimal)lot["quantity"]);
                Exec("UPDATE stock_items SET quantity = quantity - @p1 WHERE id = @p0", lot["id"], taken);
                cost += taken * (decimal)lot["purchase_price"];
                quantity -= taken;
            }
            return Math.Round(cost, 2);
        }

        internal void PutStock(string itemCode, decimal quantity, decimal price, DateTime date)
        {
            Exec("INSERT INTO stock_items (item_code, quantity, purchase_price, purchase_date) VALUES (@p0, @p1, @p2, @p3)", itemCode, quantity, price, date);
        }

        #endregion

        #region Journals and ledger listings

        // One batch of entries, each on an account, a client (its control account) or a supplier
        // (its control account), with a debit or a credit. The whole batch is refused when a code
        // is unknown or the debits and credits differ.
        internal XElement AddTransactions(XElement data)
        {
            var lines = new List<LedgerLine>();
            foreach (XElement entry in data.Elements("entry"))
            {
                var line = new LedgerLine
                {
                    Date = Day(entry, "date"),
                    Reference = Text(entry, "reference"),
                    Description = Text(entry, "description"),
                    Currency = Text(entry, "currency") == "" ? "168" : Text(entry, "currency")
                };
                CounterAccount(entry, line);
                bool hasDebit = entry.Element("debitamount") != null, hasCredit = entry.Element("creditamount") != null;
                if (hasDebit == hasCredit)
                    throw new LimeError(ERROR_REQUIRE_DEBIT_XOR_CREDIT);
                line.Debit = Math.Round(Number(entry, "debitamount"), 2);
                line.Credit = Math.Round(Number(entry, "creditamount"), 2);
                if (line.Debit < 0 || line.Credit < 0)
                    throw new LimeError(ERROR_INVALID_AMOUNT);
                lines.Add(line);
            }
            PostToLedger("JOURNAL", "", lines);
            return null;
        }

        // Sets the line's account from the element's accountnumber, clientcode or suppliercode;
        // a client or supplier line goes to its control account and names the entity.
        private void CounterAccount(XElement entry, LedgerLine line)
        {
            string account = Text(entry, "accountnumber"), client = Text(entry, "clientcode"), supplier = Text(entry, "suppliercode");
            if (account != "")
            {
                if (!AccountKnown(account))
                    throw new LimeError(ERROR_UNKNOWN_ACCOUNT);
                line.Account = account;
            }
            else if (client != "")
            {
                var row = ClientRecord(client);
                if (row == null)
                    throw new LimeError(ERROR_UNKNOWN_CLIENT);
                line.Account = AccountOf(row, "control_account", "default_clientcontrol_account");
                line.EntityType = "CLNT";
                line.EntityReference = (string)row["code"];
                line.EntityName = row["name"] as string ?? "";
            }
            else if (supplier != "")
            {
                var row = SupplierRecord(supplier);
                if (row == null)
                    throw new LimeError(ERROR_UNKNOWN_SUPPLIER);
                line.Account = AccountOf(row, "control_account", "default_suppliercontrol_account");
                line.EntityType = "SPLR";
                line.EntityReference = (string)row["code"];
                line.EntityName = row["name"] as string ?? "";
            }
            else
                throw new LimeError(ERROR_REQUIRE_ACCOUNTNUMBER);
        }

        private static readonly Dictionary<string, FilterField> TransactionFields = new Dictionary<string, FilterField>
        {
            { "accountnumber", new FilterField("account_number", 't') },
            { "tracenumber", new FilterField("trace_number", 'i') },
            { "date", new FilterField("date", 'd') },
            { "reference", new FilterField("user_reference", 't') },
            { "entityreference", new FilterField("entity_reference", 'c') },
            { "reconciled", new FilterField("reconciled", 'b') }
        };

        internal XElement ListTransactions(XElement data)
        {
            var values = new List<object>();
            string orderBy;
            string where = Filter(data, TransactionFields, values, out orderBy);
            return new XElement("data", Rows("SELECT * FROM transactions WHERE true" + where + orderBy, values.ToArray()).Select(TransactionElement));
        }

        internal XElement ListTransactionsEx(XElement data)
        {
            return ListTransactions(data);
        }

        private static XElement TransactionElement(Dictionary<string, object> t)
        {
            return new XElement("transaction",
                new XElement("id", t["id"]),
                new XElement("tracenumber", t["trace_number"]),
                new XElement("accountnumber", t["account_number"]),
                new XElement("entitytype", t["entity_type"]),
                new XElement("entityreference", t["entity_reference"]),
                new XElement("entityname", t["entity_name"]),
                new XElement("sourcetype", t["document_type"]),
                new XElement("sourcereference", t["source_reference"]),
                new XElement("type", t["document_type"]),
                new XElement("reference", t["user_reference"]),
                new XElement("date", DayText(t["date"])),
                new XElement("description", t["description"]),
                new XElement("currency", t["currency"]),
                new XElement("debitamount", Money(t["debit"])),
                new XElement("creditamount", Money(t["credit"])),
                new XElement("vatamount", Money(t["tax_amount"])),
                new XElement("vattype", t["tax_type"]),
                new XElement("reconciled", Flag(t["reconciled"])));
        }

        // Debits, credits and their difference on one account between two dates.
        internal XElement GetAccountTotals(XElement data)
        {
            string account = RequireAccount(data);
            var totals = Rows("SELECT coalesce(sum(debit), 0) AS debit, coalesce(sum(credit), 0) AS credit FROM transactions " +
                              "WHERE account_number = @p0 AND date >= @p1 AND date <= @p2", account, Day(data, "startdate"), Day(data, "enddate"))[0];
            decimal debit = (decimal)totals["debit"], credit = (decimal)totals["credit"];
            return new XElement("data", new XElement("debit", Money(debit)), new XElement("credit", Money(credit)), new XElement("balance", Money(debit - credit)));
        }

        private string RequireAccount(XElement data)
        {
            string account = Text(data, "accountnumber");
            if (account == "")
                throw new LimeError(ERROR_REQUIRE_ACCOUNTNUMBER);
            if (!AccountKnown(account))
                throw new LimeError(ERROR_UNKNOWN_ACCOUNT);
            return account;
        }

        #endregion

        #region Cashbook

        internal XElement ProcessPayment(XElement data)
        {
            return Cashbook(data.Element("payment"), "payments", ERROR_REQUIRE_PAYMENT, ERROR_PAYMENT_HAS_ZERO_TOTAL);
        }

        internal XElement ProcessReceipt(XElement data)
        {
            return Cashbook(data.Element("receipt"), "receipts", ERROR_REQUIRE_RECEIPT, ERROR_RECEIPT_HAS_ZERO_TOTAL);
        }

        // A payment credits the bank's ledger account and debits the other side; a receipt the
        // reverse. The other side is an account (the amount includes the tax of the tax type,
        // split out to the tax account), a client or a supplier (settlements carry no tax).
        private XElement Cashbook(XElement entry, string table, int requireCode, int zeroCode)
        {
            if (entry == null)
                throw new LimeError(requireCode);
            string bankName = Text(entry, "bankaccount");
            if (bankName == "")
                throw new LimeError(ERROR_REQUIRE_BANKACCOUNT);
            string bankAccount = BankLedgerAccount(bankName);
            var other = new LedgerLine { Date = Day(entry, "date"), Reference = Text(entry, "reference"), Description = Text(entry, "description") };
            CounterAccount(entry, other);
            decimal amount = Math.Round(Number(entry, "amount"), 2);
            if (amount == 0)
                throw new LimeError(zeroCode);
            if (amount < 0)
                throw new LimeError(ERROR_INVALID_AMOUNT);
            string taxAccount;
            decimal rate = TaxRate(Text(entry, "taxtype"), out taxAccount);
            decimal tax = other.EntityType == "" ? Math.Round(amount * rate / (100 + rate), 2) : 0;
            var bank = new LedgerLine { Account = bankAccount, Date = other.Date, Reference = other.Reference, Description = other.Description };
            var taxLine = new LedgerLine { Account = taxAccount, Date = other.Date, Reference = other.Reference, Description = other.Description, TaxType = Text(entry, "taxtype"), TaxAmount = tax };
            bool outgoing = table == "payments";
            if (outgoing)
            {
                other.Debit = amount - tax;
                taxLine.Debit = tax;
                bank.Credit = amount;
            }
            else
            {
                other.Credit = amount - tax;
                taxLine.Credit = tax;
                bank.Debit = amount;
            }
            if (tax != 0)
            {
                bank.TaxType = other.TaxType = Text(entry, "taxtype");
                bank.TaxAmount = tax;
            }
            int number = Convert.ToInt32(Scalar("SELECT nextval(pg_get_serial_sequence('" + table + "', 'id'))"));
            int trace = PostToLedger(outgoing ? "PAYMENT" : "RECEIPT", number.ToString(Invariant), new List<LedgerLine> { other, taxLine, bank });
            Exec("INSERT INTO " + table + " (id, bank_account, account_number, client_code, supplier_code, date, reference, description, " +
                 "tax_type, amount, tax_amount, payment_type, trace_number) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
                 number, bankName, other.EntityType == "" ? other.Account : null, other.EntityType == "CLNT" ? other.EntityReference : null,
                 other.EntityType == "SPLR" ? other.EntityReference : null, other.Date, other.Reference, other.Description,
                 Text(entry, "taxtype"), amount, tax, Text(entry, "paymenttype"), trace);
            return null;
        }

        // The ledger account of the bank account with this name.
        private string BankLedgerAccount(string name)
        {
            var row = Rows("SELECT * FROM bank_accounts WHERE upper(name) = upper(@p0)", name).FirstOrDefault();
            if (row == null)
                throw new LimeError(ERROR_UNKNOWN_BANKACCOUNT);
            return (string)row["account_number"];
        }

        private static readonly Dictionary<string, FilterField> CashbookFields = new Dictionary<string, FilterField>
        {
            { "date", new FilterField("date", 'd') },
            { "bankaccount", new FilterField("bank_account", 'c') },
            { "clientcode", new FilterField("client_code", 'c') },
            { "suppliercode", new FilterField("supplier_code", 'c') },
            { "accountnumber", new FilterField("account_number", 't') }
        };

        internal XElement ListPayments(XElement data)
        {
            return ListCashbook(data, "payments", "payment");
        }

        internal XElement ListReceipts(XElement data)
        {
            return ListCashbook(data, "receipts", "receipt");
        }

        private XElement ListCashbook(XElement data, string table, string element)
        {
            var values = new List<object>();
            string orderBy;
            string where = Filter(data, CashbookFields, values, out orderBy);
            return new XElement("data", Rows("SELECT * FROM " + table + " WHERE true" + where + orderBy, values.ToArray()).Select(p =>
                new XElement(element,
                    new XElement("number", p["id"]),
                    new XElement("bankaccount", p["bank_account"]),
                    p["account_number"] == null ? null : new XElement("accountnumber", p["account_number"]),
                    p["client_code"] == null ? null : new XElement("clientcode", p["client_code"]),
                    p["supplier_code"] == null ? null : new XElement("suppliercode", p["supplier_code"]),
                    new XElement("date", DayText(p["date"])),
                    new XElement("reference", p["reference"]),
                    new XElement("description", p["description"]),
                    new XElement("taxtype", p["tax_type"]),
                    new XElement("amount", Money(p["amount"])),
                    new XElement("paymenttype", p["payment_type"]))));
        }

        internal XElement GetUnallocatedPaymentTotal(XElement data)
        {
            var supplier = SupplierRecord(Text(data, "suppliercode"));
            if (supplier == null)
                throw new LimeError(ERROR_UNKNOWN_SUPPLIER);
            return new XElement("data", new XElement("totalunallocated", Money(Unallocated("SPLR", (string)supplier["code"]))));
        }

        internal XElement GetUnallocatedReceiptTotal(XElement data)
        {
            var client = ClientRecord(Text(data, "clientcode"));
            if (client == null)
                throw new LimeError(ERROR_UNKNOWN_CLIENT);
            return new XElement("data", new XElement("totalunallocated", Money(Unallocated("CLNT", (string)client["code"]))));
        }

        // Receipts of a client (payments to a supplier) less what is allocated to its invoices.
        internal decimal Unallocated(string type, string code)
        {
            decimal received = Convert.ToDecimal(type == "CLNT"
                ? Scalar("SELECT coalesce(sum(amount), 0) FROM receipts WHERE client_code = @p0", code)
                : Scalar("SELECT coalesce(sum(amount), 0) FROM payments WHERE supplier_code = @p0", code));
            decimal allocated = Convert.ToDecimal(Scalar("SELECT coalesce(sum(a.amount), 0) FROM allocations a JOIN invoices i ON i.id = a.invoice_id " +
                                                         "WHERE i.type = @p0 AND i.entity_code = @p1", type, code));
            return received - allocated;
        }

        #endregion

        #region Reconciliation

        // The account's totals before the start date, then its lines between the two dates with
        // their reconciled flags.
        internal XElement GenerateRecon(XElement data)
        {
            string account = RequireAccount(data);
            DateTime start = Day(data, "startdate"), end = Day(data, "enddate");
            var opening = Rows("SELECT coalesce(sum(debit), 0) AS debit, coalesce(sum(credit), 0) AS credit FROM transactions " +
                               "WHERE account_number = @p0 AND date < @p1", account, start)[0];
            decimal debit = (decimal)opening["debit"], credit = (decimal)opening["credit"];
            return new XElement("data",
                new XElement("startdebit", Money(debit)),
                new XElement("startcredit", Money(credit)),
                new XElement("startbalance", Money(debit - credit)),
                Rows("SELECT * FROM transactions WHERE account_number = @p0 AND date >= @p1 AND date <= @p2 ORDER BY date, id", account, start, end)
                    .Select(TransactionElement));
        }

        internal XElement ReconTransaction(XElement data)
        {
            XElement recon = data.Element("recontransaction");
            SetReconciled(Id(recon, "transactionid", ERROR_REQUIRE_TRANSACTIONID), true, Text(recon, "reference"));
            return null;
        }

        internal XElement UnreconTransaction(XElement data)
        {
            SetReconciled(Id(data, "transactionid", ERROR_REQUIRE_TRANSACTIONID), false, "");
            return null;
        }

        private void SetReconciled(int id, bool reconciled, string reference)
        {
            if (Exec("UPDATE transactions SET reconciled = @p1, recon_reference = @p2 WHERE id = @p0", id, reconciled, reference) == 0)
                throw new LimeError(ERROR_INVALID_TRANSACTIONID);
        }

        #endregion
    }
}
