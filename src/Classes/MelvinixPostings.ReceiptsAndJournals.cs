/*
 * Posts unposted customer journals and supplier payments from the current accounting period to the
 * ledger, marking each source row as posted once its posting succeeds. For customer journals, each
 * journal becomes a customer line plus one or more account lines: configured accounts, split into
 * net and VAT where several are linked, or a bank chosen by refund type. The batch goes to
 * AddTransactions. Supplier payments are turned into SupplierPayments objects and passed one at a
 * time to ProccessPayment; customer payments likewise, as receipts into the default bank account,
 * to ProccessReceipt. An exception anywhere stops the run and is shown in a message box,
 * while a failed customer posting is logged to the audit trail and skipped.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using MelvinixDataLib;
using NorlaNo.Classes;
using System.Data;
using System.Windows.Forms;
using System.Data.Linq;
using static NorlaNo.Classes.Transactions;
using DevExpress.XtraEditors;

namespace NorlaNo.Classes
{
    public static partial class MelvinixPostings
    {
        /// <summary>
        /// Marks as posted the "Payment" journals whose Reference equals the receipt number; a null
        /// receipt number becomes an empty string, so it only matches rows with an empty Reference.
        /// </summary>
        public static void UpdateCustomerReceiptsPosted(string _ReceiptNumber)
        {
            using (LINQYearEndDataContext dbGrp = new LINQYearEndDataContext())
            {
                // The {0} placeholder is passed by ExecuteCommand as a SQL parameter, not spliced
                // into the text.
                dbGrp.ExecuteCommand("UPDATE JOURNAL SET Posted = 1 WHERE Reference  = {0} AND JournalDesc = 'Payment'", _ReceiptNumber ?? "");
            }
        }


        /// <summary>
        /// Builds and posts a balanced set of ledger records for each unposted customer journal
        /// whose description is not one of the excluded types.
        /// </summary>
        public static void GetCustOtherJournals()
        {
            // Only journals dated on or after the accounting start period are considered.
            DateTime Fromdate = AccGeneral.GetAccStartPeriod();
            var _transactions = new List<Journal>();
            try
            {
                using (var db = new LINQYearEndDataContext())
                {
                    // The inner join drops journals whose Client has no matching customer, and
                    // ordering by date posts older entries first.
                    var OtherJournals = from J in db.Journals
                                        where J.JournalDate >= Fromdate
                                        && J.JournalDesc != "Payment" && J.JournalDesc != "Invoice" &&
                                        J.JournalDesc != "IBTInvoice" && J.JournalDesc != "Credit" && J.JournalDesc != "Return Legal"
                                        && J.JournalDesc != "LegalHandover" && J.JournalDesc != "OPBAL" && J.JournalDesc != "INV"
                                        && J.JournalDesc != "PSPM" && J.JournalDesc != "DS" && J.JournalDesc != "JC"
                                        && J.JournalDesc != "CRN" && J.JournalDesc != "RF" && J.JournalDesc != "JD" && J.JournalDesc != "Balance Brought Forward"
                                        && J.JournalDesc != "EFT" && J.JournalDesc != "DEP"
                                        && J.Posted == false
                                        join C in db.Customers on J.Client equals C.CustomerNumber
                                        orderby J.JournalDate
                                        select new { J, C };

                    // ToList runs the query once, so the loop below works on a fixed list while
                    // rows are being marked posted.
                    var _Journals = OtherJournals.Select(x => x.J).ToList();
                    AccoutingLINQDataContext dbCtx = new AccoutingLINQDataContext();
                    AccConfig ACFG = new AccConfig();
                    ACFG = dbCtx.AccConfigs.FirstOrDefault();
                    var _banks = new List<BankAccounts.BankAccountList>();
                    _banks = BankAccounts.ListBankAccounts(LLConnection.GetConnection());
                    // First throws when no bank matches, which ends the whole run through the
                    // outer catch before any journal is posted.
                    string _CashBook = _banks.Where(x => x.Default).Select(x => x.AccountNumber).First();
                    string _Cash = _banks.Where(x => x.Name.Trim() == ACFG.CashBankAccount.Trim()).Select(x => x.AccountNumber).First();
                    string _Eft = _banks.Where(x => x.Name.Trim() == ACFG.CreditEFTBankAccount.Trim()).Select(x => x.AccountNumber).First();
                    string _Def = _banks.Where(x => x.Name.Trim() == ACFG.EFTBankAccount.Trim()).Select(x => x.AccountNumber).First();
                    // Gift card refunds go to the credit EFT bank unless gift cards are enabled,
                    // in which case the gift card control account is used.
                    string _RefundBank = _Eft;
                    if ((bool)ACFG.EnableGiftCard)
                    {
                        _RefundBank = _banks.Where(x => x.Name.Trim() == ACFG.GCControlAccount.Trim()).Select(x => x.AccountNumber).First();
                    }
                    foreach (var item in _Journals)
                    {
                        List<OtherJournal> _otherJournals = new List<OtherJournal>();
                        // True when a CLNT journal definition exists with the same trimmed
                        // description, meaning the journal's other side comes from configured
                        // accounts.
                        var _ExtraRecord = db.ACCJournals.Any(x => x.JournalDescription.Trim() == item.JournalDesc.Trim()
                    && x.JournalType == "CLNT");
                        var _records = new List<JournalRecord>();
                        // Customer side: a positive amount is a debit, a negative amount a credit
                        // of its absolute value, e.g. -50 gives Credit 50, Debit 0.
                        JournalRecord _record = new JournalRecord()
                        {
                            Credit = item.Amount < 0 ? (double)(item.Amount * -1) : 0,
                            Debit = item.Amount < 0 ? 0 : (double)item.Amount,
                            Description = item.JournalDesc,
                            Number = item.Client,
                            Reference = item.Reference,
                            TransactionDate = (DateTime)item.JournalDate,
                            TransType = "Customer"
                        };
                        _records.Add(_record);

                        if (_ExtraRecord)
                        {
                            // Gets the accounts linked to this description for client journals.
                            _otherJournals = GetJournalRecords(JournalTOption.CLNT, item.JournalDesc);
                            // With two or more linked accounts, the amount is split into net and
                            // VAT; with one, that account takes the full amount.
                            if (_otherJournals.Count > 1)
                            {
                                decimal _vatPerc = AccGeneral.GetVatPercentage();
                                // The percentage from GetVatPercentage is replaced by 15 or 14,
                                // depending on whether the journal falls after the cutoff in the
                                // code.
                                if (item.JournalDate >= VatCutOver) { _vatPerc = 15; } else { _vatPerc = 14; }
                                string _accVat = GetVATAccountNumber();
                                // Worked example at 15%: amount 115 gives net 115 / 1.15 = 100 and
                                // VAT 15; amount -115 gives net -100 and VAT -15.
                                double _net = Math.Round((double)((double)item.Amount / (((double)_vatPerc / 100) + 1)), 2);
                                double _vat = Math.Round((double)((double)item.Amount - _net), 2);

                                foreach (var rec in _otherJournals)
                                {
                                    JournalRecord _record1 = new JournalRecord();
                                    // The account matching the VAT account gets the VAT part;
                                    // every other linked account gets the full net part, opposite
                                    // in sign to the customer line.
                                    if (rec.AccountNumber.Trim() == _accVat.Trim())
                                    {
                                        // A negative VAT becomes a debit of its absolute value,
                                        // e.g. -15 gives Debit 15, Credit 0.
                                        _record1.Credit = (double)(_vat < 0 ? 0 : _vat);
                                        _record1.Debit = (double)(_vat < 0 ? _vat * -1 : 0);

                                    }
                                    else
                                    {
                                        _record1.Credit = (double)(_net < 0 ? 0 : _net);
                                        _record1.Debit = (double)(_net < 0 ? _net * -1 : 0);
                                    }

                                    _record1.Description = item.JournalDesc;
                                    _record1.Number = rec.AccountNumber;
                                    // Account lines carry the client number as their reference,
                                    // whereas the customer line carries the journal's own
                                    // reference.
                                    _record1.Reference = item.Client;
                                    _record1.TransactionDate = (DateTime)item.JournalDate;
                                    _record1.TransType = "Account";
                                    _records.Add(_record1);
                                }
                            }
                            else
                            {
                                // Single linked account: it takes the whole amount on the side
                                // opposite to the customer line.
                                foreach (var rec in _otherJournals)
                                {
                                    JournalRecord _record1 = new JournalRecord();
                                    _record1.Credit = (double)(item.Amount < 0 ? 0 : item.Amount);
                                    _record1.Debit = (double)(item.Amount < 0 ? item.Amount * -1 : 0);
                                    _record1.Description = item.JournalDesc;
                                    _record1.Number = rec.AccountNumber;
                                    _record1.Reference = item.Client;
                                    _record1.TransactionDate = (DateTime)item.JournalDate;
                                    _record1.TransType = "Account";
                                    _records.Add(_record1);
                                }
                            }
                        }
                    
                    else
                            if (item.JournalDesc == "Refund")
                        {
                            string _refundBank = "";
                            // A RefInv value not listed here leaves the bank number empty, but the
                            // record is still added.
                            switch (item.RefInv)
                            {
                                // An empty refund type is treated the same way as a credit card
                                // refund.
                                case "":
                                    _refundBank = _Eft;
                                    break;
                                case "Refund Cash":
                                    _refundBank = _Cash;
                                    break;
                                case "Refund Credit Card":
                                    _refundBank = _Eft;
                                    break;
                                case "Refund Gift Card":
                                    _refundBank = _RefundBank;
                                    break;
                                case "Refund Bank Transfer":
                                    _refundBank = _Def;
                                    break;
                                case "Payment Refund":
                                    _refundBank = _Def;
                                    break;
                            }
                            // The bank line mirrors the customer line: a positive amount credits
                            // the bank and a negative one debits it.
                            JournalRecord _record1 = new JournalRecord()
                            {
                                Credit = item.Amount < 0 ? 0 : (double)item.Amount,
                                Debit = item.Amount < 0 ? (double)(item.Amount * -1) : 0,
                                Description = item.JournalDesc,
                                Number = _refundBank,
                                Reference = item.Client,
                                TransactionDate = (DateTime)item.JournalDate,
                                TransType = "Account"
                        };
                            _records.Add(_record1);
                        }
                        // A journal with no configured accounts that is not a refund has only the
                        // customer line, so it is skipped and stays unposted for a later run.
                        if (_records.Count >= 2)
                        {
                            int _cashbookID = 0; string _retMsg = "";
                            // The journal is marked posted only when AddTransactions reports
                            // success; the cashbook ID is not used here.
                            if (AddTransactions(LLConnection.GetConnection(), _records, true, out _retMsg, out _cashbookID))
                            {
                                UpdateCustomerJournalPosted(item.JournalKey);
                            }
                            else
                            {
                                // On failure the journal stays unposted, and the message returned
                                // by AddTransactions is logged against the journal reference.
                                _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Financial, AuditTrail.ActionType.ObjectError,
                                    item.Reference, AuditTrail.ObjectType.Customer, _retMsg.ToString(),"", "", "Cust Journal");
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception stops processing of the remaining journals; those already posted
                // keep their posted flag.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }

        }
        /// <summary>
        /// Sets Posted on the journal with the given key in a separate data context.
        /// </summary>
        public static void UpdateCustomerJournalPosted(int ID)
        {
            using (LINQYearEndDataContext db = new LINQYearEndDataContext())
            {
                // If no journal has this key, FirstOrDefault returns null and the next line throws
                // a NullReferenceException.
                var _updatedjournal = db.Journals.Where(x => x.JournalKey == ID).FirstOrDefault();
                _updatedjournal.Posted = true;
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Sends each unposted customer "Payment" journal from the current period as a receipt into
        /// the default bank account and marks it posted. A payment lowers the customer's balance,
        /// so its journal amount is negative and the receipt is for the amount with the sign
        /// turned.
        /// </summary>
        public static void GetCustomerReceiptsToPost()
        {
            DateTime Fromdate = AccGeneral.GetAccStartPeriod();
            List<CustomerReceipts> _crc = new List<CustomerReceipts>();
            try
            {
                using (var db = new LINQYearEndDataContext())
                {
                    // The inner join keeps only payments whose customer exists, ordered by journal
                    // date.
                    var CustReceipts = from J in db.Journals
                                       where J.JournalDate >= Fromdate
                                          && J.JournalDesc == "Payment"
                                          && J.Posted == false
                                       join C in db.Customers on J.Client equals C.CustomerNumber
                                       orderby J.JournalDate
                                       select new { J, C };
                    _crc = CustReceipts.ToList().Select(x => new CustomerReceipts()
                    {
                        TransactionDate = (DateTime)x.J.JournalDate,
                        CustNumber = x.J.Client,
                        CustName = RemoveSpecialChars(x.C.CustomerName),
                        ReceiptNo = x.J.Reference.Trim(),
                        TransType = "Customer",
                        TaxType = x.J.JournalDate >= VatCutOver ? "VAT" : "VAT14",
                        PaymentType = PaymentType.Cash.ToString(),
                        AmountExcl = x.J.Amount < 0 ? (float)(x.J.Amount * -1 / (x.J.JournalDate >= VatCutOver ? 1.15 : 1.14)) : 0,
                        AmountIncl = (float)(x.J.Amount * -1),
                    }).ToList();

                    var _banks = new List<BankAccounts.BankAccountList>();
                    _banks = BankAccounts.ListBankAccounts(LLConnection.GetConnection());
                    // First throws when no bank is flagged Default, which ends the run through
                    // the catch below before any receipt is posted.
                    string _cbank = _banks.Where(x => x.Default).Select(x => x.Name).First();
                    foreach (var _lines in _crc)
                    {
                        if (_lines.AmountExcl > 0)
                        {
                            // The receipt is marked posted only when ProccessReceipt returns true;
                            // a rejection is written to the audit trail by ProccessReceipt.
                            if (ProccessReceipt(LLConnection.GetConnection(), _cbank, _lines.CustNumber.Trim(), _lines.TransactionDate, _lines.ReceiptNo,
                                            _lines.TaxType, _lines.CustName, _lines.AmountIncl, _lines.PaymentType, PaymentOptions.Customer))
                            {
                                UpdateCustomerReceiptsPosted(_lines.ReceiptNo);
                            }
                        }
                        else
                        {
                            // Zero or positive "Payment" journals are marked posted without any
                            // ledger entry.
                            UpdateCustomerReceiptsPosted(_lines.ReceiptNo);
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
        /// Sends each unposted supplier "Payment" journal from the current period through payment
        /// processing and marks it posted.
        /// </summary>
        public static void GetSupplierPaymentsToPost()
        {
            var _transactions = new List<TaxType>();
            _transactions = TaxTypes.ListTaxTypes(LLConnection.GetConnection());
            DateTime Fromdate = AccGeneral.GetAccStartPeriod();
            List<SupplierPayments> _spm = new List<SupplierPayments>();
            try
            {
                using (var db = new LINQYearEndDataContext())
                {
                    List<CashbookRecord> entryList = new List<CashbookRecord>();

                    // The inner join keeps only payments whose supplier exists, ordered by journal
                    // date.
                    var SupPayments = from J in db.SupplierJournals
                                      where J.JournalDate >= Fromdate
                                         && J.JournalDesc == "Payment"
                                         && J.Posted == false
                                      join P in db.Suppliers on J.Supplier equals P.SupplierNumber
                                      orderby J.JournalDate
                                      select new { J, P };
                    // The payments are materialized first; the transaction date comes from
                    // InvDate, while the filter and tax type use JournalDate.
                    _spm = SupPayments.Select(x => new SupplierPayments()
                    {
                        TransactionDate = (DateTime)x.J.InvDate,
                        SuppNumber = x.J.Supplier,
                        SuppName = RemoveSpecialChars(x.P.SupplierName),
                        DispNo = x.J.Reference.Trim(),
                        TransType = "Supplier",
                        TaxType = x.J.JournalDate >= VatCutOver ? "VAT" : "VAT14",
                        PaymentType = x.P.PaymentMethod,
                        Bank = x.J.JournalType,
                        AmountExcl = x.J.Amount > 0 ? (float)(Convert.ToDecimal(x.J.Amount) / ((x.J.JournalDate >= VatCutOver ? 0.15m : 0.14m) + 1)) : 0,
                        AmountIncl = (float)(x.J.Amount),

                    }).ToList();

                    AccoutingLINQDataContext dbCtx = new AccoutingLINQDataContext();
                    AccConfig ACFG = new AccConfig();
                    ACFG = dbCtx.AccConfigs.FirstOrDefault();
                    var _banks = new List<BankAccounts.BankAccountList>();
                    _banks = BankAccounts.ListBankAccounts(LLConnection.GetConnection());
                    PaymentOptions _type = new PaymentOptions();
                    // Every payment in this loop is processed with the Supplier payment option.
                    _type = PaymentOptions.Supplier;
                    foreach (var _lines in _spm)
                    {
                        string _sbank;
                        // AmountExcl is positive only when the journal amount is positive, so only
                        // those payments are processed.
                        if (_lines.AmountExcl > 0)
                        {
                            _sbank = _lines.Bank.Trim();
                            // The payment is marked posted only when ProccessPayment returns true;
                            // otherwise it stays unposted with nothing logged.
                            if (ProccessPayment(LLConnection.GetConnection(), _sbank, _lines.SuppNumber.Trim(), _lines.TransactionDate, _lines.DispNo,
                                            _lines.TaxType, _lines.SuppName, _lines.AmountIncl, _lines.PaymentType, _type))
                            {
                                UpdateSupplierPaymentsPosted(_lines.DispNo.Trim());
                            }
                        }
                        else
                        {
                            // Zero or negative payments are marked posted without any ledger
                            // entry.
                            UpdateSupplierPaymentsPosted(_lines.DispNo.Trim());
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // As with customer journals, an exception stops the loop and is shown to the user.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString());
            }

        }

    }

}
