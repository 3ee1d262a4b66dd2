/*
 * Checks and changes inventory in the accounting system through XML requests over a
 * LimeConnection. ProcessInvoiceInsufficiantStock drives the main path: it totals an invoice's
 * quantities per item code and reads each item with GetInventoryItem. For physical items whose
 * stock count is below that total, it calls AddStock with a cost taken from the local Inventories
 * table. AddInventoryItem creates items and UpdateInventoryItemAccounts changes their accounts.
 * Every request method disposes the connection it is given and treats status 1000 as success; a
 * reply containing the text "error" (an error element, for GetInventoryItem) counts as failure, and its error code is looked up in
 * PublicVariables.MyErrorMessages.
 */
using DevExpress.XtraEditors;
using LimeAPI_MSVS2010;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Xml.Linq;
using MelvinixDataLib;

namespace NorlaNo.Classes
{
    public static class InventoryClass
    {
        /// <summary>
        /// Mirrors the fields of an inventoryitem element; GetInventoryItem fills every property
        /// except id, which stays 0.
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
            /// <summary>
            /// Compared with the invoice total for the item to decide whether stock has to be
            /// added.
            /// </summary>
            public float stockcount { get; set; }
            public string supplier { get; set; }
            public string barcode { get; set; }
        }

        /// <summary>
        /// Checks available stock for an invoice. If we're short of stock, it get's added through the AddStock function below
        /// </summary>
        /// <param name="InvoiceID"></param>
        /// <returns></returns>
        public static bool ProcessInvoiceInsufficiantStock(int InvoiceID)
        {
            // Holds the result of the most recent AddStock call; it stays false when no item
            // needed stock.
            bool ReturnS = false;
            bool Failed = false;
            DocumentProcessing.GetInvoiceHeaderClass getInvoiceHeader = new DocumentProcessing.GetInvoiceHeaderClass();
            // A connection is requested for each API call, because every request method disposes
            // the one it receives.
            getInvoiceHeader = DocumentProcessing.GetClientInvoice(LLConnection.GetConnection(), InvoiceID);
            List<CIL> InventoryUsage = new List<CIL>();
            // Lines with the same item code are merged and their quantities summed. For example,
            // two lines of item A with quantities 2 and 3 become one CIL with InvQty 5.
            InventoryUsage = getInvoiceHeader.Lines.GroupBy(InvL => new { InvL.itemcode }).Select(G => new CIL { ItemCode = G.Key.itemcode, InvQty = Convert.ToDouble(G.Sum(x => x.quantity)) }).ToList();

            foreach (var Line in InventoryUsage)
            {
                string TempItemCode = Line.ItemCode;
                double TempQty = Line.InvQty;
                InventoryItem IITem = new InventoryItem();
                // When the lookup fails, GetInventoryItem returns an item with default fields:
                // stockcount 0 and type null. The physical check below then skips it.
                IITem = GetInventoryItem(LLConnection.GetConnection(), TempItemCode);
                // For example, InvQty 5 against a stockcount of 4 enters this branch, and AddStock
                // is then asked for the shortfall of 1.
                if (IITem.stockcount < TempQty)
                {
                    // Only items of type "physical" get stock added; other types are left as they
                    // are even when their count is short.
                    if (IITem.type == "physical")
                    {
                        MelvinixDataContext dbContext = new MelvinixDataContext();
                        // The unit cost defaults to 1 and is replaced by LastReceivedCost only
                        // when an Inventories row has this part number and a cost.
                        double? tC = 1;
                        if (dbContext.Inventories.Any(x => x.PartNumber == TempItemCode))
                        {
                            tC = dbContext.Inventories.Where(x => x.PartNumber == TempItemCode).Select(x => x.LastReceivedCost).FirstOrDefault() ?? tC;

                        }
                        dbContext.Dispose();
                        // The stock is dated now, so the top-up is booked on the day this check
                        // runs.
                        ReturnS = AddStock(LLConnection.GetConnection(), DateTime.Now, TempItemCode, (float)(TempQty - IITem.stockcount), (float)tC);
                        if (!ReturnS) Failed = true;
                    }
                }
            }
            return ReturnS && !Failed;
        }
        /// <summary>
        /// One row per item code, holding the code and the total invoiced quantity as a double.
        /// </summary>
        public class CIL
        {
            public string ItemCode { get; set; }
            public double InvQty { get; set; }
        }
        /// <summary>
        /// Builds the full item record as XML and sends it, with active sent as lowercase true or
        /// false. ERR receives the error code from an error reply. It is 0 when the request
        /// succeeded or when the status was not 1000.
        /// </summary>
        public static bool AddInventoryItem(LimeConnection connection, string code, string shortdescription, string longdescription, string category, string type, bool active, string taxonpurchase, string taxonsale, float sellingprice, string supplier, string barcode, string controlaccount, string contraaccount, string salesaccount, out int ERR)
        {
            bool Success = false;
            int Error = 0;
            using (connection)
            {
               

                LimeResult res;
                uint datalen;

                // Trim runs before SecurityElement.Escape, so a null argument throws before
                // anything is sent. Escape turns characters such as <, > and & into entities so
                // item text cannot break the request XML.
                string inp_data = @"<request><function><name>AddInventoryItem</name><data><inventoryitem><code>" + SecurityElement.Escape(code.Trim()) + "</code><shortdescription>" + SecurityElement.Escape(shortdescription.Trim()) + "</shortdescription><longdescription>" + SecurityElement.Escape(longdescription.Trim()) + "</longdescription>" +
                    "<category>" + SecurityElement.Escape(category.Trim()) + "</category><type>" + SecurityElement.Escape(type.Trim()) + "</type><active>" + active.ToString().ToLower() + "</active>" +
                    "<taxonpurchase>" + SecurityElement.Escape(taxonpurchase.Trim()) + "</taxonpurchase><taxonsale>" + SecurityElement.Escape(taxonsale.Trim()) + "</taxonsale><sellingprice>" + sellingprice.ToString(CultureInfo.InvariantCulture) + "</sellingprice>" +
                    "<supplier>" + SecurityElement.Escape(supplier.Trim()) + "</supplier><barcode>" + SecurityElement.Escape(barcode.Trim()) + "</barcode>" +
                    "<controlaccount>" + SecurityElement.Escape(controlaccount.Trim()) + "</controlaccount>" +
                    "<contraaccount>" + SecurityElement.Escape(contraaccount.Trim()) + "</contraaccount>" +
                    "<salesaccount>" + SecurityElement.Escape(salesaccount.Trim()) + "</salesaccount>" +
                    "</inventoryitem>" +
                    "</data></function></request>";

                //Convert input string into an unsigned int and pass to overloaded SendRequest method in call below
                //so it knows the length of the request.
                datalen = Convert.ToUInt32(inp_data.Length);

                //Make WCP request to API
                res = connection.SendRequest(inp_data, datalen);

                //Examine status of response and take appropriate action. 
                int status = res.GetStatus(); ;
                if (status != 1000)
                {

                    string errorStatus = "Request failed: " + Convert.ToString(res.GetStatus());
                    errorStatus += " " + res.GetErrorDescription();
                    
                }
                else
                {
                    string resultCheck = res.GetDataBuffer();
                    // Any occurrence of the text error in the reply marks failure; a reply without
                    // it counts as success without being parsed.
                    if (!resultCheck.Contains("error"))
                    {
                         Success = true;
                    }
                    else
                    {
                        //Mae object from returned string
                        var values = XDocument.Parse(resultCheck);
                        XName list = "function";
                        var item = values.Descendants(list).
                        Select(acc => acc);
                        string temp_err;
                        foreach (XElement i in item)
                        {
                            // Each function element's error child is read as an int; when there
                            // are several, the last one ends up in ERR.
                            Error = (int)i.Element("error");
                            temp_err = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                        Success = false;
                    }
                }
                // Close runs inside the using block, before the connection is disposed at the
                // block's end.
                connection.Close();
            }
            ERR = Error;
            return Success;
        }
        /// <summary>
        /// Adds Qty units of the item at the given unit price on StockDate. On an error reply it
        /// shows one message box per error element and returns false.
        /// </summary>
        public static bool AddStock(LimeConnection connection, DateTime StockDate, string code, float Qty, float price)
        {
            bool Success = false;
            using (connection)
            {
                // Only the date part of StockDate is sent; the time of day is dropped.
                string Sdate = StockDate.ToString("yyyy-MM-dd");

                LimeResult res;
                uint datalen;
                string inp_data = @"<request><function><name>AddStock</name><data><stock>"
                    + "<date>" + Sdate + "</date>" +
                    "<itemcode>" + SecurityElement.Escape(code.Trim()) + "</itemcode>" +
                    "<quantity>" + Qty.ToString(CultureInfo.InvariantCulture) + "</quantity>" +
                    "<price>" + price.ToString(CultureInfo.InvariantCulture) + "</price>" +
                    "</stock></data></function></request>";

                //Convert input string into an unsigned int and pass to overloaded SendRequest method in call below
                //so it knows the length of the request.
                datalen = Convert.ToUInt32(inp_data.Length);

                //Make WCP request to API
                res = connection.SendRequest(inp_data, datalen);

                //Examine status of response and take appropriate action. 
                int status = res.GetStatus(); ;
                if (status != 1000)
                {
                    string errorStatus = "Request failed: " + Convert.ToString(res.GetStatus());
                    errorStatus += " " + res.GetErrorDescription();
                }
                else
                {
                    string resultCheck = res.GetDataBuffer();
                    if (!resultCheck.Contains("error"))
                    {
                        Success = true;
                    }
                    else
                    {
                        //Mae object from returned string
                        var values = XDocument.Parse(resultCheck);
                        XName list = "function";
                        var item = values.Descendants(list).
                        Select(acc => acc);
                        foreach (XElement i in item)
                        {
                            int Error = (int)i.Element("error");
                            string temp_err = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                            // The message names the item code and the text matched from
                            // MyErrorMessages by error number.
                            XtraMessageBox.Show("Error Adding Inventory Stock Item " + code + " - " + temp_err, "Request Error");
                        }
                        Success = false;
                    }
                }
                connection.Close();
            }
            return Success;
        }
        /// <summary>
        /// Reads one item by code and copies the fields of each inventoryitem element in the reply
        /// into a new InventoryItem; later elements overwrite earlier values. On any failure the
        /// item comes back with default fields and no exception. An error reply also shows a
        /// message box.
        /// </summary>
        public static InventoryItem GetInventoryItem(LimeConnection connection, string code)
        {
            InventoryItem myI = new InventoryItem();
            using (connection)
            {

                LimeResult res;
                uint datalen;
                string inp_data = @"<request><function><name>GetInventoryItem</name><data><itemcode>" + SecurityElement.Escape(code.Trim()) + "</itemcode></data></function></request>";

                //Convert input string into an unsigned int and pass to overloaded SendRequest method in call below
                //so it knows the length of the request.
                datalen = Convert.ToUInt32(inp_data.Length);

                //Make WCP request to API
                res = connection.SendRequest(inp_data, datalen);

                //Examine status of response and take appropriate action. 
                int status = res.GetStatus(); ;
                if (status != 1000)
                {
                    string errorStatus = "Request failed: " + Convert.ToString(res.GetStatus());
                    errorStatus += " " + res.GetErrorDescription();
                }
                else
                {
                    string resultCheck = res.GetDataBuffer();
                    if (!resultCheck.Contains("<error>"))
                    {
                        //Mae object from returned string
                        var values = XDocument.Parse(resultCheck);
                        XName list = "inventoryitem";
                        var item = values.Descendants(list).
                        Select(acc => acc);
                        foreach (XElement i in item)
                        {
                            myI.active = (bool)i.Element("active");
                            myI.barcode = (string)i.Element("barcode");
                            myI.category = (string)i.Element("category");
                            myI.code = (string)i.Element("code");
                            myI.longdescription = (string)i.Element("longdescription");
                            myI.sellingprice = (float)i.Element("sellingprice");
                            myI.shortdescription = (string)i.Element("shortdescription");
                            // An empty stockcount element is read as 0 instead of going through
                            // the float conversion; for example, an empty element yields 0, while
                            // 12.5 yields 12.5.
                            myI.stockcount = ((string)i.Element("stockcount")) == "" ? 0 : (float)i.Element("stockcount");
                            myI.supplier = (string)i.Element("supplier");
                            myI.taxonpurchase = (string)i.Element("taxonpurchase");
                            myI.taxonsale = (string)i.Element("taxonsale");
                            myI.type = (string)i.Element("type");
                        }
                    }
                    else
                    {
                        var values = XDocument.Parse(resultCheck);
                        XName list = "function";

                        var item = values.Descendants(list).
                        Select(acc => acc);

                        foreach (XElement i in item)
                        {
                            int Error = (int)i.Element("error");
                            string temp_err = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                            // The user sees one message per error element, naming the item code
                            // that was requested.
                            XtraMessageBox.Show("Error Getting Inventory Stock Item " + code + " - " + temp_err, "Request Error");
                        }
                    }
                }
                connection.Close();
            }
            return myI;
        }
        /// <summary>
        /// Sends only the code and the three account fields in an UpdateInventoryItem request.
        /// Returns true only for status 1000 with a reply free of the text error; no error detail
        /// is read.
        /// </summary>
        public static bool UpdateInventoryItemAccounts(LimeConnection connection, string code, string controlaccount, string contraaccount, string salesaccount)
        {
            bool Success = false;
            using (connection)
            {
                LimeResult res;
                uint datalen;

                string inp_data = @"<request><function><name>UpdateInventoryItem</name><data><inventoryitem>" +
                    "<code>" + SecurityElement.Escape(code) + "</code>" +
                    "<controlaccount>" + SecurityElement.Escape(controlaccount.Trim()) + "</controlaccount>" +
                    "<contraaccount>" + SecurityElement.Escape(contraaccount.Trim()) + "</contraaccount>" +
                    "<salesaccount>" + SecurityElement.Escape(salesaccount.Trim()) + "</salesaccount>" +
                    "</inventoryitem>" +
                    "</data></function></request>";

                //Convert input string into an unsigned int and pass to overloaded SendRequest method in call below
                //so it knows the length of the request.
                datalen = Convert.ToUInt32(inp_data.Length);

                //Make WCP request to API
                res = connection.SendRequest(inp_data, datalen);

                //Examine status of response and take appropriate action. 
                int status = res.GetStatus(); ;
                if (status != 1000)
                {

                    string errorStatus = "Request failed: " + Convert.ToString(res.GetStatus());
                    errorStatus += " " + res.GetErrorDescription();
                }
                else
                {
                    string resultCheck = res.GetDataBuffer();
                    if (!resultCheck.Contains("error"))
                    {
                        Success = true;
                    }
                    else
                    {
                        Success = false;
                    }
                }
                connection.Close();
            }
            return Success;
        }

    }
}
