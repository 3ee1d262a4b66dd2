/*
 * Wraps three client calls to the Lime service: creating a client, listing clients and fetching
 * one client in full. Each call builds an XML request, sends it over the connection it is given
 * and disposes that connection afterwards. Create reports success as a bool plus a numeric error
 * code taken from the reply. List and get throw InvalidOperationException when the status is not
 * 1000, and otherwise parse "client" elements from the reply. Every value read from a reply is
 * kept as a string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Security;
using LimeAPI_MSVS2010;
using LLConnection;

namespace NorlaNo.Classes
{
    public static class Clients
    {

        #region Client Functions

        /// <summary>
        /// The full client record filled by GetClient. Numbers, flags and the balance stay as the
        /// raw text of their elements, and any missing element leaves its field null.
        /// </summary>
        public class Client
        {
            public string code { get; set; }
            public string name { get; set; }
            public string category { get; set; }
            public string idnumber { get; set; }
            public string duedays { get; set; }
            public string creditlimit { get; set; }
            public string overdueinterest { get; set; }
            public string currency { get; set; }
            public string language { get; set; }
            public string country { get; set; }
            public string taxreference { get; set; }
            public string discount { get; set; }
            public string tag { get; set; }
            public string accepteinvoice { get; set; }
            public string active { get; set; }
            public string controlaccount { get; set; }
            public string contraaccount { get; set; }
            public string discountaccount { get; set; }
            public string interestaccount { get; set; }
            public string balance { get; set; }
            public string notes { get; set; }
        }

        /// <summary>
        /// The short form returned by ListClients, holding only code and name.
        /// </summary>
        public class ClientList
        {
            public string code { get; set; }
            public string name { get; set; }
        }

        /// <summary>
        /// Sends CreateClient with the given code, name, account and category fields. It returns
        /// true when the status is 1000 and the reply has no "error" text. ERR receives the
        /// service's error code only when such an error reply is parsed, and it stays 0 for a
        /// failed request or a success.
        /// </summary>
        public static bool CreateClient(LimeConnection connection, string CustNumber, string CustomerName, string controlaccount, string contraaccount, string discountaccount, string interestaccount, string Category, string idnumber, out int ERR)
        {            
            var success = false;
            int Error = 0;
            using (connection)
            {
                LimeResult result;

                // Every string parameter is trimmed and so must be non-null. The values are
                // escaped so that characters such as & or < stay inside their element.
                var LimeRequest = "<request><function><name>CreateClient</name>" +
                    "<data><client><code>" + SecurityElement.Escape(CustNumber.Trim()) + "</code>" +
                    "<name>" + SecurityElement.Escape(CustomerName.Trim()) + "</name>" +
                    "<controlaccount>" + SecurityElement.Escape(controlaccount.Trim()) + "</controlaccount>" +
                    "<contraaccount>" + SecurityElement.Escape(contraaccount.Trim()) + "</contraaccount>" +
                    "<discountaccount>" + SecurityElement.Escape(discountaccount.Trim()) + "</discountaccount>" +
                    "<interestaccount>" + SecurityElement.Escape(interestaccount.Trim()) + "</interestaccount>" +
                    "<category>" + SecurityElement.Escape(Category.Trim()) + "</category>" +
                    "<idnumber>" + SecurityElement.Escape(idnumber.Trim()) + "</idnumber></client></data>" +
                    "</function></request>";

                result = connection.SendRequest(LimeRequest, Convert.ToUInt32(LimeRequest.Length));
                int Status = result.GetStatus();
                // ErrorMessage starts as the description from the result and is replaced below,
                // but it is never returned to the caller.
                string ErrorMessage = result.GetErrorDescription();
                if (1000 != result.GetStatus())
                {
                    ErrorMessage = "Request failed: " + Convert.ToString(result.GetStatus()) + " " +
                                    result.GetErrorDescription();

                }
                else
                {

                    string ResultString = result.GetDataBuffer();
                    // A reply containing "error" anywhere is treated as a rejection and parsed for
                    // the code. A reply without that text counts as success.
                    if (ResultString.Contains("error"))
                    {
                        XDocument xdoc = XDocument.Parse(ResultString);
                        IEnumerable<XElement> clients =
                            from acc in xdoc.Descendants("function")
                            select acc;
                        foreach (XElement account in clients)
                        {
                            // Casting to int throws when a "function" element has no "error" child
                            // or its text is not an integer. With several "function" elements, the
                            // last one sets Error.
                            Error = (int)account.Element("error");
                            // The numeric code is matched against ErrorCode in
                            // PublicVariables.MyErrorMessages to find readable text.
                            ErrorMessage = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                        success = false;
                    }
                    else
                    {
                        success = true;
                    }



                }

                connection.Close();
            }
            // For example, a status other than 1000 returns false with ERR 0, and an error reply
            // carrying code 5 returns false with ERR 5.
            ERR = Error;
            return success;
        }

        /// <summary>
        /// Throws InvalidOperationException when the request fails.
        /// </summary>
        public static List<ClientList> ListClients(LimeConnection connection)
        {
            //return a list of clients
            List<ClientList> clientsList = new List<ClientList>();
            //return error message if not empty
            string ErrorMessage = "";

            // The connection is disposed on every path, including when an exception is thrown
            // inside the block.
            using (connection)
            {
                LimeResult result;
                // function to list all Clients
                string LimeRequest = "<request><function><name>ListClients</name>"+
	"<data><without>balance</without></data></function></request>";
                // The request literal holds no backslashes, so Replace leaves it unchanged.
                string strRemoveQuotes = LimeRequest.Replace("\\", string.Empty);
                result = connection.SendRequest(strRemoveQuotes, Convert.ToUInt32(strRemoveQuotes.Length));
                int Status = result.GetStatus();
                if (1000 != result.GetStatus())
                {
                    ErrorMessage = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                    // Throwing here leaves clientsList unreturned, so callers never receive a
                    // partial or empty list for a failed request.
                    throw new InvalidOperationException(ErrorMessage);

                }
                else
                {
                    string ResultString = result.GetDataBuffer();
                    XDocument xdoc = XDocument.Parse(ResultString);
                    IEnumerable<XElement> clients =
                        from acc in xdoc.Descendants("client")
                        select acc;
                    // Only code and name are read. A client element without them yields a
                    // ClientList whose fields are null.
                    foreach (XElement account in clients)
                    {
                        //convert XElement to ClientList object then add to list
                        ClientList client = new ClientList();

                        client.code = (string)account.Element("code");
                        client.name = (string)account.Element("name");


                        clientsList.Add(client);
                    }
                    connection.Close();

                }
            }
            return clientsList;
        }

        /// <summary>
        /// Returns a Client with every field null when no client element comes back. Throws
        /// InvalidOperationException when the request fails.
        /// </summary>
        public static Client GetClient(LimeConnection connection, string clientcode)
        {
            //return a client
            Client clientitem = new Client();
            //return error message if not empty
            string ErrorMessage = "";

            using (connection)
            {
                LimeResult result;
                // Unlike CreateClient, the code is escaped but not trimmed, so any surrounding
                // spaces are sent as they are.
                string LimeRequest = "<request><function><name>GetClient</name><data><clientcode>" + SecurityElement.Escape(clientcode) + "</clientcode></data></function></request>";
                // The escaped request is sent as built, so a clientcode keeps any backslashes.
                string strRemoveQuotes = LimeRequest;
                // function to get a client
                result = connection.SendRequest(strRemoveQuotes, Convert.ToUInt32(strRemoveQuotes.Length));
                int Status = result.GetStatus();
                if (1000 != result.GetStatus())
                {
                    ErrorMessage = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                    throw new InvalidOperationException(ErrorMessage);

                }
                else
                {
                    string ResultString = result.GetDataBuffer();
                    XDocument xdoc = XDocument.Parse(ResultString);
                    IEnumerable<XElement> clients =
                        from acc in xdoc.Descendants("client")
                        select acc;

                    // Each matching element writes into the same Client object, so if the reply
                    // holds several "client" elements, the last one's values remain.
                    foreach (XElement clientdoc in clients)
                    {
                        clientitem.code = (string)clientdoc.Element("code");
                        clientitem.name = (string)clientdoc.Element("name");
                        clientitem.category = (string)clientdoc.Element("category");
                        clientitem.idnumber = (string)clientdoc.Element("idnumber");
                        clientitem.duedays = (string)clientdoc.Element("duedays");
                        clientitem.creditlimit = (string)clientdoc.Element("creditlimit");
                        clientitem.overdueinterest = (string)clientdoc.Element("overdueinterest");
                        clientitem.currency = (string)clientdoc.Element("currency");
                        clientitem.language = (string)clientdoc.Element("language");
                        clientitem.country = (string)clientdoc.Element("country");
                        clientitem.taxreference = (string)clientdoc.Element("taxreference");
                        clientitem.discount = (string)clientdoc.Element("discount");
                        clientitem.tag = (string)clientdoc.Element("tag");
                        clientitem.accepteinvoice = (string)clientdoc.Element("accepteinvoice");
                        clientitem.active = (string)clientdoc.Element("active");
                        clientitem.controlaccount = (string)clientdoc.Element("controlaccount");
                        clientitem.contraaccount = (string)clientdoc.Element("contraaccount");
                        clientitem.discountaccount = (string)clientdoc.Element("discountaccount");
                        clientitem.interestaccount = (string)clientdoc.Element("interestaccount");
                        clientitem.balance = (string)clientdoc.Element("balance");
                        clientitem.notes = (string)clientdoc.Element("notes");

                    }
                    // When no client element is found, the method still closes the connection and
                    // returns the all-null Client.
                    connection.Close();

                }
            }
            return clientitem;
        }

        #endregion

    }

}
