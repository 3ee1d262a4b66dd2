/*
 * Provides user lookup and access control for the accounting application. ListUsers sends an XML
 * ListUsers request over a LimeConnection and turns each user element in the reply into a UserList
 * record. The other methods query or update the AccUserRights table through a LINQ to SQL data
 * context, and each opens and disposes its own context. LoadUserRights copies one user's
 * permission flags into the static PublicVariables fields, which the program shares as global
 * state. The password methods compare the stored Password column directly with the supplied
 * string.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;

using System.Security.Principal;

using LimeAPI_MSVS2010;
using System.Xml.Linq;
using NorlaNo.Classes;


namespace NorlaNo.Classes
{
    public static class Users
    {
        #region LIST USERS
        /// <summary>
        /// Flat record for one user element of the ListUsers reply. A property stays null when the
        /// reply lacks the matching child element.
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
        /// Takes ownership of the connection: the using block disposes it on exit, so the caller
        /// cannot reuse it. Any status other than 1000 becomes an Exception whose message carries
        /// the status code and the error description. Otherwise each user element found anywhere in
        /// the reply becomes one UserList, in document order.
        /// </summary>
        public static List<UserList> ListUsers(LimeConnection connection)
        {
            List<UserList> U = new List<UserList>();
            using (connection)
            {

                LimeResult result = null;

                string xml = @"<request><function><name>ListUsers</name></function></request>";
                // The length passed is the character count of the request string.
                result = connection.SendRequest(xml, Convert.ToUInt32(xml.Length));

                result.GetStatus();

                if (1000 != result.GetStatus())
                {
                    string ss = "Request failed: " + Convert.ToString(result.GetStatus()) + " " +
                    result.GetErrorDescription();
                    throw new Exception(ss);
                }
                else
                {

                    // XDocument.Parse throws if the data buffer is not well-formed XML.
                    XDocument doc = XDocument.Parse(result.GetDataBuffer());

                    // Get the accounts.
                    var Accounts = from acc in doc.Descendants("user") select acc;



                    foreach (var UserName in Accounts)
                    {
                        UserList LU = new UserList();
                        // The explicit string cast yields null instead of throwing when the child
                        // element is missing.
                        LU.Name = (string)UserName.Element("name");
                        LU.FullName = (string)UserName.Element("fullname");
                        LU.ID = (string)UserName.Element("id");
                        LU.Group = (string)UserName.Element("group");
                        LU.EmailAddress = (string)UserName.Element("emailaddress");
                        U.Add(LU);
                    }
                    // Close runs only on the success path; the using block still disposes the
                    // connection on either path.
                    connection.Close();
                }
            }

            return U;
        }

        #endregion

        #region USERRIGHTS

        /// <summary>
        /// Trims and upper-cases both sides before matching, so " admin " finds a stored "ADMIN",
        /// and only the first match is used. When no row matches, it throws
        /// InvalidOperationException before any PublicVariables field changes. On success it
        /// overwrites every listed flag, so later reads of PublicVariables reflect this user.
        /// </summary>
        public static void LoadUserRights(string UserName)
        {
            using (AccoutingLINQDataContext Acc = new AccoutingLINQDataContext())
            {
                AccUserRight U = new AccUserRight();
                U = Acc.AccUserRights.Where(x => x.UserName.Trim().ToUpper() == UserName.Trim().ToUpper()).FirstOrDefault();
                if (U == null)
                    throw new InvalidOperationException("No user rights found for user " + UserName);
                PublicVariables.UserName = U.UserName;
                PublicVariables.IsActive = U.IsActive;
                PublicVariables.IsMaster = U.IsMaster;
                PublicVariables.EditGL = U.EditGL;
                PublicVariables.EditBankAccounts = U.EditBankAccounts;
                PublicVariables.EditInventoryGroupAccounts = U.EditInventoryGroupAccounts;
                PublicVariables.ProcCashBookTransactions = U.ProcCashBookTransactions;
                PublicVariables.ProcListPayments = U.ProcListPayments;
                PublicVariables.ProcListReceipts = U.ProcListReceipts;
                PublicVariables.ProcReconCashBook = U.ProcReconCashBook;
                PublicVariables.ProcAllocateReceipts = U.ProcAllocateReceipts;
                PublicVariables.ProcAllocatePayments = U.ProcAllocatePayments;
                PublicVariables.ProcJournals = U.ProcJournals;
                PublicVariables.ProcYEJournals = U.ProcYEJournals;
                PublicVariables.ProcImportBankStatements = U.ProcImportBankStatements;
                PublicVariables.GLAdd = U.GLAdd;
                PublicVariables.GLEdit = U.GLEdit;
                PublicVariables.GLDelete = U.GLDelete;
                PublicVariables.GLView = U.GLView;
                PublicVariables.RepBalanceSheet = U.RepBalanceSheet;
                PublicVariables.RepGL = U.RepGL;
                PublicVariables.RepIncomeStatement = U.RepIncomeStatement;
                PublicVariables.RepTaxReport = U.RepTaxReport;
                PublicVariables.RepTrialBalance = U.RepTrialBalance;
                PublicVariables.RepCSV = U.RepCSV;
                PublicVariables.OptionsSysConfig = U.OptionsSysConfig;
                PublicVariables.OptionsAccounts = U.OptionsAccounts;
                PublicVariables.OptionsCompanyInfo = U.OptionsCompanyInfo;
                PublicVariables.OptionsUsers = U.OptionsUsers;
                PublicVariables.AllowProcessing = U.AllowProcessing;
            }
        }

        /// <summary>
        /// Unlike LoadUserRights, this passes the name to the query without trimming or
        /// upper-casing. It returns false when no row matches, because FirstOrDefault yields the
        /// bool default. It also returns false when the query throws, because the catch discards
        /// the exception.
        /// </summary>
        public static bool IsMaster(string UserName)
        {
            bool Result = false;
            try
            {
                using (AccoutingLINQDataContext Acc = new AccoutingLINQDataContext())
                {
                    Result = (from U in Acc.AccUserRights
                              where U.UserName == UserName
                              select U.IsMaster).FirstOrDefault();
                }


            }
            catch (Exception ex)
            {


            }
            return Result;
        }

        /// <summary>
        /// True when at least one AccUserRights row has this UserName; exceptions propagate to the
        /// caller.
        /// </summary>
        public static bool CheckUserName(string UserName)
        {

            try
            {
                using (AccoutingLINQDataContext Acc = new AccoutingLINQDataContext())
                {
                    return Acc.AccUserRights.Where(U => U.UserName == UserName).FirstOrDefault() != null;
                }
            }
            catch (Exception ex)
            {

                throw;
            }
        }
        /// <summary>
        /// True only when a single row has both the given UserName and a Password column equal to
        /// the given string.
        /// </summary>
        public static bool CheckUserPassword(string UserName, string Password)
        {

            try
            {
                using (AccoutingLINQDataContext Acc = new AccoutingLINQDataContext())
                {
                    return Acc.AccUserRights.Where(U => U.UserName == UserName && U.Password == Password).FirstOrDefault() != null;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns null rather than the empty initial value when no row matches, because
        /// FirstOrDefault over the string column overwrites Result.
        /// </summary>
        public static string GetUserPassword(string UserName)
        {
            string Result = "";
            try
            {
                using (AccoutingLINQDataContext Acc = new AccoutingLINQDataContext())
                {
                    Result = (from U in Acc.AccUserRights
                              where U.UserName == UserName
                              select U.Password).FirstOrDefault();
                }


            }
            catch (Exception ex)
            {
                throw;

            }
            return Result;
        }

        public static void UpdateUserPassword(string UserName, string Password)
        {

            try
            {
                using (AccoutingLINQDataContext Acc = new AccoutingLINQDataContext())
                {
                    // LINQ to SQL turns the {0} and {1} placeholders into command parameters. A
                    // name with no matching row updates nothing and raises no error.
                    Acc.ExecuteCommand("Update AccUserRights set Password = {0} WHERE UserName = {1}", Password, UserName);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        #endregion
    }
}
