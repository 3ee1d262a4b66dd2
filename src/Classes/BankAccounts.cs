/*
 * Talks to an external accounting service through a LimeConnection: each method builds an XML
 * request string, sends it, checks the returned status and reads the XML data buffer with LINQ to
 * XML. ListBankAccounts turns every bankaccount element into a BankAccountList object.
 * UpdateBankAccount and AddBankAccount send the same bankaccount fields under different function
 * names and report success as a bool. Every method wraps the passed connection in a using block,
 * so the connection is disposed when the method returns and a new one is needed for the next call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Security;
using LimeAPI_MSVS2010;

namespace NorlaNo.Classes
{
    public static class BankAccounts
    {
        #region List Bank Accounts
        /// <summary>
        /// List Bank Accounts
        /// </summary>
        /// <param name="connection">LimeApi Connection</param>
        public static List<BankAccountList> ListBankAccounts(LimeAPI_MSVS2010.LimeConnection connection)
        {

            // Created before the request so the method returns an empty list, never null, when the
            // status is not 1000 or no bankaccount element exists.
            List<BankAccountList> accounts = new List<BankAccountList>();
            using (connection)
            {
                string xmlRequest = "<request><function><name>ListBankAccounts</name></function></request>";
                LimeResult result = connection.SendRequest(xmlRequest, Convert.ToUInt32(xmlRequest.Length));
                result.GetStatus();
                if (1000 == result.GetStatus())
                {
                    // Descendants finds bankaccount elements at any depth, so the exact nesting of
                    // the response does not matter.
                    XDocument doc = XDocument.Parse(result.GetDataBuffer());
                    //Loops through the nodes contained in the document
                    foreach (XElement acc in from acc in doc.Descendants("bankaccount") select acc)
                    {
                        BankAccountList k = new BankAccountList();
                        // The string casts return null when an element is absent, so missing text
                        // fields simply come through as null.
                        k.Name = (string)acc.Element("name");
                        k.Category = (string)acc.Element("category");
                        k.Institution = (string)acc.Element("institution");
                        k.InstitutionAccount = (string)acc.Element("institutionaccount");
                        k.BranchName = (string)acc.Element("branchname");
                        k.BranchCode = (string)acc.Element("branchcode");
                        k.Description = (string)acc.Element("description");
                        k.AccountNumber = (string)acc.Element("accountnumber");
                        // The bool casts, unlike the string ones, throw if active or default is
                        // absent or does not hold a boolean value, which aborts the whole listing.
                        k.Active = (bool)acc.Element("active");
                        k.Default = (bool)acc.Element("default");
                        accounts.Add(k);
                    }
                    connection.Close();
                }
            }

            return accounts;
        }
        #endregion
        /// <summary>
        /// Flat holder for one bank account as returned by ListBankAccounts; AccountSession keeps a
        /// session list of these.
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
        }
        #region Maintain Bank Account
        /// <summary>
        /// Save Bank Account
        /// </summary>
        /// <returns>true/false</returns>
        public static bool UpdateBankAccount(LimeAPI_MSVS2010.LimeConnection connection, string AccountName, string Category, string Institution, string BankAccountNumber, string BranchName, string BranchCode, string Description, string AccountNumber, bool Active, bool Default)
        {
            //XML
            bool saved = false;
            using (connection)
            {
                // Each text argument is trimmed and passed through SecurityElement.Escape, so for
                // example " A&B " becomes A&amp;B. Every string must be non-null, since Trim on
                // null throws. Active and Default are written with bool.ToString, giving True or
                // False.
                string xmlRequest = "<request><function><name>UpdateBankAccount</name><data><bankaccount><name>" + SecurityElement.Escape(AccountName.Trim()) + "</name><category>" + SecurityElement.Escape(Category.Trim()) + "</category><institution>" + SecurityElement.Escape(Institution.Trim()) + "</institution><institutionaccount>" + SecurityElement.Escape(BankAccountNumber.Trim()) + "</institutionaccount><branchname>" + SecurityElement.Escape(BranchName.Trim()) + "</branchname><branchcode>" + SecurityElement.Escape(BranchCode.Trim()) + "</branchcode><description>" + SecurityElement.Escape(Description.Trim()) + "</description><accountnumber>" + SecurityElement.Escape(AccountNumber.Trim()) + "</accountnumber><active>" + Active.ToString() + "</active><default>" + Default.ToString() + "</default></bankaccount></data></function></request>";

                LimeResult result = connection.SendRequest(xmlRequest, Convert.ToUInt32(xmlRequest.Length));
                result.GetStatus();
                result.GetErrorDescription();

                // Evaluates the result
                if (1000 == result.GetStatus())
                {
                    string resp = result.GetDataBuffer();
                    // Success needs both status 1000 and a buffer with no occurrence of the
                    // lowercase text error anywhere in it; the match is case-sensitive.
                    if (!resp.Contains("error"))
                    {
                        saved = true;
                    }
                }
                // Close runs on every path here, and the using block then disposes the connection
                // as well.
                connection.Close();
            }
            return saved;
        }
        #endregion
        #region Maintain Bank Account
        /// <summary>
        /// Save Bank Account
        /// </summary>
        /// <returns>true/false</returns>
        public static bool AddBankAccount(LimeAPI_MSVS2010.LimeConnection connection, string AccountName, string Category, string Institution, string BankAccountNumber, string BranchName, string BranchCode, string Description, string AccountNumber, bool Active, bool Default)
        {
            //XML
            bool saved = false;
            using (connection)
            {
                // Same fields, trimming and escaping as UpdateBankAccount; only the function name
                // CreateBankAccount differs.
                string xmlRequest = "<request><function><name>CreateBankAccount</name><data><bankaccount><name>" + SecurityElement.Escape(AccountName.Trim()) + "</name><category>" + SecurityElement.Escape(Category.Trim()) + "</category><institution>" + SecurityElement.Escape(Institution.Trim()) + "</institution><institutionaccount>" + SecurityElement.Escape(BankAccountNumber.Trim()) + "</institutionaccount><branchname>" + SecurityElement.Escape(BranchName.Trim()) + "</branchname><branchcode>" + SecurityElement.Escape(BranchCode.Trim()) + "</branchcode><description>" + SecurityElement.Escape(Description.Trim()) + "</description><accountnumber>" + SecurityElement.Escape(AccountNumber.Trim()) + "</accountnumber><active>" + Active.ToString() + "</active><default>" + Default.ToString() + "</default></bankaccount></data></function></request>";

                LimeResult result = connection.SendRequest(xmlRequest, Convert.ToUInt32(xmlRequest.Length));
                result.GetStatus();
                result.GetErrorDescription();

                // Evaluates the result
                if (1000 == result.GetStatus())
                {
                    string resp = result.GetDataBuffer();
                    // Same success test as UpdateBankAccount: status 1000 and no lowercase error
                    // text in the buffer.
                    if (!resp.Contains("error"))
                    {
                        saved = true;
                        
                    }
                }
                connection.Close();
            }
            return saved;
        }
        #endregion

    }
}
