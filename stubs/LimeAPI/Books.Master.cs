/*
 * Stand-in for the accounting package's server, its master-data part: the connection check
 * (Echo), configuration keys and stored data, modules, the company details, users, groups and
 * journals, the chart of accounts with its account types and report categories, tax and payment
 * types, bank accounts, clients, suppliers, inventory items and their stock, kept in the tables
 * of Books.1-master.sql. Lists are read from those tables; writes check what the package checks
 * (unique codes, known accounts, types and categories) and refuse with its error codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace LimeAPI_MSVS2010
{
    internal partial class Books
    {
        #region Connection, configuration and system

        internal XElement Echo(XElement data)
        {
            return new XElement("data", new XElement("text", Text(data, "text")));
        }

        // The keys named by <name> elements, or every key when none is named.
        internal XElement GetConfiguration(XElement data)
        {
            var names = data.Elements("name").Select(n => n.Value.Trim()).ToList();
            var rows = names.Count == 0
                ? Rows("SELECT name, value FROM configuration ORDER BY name")
                : names.Select(n => Rows("SELECT name, value FROM configuration WHERE name = @p0", n).FirstOrDefault()
                                    ?? throw new LimeError(Master.ERROR_UNKNOWN_CONFIGURATION)).ToList();
            return new XElement("data", rows.Select(r => new XElement("configuration", new XElement("name", r["name"]), new XElement("value", r["value"]))));
        }

        // An account key must name an account of the chart and the tax type key a tax type.
        internal XElement SetConfiguration(XElement data)
        {
            foreach (XElement configuration in data.Elements("configuration"))
            {
                string name = Text(configuration, "name"), value = Text(configuration, "value");
                if (Scalar("SELECT 1 FROM configuration WHERE name = @p0", name) == null)
                    throw new LimeError(Master.ERROR_UNKNOWN_CONFIGURATION);
                if (name.EndsWith("_account") && value != "" && !AccountKnown(value))
                    throw new LimeError(ERROR_UNKNOWN_ACCOUNT);
                if (name == "default_tax_type" && value != "" && Scalar("SELECT 1 FROM tax_types WHERE upper(name) = upper(@p0)", value) == null)
                    throw new LimeError(ERROR_UNKNOWN_TAXTYPE);
                Exec("UPDATE configuration SET value = @p1 WHERE name = @p0", name, value);
            }
            return null;
        }

        // The records of the keys named by <key> elements, or every record when none is named.
        internal XElement GetStoredData(XElement data)
        {
            var keys = data.Elements("key").Select(k => k.Value.Trim()).ToArray();
            var rows = Rows("SELECT key, value FROM stored_data WHERE cardinality(@p0::text[]) = 0 OR key = ANY(@p0) ORDER BY key", (object)keys);
            return new XElement("data", rows.Select(r => new XElement("record", new XElement("key", r["key"]), new XElement("value", r["value"]))));
        }

        internal XElement ListModules(XElement data)
        {
            return new XElement("data", Rows("SELECT * FROM modules ORDER BY name").Select(m =>
                new XElement("module", new XElement("name", m["name"]), new XElement("active", Flag(m["active"])), new XElement("changed", (DateTime)m["changed"]))));
        }

        internal XElement GetCompanyDetails(XElement data)
        {
            var company = Rows("SELECT * FROM company WHERE id = 1")[0];
            return new XElement("data", new XElement("company", Master.CompanyFields.Select(f => new XElement(f, company[f]))));
        }

        // Changes the fields the request carries and keeps the others.
        internal XElement UpdateCompanyDetails(XElement data)
        {
            XElement company = data.Element("company");
            if (company == null)
                throw new LimeError(Master.ERROR_INVALID_REQUEST);
            var fields = Master.CompanyFields.Where(f => company.Element(f) != null).ToList();
            if (fields.Count > 0)
                Exec("UPDATE company SET " + string.Join(", ", fields.Select((f, i) => f + " = @p" + i)) + " WHERE id = 1",
                     fields.Select(f => (object)Text(company, f)).ToArray());
            return null;
        }

        internal XElement ListUsers(XElement data)
        {
            return new XElement("data", Rows("SELECT * FROM users ORDER BY name").Select(u =>
                new XElement("user", new XElement("name", u["name"]), new XElement("fullname", u["fullname"]), new XElement("id", u["id"]),
                             new XElement("group", u["group_name"] ?? ""), new XElement("emailaddress", u["emailaddress"]))));
        }

        internal XElement ListGroups(XElement data)
        {
            return new XElement("data", Rows("SELECT * FROM groups ORDER BY name").Select(g =>
                new XElement("group", new XElement("name", g["name"]), new XElement("description", g["description"]))));
        }

        internal XElement ListJournals(XElement data)
        {
            return new XElement("data", Rows("SELECT * FROM journals ORDER BY name").Select(j =>
                new XElement("journal", new XElement("name", j["name"]), new XElement("description", j["description"]))));
        }

        #endregion

        #region Ledger accounts, account types, report categories, tax and payment types

        internal XElement ListAccounts(XElement data)
        {
            return new XElement("data", Rows(Master.AccountSelect + " ORDER BY a.number").Select(a =>
                new XElement("account",
                    new XElement("number", a["number"]),
                    new XElement("name", a["name"]),
                    new XElement("parentaccount", a["parent_account"]),
                    new XElement("reportcategoryid", a["report_category_id"]),
                    new XElement("reportcategory", a["report_category"]),
                    new XElement("accounttypeid", a["account_type_id"]),
                    new XElement("accounttype", a["account_type"]),
                    new XElement("subtype", a["subtype"]),
                    new XElement("active", Flag(a["active"])),
                    new XElement("flags", a["flags"]))));
        }

        internal XElement GetAccountDetails(XElement data)
        {
            string number = Text(data, "accountnumber");
            if (number == "")
                throw new LimeError(ERROR_REQUIRE_ACCOUNTNUMBER);
            var a = Rows(Master.AccountSelect + " WHERE a.number = @p0", number).FirstOrDefault();
            if (a == null)
                throw new LimeError(ERROR_UNKNOWN_ACCOUNT);
            return new XElement("data", new XElement("account",
                new XElement("number", a["number"]),
                new XElement("name", a["name"]),
                new XElement("parentaccount", a["parent_account"]),
                new XElement("reportcategory", a["report_category"]),
                new XElement("accounttype", a["account_type"]),
                new XElement("subtype", a["subtype"]),
                new XElement("active", Flag(a["active"]))));
        }

        // The number must follow the account number mask, the type and report category must
        // exist (by name, code or id) and a parent account, when given, must be in the chart.
        internal XElement CreateAccount(XElement data)
        {
            XElement account = data.Element("account");
            string number = Text(account, "number"), name = Text(account, "name"), parent = Text(account, "parentaccount");
            if (number == "")
                throw new LimeError(ERROR_REQUIRE_ACCOUNTNUMBER);
            if (!Master.FitsMask(number, ConfiguredAccount("account_number_mask")))
                throw new LimeError(Master.ERROR_ACCOUNT_NUMBER_MASK_MISMATCH);
            if (AccountKnown(number))
                throw new LimeError(Master.ERROR_DUPLICATE_ACCOUNT);
            if (name == "")
                throw new LimeError(Master.ERROR_REQUIRE_NAME);
            int type = Master.AccountType(this, Text(account, "accounttype"));
            string subtype = Text(account, "subtype").ToUpperInvariant();
            if (subtype == "")
                subtype = "LEDGER";
            if (subtype != "LEDGER" && subtype != "BANK" && subtype != "TAX")
                throw new LimeError(Master.ERROR_UNKNOWN_ACCOUNTSUBTYPE);
            if (parent != "" && !AccountKnown(parent))
                throw new LimeError(Master.ERROR_INVALID_PARENT);
            int category = Master.ReportCategory(this, Text(account, "reportcategory"));
            Exec("INSERT INTO accounts (number, name, parent_account, account_type_id, subtype, report_category_id) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                 number, name, parent, type, subtype, category);
            return null;
        }

        // Renames accounts and moves them to another report category.
        internal XElement UpdateAccounts(XElement data)
        {
            foreach (XElement account in data.Elements("account"))
            {
                string number = Text(account, "number"), name = Text(account, "name");
                if (!AccountKnown(number))
                    throw new LimeError(ERROR_UNKNOWN_ACCOUNT);
                if (name != "")
                    Exec("UPDATE accounts SET name = @p1 WHERE number = @p0", number, name);
                if (Text(account, "reportcategory") != "")
                    Exec("UPDATE accounts SET report_category_id = @p1 WHERE number = @p0", number, Master.ReportCategory(this, Text(account, "reportcategory")));
            }
            return null;
        }

        // An account that has sub-accounts, ledger lines or document lines, or that a setting,
        // tax type, bank account, client, supplier or inventory item names, stays.
        internal XElement RemoveAccounts(XElement data)
        {
            foreach (XElement element in data.Elements("accountnumber"))
            {
                string number = element.Value.Trim();
                if (!AccountKnown(number))
                    throw new LimeError(ERROR_UNKNOWN_ACCOUNT);
                if ((bool)Scalar(Master.AccountInUse, number))
                    throw new LimeError(Master.ERROR_ACCOUNT_IN_USE);
                Exec("DELETE FROM accounts WHERE number = @p0", number);
            }
            return null;
        }

        internal XElement ListAccountTypes(XElement data)
        {
            return new XElement("data", Rows("SELECT * FROM account_types ORDER BY id").Select(t =>
                new XElement("accounttype", new XElement("id", t["id"]), new XElement("name", t["name"]),
                             new XElement("description", t["description"]), new XElement("financialcategory", t["financial_category"]))));
        }

        internal XElement CreateAccountType(XElement data)
        {
            XElement type = data.Element("accounttype");
            string name = Text(type, "name"), category = Text(type, "financialcategory").ToUpperInvariant();
            if (name == "")
                throw new LimeError(Master.ERROR_REQUIRE_NAME);
            if (category == "")
                throw new LimeError(Master.ERROR_REQUIRE_FINCATEGORY);
            if (!Master.FinancialCategories.Contains(category))
                throw new LimeError(Master.ERROR_INVALID_FINCATEGORY);
            if (Scalar("SELECT 1 FROM account_types WHERE upper(name) = upper(@p0)", name) != null)
                throw new LimeError(Master.ERROR_UNKNOWN_DUPLICATE);
            Exec("INSERT INTO account_types (name, description, financial_category) VALUES (@p0, @p1, @p2)", name, Text(type, "description"), category);
            return null;
        }

        internal XElement ListReportCategories(XElement data)
        {
            return new XElement("data", Rows("SELECT * FROM report_categories ORDER BY position, id").Select(c =>
                new XElement("reportcategory",
                    new XElement("code", c["code"]),
                    new XElement("name", c["name"]),
                    new XElement("parent", c["parent"]),
                    new XElement("financialcategory", c["financial_category"]),
                    new XElement("removable", Flag(c["removable"])),
                    new XElement("reparentable", Flag(c["reparentable"])),
                    new XElement("allowaccounts", Flag(c["allow_accounts"])),
                    new XElement("position", c["position"]),
                    new XElement("level", c["level"]))));
        }

        internal XElement ListTaxTypes(XElement data)
        {
            return new XElement("data", Rows("SELECT * FROM tax_types ORDER BY name").Select(t =>
                new XElement("taxtype", new XElement("name", t["name"]), new XElement("percentage", Quantity(t["percentage"])),
                             new XElement("accountnumber", t["account_number"]))));
        }

        internal XElement ListPaymentTypes(XElement data)
        {
            return new XElement("data", Rows("SELECT * FROM payment_types ORDER BY name").Select(p => new XElement("paymenttype", new XElement("name", p["name"]))));
        }

        #endregion

        #region Bank accounts

        internal XElement ListBankAccounts(XElement data)
        {
            return new XElement("data", Rows("SELECT * FROM bank_accounts ORDER BY name").Select(b =>
                new XElement("bankaccount",
                    new XElement("name", b["name"]),
                    new XElement("category", b["category"]),
                    new XElement("institution", b["institution"]),
                    new XElement("institutionaccount", b["institution_account"]),
                    new XElement("branchname", b["branch_name"]),
                    new XElement("branchcode", b["branch_code"]),
                    new XElement("description", b["description"]),
                    new XElement("accountnumber", b["account_number"]),
                    new XElement("active", Flag(b["active"])),
                    new XElement("default", Flag(b["is_default"])))));
        }

        // A new bank account keeps its books on an account of the chart; only one is the default.
        internal XElement CreateBankAccount(XElement data)
        {
            XElement bank = data.Element("bankaccount");
            string name = Text(bank, "name");
            if (name == "")
                throw new LimeError(Master.ERROR_REQUIRE_NAME);
            if (Scalar("SELECT 1 FROM bank_accounts WHERE upper(name) = upper(@p0)", name) != null)
                throw new LimeError(Master.ERROR_DUPLICATE_BANKACCOUNT);
            Exec("INSERT INTO bank_accounts (name, account_number) VALUES (@p0, '')", name);
            Master.SaveBankAccount(this, bank, name);
            return null;
        }

        internal XElement UpdateBankAccount(XElement data)
        {
            XElement bank = data.Element("bankaccount");
            string name = (string)Scalar("SELECT name FROM bank_accounts WHERE upper(name) = upper(@p0)", Text(bank, "name"));
            if (name == null)
                throw new LimeError(ERROR_UNKNOWN_BANKACCOUNT);
            Master.SaveBankAccount(this, bank, name);
            return null;
        }

        #endregion

        #region Clients and suppliers

        // Accounts left empty take the configured defaults; each must be in the chart.
        internal XElement CreateClient(XElement data)
        {
            XElement client = data.Element("client");
            string code = Text(client, "code"), name = Text(client, "name");
            if (code == "")
                throw new LimeError(Master.ERROR_REQUIRE_CODE);
            if (name == "")
                throw new LimeError(Master.ERROR_REQUIRE_NAME);
            if (ClientRecord(code) != null)
                throw new LimeError(Master.ERROR_DUPLICATE_CLIENT);
            Exec("INSERT INTO clients (code, name, category, id_number, control_account, contra_account, discount_account, interest_account) " +
                 "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", code, name, Text(client, "category"), Text(client, "idnumber"),
                 Master.KnownAccount(this, client, "controlaccount", ConfiguredAccount("default_clientcontrol_account"), Master.ERROR_UNKNOWN_CLIENTCONTROLACCOUNT),
                 Master.KnownAccount(this, client, "contraaccount", ConfiguredAccount("default_sales_account"), Master.ERROR_UNKNOWN_CONTRAACCOUNT),
                 Master.KnownAccount(this, client, "discountaccount", ConfiguredAccount("default_clientdiscount_account"), Master.ERROR_UNKNOWN_DISCOUNTACCOUNT),
                 Master.KnownAccount(this, client, "interestaccount", ConfiguredAccount("default_clientinterest_account"), Master.ERROR_UNKNOWN_INTERESTACCOUNT));
            return null;
        }

        // Code and name of every client, with the balance unless <without>balance</without>.
        internal XElement ListClients(XElement data)
        {
            bool balance = !data.Elements("without").Any(w => w.Value.Trim() == "balance");
            return new XElement("data", Rows("SELECT code, name, " + Master.Balance("CLNT", "c") + " AS balance FROM clients c ORDER BY code").Select(c =>
                new XElement("client", new XElement("code", c["code"]), new XElement("name", c["name"]),
                             balance ? new XElement("balance", Money(c["balance"])) : null)));
        }

        internal XElement GetClient(XElement data)
        {
            string code = Text(data, "clientcode");
            if (code == "")
                throw new LimeError(ERROR_REQUIRE_CLIENTCODE);
            var c = Rows("SELECT c.*, " + Master.Balance("CLNT", "c") + " AS balance FROM clients c WHERE upper(code) = upper(@p0)", code).FirstOrDefault();
            if (c == null)
                throw new LimeError(ERROR_UNKNOWN_CLIENT);
            return new XElement("data", new XElement("client",
                new XElement("code", c["code"]),
                new XElement("name", c["name"]),
                new XElement("category", c["category"]),
                new XElement("idnumber", c["id_number"]),
                new XElement("duedays", c["due_days"]),
                new XElement("creditlimit", Money(c["credit_limit"])),
                new XElement("overdueinterest", Quantity(c["overdue_interest"])),
                new XElement("currency", c["currency"]),
                new XElement("language", c["language"]),
                new XElement("country", c["country"]),
                new XElement("taxreference", c["tax_reference"]),
                new XElement("discount", Quantity(c["discount"])),
                new XElement("tag", c["tag"]),
                new XElement("accepteinvoice", Flag(c["accept_einvoice"])),
                new XElement("active", Flag(c["active"])),
                new XElement("controlaccount", c["control_account"]),
                new XElement("contraaccount", c["contra_account"]),
                new XElement("discountaccount", c["discount_account"]),
                new XElement("interestaccount", c["interest_account"]),
                new XElement("balance", Money(c["balance"])),
                new XElement("notes", c["notes"])));
        }

        internal XElement CreateSupplier(XElement data)
        {
            XElement supplier = data.Element("supplier");
            string code = Text(supplier, "code"), name = Text(supplier, "name");
            if (code == "")
                throw new LimeError(Master.ERROR_REQUIRE_CODE);
            if (name == "")
                throw new LimeError(Master.ERROR_REQUIRE_NAME);
            if (SupplierRecord(code) != null)
                throw new LimeError(Master.ERROR_DUPLICATE_SUPPLIER);
            Exec("INSERT INTO suppliers (code, name, category, id_number, control_account, contra_account, discount_account, interest_account) " +
                 "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", code, name, Text(supplier, "category"), Text(supplier, "idnumber"),
                 Master.KnownAccount(this, supplier, "controlaccount", ConfiguredAccount("default_suppliercontrol_account"), Master.ERROR_UNKNOWN_CONTROLACCOUNT),
                 Master.KnownAccount(this, supplier, "defaultcontraaccount", ConfiguredAccount("default_stock_account"), Master.ERROR_UNKNOWN_CONTRAACCOUNT),
                 Master.KnownAccount(this, supplier, "discountaccount", ConfiguredAccount("default_supplierdiscount_account"), Master.ERROR_UNKNOWN_DISCOUNTACCOUNT),
                 Master.KnownAccount(this, supplier, "interestaccount", ConfiguredAccount("default_supplierinterest_account"), Master.ERROR_UNKNOWN_INTERESTACCOUNT));
            return null;
        }

        internal XElement ListSuppliers(XElement data)
        {
            return new XElement("data", Rows("SELECT code, name FROM suppliers ORDER BY code").Select(s =>
                new XElement("supplier", new XElement("code", s["code"]), new XElement("name", s["name"]))));
        }

        internal XElement GetSupplier(XElement data)
        {
            string code = Text(data, "suppliercode");
            if (code == "")
                throw new LimeError(Master.ERROR_REQUIRE_SUPPLIERCODE);
            var s = Rows("SELECT s.*, " + Master.Balance("SPLR", "s") + " AS balance FROM suppliers s WHERE upper(code) = upper(@p0)", code).FirstOrDefault();
            if (s == null)
                throw new LimeError(ERROR_UNKNOWN_SUPPLIER);
            return new XElement("data", new XElement("supplier",
                new XElement("code", s["code"]),
                new XElement("name", s["name"]),
                new XElement("controlaccount", s["control_account"]),
                new XElement("defaultcontraaccount", s["contra_account"]),
                new XElement("discountaccount", s["discount_account"]),
                new XElement("interestaccount", s["interest_account"]),
                new XElement("category", s["category"]),
                new XElement("idnumber", s["id_number"]),
                new XElement("duedays", s["due_days"]),
                new XElement("creditlimit", Money(s["credit_limit"])),
                new XElement("overdueinterest", Quantity(s["overdue_interest"])),
                new XElement("currency", s["currency"]),
                new XElement("language", s["language"]),
                new XElement("country", s["country"]),
                new XElement("taxreference", s["tax_reference"]),
                new XElement("debtorcode", s["debtor_code"]),
                new XElement("tag", s["tag"]),
                new XElement("active", Flag(s["active"])),
                new XElement("balance", Money(s["balance"]))));
        }

        #endregion

        #region Inventory

        // Type physical or service; the tax types must exist; accounts left empty take the
        // configured defaults (stock, cost of sales, sales) and each must be in the chart.
        internal XElement AddInventoryItem(XElement data)
        {
            XElement item = data.Element("inventoryitem");
            string code = Text(item, "code"), description = Text(item, "shortdescription");
            if (code == "")
                throw new LimeError(Master.ERROR_REQUIRE_CODE);
            if (Scalar("SELECT 1 FROM inventory_items WHERE upper(code) = upper(@p0)", code) != null)
                throw new LimeError(Master.ERROR_DUPLICATE_INVENTORY_ITEM);
            if (description == "")
                throw new LimeError(Master.ERROR_REQUIRE_SHORTDESCRIPTION);
            string type = Text(item, "type").ToLowerInvariant();
            if (type == "")
                throw new LimeError(Master.ERROR_REQUIRE_ITEM_TYPE);
            if (type != "physical" && type != "service")
                throw new LimeError(Master.ERROR_INVALID_ITEM_TYPE);
            Exec("INSERT INTO inventory_items (code, short_description, long_description, category, type, active, tax_on_purchase, tax_on_sale, " +
                 "selling_price, supplier, barcode, control_account, contra_account, sales_account) " +
                 "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13)",
                 code, description, Text(item, "longdescription"), Text(item, "category"), type, Master.Flag(item, "active", true),
                 Master.KnownTaxType(this, item, "taxonpurchase"), Master.KnownTaxType(this, item, "taxonsale"), Number(item, "sellingprice"),
                 Text(item, "supplier"), Text(item, "barcode"),
                 Master.KnownAccount(this, item, "controlaccount", ConfiguredAccount("default_stock_account"), Master.ERROR_UNKNOWN_CONTROLACCOUNT),
                 Master.KnownAccount(this, item, "contraaccount", ConfiguredAccount("default_costofsale_account"), Master.ERROR_UNKNOWN_CONTRAACCOUNT),
                 Master.KnownAccount(this, item, "salesaccount", ConfiguredAccount("default_sales_account"), ERROR_UNKNOWN_ACCOUNT));
            return null;
        }

        // The stock count is what is left of the item's stock; a service item holds none.
        internal XElement GetInventoryItem(XElement data)
        {
            var i = Master.Item(this, Text(data, "itemcode"));
            return new XElement("data", new XElement("inventoryitem",
                new XElement("code", i["code"]),
                new XElement("shortdescription", i["short_description"]),
                new XElement("longdescription", i["long_description"]),
                new XElement("category", i["category"]),
                new XElement("type", i["type"]),
                new XElement("active", Flag(i["active"])),
                new XElement("taxonpurchase", i["tax_on_purchase"]),
                new XElement("taxonsale", i["tax_on_sale"]),
                new XElement("sellingprice", Quantity(i["selling_price"])),
                new XElement("stockcount", IsPhysical(i) ? Quantity(StockCount((string)i["code"])) : ""),
                new XElement("supplier", i["supplier"]),
                new XElement("barcode", i["barcode"]),
                new XElement("controlaccount", i["control_account"]),
                new XElement("contraaccount", i["contra_account"]),
                new XElement("salesaccount", i["sales_account"])));
        }

        // Changes the accounts the request names and keeps the others.
        internal XElement UpdateInventoryItem(XElement data)
        {
            XElement item = data.Element("inventoryitem");
            var i = Master.Item(this, Text(item, "code"));
            Exec("UPDATE inventory_items SET control_account = @p1, contra_account = @p2, sales_account = @p3 WHERE code = @p0", i["code"],
                 Master.KnownAccount(this, item, "controlaccount", (string)i["control_account"], Master.ERROR_UNKNOWN_CONTROLACCOUNT),
                 Master.KnownAccount(this, item, "contraaccount", (string)i["contra_account"], Master.ERROR_UNKNOWN_CONTRAACCOUNT),
                 Master.KnownAccount(this, item, "salesaccount", (string)i["sales_account"], ERROR_UNKNOWN_ACCOUNT));
            return null;
        }

        // Stock received into a physical item at a price on a date.
        internal XElement AddStock(XElement data)
        {
            XElement stock = data.Element("stock");
            var i = Master.Item(this, Text(stock, "itemcode"));
            if (!IsPhysical(i))
                throw new LimeError(Master.ERROR_INVALID_ITEM_TYPE);
            DateTime date = Day(stock, "date");
            decimal quantity = Number(stock, "quantity"), price = Number(stock, "price");
            if (quantity <= 0)
                throw new LimeError(Master.ERROR_INVALID_QUANTITY);
            if (price < 0)
                throw new LimeError(Master.ERROR_INVALID_PRICE);
            PutStock((string)i["code"], quantity, price, date);
            return null;
        }

        #endregion
    }

    // What the master-data functions share: the package's error codes they refuse with (the
    // program's LLConnection.ERROR_ values), the SQL they repeat and their checks of request values.
    internal static class Master
    {
        internal const int ERROR_INVALID_REQUEST = 4;
        internal const int ERROR_REQUIRE_ACCOUNTTYPE = 1001;
        internal const int ERROR_REQUIRE_CODE = 1009;
        internal const int ERROR_REQUIRE_FINCATEGORY = 1021;
        internal const int ERROR_REQUIRE_NAME = 1032;
        internal const int ERROR_REQUIRE_REPORTCATEGORY = 1039;
        internal const int ERROR_REQUIRE_SHORTDESCRIPTION = 1042;
        internal const int ERROR_REQUIRE_SUPPLIERCODE = 1045;
        internal const int ERROR_REQUIRE_ITEM_TYPE = 1067;
        internal const int ERROR_INVALID_ACTIVE = 2002;
        internal const int ERROR_INVALID_FINCATEGORY = 2021;
        internal const int ERROR_INVALID_PARENT = 2055;
        internal const int ERROR_INVALID_PRICE = 2060;
        internal const int ERROR_INVALID_QUANTITY = 2061;
        internal const int ERROR_INVALID_ITEM_TYPE = 2067;
        internal const int ERROR_DUPLICATE_CLIENT = 3001;
        internal const int ERROR_DUPLICATE_SUPPLIER = 3002;
        internal const int ERROR_DUPLICATE_ACCOUNT = 3003;
        internal const int ERROR_DUPLICATE_INVENTORY_ITEM = 3005;
        internal const int ERROR_DUPLICATE_BANKACCOUNT = 3007;
        internal const int ERROR_UNKNOWN_DUPLICATE = 3020;
        internal const int ERROR_UNKNOWN_DISCOUNTACCOUNT = 4002;
        internal const int ERROR_UNKNOWN_INTERESTACCOUNT = 4003;
        internal const int ERROR_UNKNOWN_CLIENTCONTROLACCOUNT = 4004;
        internal const int ERROR_UNKNOWN_CONTROLACCOUNT = 4005;
        internal const int ERROR_UNKNOWN_CONTRAACCOUNT = 4006;
        internal const int ERROR_UNKNOWN_ACCOUNTSUBTYPE = 4008;
        internal const int ERROR_UNKNOWN_CONFIGURATION = 4016;
        internal const int ERROR_UNKNOWN_REPORTCATEGORY = 4023;
        internal const int ERROR_UNKNOWN_ACCOUNTTYPE = 4024;
        internal const int ERROR_ACCOUNT_IN_USE = 15001;
        internal const int ERROR_ACCOUNT_NUMBER_MASK_MISMATCH = 16001;

        internal static readonly string[] CompanyFields =
        {
            "name", "registeredname", "registrationnumber", "taxnumber", "taxoffice", "vatregistrationnumber",
            "physicaladdress1", "physicaladdress2", "physicaladdress3", "physicaladdress4", "physicaladdress5", "physicaladdress6",
            "postaladdress1", "postaladdress2", "postaladdress3", "postaladdress4", "postaladdress5", "postaladdress6",
            "telephone", "cellphone", "fax", "website", "email", "beestatus"
        };

        internal static readonly string[] FinancialCategories = { "INC", "EXP", "ASS", "LIA", "EQU" };

        internal const string AccountSelect =
            "SELECT a.*, t.name AS account_type, r.name AS report_category FROM accounts a " +
            "JOIN account_types t ON t.id = a.account_type_id JOIN report_categories r ON r.id = a.report_category_id";

        internal const string AccountInUse =
            "SELECT EXISTS (SELECT 1 FROM accounts WHERE parent_account = @p0) " +
            "OR EXISTS (SELECT 1 FROM transactions WHERE account_number = @p0) " +
            "OR EXISTS (SELECT 1 FROM invoice_items WHERE item_type = 'ACCOUNT' AND reference = @p0) " +
            "OR EXISTS (SELECT 1 FROM credit_note_items WHERE item_type = 'ACCOUNT' AND reference = @p0) " +
            "OR EXISTS (SELECT 1 FROM configuration WHERE name LIKE '%\\_account' AND value = @p0) " +
            "OR EXISTS (SELECT 1 FROM tax_types WHERE account_number = @p0) " +
            "OR EXISTS (SELECT 1 FROM bank_accounts WHERE account_number = @p0) " +
            "OR EXISTS (SELECT 1 FROM clients WHERE @p0 IN (control_account, contra_account, discount_account, interest_account)) " +
            "OR EXISTS (SELECT 1 FROM suppliers WHERE @p0 IN (control_account, contra_account, discount_account, interest_account)) " +
            "OR EXISTS (SELECT 1 FROM inventory_items WHERE @p0 IN (control_account, contra_account, sales_account))";

        // What a client owes (debits less credits) or a supplier is owed (credits less debits) on
        // its control account, from the ledger lines that name it.
        internal static string Balance(string entityType, string alias)
        {
            string sum = entityType == "CLNT" ? "sum(t.debit - t.credit)" : "sum(t.credit - t.debit)";
            return "(SELECT coalesce(" + sum + ", 0) FROM transactions t WHERE t.entity_type = '" + entityType + "' " +
                   "AND t.entity_reference = " + alias + ".code AND t.account_number = " + alias + ".control_account)";
        }

        // A mask holds a 0 for every digit and the other characters as they stand, e.g. 0000/000.
        internal static bool FitsMask(string number, string mask)
        {
            if (mask == "")
                return true;
            if (number.Length != mask.Length)
                return false;
            for (int i = 0; i < mask.Length; i++)
                if (mask[i] == '0' ? !char.IsDigit(number[i]) : number[i] != mask[i])
                    return false;
            return true;
        }

        internal static bool Flag(XElement parent, string name, bool absent)
        {
            switch (Books.Text(parent, name).ToLowerInvariant())
            {
                case "": return absent;
                case "true": case "1": return true;
                case "false": case "0": return false;
                default: throw new LimeError(ERROR_INVALID_ACTIVE);
            }
        }

        // The id of the account type named (or numbered) by the value.
        internal static int AccountType(Books books, string value)
        {
            if (value == "")
                throw new LimeError(ERROR_REQUIRE_ACCOUNTTYPE);
            object id = books.Scalar("SELECT id FROM account_types WHERE upper(name) = upper(@p0) OR id::text = @p0", value);
            if (id == null)
                throw new LimeError(ERROR_UNKNOWN_ACCOUNTTYPE);
            return (int)id;
        }

        // The id of the report category with the value as code, name or id.
        internal static int ReportCategory(Books books, string value)
        {
            if (value == "")
                throw new LimeError(ERROR_REQUIRE_REPORTCATEGORY);
            object id = books.Scalar("SELECT id FROM report_categories WHERE upper(code) = upper(@p0) OR upper(name) = upper(@p0) OR id::text = @p0 " +
                                     "ORDER BY id LIMIT 1", value);
            if (id == null)
                throw new LimeError(ERROR_UNKNOWN_REPORTCATEGORY);
            return (int)id;
        }

        // The account the element names, or the fallback (a configured default, or the account
        // kept so far) when it names none; refused with the code when not in the chart.
        internal static string KnownAccount(Books books, XElement parent, string name, string fallback, int unknownCode)
        {
            string account = Books.Text(parent, name);
            if (account == "")
                account = fallback;
            if (account != "" && !books.AccountKnown(account))
                throw new LimeError(unknownCode);
            return account;
        }

        // The tax type the element names, as the package spells it; empty when none.
        internal static string KnownTaxType(Books books, XElement parent, string name)
        {
            string value = Books.Text(parent, name);
            if (value == "")
                return "";
            return (string)books.Scalar("SELECT name FROM tax_types WHERE upper(name) = upper(@p0)", value) ?? throw new LimeError(Books.ERROR_UNKNOWN_TAXTYPE);
        }

        internal static Dictionary<string, object> Item(Books books, string code)
        {
            if (code == "")
                throw new LimeError(Books.ERROR_REQUIRE_ITEMCODE);
            return books.ItemRecord(code) ?? throw new LimeError(Books.ERROR_UNKNOWN_ITEMCODE);
        }

        // Writes the request's fields over the bank account's; making it the default takes the
        // default from the others.
        internal static void SaveBankAccount(Books books, XElement bank, string name)
        {
            var b = books.Rows("SELECT * FROM bank_accounts WHERE name = @p0", name)[0];
            Func<string, string, object> field = (element, column) => bank.Element(element) == null ? b[column] : Books.Text(bank, element);
            string account = Books.Text(bank, "accountnumber");
            if (account == "")
                account = (string)b["account_number"];
            if (account == "")
                throw new LimeError(Books.ERROR_REQUIRE_ACCOUNTNUMBER);
            if (!books.AccountKnown(account))
                throw new LimeError(Books.ERROR_UNKNOWN_ACCOUNT);
            bool isDefault = Flag(bank, "default", (bool)b["is_default"]);
            if (isDefault)
                books.Exec("UPDATE bank_accounts SET is_default = false WHERE name <> @p0", name);
            books.Exec("UPDATE bank_accounts SET category = @p1, institution = @p2, institution_account = @p3, branch_name = @p4, branch_code = @p5, " +
                       "description = @p6, account_number = @p7, active = @p8, is_default = @p9 WHERE name = @p0",
                       name, field("category", "category"), field("institution", "institution"), field("institutionaccount", "institution_account"),
                       field("branchname", "branch_name"), field("branchcode", "branch_code"), field("description", "description"),
                       account, Flag(bank, "active", (bool)b["active"]), isDefault);
        }
    }
}
