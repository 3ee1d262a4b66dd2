/*
 * Creates, lists and reads suppliers over a LimeConnection. Each method builds an XML request with
 * escaped values, sends it, requires status 1000 and then maps the reply elements. CreateSupplier
 * reports the outcome as a bool, with the server's numeric error code in ERR. ListSuppliers
 * returns code/name pairs, and GetSupplier fills a Supplier whose fields are all kept as text.
 * Each method disposes the connection it receives through a using block, so a new connection is
 * needed for every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Xml.Linq;
using MelvinixDataLib;

namespace NorlaNo.Classes
{
    public static class Suppliers
    {
        /// <summary>
        /// Sends the eight values, each trimmed and XML-escaped, in a CreateSupplier request. Trim
        /// is called on every string argument, so none may be null. Returns true only when the
        /// status is 1000 and the reply text does not contain error.
        /// </summary>
        public static bool CreateSupplier(LimeAPI_MSVS2010.LimeConnection connection, string SupplierNumber, string SupplierName, string controlaccount, string contraaccount, string discountaccount, string interestaccount, string Category, string idnumber, out int ERR)
        {
            bool Created = false;
            // Stays 0 unless an error element is parsed, so both a successful creation and a
            // failed status report ERR as 0.
            int Error = 0;
            using (connection)
            {
                //Create Supplier
                string requestStr = "<request><function><name>CreateSupplier</name><data><supplier><code>" + SecurityElement.Escape(SupplierNumber.Trim()) + "</code><name>" + SecurityElement.Escape(SupplierName.Trim()) + "</name><controlaccount>" + SecurityElement.Escape(controlaccount.Trim()) + "</controlaccount><defaultcontraaccount>" + SecurityElement.Escape(contraaccount.Trim()) + "</defaultcontraaccount><discountaccount>" + SecurityElement.Escape(discountaccount.Trim()) + "</discountaccount><interestaccount>" + SecurityElement.Escape(interestaccount.Trim()) + "</interestaccount><category>" + SecurityElement.Escape(Category.Trim()) + "</category><idnumber>" + SecurityElement.Escape(idnumber.Trim()) + "</idnumber></supplier></data></function></request>";
                LimeAPI_MSVS2010.LimeResult requestResult = connection.SendRequest(requestStr, Convert.ToUInt32(requestStr.Length));

                int errCode = requestResult.GetStatus();
                string errMess = requestResult.GetErrorDescription();

                if (requestResult.GetStatus() != 1000)
                {
                    errMess = "Request failed: " + Convert.ToString(requestResult.GetStatus()) + " " + requestResult.GetErrorDescription();
                }
                else
                {
                    string text = requestResult.GetDataBuffer();

                    // Matches the letters error anywhere in the reply text, not only as an element
                    // name. This is a broader test than the <error> check in Scripts.
                    if (!text.Contains("error"))
                    {
                        Created = true;
                    }
                    else
                    {
                        XDocument xDoc = XDocument.Parse(text);

                        var supplierCreate = from acc in xDoc.Descendants("function")
                                             select acc;

                        foreach (var item in supplierCreate)
                        {

                            // With several function elements in the reply, the last error code
                            // read is the one kept.
                            Error = (int)item.Element("error");

                            string ERRORDesc = PublicVariables.MyErrorMessages.Find(x => x.ErrorCode == Error).ErrorMessage;

                        }
                        Created = false;

                    }

                }
                connection.Close();

            }//end using

            // Assigned once after the using block, so the out parameter is set on every path that
            // returns normally.
            ERR = Error;

            return Created;
        }

        /// <summary>
        /// The full supplier record as GetSupplier reads it. Numeric-looking fields such as
        /// duedays, creditlimit and balance are kept as raw text, and any field is null when the
        /// reply lacks its element.
        /// </summary>
        public class Supplier
        {
            public string code
            {
                get;

                set;
            }

            public string name
            {
                get;

                set;
            }

            public string controlaccount
            {
                get;

                set;
            }


            /// <summary>
            /// Filled from the reply's defaultcontraaccount element, the same element name
            /// CreateSupplier sends.
            /// </summary>
            public string contraaccount
            {
                get;

                set;
            }


            public string discountaccount
            {
                get;

                set;
            }


            public string interestaccount
            {
                get;

                set;
            }


            public string category
            {
                get;

                set;
            }


            public string idnumber
            {
                get;

                set;
            }


            public string duedays
            {
                get;

                set;
            }


            public string creditlimit
            {
                get;

                set;
            }


            public string overdueinterest
            {
                get;

                set;
            }


            public string currency
            {
                get;

                set;
            }


            public string language
            {
                get;

                set;
            }


            public string country
            {
                get;

                set;
            }


            public string taxreference
            {
                get;

                set;
            }


            public string debtorcode
            {
                get;

                set;
            }


            public string tag
            {
                get;

                set;
            }


            public string active
            {
                get;

                set;
            }


            public string balance
            {
                get;

                set;
            }
        }


        /// <summary>
        /// Code and name only, one instance for each supplier element that ListSuppliers finds.
        /// </summary>
        public class SupplierList
        {
            public string code
            {
                get;

                set;
            }

            public string name
            {
                get;

                set;
            }


        }


        /// <summary>
        /// Returns one entry for each supplier element anywhere in the reply, or an empty list when
        /// the status is not 1000.
        /// </summary>
        public static List<SupplierList> ListSuppliers(LimeAPI_MSVS2010.LimeConnection connection)
        {
            List<SupplierList> _returnlist = new List<SupplierList>();
            using (connection)
            {
                string requestStr = "<request><function><name>ListSuppliers</name></function></request>";
                LimeAPI_MSVS2010.LimeResult requestResult = connection.SendRequest(requestStr, Convert.ToUInt32(requestStr.Length));

                int errCode = requestResult.GetStatus();
                string errMess;

                if (requestResult.GetStatus() != 1000)
                {
                    errMess = "Request failed: " + Convert.ToString(requestResult.GetStatus()) + " " + requestResult.GetErrorDescription();
                }
                else
                {
                    string text = requestResult.GetDataBuffer();

                    XDocument xDoc = XDocument.Parse(text);

                    var Suppliers = from acc in xDoc.Descendants("supplier")
                                    select acc;

                    foreach (var item in Suppliers)
                    {
                        SupplierList supplier = new SupplierList();

                        supplier.code = (string)item.Element("code");

                        supplier.name = (string)item.Element("name");

                        _returnlist.Add(supplier);
                    }

                    connection.Close();
                }
            }//end using

            return _returnlist;
        }

        /// <summary>
        /// Looks up one supplier by code. The result is never null: on a failed status, or when no
        /// supplier element comes back, it is a Supplier with every field null.
        /// </summary>
        public static Supplier GetSupplier(LimeAPI_MSVS2010.LimeConnection connection, string suppliercode)
        {
            Supplier _supplier = new Supplier();

            using (connection)
            {

                string requestStr1 = "<request><function><name>GetSupplier</name><data><suppliercode>" + SecurityElement.Escape(suppliercode) + "</suppliercode></data></function></request>";
                // Removes every backslash after escaping, so a code containing one is sent without
                // it.
                string requestStr = requestStr1.Replace("\\", string.Empty);
                LimeAPI_MSVS2010.LimeResult requestResult = connection.SendRequest(requestStr, Convert.ToUInt32(requestStr.Length));
                int errCode = requestResult.GetStatus();
                string errMess;

                if (requestResult.GetStatus() != 1000)
                {
                    errMess = "Request failed: " + Convert.ToString(requestResult.GetStatus()) + " " + requestResult.GetErrorDescription();
                }
                else
                {
                    string text = requestResult.GetDataBuffer();



                    XDocument xDoc = XDocument.Parse(text);

                    var suppliers = from acc in xDoc.Descendants("supplier")
                              select acc;

                    // Each supplier element overwrites the same object, so if several come back,
                    // the last one's values remain.
                    foreach (var item in suppliers)
                    {
                        _supplier.code = (string)item.Element("code");

                        _supplier.name = (string)item.Element("name");

                        _supplier.controlaccount = (string)item.Element("controlaccount");

                        _supplier.contraaccount = (string)item.Element("defaultcontraaccount");

                        _supplier.discountaccount = (string)item.Element("discountaccount");

                        _supplier.interestaccount = (string)item.Element("interestaccount");

                        _supplier.category = (string)item.Element("category");

                        _supplier.idnumber = (string)item.Element("idnumber");

                        _supplier.duedays = (string)item.Element("duedays");

                        _supplier.creditlimit = (string)item.Element("creditlimit");

                        _supplier.overdueinterest = (string)item.Element("overdueinterest");            

                        _supplier.currency = (string)item.Element("currency");

                        _supplier.language = (string)item.Element("language");

                        _supplier.country = (string)item.Element("country");

                        _supplier.taxreference = (string)item.Element("taxreference");

                        _supplier.debtorcode = (string)item.Element("debtorcode");
                        _supplier.tag = (string)item.Element("tag");
                        _supplier.active = (string)item.Element("active");
                        _supplier.balance = (string)item.Element("balance");

                    }

                    // Reached only on the success branch. A failed status leaves release to the
                    // using block's disposal.
                    connection.Close();

                }
            }//end using

            return _supplier;

        }

    }
}
