/*
 * Sends customers, suppliers and stock items that are not yet posted from the year-end database to
 * the accounting package, one record at a time. Each table has a flag column that marks a record
 * as posted. Each Get...ToPost method first runs its cleanup, which replaces NULL columns so the
 * flag filter and the string handling work. It then reads the rows whose flag is 0, cleans their
 * names and calls the package. The flag is set to 1 when the call succeeds or reports that the
 * record already exists; any other failure leaves it at 0, so the next run retries the record. The
 * group listing only reads stock items for display.
 */
using DevExpress.XtraEditors;
using MelvinixDataLib;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace NorlaNo.Classes
{
    public static partial class MelvinixPostings
    {
        /// <summary>
        /// Replaces each listed mark and the two accented letters with a space instead of deleting
        /// it, so words stay apart; for example "O'Brien &amp; Co." becomes "O Brien   Co ". A null
        /// input is returned as null, and the result is not trimmed.
        /// </summary>
        public static string RemoveSpecialChars(string str)
        {
            if (str != null)
            {
                // List of characters that we want to find and remove
                string[] badChars = {
                    "?", ">", "<", ",", ".", "/", "!",  "@", "#", "$", "%", "^", "&", "*", "'", "\"", ";", "_", "-", "(", ")", ":", "|", "[", "]", "ë", "ê"
                };

                for (int x = 0; x < badChars.Length; x++)
                {
                    if (str.Contains(badChars[x]))
                    {
                        str = str.Replace(badChars[x], " ");

                    }
                }
            }
            return str;


        }
        /// <summary>
        /// Deletes every ampersand without leaving a space, so "A&amp;B" becomes "AB". There is no
        /// null check, so a null argument throws NullReferenceException at Contains.
        /// </summary>
        public static string RemoveAmpersand(string str)
        {
            // List of characters that we want to find and remove
            string[] badChars = {
                    "&"
                };

            for (int x = 0; x < badChars.Length; x++)
            {
                if (str.Contains(badChars[x]))
                {
                    str = str.Replace(badChars[x], "");

                }
            }
            return str;
        }
        /// <summary>
        /// Deletes every question mark, so "WHAT?" becomes "WHAT"; a null argument throws at
        /// Contains.
        /// </summary>
        public static string RemoveQuestionMark(string str)
        {
            // List of characters that we want to find and remove
            string[] badChars = {
                    "?"
                };

            for (int x = 0; x < badChars.Length; x++)
            {
                if (str.Contains(badChars[x]))
                {
                    str = str.Replace(badChars[x], "");

                }
            }
            return str;
        }

        /// <summary>
        /// Extension method that drops every character Char.IsWhiteSpace accepts, including tabs
        /// and line breaks; for example " A B\t1 " becomes "AB1". A null input throws at
        /// ToCharArray.
        /// </summary>
        public static string RemoveWhitespace(this string input)
        {
            return new string(input.ToCharArray()
                .Where(c => !Char.IsWhiteSpace(c))
                .ToArray());
        }

        /// <summary>
        /// Posts as clients the customers whose PrintProformaSerials flag is 0. An error for one
        /// customer is shown in a message box and the loop goes on; an error opening the context or
        /// running the query ends the run with one message.
        /// </summary>
        public static void GetCustToPost()
        {
            try
            {
                using (var dbContextFE = new LINQYearEndDataContext())
                {
                    // Must run before the query, because in the SQL filter below rows with a NULL
                    // flag match neither true nor false and would never be posted. It also turns a
                    // NULL CustomerName into an empty string.
                    CleanupCust();

                    var CustomerListNotPosted = new List<Customer>();

                    // ToList loads every pending customer before any is posted, so the flag
                    // updates made through separate contexts inside the loop do not change this
                    // list.
                    var _CustomerList = (from C in dbContextFE.Customers
                                         where C.PrintProformaSerials == false
                                         orderby C.CustomerNumber ascending
                                         select C).ToList();

                    foreach (var item in _CustomerList)
                    {
                        try
                        {
                            // Any IsWholesale value other than true, null included, gives a retail
                            // client.
                            var CustType = "Retail";

                            if (item.IsWholesale == true)
                            {
                                CustType = "Wholesale";
                            }
                            string tmpCustName;
                            // The client name is the cleaned name, a space and Initial; an empty
                            // Initial leaves a trailing space, as in "Smith ".
                            tmpCustName = RemoveSpecialChars(item.CustomerName);
                            var err = 0;

                            if (Clients.CreateClient(LLConnection.GetConnection(), item.CustomerNumber.Trim(), tmpCustName + " " + item.Initial, PublicVariables.MyConfiguration.default_clientcontrol_account, PublicVariables.MyConfiguration.default_sales_account, PublicVariables.MyConfiguration.default_clientdiscount_account, PublicVariables.MyConfiguration.default_clientinterest_account, CustType, item.IdCoNo, out err) == true)
                            {
                                UpdateCustPosted(item.CustomerNumber.Trim());
                            }
                            else
                            {
                                // Treats this code like success, so a customer created on an
                                // earlier, interrupted run is still flagged; every other code
                                // leaves the flag at 0.
                                if (err == 3001) // Already Exists
                                {
                                    UpdateCustPosted(item.CustomerNumber.Trim());
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            XtraMessageBox.Show(ex.Message.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Flags every Customer row with this number. ExecuteCommand sends {0} as a SQL parameter
        /// instead of splicing the number into the text.
        /// </summary>
        public static void UpdateCustPosted(string _CustomerNumber)
        {
            using (var linqContext = new LINQYearEndDataContext())
            {
                linqContext.ExecuteCommand("UPDATE Customer SET PrintProformaSerials = 1  WHERE CustomerNumber = {0}", _CustomerNumber);
            }
        }

        /// <summary>
        /// Writes defaults over NULLs in place. Every error is swallowed, so posting goes on with
        /// whatever NULLs remain.
        /// </summary>
        public static void CleanupCust()
        {
            try
            {
                using (var linqContext = new LINQYearEndDataContext())
                {
                    linqContext.ExecuteCommand("UPDATE Customer SET PrintProformaSerials = 0  WHERE PrintProformaSerials IS NULL");
                    linqContext.ExecuteCommand("UPDATE Customer SET TelCellNumber = ''  WHERE TelCellNumber IS NULL");
                    linqContext.ExecuteCommand("UPDATE Customer SET IdCoNo = ''  WHERE IdCoNo IS NULL");
                    linqContext.ExecuteCommand("UPDATE Customer SET CustomerName = ''  WHERE CustomerName IS NULL");
                }

            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Same flow as the customer posting, but OpenItem serves as the posted flag.
        /// </summary>
        public static void GetSuppToPost()
        {
            try
            {
                using (var dbContextFE = new LINQYearEndDataContext())
                {
                    // Turns NULL OpenItem values into 0 so those rows match the filter, and NULL
                    // names into empty strings.
                    CleanupSupp();


                    var _SupplierList = (from C in dbContextFE.Suppliers
                                         where C.OpenItem == false
                                         orderby C.SupplierNumber ascending
                                         select new SuppliersList { AccountNumber = C.AccountNumber, NonStockSupplier = C.NonStockSupplier, SupplierName = C.SupplierName, SupplierNumber = C.SupplierNumber }).ToList();

                    foreach (var item in _SupplierList)
                    {
                        try
                        {
                            var SType = "Stock";

                            // A NULL or false NonStockSupplier gives a stock supplier.
                            if (item.NonStockSupplier == true)
                            {
                                SType = "NonStock";
                            }
                            string tmpSupplierName;
                            // Unlike client names, this name is trimmed after cleaning, so "Acme
                            // Ltd." is sent without the space left by the dot.
                            tmpSupplierName = RemoveSpecialChars(item.SupplierName);

                            var err = 0;

                            if (Suppliers.CreateSupplier(LLConnection.GetConnection(), item.SupplierNumber.Trim(), tmpSupplierName.Trim(), PublicVariables.MyConfiguration.default_suppliercontrol_account, PublicVariables.MyConfiguration.default_stock_account, PublicVariables.MyConfiguration.default_supplierdiscount_account, PublicVariables.MyConfiguration.default_supplierinterest_account, SType, item.AccountNumber, out err) == true)
                            {
                                UpdateSuppPosted(item.SupplierNumber.Trim());
                            }
                            else
                            {
                                if (err == 3002) // Already Exists
                                {
                                    UpdateSuppPosted(item.SupplierNumber.Trim());
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            XtraMessageBox.Show(ex.Message.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
        }
        public static void UpdateSuppPosted(string _SupplierNumber)
        {
            using (var linqContext = new LINQYearEndDataContext())
            {
                linqContext.ExecuteCommand("UPDATE Supplier SET OpenItem = 1  WHERE SupplierNumber = {0}", _SupplierNumber);
            }
        }

        /// <summary>
        /// Of the defaults written here, the supplier posting reads only the flag, the name and the
        /// account number.
        /// </summary>
        public static void CleanupSupp()
        {
            try
            {
                using (var linqContext = new LINQYearEndDataContext())
                {
                    linqContext.ExecuteCommand("UPDATE Supplier SET OpenItem = 0  WHERE OpenItem IS NULL");
                    linqContext.ExecuteCommand("UPDATE Supplier SET AccountNumber = ''  WHERE AccountNumber IS NULL");
                    linqContext.ExecuteCommand("UPDATE Supplier SET Address1 = ''  WHERE Address1 IS NULL");
                    linqContext.ExecuteCommand("UPDATE Supplier SET Address2 = ''  WHERE Address2 IS NULL");
                    linqContext.ExecuteCommand("UPDATE Supplier SET Address3 = ''  WHERE Address3 IS NULL");
                    linqContext.ExecuteCommand("UPDATE Supplier SET Address4 = ''  WHERE Address4 IS NULL");
                    linqContext.ExecuteCommand("UPDATE Supplier SET AddressCode = ''  WHERE AddressCode IS NULL");
                    linqContext.ExecuteCommand("UPDATE Supplier SET SupplierName = ''  WHERE SupplierName IS NULL");
                    linqContext.ExecuteCommand("UPDATE Supplier SET CreditLimit = 0  WHERE CreditLimit IS NULL");
                }

            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Posts stock items with Posted 0, resolves the sales and cost-of-sales accounts for each
        /// item's group and pauses after each call. The cleanup turns a NULL Posted into 0, so
        /// such rows are included in the run.
        /// </summary>
        public static void GetInventoryToPost()
        {
            try
            {
                using (var dbContextFE = new LINQYearEndDataContext())
                {
                    // Deletes rows without a part number and fills NULL fields, so the casts and
                    // string calls in the loop get values. Codes without an account become "0",
                    // which the fallback below treats as unset.
                    CleanupCodes();

                    var InventoryListNotPosted = new List<InventoryItemsList>();

                    var _InventoryList = (from I in dbContextFE.Inventories
                                          where I.Posted == false
                                          select new InventoryItemsList
                                          {
                                              Active = (bool)(I.Active ?? false),
                                              Barcode = I.Barcode,
                                              Description = I.Description,
                                              InventoryGroup = I.InventoryGroup,
                                              LabourItem = (bool)(I.LabourItem ?? false),
                                              LastReceivedCost = (double)I.LastReceivedCost,
                                              NonStockItem = (bool)(I.NonStockItem ?? false),
                                              OnHandQty = (double)(I.OnHandQty ?? 0),
                                              PartNumber = I.PartNumber,
                                              Supplier = I.Supplier,
                                              TaxType = I.TaxType,
                                             UnitPrice = (double)I.UnitPrice,

                                          } into x
                                          orderby x.PartNumber ascending
                                          select x).ToList();

                    // The starting suffix lies between 100 and 99999, because Next excludes its
                    // upper bound. Each description gets the current suffix, which then rises by
                    // one: a base of 4521 gives "DRILL 4521", then "SAW 4522".
                    Random _RandomAccountNo = new Random();
                    var GetNo = _RandomAccountNo.Next(100, 100000);
                    foreach (var item in _InventoryList)
                    {
                        try
                        {
                            // The package gets the part number trimmed, upper-cased and without
                            // ampersands, so " ab&c " becomes "ABC". The flag update below uses
                            // the original trimmed number so it matches the local row.
                            var _PartNumber = RemoveAmpersand(item.PartNumber.Trim().ToUpper());
                            var _InventoryGroup = RemoveSpecialChars(item.InventoryGroup);
                            var _Description = RemoveSpecialChars(item.Description) + " " + GetNo.ToString();
                            var _Barcode = RemoveSpecialChars(item.Barcode);
                            var _InventoryCategory = "";
                            var _InventoryType = "physical";

                            if (item.NonStockItem == true || item.LabourItem == true)
                            {
                                _InventoryType = "service";
                            }
                            // The lookup uses the raw group, not the cleaned one sent to the
                            // package, and compares it upper-cased and trimmed with CodeNo1.
                            string InvGroup = item.InventoryGroup.ToUpper().Trim();

                            // The first InventoryGroup code row supplies CodeNo2 as the sales
                            // account and CodeNo3 as the cost-of-sales account; with no matching
                            // row FirstOrDefault gives null.
                            var _SaleAccount = (from C in dbContextFE.Codes
                                                 where (C.CodeType == "InventoryGroup" && C.CodeNo1.ToUpper().Trim() == InvGroup)
                                                 select C.CodeNo2).FirstOrDefault();

                            var _CostOfSalesAccount = (from C in dbContextFE.Codes
                                             where (C.CodeType == "InventoryGroup" && C.CodeNo1.ToUpper().Trim() == InvGroup)
                                             select C.CodeNo3).FirstOrDefault();

                            // Falls back to the configured default when there is no row or the
                            // column is "0". For example, CodeNo2 "0" and CodeNo3 "5000" give the
                            // default sales account and cost-of-sales account "5000".
                            var _SalesAcc = _SaleAccount == null || _SaleAccount == "0" ? PublicVariables.MyConfiguration.default_sales_account : _SaleAccount;

                            var _CostOfSalesAcc = _CostOfSalesAccount == null || _CostOfSalesAccount == "0" ? PublicVariables.MyConfiguration.default_costofsale_account : _CostOfSalesAccount;

                            int ERR = 0;
                            // The stock account always comes from configuration, TaxType fills
                            // both tax arguments and the category is always empty.
                            bool _ItemAdded = InventoryClass.AddInventoryItem(LLConnection.GetConnection(), _PartNumber, _Description, _InventoryCategory, _InventoryGroup, _InventoryType, Convert.ToBoolean(item.Active), item.TaxType, item.TaxType, (float)item.UnitPrice, item.Supplier, _Barcode, PublicVariables.MyConfiguration.default_stock_account, _CostOfSalesAcc, _SalesAcc, out ERR);
                            // Waits half a second after each call that returns, so 200 items take
                            // at least 100 seconds.
                            System.Threading.Thread.Sleep(500);
                            if (_ItemAdded == true)
                            {
                                UpdateInvPosted(item.PartNumber.Trim());
                            }
                            else
                            {
                                try
                                {
                                    if (ERR == 3005) // Already Exists
                                    {
                                        UpdateInvPosted(item.PartNumber.Trim());
                                    }
                                    else
                                    {

                                        // Find returns null for a code that is not in the message
                                        // list; the code itself is then logged. The flag stays 0
                                        // either way.
                                        var _ErrorObj = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == ERR);
                                        var _ErrorMessage = _ErrorObj != null ? _ErrorObj.ErrorMessage.ToString() : ERR.ToString();
                                        _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.INSERT, AuditTrail.ActionType.SUCCESS_ERROR_MESSAGE, item.PartNumber.Trim(), AuditTrail.ObjectType.ERROR, _ErrorMessage.ToString(), "", "", "Acc Inventory", (SqlConnection)null);
                                        
                                    }

                                }
                                catch (Exception)
                                {
                                    GetNo = GetNo + 1;
                                    continue;
                                }
                            }
                            GetNo = GetNo + 1;
                        }
                        catch (Exception)
                        {
                            // Any other error, such as a failed lookup or package call, is dropped
                            // without a message; the suffix still rises and the item stays
                            // unposted.
                            GetNo = GetNo + 1;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Also changes the Supplier table: a lead time that is NULL or below 7 becomes 14. Like
        /// the other cleanups, it swallows every error.
        /// </summary>
        public static void CleanupCodes()
        {
            try
            {
                using (var linqContext = new LINQYearEndDataContext())
                {
                    linqContext.ExecuteCommand("UPDATE Codes SET CodeNo1 = '0'  WHERE CodeNo1 IS NULL");
                    linqContext.ExecuteCommand("UPDATE Codes SET CodeNo2 = '0'  WHERE CodeNo2 IS NULL");
                    linqContext.ExecuteCommand("UPDATE Codes SET CodeNo3 = '0'  WHERE CodeNo3 IS NULL");
                    // Runs before the defaults, so no item reaches the posting loop with a NULL
                    // part number, where Trim would throw.
                    linqContext.ExecuteCommand("DELETE from Inventory  WHERE PartNumber IS NULL");
                    linqContext.ExecuteCommand("UPDATE Inventory SET Posted = 0 WHERE Posted IS NULL");
                    linqContext.ExecuteCommand("UPDATE Inventory SET ReOrderPoint = 0 WHERE ReOrderPoint IS NULL");
                    linqContext.ExecuteCommand("UPDATE Inventory SET ReOrderQty = 0 WHERE ReOrderQty IS NULL");
                    // Items without a group get "*". That value is looked up as a group code and
                    // falls back to the default accounts unless a code row for "*" exists.
                    linqContext.ExecuteCommand("UPDATE Inventory SET InventoryGroup = '*' WHERE InventoryGroup IS NULL");
                    linqContext.ExecuteCommand("UPDATE Inventory SET PartNumber = '*' WHERE PartNumber IS NULL");
                    linqContext.ExecuteCommand("UPDATE Inventory SET Barcode = '1' WHERE Barcode IS NULL");
                    linqContext.ExecuteCommand("UPDATE Inventory SET Description = 'NA' WHERE Description IS NULL");
                    linqContext.ExecuteCommand("UPDATE Inventory SET InventoryType = '*' WHERE InventoryType IS NULL");
                    linqContext.ExecuteCommand("UPDATE Inventory SET InventoryCategory = '*' WHERE InventoryCategory IS NULL");
                    linqContext.ExecuteCommand("UPDATE Inventory SET Supplier = '0' WHERE Supplier IS NULL");
                    linqContext.ExecuteCommand("UPDATE Inventory SET OnOrderQty = 0 WHERE OnOrderQty IS NULL OR OnOrderQty < 0");
                    linqContext.ExecuteCommand("UPDATE Inventory SET UnitPrice = 0 WHERE UnitPrice IS NULL");
                    linqContext.ExecuteCommand("UPDATE Inventory SET LastReceivedCost = 0 WHERE LastReceivedCost IS NULL");
                    linqContext.ExecuteCommand("UPDATE Supplier SET LeadTime = 14 WHERE LeadTime IS NULL OR LeadTime < 7");
                }

            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Sets Posted on every row with this part number, so one successful post flags all
        /// duplicates.
        /// </summary>
        public static void UpdateInvPosted(string _PartNumber)
        {
            using (var linqContext = new LINQYearEndDataContext())
            {
                linqContext.ExecuteCommand("UPDATE Inventory SET Posted = 1 WHERE PartNumber = {0}", _PartNumber);
            }
        }
        /// <summary>
        /// Lists the items of one group that are not deleted, ordered by part number and matched
        /// trimmed and case-insensitively, so "tools " matches "TOOLS". The filter also leaves out
        /// rows whose Deleted is NULL.
        /// </summary>
        public static List<GroupInventoryItemsList> GetGroupInventoryList(string InvGroup)
        {
            List<GroupInventoryItemsList> MyTmpList = new List<GroupInventoryItemsList>();
            try
            {
                using (var linqContext = new LINQYearEndDataContext())
                {
                     // The list is replaced only after the query finishes, so on an error the
                     // method shows the full exception and returns the empty list created above.
                     MyTmpList = (from I in linqContext.Inventories
                                           where I.Deleted == false && I.InventoryGroup.Trim().ToUpper() == InvGroup.Trim().ToUpper()
                                           orderby I.PartNumber ascending
                                           select new GroupInventoryItemsList{ ItemCode = I.PartNumber, Description = I.Description }).ToList();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.ToString());
            }
            return MyTmpList;
        }
    }
}
