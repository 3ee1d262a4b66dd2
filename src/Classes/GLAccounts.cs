/*
 * Wraps the accounting service's XML request/reply exchange behind LimeConnection and turns the
 * replies into small data classes. Each service method builds a request string, sends it once,
 * treats only status 1000 as success, and parses the reply with LINQ to XML. On any other status
 * it returns an empty or default result. Each of these methods wraps the connection it is given in
 * a using block, so the caller must supply a fresh connection for every call. Many helpers call
 * ListAccounts on the connection they are given and then filter or reshape that
 * number-sorted list; GetGLAccounts turns it into ID/ParentID rows for a tree.
 * GetTransactionDocumentType works apart from the service and queries the local database through
 * LINQ to SQL.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using LimeAPI_MSVS2010;
using System.Xml.Linq;
using System.Xml;

namespace NorlaNo.Classes
{
    /// <summary>
    /// Keeps no static fields: every method works only from its parameters, the service reply or
    /// the database, so calls do not depend on each other except through the connections they are
    /// given.
    /// </summary>
    public static class GLAccounts
    {
        public enum FinCategories : int
        {
            INC = 0,
            EXP = 1,
            ASS = 2,
            LIA = 3,
            EQU = 4
        }

        public enum SubType : int
        {
            BANK = 0,
            LEDGER = 1,
            TAX = 2
        }

        /// <summary>
        /// Values returned by GetTransactionDocumentType, naming which table matched a given
        /// reference number.
        /// </summary>
        public enum TransactionDocumentType : int
        {
            /// <summary>
            /// Also the value returned when no table matches, so a result of Customer alone does
            /// not prove a customer with that number exists.
            /// </summary>
            Customer = 0,
            CustInvoice = 1,
            CustCredit = 2,
            Supplier = 3,
            SuppGrv = 4,
            SuppCCV = 5,
            SuppInvoice = 6,
            /// <summary>
            /// Chosen when the reference matches a supplier invoice header's numeric ID rather than
            /// its invoice number.
            /// </summary>
            SuppInvoiceID = 7,
        }

        /// <summary>
        /// Orders accounts by account number with string.CompareTo, which is a culture-aware text
        /// comparison and not a numeric one: "100" sorts before "20" because '1' comes before '2',
        /// and "9" sorts after "10000".
        /// </summary>
        public class SortAccounts : IComparer<GLMainAccounts>
        {
            public int Compare(GLMainAccounts x, GLMainAccounts y)
            {
                // A null GLAccountNo on x throws NullReferenceException; a null on y only makes y
                // sort first.
                return x.GLAccountNo.CompareTo(y.GLAccountNo);
            }
        }

        /// <summary>
        /// One account row as read by ListAccounts. String fields are null when the reply omits
        /// that element. An empty GLParentAccount marks a top-level account in GetGLAccounts.
        /// </summary>
        public class GLMainAccounts
        {
            public string GLAccountNo { get; set; }
            public string GLAccountName { get; set; }
            public string GLParentAccount { get; set; }
            public int GLReportCategoryID { get; set; }
            public string GLReportCategory { get; set; }
            /// <summary>
            /// GetGLAccounts uses this as the tree parent ID of a top-level account, so it must be
            /// one of the fixed branch IDs 1 to 5 for the row to sit under a branch.
            /// </summary>
            public int GLAccountTypeID { get; set; }
            public string GLAccountType { get; set; }
            public string GLSubType { get; set; }
            public bool GLActive { get; set; }
            public string GLFlags { get; set; }
        }

        /// <summary>
        /// Flat tree row built by GetGLAccounts: ParentID refers to the ID of another row in the
        /// same list, and 0 marks one of the five root branches.
        /// </summary>
        public class GLMainAccountsList
        {
            public int ID { get; set; }
            public int ParentID { get; set; }
            public string GLAccountNo { get; set; }
            public string GLAccountName { get; set; }
        }

        /// <summary>
        /// Account number and display name pair returned by every list helper below, whatever
        /// account type they filter on; GLAccountName may carry a " - number" suffix depending on
        /// the helper.
        /// </summary>
        public class GLExpenseAccountsList
        {
            public string GLAccountNo { get; set; }
            public string GLAccountName { get; set; }
        }

        public class GLAccountsNoList
        {
            public string GLAccountNo { get; set; }
        }

        /// <summary>
        /// Transaction row from ListTransactionsEx, carrying entity and source fields that
        /// GLTransactions lacks.
        /// </summary>
        public class GLTransactionsEx
        {
            public string ID { get; set; }
            public string TraceNumber { get; set; }
            public string AccountNumber { get; set; }
            /// <summary>
            /// Not read from the reply: filled in by ListTransactionsExtra by looking up
            /// AccountNumber in the account list.
            /// </summary>
            public string AccountName { get; set; }
            public string EntityType { get; set; }
            public string EntityReference { get; set; }
            public string EntityName { get; set; }
            public string SourceType { get; set; }
            public string SourceReference { get; set; }
            public string Reference { get; set; }
            public DateTime TransDate { get; set; }
            public string Description { get; set; }
            public string Currency { get; set; }
            /// <summary>
            /// Amounts are parsed through the XElement float conversion, which uses invariant
            /// culture, so "12.50" parses the same on any machine.
            /// </summary>
            public float DebitAmount { get; set; }
            public float CreditAmount { get; set; }
        }

        /// <summary>
        /// Transaction row from ListTransactions; AccountNumber is copied from the request argument
        /// rather than from the reply.
        /// </summary>
        public class GLTransactions
        {
            public string ID { get; set; }
            public string TraceNumber { get; set; }
            public string AccountNumber { get; set; }
            public string Reference { get; set; }
            public DateTime TransDate { get; set; }
            public string Description { get; set; }
            public string Currency { get; set; }
            public float DebitAmount { get; set; }
            public float CreditAmount { get; set; }
        }

        /// <summary>
        /// Single account as read by GetAccountDetails; all fields stay null and GLActive false
        /// when no account element comes back.
        /// </summary>
        public class AccountDetails
        {
            public string GLAccountNo { get; set; }
            public string GLAccountName { get; set; }
            public string GLParentAccount { get; set; }
            public string GLReportCategory { get; set; }
            public string GLAccountType { get; set; }
            public string GLSubType { get; set; }
            public bool GLActive { get; set; }
        }

        /// <summary>
        /// Period totals from GetAccountTotals; all three stay 0 when the request fails or the
        /// reply contains "error".
        /// </summary>
        public class AccountTotals
        {
            public float Debit { get; set; }
            public float Credit { get; set; }
            public float Balance { get; set; }
        }

        /// <summary>
        /// Account type row read from the ListAccountTypes reply.
        /// </summary>
        public class AccountTypes
        {
            public int ID { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public string FinancialCategory { get; set; }
        }

        /// <summary>
        /// Payment type row; only the name is read from the reply.
        /// </summary>
        public class PaymentTypes
        {
            public string Name { get; set; }
        }

        /// <summary>
        /// Fetches the whole chart of accounts in one request and returns it sorted by account
        /// number, or an empty list on any non-1000 status.
        /// </summary>
        public static List<GLMainAccounts> ListAccounts(LimeConnection connection)
        {
            List<GLMainAccounts> GLAccounts = new List<GLMainAccounts>();

            // The using block disposes the connection when the method ends, on success and failure
            // alike, so the passed connection cannot be reused afterwards.
            using (connection)
            {
                // No data section is sent, so the service is asked for every account with no
                // filter.
                string ReqString = "<request><function><name>ListAccounts</name></function></request>";

                // The length argument is the character count of the request string.
                LimeResult result = connection.SendRequest(ReqString, Convert.ToUInt32(ReqString.Length));
                result.GetStatus();

                //Check if we get a valid reply
                if (result.GetStatus() != 1000)
                {
                    string temp = "Request failed: " + (Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription());
                }
                else
                {
                    // Reached only on status 1000. Descendants finds account elements at any depth
                    // of the reply, and the Select is an identity projection before ToList.
                    List<XElement> AccountList = XDocument.Parse(result.GetDataBuffer()).Descendants("account").Select(acc => acc).ToList ();

                    foreach (XElement account in AccountList)
                    {
                        GLMainAccounts MainAcc = new GLMainAccounts();

                        // The string casts return null when an element is missing, while the int
                        // and bool casts below throw ArgumentNullException, so number-typed
                        // elements must always be present.
                        MainAcc.GLAccountNo = (String)(account.Element("number"));
                        MainAcc.GLAccountName = (String)(account.Element("name"));
                        MainAcc.GLParentAccount = (String)(account.Element("parentaccount"));
                        MainAcc.GLReportCategoryID = (int)(account.Element("reportcategoryid"));
                        MainAcc.GLReportCategory = (String)(account.Element("reportcategory"));

                        MainAcc.GLAccountTypeID = (int)(account.Element("accounttypeid"));
                        MainAcc.GLAccountType = (String)(account.Element("accounttype"));

                        MainAcc.GLSubType = (String)(account.Element("subtype"));
                        // The bool conversion accepts "true", "false", "1" and "0" and throws
                        // FormatException on any other text.
                        MainAcc.GLActive = (bool)(account.Element("active"));
                        MainAcc.GLFlags = (String)(account.Element("flags"));

                        GLAccounts.Add(MainAcc);
                    }

                    connection.Close();
                    // Sorting happens after all rows are parsed, so callers and GetGLAccounts
                    // always see number order, e.g. "1000", "1100", "2000".
                    GLAccounts.Sort(new SortAccounts());
                }

            }
            // Empty when the status check failed, since rows are only added on the success path.
            return GLAccounts;
        }

        /// <summary>
        /// Reads all account types with the same request, status check and parse pattern as
        /// ListAccounts, but without sorting.
        /// </summary>
        public static List<AccountTypes> ListAccountTypes(LimeConnection connection)
        {
            List<AccountTypes> AccountTypesList = new List<AccountTypes>();

            using (connection)
            {
                string ReqString = "<request><function><name>ListAccountTypes</name></function></request>";

                LimeResult result = connection.SendRequest(ReqString, Convert.ToUInt32(ReqString.Length));
                result.GetStatus();

                //Check if we get a valid reply
                if (result.GetStatus() != 1000)
                {
                    string temp = "Request failed: " + (Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription());
                }
                else
                {
                    List<XElement> AccountList = XDocument.Parse(result.GetDataBuffer()).Descendants("accounttype").Select(acc => acc).ToList();

                    foreach (XElement account in AccountList)
                    {
                        AccountTypes AccType = new AccountTypes();

                        // The id element is required: a missing one makes the int cast throw and
                        // the whole call fails with no partial list returned.
                        AccType.ID = (int)(account.Element("id"));
                        AccType.Name = (String)(account.Element("name"));
                        AccType.Description = (String)(account.Element("description"));
                        AccType.FinancialCategory = (String)(account.Element("financialcategory"));

                        AccountTypesList.Add(AccType);
                    }

                    connection.Close();
                }

            }
            return AccountTypesList;
        }

        /// <summary>
        /// Creates an account type from three trimmed, XML-escaped values. A null argument throws
        /// NullReferenceException at Trim before anything is sent. A failure is shown in a message box;
        /// nothing about the outcome is returned.
        /// </summary>
        public static void AddAccountType(LimeConnection connection, string name, string Description, string FinCategory)
        {
            using (connection)
            {
                // SecurityElement.Escape turns &, <, >, " and ' into entities, so a name like
                // "R&D" is sent as "R&amp;D" and cannot break the request's element structure.
                string ReqString = "<request><function><name>CreateAccountType</name><data><accounttype><name>" + SecurityElement.Escape(name.Trim()) + "</name>" +
                                                "<description>" + SecurityElement.Escape(Description.Trim()) + "</description>" +
                                                "<financialcategory>" + SecurityElement.Escape(FinCategory.Trim()) + "</financialcategory></accounttype></data></function></request>";

                LimeResult result = connection.SendRequest(ReqString, Convert.ToUInt32(ReqString.Length));
                result.GetStatus();

                string Error = result.GetErrorDescription();

                //Check if we get a valid reply
                if (result.GetStatus() != 1000)
                {
                    string temp = "Request failed: " + (Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription());
                    XtraMessageBox.Show(temp);
                }
                else
                {
                    string buffer = result.GetDataBuffer();
                    if (buffer.Contains("error"))
                    {
                        XtraMessageBox.Show("The Account Type could not be added.", "Add Account Type", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // Closes explicitly; the using block then disposes the same connection on exit.
                connection.Close();
            }
        }

        /// <summary>
        /// Creates one account and returns true only when the reply has status 1000 and its text
        /// does not contain "error".
        /// </summary>
        public static bool CreateAccount(LimeConnection connection, string number, string name, string AccountType, string SubType, string ParentAccount, string RepCategory)
        {
            bool result = false;

            using (connection)
            {
                string ReqString = "";

                // Only a non-empty ParentAccount adds a parentaccount element. A whitespace-only
                // value takes this branch and sends an empty parentaccount, because Trim runs
                // after the test. A null value also takes this branch and throws at Trim, so
                // top-level accounts need an empty string.
                if (ParentAccount != "")
                {
                    ReqString = "<request><function><name>CreateAccount</name><data><account><number>" + SecurityElement.Escape(number.Trim()) + "</number>" +
                        "<name>" + SecurityElement.Escape(name.Trim()) + "</name><accounttype>" + SecurityElement.Escape(AccountType.Trim()) + "</accounttype>" +
                        "<subtype>" + SecurityElement.Escape(SubType.Trim()) + "</subtype><parentaccount>" + SecurityElement.Escape(ParentAccount.Trim()) + "</parentaccount>" +
                        "<reportcategory>" + SecurityElement.Escape(RepCategory.Trim()) + "</reportcategory></account></data></function></request>";
                }
                else
                {
                    // Top-level variant: identical to the branch above except that parentaccount
                    // is left out.
                    ReqString = "<request><function><name>CreateAccount</name><data><account><number>" + SecurityElement.Escape(number.Trim()) + "</number>" +
                        "<name>" + SecurityElement.Escape(name.Trim()) + "</name><accounttype>" + SecurityElement.Escape(AccountType.Trim()) + "</accounttype>" +
                        "<subtype>" + SecurityElement.Escape(SubType.Trim()) + "</subtype>" +
                        "<reportcategory>" + SecurityElement.Escape(RepCategory.Trim()) + "</reportcategory></account></data></function></request>";
                }

                    LimeResult LL = connection.SendRequest(ReqString, Convert.ToUInt32(ReqString.Length));
                LL.GetStatus();
                string Error = LL.GetErrorDescription();

                //Check if we get a valid reply
                if (LL.GetStatus() != 1000)
                {
                    string temp = "Request failed: " + (Convert.ToString(LL.GetStatus()) + " " + LL.GetErrorDescription());
                }
                else
                {
                    string buffer = LL.GetDataBuffer();

                    // The success status alone is not enough: any case-sensitive occurrence of
                    // "error" in the reply text, even inside returned data, leaves the result
                    // false.
                    if (!buffer.Contains("error"))
                    {
                        result = true;
                    }
                }

                connection.Close();
            }

            // False on a failed status, on an "error" reply, and by default before anything is
            // sent.
            return result;
        }

        /// <summary>
        /// Sends an update for one account, identified by number, with a new name and report
        /// category; a failure is shown in a message box and nothing is returned to the caller.
        /// </summary>
        public static void UpdateAccount(LimeConnection connection, string number, string name, string reportcategory)
        {
            using (connection)
            {
                // The function name is UpdateAccounts and only number, name and reportcategory are
                // sent, so account type, subtype and parent are not part of this update.
                string ReqString = "<request><function><name>UpdateAccounts</name><data><account>" +
                "<number>" + SecurityElement.Escape(number.Trim()) + "</number>" +
                "<name>" + SecurityElement.Escape(name.Trim()) + "</name>" +
                "<reportcategory>" + SecurityElement.Escape(reportcategory.Trim()) + "</reportcategory>" +
                "</account></data></function></request>";

                LimeResult result = connection.SendRequest(ReqString, Convert.ToUInt32(ReqString.Length));
                result.GetStatus();

                string Error = result.GetErrorDescription();

                //Check if we get a valid reply
                if (result.GetStatus() != 1000)
                {
                    string temp = "Request failed: " + (Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription());
                    XtraMessageBox.Show(temp);
                }
                else
                {
                    string buffer = result.GetDataBuffer();
                    if (buffer.Contains("error"))
                    {
                        XtraMessageBox.Show("The Account could not be updated.", "Update Account", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                connection.Close();
            }
        }

        /// <summary>
        /// Removes one account by number and reports success with the same status plus "error"
        /// substring test as CreateAccount.
        /// </summary>
        public static bool DeleteAccount(LimeConnection connection, string number)
        {
            bool result = false;

            using (connection)
            {
                // RemoveAccounts takes the account number directly under data, with no account
                // wrapper element.
                string ReqString = "<request><function><name>RemoveAccounts</name><data><accountnumber>" + SecurityElement.Escape(number.Trim()) + "</accountnumber></data></function></request>";

                LimeResult LL = connection.SendRequest(ReqString, Convert.ToUInt32(ReqString.Length));
                LL.GetStatus();

                string Error = LL.GetErrorDescription();

                //Check if we get a valid reply
                if (LL.GetStatus() != 1000)
                {
                    string temp = "Request failed: " + (Convert.ToString(LL.GetStatus()) + " " + LL.GetErrorDescription());
                }
                else
                {
                    string buffer = LL.GetDataBuffer();

                    // For example, a 1000 status whose reply text mentions "error" anywhere still
                    // returns false.
                    if (!buffer.Contains("error"))
                    {
                        result = true;
                    }
                }

                connection.Close();
            }

            return result;
        }

        /// <summary>
        /// Lists payment type names in reply order; empty on a failed status.
        /// </summary>
        public static List<PaymentTypes> ListPaymentTypes(LimeConnection connection)
        {
            List<PaymentTypes> PaymentList = new List<PaymentTypes>();

            using (connection)
            {
                string ReqString = "<request><function><name>ListPaymentTypes</name></function></request>";

                LimeResult result = connection.SendRequest(ReqString, Convert.ToUInt32(ReqString.Length));
                result.GetStatus();

                //Check if we get a valid reply
                if (result.GetStatus() != 1000)
                {
                    string temp = "Request failed: " + (Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription());
                }
                else
                {
                    List<XElement> AccountList = XDocument.Parse(result.GetDataBuffer()).Descendants("paymenttype").Select(acc => acc).ToList();

                    foreach (XElement account in AccountList)
                    {
                        PaymentTypes payment = new PaymentTypes();

                        // Only name is read from each paymenttype element, and a missing name
                        // gives a row with a null Name.
                        payment.Name = (String)(account.Element("name"));
                        PaymentList.Add(payment);
                    }

                    connection.Close();
                }

            }
            return PaymentList;
        }


        /// <summary>
        /// Flattens a ListAccounts result into ID/ParentID rows for a tree: five fixed root
        /// branches, then top-level accounts under a branch, then sub-accounts under their parent
        /// account. The service is not called.
        /// </summary>
        public static List<GLMainAccountsList> GetGLAccounts(List<GLMainAccounts> GLAccounts)
        {
            List<GLMainAccountsList> lstData = new List<GLMainAccountsList>();

            try
            {
                //Add Main Branches
                GLMainAccountsList Income = new GLMainAccountsList();
                // Branch IDs 1 to 5 are fixed because top-level accounts take their ParentID
                // straight from GLAccountTypeID.
                Income.ID = 1;
                Income.ParentID = 0;
                Income.GLAccountNo = "Income";
                // Branch rows keep their label in GLAccountNo and leave the name empty.
                Income.GLAccountName = ""; 
                lstData.Add(Income);

                GLMainAccountsList Expense = new GLMainAccountsList();
                Expense.ID = 2;
                Expense.ParentID = 0;
                Expense.GLAccountNo = "Expense";
                Expense.GLAccountName = "";
                lstData.Add(Expense);

                GLMainAccountsList Asset = new GLMainAccountsList();
                Asset.ID = 3;
                Asset.ParentID = 0;
                Asset.GLAccountNo = "Asset";
                Asset.GLAccountName = "";
                lstData.Add(Asset);

                GLMainAccountsList Equity = new GLMainAccountsList();
                Equity.ID = 4;
                Equity.ParentID = 0;
                Equity.GLAccountNo = "Equity";
                Equity.GLAccountName = "";
                lstData.Add(Equity);

                GLMainAccountsList Liability = new GLMainAccountsList();
                Liability.ID = 5;
                Liability.ParentID = 0;
                Liability.GLAccountNo = "Liability";
                Liability.GLAccountName = "";
                lstData.Add(Liability);

                //Main account types
                List<GLMainAccounts> lstMain = GLAccounts.Where(x => x.GLParentAccount.Length == 0).ToList();

                // Account rows start at 6 so their IDs never clash with the branch IDs 1 to 5, and
                // each row gets the next number in list order.
                int IndexValue = 6;

                foreach (var item in lstMain)
                {
                    GLMainAccountsList branchDetails = new GLMainAccountsList();
                    branchDetails.ID = IndexValue;
                    // For example, account "1000" with GLAccountTypeID 2 gets ParentID 2 and so
                    // sits under the "Expense" branch row.
                    branchDetails.ParentID = Convert.ToInt32(item.GLAccountTypeID);
                    branchDetails.GLAccountNo = item.GLAccountNo;
                    branchDetails.GLAccountName = item.GLAccountName;
                    lstData.Add(branchDetails);

                    IndexValue++;
                }

                List<GLMainAccounts> lstSubAccounts = GLAccounts.Where(x => x.GLParentAccount.Length != 0).ToList();

                foreach (var item in lstSubAccounts)
                {
                    // The parent is looked up by account number among rows already added, and
                    // First throws InvalidOperationException if none matches. A sub-account whose
                    // parent is itself a sub-account therefore has to come later in the input than
                    // that parent. For example, "1110" under "1100" works because the number sort
                    // puts "1100" first.
                    int ParentValue = Convert.ToInt32((lstData.Where(x => x.GLAccountNo == item.GLParentAccount).Select(x => x.ID).First()));

                    GLMainAccountsList BranchDetails = new GLMainAccountsList();
                    BranchDetails.ID = IndexValue;
                    BranchDetails.ParentID = ParentValue;
                    BranchDetails.GLAccountNo = item.GLAccountNo;
                    BranchDetails.GLAccountName = item.GLAccountName;
                    lstData.Add(BranchDetails);

                    IndexValue++;
                }
            }
            catch (Exception)
            {
                // Rethrows the same exception with its original stack trace, so callers see it
                // exactly as if there were no catch.
                throw; 
            }
            return lstData;
        }

        /// <summary>
        /// Reads one account's details; the returned object keeps AccountNumber as given and
        /// defaults everywhere else on failure.
        /// </summary>
        public static AccountDetails GetAccountDetails(LimeConnection connection, string AccountNumber)
        {
            AccountDetails NewAccount = new AccountDetails();

            using (connection)
            {
                StringBuilder ReqString = new StringBuilder();

                // No declaration and no indentation, so the writer produces the same compact
                // single-line shape as the hand-built request strings elsewhere.
                var Settings = new XmlWriterSettings();
                Settings.Indent = false;
                Settings.OmitXmlDeclaration = true;

                XmlWriter Writer = XmlWriter.Create(ReqString, Settings);
                Writer.WriteStartElement("request");
                Writer.WriteStartElement("function");
                Writer.WriteStartElement("name");
                Writer.WriteString("GetAccountDetails");
                Writer.WriteEndElement();
                Writer.WriteStartElement("data");
                Writer.WriteStartElement("accountnumber");
                // WriteString escapes the text itself, so the number needs no
                // SecurityElement.Escape; unlike the create and update methods it is not trimmed.
                Writer.WriteString(AccountNumber);
                Writer.WriteEndElement();
                Writer.WriteEndElement();
                Writer.WriteEndElement();
                Writer.WriteEndElement();
                // Close flushes the writer into the StringBuilder and must run before ToString, or
                // the request text would be incomplete.
                Writer.Close();

                string Request = ReqString.ToString();

                LimeResult result = connection.SendRequest(Request, Convert.ToUInt32(Request.Length));
                result.GetStatus();

                //Check if we get a valid reply
                if (result.GetStatus() != 1000)
                {
                    string temp = "Request failed: " + (Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription());
                }
                else
                {
                    string XML = result.GetDataBuffer();

                    // A reply containing "error" anywhere is skipped entirely, leaving the default
                    // object.
                    if (!XML.Contains("error"))
                    {
                        List<XElement> Table = XDocument.Parse(XML).Descendants("account").Select(acc => acc).ToList();

                        foreach (XElement account in Table)
                        {
                            // Every account element overwrites the same object, so if the reply
                            // holds several, the last one wins.
                            NewAccount.GLAccountNo = AccountNumber;
                            NewAccount.GLAccountName = (String)(account.Element("name"));
                            NewAccount.GLParentAccount = (String)(account.Element("parentaccount"));
                            NewAccount.GLReportCategory = (String)(account.Element("reportcategory"));

                            NewAccount.GLAccountType = (String)(account.Element("accounttype"));

                            NewAccount.GLSubType = (String)(account.Element("subtype"));
                            // GLActive must be present as true/false/1/0 or the bool cast throws.
                            NewAccount.GLActive = (bool)(account.Element("active"));
                        }
                    }

                    connection.Close();
                }
            }

            return NewAccount;
        }


        /// <summary>
        /// Fetches debit, credit and balance totals for one account between two dates; zeros come
        /// back on failure.
        /// </summary>
        public static AccountTotals GetAccountTotals(LimeConnection connection, DateTime FromDate, DateTime ToDate, string AccountNumber)
        {
            AccountTotals Totals = new AccountTotals();

            using (connection)
            {
                StringBuilder ReqString = new StringBuilder();

                var Settings = new XmlWriterSettings();
                Settings.Indent = false;
                Settings.OmitXmlDeclaration = true;

                XmlWriter Writer = XmlWriter.Create(ReqString, Settings);
                Writer.WriteStartElement("request");
                Writer.WriteStartElement("function");
                Writer.WriteStartElement("name");
                Writer.WriteString("GetAccountTotals");
                Writer.WriteEndElement();
                Writer.WriteStartElement("data");
                Writer.WriteStartElement("accountnumber");
                Writer.WriteString(AccountNumber);
                Writer.WriteEndElement();
                Writer.WriteStartElement("startdate");
                // Dates go out as four-digit year, month and day separated by dashes; only the
                // date part is sent, so any time of day is dropped.
                Writer.WriteString(FromDate.ToString("yyyy-MM-dd"));
                Writer.WriteEndElement();
                Writer.WriteStartElement("enddate");
                Writer.WriteString(ToDate.ToString("yyyy-MM-dd"));
                Writer.WriteEndElement();
                Writer.WriteEndElement();
                Writer.WriteEndElement();
                Writer.WriteEndElement();
                Writer.Close();

                string Request = ReqString.ToString();

                LimeResult result = connection.SendRequest(Request, Convert.ToUInt32(Request.Length));
                result.GetStatus();

                //Check if we get a valid reply
                if (result.GetStatus() != 1000)
                {
                    string temp = "Request failed: " + (Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription());
                }
                else
                {
                    string XML = result.GetDataBuffer();

                    if (!XML.Contains("error"))
                    {
                        // Every data element at any depth is read, and each overwrites the totals,
                        // so the last one wins.
                        List<XElement> Totlist = XDocument.Parse(XML).Descendants("data").Select(acc => acc).ToList();

                        foreach (XElement account in Totlist)
                        {
                            // debit, credit and balance must all be present, since a missing
                            // element makes the float cast throw ArgumentNullException.
                            Totals.Debit = (float)(account.Element("debit"));
                            Totals.Credit = (float)(account.Element("credit"));
                            Totals.Balance = (float)(account.Element("balance"));
                        }
                    }

                    connection.Close();
                }
            }

            return Totals;
        }

        /// <summary>
        /// Lists one account's transactions whose date is between FromDate and ToDate, both ends
        /// included through the GTE and LTE filters, in ascending date order.
        /// </summary>
        public static List<GLTransactions> ListTransactions(LimeConnection connection, DateTime FromDate, DateTime ToDate, string AccountNumber)
        {
            List<GLTransactions> TransactionList = new List<GLTransactions>();

            using (connection)
            {
                // char.ConvertFromUtf32(34) supplies the double quote around each operator
                // attribute value.
                string ReqString = "<request><function><name>ListTransactions</name><data><filter><accountnumber operator=" + char.ConvertFromUtf32(34) + "EQU" + char.ConvertFromUtf32(34) + ">" + SecurityElement.Escape(AccountNumber) + "</accountnumber>" +
                    "<date operator=" + char.ConvertFromUtf32(34) + "GTE" + char.ConvertFromUtf32(34) + ">" + FromDate.ToString("yyyy-MM-dd") + "</date>" +
                    "<date operator=" + char.ConvertFromUtf32(34) + "LTE" + char.ConvertFromUtf32(34) + ">" + ToDate.ToString("yyyy-MM-dd") + "</date></filter><sort order=" + char.ConvertFromUtf32(34) + "ASC" + char.ConvertFromUtf32(34) + ">date</sort></data></function></request>";
                // Removes every backslash from the finished request, including any inside the
                // escaped account number: "12\34" is sent as "1234".
                ReqString = ReqString.Replace("\\", String.Empty); 

                LimeResult result = connection.SendRequest(ReqString, Convert.ToUInt32(ReqString.Length));
                result.GetStatus();

                //Check if we get a valid reply
                if (result.GetStatus() != 1000)
                {
                    string temp = "Request failed: " + (Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription());
                }
                else
                {
                    string XML = result.GetDataBuffer();

                    if (!XML.Contains("error"))
                    {
                        List<XElement> TransactionLists = XDocument.Parse(XML).Descendants("transaction").Select(acc => acc).ToList();

                        foreach (XElement account in TransactionLists)
                        {
                            GLTransactions Trans = new GLTransactions();

                            Trans.ID = (String)(account.Element("id"));
                            Trans.TraceNumber = (String)(account.Element("tracenumber"));
                            // Copied from the argument, so every row carries the number exactly as
                            // the caller passed it, untrimmed.
                            Trans.AccountNumber = AccountNumber;
                            Trans.Reference = (String)(account.Element("reference"));
                            // The date element must be present and parseable, or the DateTime cast
                            // throws and no list is returned.
                            Trans.TransDate = (DateTime)(account.Element("date"));
                            Trans.Description = (String)(account.Element("description"));
                            Trans.Currency = (String)(account.Element("currency"));

                            Trans.DebitAmount = (float)(account.Element("debitamount"));
                            Trans.CreditAmount = (float)(account.Element("creditamount"));

                            TransactionList.Add(Trans);
                        }
                    }

                    connection.Close();
                }
            }

            return TransactionList;
        }

        /// <summary>
        /// Lists every transaction posting sharing one trace number, with each line's account name
        /// added from a fresh full account list.
        /// </summary>
        public static List<GLTransactionsEx> ListTransactionsExtra(LimeConnection connection, string TraceNumber)
        {

            List<GLTransactionsEx> TransactionList = new List<GLTransactionsEx>();
            List<GLMainAccounts> AccountList = new List<GLMainAccounts>();
            // The account list is fetched before the connection parameter is used, through its own
            // connection from LLConnection.GetConnection(), which ListAccounts disposes.
            AccountList = ListAccounts(LLConnection.GetConnection());

            using (connection)
            {
                // Filters only on tracenumber with EQU and sorts by date ascending; no date range
                // is applied.
                string ReqString = "<request><function><name>ListTransactionsEx</name><data><filter>" +
                    "<tracenumber operator=" + char.ConvertFromUtf32(34) + "EQU" + char.ConvertFromUtf32(34) + ">" +
                    SecurityElement.Escape(TraceNumber) + "</tracenumber></filter><sort order=" + char.ConvertFromUtf32(34) + "ASC" +
                    char.ConvertFromUtf32(34) + ">date</sort></data></function></request>";

                ReqString = ReqString.Replace("\\", String.Empty);

                LimeResult result = connection.SendRequest(ReqString, Convert.ToUInt32(ReqString.Length));
                result.GetStatus();

                //Check if we get a valid reply
                if (result.GetStatus() != 1000)
                {
                    string temp = "Request failed: " + (Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription());
                }
                else
                {

                    string XML = result.GetDataBuffer();

                    if (!XML.Contains("error"))
                    {
                        List<XElement> TransactionLists = XDocument.Parse(XML).Descendants("transaction").Select(acc => acc).ToList();

                        foreach (XElement account in TransactionLists)
                        {
                            GLTransactionsEx Transaction = new GLTransactionsEx();

                            Transaction.ID = (String)(account.Element("id"));
                            Transaction.TraceNumber = (String)(account.Element("tracenumber"));
                            Transaction.AccountNumber = (String)(account.Element("accountnumber"));
                            // Matches on trimmed account numbers; First throws
                            // InvalidOperationException when a transaction's account is not in the
                            // list, which aborts the whole call.
                            Transaction.AccountName = AccountList.Where(x => x.GLAccountNo.Trim () == Transaction.AccountNumber.Trim ()).Select(x => x.GLAccountName).First();
                            Transaction.EntityType = (String)(account.Element("entitytype"));
                            Transaction.EntityReference = (String)(account.Element("entityreference"));
                            Transaction.EntityName = (String)(account.Element("entityname"));
                            Transaction.SourceType = (String)(account.Element("sourcetype"));
                            Transaction.SourceReference = (String)(account.Element("sourcereference"));
                            Transaction.Reference = (String)(account.Element("reference"));
                            Transaction.TransDate = (DateTime)(account.Element("date"));
                            Transaction.Description = (String)(account.Element("description"));
                            Transaction.Currency = (String)(account.Element("currency"));
                            Transaction.DebitAmount = (float)(account.Element("debitamount"));
                            Transaction.CreditAmount = (float)(account.Element("creditamount"));

                            TransactionList.Add(Transaction);
                        }
                    }

                    connection.Close();
                }
            }

            return TransactionList;
        }

        /// <summary>
        /// Returns Expense-type accounts as number plus "Name - Number" display text, sorted by
        /// that text.
        /// </summary>
        public static List<GLExpenseAccountsList> ListExpenseAccounts(LimeConnection connection)
        {
            List<GLMainAccounts> AccountList = new List<GLMainAccounts>();
            // The account list comes from ListAccounts on the given connection.
            AccountList = ListAccounts(connection);

            List<GLExpenseAccountsList> ExpenseList = new List<GLExpenseAccountsList>();

            foreach (var item in AccountList)
            {
                // Exact, case-sensitive comparison with the account type name from the reply;
                // "expense" would not match.
                if (item.GLAccountType == "Expense")
                {
                    GLExpenseAccountsList ExpenseDetails = new GLExpenseAccountsList();
                    ExpenseDetails.GLAccountNo = item.GLAccountNo;
                    // For example, account "6100" named "Rent" is shown as "Rent - 6100", so the
                    // sort orders by name first and then by number.
                    ExpenseDetails.GLAccountName = item.GLAccountName + " - " + item.GLAccountNo;
                    ExpenseList.Add(ExpenseDetails);
                }
            }

            return ExpenseList.OrderBy(x => x.GLAccountName).ToList();
        }

        /// <summary>
        /// Like ListExpenseAccounts but keeps every account, with no type filter.
        /// </summary>
        public static List<GLExpenseAccountsList> ListAllAccounts(LimeConnection connection)
        {
            List<GLMainAccounts> AccountList = new List<GLMainAccounts>();
            AccountList = ListAccounts(connection);

            List<GLExpenseAccountsList> ExpenseList = new List<GLExpenseAccountsList>();

            foreach (var item in AccountList)
            {
                GLExpenseAccountsList ExpenseDetails = new GLExpenseAccountsList();
                ExpenseDetails.GLAccountNo = item.GLAccountNo;
                ExpenseDetails.GLAccountName = item.GLAccountName + " - " + item.GLAccountNo;
                ExpenseList.Add(ExpenseDetails);
            }

            return ExpenseList.OrderBy(x => x.GLAccountName).ToList();
        }

        /// <summary>
        /// Returns Income-type accounts with the bare name, sorted by name.
        /// </summary>
        public static List<GLExpenseAccountsList> ListIncomeAccountsNameOnly (LimeConnection connection)
        {
            List<GLMainAccounts> AccountList = new List<GLMainAccounts>();
            AccountList = ListAccounts(connection);

            List<GLExpenseAccountsList> ExpenseList = new List<GLExpenseAccountsList>();

            foreach (var item in AccountList)
            {
                if (item.GLAccountType == "Income")
                {
                    GLExpenseAccountsList ExpenseDetails = new GLExpenseAccountsList();
                    ExpenseDetails.GLAccountNo = item.GLAccountNo;
                    ExpenseDetails.GLAccountName = item.GLAccountName;
                    ExpenseList.Add(ExpenseDetails);
                }
            }

            // OrderBy is a stable sort, so accounts with the same name keep the number order that
            // ListAccounts produced.
            return ExpenseList.OrderBy(x => x.GLAccountName).ToList();
        }

        /// <summary>
        /// Same as ListIncomeAccountsNameOnly but keeps accounts whose type is exactly "Expense".
        /// </summary>
        public static List<GLExpenseAccountsList> ListExpenseAccountsNameOnly(LimeConnection connection)
        {
            List<GLMainAccounts> AccountList = new List<GLMainAccounts>();
            AccountList = ListAccounts(connection);

            List<GLExpenseAccountsList> ExpenseList = new List<GLExpenseAccountsList>();

            foreach (var item in AccountList)
            {
                if (item.GLAccountType == "Expense")
                {
                    GLExpenseAccountsList ExpenseDetails = new GLExpenseAccountsList();
                    ExpenseDetails.GLAccountNo = item.GLAccountNo;
                    ExpenseDetails.GLAccountName = item.GLAccountName;
                    ExpenseList.Add(ExpenseDetails);
                }
            }

            return ExpenseList.OrderBy(x => x.GLAccountName).ToList();
        }

        /// <summary>
        /// Same name-only pattern, keeping accounts whose type is exactly "Asset".
        /// </summary>
        public static List<GLExpenseAccountsList> ListAssetAccountsNameOnly(LimeConnection connection)
        {
            List<GLMainAccounts> AccountList = new List<GLMainAccounts>();
            AccountList = ListAccounts(connection);

            List<GLExpenseAccountsList> ExpenseList = new List<GLExpenseAccountsList>();

            foreach (var item in AccountList)
            {
                if (item.GLAccountType == "Asset")
                {
                    GLExpenseAccountsList ExpenseDetails = new GLExpenseAccountsList();
                    ExpenseDetails.GLAccountNo = item.GLAccountNo;
                    ExpenseDetails.GLAccountName = item.GLAccountName;
                    ExpenseList.Add(ExpenseDetails);
                }
            }

            return ExpenseList.OrderBy(x => x.GLAccountName).ToList();
        }

        /// <summary>
        /// Same name-only pattern, keeping accounts whose type is exactly "Liability".
        /// </summary>
        public static List<GLExpenseAccountsList> ListLiabilityAccountsNameOnly(LimeConnection connection)
        {
            List<GLMainAccounts> AccountList = new List<GLMainAccounts>();
            AccountList = ListAccounts(connection);

            List<GLExpenseAccountsList> ExpenseList = new List<GLExpenseAccountsList>();

            foreach (var item in AccountList)
            {
                if (item.GLAccountType == "Liability")
                {
                    GLExpenseAccountsList ExpenseDetails = new GLExpenseAccountsList();
                    ExpenseDetails.GLAccountNo = item.GLAccountNo;
                    ExpenseDetails.GLAccountName = item.GLAccountName;
                    ExpenseList.Add(ExpenseDetails);
                }
            }

            return ExpenseList.OrderBy(x => x.GLAccountName).ToList();
        }

        /// <summary>
        /// Same name-only pattern, keeping accounts whose type is exactly "Equity".
        /// </summary>
        public static List<GLExpenseAccountsList> ListEquityAccountsNameOnly(LimeConnection connection)
        {
            List<GLMainAccounts> AccountList = new List<GLMainAccounts>();
            AccountList = ListAccounts(connection);

            List<GLExpenseAccountsList> ExpenseList = new List<GLExpenseAccountsList>();

            foreach (var item in AccountList)
            {
                if (item.GLAccountType == "Equity")
                {
                    GLExpenseAccountsList ExpenseDetails = new GLExpenseAccountsList();
                    ExpenseDetails.GLAccountNo = item.GLAccountNo;
                    ExpenseDetails.GLAccountName = item.GLAccountName;
                    ExpenseList.Add(ExpenseDetails);
                }
            }

            return ExpenseList.OrderBy(x => x.GLAccountName).ToList();
        }

        /// <summary>
        /// Decides which kind of record a reference number belongs to by checking local tables in a
        /// fixed order and returning the first match. Each check is a separate database query, so
        /// an unmatched number costs eight round trips.
        /// </summary>
        public static TransactionDocumentType GetTransactionDocumentType(string DocNumber)
        {
            TransactionDocumentType Result = TransactionDocumentType.Customer;

            // The data context is created and disposed per call, so no query state carries over
            // between lookups.
            using (MelvinixDataLib.MelvinixDataContext DB = new MelvinixDataLib.MelvinixDataContext())
            {
                // Order decides ties: a number that is both a supplier invoice number and a
                // customer invoice number comes back as SuppInvoice, because this check runs
                // first.
                if (DB.SupplierInvoiceHeaders.Any(x => x.SupplierInvoiceNumber.Trim() == DocNumber.Trim()) == true)
                {
                    Result = TransactionDocumentType.SuppInvoice;
                    return Result;
                }

                // Compares the numeric header ID as text, so "42" matches the header with ID 42
                // when no supplier invoice number equals "42".
                if (DB.SupplierInvoiceHeaders.Any(x => x.ID.ToString().Trim () == DocNumber.Trim()) == true)
                {
                    Result = TransactionDocumentType.SuppInvoiceID;
                    return Result;
                }

                if (DB.InvoiceHeaders.Any(x => x.InvoiceNumber.Trim() == DocNumber.Trim()) == true)
                {
                    Result = TransactionDocumentType.CustInvoice;
                    return Result;
                }

                if (DB.CreditNoteHeaders.Any(x => x.CreditNoteNumber.Trim() == DocNumber.Trim()) == true)
                {
                    Result = TransactionDocumentType.CustCredit;
                    return Result;
                }

                if (DB.GRVHeaders.Any(x => x.GRVNumber.Trim() == DocNumber.Trim()) == true)
                {
                    Result = TransactionDocumentType.SuppGrv;
                    return Result;
                }

                if (DB.CCVHeaders.Any(x => x.CCVNumber.Trim() == DocNumber.Trim()) == true)
                {
                    Result = TransactionDocumentType.SuppCCV;
                    return Result;
                }

                // Customer and supplier numbers are checked only after every document table, so a
                // document number always takes precedence over an entity number.
                if (DB.Customers.Any(x => x.CustomerNumber.Trim() == DocNumber.Trim()) == true)
                {
                    Result = TransactionDocumentType.Customer;
                    return Result;
                }

                if (DB.Suppliers.Any(x => x.SupplierNumber.Trim() == DocNumber.Trim()) == true)
                {
                    Result = TransactionDocumentType.Supplier;
                    return Result;
                }
            }

            // Reached only when no table matches, and then returns the Customer default set at the
            // start.
            return Result;
        }
    }
}
