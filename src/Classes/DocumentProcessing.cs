/*
 * Builds XML requests for client and supplier invoices and credit notes, sends each through a
 * LimeConnection, and turns the reply into a success flag and error code, or into lists and
 * headers made of the nested classes. Every method follows one path: concatenate the request with
 * user text passed through EscapeXml, call SendRequest with the string's length, treat status 1000
 * as delivered, then parse the data buffer with LINQ to XML or read its error elements. Each
 * method closes and disposes the connection it receives, so callers pass a fresh one per call. The
 * static AuditTrail is the only shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Data;
using LimeAPI_MSVS2010;
using melvinix;
using System.Data.SqlClient;
using System.Security;
using MelvinixDataLib;
using static NorlaNo.Classes.MelvinixPostings;

namespace NorlaNo.Classes
{
    /// <summary>
    /// All members are static and keep no state between calls except _loging. The methods that take
    /// an id (process, allocate, get, remove) need the value the list and get methods read from a
    /// document's id element; the Add methods report only success and an error code, never the new
    /// document's id.
    /// </summary>
    public static class DocumentProcessing
    {
        /// <summary>
        /// One AuditTrail shared by every call. Only the four Add methods write to it, one entry
        /// per function element of an error reply, tagged with PubClass.PUserName, the document
        /// reference and a document label.
        /// </summary>
        private static readonly AuditTrail _loging = new AuditTrail();

        /// <summary>
        /// Passes text through SecurityElement.Escape, which turns &lt;, &gt;, &amp;, double quote
        /// and apostrophe into XML entities, so a value such as A&amp;B &lt;Ltd&gt; goes out as
        /// A&amp;amp;B &amp;lt;Ltd&amp;gt; and cannot break the hand-built markup. A null value
        /// comes back as null, and concatenating null adds nothing, so that element is sent empty.
        /// </summary>
        private static String EscapeXml(String value)
        {
            return SecurityElement.Escape(value);
        }

        #region Invoices
        /// <summary>
        /// Posts one client invoice with its lines and returns true when the reply is accepted. ERR
        /// gets the service's error code from a rejected reply; it stays 0 on success and also when
        /// the status is not 1000, so a false result with ERR 0 means the request did not get
        /// through. Every header string field is trimmed before escaping, so none of them may be
        /// null.
        /// </summary>
        public static Boolean AddInvoiceClient(
            LimeConnection connection,
            InvoiceHeaderClass InvoiceHeader,
            List<InvoiceLineClass> InvoiceLines,
            out Int32 ERR)
        {
            Boolean success = false;
            Int32 Error = 0;

            // The caller's connection is consumed here: it is closed near the end of the block and
            // then disposed, so it cannot be handed to a second call.
            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {

                // The custom format gives a four-digit year, then month and day with leading
                // zeros, separated by hyphens, e.g. day 7 of month 4 ends in -04-07. The time of
                // day on the header dates is dropped.
                String date = InvoiceHeader.date.ToString("yyyy-MM-dd");
                String duedate = InvoiceHeader.duedate.ToString("yyyy-MM-dd");

                // Only the opening of the request is built here, without its closing tags. Item
                // elements are appended in the loop below and the closing tags after it, so the
                // three pieces must keep this order to form well-formed XML. The discount is
                // written with ToString and is not escaped.
                String RequestString =  
                    "<request>" + 
                        "<function>" + 
                            "<name>AddInvoice</name>" +
                            "<data>" +
                                "<invoice>" +
                                    "<clientcode>" + EscapeXml(InvoiceHeader.clientcode.Trim()) + "</clientcode>" +
                                    "<reference>" + EscapeXml(InvoiceHeader.reference.Trim()) + "</reference>" +
                                    "<date>" + date + "</date>" +
                                    "<duedate>" + duedate + "</duedate>" +
                                    "<discountpercentage>" + InvoiceHeader.discount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</discountpercentage>" +
                                    "<physicaladdress1>" + EscapeXml(InvoiceHeader.physicaladdress1.Trim()) + "</physicaladdress1>" +
                                    "<physicaladdress2>" + EscapeXml(InvoiceHeader.physicaladdress2.Trim()) + "</physicaladdress2>" +
                                    "<physicaladdress3>" + EscapeXml(InvoiceHeader.physicaladdress3.Trim()) + "</physicaladdress3>" +
                                    "<physicaladdress4>" + EscapeXml(InvoiceHeader.physicaladdress4.Trim()) + "</physicaladdress4>" +
                                    "<physicaladdress5>" + EscapeXml(InvoiceHeader.physicaladdress5.Trim()) + "</physicaladdress5>" +
                                    "<note>" + EscapeXml(InvoiceHeader.note.Trim()) + "</note>";

                // One item element per line, in list order. An empty list sends an invoice with no
                // items. The position value is copied from each line as given, so the caller sets
                // the ordering numbers. itemcode and description are trimmed and must be non-null;
                // taxtype is only escaped, so a null taxtype sends an empty element.
                foreach (InvoiceLineClass line in InvoiceLines)
                {
                    // priceisinclusive is fixed to false for every line, whatever the line holds.
                    // quantity, price and discount go out as their ToString text.
                    String ItemString =
                        "<item>" +
                            "<itemcode>" + EscapeXml(line.itemcode.Trim()) + "</itemcode>" +
                            "<description>" + EscapeXml(line.description.Trim()) + "</description>" +
                            "<quantity>" + line.quantity.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</quantity>" +
                            "<price>" + line.price.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</price>" +
                            "<discountpercentage>" + line.discount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</discountpercentage>" +
                            "<taxtype>" + EscapeXml(line.taxtype) + "</taxtype>" +
                            "<position>" + line.position.ToString() + "</position>" +
                            "<priceisinclusive>" + "false" + "</priceisinclusive>" +
                        "</item>";

                    RequestString += ItemString;
                }

                RequestString +=
                        "</invoice>" +
                    "</data>" +
                "</function>" +
            "</request>";
            
                // The length argument is the character count of the finished request string.
                LimeResult limeResult = connection.SendRequest(RequestString, Convert.ToUInt32(RequestString.Length));

                // The status is checked before the data buffer is touched; 1000 is the only value
                // this code treats as delivered.
                UInt32 status = limeResult.GetStatus();
                String description = limeResult.GetErrorDescription();

                // Any other status skips the data buffer entirely: success stays false and Error
                // stays 0.
                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                }
                else
                {
                    String limeResponse = limeResult.GetDataBuffer();

                    // The reply is judged by a plain substring test over the whole buffer. If the
                    // text error appears anywhere, the buffer is parsed for error codes; otherwise
                    // the invoice counts as accepted without being parsed.
                    if (limeResponse.Contains("error") == false)
                    {
                        success = true;
                    }
                    else
                    {
                        // Parse needs well-formed XML. Each function element is then expected to
                        // carry an integer error child, because the explicit Int32 conversion of
                        // an XElement throws when the child is missing.
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsDistri =
                            from acc in errorDoc.Descendants("function")
                            select acc;

                        // With several function elements each one writes its own audit entry and
                        // Error keeps the code of the last, e.g. codes 12 then 40 give ERR 40 and
                        // two log rows. The readable text for each code comes from
                        // PublicVariables.MyErrorMessages, matched on ErrorCode.
                        foreach (XElement acc in lsDistri)
                        {
                            Error = (Int32)acc.Element("error");
                            String errmess = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                            // Logged against the header reference as passed in, untrimmed, with
                            // action INVOICE and the label Invoice.
                            _loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.ACCOUNTS, AuditTrail.ActionType.INVOICE, InvoiceHeader.reference, AuditTrail.ObjectType.GFERO, errmess, "", "", "Invoice");
                        }
                        success = false;
                    }
                }

                // Close runs before the end of the using block, which then disposes the
                // connection.
                connection.Close();
            }
            // ERR is assigned after the using block, so it carries the last error code read from
            // the reply, or 0.
            ERR = Error;
            return success;
        }

        /// <summary>
        /// Requests every client invoice, sending no data element, and maps each invoice element in
        /// the reply to a ClientInvoiceList. There is no check for error text here, so an error
        /// reply without invoice elements yields an empty list, the same as a failed status.
        /// </summary>
        public static List<ClientInvoiceList> ListClientInvoices(LimeConnection connection)
        {
            List<ClientInvoiceList> ls = new List<ClientInvoiceList>();
            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                String RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>ListClientInvoices</name>" +
                        "</function>" +
                    "</request>";

                LimeResult limeResult = connection.SendRequest(RequestString, Convert.ToUInt32(RequestString.Length));


                UInt32 status = limeResult.GetStatus();
                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                    // Returning inside the using block skips connection.Close below, but the using
                    // statement still disposes the connection.
                    return ls;
                }
                else
                {


                    String limeResponse = limeResult.GetDataBuffer();
                    // Descendants finds invoice elements at any depth, so their nesting in the
                    // reply does not matter; Parse throws if the buffer is not well-formed XML.
                    XDocument errorDoc = XDocument.Parse(limeResponse);

                    IEnumerable<XElement> lsDistri =
                        from acc in errorDoc.Descendants("invoice")
                        select acc;

                    foreach (XElement acc in lsDistri)
                    {
                        ClientInvoiceList invs = new ClientInvoiceList();
                        // String fields cast from a missing element become null, but the Int32,
                        // DateTime, float and Boolean casts throw when their element is absent, so
                        // each invoice must carry id, both dates, the amounts and both flags.
                        invs.id = (Int32)acc.Element("id");
                        invs.number = (String)acc.Element("number");
                        invs.clientcode = (String)acc.Element("clientcode");
                        invs.reference = (String)acc.Element("reference");
                        invs.salesrepcode = (String)acc.Element("salesrepcode");
                        invs.ordernumber = (String)acc.Element("ordernumber");
                        invs.date = (DateTime)acc.Element("date");
                        invs.duedate = (DateTime)acc.Element("duedate");
                        // In this listing the header discount is read from an element named
                        // discount.
                        invs.discount = (float)acc.Element("discount");
                        invs.totalamount = (float)acc.Element("totalamount");
                        invs.totaldiscount = (float)acc.Element("totaldiscount");
                        invs.totaltax = (float)acc.Element("totaltax");
                        invs.amountpaid = (float)acc.Element("amountpaid");
                        // The Boolean conversion of an XElement accepts true and false in any
                        // letter case, and 1 and 0.
                        invs.processed = (Boolean)acc.Element("processed");
                        invs.paid = (Boolean)acc.Element("paid");
                        invs.branchcode = (String)acc.Element("branchcode");
                        ls.Add(invs);
                    }
                }
                connection.Close();
            }

            return ls;
        }

        /// <summary>
        /// Flat row for one client invoice, filled by the three ListClientInvoices requests.
        /// Amounts are float, and the string fields are null where the reply left the element out.
        /// id is the value the get, process, allocate and remove methods take.
        /// </summary>
        public class ClientInvoiceList
        {
            public Int32 id { get; set; }
            public String number { get; set; }
            public String clientcode { get; set; }
            public String reference { get; set; }
            public String salesrepcode { get; set; }
            public String ordernumber { get; set; }
            public DateTime date { get; set; }
            public DateTime duedate { get; set; }
            public float discount { get; set; }
            public float totalamount { get; set; }
            public float totaldiscount { get; set; }
            public float totaltax { get; set; }
            public float amountpaid { get; set; }
            public Boolean processed { get; set; }
            public Boolean paid { get; set; }
            public String branchcode { get; set; }
        }

        /// <summary>
        /// Same listing as ListClientInvoices, narrowed by a filter element. Processed and Paid are
        /// always sent as equality conditions; the date range is added only when ByDate is true and
        /// the client code only when Client is not the empty string. Unlike the unfiltered listing,
        /// the discount is read from discountpercentage.
        /// </summary>
        public static List<ClientInvoiceList> ListClientInvoicesFilter(LimeConnection connection, DateTime FromDate, DateTime ToDate, Boolean ByDate, Boolean Processed, Boolean Paid, String Client)
        {
            List<ClientInvoiceList> ls = new List<ClientInvoiceList>();
            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                String RequestString;
                RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>ListClientInvoices</name>" +
                            "<data>" +
                                "<filter>";
                                // With ByDate true the range is inclusive at both ends through GTE
                                // and LTE, so equal FromDate and ToDate ask for that single day.
                                // With ByDate false both dates are ignored.
                                if (ByDate)
                                {
                                    RequestString = RequestString + 
                                        "<date operator=\"GTE\">" + FromDate.ToString("yyyy-MM-dd") + "</date>" + 
                                        "<date operator=\"LTE\">" + ToDate.ToString("yyyy-MM-dd") + "</date>";
                                }
                                // Boolean.ToString yields True or False with a capital letter, so
                                // Processed false goes out as <processed
                                // operator="EQ">False</processed>.
                                RequestString = RequestString + 
                                    "<processed operator=\"EQ\">" + Processed.ToString() + "</processed>" +
                                    "<paid operator=\"EQ\">" + Paid.ToString() + "</paid>";
                                // Client must be non-null because it is trimmed. It is trimmed and
                                // upper-cased before escaping, so " abc " is sent as ABC; a
                                // whitespace-only value passes the empty check and goes out as an
                                // empty clientcode.
                                if (Client != "")
                                {
                                    RequestString = RequestString + "<clientcode operator=\"EQ\">" + EscapeXml(Client.Trim().ToUpper()) + "</clientcode>";
                                }
                                   // Closing tags are appended last, after every optional
                                   // condition, so conditions added later must go above this step.
                                   RequestString = RequestString +
                                "</filter>" +
                            "</data>" +
                        "</function>" +
                    "</request>";
                // Every backslash is removed from the finished request, including any inside the
                // client code, and the stripped string is what is sent and measured, e.g. a code
                // typed as A\B is filtered as AB.
                String myString = RequestString.Replace("\\", string.Empty);

                LimeResult limeResult = connection.SendRequest(myString, Convert.ToUInt32(myString.Length));


                UInt32 status = limeResult.GetStatus();
                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                    // Returns the empty list; the using block still disposes the connection though
                    // Close below is skipped.
                    return ls;
                }
                else
                {


                    String limeResponse = limeResult.GetDataBuffer();
                    XDocument errorDoc = XDocument.Parse(limeResponse);

                    IEnumerable<XElement> lsDistri =
                        from acc in errorDoc.Descendants("invoice")
                        select acc;

                    foreach (XElement acc in lsDistri)
                    {
                        ClientInvoiceList invs = new ClientInvoiceList();
                        // Each invoice element must carry id, both dates, the amounts and both
                        // flags, since those casts throw on a missing element; string fields may
                        // be missing and become null.
                        invs.id = (Int32)acc.Element("id");
                        invs.number = (String)acc.Element("number");
                        invs.clientcode = (String)acc.Element("clientcode");
                        invs.reference = (String)acc.Element("reference");
                        invs.salesrepcode = (String)acc.Element("salesrepcode");
                        invs.ordernumber = (String)acc.Element("ordernumber");
                        invs.date = (DateTime)acc.Element("date");
                        invs.duedate = (DateTime)acc.Element("duedate");
                        invs.discount = (float)acc.Element("discountpercentage");
                        invs.totalamount = (float)acc.Element("totalamount");
                        invs.totaldiscount = (float)acc.Element("totaldiscount");
                        invs.totaltax = (float)acc.Element("totaltax");
                        invs.amountpaid = (float)acc.Element("amountpaid");
                        invs.processed = (Boolean)acc.Element("processed");
                        invs.paid = (Boolean)acc.Element("paid");
                        invs.branchcode = (String)acc.Element("branchcode");
                        ls.Add(invs);
                    }
                }
                connection.Close();
            }

            return ls;
        }

        /// <summary>
        /// Lists client invoices by processed and paid state and an optional client code, with no
        /// date filter, and asks the service to sort ascending on date. The list keeps the reply's
        /// order, so it runs from oldest date to newest when the service applies the sort. Parsing
        /// matches ListClientInvoicesFilter.
        /// </summary>
        public static List<ClientInvoiceList> ListClientInvoicesAllocate(LimeConnection connection, Boolean Processed, Boolean Paid, String Client)
        {
            List<ClientInvoiceList> ls = new List<ClientInvoiceList>();
            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                String RequestString;
                RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>ListClientInvoices</name>" +
                            "<data>" +
                                "<filter>" +
                                "<processed operator=\"EQ\">" + Processed.ToString() + "</processed>" +
                                "<paid operator=\"EQ\">" + Paid.ToString() + "</paid>";
                                // Client must be non-null; the code is trimmed and upper-cased
                                // before escaping, so " abc " is sent as ABC.
                                if (Client != "")
                                {
                                    RequestString = RequestString + "<clientcode operator=\"EQ\">" + EscapeXml(Client.Trim().ToUpper()) + "</clientcode>";
                                }
                                   RequestString = RequestString +
                                "</filter>";
                                // The sort element sits inside data after the closed filter
                                // element, not inside the filter.
                                RequestString = RequestString +
                                    "<sort order=\"ASC\">" + "date" + "</sort>" +
                                "</data>" +
                        "</function>" +
                    "</request>";
                // All backslashes are stripped before sending, and the length passed is that of
                // the stripped string.
                String myString = RequestString.Replace("\\", string.Empty);

                LimeResult limeResult = connection.SendRequest(myString, Convert.ToUInt32(myString.Length));


                UInt32 status = limeResult.GetStatus();
                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                    return ls;
                }
                else
                {


                    String limeResponse = limeResult.GetDataBuffer();
                    XDocument errorDoc = XDocument.Parse(limeResponse);

                    IEnumerable<XElement> lsDistri =
                        from acc in errorDoc.Descendants("invoice")
                        select acc;

                    foreach (XElement acc in lsDistri)
                    {
                        ClientInvoiceList invs = new ClientInvoiceList();
                        // Parsing matches ListClientInvoicesFilter: discount comes from
                        // discountpercentage, and id, dates, amounts and flags must be present or
                        // their casts throw.
                        invs.id = (Int32)acc.Element("id");
                        invs.number = (String)acc.Element("number");
                        invs.clientcode = (String)acc.Element("clientcode");
                        invs.reference = (String)acc.Element("reference");
                        invs.salesrepcode = (String)acc.Element("salesrepcode");
                        invs.ordernumber = (String)acc.Element("ordernumber");
                        invs.date = (DateTime)acc.Element("date");
                        invs.duedate = (DateTime)acc.Element("duedate");
                        invs.discount = (float)acc.Element("discountpercentage");
                        invs.totalamount = (float)acc.Element("totalamount");
                        invs.totaldiscount = (float)acc.Element("totaldiscount");
                        invs.totaltax = (float)acc.Element("totaltax");
                        invs.amountpaid = (float)acc.Element("amountpaid");
                        invs.processed = (Boolean)acc.Element("processed");
                        invs.paid = (Boolean)acc.Element("paid");
                        invs.branchcode = (String)acc.Element("branchcode");
                        ls.Add(invs);
                    }
                }
                connection.Close();
            }

            return ls;
        }

        /// <summary>
        /// Sends one receipt allocation of Amount against the client invoice InvoiceID and returns
        /// true when the reply contains no error text. Nothing is written to the audit trail here.
        /// ERR carries the last error code from a rejected reply, or 0 on success or when the
        /// status is not 1000.
        /// </summary>
        public static Boolean AllocateInvoiceReceipts(
            LimeConnection connection,
            Int32 InvoiceID,
            float Amount,
            out Int32 ERR)
        {
            Boolean success = false;
            Int32 Error = 0;

            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                // The allocation element holds only the invoice id and the amount; Amount is
                // written in the invariant culture and InvoiceID with Int32.ToString.
                String RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>AllocateInvoiceReceipts</name>" +
                            "<data>" +
                                "<receiptallocation>" +
                                    "<invoiceid>" + InvoiceID.ToString() + "</invoiceid>" +
                                    "<amount>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</amount>" +
                                "</receiptallocation>" +
                            "</data>" +
                        "</function>" +
                    "</request>";

                LimeResult limeResult = connection.SendRequest(RequestString, Convert.ToUInt32(RequestString.Length));

                UInt32 status = limeResult.GetStatus();
                String description = limeResult.GetErrorDescription();

                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                }
                else
                {
                    String limeResponse = limeResult.GetDataBuffer();

                    // Same substring test as in AddInvoiceClient: any occurrence of error in the
                    // reply routes to the error branch.
                    if (limeResponse.Contains("error") == false)
                    {
                        success = true;
                    }
                    else
                    {
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsDistri =
                            from acc in errorDoc.Descendants("function")
                            select acc;

                        // With several function elements ERR ends up with the code of the last
                        // one; a function element without an error child makes the cast throw.
                        foreach (XElement acc in lsDistri)
                        {
                            Error = (Int32)acc.Element("error");
                            String errmess = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                        success = false;
                    }
                }



                connection.Close();
            }
            ERR = Error;
            return success;
        }

        /// <summary>
        /// Fetches one client invoice with its lines. The header is created up front and returned
        /// on every path; after a failed status or an error reply it keeps default values (id 0,
        /// strings null, dates at DateTime.MinValue) and Lines stays null, so a caller can test
        /// Lines to tell a filled header from an empty one.
        /// </summary>
        public static GetInvoiceHeaderClass GetClientInvoice(LimeConnection connection, Int32 InvoiceID)
        {
            GetInvoiceHeaderClass header = new GetInvoiceHeaderClass();
            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                String RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>GetClientInvoice</name>" +
                            "<data>" +
                                "<invoiceid>" + InvoiceID.ToString() + "</invoiceid>" +
                            "</data>" +
                        "</function>" +
                    "</request>";


                LimeResult limeResult = connection.SendRequest(RequestString, Convert.ToUInt32(RequestString.Length));

                UInt32 status = limeResult.GetStatus();
                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                    // Returns the default header with null Lines; the using block still disposes
                    // the connection.
                    return header;
                }
                else
                {
                    String limeResponse = limeResult.GetDataBuffer();

                    // Only a reply without an error element under a function element is parsed for
                    // the invoice; any reply carrying one goes to the error branch below.
                    if (XDocument.Parse(limeResponse).Descendants("function").Elements("error").Any() == false)
                    {
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsHeader =
                            from acc in errorDoc.Descendants("invoice")
                            select acc;

                        // If the reply held several invoice elements each one overwrites the same
                        // header, so the last one wins; none at all leaves the defaults in place.
                        foreach (XElement acc in lsHeader)
                        {
                            header.id = (Int32)acc.Element("id");
                            header.number = (String)acc.Element("number");
                            header.clientcode = (String)acc.Element("clientcode");
                            header.reference = (String)acc.Element("reference");
                            // salesrepcode is set to the empty string here, not read from the
                            // reply.
                            header.salesrepcode = "";
                            header.ordernumber = (String)acc.Element("ordernumber");
                            header.date = (DateTime)acc.Element("date");
                            header.duedate = (DateTime)acc.Element("duedate");
                            header.discount = (float)acc.Element("discountpercentage");
                            header.processed = (Boolean)acc.Element("processed");
                            header.amountpaid = (float)acc.Element("amountpaid");
                            header.totalamount = (float)acc.Element("totalamount");
                            header.totaldiscount = (float)acc.Element("totaldiscount");
                            header.totaltax = (float)acc.Element("totaltax");
                            header.paid = (Boolean)acc.Element("paid");
                            header.branchcode = (String)acc.Element("branchcode");
                            header.physicaladdress1 = (String)acc.Element("physicaladdress1");
                            header.physicaladdress2 = (String)acc.Element("physicaladdress2");
                            header.physicaladdress3 = (String)acc.Element("physicaladdress3");
                            header.physicaladdress4 = (String)acc.Element("physicaladdress4");
                            header.physicaladdress5 = (String)acc.Element("physicaladdress5");
                            header.note = (String)acc.Element("note");
                        }

                        // Lines is created only on this success path, so it is non-null exactly
                        // when the reply had no error element, and it is an empty list when the reply
                        // held no item element.
                        header.Lines = new List<GetInvoiceLineClass>();

                        // Items are collected from anywhere in the reply, not only under the
                        // invoice element read above, and keep the reply's order.
                        IEnumerable<XElement> lsLines =
                            from acc in errorDoc.Descendants("item")
                            select acc;

                        foreach (XElement acc in lsLines)
                        {
                            GetInvoiceLineClass line = new GetInvoiceLineClass();
                            // Each item must carry id, quantity, price, the discount percentage,
                            // the computed amounts and position, since those casts throw on a
                            // missing element.
                            line.id = (Int32)acc.Element("id");
                            line.itemcode = (String)acc.Element("itemcode");
                            line.description = (String)acc.Element("description");
                            line.quantity = (float)acc.Element("quantity");
                            line.price = (float)acc.Element("price");
                            line.discount = (float)acc.Element("discountpercentage");
                            line.taxtype = (String)acc.Element("taxtype");
                            line.discountamount = (float)acc.Element("discountamount");
                            line.taxamount = (float)acc.Element("taxamount");
                            line.totalexclusive = (float)acc.Element("totalexclusive");
                            line.totalinclusive = (float)acc.Element("totalinclusive");
                            line.position = (Int32)acc.Element("position");
                            header.Lines.Add(line);
                        }

                    }
                    else
                    {
                        // On this path the header and its null Lines are returned unchanged.
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsDistri =
                            from acc in errorDoc.Descendants("function")
                            select acc;

                        foreach (XElement acc in lsDistri)
                        {
                            Int32 Error = (Int32)acc.Element("error");
                            String errmess = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                    }
                }
                connection.Close();
            }
            return header;
        }

        /// <summary>
        /// Header plus lines of one client invoice as filled by GetClientInvoice. salesrepcode is
        /// the empty string when filled there, and Lines is null unless the reply was parsed as a
        /// success.
        /// </summary>
        public class GetInvoiceHeaderClass
        {
            public Int32 id { get; set; }
            public String number { get; set; }
            public String clientcode { get; set; }
            public String reference { get; set; }
            public String salesrepcode { get; set; }
            public String ordernumber { get; set; }
            public DateTime date { get; set; }
            public DateTime duedate { get; set; }
            public float discount { get; set; }
            public float totalamount { get; set; }
            public float totaldiscount { get; set; }
            public float totaltax { get; set; }
            public float amountpaid { get; set; }
            public Boolean processed { get; set; }
            public Boolean paid { get; set; }
            public String branchcode { get; set; }
            public String physicaladdress1 { get; set; }
            public String physicaladdress2 { get; set; }
            public String physicaladdress3 { get; set; }
            public String physicaladdress4 { get; set; }
            public String physicaladdress5 { get; set; }
            public String note { get; set; }
            public List<GetInvoiceLineClass> Lines { get; set; }
        }

        /// <summary>
        /// One client invoice line as read back: quantity, price and discount percentage as posted,
        /// plus discountamount, taxamount and the exclusive and inclusive totals taken from the
        /// reply rather than computed here.
        /// </summary>
        public class GetInvoiceLineClass
        {
            public Int32 id { get; set; }
            public String itemcode { get; set; }
            public String description { get; set; }
            public float quantity { get; set; }
            public float price { get; set; }
            public float discount { get; set; }
            public String taxtype { get; set; }
            public float discountamount { get; set; }
            public float taxamount { get; set; }
            public float totalexclusive { get; set; }
            public float totalinclusive { get; set; }
            public Int32 position { get; set; }
        }

        /// <summary>
        /// Asks the service to process an existing client invoice by id, sending the function name
        /// ProcessClientInvoice. Success and ERR follow the same rules as AllocateInvoiceReceipts,
        /// and nothing is logged.
        /// </summary>
        public static Boolean ProcessInvoiceClient(
            LimeConnection connection,
            Int32 InvoiceID,
            out Int32 ERR)
        {
            Boolean success = false;
            Int32 Error = 0;

            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                String RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>ProcessClientInvoice</name>" +
                            "<data>" +
                                "<invoiceid>" + InvoiceID.ToString() + "</invoiceid>" +
                            "</data>" +
                        "</function>" +
                    "</request>";

                LimeResult limeResult = connection.SendRequest(RequestString, Convert.ToUInt32(RequestString.Length));

                UInt32 status = limeResult.GetStatus();
                String description = limeResult.GetErrorDescription();

                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                }
                else
                {
                    String limeResponse = limeResult.GetDataBuffer();

                    // Any reply containing the text error is treated as a rejection; otherwise the
                    // processing counts as accepted without parsing the reply.
                    if (limeResponse.Contains("error") == false)
                    {
                        success = true;
                    }
                    else
                    {
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsDistri =
                            from acc in errorDoc.Descendants("function")
                            select acc;

                        // ERR receives the code of the last function element in the reply.
                        foreach (XElement acc in lsDistri)
                        {
                            Error = (Int32)acc.Element("error");
                            String errmess = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                        success = false;
                    }
                }



                connection.Close();
            }
            ERR = Error;
            return success;
        }

        /// <summary>
        /// Removes a client invoice by id and returns only a flag. The error code of a rejected
        /// reply is read but not passed back, so a caller sees false both for a failed status and
        /// for a rejected removal.
        /// </summary>
        public static Boolean RemoveClientInvoice(LimeConnection connection, Int32 InvoiceID)
        {
            Boolean success = false;
            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                String RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>RemoveClientInvoice</name>" +
                            "<data>" +
                                "<invoiceid>" + InvoiceID.ToString() + "</invoiceid>" +
                            "</data>" +
                        "</function>" +
                    "</request>";

                LimeResult limeResult = connection.SendRequest(RequestString, Convert.ToUInt32(RequestString.Length));

                UInt32 status = limeResult.GetStatus();
                String description = limeResult.GetErrorDescription();

                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                }
                else
                {
                    String limeResponse = limeResult.GetDataBuffer();

                    // Acceptance is the absence of the text error anywhere in the reply.
                    if (limeResponse.Contains("error") == false)
                    {
                        success = true;
                    }
                    else
                    {
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsDistri =
                            from acc in errorDoc.Descendants("function")
                            select acc;

                        foreach (XElement acc in lsDistri)
                        {
                            Int32 Error = (Int32)acc.Element("error");
                            String errmess = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                        success = false;
                    }
                }
                connection.Close();
            }
            return success;
        }

        #endregion

        #region Credit Notes
        /// <summary>
        /// Posts a client credit note with its lines. The result and ERR follow AddInvoiceClient,
        /// and each error code of a rejected reply is logged as a CREDIT_NOTE entry labelled Credit
        /// Note. All header string fields are trimmed and must be non-null.
        /// </summary>
        public static Boolean AddCreditNoteClient(
            LimeConnection connection,
            CreditNoteHeaderClass CreditNoteHeader,
            List<CreditNoteLineClass> CreditNoteLines,
            out Int32 ERR)
        {
            Boolean success = false;
            Int32 Error = 0;

            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {

                // A credit note carries a single date in year-month-day form; there is no due
                // date.
                String date = CreditNoteHeader.date.ToString("yyyy-MM-dd");

                // The header discount goes in an element named discount, not discountpercentage as
                // on invoices, while the lines below still use discountpercentage.
                String RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>AddCreditNote</name>" +
                            "<data>" +
                                "<creditnote>" +
                                    "<clientcode>" + EscapeXml(CreditNoteHeader.clientcode.Trim()) + "</clientcode>" +
                                    "<reference>" + EscapeXml(CreditNoteHeader.reference.Trim()) + "</reference>" +
                                    "<date>" + date + "</date>" +
                                    "<discount>" + CreditNoteHeader.discount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</discount>" +
                                    "<physicaladdress1>" + EscapeXml(CreditNoteHeader.physicaladdress1.Trim()) + "</physicaladdress1>" +
                                    "<physicaladdress2>" + EscapeXml(CreditNoteHeader.physicaladdress2.Trim()) + "</physicaladdress2>" +
                                    "<physicaladdress3>" + EscapeXml(CreditNoteHeader.physicaladdress3.Trim()) + "</physicaladdress3>" +
                                    "<physicaladdress4>" + EscapeXml(CreditNoteHeader.physicaladdress4.Trim()) + "</physicaladdress4>" +
                                    "<physicaladdress5>" + EscapeXml(CreditNoteHeader.physicaladdress5.Trim()) + "</physicaladdress5>" +
                                   "<note>" + EscapeXml(CreditNoteHeader.note.Trim()) + "</note>";

                // Credit note lines carry a note and no position. itemcode and description are
                // trimmed and must be non-null, while taxtype and note are only escaped, so null
                // sends an empty element.
                foreach (CreditNoteLineClass line in CreditNoteLines)
                {
                    String ItemString =
                        "<item>" +
                            "<itemcode>" + EscapeXml(line.itemcode.Trim()) + "</itemcode>" +
                            "<description>" + EscapeXml(line.description.Trim()) + "</description>" +
                            "<quantity>" + line.quantity.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</quantity>" +
                            "<price>" + line.price.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</price>" +
                            "<discountpercentage>" + line.discount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</discountpercentage>" +
                            "<taxtype>" + EscapeXml(line.taxtype) + "</taxtype>" +
                            "<note>" + EscapeXml(line.note) + "</note>" +
                            "<priceisinclusive>" + "false" + "</priceisinclusive>" + 
                        "</item>";

                    RequestString += ItemString;
                }

                // The closing tags must follow the item loop for the request to be well-formed.
                RequestString +=
                        "</creditnote>" +
                    "</data>" +
                "</function>" +
            "</request>";
            
                LimeResult limeResult = connection.SendRequest(RequestString, Convert.ToUInt32(RequestString.Length));

                UInt32 status = limeResult.GetStatus();
                String description = limeResult.GetErrorDescription();

                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                }
                else
                {
                    String limeResponse = limeResult.GetDataBuffer();

                    // Same substring test as the other Add methods: any occurrence of error in the
                    // reply means rejection.
                    if (limeResponse.Contains("error") == false)
                    {
                        success = true;
                    }
                    else
                    {
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsDistri =
                            from acc in errorDoc.Descendants("function")
                            select acc;

                        // One audit row per function element, logged against the untrimmed
                        // reference; ERR keeps the last code.
                        foreach (XElement acc in lsDistri)
                        {
                            Error = (Int32)acc.Element("error");
                            String errmess = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                            _loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.ACCOUNTS, AuditTrail.ActionType.CREDIT_NOTE, CreditNoteHeader.reference, AuditTrail.ObjectType.GFERO, errmess, "", "", "Credit Note");
                        }
                        success = false;
                    }
                }

                connection.Close();
            }
            ERR = Error;
            return success;
        }

        /// <summary>
        /// Processes a credit note by the id read from ListCreditNoteFilter or GetClientCreditNote.
        /// The request is built exactly as in ProcessCreditNoteSupplier, both sending
        /// ProcessCreditNote with a creditnoteid element. Success and ERR follow
        /// ProcessInvoiceClient.
        /// </summary>
        public static Boolean ProcessCreditNoteClient(
            LimeConnection connection,
            Int32 creditnoteid,
            out Int32 ERR)
        {
            Boolean success = false;
            Int32 Error = 0;
            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                String RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>ProcessCreditNote</name>" +
                            "<data>" +
                                "<creditnoteid>" + creditnoteid.ToString() + "</creditnoteid>" +
                            "</data>" +
                        "</function>" +
                    "</request>";


                LimeResult limeResult = connection.SendRequest(RequestString, Convert.ToUInt32(RequestString.Length));

                UInt32 status = limeResult.GetStatus();
                String description = limeResult.GetErrorDescription();

                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                }
                else
                {
                    String limeResponse = limeResult.GetDataBuffer();

                    if (limeResponse.Contains("error") == false)
                    {
                        success = true;
                    }
                    else
                    {
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsDistri =
                            from acc in errorDoc.Descendants("function")
                            select acc;

                        // ERR receives the code of the last function element; nothing is logged
                        // here.
                        foreach (XElement acc in lsDistri)
                        {
                            Error = (Int32)acc.Element("error");
                            String errmess = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                        success = false;
                    }
                }
                connection.Close();
            }
            ERR = Error;
            return success;
        }

        /// <summary>
        /// Lists credit notes through ListCreditNotes with an optional inclusive date range, a
        /// processed condition that is always sent, and an optional client code, then keeps only
        /// entries that carry a clientcode element.
        /// </summary>
        public static List<ClientCreditNoteList> ListCreditNoteFilter(LimeConnection connection, DateTime FromDate, DateTime ToDate, Boolean ByDate, Boolean Processed, String Client)
        {
            List<ClientCreditNoteList> ls = new List<ClientCreditNoteList>();
            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                String RequestString;
                RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>ListCreditNotes</name>" +
                            "<data>" +
                                "<filter>";
                // With ByDate true, GTE FromDate and LTE ToDate bound the range at both ends; with
                // ByDate false the dates are not sent.
                if (ByDate)
                {
                    RequestString = RequestString +
                        "<date operator=\"GTE\">" + FromDate.ToString("yyyy-MM-dd") + "</date>" +
                        "<date operator=\"LTE\">" + ToDate.ToString("yyyy-MM-dd") + "</date>";
                }
                // Credit notes are filtered on processed only; no paid condition is sent.
                RequestString = RequestString +
                    "<processed operator=\"EQ\">" + Processed.ToString() + "</processed>";
                // Client must be non-null; it is trimmed and upper-cased before escaping, so " abc
                // " is sent as ABC.
                if (Client != "")
                {
                    RequestString = RequestString + "<clientcode operator=\"EQ\">" + EscapeXml(Client.Trim().ToUpper()) + "</clientcode>";
                }
                RequestString = RequestString +
                                "</filter>" +
                            "</data>" +
                        "</function>" +
                    "</request>";

                // All backslashes are stripped from the request before it is sent and measured.
                String myString = RequestString.Replace("\\", string.Empty);

                LimeResult limeResult = connection.SendRequest(myString, Convert.ToUInt32(myString.Length));


                UInt32 status = limeResult.GetStatus();
                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                    return ls;
                }
                else
                {


                    String limeResponse = limeResult.GetDataBuffer();
                    XDocument errorDoc = XDocument.Parse(limeResponse);

                    // Each creditnote element must carry id, date, discountpercentage, the totals
                    // and processed, or the casts throw; number, reference, note and branchcode
                    // may be missing and become null.
                    IEnumerable<XElement> lsDistri =
                        from acc in errorDoc.Descendants("creditnote")
                        select acc;

                    foreach (XElement acc in lsDistri)
                    {
                        ClientCreditNoteList invs = new ClientCreditNoteList();
                        invs.id = (Int32)acc.Element("id");
                        invs.number = (String)acc.Element("number");
                        invs.clientcode = (String)acc.Element("clientcode");
                        invs.reference = (String)acc.Element("reference");
                        invs.date = (DateTime)acc.Element("date");
                        invs.discount = (float)acc.Element("discountpercentage");
                        invs.note = (String)acc.Element("note");
                        invs.totalamount = (float)acc.Element("totalamount");
                        invs.totaldiscount = (float)acc.Element("totaldiscount");
                        invs.totaltax = (float)acc.Element("totaltax");
                        invs.processed = (Boolean)acc.Element("processed");
                        invs.branchcode = (String)acc.Element("branchcode");
                        ls.Add(invs);
                    }
                }
                connection.Close();
                // Entries whose reply lacked clientcode are dropped after parsing, e.g. three
                // credit notes of which one carries only a suppliercode leave two. This runs only
                // on the status-1000 path; the early return above hands back the empty list.
                ls = ls.Where(x => x.clientcode != null).ToList();
            }

            return ls;
        }

        /// <summary>
        /// Row for one client credit note. It has no due date, amountpaid or paid field, and
        /// clientcode is non-null in every row ListCreditNoteFilter returns.
        /// </summary>
        public class ClientCreditNoteList
        {
            public Int32 id { get; set; }
            public String number { get; set; }
            public String clientcode { get; set; }
            public String reference { get; set; }
            public DateTime date { get; set; }
            public float discount { get; set; }
            public String note { get; set; }
            public float totalamount { get; set; }
            public float totaldiscount { get; set; }
            public float totaltax { get; set; }
            public Boolean processed { get; set; }
            public String branchcode { get; set; }
        }

        /// <summary>
        /// Fetches one credit note by CID through GetCreditNote, with the same return rules as
        /// GetClientInvoice: a default header and null Lines after a failed status or an error
        /// reply, the last creditnote element wins, and items are collected from anywhere in the
        /// reply.
        /// </summary>
        public static GetCreditNoteHeaderClass GetClientCreditNote(LimeConnection connection, Int32 CID)
        {
            GetCreditNoteHeaderClass header = new GetCreditNoteHeaderClass();
            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                String RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>GetCreditNote</name>" +
                            "<data>" +
                                "<creditnoteid>" + CID.ToString() + "</creditnoteid>" +
                            "</data>" +
                        "</function>" +
                    "</request>";


                LimeResult limeResult = connection.SendRequest(RequestString, Convert.ToUInt32(RequestString.Length));

                UInt32 status = limeResult.GetStatus();
                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                    // Returns the default header with null Lines; the connection is still disposed
                    // by the using block.
                    return header;
                }
                else
                {
                    String limeResponse = limeResult.GetDataBuffer();

                    if (XDocument.Parse(limeResponse).Descendants("function").Elements("error").Any() == false)
                    {
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsHeader =
                            from acc in errorDoc.Descendants("creditnote")
                            select acc;

                        // Reads clientcode; a suppliercode in the reply is not read here.
                        foreach (XElement acc in lsHeader)
                        {
                            header.id = (Int32)acc.Element("id");
                            header.number = (String)acc.Element("number");
                            header.clientcode = (String)acc.Element("clientcode");
                            header.reference = (String)acc.Element("reference");
                            header.date = (DateTime)acc.Element("date");
                            header.discount = (float)acc.Element("discountpercentage");
                            header.processed = (Boolean)acc.Element("processed");
                            header.totalamount = (float)acc.Element("totalamount");
                            header.totaldiscount = (float)acc.Element("totaldiscount");
                            header.totaltax = (float)acc.Element("totaltax");
                            header.physicaladdress1 = (String)acc.Element("physicaladdress1");
                            header.physicaladdress2 = (String)acc.Element("physicaladdress2");
                            header.physicaladdress3 = (String)acc.Element("physicaladdress3");
                            header.physicaladdress4 = (String)acc.Element("physicaladdress4");
                            header.physicaladdress5 = (String)acc.Element("physicaladdress5");
                            header.note = (String)acc.Element("note");
                        }

                        // Lines is created only when the reply had no error element, so it is
                        // non-null exactly on this path.
                        header.Lines = new List<GetCreditNoteLineClass>();

                        IEnumerable<XElement> lsLines =
                            from acc in errorDoc.Descendants("item")
                            select acc;

                        foreach (XElement acc in lsLines)
                        {
                            GetCreditNoteLineClass line = new GetCreditNoteLineClass();
                            // Line ids are set to 0 rather than read, so the id of each returned
                            // line carries no value from the service.
                            line.id = 0;
                            line.itemcode = (String)acc.Element("itemcode");
                            line.description = (String)acc.Element("description");
                            line.quantity = (float)acc.Element("quantity");
                            line.price = (float)acc.Element("price");
                            line.discount = (float)acc.Element("discountpercentage");
                            line.taxtype = (String)acc.Element("taxtype");
                            line.discountamount = (float)acc.Element("discountamount");
                            line.taxamount = (float)acc.Element("taxamount");
                            line.totalexclusive = (float)acc.Element("totalexclusive");
                            line.totalinclusive = (float)acc.Element("totalinclusive");
                            // Each item must carry quantity, price, discountpercentage and the
                            // computed amounts or the casts throw; note may be missing and becomes
                            // null.
                            line.note = (String)acc.Element("note");
                            header.Lines.Add(line);
                        }

                    }
                    else
                    {
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsDistri =
                            from acc in errorDoc.Descendants("function")
                            select acc;

                        foreach (XElement acc in lsDistri)
                        {
                            Int32 Error = (Int32)acc.Element("error");
                            String errmess = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                    }
                }
                connection.Close();
            }
            return header;
        }

        /// <summary>
        /// Header of one client credit note as filled by GetClientCreditNote. linkedinvoice is not
        /// assigned there and stays null, and Lines is null unless the reply was parsed as a
        /// success.
        /// </summary>
        public class GetCreditNoteHeaderClass
        {
            public Int32 id { get; set; }
            public String number { get; set; }
            public String clientcode { get; set; }
            public String reference { get; set; }
            public DateTime date { get; set; }
            public float discount { get; set; }
            public float totalamount { get; set; }
            public float totaldiscount { get; set; }
            public float totaltax { get; set; }
            public Boolean processed { get; set; }
            public String physicaladdress1 { get; set; }
            public String physicaladdress2 { get; set; }
            public String physicaladdress3 { get; set; }
            public String physicaladdress4 { get; set; }
            public String physicaladdress5 { get; set; }
            public String note { get; set; }
            public String linkedinvoice { get; set; }
            public List<GetCreditNoteLineClass> Lines { get; set; }
        }

        /// <summary>
        /// Credit note line read back with the service's computed amounts. id is 0 for every line
        /// from GetClientCreditNote, and there is no position.
        /// </summary>
        public class GetCreditNoteLineClass
        {
            public Int32 id { get; set; }
            public String itemcode { get; set; }
            public String description { get; set; }
            public float quantity { get; set; }
            public float price { get; set; }
            public float discount { get; set; }
            public String taxtype { get; set; }
            public float discountamount { get; set; }
            public float taxamount { get; set; }
            public float totalexclusive { get; set; }
            public float totalinclusive { get; set; }
            public String note { get; set; }
        }

        #endregion

        #region SUPPLIER INVOICES

        /// <summary>
        /// Posts a supplier invoice built from a GRVHeaderClass and its GRVLineClass lines, using
        /// the same AddInvoice function name as client invoices but with suppliercode in place of
        /// clientcode. Result and ERR follow AddInvoiceClient; each error code of a rejected reply
        /// is logged as a GRV entry labelled GRV.
        /// </summary>
        public static Boolean AddInvoiceSupplier(
            LimeConnection connection,
            GRVHeaderClass GRVHeader,
            List<GRVLineClass> GRVLines,
            out Int32 ERR)
        {
            Boolean success = false;
            Int32 Error = 0;

            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {

                // Both dates are written as year-month-day with leading zeros; the time of day is
                // dropped.
                String date = GRVHeader.date.ToString("yyyy-MM-dd");
                String duedate = GRVHeader.duedate.ToString("yyyy-MM-dd");

                // The trimmed reference is sent twice, as reference and as sourceinvoicenumber, so
                // both elements hold the same text. All header string fields are trimmed and must
                // be non-null.
                String RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>AddInvoice</name>" +
                            "<data>" +
                                "<invoice>" +
                                    "<suppliercode>" + EscapeXml(GRVHeader.suppliercode.Trim()) + "</suppliercode>" +
                                    "<reference>" + EscapeXml(GRVHeader.reference.Trim()) + "</reference>" +
                                    "<sourceinvoicenumber>" + EscapeXml(GRVHeader.reference.Trim()) + "</sourceinvoicenumber>" +
                                    "<date>" + date + "</date>" +
                                    "<duedate>" + duedate + "</duedate>" +
                                    "<discountpercentage>" + GRVHeader.discount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</discountpercentage>" +
                                    "<physicaladdress1>" + EscapeXml(GRVHeader.physicaladdress1.Trim()) + "</physicaladdress1>" +
                                    "<physicaladdress2>" + EscapeXml(GRVHeader.physicaladdress2.Trim()) + "</physicaladdress2>" +
                                    "<physicaladdress3>" + EscapeXml(GRVHeader.physicaladdress3.Trim()) + "</physicaladdress3>" +
                                    "<physicaladdress4>" + EscapeXml(GRVHeader.physicaladdress4.Trim()) + "</physicaladdress4>" +
                                    "<physicaladdress5>" + EscapeXml(GRVHeader.physicaladdress5.Trim()) + "</physicaladdress5>" +
                                    "<note>" + EscapeXml(GRVHeader.note.Trim()) + "</note>";

                foreach (GRVLineClass line in GRVLines)
                {
                    // Service lines are posted against the account held in
                    // PublicVariables.MyConfiguration.default_services_rendered_account and carry
                    // no itemcode; the line's itemcode is never read on this branch. Stock lines
                    // carry their trimmed itemcode and no account. The remaining elements are the
                    // same in both branches.
                    if (line.isService)
                    {
                        String ItemString =
                            "<item>" +
                                "<accountnumber>" + EscapeXml(PublicVariables.MyConfiguration.default_services_rendered_account) + "</accountnumber>" +
                                "<description>" + EscapeXml(line.description.Trim()) + "</description>" +
                                "<quantity>" + line.quantity.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</quantity>" +
                                "<price>" + line.price.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</price>" +
                                "<discountpercentage>" + line.discount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</discountpercentage>" +
                                "<taxtype>" + EscapeXml(line.taxtype) + "</taxtype>" +
                                "<position>" + line.position.ToString() + "</position>" +
                                "<priceisinclusive>" + "false" + "</priceisinclusive>" + 
                            "</item>";

                        RequestString += ItemString;
                    }
                    else
                    {
                        String ItemString =
                            "<item>" +
                                "<itemcode>" + EscapeXml(line.itemcode.Trim()) + "</itemcode>" +
                                "<description>" + EscapeXml(line.description.Trim()) + "</description>" +
                                "<quantity>" + line.quantity.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</quantity>" +
                                "<price>" + line.price.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</price>" +
                                "<discountpercentage>" + line.discount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</discountpercentage>" +
                                "<taxtype>" + EscapeXml(line.taxtype) + "</taxtype>" +
                                "<position>" + line.position.ToString() + "</position>" +
                                "<priceisinclusive>" + "false" + "</priceisinclusive>" +
                            "</item>";

                        RequestString += ItemString;
                    }
                }

                // The closing tags follow the item loop so the request is well-formed.
                RequestString +=
                        "</invoice>" +
                    "</data>" +
                "</function>" +
            "</request>";

                LimeResult limeResult = connection.SendRequest(RequestString, Convert.ToUInt32(RequestString.Length));

                UInt32 status = limeResult.GetStatus();
                String description = limeResult.GetErrorDescription();

                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                }
                else
                {
                    String limeResponse = limeResult.GetDataBuffer();

                    if (limeResponse.Contains("error") == false)
                    {
                        success = true;
                    }
                    else
                    {
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsDistri =
                            from acc in errorDoc.Descendants("function")
                            select acc;

                        // One GRV audit row per function element, against the untrimmed reference;
                        // ERR keeps the last code.
                        foreach (XElement acc in lsDistri)
                        {
                            Error = (Int32)acc.Element("error");
                            String errmess = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                            _loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.ACCOUNTS, AuditTrail.ActionType.GRV, GRVHeader.reference, AuditTrail.ObjectType.GFERO, errmess, "", "", "GRV");
                        }
                        success = false;
                    }
                }

                connection.Close();
            }
            ERR = Error;
            return success;
        }

        /// <summary>
        /// Fetches one supplier invoice by id through GetSupplierInvoice. Parsing and return rules
        /// match GetClientInvoice: a default header with null Lines after a failed status or an
        /// error reply, the last invoice element wins, and items come from anywhere in the reply.
        /// </summary>
        public static GetSupplierInvoiceHeaderClass GetSupplierInvoice(LimeConnection connection, Int32 InvoiceID)
        {
            GetSupplierInvoiceHeaderClass header = new GetSupplierInvoiceHeaderClass();
            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                String RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>GetSupplierInvoice</name>" +
                            "<data>" +
                                "<invoiceid>" + InvoiceID.ToString() + "</invoiceid>" +
                            "</data>" +
                        "</function>" +
                    "</request>";


                LimeResult limeResult = connection.SendRequest(RequestString, Convert.ToUInt32(RequestString.Length));

                UInt32 status = limeResult.GetStatus();
                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                    return header;
                }
                else
                {
                    String limeResponse = limeResult.GetDataBuffer();

                    // Only a reply without an error element is parsed; any other reply leaves the
                    // default header.
                    if (XDocument.Parse(limeResponse).Descendants("function").Elements("error").Any() == false)
                    {
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsHeader =
                            from acc in errorDoc.Descendants("invoice")
                            select acc;

                        foreach (XElement acc in lsHeader)
                        {
                            header.id = (Int32)acc.Element("id");
                            header.number = (String)acc.Element("number");
                            header.suppliercode = (String)acc.Element("suppliercode");
                            header.reference = (String)acc.Element("reference");
                            // salesrepcode is set to the empty string here, not read from the
                            // reply.
                            header.salesrepcode = "";
                            header.ordernumber = (String)acc.Element("ordernumber");
                            header.date = (DateTime)acc.Element("date");
                            header.duedate = (DateTime)acc.Element("duedate");
                            header.discount = (float)acc.Element("discountpercentage");
                            header.processed = (Boolean)acc.Element("processed");
                            header.amountpaid = (float)acc.Element("amountpaid");
                            header.totalamount = (float)acc.Element("totalamount");
                            header.totaldiscount = (float)acc.Element("totaldiscount");
                            header.totaltax = (float)acc.Element("totaltax");
                            header.paid = (Boolean)acc.Element("paid");
                            header.branchcode = (String)acc.Element("branchcode");
                            header.physicaladdress1 = (String)acc.Element("physicaladdress1");
                            header.physicaladdress2 = (String)acc.Element("physicaladdress2");
                            header.physicaladdress3 = (String)acc.Element("physicaladdress3");
                            header.physicaladdress4 = (String)acc.Element("physicaladdress4");
                            header.physicaladdress5 = (String)acc.Element("physicaladdress5");
                            header.note = (String)acc.Element("note");
                        }

                        // Lines is non-null only on this success path, and empty when the reply
                        // has no item element.
                        header.Lines = new List<GetSupplierInvoiceLineClass>();

                        IEnumerable<XElement> lsLines =
                            from acc in errorDoc.Descendants("item")
                            select acc;

                        foreach (XElement acc in lsLines)
                        {
                            GetSupplierInvoiceLineClass line = new GetSupplierInvoiceLineClass();
                            // Each item must carry id, the amounts and position, since those casts
                            // throw on a missing element.
                            line.id = (Int32)acc.Element("id");
                            line.itemcode = (String)acc.Element("itemcode");
                            line.description = (String)acc.Element("description");
                            line.quantity = (float)acc.Element("quantity");
                            line.price = (float)acc.Element("price");
                            line.discount = (float)acc.Element("discountpercentage");
                            line.taxtype = (String)acc.Element("taxtype");
                            line.discountamount = (float)acc.Element("discountamount");
                            line.taxamount = (float)acc.Element("taxamount");
                            line.totalexclusive = (float)acc.Element("totalexclusive");
                            line.totalinclusive = (float)acc.Element("totalinclusive");
                            line.position = (Int32)acc.Element("position");
                            header.Lines.Add(line);
                        }

                    }
                    else
                    {
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsDistri =
                            from acc in errorDoc.Descendants("function")
                            select acc;

                        foreach (XElement acc in lsDistri)
                        {
                            Int32 Error = (Int32)acc.Element("error");
                            String errmess = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                    }
                }
                connection.Close();
            }
            return header;
        }

        /// <summary>
        /// Header plus lines of one supplier invoice as filled by GetSupplierInvoice. Lines is null
        /// unless the reply was parsed as a success, and salesrepcode is the empty string when
        /// filled there.
        /// </summary>
        public class GetSupplierInvoiceHeaderClass
        {
            public Int32 id { get; set; }
            public String number { get; set; }
            public String suppliercode { get; set; }
            public String reference { get; set; }
            public String salesrepcode { get; set; }
            public String ordernumber { get; set; }
            public DateTime date { get; set; }
            public DateTime duedate { get; set; }
            public float discount { get; set; }
            public float totalamount { get; set; }
            public float totaldiscount { get; set; }
            public float totaltax { get; set; }
            public float amountpaid { get; set; }
            public Boolean processed { get; set; }
            public Boolean paid { get; set; }
            public String branchcode { get; set; }
            public String physicaladdress1 { get; set; }
            public String physicaladdress2 { get; set; }
            public String physicaladdress3 { get; set; }
            public String physicaladdress4 { get; set; }
            public String physicaladdress5 { get; set; }
            public String note { get; set; }
            public List<GetSupplierInvoiceLineClass> Lines { get; set; }
        }

        /// <summary>
        /// One supplier invoice line as read back, with the amounts and totals computed by the
        /// service and the position sent when the invoice was added.
        /// </summary>
        public class GetSupplierInvoiceLineClass
        {
            public Int32 id { get; set; }
            public String itemcode { get; set; }
            public String description { get; set; }
            public float quantity { get; set; }
            public float price { get; set; }
            public float discount { get; set; }
            public String taxtype { get; set; }
            public float discountamount { get; set; }
            public float taxamount { get; set; }
            public float totalexclusive { get; set; }
            public float totalinclusive { get; set; }
            public Int32 position { get; set; }
        }

        /// <summary>
        /// Processes a supplier invoice by id through ProcessSupplierInvoice. Success and ERR
        /// follow ProcessInvoiceClient, with no audit entry.
        /// </summary>
        public static Boolean ProcessInvoiceSupplier(
            LimeConnection connection,
            Int32 InvoiceID,
            out Int32 ERR)
        {
            Boolean success = false;
            Int32 Error = 0;

            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                String RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>ProcessSupplierInvoice</name>" +
                            "<data>" +
                                "<invoiceid>" + InvoiceID.ToString() + "</invoiceid>" +
                            "</data>" +
                        "</function>" +
                    "</request>";

                LimeResult limeResult = connection.SendRequest(RequestString, Convert.ToUInt32(RequestString.Length));

                UInt32 status = limeResult.GetStatus();
                String description = limeResult.GetErrorDescription();

                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                }
                else
                {
                    String limeResponse = limeResult.GetDataBuffer();

                    // Any reply containing the text error counts as a rejection.
                    if (limeResponse.Contains("error") == false)
                    {
                        success = true;
                    }
                    else
                    {
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsDistri =
                            from acc in errorDoc.Descendants("function")
                            select acc;

                        // ERR receives the code of the last function element.
                        foreach (XElement acc in lsDistri)
                        {
                            Error = (Int32)acc.Element("error");
                            String errmess = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                        success = false;
                    }
                }



                connection.Close();
            }
            ERR = Error;
            return success;
        }

        /// <summary>
        /// Removes a supplier invoice by id and returns only a flag; false covers both a failed
        /// status and a rejected removal, and the error code is not passed back.
        /// </summary>
        public static Boolean RemoveSupplierInvoice(LimeConnection connection, Int32 InvoiceID)
        {
            Boolean success = false;
            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                String RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>RemoveSupplierInvoice</name>" +
                            "<data>" +
                                "<invoiceid>" + InvoiceID.ToString() + "</invoiceid>" +
                            "</data>" +
                        "</function>" +
                    "</request>";

                LimeResult limeResult = connection.SendRequest(RequestString, Convert.ToUInt32(RequestString.Length));

                UInt32 status = limeResult.GetStatus();
                String description = limeResult.GetErrorDescription();

                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                }
                else
                {
                    String limeResponse = limeResult.GetDataBuffer();

                    if (limeResponse.Contains("error") == false)
                    {
                        success = true;
                    }
                    else
                    {
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsDistri =
                            from acc in errorDoc.Descendants("function")
                            select acc;

                        foreach (XElement acc in lsDistri)
                        {
                            Int32 Error = (Int32)acc.Element("error");
                            String errmess = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                        success = false;
                    }
                }
                connection.Close();
            }
            return success;
        }

        /// <summary>
        /// Requests every supplier invoice, with no data element, and maps each invoice element to
        /// a SupplierInvoiceList. The discount is read from an element named discount. A failed
        /// status or a reply without invoice elements yields an empty list.
        /// </summary>
        public static List<SupplierInvoiceList> ListSupplierInvoices(LimeConnection connection)
        {
            List<SupplierInvoiceList> ls = new List<SupplierInvoiceList>();
            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                String RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>ListSupplierInvoices</name>" +
                        "</function>" +
                    "</request>";

                LimeResult limeResult = connection.SendRequest(RequestString, Convert.ToUInt32(RequestString.Length));


                UInt32 status = limeResult.GetStatus();
                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                    // The early return skips Close; the using block still disposes the connection.
                    return ls;
                }
                else
                {


                    String limeResponse = limeResult.GetDataBuffer();
                    XDocument errorDoc = XDocument.Parse(limeResponse);

                    IEnumerable<XElement> lsDistri =
                        from acc in errorDoc.Descendants("invoice")
                        select acc;

                    foreach (XElement acc in lsDistri)
                    {
                        SupplierInvoiceList invs = new SupplierInvoiceList();
                        // id, both dates, the amounts and both flags must be present or their
                        // casts throw; string fields may be missing and become null.
                        invs.id = (Int32)acc.Element("id");
                        invs.number = (String)acc.Element("number");
                        invs.suppliercode = (String)acc.Element("suppliercode");
                        invs.reference = (String)acc.Element("reference");
                        invs.salesrepcode = (String)acc.Element("salesrepcode");
                        invs.ordernumber = (String)acc.Element("ordernumber");
                        invs.date = (DateTime)acc.Element("date");
                        invs.duedate = (DateTime)acc.Element("duedate");
                        invs.discount = (float)acc.Element("discount");
                        invs.totalamount = (float)acc.Element("totalamount");
                        invs.totaldiscount = (float)acc.Element("totaldiscount");
                        invs.totaltax = (float)acc.Element("totaltax");
                        invs.amountpaid = (float)acc.Element("amountpaid");
                        invs.processed = (Boolean)acc.Element("processed");
                        invs.paid = (Boolean)acc.Element("paid");
                        invs.branchcode = (String)acc.Element("branchcode");
                        ls.Add(invs);
                    }
                }
                connection.Close();
            }

            return ls;
        }

        /// <summary>
        /// Flat row for one supplier invoice from the two ListSupplierInvoices requests; id is the
        /// value ProcessInvoiceSupplier, AllocateInvoicePayments, GetSupplierInvoice and
        /// RemoveSupplierInvoice take.
        /// </summary>
        public class SupplierInvoiceList
        {
            public Int32 id { get; set; }
            public String number { get; set; }
            public String suppliercode { get; set; }
            public String reference { get; set; }
            public String salesrepcode { get; set; }
            public String ordernumber { get; set; }
            public DateTime date { get; set; }
            public DateTime duedate { get; set; }
            public float discount { get; set; }
            public float totalamount { get; set; }
            public float totaldiscount { get; set; }
            public float totaltax { get; set; }
            public float amountpaid { get; set; }
            public Boolean processed { get; set; }
            public Boolean paid { get; set; }
            public String branchcode { get; set; }
        }

        /// <summary>
        /// Supplier-side counterpart of ListClientInvoicesFilter: Processed and Paid are always
        /// sent as equality conditions, the inclusive date range only when ByDate is true, and a
        /// suppliercode only when Supplier is not the empty string. The discount is read from
        /// discountpercentage.
        /// </summary>
        public static List<SupplierInvoiceList> ListSupplierInvoicesFilter(LimeConnection connection, DateTime FromDate, DateTime ToDate, Boolean ByDate, Boolean Processed, Boolean Paid, String Supplier)
        {
            List<SupplierInvoiceList> ls = new List<SupplierInvoiceList>();
            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                String RequestString;
                RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>ListSupplierInvoices</name>" +
                            "<data>" +
                                "<filter>";
                // GTE FromDate and LTE ToDate make the range inclusive at both ends; with ByDate
                // false the dates are not sent.
                if (ByDate)
                {
                    RequestString = RequestString +
                        "<date operator=\"GTE\">" + FromDate.ToString("yyyy-MM-dd") + "</date>" +
                        "<date operator=\"LTE\">" + ToDate.ToString("yyyy-MM-dd") + "</date>";
                }
                // Boolean.ToString gives True or False with a capital letter, e.g. Paid true
                // becomes <paid operator="EQ">True</paid>.
                RequestString = RequestString +
                    "<processed operator=\"EQ\">" + Processed.ToString() + "</processed>" +
                    "<paid operator=\"EQ\">" + Paid.ToString() + "</paid>";
                // Supplier must be non-null; it is trimmed and upper-cased before escaping, so "
                // xyz " is sent as XYZ, and a whitespace-only value goes out as an empty
                // suppliercode.
                if (Supplier != "")
                {
                    RequestString = RequestString + "<suppliercode operator=\"EQ\">" + EscapeXml(Supplier.Trim().ToUpper()) + "</suppliercode>";
                }
                RequestString = RequestString +
                                "</filter>" +
                            "</data>" +
                        "</function>" +
                    "</request>";
                // All backslashes are stripped before sending, and the length passed is that of
                // the stripped string.
                String myString = RequestString.Replace("\\", string.Empty);

                LimeResult limeResult = connection.SendRequest(myString, Convert.ToUInt32(myString.Length));


                UInt32 status = limeResult.GetStatus();
                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                    return ls;
                }
                else
                {


                    String limeResponse = limeResult.GetDataBuffer();
                    XDocument errorDoc = XDocument.Parse(limeResponse);

                    IEnumerable<XElement> lsDistri =
                        from acc in errorDoc.Descendants("invoice")
                        select acc;

                    foreach (XElement acc in lsDistri)
                    {
                        SupplierInvoiceList invs = new SupplierInvoiceList();
                        invs.id = (Int32)acc.Element("id");
                        invs.number = (String)acc.Element("number");
                        invs.suppliercode = (String)acc.Element("suppliercode");
                        invs.reference = (String)acc.Element("reference");
                        invs.salesrepcode = (String)acc.Element("salesrepcode");
                        invs.ordernumber = (String)acc.Element("ordernumber");
                        invs.date = (DateTime)acc.Element("date");
                        invs.duedate = (DateTime)acc.Element("duedate");
                        invs.discount = (float)acc.Element("discountpercentage");
                        invs.totalamount = (float)acc.Element("totalamount");
                        invs.totaldiscount = (float)acc.Element("totaldiscount");
                        invs.totaltax = (float)acc.Element("totaltax");
                        invs.amountpaid = (float)acc.Element("amountpaid");
                        invs.processed = (Boolean)acc.Element("processed");
                        invs.paid = (Boolean)acc.Element("paid");
                        invs.branchcode = (String)acc.Element("branchcode");
                        ls.Add(invs);
                    }
                }
                connection.Close();
            }

            return ls;
        }

        /// <summary>
        /// Sends one payment allocation of Amount against the supplier invoice InvoiceID, using the
        /// function name AllocateInvoicePayment and a paymentallocation element. Success and ERR
        /// follow AllocateInvoiceReceipts, with no audit entry.
        /// </summary>
        public static Boolean AllocateInvoicePayments(
            LimeConnection connection,
            Int32 InvoiceID,
            float Amount,
            out Int32 ERR)
        {
            Boolean success = false;
            Int32 Error = 0;

            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                String RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>AllocateInvoicePayment</name>" +
                            "<data>" +
                                "<paymentallocation>" +
                                    "<invoiceid>" + InvoiceID.ToString() + "</invoiceid>" +
                                    "<amount>" + Amount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</amount>" +
                                "</paymentallocation>" +
                            "</data>" +
                        "</function>" +
                    "</request>";

                LimeResult limeResult = connection.SendRequest(RequestString, Convert.ToUInt32(RequestString.Length));

                UInt32 status = limeResult.GetStatus();
                String description = limeResult.GetErrorDescription();

                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                }
                else
                {
                    String limeResponse = limeResult.GetDataBuffer();

                    // Any reply containing the text error counts as a rejection; otherwise the
                    // allocation is accepted without parsing.
                    if (limeResponse.Contains("error") == false)
                    {
                        success = true;
                    }
                    else
                    {
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsDistri =
                            from acc in errorDoc.Descendants("function")
                            select acc;

                        // ERR receives the code of the last function element in the reply.
                        foreach (XElement acc in lsDistri)
                        {
                            Error = (Int32)acc.Element("error");
                            String errmess = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                        success = false;
                    }
                }



                connection.Close();
            }
            ERR = Error;
            return success;
        }

        #endregion

        #region SUPPLIER CREDIT NOTES

        /// <summary>
        /// Posts a supplier credit note with its lines through AddCreditNote, with suppliercode in
        /// place of clientcode. Result and ERR follow AddInvoiceClient; each error code of a
        /// rejected reply is logged as a SUPPLIER_CREDIT_NOTE entry labelled CCV. All header string
        /// fields are trimmed and must be non-null.
        /// </summary>
        public static Boolean AddCreditNoteSupplier(
            LimeConnection connection,
            SupplierCreditNoteHeaderClass CreditNoteHeader,
            List<SupplierCreditNoteLineClass> CreditNoteLines,
            out Int32 ERR)
        {
            Boolean success = false;
            Int32 Error = 0;

            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {

                String date = CreditNoteHeader.date.ToString("yyyy-MM-dd");

                // As on client credit notes, the header discount uses an element named discount
                // while the lines use discountpercentage, and there is a single date with no due
                // date.
                String RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>AddCreditNote</name>" +
                            "<data>" +
                                "<creditnote>" +
                                    "<suppliercode>" + EscapeXml(CreditNoteHeader.suppliercode.Trim()) + "</suppliercode>" +
                                    "<reference>" + EscapeXml(CreditNoteHeader.reference.Trim()) + "</reference>" +
                                    "<date>" + date + "</date>" +
                                    "<discount>" + CreditNoteHeader.discount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</discount>" +
                                    "<physicaladdress1>" + EscapeXml(CreditNoteHeader.physicaladdress1.Trim()) + "</physicaladdress1>" +
                                    "<physicaladdress2>" + EscapeXml(CreditNoteHeader.physicaladdress2.Trim()) + "</physicaladdress2>" +
                                    "<physicaladdress3>" + EscapeXml(CreditNoteHeader.physicaladdress3.Trim()) + "</physicaladdress3>" +
                                    "<physicaladdress4>" + EscapeXml(CreditNoteHeader.physicaladdress4.Trim()) + "</physicaladdress4>" +
                                    "<physicaladdress5>" + EscapeXml(CreditNoteHeader.physicaladdress5.Trim()) + "</physicaladdress5>" +
                                   "<note>" + EscapeXml(CreditNoteHeader.note.Trim()) + "</note>";

                // Lines carry a note and no position; itemcode and description are trimmed and
                // must be non-null, taxtype and note are only escaped.
                foreach (SupplierCreditNoteLineClass line in CreditNoteLines)
                {
                    String ItemString =
                        "<item>" +
                            "<itemcode>" + EscapeXml(line.itemcode.Trim()) + "</itemcode>" +
                            "<description>" + EscapeXml(line.description.Trim()) + "</description>" +
                            "<quantity>" + line.quantity.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</quantity>" +
                            "<price>" + line.price.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</price>" +
                            "<discountpercentage>" + line.discount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</discountpercentage>" +
                            "<taxtype>" + EscapeXml(line.taxtype) + "</taxtype>" +
                            "<note>" + EscapeXml(line.note) + "</note>" +
                            "<priceisinclusive>" + "false" + "</priceisinclusive>" + 
                        "</item>";

                    RequestString += ItemString;
                }

                // The closing tags follow the item loop so the request is well-formed.
                RequestString +=
                        "</creditnote>" +
                    "</data>" +
                "</function>" +
            "</request>";

                LimeResult limeResult = connection.SendRequest(RequestString, Convert.ToUInt32(RequestString.Length));

                UInt32 status = limeResult.GetStatus();
                String description = limeResult.GetErrorDescription();

                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                }
                else
                {
                    String limeResponse = limeResult.GetDataBuffer();

                    if (limeResponse.Contains("error") == false)
                    {
                        success = true;
                    }
                    else
                    {
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsDistri =
                            from acc in errorDoc.Descendants("function")
                            select acc;

                        // One audit row per function element, against the untrimmed reference; ERR
                        // keeps the last code.
                        foreach (XElement acc in lsDistri)
                        {
                            Error = (Int32)acc.Element("error");
                            String errmess = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                            _loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.ACCOUNTS, AuditTrail.ActionType.SUPPLIER_CREDIT_NOTE, CreditNoteHeader.reference, AuditTrail.ObjectType.GFERO, errmess, "", "", "CCV");
                        }
                        success = false;
                    }
                }

                connection.Close();
            }
            ERR = Error;
            return success;
        }

        /// <summary>
        /// Processes a supplier credit note by id. The request is the same ProcessCreditNote call
        /// as in ProcessCreditNoteClient, and success and ERR follow the same rules, with no audit
        /// entry.
        /// </summary>
        public static Boolean ProcessCreditNoteSupplier(
            LimeConnection connection,
            Int32 creditnoteid,
            out Int32 ERR)
        {
            Boolean success = false;
            Int32 Error = 0;
            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                String RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>ProcessCreditNote</name>" +
                            "<data>" +
                                "<creditnoteid>" + creditnoteid.ToString() + "</creditnoteid>" +
                            "</data>" +
                        "</function>" +
                    "</request>";


                LimeResult limeResult = connection.SendRequest(RequestString, Convert.ToUInt32(RequestString.Length));

                UInt32 status = limeResult.GetStatus();
                String description = limeResult.GetErrorDescription();

                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                }
                else
                {
                    String limeResponse = limeResult.GetDataBuffer();

                    if (limeResponse.Contains("error") == false)
                    {
                        success = true;
                    }
                    else
                    {
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsDistri =
                            from acc in errorDoc.Descendants("function")
                            select acc;

                        // ERR receives the code of the last function element in the reply.
                        foreach (XElement acc in lsDistri)
                        {
                            Error = (Int32)acc.Element("error");
                            String errmess = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                        success = false;
                    }
                }
                connection.Close();
            }
            ERR = Error;
            return success;
        }

        /// <summary>
        /// Supplier-side counterpart of ListCreditNoteFilter: despite its name, the Client argument
        /// filters on suppliercode, and after parsing only entries that carry a suppliercode
        /// element are kept.
        /// </summary>
        public static List<SupplierCreditNoteList> ListCCVFilter(LimeConnection connection, DateTime FromDate, DateTime ToDate, Boolean ByDate, Boolean Processed, String Client)
        {
            List<SupplierCreditNoteList> ls = new List<SupplierCreditNoteList>();
            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                String RequestString;
                RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>ListCreditNotes</name>" +
                            "<data>" +
                                "<filter>";
                // With ByDate true the range is inclusive at both ends; with ByDate false the
                // dates are not sent.
                if (ByDate)
                {
                    RequestString = RequestString +
                        "<date operator=\"GTE\">" + FromDate.ToString("yyyy-MM-dd") + "</date>" +
                        "<date operator=\"LTE\">" + ToDate.ToString("yyyy-MM-dd") + "</date>";
                }
                // Only processed is filtered on; credit notes get no paid condition.
                RequestString = RequestString +
                    "<processed operator=\"EQ\">" + Processed.ToString() + "</processed>";
                // Client must be non-null; it is trimmed and upper-cased, so " xyz " is sent as
                // XYZ.
                if (Client != "")
                {
                    RequestString = RequestString + "<suppliercode operator=\"EQ\">" + EscapeXml(Client.Trim().ToUpper()) + "</suppliercode>";
                }
                RequestString = RequestString +
                                "</filter>" +
                            "</data>" +
                        "</function>" +
                    "</request>";

                // All backslashes are stripped from the request before it is sent and measured.
                String myString = RequestString.Replace("\\", string.Empty);

                LimeResult limeResult = connection.SendRequest(myString, Convert.ToUInt32(myString.Length));


                UInt32 status = limeResult.GetStatus();
                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                    return ls;
                }
                else
                {


                    String limeResponse = limeResult.GetDataBuffer();
                    XDocument errorDoc = XDocument.Parse(limeResponse);

                    IEnumerable<XElement> lsDistri =
                        from acc in errorDoc.Descendants("creditnote")
                        select acc;

                    foreach (XElement acc in lsDistri)
                    {
                        SupplierCreditNoteList invs = new SupplierCreditNoteList();
                        // Each creditnote element must carry id, date, discountpercentage, the
                        // totals and processed, or the casts throw; string fields may be missing
                        // and become null.
                        invs.id = (Int32)acc.Element("id");
                        invs.number = (String)acc.Element("number");
                        invs.suppliercode = (String)acc.Element("suppliercode");
                        invs.reference = (String)acc.Element("reference");
                        invs.date = (DateTime)acc.Element("date");
                        invs.discount = (float)acc.Element("discountpercentage");
                        invs.note = (String)acc.Element("note");
                        invs.totalamount = (float)acc.Element("totalamount");
                        invs.totaldiscount = (float)acc.Element("totaldiscount");
                        invs.totaltax = (float)acc.Element("totaltax");
                        invs.processed = (Boolean)acc.Element("processed");
                        invs.branchcode = (String)acc.Element("branchcode");
                        ls.Add(invs);
                    }
                }
                connection.Close();
                // Entries without suppliercode are dropped, e.g. three credit notes of which one
                // carries only a clientcode leave two. This runs only on the status-1000 path; the
                // early return hands back the empty list.
                ls = ls.Where(x => x.suppliercode != null).ToList();
            }

            return ls;
        }

        /// <summary>
        /// Row for one supplier credit note; suppliercode is non-null in every row ListCCVFilter
        /// returns.
        /// </summary>
        public class SupplierCreditNoteList
        {
            public Int32 id { get; set; }
            public String number { get; set; }
            public String suppliercode { get; set; }
            public String reference { get; set; }
            public DateTime date { get; set; }
            public float discount { get; set; }
            public String note { get; set; }
            public float totalamount { get; set; }
            public float totaldiscount { get; set; }
            public float totaltax { get; set; }
            public Boolean processed { get; set; }
            public String branchcode { get; set; }
        }

        /// <summary>
        /// Fetches one credit note by CID with the same GetCreditNote request as
        /// GetClientCreditNote; the two differ only in reading suppliercode instead of clientcode.
        /// Return rules match GetClientInvoice: default header and null Lines after a failed status
        /// or an error reply, last creditnote element wins.
        /// </summary>
        public static GetSupplierCreditNoteHeaderClass GetSupplierCreditNote(LimeConnection connection, Int32 CID)
        {
            GetSupplierCreditNoteHeaderClass header = new GetSupplierCreditNoteHeaderClass();
            using (connection) //at the end of this will be an automatic call to connection.Dispose()
            {
                String RequestString =
                    "<request>" +
                        "<function>" +
                            "<name>GetCreditNote</name>" +
                            "<data>" +
                                "<creditnoteid>" + CID.ToString() + "</creditnoteid>" +
                            "</data>" +
                        "</function>" +
                    "</request>";


                LimeResult limeResult = connection.SendRequest(RequestString, Convert.ToUInt32(RequestString.Length));

                UInt32 status = limeResult.GetStatus();
                if (status != 1000)
                {
                    String error_message = "Request failed: " +
                                            Convert.ToString(status) + " " + limeResult.GetErrorDescription();
                    // Returns the default header with null Lines; the using block still disposes
                    // the connection.
                    return header;
                }
                else
                {
                    String limeResponse = limeResult.GetDataBuffer();

                    if (XDocument.Parse(limeResponse).Descendants("function").Elements("error").Any() == false)
                    {
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsHeader =
                            from acc in errorDoc.Descendants("creditnote")
                            select acc;

                        foreach (XElement acc in lsHeader)
                        {
                            header.id = (Int32)acc.Element("id");
                            header.number = (String)acc.Element("number");
                            header.suppliercode = (String)acc.Element("suppliercode");
                            header.reference = (String)acc.Element("reference");
                            header.date = (DateTime)acc.Element("date");
                            header.discount = (float)acc.Element("discountpercentage");
                            header.processed = (Boolean)acc.Element("processed");
                            header.totalamount = (float)acc.Element("totalamount");
                            header.totaldiscount = (float)acc.Element("totaldiscount");
                            header.totaltax = (float)acc.Element("totaltax");
                            header.physicaladdress1 = (String)acc.Element("physicaladdress1");
                            header.physicaladdress2 = (String)acc.Element("physicaladdress2");
                            header.physicaladdress3 = (String)acc.Element("physicaladdress3");
                            header.physicaladdress4 = (String)acc.Element("physicaladdress4");
                            header.physicaladdress5 = (String)acc.Element("physicaladdress5");
                            header.note = (String)acc.Element("note");
                        }

                        // Lines is created only when the reply had no error element, so it is
                        // non-null exactly on this path.
                        header.Lines = new List<GetSupplierCreditNoteLineClass>();

                        IEnumerable<XElement> lsLines =
                            from acc in errorDoc.Descendants("item")
                            select acc;

                        foreach (XElement acc in lsLines)
                        {
                            GetSupplierCreditNoteLineClass line = new GetSupplierCreditNoteLineClass();
                            // Line ids are set to 0 rather than read from the reply.
                            line.id = 0;
                            line.itemcode = (String)acc.Element("itemcode");
                            line.description = (String)acc.Element("description");
                            line.quantity = (float)acc.Element("quantity");
                            line.price = (float)acc.Element("price");
                            line.discount = (float)acc.Element("discountpercentage");
                            line.taxtype = (String)acc.Element("taxtype");
                            line.discountamount = (float)acc.Element("discountamount");
                            line.taxamount = (float)acc.Element("taxamount");
                            line.totalexclusive = (float)acc.Element("totalexclusive");
                            line.totalinclusive = (float)acc.Element("totalinclusive");
                            line.note = (String)acc.Element("note");
                            header.Lines.Add(line);
                        }

                    }
                    else
                    {
                        XDocument errorDoc = XDocument.Parse(limeResponse);

                        IEnumerable<XElement> lsDistri =
                            from acc in errorDoc.Descendants("function")
                            select acc;

                        foreach (XElement acc in lsDistri)
                        {
                            Int32 Error = (Int32)acc.Element("error");
                            String errmess = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                    }
                }
                connection.Close();
            }
            return header;
        }

        /// <summary>
        /// Header of one supplier credit note as filled by GetSupplierCreditNote. linkedinvoice is
        /// not assigned there and stays null, and Lines is null unless the reply was parsed as a
        /// success.
        /// </summary>
        public class GetSupplierCreditNoteHeaderClass
        {
            public Int32 id { get; set; }
            public String number { get; set; }
            public String suppliercode { get; set; }
            public String reference { get; set; }
            public DateTime date { get; set; }
            public float discount { get; set; }
            public float totalamount { get; set; }
            public float totaldiscount { get; set; }
            public float totaltax { get; set; }
            public Boolean processed { get; set; }
            public String physicaladdress1 { get; set; }
            public String physicaladdress2 { get; set; }
            public String physicaladdress3 { get; set; }
            public String physicaladdress4 { get; set; }
            public String physicaladdress5 { get; set; }
            public String note { get; set; }
            public String linkedinvoice { get; set; }
            public List<GetSupplierCreditNoteLineClass> Lines { get; set; }
        }

        /// <summary>
        /// Supplier credit note line read back with the service's computed amounts; id is 0 for
        /// every line from GetSupplierCreditNote, and there is no position.
        /// </summary>
        public class GetSupplierCreditNoteLineClass
        {
            public Int32 id { get; set; }
            public String itemcode { get; set; }
            public String description { get; set; }
            public float quantity { get; set; }
            public float price { get; set; }
            public float discount { get; set; }
            public String taxtype { get; set; }
            public float discountamount { get; set; }
            public float taxamount { get; set; }
            public float totalexclusive { get; set; }
            public float totalinclusive { get; set; }
            public String note { get; set; }
        }
        #endregion

    }
}
