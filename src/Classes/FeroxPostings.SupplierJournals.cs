/*
 * Posts unposted supplier journal rows from the year-end database into the accounting ledger, then
 * flags each handled row as posted. GetSupplierBBF takes rows dated before the accounting start
 * period and sends each one through Transactions.ProccessPayment as a supplier payment.
 * GetSuppOtherJournals takes rows dated on or after that start, except those with the listed
 * descriptions. For each one it builds a balanced set of journal lines: the supplier line plus
 * lines for the accounts set up for that description, sent through Transactions.AddTransactions.
 * Both methods mark rows with the two Update helpers, and each helper opens its own data context
 * and saves at once. A row that is not marked stays Posted == false, so a later run selects it
 * again.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Data;


namespace NorlaNo.Classes
{
    public static partial class FeroxPostings
    {
        /// <summary>
        /// Marks an entry as posted by its reference text, not by its key. Callers pass an already
        /// trimmed DispNo, because the match compares it against the trimmed Reference column.
        /// </summary>
        public static void UpdateSupplierPaymentsPosted(string _DispNo )
        {
            try
            {
                // A fresh context is used for each call, so each mark is saved on its own, apart
                // from any batch the caller is running.
                using (LINQYearEndDataContext _dc = new LINQYearEndDataContext())
                {
                    // Only the first unposted entry whose trimmed Reference equals _DispNo is
                    // marked. If none matches, the exception is swallowed and nothing is saved.
                    SupplierJournal _Pmnt = _dc.SupplierJournals.Where(x => x.Reference.Trim() == _DispNo && x.Posted == false).FirstOrDefault();
                    _Pmnt.Posted = true;
                    _dc.SubmitChanges();
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Posting supplier Payment
        /// </summary>
        public static void GetSupplierBBF()
        {
            // Rows before this date count as brought forward and are handled here.
            // GetSuppOtherJournals takes rows on or after it.
            DateTime Fromdate = AccGeneral.GetAccStartPeriod();
            // VAT went from 14% to 15% on 1 April 2018.
            DateTime VatCutOver = new DateTime(2018, 4, 1);
            var SPayments = new List<SupplierPayments>();

            try
            {
                using (LINQYearEndDataContext _dc = new LINQYearEndDataContext())
                {
                    List<Transactions.CashbookRecord> _c = new List<Transactions.CashbookRecord>();

                    // The inner join with Suppliers drops any journal whose Supplier has no
                    // matching SupplierNumber. Such rows are never processed and stay unposted.
                    SPayments = (from x in _dc.SupplierJournals
                                 where x.JournalDate < Fromdate && x.Posted == false
                                 join P in _dc.Suppliers
                                     on x.Supplier equals P.SupplierNumber
                                 orderby x.JournalDate
                                 select new SupplierPayments
                                 {
                                     // The VAT rate below is chosen from JournalDate, while the
                                     // transaction date sent on is InvDate.
                                     TransactionDate = (DateTime)x.InvDate,                        //TransDate
                                     SuppNumber = x.Supplier,
                                     SuppName = RemoveSpecialChars(P.SupplierName),
                                     DispNo = x.Reference.Trim(),
                                     TransType = "Supplier",
                                     TaxType =                                 //TaxType
                                             x.JournalDate >= VatCutOver ? "VAT" : "VAT14",
                                     PaymentType = P.PaymentMethod,                       //PaymentType
                                     AmountExcl = x.Amount > 0 ? (float)(Convert.ToDecimal(x.Amount) / ((x.JournalDate >= VatCutOver ? 15m : 14m) / 100 + 1)) : 0f,
                                     AmountIncl = (float)x.Amount
                                 }).ToList();

                 
                    AccoutingLINQDataContext adc = new AccoutingLINQDataContext();
                    AccConfig ACFG = new AccConfig();
                    ACFG = adc.AccConfigs.FirstOrDefault();

                    var bankacc = new List<BankAccounts.BankAccountList>();
                    bankacc = BankAccounts.ListBankAccounts(LLConnection.GetConnection());
                    Transactions.PaymentOptions _options = Transactions.PaymentOptions.Supplier;

                    // Rows are handled in JournalDate order, but each row is marked in its own
                    // save, so a failure partway through leaves the earlier rows posted.
                    foreach (SupplierPayments lst in SPayments)
                    {
                        // Only rows with a positive VAT-exclusive amount are sent to
                        // ProccessPayment. Any other row is marked posted without creating a
                        // payment.
                        if (lst.AmountExcl > 0)
                        {

                            string TBankAccount;
                            // Cash suppliers pay from the configured cash account. Every other
                            // payment method uses the bank account flagged as default.
                            if (lst.PaymentType == "Cash")
                            {
                                TBankAccount = ACFG.CashBankAccount.Trim();
                            }
                            else
                            {
                                // First throws when no account is flagged default. The outer catch
                                // then shows the error, and no later payments in the list are
                                // processed in that run.
                                TBankAccount = bankacc.Where(x => x.Default == true).Select(x => x.Name).First();
                            }

                            // The VAT-exclusive amount is passed together with the TaxType chosen
                            // by date, so both come from the same cut-over test.
                            var _res = Transactions.ProccessPayment(LLConnection.GetConnection(),
                                   TBankAccount, lst.SuppNumber.Trim(),
                                   lst.TransactionDate, lst.DispNo, lst.TaxType,
                                   lst.SuppName, lst.AmountExcl, lst.PaymentType, _options);


                            // A row is marked only when the payment succeeds. Otherwise it stays
                            // unposted and is selected again on the next run.
                            if (_res == true)
                            {
                                // The mark picks the first unposted row with this reference. When
                                // two rows share a DispNo, each call marks one of them, not
                                // necessarily the row just processed.
                                UpdateSupplierPaymentsPosted(lst.DispNo.Trim());
                            }

                        }
                        else
                            UpdateSupplierPaymentsPosted(lst.DispNo.Trim());
                    }


                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
        }



        /// <summary>
        /// Posting others Journals 
        /// </summary>
        /// 
        public static void GetSuppOtherJournals()
        {
            DateTime Fromdate = AccGeneral.GetAccStartPeriod();
            // VAT went from 14% to 15% on 1 April 2018.
            DateTime VatCutOver = new DateTime(2018, 4, 1);
            var sJournals = new List<SupplierJournal>();

            try
            {
                using (LINQYearEndDataContext _dc = new LINQYearEndDataContext())
                {
                    // Unlike GetSupplierBBF, this returns whole SupplierJournal rows. The supplier
                    // join still filters out rows with no matching supplier.
                    sJournals = (from x in _dc.SupplierJournals
                                 where x.JournalDate >= Fromdate &&
                                        x.JournalDesc != "Payment" &&
                                        x.JournalDesc != "Invoice" &&
                                       x.JournalDesc != "Consignment Invoice" &&
                                       x.JournalDesc != "Invoice Consignment" &&
                                       x.JournalDesc != "CCV - NONR" &&
                                       x.JournalDesc != "CCV - Stock Ret" &&
                                       x.JournalDesc != "CCV - Damaged Stock" &&
                                       x.JournalDesc != "CCV - OVERCH" &&
                                       x.JournalDesc != "CCV - SS" &&
                                       x.JournalDesc != "Non Stock Invoice" &&
                                       x.JournalDesc != "OPBAL" &&
                                       x.JournalDesc != "SINV" &&
                                       x.JournalDesc != "PSPM" &&
                                       x.JournalDesc != "DS" &&
                                       x.JournalDesc != "JC" &&
                                       x.JournalDesc != "CRN" &&
                                       x.JournalDesc != "RF" &&
                                       x.JournalDesc != "JD" &&
                                       x.JournalDesc != "Balance Brought Forward" &&
                                       x.JournalDesc != "EFT" &&
                                       x.JournalDesc != "DEP" &&
                                       x.JournalDesc != "RTS" &&
                                       x.JournalDesc != "CASH" &&
                                       x.JournalDesc != "PET" &&
                                    x.Posted == false
                                 join C in _dc.Suppliers
                                   on x.Supplier equals C.SupplierNumber
                                 orderby x.JournalDate
                                 select x).ToList();

                    AccoutingLINQDataContext adc = new AccoutingLINQDataContext();
                    AccConfig ACFG = new AccConfig();
                    ACFG = adc.AccConfigs.FirstOrDefault();

                    var bankacc = new List<BankAccounts.BankAccountList>();
                    bankacc = BankAccounts.ListBankAccounts(LLConnection.GetConnection());

                    // Each lookup gives null if no default account exists, or if a configured cash,
                    // credit EFT or EFT name has no match.
                    string DefaultAccnt = bankacc.Where(x => x.Default == true).Select(x => x.AccountNumber).FirstOrDefault();
                    string CashAcc = bankacc.Where(x => x.Name.Trim() == ACFG.CashBankAccount.Trim()).Select(x => x.AccountNumber).FirstOrDefault();
                    string CrEftAcc = bankacc.Where(x => x.Name.Trim() == ACFG.CreditEFTBankAccount.Trim()).Select(x => x.AccountNumber).FirstOrDefault();
                    string EftAcc = bankacc.Where(x => x.Name.Trim() == ACFG.EFTBankAccount.Trim()).Select(x => x.AccountNumber).FirstOrDefault();

                    // Each journal is built and posted on its own, so a failure on one does not
                    // stop the next.
                    foreach (SupplierJournal sup in sJournals)
                    {

                        try
                        {
                            string JournalDesc = sup.JournalDesc;

                            //discount exception
                            if (JournalDesc.Contains("Discount"))
                            {
                                JournalDesc = "Supplier Discount";
                            }

                            var _OtherJournaLs = new List<FeroxPostings.OtherJournal>();

                            // This looks up a supplier-type (SPLR) journal definition with the
                            // same trimmed description. Without one, only the supplier line is
                            // built, the journal is not posted and it stays unposted.
                            ACCJournal AJN = _dc.ACCJournals.Where(ACJ => ACJ.JournalDescription.Trim() == JournalDesc.Trim()
                            && ACJ.JournalType == "SPLR").FirstOrDefault();

                            List<Transactions.JournalRecord> _o1 = new List<Transactions.JournalRecord>();

                            // The supplier side takes the amount's sign: a positive amount is a
                            // debit, and a negative one is a credit of its absolute value. The
                            // account lines below take the opposite side so the set balances.
                            Transactions.JournalRecord line = new Transactions.JournalRecord()
                            {
                                Credit = sup.Amount < 0 ? (double)sup.Amount * -1 : 0,
                                Debit = sup.Amount < 0 ? 0 : (double)sup.Amount,
                                Description = JournalDesc,         //Descr
                                Number = sup.Supplier,                   //acc
                                Reference = sup.Reference,             //OrderNo
                                TransactionDate = (DateTime)sup.InvDate,     //Trandate
                                TransType = "Supplier"                    //trantype
                            };

                            // A zero amount is marked posted at once. _o1 stays empty, so nothing
                            // is sent to AddTransactions.
                            if (sup.Amount != 0)
                            {
                                _o1.Add(line);


                                if (AJN != null)
                                {

                                    _OtherJournaLs = GetJournalRecords(JournalTOption.SPLR, JournalDesc.Trim());

                                    // When the description has more than one account, the amount
                                    // is split into a VAT-exclusive part and a VAT part. A single
                                    // account gets the full amount.
                                    if (_OtherJournaLs.Count > 1)
                                    {

                                        decimal VATPer = AccGeneral.GetVatPercentage();

                                        // The rate comes from the journal date, not from the
                                        // stored percentage. Dates on or after the cut-over day
                                        // get 15, and earlier ones get 14.
                                        if (sup.JournalDate >= VatCutOver)
                                        {
                                            VATPer = 15;
                                        }
                                        else
                                        {
                                            VATPer = 14;
                                        }


                                        string Vatno = GetVATAccountNumber();
                                        // Worked example: an amount of 115 dated on or after the
                                        // cut-over gives Vatprice = round(115 / 1.15, 2) = 100 and
                                        // Vatsub = 15. An amount of -115 gives -100 and -15.
                                        double Vatprice = Math.Round((double)sup.Amount / (((double)VATPer / 100) + 1), 2);
                                        double Vatsub = Math.Round((double)sup.Amount - Vatprice, 2);

                                        // The account whose trimmed number equals the VAT account
                                        // gets Vatsub. Every other account gets the full Vatprice.
                                        // Positive values go to Credit and negative ones to Debit
                                        // as their absolute value, opposite to the supplier line.
                                        // With 115, the supplier is debited 115, VAT is credited
                                        // 15 and a second account is credited 100.
                                        foreach (OtherJournal details in _OtherJournaLs)
                                        {

                                            Transactions.JournalRecord line1 = new Transactions.JournalRecord()
                                            {
                                                Credit = details.AccountNumber.Trim() == Vatno.Trim() ? (Vatsub < 0 ? 0 : Vatsub) : (Vatprice < 0 ? 0 : Vatprice),
                                                Debit = details.AccountNumber.Trim() == Vatno.Trim() ? (Vatsub < 0 ? (double)Vatsub * -1 : 0) : (Vatprice < 0 ? (double)Vatprice * -1 : 0),
                                                Description = sup.JournalDesc,
                                                Number = details.AccountNumber,              //accnummber
                                                Reference = sup.Supplier,                    //OrderNo
                                                TransactionDate = (DateTime)sup.InvDate,          //Trandate
                                                TransType = "Account"                         //Account

                                            };

                                            _o1.Add(line1);
                                        }


                                    }
                                    else
                                    {

                                        // With exactly one account, it gets the whole amount on
                                        // the side opposite the supplier line. With no accounts
                                        // the loop adds nothing, so only one line remains and
                                        // nothing is posted.
                                        foreach (OtherJournal details in _OtherJournaLs)
                                        {

                                            Transactions.JournalRecord line1 = new Transactions.JournalRecord()
                                            {
                                                Credit = sup.Amount < 0 ? 0 : (double)sup.Amount,
                                                Debit = sup.Amount < 0 ? (double)sup.Amount * -1 : 0,

                                                Description = JournalDesc,
                                                Number = details.AccountNumber,              //accnummber
                                                Reference = sup.Supplier,                    //OrderNo
                                                TransactionDate = (DateTime)sup.InvDate,          //Trandate
                                                TransType = "Account"                         //Account

                                            };

                                            _o1.Add(line1);
                                        }



                                    }




                                }

                            }
                            else
                            {
                                UpdateSupplierJournalPosted(sup.JournalKey);
                            }

                            try
                            {
                                Int32 asd = 0; string msg = "";
                                // At least the supplier line and one account line are needed. Sets
                                // with fewer lines are skipped and the journal stays unposted.
                                if (_o1.Count >= 2)
                                {
                                    // msg is filled by AddTransactions and written to the audit
                                    // log when the call returns false.
                                    bool _res = Transactions.AddTransactions(LLConnection.GetConnection(), _o1, true, out msg, out asd);
                                    if (_res == true)
                                    {
                                        // Here the row is marked by its JournalKey, so exactly
                                        // that row is flagged, unlike the reference-based mark in
                                        // the payment path.
                                        UpdateSupplierJournalPosted(sup.JournalKey);
                                    }
                                    else
                                    {

                                        // A failed post is logged against the journal's Reference.
                                        // The row stays unposted and is retried on the next run.
                                        _loging.Log(DateTime.Now, ferox.PubClass.PUserName, FeroxDataLib.AuditTrail.FunctionType.Add, FeroxDataLib.AuditTrail.ActionType.Exeption,
                                                            sup.Reference, FeroxDataLib.AuditTrail.ObjectType.Invoice, msg.ToString(), "", "", "Acc supp Journal");

                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Exceptions from posting or marking are both logged and shown.
                                // The loop then goes on to the next journal.
                                _loging.Log(DateTime.Now, ferox.PubClass.PUserName, FeroxDataLib.AuditTrail.FunctionType.Add, FeroxDataLib.AuditTrail.ActionType.Exeption,
                                                    sup.Reference, FeroxDataLib.AuditTrail.ObjectType.Invoice, ex.Message, "", "", "Acc supp Journal");
                                XtraMessageBox.Show(ex.ToString());
                            }


                        }
                        catch (Exception ex)
                        {
                            // Catches errors from building the lines, such as the InvDate cast or
                            // the mark of a zero-amount row, so only this journal is skipped.
                            XtraMessageBox.Show(ex.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }

        }


        /// <summary>
        /// Marks exactly one row by its key, in its own context and save. If no row has that key,
        /// _jns is null and setting Posted throws to the caller.
        /// </summary>
        public static void UpdateSupplierJournalPosted(int ID)
        {
            using (LINQYearEndDataContext _dc = new LINQYearEndDataContext())
            {
                SupplierJournal _jns = _dc.SupplierJournals.Where(x => x.JournalKey == ID).FirstOrDefault();
                _jns.Posted = true;
                _dc.SubmitChanges();
            }
        }
    }
}
