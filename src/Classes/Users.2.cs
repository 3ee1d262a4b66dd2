/*
 * Reads users from two sources: a remote server reached through a LimeConnection, which answers an
 * XML request with a user list, and the AccUserRights table read through a LINQ to SQL data
 * context. Each database method opens its own short-lived context, looks a user up by name, and
 * then answers a yes/no question, returns or changes the stored password, or copies that user's
 * right flags into static PublicVariables fields. LoadUserRights is the only method that writes
 * shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using NorlaNo.Classes;
using LimeAPI_MSVS2010;
using System.Xml.Linq;
using System.Collections.Generic;

namespace NorlaNo.Classes
{
    /// <summary>
    /// Stateless helpers; every member is static and keeps nothing between calls.
    /// </summary>
    public static class Users
    {
        /// <summary>
        /// One entry parsed from a user element in the server's reply; each property holds the text
        /// of the matching child element, or null when that child is absent.
        /// </summary>
        public class UserList
        {
            public string ID { get; set; }
            public string FullName { get; set; }
            public string Name { get; set; }
            public string Group { get; set; }
            public string EmailAddress { get; set; }
        }

        /// <summary>
        /// Sends a fixed ListUsers request and throws, with the status and error text, on any
        /// status other than 1000. Otherwise it parses the returned buffer and maps every user
        /// element to a UserList in document order.
        /// </summary>
        public static List<UserList> ListUsers(LimeConnection connection)
        {
            List<UserList> clientList = new List<UserList>();

            // The using block disposes the connection the caller passed in, so that instance
            // cannot be reused after this call returns or throws.
            using (connection) //Your LimeAPILimeConnection instance
            {
                //Construct the request data.
                //---------------------------
                string requestData = "<request><function><name>ListUsers</name></function></request>";

                //Send the request to the server.
                //----------------------------------------------------
                LimeResult lObj = connection.SendRequest(requestData, Convert.ToUInt32(requestData.Length));

                if (Convert.ToInt32(lObj.GetStatus()) != 1000)
                {
                    var errorList = "Request failed: " + Convert.ToString(lObj.GetStatus()) + " " + lObj.GetErrorDescription();
                    throw new Exception(errorList);
                }
                else
                {
                    string xmlString = lObj.GetDataBuffer();

                    XDocument xdoc = XDocument.Parse(xmlString);

                    // Descendants finds user elements at any depth, not just direct children of
                    // the root; a reply with no user elements yields an empty list.
                    var c = from acc in xdoc.Descendants("user")
                            select acc;

                    foreach (XElement a in c)
                    {
                        clientList.Add(new UserList()
                        {
                            Name = (string)a.Element("name"),
                            FullName = (string)a.Element("fullname"),
                            ID = (string)a.Element("id"),
                            Group = (string)a.Element("group"),
                            EmailAddress = (string)a.Element("emailaddress")
                        });
                    }

                    connection.Close();
                }
            }

            return clientList;
        }

        /// <summary>
        /// Takes the first row whose name equals UserName after both sides are trimmed and
        /// upper-cased, so " admin " matches "ADMIN", then copies every right flag into
        /// PublicVariables. When no row matches it throws InvalidOperationException and leaves
        /// PublicVariables untouched.
        /// </summary>
        public static void LoadUserRights(string UserName)
        {
            using (AccoutingLINQDataContext db = new AccoutingLINQDataContext())
            {
                AccUserRight GetUserRight = new AccUserRight();
                GetUserRight = db.AccUserRights.Where(x => x.UserName.Trim().ToUpper() == UserName.Trim().ToUpper()).FirstOrDefault();
                if (GetUserRight == null)
                    throw new InvalidOperationException("No user rights found for user " + UserName);

                // The stored spelling of the name is kept, not the caller's, so
                // PublicVariables.UserName may differ in case or spacing from the input.
                PublicVariables.UserName = GetUserRight.UserName;

                PublicVariables.IsActive = GetUserRight.IsActive;
                PublicVariables.IsMaster = GetUserRight.IsMaster;

                PublicVariables.EditGL = GetUserRight.EditGL;
                PublicVariables.EditBankAccounts = GetUserRight.EditBankAccounts;
                PublicVariables.EditInventoryGroupAccounts = GetUserRight.EditInventoryGroupAccounts;
                PublicVariables.ProcCashBookTransactions = GetUserRight.ProcCashBookTransactions;
                PublicVariables.ProcListPayments = GetUserRight.ProcListPayments;
                PublicVariables.ProcListReceipts = GetUserRight.ProcListReceipts;
                PublicVariables.ProcReconCashBook = GetUserRight.ProcReconCashBook;
                PublicVariables.ProcAllocateReceipts = GetUserRight.ProcAllocateReceipts;
                PublicVariables.ProcAllocatePayments = GetUserRight.ProcAllocatePayments;
                PublicVariables.ProcJournals = GetUserRight.ProcJournals;
                PublicVariables.ProcYEJournals = GetUserRight.ProcYEJournals;
                PublicVariables.ProcImportBankStatements = GetUserRight.ProcImportBankStatements;
                PublicVariables.GLAdd = GetUserRight.GLAdd;
                PublicVariables.GLEdit = GetUserRight.GLEdit;
                PublicVariables.GLDelete = GetUserRight.GLDelete;
                PublicVariables.GLView = GetUserRight.GLView;

                PublicVariables.RepBalanceSheet = GetUserRight.RepBalanceSheet;
                PublicVariables.RepGL = GetUserRight.RepGL;
                PublicVariables.RepIncomeStatement = GetUserRight.RepIncomeStatement;
                PublicVariables.RepTaxReport = GetUserRight.RepTaxReport;
                PublicVariables.RepTrialBalance = GetUserRight.RepTrialBalance;
                PublicVariables.RepCSV = GetUserRight.RepCSV;

                PublicVariables.OptionsSysConfig = GetUserRight.OptionsSysConfig;
                PublicVariables.OptionsAccounts = GetUserRight.OptionsAccounts;
                PublicVariables.OptionsCompanyInfo = GetUserRight.OptionsCompanyInfo;
                PublicVariables.OptionsUsers = GetUserRight.OptionsUsers;

                PublicVariables.AllowProcessing = GetUserRight.AllowProcessing;
            }
        }

        /// <summary>
        /// Returns the IsMaster flag of the first row whose name matches as given, with no trimming
        /// or case folding. It returns false when no row matches and also when the query throws,
        /// because the exception is caught and discarded.
        /// </summary>
        public static bool IsMaster(string UserName)
        {
            bool IsMaster = false;

            try
            {
                using (AccoutingLINQDataContext db = new AccoutingLINQDataContext())
                {
                    IsMaster = db.AccUserRights
                        .Where(U => U.UserName == UserName)
                        .Select(U => U.IsMaster)
                        .FirstOrDefault();
                }
            }
            catch (Exception)
            {
            }

            return IsMaster;
        }

        /// <summary>
        /// True when at least one row has exactly this name; database errors are rethrown
        /// unchanged.
        /// </summary>
        public static bool CheckUserName(string UserName)
        {
            try
            {
                using (AccoutingLINQDataContext db = new AccoutingLINQDataContext())
                {
                    return db.AccUserRights
                        .Where(U => U.UserName == UserName)
                        .FirstOrDefault() == null ? false : true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// True when a row matches both the name and the Password column value as passed, compared
        /// directly with no transformation.
        /// </summary>
        public static bool CheckUserPassword(string UserName, string Password)
        {
            try
            {
                using (AccoutingLINQDataContext db = new AccoutingLINQDataContext())
                {
                    return db.AccUserRights
                        .Where(U => U.UserName == UserName && U.Password == Password)
                        .FirstOrDefault() == null ? false : true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the Password column of the first matching row. When no row matches,
        /// FirstOrDefault gives null, which replaces the initial empty string, so callers get null
        /// rather than empty.
        /// </summary>
        public static string GetUserPassword(string UserName)
        {
            string Password = "";

            try
            {
                using (AccoutingLINQDataContext db = new AccoutingLINQDataContext())
                {
                    Password = db.AccUserRights
                        .Where(U => U.UserName == UserName)
                        .Select(U => U.Password)
                        .FirstOrDefault();
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Password;
        }

        /// <summary>
        /// Sets the Password column on every row with this name. ExecuteCommand sends the {0} and
        /// {1} placeholders as query parameters, and a null argument becomes an empty string. No
        /// matching row means nothing changes and no error is raised.
        /// </summary>
        public static void UpdateUserPassword(string UserName, string Password)
        {
            try
            {
                using (AccoutingLINQDataContext db = new AccoutingLINQDataContext())
                {
                    db.ExecuteCommand("Update AccUserRights set Password = {0} WHERE UserName = {1}", Password ?? "", UserName ?? "");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
