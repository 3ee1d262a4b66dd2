-- Stand-in for the accounting package's books: the documents and the ledger (invoices, credit
-- notes, ledger transactions, payments, receipts and their allocations). The program reads
-- transactions, invoices, invoice_items, credit_notes and credit_note_items directly with
-- SELECT * and positional reads (clsIntegrity.cs), so their column order is fixed: the numbers
-- in the comments are those positions. Idempotent: run once per database at connect.

CREATE SEQUENCE IF NOT EXISTS trace_numbers;

-- One row per ledger line; the lines of one posting share a trace number.
CREATE TABLE IF NOT EXISTS transactions (
    id serial PRIMARY KEY,                      -- 0
    trace_number integer NOT NULL,              -- 1
    account_number text NOT NULL,               -- 2
    entity_type text NOT NULL DEFAULT '',       -- 3  CLNT, SPLR or empty
    entity_reference text NOT NULL DEFAULT '',  -- 4  client or supplier code
    document_type text NOT NULL,                -- 5  source type: JOURNAL, CLNT_INVOICE, ...
    source_reference text NOT NULL DEFAULT '',  -- 6  the package's document number
    user_reference text NOT NULL DEFAULT '',    -- 7  the reference the caller gave
    date date NOT NULL,                         -- 8
    entity_name text NOT NULL DEFAULT '',       -- 9
    currency text NOT NULL DEFAULT '168',       -- 10
    tax_type text NOT NULL DEFAULT '',          -- 11
    description text NOT NULL DEFAULT '',       -- 12
    tax_amount numeric(18,2) NOT NULL DEFAULT 0, -- 13
    debit numeric(18,2) NOT NULL DEFAULT 0,     -- 14
    credit numeric(18,2) NOT NULL DEFAULT 0,    -- 15
    reconciled boolean NOT NULL DEFAULT false,  -- 16
    recon_reference text NOT NULL DEFAULT '',   -- 17
    created timestamp NOT NULL DEFAULT now()    -- 18
);
CREATE INDEX IF NOT EXISTS transactions_account ON transactions (account_number, date);
CREATE INDEX IF NOT EXISTS transactions_trace ON transactions (trace_number);

-- Client (type CLNT) and supplier (type SPLR) invoices.
CREATE TABLE IF NOT EXISTS invoices (
    id serial PRIMARY KEY,                      -- 0
    type text NOT NULL,                         -- 1
    entity_code text NOT NULL,                  -- 2  client or supplier code
    reference text NOT NULL DEFAULT '',         -- 3  the package's number
    user_reference text NOT NULL DEFAULT '',    -- 4  the reference the caller gave
    date date NOT NULL,                         -- 5
    due_date date NOT NULL,                     -- 6
    discount_percentage numeric(9,4) NOT NULL DEFAULT 0, -- 7
    physical_address1 text NOT NULL DEFAULT '', -- 8
    physical_address2 text NOT NULL DEFAULT '', -- 9
    physical_address3 text NOT NULL DEFAULT '', -- 10
    physical_address4 text NOT NULL DEFAULT '', -- 11
    physical_address5 text NOT NULL DEFAULT '', -- 12
    note text NOT NULL DEFAULT '',              -- 13
    source_invoice_number text NOT NULL DEFAULT '', -- 14
    order_number text NOT NULL DEFAULT '',      -- 15
    salesrep_code text NOT NULL DEFAULT '',     -- 16
    branch_code text NOT NULL DEFAULT '',       -- 17
    processed boolean NOT NULL DEFAULT false,   -- 18
    total_discount numeric(18,2) NOT NULL DEFAULT 0,  -- 19
    total_tax numeric(18,2) NOT NULL DEFAULT 0,       -- 20
    total_inclusive numeric(18,2) NOT NULL DEFAULT 0, -- 21
    total_exclusive numeric(18,2) NOT NULL DEFAULT 0, -- 22
    amount_paid numeric(18,2) NOT NULL DEFAULT 0,     -- 23
    paid boolean NOT NULL DEFAULT false,        -- 24
    trace_number integer                        -- 25 set when processed
);

CREATE TABLE IF NOT EXISTS invoice_items (
    id serial PRIMARY KEY,                      -- 0
    invoice_id integer NOT NULL REFERENCES invoices (id) ON DELETE CASCADE, -- 1
    item_type text NOT NULL,                    -- 2  ITEM (inventory item) or ACCOUNT
    reference text NOT NULL,                    -- 3  item code or account number
    description text NOT NULL DEFAULT '',       -- 4
    quantity numeric(18,4) NOT NULL,            -- 5
    price numeric(18,4) NOT NULL,               -- 6  exclusive unit price
    discount_percentage numeric(9,4) NOT NULL DEFAULT 0, -- 7
    tax_type text NOT NULL DEFAULT '',          -- 8
    price_is_inclusive boolean NOT NULL DEFAULT false, -- 9
    position integer NOT NULL DEFAULT 0,        -- 10
    total_exclusive numeric(18,2) NOT NULL,     -- 11
    discount_amount numeric(18,2) NOT NULL,     -- 12
    tax_amount numeric(18,2) NOT NULL,          -- 13
    total_inclusive numeric(18,2) NOT NULL,     -- 14
    note text NOT NULL DEFAULT ''               -- 15
);

-- Client (CLNT) and supplier (SPLR) credit notes: the header has the positions of invoices.
CREATE TABLE IF NOT EXISTS credit_notes (
    id serial PRIMARY KEY,                      -- 0
    type text NOT NULL,                         -- 1
    entity_code text NOT NULL,                  -- 2
    reference text NOT NULL DEFAULT '',         -- 3
    user_reference text NOT NULL DEFAULT '',    -- 4
    date date NOT NULL,                         -- 5
    linked_invoice text NOT NULL DEFAULT '',    -- 6
    discount_percentage numeric(9,4) NOT NULL DEFAULT 0, -- 7
    physical_address1 text NOT NULL DEFAULT '', -- 8
    physical_address2 text NOT NULL DEFAULT '', -- 9
    physical_address3 text NOT NULL DEFAULT '', -- 10
    physical_address4 text NOT NULL DEFAULT '', -- 11
    physical_address5 text NOT NULL DEFAULT '', -- 12
    note text NOT NULL DEFAULT '',              -- 13
    source_reference text NOT NULL DEFAULT '',  -- 14
    order_number text NOT NULL DEFAULT '',      -- 15
    salesrep_code text NOT NULL DEFAULT '',     -- 16
    branch_code text NOT NULL DEFAULT '',       -- 17
    processed boolean NOT NULL DEFAULT false,   -- 18
    total_discount numeric(18,2) NOT NULL DEFAULT 0,  -- 19
    total_tax numeric(18,2) NOT NULL DEFAULT 0,       -- 20
    total_inclusive numeric(18,2) NOT NULL DEFAULT 0, -- 21
    total_exclusive numeric(18,2) NOT NULL DEFAULT 0, -- 22
    trace_number integer                        -- 23
);

CREATE TABLE IF NOT EXISTS credit_note_items (
    id serial PRIMARY KEY,                      -- 0
    item_type text NOT NULL,                    -- 1
    reference text NOT NULL,                    -- 2
    description text NOT NULL DEFAULT '',       -- 3
    quantity numeric(18,4) NOT NULL,            -- 4
    price numeric(18,4) NOT NULL,               -- 5
    discount_percentage numeric(9,4) NOT NULL DEFAULT 0, -- 6
    tax_type text NOT NULL DEFAULT '',          -- 7
    price_is_inclusive boolean NOT NULL DEFAULT false, -- 8
    credit_note_id integer NOT NULL REFERENCES credit_notes (id) ON DELETE CASCADE, -- 9
    total_exclusive numeric(18,2) NOT NULL,     -- 10
    discount_amount numeric(18,2) NOT NULL,     -- 11
    tax_amount numeric(18,2) NOT NULL,          -- 12
    total_inclusive numeric(18,2) NOT NULL,     -- 13
    note text NOT NULL DEFAULT '',              -- 14
    position integer NOT NULL DEFAULT 0         -- 15
);

-- Cashbook: money paid out of and received into a bank account, against a ledger account,
-- a client or a supplier (one of the three codes is set). The id is the number listed.
CREATE TABLE IF NOT EXISTS payments (
    id serial PRIMARY KEY,
    bank_account text NOT NULL,
    account_number text,
    client_code text,
    supplier_code text,
    date date NOT NULL,
    reference text NOT NULL DEFAULT '',
    description text NOT NULL DEFAULT '',
    tax_type text NOT NULL DEFAULT '',
    amount numeric(18,2) NOT NULL,
    tax_amount numeric(18,2) NOT NULL DEFAULT 0,
    payment_type text NOT NULL DEFAULT '',
    trace_number integer NOT NULL
);

CREATE TABLE IF NOT EXISTS receipts (
    id serial PRIMARY KEY,
    bank_account text NOT NULL,
    account_number text,
    client_code text,
    supplier_code text,
    date date NOT NULL,
    reference text NOT NULL DEFAULT '',
    description text NOT NULL DEFAULT '',
    tax_type text NOT NULL DEFAULT '',
    amount numeric(18,2) NOT NULL,
    tax_amount numeric(18,2) NOT NULL DEFAULT 0,
    payment_type text NOT NULL DEFAULT '',
    trace_number integer NOT NULL
);

-- Receipts allocated to client invoices (kind RECEIPT) and payments allocated to supplier
-- invoices (kind PAYMENT).
CREATE TABLE IF NOT EXISTS allocations (
    id serial PRIMARY KEY,
    kind text NOT NULL,
    invoice_id integer NOT NULL REFERENCES invoices (id) ON DELETE CASCADE,
    amount numeric(18,2) NOT NULL,
    created timestamp NOT NULL DEFAULT now()
);
