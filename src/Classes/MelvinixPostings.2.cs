using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorlaNo;

namespace NorlaNo.Classes
{
    public static partial class MelvinixPostings
    {
        /// <summary>
        /// Replaces each listed character with a space rather than removing it, so words stay
        /// apart. For example, "O'Neil-Smith" becomes "O Neil Smith". A null input is returned as
        /// null.
        /// </summary>
        public static string RemoveSpecialChars(string str)
        {
            if (str != null)
            {
                string[] chars = new string[] {"?", ">", "<", ",", ".", "/", "!", "@", "#", "$", "%",
                    "^", "&", "*", "'", "\"", ";", "_", "-", "(", ")", ":", "|", "[", "]", "ë", "ê" };

                for (int i = 0; i < chars.Length; i++)
                {
                    if (str.Contains(chars[i]))
                    {
                        str = str.Replace(chars[i], " ");
                    }
                }
            }

            return str;
        }


        /// <summary>
        /// Removes every '&amp;' outright. The input must not be null, because Contains would
        /// throw.
        /// </summary>
        public static string RemoveAmpersand(string str)
        {
            string[] chars = new string[] { "&" };

            for (int i = 0; i < chars.Length; i++)
            {
                if (str.Contains(chars[i]))
                {
                    str = str.Replace(chars[i], "");
                }
            }

            return str;
        }

        /// <summary>
        /// Removes every '?' outright. The input must not be null.
        /// </summary>
        public static string RemoveQuestionMark(string str)
        {
            string[] chars = new string[] { "?" };

            for (int i = 0; i < chars.Length; i++)
            {
                if (str.Contains(chars[i]))
                {
                    str = str.Replace(chars[i], "");
                }
            }

            return str;
        }


        /// <summary>
        /// Strips all whitespace, including inner spaces, tabs and line breaks. For example, "A
        /// 1\t2" becomes "A12". The input must not be null.
        /// </summary>
        public static string RemoveWhitespace(this string input)
        {
            return new string(input.ToCharArray()
                .Where(c => !Char.IsWhiteSpace(c))
                .ToArray());
        }

        #region Methods

        /// <summary>
        /// Transfers every customer whose PrintProformaSerials is 0, in customer-number order, and
        /// sets the flag to 1 once the account exists.
        /// </summary>
        public static void GetCustToPost()
        {
            try
            {
                using (LINQYearEndDataContext _db = new LINQYearEndDataContext())
                {
                    // Cleanup fills null names with an empty string, so RemoveSpecialChars and the
                    // concatenation below get a string.
                    CleanupCust();

                    List<Customer> list = new List<Customer>();

                    list = (from C in _db.Customers
                            where C.PrintProformaSerials == false
                            orderby C.CustomerNumber
                            select C).ToList();

                    foreach (var i in list)
                    {
                        // Each customer is tried on its own, so one failure shows a message and
                        // the loop moves on to the next customer.
                        try
                        {
                            string type = "Retail";
                            if (i.IsWholesale == true)
                            {
                                type = "Wholesale";
                            }

                            string name = RemoveSpecialChars(i.CustomerName);

                            int PERR = 0;
                            bool acc = Clients.CreateClient(NorlaNo.LLConnection.GetConnection(), i.CustomerNumber.Trim(), name + " " + i.Initial,
                                NorlaNo.PublicVariables.MyConfiguration.default_clientcontrol_account,
                                NorlaNo.PublicVariables.MyConfiguration.default_sales_account,
                                NorlaNo.PublicVariables.MyConfiguration.default_clientdiscount_account,
                                NorlaNo.PublicVariables.MyConfiguration.default_clientinterest_account,
                                type, i.IdCoNo, out PERR);

                            if (acc == true)
                            {
                                UpdateCustPosted(i.CustomerNumber.Trim());
                            }
                            else
                            {
                                // A failure with code 3001 is still marked posted. Any other
                                // failure leaves the flag at 0, so the customer is retried on the
                                // next run.
                                if (PERR == 3001)
                                {
                                    UpdateCustPosted(i.CustomerNumber.Trim());
                                }
                            }
                        }
                        catch (Exception _e)
                        {
                            XtraMessageBox.Show(_e.Message.ToString());
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                XtraMessageBox.Show(_e.Message.ToString());
            }
        }

        public static void UpdateCustPosted(string _CustomerNumber)
        {
            using (LINQYearEndDataContext _db = new LINQYearEndDataContext())
            {
                // The number is passed as a command parameter, not spliced into the SQL text.
                _db.ExecuteCommand("UPDATE Customer SET PrintProformaSerials = 1  WHERE CustomerNumber = {0}", _CustomerNumber);
            }
        }

        public static void CleanupCust()
        {
            try
            {
                using (LINQYearEndDataContext _db = new LINQYearEndDataContext())
                {
                    // Null flags are set to 0 first because the transfer query's "== false" filter
                    // does not match NULL rows, so without this they would never be picked up.
                    _db.ExecuteCommand("UPDATE Customer SET PrintProformaSerials = 0  WHERE PrintProformaSerials IS NULL");
                    _db.ExecuteCommand("UPDATE Customer SET TelCellNumber = ''  WHERE TelCellNumber IS NULL");
                    _db.ExecuteCommand("UPDATE Customer SET IdCoNo = ''  WHERE IdCoNo IS NULL");
                    _db.ExecuteCommand("UPDATE Customer SET CustomerName = ''  WHERE CustomerName IS NULL");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Transfers every supplier whose OpenItem is 0 and sets OpenItem to 1 once the account
        /// exists.
        /// </summary>
        public static void GetSuppToPost()
        {
            try
            {
                using (LINQYearEndDataContext _db = new LINQYearEndDataContext())
                {
                    CleanupSupp();

                    List<SuppliersList> list = new List<SuppliersList>();

                    list = (from C in _db.Suppliers
                            where C.OpenItem == false
                            orderby C.SupplierNumber
                            select new SuppliersList()
                            {
                                AccountNumber = C.AccountNumber,
                                NonStockSupplier = C.NonStockSupplier,
                                SupplierName = C.SupplierName,
                                SupplierNumber = C.SupplierNumber
                            }).ToList();

                    foreach (var i in list)
                    {
                        try
                        {
                            string type = "Stock";
                            if (i.NonStockSupplier == true)
                            {
                                type = "NonStock";
                            }

                            // CleanupSupp fills null names with an empty string, which name.Trim()
                            // relies on.
                            string name = RemoveSpecialChars(i.SupplierName);

                            int PERR = 0;
                            bool acc = Suppliers.CreateSupplier(NorlaNo.LLConnection.GetConnection(), i.SupplierNumber.Trim(), name.Trim(),
                                NorlaNo.PublicVariables.MyConfiguration.default_suppliercontrol_account,
                                NorlaNo.PublicVariables.MyConfiguration.default_stock_account,
                                NorlaNo.PublicVariables.MyConfiguration.default_supplierdiscount_account,
                                NorlaNo.PublicVariables.MyConfiguration.default_supplierinterest_account,
                                type, i.AccountNumber, out PERR);

                            if (acc == true)
                            {
                                UpdateSuppPosted(i.SupplierNumber.Trim());
                            }
                            else
                            {
                                // A failure with code 3002 is still marked posted. Other failures
                                // leave OpenItem at 0 for a retry.
                                if (PERR == 3002)
                                {
                                    UpdateSuppPosted(i.SupplierNumber.Trim());
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            XtraMessageBox.Show(e.Message.ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message.ToString());
            }
        }

        public static void UpdateSuppPosted(string _SupplierNumber)
        {
            using (LINQYearEndDataContext _db = new LINQYearEndDataContext())
            {
                _db.ExecuteCommand("UPDATE Supplier SET OpenItem = 1  WHERE SupplierNumber = {0}", _SupplierNumber);
            }
        }

        public static void CleanupSupp()
        {
            try
            {
                using (LINQYearEndDataContext _db = new LINQYearEndDataContext())
                {
                    // Null flags are set to 0 first because the "== false" filter in GetSuppToPost
                    // does not match NULL rows.
                    _db.ExecuteCommand("UPDATE Supplier SET OpenItem = 0  WHERE OpenItem IS NULL");
                    _db.ExecuteCommand("UPDATE Supplier SET AccountNumber = ''  WHERE AccountNumber IS NULL");
                    _db.ExecuteCommand("UPDATE Supplier SET Address1 = ''  WHERE Address1 IS NULL");
                    _db.ExecuteCommand("UPDATE Supplier SET Address2 = ''  WHERE Address2 IS NULL");
                    _db.ExecuteCommand("UPDATE Supplier SET Address3 = ''  WHERE Address3 IS NULL");
                    _db.ExecuteCommand("UPDATE Supplier SET Address4 = ''  WHERE Address4 IS NULL");
                    _db.ExecuteCommand("UPDATE Supplier SET AddressCode = ''  WHERE AddressCode IS NULL");
                    _db.ExecuteCommand("UPDATE Supplier SET SupplierName = ''  WHERE SupplierName IS NULL");
                    _db.ExecuteCommand("UPDATE Supplier SET CreditLimit = 0  WHERE CreditLimit IS NULL");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Transfers every unposted inventory item. Labour and non-stock items go across as
        /// "service" and all others as "physical".
        /// </summary>
        public static void GetInventoryToPost()
        {
            try
            {
                using (LINQYearEndDataContext _db = new LINQYearEndDataContext())
                {
                    // Runs before the query so nulls in fields the query casts or reads, such as
                    // UnitPrice, LastReceivedCost and InventoryGroup, are already filled. Cleanup
                    // swallows its own errors, so if it fails the transfer still runs against the
                    // unfilled rows.
                    CleanupCodes();

                    List<InventoryItemsList> list = new List<InventoryItemsList>();

                    list = (from I in _db.Inventories
                            where I.Posted == false
                            orderby I.PartNumber 
                            select new InventoryItemsList()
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
                                UnitPrice = (double)I.UnitPrice
                            }).ToList();

                    Random random = new Random();

                    // The upper bound of Random.Next is exclusive, so the start value lies between
                    // 100 and 99999.
                    int randomNumber = random.Next(100, 100000); // creates a number between 100 and 100000

                    foreach (var i in list)
                    {
                        try
                        {
                            string partnumber = RemoveAmpersand(i.PartNumber.Trim().ToUpper());
                            string group = RemoveSpecialChars(i.InventoryGroup);
                            // Each description gets a counter suffix, so items transferred in one
                            // run get distinct descriptions. For example, a start of 4520 gives
                            // "BOLT 4520", then "NUT 4521".
                            string description = RemoveSpecialChars(i.Description) + " " + randomNumber; 
                            string barcode = RemoveSpecialChars(i.Barcode);
                            string supplieritemnumber = "";
                            string stockType = "physical";

                            if (i.NonStockItem == true || i.LabourItem == true)
                            {
                                stockType = "service";
                            }

                            // CleanupCodes replaces a null group with '*', so this only maps to a
                            // code row whose CodeNo1 is '*'.
                            string InvGroup = i.InventoryGroup.ToUpper().Trim();
                            string salesAccount = (from I in _db.Codes
                                                   where I.CodeType == "InventoryGroup" && I.CodeNo1.ToUpper().Trim() == InvGroup
                                                   select I.CodeNo2).FirstOrDefault();

                            string costOfSalesAccount = (from I in _db.Codes
                                                         where I.CodeType == "InventoryGroup" && I.CodeNo1.ToUpper().Trim() == InvGroup
                                                         select I.CodeNo3).FirstOrDefault();

                            // A missing or '0' group mapping falls back to the configured default
                            // account. The cost-of-sale account follows the same rule.
                            string _salesAccount = salesAccount != null && salesAccount != "0" ? salesAccount : NorlaNo.PublicVariables.MyConfiguration.default_sales_account;

                            string _costOfSaleAccount = costOfSalesAccount != null && costOfSalesAccount != "0" ? costOfSalesAccount : 
                                NorlaNo.PublicVariables.MyConfiguration.default_costofsale_account;

                            int ERR = 0;
                            bool acc = NorlaNo.InventoryClass.AddInventoryItem(NorlaNo.LLConnection.GetConnection(),
                                partnumber, description, supplieritemnumber, group, stockType,
                             Convert.ToBoolean(i.Active), i.TaxType, i.TaxType, (float)i.UnitPrice, i.Supplier, barcode,
                             NorlaNo.PublicVariables.MyConfiguration.default_stock_account, _costOfSaleAccount, _salesAccount, out ERR);

                            //Let system have sometime to save record
                            System.Threading.Thread.Sleep(500);

                            if (acc == true)
                            {
                                UpdateInvPosted(i.PartNumber.Trim());
                            }
                            else
                            {
                                try
                                {
                                    // A failure with code 3005 is still marked posted, so the item
                                    // is not retried on the next run. Any other failure leaves
                                    // Posted at 0, and the item is retried next time.
                                    if (ERR == 3005)
                                    {
                                        UpdateInvPosted(i.PartNumber.Trim());
                                    }
                                    else
                                    {
                                        // Find returns null when no message has this code; the
                                        // code itself is then logged. The item is not marked
                                        // posted either way.
                                        var _ErrorObj = NorlaNo.PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == ERR);
                                        string errorMessage = _ErrorObj != null ? _ErrorObj.ErrorMessage.ToString() : ERR.ToString();
                                        _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, MelvinixDataLib.AuditTrail.FunctionType.Sales, MelvinixDataLib.AuditTrail.ActionType.Other,
                                        i.PartNumber.Trim(), MelvinixDataLib.AuditTrail.ObjectType.Inventory, errorMessage.ToString(), "", "", "Acc Inventory");
                                    }
                                }
                                catch (Exception)
                                {
                                    randomNumber = randomNumber + 1;
                                    continue;
                                }
                            }
                            // The counter advances after both a success and a failure, so the next
                            // item always gets a new suffix.
                            randomNumber = randomNumber + 1;
                        }
                        catch (Exception)
                        {
                            randomNumber = randomNumber + 1;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message.ToString());
            }
        }

        public static void CleanupCodes()
        {
            try
            {
                using (LINQYearEndDataContext _db = new LINQYearEndDataContext())
                {
                    // Null codes become '0', which the inventory transfer treats the same as a
                    // missing mapping and replaces with the default account.
                    _db.ExecuteCommand("UPDATE Codes SET CodeNo1 = '0'  WHERE CodeNo1 IS NULL");
                    _db.ExecuteCommand("UPDATE Codes SET CodeNo2 = '0'  WHERE CodeNo2 IS NULL");
                    _db.ExecuteCommand("UPDATE Codes SET CodeNo3 = '0'  WHERE CodeNo3 IS NULL");

                    _db.ExecuteCommand("DELETE from Inventory  WHERE PartNumber IS NULL");
                    _db.ExecuteCommand("UPDATE Inventory SET Posted = 0 WHERE Posted IS NULL");
                    _db.ExecuteCommand("UPDATE Inventory SET ReOrderPoint = 0 WHERE ReOrderPoint IS NULL");
                    _db.ExecuteCommand("UPDATE Inventory SET ReOrderQty = 0 WHERE ReOrderQty IS NULL");
                    _db.ExecuteCommand("UPDATE Inventory SET InventoryGroup = '*' WHERE InventoryGroup IS NULL");
                    _db.ExecuteCommand("UPDATE Inventory SET PartNumber = '*' WHERE PartNumber IS NULL");
                    _db.ExecuteCommand("UPDATE Inventory SET Barcode = '1' WHERE Barcode IS NULL");
                    _db.ExecuteCommand("UPDATE Inventory SET Description = 'NA' WHERE Description IS NULL");
                    _db.ExecuteCommand("UPDATE Inventory SET InventoryType = '*' WHERE InventoryType IS NULL");
                    _db.ExecuteCommand("UPDATE Inventory SET InventoryCategory = '*' WHERE InventoryCategory IS NULL");
                    _db.ExecuteCommand("UPDATE Inventory SET Supplier = '0' WHERE Supplier IS NULL");
                    // Negative on-order quantities are reset to 0 along with nulls.
                    _db.ExecuteCommand("UPDATE Inventory SET OnOrderQty = 0 WHERE OnOrderQty IS NULL OR OnOrderQty < 0");
                    _db.ExecuteCommand("UPDATE Inventory SET UnitPrice = 0 WHERE UnitPrice IS NULL");
                    _db.ExecuteCommand("UPDATE Inventory SET LastReceivedCost = 0 WHERE LastReceivedCost IS NULL");

                    // Lead times that are missing or shorter than 7 are raised to 14.
                    _db.ExecuteCommand("UPDATE Supplier SET LeadTime = 14 WHERE LeadTime IS NULL OR LeadTime < 7");
                }
            }
            catch (Exception)
            {
            }
        }

        public static void UpdateInvPosted(string _PartNumber)
        {
            using (LINQYearEndDataContext _db = new LINQYearEndDataContext())
            {
                _db.ExecuteCommand("UPDATE Inventory SET Posted = 1 WHERE PartNumber = {0}", _PartNumber);
            }
        }

        #endregion Methods


        #region Lists


        /// <summary>
        /// Matches the group ignoring case and surrounding spaces, and leaves out deleted items. On
        /// any error it shows the exception and returns an empty list, because the result is only
        /// assigned after the whole query completes.
        /// </summary>
        public static List<GroupInventoryItemsList> GetGroupInventoryList(string InvGroup)
        {
            List<GroupInventoryItemsList> ret = new List<GroupInventoryItemsList>();

            try
            {
                using (LINQYearEndDataContext _db = new LINQYearEndDataContext())
                {
                    ret = (from I in _db.Inventories
                           where I.Deleted == false && I.InventoryGroup.Trim().ToUpper() == InvGroup.Trim().ToUpper()
                           orderby I.PartNumber
                           select new GroupInventoryItemsList()
                           {
                               ItemCode = I.PartNumber,
                               Description = I.Description
                           }).ToList();
                }
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.ToString());
            }
            return ret;
        }

        #endregion Lists

    }
}
