/*
 * Calls the program's database helpers directly, without any form, and checks the rows they leave:
 * the processing lock row, a customer's year end roll-over, the rebuilt financial periods and
 * stored bank statement lines. The customer and bank statement tests use a fresh T-prefixed number
 * and delete their rows at the end. The lock test empties ProcessingLock first, and the periods
 * test reuses the first FinPeriods row.
 */
using System;
using System.Linq;
using NorlaNo.Classes;
using Xunit;

namespace NorlaNo.Tests
{
    // The program's SQL database jobs, run against MariaDB through the SQL Server stand-in.
    public class SqlDatabaseTests
    {
        [Fact]
        public void ProcessingLockIsCreatedOnceThenLockedAndUnlocked()
        {
            using (var db = new LINQYearEndDataContext())
                db.ExecuteCommand("DELETE FROM ProcessingLock");

            // With no row, nothing is stored and the table reads as unlocked.
            ProcessLocking.UpdateAccountingLocked(true, "tester");
            Assert.False(ProcessLocking.IsProcessingLocked());

            // Called twice, yet Single below still finds exactly one row, so a second call adds
            // nothing; the new row's user is NONE.
            ProcessLocking.CheckForLockedRecord();
            ProcessLocking.CheckForLockedRecord();
            using (var db = new LINQYearEndDataContext())
                Assert.Equal("NONE", db.ProcessingLocks.Single().AccountingUpdateUser);

            // Once the row exists, locking stores the user name and the lock reads true, and
            // unlocking reads false again.
            ProcessLocking.UpdateAccountingLocked(true, "tester");
            Assert.True(ProcessLocking.IsProcessingLocked());
            using (var db = new LINQYearEndDataContext())
                Assert.Equal("tester", db.ProcessingLocks.Single().AccountingUpdateUser);

            ProcessLocking.UpdateAccountingLocked(false, "tester");
            Assert.False(ProcessLocking.IsProcessingLocked());
        }

        [Fact]
        public void YearEndRollsCustomerFiguresToLastYear()
        {
            string number = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
            using (var db = new LINQYearEndDataContext())
            {
                // BalanceLast01 starts at 1 to show the roll-over overwrites rather than adds: it
                // ends at 150.25.
                db.Customers.InsertOnSubmit(new Customer { CustomerNumber = number, BalanceThis01 = 150.25, BalanceThis13 = -20, SalesThis07 = 99.5, BalanceLast01 = 1 });
                db.SubmitChanges();
            }

            Cust.UpdateCustomers(number);

            using (var db = new LINQYearEndDataContext())
            {
                Customer c = db.Customers.Single(x => x.CustomerNumber == number);
                Assert.Equal(new double?[] { 150.25, -20, 99.5, 0, 0, 0 }, new[] { c.BalanceLast01, c.BalanceLast13, c.SalesLast07, c.BalanceThis01, c.BalanceThis13, c.SalesThis07 });
                // The rolled customer is still returned by GetCustList.
                Assert.Contains(number, Cust.GetCustList().Select(x => x.CustomerNumber));
                db.Customers.DeleteOnSubmit(c);
                db.SubmitChanges();
            }
        }

        [Fact]
        public void YearEndRebuildsPeriodsFromTheNewYearStart()
        {
            using (var db = new LINQYearEndDataContext())
            {
                // Adds one empty periods row only when the table has none, since the asserts below
                // read the first row.
                if (!db.FinPeriods.Any())
                {
                    db.FinPeriods.InsertOnSubmit(new FinPeriods());
                    db.SubmitChanges();
                }
            }

            // A year starting in April: each period still ends on its month's last day.
            FinPer.UpdatePeriods(new DateTime(2024, 4, 1));
            using (var db = new LINQYearEndDataContext())
                Assert.Equal(new DateTime(2023, 5, 31, 23, 59, 56, 400), db.FinPeriods.First().PerEndLast02);

            FinPer.UpdatePeriods(new DateTime(2024, 3, 1));

            // The last period of last year ends on 29 February 2024, near midnight.
            Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 56, 400), FinPer.GetLastYearEnd());
            using (var db = new LINQYearEndDataContext())
            {
                FinPeriods p = db.FinPeriods.First();
                // Last year's first period starts one year before the new start, and this year's
                // twelfth starts eleven months after it, ending on that month's last day, the 28th
                // of a non-leap February.
                Assert.Equal(new DateTime(2023, 3, 1), p.PerStartLast01);
                Assert.Equal(new DateTime(2025, 2, 1), p.PerStartThis12);
                Assert.Equal(new DateTime(2025, 2, 28, 23, 59, 56, 400), p.PerEndThis12);
            }
        }

        [Fact]
        public void BankStatementLineIsStoredOnceAndFoundByDayAndTrimmedText()
        {
            string gl = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
            DateTime when = new DateTime(2024, 5, 17, 9, 30, 0);
            // Before the insert, the line is not found.
            Assert.False(clsBankStatements.IsTransactionInDB(gl, "TX1", when, "REF", "Rent", 0, 1250.5));

            // The stored id and description carry extra spaces.
            clsBankStatements.InsertTransactionInDB("Current Account", gl, "TX1 ", when, "REF", " Rent", 0, 1250.5, 8000);

            // Found at another hour of the same day and with the spaces on other sides, so the
            // time of day is ignored and text is trimmed. The next day, or debit and credit
            // swapped, do not match.
            Assert.True(clsBankStatements.IsTransactionInDB(gl, " TX1", when.Date.AddHours(17), "REF", "Rent ", 0, 1250.5));
            Assert.False(clsBankStatements.IsTransactionInDB(gl, "TX1", when.AddDays(1), "REF", "Rent", 0, 1250.5));
            Assert.False(clsBankStatements.IsTransactionInDB(gl, "TX1", when, "REF", "Rent", 1250.5, 0));
            // The new line loads as neither reconciled nor mapped.
            AccBankStatement row = clsBankStatements.LoadStatements(when, when, false, gl).Single();
            Assert.False(row.Reconciled || row.Mapped);
            using (var db = new AccoutingLINQDataContext())
                db.ExecuteCommand("DELETE FROM AccBankStatements WHERE GLAccount = {0}", gl);
        }
    }
}
