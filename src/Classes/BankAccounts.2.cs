/*
 * Wraps three bank-account calls to the Lime service: listing every account, updating one and
 * creating one. Each method builds an XML request string, sends it over the connection it is
 * given, and treats any status other than 1000 as a failed request. Listing parses the reply into
 * BankAccountList objects. Update and create return true only when the status is 1000 and the
 * reply text does not contain "error". Every method disposes the connection it receives, so the
 * caller needs a new connection for each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Security;
using LimeAPI_MSVS2010;
using LLConnection;

namespace NorlaNo.Classes
{
    public static class BankAccounts
    {
        #region Bank Accounts Functions
        /// <summary>
        /// One account as read from a "bankaccount" element of the list reply. The string fields
        /// are null when their element is absent, while Active and Default must always be present
        /// in the reply.
        /// </summary>
        public class BankAccountList
        {
            public string Name { get; set; }
            public string Category { get; set; }
            public string Institution { get; set; }
            public string InstitutionAccount { get; set; }
            public string BranchName { get; set; }
            public string BranchCode { get; set; }
            public string Description { get; set; }
            public string AccountNumber { get; set; }
            public bool Active { get; set; }
            public bool Default { get; set; }

            public BankAccountList() { }
        }

        /// <summary>
        /// Sends ListBankAccounts and turns every "bankaccount" element into a BankAccountList, in
        /// document order. A failed request and a reply with no accounts both return an empty list,
        /// and the error text is kept only in a local variable.
        /// </summary>
        public static List<BankAccountList> ListBankAccounts(LimeConnection connection)
        {
            //return a list of bank accounts
            List<BankAccountList> accountsList = new List<BankAccountList>();
            //return error message if not empty
            string ErrorMessage = "";

            // The using block disposes the caller's connection when the method ends, whether it
            // returns normally or throws.
            using (connection)
            {
                LimeResult result;
                // function to list all Bank Accounts
                string LimeRequest = "<request><function><name>ListBankAccounts</name></function></request>";
                // The length passed is the string's character count.
                result = connection.SendRequest(LimeRequest, Convert.ToUInt32(LimeRequest.Length));
                int Status = result.GetStatus();
                // Only status 1000 leads to parsing. For any other status the list stays empty.
                if (1000 != result.GetStatus())
                {
                    ErrorMessage = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();

                }
                else
                {
                    string ResultString = result.GetDataBuffer();
                    // An unparseable reply throws XmlException out of this method, after the
                    // connection has been disposed.
                    XDocument xdoc = XDocument.Parse(ResultString);
                    // Descendants finds "bankaccount" elements at any depth, so the exact nesting
                    // in the reply does not matter.
                    IEnumerable<XElement> bankAccounts =
                        from acc in xdoc.Descendants("bankaccount")
                        select acc;
                    foreach (XElement account in bankAccounts)
                    {
                        //convert XElement to BankAccountList object then add to list
                        BankAccountList bankAccount = new BankAccountList();

                        // Casting a missing element to string gives null rather than throwing, so
                        // absent text fields simply stay null.
                        bankAccount.Name = (string)account.Element("name");
                        bankAccount.Category = (string)account.Element("category");
                        bankAccount.Institution = (string)account.Element("institution");
                        bankAccount.InstitutionAccount = (string)account.Element("institutionaccount");
                        bankAccount.BranchName = (string)account.Element("branchname");
                        bankAccount.BranchCode = (string)account.Element("branchcode");
                        bankAccount.Description = (string)account.Element("description");
                        bankAccount.AccountNumber = (string)account.Element("accountnumber");
                        // Casting to bool throws when the element is missing or its text is not a
                        // valid boolean, and that aborts the whole listing.
                        bankAccount.Active = (bool)account.Element("active");
                        bankAccount.Default = (bool)account.Element("default");


                        accountsList.Add(bankAccount);
                    }
                    connection.Close();

                }
            }
            return accountsList;
        }

        /// <summary>
        /// Sends UpdateBankAccount with every field of one account and returns true only when the
        /// service accepts it. Every string parameter must be non-null, because each one is
        /// trimmed. BankAccountNumber is written to "institutionaccount" and AccountNumber to
        /// "accountnumber".
        /// </summary>
        public static bool UpdateBankAccount(LimeConnection connection,
            string AccountName,
            string Category,
            string Institution,
            string BankAccountNumber,
            string BranchName,
            string BranchCode,
            string Description,
            string AccountNumber,
            bool Active,
            bool Default)
        {
            string ErrorMessage = "";

            var success = false;
            // function to update a bank account
            using (connection)
            {
                LimeResult result;
                // Values are trimmed and then escaped, so text with <, >, & or quotes stays inside
                // its element, e.g. "  R&D " is sent as R&amp;D. The bools are written by ToString
                // as True or False.
                var lime_request = "<request><function><name>UpdateBankAccount</name>" + 
                    "<data><bankaccount>" + 
                    "<name>" + SecurityElement.Escape(AccountName.Trim()) + "</name>" +
        			"<category>"+ SecurityElement.Escape(Category.Trim()) +"</category>" +
        			"<institution>"+ SecurityElement.Escape(Institution.Trim()) +"</institution>" +
        			"<institutionaccount>"+ SecurityElement.Escape(BankAccountNumber.Trim()) +"</institutionaccount>" +
        			"<branchname>"+ SecurityElement.Escape(BranchName.Trim())+"</branchname>" +
        			"<branchcode>"+ SecurityElement.Escape(BranchCode.Trim()) +"</branchcode>" +
        			"<description>"+ SecurityElement.Escape(Description.Trim()) +"</description>" +
        			"<accountnumber>"+ SecurityElement.Escape(AccountNumber.Trim()) +"</accountnumber>" +
        			"<active>"+ Active.ToString() +"</active>" +
        			"<default>"+ Default.ToString() +"</default>" +
                    "</bankaccount></data>" +
        			"</function></request>";

                // The length is the character count of the finished request, taken after escaping,
                // so "R&amp;D" counts as 8.
                result = connection.SendRequest(lime_request, Convert.ToUInt32(lime_request.Length));
                int nStatus = result.GetStatus();
                string strValue = result.GetErrorDescription();

                if (1000 != result.GetStatus())
                {
                    ErrorMessage = "Request failed: " + Convert.ToString(result.GetStatus()) + " " +
                                    result.GetErrorDescription();

                }
                else
                {

                    string pszResult = result.GetDataBuffer();
                    // This is a plain, case-sensitive substring test on the whole reply. Any
                    // occurrence of "error", in any element or text, makes the result false even
                    // though the status was 1000.
                    if (1000 == result.GetStatus() && !(pszResult.Contains("error")))
                    {
                        success = true;
                    }             

                }
                connection.Close();
            }

            return (success);
        }


        /// <summary>
        /// Builds the same request body as UpdateBankAccount but names the function
        /// CreateBankAccount. It has the same non-null rule for string parameters and the same way
        /// of deciding success.
        /// </summary>
        public static bool AddBankAccount(LimeConnection connection,
        string AccountName,
        string Category,
        string Institution,
        string BankAccountNumber,
        string BranchName,
        string BranchCode,
        string Description,
        string AccountNumber,
        bool Active,
        bool Default)
        {
            string ErrorMessage = "";

            var success = false;
            // function to create a bank account
            using (connection)
            {
                LimeResult result;
                // The values are trimmed and then escaped, as in UpdateBankAccount, and each
                // parameter maps to the same element name.
                var lime_request = "<request><function><name>CreateBankAccount</name>" +
                    "<data><bankaccount>" +
                    "<name>" + SecurityElement.Escape(AccountName.Trim()) + "</name>" +
        			"<category>"+ SecurityElement.Escape(Category.Trim()) +"</category>" +
        			"<institution>"+ SecurityElement.Escape(Institution.Trim()) +"</institution>" +
        			"<institutionaccount>"+ SecurityElement.Escape(BankAccountNumber.Trim()) +"</institutionaccount>" +
        			"<branchname>"+ SecurityElement.Escape(BranchName.Trim())+"</branchname>" +
        			"<branchcode>"+ SecurityElement.Escape(BranchCode.Trim()) +"</branchcode>" +
        			"<description>"+ SecurityElement.Escape(Description.Trim()) +"</description>" +
        			"<accountnumber>"+ SecurityElement.Escape(AccountNumber.Trim()) +"</accountnumber>" +
        			"<active>"+ Active.ToString() +"</active>" +
        			"<default>"+ Default.ToString() +"</default>" +
                    "</bankaccount></data>" +
        			"</function></request>";

                result = connection.SendRequest(lime_request, Convert.ToUInt32(lime_request.Length));
                int nStatus = result.GetStatus();
                string strValue = result.GetErrorDescription();

                if (1000 != result.GetStatus())
                {
                    ErrorMessage = "Request failed: " + Convert.ToString(result.GetStatus()) + " " +
                                    result.GetErrorDescription();

                }
                else
                {

                    string pszResult = result.GetDataBuffer();
                    // The result is false when the status is not 1000 or when the reply text
                    // contains "error".
                    if (1000 == result.GetStatus() && !(pszResult.Contains("error")))
                    {
                        success = true;
                    }             

                }
                connection.Close();
            }

            return (success);
        }
        #endregion

    }
}
