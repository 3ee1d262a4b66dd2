/*
 * Requests the list of tax types from a Lime server with an XML ListTaxTypes request, and turns
 * each taxtype element of the reply into a TaxType holding its name, percentage and account
 * number. One method works on a connection supplied by the caller. The other opens its own
 * connection from LLConnection.GetConstring and tells the user when it cannot connect. Both return
 * an empty list when the reply status is not 1000.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Xml.Linq;
using LimeAPI_MSVS2010;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NorlaNo.Classes
{
    public static class TaxTypes
    {
        /// <summary>
        /// One entry of the server's tax type list; TType holds the text of the reply's name
        /// element.
        /// </summary>
        public class TaxType
        {
            public string TType { get; set; }
            public float Percentage { get; set; }
            public string AccountNumber { set; get; }
        }

        /// <summary>
        /// No Connect call is made here, so the caller must pass a connection that is already
        /// connected; the using block disposes it when this returns, so it cannot be reused
        /// afterwards.
        /// </summary>
        public static List<TaxType> ListTaxTypes(LimeConnection connection)
        {
            List<TaxType> taxTypes = new List<TaxType>();
            string s;
            int status;
            using (connection){

            s = "<request><function><name>ListTaxTypes</name></function></request>";
                LimeResult res = connection.SendRequest(s, Convert.ToUInt32(s.Length));
                
                status = res.GetStatus();

                if (1000 != res.GetStatus())
                {
                    s = "Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription();
                }

                else
                {
                    string staxTypes = res.GetDataBuffer();
                    XDocument xDoc = XDocument.Parse(staxTypes);
                    // Descendants matches taxtype elements at any depth, so the wrapping elements
                    // of the reply do not matter.
                    var xElements = xDoc.Descendants("taxtype").Select(acc => acc);
                    foreach (var element in xElements)
                    {
                        TaxType taxType = new TaxType();
                        taxType.TType = (string)element.Element("name");
                        // A missing name or accountnumber element gives null, but a missing or
                        // non-numeric percentage element makes the float cast throw, and the
                        // exception leaves this method.
                        taxType.Percentage = (float)(float)element.Element("percentage");
                        taxType.AccountNumber = (string)element.Element("accountnumber");
                        taxTypes.Add(taxType);
                    }
                    connection.Close();
                }

            }
            return taxTypes;

        }

        /// <summary>
        /// Opens and disposes its own connection, so callers need none of their own.
        /// </summary>
        public static List<TaxType> ListTaxTypesCIn()
        {
            List<TaxType> taxTypes = new List<TaxType>();
            string s;
            int status;
            using(LimeConnection c = new LimeConnection())
            {
                string constring = LLConnection.GetConstring();
                // A failed connect is reported to the user and an empty list is returned without
                // sending the request.
                if(!c.Connect(constring))
                {
                    XtraMessageBox.Show("Could not connect to the server.");
                    return taxTypes;
                }

                s = "<request><function><name>ListTaxTypes</name></function></request>";
                LimeResult res = c.SendRequest(s, Convert.ToUInt32(s.Length));

                status = res.GetStatus();

                if (1000 != res.GetStatus())
                {
                    s = "Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription();
                }

                else
                {
                    string staxTypes = res.GetDataBuffer();
                    XDocument xDoc = XDocument.Parse(staxTypes);
                    var xElements = xDoc.Descendants("taxtype").Select(acc => acc);
                    foreach (var element in xElements)
                    {
                        TaxType taxType = new TaxType();
                        taxType.TType = (string)element.Element("name");
                        // Same casting rules as in ListTaxTypes: a missing percentage element
                        // throws.
                        taxType.Percentage = (float)(float)element.Element("percentage");
                        taxType.AccountNumber = (string)element.Element("accountnumber");
                        taxTypes.Add(taxType);
                    }
                    c.Close();
                }

            }
            return taxTypes;
        }
        
        
        
    }
}
