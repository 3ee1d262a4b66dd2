/*
 * Wraps four calls to a LimeConnection, each sent as an XML request string: fetching
 * reconciliation rows with opening totals, marking and unmarking a transaction as reconciled, and
 * fetching a printed reconciliation as decoded bytes. Each method sends one request and accepts
 * only status 1000. It then checks the reply buffer for error text and reads the XML reply with
 * LINQ to XML. Every method wraps the connection it is given in a using block, so the connection
 * is disposed when the method returns or throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using LimeAPI_MSVS2010;

namespace NorlaNo.Classes
{
    public static class Reconcile
    {
        /// <summary>
        /// The out values start at zero and are only set when the reply holds a data element; a
        /// failed request throws InvalidOperationException, and a reply holding an error element gives an empty list and zeros.
        /// </summary>
        public static List<Recon> GenerateRecon(LimeConnection connection, DateTime FromDate, DateTime ToDate, string AccountNumber, out double startdebit, out double startcredit, out double startbalance)
        {
            startbalance = 0;
            startcredit = 0;
            startdebit = 0;

            List<Recon> lst = new List<Recon>();

            // The using block disposes the caller's connection when the method leaves, including
            // when the InvalidOperationException below is thrown, so the explicit Close further
            // down only runs on the success path.
            using (connection)
            {
                LimeResult res;
                string str,error_str;

                // Only the account number is escaped; SecurityElement.Escape turns &, <, >, quotes
                // and apostrophes into entities, so an account number A&B is sent as A&amp;B. The
                // dates go out as a four-digit year, month and day joined by dashes.
                string request = "<request><function><name>GenerateRecon</name><data><accountnumber>"+SecurityElement.Escape(AccountNumber)+"</accountnumber><startdate>" + FromDate.ToString("yyyy-MM-dd") + "</startdate><enddate>"+ToDate.ToString("yyyy-MM-dd")+"</enddate></data></function></request>";
                // Every backslash is stripped from the whole request, so an account number 12\34
                // reaches the server as 1234; the length passed is the character count after
                // stripping.
                str = request.Replace("\\", string.Empty);
                res = connection.SendRequest(str, (UInt32)str.Length);
                long status = res.GetStatus();

                // Any status other than 1000 is a failure, and the status number and error
                // description go into the exception message.
                if (1000 != res.GetStatus())
                {
                    error_str = "Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription();
                    throw new InvalidOperationException(error_str);
                }
                else
                {
                    // Access the output
                    string data_str = res.GetDataBuffer();
                    // An error element in the reply skips parsing and returns an empty list.
                    if (!data_str.Contains("<error>"))
                    {
                        // XDocument.Parse throws XmlException if the buffer is not well-formed
                        // XML.
                        XDocument xdoc = XDocument.Parse(data_str);
                        // Descendants finds data elements at any depth; if there are several, the
                        // loop leaves the out values from the last one.
                        var acc = from item in xdoc.Descendants("data") select item;

                        foreach (var item in acc)
                        {
                            // The explicit XElement casts to double throw ArgumentNullException
                            // when the child is missing and FormatException when its text is not a
                            // valid number, so a data element lacking any of the three fields
                            // aborts the call.
                            startdebit = (double)item.Element("startdebit");
                            startcredit = (double)item.Element("startcredit");
                            startbalance = (double)item.Element("startbalance");    
                        }

                        // Each transaction element becomes one Recon, added in document order.
                        var accountnumbers = from item in xdoc.Descendants("transaction") select item;
                        foreach (var item in accountnumbers)
                        {
                            Recon rc = new Recon();
                            // The string casts give null for a missing child, but the int, double,
                            // DateTime and bool casts throw, so id, tracenumber, date,
                            // debitamount, creditamount and reconciled must be present in each
                            // transaction; the bool cast accepts true, false, 1 or 0.
                            rc.id = (int)item.Element("id");
                            rc.tracenumber = (int)item.Element("tracenumber");
                            rc.accountnumber = (string)item.Element("accountnumber");
                            rc.type = (string)item.Element("type");
                            rc.reference = (string)item.Element("reference");
                            rc.date = (DateTime)item.Element("date");
                            rc.description = (string)item.Element("description");
                            rc.currency = (string)item.Element("currency");
                            rc.debitamount = (double)item.Element("debitamount");
                            rc.creditamount = (double)item.Element("creditamount");
                            // vatamount is kept as text, so no numeric parsing happens for it
                            // here.
                            rc.vatamount = (string)item.Element("vatamount");
                            rc.vattype = (string)item.Element("vattype");
                            rc.reconciled = (bool)item.Element("reconciled");

                            lst.Add(rc);      
                                      
                        }                               

                    }          
                    

                    // Close runs whenever the status was 1000, whether or not the reply held an
                    // error element; Dispose then runs at the end of the using block.
                    connection.Close();
                }

            }
            return lst;
        }

        /// <summary>
        /// Data holder for one transaction of the reconciliation reply; each property is filled
        /// from the child element of the same name in GenerateRecon.
        /// </summary>
        public class Recon
        {
            public int id { get; set; }
            public int tracenumber { get; set; }
            public string accountnumber { get; set; }
            public string type { get; set; }
            public string reference { get; set; }
            public DateTime date { get; set; }
            public string description { get; set; }
            public string currency { get; set; }
            public double debitamount { get; set; }
            public double creditamount { get; set; }
            public string vatamount { get; set; }
            public string vattype { get; set; }
            public bool reconciled { get; set; }
        }

        /// <summary>
        /// A failed request throws InvalidOperationException carrying the status text.
        /// </summary>
        public static void ReconTransaction(LimeConnection connection, int TransactionID, string Reference)
        {
            using (connection)
            {
                LimeResult res;
                string str;
                               
                // Reference is trimmed and then escaped, so " A&B " is sent as A&amp;B; it must
                // not be null because Trim is called on it. TransactionID goes in as its decimal
                // text.
                string request = "<request><function><name>ReconTransaction</name><data><recontransaction><transactionid>" + TransactionID + "</transactionid><reference>" + SecurityElement.Escape(Reference.Trim()) + "</reference></recontransaction></data></function></request>";
                res = connection.SendRequest(request, (UInt32)request.Length);
               
                int errorid = res.GetStatus();
                string errorstring = res.GetErrorDescription();

                if (1000 != res.GetStatus())
                {
                     str = "Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription();
                     throw new InvalidOperationException(str);
                }
                else
                {
                    // Access the output
                    string data_str = res.GetDataBuffer();
                    // The substring test matches the text error anywhere in the reply, not only as
                    // an element, and the whole reply is put into the exception message.
                    if (data_str.Contains("error"))
                        throw new InvalidOperationException("Request refused: " + data_str);
                }

                // Close is reached only when neither exception was thrown.
                connection.Close();

            }
        }

        /// <summary>
        /// Like ReconTransaction, this returns nothing and throws InvalidOperationException on failure.
        /// </summary>
        public static void UnreconTransaction(LimeConnection connection, int TransactionID)
        {
            using (connection)
            {
                LimeResult res;
                string str;

                // Unlike ReconTransaction, the transaction id sits directly under data without a
                // wrapping element and no reference is sent.
                string request = "<request><function><name>UnreconTransaction</name><data><transactionid>" + TransactionID + "</transactionid></data></function></request>";
                res = connection.SendRequest(request, (UInt32)request.Length);

                int errorid = res.GetStatus();
                string errorstring = res.GetErrorDescription();

                if (1000 != res.GetStatus())
                {
                    str = "Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription();
                    throw new InvalidOperationException(str);
                }
                else
                {
                    // Access the output
                    string data_str = res.GetDataBuffer();
                    // Same substring test as ReconTransaction: any error text in the reply throws
                    // with the whole reply in the message.
                    if (data_str.Contains("error"))
                        throw new InvalidOperationException("Request refused: " + data_str);
                }

                connection.Close();

            }
        }

        /// <summary>
        /// Builds the request with XmlWriter, which escapes the account number itself. Returns null
        /// when the status is not 1000, when the reply has no output text, when it contains error,
        /// or when no recon element is found.
        /// </summary>
        public static Byte[] PrintRecon(LimeConnection connection, DateTime FromDate, DateTime ToDate, string AccountNumber, double BankStatementBalance)
        {
            Byte[] BytesOutput = null;
            using (connection)
            {
                LimeResult res;
                string str, error_str;

                StringBuilder sb = new StringBuilder();

                XmlWriterSettings settings = new XmlWriterSettings();
                // No indentation and no XML declaration, so the request starts directly with the
                // request element like the string-built requests above.
                settings.Indent = false;
                settings.OmitXmlDeclaration = true;

                XmlWriter writer = XmlWriter.Create(sb, settings);
                
                writer.WriteStartElement("request");
                writer.WriteStartElement("function");
                
                    writer.WriteStartElement("name");
                    writer.WriteString("PrintRecon");
                    writer.WriteEndElement();
                    writer.WriteStartElement("data");

                        writer.WriteStartElement("bankaccount");
                        writer.WriteString(AccountNumber);
                        writer.WriteEndElement();

                        writer.WriteStartElement("bankstatementbalance");
                        // Uses the invariant culture, so 1234.5 is always sent as "1234.5".
                        writer.WriteString(BankStatementBalance.ToString(CultureInfo.InvariantCulture));
                        writer.WriteEndElement();

                        writer.WriteStartElement("startdate");
                        writer.WriteString(FromDate.ToString("yyyy-MM-dd"));
                        writer.WriteEndElement();

                        writer.WriteStartElement("enddate");
                        writer.WriteString(ToDate.ToString("yyyy-MM-dd"));
                        writer.WriteEndElement();

                        writer.WriteStartElement("outputlocation");
                        writer.WriteString("CLIENT");
                        writer.WriteEndElement();
                    
                    writer.WriteEndElement();               
                    
                writer.WriteEndElement();               
                writer.WriteEndElement();
                
                // Close flushes the writer into sb; reading sb before this could miss buffered
                // text.
                writer.Close();

                var output = sb.ToString();

                str = output;
                res = connection.SendRequest(str, (UInt32)str.Length);
                long status = res.GetStatus();
                
                // On this path a message is built but nothing is thrown, so the method falls
                // through and returns null.
                if (1000 != res.GetStatus())
                {
                    error_str = "Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription();
                }
                else
                {

                    // Access the output
                    string data_str = res.GetDataBuffer();

                    // Replace last occurence of "output" since that is the one to keep, the other ones can be parsed for number
                    data_str = ReplaceLastOccurrence(data_str, "output", "recon");

                    // If the reply has no "output" text, the rename returns an empty string and
                    // parsing is skipped.
                    if (data_str.Length > 0 && !data_str.Contains("error"))
                    {
                        // Only the renamed recon element is queried, so the other output elements
                        // in the reply are not read.
                        XDocument xdoc = XDocument.Parse(data_str);    

                        var stmt_query = from item in xdoc.Descendants("recon") select item;
                        foreach (var item in stmt_query)
                        {
                            // With several recon elements the bytes from the last one win. A recon
                            // without an output child throws NullReferenceException, and text that
                            // is not valid base64 throws FormatException.
                            string base64_output = item.Element("output").Value;
                            BytesOutput = Convert.FromBase64String(base64_output);
 
                        }                               

                    }
                                       
                }
                // Close is skipped only when parsing or decoding throws; Dispose from the using
                // block still runs in that case.
                connection.Close();
                
                return BytesOutput;
            }
        }

        /// <summary>
        /// Replaces only the final match of Find in Source: a-b-a with Find a and Replace c gives
        /// a-b-c. With no match it returns an empty string rather than Source, which PrintRecon
        /// uses to detect a reply without output text. A null Source throws NullReferenceException.
        /// </summary>
        public static string ReplaceLastOccurrence(string Source, string Find, string Replace)
        {
            int place = Source.LastIndexOf(Find);
            if (place == -1)
                return string.Empty;

            // Remove then Insert at the same index swaps exactly Find.Length characters for
            // Replace, which may be longer or shorter.
            string result = Source.Remove(place, Find.Length).Insert(place, Replace);
            return result;
        }
    }
}
