/*
 * Builds hand-written XML requests for an external accounting interface, sends each one through a
 * caller-supplied LimeConnection, and reads the reply. Every public method takes ownership of the
 * connection it is given. It wraps the connection in a using block, closes it, and disposes it on
 * exit, so a caller must supply a fresh connection for each call. A reply counts as accepted only
 * when its status is 1000, and methods that inspect the data buffer also require that the buffer
 * has no "error" substring. Otherwise the integer error code is read from each function element
 * and looked up in PublicVariables.MyErrorMessages. Batched journals that succeed are copied into
 * local customer and supplier ledgers, and rejected payments and receipts are written through the
 * shared audit-trail logger.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using LimeAPI_MSVS2010;
namespace NorlaNo.Classes
{
    /// <summary>
    /// All members are static. The only state shared between calls is the audit logger below, so
    /// methods can be called in any order as long as each gets its own connection.
    /// </summary>
    public static class Transactions
    {

        /// <summary>
        /// One audit-trail writer shared by every call. Only ProccessPayment and ProccessReceipt
        /// use it, to record requests the interface rejected.
        /// </summary>
        private static readonly MelvinixDataLib.AuditTrail _loging = new MelvinixDataLib.AuditTrail();

        /// <summary>
        /// Carries one cashbook line: bank account, counterpart type and number, tax type, amounts
        /// exclusive and inclusive of tax, and a Posted flag.
        /// </summary>
        public class CashbookRecord
        {
            public string BankAccount { get; set; }
            public DateTime TransactionDate { get; set; }
            public string TransType { get; set; }
            public string Number { get; set; }
            public string Reference { get; set; }
            public string Description { get; set; }
            public string PaymentType { get; set; }
            public string TaxType { get; set; }
            public float AmountExcl { get; set; }
            public float AmountIncl { get; set; }
            public bool Posted { get; set; }
        }

        /// <summary>
        /// Chooses which identifier element the payment, receipt and list methods write or read:
        /// accountnumber, suppliercode or clientcode. For payments and receipts it also chooses
        /// which audit action is logged on rejection.
        /// </summary>
        public enum PaymentOptions
        {
            Customer,
            Supplier,
            Account,
        }

        /// <summary>
        /// One row returned by ListPaymentsFilter or ListReceiptsFilter, filled from one payment or
        /// receipt element of the reply. The lowercase property names follow the XML element names
        /// they are read from.
        /// </summary>
        public class PaymentList
        {
            public int number { get; set; }
            public string bankaccount { get; set; }
            /// <summary>
            /// Holds the value of whichever identifier element matched the PaymentOptions passed to
            /// the list call. Rows where no such element existed stay null and are removed before
            /// the list is returned.
            /// </summary>
            public string code { get; set; }
            public DateTime date { get; set; }
            public string reference { get; set; }
            public string description { get; set; }
            public string taxtype { get; set; }
            public float amount { get; set; }
            public string paymenttype { get; set; }
        }

        /// <summary>
        /// One journal line for the batched AddTransactions call. Number is the account, client or
        /// supplier code, depending on TransType.
        /// </summary>
        public class JournalRecord
        {
            public DateTime TransactionDate { get; set; }
            /// <summary>
            /// Compared case-sensitively with "Account", "Customer" and "Supplier". Any other value
            /// produces an entry with no account, client or supplier element, and that record is
            /// also skipped when copying to the local ledgers.
            /// </summary>
            public string TransType { get; set; }
            public string Number { get; set; }
            public string Reference { get; set; }
            public string Description { get; set; }
            /// <summary>
            /// Debit is used whenever it is greater than zero, and Credit is then ignored. A record
            /// with Debit 0 is always sent as a credit, so a record with both values at zero goes
            /// out as a zero credit.
            /// </summary>
            public double Debit { get; set; }
            public double Credit { get; set; }
        }

        /// <summary>
        /// Members carry explicit numbers 0 to 3, so their integer values stay fixed even if the
        /// members are reordered.
        /// </summary>
        public enum PaymentType
        {
            Cash = 0,
            Cheque = 1,
            CreditCard = 2,
            EFT = 3
        }

        /// <summary>
        /// Posts one general-ledger entry as a single-entry AddTransactions request. The debit and
        /// credit branches are identical except that IsDebit decides whether Amount goes into
        /// debitamount or creditamount. A rejected request throws InvalidOperationException with
        /// the failure text.
        /// </summary>
        public static void AddTransactionACC(LimeConnection connection, string AccountNumber, string Reference, DateTime date, string Description, float Amount, bool IsDebit)
        {
            using (connection)
            {
                // SecurityElement.Escape turns <, >, &, double quote and apostrophe into XML
                // entities, so free text cannot break the hand-built XML. AccountNumber is only
                // trimmed, so it must not contain those characters.
                Reference = System.Security.SecurityElement.Escape(Reference);
                Description = System.Security.SecurityElement.Escape(Description);
                if (IsDebit)
                {
                    // The date is always written as yyyy-MM-dd and the currency element is always
                    // 168. Description is trimmed after escaping, so the entities added by the
                    // escape are kept.
                    string msg = "<request><function><name>AddTransactions</name>"
                   + "<data>"
                   + "<entry>"
                   + "<accountnumber>" + AccountNumber.Trim() + "</accountnumber>"
                   + "<reference>" + Reference + "</reference>"
                   + "<date>" + date.ToString("yyyy-MM-dd") + "</date>"
                   + "<description>" + Description.Trim() + "</description>"
                   + "<currency>168</currency>"
                   + "<debitamount>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</debitamount>"
                   + "</entry>"
                   + "</data>"
                   + "</function>"
                   + "</request>";

                    LimeResult res = connection.SendRequest(msg, Convert.ToUInt32(msg.Length));
                    res.GetStatus();
                    res.GetErrorDescription();
                    // Status 1000 is the only value treated as success; any other status throws with
                    // the failure text.
                    if (1000 != res.GetStatus())
                    {
                        throw new InvalidOperationException("Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription());
                    }
                    else
                    {
                        res.GetDataBuffer();
                    }

                }
                else
                {

                    string msg = "<request><function><name>AddTransactions</name>"
                   + "<data>"
                   + "<entry>"
                   + "<accountnumber>" + AccountNumber.Trim() + "</accountnumber>"
                   + "<reference>" + Reference + "</reference>"
                   + "<date>" + date.ToString("yyyy-MM-dd") + "</date>"
                   + "<description>" + Description.Trim() + "</description>"
                   + "<currency>168</currency>"
                   + "<creditamount>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</creditamount>"
                   + "</entry>"
                   + "</data>"
                   + "</function>"
                   + "</request>";

                    LimeResult res = connection.SendRequest(msg, Convert.ToUInt32(msg.Length));
                    res.GetStatus();
                    res.GetErrorDescription();
                    if (1000 != res.GetStatus())
                    {
                        throw new InvalidOperationException("Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription());
                    }
                    else
                    {
                        res.GetDataBuffer();
                    }

                }
                // Close is called explicitly, and the using block then disposes the same
                // connection as the method exits.
                connection.Close();
            }
        }

        /// <summary>
        /// Same request as AddTransactionACC, except that the customer is identified by a
        /// clientcode element. Unlike AddTransactions, it writes nothing to the local customer
        /// ledger and does not refresh ageing.
        /// </summary>
        public static void AddTransactionCust(LimeConnection connection, string CustNumber, string Reference, DateTime date, string Description, float Amount, bool IsDebit)
        {
            using (connection)
            {
                Reference = System.Security.SecurityElement.Escape(Reference);
                Description = System.Security.SecurityElement.Escape(Description);
                // The two branches differ only in the amount element: debitamount when IsDebit is
                // true, creditamount otherwise.
                if (IsDebit)
                {
                    string msg = "<request><function><name>AddTransactions</name>"
                   + "<data>"
                   + "<entry>"
                   + "<clientcode>" + CustNumber.Trim() + "</clientcode>"
                   + "<reference>" + Reference + "</reference>"
                   + "<date>" + date.ToString("yyyy-MM-dd") + "</date>"
                   + "<description>" + Description.Trim() + "</description>"
                   + "<currency>168</currency>"
                   + "<debitamount>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</debitamount>"
                   + "</entry>"
                   + "</data>"
                   + "</function>"
                   + "</request>";

                    LimeResult res = connection.SendRequest(msg, Convert.ToUInt32(msg.Length));
                    res.GetStatus();
                    res.GetErrorDescription();
                    if (1000 != res.GetStatus())
                    {
                        throw new InvalidOperationException("Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription());
                    }
                    else
                    {
                        res.GetDataBuffer();
                    }

                }
                else
                {

                    string msg = "<request><function><name>AddTransactions</name>"
                   + "<data>"
                   + "<entry>"
                   + "<clientcode>" + CustNumber.Trim() + "</clientcode>"
                   + "<reference>" + Reference + "</reference>"
                   + "<date>" + date.ToString("yyyy-MM-dd") + "</date>"
                   + "<description>" + Description.Trim() + "</description>"
                   + "<currency>168</currency>"
                   + "<creditamount>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</creditamount>"
                   + "</entry>"
                   + "</data>"
                   + "</function>"
                   + "</request>";

                    LimeResult res = connection.SendRequest(msg, Convert.ToUInt32(msg.Length));
                    res.GetStatus();
                    res.GetErrorDescription();
                    if (1000 != res.GetStatus())
                    {
                        throw new InvalidOperationException("Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription());
                    }
                    else
                    {
                        res.GetDataBuffer();
                    }

                }
                connection.Close();
            }
        }

        /// <summary>
        /// Same request as AddTransactionACC, except that the supplier is identified by a
        /// suppliercode element. Nothing is written to the local supplier ledger here.
        /// </summary>
        public static void AddTransactionSupp(LimeConnection connection, string SuppNumber, string Reference, DateTime date, string Description, float Amount, bool IsDebit)
        {
            using (connection)
            {
                Reference = System.Security.SecurityElement.Escape(Reference);
                Description = System.Security.SecurityElement.Escape(Description);
                // The two branches differ only in the amount element: debitamount when IsDebit is
                // true, creditamount otherwise.
                if (IsDebit)
                {
                    string msg = "<request><function><name>AddTransactions</name>"
                   + "<data>"
                   + "<entry>"
                   + "<suppliercode>" + SuppNumber.Trim() + "</suppliercode>"
                   + "<reference>" + Reference + "</reference>"
                   + "<date>" + date.ToString("yyyy-MM-dd") + "</date>"
                   + "<description>" + Description.Trim() + "</description>"
                   + "<currency>168</currency>"
                   + "<debitamount>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</debitamount>"
                   + "</entry>"
                   + "</data>"
                   + "</function>"
                   + "</request>";

                    LimeResult res = connection.SendRequest(msg, Convert.ToUInt32(msg.Length));
                    res.GetStatus();
                    res.GetErrorDescription();
                    if (1000 != res.GetStatus())
                    {
                        throw new InvalidOperationException("Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription());
                    }
                    else
                    {
                        res.GetDataBuffer();
                    }

                }
                else
                {

                    string msg = "<request><function><name>AddTransactions</name>"
                   + "<data>"
                   + "<entry>"
                   + "<suppliercode>" + SuppNumber.Trim() + "</suppliercode>"
                   + "<reference>" + Reference + "</reference>"
                   + "<date>" + date.ToString("yyyy-MM-dd") + "</date>"
                   + "<description>" + Description.Trim() + "</description>"
                   + "<currency>168</currency>"
                   + "<creditamount>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</creditamount>"
                   + "</entry>"
                   + "</data>"
                   + "</function>"
                   + "</request>";

                    LimeResult res = connection.SendRequest(msg, Convert.ToUInt32(msg.Length));
                    res.GetStatus();
                    res.GetErrorDescription();
                    if (1000 != res.GetStatus())
                    {
                        throw new InvalidOperationException("Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription());
                    }
                    else
                    {
                        res.GetDataBuffer();
                    }

                }
                connection.Close();
            }
        }

        /// <summary>
        /// Sends all journals as one AddTransactions request and returns true only when the status
        /// is 1000 and the reply contains no "error" text. On success, unless FromMelvinix is true,
        /// customer and supplier lines are copied into the local ledgers. On rejection, Error and
        /// ErrorCode receive the looked-up message and the numeric code; on a non-1000 status they
        /// receive the status description and the status; otherwise they stay at "" and 0. An empty Journals list still sends a request with an empty data element.
        /// </summary>
        public static bool AddTransactions(LimeConnection connection, List<JournalRecord> Journals, bool FromMelvinix, out string Error, out int ErrorCode)
        {
            // The outputs start at false, "" and 0 until the reply has been examined.
            bool Results = false;
            Error = "";
            ErrorCode = 0;
            using (connection)
            {
                string msg = "<request><function><name>AddTransactions</name>"
                              + "<data>";
                // Each record becomes one entry element inside a single request, so the outcome of
                // the whole batch is judged from one reply.
                foreach (JournalRecord acc in Journals)
                {
                    // Description and Reference pass through the MelvinixPostings helpers before
                    // being placed in the XML. Number is inserted as given. The local ledger copy
                    // further down receives the original Reference and Description, not these
                    // cleaned values.
                    string Desc = MelvinixPostings.RemoveAmpersand(acc.Description);
                    string Ref = MelvinixPostings.RemoveSpecialChars(acc.Reference);
                    string lns = "<entry>";
                    // TransType decides which identifier element names the counterpart. If no case
                    // matches, the entry carries only reference, date, description, currency and
                    // amount.
                    switch (acc.TransType)
                    {
                        case "Account":
                            lns += "<accountnumber>" + acc.Number + "</accountnumber>";
                            break;
                        case "Customer":
                            lns += "<clientcode>" + acc.Number + "</clientcode>";
                            break;
                        case "Supplier":
                            lns += "<suppliercode>" + acc.Number + "</suppliercode>";
                            break;
                    }
                    lns = lns
                 + "<reference>" + Ref + "</reference>"
                 + "<date>" + acc.TransactionDate.ToString("yyyy-MM-dd") + "</date>"
                 + "<description>" + System.Security.SecurityElement.Escape(Desc) + "</description>"
                 + "<currency>168</currency>";
                    // Amounts are rounded to two decimals with Math.Round's default to-even rule.
                    // For example, Debit 0 and Credit 150.456 gives Debit not > 0, so the line
                    // written is creditamount 150.46.
                    if (acc.Debit > 0)
                    {
                        lns = lns + "<debitamount>" + Math.Round(acc.Debit, 2).ToString(System.Globalization.CultureInfo.InvariantCulture) + "</debitamount>";
                    }
                    else
                    {
                        lns = lns + "<creditamount>" + Math.Round(acc.Credit, 2).ToString(System.Globalization.CultureInfo.InvariantCulture) + "</creditamount>";
                    }
                    lns = lns
                 + "</entry>";
                    msg = msg + lns;
                }
                msg = msg
                  + "</data>"
                  + "</function>"
                  + "</request>";

                LimeResult res = connection.SendRequest(msg, Convert.ToUInt32(msg.Length));
                res.GetStatus();
                res.GetErrorDescription();
                // A non-1000 status puts the error description in Error and the status in
                // ErrorCode, and callers see false in that case.
                if (1000 != res.GetStatus())
                {
                    string bbb = "Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription();
                    Error = res.GetErrorDescription();
                    ErrorCode = Convert.ToInt32(res.GetStatus());
                    Results = false;
                }
                else
                {
                    string data = res.GetDataBuffer();
                    // The reply is checked for the case-sensitive substring "error" rather than
                    // parsed. Any occurrence anywhere in the buffer sends control to the error
                    // branch.
                    if (!data.Contains("error"))
                    {
                        Results = true;
                        // When FromMelvinix is true, the journals are not copied into the local
                        // ledgers. Callers pass true when the same entries must not be written
                        // locally a second time.
                        if (FromMelvinix==false)
                        {
                            foreach (JournalRecord acc in Journals)
                            {
                                string Desc = MelvinixPostings.RemoveAmpersand(acc.Description);
                                string Ref = MelvinixPostings.RemoveSpecialChars(acc.Reference);
                                // Only Customer and Supplier lines are copied locally. Account
                                // lines and lines with any other TransType are posted remotely but
                                // have no local counterpart.
                                switch (acc.TransType)
                                {
                                    case "Customer":
                                        double tC = 0;
                                        if (acc.Debit > 0)
                                        {
                                            tC = Math.Round(acc.Debit, 2);
                                        }
                                        else
                                        {
                                            // Local ledger amounts are signed: a debit is stored
                                            // positive and a credit negative. For example, Credit
                                            // 80.505 rounds to 80.5 and is stored as -80.5.
                                            tC = Math.Round(acc.Credit, 2) * -1;
                                        }
                                        // The entry is recorded with the type "Acc Journal", using
                                        // acc.Reference for both reference arguments and
                                        // PubClass.PUserName as the user.
                                        MelvinixDataLib.FinancialDLLinq.InsertCustJournalPosted(acc.Number, acc.TransactionDate, "Acc Journal", acc.Reference, tC, acc.Reference, acc.Description, 0, melvinix.PubClass.PUserName);
                                        // After each customer line, the customer's ageing is
                                        // recalculated. The setting decides which method is used:
                                        // RefreshCustomerAgeingBySTDay when ageing by statement
                                        // date is enabled, otherwise
                                        // UpdateCustomerAgeingNoJournals.
                                        if( MelvinixDataLib.FinancialDLLinq.EnableCustAgeingByStatementDate())
                                            MelvinixDataLib.Customers.RefreshCustomerAgeingBySTDay(acc.Number);
                                        else
                                            MelvinixDataLib.Customers.UpdateCustomerAgeingNoJournals(acc.Number);
                                        break;
                                    case "Supplier":
                                        double tS = 0;
                                        if (acc.Debit > 0)
                                        {
                                            tS = Math.Round(acc.Debit, 2);
                                        }
                                        else
                                        {
                                            tS = Math.Round(acc.Credit, 2) * -1;
                                        }
                                        // Supplier lines are recorded with the same signed amount
                                        // rule as customers and the label "Acc Journal". No ageing
                                        // refresh follows.
                                        MelvinixDataLib.FinancialDLLinq.InsertSupplierJournalPosted(acc.Number, "Acc Journal", acc.Reference, tS, acc.Reference, acc.TransactionDate, false, acc.Description, "Acc Journal", 0, melvinix.PubClass.PUserName);
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Each function element in the reply is expected to hold an integer error
                        // child. If several are present, each loop pass overwrites Error and
                        // ErrorCode, so the last one wins.
                        var elements = XDocument.Parse(data).Descendants("function").Select(acc => acc);
                        foreach (var error in elements)
                        {
                            int ErrorC = (int)error.Element("error");
                            // The numeric code is translated into text by searching the shared
                            // PublicVariables.MyErrorMessages list for a matching ErrorCode.
                            Error = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == ErrorC).ErrorMessage;
                            ErrorCode = ErrorC;
                        }
                        Results = false;
                    }
                }
                connection.Close();
            } //using
            return Results;
        }

        /// <summary>
        /// Sends one ProcessPayment request out of BankAccount, addressed to a ledger account,
        /// supplier or customer according to POptions. It returns true only when the status is 1000
        /// and the reply has no "error" text. A reply containing "error" is written to the audit
        /// trail; a non-1000 status returns false and is not logged.
        /// </summary>
        public static bool ProccessPayment(LimeConnection connection, string BankAccount, string Number, DateTime date, string Reference, string TaxType, string Description, float Amount, string PaymentType, PaymentOptions POptions)
        {
            bool Results = false;
            using (connection)
            {
                // Both text fields pass through MelvinixPostings.RemoveSpecialChars before being
                // embedded, unlike the single-entry journal methods, which use
                // SecurityElement.Escape.
                Description = MelvinixPostings.RemoveSpecialChars(Description);
                Reference = MelvinixPostings.RemoveSpecialChars(Reference);
                string msg = "";
                switch (POptions)
                {
                    case PaymentOptions.Account:
                        // Amount is written to both amount and amountinclusive, so the payment
                        // carries the same figure exclusive and inclusive of tax. TaxType and
                        // PaymentType are passed through as given.
                        msg = "<request><function><name>ProcessPayment</name>"
                             + "<data>"
                             + "<payment>"
                             + "<bankaccount>" + BankAccount.Trim() + "</bankaccount>"
                             + "<accountnumber>" + Number.Trim() + "</accountnumber>"
                             + "<date>" + date.ToString("yyyy-MM-dd") + "</date>"
                             + "<reference>" + Reference + "</reference>"
                             + "<description>" + Description.Trim() + "</description>"
                             + "<taxtype>" + TaxType + "</taxtype>"
                             + "<amount>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</amount>"
                             + "<amountinclusive>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</amountinclusive>"
                             + "<paymenttype>" + PaymentType + "</paymenttype>"
                             + "</payment>"
                             + "</data>"
                             + "</function>"
                             + "</request>";
                        break;
                    case PaymentOptions.Supplier:
                        msg = "<request><function><name>ProcessPayment</name>"
                       + "<data>"
                       + "<payment>"
                       + "<bankaccount>" + BankAccount.Trim() + "</bankaccount>"
                       + "<suppliercode>" + Number.Trim() + "</suppliercode>"
                       + "<date>" + date.ToString("yyyy-MM-dd") + "</date>"
                       + "<reference>" + Reference + "</reference>"
                       + "<description>" + Description.Trim() + "</description>"
                       + "<taxtype>" + TaxType + "</taxtype>"
                       + "<amount>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</amount>"
                       + "<amountinclusive>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</amountinclusive>"
                       + "<paymenttype>" + PaymentType + "</paymenttype>"
                       + "</payment>"
                       + "</data>"
                       + "</function>"
                       + "</request>";
                        break;
                    case PaymentOptions.Customer:
                        msg = "<request><function><name>ProcessPayment</name>"
                       + "<data>"
                       + "<payment>"
                       + "<bankaccount>" + BankAccount.Trim() + "</bankaccount>"
                       + "<clientcode>" + Number.Trim() + "</clientcode>"
                       + "<date>" + date.ToString("yyyy-MM-dd") + "</date>"
                       + "<reference>" + Reference + "</reference>"
                       + "<description>" + Description.Trim() + "</description>"
                       + "<taxtype>" + TaxType + "</taxtype>"
                       + "<amount>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</amount>"
                       + "<amountinclusive>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</amountinclusive>"
                       + "<paymenttype>" + PaymentType + "</paymenttype>"
                       + "</payment>"
                       + "</data>"
                       + "</function>"
                       + "</request>";
                        break;
                }
                LimeResult res = connection.SendRequest(msg, Convert.ToUInt32(msg.Length));
                res.GetStatus();
                res.GetErrorDescription();
                // A non-1000 status only sets Results to false. Nothing is logged, so the audit
                // trail records only replies the interface returned as errors.
                if (1000 != res.GetStatus())
                {
                    string bbb = "Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription();
                }
                else
                {
                    string ts = res.GetDataBuffer();
                    // Success again depends on the case-sensitive substring "error" being absent
                    // from the reply buffer.
                    if (!ts.Contains("error"))
                    {
                        Results = true;
                    }
                    else
                    {
                        // Every function element yields one error code. Each code is looked up in
                        // MyErrorMessages and logged separately, so a reply with several errors
                        // produces several audit rows.
                        var elements = XDocument.Parse(ts).Descendants("function").Select(acc => acc);
                        foreach (var error in elements)
                        {
                            int Error = (int)error.Element("error");                           
                            string msgx = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                            // The audit action follows POptions: Account logs ATAccPayment,
                            // Supplier logs ATSuppPayment, and Customer logs ATCustReceipt. Every
                            // row uses Reference as the key, OTAccTransaction as the object type
                            // and "Acc Payment" as the label.
                            switch (POptions)
                            {
                                case PaymentOptions.Account:
                                    _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, MelvinixDataLib.AuditTrail.FunctionType.FucntionAccounts, MelvinixDataLib.AuditTrail.ActionType.ATAccPayment, Reference, MelvinixDataLib.AuditTrail.ObjectType.OTAccTransaction, msgx, "", "", "Acc Payment");
                                    break;
                                case PaymentOptions.Supplier:
                                    _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, MelvinixDataLib.AuditTrail.FunctionType.FucntionAccounts, MelvinixDataLib.AuditTrail.ActionType.ATSuppPayment, Reference, MelvinixDataLib.AuditTrail.ObjectType.OTAccTransaction, msgx, "", "", "Acc Payment");
                                    break;
                                case PaymentOptions.Customer:
                                    _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, MelvinixDataLib.AuditTrail.FunctionType.FucntionAccounts, MelvinixDataLib.AuditTrail.ActionType.ATCustReceipt, Reference, MelvinixDataLib.AuditTrail.ObjectType.OTAccTransaction, msgx, "", "", "Acc Payment");
                                    break;
                            }
                        }
                        Results = false;
                    }
                }
                connection.Close();
            } //using
            return Results;
        }

        /// <summary>
        /// Asks for a supplier's unallocated payment total and returns it as a float. It returns 0
        /// when the status is not 1000 or when the reply contains "error". The error code is looked
        /// up in that case but not returned.
        /// </summary>
        public static float GetUnallocatedPaymentTotal(LimeConnection connection, string suppliercode)
        {
            float Result = 0;            
            using (connection)
            {
                // suppliercode is inserted without trimming or escaping, so it must already be
                // plain XML-safe text.
                string msg = "<request><function><name>GetUnallocatedPaymentTotal</name>"
              + "<data>"
              + "<suppliercode>" + suppliercode + "</suppliercode>"
              + "</data>"
              + "</function>"
              + "</request>";
                LimeResult res = connection.SendRequest(msg, Convert.ToUInt32(msg.Length));
                res.GetStatus();
                res.GetErrorDescription();
                if (1000 != res.GetStatus())
                {
                    string bbb = "Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription();
                }
                else
                {
                    string ts = res.GetDataBuffer();
                    if (!ts.Contains("error"))
                    {
                        // The total is read from the totalunallocated child of each data element.
                        // If several data elements are present, the last one's value is returned.
                        var elements = XDocument.Parse(ts).Descendants("data").Select(acc => acc);
                        foreach (var records in elements)
                        {
                            Result = (float)records.Element("totalunallocated");
                        }
                    }
                    else
                    {
                        // In the error branch Result keeps its initial 0. That makes a rejected
                        // request look the same as a supplier with nothing unallocated.
                        var elements = XDocument.Parse(ts).Descendants("function").Select(acc => acc);
                        foreach (var error in elements)
                        {
                            int Error = (int)error.Element("error");
                            string msgx = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }                        
                    }
                }
                connection.Close();
            } //using
            return Result;
        }

        /// <summary>
        /// Lists payments from the interface, optionally limited to a date range. It keeps only
        /// those that carry the identifier element selected by POptions. A non-1000 status returns
        /// an empty list.
        /// </summary>
        public static List<PaymentList> ListPaymentsFilter(LimeConnection connection, DateTime FromDate, DateTime ToDate, bool ByDate, PaymentOptions POptions)
        {
            List<PaymentList> _data = new List<PaymentList>();
            using (connection)
            {
                string msg = "<request><function><name>ListPayments</name>"
                 + "<data>"
                 + "<filter>";
                // With ByDate true, both bounds are inclusive (GTE and LTE on the date only). For
                // example, FromDate 2 March and ToDate 5 March returns payments dated 2, 3, 4 and
                // 5 March. With ByDate false, the filter element is sent empty and both dates are
                // ignored.
                if (ByDate)
                {
                    msg = msg
                    + "<date operator=\"GTE\">" + FromDate.ToString("yyyy-MM-dd") + "</date>"
                       + "<date operator=\"LTE\">" + ToDate.ToString("yyyy-MM-dd") + "</date>";
                }
                msg = msg
                 + "</filter>"
                 + "</data>"
                 + "</function>"
                 + "</request>";
                // Any backslash characters are stripped from the finished request, and the length
                // passed to SendRequest is taken from the stripped string.
                string cleanMsg = msg.Replace("\\", string.Empty);

                LimeResult res = connection.SendRequest(cleanMsg, Convert.ToUInt32(cleanMsg.Length));
                res.GetStatus();
                // Unlike the posting methods, GetErrorDescription is read only when building the
                // failure text.
                if (1000 != res.GetStatus())
                {
                    string bbb = "Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription();
                }
                else
                {
                    string ts = res.GetDataBuffer();
                    // Every payment element anywhere in the reply becomes one row, in reply order,
                    // whatever counterpart type it has.
                    var elements = XDocument.Parse(ts).Descendants("payment").Select(acc => acc);
                    foreach (var records in elements)
                    {
                        PaymentList dr = new PaymentList();
                        dr.number = (int)records.Element("number");
                        dr.bankaccount = (string)records.Element("bankaccount");
                        // Only one identifier element is read per row, chosen by POptions. A
                        // payment addressed to a different counterpart type leaves code null.
                        switch (POptions)
                        {
                            case PaymentOptions.Account:
                                dr.code = (string)records.Element("accountnumber");
                                break;
                            case PaymentOptions.Customer:
                                dr.code = (string)records.Element("clientcode");
                                break;
                            case PaymentOptions.Supplier:
                                dr.code = (string)records.Element("suppliercode");
                                break;
                        }
                        // The number, date and amount casts require those elements to be present
                        // on every payment. The string casts yield null when their element is
                        // missing.
                        dr.date = (DateTime)records.Element("date");
                        dr.reference = (string)records.Element("reference");
                        dr.description = (string)records.Element("description");
                        dr.taxtype = (string)records.Element("taxtype");
                        dr.amount = (float)records.Element("amount");
                        dr.paymenttype = (string)records.Element("paymenttype");
                        _data.Add(dr);
                    }
                    // Close happens only on the success path. On failure the using block still
                    // disposes the connection.
                    connection.Close();
                    // Rows without the chosen identifier are dropped. For example, if the reply
                    // holds three payments, one with a clientcode and two with a suppliercode,
                    // then POptions.Customer returns one row and POptions.Supplier returns two.
                    _data = _data.Where(x => x.code != null).ToList();
                } 
            } //using
            return _data;
        }

        /// <summary>
        /// Mirror of ProccessPayment for money received. It sends ProcessReceipt with a receipt
        /// element instead of payment, and returns true only when the status is 1000 and the reply
        /// has no "error" text. Only replies containing "error" are written to the audit trail.
        /// </summary>
        public static bool ProccessReceipt(LimeConnection connection, string BankAccount, string Number, DateTime date, string Reference, string TaxType, string Description, float Amount, string PaymentType, PaymentOptions POptions)
        {
            bool Results = false;
            using (connection)
            {
                Description = MelvinixPostings.RemoveSpecialChars(Description);
                Reference = MelvinixPostings.RemoveSpecialChars(Reference);
                string msg = "";
                // Only the exact, case-sensitive value "Gift Card" is replaced with "Cash" before
                // the request is built. Every other payment type is sent unchanged.
                if (PaymentType== "Gift Card")
                {
                    PaymentType = "Cash";
                }
                switch (POptions)
                {
                    case PaymentOptions.Account:
                        // Amount fills both amount and amountinclusive. The identifier element is
                        // accountnumber, suppliercode or clientcode depending on POptions.
                        msg = "<request><function><name>ProcessReceipt</name>"
                             + "<data>"
                             + "<receipt>"
                             + "<bankaccount>" + BankAccount.Trim() + "</bankaccount>"
                             + "<accountnumber>" + Number.Trim() + "</accountnumber>"
                             + "<date>" + date.ToString("yyyy-MM-dd") + "</date>"
                             + "<reference>" + Reference + "</reference>"
                             + "<description>" + Description.Trim() + "</description>"
                             + "<taxtype>" + TaxType + "</taxtype>"
                             + "<amount>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</amount>"
                             + "<amountinclusive>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</amountinclusive>"
                             + "<paymenttype>" + PaymentType + "</paymenttype>"
                             + "</receipt>"
                             + "</data>"
                             + "</function>"
                             + "</request>";
                        break;
                    case PaymentOptions.Supplier:
                        msg = "<request><function><name>ProcessReceipt</name>"
                       + "<data>"
                       + "<receipt>"
                       + "<bankaccount>" + BankAccount.Trim() + "</bankaccount>"
                       + "<suppliercode>" + Number.Trim() + "</suppliercode>"
                       + "<date>" + date.ToString("yyyy-MM-dd") + "</date>"
                       + "<reference>" + Reference + "</reference>"
                       + "<description>" + Description.Trim() + "</description>"
                       + "<taxtype>" + TaxType + "</taxtype>"
                       + "<amount>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</amount>"
                       + "<amountinclusive>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</amountinclusive>"
                       + "<paymenttype>" + PaymentType + "</paymenttype>"
                       + "</receipt>"
                       + "</data>"
                       + "</function>"
                       + "</request>";
                        break;
                    case PaymentOptions.Customer:
                        msg = "<request><function><name>ProcessReceipt</name>"
                       + "<data>"
                       + "<receipt>"
                       + "<bankaccount>" + BankAccount.Trim() + "</bankaccount>"
                       + "<clientcode>" + Number.Trim() + "</clientcode>"
                       + "<date>" + date.ToString("yyyy-MM-dd") + "</date>"
                       + "<reference>" + Reference + "</reference>"
                       + "<description>" + Description.Trim() + "</description>"
                       + "<taxtype>" + TaxType + "</taxtype>"
                       + "<amount>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</amount>"
                       + "<amountinclusive>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</amountinclusive>"
                       + "<paymenttype>" + PaymentType + "</paymenttype>"
                       + "</receipt>"
                       + "</data>"
                       + "</function>"
                       + "</request>";
                        break;
                }
                LimeResult res = connection.SendRequest(msg, Convert.ToUInt32(msg.Length));
                res.GetStatus();
                res.GetErrorDescription();
                if (1000 != res.GetStatus())
                {
                    string bbb = "Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription();
                }
                else
                {
                    string ts = res.GetDataBuffer();
                    if (!ts.Contains("error"))
                    {
                        Results = true;
                    }
                    else
                    {
                        // Each function element's error code is looked up and logged separately.
                        // Results ends false whichever codes were found.
                        var elements = XDocument.Parse(ts).Descendants("function").Select(acc => acc);
                        foreach (var error in elements)
                        {
                            int Error = (int)error.Element("error");
                            string msgx = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                            // The receipt audit actions are Account → ATAccReceipt, Supplier →
                            // ATSuppReceipt, Customer → ATCustPayment. The label stays "Acc
                            // Payment", the same as for payments.
                            switch (POptions)
                            {
                                case PaymentOptions.Account:
                                    _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, MelvinixDataLib.AuditTrail.FunctionType.FucntionAccounts, MelvinixDataLib.AuditTrail.ActionType.ATAccReceipt, Reference, MelvinixDataLib.AuditTrail.ObjectType.OTAccTransaction, msgx, "", "", "Acc Payment");
                                    break;
                                case PaymentOptions.Supplier:
                                    _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, MelvinixDataLib.AuditTrail.FunctionType.FucntionAccounts, MelvinixDataLib.AuditTrail.ActionType.ATSuppReceipt, Reference, MelvinixDataLib.AuditTrail.ObjectType.OTAccTransaction, msgx, "", "", "Acc Payment");
                                    break;
                                case PaymentOptions.Customer:
                                    _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, MelvinixDataLib.AuditTrail.FunctionType.FucntionAccounts, MelvinixDataLib.AuditTrail.ActionType.ATCustPayment, Reference, MelvinixDataLib.AuditTrail.ObjectType.OTAccTransaction, msgx, "", "", "Acc Payment");
                                    break;
                            }
                        }
                        Results = false;
                    }
                }
                connection.Close();
            } //using
            return Results;
        }

        /// <summary>
        /// Customer counterpart of GetUnallocatedPaymentTotal. It sends clientcode as given and
        /// returns the last totalunallocated value found. It returns 0 on a non-1000 status or an
        /// "error" reply.
        /// </summary>
        public static float GetUnallocatedReceiptTotal(LimeConnection connection, string clientcode)
        {
            float Result = 0;
            using (connection)
            {
                string msg = "<request><function><name>GetUnallocatedReceiptTotal</name>"
              + "<data>"
              + "<clientcode>" + clientcode + "</clientcode>"
              + "</data>"
              + "</function>"
              + "</request>";
                LimeResult res = connection.SendRequest(msg, Convert.ToUInt32(msg.Length));
                res.GetStatus();
                res.GetErrorDescription();
                if (1000 != res.GetStatus())
                {
                    string bbb = "Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription();
                }
                else
                {
                    string ts = res.GetDataBuffer();
                    if (!ts.Contains("error"))
                    {
                        // If several data elements are present, each overwrites Result, so the
                        // last total is the one returned.
                        var elements = XDocument.Parse(ts).Descendants("data").Select(acc => acc);
                        foreach (var records in elements)
                        {
                            Result = (float)records.Element("totalunallocated");
                        }
                    }
                    else
                    {
                        // The error code is looked up but not surfaced, so the caller receives 0
                        // here as well.
                        var elements = XDocument.Parse(ts).Descendants("function").Select(acc => acc);
                        foreach (var error in elements)
                        {
                            int Error = (int)error.Element("error");
                            string msgx = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                    }
                }
                connection.Close();
            } //using
            return Result;
        }

        /// <summary>
        /// Receipt counterpart of ListPaymentsFilter. The request and filter are built the same
        /// way, and rows come from receipt elements instead of payment elements.
        /// </summary>
        public static List<PaymentList> ListReceiptsFilter(LimeConnection connection, DateTime FromDate, DateTime ToDate, bool ByDate, PaymentOptions POptions)
        {
            List<PaymentList> _data = new List<PaymentList>();
            using (connection)
            {
                string msg = "<request><function><name>ListReceipts</name>"
                 + "<data>"
                 + "<filter>";
                // The same inclusive GTE/LTE date bounds apply. With ByDate false, the filter
                // element is sent empty and every receipt the interface returns is considered.
                if (ByDate)
                {
                    msg = msg
                    + "<date operator=\"GTE\">" + FromDate.ToString("yyyy-MM-dd") + "</date>"
                       + "<date operator=\"LTE\">" + ToDate.ToString("yyyy-MM-dd") + "</date>";
                }
                msg = msg
                 + "</filter>"
                 + "</data>"
                 + "</function>"
                 + "</request>";
                string cleanMsg = msg.Replace("\\", string.Empty);

                LimeResult res = connection.SendRequest(cleanMsg, Convert.ToUInt32(cleanMsg.Length));
                res.GetStatus();
                if (1000 != res.GetStatus())
                {
                    string bbb = "Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription();
                }
                else
                {
                    string ts = res.GetDataBuffer();
                    // Each receipt element becomes one row. The number, date and amount elements
                    // must be present, or the casts below fail.
                    var elements = XDocument.Parse(ts).Descendants("receipt").Select(acc => acc);
                    foreach (var records in elements)
                    {
                        PaymentList dr = new PaymentList();
                        dr.number = (int)records.Element("number");
                        dr.bankaccount = (string)records.Element("bankaccount");
                        // The identifier read for code follows POptions. Receipts for other
                        // counterpart types keep a null code and are removed below.
                        switch (POptions)
                        {
                            case PaymentOptions.Account:
                                dr.code = (string)records.Element("accountnumber");
                                break;
                            case PaymentOptions.Customer:
                                dr.code = (string)records.Element("clientcode");
                                break;
                            case PaymentOptions.Supplier:
                                dr.code = (string)records.Element("suppliercode");
                                break;
                        }
                        dr.date = (DateTime)records.Element("date");
                        dr.reference = (string)records.Element("reference");
                        dr.description = (string)records.Element("description");
                        dr.taxtype = (string)records.Element("taxtype");
                        dr.amount = (float)records.Element("amount");
                        dr.paymenttype = (string)records.Element("paymenttype");
                        _data.Add(dr);
                    }
                    connection.Close();
                    // Only receipts that had the chosen identifier element survive. For example,
                    // POptions.Account keeps only receipts that carry an accountnumber.
                    _data = _data.Where(x => x.code != null).ToList();
                }
            } //using
            return _data;
        }                
    } //class
} //namespace
