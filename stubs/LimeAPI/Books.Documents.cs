/*
 * Stand-in for the accounting package's server, its documents part: client and supplier
 * invoices and credit notes (add, list, get, process, remove) and the allocation of receipts and
 * payments to invoices, kept in the invoices, invoice_items, credit_notes, credit_note_items and
 * allocations tables of Books.2-documents.sql. Adding computes each line's discount, tax and
 * totals from its quantity, price, discounts and tax type; processing posts the document to the
 * ledger (Books.Ledger.cs) on the client or supplier control account and moves stock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace LimeAPI_MSVS2010
{
    internal partial class Books
    {
        internal const int ERROR_REQUIRE_CLIENTCODE = 1008;
        internal const int ERROR_REQUIRE_INVOICE = 1024;
        internal const int ERROR_REQUIRE_INVOICEID = 1025;
        internal const int ERROR_REQUIRE_PAYMENTALLOCATION = 1035;
        internal const int ERROR_REQUIRE_CREDITNOTE = 1057;
        internal const int ERROR_REQUIRE_CREDITNOTEID = 1058;
        internal const int ERROR_REQUIRE_ITEMCODE = 1062;
        internal const int ERROR_UNKNOWN_ITEMCODE = 4025;
        internal const int ERROR_UNKNOWN_INVOICEID = 4020;
        internal const int ERROR_UNKNOWN_CREDITNOTE = 4022;
        internal const int ERROR_INVOICE_PROCESSED = 12000;
        internal const int ERROR_INVOICE_NOT_PROCESSED = 12001;
        internal const int ERROR_INVOICE_HAS_NO_ITEMS = 12002;
        internal const int ERROR_CREDIT_NOTE_PROCESSED = 13001;
        internal const int ERROR_CREDIT_NOTE_HAS_NOT_ITEMS = 13003;
        internal const int ERROR_INSUFFICIENT_STOCK = 14001;
        internal const int ERROR_INSUFFICIENT_RECEIPTS_FOR_ALLOCATION = 19001;
        internal const int ERROR_INVOICE_RECEIPT_OVERALLOCATION = 19002;
        internal const int ERROR_INSUFFICIENT_PAYMENTS_FOR_ALLOCATION = 19003;
        internal const int ERROR_INVOICE_PAYMENT_OVERALLOCATION = 19004;

        // What differs between invoices and credit notes: tables, element names, codes.
        private class DocumentKind
        {
            public string Table, ItemTable, ParentColumn, Element, IdElement, HeaderDiscount, Name;
            public int Require, RequireId, Unknown, Processed, NoItems;
        }

        private static readonly DocumentKind Invoices = new DocumentKind
        {
            Table = "invoices", ItemTable = "invoice_items", ParentColumn = "invoice_id", Element = "invoice", IdElement = "invoiceid",
            HeaderDiscount = "discountpercentage", Name = "INVOICE", Require = ERROR_REQUIRE_INVOICE, RequireId = ERROR_REQUIRE_INVOICEID,
            Unknown = ERROR_UNKNOWN_INVOICEID, Processed = ERROR_INVOICE_PROCESSED, NoItems = ERROR_INVOICE_HAS_NO_ITEMS
        };

        private static readonly DocumentKind CreditNotes = new DocumentKind
        {
            Table = "credit_notes", ItemTable = "credit_note_items", ParentColumn = "credit_note_id", Element = "creditnote", IdElement = "creditnoteid",
            HeaderDiscount = "discount", Name = "CREDIT_NOTE", Require = ERROR_REQUIRE_CREDITNOTE, RequireId = ERROR_REQUIRE_CREDITNOTEID,
            Unknown = ERROR_UNKNOWN_CREDITNOTE, Processed = ERROR_CREDIT_NOTE_PROCESSED, NoItems = ERROR_CREDIT_NOTE_HAS_NOT_ITEMS
        };

        // One document line with its computed amounts.
        private class DocumentLine
        {
            public string ItemType, Reference, Description, TaxType, Note;
            public decimal Quantity, Price, DiscountPercentage, Exclusive, Discount, Tax, Inclusive;
            public bool PriceIsInclusive;
            public int Position;
        }

        #region Adding

        internal XElement AddInvoice(XElement data)
        {
            AddDocument(data, Invoices);
            return null;
        }

        internal XElement AddCreditNote(XElement data)
        {
            AddDocument(data, CreditNotes);
            return null;
        }

        // A document of a client (clientcode) or a supplier (suppliercode) with at least one item.
        // Its number is the package's own: INV/SINV/CRN/SCRN and the id.
        private void AddDocument(XElement data, DocumentKind kind)
        {
            XElement doc = data.Element(kind.Element);
            if (doc == null)
                throw new LimeError(kind.Require);
            string type;
            var entity = Entity(doc, out type);
            if (!doc.Elements("item").Any())
                throw new LimeError(kind.NoItems);
            DateTime date = Day(doc, "date");
            decimal headerDiscount = Number(doc, kind.HeaderDiscount);
            List<DocumentLine> lines = doc.Elements("item").Select(item => ReadLine(item, headerDiscount)).ToList();
            bool invoice = kind == Invoices;
            int id = Convert.ToInt32(Scalar("INSERT INTO " + kind.Table + " (type, entity_code, user_reference, date, " +
                (invoice ? "due_date, source_invoice_number" : "linked_invoice, source_reference") + ", discount_percentage, " +
                "physical_address1, physical_address2, physical_address3, physical_address4, physical_address5, note, " +
                "total_discount, total_tax, total_inclusive, total_exclusive) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16) RETURNING id",
                type, (string)entity["code"], Text(doc, "reference"), date,
                invoice ? (object)(Text(doc, "duedate") == "" ? date : Day(doc, "duedate")) : Text(doc, "linkedinvoice"),
                Text(doc, invoice ? "sourceinvoicenumber" : "sourcereference"), headerDiscount,
                Text(doc, "physicaladdress1"), Text(doc, "physicaladdress2"), Text(doc, "physicaladdress3"), Text(doc, "physicaladdress4"),
                Text(doc, "physicaladdress5"), Text(doc, "note"), lines.Sum(l => l.Discount), lines.Sum(l => l.Tax),
                lines.Sum(l => l.Inclusive), lines.Sum(l => l.Exclusive)));
            string prefix = (type == "SPLR" ? "S" : "") + (invoice ? "INV" : "CRN");
            Exec("UPDATE " + kind.Table + " SET reference = @p1 WHERE id = @p0", id, prefix + id.ToString("D6"));
            foreach (DocumentLine l in lines)
                Exec("INSERT INTO " + kind.ItemTable + " (" + kind.ParentColumn + ", item_type, reference, description, quantity, price, " +
                     "discount_percentage, tax_type, price_is_inclusive, position, total_exclusive, discount_amount, tax_amount, total_inclusive, note) " +
                     "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)",
                     id, l.ItemType, l.Reference, l.Description, l.Quantity, l.Price, l.DiscountPercentage, l.TaxType, l.PriceIsInclusive,
                     l.Position, l.Exclusive, l.Discount, l.Tax, l.Inclusive, l.Note);
        }

        // The client or supplier the element names.
        private Dictionary<string, object> Entity(XElement doc, out string type)
        {
            string client = Text(doc, "clientcode"), supplier = Text(doc, "suppliercode");
            Dictionary<string, object> row;
            if (client != "")
            {
                type = "CLNT";
                row = ClientRecord(client);
                if (row == null)
                    throw new LimeError(ERROR_UNKNOWN_CLIENT);
            }
            else if (supplier != "")
            {
                type = "SPLR";
                row = SupplierRecord(supplier);
                if (row == null)
                    throw new LimeError(ERROR_UNKNOWN_SUPPLIER);
            }
            else
                throw new LimeError(ERROR_REQUIRE_CLIENTCODE);
            return row;
        }

        // A line on an inventory item (itemcode) or a ledger account (accountnumber). The
        // exclusive total is quantity x exclusive price less the line's and then the header's
        // discount percentage, rounded to cents; the tax is the tax type's percentage of it.
        private DocumentLine ReadLine(XElement item, decimal headerDiscount)
        {
            var line = new DocumentLine
            {
                Description = Text(item, "description"),
                Quantity = Number(item, "quantity"),
                Price = Number(item, "price"),
                DiscountPercentage = Number(item, "discountpercentage"),
                TaxType = Text(item, "taxtype"),
                Note = Text(item, "note"),
                Position = (int)Number(item, "position"),
                PriceIsInclusive = Text(item, "priceisinclusive").ToLowerInvariant() == "true"
            };
            string itemCode = Text(item, "itemcode"), account = Text(item, "accountnumber");
            if (itemCode != "")
            {
                var row = ItemRecord(itemCode);
                if (row == null)
                    throw new LimeError(ERROR_UNKNOWN_ITEMCODE);
                line.ItemType = "ITEM";
                line.Reference = (string)row["code"];
            }
            else if (account != "")
            {
                if (!AccountKnown(account))
                    throw new LimeError(ERROR_UNKNOWN_ACCOUNT);
                line.ItemType = "ACCOUNT";
                line.Reference = account;
            }
            else
                throw new LimeError(ERROR_REQUIRE_ITEMCODE);
            string taxAccount;
            decimal rate = TaxRate(line.TaxType, out taxAccount);
            decimal price = line.PriceIsInclusive ? line.Price * 100 / (100 + rate) : line.Price;
            decimal gross = line.Quantity * price;
            line.Exclusive = Math.Round(gross * (100 - line.DiscountPercentage) / 100 * (100 - headerDiscount) / 100, 2);
            line.Discount = Math.Round(gross, 2) - line.Exclusive;
            line.Tax = Math.Round(line.Exclusive * rate / 100, 2);
            line.Inclusive = line.Exclusive + line.Tax;
            return line;
        }

        #endregion

        #region Listing and reading

        internal XElement ListClientInvoices(XElement data)
        {
            return ListDocuments(data, Invoices, "CLNT");
        }

        internal XElement ListSupplierInvoices(XElement data)
        {
            return ListDocuments(data, Invoices, "SPLR");
        }

        // Client and supplier credit notes together; a clientcode or suppliercode filter keeps
        // one kind.
        internal XElement ListCreditNotes(XElement data)
        {
            XElement filter = data.Element("filter");
            string type = filter == null ? null : filter.Element("clientcode") != null ? "CLNT" : filter.Element("suppliercode") != null ? "SPLR" : null;
            return ListDocuments(data, CreditNotes, type);
        }

        private XElement ListDocuments(XElement data, DocumentKind kind, string type)
        {
            var fields = new Dictionary<string, FilterField>
            {
                { "date", new FilterField("date", 'd') },
                { "processed", new FilterField("processed", 'b') },
                { "clientcode", new FilterField("entity_code", 'c') },
                { "suppliercode", new FilterField("entity_code", 'c') },
                { "number", new FilterField("reference", 't') },
                { "reference", new FilterField("user_reference", 't') }
            };
            if (kind == Invoices)
                fields.Add("paid", new FilterField("paid", 'b'));
            var values = new List<object> { type ?? "" };
            string orderBy;
            string where = Filter(data, fields, values, out orderBy);
            return new XElement("data", Rows("SELECT * FROM " + kind.Table + " WHERE (type = @p0 OR @p0 = '')" + where + orderBy, values.ToArray())
                .Select(d => HeaderElement(d, kind)));
        }

        internal XElement GetClientInvoice(XElement data)
        {
            return GetDocument(data, Invoices, "CLNT");
        }

        internal XElement GetSupplierInvoice(XElement data)
        {
            return GetDocument(data, Invoices, "SPLR");
        }

        internal XElement GetCreditNote(XElement data)
        {
            return GetDocument(data, CreditNotes, null);
        }

        private XElement GetDocument(XElement data, DocumentKind kind, string type)
        {
            var d = Document(data, kind, type);
            XElement header = HeaderElement(d, kind);
            header.Add(Items(kind, (int)d["id"]).Select(i => new XElement("item",
                new XElement("id", i["id"]),
                new XElement((string)i["item_type"] == "ITEM" ? "itemcode" : "accountnumber", i["reference"]),
                new XElement("description", i["description"]),
                new XElement("quantity", Quantity(i["quantity"])),
                new XElement("price", Quantity(i["price"])),
                new XElement("discountpercentage", Quantity(i["discount_percentage"])),
                new XElement("taxtype", i["tax_type"]),
                new XElement("priceisinclusive", Flag(i["price_is_inclusive"])),
                new XElement("discountamount", Money(i["discount_amount"])),
                new XElement("taxamount", Money(i["tax_amount"])),
                new XElement("totalexclusive", Money(i["total_exclusive"])),
                new XElement("totalinclusive", Money(i["total_inclusive"])),
                new XElement("position", i["position"]),
                new XElement("note", i["note"]))));
            return new XElement("data", header);
        }

        // The document the request's invoiceid/creditnoteid names, of the type when one is given.
        private Dictionary<string, object> Document(XElement parent, DocumentKind kind, string type)
        {
            int id = Id(parent, kind.IdElement, kind.RequireId);
            var d = Rows("SELECT * FROM " + kind.Table + " WHERE id = @p0 AND (type = @p1 OR @p1 = '') FOR UPDATE", id, type ?? "").FirstOrDefault();
            if (d == null)
                throw new LimeError(kind.Unknown);
            return d;
        }

        private List<Dictionary<string, object>> Items(DocumentKind kind, int id)
        {
            return Rows("SELECT * FROM " + kind.ItemTable + " WHERE " + kind.ParentColumn + " = @p0 ORDER BY position, id", id);
        }

        private static XElement HeaderElement(Dictionary<string, object> d, DocumentKind kind)
        {
            bool invoice = kind == Invoices;
            return new XElement(kind.Element,
                new XElement("id", d["id"]),
                new XElement("number", d["reference"]),
                new XElement((string)d["type"] == "CLNT" ? "clientcode" : "suppliercode", d["entity_code"]),
                new XElement("reference", d["user_reference"]),
                new XElement("salesrepcode", d["salesrep_code"]),
                new XElement("ordernumber", d["order_number"]),
                new XElement("date", DayText(d["date"])),
                invoice ? new XElement("duedate", DayText(d["due_date"])) : new XElement("linkedinvoice", d["linked_invoice"]),
                new XElement("discount", Quantity(d["discount_percentage"])),
                new XElement("discountpercentage", Quantity(d["discount_percentage"])),
                // totalamount is the exclusive total: the program shows it as "Exclusive" and adds totaltax to it.
                new XElement("totalamount", Money(d["total_exclusive"])),
                new XElement("totalexclusive", Money(d["total_exclusive"])),
                new XElement("totaldiscount", Money(d["total_discount"])),
                new XElement("totaltax", Money(d["total_tax"])),
                invoice ? new XElement("amountpaid", Money(d["amount_paid"])) : null,
                invoice ? new XElement("paid", Flag(d["paid"])) : null,
                new XElement("processed", Flag(d["processed"])),
                new XElement("branchcode", d["branch_code"]),
                new XElement("physicaladdress1", d["physical_address1"]),
                new XElement("physicaladdress2", d["physical_address2"]),
                new XElement("physicaladdress3", d["physical_address3"]),
                new XElement("physicaladdress4", d["physical_address4"]),
                new XElement("physicaladdress5", d["physical_address5"]),
                new XElement("note", d["note"]));
        }

        #endregion

        #region Processing and removing

        internal XElement ProcessClientInvoice(XElement data)
        {
            ProcessDocument(data, Invoices, "CLNT");
            return null;
        }

        internal XElement ProcessSupplierInvoice(XElement data)
        {
            ProcessDocument(data, Invoices, "SPLR");
            return null;
        }

        internal XElement ProcessCreditNote(XElement data)
        {
            ProcessDocument(data, CreditNotes, null);
            return null;
        }

        // Posts the document under one trace number. A client invoice debits the client's control
        // account with the inclusive total and credits each line's sales account and the tax
        // accounts; a supplier invoice credits the supplier's control account and debits the stock
        // account (physical items), the item's cost account (other items) or the line's account,
        // and the tax accounts. A credit note posts the reverse of its kind of invoice. Physical
        // items leave stock on a client invoice and a supplier credit note (refused with 14001 when
        // short; cost of sales against stock at their cost) and come in on a supplier invoice. A
        // client credit note posts only the client, sales and tax sides: its caller journals the
        // cost and adds the stock back itself.
        private void ProcessDocument(XElement data, DocumentKind kind, string type)
        {
            var d = Document(data, kind, type);
            if ((bool)d["processed"])
                throw new LimeError(kind.Processed);
            var items = Items(kind, (int)d["id"]);
            if (items.Count == 0)
                throw new LimeError(kind.NoItems);
            string docType = (string)d["type"], code = (string)d["entity_code"], number = (string)d["reference"];
            bool client = docType == "CLNT", invoice = kind == Invoices;
            bool debitControl = client == invoice, stockOut = client == invoice;
            DateTime date = (DateTime)d["date"];
            var lines = new List<LedgerLine>();
            Action<string, decimal, bool, string> side = (account, amount, debit, description) =>
                lines.Add(new LedgerLine { Account = account, Date = date, Reference = (string)d["user_reference"], Description = description,
                                           Debit = debit ? amount : 0, Credit = debit ? 0 : amount });

            var entity = client ? ClientRecord(code) : SupplierRecord(code);
            side(AccountOf(entity, "control_account", client ? "default_clientcontrol_account" : "default_suppliercontrol_account"),
                 (decimal)d["total_inclusive"], debitControl, (invoice ? "Invoice " : "Credit note ") + number);
            lines[0].EntityType = docType;
            lines[0].EntityReference = code;
            lines[0].EntityName = entity == null ? "" : entity["name"] as string ?? "";

            var records = items.Where(i => (string)i["item_type"] == "ITEM").Select(i => (string)i["reference"]).Distinct()
                               .ToDictionary(c => c, c => ItemRecord(c));
            Func<Dictionary<string, object>, bool> physical = i => (string)i["item_type"] == "ITEM" && IsPhysical(records[(string)i["reference"]]);
            if (stockOut)
                foreach (var g in items.Where(physical).GroupBy(i => (string)i["reference"]))
                    if (StockCount(g.Key) < g.Sum(i => (decimal)i["quantity"]))
                        throw new LimeError(ERROR_INSUFFICIENT_STOCK);

            foreach (var i in items)
            {
                string reference = (string)i["reference"], description = (string)i["description"];
                decimal exclusive = (decimal)i["total_exclusive"], quantity = (decimal)i["quantity"];
                var item = (string)i["item_type"] == "ITEM" ? records[reference] : null;
                string account = item == null ? reference
                    : client ? AccountOf(item, "sales_account", "default_sales_account")
                    : physical(i) ? AccountOf(item, "control_account", "default_stock_account")
                    : AccountOf(item, "contra_account", "default_costofsale_account");
                side(account, exclusive, !debitControl, description);
                if (!physical(i) || client && !invoice)
                    continue;
                string stockAccount = AccountOf(item, "control_account", "default_stock_account");
                string costAccount = AccountOf(item, "contra_account", "default_costofsale_account");
                if (client)
                {
                    // Cost of sales at the stock's cost.
                    decimal cost = TakeStock(reference, quantity);
                    side(costAccount, cost, true, description);
                    side(stockAccount, cost, false, description);
                }
                else if (stockOut)
                {
                    // Goods sent back to the supplier leave stock at their cost; the difference
                    // from the credited amount goes to the cost account.
                    decimal variance = exclusive - TakeStock(reference, quantity);
                    side(stockAccount, variance, true, description);
                    side(costAccount, variance, false, description);
                }
                else
                    PutStock(reference, quantity, quantity == 0 ? 0 : exclusive / quantity, date);
            }

            foreach (var g in items.GroupBy(i => (string)i["tax_type"]))
            {
                string taxAccount;
                TaxRate(g.Key, out taxAccount);
                side(taxAccount, g.Sum(i => (decimal)i["tax_amount"]), !debitControl, g.Key == "" ? "Tax" : g.Key);
                lines[lines.Count - 1].TaxType = g.Key;
                lines[lines.Count - 1].TaxAmount = g.Sum(i => (decimal)i["tax_amount"]);
            }

            // Negative amounts (lines with negative quantities) go to the other side.
            foreach (LedgerLine l in lines.Where(l => l.Debit < 0 || l.Credit < 0))
            {
                decimal debit = l.Debit;
                l.Debit = -l.Credit;
                l.Credit = -debit;
            }
            int trace = PostToLedger(docType + "_" + kind.Name, number, lines);
            Exec("UPDATE " + kind.Table + " SET processed = true, trace_number = @p1 WHERE id = @p0", (int)d["id"], trace);
        }

        internal XElement RemoveClientInvoice(XElement data)
        {
            RemoveInvoice(data, "CLNT");
            return null;
        }

        internal XElement RemoveSupplierInvoice(XElement data)
        {
            RemoveInvoice(data, "SPLR");
            return null;
        }

        // Only an invoice not yet processed can be removed.
        private void RemoveInvoice(XElement data, string type)
        {
            var d = Document(data, Invoices, type);
            if ((bool)d["processed"])
                throw new LimeError(ERROR_INVOICE_PROCESSED);
            Exec("DELETE FROM invoices WHERE id = @p0", (int)d["id"]);
        }

        #endregion

        #region Allocation

        internal XElement AllocateInvoiceReceipts(XElement data)
        {
            Allocate(data.Element("receiptallocation"), "CLNT", "RECEIPT", ERROR_INSUFFICIENT_RECEIPTS_FOR_ALLOCATION, ERROR_INVOICE_RECEIPT_OVERALLOCATION);
            return null;
        }

        internal XElement AllocateInvoicePayment(XElement data)
        {
            Allocate(data.Element("paymentallocation"), "SPLR", "PAYMENT", ERROR_INSUFFICIENT_PAYMENTS_FOR_ALLOCATION, ERROR_INVOICE_PAYMENT_OVERALLOCATION);
            return null;
        }

        // Allocates part of the entity's unallocated receipts (payments) to a processed invoice;
        // the invoice is paid once its allocations reach its inclusive total.
        private void Allocate(XElement allocation, string type, string kind, int insufficient, int overallocation)
        {
            if (allocation == null)
                throw new LimeError(ERROR_REQUIRE_PAYMENTALLOCATION);
            var d = Document(allocation, Invoices, type);
            if (!(bool)d["processed"])
                throw new LimeError(ERROR_INVOICE_NOT_PROCESSED);
            decimal amount = Math.Round(Number(allocation, "amount"), 2);
            if (amount <= 0)
                throw new LimeError(ERROR_INVALID_AMOUNT);
            decimal paid = (decimal)d["amount_paid"] + amount;
            if (paid > (decimal)d["total_inclusive"])
                throw new LimeError(overallocation);
            if (amount > Unallocated(type, (string)d["entity_code"]))
                throw new LimeError(insufficient);
            Exec("INSERT INTO allocations (kind, invoice_id, amount) VALUES (@p0, @p1, @p2)", kind, (int)d["id"], amount);
            Exec("UPDATE invoices SET amount_paid = @p1, paid = @p2 WHERE id = @p0", (int)d["id"], paid, paid >= (decimal)d["total_inclusive"]);
        }

        #endregion
    }
}
