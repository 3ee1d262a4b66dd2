/*
 * Wraps a remote general-ledger service and a local database for account and transaction lookups.
 * Each service method builds an XML request string, sends it on the connection it is given, and
 * checks the status. On status 1000 it parses the XML reply with LINQ to XML into the small record
 * classes declared here; on any other status it returns empty or default results. Every service
 * method disposes the connection passed to it when the call ends, and the account-list helpers
 * consume theirs through ListAccounts. GetGLAccounts turns a ListAccounts result into a flat
 * parent/child tree, and GetTransactionDocumentType classifies a number by probing database tables
 * in a fixed order.
 */
using LimeAPI_MSVS2010;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using MelvinixDataLib;
using System.Xml;
using System.Security;

namespace NorlaNo.Classes
{
    /// <summary>
    /// The class holds only nested types and static methods and keeps no fields, so calls share no
    /// state beyond what the connection and the database hold.
    /// </summary>
    public static class GLAccounts
    {
        #region "Enumerators"

        /// <summary>
        /// Values run from 0 to 4 and are separate from the top-level ids 1 to 5 that GetGLAccounts
        /// assigns.
        /// </summary>
        public enum FinCategories : int 
        {
            INC = 0 ,
            EXP = 1 ,
            ASS = 2 ,
            LIA = 3 ,
            EQU = 4  ,
        }

        /// <summary>
        /// This is the result type of GetTransactionDocumentType. Customer (0) is both a real match
        /// and the value returned when no table matches.
        /// </summary>
        public enum TransactionDocumentType : int
        {
            Customer = 0 ,
            CustInvoice = 1 ,
            CustCredit = 2 ,
            Supplier = 3 ,
            SuppGrv = 4 ,
            SuppCCV = 5 ,
            SuppInvoice = 6 ,
            SuppInvoiceID = 7 ,
        }
        
        #endregion

        #region "GL Records"

        /// <summary>
        /// Orders accounts by account number as text, not as a number, so "100" sorts before "20".
        /// A null GLAccountNo on x throws NullReferenceException during the sort.
        /// </summary>
        public class SortAccounts : IComparer<GLMainAccounts>
        {
            public int Compare(GLMainAccounts x, GLMainAccounts y)
            {
                return x.GLAccountNo.CompareTo(y.GLAccountNo);
            }
        }

        public enum SubType : int
        {
            BANK = 0 ,
            LEDGER = 1 ,
            TAX = 2 ,
        }

        #region "GLMainAccounts"

        /// <summary>
        /// Holds one account as parsed by ListAccounts. An empty GLParentAccount marks a root
        /// account for GetGLAccounts, and GLAccountTypeID links a root account to one of the fixed
        /// top-level nodes there.
        /// </summary>
        public class GLMainAccounts
        {
            public string GLAccountNo { get; set; }
            public string GLAccountName { get; set; }
            public string GLParentAccount { get; set; }
            public int GLReportCategoryID { get; set; }
            public string GLReportCategory { get; set; }
            public int GLAccountTypeID { get; set; }
            public string GLAccountType { get; set; }
            public string GLSubType { get; set; }
            public bool GLActive { get; set; }
            public string GLFlags { get; set; }            
        }

        #endregion

        #region "GLMainAccountsList"

        /// <summary>
        /// Holds one row of the flat tree built by GetGLAccounts. ParentID points at another row's
        /// ID, and 0 marks the five fixed top-level rows.
        /// </summary>
        public class GLMainAccountsList
        {
            public int ID { get; set; }
            public int ParentID { get; set; }
            public string GLAccountNo { get; set; }
            public string GLAccountName { get; set; }
        }

        #endregion

        #region "GLExpenseAccountsList"

        /// <summary>
        /// Every list helper in the Expense Accounts region uses this number/name pair, whatever
        /// the account type.
        /// </summary>
        public class GLExpenseAccountsList
        {
            public string GLAccountNo { get; set; }
            public string GLAccountName { get; set; }
        }

        #endregion

        #region "GLAccountsNoList"

        public class GLAccountsNoList
        {
            public string GLAccountNo { get; set; }
        }

        #endregion

        #region "GLTransactionsEx"

        /// <summary>
        /// Filled by ListTransactionsExtra. AccountName is looked up in the account list rather
        /// than read from the transaction reply.
        /// </summary>
        public class GLTransactionsEx
        {
            public string ID { get; set; }
            public string TraceNumber { get; set; }
            public string AccountNumber { get; set; }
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
            public float DebitAmount { get; set; }
            public float CreditAmount { get; set; }
        }

        #endregion

        #region "GLTransactions"

        /// <summary>
        /// Filled by ListTransactions. AccountNumber is copied from the requested filter value, not
        /// read from each transaction element.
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

        #endregion

        #region "AccountDetails"

        /// <summary>
        /// Filled by GetAccountDetails. All fields keep their defaults (null strings, false) when
        /// the request fails or no account element comes back.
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

        #endregion

        #region "AccountTotals"

        /// <summary>
        /// Filled by GetAccountTotals. All three values stay 0 when the request fails or the reply
        /// contains "error".
        /// </summary>
        public class AccountTotals
        {
            public float Debit { get; set; }
            public float Credit { get; set; }
            public float Balance { get; set; }
        }

        #endregion

        #region "AccountTypes"

        /// <summary>
        /// Filled by ListAccountTypes. FinancialCategory stays the reply's text and is not mapped
        /// to FinCategories.
        /// </summary>
        public class AccountTypes
        {
            public int ID { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public string FinancialCategory { get; set; }
        }

        #endregion

        public class PaymentTypes
        {
            public string Name { get; set; }
        }

        #region "GetGLAccounts"

        /// <summary>
        /// Builds a flat tree in which five fixed label rows get IDs 1 to 5, root accounts hang
        /// under the label whose ID equals their GLAccountTypeID, and sub-accounts hang under their
        /// parent's row. IDs are handed out in order from 6. For input A (root, type 2), B (parent
        /// A) and C (parent B), A gets 6 under 2, B gets 7 under 6 and C gets 8 under 7. Each
        /// parent row must already be in the result, so a sub-account listed before its sub-account
        /// parent makes First() throw InvalidOperationException.
        /// </summary>
        public static List<GLMainAccountsList> GetGLAccounts(List<GLMainAccounts> GLAccounts) 
        { 
            // The label rows store their label in GLAccountNo, so the parent lookup below can
            // match them by text too. An account whose parent number equals a label, such as
            // "Income", attaches to that label row because it was added first.
            var retVar = new List<GLMainAccountsList>();

            try 
            {
                //-- Income Top Account List
                GLMainAccountsList GLIncome = new GLMainAccountsList();
                GLIncome.ID = 1;
                GLIncome.ParentID = 0;
                GLIncome.GLAccountNo = "Income";
                GLIncome.GLAccountName = "";
                retVar.Add(GLIncome);


                //-- Expense Top Account List
                GLMainAccountsList GLExpense = new GLMainAccountsList();
                GLExpense.ID = 2;
                GLExpense.ParentID = 0;
                GLExpense.GLAccountNo = "Expense";
                GLExpense.GLAccountName = "";
                retVar.Add(GLExpense);

                //-- Asset Top Account List
                GLMainAccountsList GLAsset = new GLMainAccountsList();
                GLAsset.ID = 3;
                GLAsset.ParentID = 0;
                GLAsset.GLAccountNo = "Asset";
                GLAsset.GLAccountName = "";
                retVar.Add(GLAsset);

                //-- Equity Top Account List
                GLMainAccountsList GLEquity = new GLMainAccountsList();
                GLEquity.ID = 4;
                GLEquity.ParentID = 0;
                GLEquity.GLAccountNo = "Equity";
                GLEquity.GLAccountName = "";
                retVar.Add(GLEquity);

                //-- Liability Top Account List
                GLMainAccountsList GLLiability = new GLMainAccountsList();
                GLLiability.ID = 5;
                GLLiability.ParentID = 0;
                GLLiability.GLAccountNo = "Liability";
                GLLiability.GLAccountName = "";
                retVar.Add(GLLiability);

                //-- Populate 1st Sub-Accounts
                var rootAccounts = GLAccounts.Where(x => x.GLParentAccount.Length == 0).ToList();
                // IDs 1 to 5 are taken by the fixed label rows, so generated IDs start at 6 and
                // rise by one for each account across both loops.
                int newGLId = 6;
                foreach (var acc in rootAccounts)
                {
                    var newGLAcc = new GLMainAccountsList();
                    newGLAcc.ID = newGLId;
                    // The parent is the fixed label row whose ID equals the account type id. A
                    // type id outside 1 to 5 gives a ParentID that matches no row.
                    newGLAcc.ParentID = Convert.ToInt32(acc.GLAccountTypeID);
                    newGLAcc.GLAccountNo = acc.GLAccountNo;
                    newGLAcc.GLAccountName = acc.GLAccountName;
                    retVar.Add(newGLAcc);
                    newGLId += 1;
                }

                //-- Populate Sub-Accounts
                var subAccounts = GLAccounts.Where(x => x.GLParentAccount.Length != 0).ToList();

                foreach (var acc in subAccounts)
                {
                    // Searches the rows built so far for the parent's account number and takes the
                    // first match's ID. If there is no match, First() throws and the whole call
                    // fails.
                    var parid = retVar.Where(x => x.GLAccountNo == acc.GLParentAccount).Select(x => x.ID).First();
                    int newParId = Convert.ToInt32(parid);

                    var newGLAcc = new GLMainAccountsList();
                    newGLAcc.ID = newGLId;
                    newGLAcc.ParentID = newParId;
                    newGLAcc.GLAccountNo = acc.GLAccountNo;
                    newGLAcc.GLAccountName = acc.GLAccountName;
                    retVar.Add(newGLAcc);

                    newGLId += 1;
                }


            }
            catch(Exception)
            {
                throw;
            }

            return retVar;  
        }

        #endregion

        #region "ListAccounts"

        /// <summary>
        /// Sends a ListAccounts request and turns each account element of the reply into a
        /// GLMainAccounts, sorted by account number. Any status other than 1000 yields an empty
        /// list. A malformed reply makes XDocument.Parse throw XmlException. The other list helpers
        /// in this class get their data from this method, so its parsing rules apply to them as
        /// well.
        /// </summary>
        public static List<GLMainAccounts> ListAccounts(LimeConnection connection)
        {
            var retVar = new List<GLMainAccounts>();

            // The using block disposes the passed connection when the method returns, on the
            // early-return path as well.
            using (connection)
            {
                string xmlreq = "<request><function><name>ListAccounts</name></function></request>";

                LimeResult result = connection.SendRequest(xmlreq, Convert.ToUInt32(xmlreq.Length));

                int status = result.GetStatus();

                // Only status 1000 leads to reading the data buffer; any other status returns the
                // still-empty list.
                if (status != 1000)
                {                    
                    string strError = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();                   
                    return retVar;
                }
                else
                {
                    var dataReturn = result.GetDataBuffer();

                    var xdoc = XDocument.Parse(dataReturn);
                    // Descendants finds account elements at any depth in the reply, not only
                    // direct children of the root.
                    var elements = from acc in xdoc.Descendants("account")
                                         select acc;

                    foreach (var child in elements)
                    {
                        GLMainAccounts record2 = new GLMainAccounts();
                        // The string casts give null for a missing element, while the int and bool
                        // casts below throw ArgumentNullException for a missing element and
                        // FormatException for bad text. A single malformed account therefore
                        // aborts the whole list.
                        record2.GLAccountNo = (string)child.Element("number");
                        record2.GLAccountName = (string)child.Element("name");                        
                        record2.GLParentAccount = (string)child.Element("parentaccount");
                        record2.GLReportCategoryID = (int)child.Element("reportcategoryid");
                        record2.GLReportCategory = (string)child.Element("reportcategory");
                        record2.GLAccountTypeID = (int)child.Element("accounttypeid");
                        record2.GLAccountType = (string)child.Element("accounttype");
                        record2.GLSubType = (string)child.Element("subtype");
                        // The bool cast accepts XML boolean text such as true, false, 1 or 0.
                        record2.GLActive = (bool)child.Element("active");
                        record2.GLFlags = (string)child.Element("flags");

                        retVar.Add(record2);
                    }

                    connection.Close();

                    // Sorting happens after every element is parsed, so the list is returned in
                    // account-number text order, not reply order.
                    retVar.Sort(new SortAccounts());

                }

            }

            return retVar;
        }

        #endregion

        #region "ListAccountTypes"

        /// <summary>
        /// Sends a ListAccountTypes request and maps each accounttype element to an AccountTypes
        /// record in reply order, without sorting. Any status other than 1000 returns an empty
        /// list. A missing or non-numeric id element throws during the int cast.
        /// </summary>
        public static List<AccountTypes> ListAccountTypes(LimeConnection connection)
        {
            var retVar = new List<AccountTypes>();

            using (connection)
            {
                string xmlreq = "<request><function><name>ListAccountTypes</name></function></request>";

                LimeResult result = connection.SendRequest(xmlreq, Convert.ToUInt32(xmlreq.Length));

                int status = result.GetStatus();

                if (status != 1000)
                {                
                    string strError = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();                    
                    return retVar;
                }
                else
                {
                    var dataReturn = result.GetDataBuffer();

                    var xdoc = XDocument.Parse(dataReturn);
                    var elements = from acc in xdoc.Descendants("accounttype")
                                         select acc;

                    foreach (var child in elements)
                    {
                        AccountTypes record = new AccountTypes();
                        record.ID = (int)child.Element("id");
                        record.Name = (string)child.Element("name");                        
                        record.Description = (string)child.Element("description");
                        record.FinancialCategory = (string)child.Element("financialcategory");                                               
                        retVar.Add(record);
                    }

                    connection.Close();
                }
            }
            return retVar;
        }

        #endregion

        #region "AddAccountType"

        /// <summary>
        /// Asks the service to create an account type from a name, a description and a financial
        /// category. Each value is trimmed and then escaped with SecurityElement.Escape, so
        /// characters such as &amp; and &lt; become entities inside the request. A null argument
        /// throws NullReferenceException at Trim before anything is sent. Failures are shown in a
        /// message box and are not returned to the caller.
        /// </summary>
        public static void AddAccountType( LimeConnection connection , string name , string Description , string FinCategory)
        {
            using (connection)
            {
                string xmlreq = "<request><function><name>CreateAccountType</name><data><accounttype><name>" + SecurityElement.Escape(name.Trim()) +
                                    "</name><description>" + SecurityElement.Escape(Description.Trim()) + "</description><financialcategory>" + SecurityElement.Escape(FinCategory.Trim()) + 
                                    "</financialcategory></accounttype></data></function></request>";

                LimeResult result = connection.SendRequest(xmlreq, Convert.ToUInt32(xmlreq.Length));

                int status = result.GetStatus();
                string ErrorDesc = result.GetErrorDescription();

                // Any status other than 1000 shows the status code and the service's error
                // description in a message box.
                if (status != 1000)
                {                    
                    string strError = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();                   
                    DevExpress.XtraEditors.XtraMessageBox.Show(strError);
                }
                else
                {
                    var dataReturn = result.GetDataBuffer();                    
                    // With status 1000, any reply text containing the lowercase substring "error"
                    // is treated as failure and shown with a generic message. The check is a
                    // case-sensitive substring search, not XML parsing.
                    if (dataReturn.Contains("error"))
                        DevExpress.XtraEditors.XtraMessageBox.Show("The Account Type could not be added.", "Add Account Type", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }

                connection.Close();
            }
        }

        #endregion

        #region "CreateAccount"

        /// <summary>
        /// Sends a CreateAccount request and returns true only when the status is 1000 and the
        /// reply text does not contain "error". Every argument is trimmed and escaped the same way
        /// as in AddAccountType. Failures produce no message and show up only as a false result.
        /// </summary>
        public static bool CreateAccount(LimeConnection connection, String number , string name , string AccountType , string SubType , string ParentAccount , string RepCategory)
        {
            bool retVar = false;

            using (connection)
            {
                string xmlreq = "";
        
                // Only the exact empty string omits the parentaccount element. A value of spaces
                // passes this test, is trimmed to empty and is sent as an empty parentaccount
                // element. A null ParentAccount also passes the test and then throws at Trim.
                if ( ParentAccount != "" )
                    xmlreq = "<request><function><name>CreateAccount</name><data><account><number>" + SecurityElement.Escape(number.Trim())
                        + "</number><name>" + SecurityElement.Escape(name.Trim()) + "</name><accounttype>" + SecurityElement.Escape(AccountType.Trim()) + "</accounttype><subtype>" + SecurityElement.Escape(SubType.Trim())
                        + "</subtype><parentaccount>" + SecurityElement.Escape(ParentAccount.Trim()) + "</parentaccount><reportcategory>" + SecurityElement.Escape(RepCategory.Trim()) + "</reportcategory></account></data></function></request>";
                else
                    xmlreq = "<request><function><name>CreateAccount</name><data><account><number>" + SecurityElement.Escape(number.Trim())
                        + "</number><name>" + SecurityElement.Escape(name.Trim()) + "</name><accounttype>" + SecurityElement.Escape(AccountType.Trim()) + "</accounttype><subtype>" + SecurityElement.Escape(SubType.Trim())
                        + "</subtype><reportcategory>" + SecurityElement.Escape(RepCategory.Trim()) + "</reportcategory></account></data></function></request>";


                LimeResult result = connection.SendRequest(xmlreq, Convert.ToUInt32(xmlreq.Length));

                int status = result.GetStatus();
                string ErrorDesc = result.GetErrorDescription();

                // On any status other than 1000, retVar stays false.
                if (status != 1000)
                {                   
                    string strError = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();                    
                }
                else
                {
                    var dataReturn = result.GetDataBuffer();

                    // The reply is not parsed; the absence of the substring "error" alone decides
                    // success.
                    if (!dataReturn.Contains("error"))
                    {
                        retVar = true;
                    }
                }

                connection.Close();
            }

            return retVar;
        }

        #endregion

        #region "UpdateAccount"

        /// <summary>
        /// Sends an UpdateAccounts request carrying only the number, name and report category.
        /// Other account fields are not part of the request. Failures are shown in a message box
        /// the same way as in AddAccountType, and nothing is returned.
        /// </summary>
        public static void UpdateAccount(LimeConnection connection, string number, string name , string reportcategory)
        {
            using (connection)
            {
                string xmlreq = "<request><function><name>UpdateAccounts</name><data><account><number>" + SecurityElement.Escape(number.Trim()) +
                                        "</number><name>" + SecurityElement.Escape(name.Trim()) + "</name><reportcategory>" + SecurityElement.Escape(reportcategory.Trim()) + "</reportcategory></account></data></function></request>";

                LimeResult result = connection.SendRequest(xmlreq, Convert.ToUInt32(xmlreq.Length));

                int status = result.GetStatus();
                string ErrorDesc = result.GetErrorDescription();

                if (status != 1000)
                {                   
                    string strError = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();                    
                    DevExpress.XtraEditors.XtraMessageBox.Show(strError);
                }
                else
                {
                    var dataReturn = result.GetDataBuffer();
                    // With status 1000, a reply containing "error" anywhere is treated as a failed
                    // update.
                    if (dataReturn.Contains("error"))
                        DevExpress.XtraEditors.XtraMessageBox.Show("The Account could not be updated.", "Update Account", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }

                connection.Close();
            }
        }

        #endregion

        #region "DeleteAccount"

        /// <summary>
        /// Sends a RemoveAccounts request for one trimmed, escaped account number. It returns true
        /// only when the status is 1000 and the reply text lacks "error".
        /// </summary>
        public static bool DeleteAccount(LimeConnection connection , string number)
        {
            bool retVar = false;

            using (connection)
            {
                string xmlreq = "<request><function><name>RemoveAccounts</name><data><accountnumber>" + SecurityElement.Escape(number.Trim()) +
                                        "</accountnumber></data></function></request>";

                LimeResult result = connection.SendRequest(xmlreq, Convert.ToUInt32(xmlreq.Length));

                int status = result.GetStatus();
                string ErrorDesc = result.GetErrorDescription();

                if (status != 1000)
                {                    
                    string strError = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();                    
                }
                else
                {
                    var dataReturn = result.GetDataBuffer();

                    if (!dataReturn.Contains("error"))
                    {
                        retVar = true;
                    }

                }

                connection.Close();
            }

            return retVar;
        }

        #endregion

        #region "ListPaymentTypes"

        /// <summary>
        /// Sends a ListPaymentTypes request and returns one record per paymenttype element, holding
        /// only its name. A missing name element gives a null Name rather than an exception.
        /// </summary>
        public static List<PaymentTypes> ListPaymentTypes(LimeConnection connection)
        {
            var retVar = new List<PaymentTypes>();

            using (connection)
            {
                string xmlreq = "<request><function><name>ListPaymentTypes</name></function></request>";

                LimeResult result = connection.SendRequest(xmlreq, Convert.ToUInt32(xmlreq.Length));

                int status = result.GetStatus();

                if (status != 1000)
                {                    
                    string strError = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();                    
                    return retVar;
                }
                else
                {
                    var dataReturn = result.GetDataBuffer();

                    var xdoc = XDocument.Parse(dataReturn);

                    var elements = from acc in xdoc.Descendants("paymenttype")
                                   select acc;


                    foreach (var child in elements)
                    {
                        PaymentTypes record = new PaymentTypes();
                        record.Name = (string)child.Element("name");

                        retVar.Add(record);
                    }

                    connection.Close();
                }

            }

            return retVar;

        }

        #endregion        

        #region "GetAccountDetails"

        /// <summary>
        /// Fetches one account's details. It builds the request with XmlWriter, which escapes the
        /// account number itself, so SecurityElement.Escape is not needed here. It returns a
        /// default AccountDetails when the status is not 1000 or the reply contains "error".
        /// </summary>
        public static AccountDetails GetAccountDetails(LimeConnection connection , string AccountNumber)
        {
            AccountDetails retVar = new AccountDetails();

            using (connection)
            {
                var builder = new StringBuilder();

                var settings = new XmlWriterSettings();
                settings.Indent = false;
                // Omitting the declaration and the indentation makes the request text start
                // directly at the request element, in the same compact form as the hand-built
                // requests elsewhere in this class.
                settings.OmitXmlDeclaration = true;

                // The builder is read only after this using block ends, because disposing the
                // writer flushes and closes any still-buffered output into the builder.
                using (var xmlwriter = XmlWriter.Create(builder, settings))
                {
                    xmlwriter.WriteStartElement("request");

                    xmlwriter.WriteStartElement("function");
                    xmlwriter.WriteStartElement("name");
                    xmlwriter.WriteString("GetAccountDetails");
                    // The five WriteEndElement calls close name, accountnumber, data, function and
                    // request in that order, so they must stay paired with the start calls above.
                    xmlwriter.WriteEndElement();

                    xmlwriter.WriteStartElement("data");
                    xmlwriter.WriteStartElement("accountnumber");
                    xmlwriter.WriteString(AccountNumber);
                    xmlwriter.WriteEndElement();
                    xmlwriter.WriteEndElement();

                    xmlwriter.WriteEndElement();

                    xmlwriter.WriteEndElement();
                }

                var rawString = builder.ToString();

                string xmlreq = rawString;

                LimeResult result = connection.SendRequest(xmlreq, Convert.ToUInt32(xmlreq.Length));

                int status = result.GetStatus();

                if (status != 1000)
                {                   
                    string strError = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();                   
                }
                else
                {
                    var dataReturn = result.GetDataBuffer();

                    if (!dataReturn.Contains("error"))
                    {
                        // The reply is parsed only after the "error" substring check, so a reply
                        // containing "error" is never parsed.
                        var xdoc = XDocument.Parse(dataReturn);

                        var elements = from acc in xdoc.Descendants("account")
                                       select acc;

                        // If the reply holds several account elements, each one overwrites the
                        // same object and the last one wins.
                        foreach (var child in elements)
                        {
                            // The number is copied from the argument rather than read from the
                            // reply.
                            retVar.GLAccountNo = AccountNumber;
                            retVar.GLAccountName = (string)child.Element("name");
                            retVar.GLParentAccount = (string)child.Element("parentaccount");
                            retVar.GLReportCategory = (string)child.Element("reportcategory");
                            retVar.GLAccountType = (string)child.Element("accounttype");
                            retVar.GLSubType = (string)child.Element("subtype");
                            // A missing active element throws ArgumentNullException here, after
                            // the earlier fields have already been set.
                            retVar.GLActive = (bool)child.Element("active");
                        }

                    }

                    connection.Close();
                }
            }

            return retVar;
        }

        #endregion

        #region "GetAccountTotals"

        /// <summary>
        /// Requests debit, credit and balance totals for one account between two dates. Each date
        /// is sent as a four-digit year, two-digit month and two-digit day, so any time of day is
        /// dropped. Totals stay 0 on a status other than 1000 or on a reply containing "error".
        /// </summary>
        public static AccountTotals GetAccountTotals(LimeConnection connection, DateTime FromDate , DateTime ToDate , string AccountNumber)
        {
            AccountTotals retVar = new AccountTotals();

            using (connection)
            {
                var builder = new StringBuilder();

                var settings = new XmlWriterSettings();
                settings.Indent = false;
                settings.OmitXmlDeclaration = true;

                using (var xmlwriter = XmlWriter.Create(builder, settings))
                {
                    xmlwriter.WriteStartElement("request");

                    xmlwriter.WriteStartElement("function");
                    xmlwriter.WriteStartElement("name");
                    xmlwriter.WriteString("GetAccountTotals");
                    xmlwriter.WriteEndElement();

                    // startdate and enddate are written inside data next to accountnumber. The
                    // three WriteEndElement calls at the end then close data, function and
                    // request.
                    xmlwriter.WriteStartElement("data");
                    xmlwriter.WriteStartElement("accountnumber");
                    xmlwriter.WriteString(AccountNumber);
                    xmlwriter.WriteEndElement();

                    xmlwriter.WriteStartElement("startdate");
                    xmlwriter.WriteString(FromDate.ToString("yyyy-MM-dd"));
                    xmlwriter.WriteEndElement();

                    xmlwriter.WriteStartElement("enddate");
                    xmlwriter.WriteString(ToDate.ToString("yyyy-MM-dd"));
                    xmlwriter.WriteEndElement();

                    xmlwriter.WriteEndElement();

                    xmlwriter.WriteEndElement();

                    xmlwriter.WriteEndElement();
                }

                var rawString = builder.ToString();

                string xmlreq = rawString;

                LimeResult result = connection.SendRequest(xmlreq, Convert.ToUInt32(xmlreq.Length));

                int status = result.GetStatus();

                if (status != 1000)
                {                    
                    string strError = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();                   
                }
                else
                {
                    var dataReturn = result.GetDataBuffer();

                    if (!dataReturn.Contains("error"))
                    {
                        var xdoc = XDocument.Parse(dataReturn);

                        // Every data element in the reply is read, and the last one sets the
                        // totals. A data element without debit, credit or balance children throws
                        // ArgumentNullException at the float cast.
                        var elements = from acc in xdoc.Descendants("data")
                                       select acc;

                        foreach (var child in elements)
                        {
                            retVar.Debit = (float)child.Element("debit");
                            retVar.Credit = (float)child.Element("credit");
                            retVar.Balance = (float)child.Element("balance");
                        }

                    }

                    connection.Close();
                }
            }

            return retVar;
        }

        #endregion

        #region "ListTransactions"

        /// <summary>
        /// Lists one account's transactions from FromDate to ToDate, both ends inclusive through
        /// the GTE and LTE operators, sorted by date ascending. Dates use the same yyyy-MM-dd text
        /// as GetAccountTotals. It returns an empty list on a status other than 1000 or on a reply
        /// containing "error".
        /// </summary>
        public static List<GLTransactions> ListTransactions(LimeConnection connection, DateTime FromDate , DateTime ToDate , string AccountNumber)
        {
            var retVar = new List<GLTransactions>();

            using (connection)
            {
                // The \" sequences in these literals are C# escapes for quote characters, so the
                // built string itself contains no backslashes from the template.
                string xmlreq = "<request><function><name>ListTransactions</name><data><filter><accountnumber operator=\"EQU\">" + SecurityElement.Escape(AccountNumber) + 
                    "</accountnumber><date operator=\"GTE\">" + FromDate.ToString("yyyy-MM-dd") +
                    "</date><date operator=\"LTE\">" + ToDate.ToString("yyyy-MM-dd") +
                    "</date></filter><sort order=\"ASC\">date</sort></data></function></request>";


                // This removes every backslash from the request, and the only possible source is
                // the account number. An account "12\3" is therefore sent as "123".
                string rawString = xmlreq.Replace( "\\" , string.Empty );

                LimeResult result = connection.SendRequest(rawString, Convert.ToUInt32(rawString.Length));

                int status = result.GetStatus();

                if (status != 1000)
                {                    
                    string strError = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();                   
                }
                else
                {
                    var dataReturn = result.GetDataBuffer();

                    if (!dataReturn.Contains("error"))
                    {
                        var xdoc = XDocument.Parse(dataReturn);

                        var elements = from acc in xdoc.Descendants("transaction")
                                       select acc;

                        foreach (var child in elements)
                        {
                            GLTransactions record = new GLTransactions();
                            record.ID = (string)child.Element("id");
                            record.TraceNumber = (string)child.Element("tracenumber");
                            // AccountNumber is taken from the argument, so every record carries
                            // the filter value exactly as passed, untrimmed.
                            record.AccountNumber = AccountNumber;
                            record.Reference = (string)child.Element("reference");
                            // The DateTime cast parses XML date text and throws FormatException on
                            // text it cannot read, which aborts the whole list.
                            record.TransDate = (DateTime)child.Element("date");
                            record.Description = (string)child.Element("description");
                            record.Currency = (string)child.Element("currency");
                            record.DebitAmount = (float)child.Element("debitamount");
                            record.CreditAmount = (float)child.Element("creditamount");

                            retVar.Add(record);

                        }

                    }

                    connection.Close();
                }

            }

            return retVar;
        }

        #endregion

        #region "ListTransactionsExtra"

        /// <summary>
        /// Lists all transactions sharing a trace number, across accounts, and adds each account's
        /// name. The account list is loaded first through a connection obtained from
        /// Classes.LLConnection.GetConnection(), and the passed connection is used only for the
        /// ListTransactionsEx request. The result is empty on a status other than 1000 or on a
        /// reply containing "error".
        /// </summary>
        public static List<GLTransactionsEx> ListTransactionsExtra(LimeConnection connection, string TraceNumber)
        {
            var retVar = new List<GLTransactionsEx>();

            var accounts = new List<GLMainAccounts>();
            // ListAccounts returns an empty list when its request fails. The name lookup below
            // then throws for the first transaction found.
            accounts = ListAccounts(Classes.LLConnection.GetConnection());

            using (connection)
            {
                string xmlreq = "<request><function><name>ListTransactionsEx</name><data><filter><tracenumber operator=\"EQU\">" +
                    SecurityElement.Escape(TraceNumber) +
                    "</tracenumber></filter><sort order=\"ASC\">date</sort></data></function></request>";


                // Strips any backslash that came in through the trace number, the same way as in
                // ListTransactions.
                string rawString = xmlreq.Replace("\\", string.Empty);

                LimeResult result = connection.SendRequest(rawString, Convert.ToUInt32(rawString.Length));

                int status = result.GetStatus();

                if (status != 1000)
                {                    
                    string strError = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();                   
                }
                else
                {
                    var dataReturn = result.GetDataBuffer();

                    if (!dataReturn.Contains("error"))
                    {
                        var xdoc = XDocument.Parse(dataReturn);

                        var elements = from acc in xdoc.Descendants("transaction")
                                       select acc;

                        foreach (var child in elements)
                        {
                            GLTransactionsEx record = new GLTransactionsEx();
                            record.ID = (string)child.Element("id");
                            record.TraceNumber = (string)child.Element("tracenumber");
                            record.AccountNumber = (string)child.Element("accountnumber");
                            // Both sides are trimmed, so a reply number "4100 " matches account
                            // "4100". First() throws InvalidOperationException when the number is
                            // missing from the account list, and a missing accountnumber element
                            // throws NullReferenceException at Trim.
                            record.AccountName = accounts.Where(x => x.GLAccountNo.Trim() == record.AccountNumber.Trim()).Select(x => x.GLAccountName).First();
                            record.EntityType = (string)child.Element("entitytype");
                            record.EntityReference = (string)child.Element("entityreference");
                            record.EntityName = (string)child.Element("entityname");
                            record.SourceType = (string)child.Element("sourcetype");
                            record.SourceReference = (string)child.Element("sourcereference");
                            record.Reference = (string)child.Element("reference");
                            record.TransDate = (DateTime)child.Element("date");
                            record.Description = (string)child.Element("description");
                            record.Currency = (string)child.Element("currency");
                            record.DebitAmount = (float)child.Element("debitamount");
                            record.CreditAmount = (float)child.Element("creditamount");

                            retVar.Add(record);

                        }

                    }

                    connection.Close();
                }

            }

            return retVar;
        }

        #endregion

        #region "Expense Accounts"

        /// <summary>
        /// Keeps accounts whose type text is exactly "Expense" (an ordinal, case-sensitive
        /// comparison). It labels each as "name - number", for example "Rent - 5100", and sorts by
        /// that label, so the number breaks ties between equal names. The passed connection is
        /// consumed by ListAccounts.
        /// </summary>
        public static List<GLExpenseAccountsList> ListExpenseAccounts(LimeConnection connection)
        {
            var accounts = new List<GLMainAccounts>();
            accounts = ListAccounts(connection);

            var retVar = new List<GLExpenseAccountsList>();

            foreach (var acc in accounts)
            {
                if (acc.GLAccountType == "Expense")
                {
                    var record = new GLExpenseAccountsList();
                    record.GLAccountNo = acc.GLAccountNo;
                    record.GLAccountName = acc.GLAccountName + " - " + acc.GLAccountNo;

                    retVar.Add(record);
                }
            }

            // OrderBy compares the labels with the default string comparer and keeps the input
            // order for equal keys.
            List<GLExpenseAccountsList> sortedList = retVar.OrderBy(x => x.GLAccountName).ToList();

            return sortedList;
        }


        /// <summary>
        /// Same as ListExpenseAccounts but without the type filter, so every account from
        /// ListAccounts is returned as a "name - number" label sorted by that label.
        /// </summary>
        public static List<GLExpenseAccountsList> ListAllAccounts(LimeConnection connection)
        {
            var accounts = new List<GLMainAccounts>();
            accounts = ListAccounts(connection);

            var retVar = new List<GLExpenseAccountsList>();

            foreach (var acc in accounts)
            {               
                    var record = new GLExpenseAccountsList();
                    record.GLAccountNo = acc.GLAccountNo;
                    record.GLAccountName = acc.GLAccountName + " - " + acc.GLAccountNo;
                    retVar.Add(record);                
            }

            List<GLExpenseAccountsList> sortedList = retVar.OrderBy(x => x.GLAccountName).ToList();

            return sortedList;
        }

        /// <summary>
        /// Keeps accounts whose type text is exactly "Income" and uses the plain name as the label.
        /// Because OrderBy is stable and ListAccounts has already sorted by number, accounts with
        /// equal names keep account-number order.
        /// </summary>
        public static List<GLExpenseAccountsList> ListIncomeAccountsNameOnly(LimeConnection connection)
        {
            var accounts = new List<GLMainAccounts>();
            accounts = ListAccounts(connection);

            var retVar = new List<GLExpenseAccountsList>();

            foreach (var acc in accounts)
            {
                if (acc.GLAccountType == "Income")
                {
                    var record = new GLExpenseAccountsList();
                    record.GLAccountNo = acc.GLAccountNo;
                    record.GLAccountName = acc.GLAccountName;

                    retVar.Add(record);
                }
            }

            List<GLExpenseAccountsList> sortedList = retVar.OrderBy(x => x.GLAccountName).ToList();

            return sortedList;
        }

        /// <summary>
        /// Identical to ListIncomeAccountsNameOnly except that it matches the type text "Expense".
        /// </summary>
        public static List<GLExpenseAccountsList> ListExpenseAccountsNameOnly(LimeConnection connection)
        {
            var accounts = new List<GLMainAccounts>();
            accounts = ListAccounts(connection);

            var retVar = new List<GLExpenseAccountsList>();

            foreach (var acc in accounts)
            {
                if (acc.GLAccountType == "Expense")
                {
                    var record = new GLExpenseAccountsList();
                    record.GLAccountNo = acc.GLAccountNo;
                    record.GLAccountName = acc.GLAccountName;

                    retVar.Add(record);
                }
            }

            List<GLExpenseAccountsList> sortedList = retVar.OrderBy(x => x.GLAccountName).ToList();

            return sortedList;
        }

        /// <summary>
        /// Identical to ListIncomeAccountsNameOnly except that it matches the type text "Asset".
        /// </summary>
        public static List<GLExpenseAccountsList> ListAssetAccountsNameOnly(LimeConnection connection)
        {
            var accounts = new List<GLMainAccounts>();
            accounts = ListAccounts(connection);

            var retVar = new List<GLExpenseAccountsList>();

            foreach (var acc in accounts)
            {
                if (acc.GLAccountType == "Asset")
                {
                    var record = new GLExpenseAccountsList();
                    record.GLAccountNo = acc.GLAccountNo;
                    record.GLAccountName = acc.GLAccountName;

                    retVar.Add(record);
                }
            }

            List<GLExpenseAccountsList> sortedList = retVar.OrderBy(x => x.GLAccountName).ToList();

            return sortedList;
        }

        /// <summary>
        /// Identical to ListIncomeAccountsNameOnly except that it matches the type text
        /// "Liability".
        /// </summary>
        public static List<GLExpenseAccountsList> ListLiabilityAccountsNameOnly(LimeConnection connection)
        {
            var accounts = new List<GLMainAccounts>();
            accounts = ListAccounts(connection);

            var retVar = new List<GLExpenseAccountsList>();

            foreach (var acc in accounts)
            {
                if (acc.GLAccountType == "Liability")
                {
                    var record = new GLExpenseAccountsList();
                    record.GLAccountNo = acc.GLAccountNo;
                    record.GLAccountName = acc.GLAccountName;

                    retVar.Add(record);
                }
            }

            List<GLExpenseAccountsList> sortedList = retVar.OrderBy(x => x.GLAccountName).ToList();

            return sortedList;
        }

        /// <summary>
        /// Identical to ListIncomeAccountsNameOnly except that it matches the type text "Equity".
        /// </summary>
        public static List<GLExpenseAccountsList> ListEquityAccountsNameOnly(LimeConnection connection)
        {
            var accounts = new List<GLMainAccounts>();
            accounts = ListAccounts(connection);

            var retVar = new List<GLExpenseAccountsList>();

            foreach (var acc in accounts)
            {
                if (acc.GLAccountType == "Equity")
                {
                    var record = new GLExpenseAccountsList();
                    record.GLAccountNo = acc.GLAccountNo;
                    record.GLAccountName = acc.GLAccountName;

                    retVar.Add(record);
                }
            }

            List<GLExpenseAccountsList> sortedList = retVar.OrderBy(x => x.GLAccountName).ToList();

            return sortedList;
        }
        #endregion


        /// <summary>
        /// Classifies a number by checking database tables in a fixed order and returning at the
        /// first hit. The order is supplier invoice number, supplier invoice ID, customer invoice,
        /// credit note, GRV, CCV, customer and then supplier. A number that exists in more than one
        /// table gets the earliest type, so a value that is both a supplier invoice number and a
        /// customer invoice number yields SuppInvoice. Each table is probed in its own new data
        /// context, which is disposed before the next one opens.
        /// </summary>
        public static TransactionDocumentType GetTransactionDocumentType(string DocNumber)
        {
            var retVar = TransactionDocumentType.Customer;

            //-- Suppplier Invoice
            using (var db = new MelvinixDataContext())
            {

                // The predicate reads as (a == b) == true because == is left-associative, so it is
                // the same as plain equality of the two trimmed strings.
                var TransType = db.SupplierInvoiceHeaders.
                            Any(x => x.SupplierInvoiceNumber.Trim() == DocNumber.Trim() == true);

                if (TransType == true)
                {
                    retVar = TransactionDocumentType.SuppInvoice;
                    return retVar;
                }

                // The numeric ID is compared as text, so "42" matches the supplier invoice with ID
                // 42 only if no supplier invoice number equal to "42" was found first.
                TransType = db.SupplierInvoiceHeaders.
                            Any(x => x.ID.ToString().Trim() == DocNumber.Trim() == true);

                if (TransType == true)
                {
                    retVar = TransactionDocumentType.SuppInvoiceID;
                    return retVar;
                }
            }

            //-- Customer Invoices
            using (var db = new MelvinixDataContext())
            {

                var TransType = db.InvoiceHeaders.
                            Any(x => x.InvoiceNumber.Trim() == DocNumber.Trim() == true);

                if (TransType == true)
                {
                    retVar = TransactionDocumentType.CustInvoice;
                    return retVar;
                }
            }

            //--Customer Credits
            using (var db = new MelvinixDataContext())
            {

                var TransType = db.CreditNoteHeaders.
                            Any(x => x.CreditNoteNumber.Trim() == DocNumber.Trim() == true);

                if (TransType == true)
                {
                    retVar = TransactionDocumentType.CustCredit;
                    return retVar;
                }
            }

            //-- Supplier GRVs
            using (var db = new MelvinixDataContext())
            {

                var TransType = db.GRVHeaders.
                            Any(x => x.GRVNumber.Trim() == DocNumber.Trim() == true);

                if (TransType == true)
                {
                    retVar = TransactionDocumentType.SuppGrv;
                    return retVar;
                }
            }

            //-- Supplier CCVs
            using (var db = new MelvinixDataContext())
            {

                var TransType = db.CCVHeaders.
                            Any(x => x.CCVNumber.Trim() == DocNumber.Trim() == true);

                if (TransType == true)
                {
                    retVar = TransactionDocumentType.SuppCCV;
                    return retVar;
                }
            }

            //-- Customer 
            using (var db = new MelvinixDataContext())
            {

                var TransType = db.Customers.
                            Any(x => x.CustomerNumber.Trim() == DocNumber.Trim() == true);

                if (TransType == true)
                {
                    // This equals the default value, but returning here still stops the supplier
                    // check from running.
                    retVar = TransactionDocumentType.Customer;
                    return retVar;
                }
            }

            //-- Supplier
            using (var db = new MelvinixDataContext())
            {

                var TransType = db.Suppliers.
                            Any(x => x.SupplierNumber.Trim() == DocNumber.Trim() == true);

                if (TransType == true)
                {
                    retVar = TransactionDocumentType.Supplier;
                    return retVar;
                }
            }
            

            // Reached only when no table matched. The caller receives Customer, the same as a real
            // customer match.
            return retVar;
        }

        #endregion
    }
}
