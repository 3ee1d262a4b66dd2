/*
 * Works with customer records in the external accounting service, using the same pattern as the
 * bank account calls: build an XML request, send it over the passed LimeConnection, check for
 * status 1000 and parse the returned buffer. CreateClient sends a new client and reports success
 * plus an error code through its out parameter. ListClients returns code and name pairs, and
 * GetClient reads one client's full record into a Client object whose fields are all kept as
 * strings. Each method disposes the connection it was given through a using block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Security;
using LimeAPI_MSVS2010;
using NorlaNo.Classes;
// using NorlaNo.Forms.OfxImporter; (no such namespace; nothing of it is used)
using MelvinixConnection.LogonClass;

namespace NorlaNo.Classes
{
    public static class Clients
    {
        #region Create Client
        /// <summary>
        /// Create Client
        /// </summary>
        /// <returns>true/false and Error Code</returns>
        /// 
        public static bool CreateClient(LimeAPI_MSVS2010.LimeConnection connection, string CustNumber, string CustomerName, string controlaccount, string contraaccount, string discountaccount,string interestaccount, string Category, string idnumber, out int ERR)
        {
            bool saved = false;
            // Stays 0 unless the service answers with status 1000 and an error, so ERR is 0 both
            // on success and when the status check fails.
            int Error = 0;
            using (connection)
            {
                // All eight text arguments are trimmed and escaped, so none may be null; for
                // example a name such as Smith & Sons is sent as Smith &amp; Sons.
                string xmlRequest = "<request><function><name>CreateClient</name><data><client><code>" + SecurityElement.Escape(CustNumber.Trim()) + "</code><name>" + SecurityElement.Escape(CustomerName.Trim()) + "</name><controlaccount>" + SecurityElement.Escape(controlaccount.Trim()) + "</controlaccount><contraaccount>" + SecurityElement.Escape(contraaccount.Trim()) + "</contraaccount><discountaccount>" + SecurityElement.Escape(discountaccount.Trim()) + "</discountaccount><interestaccount>" + SecurityElement.Escape(interestaccount.Trim()) + "</interestaccount><category>" + SecurityElement.Escape(Category.Trim()) + "</category><idnumber>" + SecurityElement.Escape(idnumber.Trim()) + "</idnumber></client></data></function></request>";

                LimeResult result = connection.SendRequest(xmlRequest, Convert.ToUInt32(xmlRequest.Length));
                result.GetStatus();
                result.GetErrorDescription();

                // Evaluates the result
                if (1000 == result.GetStatus())
                {
                    
                    string resp = result.GetDataBuffer();
                    // Any occurrence of the lowercase text error in the buffer counts as failure
                    // and sends control to the parsing branch below.
                    if (!resp.Contains("error"))
                    {
                        saved = true;
                    }
                    else
                    {
                        // The buffer is parsed only on this path; a successful response is never
                        // read beyond the substring test.
                        XDocument doc = XDocument.Parse(resp);//XML
                        //Loops through the nodes contained in the document
                        foreach (XElement a in from acc in doc.Descendants("function") select acc)
                        {
                            // The int cast throws if a function element has no error child or its
                            // text is not a whole number; with several function elements the last
                            // one's code is kept.
                            Error = (int)a.Element("error");
                            //Find the Error Description
                            string ErrorMessage = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;
                        }
                        saved = false;
                    }
                }
                connection.Close();
            }
            // Example: a response whose function element holds error 12 leaves saved false and ERR
            // 12.
            ERR = Error;
            return saved;
        }
        #endregion
        #region List clients
        /// <summary>
        /// List Clients
        /// </summary>
        /// <param name="connection">LimeApi Connection</param>

        public static List<ClientList> ListClients(LimeAPI_MSVS2010.LimeConnection connection)
        {
            // Returned empty, not null, when no client element is found; a status other than 1000 throws.
            List<ClientList> clients = new List<ClientList>();
            using (connection)
            {
                string xmlRequest = "<request><function><name>ListClients</name><data><without>balance</without></data></function></request>".Replace("\\", String.Empty); ;
                LimeResult result = connection.SendRequest(xmlRequest, Convert.ToUInt32(xmlRequest.Length));
                result.GetStatus();
                if (1000 == result.GetStatus())
                {
                    XDocument doc = XDocument.Parse(result.GetDataBuffer());
                    //Loops through the nodes contained in the document
                    foreach (XElement acc in from acc in doc.Descendants("client") select acc)
                    {
                        ClientList k = new ClientList();
                        // Only code and name are read; absent elements give null strings rather
                        // than errors.
                        k.code = (string)acc.Element("code");
                        k.name = (string)acc.Element("name");
                        clients.Add(k);
                    }
                    connection.Close();
                }
                else
                {
                    throw new InvalidOperationException("Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription());
                }
            }

            return clients;
        }

        /// <summary>
        /// Lightweight code and name pair for lists; GetClient returns the fuller Client type
        /// instead.
        /// </summary>
        public class ClientList
        {
            public string code { get; set; }
            public string name { get; set; }
        }
        #endregion
        #region Get Client
        /// <summary>
        /// Get Client
        /// </summary>
        /// <param name="connection">LimeApi Connection</param>
        public static Client GetClient(LimeAPI_MSVS2010.LimeConnection connection, string clientcode)
        {
            // Created up front, so when the response holds no client element the caller gets a
            // Client whose fields are all null, not a null reference; a status other than 1000 throws.
            Client k = new Client();
            using (connection)
            {
                // clientcode is escaped but not trimmed, and sent as given, backslashes included.
                string xmlRequest = "<request><function><name>GetClient</name><data><clientcode>"+SecurityElement.Escape(clientcode)+"</clientcode></data></function></request>";
                LimeResult result = connection.SendRequest(xmlRequest, Convert.ToUInt32(xmlRequest.Length));
                result.GetStatus();
                if (1000 == result.GetStatus())
                {
                    XDocument doc = XDocument.Parse(result.GetDataBuffer());
                    //Loops through the nodes contained in the document
                    foreach (XElement acc in from acc in doc.Descendants("client") select acc)
                    {
                        // All fields, including numbers, flags and balance, are read as strings,
                        // with null for any absent element; callers must convert them themselves.
                        k.code = (string)acc.Element("code");
                        k.name = (string)acc.Element("name");
                        k.category = (string)acc.Element("category");
                        k.idnumber = (string)acc.Element("idnumber");
                        k.duedays = (string)acc.Element("duedays");
                        k.creditlimit = (string)acc.Element("creditlimit");
                        k.overdueinterest = (string)acc.Element("overdueinterest");
                        k.currency = (string)acc.Element("currency");
                        k.language = (string)acc.Element("language");
                        k.country = (string)acc.Element("country");
                        k.taxreference = (string)acc.Element("taxreference");
                        k.discount = (string)acc.Element("discount");
                        k.tag = (string)acc.Element("tag");
                        k.accepteinvoice = (string)acc.Element("accepteinvoice");
                        k.active = (string)acc.Element("active");
                        k.controlaccount = (string)acc.Element("controlaccount");
                        k.contraaccount = (string)acc.Element("contraaccount");
                        k.discountaccount = (string)acc.Element("discountaccount");
                        k.interestaccount = (string)acc.Element("interestaccount");
                        k.balance = (string)acc.Element("balance");
                        k.notes = (string)acc.Element("notes");
                    }
                    connection.Close();
                }
                else
                {
                    throw new InvalidOperationException("Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription());
                }
            }

            return k;
        }

        /// <summary>
        /// Full client record matching the fields GetClient reads; every property is a string, so
        /// numeric values keep whatever text the service sent.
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
        #endregion
    }
}
