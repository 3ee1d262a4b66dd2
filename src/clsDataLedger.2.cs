/*
 * Turns monthly ledger figures into report rows and builds sales ledger entries from invoices and
 * credit notes. ExportGLData expands up to twelve months of each given series, plus a fixed block
 * of zero-amount series, into AccFinRep items in memory. It then writes each item to the
 * AccFinReports table, updating a matching stored row or inserting a new one. For the stock,
 * debtor and creditor start and end series, the amount comes from a StatsInvSuppCusts snapshot
 * when one exists for the day. GetSales walks month windows over closed invoices and credit notes,
 * emitting a sales entry and a cost entry per line, and calls GetCreditCost to price each credit.
 * The methods share no state, and each opens and disposes its own data contexts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Linq.Expressions;
using System.Data;
using MelvinixDataLib;
using NorlaNo.Classes.Scripts;

namespace NorlaNo
{
    public static class clsDataLedger
    {
        /// <summary>
        /// String holder for one set of ledger figures. From TurnoverGrowth down to IBTsPY, the
        /// property names match, in the same order, the GLAccountNo keys of the fixed zero-amount
        /// series that ExportGLData writes. A series added to or renamed in one place has no
        /// counterpart in the other unless both are changed.
        /// </summary>
        public class DataLedgerStructure
        {
            public string IncomeSales { get; set; }
            public string IncomeCOS { get; set; }
            public string IncomeGP { get; set; }
            public string IncomeGPP { get; set; }
            public string ExpenseGL { get; set; }
            public string ExpenseGLTotal { get; set; }
            public string ExpensePercTurnover { get; set; }
            public string NettProfLoss { get; set; }
            public string NettProfLossPerc { get; set; }
            public string TurnoverGrowth { get; set; }
            public string TurnoverGrowthExp { get; set; }
            public string StockLevelStart { get; set; }
            public string StockLevelEnd { get; set; }
            public string StockLevelVar { get; set; }
            public string DebtorsLevelStart { get; set; }
            public string DebtorsLevelEnd { get; set; }
            public string DebtorsLevelVar { get; set; }
            public string CreditorsLevelStart { get; set; }
            public string CreditorsLevelEnd { get; set; }
            public string CreditorsLevelVar { get; set; }
            public string WorkingCapitalBalance { get; set; }
            public string BankBalanceStart { get; set; }
            public string BankBalanceEnd { get; set; }
            public string NettCashFlow { get; set; }
            public string OperatingCashFlow { get; set; }
            public string WorkingCapitalPerc { get; set; }
            public string GrossMarginPerc { get; set; }
            public string BudgetAllocated { get; set; }
            public string BudgetUsedCreditors { get; set; }
            public string BudgetUsedIBTs { get; set; }
            public string BudgetVariance { get; set; }
            public string SalesPY { get; set; }
            public string CostOfSalesPY { get; set; }
            public string GRVedPY { get; set; }
            public string IBTsPY { get; set; }
        }

        /// <summary>
        /// In-memory form of one report cell: one account series for one month. When a new database
        /// row is inserted, all seven properties are copied onto an AccFinReport. When a matching
        /// row already exists, only Amount can be written back. Name, number, type and the date
        /// part of FirstDayDate together form the lookup key.
        /// </summary>
        public class AccFinRep
        {
            public string GLAccountType { get; set; }
            public string GLAccountName { get; set; }
            public string GLAccountNo { get; set; }
            public string ReportDesc { get; set; }
            /// <summary>
            /// Groups rows into report lines. All months of one series share one value. All expense
            /// accounts also share one value, so they form a single group, and each income or
            /// SumGPList account gets a value of its own.
            /// </summary>
            public int ReportIndex { get; set; }
            /// <summary>
            /// Set from FromDate moved forward by whole months, so it is the first of a month only
            /// when FromDate is. The database loop derives its snapshot days from this value.
            /// </summary>
            public DateTime FirstDayDate { get; set; }
            public double Amount { get; set; }
        }

        /// <summary>
        /// Expects non-null lists and a non-null ExpPercTurnover whenever the range spans at least
        /// one month. The row count is (income count + expense count + 1 + SumGPList count + 26)
        /// times the month count. For example, 3 income, 10 expense and 1 SumGPList accounts over
        /// 12 months give 41 × 12 = 492 rows, and each row then costs several database round trips
        /// and its own commit. Nothing is returned; the effect is in AccFinReports.
        /// </summary>
        public static void ExportGLData(DateTime FromDate, DateTime ToDate, List<DataTransactionsSummaryNoDetail> SumIncomeList, List<DataTransactionsSummary> SumList, DataTransactionsSummaryNoDetail ExpPercTurnover, List<DataTransactionsSummaryNoDetail> SumGPList)
        {
            List<AccFinRep> NeededIndexes = new List<AccFinRep>();
            // The switches below map only offsets 0 to 11 onto AmountM1 to AmountM12, so the month
            // count is capped at 12. A longer range is cut to its first twelve months. If the
            // count is zero or less, no row is built and the database loop does nothing.
            int TotalMonths = General.YearMonthDiff(FromDate, ToDate).TotalMonths;
            if (TotalMonths > 12)
            {
                TotalMonths = 12;
            }
            // A counter shared by every section in order, so section order fixes the numbers. For
            // example, with two income accounts, those accounts take 1 and 2. All expenses take 3,
            // ExpPercTurnover takes 4, a single SumGPList account takes 5, and Turnover Growth
            // takes 6. Each fixed series after that takes the next number.
            int ReportIndex = 1;

            DateTime StartDate = FromDate;
            DateTime EndDate = ToDate;

            foreach (DataTransactionsSummaryNoDetail t in SumIncomeList)
            {
                // Each account restarts at FromDate, so its month 1 lines up with every other
                // account's month 1. Without the reset, the second account would start where the
                // first one ended.
                StartDate = FromDate;
                EndDate = ToDate;
                for (int i = 0; i < TotalMonths; i++)
                {
                    EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                    AccFinRep add = new AccFinRep();

                    add.GLAccountName = t.GLAccountName;
                    add.GLAccountNo = t.GLAccountNo;
                    add.FirstDayDate = StartDate.Date;
                    add.GLAccountType = "INCOME";
                    add.ReportDesc = t.GLAccountName;
                    add.ReportIndex = ReportIndex;

                    // Offset i selects column AmountM(i+1). For example, i = 0 takes AmountM1 for
                    // FromDate's month, and i = 11 takes AmountM12 for the twelfth month. An
                    // offset outside 0 to 11 would leave Amount at 0, which the cap above
                    // prevents.
                    switch (i)
                    {
                        case 0:
                            add.Amount = t.AmountM1;
                            break;
                        case 1:
                            add.Amount = t.AmountM2;
                            break;
                        case 2:
                            add.Amount = t.AmountM3;
                            break;
                        case 3:
                            add.Amount = t.AmountM4;
                            break;
                        case 4:
                            add.Amount = t.AmountM5;
                            break;
                        case 5:
                            add.Amount = t.AmountM6;
                            break;
                        case 6:
                            add.Amount = t.AmountM7;
                            break;
                        case 7:
                            add.Amount = t.AmountM8;
                            break;
                        case 8:
                            add.Amount = t.AmountM9;
                            break;
                        case 9:
                            add.Amount = t.AmountM10;
                            break;
                        case 10:
                            add.Amount = t.AmountM11;
                            break;
                        case 11:
                            add.Amount = t.AmountM12;
                            break;
                    }

                    // AddMonths keeps the day number where the month allows it and otherwise
                    // clamps to that month's last day. So a FromDate on the 31st gives the 28th or
                    // 29th in February, and every later month then stays on that earlier day.
                    StartDate = StartDate.AddMonths(1);

                    NeededIndexes.Add(add);
                }
                // Moves on after every income account, so each income account is its own report
                // line.
                ReportIndex = ReportIndex + 1;
            }

            //Expenses
            foreach (DataTransactionsSummary t in SumList)
            {
                // Unlike income, the index is not advanced inside this loop. Every expense account
                // therefore shares the one index set after the income section, and their rows stay
                // apart only by name, number and month.
                StartDate = FromDate;
                EndDate = ToDate;
                for (int i = 0; i < TotalMonths; i++)
                {
                    EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                    AccFinRep add = new AccFinRep();

                    add.GLAccountName = t.GLAccountName;
                    add.GLAccountNo = t.GLAccountNo;
                    add.FirstDayDate = StartDate.Date;
                    add.GLAccountType = "EXPENSE";
                    add.ReportDesc = t.GLAccountName;
                    add.ReportIndex = ReportIndex;

                    switch (i)
                    {
                        case 0:
                            add.Amount = t.AmountM1;
                            break;
                        case 1:
                            add.Amount = t.AmountM2;
                            break;
                        case 2:
                            add.Amount = t.AmountM3;
                            break;
                        case 3:
                            add.Amount = t.AmountM4;
                            break;
                        case 4:
                            add.Amount = t.AmountM5;
                            break;
                        case 5:
                            add.Amount = t.AmountM6;
                            break;
                        case 6:
                            add.Amount = t.AmountM7;
                            break;
                        case 7:
                            add.Amount = t.AmountM8;
                            break;
                        case 8:
                            add.Amount = t.AmountM9;
                            break;
                        case 9:
                            add.Amount = t.AmountM10;
                            break;
                        case 10:
                            add.Amount = t.AmountM11;
                            break;
                        case 11:
                            add.Amount = t.AmountM12;
                            break;
                    }

                    StartDate = StartDate.AddMonths(1);

                    NeededIndexes.Add(add);
                }
            }

            // Runs even when SumList is empty. In that case the expense index is left unused and
            // the next section starts one higher.
            ReportIndex = ReportIndex + 1;

            //Expense Percentage Turnover
            StartDate = FromDate;
            EndDate = ToDate;
            // A single series taken from ExpPercTurnover. It is typed EXPENSE like the accounts
            // above but has an index of its own. A null ExpPercTurnover throws here as soon as
            // there is at least one month.
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = ExpPercTurnover.GLAccountName;
                add.GLAccountNo = ExpPercTurnover.GLAccountNo;
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "EXPENSE";
                add.ReportDesc = ExpPercTurnover.GLAccountName;
                add.ReportIndex = ReportIndex;

                switch (i)
                {
                    case 0:
                        add.Amount = ExpPercTurnover.AmountM1;
                        break;
                    case 1:
                        add.Amount = ExpPercTurnover.AmountM2;
                        break;
                    case 2:
                        add.Amount = ExpPercTurnover.AmountM3;
                        break;
                    case 3:
                        add.Amount = ExpPercTurnover.AmountM4;
                        break;
                    case 4:
                        add.Amount = ExpPercTurnover.AmountM5;
                        break;
                    case 5:
                        add.Amount = ExpPercTurnover.AmountM6;
                        break;
                    case 6:
                        add.Amount = ExpPercTurnover.AmountM7;
                        break;
                    case 7:
                        add.Amount = ExpPercTurnover.AmountM8;
                        break;
                    case 8:
                        add.Amount = ExpPercTurnover.AmountM9;
                        break;
                    case 9:
                        add.Amount = ExpPercTurnover.AmountM10;
                        break;
                    case 10:
                        add.Amount = ExpPercTurnover.AmountM11;
                        break;
                    case 11:
                        add.Amount = ExpPercTurnover.AmountM12;
                        break;
                }

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            // Gives the SumGPList section a fresh index. That section then advances it once per
            // account, so the first fixed series takes the value left after the last account.
            ReportIndex = ReportIndex + 1;

            //Net Profit and Loss
            foreach (DataTransactionsSummaryNoDetail t in SumGPList)
            {
                StartDate = FromDate;
                EndDate = ToDate;
                for (int i = 0; i < TotalMonths; i++)
                {
                    EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                    AccFinRep add = new AccFinRep();

                    add.GLAccountName = t.GLAccountName;
                    add.GLAccountNo = t.GLAccountNo;
                    add.FirstDayDate = StartDate.Date;
                    // These rows are typed "NET PL". Each SumGPList account fills its months from
                    // its own AmountM1 to AmountM12, in the same way as the income accounts.
                    add.GLAccountType = "NET PL";
                    add.ReportDesc = t.GLAccountName;
                    add.ReportIndex = ReportIndex;

                    switch (i)
                    {
                        case 0:
                            add.Amount = t.AmountM1;
                            break;
                        case 1:
                            add.Amount = t.AmountM2;
                            break;
                        case 2:
                            add.Amount = t.AmountM3;
                            break;
                        case 3:
                            add.Amount = t.AmountM4;
                            break;
                        case 4:
                            add.Amount = t.AmountM5;
                            break;
                        case 5:
                            add.Amount = t.AmountM6;
                            break;
                        case 6:
                            add.Amount = t.AmountM7;
                            break;
                        case 7:
                            add.Amount = t.AmountM8;
                            break;
                        case 8:
                            add.Amount = t.AmountM9;
                            break;
                        case 9:
                            add.Amount = t.AmountM10;
                            break;
                        case 10:
                            add.Amount = t.AmountM11;
                            break;
                        case 11:
                            add.Amount = t.AmountM12;
                            break;
                    }

                    StartDate = StartDate.AddMonths(1);
                    NeededIndexes.Add(add);
                }
                ReportIndex = ReportIndex + 1;
            }

            //Turnover Growth
            StartDate = FromDate;
            // From here on, every series is fixed: the name, number and type are literal strings
            // and Amount starts at 0. Because GLAccountName, GLAccountNo and GLAccountType are all
            // matched against stored rows, changing the text of any of them makes existing rows
            // unreachable, and fresh rows are inserted beside them.
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Turnover Growth";
                add.GLAccountNo = "TurnoverGrowth";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "TOGrowth";
                add.ReportDesc = "Turnover Growth";
                add.ReportIndex = ReportIndex;
                
                // For the series below that are not one of the six level types, this zero is what
                // a first insert stores. On later runs the update rule below leaves the stored
                // amount untouched, so these amounts are kept as they already stand in the table.
                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Turnover Growth Expenditure
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Turnover Growth Exp";
                add.GLAccountNo = "TurnoverGrowthExp";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "TOGrExp";
                add.ReportDesc = "Turnover Growth Exp";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Stock Level start
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Stock Level Start";
                add.GLAccountNo = "StockLevelStart";
                add.FirstDayDate = StartDate.Date;
                // This type string is compared literally in the database loop. There it selects
                // the snapshot taken on the day before the month starts and reads its InvStockVal
                // instead of this zero.
                add.GLAccountType = "SLevelStart";
                add.ReportDesc = "Stock Level Start";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Stock Level end
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Stock Level End";
                add.GLAccountNo = "StockLevelEnd";
                add.FirstDayDate = StartDate.Date;
                // Compared literally in the database loop to read InvStockVal from the snapshot on
                // the last day of the row's month.
                add.GLAccountType = "SLevelEnd";
                add.ReportDesc = "Stock Level End";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Stock Level Variance
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Stock Level Var";
                add.GLAccountNo = "StockLevelVar";
                add.FirstDayDate = StartDate.Date;
                // No snapshot branch matches this type, so its amount stays at the zero set here,
                // as with every fixed series other than the six start and end levels.
                add.GLAccountType = "SLevelVar";
                add.ReportDesc = "Stock Level Var";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Debtors Level start
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Debtors Level Start";
                add.GLAccountNo = "DebtorsLevelStart";
                add.FirstDayDate = StartDate.Date;
                // Matched in the database loop to read CustAgeing from the snapshot on the day
                // before the month starts.
                add.GLAccountType = "DLevelStart";
                add.ReportDesc = "Debtors Level Start";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Debtors Level end
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Debtors Level End";
                add.GLAccountNo = "DebtorsLevelEnd";
                add.FirstDayDate = StartDate.Date;
                // Matched in the database loop to read CustAgeing from the snapshot on the month's
                // last day.
                add.GLAccountType = "DLevelEnd";
                add.ReportDesc = "Debtors Level End";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Debtors Level Var
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Debtors Level Var";
                add.GLAccountNo = "DebtorsLevelVar";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "DLevelVar";
                add.ReportDesc = "Debtors Level Var";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Creditors Level Start
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Creditors Level Start";
                add.GLAccountNo = "CreditorsLevelStart";
                add.FirstDayDate = StartDate.Date;
                // Matched in the database loop to read SuppAgeing from the snapshot on the day
                // before the month starts.
                add.GLAccountType = "CLevelStart";
                add.ReportDesc = "Creditors Level Start";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Creditors Level End
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Creditors Level End";
                add.GLAccountNo = "CreditorsLevelEnd";
                add.FirstDayDate = StartDate.Date;
                // Matched in the database loop to read SuppAgeing from the snapshot on the month's
                // last day.
                add.GLAccountType = "CLevelEnd";
                add.ReportDesc = "Creditors Level End";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Creditors Level Var
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Creditors Level Var";
                add.GLAccountNo = "CreditorsLevelVar";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "CLevelVar";
                add.ReportDesc = "Creditors Level Var";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Working Capital Balance
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Working Capital Balance";
                add.GLAccountNo = "WorkingCapitalBalance";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "WCBalance";
                add.ReportDesc = "Working Capital Balance";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Bank Balance Start
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Bank Balance Start";
                add.GLAccountNo = "BankBalanceStart";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "BankBalStart";
                add.ReportDesc = "Bank Balance Start";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Bank Balance End
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Bank Balance End";
                add.GLAccountNo = "BankBalanceEnd";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "BankBalEnd";
                add.ReportDesc = "Bank Balance End";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //NettCashFlow
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Nett Cash Flow";
                add.GLAccountNo = "NettCashFlow";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "NettCFlow";
                add.ReportDesc = "Nett Cash Flow";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Operating Cashflow
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Operating Cash Flow";
                add.GLAccountNo = "OperatingCashFlow";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "OpCFlow";
                add.ReportDesc = "Operating Cash Flow";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Working Capital Percentage
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Working Capital Perc";
                add.GLAccountNo = "WorkingCapitalPerc";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "WCapPerc";
                add.ReportDesc = "Working Capital Perc";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Gross Margin Percentage
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Gross Margin Perc";
                add.GLAccountNo = "GrossMarginPerc";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "GMPerc";
                add.ReportDesc = "Gross Margin Perc";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Budget Allocated
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Budget Allocated";
                add.GLAccountNo = "BudgetAllocated";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "BudAll";
                add.ReportDesc = "Budget Allocated";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Budget Used Creditors
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Budget Used Creditors";
                add.GLAccountNo = "BudgetUsedCreditors";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "BudUsedCred";
                add.ReportDesc = "Budget Used Creditors";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Budget Used IBTs
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Budget Used IBTs";
                add.GLAccountNo = "BudgetUsedIBTs";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "BudUsedIBTs";
                add.ReportDesc = "Budget Used IBTs";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //Budget Variance
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Budget Variance";
                add.GLAccountNo = "BudgetVariance";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "BudVar";
                add.ReportDesc = "Budget Variance";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //SalesPY
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "Sales PY";
                add.GLAccountNo = "SalesPY";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "SalesPY";
                add.ReportDesc = "Sales PY";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //CostOfSalesPY
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                // This GLAccountName text and the ReportDesc below are not the same string.
                // GLAccountName is the one matched against stored rows, so its exact text must
                // stay as it is for rows already saved to be found.
                add.GLAccountName = "Cost O fSales PY";
                add.GLAccountNo = "CostOfSalesPY";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "COSalesPY";
                add.ReportDesc = "Cost Of Sales PY";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //GRVedPY
            StartDate = FromDate;
            EndDate = ToDate;
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "GRVed PY";
                add.GLAccountNo = "GRVedPY";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "GRVedPY";
                add.ReportDesc = "GRVed PY";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            ReportIndex = ReportIndex + 1;

            //IBTSPY
            StartDate = FromDate;
            EndDate = ToDate;
            // The last series, so the index is not advanced after it.
            for (int i = 0; i < TotalMonths; i++)
            {
                EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                AccFinRep add = new AccFinRep();

                add.GLAccountName = "IBTs PY";
                add.GLAccountNo = "IBTsPY";
                add.FirstDayDate = StartDate.Date;
                add.GLAccountType = "IBTsPY";
                add.ReportDesc = "IBTs PY";
                add.ReportIndex = ReportIndex;

                add.Amount = 0;

                StartDate = StartDate.AddMonths(1);

                NeededIndexes.Add(add);
            }

            // Two contexts are used: Acc holds the report table and Dc holds the daily stock,
            // debtor and creditor snapshots. Both are disposed when this method ends.
            using (AccoutingLINQDataContext Acc = new AccoutingLINQDataContext())
            using (MelvinixDataContext Dc = new MelvinixDataContext())
            {

            List<AccFinReport> FINReportList = new List<AccFinReport>();

            // Rows are written one at a time, each with its own SubmitChanges. A failure partway
            // through therefore leaves the earlier rows saved.
            foreach (AccFinRep item in NeededIndexes)
            {
                // Lastday is the last day of the row's month and Firstday is the day before
                // FirstDayDate. For a row dated the 1st of March, Firstday is the last day of
                // February and Lastday is the 31st of March. Start levels are read from the
                // previous day's snapshot and end levels from the month's final day.
                DateTime Lastday = General.GetTheLastDayOfMonth(item.FirstDayDate.Date);
                DateTime Firstday = item.FirstDayDate.AddDays(-1).Date;

                // Matches on name, number and type, and on the date part of FirstDayDate only, so
                // a stored time of day does not prevent a match. If several stored rows match, the
                // query below takes one of them.
                if (Acc.AccFinReports.Any(x => x.GLAccountName == item.GLAccountName && x.GLAccountNo == item.GLAccountNo && x.GLAccountType == item.GLAccountType && x.FirstDayDate.Date == item.FirstDayDate.Date))
                {
                    AccFinReport acrep = new AccFinReport();
                    acrep = Acc.AccFinReports.Where(x => x.GLAccountName == item.GLAccountName && x.GLAccountNo == item.GLAccountNo && x.GLAccountType == item.GLAccountType && x.FirstDayDate.Date == item.FirstDayDate.Date).FirstOrDefault();
                    // An amount whose text General.IsNumeric rejects is treated as 0. This means
                    // the update rule below will not write it.
                    double supposetotal = Classes.General.IsNumeric(item.Amount.ToString()) == false ? 0 : item.Amount;

                    if (item.GLAccountType == "SLevelStart")
                    {
                        // If several snapshots share that day, the query takes one of them,
                        // because no ordering is applied. When no snapshot exists for the day, the
                        // zero from the in-memory row stays, and the stored amount is kept.
                        if (Dc.StatsInvSuppCusts.Any(x => x.TransDate.Date == Firstday))
                        {
                            supposetotal = Dc.StatsInvSuppCusts.Where(x => x.TransDate.Date == Firstday).Select(x => x.InvStockVal).FirstOrDefault();
                        }
                    }
                    else if (item.GLAccountType == "SLevelEnd")
                    {
                        if (Dc.StatsInvSuppCusts.Any(x => x.TransDate.Date == Lastday.Date))
                        {
                            supposetotal = Dc.StatsInvSuppCusts.Where(x => x.TransDate.Date == Lastday.Date).Select(x => x.InvStockVal).FirstOrDefault();
                        }
                    }
                    else if (item.GLAccountType == "DLevelStart")
                    {
                        if (Dc.StatsInvSuppCusts.Any(x => x.TransDate.Date == Firstday))
                        {
                            supposetotal = Dc.StatsInvSuppCusts.Where(x => x.TransDate.Date == Firstday).Select(x => x.CustAgeing).FirstOrDefault();
                        }
                    }
                    else if (item.GLAccountType == "DLevelEnd")
                    {
                        if (Dc.StatsInvSuppCusts.Any(x => x.TransDate.Date == Lastday.Date))
                        {
                            supposetotal = Dc.StatsInvSuppCusts.Where(x => x.TransDate.Date == Lastday.Date).Select(x => x.CustAgeing).FirstOrDefault();
                        }
                    }
                    else if (item.GLAccountType == "CLevelStart")
                    {
                        if (Dc.StatsInvSuppCusts.Any(x => x.TransDate.Date == Firstday))
                        {
                            supposetotal = Dc.StatsInvSuppCusts.Where(x => x.TransDate.Date == Firstday).Select(x => x.SuppAgeing).FirstOrDefault();
                        }
                    }
                    else if (item.GLAccountType == "CLevelEnd")
                    {
                        if (Dc.StatsInvSuppCusts.Any(x => x.TransDate.Date == Lastday.Date))
                        {
                            supposetotal = Dc.StatsInvSuppCusts.Where(x => x.TransDate.Date == Lastday.Date).Select(x => x.SuppAgeing).FirstOrDefault();
                        }
                    }

                    // A stored amount is changed only when the new figure is non-zero and
                    // different. A zero figure, such as a zero placeholder, never replaces what is
                    // already stored; a negative balance does.
                    if (acrep.Amount != supposetotal && supposetotal != 0)
                    {
                        acrep.Amount = supposetotal;
                        // Committed per changed row. This branch has no try block, so an error
                        // while committing ends the whole method.
                        Acc.SubmitChanges();
                    }
                }
                else
                {
                    // Only the insert path is guarded. An exception while reading snapshots or
                    // inserting is swallowed, and the loop goes on with the next item.
                    try
                    {
                        AccFinReport aenw = new AccFinReport();
                        
                        if (item.GLAccountType == "SLevelStart")
                        {
                            if (Dc.StatsInvSuppCusts.Any(x => x.TransDate.Date == Firstday))
                            {
                                aenw.Amount = Dc.StatsInvSuppCusts.Where(x => x.TransDate.Date == Firstday).Select(x => x.InvStockVal).FirstOrDefault();
                            }
                            else
                            {
                                // With no snapshot for the day, the in-memory amount is used,
                                // which is 0 for every level series.
                                aenw.Amount = item.Amount;
                            }
                        }
                        else if (item.GLAccountType == "SLevelEnd")
                        {
                            if (Dc.StatsInvSuppCusts.Any(x => x.TransDate.Date == Lastday.Date))
                            {
                                aenw.Amount = Dc.StatsInvSuppCusts.Where(x => x.TransDate.Date == Lastday.Date).Select(x => x.InvStockVal).FirstOrDefault();
                            }
                            else
                            {
                                aenw.Amount = item.Amount;
                            }
                        }
                        else if (item.GLAccountType == "DLevelStart")
                        {
                            if (Dc.StatsInvSuppCusts.Any(x => x.TransDate.Date == Firstday))
                            {
                                aenw.Amount = Dc.StatsInvSuppCusts.Where(x => x.TransDate.Date == Firstday).Select(x => x.CustAgeing).FirstOrDefault();
                            }
                            else
                            {
                                aenw.Amount = item.Amount;
                            }
                        }
                        else if (item.GLAccountType == "DLevelEnd")
                        {
                            if (Dc.StatsInvSuppCusts.Any(x => x.TransDate.Date == Lastday.Date))
                            {
                                aenw.Amount = Dc.StatsInvSuppCusts.Where(x => x.TransDate.Date == Lastday.Date).Select(x => x.CustAgeing).FirstOrDefault();
                            }
                            else
                            {
                                aenw.Amount = item.Amount;
                            }
                        }
                        else if (item.GLAccountType == "CLevelStart")
                        {
                            if (Dc.StatsInvSuppCusts.Any(x => x.TransDate.Date == Firstday))
                            {
                                aenw.Amount = Dc.StatsInvSuppCusts.Where(x => x.TransDate.Date == Firstday).Select(x => x.SuppAgeing).FirstOrDefault();
                            }
                            else
                            {
                                aenw.Amount = item.Amount;
                            }
                        }
                        else if (item.GLAccountType == "CLevelEnd")
                        {
                            if (Dc.StatsInvSuppCusts.Any(x => x.TransDate.Date == Lastday.Date))
                            {
                                aenw.Amount = Dc.StatsInvSuppCusts.Where(x => x.TransDate.Date == Lastday.Date).Select(x => x.SuppAgeing).FirstOrDefault();
                            }
                            else
                            {
                                aenw.Amount = item.Amount;
                            }
                        }
                        else
                        {
                            // Every series other than the six level types stores its in-memory
                            // amount as given: the AmountM column for account series, or 0 for
                            // fixed series.
                            aenw.Amount = item.Amount;
                        }

                        // Checked after the amount is chosen, so a snapshot value gets the same
                        // IsNumeric test as an in-memory one.
                        aenw.Amount = Classes.General.IsNumeric(aenw.Amount.ToString()) == false ? 0 : aenw.Amount;
                        aenw.FirstDayDate = item.FirstDayDate;
                        aenw.GLAccountName = item.GLAccountName;
                        aenw.GLAccountNo = item.GLAccountNo;
                        aenw.GLAccountType = item.GLAccountType;
                        aenw.ReportDesc = item.ReportDesc;
                        aenw.ReportIndex = item.ReportIndex;

                        Acc.AccFinReports.InsertOnSubmit(aenw);
                        Acc.SubmitChanges();
                    }
                    catch (Exception)
                    {
                        // Each AccFinReport still pending as an insert is passed to
                        // DeleteOnSubmit. In LINQ to SQL this drops a not-yet-submitted insert
                        // from the pending changes, so the failed row is not sent again by a later
                        // SubmitChanges on this context.
                        foreach (AccFinReport pending in Acc.GetChangeSet().Inserts.OfType<AccFinReport>().ToList())
                        {
                            Acc.AccFinReports.DeleteOnSubmit(pending);
                        }
                    }
                }
            }
            }



        }

        /// <summary>
        /// Returns two DataTransactions for each invoice line and each credit note line that falls
        /// in the month windows from FromDate onward, capped at twelve windows. One entry goes to
        /// AccountNumber and carries the tax-exclusive amount for non-wholesale lines. The other
        /// goes to COSAccNumber and carries the cost. An empty list comes back when no windows are
        /// computed or nothing matches.
        /// </summary>
        public static List<DataTransactions> GetSales(DateTime FromDate, DateTime ToDate, string AccountNumber, string COSAccNumber)
        {
            List<DataTransactions> Listp = new List<DataTransactions>();

            // Capped at 12 windows, as in ExportGLData. If the count is zero or less, the loop
            // below never runs.
            int TotalMonths = General.YearMonthDiff(FromDate, ToDate).TotalMonths;
            if (TotalMonths > 12)
            {
                TotalMonths = 12;
            }

            int ColCnt = 1;

            // The first window starts at FromDate itself, including its time of day. Later windows
            // start at midnight on the first of the next month, so only the first window can begin
            // partway through a month.
            DateTime StartDate = FromDate;
            DateTime EndDate = ToDate;

            using (MelvinixDataContext Dc = new MelvinixDataContext())
            {
                for (int i = 0; i < TotalMonths; i++)
                {
                    // Each window runs from StartDate to the end of the last day of that month.
                    EndDate = General.GetTheLastDayOfMonth(StartDate).AddHours(23).AddMinutes(59);

                    // Takes only invoices marked closed and not cancelled, by ClosedDate. The
                    // upper bound is midnight after the window's last day rather than EndDate, so
                    // a closing time after 23:59:00 on that day is still included.
                    List<DataTransactionsTemp> Sales = (from InvL in Dc.InvoiceLines
                                                        join InvH in Dc.InvoiceHeaders on InvL.InvoiceNumber equals InvH.InvoiceNumber
                                                        where InvH.ClosedDate >= StartDate &&
                                                              InvH.ClosedDate < EndDate.Date.AddDays(1) &&
                                                              InvH.TransactionClosed == true &&
                                                              InvH.Cancelled == false
                                                        select new DataTransactionsTemp
                                                        {
                                                            // The sign of Discounted_Total picks the side: below
                                                            // zero gives a debit, above zero a credit, and zero
                                                            // gives 0 on both. Wholesale totals are used as they
                                                            // are; other totals are divided by 1 + TAX/100. For
                                                            // example, a total of 230 with TAX 15 gives a credit
                                                            // of 230 / 1.15 = 200, and -230 gives a debit of
                                                            // 200. Cost is LastReceivedCost × Quantity, negated
                                                            // when the total is below zero: 50 × 2 gives 100, or
                                                            // -100.
                                                            ID = InvL.ILineID,
                                                            AccountNumber = AccountNumber,
                                                            Reference = InvL.InvoiceNumber,
                                                            TransDate = (DateTime)InvH.ClosedDate,
                                                            Description = InvL.Description,
                                                            DebitAmount = Convert.ToDouble(InvL.Discounted_Total) < 0 ?
                                                                          (InvH.IsWholesale == true ? (Convert.ToDouble(InvL.Discounted_Total) * -1) :
                                                                          ((Convert.ToDouble(InvL.Discounted_Total) / ((Convert.ToDouble(InvL.TAX) / 100) + 1)) * -1)) : 0,
                                                            CreditAmount = Convert.ToDouble(InvL.Discounted_Total) > 0 ?
                                                                           (InvH.IsWholesale == true ? Convert.ToDouble(InvL.Discounted_Total) :
                                                                           (Convert.ToDouble(InvL.Discounted_Total) / ((Convert.ToDouble(InvL.TAX) / 100) + 1))) : 0,
                                                            Period = EndDate.Month + "/" + EndDate.Year,
                                                            Cost = Convert.ToDouble(InvL.Discounted_Total) < 0 ?
                                                                   (Convert.ToDouble(InvL.LastReceivedCost) * Convert.ToDouble(InvL.Quantity) * -1) :
                                                                   (Convert.ToDouble(InvL.LastReceivedCost) * Convert.ToDouble(InvL.Quantity))
                                                        }).OrderBy(x => x.Reference).ToList();

                    // Each invoice line produces a pair of entries that share the line's ID,
                    // reference, date and description. Within a month, the list holds invoice
                    // pairs ordered by invoice number, followed by the credit pairs.
                    foreach (DataTransactionsTemp item in Sales)
                    {
                        DataTransactions Dt = new DataTransactions();
                        Dt.ID = item.ID;
                        Dt.AccountNumber = item.AccountNumber;
                        Dt.Reference = item.Reference;
                        Dt.TransDate = item.TransDate;
                        Dt.Description = item.Description;
                        Dt.DebitAmount = item.DebitAmount;
                        Dt.CreditAmount = item.CreditAmount;
                        // The month number is not zero-padded. A March window gives "3/" followed
                        // by the year, and because EndDate lies in the window's month, it names
                        // that month.
                        Dt.Period = EndDate.Month + "/" + EndDate.Year;
                        Listp.Add(Dt);

                        DataTransactions Dt2 = new DataTransactions();
                        Dt2.ID = item.ID;
                        Dt2.AccountNumber = COSAccNumber;
                        Dt2.Reference = item.Reference;
                        Dt2.TransDate = item.TransDate;
                        Dt2.Description = item.Description;
                        // The cost-of-sales side carries the computed cost as a debit, with no
                        // credit amount. For a negated cost this debit is below zero.
                        Dt2.DebitAmount = item.Cost;
                        Dt2.CreditAmount = 0;
                        Dt2.Period = EndDate.Month + "/" + EndDate.Year;
                        Listp.Add(Dt2);
                    }

                    //Credits
                    List<DataTransactionsTempCredit> Credits = (from CredL in Dc.CreditNoteLines
                                                                join CredH in Dc.CreditNoteHeaders on CredL.CreditNoteNumber equals CredH.CreditNoteNumber
                                                                where CredH.CreditNoteDate >= StartDate && CredH.CreditNoteDate < EndDate.Date.AddDays(1)
                                                                select new DataTransactionsTempCredit
                                                                {
                                                                    // Every credit note dated in the window is taken,
                                                                    // with no closed or cancelled filter. Its amount is
                                                                    // a debit on the sales account. Wholesale notes use
                                                                    // Total as it is, and others divide it by 1 +
                                                                    // TAX/100, so 115 with TAX 15 gives 100.
                                                                    ID = CredL.CNLineID,
                                                                    AccountNumber = AccountNumber,
                                                                    Reference = CredH.CreditNoteNumber,
                                                                    TransDate = (DateTime)CredH.CreditNoteDate,
                                                                    Description = CredL.Description,
                                                                    DebitAmount = CredH.IsWholeSale == true ? Convert.ToDouble(CredL.Total) : (Convert.ToDouble(CredL.Total) / ((Convert.ToDouble(CredL.TAX) / 100) + 1)),
                                                                    CreditAmount = 0,
                                                                    Period = EndDate.Month + "/" + EndDate.Year,
                                                                    Cost = 0,
                                                                    InvReference = CredH.InvoiceNumber,
                                                                    ItemCode = CredL.PartNumber,
                                                                    CredQty = Convert.ToInt32(CredL.CreditQty)
                                                                }).ToList();

                    // Each credit line also yields a pair: the sales debit above and a
                    // cost-of-sales credit priced from the invoice the note refers to.
                    foreach (DataTransactionsTempCredit item in Credits)
                    {
                        DataTransactions Dt = new DataTransactions();
                        Dt.ID = item.ID;
                        Dt.AccountNumber = item.AccountNumber;
                        Dt.Reference = item.Reference;
                        Dt.TransDate = item.TransDate;
                        Dt.Description = item.Description;
                        Dt.DebitAmount = item.DebitAmount;
                        Dt.CreditAmount = item.CreditAmount;
                        Dt.Period = EndDate.Month + "/" + EndDate.Year;
                        Listp.Add(Dt);

                        DataTransactions Dt2 = new DataTransactions();

                        // Unit cost from the referenced invoice line times the credited quantity,
                        // so a unit cost of 50 with CredQty 2 gives 100. Each credit line costs
                        // one separate database call, and it comes out as 0 when GetCreditCost
                        // finds no line.
                        double Cost = GetCreditCost(item.InvReference, item.ItemCode) * item.CredQty;

                        Dt2.ID = item.ID;
                        Dt2.AccountNumber = COSAccNumber;
                        Dt2.Reference = item.Reference;
                        Dt2.TransDate = item.TransDate;
                        Dt2.Description = item.Description;
                        Dt2.DebitAmount = 0;
                        // This mirrors the invoice cost entry, which is a debit, so crediting cost
                        // here reverses the cost of the returned goods.
                        Dt2.CreditAmount = Cost;
                        Dt2.Period = EndDate.Month + "/" + EndDate.Year;
                        Listp.Add(Dt2);
                    }

                    // Moves to the next month only after both invoices and credits are done, so
                    // both use the same window. The next window starts on the first day of the
                    // following month.
                    StartDate = EndDate.Date.AddDays(1);
                }
            }

            // In window order, and within each window, invoices come before credits.
            return Listp;
        }

        /// <summary>
        /// Gives the per-unit LastReceivedCost recorded on the invoice line for this invoice number
        /// and part number. It opens a context of its own for each call.
        /// </summary>
        public static double GetCreditCost(string Invoicenumber, string ItemCode)
        {
            double CalCost = 0;

            using (MelvinixDataContext Dc = new MelvinixDataContext())
            {
                // A null cost reads as 0, and so does a missing line, because FirstOrDefault on
                // double gives 0. If the invoice holds the part on several lines, one of them is
                // used, with no ordering applied.
                CalCost = Dc.InvoiceLines.Where(x => x.InvoiceNumber == Invoicenumber && x.PartNumber == ItemCode).Select(x => (double)(x.LastReceivedCost ?? 0)).FirstOrDefault();
            }

            return CalCost;
        }
        
    }
}
