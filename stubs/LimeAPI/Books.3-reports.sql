-- Stand-in for the accounting package's books: its report scripts. A script is run by name
-- (ExecuteScript): content names the report it computes (Books.Reports.cs), type the form it
-- comes back in (pdf or csv); its variables are the values the report takes, with their
-- defaults. Idempotent: run once per database at connect; the seed is the scripts a new package
-- comes with.

CREATE TABLE IF NOT EXISTS scripts (
    name text PRIMARY KEY,
    category text NOT NULL DEFAULT '',
    description text NOT NULL DEFAULT '',
    language text NOT NULL DEFAULT '',
    type text NOT NULL,
    content text NOT NULL
);

CREATE TABLE IF NOT EXISTS script_variables (
    script_name text NOT NULL REFERENCES scripts (name) ON DELETE CASCADE,
    name text NOT NULL,
    position integer NOT NULL,
    datatype text NOT NULL,
    description text NOT NULL DEFAULT '',
    defaultvalue text NOT NULL DEFAULT '',
    PRIMARY KEY (script_name, name)
);

INSERT INTO scripts (name, category, description, language, type, content) VALUES
    ('Trial Balance', 'Reports', 'Debit or credit balance of each account for the period', 'builtin', 'pdf', 'TrialBalance'),
    ('Trial Balance CSV', 'Reports', 'Debit or credit balance of each account for the period, as CSV', 'builtin', 'csv', 'TrialBalance'),
    ('Income Statement', 'Reports', 'Income and expenses of this period and the previous one', 'builtin', 'pdf', 'IncomeStatement'),
    ('Income Statement CSV', 'Reports', 'Income and expenses of this period and the previous one, as CSV', 'builtin', 'csv', 'IncomeStatement'),
    ('Tax Report', 'Reports', 'Output and input tax per tax type for the period', 'builtin', 'pdf', 'TaxReport'),
    ('Tax Report CSV', 'Reports', 'Output and input tax per tax type for the period, as CSV', 'builtin', 'csv', 'TaxReport'),
    ('General Ledger', 'Reports', 'The lines of each account for the period with running balances', 'builtin', 'pdf', 'GeneralLedger'),
    ('General Ledger CSV', 'Reports', 'The lines of each account for the period with running balances, as CSV', 'builtin', 'csv', 'GeneralLedger')
ON CONFLICT DO NOTHING;

INSERT INTO script_variables (script_name, name, position, datatype, description, defaultvalue)
SELECT s.name, v.name, v.position, v.datatype, v.description, v.defaultvalue
FROM scripts s JOIN (VALUES
    ('TrialBalance', 'm_thisStartDate', 1, 'date', 'First day of the period', ''),
    ('TrialBalance', 'm_thisEndDate', 2, 'date', 'Last day of the period', ''),
    ('TrialBalance', 'm_showAllAccounts', 3, 'boolean', 'List accounts with a nil balance too', 'false'),
    ('TrialBalance', 'm_includeYearEnd', 4, 'boolean', 'Count the year end journals of the period', 'true'),
    ('TrialBalance', 'branchCode', 5, 'text', 'Branch', 'All Branches'),
    ('IncomeStatement', 'e_thisPeriodStart', 1, 'date', 'First day of this period', ''),
    ('IncomeStatement', 'e_thisPeriodEnd', 2, 'date', 'Last day of this period', ''),
    ('IncomeStatement', 'e_prevPeriodStart', 3, 'date', 'First day of the previous period', ''),
    ('IncomeStatement', 'e_prevPeriodEnd', 4, 'date', 'Last day of the previous period', ''),
    ('IncomeStatement', 'e_excludeYearEnd', 5, 'boolean', 'Leave out the year end journals', 'false'),
    ('IncomeStatement', 'branchCode', 6, 'text', 'Branch', 'All Branches'),
    ('TaxReport', 'e_startDate', 1, 'date', 'First day of the period', ''),
    ('TaxReport', 'e_endDate', 2, 'date', 'Last day of the period', ''),
    ('TaxReport', 'e_showDetails', 3, 'boolean', 'List each tax line under its tax type', 'false'),
    ('TaxReport', 'branchCode', 4, 'text', 'Branch', 'All Branches'),
    ('GeneralLedger', 'm_thisStartDate', 1, 'date', 'First day of the period', ''),
    ('GeneralLedger', 'm_thisEndDate', 2, 'date', 'Last day of the period', ''),
    ('GeneralLedger', 'branchCode', 3, 'text', 'Branch', 'All Branches')
) AS v (content, name, position, datatype, description, defaultvalue) ON v.content = s.content
ON CONFLICT DO NOTHING;
