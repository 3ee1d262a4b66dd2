/*
 * Requests a ledger statement for one account and date range and returns it as file bytes. The
 * request XML is built with an XmlWriter and sent over the given LimeConnection, and the base64
 * text in the reply's output element is decoded. Null comes back when the status is not 1000, the
 * reply contains the text "error", or no ledgerstatement element is present.
 */
using DevExpress.XtraEditors;
using LimeAPI_MSVS2010;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace NorlaNo.Classes
{
    public static class Printing
    {

        public static byte[] PrintLedgerStatement(LimeConnection connection, DateTime FromDate, DateTime ToDate, string AccountNumber)
        {
            byte[] FileOut = null;
            using (connection)
            {
                StringBuilder stringBuilder = new StringBuilder();

                LimeAPI_MSVS2010.LimeResult res;
                string inp_data;

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = false;
                settings.OmitXmlDeclaration = true;

                // XmlWriter escapes the account number, so characters such as & or < cannot break
                // the request; omitting the declaration leaves just the request element as the
                // payload.
                XmlWriter x = XmlWriter.Create(stringBuilder, settings);
                x.WriteStartElement("request");
                x.WriteStartElement("function");
                x.WriteStartElement("name");
                x.WriteString("PrintLedgerStatement");
                x.WriteEndElement();

                x.WriteStartElement("data");
                x.WriteStartElement("accountnumber");
                x.WriteString(AccountNumber);
                x.WriteEndElement();
                x.WriteStartElement("startdate");
                // Only the date part is sent, as four-digit year, month and day joined by dashes;
                // the time of day is ignored.
                x.WriteString(FromDate.ToString("yyyy-MM-dd"));
                x.WriteEndElement();
                x.WriteStartElement("enddate");
                x.WriteString(ToDate.ToString("yyyy-MM-dd"));
                x.WriteEndElement();
                // This closes data; the next two calls close function and request, giving the same
                // nesting as the hand-built requests elsewhere.
                x.WriteEndElement();

                x.WriteEndElement();
                x.WriteEndElement();
                x.Close();

                inp_data = stringBuilder.ToString();

                // The length passed is the character count of the finished string.
                uint datalen = Convert.ToUInt32(inp_data.Length);
                res = connection.SendRequest(inp_data, datalen);

                int status = res.GetStatus(); ;
                if (status != 1000)
                {
                    string errorStatus = "Request failed: " + Convert.ToString(res.GetStatus());
                    errorStatus += " " + res.GetErrorDescription();
                }
                else
                {
                    //Mae object from returned string
                    string resultCheck = res.GetDataBuffer();
                    if (!resultCheck.Contains("error"))
                    {
                        var values = XDocument.Parse(resultCheck);
                        XName list = "ledgerstatement";

                        var item = values.Descendants(list).
                        Select(acc => acc);

                        foreach (XElement i in item)
                        {
                            // If several ledgerstatement elements come back, each overwrites
                            // FileOut, so the last one is returned.
                            FileOut = Convert.FromBase64String(i.Element("output").Value);
                        }
                    }
                }
                connection.Close();
                return FileOut;
            }
        }
    }
}
