/*
 * Builds XML request strings for an accounting service reached through LimeConnection, sends each
 * with SendRequest, and treats status 1000 as success before reading the XML reply. The requests
 * post journal entries (one at a time or as a batch), process payments and receipts against an
 * account, customer or supplier, read unallocated totals, and list payments or receipts. Every
 * public method wraps the passed connection in a using block and closes it, so each call consumes
 * its connection. The batch poster can also write customer and supplier journal rows locally
 * through FinancialDLLinq and refresh customer ageing. Failures surface in different ways: the
 * single-entry posters throw, AddTransactions returns false with out values, the payment and
 * receipt methods return false and write an audit entry when the reply carries an error, the
 * totals return 0, and the lists return empty.
 */
using FeroxDataLib;
using LimeAPI_MSVS2010;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Security;
using System.Xml.Linq;
using System.Linq;
using ferox;


namespace NorlaNo.Classes
{
    public static class Transactions
    {
        /// <summary>
        /// Shared audit logger; in this class only ProccessPayment and ProccessReceipt write to it,
        /// recording requests whose reply carried an error code.
        /// </summary>
        private static readonly AuditTrail _loging = new AuditTrail();

        /// <summary>
        /// Posts one entry identified by a ledger account number. IsDebit chooses between the
        /// debitamount and creditamount elements. Reference and Description are passed through
        /// SecurityElement.Escape, so characters such as &amp; or &lt; become XML entities, while
        /// AccountNumber is only trimmed. The date goes out as yyyy-MM-dd and the amount in
        /// invariant culture, so 12.5f is written as "12.5" on any machine locale. Any status other
        /// than 1000 throws InvalidOperationException with the code and description.
        /// </summary>
        public static void AddTransactionACC(LimeConnection connection, string AccountNumber, string Reference, DateTime date, string Description, float Amount, bool IsDebit)
        {
            // The using block disposes the caller's connection when the method leaves, including
            // when it throws, so the caller cannot reuse that connection afterwards.
            using (connection)
            {
                LimeResult rslt;
                string cmdadd;

                // The two branches differ only in the amount element name; the sign of Amount is
                // sent as given.
                if (IsDebit)
                { cmdadd = "<request><function><name>AddTransactions</name><data><entry><accountnumber>" + AccountNumber.Trim() + "</accountnumber><reference>" + SecurityElement.Escape(Reference) + "</reference><date>" + date.ToString("yyyy-MM-dd") + "</date><description>" + SecurityElement.Escape(Description.Trim()) + "</description><currency>168</currency><debitamount>" + Amount.ToString(CultureInfo.InvariantCulture) + "</debitamount></entry></data></function></request>"; }
                else
                { cmdadd = "<request><function><name>AddTransactions</name><data><entry><accountnumber>" + AccountNumber.Trim() + "</accountnumber><reference>" + SecurityElement.Escape(Reference) + "</reference><date>" + date.ToString("yyyy-MM-dd") + "</date><description>" + SecurityElement.Escape(Description.Trim()) + "</description><currency>168</currency><creditamount>" + Amount.ToString(CultureInfo.InvariantCulture) + "</creditamount></entry></data></function></request>"; }

                // The length passed is the character count of the request string.
                rslt = connection.SendRequest(cmdadd, Convert.ToUInt32(cmdadd.Length));

                string outStrb;
                int outnum = rslt.GetStatus();
                string outStr = rslt.GetErrorDescription();

                // Only the status is checked here; unlike AddTransactions, this method does not
                // search the reply for an error element.
                if (rslt.GetStatus() != 1000)
                {
                    throw new InvalidOperationException("Request failed: " + Convert.ToString(rslt.GetStatus()) + " " + rslt.GetErrorDescription());
                }
                else
                {
                    string dataBuf = rslt.GetDataBuffer();
                }

                connection.Close();
            }
        }

        /// <summary>
        /// Same flow as AddTransactionACC, except the entry is identified by a trimmed clientcode
        /// element instead of an account number.
        /// </summary>
        public static void AddTransactionCust(LimeConnection connection, string CustNumber, string Reference, DateTime date, string Description, float Amount, bool IsDebit)
        {
            using (connection)
            {
                LimeResult rslt;
                string cmdadd;

                if (IsDebit)
                { cmdadd = "<request><function><name>AddTransactions</name><data><entry><clientcode>" + CustNumber.Trim() + "</clientcode><reference>" + SecurityElement.Escape(Reference) + "</reference><date>" + date.ToString("yyyy-MM-dd") + "</date><description>" + SecurityElement.Escape(Description.Trim()) + "</description><currency>168</currency><debitamount>" + Amount.ToString(CultureInfo.InvariantCulture) + "</debitamount></entry></data></function></request>"; }
                else
                { cmdadd = "<request><function><name>AddTransactions</name><data><entry><clientcode>" + CustNumber.Trim() + "</clientcode><reference>" + SecurityElement.Escape(Reference) + "</reference><date>" + date.ToString("yyyy-MM-dd") + "</date><description>" + SecurityElement.Escape(Description.Trim()) + "</description><currency>168</currency><creditamount>" + Amount.ToString(CultureInfo.InvariantCulture) + "</creditamount></entry></data></function></request>"; }

                rslt = connection.SendRequest(cmdadd, Convert.ToUInt32(cmdadd.Length));

                string outStrb;
                int outnum = rslt.GetStatus();
                string outStr = rslt.GetErrorDescription();

                if (rslt.GetStatus() != 1000)
                {
                    throw new InvalidOperationException("Request failed: " + Convert.ToString(rslt.GetStatus()) + " " + rslt.GetErrorDescription());
                }
                else
                {
                    string dataBuf = rslt.GetDataBuffer();
                }

                connection.Close();
            }
        }

        /// <summary>
        /// Same flow as AddTransactionACC, except the entry is identified by a trimmed suppliercode
        /// element.
        /// </summary>
        public static void AddTransactionSupp(LimeConnection connection, string SuppNumber, string Reference, DateTime date, string Description, float Amount, bool IsDebit)
        {
            using (connection)
            {
                LimeResult rslt;
                string cmdadd;

                if (IsDebit)
                { cmdadd = "<request><function><name>AddTransactions</name><data><entry><suppliercode>" + SuppNumber.Trim() + "</suppliercode><reference>" + SecurityElement.Escape(Reference) + "</reference><date>" + date.ToString("yyyy-MM-dd") + "</date><description>" + SecurityElement.Escape(Description.Trim()) + "</description><currency>168</currency><debitamount>" + Amount.ToString(CultureInfo.InvariantCulture) + "</debitamount></entry></data></function></request>"; }
                else
                { cmdadd = "<request><function><name>AddTransactions</name><data><entry><suppliercode>" + SuppNumber.Trim() + "</suppliercode><reference>" + SecurityElement.Escape(Reference) + "</reference><date>" + date.ToString("yyyy-MM-dd") + "</date><description>" + SecurityElement.Escape(Description.Trim()) + "</description><currency>168</currency><creditamount>" + Amount.ToString(CultureInfo.InvariantCulture) + "</creditamount></entry></data></function></request>"; }

                rslt = connection.SendRequest(cmdadd, Convert.ToUInt32(cmdadd.Length));

                string outStrb;
                int outnum = rslt.GetStatus();
                string outStr = rslt.GetErrorDescription();

                if (rslt.GetStatus() != 1000)
                {
                    throw new InvalidOperationException("Request failed: " + Convert.ToString(rslt.GetStatus()) + " " + rslt.GetErrorDescription());
                }
                else
                {
                    string dataBuf = rslt.GetDataBuffer();
                }

                connection.Close();
            }
        }

        /// <summary>
        /// Selects the element that identifies the party in payment and receipt requests
        /// (accountnumber, suppliercode or clientcode), and the element the list methods read back
        /// into PaymentList.code.
        /// </summary>
        public enum PaymentOptions
        {
            Customer,
            Supplier,
            Account
        }

        public enum PaymentType
        {
            Cash,
            Cheque,
            CreditCard,
            EFT
        }

        /// <summary>
        /// One line of a batch for AddTransactions. TransType must be exactly "Account", "Customer"
        /// or "Supplier", and Number is the matching identifier. Debit and Credit are alternatives:
        /// a positive Debit wins, and otherwise Credit is sent.
        /// </summary>
        public class JournalRecord
        {
            public DateTime TransactionDate { get; set; }
            public string TransType { get; set; }
            public string Number { get; set; }
            public string Reference { get; set; }
            public string Description { get; set; }
            public double Debit { get; set; }
            public double Credit { get; set; }
        }

        /// <summary>
        /// Sends all records in one AddTransactions request holding one entry element per record.
        /// It returns true only when the status is 1000 and the reply text contains no "error". On
        /// that success, and only when FromFerox is false, customer and supplier records are also
        /// written to local journal tables. On return, Error and ErrorCode are empty and 0 for
        /// success, hold the status and description for a transport failure, or hold the reply's
        /// error code and its looked-up message. An empty list still sends a request with an empty
        /// data element.
        /// </summary>
        public static bool AddTransactions(LimeConnection connection, List<JournalRecord> Journals, bool FromFerox, out string Error, out int ErrorCode)
        {
            bool retVal = false;
            Error = "";
            ErrorCode = 0;

            using (connection)
            {
                LimeResult rslt;
                string cmdadd;
                string inTmp;

                inTmp = "<request><function><name>AddTransactions</name><data>";

                foreach (JournalRecord rec in Journals)
                {
                    // The description goes through RemoveAmpersand and then SecurityElement.Escape
                    // below, while the reference goes only through RemoveSpecialChars and is not
                    // escaped. rec.Number is inserted untrimmed and unescaped.
                    string description = FeroxPostings.RemoveAmpersand(rec.Description);
                    string reference = FeroxPostings.RemoveSpecialChars(rec.Reference);

                    cmdadd = "<entry>";
                    // The match is exact and case-sensitive. A TransType outside the three cases
                    // produces an entry with no account, client or supplier element.
                    switch (rec.TransType)
                    {
                        case "Account":
                            cmdadd = cmdadd + "<accountnumber>" + rec.Number + "</accountnumber>";
                            break;
                        case "Customer":
                            cmdadd = cmdadd + "<clientcode>" + rec.Number + "</clientcode>";
                            break;
                        case "Supplier":
                            cmdadd = cmdadd + "<suppliercode>" + rec.Number + "</suppliercode>";
                            break;
                    }
                    cmdadd = cmdadd + "<reference>" + reference + "</reference><date>" + rec.TransactionDate.ToString("yyyy-MM-dd") + "</date><description>" + SecurityElement.Escape(description) +
                             "</description><currency>168</currency>";
                    // A Debit above zero selects debitamount. Otherwise creditamount is used, even
                    // when Credit is zero or negative. Values are rounded to two places with
                    // .NET's default midpoint-to-even rule, so Debit 0 with Credit 45.678 sends
                    // creditamount 45.68.
                    switch (rec.Debit > 0 ? 1 : 0)
                    {
                        case 1:
                            cmdadd = cmdadd + "<debitamount>" + Math.Round(rec.Debit,2).ToString(CultureInfo.InvariantCulture) + "</debitamount>";
                            break;
                        case 0:
                            cmdadd = cmdadd + "<creditamount>" + Math.Round(rec.Credit,2).ToString(CultureInfo.InvariantCulture) + "</creditamount>";
                            break;
                    }
                    cmdadd = cmdadd + "</entry>";

                    inTmp += cmdadd;
                }

                // Closes the wrappers opened in inTmp so that the entries sit inside data,
                // function and request.
                inTmp = inTmp + "</data></function></request>";

                // The whole batch goes in a single call, so the service sees every entry of the
                // journal together.
                rslt = connection.SendRequest(inTmp, Convert.ToUInt32(inTmp.Length));

                string outStrb;
                int outnum = rslt.GetStatus();
                string outStr = rslt.GetErrorDescription();

                // A non-1000 status fills Error and ErrorCode straight from the result, and no
                // local rows are written.
                if (rslt.GetStatus() != 1000)
                {
                    outStrb = "Request failed: " + Convert.ToString(rslt.GetStatus()) + " " + rslt.GetErrorDescription();
                    Error = rslt.GetErrorDescription();
                    ErrorCode = rslt.GetStatus();
                    retVal = false;
                }
                else
                {
                    string dataBuf = rslt.GetDataBuffer();
                    // Success is a case-sensitive substring test over the whole reply text, not a
                    // parse of the XML.
                    if (!dataBuf.Contains("error"))
                    {
                        retVal = true;
                        // Local journal rows and ageing updates happen only after the service
                        // accepted the batch, and only when the caller passes FromFerox as false.
                        if (FromFerox == false)
                        {
                            foreach (JournalRecord rec in Journals)
                            {
                                string description = FeroxPostings.RemoveAmpersand(rec.Description);
                                string reference = FeroxPostings.RemoveSpecialChars(rec.Reference);

                                // Account entries need no local record, so only Customer and
                                // Supplier rows go on.
                                switch (rec.TransType)
                                {
                                    case "Account":
                                        break;
                                    case "Customer":
                                        // The local amount is signed: a debit stays positive and a
                                        // credit becomes negative, so Credit 120.456 is stored as
                                        // -120.46. The raw rec.Reference (not the cleaned one) is
                                        // passed in two argument positions, along with the raw
                                        // rec.Description.
                                        bool CustomerDebit = (rec.Debit > 0 ? true : false);
                                        double CustomerAmount = 0d;
                                        switch (CustomerDebit)
                                        {
                                            case true:
                                                CustomerAmount = Math.Round(rec.Debit,2);
                                                break;
                                            case false:
                                                CustomerAmount = Math.Round(rec.Credit,2) * -1;
                                                break;
                                        }
                                        FinancialDLLinq.InsertCustJournalPosted(rec.Number, rec.TransactionDate, "Acc Journal", rec.Reference, CustomerAmount, rec.Reference,
                                                                                rec.Description, 0, PubClass.PUserName, false);
                                        // The ageing setting is read again for each customer
                                        // record. It picks between refreshing ageing by statement
                                        // day and updating ageing without journals for that
                                        // customer.
                                        bool EnableCustAgeing = FinancialDLLinq.EnableCustAgeingByStatementDate();
                                        if (EnableCustAgeing)
                                        {
                                            Customers.RefreshCustomerAgeingBySTDay(rec.Number);
                                        }
                                        else
                                        {
                                            Customers.UpdateCustomerAgeingNoJournals(rec.Number);
                                        }
                                        break;
                                    case "Supplier":
                                        // Supplier rows use the same sign rule as customer rows
                                        // (debit positive, credit negated). No ageing refresh
                                        // follows for suppliers.
                                        bool SupplierDebit = (rec.Debit > 0 ? true : false);
                                        double SupplierAmount = 0d;
                                        switch (SupplierDebit)
                                        {
                                            case true:
                                                SupplierAmount = Math.Round(rec.Debit,2);
                                                break;
                                            case false:
                                                SupplierAmount = Math.Round(rec.Credit,2) * -1;
                                                break;
                                        }
                                        FinancialDLLinq.InsertSupplierJournalPosted(rec.Number, "Acc Journal", rec.Reference, SupplierAmount, rec.Reference, rec.TransactionDate, false, rec.Description, "Acc Journal", 0, PubClass.PUserName, false);
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The reply is parsed and the integer error element of each function
                        // element is read. If there are several, the last one sets Error and
                        // ErrorCode. The text comes from PublicVariables.MyErrorMessages, matched
                        // by code.
                        XDocument xmlDoc = XDocument.Parse(dataBuf);
                        var list = from acc in xmlDoc.Descendants("function") select acc;
                        foreach (var lst in list)
                        {
                            int ErrorC = (int)lst.Element("error");
                            Error = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == ErrorC).ErrorMessage;
                            ErrorCode = ErrorC;
                        }
                        retVal = false;
                    }                   
                }
                // This explicit close comes before the using block disposes the same connection.
                connection.Close();
            }

            return retVal;
        }

        /// <summary>
        /// Sends a ProcessPayment request for one bank payment. Description and Reference go
        /// through RemoveSpecialChars but are not XML-escaped, and TaxType and PaymentType are
        /// inserted verbatim. Amount fills both amount and amountinclusive. The method returns true
        /// only for status 1000 with no "error" in the reply. A non-1000 status returns false
        /// without logging or throwing, and an error reply returns false after writing audit
        /// entries.
        /// </summary>
        public static bool ProccessPayment(LimeConnection connection, string BankAccount, string Number, DateTime date, string Reference, string TaxType, string Description, float Amount,
                                           string PaymentType, PaymentOptions POptions)
        {
            bool retVal = false;

            using (connection)
            {
                LimeResult rslt;
                string cmdadd;

                Description = FeroxPostings.RemoveSpecialChars(Description);
                Reference = FeroxPostings.RemoveSpecialChars(Reference);

                // All three PaymentOptions members assign cmdadd, so the empty start remains only
                // for a value outside the enum.
                cmdadd = "";
                switch (POptions)
                {
                    case PaymentOptions.Account:
                        // The account, supplier and customer requests differ only in the
                        // identifying element; the same Amount is written to both amount fields.
                        cmdadd = "<request><function><name>ProcessPayment</name><data><payment><bankaccount>" + BankAccount.Trim() + "</bankaccount><accountnumber>" + Number.Trim() + "</accountnumber><date>" + date.ToString("yyyy-MM-dd") +
                                 "</date><reference>" + Reference + "</reference><description>" + Description.Trim() + "</description><taxtype>" + TaxType + "</taxtype><amount>" + Amount.ToString(CultureInfo.InvariantCulture) +
                                 "</amount><amountinclusive>" + Amount.ToString(CultureInfo.InvariantCulture) + "</amountinclusive><paymenttype>" + PaymentType + "</paymenttype></payment></data></function></request>";
                        break;
                    case PaymentOptions.Supplier:
                        cmdadd = "<request><function><name>ProcessPayment</name><data><payment><bankaccount>" + BankAccount.Trim() + "</bankaccount><suppliercode>" + Number.Trim() + "</suppliercode><date>" + date.ToString("yyyy-MM-dd") +
                                 "</date><reference>" + Reference + "</reference><description>" + Description.Trim() + "</description><taxtype>" + TaxType + "</taxtype><amount>" + Amount.ToString(CultureInfo.InvariantCulture) + 
                                 "</amount><amountinclusive>" + Amount.ToString(CultureInfo.InvariantCulture) + "</amountinclusive><paymenttype>" + PaymentType + "</paymenttype></payment></data></function></request>";
                        break;
                    case PaymentOptions.Customer:
                        cmdadd = "<request><function><name>ProcessPayment</name><data><payment><bankaccount>" + BankAccount.Trim() + "</bankaccount><clientcode>" + Number.Trim() + "</clientcode><date>" + date.ToString("yyyy-MM-dd") +
                                 "</date><reference>" + Reference + "</reference><description>" + Description.Trim() + "</description><taxtype>" + TaxType + "</taxtype><amount>" + Amount.ToString(CultureInfo.InvariantCulture) + 
                                 "</amount><amountinclusive>" + Amount.ToString(CultureInfo.InvariantCulture) + "</amountinclusive><paymenttype>" + PaymentType + "</paymenttype></payment></data></function></request>";
                        break;

                }
                rslt = connection.SendRequest(cmdadd, Convert.ToUInt32(cmdadd.Length));

                string outStrb;
                int outnum = rslt.GetStatus();
                string outStr = rslt.GetErrorDescription();

                // The failure text built here is not returned; the caller sees only false.
                if (rslt.GetStatus() != 1000)
                {
                    outStrb = "Request failed: " + Convert.ToString(rslt.GetStatus()) + " " + rslt.GetErrorDescription();
                }
                else
                {
                    string dataBuf = rslt.GetDataBuffer();
                    // Same case-sensitive "error" substring test as AddTransactions.
                    if (!dataBuf.Contains("error"))
                    {
                        retVal = true;
                    }
                    else
                    {
                        // Each function element's error code is looked up in MyErrorMessages, and
                        // one audit entry is written per element.
                        XDocument xmlDoc = XDocument.Parse(dataBuf);
                        var list = from acc in xmlDoc.Descendants("function") select acc;
                        foreach (var lst in list)
                        {
                            int Error = (int)lst.Element("error");
                            string DispError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                            // The audit action type follows POptions (AddAccPayment,
                            // AddSuppPayment, AddCustPayment). The entry records the current user,
                            // the cleaned Reference, the looked-up message and the label "Acc
                            // Payment".
                            switch (POptions)
                            {
                                case PaymentOptions.Account:
                                    _loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.Bank, AuditTrail.ActionType.AddAccPayment, Reference, AuditTrail.ObjectType.Cashbook, DispError, "", "", "Acc Payment", null);
                                    break;
                                case PaymentOptions.Supplier:
                                    _loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.Bank, AuditTrail.ActionType.AddSuppPayment, Reference, AuditTrail.ObjectType.Cashbook, DispError, "", "", "Acc Payment", null);
                                    break;
                                case PaymentOptions.Customer:
                                    _loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.Bank, AuditTrail.ActionType.AddCustPayment, Reference, AuditTrail.ObjectType.Cashbook, DispError, "", "", "Acc Payment", null);
                                    break;
                            }
                        }
                        retVal = false;;
                    }
                }

                connection.Close();
            }

            return retVal;
        }

        /// <summary>
        /// One cashbook line, with its own excluding and including amounts and a Posted flag. The
        /// payment and receipt requests in this class take a single Amount and send it as both
        /// amounts.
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
        /// Asks the service for a supplier's unallocated payment total. The supplier code is
        /// inserted untrimmed and unescaped. The method returns the totalunallocated value on
        /// success, and 0 when the status is not 1000 or the reply contains "error".
        /// </summary>
        public static float GetUnallocatedPaymentTotal(LimeConnection connection, string suppliercode)
        {
            float newTotalUnallocated = 0;

            using (connection)
            {
                LimeResult rslt;
                string cmdadd, dataBuf;
                cmdadd = "<request><function><name>GetUnallocatedPaymentTotal</name><data><suppliercode>" + suppliercode + "</suppliercode></data></function></request>";

                rslt = connection.SendRequest(cmdadd, Convert.ToUInt32(cmdadd.Length));

                string outStrb;
                int outnum = rslt.GetStatus();
                string outStr = rslt.GetErrorDescription();

                if (rslt.GetStatus() != 1000)
                {
                    outStrb = "Request failed: " + Convert.ToString(rslt.GetStatus()) + " " + rslt.GetErrorDescription();
                }
                else
                {
                    dataBuf = rslt.GetDataBuffer();
                    if (!dataBuf.Contains("error"))
                    {
                        // Casting the element to float uses XML number rules, so "1234.50" parses
                        // the same on any machine locale. If there are several data elements, the
                        // last one's value is returned.
                        XDocument xmlDoc = XDocument.Parse(dataBuf);
                        var list = from acc in xmlDoc.Descendants("data") select acc;
                        foreach (var lst in list)
                        {
                            newTotalUnallocated = (float)lst.Element("totalunallocated");
                        }
                    }
                    else
                    {
                        // On an error reply only the message lookup runs; the total stays 0, so
                        // the caller cannot tell a zero balance from a failure.
                        XDocument xmlDoc = XDocument.Parse(dataBuf);
                        var list = from acc in xmlDoc.Descendants("function") select acc;
                        foreach (var lst in list)
                        {
                            int Error = (int)lst.Element("error");
                            string DispError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                    }
                }

                connection.Close();
            }

            return newTotalUnallocated;
        }

        /// <summary>
        /// One row from ListPaymentsFilter or ListReceiptsFilter. code holds whichever identifier
        /// POptions selected, and amount is read as a float.
        /// </summary>
        public class PaymentList
        {
            public int number { get; set; }
            public string bankaccount { get; set; }
            public string code { get; set; }
            public DateTime date { get; set; }
            public string reference { get; set; }
            public string description { get; set; }
            public string taxtype { get; set; }
            public float amount { get; set; }
            public string paymenttype { get; set; }
        }

        /// <summary>
        /// Lists payments, limited to an inclusive date range (GTE FromDate, LTE ToDate) only when
        /// ByDate is true; otherwise the filter element is sent empty. Each payment element becomes
        /// a PaymentList. Rows without the identifier element for POptions are then dropped, so
        /// POptions also filters by party: Customer keeps only payments that carry a clientcode. A
        /// non-1000 status returns an empty list.
        /// </summary>
        public static List<PaymentList> ListPaymentsFilter(LimeConnection connection, DateTime FromDate, DateTime ToDate, bool ByDate, PaymentOptions POptions)
        {
            List<PaymentList> retVal = new List<PaymentList>();

            using (connection)
            {
                LimeResult rslt;
                string cmdadd, dataBuf;

                cmdadd = "<request><function><name>ListPayments</name><data><filter>";

                if (ByDate)
                {
                    cmdadd = cmdadd + "<date operator=\"GTE\">" + FromDate.ToString("yyyy-MM-dd") + "</date>" +
                                      "<date operator=\"LTE\">" + ToDate.ToString("yyyy-MM-dd") + "</date>";
                }

                cmdadd = cmdadd + "</filter></data></function></request>";

                string req1 = cmdadd.Replace("\\", String.Empty);

                rslt = connection.SendRequest(req1, Convert.ToUInt32(req1.Length));

                string outStrb;
                int outnum = rslt.GetStatus();

                if (rslt.GetStatus() != 1000)
                {
                    outStrb = "Request failed: " + Convert.ToString(rslt.GetStatus()) + " " + rslt.GetErrorDescription();
                }
                else
                {
                    dataBuf = rslt.GetDataBuffer();

                    XDocument xmlDoc = XDocument.Parse(dataBuf);
                    var list = from acc in xmlDoc.Descendants("payment") select acc;
                    foreach (var lst in list)
                    {
                        PaymentList Pl = new PaymentList();
                        // number, date and amount are cast to value types. The string casts yield
                        // null when an element is missing, and the code filter below relies on
                        // that for code.
                        Pl.number = (int)lst.Element("number");
                        Pl.bankaccount = (string)lst.Element("bankaccount");
                        // The identifier element is chosen by POptions, so a payment made to a
                        // different kind of party leaves code null.
                        switch (POptions)
                        {
                            case PaymentOptions.Account:
                                Pl.code = (string)lst.Element("accountnumber");
                                break;
                            case PaymentOptions.Customer:
                                Pl.code = (string)lst.Element("clientcode");
                                break;
                            case PaymentOptions.Supplier:
                                Pl.code = (string)lst.Element("suppliercode");
                                break;
                        }
                        Pl.date = (DateTime)lst.Element("date");
                        Pl.reference = (string)lst.Element("reference");
                        Pl.description = (string)lst.Element("description");
                        Pl.taxtype = (string)lst.Element("taxtype");
                        Pl.amount = (float)lst.Element("amount");
                        Pl.paymenttype = (string)lst.Element("paymenttype");
                        retVal.Add(Pl);
                    }

                    // The explicit close runs only on the success path; on failure the connection
                    // is still disposed when the using block ends.
                    connection.Close();

                    // Keeps only rows whose code was found. With Supplier selected, for example,
                    // rows that had only an accountnumber or clientcode are removed.
                    retVal = retVal.Where(x => x.code != null).ToList();
                }
            }

            return retVal;
        }

        /// <summary>
        /// Sends a ProcessReceipt request. It follows ProccessPayment step for step, except that it
        /// uses the receipt element, maps "Gift Card" to "Cash", and logs receipt action types. The
        /// return value, cleaning, double amount field and logging rules are the same as for
        /// payments.
        /// </summary>
        public static bool ProccessReceipt(LimeConnection connection, string BankAccount, string Number, DateTime date, string Reference, string TaxType, string Description, float Amount,
                                           string PaymentType, PaymentOptions POptions)
        {
            bool retVal = false;

            using (connection)
            {
                LimeResult rslt;
                string cmdadd;

                Description = FeroxPostings.RemoveSpecialChars(Description);
                Reference = FeroxPostings.RemoveSpecialChars(Reference);

                cmdadd = "";

                // The match is exact, so "Gift Card" is sent as "Cash", while "gift card" or "Gift
                // card " pass through unchanged.
                if (PaymentType == "Gift Card")
                {
                    PaymentType = "Cash";
                }

                switch (POptions)
                {
                    case PaymentOptions.Account:
                        cmdadd = "<request><function><name>ProcessReceipt</name><data><receipt><bankaccount>" + BankAccount.Trim() + "</bankaccount><accountnumber>" + Number.Trim() + "</accountnumber><date>" + date.ToString("yyyy-MM-dd") +
                                 "</date><reference>" + Reference + "</reference><description>" + Description.Trim() + "</description><taxtype>" + TaxType + "</taxtype><amount>" + Amount.ToString(CultureInfo.InvariantCulture) + "</amount><amountinclusive>" + Amount.ToString(CultureInfo.InvariantCulture) +
                                 "</amountinclusive><paymenttype>" + PaymentType + "</paymenttype></receipt></data></function></request>";
                        break;
                    case PaymentOptions.Supplier:
                        cmdadd = "<request><function><name>ProcessReceipt</name><data><receipt><bankaccount>" + BankAccount.Trim() + "</bankaccount><suppliercode>" + Number.Trim() + "</suppliercode><date>" + date.ToString("yyyy-MM-dd") +
                                 "</date><reference>" + Reference + "</reference><description>" + Description.Trim() + "</description><taxtype>" + TaxType + "</taxtype><amount>" + Amount.ToString(CultureInfo.InvariantCulture) + "</amount><amountinclusive>" + Amount.ToString(CultureInfo.InvariantCulture) +
                                 "</amountinclusive><paymenttype>" + PaymentType + "</paymenttype></receipt></data></function></request>";
                        break;
                    case PaymentOptions.Customer:
                        cmdadd = "<request><function><name>ProcessReceipt</name><data><receipt><bankaccount>" + BankAccount.Trim() + "</bankaccount><clientcode>" + Number.Trim() + "</clientcode><date>" + date.ToString("yyyy-MM-dd") +
                                 "</date><reference>" + Reference + "</reference><description>" + Description.Trim() + "</description><taxtype>" + TaxType + "</taxtype><amount>" + Amount.ToString(CultureInfo.InvariantCulture) + "</amount><amountinclusive>" + Amount.ToString(CultureInfo.InvariantCulture) +
                                 "</amountinclusive><paymenttype>" + PaymentType + "</paymenttype></receipt></data></function></request>";
                        break;
                }

                // Sent once. A non-1000 status below returns false without an audit entry.
                rslt = connection.SendRequest(cmdadd, Convert.ToUInt32(cmdadd.Length));

                string outStrb;
                int outnum = rslt.GetStatus();
                string outStr = rslt.GetErrorDescription();

                if (rslt.GetStatus() != 1000)
                {
                    outStrb = "Request failed: " + Convert.ToString(rslt.GetStatus()) + " " + rslt.GetErrorDescription();
                }
                else
                {
                    string dataBuf = rslt.GetDataBuffer();
                    if (!dataBuf.Contains("error"))
                    {
                        retVal = true;
                    }
                    else
                    {
                        XDocument xmlDoc = XDocument.Parse(dataBuf);
                        var list = from acc in xmlDoc.Descendants("function") select acc;
                        foreach (var lst in list)
                        {
                            int Error = (int)lst.Element("error");
                            string DispError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                            // The audit action types are AddAccReceipt, AddSuppReceipt and
                            // AddCustReceipt, but the label text stays "Acc Payment".
                            switch (POptions)
                            {
                                case PaymentOptions.Account:
                                    _loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.Bank, AuditTrail.ActionType.AddAccReceipt, Reference, AuditTrail.ObjectType.Cashbook, DispError, "", "", "Acc Payment", null);
                                    break;
                                case PaymentOptions.Supplier:
                                    _loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.Bank, AuditTrail.ActionType.AddSuppReceipt, Reference, AuditTrail.ObjectType.Cashbook, DispError, "", "", "Acc Payment", null);
                                    break;
                                case PaymentOptions.Customer:
                                    _loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.Bank, AuditTrail.ActionType.AddCustReceipt, Reference, AuditTrail.ObjectType.Cashbook, DispError, "", "", "Acc Payment", null);
                                    break;
                            }

                        }
                        retVal = false; ;
                    }
                }

                connection.Close();
            }

            return retVal;
        }

        /// <summary>
        /// Same flow as GetUnallocatedPaymentTotal, but for a customer identified by clientcode in
        /// a GetUnallocatedReceiptTotal request. It returns 0 on a failed status or an error reply.
        /// </summary>
        public static float GetUnallocatedReceiptTotal(LimeConnection connection, string clientcode)
        {
            float newTotalUnallocated = 0;

            using (connection)
            {
                LimeResult rslt;
                string cmdadd, dataBuf;
                cmdadd = "<request><function><name>GetUnallocatedReceiptTotal</name><data><clientcode>" + clientcode + "</clientcode></data></function></request>";

                rslt = connection.SendRequest(cmdadd, Convert.ToUInt32(cmdadd.Length));

                string outStrb;
                int outnum = rslt.GetStatus();
                string outStr = rslt.GetErrorDescription();

                if (rslt.GetStatus() != 1000)
                {
                    outStrb = "Request failed: " + Convert.ToString(rslt.GetStatus()) + " " + rslt.GetErrorDescription();
                }
                else
                {
                    dataBuf = rslt.GetDataBuffer();
                    if (!dataBuf.Contains("error"))
                    {
                        XDocument xmlDoc = XDocument.Parse(dataBuf);
                        var list = from acc in xmlDoc.Descendants("data") select acc;
                        foreach (var lst in list)
                        {
                            newTotalUnallocated = (float)lst.Element("totalunallocated");
                        }
                    }
                    else
                    {
                        XDocument xmlDoc = XDocument.Parse(dataBuf);
                        var list = from acc in xmlDoc.Descendants("function") select acc;
                        foreach (var lst in list)
                        {
                            int Error = (int)lst.Element("error");
                            string DispError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                    }
                }

                connection.Close();
            }

            return newTotalUnallocated;
        }

        /// <summary>
        /// Same flow as ListPaymentsFilter, but it sends ListReceipts and reads receipt elements.
        /// POptions again both selects the identifier and drops rows that lack it.
        /// </summary>
        public static List<PaymentList> ListReceiptsFilter(LimeConnection connection, DateTime FromDate, DateTime ToDate, bool ByDate, PaymentOptions POptions)
        {
            List<PaymentList> retVal = new List<PaymentList>();

            using (connection)
            {
                LimeResult rslt;
                string cmdadd, dataBuf;

                cmdadd = "<request><function><name>ListReceipts</name><data><filter>";

                if (ByDate)
                {
                    cmdadd = cmdadd + "<date operator=\"GTE\">" + FromDate.ToString("yyyy-MM-dd") + "</date>" +
                                    "<date operator=\"LTE\">" + ToDate.ToString("yyyy-MM-dd") + "</date>";
                }

                cmdadd = cmdadd + "</filter></data></function></request>";

                string req1 = cmdadd.Replace("\\", String.Empty);

                rslt = connection.SendRequest(req1, Convert.ToUInt32(req1.Length));

                string outStrb;
                int outnum = rslt.GetStatus();

                if (rslt.GetStatus() != 1000)
                {
                    outStrb = "Request failed: " + Convert.ToString(rslt.GetStatus()) + " " + rslt.GetErrorDescription();
                }
                else
                {
                    dataBuf = rslt.GetDataBuffer();

                    XDocument xmlDoc = XDocument.Parse(dataBuf);
                    // Each receipt element maps to a PaymentList the same way as payments, with
                    // the same null-code filtering after the loop.
                    var list = from acc in xmlDoc.Descendants("receipt") select acc;
                    foreach (var lst in list)
                    {
                        PaymentList Pl = new PaymentList();
                        Pl.number = (int)lst.Element("number");
                        Pl.bankaccount = (string)lst.Element("bankaccount");
                        switch (POptions)
                        {
                            case PaymentOptions.Account:
                                Pl.code = (string)lst.Element("accountnumber");
                                break;
                            case PaymentOptions.Customer:
                                Pl.code = (string)lst.Element("clientcode");
                                break;
                            case PaymentOptions.Supplier:
                                Pl.code = (string)lst.Element("suppliercode");
                                break;
                        }
                        Pl.date = (DateTime)lst.Element("date");
                        Pl.reference = (string)lst.Element("reference");
                        Pl.description = (string)lst.Element("description");
                        Pl.taxtype = (string)lst.Element("taxtype");
                        Pl.amount = (float)lst.Element("amount");
                        Pl.paymenttype = (string)lst.Element("paymenttype");
                        retVal.Add(Pl);
                    }

                    connection.Close();

                    // Keeps only receipts whose identifier element matched POptions; on a failed
                    // status the list is returned empty without this step.
                    retVal = retVal.Where(x => x.code != null).ToList();
                }
            }

            return retVal;
        }
    }
}
