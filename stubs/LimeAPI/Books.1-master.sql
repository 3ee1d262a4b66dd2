-- Stand-in for the accounting package's books: the configuration and the master data
-- (configuration keys, stored data, modules, company, users, groups, journals, account types,
-- report categories, the chart of accounts, tax types, payment types, bank accounts, clients,
-- suppliers, inventory items and their stock). The program reads clients, suppliers and
-- stock_items directly with SELECT * and positional reads (clsIntegrity.cs), so their first
-- columns are fixed: the numbers in the comments are those positions. Client, supplier and item
-- codes are kept as given and looked up without case. Idempotent: run once per database at
-- connect; the seed at the end is what a new, empty package starts with.

CREATE TABLE IF NOT EXISTS configuration (
    name text PRIMARY KEY,
    value text NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS stored_data (
    key text PRIMARY KEY,
    value text NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS modules (
    name text PRIMARY KEY,
    active boolean NOT NULL DEFAULT true,
    changed timestamp NOT NULL DEFAULT now()
);

-- The one company the books are kept for (id 1).
CREATE TABLE IF NOT EXISTS company (
    id integer PRIMARY KEY CHECK (id = 1),
    name text NOT NULL DEFAULT '',
    registeredname text NOT NULL DEFAULT '',
    registrationnumber text NOT NULL DEFAULT '',
    taxnumber text NOT NULL DEFAULT '',
    taxoffice text NOT NULL DEFAULT '',
    vatregistrationnumber text NOT NULL DEFAULT '',
    physicaladdress1 text NOT NULL DEFAULT '',
    physicaladdress2 text NOT NULL DEFAULT '',
    physicaladdress3 text NOT NULL DEFAULT '',
    physicaladdress4 text NOT NULL DEFAULT '',
    physicaladdress5 text NOT NULL DEFAULT '',
    physicaladdress6 text NOT NULL DEFAULT '',
    postaladdress1 text NOT NULL DEFAULT '',
    postaladdress2 text NOT NULL DEFAULT '',
    postaladdress3 text NOT NULL DEFAULT '',
    postaladdress4 text NOT NULL DEFAULT '',
    postaladdress5 text NOT NULL DEFAULT '',
    postaladdress6 text NOT NULL DEFAULT '',
    telephone text NOT NULL DEFAULT '',
    cellphone text NOT NULL DEFAULT '',
    fax text NOT NULL DEFAULT '',
    website text NOT NULL DEFAULT '',
    email text NOT NULL DEFAULT '',
    beestatus text NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS groups (
    name text PRIMARY KEY,
    description text NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS users (
    id serial PRIMARY KEY,
    name text NOT NULL UNIQUE,
    fullname text NOT NULL DEFAULT '',
    group_name text REFERENCES groups (name),
    emailaddress text NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS journals (
    name text PRIMARY KEY,
    description text NOT NULL DEFAULT ''
);

-- financial_category: INC, EXP, ASS, LIA or EQU.
CREATE TABLE IF NOT EXISTS account_types (
    id serial PRIMARY KEY,
    name text NOT NULL UNIQUE,
    description text NOT NULL DEFAULT '',
    financial_category text NOT NULL
);

CREATE TABLE IF NOT EXISTS report_categories (
    id serial PRIMARY KEY,
    code text NOT NULL UNIQUE,
    name text NOT NULL,
    parent text NOT NULL DEFAULT '',
    financial_category text NOT NULL,
    removable boolean NOT NULL DEFAULT true,
    reparentable boolean NOT NULL DEFAULT true,
    allow_accounts boolean NOT NULL DEFAULT true,
    position integer NOT NULL DEFAULT 0,
    level integer NOT NULL DEFAULT 0
);

-- The chart of accounts; subtype: LEDGER, BANK or TAX; parent_account empty on a main account.
CREATE TABLE IF NOT EXISTS accounts (
    number text PRIMARY KEY,
    name text NOT NULL,
    parent_account text NOT NULL DEFAULT '',
    account_type_id integer NOT NULL REFERENCES account_types (id),
    subtype text NOT NULL DEFAULT 'LEDGER',
    report_category_id integer NOT NULL REFERENCES report_categories (id),
    active boolean NOT NULL DEFAULT true,
    flags text NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS tax_types (
    name text PRIMARY KEY,
    percentage numeric(9,4) NOT NULL,
    account_number text NOT NULL DEFAULT ''
);

CREATE TABLE IF NOT EXISTS payment_types (
    name text PRIMARY KEY
);

-- account_number: the bank's ledger account.
CREATE TABLE IF NOT EXISTS bank_accounts (
    name text PRIMARY KEY,
    category text NOT NULL DEFAULT '',
    institution text NOT NULL DEFAULT '',
    institution_account text NOT NULL DEFAULT '',
    branch_name text NOT NULL DEFAULT '',
    branch_code text NOT NULL DEFAULT '',
    description text NOT NULL DEFAULT '',
    account_number text NOT NULL,
    active boolean NOT NULL DEFAULT true,
    is_default boolean NOT NULL DEFAULT false
);

CREATE TABLE IF NOT EXISTS clients (
    code text PRIMARY KEY,                      -- 0
    name text NOT NULL,                         -- 1
    category text NOT NULL DEFAULT '',
    id_number text NOT NULL DEFAULT '',
    control_account text NOT NULL DEFAULT '',
    contra_account text NOT NULL DEFAULT '',
    discount_account text NOT NULL DEFAULT '',
    interest_account text NOT NULL DEFAULT '',
    due_days integer NOT NULL DEFAULT 30,
    credit_limit numeric(18,2) NOT NULL DEFAULT 0,
    overdue_interest numeric(9,4) NOT NULL DEFAULT 0,
    currency text NOT NULL DEFAULT '',
    language text NOT NULL DEFAULT '',
    country text NOT NULL DEFAULT '',
    tax_reference text NOT NULL DEFAULT '',
    discount numeric(9,4) NOT NULL DEFAULT 0,
    tag text NOT NULL DEFAULT '',
    accept_einvoice boolean NOT NULL DEFAULT false,
    active boolean NOT NULL DEFAULT true,
    notes text NOT NULL DEFAULT ''
);
CREATE UNIQUE INDEX IF NOT EXISTS clients_code ON clients (upper(code));

CREATE TABLE IF NOT EXISTS suppliers (
    code text PRIMARY KEY,                      -- 0
    name text NOT NULL,                         -- 1
    category text NOT NULL DEFAULT '',
    id_number text NOT NULL DEFAULT '',
    control_account text NOT NULL DEFAULT '',
    contra_account text NOT NULL DEFAULT '',
    discount_account text NOT NULL DEFAULT '',
    interest_account text NOT NULL DEFAULT '',
    due_days integer NOT NULL DEFAULT 30,
    credit_limit numeric(18,2) NOT NULL DEFAULT 0,
    overdue_interest numeric(9,4) NOT NULL DEFAULT 0,
    currency text NOT NULL DEFAULT '',
    language text NOT NULL DEFAULT '',
    country text NOT NULL DEFAULT '',
    tax_reference text NOT NULL DEFAULT '',
    debtor_code text NOT NULL DEFAULT '',
    tag text NOT NULL DEFAULT '',
    active boolean NOT NULL DEFAULT true
);
CREATE UNIQUE INDEX IF NOT EXISTS suppliers_code ON suppliers (upper(code));

-- type: physical (kept in stock) or service; sales post to sales_account, the cost of what is
-- sold moves from control_account (stock) to contra_account (cost of sales).
CREATE TABLE IF NOT EXISTS inventory_items (
    code text PRIMARY KEY,
    short_description text NOT NULL,
    long_description text NOT NULL DEFAULT '',
    category text NOT NULL DEFAULT '',
    type text NOT NULL,
    active boolean NOT NULL DEFAULT true,
    tax_on_purchase text NOT NULL DEFAULT '',
    tax_on_sale text NOT NULL DEFAULT '',
    selling_price numeric(18,4) NOT NULL DEFAULT 0,
    supplier text NOT NULL DEFAULT '',
    barcode text NOT NULL DEFAULT '',
    control_account text NOT NULL DEFAULT '',
    contra_account text NOT NULL DEFAULT '',
    sales_account text NOT NULL DEFAULT ''
);
CREATE UNIQUE INDEX IF NOT EXISTS inventory_items_code ON inventory_items (upper(code));

-- Stock of physical items, one row per receipt of stock with what is left of it: the stock on
-- hand of an item is the sum of quantity over its rows.
CREATE TABLE IF NOT EXISTS stock_items (
    id serial PRIMARY KEY,                      -- 0
    item_code text NOT NULL REFERENCES inventory_items (code), -- 1
    quantity numeric(18,4) NOT NULL,            -- 2
    purchase_price numeric(18,4) NOT NULL,      -- 3
    purchase_date date NOT NULL                 -- 4
);
CREATE INDEX IF NOT EXISTS stock_items_item ON stock_items (item_code);

-- What a new package starts with: the account types and report categories its chart uses, the
-- accounts the program names (clsIntegrity.cs, frmOptionsSettings.cs) and those its
-- configuration defaults point at, the tax types the program sends by name or rate, one default
-- bank account, every configuration key, and the company record.
INSERT INTO account_types (id, name, description, financial_category) VALUES
    (1, 'Income', 'Income', 'INC'),
    (2, 'Expense', 'Expense', 'EXP'),
    (3, 'Asset', 'Asset', 'ASS'),
    (4, 'Equity', 'Equity', 'EQU'),
    (5, 'Liability', 'Liability', 'LIA')
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('account_types', 'id'), (SELECT max(id) FROM account_types));

INSERT INTO report_categories (id, code, name, financial_category, position) VALUES
    (1, 'SALES', 'Sales', 'INC', 1),
    (2, 'COSTOFSALES', 'Cost of Sales', 'EXP', 2),
    (3, 'OTHERINCOME', 'Other Income', 'INC', 3),
    (4, 'EXPENSES', 'Expenses', 'EXP', 4),
    (5, 'EQUITY', 'Owners Equity', 'EQU', 5),
    (6, 'CURRENTASSETS', 'Current Assets', 'ASS', 6),
    (7, 'CURRENTLIABILITIES', 'Current Liabilities', 'LIA', 7)
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('report_categories', 'id'), (SELECT max(id) FROM report_categories));

INSERT INTO accounts (number, name, account_type_id, subtype, report_category_id) VALUES
    ('1000/000', 'Sales', 1, 'LEDGER', 1),
    ('2000/000', 'Cost of Sales', 2, 'LEDGER', 2),
    ('2010/000', 'Services Rendered', 2, 'LEDGER', 2),
    ('2700/000', 'Discount Received for Cash', 1, 'LEDGER', 3),
    ('2750/000', 'Interest Received', 1, 'LEDGER', 3),
    ('3150/000', 'Bad Debts', 2, 'LEDGER', 4),
    ('3550/000', 'Discount Allowed for Cash', 2, 'LEDGER', 4),
    ('3900/000', 'Interest Paid', 2, 'LEDGER', 4),
    ('8000/000', 'Customer Control', 3, 'LEDGER', 6),
    ('8100/000', 'Inventory', 3, 'LEDGER', 6),
    ('8200/000', 'Sundry Customers', 3, 'LEDGER', 6),
    ('8300/000', 'Current Account', 3, 'BANK', 6),
    ('9000/000', 'Supplier Control', 5, 'LEDGER', 7),
    ('9200/000', 'Sundry Suppliers', 5, 'LEDGER', 7),
    ('9500/000', 'VAT / Tax Control Account', 5, 'TAX', 7)
ON CONFLICT DO NOTHING;

INSERT INTO tax_types (name, percentage, account_number) VALUES
    ('VAT', 15, '9500/000'),
    ('VAT14', 14, '9500/000'),
    ('Exempt', 0, '9500/000')
ON CONFLICT DO NOTHING;

INSERT INTO bank_accounts (name, category, description, account_number, active, is_default) VALUES
    ('Current Account', 'Bank', 'Current Account', '8300/000', true, true)
ON CONFLICT DO NOTHING;

INSERT INTO configuration (name, value) VALUES
    ('default_costofsale_account', '2000/000'),
    ('default_stock_account', '8100/000'),
    ('default_suppliercontrol_account', '9000/000'),
    ('default_clientcontrol_account', '8000/000'),
    ('default_sales_account', '1000/000'),
    ('default_services_rendered_account', '2010/000'),
    ('default_tax_account', '9500/000'),
    ('default_supplierdiscount_account', '2700/000'),
    ('default_clientdiscount_account', '3550/000'),
    ('default_supplierinterest_account', '3900/000'),
    ('default_clientinterest_account', '2750/000'),
    ('account_number_mask', '0000/000'),
    ('financial_year_start', to_char(date_trunc('year', current_date), 'MM-DD')),
    ('default_tax_type', 'VAT'),
    ('credit_check_enabled', 'false')
ON CONFLICT DO NOTHING;

INSERT INTO company (id) VALUES (1) ON CONFLICT DO NOTHING;
