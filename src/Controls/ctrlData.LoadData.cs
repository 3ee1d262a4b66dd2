/*
 * Builds per-account monthly summaries from ledger rows and binds them to the screen's grids.
 * LoadDataTransaction picks the account list for the current category and groups DetailList by
 * account number. For each account it sums debit minus credit for up to twelve month windows and
 * for all of the account's rows, then gives each account a share of the grand total. For expense
 * accounts it then reads the configured sales and cost of sales accounts from IncomeList and
 * derives gross profit, expenses as a share of sales and net profit rows, each with a percentage
 * of sales. Results are kept in the fields SumList, SumIncomeList and SumGPList and set on four
 * binding sources, and month column captions are set along the way.
 */
using NorlaNo.Classes;
using static NorlaNo.Classes.Scripts;
using MelvinixDataLib;
using General = MelvinixDataLib.General; // the sibling's date helpers, as clsDataLedger.cs calls them
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NorlaNo.Controls
{
    public partial class ctrlData : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// FinCat, FromDate and ToDate must be set before this runs, because they choose the
        /// account list and the month windows. DetailList supplies the rows for the accounts of the
        /// current category. IncomeList is read only in the expense case, for its sales and cost of
        /// sales rows. Neither list is changed; every result goes into fields and binding sources.
        /// </summary>
        public void LoadDataTransaction(List<DataTransactions> DetailList, List<DataTransactions> IncomeList)
        {
            // Reset first, so a category matched by no case below leaves an empty account list
            // rather than the one from the previous call. AccType and pnlTop are not reset, so in
            // that case they keep their earlier values.
            ExpenseAccounts = new List<GLAccounts.GLExpenseAccountsList>();
            // Stores references to the caller's lists, not copies, so later changes the caller
            // makes to them are seen through DetailListBackup and DetailIncomeListBackup.
            DetailListBackup = DetailList;
            DetailIncomeListBackup = IncomeList;
            // Each case loads the name list for its category into ExpenseAccounts, whatever the
            // category is. It also sets AccType, and only the text "Expense" opens the profit
            // section further down.
            switch (FinCat)
            {
                case GLAccounts.FinCategories.INC: AccType = "Income"; ExpenseAccounts = GLAccounts.ListIncomeAccountsNameOnly(LLConnection.GetConnection()); pnlTop.Visible = false; break;
                // Only this case also loads IncomeAccounts and shows pnlTop. That matches the
                // block further down, which is the only code that fills the sales, turnover and
                // net profit binding sources.
                case GLAccounts.FinCategories.EXP: AccType = "Expense"; ExpenseAccounts = GLAccounts.ListExpenseAccountsNameOnly(LLConnection.GetConnection()); IncomeAccounts = GLAccounts.ListIncomeAccountsNameOnly(LLConnection.GetConnection()); pnlTop.Visible = true; break;
                case GLAccounts.FinCategories.ASS: AccType = "Asset"; ExpenseAccounts = GLAccounts.ListAssetAccountsNameOnly(LLConnection.GetConnection()); pnlTop.Visible = false; break;
                case GLAccounts.FinCategories.LIA: AccType = "Liability"; ExpenseAccounts = GLAccounts.ListLiabilityAccountsNameOnly(LLConnection.GetConnection()); pnlTop.Visible = false; break;
                case GLAccounts.FinCategories.EQU: AccType = "Equity"; ExpenseAccounts = GLAccounts.ListEquityAccountsNameOnly(LLConnection.GetConnection()); pnlTop.Visible = false; break;
            }
            // One summary row is built per distinct account number found in DetailList. An empty
            // DetailList gives an empty SumList, and no month captions are set.
            List<string> AccList = DetailList.Select(x => x.AccountNumber).Distinct().ToList();
            SumList = new List<DataTransactionsSummary>();
            // Capped at twelve because the summary type has only AmountM1 to AmountM12 and the
            // grid has twelve month columns. A count of zero or less skips every month loop, and
            // only the totals are filled.
            int months = General.YearMonthDiff(FromDate, ToDate).TotalMonths;
            if (months > 12) months = 12;

            foreach (var item in AccList)
            {
                var TItem = new DataTransactionsSummary();
                // First throws InvalidOperationException when no entry matches. Every account
                // number in DetailList must therefore appear in the list loaded for the current
                // category.
                TItem.GLAccountName = ExpenseAccounts.Where(x => x.GLAccountNo == item).Select(x => x.GLAccountName).First();
                TItem.GLAccountNo = item;

                DetailListProcessed = new List<DataTransactions>();
                // The shared field is overwritten for each account, so after the loop it holds
                // only the last account's rows, until the expense block reuses it for sales.
                DetailListProcessed = DetailList.Where(x => x.AccountNumber == item).ToList();

                // Keeps the account's own rows with its summary row.
                TItem.GLTrans = DetailListProcessed;

                // Debit minus credit over all of the account's rows: debits 500 and credits 120
                // give 380. This is not built from the month amounts. It equals their sum only
                // when every row falls inside one of the windows below.
                TItem.AmountMTotal = DetailListProcessed.Sum(x => x.DebitAmount) - DetailListProcessed.Sum(x => x.CreditAmount);

                // The first window starts at FromDate itself, so a FromDate in mid-month makes the
                // first column a part month. The EndDate set here is replaced inside the loop
                // before it is read.
                DateTime StartDate = FromDate;
                DateTime EndDate = ToDate;

                for (int i = 0; i < months; i++)
                {
                    // The window closes at 23:59 on the day returned as the last of StartDate's
                    // month.
                    EndDate = (General.GetTheLastDayOfMonth(StartDate)).AddHours(23).AddMinutes(59);
                    DetailListProcessedByDate = new List<DataTransactions>();
                    // Both bounds are inclusive. A row on the start day or up to 23:59 on the
                    // closing day counts in this month.
                    DetailListProcessedByDate = DetailListProcessed.Where(x => x.TransDate >= StartDate && x.TransDate <= EndDate).ToList();

                    // Maps the loop index to a month field and a grid column. The captions are
                    // written again for every account with the same values, as the month number, a
                    // slash and the year.
                    switch (i)
                    {
                        case 0: TItem.AmountM1 = DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount); colAmountM1.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString(); break;
                        case 1: TItem.AmountM2 = DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount); colAmountM2.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString(); break;
                        case 2: TItem.AmountM3 = DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount); colAmountM3.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString(); break;
                        case 3: TItem.AmountM4 = DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount); colAmountM4.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString(); break;
                        case 4: TItem.AmountM5 = DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount); colAmountM5.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString(); break;
                        case 5: TItem.AmountM6 = DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount); colAmountM6.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString(); break;
                        case 6: TItem.AmountM7 = DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount); colAmountM7.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString(); break;
                        case 7: TItem.AmountM8 = DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount); colAmountM8.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString(); break;
                        case 8: TItem.AmountM9 = DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount); colAmountM9.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString(); break;
                        case 9: TItem.AmountM10 = DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount); colAmountM10.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString(); break;
                        case 10: TItem.AmountM11 = DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount); colAmountM11.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString(); break;
                        case 11: TItem.AmountM12 = DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount); colAmountM12.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString(); break;
                    }

                    // Later windows start on the 1st of the next month, so only the first
                    // column can be a part month.
                    StartDate = new DateTime(StartDate.Year, StartDate.Month, 1).AddMonths(1);
                }

                SumList.Add(TItem);
            }

            // Signed total over all accounts, rounded to two places before it is used as the
            // divisor for each account's share.
            var TotalExp = Math.Round(SumList.Sum(x => x.AmountMTotal), 2);
            foreach (var item in SumList)
            {
                // With account totals of 380 and 190, TotalExp is 570 and the shares are 66.67 and
                // 33.33. The shares add to about 100 only when the totals share a sign.
                item.PercOfExpense = Math.Round((item.AmountMTotal / TotalExp) * 100, 2);
            }

            // The remaining rows need income figures, so they are built only for the expense
            // category. SumList must be complete by this point, because these rows use its month
            // amounts and totals.
            if (AccType == "Expense")
            {
                List<string> IncomeAccList = IncomeList.Select(x => x.AccountNumber).Distinct().ToList();
                SumIncomeList = new List<DataTransactionsSummaryNoDetail>();

                // A built row that stands for no real account. Its number and name are fixed
                // labels, and only the sales account's rows feed it.
                var SalesItem = new DataTransactionsSummaryNoDetail();
                SalesItem.GLAccountName = "Sales";
                SalesItem.GLAccountNo = "SALES";

                DetailListProcessed = new List<DataTransactions>();
                // Only rows whose account number equals the configured default sales account
                // count. Any other account in IncomeList is ignored.
                DetailListProcessed = IncomeList.Where(x => x.AccountNumber == PublicVariables.MyConfiguration.default_sales_account).ToList();

                // Negated so that a credit balance shows as positive sales: credits 1000 and
                // debits 50 give (50 - 1000) * -1 = 950. Like the account totals, this spans all
                // the sales rows, not only the windows.
                SalesItem.AmountMTotal = (DetailListProcessed.Sum(x => x.DebitAmount) - DetailListProcessed.Sum(x => x.CreditAmount)) * -1;

                // The same windowing as for the accounts, restarted at FromDate, so each sales
                // month lines up with the expense month of the same index.
                DateTime StartDate = FromDate;
                DateTime EndDate = ToDate;

                for (int i = 0; i < months; i++)
                {
                    EndDate = (General.GetTheLastDayOfMonth(StartDate)).AddHours(23).AddMinutes(59);
                    DetailListProcessedByDate = new List<DataTransactions>();
                    DetailListProcessedByDate = DetailListProcessed.Where(x => x.TransDate >= StartDate && x.TransDate <= EndDate).ToList();

                    // Besides the sales amount, each case sets the captions of three further month
                    // columns for that index to the same month number and year. These columns are
                    // not set in the account loop.
                    switch (i)
                    {
                        case 0:
                            // Same negation as the total, applied to the rows of this window only.
                            SalesItem.AmountM1 = (DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount)) * -1;
                            colM1A.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM1P.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM1E.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            break;
                        case 1:
                            SalesItem.AmountM2 = (DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount)) * -1;
                            colM2A.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM2P.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM2E.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            break;
                        case 2:
                            SalesItem.AmountM3 = (DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount)) * -1;
                            colM3A.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM3P.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM3E.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            break;
                        case 3:
                            SalesItem.AmountM4 = (DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount)) * -1;
                            colM4A.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM4P.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM4E.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            break;
                        case 4:
                            SalesItem.AmountM5 = (DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount)) * -1;
                            colM5A.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM5P.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM5E.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            break;
                        case 5:
                            SalesItem.AmountM6 = (DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount)) * -1;
                            colM6A.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM6P.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM6E.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            break;
                        case 6:
                            SalesItem.AmountM7 = (DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount)) * -1;
                            colM7A.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM7P.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM7E.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            break;
                        case 7:
                            SalesItem.AmountM8 = (DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount)) * -1;
                            colM8A.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM8P.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM8E.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            break;
                        case 8:
                            SalesItem.AmountM9 = (DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount)) * -1;
                            colM9A.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM9P.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM9E.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            break;
                        case 9:
                            SalesItem.AmountM10 = (DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount)) * -1;
                            colM10A.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM10P.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM10E.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            break;
                        case 10:
                            SalesItem.AmountM11 = (DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount)) * -1;
                            colM11A.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM11P.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM11E.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            break;
                        case 11:
                            SalesItem.AmountM12 = (DetailListProcessedByDate.Sum(x => x.DebitAmount) - DetailListProcessedByDate.Sum(x => x.CreditAmount)) * -1;
                            colM12A.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM12P.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            colM12E.Caption = StartDate.Month.ToString() + "/" + StartDate.Year.ToString();
                            break;
                    }

                    StartDate = new DateTime(StartDate.Year, StartDate.Month, 1).AddMonths(1);
                }


                // SumIncomeList is filled in display order: Sales, then Cost of Sales, Gross
                // Profit and Gross Profit %.
                SumIncomeList.Add(SalesItem);

                var TotalRevenue = SalesItem.AmountMTotal;

                foreach (var item in SumList)
                {
                    // Divides by the unrounded sales total: an account total of 380 against sales
                    // of 950 gives 40.00.
                    item.PercOfRevenue = Math.Round((item.AmountMTotal / SalesItem.AmountMTotal) * 100, 2);
                }

                // StartDate has to be set back here because the sales loop left it past the last
                // window. Without this, the cost of sales months would be shifted against the
                // sales months.
                StartDate = FromDate;
                EndDate = ToDate;
                var COSItem = new DataTransactionsSummaryNoDetail();
                COSItem.GLAccountName = "Cost of Sales";
                COSItem.GLAccountNo = "COS";

                DetailCOSListProcessed = new List<DataTransactions>();
                // Cost of sales comes from IncomeList, filtered on the configured default cost of
                // sales account, not from DetailList.
                DetailCOSListProcessed = IncomeList.Where(x => x.AccountNumber == PublicVariables.MyConfiguration.default_costofsale_account).ToList();


                SumCOSList = new List<DataTransactionsSummaryNoDetail>();
                // The same month windows as the sales loop, so cost of sales month i lines up with
                // sales month i.
                for (int i = 0; i < months; i++)
                {
                    EndDate = (General.GetTheLastDayOfMonth(StartDate)).AddHours(23).AddMinutes(59);
                    DetailCOSListProcessedByDate = new List<DataTransactions>();
                    DetailCOSListProcessedByDate = DetailCOSListProcessed.Where(x => x.TransDate >= StartDate && x.TransDate <= EndDate).ToList();

                    // Not negated, unlike sales, so a debit balance shows as a positive cost:
                    // debits 420 and credits 20 give 400.
                    var mTotal = DetailCOSListProcessedByDate.Sum(x => x.DebitAmount) - DetailCOSListProcessedByDate.Sum(x => x.CreditAmount);
                    switch (i)
                    {
                        case 0:
                            COSItem.AmountM1 = mTotal;
                            break;
                        case 1:
                            COSItem.AmountM2 = mTotal;
                            break;
                        case 2:
                            COSItem.AmountM3 = mTotal;
                            break;
                        case 3:
                            COSItem.AmountM4 = mTotal;
                            break;
                        case 4:
                            COSItem.AmountM5 = mTotal;
                            break;
                        case 5:
                            COSItem.AmountM6 = mTotal;
                            break;
                        case 6:
                            COSItem.AmountM7 = mTotal;
                            break;
                        case 7:
                            COSItem.AmountM8 = mTotal;
                            break;
                        case 8:
                            COSItem.AmountM9 = mTotal;
                            break;
                        case 9:
                            COSItem.AmountM10 = mTotal;
                            break;
                        case 10:
                            COSItem.AmountM11 = mTotal;
                            break;
                        case 11:
                            COSItem.AmountM12 = mTotal;
                            break;
                    }

                    StartDate = new DateTime(StartDate.Year, StartDate.Month, 1).AddMonths(1);
                }
                // The total is the sum of the month fields, unlike the sales total, which spans
                // all rows. With fewer than twelve months, the unused fields keep the value the
                // new object was created with.
                COSItem.AmountMTotal = COSItem.AmountM1
                    + COSItem.AmountM2
                    + COSItem.AmountM3
                    + COSItem.AmountM4
                    + COSItem.AmountM5
                    + COSItem.AmountM6
                    + COSItem.AmountM7
                    + COSItem.AmountM8
                    + COSItem.AmountM9
                    + COSItem.AmountM10
                    + COSItem.AmountM11
                    + COSItem.AmountM12;

                SumIncomeList.Add(COSItem);

                // Gross profit is built from the two rows above, not from ledger rows, so it needs
                // both to be complete first.
                var GPItem = new DataTransactionsSummaryNoDetail();
                GPItem.GLAccountName = "Gross Profit";
                GPItem.GLAccountNo = "GP";

                SumGPList = new List<DataTransactionsSummaryNoDetail>();

                // Sales minus cost of sales for each month: 950 - 400 gives 550.
                GPItem.AmountM1 = SalesItem.AmountM1 - COSItem.AmountM1;
                GPItem.AmountM2 = SalesItem.AmountM2 - COSItem.AmountM2;
                GPItem.AmountM3 = SalesItem.AmountM3 - COSItem.AmountM3;
                GPItem.AmountM4 = SalesItem.AmountM4 - COSItem.AmountM4;
                GPItem.AmountM5 = SalesItem.AmountM5 - COSItem.AmountM5;
                GPItem.AmountM6 = SalesItem.AmountM6 - COSItem.AmountM6;
                GPItem.AmountM7 = SalesItem.AmountM7 - COSItem.AmountM7;
                GPItem.AmountM8 = SalesItem.AmountM8 - COSItem.AmountM8;
                GPItem.AmountM9 = SalesItem.AmountM9 - COSItem.AmountM9;
                GPItem.AmountM10 = SalesItem.AmountM10 - COSItem.AmountM10;
                GPItem.AmountM11 = SalesItem.AmountM11 - COSItem.AmountM11;
                GPItem.AmountM12 = SalesItem.AmountM12 - COSItem.AmountM12;
                // Uses the two totals. Because these are worked out in different ways, this total
                // can differ from the sum of the month values.
                GPItem.AmountMTotal = SalesItem.AmountMTotal - COSItem.AmountMTotal;

                SumIncomeList.Add(GPItem);

                var GPPItem = new DataTransactionsSummaryNoDetail();
                GPPItem.GLAccountName = "Gross Profit %";
                GPPItem.GLAccountNo = "GP%";

                SumGPPList = new List<DataTransactionsSummaryNoDetail>();

                // Gross profit as a percentage of that month's sales, rounded to two places: 550 /
                // 950 * 100 gives 57.89.
                GPPItem.AmountM1 = Math.Round(((SalesItem.AmountM1 - COSItem.AmountM1) / SalesItem.AmountM1) * 100, 2);
                GPPItem.AmountM2 = Math.Round(((SalesItem.AmountM2 - COSItem.AmountM2) / SalesItem.AmountM2) * 100, 2);
                GPPItem.AmountM3 = Math.Round(((SalesItem.AmountM3 - COSItem.AmountM3) / SalesItem.AmountM3) * 100, 2);
                GPPItem.AmountM4 = Math.Round(((SalesItem.AmountM4 - COSItem.AmountM4) / SalesItem.AmountM4) * 100, 2);
                GPPItem.AmountM5 = Math.Round(((SalesItem.AmountM5 - COSItem.AmountM5) / SalesItem.AmountM5) * 100, 2);
                GPPItem.AmountM6 = Math.Round(((SalesItem.AmountM6 - COSItem.AmountM6) / SalesItem.AmountM6) * 100, 2);
                GPPItem.AmountM7 = Math.Round(((SalesItem.AmountM7 - COSItem.AmountM7) / SalesItem.AmountM7) * 100, 2);
                GPPItem.AmountM8 = Math.Round(((SalesItem.AmountM8 - COSItem.AmountM8) / SalesItem.AmountM8) * 100, 2);
                GPPItem.AmountM9 = Math.Round(((SalesItem.AmountM9 - COSItem.AmountM9) / SalesItem.AmountM9) * 100, 2);
                GPPItem.AmountM10 = Math.Round(((SalesItem.AmountM10 - COSItem.AmountM10) / SalesItem.AmountM10) * 100, 2);
                GPPItem.AmountM11 = Math.Round(((SalesItem.AmountM11 - COSItem.AmountM11) / SalesItem.AmountM11) * 100, 2);
                GPPItem.AmountM12 = Math.Round(((SalesItem.AmountM12 - COSItem.AmountM12) / SalesItem.AmountM12) * 100, 2);
                // The same ratio on the totals. The division happens before rounding, so only the
                // result is rounded.
                GPPItem.AmountMTotal = Math.Round(((SalesItem.AmountMTotal - COSItem.AmountMTotal) / SalesItem.AmountMTotal) * 100, 2);

                SumIncomeList.Add(GPPItem);

                // Binds the four rows built so far: sales, cost of sales, gross profit and gross
                // profit percentage.
                bsDataTransactionsSummaryNoDetail.DataSource = SumIncomeList;

                //Calcualte TurnOver
                ExpPercTurnover = new DataTransactionsSummaryNoDetail();
                ExpPercTurnover.GLAccountName = "Exp % of Turnover";
                ExpPercTurnover.GLAccountNo = "Exp %OT";
                ExpPercTurnover.AmountM1 = Math.Round(SumList.Sum(x => x.AmountM1) / SalesItem.AmountM1 * 100, 2);
                ExpPercTurnover.AmountM2 = Math.Round(SumList.Sum(x => x.AmountM2) / SalesItem.AmountM2 * 100, 2);
                ExpPercTurnover.AmountM3 = Math.Round(SumList.Sum(x => x.AmountM3) / SalesItem.AmountM3 * 100, 2);
                ExpPercTurnover.AmountM4 = Math.Round(SumList.Sum(x => x.AmountM4) / SalesItem.AmountM4 * 100, 2);
                ExpPercTurnover.AmountM5 = Math.Round(SumList.Sum(x => x.AmountM5) / SalesItem.AmountM5 * 100, 2);
                ExpPercTurnover.AmountM6 = Math.Round(SumList.Sum(x => x.AmountM6) / SalesItem.AmountM6 * 100, 2);
                ExpPercTurnover.AmountM7 = Math.Round(SumList.Sum(x => x.AmountM7) / SalesItem.AmountM7 * 100, 2);
                ExpPercTurnover.AmountM8 = Math.Round(SumList.Sum(x => x.AmountM8) / SalesItem.AmountM8 * 100, 2);
                ExpPercTurnover.AmountM9 = Math.Round(SumList.Sum(x => x.AmountM9) / SalesItem.AmountM9 * 100, 2);
                ExpPercTurnover.AmountM10 = Math.Round(SumList.Sum(x => x.AmountM10) / SalesItem.AmountM10 * 100, 2);
                ExpPercTurnover.AmountM11 = Math.Round(SumList.Sum(x => x.AmountM11) / SalesItem.AmountM11 * 100, 2);
                ExpPercTurnover.AmountM12 = Math.Round(SumList.Sum(x => x.AmountM12) / SalesItem.AmountM12 * 100, 2);
                // The expense totals span all rows, and so does the sales total, so this ratio
                // covers the whole input rather than only the windows.
                ExpPercTurnover.AmountMTotal = Math.Round(SumList.Sum(x => x.AmountMTotal) / SalesItem.AmountMTotal * 100, 2);
                // Bound to a single object, not a list, so this source shows one row.
                bsEPerc.DataSource = ExpPercTurnover;

                // A new list is created here, so bsNPL shows only the two net rows added below.
                SumGPList = new List<DataTransactionsSummaryNoDetail>();
                PLSumItem = new DataTransactionsSummaryNoDetail();
                PLSumItem.GLAccountName = "Nett Profit/Loss";
                PLSumItem.GLAccountNo = "Net PL";

                // Gross profit minus all expenses for the month: 550 - 570 gives -20, a loss shown
                // as a negative value.
                PLSumItem.AmountM1 = GPItem.AmountM1 - SumList.Sum(x => x.AmountM1);
                PLSumItem.AmountM2 = GPItem.AmountM2 - SumList.Sum(x => x.AmountM2);
                PLSumItem.AmountM3 = GPItem.AmountM3 - SumList.Sum(x => x.AmountM3);
                PLSumItem.AmountM4 = GPItem.AmountM4 - SumList.Sum(x => x.AmountM4);
                PLSumItem.AmountM5 = GPItem.AmountM5 - SumList.Sum(x => x.AmountM5);
                PLSumItem.AmountM6 = GPItem.AmountM6 - SumList.Sum(x => x.AmountM6);
                PLSumItem.AmountM7 = GPItem.AmountM7 - SumList.Sum(x => x.AmountM7);
                PLSumItem.AmountM8 = GPItem.AmountM8 - SumList.Sum(x => x.AmountM8);
                PLSumItem.AmountM9 = GPItem.AmountM9 - SumList.Sum(x => x.AmountM9);
                PLSumItem.AmountM10 = GPItem.AmountM10 - SumList.Sum(x => x.AmountM10);
                PLSumItem.AmountM11 = GPItem.AmountM11 - SumList.Sum(x => x.AmountM11);
                PLSumItem.AmountM12 = GPItem.AmountM12 - SumList.Sum(x => x.AmountM12);
                // Uses GPItem's total, so it carries the same mix of summed months and all-row
                // totals.
                PLSumItem.AmountMTotal = GPItem.AmountMTotal - SumList.Sum(x => x.AmountMTotal);


                SumGPList.Add(PLSumItem);

                PLPSumItem = new DataTransactionsSummaryNoDetail();
                PLPSumItem.GLAccountName = "Nett Profit/Loss %";
                PLPSumItem.GLAccountNo = "Nett PL%";

                // Net result as a percentage of that month's sales: -20 / 950 * 100 rounds to
                // -2.11.
                PLPSumItem.AmountM1 = Math.Round((PLSumItem.AmountM1 / SalesItem.AmountM1) * 100, 2);
                PLPSumItem.AmountM2 = Math.Round((PLSumItem.AmountM2 / SalesItem.AmountM2) * 100, 2);
                PLPSumItem.AmountM3 = Math.Round((PLSumItem.AmountM3 / SalesItem.AmountM3) * 100, 2);
                PLPSumItem.AmountM4 = Math.Round((PLSumItem.AmountM4 / SalesItem.AmountM4) * 100, 2);
                PLPSumItem.AmountM5 = Math.Round((PLSumItem.AmountM5 / SalesItem.AmountM5) * 100, 2);
                PLPSumItem.AmountM6 = Math.Round((PLSumItem.AmountM6 / SalesItem.AmountM6) * 100, 2);
                PLPSumItem.AmountM7 = Math.Round((PLSumItem.AmountM7 / SalesItem.AmountM7) * 100, 2);
                PLPSumItem.AmountM8 = Math.Round((PLSumItem.AmountM8 / SalesItem.AmountM8) * 100, 2);
                PLPSumItem.AmountM9 = Math.Round((PLSumItem.AmountM9 / SalesItem.AmountM9) * 100, 2);
                PLPSumItem.AmountM10 = Math.Round((PLSumItem.AmountM10 / SalesItem.AmountM10) * 100, 2);
                PLPSumItem.AmountM11 = Math.Round((PLSumItem.AmountM11 / SalesItem.AmountM11) * 100, 2);
                PLPSumItem.AmountM12 = Math.Round((PLSumItem.AmountM12 / SalesItem.AmountM12) * 100, 2);
                PLPSumItem.AmountMTotal = Math.Round((PLSumItem.AmountMTotal / SalesItem.AmountMTotal) * 100, 2);


                // Net profit first, then its percentage, in the order bsNPL shows them.
                SumGPList.Add(PLPSumItem);


                bsNPL.DataSource = SumGPList;
            }
            // Bound last, for every category, so the grid gets each account's share of the total
            // and, for expenses, its share of sales in the same pass.
            bsDataTransactionsSummary.DataSource = SumList;
        }
    }
}
