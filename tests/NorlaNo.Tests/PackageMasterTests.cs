/*
 * Tests the accounting package's master data and configuration through the program's wrapper
 * classes. Each test calls a create, update or delete wrapper and then reads the result back
 * through the list and get wrappers of the same class. A refusal shows as a false return; for
 * clients, suppliers and inventory items it also comes back as an out error code, which the tests
 * compare with LLConnection's constants. Clear deletes leftovers over a direct PostgreSQL
 * connection instead of the wrappers. Set rewrites all eleven account defaults at once, so a test
 * can vary just two of them.
 */
using System;
using System.Linq;
using NorlaNo.Classes;
using Npgsql;
using Xunit;

namespace NorlaNo.Tests
{
    // The connection, configuration and master data of the accounting package, through the
    // program's wrappers against the package stand-in. Each test first clears the records it owns
    // (codes starting PMTEST, accounts 7990/...), so it repeats on books that keep earlier runs.
    public class PackageMasterTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test method, so this runs before each test.
        /// </summary>
        public PackageMasterTests()
        {
            // As frmMainAccounting does at login, before any refusal is read.
            PublicVariables.MyErrorMessages = LLConnection.CreateErrorMessageList();
        }

        [Fact]
        public void TestConnectionAnswersEcho()
        {
            // Clear makes the same check before its direct SQL, so a failure here also explains
            // failures in the tests that clear rows.
            Assert.True(LLConnection.TestConnection());
        }

        [Fact]
        public void ConfigurationDefaultsNameAccountsOfTheChart()
        {
            var config = Configuration.GetConfiguration(LLConnection.GetConnection());
            // Only the account numbers are kept, so each default below is matched by plain string
            // equality.
            var numbers = GLAccounts.ListAccounts(LLConnection.GetConnection()).Select(a => a.GLAccountNo).ToList();

            var accounts = new[] { config.default_costofsale_account, config.default_stock_account, config.default_suppliercontrol_account,
                                   config.default_clientcontrol_account, config.default_sales_account, config.default_services_rendered_account,
                                   config.default_tax_account, config.default_supplierdiscount_account, config.default_clientdiscount_account,
                                   config.default_supplierinterest_account, config.default_clientinterest_account };
            // A default that is empty, or that names an account missing from the chart, fails
            // here; the array holds the same eleven defaults that Set passes.
            Assert.All(accounts, a => Assert.Contains(a, numbers));
            // The default tax type must match the TType of one listed tax type exactly.
            Assert.Contains(TaxTypes.ListTaxTypes(LLConnection.GetConnection()), t => t.TType == config.default_tax_type);
            // These three settings are checked only for being present, not for their format.
            Assert.False(string.IsNullOrEmpty(config.account_number_mask));
            Assert.False(string.IsNullOrEmpty(config.financial_year_start));
            Assert.False(string.IsNullOrEmpty(config.credit_check_enabled));
        }

        [Fact]
        public void SetAccountsConfigurationStoresTheDefaultsAndRefusesAnUnknownAccount()
        {
            // c is the configuration as found; the finally block restores from it, so a failing
            // assert does not leave the test values behind for later tests.
            var c = Configuration.GetConfiguration(LLConnection.GetConnection());
            try
            {
                // Moves supplier interest to 3150/000 and passes the tax account unchanged.
                Set(c, "3150/000", c.default_tax_account);
                Assert.Equal("3150/000", Configuration.GetConfiguration(LLConnection.GetConnection()).default_supplierinterest_account);

                // Sends the original supplier interest account together with 7990/999, an account
                // number the test expects to be unknown. Had the package applied any part of this
                // call, supplier interest would have gone back to its original value, so the two
                // asserts below show that the whole call was refused, not just its tax field.
                Set(c, c.default_supplierinterest_account, "7990/999");
                var after = Configuration.GetConfiguration(LLConnection.GetConnection());
                Assert.Equal("3150/000", after.default_supplierinterest_account);
                Assert.Equal(c.default_tax_account, after.default_tax_account);
            }
            finally
            {
                // Puts both original values back; the other nine defaults were passed unchanged
                // from c in every call.
                Set(c, c.default_supplierinterest_account, c.default_tax_account);
            }
        }

        [Fact]
        public void CreatedAccountIsListedUnderItsTypeAndCanBeDeleted()
        {
            // Without this, a repeated run would fail at CreateAccount because the number would
            // already be taken.
            Clear("DELETE FROM accounts WHERE number = '7990/001'");

            Assert.True(GLAccounts.CreateAccount(LLConnection.GetConnection(), "7990/001", "PMTEST Postage", "Expense", "LEDGER", "", "EXPENSES"));
            var account = GLAccounts.ListAccounts(LLConnection.GetConnection()).Single(a => a.GLAccountNo == "7990/001");
            Assert.Equal("Expense", account.GLAccountType);
            // The package is expected to store the Expense type under type ID 2.
            Assert.Equal(2, account.GLAccountTypeID);
            // The account must also appear in the expense-only name list, not just in the full
            // list.
            Assert.Contains(GLAccounts.ListExpenseAccountsNameOnly(LLConnection.GetConnection()), a => a.GLAccountNo == "7990/001");

            // The account is freshly created and has no postings, so deletion succeeds here,
            // unlike 8000/000 in the next test.
            Assert.True(GLAccounts.DeleteAccount(LLConnection.GetConnection(), "7990/001"));
            Assert.DoesNotContain(GLAccounts.ListAccounts(LLConnection.GetConnection()), a => a.GLAccountNo == "7990/001");
        }

        [Fact]
        public void AccountInUseStaysAndTakenNumberIsRefused()
        {
            Assert.False(GLAccounts.DeleteAccount(LLConnection.GetConnection(), "8000/000"));
            // 1000/000 already exists; the name check after it shows that the refused create did
            // not overwrite the existing account.
            Assert.False(GLAccounts.CreateAccount(LLConnection.GetConnection(), "1000/000", "Other sales", "Income", "LEDGER", "", "SALES"));
            Assert.Equal("Sales", GLAccounts.ListAccounts(LLConnection.GetConnection()).Single(a => a.GLAccountNo == "1000/000").GLAccountName);
        }

        [Fact]
        public void CreatedClientIsListedAndItsCodeAgainGivesDuplicateClient()
        {
            Clear("DELETE FROM clients WHERE code = 'PMTEST-C1'");
            int err;

            // The first account argument, 8000/000, is the control account read back below; err is
            // set to 0 when the create succeeds.
            Assert.True(Clients.CreateClient(LLConnection.GetConnection(), "PMTEST-C1", "Mole & Sons", "8000/000", "1000/000", "3550/000", "2750/000", "Retail", "7001", out err));
            Assert.Equal(0, err);
            Assert.Contains(Clients.ListClients(LLConnection.GetConnection()), c => c.code == "PMTEST-C1" && c.name == "Mole & Sons");
            Assert.Equal("8000/000", Clients.GetClient(LLConnection.GetConnection(), "PMTEST-C1").controlaccount);

            // The same code with another name is refused with the duplicate-client code, which
            // replaces the 0 left in err.
            Assert.False(Clients.CreateClient(LLConnection.GetConnection(), "PMTEST-C1", "Again", "8000/000", "1000/000", "3550/000", "2750/000", "Retail", "7001", out err));
            Assert.Equal(LLConnection.ERROR_DUPLICATE_CLIENT, err);
        }

        [Fact]
        public void ClientOnAnAccountOutsideTheChartIsRefused()
        {
            Clear("DELETE FROM clients WHERE code = 'PMTEST-C2'");
            int err;

            // 7990/998 is given as the control account and is not in the chart; the create fails
            // with that specific code and leaves no client behind.
            Assert.False(Clients.CreateClient(LLConnection.GetConnection(), "PMTEST-C2", "Nobody", "7990/998", "1000/000", "3550/000", "2750/000", "Retail", "", out err));
            Assert.Equal(LLConnection.ERROR_UNKNOWN_CLIENTCONTROLACCOUNT, err);
            Assert.DoesNotContain(Clients.ListClients(LLConnection.GetConnection()), c => c.code == "PMTEST-C2");
        }

        [Fact]
        public void CreatedSupplierIsListedAndItsCodeAgainGivesDuplicateSupplier()
        {
            Clear("DELETE FROM suppliers WHERE code = 'PMTEST-S1'");
            int err;

            // The second account argument, 8100/000, is read back below as the supplier's contra
            // account.
            Assert.True(Suppliers.CreateSupplier(LLConnection.GetConnection(), "PMTEST-S1", "Stock House", "9000/000", "8100/000", "2700/000", "3900/000", "Stock", "ACC1", out err));
            Assert.Contains(Suppliers.ListSuppliers(LLConnection.GetConnection()), s => s.code == "PMTEST-S1" && s.name == "Stock House");
            Assert.Equal("8100/000", Suppliers.GetSupplier(LLConnection.GetConnection(), "PMTEST-S1").contraaccount);

            // The code is sent in lower case and still counts as a duplicate, so the package
            // matches supplier codes without regard to case.
            Assert.False(Suppliers.CreateSupplier(LLConnection.GetConnection(), "pmtest-s1", "Again", "9000/000", "8100/000", "2700/000", "3900/000", "Stock", "ACC1", out err));
            Assert.Equal(LLConnection.ERROR_DUPLICATE_SUPPLIER, err);
        }

        [Fact]
        public void AddedBankAccountIsListedWithItsChanges()
        {
            // Both statements run in one command; the bank account row is removed before the
            // ledger account it was added on.
            Clear("DELETE FROM bank_accounts WHERE name = 'PMTEST Bank'; DELETE FROM accounts WHERE number = '7990/002'");
            // The bank account is added on its own ledger account, which must exist first.
            Assert.True(GLAccounts.CreateAccount(LLConnection.GetConnection(), "7990/002", "PMTEST Bank", "Asset", "BANK", "", "CURRENTASSETS"));

            Assert.True(BankAccounts.AddBankAccount(LLConnection.GetConnection(), "PMTEST Bank", "Bank", "First Bank", "62000001", "Main", "250655", "Second account", "7990/002", true, false));
            // Only the description and the first boolean differ between the add and this update;
            // the asserts then find the new description and Active false.
            Assert.True(BankAccounts.UpdateBankAccount(LLConnection.GetConnection(), "PMTEST Bank", "Bank", "First Bank", "62000001", "Main", "250655", "Wages account", "7990/002", false, false));
            var bank = BankAccounts.ListBankAccounts(LLConnection.GetConnection()).Single(b => b.Name == "PMTEST Bank");
            Assert.Equal("7990/002", bank.AccountNumber);
            Assert.Equal("Wages account", bank.Description);
            Assert.False(bank.Active);
            // Exactly one bank account in the whole list may be the default, including the ones
            // left by other tests.
            Assert.Single(BankAccounts.ListBankAccounts(LLConnection.GetConnection()), b => b.Default);
        }

        [Fact]
        public void AddedStockIsCountedOnTheInventoryItem()
        {
            // The item's stock rows go before the item itself, in one command.
            Clear("DELETE FROM stock_items WHERE item_code = 'PMTEST-I1'; DELETE FROM inventory_items WHERE code = 'PMTEST-I1'");
            int err;

            // "terror" holds the text the program takes for a refusal; the item must still read.
            Assert.True(InventoryClass.AddInventoryItem(LLConnection.GetConnection(), "PMTEST-I1", "Anti-terror film", "", "GLASS", "physical", true, "VAT", "VAT",
                                                        12.5f, "PMTEST-S1", "600100", "8100/000", "2000/000", "1000/000", out err));
            // Additions of 3 and 2 must give a count of 5. The second addition uses the code in
            // lower case, so stock lands on the same item whatever the case.
            Assert.True(InventoryClass.AddStock(LLConnection.GetConnection(), new DateTime(2077, 7, 1), "PMTEST-I1", 3, 4.5f));
            Assert.True(InventoryClass.AddStock(LLConnection.GetConnection(), new DateTime(2077, 7, 2), "pmtest-i1", 2, 5f));
            // Read back by the code as created; only the count, type and description are checked,
            // not the unit costs given to AddStock.
            var item = InventoryClass.GetInventoryItem(LLConnection.GetConnection(), "PMTEST-I1");
            Assert.Equal(5f, item.stockcount);
            Assert.Equal("physical", item.type);
            Assert.Equal("Anti-terror film", item.shortdescription);

            // A second item under the same code is refused with the duplicate-item code, even with
            // other values.
            Assert.False(InventoryClass.AddInventoryItem(LLConnection.GetConnection(), "PMTEST-I1", "Again", "", "GLASS", "physical", true, "VAT", "VAT",
                                                         1f, "", "", "8100/000", "2000/000", "1000/000", out err));
            Assert.Equal(LLConnection.ERROR_DUPLICATE_INVENTORY_ITEM, err);
        }

        [Fact]
        public void TaxTypesGiveTheNamesPostingLooksUpByRate()
        {
            var types = TaxTypes.ListTaxTypes(LLConnection.GetConnection());

            // First takes the first type in list order with that rate, so if two types share a
            // rate, the list order decides which name comes back.
            Assert.Equal("VAT", types.First(t => t.Percentage == 15).TType);
            Assert.Equal("VAT14", types.First(t => t.Percentage == 14).TType);
            // A zero-rate type must exist, whatever its name.
            Assert.Contains(types, t => t.Percentage == 0);
        }

        [Fact]
        public void CompanyDetailsComeBackAsUpdated()
        {
            // Fields not set in the initializer stay null on the object.
            var company = new Configuration.CompanyInfo { name = "Smith & Sons", registeredname = "Smith & Sons (Pty) Ltd", registrationnumber = "2001/012345/07", taxnumber = "9001", telephone = "021 555 0100" };

            // The company details are overwritten and not restored after the test.
            Assert.True(Configuration.UpdateCompanyDetails(LLConnection.GetConnection(), company));
            var read = Configuration.GetCompanyDetails(LLConnection.GetConnection());
            Assert.Equal("Smith & Sons", read.name);
            Assert.Equal("2001/012345/07", read.registrationnumber);
            Assert.Equal("021 555 0100", read.telephone);
        }

        /// <summary>
        /// Passes every default from c except tax and supplier interest. SetAccountsConfiguration
        /// takes them in a different order from the properties listed in the defaults test, so an
        /// argument moved here would swap two defaults without any error.
        /// </summary>
        private static void Set(Configuration.LLConfiguration c, string supplierInterest, string tax)
        {
            Configuration.SetAccountsConfiguration(LLConnection.GetConnection(), c.default_sales_account, c.default_costofsale_account, c.default_stock_account,
                tax, c.default_clientcontrol_account, c.default_clientdiscount_account, c.default_clientinterest_account,
                c.default_suppliercontrol_account, c.default_supplierdiscount_account, supplierInterest, c.default_services_rendered_account);
        }

        // Removes what an earlier run of a test left in the package's database.
        private static void Clear(string sql)
        {
            // The package makes its books on the first connection.
            Assert.True(LLConnection.TestConnection());
            // Uses a direct Npgsql connection from the AccDirectConnection app setting rather than
            // the wrappers, so callers can remove rows that no wrapper deletes.
            using (var conn = new NpgsqlConnection(System.Configuration.ConfigurationManager.AppSettings["AccDirectConnection"]))
            {
                conn.Open();
                // The command text may hold several statements separated by semicolons, as some
                // callers pass, and all of them run in this one call.
                using (var cmd = new NpgsqlCommand(sql, conn))
                    cmd.ExecuteNonQuery();
            }
        }
    }
}
