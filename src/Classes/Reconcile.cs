/*
 * Builds XML requests for the service's reconciliation functions, sends each one on the caller's
 * LimeConnection and turns the XML reply into results. GenerateRecon returns an account's
 * transactions and passes its opening debit, credit and balance back through out parameters.
 * ReconTransaction and UnreconTransaction set or clear one transaction's flag by id. PrintRecon
 * returns a base64-decoded report document. Every method treats only status 1000 as success, and
 * every method disposes the connection it was given, so the caller hands that object over with
 * each call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using LimeAPI_MSVS2010;

namespace NorlaNo.Classes
{
    public static class Reconcile
    {
        /// <summary>
        /// Returns the transactions the service lists for AccountNumber between FromDate and
        /// ToDate, with the opening totals in the out parameters. A failed request throws
        /// InvalidOperationException; a reply holding an error element gives an empty list and zeros.
        /// </summary>
        public static List<Recon> GenerateRecon(LimeConnection connection, DateTime FromDate, DateTime ToDate, string AccountNumber, out double startdebit, out double startcredit, out double startbalance)
        {
            // C# requires out parameters to be assigned on every path, so zeroing them first gives
            // the failure paths defined values.
            startbalance = 0;
            startcredit = 0;
            startdebit = 0;

            List<Recon> Recon = new List<Recon>();

            // Dispose runs on the caller's connection when this block ends, whether or not the
            // request succeeds or throws.
            using (connection)
            {
                // SecurityElement.Escape turns characters such as < or & in the account number
                // into entities so they cannot break the element. Dates go out as a four-digit
                // year, month and day joined by hyphens.
                string strRequest = "<request><function><name>GenerateRecon</name><data><accountnumber>" + System.Security.SecurityElement.Escape(AccountNumber) + "</accountnumber><startdate>" + FromDate.ToString("yyyy-MM-dd") + "</startdate><enddate>" + ToDate.ToString("yyyy-MM-dd") + "</enddate></data></function></request>";
                // Strips every backslash from the finished request, including any in the account
                // number, so an account typed as 12\34 is sent as 1234.
                strRequest = strRequest.Replace("\\", string.Empty);
                // The length passed is the string's character count.
                var request = connection.SendRequest(strRequest, System.Convert.ToUInt32(strRequest.Length));

                LimeResult result = request;

                int status = result.GetStatus();
                // Only 1000 counts as success; any other status throws.
                if (1000 != result.GetStatus())
                {
                    string strErrorMessage = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                    throw new InvalidOperationException(strErrorMessage);
                }
                else
                {
                    string strResults = result.GetDataBuffer();
                    // If the reply holds an error element, nothing is parsed and the empty list and
                    // zero totals are returned.
                    if (strResults.Contains("<error>").Equals(false))
                    {
                        XDocument data = XDocument.Parse(strResults);

                        // If several data elements exist, each overwrites the totals, so the last
                        // one wins; with none, the totals stay 0. The double cast throws when a
                        // child is missing or not a number.
                        foreach (XElement Transactions in data.Descendants("data").Select(acc => acc))
                        {
                            startdebit = (double)Transactions.Element("startdebit");
                            startcredit = (double)Transactions.Element("startcredit");
                            startbalance = (double)Transactions.Element("startbalance");
                        }

                        // Each transaction element becomes one Recon, in document order. String
                        // casts give null for a missing child, but the int, DateTime, float and
                        // bool casts throw, so one incomplete row aborts the whole call.
                        foreach (XElement Transactions in data.Descendants("transaction").Select(acc => acc))
                        {
                            Recon recon = new Recon();
                            recon.id = (int)Transactions.Element("id");
                            recon.tracenumber = (int)Transactions.Element("tracenumber");
                            recon.accountnumber = (string)Transactions.Element("accountnumber");
                            recon.type = (string)Transactions.Element("type");
                            recon.reference = (string)Transactions.Element("reference");
                            recon.date = (DateTime)Transactions.Element("date");
                            recon.description = (string)Transactions.Element("description");
                            recon.currency = (string)Transactions.Element("currency");
                            recon.debitamount = (double)Transactions.Element("debitamount");
                            recon.creditamount = (double)Transactions.Element("creditamount");
                            recon.vatamount = (string)Transactions.Element("vatamount");
                            recon.vattype = (string)Transactions.Element("vattype");
                            recon.reconciled = (bool)Transactions.Element("reconciled");
                            Recon.Add(recon);
                        }
                    }

                    // Close is reached only on the success path; Dispose at the end of the using
                    // block covers every path.
                    connection.Close();
                }
            }
            return Recon;
        }

        //ReconTransaction
        public static void ReconTransaction(LimeConnection connection, int TransactionID, string Reference)
        {
            using (connection)
            {
                var strRequest = "<request><function><name>ReconTransaction</name><data>";
                strRequest += "<recontransaction>";
                strRequest += "<transactionid>" + TransactionID.ToString() + "</transactionid>";
                // Trim removes leading and trailing whitespace before escaping, so " ABC " is sent
                // as ABC.
                strRequest += "<reference>" + System.Security.SecurityElement.Escape(Reference.Trim()) + "</reference>";
                strRequest += "</recontransaction>";
                strRequest += "</data></function></request>";
                var request = connection.SendRequest(strRequest, System.Convert.ToUInt32(strRequest.Length));
                LimeResult result = request;
                int status = result.GetStatus();
                string error = result.GetErrorDescription();
                if (1000 != result.GetStatus())
                {
                    string strErrorMessage = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                    throw new InvalidOperationException(strErrorMessage);
                }
                else
                {
                    string strResults = result.GetDataBuffer();
                    if (strResults.Contains("error"))
                        throw new InvalidOperationException("Request refused: " + strResults);
                }
                connection.Close();
            }
        }

        //UnreconTransaction
        public static void UnreconTransaction(LimeConnection connection, int TransactionID)
        {
            using (connection)
            {
                var strRequest = "<request><function><name>UnreconTransaction</name><data>";
                strRequest += "<transactionid>" + TransactionID.ToString() + "</transactionid>";
                strRequest += "</data></function></request>";
                var request = connection.SendRequest(strRequest, System.Convert.ToUInt32(strRequest.Length));
                LimeResult result = request;
                int status = result.GetStatus();
                string error = result.GetErrorDescription();
                if (1000 != result.GetStatus())
                {
                    string strErrorMessage = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                    throw new InvalidOperationException(strErrorMessage);
                }
                else
                {
                    string strResults = result.GetDataBuffer();
                    if (strResults.Contains("error"))
                        throw new InvalidOperationException("Request refused: " + strResults);
                }
                connection.Close();
            }
        }

        //Recon report
        public static byte[] PrintRecon(LimeConnection connection, DateTime FromDate, DateTime ToDate, string AccountNumber ,double BankStatementBalance)
        {
            byte[] pdfBytes = null;

            using (connection)
            {
                // With no XML declaration and no indentation, the request string holds only the
                // compact request element.
                XmlWriterSettings xws = new XmlWriterSettings();
                xws.Indent = false;
                xws.OmitXmlDeclaration = true;

                StringBuilder sb = new StringBuilder();
                // XmlWriter escapes the text it writes itself, so the account number needs no
                // SecurityElement.Escape here.
                XmlWriter xw = XmlWriter.Create(sb, xws);

                xw.WriteStartElement("request");

                xw.WriteStartElement("function");

                xw.WriteStartElement("name");
                xw.WriteString("PrintRecon");
                xw.WriteEndElement();

                xw.WriteStartElement("data");

                xw.WriteStartElement("bankaccount");
                xw.WriteString(AccountNumber);
                xw.WriteEndElement();

                xw.WriteStartElement("bankstatementbalance");
                // The invariant culture always writes 1234.5 as 1234.5.
                xw.WriteString(BankStatementBalance.ToString(CultureInfo.InvariantCulture));
                xw.WriteEndElement();

                xw.WriteStartElement("startdate");
                xw.WriteString(FromDate.ToString("yyyy-MM-dd"));
                xw.WriteEndElement();

                xw.WriteStartElement("enddate");
                xw.WriteString(ToDate.ToString("yyyy-MM-dd"));
                xw.WriteEndElement();

                xw.WriteStartElement("outputlocation");
                // With CLIENT as the output location, the code below expects the document back in
                // the reply as base64 text.
                xw.WriteString("CLIENT");
                xw.WriteEndElement();

                // These three calls close data, function and request, innermost first.
                xw.WriteEndElement();

                xw.WriteEndElement();

                xw.WriteEndElement();

                // Close flushes the writer into sb; reading sb before this could yield an
                // incomplete request.
                xw.Close();

                string strRequest = sb.ToString();
                var request = connection.SendRequest(strRequest, System.Convert.ToUInt32(strRequest.Length));

                LimeResult result = request;

                int status = result.GetStatus();
                if (1000 != result.GetStatus())
                {
                    string strErrorMessage = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strResults = result.GetDataBuffer();
                    // Renames only the last occurrence of the text output in the raw reply to
                    // recon, and the parse below then looks for recon elements that have an output
                    // child. When output does not occur, the string becomes empty and nothing is
                    // parsed.
                    strResults = ReplaceLastOccurrence(strResults, "output", "recon");
                    if (strResults.Length > 0 && strResults.Contains("error").Equals(false))
                    {
                        XDocument data = XDocument.Parse(strResults);



                        // Each match overwrites pdfBytes, so the last recon element wins. A
                        // missing output child throws on Value, and text that is not base64 makes
                        // FromBase64String throw FormatException.
                        foreach (XElement reportoutput in data.Descendants("recon").Select(acc => acc))
                        {
                            pdfBytes = Convert.FromBase64String(reportoutput.Element("output").Value);
                        }
                    }

                }
                connection.Close();
                return pdfBytes;
            }
        }

        /// <summary>
        /// Example: Source a-output-output, Find output, Replace recon. LastIndexOf gives 9,
        /// Remove(9, 6) leaves a-output-, and Insert gives a-output-recon. If Find does not occur,
        /// the result is the empty string, not Source. LastIndexOf(string) compares using the
        /// current culture.
        /// </summary>
        public static string ReplaceLastOccurrence(string Source, string Find, string Replace)
        {
            int place = Source.LastIndexOf(Find);

            if (place == -1)
               return string.Empty;

            return Source.Remove(place, Find.Length).Insert(place, Replace);
        }

        /// <summary>
        /// One transaction row from a GenerateRecon reply. vatamount and vattype are kept as text,
        /// while the debit and credit amounts are floats.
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

    }
}
