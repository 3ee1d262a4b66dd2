/*
 * Wraps the accounting service's inventory calls: adding an item, adding stock, reading an item
 * and updating its accounts. Each builds an XML request string, sends it over a LimeConnection,
 * then reads the status and the XML reply. Every helper disposes the connection it is given when
 * it finishes, so each call needs its own connection. Error codes in replies are turned into text
 * through PublicVariables.MyErrorMessages. ProcessInvoiceInsufficiantStock ties these together: it
 * reads an invoice and each item's stock, and calls AddStock for any physical item that holds less
 * than its invoiced quantity.
 */
using DevExpress.XtraEditors;
using MelvinixDataLib;
using LimeAPI_MSVS2010;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Xml.Linq;

namespace NorlaNo.Classes
{
    public static class InventoryClass
    {


        /// <summary>
        /// Mirrors the inventoryitem element of the service reply. GetInventoryItem fills every
        /// property except id, which stays 0.
        /// </summary>
        public class InventoryItem
        {
            public int id { get; set; }
            public string code { get; set; }
            public string shortdescription { get; set; }
            public string longdescription { get; set; }
            public string category { get; set; }
            public string type { get; set; }
            public bool active { get; set; }
            public string taxonpurchase { get; set; }
            public string taxonsale { get; set; }
            public float sellingprice { get; set; }
            public float stockcount { get; set; }
            public string supplier { get; set; }
            public string barcode { get; set; }
        }

        /// <summary>
        /// Builds an AddInventoryItem request from the arguments. Each string is trimmed and
        /// XML-escaped, active is sent as lowercase true or false, and the price uses the invariant
        /// culture, so 12.5 is sent as 12.5 and never as 12,5. Returns true only when the status is
        /// 1000 and the reply has no error text. ERR carries the service error code, or 0
        /// otherwise. Every string argument must be non-null, because Trim is called on each one.
        /// </summary>
        public static bool AddInventoryItem(LimeConnection connection,
                                            string code,
                                            string shortdescription,
                                            string longdescription,
                                            string category,
                                            string type,
                                            bool active,
                                            string taxonpurchase,
                                            string taxonsale,
                                            float sellingprice,
                                            string supplier,
                                            string barcode,
                                            string controlaccount,
                                            string contraaccount,
                                            string salesaccount,
                                            out int ERR
                                            )
        {
            bool AddInventoryItem_result = false;
            // Error stays 0 unless the reply contains error elements. A non-1000 status also gives
            // ERR 0 with a false result, so callers cannot tell that case apart by ERR alone.
            int Error = 0;

            using (connection)
            {
                String request = "<request><function><name>AddInventoryItem</name><data><inventoryitem>" +
                                 "<code>" + SecurityElement.Escape(code.Trim()) + "</code>" +
                                 "<shortdescription>" + SecurityElement.Escape(shortdescription.Trim()) + "</shortdescription>" +
                                 "<longdescription>" + SecurityElement.Escape(longdescription.Trim()) + "</longdescription>" +
                                 "<category>" + SecurityElement.Escape(category.Trim()) + "</category>" +
                                 "<type>" + SecurityElement.Escape(type.Trim()) + "</type>" +
                                 "<active>" + active.ToString().ToLower() + "</active>" +
                                 "<taxonpurchase>" + SecurityElement.Escape(taxonpurchase.Trim()) + "</taxonpurchase>" +
                                 "<taxonsale>" + SecurityElement.Escape(taxonsale.Trim()) + "</taxonsale>" +
                                 "<sellingprice>" + sellingprice.ToString(CultureInfo.InvariantCulture) + "</sellingprice>" +
                                 "<supplier>" + SecurityElement.Escape(supplier.Trim()) + "</supplier>" +
                                 "<barcode>" + SecurityElement.Escape(barcode.Trim()) + "</barcode>" +
                                 "<controlaccount>" + SecurityElement.Escape(controlaccount.Trim()) + "</controlaccount>" +
                                 "<contraaccount>" + SecurityElement.Escape(contraaccount.Trim()) + "</contraaccount>" +
                                 "<salesaccount>" + SecurityElement.Escape(salesaccount.Trim()) + "</salesaccount>" +
                                 "</inventoryitem></data></function></request>";

                LimeResult Result = connection.SendRequest(request, Convert.ToUInt32(request.Length));

                Int32 status = Result.GetStatus();
                String description = Result.GetErrorDescription();

                if (Result.GetStatus() != 1000)
                {
                    String Message = "Request failed: " + Convert.ToString(Result.GetStatus()) + " " + (Result.GetErrorDescription());
                }
                else
                {
                    string ReturnedXmlData = Result.GetDataBuffer();
                    // This is a plain substring test: the word error anywhere in the reply, even
                    // inside returned data, takes the failure branch.
                    if (!ReturnedXmlData.Contains("error"))
                    {
                        AddInventoryItem_result = true;
                    }
                    else
                    {
                        XDocument xdoc = XDocument.Parse(ReturnedXmlData);

                        var MyXML = from acc in xdoc.Descendants("function") select acc;

                        // Each function element must carry an integer error child. When there are
                        // several, ERR keeps the last one.
                        foreach (var r in MyXML)
                        {
                             Error = (int)r.Element("error");
                            string MyErrorMessage = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                        AddInventoryItem_result = false;
                    }
                }
                connection.Close();
            }
            ERR= Error;
            return AddInventoryItem_result;
        }

        /// <summary>
        /// Sends an AddStock request for one item, with the date formatted yyyy-MM-dd and the
        /// quantity and price in the invariant culture; for example, Qty 2.5 and price 12.5 are
        /// sent as 2.5 and 12.5. Unlike AddInventoryItem, it shows an XtraMessageBox for each
        /// reported error, so it must run where a UI can show dialogs.
        /// </summary>
        public static bool AddStock(LimeConnection connection,
                            DateTime StockDate,
                            String code,
                            float Qty,
                            float price
                            )
        {

            bool AddStock_result = false;
            string ReturnedXmlData = "";

            // Only the date part is sent and the time of day is dropped, so passing DateTime.Now
            // books the stock on the current day.
            string StockDate1 = StockDate.ToString("yyyy-MM-dd");

            using (connection)
            {
                string request = "<request><function><name>AddStock</name><data><stock>" +
                                     "<date>" + StockDate1 + "</date>" +
                                     "<itemcode>" + SecurityElement.Escape(code.Trim()) + "</itemcode>" +
                                     "<quantity>" + Qty.ToString(CultureInfo.InvariantCulture) + "</quantity>" +
                                     "<price>" + price.ToString(CultureInfo.InvariantCulture) + "</price>" +
                                      "</stock></data></function></request>";

                LimeResult Result = connection.SendRequest(request, Convert.ToUInt32(request.Length));

                Int32 status = Result.GetStatus();
                String description = Result.GetErrorDescription();


                if (Result.GetStatus() != 1000)
                {
                    String Message = "Request failed: " + Convert.ToString(Result.GetStatus()) + " " + (Result.GetErrorDescription());
                }
                else
                {

                     ReturnedXmlData = Result.GetDataBuffer();
                    if (!ReturnedXmlData.Contains("error"))
                    {
                        AddStock_result = true;
                    }
                    else
                    {
                        XDocument xdoc = XDocument.Parse(ReturnedXmlData);

                            var MyXML = from acc in xdoc.Descendants("function") select acc;

                            foreach (var r in MyXML)
                            {
                                int Error = (int)r.Element("error");
                                string MyErrorMessage = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                                // The message box blocks until it is dismissed, and one appears
                                // for each error element.
                                XtraMessageBox.Show("Error Adding Inventory Stock Item " + code + " - " + MyErrorMessage, "Request Error");
                            }
                        AddStock_result = false;

                    }
                }
                connection.Close();
            }

            return AddStock_result;
        }

        /// <summary>
        /// Looks up one item by code. On a failed status or an error reply it returns a fresh
        /// InventoryItem with default values: strings null, numbers 0 and active false. Checking
        /// the result for null therefore never detects a failure.
        /// </summary>
        public static InventoryItem GetInventoryItem(LimeConnection connection, string code)
        {
            InventoryItem item = new InventoryItem();

            using (connection)
            {
                String request = "<request><function><name>GetInventoryItem</name>"
                                + "<data>"
                                + "<itemcode>" + SecurityElement.Escape(code.Trim()) + "</itemcode>"
                                + "</data>"
                                + "</function></request>";

                LimeResult Result = connection.SendRequest(request, Convert.ToUInt32(request.Length));

                Int32 status = Result.GetStatus();
                String description = Result.GetErrorDescription();

                if (Result.GetStatus() != 1000)
                {
                    String Message = "Request failed: " + Convert.ToString(Result.GetStatus()) + " " + (Result.GetErrorDescription());
                }
                else
                {

                    String rdata = Result.GetDataBuffer();
                    // Here the test looks for the tag <error>, which is narrower than the plain
                    // word used by the add and update calls.
                    if (!rdata.Contains("<error>"))
                    {
                        XDocument xdoc = XDocument.Parse(rdata);

                        var MyXML = from acc in xdoc.Descendants("inventoryitem") select acc;

                        // If the reply holds several inventoryitem elements, later ones overwrite
                        // earlier ones, so the last one wins.
                        foreach (var r in MyXML)
                        {
                            // The explicit XElement casts parse XML values, so active must be
                            // true/false or 1/0, and sellingprice must be a number in invariant
                            // format.
                            item.active = (bool)r.Element("active");
                            item.barcode = (string)r.Element("barcode");
                            item.category = (string)r.Element("category");
                            item.code = (string)r.Element("code");
                            item.longdescription = (string)r.Element("longdescription");
                            item.sellingprice = (float)r.Element("sellingprice");
                            item.shortdescription = (string)r.Element("shortdescription");
                            // An empty stockcount element becomes 0: <stockcount></stockcount>
                            // gives 0, while <stockcount>4</stockcount> gives 4.
                            item.stockcount = (string)r.Element("stockcount") == "" ? 0 : (float)r.Element("stockcount");
                            item.supplier = (string)r.Element("supplier");
                            item.taxonpurchase = (string)r.Element("taxonpurchase");
                            item.taxonsale = (string)r.Element("taxonsale");
                            item.type = (string)r.Element("type");

                        }
                    }
                    else
                    {
                        XDocument xdoc = XDocument.Parse(rdata);

                        var MyXML = from acc in xdoc.Descendants("function") select acc;

                        foreach (var r in MyXML)
                        {
                            int Error = (int)r.Element("error");
                            string MyErrorMessage = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                            // One dialog is shown for each error, and the method still returns the
                            // default item.
                            XtraMessageBox.Show("Error Getting Inventory Stock Item " + code + " - " + MyErrorMessage, "Request Error");
                        }
                    }
                }
                connection.Close();
            }
            return item;
        }

        /// <summary>
        /// Sends an UpdateInventoryItem request that carries only the code and the three account
        /// fields. Returns true when the status is 1000 and the reply lacks the word error. The
        /// code is escaped but not trimmed, so any surrounding spaces are sent to the service. No
        /// error code or message is passed back to the caller.
        /// </summary>
        public static bool UpdateInventoryItemAccounts(LimeConnection connection, string code, string controlaccount, string contraaccount, string salesaccount)
        {
            bool status = false;

            using (connection)
            {
                String request = "<request><function><name>UpdateInventoryItem</name><data><inventoryitem>" +
                                 "<code>" + SecurityElement.Escape(code) + "</code>" +
                                 "<controlaccount>" + SecurityElement.Escape(controlaccount.Trim()) + "</controlaccount>" +
                                 "<contraaccount>" + SecurityElement.Escape(contraaccount.Trim()) + "</contraaccount>" +
                                 "<salesaccount>" + SecurityElement.Escape(salesaccount.Trim()) + "</salesaccount>" +
                                 "</inventoryitem></data></function></request>";

                LimeResult Result = connection.SendRequest(request, Convert.ToUInt32(request.Length));

                Int32 requestStatus = Result.GetStatus();
                String Errdescription = Result.GetErrorDescription();

                if (Result.GetStatus() != 1000)
                {
                    String Message = "Request failed: " + Convert.ToString(Result.GetStatus()) + " " + (Result.GetErrorDescription());
                }
                else
                {

                    String rdata = Result.GetDataBuffer();
                    if (!rdata.Contains("error"))
                    {
                        status = true;
                    }
                    else
                    {
                        status = false;
                    }

                }
                connection.Close();
            }
            return status;
        }

        /// <summary>
        /// Holds one invoice item code with the summed quantity of all its lines, which is compared
        /// against stock.
        /// </summary>
        public class CIL
        {
            public string ItemCode { get; set; }
            public double InvQty { get; set; }
        }

        /// <summary>
        /// Tops up stock for a client invoice so that each physical item holds at least the
        /// invoiced quantity. It fetches the invoice, totals the quantities per item code, and
        /// reads each item's stock from the service. For any physical item that is short, it adds
        /// the difference at the item's last received cost from the local inventory table, or at 1
        /// when no row is found. Each service call takes a new connection from
        /// LLConnection.GetConnection.
        /// </summary>
        public static bool ProcessInvoiceInsufficiantStock(int InvoiceID)
        {
            bool ProcessInvoiceInsufficiantStock_result = false;
            bool AnyAddStockFailed = false;

            DocumentProcessing.GetInvoiceHeaderClass GetInvoice = new DocumentProcessing.GetInvoiceHeaderClass();
            GetInvoice = DocumentProcessing.GetClientInvoice(LLConnection.GetConnection(), InvoiceID);

            List<CIL> ItemCodeList = new List<CIL>();  

            // Lines with the same item code are merged: lines A 2, A 3 and B 1 give A 5 and B 1.
            // Each item is therefore checked and topped up once.
            ItemCodeList = GetInvoice.Lines.GroupBy(InvL => new { InvL.itemcode }).Select(G=> new CIL { ItemCode = G.Key.itemcode, InvQty = Convert.ToDouble(G.Sum(x=>x.quantity ))}).ToList();

            foreach (CIL item in ItemCodeList)
            {
                string ItemCode = item.ItemCode;
                double InvQty = item.InvQty;

                InventoryItem MyInventory = new InventoryItem();
                MyInventory = GetInventoryItem(LLConnection.GetConnection(), ItemCode);

                double StockCount = MyInventory.stockcount;

                // Stock equal to the invoiced quantity is enough: stock 5 against 5 invoiced adds
                // nothing. Items of any type other than physical are never topped up. A failed
                // lookup yields stockcount 0 and type null, so such an item is also skipped.
                if (StockCount < InvQty  && MyInventory.type == "physical")
                    {   
                        MelvinixDataContext ld = new MelvinixDataContext();
                        // A cost of 1 is used when the local inventory table has no row for this
                        // part number.
                        double LastCost = 1;
                        // Any and then Where run two queries. If the part number appears more than
                        // once, FirstOrDefault takes the first matching row.
                        if (ld.Inventories.Any(x => x.PartNumber == ItemCode))
                        {
                            // A null LastReceivedCost keeps the fallback cost.
                            LastCost = ld.Inventories.Where(x => x.PartNumber == ItemCode).Select(x => x.LastReceivedCost).FirstOrDefault() ?? LastCost;
                        }    
                        ld.Dispose();
                    // Only the shortfall is added; for example,
                    // stock 2 and invoice 5 adds 3, leaving 5.
                    ProcessInvoiceInsufficiantStock_result = InventoryClass.AddStock(LLConnection.GetConnection(), DateTime.Now, ItemCode, (float)(InvQty - StockCount), (float)LastCost);
                    // The result variable is overwritten on every call, so only this flag
                    // remembers an earlier failed AddStock.
                    if (!ProcessInvoiceInsufficiantStock_result)
                        AnyAddStockFailed = true;
                    }
            }
            // False when any AddStock call fails, and false is
            // returned when nothing needed stock.
            return ProcessInvoiceInsufficiantStock_result && !AnyAddStockFailed;
        }
    }
}
