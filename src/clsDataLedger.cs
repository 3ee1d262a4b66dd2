/*
 * Turns monthly account summaries into stored report rows, and separately builds sales and
 * cost-of-sales ledger entries from invoices and credit notes. ExportGLData expands each summary's
 * twelve monthly amount fields into one AccFinRep row per month. It then appends zero-valued
 * indicator lines under fixed keys and writes every row to the AccFinReports table, swapping in
 * StatsInvSuppCusts snapshot values for stock, debtor and creditor lines when a snapshot exists
 * for the right day. GetSales walks the period one calendar month at a time, pairs every invoice
 * or credit-note line with a cost-of-sales twin, and calls GetCreditCost to price credit-note
 * lines from the original invoice. Both public entry points cap the span at twelve months, and the
 * methods share no state other than the databases they read and write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using NorlaNo.Classes;
using static NorlaNo.Classes.Scripts;
using MelvinixDataLib;

namespace NorlaNo
{
    /// <summary>
    /// Holds only static methods and two nested row types; nothing is cached between calls, and
    /// each method creates its own data contexts.
    /// </summary>
    public static class clsDataLedger
    {
        /// <summary>
        /// Holds one text value per report line. From TurnoverGrowth onward, the property names are
        /// the same strings ExportGLData uses as GLAccountNo for its fixed indicator rows, so a
        /// value can be matched to its row by name.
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
        /// In-memory report row built by ExportGLData before saving; each field is copied
        /// one-to-one onto an AccFinReport record. GLAccountName, GLAccountNo, GLAccountType and
        /// the date part of FirstDayDate together form the lookup key against stored rows, so
        /// changing any of these strings makes the save insert a new row instead of updating the
        /// old one.
        /// </summary>
        public class AccFinRep
        {
            public string GLAccountType { get; set; }
            public string GLAccountName { get; set; }
            public string GLAccountNo { get; set; }
            public string ReportDesc { get; set; }
            /// <summary>
            /// Display order of the row's group: every month of one line shares the same value, and
            /// values rise in the order ExportGLData emits the groups.
            /// </summary>
            public int ReportIndex { get; set; }
            /// <summary>
            /// Start of the month the row covers, computed as FromDate plus whole months with the
            /// time removed; it is the first of a month only when FromDate is.
            /// </summary>
            public DateTime FirstDayDate { get; set; }
            /// <summary>
            /// Value for that month; zero for every indicator row until the save loop replaces it
            /// with a snapshot value.
            /// </summary>
            public double Amount { get; set; }
        }

        /// <summary>
        /// Each summary object must carry AmountM1 to AmountM12 for consecutive months starting at
        /// FromDate's month. ExpPercTurnover is dereferenced whenever at least one month is
        /// reported, so it must be non-null then; empty lists simply contribute no rows. Rows are
        /// saved one by one as they are processed, so an exception from the update or insert path leaves
        /// earlier rows already stored.
        /// </summary>
        public static void ExportGLData(DateTime FromDate, DateTime ToDate, List<DataTransactionsSummaryNoDetail> SumIncomeList, List<DataTransactionsSummary> SumList, DataTransactionsSummaryNoDetail ExpPercTurnover, List<DataTransactionsSummaryNoDetail> SumGPList)
        {
            var fp = new List<AccFinRep>();

            // Month span from the shared helper, clamped to twelve because each summary holds only
            // twelve monthly fields. A span of zero or less makes every loop below skip, so no
            // rows are built and nothing is saved.
            int TotalMonths = MelvinixDataLib.General.YearMonthDiff(FromDate, ToDate).TotalMonths;
            if (TotalMonths>12)
            {
                TotalMonths = 12;
            }
            // Starts at 1 and grows by one per output group. Income accounts take consecutive
            // indexes first, so with three income accounts they get 1, 2 and 3 and the expense
            // block uses 4.
            int ReportIndex = 1;

            // Month cursor; it is reset to FromDate before every line so that all lines cover the
            // same months.
            DateTime FDate = FromDate;

            // One row per month for each income account, tagged INCOME, with the account name
            // reused as the report description.
            foreach (var i in SumIncomeList)
            {
                FDate = FromDate;
                for (int i2 = 0; i2 < TotalMonths; i2++)
                {
                    AccFinRep card = new AccFinRep();
                    card.GLAccountName = i.GLAccountName;
                    card.GLAccountNo = i.GLAccountNo;
                    card.FirstDayDate = FDate.Date;
                    card.GLAccountType = "INCOME";
                    card.ReportDesc = i.GLAccountName;
                    card.ReportIndex = ReportIndex;
                    // Picks the monthly field by offset: i2 = 0 reads AmountM1 for FromDate's
                    // month, and i2 = 3 reads AmountM4 for three months later. The twelve-month
                    // clamp guarantees that every offset has a matching case.
                    switch (i2)
                    {
                        case 0:
                            card.Amount = i.AmountM1;
                            break;
                        case 1:
                            card.Amount = i.AmountM2;
                            break;
                        case 2:
                            card.Amount = i.AmountM3;
                            break;
                        case 3:
                            card.Amount = i.AmountM4;
                            break;
                        case 4:
                            card.Amount = i.AmountM5;
                            break;
                        case 5:
                            card.Amount = i.AmountM6;
                            break;
                        case 6:
                            card.Amount = i.AmountM7;
                            break;
                        case 7:
                            card.Amount = i.AmountM8;
                            break;
                        case 8:
                            card.Amount = i.AmountM9;
                            break;
                        case 9:
                            card.Amount = i.AmountM10;
                            break;
                        case 10:
                            card.Amount = i.AmountM11;
                            break;
                        case 11:
                            card.Amount = i.AmountM12;
                            break;
                    }

                    // AddMonths keeps the day of the month where it can and clamps to the month's
                    // end otherwise. Because the cursor advances cumulatively, a FromDate on the
                    // 31st becomes the 28th or 29th after February and stays on that day for the
                    // later months.
                    FDate = FDate.AddMonths(1);
                    fp.Add(card);
                }
                ReportIndex++;
            }

            // Expense accounts are tagged EXPENSE. ReportIndex is not advanced inside this loop,
            // so every expense account shares one index and is told apart only by its name and
            // number.
            foreach (var i in SumList)
            {
                FDate = FromDate;
                for (int i2 = 0; i2 < TotalMonths; i2++)
                {
                    AccFinRep card = new AccFinRep();
                    card.GLAccountName = i.GLAccountName;
                    card.GLAccountNo = i.GLAccountNo;
                    card.FirstDayDate = FDate.Date;
                    card.GLAccountType = "EXPENSE";
                    card.ReportDesc = i.GLAccountName;
                    card.ReportIndex = ReportIndex;
                    switch (i2)
                    {
                        case 0:
                            card.Amount = i.AmountM1;
                            break;
                        case 1:
                            card.Amount = i.AmountM2;
                            break;
                        case 2:
                            card.Amount = i.AmountM3;
                            break;
                        case 3:
                            card.Amount = i.AmountM4;
                            break;
                        case 4:
                            card.Amount = i.AmountM5;
                            break;
                        case 5:
                            card.Amount = i.AmountM6;
                            break;
                        case 6:
                            card.Amount = i.AmountM7;
                            break;
                        case 7:
                            card.Amount = i.AmountM8;
                            break;
                        case 8:
                            card.Amount = i.AmountM9;
                            break;
                        case 9:
                            card.Amount = i.AmountM10;
                            break;
                        case 10:
                            card.Amount = i.AmountM11;
                            break;
                        case 11:
                            card.Amount = i.AmountM12;
                            break;
                    }

                    FDate = FDate.AddMonths(1);
                    fp.Add(card);
                }
            }

            // Advances once for the whole expense block, giving the next line its own index.
            ReportIndex++;

            // Single line built from ExpPercTurnover. It is also tagged EXPENSE but carries its
            // own index after the expense block, so it can be matched apart from the accounts by
            // name and number. Only the expense view fills ExpPercTurnover; for the other
            // categories it is the view's empty placeholder and gives no line.
            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths && ExpPercTurnover.GLAccountName != null; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = ExpPercTurnover.GLAccountName;
                card.GLAccountNo = ExpPercTurnover.GLAccountNo;
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "EXPENSE";
                card.ReportDesc = ExpPercTurnover.GLAccountName;
                card.ReportIndex = ReportIndex;
                switch (i2)
                {
                    case 0:
                        card.Amount = ExpPercTurnover.AmountM1;
                        break;
                    case 1:
                        card.Amount = ExpPercTurnover.AmountM2;
                        break;
                    case 2:
                        card.Amount = ExpPercTurnover.AmountM3;
                        break;
                    case 3:
                        card.Amount = ExpPercTurnover.AmountM4;
                        break;
                    case 4:
                        card.Amount = ExpPercTurnover.AmountM5;
                        break;
                    case 5:
                        card.Amount = ExpPercTurnover.AmountM6;
                        break;
                    case 6:
                        card.Amount = ExpPercTurnover.AmountM7;
                        break;
                    case 7:
                        card.Amount = ExpPercTurnover.AmountM8;
                        break;
                    case 8:
                        card.Amount = ExpPercTurnover.AmountM9;
                        break;
                    case 9:
                        card.Amount = ExpPercTurnover.AmountM10;
                        break;
                    case 10:
                        card.Amount = ExpPercTurnover.AmountM11;
                        break;
                    case 11:
                        card.Amount = ExpPercTurnover.AmountM12;
                        break;
                }

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            // Gross-profit lines are tagged NET PL, and each one gets its own index.
            foreach (var i in SumGPList)
            {
                FDate = FromDate;
                for (int i2 = 0; i2 < TotalMonths; i2++)
                {
                    AccFinRep card = new AccFinRep();
                    card.GLAccountName = i.GLAccountName;
                    card.GLAccountNo = i.GLAccountNo;
                    card.FirstDayDate = FDate.Date;
                    card.GLAccountType = "NET PL";
                    card.ReportDesc = i.GLAccountName;
                    card.ReportIndex = ReportIndex;
                    switch (i2)
                    {
                        case 0:
                            card.Amount = i.AmountM1;
                            break;
                        case 1:
                            card.Amount = i.AmountM2;
                            break;
                        case 2:
                            card.Amount = i.AmountM3;
                            break;
                        case 3:
                            card.Amount = i.AmountM4;
                            break;
                        case 4:
                            card.Amount = i.AmountM5;
                            break;
                        case 5:
                            card.Amount = i.AmountM6;
                            break;
                        case 6:
                            card.Amount = i.AmountM7;
                            break;
                        case 7:
                            card.Amount = i.AmountM8;
                            break;
                        case 8:
                            card.Amount = i.AmountM9;
                            break;
                        case 9:
                            card.Amount = i.AmountM10;
                            break;
                        case 10:
                            card.Amount = i.AmountM11;
                            break;
                        case 11:
                            card.Amount = i.AmountM12;
                            break;
                    }
                    FDate = FDate.AddMonths(1);
                    fp.Add(card);
                }
                ReportIndex++;
            }

            // From here on, each fixed indicator line gets Amount 0 and constant name, number and
            // type strings. The type string is what the save loop branches on, so only the six
            // stock, debtor and creditor start and end lines can be filled from snapshots.
            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Turnover Growth";
                card.GLAccountNo = "TurnoverGrowth";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "TOGrowth";
                card.ReportDesc = "Turnover Growth";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Turnover Growth Exp";
                card.GLAccountNo = "TurnoverGrowthExp";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "TOGrExp";
                card.ReportDesc = "Turnover Growth Exp";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            // The stock start and end lines are filled on save from the snapshot's InvStockVal
            // column; the variance line below has no such branch and stays at zero.
            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Stock Level Start";
                card.GLAccountNo = "StockLevelStart";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "SLevelStart";
                card.ReportDesc = "Stock Level Start";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Stock Level End";
                card.GLAccountNo = "StockLevelEnd";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "SLevelEnd";
                card.ReportDesc = "Stock Level End";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Stock Level Var";
                card.GLAccountNo = "StockLevelVar";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "SLevelVar";
                card.ReportDesc = "Stock Level Var";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            // The debtors start and end lines take their value on save from the snapshot's
            // CustAgeing column.
            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Debtors Level Start";
                card.GLAccountNo = "DebtorsLevelStart";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "DLevelStart";
                card.ReportDesc = "Debtors Level Start";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Debtors Level End";
                card.GLAccountNo = "DebtorsLevelEnd";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "DLevelEnd";
                card.ReportDesc = "Debtors Level End";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Debtors Level Var";
                card.GLAccountNo = "DebtorsLevelVar";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "DLevelVar";
                card.ReportDesc = "Debtors Level Var";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            // The creditors start and end lines take their value on save from the snapshot's
            // SuppAgeing column.
            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Creditors Level Start";
                card.GLAccountNo = "CreditorsLevelStart";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "CLevelStart";
                card.ReportDesc = "Creditors Level Start";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }    

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Creditors Level End";
                card.GLAccountNo = "CreditorsLevelEnd";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "CLevelEnd";
                card.ReportDesc = "Creditors Level End";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Creditors Level Var";
                card.GLAccountNo = "CreditorsLevelVar";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "CLevelVar";
                card.ReportDesc = "Creditors Level Var";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            // The remaining indicator lines have no special case in the save loop. They are stored
            // as 0 on insert and never changed later, because an update requires a positive
            // amount.
            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Working Capital Balance";
                card.GLAccountNo = "WorkingCapitalBalance";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "WCBalance";
                card.ReportDesc = "Working Capital Balance";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Bank Balance Start";
                card.GLAccountNo = "BankBalanceStart";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "BankBalStart";
                card.ReportDesc = "Bank Balance Start";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Bank Balance End";
                card.GLAccountNo = "BankBalanceEnd";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "BankBalEnd";
                card.ReportDesc = "Bank Balance End";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Nett Cash Flow";
                card.GLAccountNo = "NettCashFlow";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "NettCFlow";
                card.ReportDesc = "Nett Cash Flow";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Operating Cash Flow";
                card.GLAccountNo = "OperatingCashFlow";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "OpCFlow";
                card.ReportDesc = "Operating Cash Flow";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Working Capital Perc";
                card.GLAccountNo = "WorkingCapitalPerc";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "WCapPerc";
                card.ReportDesc = "Working Capital Perc";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Gross Margin Perc";
                card.GLAccountNo = "GrossMarginPerc";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "GMPerc";
                card.ReportDesc = "Gross Margin Perc";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Budget Allocated";
                card.GLAccountNo = "BudgetAllocated";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "BudAll";
                card.ReportDesc = "Budget Allocated";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Budget Used Creditors";
                card.GLAccountNo = "BudgetUsedCreditors";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "BudUsedCred";
                card.ReportDesc = "Budget Used Creditors";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Budget Used IBTs";
                card.GLAccountNo = "BudgetUsedIBTs";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "BudUsedIBTs";
                card.ReportDesc = "Budget Used IBTs";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Budget Variance";
                card.GLAccountNo = "BudgetVariance";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "BudVar";
                card.ReportDesc = "Budget Variance";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "Sales PY";
                card.GLAccountNo = "SalesPY";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "SalesPY";
                card.ReportDesc = "Sales PY";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                // The stored row is keyed on this GLAccountName text exactly as written, not on
                // ReportDesc, so editing it would insert new rows rather than update the existing
                // ones.
                card.GLAccountName = "Cost O fSales PY";
                card.GLAccountNo = "CostOfSalesPY";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "COSalesPY";
                card.ReportDesc = "Cost Of Sales PY";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "GRVed PY";
                card.GLAccountNo = "GRVedPY";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "GRVedPY";
                card.ReportDesc = "GRVed PY";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            ReportIndex++;

            FDate = FromDate;
            for (int i2 = 0; i2 < TotalMonths; i2++)
            {
                AccFinRep card = new AccFinRep();
                card.GLAccountName = "IBTs PY";
                card.GLAccountNo = "IBTsPY";
                card.FirstDayDate = FDate.Date;
                card.GLAccountType = "IBTsPY";
                card.ReportDesc = "IBTs PY";
                card.ReportIndex = ReportIndex;
                card.Amount = 0;

                FDate = FDate.AddMonths(1);
                fp.Add(card);
            }

            // acc holds the report table and receives every write, while db is only read for the
            // daily StatsInvSuppCusts snapshots.
            using (AccoutingLINQDataContext acc = new AccoutingLINQDataContext())
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
            // Rows are saved in build order, each with its own lookup and submit, so a single call
            // issues several queries per row.
            foreach (var item in fp)
            {
                // The end-of-month snapshot day for End lines, taken from the helper for the row's
                // month.
                DateTime Lastday = MelvinixDataLib.General.GetTheLastDayOfMonth(item.FirstDayDate.Date);
                // Start lines read the snapshot of the day before the row's first day. For a
                // first-of-month row this is the last day of the previous month, so a start figure
                // equals the previous month's closing snapshot.
                DateTime Firstday = item.FirstDayDate.AddDays(-1).Date;

                //Has to be checked as first day must hold previous month nos
                if (acc.AccFinReports.Any(x=>x.GLAccountName == item.GLAccountName && x.GLAccountNo == item.GLAccountNo && x.GLAccountType == item.GLAccountType && x.FirstDayDate.Date == item.FirstDayDate.Date))
                {
                    // Fetched with the same predicate as the Any check. If several stored rows
                    // match, only the first one returned is compared and updated.
                    AccFinReport tr = acc.AccFinReports.Where(x => x.GLAccountName == item.GLAccountName && x.GLAccountNo == item.GLAccountNo && x.GLAccountType == item.GLAccountType && x.FirstDayDate.Date == item.FirstDayDate.Date).FirstOrDefault();
                    // The candidate value is the built amount, or 0 when IsNumeric rejects its
                    // text form.
                    double CAmount = NorlaNo.Classes.General.IsNumeric(item.Amount.ToString()) ? item.Amount : 0;

                    // Each stock, debtor or creditor type swaps in one snapshot column. If no
                    // snapshot exists for that day, the built amount, which is zero for these
                    // lines, remains. With several snapshots on one day, FirstOrDefault takes
                    // whichever row the database returns first.
                    if (item.GLAccountType == "SLevelStart")
                    {
                        if (db.StatsInvSuppCusts.Any(x => x.TransDate.Date == Firstday))
                        {
                            CAmount = db.StatsInvSuppCusts.Where(x => x.TransDate.Date == Firstday).Select(x => x.InvStockVal).FirstOrDefault();
                        }
                    }
                    else if (item.GLAccountType == "SLevelEnd")
                    {
                        if (db.StatsInvSuppCusts.Any(x => x.TransDate.Date == Lastday.Date))
                        {
                            CAmount = db.StatsInvSuppCusts.Where(x => x.TransDate.Date == Lastday.Date).Select(x => x.InvStockVal).FirstOrDefault();
                        }
                    }
                    else if (item.GLAccountType == "DLevelStart")
                    {
                        if (db.StatsInvSuppCusts.Any(x => x.TransDate.Date == Firstday))
                        {
                            CAmount = db.StatsInvSuppCusts.Where(x => x.TransDate.Date == Firstday).Select(x => x.CustAgeing).FirstOrDefault();
                        }
                    }
                    else if (item.GLAccountType == "DLevelEnd")
                    {
                        if (db.StatsInvSuppCusts.Any(x => x.TransDate.Date == Lastday.Date))
                        {
                            CAmount = db.StatsInvSuppCusts.Where(x => x.TransDate.Date == Lastday.Date).Select(x => x.CustAgeing).FirstOrDefault();
                        }
                    }
                    else if (item.GLAccountType == "CLevelStart")
                    {
                        if (db.StatsInvSuppCusts.Any(x => x.TransDate.Date == Firstday))
                        {
                            CAmount = db.StatsInvSuppCusts.Where(x => x.TransDate.Date == Firstday).Select(x => x.SuppAgeing).FirstOrDefault();
                        }
                    }
                    else if (item.GLAccountType == "CLevelEnd")
                    {
                        if (db.StatsInvSuppCusts.Any(x => x.TransDate.Date == Lastday.Date))
                        {
                            CAmount = db.StatsInvSuppCusts.Where(x => x.TransDate.Date == Lastday.Date).Select(x => x.SuppAgeing).FirstOrDefault();
                        }
                    }

                    // Writes only when the value differs and is not zero, so a zero figure never
                    // overwrites a stored amount. For example, a stored 500 stays when the
                    // snapshot shows 0 but becomes 650 when it shows 650, or -80 for a loss. Each
                    // change is submitted at once.
                    if (tr.Amount != CAmount && CAmount != 0)
                    {
                        tr.Amount = CAmount;
                        acc.SubmitChanges();
                    }
                }
                else
                {
                    // Insert path: any exception while building or submitting the row is passed
                    // on to the caller.
                    try
                    {
                        AccFinReport tr = new AccFinReport();
                        // Uses the same snapshot choice as the update path, except that a missing
                        // snapshot falls back to the built amount explicitly, and a zero or
                        // negative value is still stored.
                        if (item.GLAccountType == "SLevelStart")
                        {
                            if (db.StatsInvSuppCusts.Any(x => x.TransDate.Date == Firstday))
                            {
                                tr.Amount = db.StatsInvSuppCusts.Where(x => x.TransDate.Date == Firstday).Select(x => x.InvStockVal).FirstOrDefault();
                            }
                            else
                            {
                                tr.Amount = item.Amount;
                            }
                        }
                        else if (item.GLAccountType == "SLevelEnd")
                        {
                            if (db.StatsInvSuppCusts.Any(x => x.TransDate.Date == Lastday.Date))
                            {
                                tr.Amount = db.StatsInvSuppCusts.Where(x => x.TransDate.Date == Lastday.Date).Select(x => x.InvStockVal).FirstOrDefault();
                            }
                            else
                            {
                                tr.Amount = item.Amount;
                            }
                        }
                        else if (item.GLAccountType == "DLevelStart")
                        {
                            if (db.StatsInvSuppCusts.Any(x => x.TransDate.Date == Firstday))
                            {
                                tr.Amount = db.StatsInvSuppCusts.Where(x => x.TransDate.Date == Firstday).Select(x => x.CustAgeing).FirstOrDefault();
                            }
                            else
                            {
                                tr.Amount = item.Amount;
                            }
                        }
                        else if (item.GLAccountType == "DLevelEnd")
                        {
                            if (db.StatsInvSuppCusts.Any(x => x.TransDate.Date == Lastday.Date))
                            {
                                tr.Amount = db.StatsInvSuppCusts.Where(x => x.TransDate.Date == Lastday.Date).Select(x => x.CustAgeing).FirstOrDefault();
                            }
                            else
                            {
                                tr.Amount = item.Amount;
                            }
                        }
                        else if (item.GLAccountType == "CLevelStart")
                        {
                            if (db.StatsInvSuppCusts.Any(x => x.TransDate.Date == Firstday))
                            {
                                tr.Amount = db.StatsInvSuppCusts.Where(x => x.TransDate.Date == Firstday).Select(x => x.SuppAgeing).FirstOrDefault();
                            }
                            else
                            {
                                tr.Amount = item.Amount;
                            }
                        }
                        else if (item.GLAccountType == "CLevelEnd")
                        {
                            if (db.StatsInvSuppCusts.Any(x => x.TransDate.Date == Lastday.Date))
                            {
                                tr.Amount = db.StatsInvSuppCusts.Where(x => x.TransDate.Date == Lastday.Date).Select(x => x.SuppAgeing).FirstOrDefault();
                            }
                            else
                            {
                                tr.Amount = item.Amount;
                            }
                        }
                        else
                        {
                            // Account-driven rows and the other indicator lines keep the built
                            // monthly amount.
                            tr.Amount = item.Amount;

                        }

                        // The IsNumeric guard runs after the snapshot lookup, so a snapshot value
                        // is filtered the same way as a built one.
                        tr.Amount = NorlaNo.Classes.General.IsNumeric(tr.Amount.ToString()) ? tr.Amount : 0;
                        tr.FirstDayDate = item.FirstDayDate;
                        tr.GLAccountName = item.GLAccountName;
                        tr.GLAccountNo = item.GLAccountNo;
                        tr.GLAccountType = item.GLAccountType;
                        tr.ReportDesc = item.ReportDesc;
                        tr.ReportIndex = item.ReportIndex;

                        // Each insert is submitted before the next row is looked up, so the next
                        // row's Any check already sees it. A later row with the same key, such as
                        // two summaries with identical name and number, therefore takes the update
                        // path instead of inserting twice.
                        acc.AccFinReports.InsertOnSubmit(tr);
                        acc.SubmitChanges();
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
            }
        }

        #region Sales Sum

        /// <summary>
        /// Returns two entries per invoice line and two per credit-note line, always adding the
        /// sales entry before its cost-of-sales twin; both share the source line's ID, reference
        /// and description. AccountNumber labels the sales entries and COSAccNumber the cost
        /// entries, but neither filters the queries, which cover all invoices and credit notes in
        /// each month.
        /// </summary>
        public static List<DataTransactions> GetSales(DateTime FromDate, DateTime ToDate, string AccountNumber, string COSAccNumber)
        {
            // DTL carries the current month window and period text. Its StartDate and EndDate are
            // rewritten on every iteration and are read by the queries when they run.
            DataTransactionsList DTL = new DataTransactionsList();

            DTL.AccountNumber = AccountNumber;

            List<DataTransactions> CombinedList = new List<DataTransactions>();

            // Same twelve-month clamp as the report export; a span of zero or less returns an
            // empty list.
            int TotalMonths = MelvinixDataLib.General.YearMonthDiff(FromDate, ToDate).TotalMonths;
            if (TotalMonths > 12)
            {
                TotalMonths = 12;
            }

            // The ToDate value set here is overwritten before it is first used, so only FromDate
            // and the month count decide the windows.
            DTL.StartDate = FromDate;
            DTL.EndDate = ToDate;

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                for (int i = 0; i < TotalMonths; i++)
                {
                    // The window ends at the helper's last day of StartDate's month plus 23 hours
                    // 59 minutes; the queries take everything before the following midnight.
                    DTL.EndDate = MelvinixDataLib.General.GetTheLastDayOfMonth(DTL.StartDate);
                    DTL.EndDate = DTL.EndDate.AddHours(23);
                    DTL.EndDate = DTL.EndDate.AddMinutes(59);
                    // Month then year with no zero padding; for example, month 3 gives "3/"
                    // followed by the year.
                    DTL.Period = DTL.EndDate.Month.ToString() + "/" + DTL.EndDate.Year.ToString();

                    // Only closed, non-cancelled invoices whose ClosedDate falls inside the window
                    // are selected, and the results are sorted by invoice number as text.
                    var sales = (from InvL in db.InvoiceLines
                                 join InvH in db.InvoiceHeaders on InvL.InvoiceNumber equals InvH.InvoiceNumber

                                 where InvH.ClosedDate >= DTL.StartDate && InvH.ClosedDate < DTL.EndDate.Date.AddDays(1)
                                 && InvH.TransactionClosed == true && InvH.Cancelled == false

                                 select new DataTransactionsTemp
                                 {
                                     // Amounts split by the sign of Discounted_Total: positive
                                     // lines become credits, negative lines become debits as a
                                     // positive number, and zero gives 0 on both sides.
                                     // Non-wholesale totals are divided by 1 + TAX/100, while
                                     // wholesale totals are used as they are. For example, a
                                     // retail line of 115 at TAX 15 credits 100, and -115 debits
                                     // 100. Cost is LastReceivedCost times Quantity, negated for
                                     // negative lines: 40 × 2 gives 80, or -80.
                                     ID = InvL.ILineID,
                                     AccountNumber = DTL.AccountNumber,
                                     Reference = InvL.InvoiceNumber,
                                     TransDate = (DateTime)InvH.ClosedDate,
                                     Description = InvL.Description,
                                     DebitAmount = Convert.ToDouble(InvL.Discounted_Total) < 0 ? (InvH.IsWholesale == true ? (Convert.ToDouble(InvL.Discounted_Total) * -1) : ((Convert.ToDouble(InvL.Discounted_Total) / ((Convert.ToDouble(InvL.TAX) / 100) + 1)) * -1)) : 0,
                                     CreditAmount = Convert.ToDouble(InvL.Discounted_Total) > 0 ? (InvH.IsWholesale == true ? Convert.ToDouble(InvL.Discounted_Total) : (Convert.ToDouble(InvL.Discounted_Total) / ((Convert.ToDouble(InvL.TAX) / 100) + 1))) : 0,
                                     Period = DTL.Period,
                                     Cost = Convert.ToDouble(InvL.Discounted_Total) < 0 ? ((double)(InvL.LastReceivedCost ?? 0) * (double)InvL.Quantity * -1) : ((double)(InvL.LastReceivedCost ?? 0) * (double)InvL.Quantity),
                                 }).OrderBy(x => x.Reference).ToList();

                    // Each line becomes a sales entry followed by a cost entry that posts Cost as
                    // a debit to COSAccNumber. For a negative line, that debit is itself negative.
                    foreach (var inv in sales)
                    {
                        DataTransactions DT = new DataTransactions();

                        DT.ID = inv.ID;
                        DT.AccountNumber = inv.AccountNumber;
                        DT.Reference = inv.Reference;
                        DT.TransDate = inv.TransDate;
                        DT.Description = inv.Description;
                        DT.DebitAmount = inv.DebitAmount;
                        DT.CreditAmount = inv.CreditAmount;
                        DT.Period = DTL.Period;

                        CombinedList.Add(DT);

                        DataTransactions DTCOS = new DataTransactions();

                        DTCOS.ID = inv.ID;
                        DTCOS.AccountNumber = COSAccNumber;
                        DTCOS.Reference = inv.Reference;
                        DTCOS.TransDate = inv.TransDate;
                        DTCOS.Description = inv.Description;
                        DTCOS.DebitAmount = inv.Cost;
                        DTCOS.CreditAmount = 0;
                        DTCOS.Period = DTL.Period;

                        CombinedList.Add(DTCOS);
                    }

                    // Credit notes are selected by CreditNoteDate alone, with no closed or
                    // cancelled filter, and the query runs only when enumerated below.
                    var creditnote = from CredL in db.CreditNoteLines
                                     join CredH in db.CreditNoteHeaders on CredL.CreditNoteNumber equals CredH.CreditNoteNumber

                                     where CredH.CreditNoteDate >= DTL.StartDate && CredH.CreditNoteDate < DTL.EndDate.Date.AddDays(1)
                                     select new DataTransactionsTempCredit
                                     {
                                         // Every credit-note line becomes a debit of Total,
                                         // whatever its sign. The tax is stripped with 1 + TAX/100
                                         // as for invoices unless the note is wholesale;
                                         // CreditAmount and Cost start at zero.
                                         ID = CredL.CNLineID,
                                         AccountNumber = DTL.AccountNumber,
                                         Reference = CredH.CreditNoteNumber,
                                         TransDate = CredH.CreditNoteDate,
                                         Description = CredL.Description,
                                         DebitAmount = CredH.IsWholeSale == true ? Convert.ToDouble(CredL.Total) : (Convert.ToDouble(CredL.Total) / ((Convert.ToDouble(CredL.TAX) / 100) + 1)),
                                         CreditAmount = 0,
                                         Period = DTL.Period,
                                         Cost = 0,
                                         InvReference = CredH.InvoiceNumber,
                                         ItemCode = CredL.PartNumber,
                                         CredQty = Convert.ToInt32(CredL.CreditQty)
                                     };

                    // Enumerated here, while DTL still holds this month's window; moving this
                    // after the StartDate advance would pull the next month's credit notes.
                    foreach (var inv in creditnote.ToList())
                    {
                        DataTransactions DT = new DataTransactions();
                        // The cost reverses the original sale's cost: the invoice line's
                        // LastReceivedCost times the credited quantity, for example 40 × 3 = 120,
                        // or 0 when no matching invoice line exists. GetCreditCost opens a new
                        // data context for each credit-note line.
                        double Cost = GetCreditCost(inv.InvReference, inv.ItemCode) * inv.CredQty;

                        DT.ID = inv.ID;
                        DT.AccountNumber = inv.AccountNumber;
                        DT.Reference = inv.Reference;
                        DT.TransDate = inv.TransDate;
                        DT.Description = inv.Description;
                        DT.DebitAmount = inv.DebitAmount;
                        DT.CreditAmount = inv.CreditAmount;
                        DT.Period = DTL.Period;

                        CombinedList.Add(DT);

                        // The cost entry credits COSAccNumber, mirroring the debit that the
                        // invoice posted.
                        DataTransactions DTCOS = new DataTransactions();
                        DTCOS.ID = inv.ID;
                        DTCOS.AccountNumber = COSAccNumber;
                        DTCOS.Reference = inv.Reference;
                        DTCOS.TransDate = inv.TransDate;
                        DTCOS.Description = inv.Description;
                        DTCOS.DebitAmount = 0;
                        DTCOS.CreditAmount = Cost;
                        DTCOS.Period = DTL.Period;

                        CombinedList.Add(DTCOS);
                    }

                    // The next window starts on the first day of the following month, so a
                    // FromDate on the 15th covers the 15th to the month end and then whole months.
                    DTL.StartDate = DTL.EndDate.Date.AddDays(1);
                }

                return CombinedList;
            }
        }

        /// <summary>
        /// Returns the LastReceivedCost, as a double, of the first invoice line matching both
        /// invoice number and part number. No ordering is applied, so when the part appears on
        /// several lines of that invoice, whichever the database returns first decides the cost;
        /// with no match, FirstOrDefault yields 0.
        /// </summary>
        public static double GetCreditCost(string Invoicenumber, string ItemCode)
        {
            double CostOfCredit = 0;

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                CostOfCredit = (from IL in db.InvoiceLines
                                where IL.InvoiceNumber == Invoicenumber && IL.PartNumber == ItemCode
                                select (double)(IL.LastReceivedCost ?? 0)).FirstOrDefault();
            }
            return CostOfCredit;
        }

        #endregion
    }
}
