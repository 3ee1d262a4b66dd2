/*
 * Fetches the package's tax types over a LimeConnection and maps each taxtype element to a TaxType
 * with its name, percentage and account number. Both methods send the same request and parse the
 * reply the same way; they differ only in who owns the connection. ListTaxTypes uses and disposes
 * the caller's connection, while ListTaxTypesCIn opens its own with the string from
 * LLConnection.GetConstring. Both return an empty list when the status is not 1000.
 */
using MelvinixDataLib;
using LimeAPI_MSVS2010;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace NorlaNo.Classes
{
    public static class TaxTypes
    {
        /// <summary>
        /// The using block disposes the passed connection on return, whether the request succeeded
        /// or failed.
        /// </summary>
        public static List<TaxType> ListTaxTypes(LimeConnection connection)
        {
            var TTs = new List<TaxType>();

            using (connection)
            {
                string Request = "<request><function><name>ListTaxTypes</name></function></request>";

                LimeResult LimeRes = connection.SendRequest(Request, Convert.ToUInt32(Request.Length));
                LimeRes.GetStatus();
                if (1000 != LimeRes.GetStatus())
                {
                    string ErrorMessage = "Request failed: " + Convert.ToString(LimeRes.GetStatus()) + " " + LimeRes.GetErrorDescription();
                    return TTs;
                }
                else
                {
                    string ss = LimeRes.GetDataBuffer();

                    var xr = from acc in
                                 XDocument.Parse(ss).Descendants("taxtype")
                             select acc;

                    foreach (var aa in xr)
                    {
                        var TT = new TaxType();
                        TT.TType = (string)aa.Element("name");
                        // The explicit float conversion reads the text culture-invariantly, so
                        // 15.5 becomes 15.5f whatever the regional settings are. A missing
                        // percentage element throws, while a missing name or accountnumber gives
                        // null.
                        TT.Percentage = (float)aa.Element("percentage");
                        TT.AccountNumber = (string)aa.Element("accountnumber");

                        TTs.Add(TT);
                    }
                }
                connection.Close();
            }

            return TTs;
        }

        public static List<TaxType> ListTaxTypesCIn()
        {
            var TTs = new List<TaxType>();

            // This method creates the connection itself, so no open connection has to be passed in
            // and none outlives the call.
            using (LimeConnection connection = new LimeConnection())
            {
                string Constring = LLConnection.GetConstring();
                // Connect has to run before SendRequest on this freshly created connection.
                if (!connection.Connect(Constring))
                {
                    return TTs;
                }
                string Request = "<request><function><name>ListTaxTypes</name></function></request>";

                LimeResult LimeRes = connection.SendRequest(Request, Convert.ToUInt32(Request.Length));
                LimeRes.GetStatus();
                if (1000 != LimeRes.GetStatus())
                {
                    string ErrorMessage = "Request failed: " + Convert.ToString(LimeRes.GetStatus()) + " " + LimeRes.GetErrorDescription();
                    return TTs;
                }
                else
                {
                    string ss = LimeRes.GetDataBuffer();

                    var xr = from acc in
                                 XDocument.Parse(ss).Descendants("taxtype")
                             select acc;

                    foreach (var aa in xr)
                    {
                        var TT = new TaxType();
                        TT.TType = (string)aa.Element("name");
                        // As in ListTaxTypes, a percentage that is missing or not a number throws
                        // and ends the whole listing.
                        TT.Percentage = (float)aa.Element("percentage");
                        TT.AccountNumber = (string)aa.Element("accountnumber");

                        TTs.Add(TT);
                    }
                }
                connection.Close();
            }
            return TTs;
        }
    }
}
