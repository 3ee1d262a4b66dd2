/*
 * Builds XML request strings for the accounting package, sends each over a LimeConnection, and
 * turns the XML reply into plain objects with LINQ to XML. Every method wraps the caller's
 * connection in a using block, so the connection is disposed when the method returns and the
 * caller cannot reuse it afterwards. A reply status of 1000 is the only case in which the data
 * buffer is read; any other status yields an empty or default result. CreateSupplier reports the
 * package's error code through its out parameter, ListSuppliers returns code and name pairs, and
 * GetSupplier fills one Supplier with every field the reply carries.
 */
using LimeAPI_MSVS2010;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Windows;
using System.Xml.Linq;

namespace NorlaNo.Classes
{
    public static class Suppliers
    {
        /// <summary>
        /// Returns true only when the status is 1000 and the reply text contains no "error";
        /// otherwise it returns false. ERR carries the parsed error code, or 0 when the status
        /// itself was not 1000.
        /// </summary>
        public static bool CreateSupplier(LimeConnection connection, string SupplierNumber, string SupplierName, string controlaccount, string contraaccount, string discountaccount,
                                      string interestaccount, string Category, string idnumber, out int ERR)
        {
            bool Error = false;
            int newError = 0;

            using (connection)
            {
                // Each argument must be non-null because Trim is called on it. Each value is
                // trimmed and then XML-escaped, so characters such as & or < cannot break the
                // element structure; for example " A&B " is sent as A&amp;B.
                string Request = "<request><function><name>CreateSupplier</name><data><supplier>" +
                                 "<code>" + SecurityElement.Escape(SupplierNumber.Trim()) + "</code>" +
                                 "<name>" + SecurityElement.Escape(SupplierName.Trim()) + "</name>" +
                                 "<controlaccount>" + SecurityElement.Escape(controlaccount.Trim()) + "</controlaccount>" +
                                 "<defaultcontraaccount>" + SecurityElement.Escape(contraaccount.Trim()) + "</defaultcontraaccount>" +
                                 "<discountaccount>" + SecurityElement.Escape(discountaccount.Trim()) + "</discountaccount>" +
                                 "<interestaccount>" + SecurityElement.Escape(interestaccount.Trim()) + "</interestaccount>" +
                                 "<category>" + SecurityElement.Escape(Category.Trim()) + "</category>" +
                                 "<idnumber>" + SecurityElement.Escape(idnumber.Trim()) + "</idnumber>" +
                                 "</supplier></data></function></request>";

                LimeResult LimeRes = connection.SendRequest(Request, Convert.ToUInt32(Request.Length));
                LimeRes.GetStatus();
                LimeRes.GetErrorDescription();
                if (1000 != LimeRes.GetStatus())
                { string ErrorMessage = "Request failed: " + Convert.ToString(LimeRes.GetStatus()) + " " + LimeRes.GetErrorDescription(); }
                else
                {
                    string ss = LimeRes.GetDataBuffer();
                    // A plain case-sensitive substring test on the whole reply decides the
                    // outcome, and the reply is parsed as XML only when the word appears.
                    var contains = ss.Contains("error");
                    if (contains == false)
                    {
                        Error = true;
                    }
                    else
                    {
                        var xr = from acc in XDocument.Parse(ss).Descendants("function") select acc;

                        // Each function element overwrites newError, so when there are several,
                        // the caller receives the last one's code.
                        foreach (var aa in xr)
                        {
                            // The explicit int conversion needs an error element with integer text
                            // under each function element; a missing element throws.
                            newError = (Int32)aa.Element("error");
                            string ress = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == newError).ErrorMessage;
                        }
                        Error = false;
                    }
                }
                connection.Close();
            }
            // Assigned outside the using block so the out parameter is set on every path that
            // returns normally.
            ERR = newError;
            return Error;
        }

        /// <summary>
        /// An empty list comes back both when the status is not 1000 and when the reply holds no
        /// supplier elements.
        /// </summary>
        public static List<SupplierList> ListSuppliers(LimeConnection connection)
        {
            var Couriers = new List<SupplierList>();

            using (connection)
            {
                string Request = "<request><function><name>ListSuppliers</name></function></request>";

                LimeResult LimeRes = connection.SendRequest(Request, Convert.ToUInt32(Request.Length));
                LimeRes.GetStatus();
                if (1000 != LimeRes.GetStatus())
                {
                    string ErrorMessage = "Request failed: " + Convert.ToString(LimeRes.GetStatus()) + " " + LimeRes.GetErrorDescription();
                    return Couriers;
                }
                else
                {
                    string ss = LimeRes.GetDataBuffer();

                    // Descendants finds supplier elements at any depth in document order, so the
                    // list keeps the order the package sent.
                    var xr = from acc in
                                 XDocument.Parse(ss).Descendants("supplier")
                             select acc;

                    foreach (var aa in xr)
                    {
                        var Courier = new SupplierList();
                        // A missing code or name element casts to null rather than throwing.
                        Courier.code = (string)aa.Element("code");
                        Courier.name = (string)aa.Element("name");
                        Couriers.Add(Courier);
                    }
                }
                connection.Close();
            }

            return Couriers;
        }
        /// <summary>
        /// Returns a Supplier whose properties are all null when the status is not 1000 or the
        /// reply has no supplier element.
        /// </summary>
        public static Supplier GetSupplier(LimeConnection connection, string suppliercode)
        {
            Supplier SLs = new Supplier();

            using (connection)
            {
                // Backslashes are stripped from the whole request after escaping, so a code of
                // AB\12 is sent as AB12.
                string Request = ("<request><function><name>GetSupplier</name><data><suppliercode>" + SecurityElement.Escape(suppliercode) + "</suppliercode></data></function></request>").Replace("\\", string.Empty);

                LimeResult LimeRes = connection.SendRequest(Request, Convert.ToUInt32(Request.Length));
                LimeRes.GetStatus();
                if (1000 != LimeRes.GetStatus())
                {
                    string ErrorMessage = "Request failed: " + Convert.ToString(LimeRes.GetStatus()) + " " + LimeRes.GetErrorDescription();
                    return SLs;
                }
                else
                {
                    string ss = LimeRes.GetDataBuffer();

                    var xr = from acc in
                                 XDocument.Parse(ss).Descendants("supplier")
                             select acc;

                    // Each matching element overwrites every property, so if the reply holds more
                    // than one supplier element, the last one wins.
                    foreach (var aa in xr)
                    {
                        SLs.code = (string)aa.Element("code");
                        SLs.name = (string)aa.Element("name");
                        SLs.controlaccount = (string)aa.Element("controlaccount");
                        // The reply's defaultcontraaccount element maps to contraaccount, the same
                        // pairing CreateSupplier uses when it builds its request.
                        SLs.contraaccount = (string)aa.Element("defaultcontraaccount");
                        SLs.discountaccount = (string)aa.Element("discountaccount");
                        SLs.interestaccount = (string)aa.Element("interestaccount");
                        SLs.category = (string)aa.Element("category");
                        SLs.idnumber = (string)aa.Element("idnumber");
                        SLs.duedays = (string)aa.Element("duedays");
                        SLs.creditlimit = (string)aa.Element("creditlimit");
                        SLs.overdueinterest = (string)aa.Element("overdueinterest");
                        SLs.currency = (string)aa.Element("currency");
                        SLs.language = (string)aa.Element("language");
                        SLs.country = (string)aa.Element("country");
                        SLs.taxreference = (string)aa.Element("taxreference");
                        SLs.debtorcode = (string)aa.Element("debtorcode");
                        SLs.tag = (string)aa.Element("tag");
                        SLs.active = (string)aa.Element("active");
                        SLs.balance = (string)aa.Element("balance");
                    }
                }
                connection.Close();
            }

            return SLs;
        }

        /// <summary>
        /// Every field holds the raw reply text, so numeric values such as creditlimit and balance
        /// are left for callers to parse.
        /// </summary>
        public class Supplier
        {
            public string code { get; set; }
            public string name { get; set; }
            public string controlaccount { get; set; }
            public string contraaccount { get; set; }
            public string discountaccount { get; set; }
            public string interestaccount { get; set; }
            public string category { get; set; }
            public string idnumber { get; set; }
            public string duedays { get; set; }
            public string creditlimit { get; set; }
            public string overdueinterest { get; set; }
            public string currency { get; set; }
            public string language { get; set; }
            public string country { get; set; }
            public string taxreference { get; set; }
            public string debtorcode { get; set; }
            public string tag { get; set; }
            public string active { get; set; }
            public string balance { get; set; }
        }

        /// <summary>
        /// Row type for ListSuppliers that carries only the code and name of each supplier.
        /// </summary>
        public class SupplierList
        {
            public string code { get; set; }
            public string name { get; set; }
        }
    }
}
