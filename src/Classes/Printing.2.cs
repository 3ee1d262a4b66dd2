/*
 * Requests a ledger statement for one account and date range from the accounting service, and
 * returns the document bytes decoded from the reply. The request is built with an XmlWriter, which
 * escapes the account number, and both dates are sent as yyyy-MM-dd. The output element inside
 * ledgerstatement holds Base64 text. The connection is disposed when the method returns.
 */
using LimeAPI_MSVS2010;
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace NorlaNo.Classes
{
    public static class Printing
    {

        public static byte[] PrintLedgerStatement(
                                                    LimeConnection connection,
                                                    DateTime FromDate,
                                                    DateTime ToDate,
                                                    string AccountNumber
            )

        {
            byte[] output = null;
            using (connection)
            {

                StringBuilder sb = new StringBuilder();
                // With no declaration and no indentation, the string starts directly with the
                // request element and has no whitespace between tags.
                XmlWriterSettings settings = new XmlWriterSettings();

                settings.Indent = false;
                settings.OmitXmlDeclaration = true;

                XmlWriter writer = XmlWriter.Create(sb, settings);

                writer.WriteStartElement("request");
                writer.WriteStartElement("function");
                writer.WriteStartElement("name");
                writer.WriteString("PrintLedgerStatement");
                writer.WriteEndElement();

                // data setup
                writer.WriteStartElement("data");

                writer.WriteStartElement("accountnumber");
                writer.WriteString(AccountNumber);
                writer.WriteEndElement();

                writer.WriteStartElement("startdate");
                writer.WriteString(FromDate.ToString("yyyy-MM-dd"));
                writer.WriteEndElement();

                writer.WriteStartElement("enddate");
                writer.WriteString(ToDate.ToString("yyyy-MM-dd"));
                writer.WriteEndElement();

                writer.WriteEndElement();

                // close xml
                writer.WriteEndElement();
                writer.WriteEndElement();

                // Close flushes the writer into sb. Reading sb before this point could give a
                // truncated request.
                writer.Close();

                var xmlString = sb.ToString();

                string request = xmlString;

                LimeResult Result = connection.SendRequest(request, Convert.ToUInt32(request.Length));

                Int32 status = Result.GetStatus();

                // A failed status, or a reply containing the text error, leaves output null, so
                // callers must handle a null result.
                if (Result.GetStatus() != 1000)
                {
                    String Message = "Request failed: " + Convert.ToString(Result.GetStatus()) + " " + (Result.GetErrorDescription());
                }
                else
                {
                    String rdata = Result.GetDataBuffer();
                    if (!rdata.Contains("error"))
                    {
                        XDocument xdoc = XDocument.Parse(rdata);

                        var AccDetails = from acc in xdoc.Descendants("ledgerstatement") select acc;

                        // If several ledgerstatement elements arrive, the output of the last one
                        // is returned.
                        foreach (var r in AccDetails)
                        {
                            var printstring = (string)r.Element("output").Value;
                            // Text that is not valid Base64 raises a FormatException, which
                            // reaches the caller.
                            output = Convert.FromBase64String(printstring);
                        }
                    }
                }
                connection.Close();
                return output;
            }
        }
    }
}
