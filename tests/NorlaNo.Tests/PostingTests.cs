/*
 * Tests the accounting run's posting steps across two databases. Each test writes rows into the
 * program's SQL database through the LINQ data contexts (Sql, Scalar) and calls the steps of the
 * posting class through Run. It then reads the results from the package's PostgreSQL books (Books)
 * and from the posted flags back in the SQL database. Every row a test writes carries a code built
 * from a new GUID, so queries filtered by it see only that test's rows. Masters posts the client,
 * supplier and items first, since the documents refer to them; the other helpers only insert rows,
 * and the last test leaves all the steps to the main window.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NorlaNo.Classes;
using Npgsql;
using Xunit;

namespace NorlaNo.Tests
{
    // The automatic posting run of frmMainAccounting (LoadReport): each step as it calls it, on rows
    // the test puts into the SQL database under a new code, checked in the package's books and in
    // the posted flags. A step posts every pending row, so rows of earlier runs only add to it.
    [Collection("Forms")]
    public class PostingTests
    {
        /// <summary>
        /// A new value for each test, as xUnit creates a new instance per test method. The suffixes
        /// S, V, R, N, C, D, L, E, Z and P and the prefixes A, U and R turn it into the test's
        /// other document numbers and references.
        /// </summary>
        private readonly string code = "P" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        /// <summary>
        /// Taken once per test, so every insert and every date filter in the books uses the same
        /// moment and day.
        /// </summary>
        private readonly DateTime now = DateTime.Now;
        /// <summary>
        /// Reads the configuration that the constructor stores in the shared PublicVariables field.
        /// </summary>
        private static Configuration.LLConfiguration Config => PublicVariables.MyConfiguration;
        /// <summary>
        /// Static, so it is looked up once, when the class is first used; First throws if the
        /// package lists no default bank account.
        /// </summary>
        private static readonly string Bank = BankAccounts.ListBankAccounts(LLConnection.GetConnection()).First(b => b.Default).Name;
        /// <summary>
        /// The account that the brought-forward balances are posted against.
        /// </summary>
        private const string Suspense = "9200/000";
        private string Stock => code + "S";
        private string Service => code + "V";

        public PostingTests()
        {
            // As frmMainAccounting does at login.
            PublicVariables.MyErrorMessages = LLConnection.CreateErrorMessageList();
            // Config reads this value, so it must be set before any helper uses the default
            // accounts.
            PublicVariables.MyConfiguration = Configuration.GetConfiguration(LLConnection.GetConnection());
            // The options the run reads: documents from today on, processed at once, banks by name.
            Sql("INSERT INTO AccConfig (AutoProcess, BBFCompleted, ConfigCompleted, EnableBBF, EnableBBFVAT, EnableGiftCard, EnableJournals, InitialDate, " +
                "InitialDateSet, PostInterval, ProcessInterval) SELECT 1, 1, 1, 0, 0, 0, 1, {0}, 1, 30000, 30000 FROM DUAL WHERE NOT EXISTS (SELECT ID FROM AccConfig)", now.Date);
            // Runs whether or not the insert added a row and sets every AccConfig row: the initial
            // date becomes today, and all three bank settings take the same default bank name, as
            // {1} is used three times.
            Sql("UPDATE AccConfig SET AutoProcess = 1, EnableJournals = 1, EnableGiftCard = 0, InitialDate = {0}, CashBankAccount = {1}, CreditEFTBankAccount = {1}, " +
                "EFTBankAccount = {1}, ServiceCostAccount = '', SuspenseAccount = {2}", now.Date, Bank, Suspense);
            // With this at 0, invoice lines of 2 × 100 and 1 × 200 are expected in the books at
            // 460, that is 400 plus 15%.
            Sql("UPDATE Parameters SET RetailPriceInclusive = 0");
        }

        [Fact]
        public void NewItemsClientsAndSuppliersArePostedAndDuplicatesCountAsPosted()
        {
            Masters();
            // The group row written by MasterRows gives the stock item its sales and cost-of-sale
            // accounts, both of them the configuration's defaults.
            Assert.Equal("PHYSICAL/" + Config.default_sales_account + "/" + Config.default_costofsale_account,
                         Books("SELECT upper(type) || '/' || sales_account || '/' || contra_account FROM inventory_items WHERE code = @p0", Stock));
            // The labour item, marked as labour and non-stock, arrives as a service.
            Assert.Equal("SERVICE", Books("SELECT upper(type) FROM inventory_items WHERE code = @p0", Service));
            // The client's name is the customer name with its initial J appended.
            Assert.Equal("Client " + code + " J", Books("SELECT name FROM clients WHERE code = @p0", code));
            Assert.Equal("Supplier " + code, Books("SELECT name FROM suppliers WHERE code = @p0", code));
            // Inventory.Posted, Customer.PrintProformaSerials and Supplier.OpenItem serve as the
            // posted flags of the three master rows.
            Assert.Equal(new object[] { true, true, true }, Flags());

            // Sent again, the package refuses them as existing (3005, 3001, 3002): posted all the same.
            Sql("UPDATE Inventory SET Posted = 0 WHERE PartNumber = {0}", Stock);
            // Clearing the flags makes the rows pending again for the steps below.
            Sql("UPDATE Customer SET PrintProformaSerials = 0 WHERE CustomerNumber = {0}", code);
            Sql("UPDATE Supplier SET OpenItem = 0 WHERE SupplierNumber = {0}", code);
            Run(MelvinixPostings.GetInventoryToPost, MelvinixPostings.GetCustToPost, MelvinixPostings.GetSuppToPost);
            Assert.Equal(new object[] { true, true, true }, Flags());
            // The refused duplicate leaves one client, not two.
            Assert.Equal(1L, Books("SELECT count(*) FROM clients WHERE code = @p0", code));
        }

        [Fact]
        public void OpeningBalancesAreBroughtForwardAgainstSuspense()
        {
            // The balances belong to this test's client and supplier, which the package must know
            // first.
            Masters();
            Balances();

            // Other clients with a balance may be unknown to the package: their messages are answered.
            Run(() => MelvinixPostings.CustomersProcessBBF(now.Date), () => MelvinixPostings.SuppliersProcessBBF(now.Date), MelvinixPostings.UpdateBBFCompleted);
            // The client's 250 from before the initial date arrives as a debit on the client,
            // dated on the initial date, against a 250 credit on suspense under the client's code.
            Assert.Equal(250m, Books("SELECT sum(debit) FROM transactions WHERE entity_type = 'CLNT' AND entity_reference = @p0 AND date = @p1", code, now.Date));
            Assert.Equal(250m, Books("SELECT sum(credit) FROM transactions WHERE account_number = @p1 AND user_reference = @p0", code, Suspense));
            // The supplier's -400 journal arrives the other way round: 400 credited to the
            // supplier and debited to suspense.
            Assert.Equal(400m, Books("SELECT sum(credit) FROM transactions WHERE entity_type = 'SPLR' AND entity_reference = @p0 AND date = @p1", code, now.Date));
            Assert.Equal(400m, Books("SELECT sum(debit) FROM transactions WHERE account_number = @p1 AND user_reference = @p0", code, Suspense));
            // MIN runs over all AccConfig rows, so the flag must be set on each of them.
            Assert.Equal(true, Scalar("SELECT MIN(BBFCompleted) FROM AccConfig"));
        }

        [Fact]
        public void GrvBecomesAProcessedSupplierInvoice()
        {
            Masters();
            Grv();
            Run(MelvinixPostings.GetGRVToPost);
            Assert.Equal(true, Scalar("SELECT Posted FROM GRVHeader WHERE GRVNumber = {0}", code));
            // Five at 50 make 250 before tax; with 15% VAT the supplier is credited 287.50.
            Assert.Equal(287.5m, Books("SELECT sum(credit) FROM transactions WHERE entity_type = 'SPLR' AND entity_reference = @p0", code));
            // The package held none of the new item before, so the five received are its whole
            // stock.
            Assert.Equal(5m, Books("SELECT sum(quantity) FROM stock_items WHERE item_code = @p0", Stock));
        }

        [Fact]
        public void ProcessedSupplierReturnBecomesASupplierCreditNote()
        {
            Masters();
            Grv();
            SupplierReturns();
            // The receipt runs first, so the package already holds the five that the return takes
            // from.
            Run(MelvinixPostings.GetGRVToPost, MelvinixPostings.GetSupplierCreditNotesToPost);
            Assert.Equal(true, Scalar("SELECT Posted FROM CCVHeader WHERE CCVNumber = {0}", code + "R"));
            // A return not yet processed in the stock system waits.
            Assert.Equal(false, Scalar("SELECT Posted FROM CCVHeader WHERE CCVNumber = {0}", code + "N"));
            // Two at 50 plus 15% VAT gives 115 debited to the supplier; the unprocessed return
            // adds nothing.
            Assert.Equal(115m, Books("SELECT sum(debit) FROM transactions WHERE entity_type = 'SPLR' AND entity_reference = @p0", code));
            // The 5 received less the 2 returned leaves 3.
            Assert.Equal(3m, Books("SELECT sum(quantity) FROM stock_items WHERE item_code = @p0", Stock));
        }

        [Fact]
        public void InvoiceShortOfStockIsProcessedAfterTheStockIsAddedAndBooksItsServiceCost()
        {
            Masters();
            Invoice(code, code);
            Run(MelvinixPostings.GetInvoicesToPost);
            Assert.Equal(true, Scalar("SELECT Posted FROM InvoiceHeader WHERE InvoiceNumber = {0}", code));
            Assert.Equal(true, Books("SELECT processed FROM invoices WHERE user_reference = @p0", code));
            // Two at 100 and one at 200 make 400; with 15% VAT the client is debited 460.
            Assert.Equal(460m, Books("SELECT sum(debit) FROM transactions WHERE entity_type = 'CLNT' AND entity_reference = @p0", code));
            // The package had none of the stock item: two were added at the last received cost, then sold.
            Assert.Equal(0m, Books("SELECT sum(quantity) FROM stock_items WHERE item_code = @p0", Stock));
            // Two sold at the last received cost of 40 put 80 on cost of sale, outside the
            // journals.
            Assert.Equal(80m, Books("SELECT sum(debit) FROM transactions WHERE account_number = @p1 AND user_reference = @p0 AND document_type <> 'JOURNAL'", code,
                                    Config.default_costofsale_account));
            // The service line's cost: cost of sale against services rendered.
            Assert.Equal(30m, Books("SELECT sum(credit) FROM transactions WHERE account_number = @p1 AND user_reference = @p0 AND document_type = 'JOURNAL'", code,
                                    Config.default_services_rendered_account));

            // A line with no last received cost goes at a cost of 0.
            Sql("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, ClosedDate, Cancelled, IsWholesale, TransactionClosed, Posted, Notes) VALUES ({0}, {1}, {2}, 0, 0, 1, 0, '')",
                code + "Z", code, now);
            // A single service line, with LastReceivedCost NULL.
            Sql("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Description, Quantity, UnitPrice, Discount, TAX, LastReceivedCost) VALUES ({0}, {1}, 'Labour', 1, 200, 0, 15, NULL)",
                code + "Z", Service);
            Run(MelvinixPostings.GetInvoicesToPost);
            // The invoice is posted even without a cost.
            Assert.Equal(true, Scalar("SELECT Posted FROM InvoiceHeader WHERE InvoiceNumber = {0}", code + "Z"));
        }

        [Fact]
        public void InvoiceOfAClientNotYetInThePackageWaitsAndAnEmptyInvoiceIsMarkedPosted()
        {
            Masters();
            // This client exists only in the SQL database; it is inserted after Masters, so no
            // step has sent it to the package yet.
            string client = code + "N";
            Sql("INSERT INTO Customer (CustomerNumber, CustomerName, Initial, IdCoNo, IsWholesale, PrintProformaSerials) VALUES ({0}, 'Late', '', '', 0, 0)", client);
            Invoice(code + "L", client);
            // An invoice header with no lines, for the known client.
            Sql("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, ClosedDate, Cancelled, IsWholesale, TransactionClosed, Posted, Notes) VALUES ({0}, {1}, {2}, 0, 0, 1, 0, '')",
                code + "E", code, now);

            // 4000: the client is posted and the invoice left for the next run.
            Run(MelvinixPostings.GetInvoicesToPost);
            // The invoice stays unposted, and the refusal is recorded in the audit trail under its
            // number.
            Assert.Equal(false, Scalar("SELECT Posted FROM InvoiceHeader WHERE InvoiceNumber = {0}", code + "L"));
            Assert.Equal("ERROR_UNKNOWN_CLIENT", Scalar("SELECT Message FROM AuditTrail WHERE ObjectKey = {0}", code + "L"));
            // The same run sends the missing client to the package.
            Assert.Equal(1L, Books("SELECT count(*) FROM clients WHERE code = @p0", client));
            Assert.Equal(true, Scalar("SELECT Posted FROM InvoiceHeader WHERE InvoiceNumber = {0}", code + "E"));
            // The empty invoice is marked posted although nothing reaches the package.
            Assert.Equal(0L, Books("SELECT count(*) FROM invoices WHERE user_reference = @p0", code + "E"));

            // On the second run the client is known, and the waiting invoice is posted at the same
            // 460.
            Run(MelvinixPostings.GetInvoicesToPost);
            Assert.Equal(true, Scalar("SELECT Posted FROM InvoiceHeader WHERE InvoiceNumber = {0}", code + "L"));
            Assert.Equal(460m, Books("SELECT sum(debit) FROM transactions WHERE entity_type = 'CLNT' AND entity_reference = @p0", client));
        }

        [Fact]
        public void ClientCreditNoteIsPostedWithItsCostAndTheStockReturned()
        {
            Masters();
            // The sold invoice the note refers to, posted earlier at cost 45.
            Sql("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, ClosedDate, Cancelled, IsWholesale, TransactionClosed, Posted, Notes) VALUES ({0}, {0}, {1}, 0, 0, 1, 1, '')", code, now);
            Sql("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Description, Quantity, UnitPrice, Discount, TAX, LastReceivedCost) VALUES ({0}, {1}, 'Drill', 2, 100, 0, 15, 45)", code, Stock);
            CreditNote();
            Run(MelvinixPostings.GetClientCreditNotesToPost);
            Assert.Equal(true, Scalar("SELECT Posted FROM CreditNoteHeader WHERE CreditNoteNumber = {0}", code + "C"));
            // Added and processed; the cost and the stock come back once, from the program's journal and stock return.
            Assert.Equal("115.00/true", Books("SELECT total_inclusive || '/' || processed FROM credit_notes WHERE user_reference = @p0", code + "C"));
            // Cost of sale is credited and stock debited by 45 for the one returned item; the
            // FILTER clauses compute both sums in one query.
            Assert.Equal("45.00/45.00", Books("SELECT sum(credit - debit) FILTER (WHERE account_number = @p1) || '/' || sum(debit - credit) FILTER (WHERE account_number = @p2) " +
                                              "FROM transactions WHERE user_reference = @p0", code + "C", Config.default_costofsale_account, Config.default_stock_account));
            // This test never sent the invoice to the package, which held none of the item, so the
            // returned one is its whole stock.
            Assert.Equal(1m, Books("SELECT sum(quantity) FROM stock_items WHERE item_code = @p0", Stock));
        }

        [Fact]
        public void SupplierInvoiceAndDebitNoteAreJournalledWithTheirVat()
        {
            Masters();
            var (invoice, note) = SupplierDocuments();

            Run(MelvinixPostings.GetSupplierInvoicesToPost, MelvinixPostings.GetSupplierDebitNotesToPost);
            // MIN runs over the lines, so every line must be marked posted.
            Assert.Equal(true, Scalar("SELECT MIN(Posted) FROM SupplierInvoiceLines WHERE InvoiceID = {0}", invoice));
            Assert.Equal(true, Scalar("SELECT MIN(Posted) FROM SupplierDebitNoteLines WHERE DebitNoteID = {0}", note));
            // A 230 line with 15% VAT splits into 200 of expense and 30 of VAT, against 230 on the
            // supplier control account.
            Assert.Equal("200.00/30.00/230.00", Books(Journal, invoice.ToString(), "3900/000", Config.default_tax_account, Config.default_suppliercontrol_account));
            // The debit note's 115 splits the same way into 100 and 15, with every sign reversed.
            Assert.Equal("-100.00/-15.00/-115.00", Books(Journal, note.ToString(), "3900/000", Config.default_tax_account, Config.default_suppliercontrol_account));
        }

        // Expense debit / VAT debit / control credit of the journal with this reference.
        private const string Journal =
            "SELECT string_agg(to_char(sum, 'FM9990.00'), '/' ORDER BY n) FROM (SELECT 1 AS n, sum(debit - credit) FROM transactions WHERE user_reference = @p0 AND account_number = @p1 " +
            "UNION SELECT 2, sum(debit - credit) FROM transactions WHERE user_reference = @p0 AND account_number = @p2 " +
            "UNION SELECT 3, sum(credit - debit) FROM transactions WHERE user_reference = @p0 AND account_number = @p3) t";

        [Fact]
        public void ClientReceiptAndSupplierPaymentGoThroughTheBank()
        {
            Masters();
            ReceiptAndPayment();
            // A second, empty payment under the same reference.
            Sql("INSERT INTO SupplierJournal (Supplier, JournalDate, InvDate, JournalDesc, JournalType, Reference, Amount, Posted) VALUES ({0}, {1}, {1}, 'Payment', {2}, {3}, 0, 0)",
                code, now, Bank, code + "P");
            Run(MelvinixPostings.GetCustomerReceiptsToPost, MelvinixPostings.GetSupplierPaymentsToPost);
            Assert.Equal(true, Scalar("SELECT Posted FROM JOURNAL WHERE Reference = {0}", code + "R"));
            // Converted to int for the comparison; no row under the payment reference may stay
            // pending, the empty one included.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM SupplierJournal WHERE Reference = {0} AND Posted = 0", code + "P")));
            // The client journal of -50 arrives as a receipt of 50 into the default bank set in
            // the constructor.
            Assert.Equal(Bank + "/50.00", Books("SELECT bank_account || '/' || amount FROM receipts WHERE client_code = @p0", code));
            // The supplier payment names that bank in its JournalType column.
            Assert.Equal(Bank + "/200.00", Books("SELECT bank_account || '/' || amount FROM payments WHERE supplier_code = @p0", code));
            // The receipt credits the client with 50.
            Assert.Equal(50m, Books("SELECT sum(credit) FROM transactions WHERE entity_type = 'CLNT' AND entity_reference = @p0", code));
        }

        [Fact]
        public void OtherJournalsFollowTheirTemplatesAndAnUnbalancedOneIsLoggedAndLeft()
        {
            Masters();
            Journals();
            // A second client template, on the sales account and 3900/000, with no tax account.
            Template("CLNT", "U" + code, Config.default_sales_account, "3900/000");
            // A client journal of 115 under that template's description.
            Sql("INSERT INTO JOURNAL (Client, JournalDate, JournalDesc, Reference, RefInv, Amount, Posted) VALUES ({0}, {1}, {2}, {2}, '', 115, 0)", code, now, "U" + code);
            // The try makes sure the templates are removed even when a step throws.
            try
            {
                Run(MelvinixPostings.GetCustOtherJournals, MelvinixPostings.GetSuppOtherJournals);
            }
            finally
            {
                DropTemplates();
            }
            Assert.Equal(true, Scalar("SELECT Posted FROM JOURNAL WHERE Reference = {0}", "A" + code));
            // Joins the client line to the lines with the same trace number on the sales and tax
            // accounts: the 115 journal on the sales/tax template splits into 100 net and 15 VAT.
            Assert.Equal("115.00/100.00/15.00", Books("SELECT sum(t.debit) || '/' || sum(s.credit) || '/' || sum(v.credit) FROM transactions t, transactions s, transactions v " +
                "WHERE t.entity_reference = @p0 AND t.user_reference = @p1 AND s.trace_number = t.trace_number AND s.account_number = @p2 " +
                "AND v.trace_number = t.trace_number AND v.account_number = @p3", code, "A" + code, Config.default_sales_account, Config.default_tax_account));
            // Both template accounts take the whole net amount: the package refuses the journal.
            Assert.Equal(false, Scalar("SELECT Posted FROM JOURNAL WHERE Reference = {0}", "U" + code));
            // The refusal is logged under the journal's reference, with the source Cust Journal.
            Assert.Equal("ERROR_UNBALANCED_TRANSACTION", Scalar("SELECT Message FROM AuditTrail WHERE ObjectKey = {0} AND Source = 'Cust Journal'", "U" + code));
            Assert.Equal(true, Scalar("SELECT Posted FROM SupplierJournal WHERE Reference = {0}", "R" + code));
            // The supplier journal of 115 on the 2700/000 template credits 100 to 2700/000 against
            // the supplier's debit of 115.
            Assert.Equal(100m, Books("SELECT sum(s.credit) FROM transactions t JOIN transactions s ON s.trace_number = t.trace_number AND s.account_number = '2700/000' " +
                "WHERE t.entity_type = 'SPLR' AND t.entity_reference = @p0 AND t.debit = 115", code));
        }

        [Fact]
        public void TheMainWindowPostsADaysDocumentsOfEveryKindUnderItsLock()
        {
            // A user who may process, the options completed, nobody else processing.
            string user = "post" + code;
            // A user with AllowProcessing, inserted through the program's own data context and
            // removed in the finally block.
            using (var db = new AccoutingLINQDataContext())
            {
                db.AccUserRights.InsertOnSubmit(new AccUserRight { UserName = user, Password = "pw", IsActive = true, AllowProcessing = true });
                db.SubmitChanges();
            }
            Sql("UPDATE AccConfig SET ConfigCompleted = 1");
            // Clears the lock so the window can take it for this user.
            Sql("UPDATE ProcessingLock SET AccountingUpdate = 0");
            // Only the rows are inserted: the window's own run has to post the masters before the
            // documents.
            MasterRows();
            Balances();
            Grv();
            SupplierReturns();
            Invoice(code, code);
            CreditNote();
            var (invoice, note) = SupplierDocuments();
            ReceiptAndPayment();
            Journals();
            try
            {
                // Disposed at the end of the using block.
                using (var main = new frmMainAccounting { UserName = user })
                {
                    StartTests.Answering(() => main.Show(), "pw");
                    // The run goes on in the background worker until its completion hides the progress panel;
                    // the message boxes it opens (clients of other tests unknown to the package) are closed on its thread.
                    Control panel = (Control)typeof(frmMainAccounting).GetField("progressPanel1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                    // The lock is held while the run goes on.
                    Assert.Equal(true, Scalar("SELECT AccountingUpdate FROM ProcessingLock"));
                    // Polls every 20 ms for up to ten minutes; DoEvents lets this thread handle
                    // the messages that hide the panel.
                    for (DateTime end = DateTime.Now.AddMinutes(10); panel.Visible && DateTime.Now < end; System.Threading.Thread.Sleep(20))
                    {
                        Application.DoEvents();
                        // Only boxes owned by another thread are closed here, through BeginInvoke
                        // on their own thread; Run closes the ones on this thread.
                        foreach (Form box in Application.OpenForms.Cast<Form>().ToArray().Where(f => f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm" && f.InvokeRequired))
                            box.BeginInvoke((MethodInvoker)box.Close);
                    }
                    // A panel still visible means the ten minutes ran out before the run ended.
                    Assert.False(panel.Visible);
                }
            }
            finally
            {
                DropTemplates();
                Sql("DELETE FROM AccUserRights WHERE UserName = {0}", user);
            }
            // Afterwards the lock is released and still names this user as its holder.
            Assert.Equal(false, Scalar("SELECT AccountingUpdate FROM ProcessingLock WHERE AccountingUpdateUser = {0}", user));
            Assert.Equal(new object[] { true, true, true }, Flags());
            // Every document of every kind is marked posted, in the order the helpers above
            // inserted them.
            Assert.Equal(new object[] { true, true, true, true, true, true, true, true, true, true, true }, new[] {
                Scalar("SELECT MIN(BBFCompleted) FROM AccConfig"), Scalar("SELECT Posted FROM GRVHeader WHERE GRVNumber = {0}", code),
                Scalar("SELECT Posted FROM CCVHeader WHERE CCVNumber = {0}", code + "R"), Scalar("SELECT Posted FROM InvoiceHeader WHERE InvoiceNumber = {0}", code),
                Scalar("SELECT Posted FROM CreditNoteHeader WHERE CreditNoteNumber = {0}", code + "C"), Scalar("SELECT MIN(Posted) FROM SupplierInvoiceLines WHERE InvoiceID = {0}", invoice),
                Scalar("SELECT MIN(Posted) FROM SupplierDebitNoteLines WHERE DebitNoteID = {0}", note), Scalar("SELECT Posted FROM JOURNAL WHERE Reference = {0}", code + "R"),
                Scalar("SELECT Posted FROM SupplierJournal WHERE Reference = {0}", code + "P"), Scalar("SELECT Posted FROM JOURNAL WHERE Reference = {0}", "A" + code),
                Scalar("SELECT Posted FROM SupplierJournal WHERE Reference = {0}", "R" + code) });
            // Each reached the books: the documents under the client's and supplier's code, the balances against suspense,
            // the captured supplier documents as journals under their IDs.
            Assert.Equal("CLNT_CREDIT_NOTE,CLNT_INVOICE,JOURNAL,PAYMENT,RECEIPT,SPLR_CREDIT_NOTE,SPLR_INVOICE",
                         Books("SELECT string_agg(DISTINCT document_type, ',' ORDER BY document_type) FROM transactions WHERE entity_reference = @p0", code));
            // On suspense, the client's 250 is credited and the supplier's 400 debited.
            Assert.Equal("250.00/400.00", Books("SELECT sum(credit) || '/' || sum(debit) FROM transactions WHERE account_number = @p1 AND user_reference = @p0", code, Suspense));
            // Two distinct references on 3900/000 show that the two supplier documents arrived as
            // separate journals.
            Assert.Equal(2L, Books("SELECT count(DISTINCT user_reference) FROM transactions WHERE user_reference IN (@p0, @p1) AND account_number = '3900/000'",
                                   invoice.ToString(), note.ToString()));
        }

        // A client, a supplier, a stock item (last received at 40) and a service item (30) of a new
        // group, posted by the run's first steps.
        private void Masters()
        {
            // Inserts the master rows, then runs the inventory, client and supplier steps in that
            // order.
            MasterRows();
            Run(MelvinixPostings.GetInventoryToPost, MelvinixPostings.GetCustToPost, MelvinixPostings.GetSuppToPost);
        }

        private void MasterRows()
        {
            // CodeNo1 holds the code itself, CodeNo2 the sales account and CodeNo3 the
            // cost-of-sale account; the item test reads the last two back from the books.
            Sql("INSERT INTO Codes (CodeType, Code, CodeNo1, CodeNo2, CodeNo3) VALUES ('InventoryGroup', {0}, {0}, {1}, {2})",
                code, Config.default_sales_account, Config.default_costofsale_account);
            Sql("INSERT INTO Customer (CustomerNumber, CustomerName, Initial, IdCoNo, IsWholesale, PrintProformaSerials) VALUES ({0}, {1}, 'J', '', 0, 0)", code, "Client " + code);
            // OpenItem 0 is the supplier's pending flag.
            Sql("INSERT INTO Supplier (SupplierNumber, SupplierName, AccountNumber, PaymentMethod, NonStockSupplier, OpenItem) VALUES ({0}, {1}, '', 'EFT', 0, 0)",
                code, "Supplier " + code);
            // Both items name the test's code as their group and supplier. The stock item sells at
            // 100 with a last received cost of 40; the labour item sells at 200 with 30 and is
            // marked as labour and non-stock.
            Sql("INSERT INTO Inventory (PartNumber, Description, Barcode, InventoryGroup, TaxType, Supplier, UnitPrice, LastReceivedCost, OnHandQty, Active, Deleted, " +
                "LabourItem, NonStockItem, Posted) VALUES ({0}, 'Drill', '1', {1}, 'VAT', {1}, 100, 40, 0, 1, 0, 0, 0, 0), ({2}, 'Labour', '2', {1}, 'VAT', {1}, 200, 30, 0, 1, 0, 1, 1, 0)",
                Stock, code, Service);
        }

        /// <summary>
        /// The posted flags of the stock item, the client and the supplier, in that order.
        /// </summary>
        private object[] Flags()
        {
            return new[] { Scalar("SELECT Posted FROM Inventory WHERE PartNumber = {0}", Stock), Scalar("SELECT PrintProformaSerials FROM Customer WHERE CustomerNumber = {0}", code),
                           Scalar("SELECT OpenItem FROM Supplier WHERE SupplierNumber = {0}", code) };
        }

        // Five of the stock item received from the supplier at 50.
        private void Grv()
        {
            // The GRV number and the supplier number are both the test's code.
            Sql("INSERT INTO GRVHeader (GRVNumber, SupplierNumber, DeliveryDate, DiscountPerc, Posted, Notes) VALUES ({0}, {0}, {1}, 0, 0, '')", code, now);
            Sql("INSERT INTO GRVLine (GRVNumber, PartNumber, Description, Qty, Price, Discount, TAX) VALUES ({0}, {1}, 'Drill', 5, 50, 0, 15)", code, Stock);
        }

        // Two of the stock item and one service at 100 and 200, VAT 15%.
        private void Invoice(string number, string client)
        {
            Sql("INSERT INTO InvoiceHeader (InvoiceNumber, CustomerNumber, ClosedDate, Cancelled, IsWholesale, TransactionClosed, Posted, Notes) VALUES ({0}, {1}, {2}, 0, 0, 1, 0, '')",
                number, client, now);
            // Each line carries its own last received cost: 40 for the stock item and 30 for the
            // service.
            Sql("INSERT INTO InvoiceLine (InvoiceNumber, PartNumber, Description, Quantity, UnitPrice, Discount, TAX, LastReceivedCost) VALUES " +
                "({0}, {1}, 'Drill', 2, 100, 0, 15, 40), ({0}, {2}, 'Labour', 1, 200, 0, 15, 30)", number, Stock, Service);
        }

        // Balances of the client (250 owed) and the supplier (400 owing) from before the initial date, to be brought forward.
        private void Balances()
        {
            // Stored as already posted and dated three days back, before the initial date, so the
            // journal steps leave them alone and only the brought-forward step uses them.
            Sql("INSERT INTO JOURNAL (Client, JournalDate, JournalDesc, Reference, RefInv, Amount, Posted) VALUES ({0}, {1}, 'Invoice', {0}, '', 250, 1)", code, now.AddDays(-3));
            // A negative supplier amount: 400 owed to the supplier.
            Sql("INSERT INTO SupplierJournal (Supplier, JournalDate, InvDate, JournalDesc, JournalType, Reference, Amount, Posted) VALUES ({0}, {1}, {1}, 'Invoice', '', {0}, -400, 1)",
                code, now.AddDays(-3));
            // Updates every AccConfig row; BBFCompleted 0 lets the brought-forward step run again.
            Sql("UPDATE AccConfig SET EnableBBF = 1, BBFCompleted = 0");
        }

        // Two of the stock item returned to the supplier (processed) and one more not yet processed.
        private void SupplierReturns()
        {
            // Both returns go to the same supplier; only the first is marked processed.
            Sql("INSERT INTO CCVHeader (CCVNumber, SupplierNumber, CCVDate, Posted, Processed, SNotes) VALUES ({0}, {1}, {2}, 0, 1, ''), ({3}, {1}, {2}, 0, 0, '')",
                code + "R", code, now, code + "N");
            Sql("INSERT INTO CCVLine (CCVNumber, PartNumber, Description, Quantity, UnitPrice, TAX) VALUES ({0}, {1}, 'Drill', 2, 50, 15), ({2}, {1}, 'Drill', 1, 50, 15)",
                code + "R", Stock, code + "N");
        }

        // One of the stock item credited on the invoice of the same number as the code.
        private void CreditNote()
        {
            Sql("INSERT INTO CreditNoteHeader (CreditNoteNumber, InvoiceNumber, CustomerNumber, CreditNoteDate, IsWholesale, Posted, Notes) VALUES ({0}, {1}, {1}, {2}, 0, 0, '')",
                code + "C", code, now);
            // The backticks quote the column name that contains a space.
            Sql("INSERT INTO CreditNoteLine (CreditNoteNumber, PartNumber, Description, InvoiceQty, Quantity, `Unit Price`, Total, CreditQty, TAX) VALUES ({0}, {1}, 'Drill', 2, 1, 100, 100, 1, 15)",
                code + "C", Stock);
        }

        // A captured supplier invoice of 230 and a debit note of 115 on it; returns their IDs.
        private (int, int) SupplierDocuments()
        {
            Sql("INSERT INTO SupplierInvoiceHeader (SupplierInvoiceNumber, SupplierNumber, SupplierName, InvoiceDate, DefaultExpenseAccount, Posted) VALUES ({0}, {0}, 'S', {1}, '3900/000', 0)",
                code, now);
            // The insert returns nothing, so the ID is read back by the document number.
            int invoice = Convert.ToInt32(Scalar("SELECT ID FROM SupplierInvoiceHeader WHERE SupplierInvoiceNumber = {0}", code));
            Sql("INSERT INTO SupplierInvoiceLines (InvoiceID, SupplierInvoiceNumber, Description, DefaultExpenseAccount, TAX, Total, Posted) VALUES ({0}, {1}, 'Paper', '3900/000', 15, 230, 0)",
                invoice, code);
            // Both journals take their document's ID as reference: the debit note's must differ from the invoice's.
            Sql("INSERT INTO SupplierDebitNoteHeader (ID, Address1, Address2, Address3, Address4, AddressCode, ByUser, Closed, Currency, DebitNoteDate, DebitNoteNumber, " +
                "DefaultExpenseAccount, ExchangeRate, Exclusive, Inclusive, IsInternational, Notes, Paid, Posted, SupplierInvoiceID, SupplierInvoiceNumber, SupplierName, " +
                "SupplierNumber, VAT, Vatable) VALUES ({4}, '', '', '', '', '', 'me', 1, 'ZAR', {0}, {1}, '3900/000', 1, 100, 115, 0, '', 0, 0, {2}, {3}, 'S', {3}, 15, 1)",
                now, code + "D", invoice, code, invoice + 1000000);
            // Read back the same way, by the debit note's number.
            int note = Convert.ToInt32(Scalar("SELECT ID FROM SupplierDebitNoteHeader WHERE DebitNoteNumber = {0}", code + "D"));
            Sql("INSERT INTO SupplierDebitNoteLines (DebitNoteNumber, DebitNoteID, DefaultExpenseAccount, Description, DebitQuantity, InvoiceQuantity, Posted, PartNumber, " +
                "TAX, Total, UnitPrice, Warehouse) VALUES ({0}, {1}, '3900/000', 'Paper back', 1, 1, 0, 'X', 15, 115, 115, 'W')", code + "D", note);
            return (invoice, note);
        }

        // A client receipt of 50 and a supplier payment of 200.
        private void ReceiptAndPayment()
        {
            // A negative client journal described as Payment, which the receipt step takes up as
            // 50.
            Sql("INSERT INTO JOURNAL (Client, JournalDate, JournalDesc, Reference, RefInv, Amount, Posted) VALUES ({0}, {1}, 'Payment', {2}, '', -50, 0)", code, now, code + "R");
            // JournalType carries the bank name, the package's default bank.
            Sql("INSERT INTO SupplierJournal (Supplier, JournalDate, InvDate, JournalDesc, JournalType, Reference, Amount, Posted) VALUES ({0}, {1}, {1}, 'Payment', {2}, {3}, 200, 0)",
                code, now, Bank, code + "P");
        }

        // A client journal of 115 on a sales/VAT template and a supplier journal of 115 on a 2700/VAT template.
        private void Journals()
        {
            // Both templates include the tax account, so the 115 can split into 100 and 15.
            Template("CLNT", "A" + code, Config.default_sales_account, Config.default_tax_account);
            Template("SPLR", "R" + code, "2700/000", Config.default_tax_account);
            Sql("INSERT INTO JOURNAL (Client, JournalDate, JournalDesc, Reference, RefInv, Amount, Posted) VALUES ({0}, {1}, {2}, {2}, '', 115, 0)", code, now, "A" + code);
            Sql("INSERT INTO SupplierJournal (Supplier, JournalDate, InvDate, JournalDesc, JournalType, Reference, Amount, Posted) VALUES ({0}, {1}, {1}, {2}, '', {2}, 115, 0)",
                code, now, "R" + code);
        }

        /// <summary>
        /// In LIKE, "_" matches exactly one character, so "_" + code removes the templates
        /// described as A, U or R followed by this test's code, and no other test's.
        /// </summary>
        private void DropTemplates()
        {
            // The accounts go before their journal, since they are found through its ID.
            Sql("DELETE FROM AccJournalAccounts WHERE JournalID IN (SELECT ID FROM ACCJournals WHERE JournalDescription LIKE {0})", "_" + code);
            Sql("DELETE FROM ACCJournals WHERE JournalDescription LIKE {0}", "_" + code);
        }

        /// <summary>
        /// The ID is read back by description, which is unique because it carries the test's code;
        /// both accounts are inserted on the C side, like the template itself.
        /// </summary>
        private static void Template(string type, string description, string account1, string account2)
        {
            Sql("INSERT INTO ACCJournals (JournalType, JournalDescription, JournalCD, CanRemove) VALUES ({0}, {1}, 'C', 1)", type, description);
            object id = Scalar("SELECT ID FROM ACCJournals WHERE JournalDescription = {0}", description);
            Sql("INSERT INTO AccJournalAccounts (JournalID, GLAccountName, GLAccountNo, CD) VALUES ({0}, 'A', {1}, 'C'), ({0}, 'B', {2}, 'C')", id, account1, account2);
        }

        // Runs the steps one after the other, closing every message box they open.
        private static void Run(params Action[] steps)
        {
            // A Windows Forms timer ticks through this thread's message loop, and a shown message
            // box runs its own loop, so the timer still fires while a step is blocked on a box.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList comes first, since closing a form changes OpenForms; boxes owned by
                    // other threads are left alone.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm" && !f.InvokeRequired).ToList())
                        box.Close();
                };
                timer.Start();
                // The steps run in the given order on this thread; an exception stops the rest,
                // and the using block disposes the timer.
                foreach (Action step in steps)
                    step();
            }
        }

        private static void Sql(string command, params object[] values)
        {
            // A new context for each command; ExecuteCommand turns the {0} placeholders into
            // parameters.
            using (var db = new LINQYearEndDataContext())
                db.ExecuteCommand(command, values);
        }

        // The first value of a query on the SQL database ({0} ... as parameters).
        private static object Scalar(string query, params object[] values)
        {
            // Query runs a raw command, so the connection is opened here.
            using (var db = new LINQYearEndDataContext())
            {
                db.Connection.Open();
                // string.Format turns {0}, {1} into @p0, @p1, so "WHERE GRVNumber = {0}" becomes
                // "WHERE GRVNumber = @p0"; a literal brace in the query would make it throw.
                return Query(db.Connection, string.Format(query, values.Select((v, i) => (object)("@p" + i)).ToArray()), values);
            }
        }

        // The first value of a query on the package's books (@p0 ... as parameters).
        private static object Books(string query, params object[] values)
        {
            // Opens the same AccDirectConnection database that the master tests clear.
            using (var conn = new NpgsqlConnection(System.Configuration.ConfigurationManager.AppSettings["AccDirectConnection"]))
            {
                conn.Open();
                return Query(conn, query, values);
            }
        }

        private static object Query(DbConnection conn, string query, object[] values)
        {
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = query;
                for (int i = 0; i < values.Length; i++)
                {
                    DbParameter p = cmd.CreateParameter();
                    p.ParameterName = "@p" + i;
                    p.Value = values[i];
                    cmd.Parameters.Add(p);
                }
                object value = cmd.ExecuteScalar();
                // DBNull becomes null, and a byte or sbyte flag from the SQL database becomes a
                // bool, so the asserts can compare it with true or false. Other values pass
                // through unchanged, such as PostgreSQL's count(*) as a long and sums as decimals,
                // hence 1L and 250m in the asserts.
                return value is DBNull ? null : value is sbyte || value is byte ? (object)Convert.ToBoolean(value) : value;
            }
        }
    }
}
