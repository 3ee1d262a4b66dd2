/*
 * Posts supplier journals from the year-end database into the accounting ledger in two passes.
 * GetSupplierBBF takes unposted journals dated before the accounting start period and builds
 * payment rows from them. It sends each positive row through Transactions.ProccessPayment against
 * the cash account or the default bank account. GetSuppOtherJournals takes unposted journals from
 * the start period onward, skips a fixed set of descriptions, and turns each journal into a
 * supplier line plus account lines from its mapping, splitting VAT when several accounts are
 * mapped. Both passes set Posted only after a successful post, so failed items stay unposted and
 * are picked up by the next run; their date ranges don't overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using MelvinixDataLib;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using MelvinixShared.Classes;


namespace NorlaNo.Classes
{
    public static partial class MelvinixPostings
    {
        /// <summary>
        /// Marks the first unposted supplier journal whose trimmed reference equals _DispNo as
        /// posted, using its own data context. Any exception is caught and discarded, so the caller
        /// gets no result either way.
        /// </summary>
        public static void UpdateSupplierPaymentsPosted(string _DispNo)
        {
            try
            {
                using (LINQYearEndDataContext LAJ = new LINQYearEndDataContext())
                {
                    var CJournals = LAJ.SupplierJournals.Where(x => x.Reference.Trim() == _DispNo && x.Posted == false).FirstOrDefault();
                    CJournals.Posted = true;
                    LAJ.SubmitChanges();

                }
            }
            catch (Exception ex)
            {

            }
        }

        public static void GetSupplierBBF()
        {
            DateTime Fromdate = AccGeneral.GetAccStartPeriod();
            List<SupplierPayments> Payments = new List<SupplierPayments>();

            try
            {
              using (LINQYearEndDataContext LAJ = new LINQYearEndDataContext())
                {
                    List<Transactions.CashbookRecord> lscb = new List<Transactions.CashbookRecord>();


                    // Selects unposted journals dated before the period start and joins each to
                    // its supplier for the name and payment method. The inner join drops journals
                    // whose supplier number has no supplier row. Rows are ordered oldest first so
                    // payments go through in date order.
                    var SJournals = LAJ.SupplierJournals.Where(x => x.JournalDate < Fromdate && x.Posted == false)
                    .Join(LAJ.Suppliers, J => J.Supplier, P => P.SupplierNumber,
                    (J, P) => new { J, P }).OrderBy(h => h.J.JournalDate);


                    // TaxType is VAT for journals after the cutoff in the code and VAT14 before
                    // it. AmountExcl is the amount less 15% VAT after the cutoff (400 gives
                    // 347.83), the whole amount before it, and zero for a zero or negative amount.
                    List<SupplierPayments> PymtAd = SJournals.Select(h => new SupplierPayments
                    {
                        TransactionDate = (DateTime)h.J.InvDate,
                        SuppNumber = h.J.Supplier,
                        SuppName = RemoveSpecialChars( h.P.SupplierName),
                        DispNo = h.J.Reference.Trim(),
                        TransType = "Supplier",
                        TaxType = h.J.JournalDate >= VatCutOver ? "VAT" : "VAT14",
                        PaymentType = h.P.PaymentMethod,
                        AmountExcl = h.J.Amount > 0 ? (float)((Convert.ToDecimal(h.J.Amount)) /
                        ((h.J.JournalDate >= VatCutOver ? 0.15m : 0.14m) + 1)) : 0f,
                        AmountIncl = (float)h.J.Amount
                    }).ToList();

                    string PMTAcc; 
                    // The config row supplies the cash account name and the bank list supplies the
                    // default account; both are read once before the loop.
                    AccoutingLINQDataContext LA = new AccoutingLINQDataContext();
                    AccConfig _Accfig = new AccConfig();
                    _Accfig = LA.AccConfigs.FirstOrDefault();
                    List<BankAccounts.BankAccountList> lstBankAccs = new List<BankAccounts.BankAccountList>();
                    lstBankAccs = BankAccounts.ListBankAccounts(LLConnection.GetConnection());
                    Transactions.PaymentOptions PayOP = Transactions.PaymentOptions.Supplier;

                    foreach (var db in PymtAd)
                    {
                        float units = db.AmountExcl;

                        // Zero or negative amounts are not posted as payments, but they are still
                        // marked posted below so they drop out of later runs.
                        if (units > 0)
                        {
                            // Cash suppliers pay from the configured cash account, looked up by
                            // name; every other payment method uses the name of the bank account
                            // flagged Default. First throws if no default exists, which the outer
                            // catch reports, and the remaining payments stop.
                            if (db.PaymentType == "Cash")
                            {
                                PMTAcc = _Accfig.CashBankAccount.Trim();

                            }
                            else
                            {
                                PMTAcc = lstBankAccs.Where(x => x.Default == true).Select(x => x.Name).First();
                            }


                                if (Transactions.ProccessPayment(LLConnection.GetConnection(),
                                PMTAcc, db.SuppNumber.Trim(), db.TransactionDate, db.DispNo, db.TaxType, db.SuppName,
                                units, db.PaymentType, PayOP))
                                {
                                    // Only a successful payment marks the journal, so a failed one
                                    // stays unposted and is retried on the next run. Marking is by
                                    // reference, so when several journals share a reference only
                                    // the first match is marked.
                                    MelvinixPostings.UpdateSupplierPaymentsPosted(db.DispNo.Trim());
                                }

                        }
                        else
                        {
                            MelvinixPostings.UpdateSupplierPaymentsPosted(db.DispNo.Trim());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception anywhere shows the full exception text to the user and ends the
                // pass; payments already processed stay posted.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
        }
        public static void GetSuppOtherJournals()
        {
            DateTime Fromdate = AccGeneral.GetAccStartPeriod();
     
            List<SupplierJournal> lstSJ = new List<SupplierJournal>();

            try
            {
                using (LINQYearEndDataContext LAJ = new LINQYearEndDataContext())
                {

                    // Selects unposted journals on or after the period start, leaving out
                    // payments, invoices, credit vouchers, opening balances and the other listed
                    // descriptions. The join again drops journals without a supplier row.
                    var SJournals = LAJ.SupplierJournals.Where(x =>
                                    x.JournalDate >= Fromdate && x.JournalDesc != "Payment" && x.JournalDesc != "Invoice"
                                    && x.JournalDesc != "Consignment Invoice" && x.JournalDesc != "Invoice Consignment"
                                    && x.JournalDesc != "CCV - NONR" && x.JournalDesc != "CCV - Stock Ret"
                                    && x.JournalDesc != "CCV - Damaged Stock" && x.JournalDesc != "CCV - OVERCH" && x.JournalDesc != "CCV - SS"
                                    && x.JournalDesc != "Non Stock Invoice" && x.JournalDesc != "OPBAL" && x.JournalDesc != "SINV"
                    && x.JournalDesc != "PSPM" && x.JournalDesc != "DS" && x.JournalDesc != "JC" && x.JournalDesc != "CRN" && x.JournalDesc != "RF" && x.JournalDesc != "JD"
                    && x.JournalDesc != "Balance Brought Forward" && x.JournalDesc != "EFT" && x.JournalDesc != "DEP" && x.JournalDesc != "RTS" && x.JournalDesc != "CASH"
                    && x.JournalDesc != "PET" && x.Posted == false)
                    .Join(LAJ.Suppliers, J => J.Supplier, C => C.SupplierNumber,
                    (J, C) => new { J, C }).OrderBy(h => h.J.JournalDate).Select(h => h.J).ToList();
                                        
                    AccoutingLINQDataContext LA = new AccoutingLINQDataContext();
                    AccConfig ACFG = new AccConfig();
                    ACFG = LA.AccConfigs.FirstOrDefault();
                    List<BankAccounts.BankAccountList> lstBankAccs = new List<BankAccounts.BankAccountList>();
                    lstBankAccs = BankAccounts.ListBankAccounts(LLConnection.GetConnection());

                    // Each lookup uses First, so a missing default bank, or a config account name
                    // absent from the bank list, throws before any journal is touched, and the
                    // outer catch reports it.
                    string BankAcc = lstBankAccs.Where(x => x.Default == true).Select(x => x.AccountNumber).FirstOrDefault();
                    string CashAcc = lstBankAccs.Where(x => x.Name.Trim() == ACFG.CashBankAccount.Trim()).Select(x => x.AccountNumber).FirstOrDefault();
                    string CrCardAcc = lstBankAccs.Where(x => x.Name.Trim() == ACFG.CreditEFTBankAccount.Trim()).Select(x => x.AccountNumber).FirstOrDefault();
                    string DebCardAcc = lstBankAccs.Where(x => x.Name.Trim() == ACFG.EFTBankAccount.Trim()).Select(x => x.AccountNumber).FirstOrDefault();

                    foreach (var dg in SJournals)
                    {
                        // The per-journal try lets one failing journal show its error while the
                        // loop goes on to the next.
                        try
                        {
                            string _transDesc = dg.JournalDesc;

                            // Any description containing Discount is looked up under the single
                            // SPLR mapping Supplier Discount; the VAT-split lines below still
                            // carry the original description.
                            if (_transDesc.Contains( "Discount"))
                            { _transDesc = "Supplier Discount"; } ;

                            List<OtherJournal> JournalList = new List<OtherJournal>();

                            // The mapping must exist with type SPLR. Without it only the supplier
                            // line is built, and the count check below leaves the journal
                            // unposted.
                            ACCJournal ACJ = LAJ.ACCJournals.Where(aj => aj.JournalDescription.Trim() == _transDesc.Trim()
                             && aj.JournalType == "SPLR").FirstOrDefault();

                            List<Transactions.JournalRecord> otherJrnls = new List<Transactions.JournalRecord>();

                            // This is the supplier-side line: a positive amount is debited to the
                            // supplier and a negative amount is credited as its absolute value,
                            // e.g. -250 gives Credit 250, Debit 0.
                            Transactions.JournalRecord jr = new Transactions.JournalRecord
                            {
                                Credit = dg.Amount < 0 ? (double)dg.Amount * -1 : 0,
                                Debit = dg.Amount < 0 ? 0 : (double)dg.Amount,
                                Description = _transDesc,
                                Number = dg.Supplier,
                                Reference = dg.Reference,
                                TransactionDate = (DateTime)dg.InvDate,
                                TransType = "Supplier"
                            };

                            // Zero-amount journals have nothing to post and are marked posted
                            // straight away.
                            if (dg.Amount != 0)
                            {
                                otherJrnls.Add(jr);

                                if (ACJ != null)
                                {
                                    JournalList = GetJournalRecords(MelvinixPostings.JournalTOption.SPLR, _transDesc.Trim());

                                    // When several accounts are mapped, the amount is split
                                    // between the VAT account and the others; a single mapped
                                    // account takes the whole amount.
                                    if (JournalList.Count > 1)
                                    {
                                        decimal _VatPercentage = AccGeneral.GetVatPercentage();

                                        // The rate is set from the journal date: 15 on or after
                                        // the cutoff in the code, 14 before it.
                                        _VatPercentage = dg.JournalDate >= VatCutOver ? 15 : 14;

                                        string _VATAccno = GetVATAccountNumber();

                                        // An amount of 115 at 15 percent gives 115 / 1.15 = 100.00
                                        // here and 15.00 on the next line. Each is rounded to two
                                        // places, and the second is taken from the rounded first,
                                        // so the two always add back to the amount.
                                        double _VATAmt = Math.Round(Convert.ToDouble(dg.Amount) / ((Convert.ToDouble(_VatPercentage) / 100) + 1), 2);
                                        double _NettAmt = Math.Round(Convert.ToDouble(dg.Amount) - _VATAmt, 2);


                                        foreach (OtherJournal oj in JournalList)
                                        {
                                            Transactions.JournalRecord oat = new Transactions.JournalRecord();

                                            // The VAT account line gets the remainder, 15.00 in
                                            // the example, and every other mapped account gets the
                                            // first figure, 100.00, each non-VAT account the same
                                            // figure. Signs mirror the supplier line: positive
                                            // amounts are credited and negative ones debited as
                                            // absolute values.
                                            if (oj.AccountNumber.Trim() == _VATAccno.Trim())
                                            {
                                                oat.Credit = _NettAmt < 0 ? 0 : _NettAmt;
                                                oat.Debit = _NettAmt < 0 ? _NettAmt * -1 : 0;
                                            }
                                            else
                                            {
                                                oat.Credit = _VATAmt < 0 ? 0 : _VATAmt;
                                                oat.Debit = _VATAmt < 0 ? _VATAmt * -1 : 0;
                                            }
                                            oat.Description = dg.JournalDesc;
                                            oat.Number = oj.AccountNumber;
                                            oat.Reference = dg.Supplier; ;
                                            oat.TransactionDate = Convert.ToDateTime(dg.InvDate);
                                            oat.TransType = "Account";

                                            otherJrnls.Add(oat);
                                        }

                                    }
                                    else
                                    {
                                        // This mirrors the supplier line with the full amount, so
                                        // the entry balances when one account is mapped; an empty
                                        // mapping adds no lines.
                                        foreach (OtherJournal oj in JournalList)
                                        {
                                            Transactions.JournalRecord otj = new Transactions.JournalRecord();

                                            otj.Credit = dg.Amount < 0 ? 0 :  Convert.ToDouble(dg.Amount);
                                            otj.Debit = dg.Amount < 0 ? (double)dg.Amount * -1 : 0;
                                            otj.Description = _transDesc ;
                                            otj.Number =oj.AccountNumber;
                                            otj.Reference = dg.Supplier;
                                            otj.TransactionDate = Convert.ToDateTime(dg.InvDate);
                                            otj.TransType = "Account";

                                            otherJrnls.Add(otj);
                                         
                                        }

                                    }

                                }
                            }
                            else
                            {
                                MelvinixPostings.UpdateSupplierJournalPosted(dg.JournalKey);
                            }

                            // Two or more lines means a supplier line plus at least one account
                            // line; anything less is never sent.
                            if (otherJrnls.Count >= 2)
                            {
                                try
                                {
                                    int i;
                                    string s;
                                    // When AddTransactions reports failure, s holds the message
                                    // written to the audit trail below, and the journal stays
                                    // unposted for a later run.
                                    if (Transactions.AddTransactions(LLConnection.GetConnection(), otherJrnls, true, out s, out i))
                                    {
                                        MelvinixPostings.UpdateSupplierJournalPosted(dg.JournalKey);
                                    }
                                    else
                                    {
                                        _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.ACCOUNT, AuditTrail.ActionType.ADDED, dg.Reference, AuditTrail.ObjectType.AccountingAdmin,
                                       s.ToString(), "", "", "Acc supp Journal", null);

                                    }


                                }
                                catch (Exception ex)
                                {
                                    _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.ACCOUNT, AuditTrail.ActionType.ADDED, dg.Reference, AuditTrail.ObjectType.AccountingAdmin,
                                   ex.Message, "", "", "Acc supp Journal", null);
                                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
                                }
                            }
                        }


                        catch (Exception ex)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Marks one journal posted by key in a fresh context. There is no catch here, so an
        /// exception propagates to the caller.
        /// </summary>
        public static void UpdateSupplierJournalPosted(int ID)
        {
            using (LINQYearEndDataContext LAJ = new LINQYearEndDataContext())
            {
                var CJournals = LAJ.SupplierJournals.Where(x => x.JournalKey == ID).FirstOrDefault();
                CJournals.Posted = true;
                LAJ.SubmitChanges();


            }
        }
    }



}
