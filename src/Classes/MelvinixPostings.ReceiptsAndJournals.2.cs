/*
 * Posts unposted customer and supplier journal entries from the year-end data context into the
 * accounting ledger and flags each source row as posted once its posting succeeds.
 * GetCustOtherJournals builds balanced sets of transaction lines for customer journals: a customer
 * line plus account lines found either from configured journal mappings or, for refunds, from a
 * bank account. GetSupplierPaymentsToPost turns supplier payment journals into cashbook payments.
 * The Update methods flip the Posted flag so that later runs skip rows already handled. Both
 * posting methods stop at the first exception and show it in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using MelvinixDataLib;
using melvinix;

namespace NorlaNo.Classes
{
    public static partial class MelvinixPostings
    {

        /// <summary>
        /// Flags every customer journal row with this reference and the description 'Payment' as
        /// posted in a single statement; ExecuteCommand passes the value as a query parameter
        /// rather than pasting it into the SQL.
        /// </summary>
        public static void UpdateCustomerReceiptsPosted(string _ReceiptNumber)
        {

            using (LINQYearEndDataContext MelvinixGlobal = new LINQYearEndDataContext())
            {
                MelvinixGlobal.ExecuteCommand("UPDATE JOURNAL SET Posted = 1 WHERE Reference  = {0} AND JournalDesc = 'Payment'", _ReceiptNumber);

            }
        }

        /// <summary>
        /// Posts customer journals since the start of the accounting period whose descriptions are
        /// not in the exclusion list below and that are not yet posted. Each journal is posted on
        /// its own and flagged one at a time, so if an exception stops the run, journals handled
        /// before it stay posted.
        /// </summary>
        public static void GetCustOtherJournals()
        {

            DateTime Fromdate = AccGeneral.GetAccStartPeriod();
            // VAT went from 14% to 15% on 1 April 2018.
            DateTime VatCutOver = new DateTime(2018, 4, 1);
            List<Journal> _OtherTypes = new List<Journal>();
            try
            {
                using (LINQYearEndDataContext MelvinixGlobal = new LINQYearEndDataContext())
                {
                    // The query is still deferred here; nothing is read until the join below calls
                    // ToList.
                    var Jnls = MelvinixGlobal.Journals.Where(x => x.JournalDate >= Fromdate && x.JournalDesc != "Payment" && x.JournalDesc != "Invoice" && x.JournalDesc != "IBTInvoice" && x.JournalDesc != "Credit"
                        && x.JournalDesc != "Return Legal" && x.JournalDesc != "LegalHandover" && x.JournalDesc != "OPBAL" && x.JournalDesc != "INV" && x.JournalDesc != "PSPM"
                        && x.JournalDesc != "DS" && x.JournalDesc != "JC" && x.JournalDesc != "CRN" && x.JournalDesc != "RF" && x.JournalDesc != "JD" && x.JournalDesc != "Balance Brought Forward"
                        && x.JournalDesc != "EFT" && x.JournalDesc != "DEP" && x.Posted == false);
                        
                    // The inner join keeps only journals whose Client matches an existing customer
                    // number, and sorts them oldest first.
                    _OtherTypes = (from J in Jnls join C in MelvinixGlobal.Customers on J.Client equals C.CustomerNumber orderby J.JournalDate select J).ToList();

                    AccoutingLINQDataContext MelvinixACC = new AccoutingLINQDataContext();
                    AccConfig ACFG = new AccConfig();
                    ACFG = MelvinixACC.AccConfigs.FirstOrDefault();

                    List<BankAccounts.BankAccountList> account = new List<BankAccounts.BankAccountList>();
                    account = BankAccounts.ListBankAccounts(LLConnection.GetConnection());
                    // First throws when nothing matches, so a missing default account or a
                    // configured account name that is not in the bank list aborts the whole run
                    // through the catch below before any journal is posted.
                    string Banking = account.Where(x => x.Default == true).Select(x => x.AccountNumber).First();
                    string BankingCash = account.Where(x => x.Name.Trim() == ACFG.CashBankAccount.Trim()).Select(x => x.AccountNumber).First();
                    string BankingCredit = account.Where(x => x.Name.Trim() == ACFG.CreditEFTBankAccount.Trim()).Select(x => x.AccountNumber).First();
                    string BankingEFT = account.Where(x => x.Name.Trim() == ACFG.EFTBankAccount.Trim()).Select(x => x.AccountNumber).First();

                    // Gift card refunds go to the credit EFT account unless gift cards are
                    // enabled, in which case they use the account named by GCControlAccount.
                    string _GiftBank = BankingCredit;
                    if (ACFG.EnableGiftCard == true)
                    {
                        _GiftBank = account.Where(x => x.Name.Trim() == ACFG.GCControlAccount.Trim()).Select(x => x.AccountNumber).First();
                    }

                    foreach (Journal _J in _OtherTypes)
                    {

                        List<OtherJournal> JournalRecords = new List<OtherJournal>();
                        // True when a CLNT journal mapping exists whose description matches this
                        // journal's description after trimming; this decides between the mapped
                        // account lines and the refund handling below.
                        bool _InAccount = MelvinixGlobal.ACCJournals.Any(x => x.JournalDescription.Trim() == _J.JournalDesc.Trim() && x.JournalType == "CLNT");

                        List<Transactions.JournalRecord> Jrecords = new List<Transactions.JournalRecord>();
                        Transactions.JournalRecord newrecord = new Transactions.JournalRecord();

                        // The customer line debits positive amounts and credits negative ones, so
                        // -50 becomes Credit 50, Debit 0. The account lines below use the opposite
                        // sides so that the set balances.
                        newrecord.Credit = (_J.Amount < 0 ? (double)_J.Amount * -1 : 0);
                        newrecord.Debit = (_J.Amount < 0 ? 0 : (double)_J.Amount);
                        newrecord.Description = _J.JournalDesc;
                        newrecord.Number = _J.Client;
                        newrecord.Reference = _J.Reference;
                        newrecord.TransactionDate = _J.JournalDate.Value;
                        newrecord.TransType = "Customer";

                        Jrecords.Add(newrecord);

                        if (_InAccount == true)
                        {

                            JournalRecords = GetJournalRecords(JournalTOption.CLNT, _J.JournalDesc);

                            // With more than one mapped account the amount is split between VAT
                            // and the remaining accounts; with one account the whole amount goes
                            // there.
                            if (JournalRecords.Count > 1)
                            {

                                // The configured percentage is replaced in both branches, so only
                                // the journal date decides the rate: 15 from the cutover date on,
                                // 14 before it.
                                decimal _TaxPerc = AccGeneral.GetVatPercentage();
                                if (_J.JournalDate >= VatCutOver)
                                {
                                    _TaxPerc = 15;
                                }
                                else
                                {
                                    _TaxPerc = 14;
                                }

                                string _VatAccountNumber = GetVATAccountNumber();
                                // Despite its name, _VatAmt holds the amount excluding VAT and
                                // _ExVatAmt holds the VAT portion. For example, 115 dated after
                                // the cutover gives 115 / 1.15 = 100 and 115 - 100 = 15.
                                double _VatAmt = Math.Round((double)_J.Amount / ((double)_TaxPerc / 100 + 1), 2);
                                double _ExVatAmt = Math.Round((double)_J.Amount - _VatAmt, 2);

                                foreach (OtherJournal j in JournalRecords)
                                {
                                    Transactions.JournalRecord account_record = new Transactions.JournalRecord();

                                    // The VAT account receives the VAT portion (15 in the example)
                                    // and every other mapped account receives the excluding amount
                                    // (100). Negative values move to the debit side.
                                    if (j.AccountNumber.Trim() == _VatAccountNumber.Trim())
                                    {
                                        account_record.Credit = (_ExVatAmt < 0 ? 0 : _ExVatAmt);
                                        account_record.Debit = (_ExVatAmt < 0 ? _ExVatAmt * -1 : 0);
                                    }
                                    else
                                    {
                                        account_record.Credit = (_VatAmt < 0 ? 0 : _VatAmt);
                                        account_record.Debit = (_VatAmt < 0 ? _VatAmt * -1 : 0);
                                    }


                                    account_record.Description = _J.JournalDesc;
                                    account_record.Number = j.AccountNumber;
                                    account_record.Reference = _J.Client;
                                    account_record.TransactionDate = _J.JournalDate.Value;
                                    account_record.TransType = "Account";

                                    Jrecords.Add(account_record);

                                }

                            }
                            else
                            {

                                foreach (OtherJournal j in JournalRecords)
                                {

                                    Transactions.JournalRecord account_record = new Transactions.JournalRecord();

                                    // With a single mapped account, that account takes the full
                                    // amount on the side opposite the customer line.
                                    account_record.Credit = (_J.Amount < 0 ? 0 : (double)_J.Amount);
                                    account_record.Debit = (_J.Amount < 0 ? (double)_J.Amount * -1 : 0);
                                    account_record.Description = _J.JournalDesc;
                                    account_record.Number = j.AccountNumber;
                                    account_record.Reference = _J.Client;
                                    account_record.TransactionDate = _J.JournalDate.Value;
                                    account_record.TransType = "Account";

                                    Jrecords.Add(account_record);

                                }

                            }

                        }

                        else
                        {

                            string _BankAcc;

                            // Unmapped journals produce an account line only for "Refund". The
                            // RefInv text picks the bank account. Any other description leaves
                            // only the customer line, so the count check below skips it and it
                            // stays unposted.
                            switch (_J.JournalDesc)
                            {
                                case "Refund":
                                    switch (_J.RefInv)
                                    {
                                        case "":
                                            _BankAcc = BankingCredit;
                                            break;
                                        case "Refund Cash":
                                            _BankAcc = BankingCash;
                                            break;
                                        case "Refund Credit Card":
                                            _BankAcc = BankingCredit;
                                            break;
                                        case "Refund Gift Card":
                                            _BankAcc = _GiftBank;
                                            break;
                                        case "Refund Bank Transfer":
                                            _BankAcc = BankingEFT;
                                            break;
                                        case "Payment Refund":
                                            _BankAcc = BankingEFT;
                                            break;
                                        default:
                                            // An unrecognised RefInv value leaves the account
                                            // number empty, yet the line is still added and sent
                                            // for posting.
                                            _BankAcc = "";
                                            break;
                                    }

                                    Transactions.JournalRecord account_record = new Transactions.JournalRecord();

                                    account_record.Credit = (_J.Amount < 0 ? 0 : (double)_J.Amount);
                                    account_record.Debit = (_J.Amount < 0 ? (double)_J.Amount * -1 : 0);
                                    account_record.Description = _J.JournalDesc;
                                    account_record.Number = _BankAcc;
                                    account_record.Reference = _J.Client;
                                    account_record.TransactionDate = _J.JournalDate.Value;
                                    account_record.TransType = "Account";

                                    Jrecords.Add(account_record);
                                    break;
                                default:
                                    break;
                            }

                        }

                        // At least two lines means the customer line has at least one counter
                        // entry; single-line sets are neither posted nor flagged.
                        if (Jrecords.Count >= 2)
                        {

                            int iCount = 0;
                            string _MelvinixError = "";

                            // On failure the journal is not flagged, so the next run picks it up
                            // again. The error text returned through the out parameter is written
                            // to the audit trail.
                            bool success = Transactions.AddTransactions(LLConnection.GetConnection(), Jrecords, true, out _MelvinixError, out iCount);
                            if (success == true)
                            {
                                UpdateCustomerJournalPosted(_J.JournalKey);

                            }
                            else
                            {
                                _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, MelvinixDataLib.AuditTrail.FunctionType.INSERT, MelvinixDataLib.AuditTrail.ActionType.Cust_Journal_Posting_Failed, _J.Reference,
                                    MelvinixDataLib.AuditTrail.ObjectType.Account, _MelvinixError.ToString(), "", "", "Cust Journal", null);
                                
                            }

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
        /// Loads the journal by key in its own data context and saves Posted = true. If no row has
        /// that key, FirstOrDefault returns null and setting Posted throws.
        /// </summary>
        public static void UpdateCustomerJournalPosted(int ID)
        {

            using (LINQYearEndDataContext MelvinixGlobal = new LINQYearEndDataContext())
            {
                Journal J = MelvinixGlobal.Journals.Where(x => x.JournalKey == ID).FirstOrDefault();
                J.Posted = true;
                MelvinixGlobal.SubmitChanges();

            }

        }

        /// <summary>
        /// Posts unposted supplier "Payment" journals since the start of the accounting period,
        /// oldest first, through the payment processor. Only suppliers that exist in the supplier
        /// table are included because of the inner join.
        /// </summary>
        public static void GetSupplierPaymentsToPost()
        {

            List<TaxTypes.TaxType> types = new List<TaxTypes.TaxType>();
            types = TaxTypes.ListTaxTypes(LLConnection.GetConnection());

            DateTime Fromdate = AccGeneral.GetAccStartPeriod();
            // VAT went from 14% to 15% on 1 April 2018.
            DateTime VatCutOver = new DateTime(2018, 4, 1);
            List<SupplierPayments> Payments = new List<SupplierPayments>();
            try
            {

                using (LINQYearEndDataContext MelvinixGlobal = new LINQYearEndDataContext())
                {

                    List<Transactions.CashbookRecord> records = new List<Transactions.CashbookRecord>();

                    var Pmts = MelvinixGlobal.SupplierJournals.Where(x => x.JournalDate >= Fromdate && x.JournalDesc == "Payment" && x.Posted == false);

                    Payments = (from J in Pmts join P in MelvinixGlobal.Suppliers on J.Supplier equals P.SupplierNumber orderby J.JournalDate select new SupplierPayments
                    {

                        // The cast throws if InvDate is null, which ends the run through the
                        // catch. TaxType selects the "VAT" code from the cutover date on and
                        // "VAT14" before it, matching the divisor used for AmountExcl.
                        TransactionDate = (DateTime)J.InvDate, 
                        SuppNumber = J.Supplier, 
                        SuppName = RemoveSpecialChars(P.SupplierName), 
                        DispNo = J.Reference.Trim(),
                        TransType = "Supplier", 
                        TaxType = (J.JournalDate >= VatCutOver ? "VAT" : "VAT14"),
                        PaymentType = P.PaymentMethod,
                        Bank = J.JournalType,
                        AmountExcl = (J.Amount > 0 ? (float)(Convert.ToDecimal(J.Amount)/((J.JournalDate >= VatCutOver ? 0.15m : 0.14m) + 1)) : 0f),
                        AmountIncl = (float)J.Amount

                    }).ToList();

                    AccoutingLINQDataContext MelvinixACC = new AccoutingLINQDataContext();
                    AccConfig ACFG = new AccConfig();
                    ACFG = MelvinixACC.AccConfigs.FirstOrDefault();

                    List<BankAccounts.BankAccountList> account = new List<BankAccounts.BankAccountList>();
                    account = BankAccounts.ListBankAccounts(LLConnection.GetConnection());

                    Transactions.PaymentOptions PayType = Transactions.PaymentOptions.Supplier;

                    foreach (SupplierPayments p in Payments)
                    {
                        if (p.AmountExcl > 0)
                        {
                            // The journal's JournalType is used as the bank to pay from.
                            string _Bank = p.Bank.Trim();
                            bool payment = Transactions.ProccessPayment(LLConnection.GetConnection(), _Bank,
                                p.SuppNumber.Trim(), p.TransactionDate, p.DispNo, p.TaxType, p.SuppName, p.AmountIncl, p.PaymentType, PayType);

                            if (payment == true)
                            {
                                // A payment is flagged only when processing reports success; a
                                // failed payment stays unposted and is retried on a later run
                                // without any log entry here.
                                UpdateSupplierPaymentsPosted(p.DispNo.Trim());

                            }
                        }
                        else
                        {
                            // Zero or negative payments are flagged as posted without being sent
                            // to the ledger, so they are never picked up again.
                            UpdateSupplierPaymentsPosted(p.DispNo.Trim());
                        }
                    }

                }
            }
            catch (Exception ex)
            {

                // Any exception, including one from the InvDate cast, stops the remaining
                // payments. Payments already flagged keep their flag.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());

            }

        }



    }
}
