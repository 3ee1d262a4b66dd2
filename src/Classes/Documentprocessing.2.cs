/*
 * Sends client and supplier invoice and credit-note work over a LimeConnection as hand-built XML
 * requests, and turns the XML replies into the nested row and header classes declared here. Each
 * method that takes a connection concatenates a request, sends it with SendRequest and treats any
 * status other than 1000 as failure. It then either reads an error code from the reply or copies
 * child elements into objects with XElement casts. Each such method wraps the caller's connection
 * in a using block, so the connection is disposed on return and a fresh one is needed per call.
 * Failures in the four Add methods also go to the shared audit trail.
 */
using System;
using System.Collections.Generic;
using LimeAPI_MSVS2010;
using System.Linq;
using System.Xml.Linq;
using MelvinixDataLib;
using System.Windows.Forms;
using System.Data;

namespace NorlaNo.Classes
{
    /// <summary>
    /// Keeps no per-call state of its own. The only field is the audit logger, and results travel
    /// back through return values and out parameters, so no call depends on anything left behind by
    /// another call in this class. The nested classes are plain data holders. The list rows carry
    /// header figures only, while the Get...HeaderClass types add the five address lines, the note
    /// and a Lines list.
    /// </summary>
    static public class DocumentProcessing
    {
        /// <summary>
        /// One AuditTrail instance is created when the class is first used and shared by every
        /// call. Only AddInvoiceClient, AddCreditNoteClient, AddInvoiceSupplier and
        /// AddCreditNoteSupplier write to it, and only from their error branches, one entry per
        /// function element found in the failed reply.
        /// </summary>
        static readonly AuditTrail _loging = new AuditTrail();

        /// <summary>
        /// SecurityElement.Escape swaps the five XML-special characters for entity references, so a
        /// reference such as A&amp;B &lt;1&gt; is sent as A&amp;amp;B &amp;lt;1&amp;gt; and cannot
        /// open or close a tag in the concatenated request. A null argument comes back as null,
        /// which string concatenation treats as empty, so a null line taxtype or note becomes an
        /// empty element. Header fields are trimmed before reaching this helper, and that Trim is
        /// where a null header value fails.
        /// </summary>
        private static string EscapeXml(string value)
        {
            return System.Security.SecurityElement.Escape(value);
        }
        #region Sales Invoice

        /// <summary>
        /// One row per invoice element in a ListClientInvoices reply, filled by ListClientInvoices,
        /// ListClientInvoicesFilter and ListClientInvoicesAllocate. It holds header figures only;
        /// lines, addresses and the note come from GetClientInvoice.
        /// </summary>
        public class ClientInvoiceList
        {
            public int id { get; set; }
            public string number { get; set; }
            public string clientcode { get; set; }
            public string reference { get; set; }
            public string salesrepcode { get; set; }
            public string ordernumber { get; set; }
            public DateTime date { get; set; }
            public DateTime duedate { get; set; }
            /// <summary>
            /// Percentage copied from the reply: ListClientInvoices reads the child named discount,
            /// while the filtered and allocation lists read discountpercentage into this same
            /// property.
            /// </summary>
            public float discount { get; set; }
            public float totalamount { get; set; }
            public float totaldiscount { get; set; }
            public float totaltax { get; set; }
            /// <summary>
            /// Copied as the server reports it; nothing in this class derives it from the totals or
            /// from allocations made through AllocateInvoiceReceipts.
            /// </summary>
            public float amountpaid { get; set; }
            /// <summary>
            /// processed and paid are read with bool casts from the children of the same names, and
            /// the filtered list requests select on these two flags with EQ conditions.
            /// </summary>
            public bool processed { get; set; }
            public bool paid { get; set; }
            public string branchcode { get; set; }
            
        }

        /// <summary>
        /// Full client invoice built by GetClientInvoice: the list-row fields plus five address
        /// lines, the note and the item lines. That method sets salesrepcode to an empty string
        /// rather than reading it.
        /// </summary>
        public class GetInvoiceHeaderClass
        {
            public int id { get; set; }
            public string number { get; set; }
            public string clientcode { get; set; }
            public string reference { get; set; }
            public string salesrepcode { get; set; }
            public string ordernumber { get; set; }
            public DateTime date { get; set; }
            public DateTime duedate { get; set; }
            public float discount { get; set; }
            public float totalamount { get; set; }
            public float totaldiscount { get; set; }
            public float totaltax { get; set; }
            public float amountpaid { get; set; }
            public bool processed { get; set; }
            public bool paid { get; set; }
            public string branchcode { get; set; }
            /// <summary>
            /// The five address lines are copied from physicaladdress1 to physicaladdress5 in the
            /// reply; string casts give null for any that are absent instead of throwing.
            /// </summary>
            public string physicaladdress1 { get; set; }
            public string physicaladdress2 { get; set; }
            public string physicaladdress3 { get; set; }
            public string physicaladdress4 { get; set; }
            public string physicaladdress5 { get; set; }
            /// <summary>
            /// Read from the note child; null when the reply has no note element.
            /// </summary>
            public string note { get; set; }
            /// <summary>
            /// Stays null unless GetClientInvoice receives a status-1000 reply with no error
            /// element; only then is the list created, possibly empty. Code that iterates it after
            /// a failed fetch needs a null check.
            /// </summary>
            public List<GetInvoiceLineClass> Lines { get; set; }
        }

        /// <summary>
        /// One item element of a GetClientInvoice reply. discount holds the line's
        /// discountpercentage; discountamount, taxamount and both totals are copied unchanged, and
        /// nothing here recomputes them from quantity and price.
        /// </summary>
        public class GetInvoiceLineClass
        {
            public int id { get; set; }
            public string itemcode { get; set; }
            public string description { get; set; }
            /// <summary>
            /// Quantity, price and the amounts are float, so values are held to about seven
            /// significant digits as parsed from the reply.
            /// </summary>
            public float quantity { get; set; }
            public float price { get; set; }
            public float discount { get; set; }
            public string taxtype { get; set; }
            public float discountamount { get; set; }
            public float taxamount { get; set; }
            public float totalexclusive { get; set; }
            public float totalinclusive { get; set; }
            /// <summary>
            /// Read from the item's position child; AddInvoiceClient sends a position for every
            /// line it posts, so the server keeps the caller's line order.
            /// </summary>
            public int position { get; set; }
        }
        #endregion

        #region Sales Credit Notes
        /// <summary>
        /// One row per creditnote element in a ListCreditNotes reply, built by
        /// ListCreditNoteFilter. Compared with the invoice rows it has no due date, sales rep,
        /// order number, amount paid or paid flag, and it carries the note.
        /// </summary>
        public class ClientCreditNoteList
        {
            public int id { get; set; }
            public string number { get; set; }
            public string clientcode { get; set; }
            public string reference { get; set; }
            public DateTime date { get; set; }
            public float discount { get; set; }
            /// <summary>
            /// String cast of the note child, so a credit note without one gives null rather than
            /// an exception.
            /// </summary>
            public string note { get; set; }
            public float totalamount { get; set; }
            public float totaldiscount { get; set; }
            public float totaltax { get; set; }
            public bool processed { get; set; }
            public string branchcode { get; set; }

        }

        /// <summary>
        /// Full client credit note from GetClientCreditNote; Lines follows the same rule as on the
        /// invoice header and is null after a failed fetch.
        /// </summary>
        public class GetCreditNoteHeaderClass
        {
            public int id { get; set; }
            public string number { get; set; }
            public string clientcode { get; set; }
            public string reference { get; set; }
            public DateTime date { get; set; }
            public float discount { get; set; }
            public float totalamount { get; set; }
            public float totaldiscount { get; set; }
            public float totaltax { get; set; }
            public bool processed { get; set; }
            public string physicaladdress1 { get; set; }
            public string physicaladdress2 { get; set; }
            public string physicaladdress3 { get; set; }
            public string physicaladdress4 { get; set; }
            public string physicaladdress5 { get; set; }
            public string note { get; set; }
            /// <summary>
            /// GetClientCreditNote does not assign this, so after that call it stays null.
            /// </summary>
            public string linkedinvoice { get; set; }
            public List<GetCreditNoteLineClass> Lines { get; set; }
        }

        /// <summary>
        /// One item of a client credit note. It has no position, and GetClientCreditNote sets id to
        /// 0 on every line instead of reading it, so id does not tell lines apart.
        /// </summary>
        public class GetCreditNoteLineClass
        {
            public int id { get; set; }
            public string itemcode { get; set; }
            public string description { get; set; }
            public float quantity { get; set; }
            public float price { get; set; }
            public float discount { get; set; }
            public string taxtype { get; set; }
            public float discountamount { get; set; }
            public float taxamount { get; set; }
            public float totalexclusive { get; set; }
            public float totalinclusive { get; set; }
            /// <summary>
            /// Per-line note read from the item's note child; AddCreditNoteClient sends this field
            /// for each line it posts.
            /// </summary>
            public string note { get; set; }
        }
        #endregion

        #region Purchase Invoices

        /// <summary>
        /// Supplier counterpart of ClientInvoiceList with suppliercode in place of clientcode,
        /// filled by ListSupplierInvoices and ListSupplierInvoicesFilter.
        /// </summary>
        public class SupplierInvoiceList
        {
            public int id { get; set; }
            public string number { get; set; }
            public string suppliercode { get; set; }
            public string reference { get; set; }
            public string salesrepcode { get; set; }
            public string ordernumber { get; set; }
            public DateTime date { get; set; }
            public DateTime duedate { get; set; }
            public float discount { get; set; }
            public float totalamount { get; set; }
            public float totaldiscount { get; set; }
            public float totaltax { get; set; }
            public float amountpaid { get; set; }
            public bool processed { get; set; }
            public bool paid { get; set; }
            public string branchcode { get; set; }

        }

        /// <summary>
        /// Full supplier invoice from GetSupplierInvoice. Lines stays null unless the reply had
        /// status 1000 and no error element, and salesrepcode is set to an empty string instead of
        /// being read.
        /// </summary>
        public class GetSupplierInvoiceHeaderClass
        {
            public int id { get; set; }
            public string number { get; set; }
            public string suppliercode { get; set; }
            public string reference { get; set; }
            public string salesrepcode { get; set; }
            public string ordernumber { get; set; }
            public DateTime date { get; set; }
            public DateTime duedate { get; set; }
            public float discount { get; set; }
            public float totalamount { get; set; }
            public float totaldiscount { get; set; }
            public float totaltax { get; set; }
            public float amountpaid { get; set; }
            public bool processed { get; set; }
            public bool paid { get; set; }
            public string branchcode { get; set; }
            public string physicaladdress1 { get; set; }
            public string physicaladdress2 { get; set; }
            public string physicaladdress3 { get; set; }
            public string physicaladdress4 { get; set; }
            public string physicaladdress5 { get; set; }
            public string note { get; set; }
            public List<GetSupplierInvoiceLineClass> Lines { get; set; }
        }

        /// <summary>
        /// Item line of a supplier invoice, read with the same element names as the client invoice
        /// line, including id and position.
        /// </summary>
        public class GetSupplierInvoiceLineClass
        {
            public int id { get; set; }
            public string itemcode { get; set; }
            public string description { get; set; }
            public float quantity { get; set; }
            public float price { get; set; }
            public float discount { get; set; }
            public string taxtype { get; set; }
            public float discountamount { get; set; }
            public float taxamount { get; set; }
            public float totalexclusive { get; set; }
            public float totalinclusive { get; set; }
            /// <summary>
            /// Read from the position child with an int cast, so every item in a GetSupplierInvoice
            /// reply must carry one or the cast throws.
            /// </summary>
            public int position { get; set; }
        }
        #endregion

        #region Purchase Credit Notes
        /// <summary>
        /// Row built by ListCCVFilter from the same ListCreditNotes reply format as the client
        /// credit notes; only rows whose suppliercode child is present are kept.
        /// </summary>
        public class SupplierCreditNoteList
        {
            public int id { get; set; }
            public string number { get; set; }
            public string suppliercode { get; set; }
            public string reference { get; set; }
            public DateTime date { get; set; }
            public float discount { get; set; }
            public string note { get; set; }
            public float totalamount { get; set; }
            public float totaldiscount { get; set; }
            public float totaltax { get; set; }
            public bool processed { get; set; }
            /// <summary>
            /// Copied from branchcode; a string cast, so absent means null.
            /// </summary>
            public string branchcode { get; set; }

        }

        /// <summary>
        /// Full supplier credit note from GetSupplierCreditNote, read from a GetCreditNote reply.
        /// Lines is null after a failed fetch.
        /// </summary>
        public class GetSupplierCreditNoteHeaderClass
        {
            public int id { get; set; }
            public string number { get; set; }
            public string suppliercode { get; set; }
            public string reference { get; set; }
            public DateTime date { get; set; }
            public float discount { get; set; }
            public float totalamount { get; set; }
            public float totaldiscount { get; set; }
            public float totaltax { get; set; }
            public bool processed { get; set; }
            public string physicaladdress1 { get; set; }
            public string physicaladdress2 { get; set; }
            public string physicaladdress3 { get; set; }
            public string physicaladdress4 { get; set; }
            public string physicaladdress5 { get; set; }
            public string note { get; set; }
            /// <summary>
            /// GetSupplierCreditNote does not assign this, so it stays null after that call.
            /// </summary>
            public string linkedinvoice { get; set; }
            public List<GetSupplierCreditNoteLineClass> Lines { get; set; }
        }

        /// <summary>
        /// Supplier credit-note line. GetSupplierCreditNote sets id to 0 on every line and reads
        /// the note per line.
        /// </summary>
        public class GetSupplierCreditNoteLineClass
        {
            public int id { get; set; }
            public string itemcode { get; set; }
            public string description { get; set; }
            public float quantity { get; set; }
            public float price { get; set; }
            public float discount { get; set; }
            public string taxtype { get; set; }
            public float discountamount { get; set; }
            public float taxamount { get; set; }
            public float totalexclusive { get; set; }
            public float totalinclusive { get; set; }
            /// <summary>
            /// Per-line note; AddCreditNoteSupplier sends it escaped but untrimmed.
            /// </summary>
            public string note { get; set; }
        }
        #endregion

        #region Sales
        /// <summary>
        /// Posts one client invoice and its lines in a single AddInvoice request. It returns true
        /// only when the status is 1000 and the reply text does not contain the word error. ERR
        /// receives the error code read from the reply, or 0 when the call succeeded or the status
        /// check failed before any reply was read, so false with ERR 0 means the status check
        /// failed.
        /// </summary>
        public static bool AddInvoiceClient(LimeConnection connection, MelvinixPostings.InvoiceHeaderClass InvoiceHeader, List<MelvinixPostings.InvoiceLineClass> InvoiceLines, out int ERR)
        {
            bool _result = false; int Error = 0;
            // The caller's connection is disposed when this block ends, including when a Trim or a
            // parse throws, so pass a fresh connection to each call.
            using (connection)
            {
                //Headers First
                string date = InvoiceHeader.date.ToString("yyyy-MM-dd");
                // Both dates go out as a four-digit year, two-digit month and two-digit day joined
                // by hyphens, so any time of day on the header dates is dropped.
                string duedate = InvoiceHeader.duedate.ToString("yyyy-MM-dd");

                // The invoice element is opened here but not closed; items are appended inside it
                // and the closing tags are added after the loop. Every header string is trimmed
                // before escaping, so clientcode, reference, the five address lines and note must
                // be non-null or Trim throws a NullReferenceException. The discount goes out as
                // discountpercentage in invariant form, e.g. 12.5 rather than 12,5 under a
                // comma-decimal culture.
                string strRequest = @"<request><function><name>AddInvoice</name>" +
                @"<data><invoice>" +
                @"<clientcode>" + EscapeXml(InvoiceHeader.clientcode.Trim()) + "</clientcode>"
                + @"<reference>" + EscapeXml(InvoiceHeader.reference.Trim()) + "</reference>"
                + @"<date>" + date + "</date>"
                + @"<duedate>" + duedate + "</duedate>"
                + @"<discountpercentage>" + Convert.ToString(InvoiceHeader.discount, System.Globalization.CultureInfo.InvariantCulture) + "</discountpercentage>"
                + @"<physicaladdress1>" + EscapeXml(InvoiceHeader.physicaladdress1.Trim()) + "</physicaladdress1>"
                + @"<physicaladdress2>" + EscapeXml(InvoiceHeader.physicaladdress2.Trim()) + "</physicaladdress2>"
                + @"<physicaladdress3>" + EscapeXml(InvoiceHeader.physicaladdress3.Trim()) + "</physicaladdress3>"
                + @"<physicaladdress4>" + EscapeXml(InvoiceHeader.physicaladdress4.Trim()) + "</physicaladdress4>"
                + @"<physicaladdress5>" + EscapeXml(InvoiceHeader.physicaladdress5.Trim()) + "</physicaladdress5>"
                + @"<note>" + EscapeXml(InvoiceHeader.note.Trim()) + "</note>";

                // Add each line to be posted now
                foreach (var l in InvoiceLines)
                {
                    // Each line becomes one item element in list order, with position also sent
                    // explicitly. itemcode and description are trimmed and so must be non-null,
                    // while taxtype is escaped without trimming. Numbers use the invariant
                    // culture, e.g. quantity 2.5 and price 100 are written as 2.5 and 100, and the
                    // priceisinclusive flag is always false.
                    string strLines = "<item><itemcode>"+EscapeXml(l.itemcode.Trim())+"</itemcode>" +
                        "<description>"+EscapeXml(l.description.Trim())+"</description>" +
                        "<quantity>"+Convert.ToString(l.quantity, System.Globalization.CultureInfo.InvariantCulture)+"</quantity>" +
                        "<price>"+Convert.ToString(l.price, System.Globalization.CultureInfo.InvariantCulture)+"</price>" +
                        "<discountpercentage>"+Convert.ToString(l.discount, System.Globalization.CultureInfo.InvariantCulture)+"</discountpercentage>" +
                        "<taxtype>"+EscapeXml(l.taxtype)+"</taxtype>" +
                        "<position>"+l.position+"</position>" +
                    "<priceisinclusive>false</priceisinclusive></item>";
                    // Appending inside the loop keeps every item between the open invoice tag and
                    // the closing tags added below; with an empty line list the request still
                    // closes correctly and carries only the header.
                    strRequest = strRequest + strLines;
                }

                //Completion
                strRequest = strRequest + @"</invoice></data></function></request>";

                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                // The status is read again in the test below, so these locals do not steer the
                // flow.
                int strError = result.GetStatus();
                string strErrorDescription = result.GetErrorDescription();
                string MyErrorMsg;

                // On any other status no reply body is read, _result stays false and Error stays
                // 0, so the caller sees false with ERR 0 and no audit entry is written.
                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    // The buffer is read only after the status check; its text is the XML reply
                    // that the error test and the parser below work on.
                    string strTemp = result.GetDataBuffer();
                    // Success is decided by a plain substring test without parsing: the reply
                    // counts as failed whenever the text error appears anywhere in it, and as
                    // succeeded otherwise.
                    if (!(strTemp.Contains("error")))
                    {
                        _result = true;
                    }
                    else
                    {
                        // The reply is parsed only in this failure branch, where each function
                        // element is expected to carry an integer error child.
                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        // Descendants finds function elements at any depth, so the loop below runs
                        // once per function element in the reply.
                        var xdocElement = xDocxDoc.Descendants("function")
                                   .Select(acc => acc);

                        foreach (var result2 in xdocElement)
                        {
                            // The explicit int cast on XElement throws ArgumentNullException when
                            // the error child is missing and FormatException when its text is not
                            // an integer. With several function elements, Error ends up holding
                            // the last one's code, and that becomes ERR.
                            Error = (int)result2.Element("error");
                            // The code is matched on ErrorCode against the shared
                            // PublicVariables.MyErrorMessages list to get readable text; the next
                            // line reads ErrorMessage straight from the match, so the code expects
                            // an entry for every code the server returns.
                            var MyError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error);
                            string MyErrorMessage = MyError.ErrorMessage;
                            // Writes one audit entry per function element, keyed by the invoice
                            // reference the caller supplied, with the looked-up message and the
                            // label Invoice.
                            _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Other, AuditTrail.ActionType.AddInvoiceClient, InvoiceHeader.reference, AuditTrail.ObjectType.Invoice, MyErrorMessage, "", "", "Invoice");
                        }
                        // Set explicitly so this branch returns false even though _result already
                        // started as false.
                        _result = false;
                    }

                }
                // Close runs on both outcomes of the status check, and disposal still follows when
                // the using block exits.
                connection.Close();
            }

            // As an out parameter ERR must be assigned on every return path, and it is set once
            // here after the using block from the last code read.
            ERR = Error;
            return _result;
        }

        /// <summary>
        /// Requests every client invoice with no filter and maps each invoice element in the reply
        /// to a ClientInvoiceList row. A non-1000 status returns an empty list, the same result as
        /// a reply holding no invoices.
        /// </summary>
        public static List<ClientInvoiceList> ListClientInvoices(LimeConnection connection)
        {
            List<ClientInvoiceList> item = new List<ClientInvoiceList>();
            // The using block disposes the caller's connection when the list has been built or the
            // request has failed.
            using (connection)
            {
                //Headers First
                string strRequest = @"<request><function><name>ListClientInvoices</name></function></request>";
                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string MyErrorMsg;

                // No exception and no logging on failure; the list is returned as created, empty.
                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    // Unlike the Add methods, this reads the reply without first testing for an
                    // error; a reply without invoice elements simply yields an empty list.
                    string strTemp = result.GetDataBuffer();

                    // A reply that is not well-formed XML makes Parse throw, and the exception
                    // leaves the method after the using block disposes the connection.
                    XDocument xDocxDoc = XDocument.Parse(strTemp);
                    var xdocElement = xDocxDoc.Descendants("invoice")
                           .Select(acc => acc);

                    // Every invoice element in the reply becomes a row, in document order.
                    foreach (var result2 in xdocElement)
                    {
                        ClientInvoiceList acc = new ClientInvoiceList();
                        // Value-type casts (int, DateTime, float, bool) throw
                        // ArgumentNullException when the child is absent, while string casts
                        // return null, so each invoice element must carry id, both dates, the
                        // amounts and the flags but may omit the text fields.
                        acc.id = (int)result2.Element("id");
                        acc.number = (string)result2.Element("number");
                        acc.clientcode = (string)result2.Element("clientcode");
                        acc.reference = (string)result2.Element("reference");
                        acc.salesrepcode = (string)result2.Element("salesrepcode");
                        acc.ordernumber = (string)result2.Element("ordernumber");
                        // The DateTime cast parses the XML date form; a date-only value becomes
                        // midnight of that day.
                        acc.date = (DateTime)result2.Element("date");
                        acc.duedate = (DateTime)result2.Element("duedate");
                        acc.discount = (float)result2.Element("discount");
                        acc.totalamount = (float)result2.Element("totalamount");
                        acc.totaldiscount = (float)result2.Element("totaldiscount");
                        acc.totaltax = (float)result2.Element("totaltax");
                        acc.amountpaid = (float)result2.Element("amountpaid");
                        // The bool cast accepts the XML Boolean forms; other text makes it throw
                        // FormatException.
                        acc.processed = (bool)result2.Element("processed");
                        acc.paid = (bool)result2.Element("paid");
                        acc.branchcode = (string)result2.Element("branchcode");
                        item.Add(acc);
                    }
                    // Close is called only after a successful parse here; on the failure path the
                    // using block still disposes the connection.
                    connection.Close();
                }

            }
            // The caller always gets a list, never null, whatever the status.
            return item;
        }

        /// <summary>
        /// Requests client invoices through the same ListClientInvoices function with a filter
        /// block. The date range applies only when ByDate is true, the processed and paid flags are
        /// always sent, and a client code is added only when Client is not the empty string.
        /// </summary>
        public static List<ClientInvoiceList> ListClientInvoicesFilter(LimeConnection connection, DateTime FromDate, DateTime ToDate, bool ByDate, bool Processed, bool Paid, string Client)
        {
            List<ClientInvoiceList> item = new List<ClientInvoiceList>();
            using (connection)
            {

                //Headers First
                string strFilter = @"<request><function><name>ListClientInvoices</name>" +
                    @"<data><filter>";
                // When ByDate is false, FromDate and ToDate are ignored entirely.
                if (ByDate==true)
                {
                    // Two conditions on date are sent, GTE the start day and LTE the end day, both
                    // in year-month-day form with no time part.
                    strFilter = strFilter + @"<date operator=""GTE"">" + FromDate.ToString("yyyy-MM-dd") + @"</date><date operator=""LTE"">" + ToDate.ToString("yyyy-MM-dd") + @"</date>";
                }
                // bool.ToString yields True or False with a capital letter, so Processed true and
                // Paid false produce processed EQ True and paid EQ False. Both flags are always
                // sent, so one call cannot return processed and unprocessed invoices together.
                strFilter = strFilter + @"<processed operator=""EQ"">" + Processed.ToString() + @"</processed><paid operator=""EQ"">" + Paid.ToString() + @"</paid>";
                
                // A null Client passes this test and then fails at Trim with a
                // NullReferenceException, so callers pass an empty string to skip the client
                // filter. A value of only spaces also passes and is sent as an empty client code
                // after trimming.
                if(Client!="")
                {
                    // The code is trimmed and upper-cased before escaping, e.g. abc01 is sent as
                    // ABC01.
                    strFilter = strFilter + @"<clientcode operator=""EQ"">" + EscapeXml(Client.Trim().ToUpper()) + @"</clientcode>";
                }

                //Completed String
                strFilter = strFilter + @"</filter></data></function></request>";

                // Every backslash in the finished request is removed, including any inside the
                // client code, e.g. A\B is sent as AB.
                string strRequest = strFilter.Replace("\\", string.Empty);

                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();

                    XDocument xDocxDoc = XDocument.Parse(strTemp);
                    var xdocElement = xDocxDoc.Descendants("invoice")
                           .Select(acc => acc);

                    // Rows are mapped with the same casts as ListClientInvoices, so the same
                    // children must be present on each invoice element.
                    foreach (var result2 in xdocElement)
                    {
                        ClientInvoiceList acc = new ClientInvoiceList();
                        acc.id = (int)result2.Element("id");
                        acc.number = (string)result2.Element("number");
                        acc.clientcode = (string)result2.Element("clientcode");
                        acc.reference = (string)result2.Element("reference");
                        acc.salesrepcode = (string)result2.Element("salesrepcode");
                        acc.ordernumber = (string)result2.Element("ordernumber");
                        acc.date = (DateTime)result2.Element("date");
                        acc.duedate = (DateTime)result2.Element("duedate");
                        // Here the discount property is read from discountpercentage.
                        acc.discount =(float)result2.Element("discountpercentage");
                        acc.totalamount = (float)result2.Element("totalamount");
                        acc.totaldiscount = (float)result2.Element("totaldiscount");
                        acc.totaltax = (float)result2.Element("totaltax");
                        acc.amountpaid = (float)result2.Element("amountpaid");
                        acc.processed = (bool)result2.Element("processed");
                        acc.paid = (bool)result2.Element("paid");
                        acc.branchcode = (string)result2.Element("branchcode");
                        item.Add(acc);
                    }
                    // On success Close runs before returning; on failure only the using block's
                    // disposal ends the connection.
                    connection.Close();
                }

            }
            return item;
        }

        /// <summary>
        /// Builds the invoice list used for allocation: the same processed, paid and client
        /// conditions as ListClientInvoicesFilter, never a date range, plus a sort element asking
        /// for ascending date order.
        /// </summary>
        public static List<ClientInvoiceList> ListClientInvoicesAllocate(LimeConnection connection, bool Processed, bool Paid, string Client)
        {
            List<ClientInvoiceList> item = new List<ClientInvoiceList>();
            using (connection)
            {

                //Headers First
                string strFilter = @"<request><function><name>ListClientInvoices</name>" +
                    @"<data><filter>";

                strFilter = strFilter + @"<processed operator=""EQ"">" + Processed.ToString() + @"</processed><paid operator=""EQ"">" + Paid.ToString() + @"</paid>";

                if (Client != "")
                {
                    // Trimmed, upper-cased and escaped as in ListClientInvoicesFilter; a null
                    // Client fails at Trim.
                    strFilter = strFilter + @"<clientcode operator=""EQ"">" + EscapeXml(Client.Trim().ToUpper()) + @"</clientcode>";
                }

                // The filter closes here because the sort element sits inside data but outside
                // filter.
                strFilter = strFilter +  @"</filter>";
                //String sorting

                strFilter = strFilter + @"<sort order=""ASC"">date</sort></data></function></request>";

                // Removes every backslash from the request, so a client code containing one is
                // sent without it.
                string strRequest = strFilter.Replace("\\", string.Empty);

                

                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();

                    XDocument xDocxDoc = XDocument.Parse(strTemp);
                    // Invoice elements are read in document order, so the rows come back in
                    // whatever order the server returned them, which for this request is the
                    // ascending date it was asked for.
                    var xdocElement = xDocxDoc.Descendants("invoice")
                           .Select(acc => acc);
                    // A zero-invoice reply leaves the loop unentered and the list empty.
                    foreach (var result2 in xdocElement)
                    {
                        ClientInvoiceList acc = new ClientInvoiceList();
                        acc.id = (int)result2.Element("id");
                        acc.number = (string)result2.Element("number");
                        acc.clientcode = (string)result2.Element("clientcode");
                        acc.reference = (string)result2.Element("reference");
                        acc.salesrepcode = (string)result2.Element("salesrepcode");
                        acc.ordernumber = (string)result2.Element("ordernumber");
                        acc.date = (DateTime)result2.Element("date");
                        acc.duedate = (DateTime)result2.Element("duedate");
                        acc.discount = (float)result2.Element("discountpercentage");
                        acc.totalamount = (float)result2.Element("totalamount");
                        acc.totaldiscount = (float)result2.Element("totaldiscount");
                        acc.totaltax = (float)result2.Element("totaltax");
                        acc.amountpaid = (float)result2.Element("amountpaid");
                        acc.processed = (bool)result2.Element("processed");
                        acc.paid = (bool)result2.Element("paid");
                        acc.branchcode = (string)result2.Element("branchcode");
                        item.Add(acc);
                    }
                    connection.Close();
                }
                
            }
            // Returns the rows without applying any sort of its own.
            return item;
        }

        /// <summary>
        /// Allocates Amount against one client invoice with an AllocateInvoiceReceipts request. The
        /// result and ERR follow the same rules as AddInvoiceClient, except that failures are not
        /// written to the audit trail.
        /// </summary>
        public static bool AllocateInvoiceReceipts(LimeConnection connection, int InvoiceID, float Amount, out int ERR)
        {
            bool _result = false; int Error = 0;

            // The connection is disposed when this block exits, whether or not the allocation
            // succeeded.
            using (connection)
            {
                // The amount is written with the invariant culture's string form.
                string strRequest = @"<request><function><name>AllocateInvoiceReceipts</name>" +
                @"<data><receiptallocation>" +
                @"<invoiceid>" + InvoiceID + "</invoiceid>"
                + @"<amount>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</amount>"
                + @"</receiptallocation></data></function></request>";
            
                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string strErrorDescription = result.GetErrorDescription();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();
                    // Any occurrence of the text error in the reply sends it to the failure
                    // branch.
                    if (!(strTemp.Contains("error")))
                    {
                        _result = true;
                    }
                    else
                    {
                        // The reply is parsed only to read the code from each function element.
                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("function")
                                   .Select(acc => acc);

                        foreach (var result2 in xdocElement)
                        {
                            // Error is overwritten per function element, so the last one becomes
                            // ERR.
                            Error = (int)result2.Element("error");
                            var MyError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error);
                            string MyErrorMessage = MyError.ErrorMessage;
                            
                        }
                        // Set explicitly to mark the failure branch's result.
                        _result = false;
                    }
                }

                // Close runs on both outcomes of the status check before the using block disposes
                // the connection.
                connection.Close();
            }
            // ERR stays 0 on success and on a non-1000 status.
            ERR = Error;
            return _result;
        }

        /// <summary>
        /// Fetches one client invoice with its lines. On success it fills header fields from the
        /// invoice element and builds Lines from every item element. On a non-1000 status or an
        /// error reply it returns a header with default values and Lines left null, so a null Lines
        /// marks a failed fetch.
        /// </summary>
        public static GetInvoiceHeaderClass GetClientInvoice(LimeConnection connection, int InvoiceID)
        {
            // Created up front so the method returns an object even when the request fails.
            GetInvoiceHeaderClass Invoice = new GetInvoiceHeaderClass();
            using (connection)
            {
                //Headers First
                string strRequest = @"<request><function><name>GetClientInvoice</name>" +
                @"<data><invoiceid>"+InvoiceID+"</invoiceid></data></function></request>";
                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string MyErrorMsg;

                // On a failed status nothing is parsed and the default header goes back with Lines
                // still null.
                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();
                    // This test parses the reply and looks for an error element, unlike the
                    // substring test in the Add and Process methods, so the word error inside a
                    // note or description does not send the reply to the error branch. A reply
                    // that is not well-formed XML throws here.
                    if (!XDocument.Parse(strTemp).Descendants("error").Any())
                    {

                        // The reply is parsed a second time for reading, because the document
                        // parsed in the test above is not kept.
                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("invoice")
                               .Select(acc => acc);

                        // Each invoice element overwrites the same header object, so if the reply
                        // held several, the last one's values remain; with none, the header keeps
                        // its defaults while Lines is still created.
                        foreach (var result2 in xdocElement)
                        {
                            Invoice.id = (int)result2.Element("id");
                            Invoice.number = (string)result2.Element("number");
                            Invoice.clientcode = (string)result2.Element("clientcode");
                            Invoice.reference = (string)result2.Element("reference");
                            // Set to an empty string instead of being read from the reply.
                            Invoice.salesrepcode = "";
                            Invoice.ordernumber = (string)result2.Element("ordernumber");
                            Invoice.date = (DateTime)result2.Element("date");
                            Invoice.duedate = (DateTime)result2.Element("duedate");
                            // The header discount is read from discountpercentage, the element
                            // name AddInvoiceClient also uses when posting.
                            Invoice.discount = (float)result2.Element("discountpercentage");
                            Invoice.processed = (bool)result2.Element("processed");
                            Invoice.amountpaid = (float)result2.Element("amountpaid");
                            Invoice.totalamount = (float)result2.Element("totalamount");
                            Invoice.totaldiscount = (float)result2.Element("totaldiscount");
                            Invoice.totaltax = (float)result2.Element("totaltax");
                            Invoice.paid = (bool)result2.Element("paid");
                            Invoice.branchcode = (string)result2.Element("branchcode");
                            Invoice.physicaladdress1 = (string)result2.Element("physicaladdress1");
                            Invoice.physicaladdress2 = (string)result2.Element("physicaladdress2");
                            Invoice.physicaladdress3 = (string)result2.Element("physicaladdress3");
                            Invoice.physicaladdress4 = (string)result2.Element("physicaladdress4");
                            Invoice.physicaladdress5 = (string)result2.Element("physicaladdress5");
                            Invoice.note = (string)result2.Element("note");
                        }

                        // Lines is created only on this success path.
                        Invoice.Lines = new List<GetInvoiceLineClass>();
                        // Item elements are gathered from anywhere in the reply, not only under
                        // the invoice element, and added in document order.
                        var xdocElement2 = xDocxDoc.Descendants("item")
                               .Select(acc => acc);

                        foreach (var result3 in xdocElement2)
                        {
                            GetInvoiceLineClass T = new GetInvoiceLineClass();
                            // Each line needs integer id and position and numeric quantity, price
                            // and amounts; a missing one makes its cast throw.
                            T.id = (int)result3.Element("id");
                            T.itemcode = (string)result3.Element("itemcode");
                            T.description = (string)result3.Element("description");
                            T.quantity = (float)result3.Element("quantity");
                            T.price = (float)result3.Element("price");
                            T.discount = (float)result3.Element("discountpercentage");
                            T.taxtype = (string)result3.Element("taxtype");
                            T.discountamount = (float)result3.Element("discountamount");
                            T.taxamount = (float)result3.Element("taxamount");
                            T.totalexclusive = (float)result3.Element("totalexclusive");
                            T.totalinclusive = (float)result3.Element("totalinclusive");
                            // Position is read back as sent by AddInvoiceClient.
                            T.position = (int)result3.Element("position");
                            Invoice.Lines.Add(T);
                        }

                    }
                    else
                    {
                        // On an error reply the code is looked up but not returned or logged; the
                        // invoice comes back with default fields and a null Lines.
                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("function")
                                   .Select(acc => acc);

                        foreach (var result2 in xdocElement)
                        {
                            int Error = (int)result2.Element("error");
                            var MyError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error);
                            string MyErrorMessage = MyError.ErrorMessage;
                        }
                    }
                    // Close runs on both branches here, after the reply has been read.
                    connection.Close();
                }

            }
            // After any failure this is the object created at the top with default values.
            return Invoice;
        }

        /// <summary>
        /// Asks the server to process one client invoice with ProcessClientInvoice. It returns true
        /// only for status 1000 and a reply without the text error; ERR receives the last error
        /// code from the reply, or 0 when the status check failed. No audit entry is written.
        /// </summary>
        public static bool ProcessInvoiceClient(LimeConnection connection, int InvoiceID, out int ERR)
        {
            bool _result = false; int Error = 0;

            using (connection)
            {
                // The request carries only the invoice id; nothing else about the invoice is sent.
                string strRequest = @"<request><function><name>ProcessClientInvoice</name>" +
                @"<data><invoiceid>" + InvoiceID + "</invoiceid></data></function></request>";


                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string strErrorDescription = result.GetErrorDescription();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();
                    // A plain substring test decides success, as in AddInvoiceClient.
                    if (!(strTemp.Contains("error")))
                    {

                        _result = true;
                    }
                    else
                    {
                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("function")
                                   .Select(acc => acc);

                        foreach (var result2 in xdocElement)
                        {
                            // The code from each function element overwrites Error, so the last
                            // one becomes ERR.
                            Error = (int)result2.Element("error");
                            var MyError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error);
                            string MyErrorMessage = MyError.ErrorMessage;
                           
                        }
                        _result = false;
                    }
                }

                connection.Close();
            }
            // Assigned after the using block so that it holds whatever code the failure branch
            // read.
            ERR = Error;
            return _result;

        }

        /// <summary>
        /// Removes one client invoice with RemoveClientInvoice. It reports only a bool: the error
        /// code read on failure stays in a loop-local variable, no ERR is returned and nothing is
        /// logged.
        /// </summary>
        public static bool RemoveClientInvoice(LimeConnection connection, int InvoiceID)
        {
            bool _result = false;
            using (connection)
            {
                // Only the id is sent, so the caller must already know it, for example from a list
                // row.
                string strRequest = @"<request><function><name>RemoveClientInvoice</name>" +
                @"<data><invoiceid>" + InvoiceID + "</invoiceid></data></function></request>";


                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string strErrorDescription = result.GetErrorDescription();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();
                    if (!(strTemp.Contains("error")))
                    {

                        _result = true;
                    }
                    else
                    {
                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("function")
                                   .Select(acc => acc);

                        foreach (var result2 in xdocElement)
                        {
                            // This code is local to the loop and does not leave the method.
                            int Error = (int)result2.Element("error");
                            var MyError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error);
                            string MyErrorMessage = MyError.ErrorMessage;
                            
                        }
                        _result = false;
                    }
                }

                connection.Close();
            }
            // False means either a non-1000 status or a reply containing the text error; the
            // caller cannot tell which.
            return _result;
        }

        /// <summary>
        /// Posts one client credit note and its lines with AddCreditNote. Compared with
        /// AddInvoiceClient the header has no due date and sends its percentage in an element named
        /// discount, and each line sends a note but no position. The result, ERR and logging follow
        /// the same rules as AddInvoiceClient.
        /// </summary>
        public static bool AddCreditNoteClient(LimeConnection connection, MelvinixPostings.CreditNoteHeaderClass CreditNoteHeader, List< MelvinixPostings.CreditNoteLineClass> CreditNoteLines, out int ERR)
        {
            bool _result = false; int Error = 0;
            using (connection)
            {
                //Headers First
                string date = CreditNoteHeader.date.ToString("yyyy-MM-dd");

                // All header strings are trimmed before escaping, so clientcode, reference, the
                // five address lines and note must be non-null.
                string strRequest = @"<request><function><name>AddCreditNote</name>" +
                @"<data><creditnote>" +
                @"<clientcode>" + EscapeXml(CreditNoteHeader.clientcode.Trim()) + "</clientcode>"
                + @"<reference>" + EscapeXml(CreditNoteHeader.reference.Trim()) + "</reference>"
                + @"<date>" + date + "</date>"
                + @"<discount>" + Convert.ToString(CreditNoteHeader.discount, System.Globalization.CultureInfo.InvariantCulture) + "</discount>"
                + @"<physicaladdress1>" + EscapeXml(CreditNoteHeader.physicaladdress1.Trim()) + "</physicaladdress1>"
                + @"<physicaladdress2>" + EscapeXml(CreditNoteHeader.physicaladdress2.Trim()) + "</physicaladdress2>"
                + @"<physicaladdress3>" + EscapeXml(CreditNoteHeader.physicaladdress3.Trim()) + "</physicaladdress3>"
                + @"<physicaladdress4>" + EscapeXml(CreditNoteHeader.physicaladdress4.Trim()) + "</physicaladdress4>"
                + @"<physicaladdress5>" + EscapeXml(CreditNoteHeader.physicaladdress5.Trim()) + "</physicaladdress5>"
                + @"<note>" + EscapeXml(CreditNoteHeader.note.Trim()) + "</note>";

                // Add each line to be posted now
                foreach (var l in CreditNoteLines)
                {
                    // Line note and taxtype are escaped but not trimmed, so surrounding spaces are
                    // sent as typed and null becomes an empty element; itemcode and description
                    // are trimmed and must be non-null.
                    string strLines = "<item><itemcode>" + EscapeXml(l.itemcode.Trim()) + "</itemcode>" +
                        "<description>" + EscapeXml(l.description.Trim()) + "</description>" +
                        "<quantity>" + Convert.ToString(l.quantity, System.Globalization.CultureInfo.InvariantCulture) + "</quantity>" +
                        "<price>" + Convert.ToString(l.price, System.Globalization.CultureInfo.InvariantCulture) + "</price>" +
                        "<discountpercentage>" + Convert.ToString(l.discount, System.Globalization.CultureInfo.InvariantCulture) + "</discountpercentage>" +
                        "<taxtype>" + EscapeXml(l.taxtype) + "</taxtype>" +
                        "<note>" + EscapeXml(l.note) + "</note>" +
                    "<priceisinclusive>false</priceisinclusive></item>";
                    // Items are appended in list order inside the open creditnote element, and
                    // without a position element the order in the request is the only order the
                    // server receives.
                    strRequest = strRequest + strLines;
                }

                //Completion
                strRequest = strRequest + @"</creditnote></data></function></request>";

                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string strErrorDescription = result.GetErrorDescription();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();
                    // Substring test on the raw reply, as in the other Add methods.
                    if (!(strTemp.Contains("error")))
                    {
                        _result = true;
                    }
                    else
                    {
                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("function")
                                   .Select(acc => acc);

                        foreach (var result2 in xdocElement)
                        {
                            // The last function element's code becomes ERR.
                            Error = (int)result2.Element("error");
                            var MyError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error);
                            string MyErrorMessage = MyError.ErrorMessage;
                            // The audit entry uses the Invoice object type with the label Credit
                            // Note and the AddCreditNoteClient action, keyed by the credit note's
                            // reference.
                            _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Other, AuditTrail.ActionType.AddCreditNoteClient, CreditNoteHeader.reference, AuditTrail.ObjectType.Invoice, MyErrorMessage, "", "", "Credit Note");
                        }
                        _result = false;
                    }

                }
                connection.Close();
            }

            // ERR stays 0 on success and on a non-1000 status.
            ERR = Error;
            return _result;
        }

        /// <summary>
        /// Processes one credit note by id with ProcessCreditNote. The result and ERR follow
        /// ProcessInvoiceClient, and ProcessCreditNoteSupplier sends a request identical to this
        /// one.
        /// </summary>
        public static bool ProcessCreditNoteClient(LimeConnection connection, int creditnoteid, out int ERR)
        {
            bool _result = false; int Error = 0;

            using (connection)
            {
                // The id goes out as decimal text of the int.
                string strRequest = @"<request><function><name>ProcessCreditNote</name>" +
                @"<data><creditnoteid>" + creditnoteid + "</creditnoteid></data></function></request>";


                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string strErrorDescription = result.GetErrorDescription();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();
                    if (!(strTemp.Contains("error")))
                    {

                        _result = true;
                    }
                    else
                    {
                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("function")
                                   .Select(acc => acc);

                        foreach (var result2 in xdocElement)
                        {
                            Error = (int)result2.Element("error");
                            var MyError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error);
                            string MyErrorMessage = MyError.ErrorMessage;
                            
                        }
                        _result = false;
                    }
                }

                connection.Close();
            }
            ERR = Error;
            return _result;

        }

        /// <summary>
        /// Lists client credit notes through ListCreditNotes with an optional date range, a
        /// processed flag that is always sent and an optional clientcode condition. There is no
        /// paid condition, and the reply is trimmed to rows that carry a clientcode.
        /// </summary>
        public static List<ClientCreditNoteList> ListCreditNoteFilter(LimeConnection connection, DateTime FromDate, DateTime ToDate, bool ByDate, bool Processed, string Client)
        {
            List<ClientCreditNoteList> item = new List<ClientCreditNoteList>();
            using (connection)
            {

                //Headers First
                string strFilter = @"<request><function><name>ListCreditNotes</name>" +
                    @"<data><filter>";
                // When ByDate is false the two dates are ignored.
                if (ByDate == true)
                {
                    strFilter = strFilter + @"<date operator=""GTE"">" + FromDate.ToString("yyyy-MM-dd") + @"</date><date operator=""LTE"">" + ToDate.ToString("yyyy-MM-dd") + @"</date>";
                }
                // Written as True or False, so processed and unprocessed notes are never returned
                // by one call.
                strFilter = strFilter + @"<processed operator=""EQ"">" + Processed.ToString() + @"</processed>";
                if (Client != "")
                {
                    // Trimmed, upper-cased and escaped; a null Client passes the test above and
                    // fails at Trim.
                    strFilter = strFilter + @"<clientcode operator=""EQ"">" + EscapeXml(Client.Trim().ToUpper()) + @"</clientcode>";
                }

                //Completed String
                strFilter = strFilter + @"</filter></data></function></request>";

                // Every backslash is removed from the finished request, including any in the
                // client code.
                string strRequest = strFilter.Replace("\\", string.Empty);

                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();

                    XDocument xDocxDoc = XDocument.Parse(strTemp);
                    // Every creditnote element becomes a row, including ones without a clientcode
                    // child, which get a null clientcode and are dropped below.
                    var xdocElement = xDocxDoc.Descendants("creditnote")
                           .Select(acc => acc);

                    // The value-type casts require id, date, the amounts and processed on each
                    // creditnote element.
                    foreach (var result2 in xdocElement)
                    {
                        ClientCreditNoteList acc = new ClientCreditNoteList();
                        acc.id = (int)result2.Element("id");
                        acc.number = (string)result2.Element("number");
                        acc.clientcode = (string)result2.Element("clientcode");
                        acc.reference = (string)result2.Element("reference");
                        acc.date = (DateTime)result2.Element("date");
                        // Read from discountpercentage, although AddCreditNoteClient posts the
                        // header percentage as discount.
                        acc.discount = (float)result2.Element("discountpercentage");
                        acc.note = (string)result2.Element("note");
                        acc.totalamount = (float)result2.Element("totalamount");
                        acc.totaldiscount = (float)result2.Element("totaldiscount");
                        acc.totaltax = (float)result2.Element("totaltax");
                        acc.processed = (bool)result2.Element("processed");
                        acc.branchcode = (string)result2.Element("branchcode");
                        item.Add(acc);
                    }
                    connection.Close();
                    // ListCCVFilter sends the same ListCreditNotes request and keeps rows with a
                    // suppliercode; here only rows whose clientcode child was present survive. The
                    // filter runs after Close and only on the success path, the only path where
                    // the list can be non-empty.
                    item = item.Where(x => x.clientcode != null).ToList();
                }

            }
            // Always a list, empty after a failed status.
            return item;
        }

        /// <summary>
        /// Fetches one credit note by id with GetCreditNote and fills a client-side header and
        /// lines. Failure handling matches GetClientInvoice: default values and a null Lines.
        /// </summary>
        public static GetCreditNoteHeaderClass GetClientCreditNote(LimeConnection connection, int CID)
        {
            GetCreditNoteHeaderClass Invoice = new GetCreditNoteHeaderClass();
            using (connection)
            {
                //Headers First
                string strRequest = @"<request><function><name>GetCreditNote</name>" +
                @"<data><creditnoteid>" + CID + "</creditnoteid></data></function></request>";
                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();
                    // Element-based error test, so the word error in a note does not count as a
                    // failure here.
                    if (!XDocument.Parse(strTemp).Descendants("error").Any())
                    {

                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("creditnote")
                               .Select(acc => acc);

                        // The last creditnote element wins, and linkedinvoice is not read.
                        foreach (var result2 in xdocElement)
                        {
                            Invoice.id = (int)result2.Element("id");
                            Invoice.number = (string)result2.Element("number");
                            Invoice.clientcode = (string)result2.Element("clientcode");
                            Invoice.reference = (string)result2.Element("reference");
                            Invoice.date = (DateTime)result2.Element("date");
                            Invoice.discount = (float)result2.Element("discountpercentage");
                            Invoice.processed = (bool)result2.Element("processed");
                            Invoice.totalamount = (float)result2.Element("totalamount");
                            Invoice.totaldiscount = (float)result2.Element("totaldiscount");
                            Invoice.totaltax = (float)result2.Element("totaltax");
                            Invoice.physicaladdress1 = (string)result2.Element("physicaladdress1");
                            Invoice.physicaladdress2 = (string)result2.Element("physicaladdress2");
                            Invoice.physicaladdress3 = (string)result2.Element("physicaladdress3");
                            Invoice.physicaladdress4 = (string)result2.Element("physicaladdress4");
                            Invoice.physicaladdress5 = (string)result2.Element("physicaladdress5");
                            Invoice.note = (string)result2.Element("note");
                        }

                        // Lines exists only after this success path.
                        Invoice.Lines = new List<GetCreditNoteLineClass>();
                        var xdocElement2 = xDocxDoc.Descendants("item")
                               .Select(acc => acc);

                        foreach (var result3 in xdocElement2)
                        {
                            GetCreditNoteLineClass T = new GetCreditNoteLineClass();
                            // Line ids are not read from the reply; each line gets 0.
                            T.id = 0;
                            T.itemcode = (string)result3.Element("itemcode");
                            T.description = (string)result3.Element("description");
                            T.quantity = (float)result3.Element("quantity");
                            T.price = (float)result3.Element("price");
                            T.discount =(float)result3.Element("discountpercentage");
                            T.taxtype = (string)result3.Element("taxtype");
                            T.discountamount = (float)result3.Element("discountamount");
                            T.taxamount = (float)result3.Element("taxamount");
                            T.totalexclusive = (float)result3.Element("totalexclusive");
                            T.totalinclusive = (float)result3.Element("totalinclusive");
                            // The per-line note is read with a string cast, so absent means null.
                            T.note = (string)result3.Element("note");
                            Invoice.Lines.Add(T);
                        }

                    }
                    else
                    {
                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("function")
                                   .Select(acc => acc);

                        foreach (var result2 in xdocElement)
                        {
                            int Error = (int)result2.Element("error");
                            var MyError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error);
                            string MyErrorMessage = MyError.ErrorMessage;
                           
                        }
                    }
                    connection.Close();
                }

            }
            // On failure this is the default object with a null Lines.
            return Invoice;
        }

        #endregion

        #region Purchases
        /// <summary>
        /// Posts a supplier invoice built from the caller's GRVHeader and GRVLines through the
        /// AddInvoice function. Lines are split by isService, the result and ERR follow
        /// AddInvoiceClient, and failures are logged with the label GRV.
        /// </summary>
        public static bool AddInvoiceSupplier(LimeConnection connection, MelvinixPostings.GRVHeaderClass GRVHeader, List<MelvinixPostings.GRVLineClass> GRVLines, out int ERR)
        {
            bool _result = false; int Error = 0;
            using (connection)
            {
                //Headers First
                string date = GRVHeader.date.ToString("yyyy-MM-dd");
                string duedate = GRVHeader.duedate.ToString("yyyy-MM-dd");

                // The header carries suppliercode instead of clientcode and sends the caller's
                // reference twice, as reference and as sourceinvoicenumber. Every header string is
                // trimmed before escaping and so must be non-null, and both dates use
                // year-month-day.
                string strRequest = @"<request><function><name>AddInvoice</name>" +
                @"<data><invoice>" +
                @"<suppliercode>" + EscapeXml(GRVHeader.suppliercode.Trim()) + "</suppliercode>"
                + @"<reference>" + EscapeXml(GRVHeader.reference.Trim()) + "</reference>"
                + @"<sourceinvoicenumber>" + EscapeXml(GRVHeader.reference.Trim()) + "</sourceinvoicenumber>"
                + @"<date>" + date + "</date>"
                + @"<duedate>" + duedate + "</duedate>"
                + @"<discountpercentage>" + Convert.ToString(GRVHeader.discount, System.Globalization.CultureInfo.InvariantCulture) + "</discountpercentage>"
                + @"<physicaladdress1>" + EscapeXml(GRVHeader.physicaladdress1.Trim()) + "</physicaladdress1>"
                + @"<physicaladdress2>" + EscapeXml(GRVHeader.physicaladdress2.Trim()) + "</physicaladdress2>"
                + @"<physicaladdress3>" + EscapeXml(GRVHeader.physicaladdress3.Trim()) + "</physicaladdress3>"
                + @"<physicaladdress4>" + EscapeXml(GRVHeader.physicaladdress4.Trim()) + "</physicaladdress4>"
                + @"<physicaladdress5>" + EscapeXml(GRVHeader.physicaladdress5.Trim()) + "</physicaladdress5>"
                + @"<note>" + EscapeXml(GRVHeader.note.Trim()) + "</note>";

                // Add each line to be posted now
                foreach (var l in GRVLines)
                {
                    // Service lines are posted against an account number taken from the shared
                    // configuration instead of an item code, so their itemcode is never read and
                    // may be null; other lines go out with their trimmed item code.
                    if (l.isService == true )
                    {
                        // The account number comes from
                        // PublicVariables.MyConfiguration.default_services_rendered_account and is
                        // inserted as it stands, so every service line in one request uses the
                        // same account.
                        string strLines = "<item><accountnumber>"+ PublicVariables.MyConfiguration.default_services_rendered_account + "</accountnumber>" +
                        "<description>"+EscapeXml(l.description.Trim())+"</description>" +
                        "<quantity>"+Convert.ToString(l.quantity, System.Globalization.CultureInfo.InvariantCulture)+"</quantity>" +
                        "<price>"+Convert.ToString(l.price, System.Globalization.CultureInfo.InvariantCulture)+"</price>" +
                        "<discountpercentage>"+Convert.ToString(l.discount, System.Globalization.CultureInfo.InvariantCulture)+"</discountpercentage>" +
                        "<taxtype>"+EscapeXml(l.taxtype)+"</taxtype>" +
                        "<position>"+l.position+"</position>" +
                        "<priceisinclusive>false</priceisinclusive></item>";
                            strRequest = strRequest + strLines;
                    }
                    else
                    {
                       string strLines2 = "<item><itemcode>" + EscapeXml(l.itemcode.Trim()) + "</itemcode>" +
                        "<description>" + EscapeXml(l.description.Trim()) + "</description>" +
                        "<quantity>" + Convert.ToString(l.quantity, System.Globalization.CultureInfo.InvariantCulture) + "</quantity>" +
                        "<price>" + Convert.ToString(l.price, System.Globalization.CultureInfo.InvariantCulture) + "</price>" +
                        "<discountpercentage>" + Convert.ToString(l.discount, System.Globalization.CultureInfo.InvariantCulture) + "</discountpercentage>" +
                        "<taxtype>" + EscapeXml(l.taxtype) + "</taxtype>" +
                        "<position>" + l.position + "</position>" +
                        "<priceisinclusive>false</priceisinclusive></item>";
                        // Stock lines carry itemcode and otherwise the same fields as service
                        // lines, including position and a false priceisinclusive.
                        strRequest = strRequest + strLines2;
                    }



                }

                //Completion
                strRequest = strRequest + @"</invoice></data></function></request>";

                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string strErrorDescription = result.GetErrorDescription();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();
                    // Substring test on the raw reply, as in AddInvoiceClient.
                    if (!(strTemp.Contains("error")))
                    {
                        _result = true;
                    }
                    else
                    {
                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("function")
                                   .Select(acc => acc);

                        foreach (var result2 in xdocElement)
                        {
                            Error = (int)result2.Element("error");
                            var MyError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error);
                            string MyErrorMessage = MyError.ErrorMessage;
                            // Logged with the AddInvoiceSupplier action and the label GRV, keyed
                            // by the header reference.
                            _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Other, AuditTrail.ActionType.AddInvoiceSupplier, GRVHeader.reference, AuditTrail.ObjectType.Invoice, MyErrorMessage, "", "", "GRV");
                        }
                        _result = false;
                    }

                }
                connection.Close();
            }

            ERR = Error;
            // False with ERR 0 means the status check failed before any reply was read.
            return _result;
        }

        /// <summary>
        /// Fetches one supplier invoice with GetSupplierInvoice. It parses like GetClientInvoice,
        /// reading suppliercode in place of clientcode, and returns defaults with a null Lines on a
        /// non-1000 status or an error element.
        /// </summary>
        public static GetSupplierInvoiceHeaderClass GetSupplierInvoice(LimeConnection connection, int InvoiceID)
        {
            GetSupplierInvoiceHeaderClass Invoice = new GetSupplierInvoiceHeaderClass();
            using (connection)
            {
                //Headers First
                string strRequest = @"<request><function><name>GetSupplierInvoice</name>" +
                @"<data><invoiceid>" + InvoiceID + "</invoiceid></data></function></request>";
                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();
                    // Looks for an error element rather than the substring, so text in a note does
                    // not trigger the error branch.
                    if (!XDocument.Parse(strTemp).Descendants("error").Any())
                    {

                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("invoice")
                               .Select(acc => acc);

                        // The last invoice element in the reply supplies the header values.
                        foreach (var result2 in xdocElement)
                        {
                            Invoice.id = (int)result2.Element("id");
                            Invoice.number = (string)result2.Element("number");
                            Invoice.suppliercode = (string)result2.Element("suppliercode");
                            Invoice.reference = (string)result2.Element("reference");
                            // Set to an empty string instead of being read from the reply.
                            Invoice.salesrepcode = "";
                            Invoice.ordernumber = (string)result2.Element("ordernumber");
                            Invoice.date = (DateTime)result2.Element("date");
                            Invoice.duedate = (DateTime)result2.Element("duedate");
                            Invoice.discount = (float)result2.Element("discountpercentage");
                            Invoice.processed = (bool)result2.Element("processed");
                            Invoice.amountpaid = (float)result2.Element("amountpaid");
                            Invoice.totalamount = (float)result2.Element("totalamount");
                            Invoice.totaldiscount = (float)result2.Element("totaldiscount");
                            Invoice.totaltax = (float)result2.Element("totaltax");
                            Invoice.paid = (bool)result2.Element("paid");
                            Invoice.branchcode = (string)result2.Element("branchcode");
                            Invoice.physicaladdress1 = (string)result2.Element("physicaladdress1");
                            Invoice.physicaladdress2 = (string)result2.Element("physicaladdress2");
                            Invoice.physicaladdress3 = (string)result2.Element("physicaladdress3");
                            Invoice.physicaladdress4 = (string)result2.Element("physicaladdress4");
                            Invoice.physicaladdress5 = (string)result2.Element("physicaladdress5");
                            Invoice.note = (string)result2.Element("note");
                        }

                        // Created only on the success path; item elements anywhere in the reply
                        // become lines.
                        Invoice.Lines = new List<GetSupplierInvoiceLineClass>();
                        var xdocElement2 = xDocxDoc.Descendants("item")
                               .Select(acc => acc);

                        foreach (var result3 in xdocElement2)
                        {
                            GetSupplierInvoiceLineClass T = new GetSupplierInvoiceLineClass();
                            T.id = (int)result3.Element("id");
                            T.itemcode = (string)result3.Element("itemcode");
                            T.description = (string)result3.Element("description");
                            T.quantity = (float)result3.Element("quantity");
                            T.price = (float)result3.Element("price");
                            T.discount = (float)result3.Element("discountpercentage");
                            T.taxtype = (string)result3.Element("taxtype");
                            T.discountamount = (float)result3.Element("discountamount");
                            T.taxamount = (float)result3.Element("taxamount");
                            T.totalexclusive = (float)result3.Element("totalexclusive");
                            T.totalinclusive = (float)result3.Element("totalinclusive");
                            // Position must be present on each item, or the int cast throws.
                            T.position = (int)result3.Element("position");
                            Invoice.Lines.Add(T);
                        }

                    }
                    else
                    {
                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("function")
                                   .Select(acc => acc);

                        foreach (var result2 in xdocElement)
                        {
                            int Error = (int)result2.Element("error");
                            var MyError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error);
                            string MyErrorMessage = MyError.ErrorMessage;
                            
                        }
                    }
                    connection.Close();
                }

            }
            // After a failure this is the default object with Lines null.
            return Invoice;
        }

        /// <summary>
        /// Processes a supplier invoice with ProcessSupplierInvoice. It returns true only for
        /// status 1000 and no text error in the reply; ERR holds the last error code or 0. Nothing
        /// is logged.
        /// </summary>
        public static bool ProcessInvoiceSupplier(LimeConnection connection, int InvoiceID, out int ERR)
        {
            bool _result = false; int Error = 0;

            using (connection)
            {
                // Only the invoice id is sent.
                string strRequest = @"<request><function><name>ProcessSupplierInvoice</name>" +
                @"<data><invoiceid>" + InvoiceID + "</invoiceid></data></function></request>";


                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string strErrorDescription = result.GetErrorDescription();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();
                    if (!(strTemp.Contains("error")))
                    {

                        _result = true;
                    }
                    else
                    {
                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("function")
                                   .Select(acc => acc);

                        foreach (var result2 in xdocElement)
                        {
                            // The last function element's code becomes ERR.
                            Error = (int)result2.Element("error");
                            var MyError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error);
                            string MyErrorMessage = MyError.ErrorMessage;
                            
                        }
                        _result = false;
                    }
                }

                connection.Close();
            }

            ERR = Error;
            return _result;
        }

        /// <summary>
        /// Removes one supplier invoice. Like RemoveClientInvoice it returns only a bool, keeps the
        /// error code it reads local and writes no audit entry.
        /// </summary>
        public static bool RemoveSupplierInvoice(LimeConnection connection, int InvoiceID)
        {
            bool _result = false;
            using (connection)
            {
                string strRequest = @"<request><function><name>RemoveSupplierInvoice</name>" +
                @"<data><invoiceid>" + InvoiceID + "</invoiceid></data></function></request>";


                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string strErrorDescription = result.GetErrorDescription();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();
                    if (!(strTemp.Contains("error")))
                    {

                        _result = true;
                    }
                    else
                    {
                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("function")
                                   .Select(acc => acc);

                        foreach (var result2 in xdocElement)
                        {
                            // Local to the loop; the caller sees only false.
                            int Error = (int)result2.Element("error");
                            var MyError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error);
                            string MyErrorMessage = MyError.ErrorMessage;
                            
                        }
                        _result = false;
                    }
                }

                connection.Close();
            }
            // True only for status 1000 and a reply without the text error.
            return _result;
        }

        /// <summary>
        /// Lists every supplier invoice with no filter; a non-1000 status returns an empty list.
        /// </summary>
        public static List<SupplierInvoiceList> ListSupplierInvoices(LimeConnection connection)
        {
            List<SupplierInvoiceList> item = new List<SupplierInvoiceList>();
            using (connection)
            {
                //Headers First
                string strRequest = @"<request><function><name>ListSupplierInvoices</name></function></request>";
                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string MyErrorMsg;

                // On failure no reply is read and the empty list is returned.
                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();

                    XDocument xDocxDoc = XDocument.Parse(strTemp);
                    var xdocElement = xDocxDoc.Descendants("invoice")
                           .Select(acc => acc);

                    foreach (var result2 in xdocElement)
                    {
                        SupplierInvoiceList acc = new SupplierInvoiceList();
                        acc.id = (int)result2.Element("id");
                        acc.number = (string)result2.Element("number");
                        acc.suppliercode = (string)result2.Element("suppliercode");
                        acc.reference = (string)result2.Element("reference");
                        acc.salesrepcode = (string)result2.Element("salesrepcode");
                        acc.ordernumber = (string)result2.Element("ordernumber");
                        acc.date = (DateTime)result2.Element("date");
                        acc.duedate = (DateTime)result2.Element("duedate");
                        // Reads the child named discount, as ListClientInvoices does, while
                        // ListSupplierInvoicesFilter reads discountpercentage.
                        acc.discount = (float)result2.Element("discount");
                        acc.totalamount = (float)result2.Element("totalamount");
                        acc.totaldiscount = (float)result2.Element("totaldiscount");
                        acc.totaltax = (float)result2.Element("totaltax");
                        acc.amountpaid = (float)result2.Element("amountpaid");
                        acc.processed = (bool)result2.Element("processed");
                        acc.paid = (bool)result2.Element("paid");
                        acc.branchcode = (string)result2.Element("branchcode");
                        item.Add(acc);
                    }
                    connection.Close();
                }

            }
            return item;
        }

        /// <summary>
        /// Supplier version of ListClientInvoicesFilter: the same date, processed and paid
        /// conditions, with the optional code sent as suppliercode. A null Supplier passes the
        /// empty-string test and fails at Trim.
        /// </summary>
        public static List<SupplierInvoiceList> ListSupplierInvoicesFilter(LimeConnection connection, DateTime FromDate, DateTime ToDate, bool ByDate, bool Processed, bool Paid, string Supplier)
        {
            List<SupplierInvoiceList> item = new List<SupplierInvoiceList>();
            using (connection)
            {

                //Headers First
                string strFilter = @"<request><function><name>ListSupplierInvoices</name>" +
                    @"<data><filter>";
                // Dates are used only when ByDate is true.
                if (ByDate == true)
                {
                    strFilter = strFilter + @"<date operator=""GTE"">" + FromDate.ToString("yyyy-MM-dd") + @"</date><date operator=""LTE"">" + ToDate.ToString("yyyy-MM-dd") + @"</date>";
                }
                strFilter = strFilter + @"<processed operator=""EQ"">" + Processed.ToString() + @"</processed><paid operator=""EQ"">" + Paid.ToString() + @"</paid>";

                // The code is trimmed, upper-cased and escaped before it is sent, e.g. sup7
                // becomes SUP7.
                if (Supplier != "")
                {
                    strFilter = strFilter + @"<suppliercode operator=""EQ"">" + EscapeXml(Supplier.Trim().ToUpper()) + @"</suppliercode>";
                }

                //Completed String
                strFilter = strFilter + @"</filter></data></function></request>";

                // Removes every backslash from the request, including any in the supplier code.
                string strRequest = strFilter.Replace("\\", string.Empty);

                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();

                    XDocument xDocxDoc = XDocument.Parse(strTemp);
                    var xdocElement = xDocxDoc.Descendants("invoice")
                           .Select(acc => acc);

                    foreach (var result2 in xdocElement)
                    {
                        SupplierInvoiceList acc = new SupplierInvoiceList();
                        acc.id = (int)result2.Element("id");
                        acc.number = (string)result2.Element("number");
                        acc.suppliercode = (string)result2.Element("suppliercode");
                        acc.reference = (string)result2.Element("reference");
                        acc.salesrepcode = (string)result2.Element("salesrepcode");
                        acc.ordernumber = (string)result2.Element("ordernumber");
                        acc.date = (DateTime)result2.Element("date");
                        acc.duedate = (DateTime)result2.Element("duedate");
                        // Here the discount property is read from discountpercentage.
                        acc.discount = (float)result2.Element("discountpercentage");
                        acc.totalamount = (float)result2.Element("totalamount");
                        acc.totaldiscount = (float)result2.Element("totaldiscount");
                        acc.totaltax = (float)result2.Element("totaltax");
                        acc.amountpaid = (float)result2.Element("amountpaid");
                        acc.processed = (bool)result2.Element("processed");
                        acc.paid = (bool)result2.Element("paid");
                        acc.branchcode = (string)result2.Element("branchcode");
                        item.Add(acc);
                    }
                    connection.Close();
                }

            }
            return item;
        }

        /// <summary>
        /// Allocates Amount against one supplier invoice with an AllocateInvoicePayment request
        /// inside a paymentallocation element. The amount is written in invariant form, e.g.
        /// 1250.75 rather than 1250,75. The result and ERR follow AllocateInvoiceReceipts, and
        /// nothing is logged.
        /// </summary>
        public static bool AllocateInvoicePayments(LimeConnection connection, int InvoiceID, float Amount, out int ERR)
        {
            bool _result = false; int Error = 0;

            using (connection)
            {
                // The function name here is AllocateInvoicePayment, in the singular, with
                // invoiceid and amount as its only data.
                string strRequest = @"<request><function><name>AllocateInvoicePayment</name>" +
                @"<data><paymentallocation>" +
                @"<invoiceid>" + InvoiceID + "</invoiceid>"
                + @"<amount>" + Convert.ToString(Amount, System.Globalization.CultureInfo.InvariantCulture) + "</amount>"
                + @"</paymentallocation></data></function></request>";


                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string strErrorDescription = result.GetErrorDescription();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();
                    if (!(strTemp.Contains("error")))
                    {
                        _result = true;
                    }
                    else
                    {
                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("function")
                                   .Select(acc => acc);

                        foreach (var result2 in xdocElement)
                        {
                            // The last function element's code becomes ERR.
                            Error = (int)result2.Element("error");
                            var MyError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error);
                            string MyErrorMessage = MyError.ErrorMessage;
                            
                        }
                        _result = false;
                    }
                }

                connection.Close();
            }
            ERR = Error;
            return _result;
        }

        /// <summary>
        /// Posts a supplier credit note with AddCreditNote, shaped like AddCreditNoteClient but
        /// with suppliercode in the header. The result and ERR follow AddInvoiceClient, and
        /// failures are logged under AddCCVSupplier with the label CCV.
        /// </summary>
        public static bool AddCreditNoteSupplier(LimeConnection connection, MelvinixPostings.SupplierCreditNoteHeaderClass CreditNoteHeader, List<MelvinixPostings.SupplierCreditNoteLineClass> CreditNoteLines, out int ERR)
        {
            bool _result = false; int Error = 0;
            using (connection)
            {
                //Headers First
                string date = CreditNoteHeader.date.ToString("yyyy-MM-dd");

                // The header percentage goes out as discount and there is no due date; every
                // header string is trimmed and must be non-null.
                string strRequest = @"<request><function><name>AddCreditNote</name>" +
                @"<data><creditnote>" +
                @"<suppliercode>" + EscapeXml(CreditNoteHeader.suppliercode.Trim()) + "</suppliercode>"
                + @"<reference>" + EscapeXml(CreditNoteHeader.reference.Trim()) + "</reference>"
                + @"<date>" + date + "</date>"
                + @"<discount>" + Convert.ToString(CreditNoteHeader.discount, System.Globalization.CultureInfo.InvariantCulture) + "</discount>"
                + @"<physicaladdress1>" + EscapeXml(CreditNoteHeader.physicaladdress1.Trim()) + "</physicaladdress1>"
                + @"<physicaladdress2>" + EscapeXml(CreditNoteHeader.physicaladdress2.Trim()) + "</physicaladdress2>"
                + @"<physicaladdress3>" + EscapeXml(CreditNoteHeader.physicaladdress3.Trim()) + "</physicaladdress3>"
                + @"<physicaladdress4>" + EscapeXml(CreditNoteHeader.physicaladdress4.Trim()) + "</physicaladdress4>"
                + @"<physicaladdress5>" + EscapeXml(CreditNoteHeader.physicaladdress5.Trim()) + "</physicaladdress5>"
                + @"<note>" + EscapeXml(CreditNoteHeader.note.Trim()) + "</note>";

                // Add each line to be posted now
                foreach (var l in CreditNoteLines)
                {
                  
                    // Each line is sent with its item code; unlike AddInvoiceSupplier there is no
                    // service-line branch, so every line needs a non-null itemcode and
                    // description.
                    string strLines = "<item><itemcode>" + EscapeXml(l.itemcode.Trim()) + "</itemcode>" +
                        "<description>" + EscapeXml(l.description.Trim()) + "</description>" +
                        "<quantity>" + Convert.ToString(l.quantity, System.Globalization.CultureInfo.InvariantCulture) + "</quantity>" +
                        "<price>" + Convert.ToString(l.price, System.Globalization.CultureInfo.InvariantCulture) + "</price>" +
                        "<discountpercentage>" + Convert.ToString(l.discount, System.Globalization.CultureInfo.InvariantCulture) + "</discountpercentage>" +
                        "<taxtype>" + EscapeXml(l.taxtype) + "</taxtype>" +
                        "<note>" + EscapeXml(l.note) + "</note>" +
                        "<priceisinclusive>false</priceisinclusive></item>";
                    // Items are appended in list order with no position element.
                    strRequest = strRequest + strLines;


                }

                //Completion
                strRequest = strRequest + @"</creditnote></data></function></request>";

                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string strErrorDescription = result.GetErrorDescription();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();
                    if (!(strTemp.Contains("error")))
                    {
                        _result = true;
                    }
                    else
                    {
                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("function")
                                   .Select(acc => acc);

                        foreach (var result2 in xdocElement)
                        {
                            Error = (int)result2.Element("error");
                            var MyError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error);
                            string MyErrorMessage = MyError.ErrorMessage;
                            // Logged with the AddCCVSupplier action, the Invoice object type and
                            // the label CCV, keyed by the credit note reference.
                            _loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Other, AuditTrail.ActionType.AddCCVSupplier, CreditNoteHeader.reference, AuditTrail.ObjectType.Invoice, MyErrorMessage, "", "", "CCV");
                        }
                        _result = false;
                    }

                }
                connection.Close();
            }

            ERR = Error;
            return _result;
        }

        /// <summary>
        /// Sends exactly the same ProcessCreditNote request as ProcessCreditNoteClient; only the
        /// creditnoteid passed in decides which note is processed.
        /// </summary>
        public static bool ProcessCreditNoteSupplier(LimeConnection connection, int creditnoteid, out int ERR)
        {
            bool _result = false; int Error = 0;

            using (connection)
            {
                // Identical in form to the client variant's request.
                string strRequest = @"<request><function><name>ProcessCreditNote</name>" +
                @"<data><creditnoteid>" + creditnoteid + "</creditnoteid></data></function></request>";


                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string strErrorDescription = result.GetErrorDescription();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();
                    if (!(strTemp.Contains("error")))
                    {

                        _result = true;
                    }
                    else
                    {
                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("function")
                                   .Select(acc => acc);

                        foreach (var result2 in xdocElement)
                        {
                            Error = (int)result2.Element("error");
                            var MyError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error);
                            string MyErrorMessage = MyError.ErrorMessage;
                            
                        }
                        _result = false;
                    }
                }

                connection.Close();
            }
            ERR = Error;
            return _result;

        }

        /// <summary>
        /// Lists supplier credit notes through ListCreditNotes. The parameter named Client holds
        /// the supplier code and is sent as a suppliercode condition; an empty string skips it.
        /// </summary>
        public static List<SupplierCreditNoteList> ListCCVFilter(LimeConnection connection, DateTime FromDate, DateTime ToDate, bool ByDate, bool Processed, string Client)
        {
            List<SupplierCreditNoteList> item = new List<SupplierCreditNoteList>();
            using (connection)
            {

                //Headers First
                string strFilter = @"<request><function><name>ListCreditNotes</name>" +
                    @"<data><filter>";
                if (ByDate == true)
                {
                    strFilter = strFilter + @"<date operator=""GTE"">" + FromDate.ToString("yyyy-MM-dd") + @"</date><date operator=""LTE"">" + ToDate.ToString("yyyy-MM-dd") + @"</date>";
                }
                // Written as True or False, so only one processed state is returned per call.
                strFilter = strFilter + @"<processed operator=""EQ"">" + Processed.ToString() + @"</processed>";
                if (Client != "")
                {
                    // Trimmed, upper-cased and escaped; a null Client fails at Trim.
                    strFilter = strFilter + @"<suppliercode operator=""EQ"">" + EscapeXml(Client.Trim().ToUpper()) + @"</suppliercode>";
                }

                //Completed String
                strFilter = strFilter + @"</filter></data></function></request>";

                // Every backslash is stripped from the finished request.
                string strRequest = strFilter.Replace("\\", string.Empty);

                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();

                    XDocument xDocxDoc = XDocument.Parse(strTemp);
                    // Every creditnote element becomes a row, and those without suppliercode get
                    // null there and are dropped below.
                    var xdocElement = xDocxDoc.Descendants("creditnote")
                           .Select(acc => acc);

                    foreach (var result2 in xdocElement)
                    {
                        SupplierCreditNoteList acc = new SupplierCreditNoteList();
                        acc.id = (int)result2.Element("id");
                        acc.number = (string)result2.Element("number");
                        acc.suppliercode = (string)result2.Element("suppliercode");
                        acc.reference = (string)result2.Element("reference");
                        acc.date = (DateTime)result2.Element("date");
                        acc.discount = (float)result2.Element("discountpercentage");
                        acc.note= (string)result2.Element("note");
                        acc.totalamount = (float)result2.Element("totalamount");
                        acc.totaldiscount = (float)result2.Element("totaldiscount");
                        acc.totaltax = (float)result2.Element("totaltax");
                        acc.processed = (bool)result2.Element("processed");
                        acc.branchcode = (string)result2.Element("branchcode");
                        item.Add(acc);
                    }
                    connection.Close();
                    // Drops rows without a suppliercode child, leaving only the supplier-side
                    // notes that the shared ListCreditNotes request returned.
                    item = item.Where(x => x.suppliercode != null).ToList();
                }

            }
            return item;
        }

        /// <summary>
        /// Fetches one credit note with GetCreditNote, the same request as GetClientCreditNote, and
        /// reads suppliercode into a supplier header. Lines are created only after a status-1000
        /// reply with no error element.
        /// </summary>
        public static GetSupplierCreditNoteHeaderClass GetSupplierCreditNote(LimeConnection connection, int CID)
        {
            GetSupplierCreditNoteHeaderClass Invoice = new GetSupplierCreditNoteHeaderClass();
            using (connection)
            {
                //Headers First
                string strRequest = @"<request><function><name>GetCreditNote</name>" +
                @"<data><creditnoteid>" + CID + "</creditnoteid></data></function></request>";
                //Posting
                LimeResult result = connection.SendRequest(strRequest, Convert.ToUInt32(strRequest.Length));
                int strError = result.GetStatus();
                string MyErrorMsg;

                if (1000 != result.GetStatus()) // (1000) is successful, all other are errors
                {
                    MyErrorMsg = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strTemp = result.GetDataBuffer();
                    // An error element anywhere in the reply selects the failure branch.
                    if (!XDocument.Parse(strTemp).Descendants("error").Any())
                    {

                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("creditnote")
                               .Select(acc => acc);

                        // The last creditnote element supplies the header, and linkedinvoice is
                        // left unread.
                        foreach (var result2 in xdocElement)
                        {
                            Invoice.id = (int)result2.Element("id");
                            Invoice.number = (string)result2.Element("number");
                            Invoice.suppliercode = (string)result2.Element("suppliercode");
                            Invoice.reference = (string)result2.Element("reference");
                            Invoice.date = (DateTime)result2.Element("date");
                            Invoice.discount = (float)result2.Element("discountpercentage");
                            Invoice.processed = (bool)result2.Element("processed");
                            Invoice.totalamount = (float)result2.Element("totalamount");
                            Invoice.totaldiscount = (float)result2.Element("totaldiscount");
                            Invoice.totaltax = (float)result2.Element("totaltax");
                            Invoice.physicaladdress1 = (string)result2.Element("physicaladdress1");
                            Invoice.physicaladdress2 = (string)result2.Element("physicaladdress2");
                            Invoice.physicaladdress3 = (string)result2.Element("physicaladdress3");
                            Invoice.physicaladdress4 = (string)result2.Element("physicaladdress4");
                            Invoice.physicaladdress5 = (string)result2.Element("physicaladdress5");
                            Invoice.note = (string)result2.Element("note");
                        }

                        // Lines becomes non-null only here.
                        Invoice.Lines = new List<GetSupplierCreditNoteLineClass>();
                        var xdocElement2 = xDocxDoc.Descendants("item")
                               .Select(acc => acc);

                        foreach (var result3 in xdocElement2)
                        {
                            GetSupplierCreditNoteLineClass T = new GetSupplierCreditNoteLineClass();
                            // Ids are not read from the reply, so every line's id is 0.
                            T.id = 0;
                            T.itemcode = (string)result3.Element("itemcode");
                            T.description = (string)result3.Element("description");
                            T.quantity = (float)result3.Element("quantity");
                            T.price = (float)result3.Element("price");
                            T.discount = (float)result3.Element("discountpercentage");
                            T.taxtype = (string)result3.Element("taxtype");
                            T.discountamount = (float)result3.Element("discountamount");
                            T.taxamount = (float)result3.Element("taxamount");
                            T.totalexclusive = (float)result3.Element("totalexclusive");
                            T.totalinclusive = (float)result3.Element("totalinclusive");
                            T.note = (string)result3.Element("note");
                            Invoice.Lines.Add(T);
                        }

                    }
                    else
                    {
                        // The error code is looked up but not passed back to the caller.
                        XDocument xDocxDoc = XDocument.Parse(strTemp);
                        var xdocElement = xDocxDoc.Descendants("function")
                                   .Select(acc => acc);

                        foreach (var result2 in xdocElement)
                        {
                            int Error = (int)result2.Element("error");
                            var MyError = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error);
                            string MyErrorMessage = MyError.ErrorMessage;
                           
                        }
                    }
                    connection.Close();
                }

            }
            // After any failure the returned object has default values and a null Lines.
            return Invoice;
        }


        #endregion
    }//END OF CLASS
}
