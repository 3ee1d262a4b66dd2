/*
 * Builds XML requests for an accounting back end, sends each one through a LimeConnection, and
 * turns the XML reply into plain result classes. Every public method follows the same path. It
 * composes a request string and calls SendRequest with the string's character count. Any status
 * other than 1000 counts as failure and returns the empty or default result. Otherwise it parses
 * the data buffer with LINQ to XML and copies element text into properties. Each method wraps the
 * passed connection in a using block, so the connection is disposed on every exit path and each
 * call needs a fresh connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml;
using System.Text;
using LimeAPI_MSVS2010;

namespace NorlaNo.Classes
{
    /// <summary>
    /// Holds no state: every member is static, and the nested classes are property bags that the
    /// methods below fill or read.
    /// </summary>
    static public class Configuration
    {
        //Configuaration
        public class LLConfiguration
        {
            /// <summary>
            /// Each property stays null unless GetConfiguration finds a configuration entry with
            /// the matching name; values are kept as the raw strings from the reply, with no
            /// parsing of masks, dates or flags.
            /// </summary>
            public string default_costofsale_account { get; set; } 
            public string default_stock_account { get; set; } 
            public string default_suppliercontrol_account { get; set; } 
            public string default_clientcontrol_account { get; set; } 
            public string default_sales_account { get; set; } 
            public string default_services_rendered_account { get; set; } 
            public string default_tax_account { get; set; } 
            public string default_supplierdiscount_account { get; set; } 
            public string default_clientdiscount_account { get; set; } 
            public string default_supplierinterest_account { get; set; } 
            public string default_clientinterest_account { get; set; } 
            public string account_number_mask { get; set; } 
            public string financial_year_start { get; set; } 
            public string default_tax_type { get; set; } 
            public string credit_check_enabled { get; set; } 
        }
        /// <summary>
        /// One name/value pair from GetConfigurationItem; both stay null when the call fails or the
        /// reply holds no configuration element.
        /// </summary>
        public class LLConfigValue
        {
            public string name { get; set; }
            public string value { get; set; }
        } 
        /// <summary>
        /// One entry from ListModules; unlike the other result classes it holds typed values, so
        /// the reply text must convert to bool and DateTime.
        /// </summary>
        public class ModuleList
        {
            public string Name { get; set; } 
            public bool Active { get; set; } 
            public DateTime Changed { get; set; }
        }
        /// <summary>
        /// One record from GetStoredDataAll; duplicate keys stay as separate entries because
        /// results go into a list, not a dictionary.
        /// </summary>
        public class StoredDataList
        {
            public string Key { get; set; }
            public string Value { get; set; }
        }
        /// <summary>
        /// Used in both directions: GetCompanyDetails fills it from the reply, and
        /// UpdateCompanyDetails writes every property back as an XML element of the same name.
        /// </summary>
        public class CompanyInfo
        {
            public string name { get; set; }
            public string registeredname { get; set; } 
            public string registrationnumber { get; set; } 
            public string taxnumber { get; set; } 
            public string taxoffice { get; set; } 
            public string vatregistrationnumber { get; set; }
            public string physicaladdress1 { get; set; }
            public string physicaladdress2 { get; set; }
            public string physicaladdress3 { get; set; }
            public string physicaladdress4 { get; set; }
            public string physicaladdress5 { get; set; }
            public string physicaladdress6 { get; set; }
            public string postaladdress1 { get; set; }
            public string postaladdress2 { get; set; }
            public string postaladdress3 { get; set; }
            public string postaladdress4 { get; set; }
            public string postaladdress5 { get; set; }
            public string postaladdress6 { get; set; }
            public string telephone { get; set; }
            public string cellphone { get; set; }
            public string fax { get; set; }
            public string website { get; set; }
            public string email { get; set; }
            public string beestatus { get; set; }
        }

        /// <summary>
        /// Asks for fifteen named settings in one GetConfiguration request and copies each returned
        /// value into the matching LLConfiguration property; on a non-1000 status it returns the
        /// object with every property null.
        /// </summary>
        public static LLConfiguration GetConfiguration(LimeConnection connection)
        {
            LLConfiguration Config = new LLConfiguration();
            // The using block disposes the caller's connection when it ends, including on the
            // early return below, so the connection cannot be used again after this call.
            using (connection)
            {
                StringBuilder BuildRequest = new StringBuilder();
                // No indentation and no XML declaration keep the request to a single bare request
                // element, the same shape the other methods build by string concatenation.
                XmlWriterSettings writerSettings = new XmlWriterSettings();
                writerSettings.Indent = false;
                writerSettings.OmitXmlDeclaration = true;
                // XmlWriter escapes text given to WriteString, so the names written here need no
                // manual escaping.
                XmlWriter writer = XmlWriter.Create(BuildRequest, writerSettings);
                writer.WriteStartElement("request");
                writer.WriteStartElement("function");
                writer.WriteStartElement("name");
                writer.WriteString("GetConfiguration");
                writer.WriteEndElement();
                // The data element lists only setting names, one name child per setting; a new
                // LLConfiguration property needs both a name here and a matching lookup in the
                // parsing loop below.
                writer.WriteStartElement("data");
                writer.WriteStartElement("name");
                writer.WriteString("default_costofsale_account");
                writer.WriteEndElement();
                writer.WriteStartElement("name");
                writer.WriteString("default_stock_account");
                writer.WriteEndElement();
                writer.WriteStartElement("name");
                writer.WriteString("default_suppliercontrol_account");
                writer.WriteEndElement();
                writer.WriteStartElement("name");
                writer.WriteString("default_clientcontrol_account");
                writer.WriteEndElement();
                writer.WriteStartElement("name");
                writer.WriteString("default_sales_account");
                writer.WriteEndElement();
                writer.WriteStartElement("name");
                writer.WriteString("default_services_rendered_account");
                writer.WriteEndElement();
                writer.WriteStartElement("name");
                writer.WriteString("default_tax_account");
                writer.WriteEndElement();
                writer.WriteStartElement("name");
                writer.WriteString("default_supplierdiscount_account");
                writer.WriteEndElement();
                writer.WriteStartElement("name");
                writer.WriteString("default_clientdiscount_account");
                writer.WriteEndElement();
                writer.WriteStartElement("name");
                writer.WriteString("default_supplierinterest_account");
                writer.WriteEndElement();
                writer.WriteStartElement("name");
                writer.WriteString("default_clientinterest_account");
                writer.WriteEndElement();
                writer.WriteStartElement("name");
                writer.WriteString("account_number_mask");
                writer.WriteEndElement();
                writer.WriteStartElement("name");
                writer.WriteString("financial_year_start");
                writer.WriteEndElement();
                writer.WriteStartElement("name");
                writer.WriteString("default_tax_type");
                writer.WriteEndElement();
                writer.WriteStartElement("name");
                writer.WriteString("credit_check_enabled");
                writer.WriteEndElement();
                // These three calls close data, function and request, which are the elements still
                // open after the last name.
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                // Close flushes the writer into BuildRequest; reading the builder before this
                // could yield a partial request.
                writer.Close();

                string queryString = BuildRequest.ToString();
                // The length passed is the string's character count, not a byte count.
                LimeResult responseStr =
                        connection.SendRequest(queryString, Convert.ToUInt32(queryString.Length));
                responseStr.GetStatus();
                // Any status other than 1000 is a failure: Config goes back with every property
                // null, and Close is skipped while the using block still disposes the connection.
                if (1000 != responseStr.GetStatus())
                {
                    string Message = ("Request failed: " + Convert.ToString(responseStr.GetStatus()) + " " + responseStr.GetErrorDescription());
                    return Config;
                }

                // Parse throws XmlException if the data buffer is not well-formed XML, and nothing
                // here catches it.
                var document = XDocument.Parse(responseStr.GetDataBuffer());
                // Every data element at any depth is visited, and each is expected to hold
                // configuration children that carry name and value.
                var configuaration = from acc in document.Descendants("data")
                                  select acc;

                // With several data elements, a later one overrides values found in an earlier one
                // for the same setting.
                foreach (var config in configuaration)
                {
                    // Each lookup scans every configuration child for one name. If a name occurs
                    // twice, the last match wins; if it is absent, the property keeps its previous
                    // value. The (string) cast gives null for a missing value element instead of
                    // throwing.
                    foreach (XElement ItemValue in config.Elements("configuration").Where(ItemValue => (string)ItemValue.Element("name") == "account_number_mask"))
                    {
                        Config.account_number_mask = (string)ItemValue.Element("value");
                    }
                    foreach (XElement ItemValue in config.Elements("configuration").Where(ItemValue => (string)ItemValue.Element("name") == "credit_check_enabled"))
                    {
                        Config.credit_check_enabled = (string)ItemValue.Element("value");
                    }
                    foreach (XElement ItemValue in config.Elements("configuration").Where(ItemValue => (string)ItemValue.Element("name") == "default_clientcontrol_account"))
                    {
                        Config.default_clientcontrol_account = (string)ItemValue.Element("value");
                    }
                    foreach (XElement ItemValue in config.Elements("configuration").Where(ItemValue => (string)ItemValue.Element("name") == "default_clientdiscount_account"))
                    {
                        Config.default_clientdiscount_account = (string)ItemValue.Element("value");
                    }
                    foreach (XElement ItemValue in config.Elements("configuration").Where(ItemValue => (string)ItemValue.Element("name") == "default_clientinterest_account"))
                    {
                        Config.default_clientinterest_account = (string)ItemValue.Element("value");
                    }
                    foreach (XElement ItemValue in config.Elements("configuration").Where(ItemValue => (string)ItemValue.Element("name") == "default_costofsale_account"))
                    {
                        Config.default_costofsale_account = (string)ItemValue.Element("value");
                    }
                    foreach (XElement ItemValue in config.Elements("configuration").Where(ItemValue => (string)ItemValue.Element("name") == "default_sales_account"))
                    {
                        Config.default_sales_account = (string)ItemValue.Element("value");
                    }
                    foreach (XElement ItemValue in config.Elements("configuration").Where(ItemValue => (string)ItemValue.Element("name") == "default_stock_account"))
                    {
                        Config.default_stock_account = (string)ItemValue.Element("value");
                    }
                    foreach (XElement ItemValue in config.Elements("configuration").Where(ItemValue => (string)ItemValue.Element("name") == "default_services_rendered_account"))
                    {
                        Config.default_services_rendered_account = (string)ItemValue.Element("value");
                    }
                    foreach (XElement ItemValue in config.Elements("configuration").Where(ItemValue => (string)ItemValue.Element("name") == "default_suppliercontrol_account"))
                    {
                        Config.default_suppliercontrol_account = (string)ItemValue.Element("value");
                    }
                    foreach (XElement ItemValue in config.Elements("configuration").Where(ItemValue => (string)ItemValue.Element("name") == "default_supplierdiscount_account"))
                    {
                        Config.default_supplierdiscount_account = (string)ItemValue.Element("value");
                    }
                    foreach (XElement ItemValue in config.Elements("configuration").Where(ItemValue => (string)ItemValue.Element("name") == "default_supplierinterest_account"))
                    {
                        Config.default_supplierinterest_account = (string)ItemValue.Element("value");
                    }
                    foreach (XElement ItemValue in config.Elements("configuration").Where(ItemValue => (string)ItemValue.Element("name") == "default_tax_account"))
                    {
                        Config.default_tax_account = (string)ItemValue.Element("value");
                    }
                    foreach (XElement ItemValue in config.Elements("configuration").Where(ItemValue => (string)ItemValue.Element("name") == "default_tax_type"))
                    {
                        Config.default_tax_type = (string)ItemValue.Element("value");
                    }
                    foreach (XElement ItemValue in config.Elements("configuration").Where(ItemValue => (string)ItemValue.Element("name") == "financial_year_start"))
                    {
                        Config.financial_year_start = (string)ItemValue.Element("value");
                    }
                }
                // Close runs only on the success path; the using block still disposes the
                // connection afterwards.
                connection.Close();
            }
            return Config;
        }
        /// <summary>
        /// Writes eleven default ledger account settings in one SetConfiguration request, pairing
        /// each trimmed argument with its setting name; Cust arguments map to the client settings
        /// and Supp arguments to the supplier settings, and Services goes to
        /// default_services_rendered_account. A status other than 1000 throws InvalidOperationException.
        /// </summary>
        public static void SetAccountsConfiguration(LimeConnection connection, string SalesAccount, string CostOfSale,
            string Stock, string Tax, string CustControl, string CustDisc, string CustInt, string SuppControl, string SuppDisc, string SuppInt, string Services)
        {
            using (connection)
            {
                // Argument text is inserted as-is after Trim, and every argument must be non-null,
                // or Trim throws NullReferenceException before anything is sent. The eleven
                // configuration blocks may come in any order, as each carries its own name.
                string queryString = "<request><function>" +
                                      "<name>SetConfiguration</name>" +
                                      "<data>" +
                                      "<configuration>" +
                                      "<name>default_sales_account</name>" +
                                      "<value>" + SalesAccount.Trim() + "</value>" +
                                      "</configuration>" +
                                      "<configuration>" +
                                      "<name>default_costofsale_account</name>" +
                                      "<value>" + CostOfSale.Trim() + "</value>" +
                                      "</configuration>" +
                                      "<configuration>" +
                                      "<name>default_stock_account</name>" +
                                      "<value>" + Stock.Trim() + "</value>" +
                                      "</configuration>" +
                                      "<configuration>" +
                                      "<name>default_tax_account</name>" +
                                      "<value>" + Tax.Trim() + "</value>" +
                                      "</configuration>" +
                                      "<configuration>" +
                                      "<name>default_clientcontrol_account</name>" +
                                      "<value>" + CustControl.Trim() + "</value>" +
                                      "</configuration>" +
                                      "<configuration>" +
                                      "<name>default_clientdiscount_account</name>" +
                                      "<value>" + CustDisc.Trim() + "</value>" +
                                      "</configuration>" +
                                      "<configuration>" +
                                      "<name>default_clientinterest_account</name>" +
                                      "<value>" + CustInt.Trim() + "</value>" +
                                      "</configuration>" +
                                      "<configuration>" +
                                      "<name>default_suppliercontrol_account</name>" +
                                      "<value>" + SuppControl.Trim() + "</value>" +
                                      "</configuration>" +
                                      "<configuration>" +
                                      "<name>default_supplierdiscount_account</name>" +
                                      "<value>" + SuppDisc.Trim() + "</value>" +
                                      "</configuration>" +
                                      "<configuration>" +
                                      "<name>default_supplierinterest_account</name>" +
                                      "<value>" + SuppInt.Trim() + "</value>" +
                                      "</configuration>" +
                                      "<configuration>" +
                                      "<name>default_services_rendered_account</name>" +
                                      "<value>" + Services.Trim() + "</value>" +
                                      "</configuration>" +
                                      "</data>" +
                                      "</function></request>";

                LimeResult responseStr =
                        connection.SendRequest(queryString, Convert.ToUInt32(queryString.Length));
                responseStr.GetStatus();
                responseStr.GetErrorDescription();
                if (1000 != responseStr.GetStatus())
                {
                    string Message = ("Request failed: " + Convert.ToString(responseStr.GetStatus()) + " " + responseStr.GetErrorDescription());
                    throw new InvalidOperationException(Message);
                }
                else
                {
                    string resultStr = responseStr.GetDataBuffer();
                }
                // The connection is closed after either outcome and then disposed by the using
                // block.
                connection.Close();
            }
        }
        /// <summary>
        /// Fetches one setting by name through the same GetConfiguration function. On a non-1000
        /// status, or a reply without a configuration element, both fields stay null.
        /// </summary>
        public static LLConfigValue GetConfigurationItem(LimeConnection connection, string ConfigItem)
        {
            LLConfigValue CI = new LLConfigValue();
            using (connection)
            {
                StringBuilder BuildRequest = new StringBuilder();
                XmlWriterSettings writerSettings = new XmlWriterSettings();
                writerSettings.Indent = false;
                writerSettings.OmitXmlDeclaration = true;
                XmlWriter writer = XmlWriter.Create(BuildRequest, writerSettings);
                writer.WriteStartElement("request");
                writer.WriteStartElement("function");
                writer.WriteStartElement("name");
                writer.WriteString("GetConfiguration");
                writer.WriteEndElement();
                writer.WriteStartElement("data");
                writer.WriteStartElement("name");
                // WriteString escapes ConfigItem, so a name containing & or < still yields
                // well-formed XML.
                writer.WriteString(ConfigItem);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.Close();

                string queryString = BuildRequest.ToString();
                LimeResult responseStr =
                        connection.SendRequest(queryString, Convert.ToUInt32(queryString.Length));
                responseStr.GetStatus();
                if (1000 != responseStr.GetStatus())
                {
                    string Message = ("Request failed: " + Convert.ToString(responseStr.GetStatus()) + " " + responseStr.GetErrorDescription());
                    return CI;
                }

                var document = XDocument.Parse(responseStr.GetDataBuffer());
                // Unlike GetConfiguration, this matches configuration elements at any depth
                // without going through data.
                var configuaration = from acc in document.Descendants("configuration")
                                  select acc;

                // If several configuration elements come back, each pass overwrites CI, so the
                // last one wins.
                foreach (var config in configuaration)
                {
                    CI.name = (string)config.Element("name");
                    CI.value = (string)config.Element("value");
                }
                connection.Close();
            }
            return CI;
        }
        /// <summary>
        /// Returns every module the back end reports, in reply order, with its active flag and
        /// changed time; a failed status gives an empty list.
        /// </summary>
        public static List<ModuleList> ListModules(LimeConnection connection)
        {
            List<ModuleList> ML =new List<ModuleList>();
            using (connection)
            {
                // The request carries no data element, since ListModules takes no parameters here.
                string queryString = "<request><function><name>ListModules</name></function></request>";
                LimeResult responseStr=
                        connection.SendRequest(queryString, Convert.ToUInt32(queryString.Length));
                responseStr.GetStatus();
                if (1000 != responseStr.GetStatus())
                {
                    string Message = ("Request failed: " + Convert.ToString(responseStr.GetStatus()) + " " + responseStr.GetErrorDescription());
                    return ML;
                }

                var document = XDocument.Parse(responseStr.GetDataBuffer());
                 var modules = from acc in document.Descendants("module")
                               select acc;

                foreach (var module in modules)
                    {
                        // The bool and DateTime casts are stricter than string casts. A missing
                        // active or changed element throws ArgumentNullException. Text that is not
                        // an XML boolean (true, false, 1 or 0) or an XML date-time throws
                        // FormatException, and the whole list is lost.
                        ML.Add(new ModuleList
                        {
                            Name = (string)module.Element("name"),
                            Active = (bool)module.Element("active"),
                            Changed = (DateTime)module.Element("changed")
                        });
                    }
                connection.Close();
            }
            return (ML);
        }
        /// <summary>
        /// Sends GetStoredData with an empty data element and returns every record in reply order
        /// as a key/value pair; a failed status gives an empty list.
        /// </summary>
        public static List<StoredDataList> GetStoredDataAll(LimeConnection connection)
        {
            List<StoredDataList> SDL = new List<StoredDataList>();
            using (connection)
            {
                string queryString = "<request><function><name>GetStoredData</name><data></data></function></request>";
                LimeResult responseStr =
                        connection.SendRequest(queryString, Convert.ToUInt32(queryString.Length));
                responseStr.GetStatus();
                if (1000 != responseStr.GetStatus())
                {
                    string Message = ("Request failed: " + Convert.ToString(responseStr.GetStatus()) + " " + responseStr.GetErrorDescription());
                    return SDL;
                }

                var document = XDocument.Parse(responseStr.GetDataBuffer());
                // Record elements are matched at any depth; a record missing key or value still
                // gets added, with a null Key or Value.
                var sd_pairs = from acc in document.Descendants("record")
                               select acc;

                foreach (var si in sd_pairs)
                {
                    SDL.Add(new StoredDataList
                    {
                        Key = (string)si.Element("key"),
                        Value = (string)si.Element("value")
                    });
                }
                connection.Close();
            }
            return SDL;
        }

        /// <summary>
        /// Reads the company's registration, tax, address and contact details into a CompanyInfo; a
        /// failed status returns it with every property null.
        /// </summary>
        public static CompanyInfo GetCompanyDetails(LimeConnection connection)
        {
            CompanyInfo CI = new CompanyInfo();
            using (connection)
            {
                string queryString = "<request><function><name>GetCompanyDetails</name></function></request>";
                LimeResult responseStr = connection.SendRequest(queryString, Convert.ToUInt32(queryString.Length));
                responseStr.GetStatus();
                if (1000 != responseStr.GetStatus())
                {
                    string Message = ("Request failed: " + Convert.ToString(responseStr.GetStatus()) + " " + responseStr.GetErrorDescription());
                    return CI;
                }
                var Document = XDocument.Parse(responseStr.GetDataBuffer());
                var Company = from acc in Document.Descendants("company")
                              select acc;

                // If the reply holds several company elements, each pass overwrites CI, so only
                // the last survives; any absent element leaves its property null.
                foreach (var info in Company)
                {
                    CI.name = (string)info.Element("name");
                    CI.registeredname = (string)info.Element("registeredname");
                    CI.registrationnumber = (string)info.Element("registrationnumber");
                    CI.taxnumber = (string)info.Element("taxnumber");
                    CI.taxoffice = (string)info.Element("taxoffice");
                    CI.vatregistrationnumber = (string)info.Element("vatregistrationnumber");
                    CI.physicaladdress1 = (string)info.Element("physicaladdress1");
                    CI.physicaladdress2 = (string)info.Element("physicaladdress2");
                    CI.physicaladdress3 = (string)info.Element("physicaladdress3");
                    CI.physicaladdress4 = (string)info.Element("physicaladdress4");
                    CI.physicaladdress5 = (string)info.Element("physicaladdress5");
                    CI.physicaladdress6 = (string)info.Element("physicaladdress6");
                    CI.postaladdress1 = (string)info.Element("postaladdress1");
                    CI.postaladdress2 = (string)info.Element("postaladdress2");
                    CI.postaladdress3 = (string)info.Element("postaladdress3");
                    CI.postaladdress4 = (string)info.Element("postaladdress4");
                    CI.postaladdress5 = (string)info.Element("postaladdress5");
                    CI.postaladdress6 = (string)info.Element("postaladdress6");
                    CI.telephone = (string)info.Element("telephone");
                    CI.cellphone = (string)info.Element("cellphone");
                    CI.fax = (string)info.Element("fax");
                    CI.website = (string)info.Element("website");
                    CI.email = (string)info.Element("email");
                    CI.beestatus = (string)info.Element("beestatus");
                }
                connection.Close();
            }
            return CI;
        }

        /// <summary>
        /// Sends every CompanyInfo property in one UpdateCompanyDetails request; the result is true
        /// only when the status is 1000 and the reply text does not contain "error".
        /// </summary>
        public static bool UpdateCompanyDetails(LimeConnection connection, CompanyInfo CI)
        {
            // Starts false, so a failed status leaves the result false.
            bool Res = false; 
            using (connection)
            {
                // Only three fields are escaped. An & in name or registeredname becomes &amp;, so
                // "A & B" is sent as "A &amp; B". A / in registrationnumber becomes the character
                // reference &#x2F;, which an XML parser reads back as /. name and registeredname
                // must be non-null because Replace is called on them; the rest, registrationnumber
                // included, may be null and then become an empty element.
                string LReq = "<request><function><name>UpdateCompanyDetails</name><data><company>"
                + "<name>" + CI.name.Replace("&","&amp;") + "</name>"
                + "<registeredname>" + CI.registeredname.Replace("&", "&amp;") + "</registeredname>"
                + "<registrationnumber>" + (CI.registrationnumber ?? "").Replace("/","&#x2F;") + "</registrationnumber>"
                + "<taxnumber>" + CI.taxnumber + "</taxnumber>"
                + "<taxoffice>" + CI.taxoffice + "</taxoffice>"
                + "<vatregistrationnumber>" + CI.vatregistrationnumber + "</vatregistrationnumber>"
                + "<physicaladdress1>" + CI.physicaladdress1 + "</physicaladdress1>"
                + "<physicaladdress2>" + CI.physicaladdress2 + "</physicaladdress2>"
                + "<physicaladdress3>" + CI.physicaladdress3 + "</physicaladdress3>"
                + "<physicaladdress4>" + CI.physicaladdress4 + "</physicaladdress4>"
                + "<physicaladdress5>" + CI.physicaladdress5 + "</physicaladdress5>"
                + "<physicaladdress6>" + CI.physicaladdress6 + "</physicaladdress6>"
                + "<postaladdress1>" + CI.postaladdress1 + "</postaladdress1>"
                + "<postaladdress2>" + CI.postaladdress2 + "</postaladdress2>"
                + "<postaladdress3>" + CI.postaladdress3 + "</postaladdress3>"
                + "<postaladdress4>" + CI.postaladdress4 + "</postaladdress4>"
                + "<postaladdress5>" + CI.postaladdress5 + "</postaladdress5>"
                + "<postaladdress6>" + CI.postaladdress6 + "</postaladdress6>"
                + "<telephone>" + CI.telephone + "</telephone>"
                + "<cellphone>" + CI.cellphone + "</cellphone>"
                + "<fax>" + CI.fax + "</fax>"
                + "<website>" + CI.website + "</website>"
                + "<email>" + CI.email + "</email>"
                + "<beestatus>" + CI.beestatus + "</beestatus>"
                + "</company></data></function></request>";
                // The length passed is the request's character count.
                LimeResult responseStr = connection.SendRequest(LReq, Convert.ToUInt32(LReq.Length));
                responseStr.GetStatus();
                responseStr.GetErrorDescription();
                if (1000 != responseStr.GetStatus())
                {
                    string Message = ("Request failed: " + Convert.ToString(responseStr.GetStatus()) + " " + responseStr.GetErrorDescription());
                }
                else
                {
                    // This is a case-sensitive substring search over the whole reply, so "error"
                    // anywhere, in a tag name or in text, makes the result false even with status
                    // 1000.
                    if (!responseStr.GetDataBuffer().Contains("error"))
                    {
                        Res = true;
                    }
                    else
                    {
                        Res = false;
                    } 
                }
                connection.Close();
            }
            return Res;
        }

    }
}
