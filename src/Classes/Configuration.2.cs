/*
 * Reads and writes ledger configuration, module, stored-data and company settings through a
 * LimeConnection. Each method sends an XML request string, built by hand or with XmlWriter, and
 * reads the returned XML data buffer with LINQ to XML into small property classes. Every method
 * wraps the passed connection in a using block, so the connection is disposed when the method
 * returns and a caller needs a usable connection for each call. A status of 1000 marks success. On
 * any other status the Get and List methods return their object or list with nothing filled in,
 * SetAccountsConfiguration throws, and UpdateCompanyDetails returns false.
 */
using LimeAPI_MSVS2010;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace NorlaNo.Classes
{
    public static class Configuration
    {
        /// <summary>
        /// Holds each configuration value as the raw string the service returns, with no parsing of
        /// numbers, dates or flags. A property stays null when the response has no entry for its
        /// name.
        /// </summary>
        public class LLConfiguration
        {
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
            /// <summary>
            /// Kept exactly as returned; nothing in this class interprets the mask.
            /// </summary>
            public string account_number_mask { get; set; }
            /// <summary>
            /// A string, not a DateTime; callers must parse it themselves.
            /// </summary>
            public string financial_year_start { get; set; }
            public string default_tax_type { get; set; }
            /// <summary>
            /// A string, not a bool; the text is whatever the service returned.
            /// </summary>
            public string credit_check_enabled { get; set; }
        }

        /// <summary>
        /// Asks for fifteen named settings in one GetConfiguration call and copies each returned
        /// name/value pair into the matching property. The using block disposes the caller's
        /// connection, so the connection cannot be used again after this returns.
        /// </summary>
        public static Configuration.LLConfiguration GetConfiguration(LimeConnection connection)
        {
            // Created before the request so that a failed call still returns an object, with every
            // property null.
            Configuration.LLConfiguration LLConfig = new LLConfiguration();

            using (connection)
            {

                LimeResult Result;        //result w/s data       

                //build request string
                String request = "";

                //Build xml       
                StringBuilder StringBuild = new StringBuilder();
                // With no indentation and no XML declaration, the request string starts directly
                // with the request element, the same shape as the hand-written request strings
                // elsewhere in this class.
                XmlWriterSettings Settings = new XmlWriterSettings();
                Settings.Indent = false;
                Settings.OmitXmlDeclaration = true;
                var XmlRequest = XmlWriter.Create(StringBuild, Settings);
                // The result is
                // <request><function><name>GetConfiguration</name><data><name>default_costofsale_account</name>…</data></function></request>,
                // with one name element inside data per requested setting.
                XmlRequest.WriteStartElement("request");
                XmlRequest.WriteStartElement("function");
                XmlRequest.WriteStartElement("name"); XmlRequest.WriteString("GetConfiguration"); XmlRequest.WriteEndElement();
                XmlRequest.WriteStartElement("data");
                XmlRequest.WriteStartElement("name"); XmlRequest.WriteString("default_costofsale_account"); XmlRequest.WriteEndElement();
                XmlRequest.WriteStartElement("name"); XmlRequest.WriteString("default_stock_account"); XmlRequest.WriteEndElement();
                XmlRequest.WriteStartElement("name"); XmlRequest.WriteString("default_suppliercontrol_account"); XmlRequest.WriteEndElement();
                XmlRequest.WriteStartElement("name"); XmlRequest.WriteString("default_clientcontrol_account"); XmlRequest.WriteEndElement();
                XmlRequest.WriteStartElement("name"); XmlRequest.WriteString("default_sales_account"); XmlRequest.WriteEndElement();
                XmlRequest.WriteStartElement("name"); XmlRequest.WriteString("default_services_rendered_account"); XmlRequest.WriteEndElement();
                XmlRequest.WriteStartElement("name"); XmlRequest.WriteString("default_tax_account"); XmlRequest.WriteEndElement();
                XmlRequest.WriteStartElement("name"); XmlRequest.WriteString("default_supplierdiscount_account"); XmlRequest.WriteEndElement();
                XmlRequest.WriteStartElement("name"); XmlRequest.WriteString("default_clientdiscount_account"); XmlRequest.WriteEndElement();
                XmlRequest.WriteStartElement("name"); XmlRequest.WriteString("default_supplierinterest_account"); XmlRequest.WriteEndElement();
                XmlRequest.WriteStartElement("name"); XmlRequest.WriteString("default_clientinterest_account"); XmlRequest.WriteEndElement();
                XmlRequest.WriteStartElement("name"); XmlRequest.WriteString("account_number_mask"); XmlRequest.WriteEndElement();
                XmlRequest.WriteStartElement("name"); XmlRequest.WriteString("financial_year_start"); XmlRequest.WriteEndElement();
                XmlRequest.WriteStartElement("name"); XmlRequest.WriteString("default_tax_type"); XmlRequest.WriteEndElement();
                XmlRequest.WriteStartElement("name"); XmlRequest.WriteString("credit_check_enabled"); XmlRequest.WriteEndElement();
                XmlRequest.WriteEndElement();
                XmlRequest.WriteEndElement();
                XmlRequest.WriteEndElement();
                XmlRequest.Close();
                // StringBuild is read only after Close, which flushes every pending element from
                // the writer into the builder.
                string tempsXMLRequest = StringBuild.ToString();

                //Build Request
                request = tempsXMLRequest;

                //send the request
                Result = connection.SendRequest(request, Convert.ToUInt32(request.Length));

                //check that the request executed successfully
                int ResultStatus = Result.GetStatus();
                // The request was sent with request.Length, the string's character count, as its
                // length; 1000 is the success status checked by every method in this class.
                if (1000 == Result.GetStatus())
                {
                    String temp;                          //temporary string for parsing          
                    // XDocument.Parse throws XmlException if the buffer is not well-formed XML,
                    // and that exception leaves the method; the using block still disposes the
                    // connection.
                    temp = Result.GetDataBuffer();

                    //get data using linq to xml                              
                    XDocument tempdoc = XDocument.Parse(temp);
                    // Visits every data element at any depth in the response; the configuration
                    // children inside each one are matched by name below.
                    var data =
                        from acc in tempdoc.Descendants("data")
                        select acc;

                    // If the response held several data elements, a later one overwrites only the
                    // properties whose names it also contains.
                    foreach (var acc in data)
                    {
                        // Each block below picks the configuration entries with one exact,
                        // case-sensitive name and stores the entry's value. If a name appears more
                        // than once the last value wins, and if the value element is absent the
                        // cast yields null.
                        var Data =
                            from ItemValue in acc.Elements("configuration")
                            where (string)ItemValue.Element("name") == "account_number_mask"
                            select ItemValue;
                        foreach (var ItemValue in Data)
                        {
                            LLConfig.account_number_mask = (string)ItemValue.Element("value");
                        }

                        var GM =
                          from ItemValue in acc.Elements("configuration")
                          where (string)ItemValue.Element("name") == "credit_check_enabled"
                          select ItemValue;
                        foreach (var ItemValue in GM)
                        {
                            LLConfig.credit_check_enabled = (string)ItemValue.Element("value");
                        }

                        var PSSR =
                              from ItemValue in acc.Elements("configuration")
                              where (string)ItemValue.Element("name") == "default_clientcontrol_account"
                              select ItemValue;
                        foreach (var ItemValue in PSSR)
                        {
                            LLConfig.default_clientcontrol_account = (string)ItemValue.Element("value");
                        }



                        var AMSOA =
                             from ItemValue in acc.Elements("configuration")
                             where (string)ItemValue.Element("name") == "default_clientdiscount_account"
                             select ItemValue;
                        foreach (var ItemValue in AMSOA)
                        {
                            LLConfig.default_clientdiscount_account = (string)ItemValue.Element("value");
                        }

                        var QOSD =
                              from ItemValue in acc.Elements("configuration")
                              where (string)ItemValue.Element("name") == "default_clientinterest_account"
                              select ItemValue;
                        foreach (var ItemValue in QOSD)
                        {
                            LLConfig.default_clientinterest_account = (string)ItemValue.Element("value");
                        }



                        var PS =
                             from ItemValue in acc.Elements("configuration")
                             where (string)ItemValue.Element("name") == "default_costofsale_account"
                             select ItemValue;
                        foreach (var ItemValue in PS)
                        {
                            LLConfig.default_costofsale_account = (string)ItemValue.Element("value");
                        }



                        var QOH =
                              from ItemValue in acc.Elements("configuration")
                              where (string)ItemValue.Element("name") == "default_sales_account"
                              select ItemValue;
                        foreach (var ItemValue in QOH)
                        {
                            LLConfig.default_sales_account = (string)ItemValue.Element("value");
                        }



                        var QTOI =
                             from ItemValue in acc.Elements("configuration")
                             where (string)ItemValue.Element("name") == "default_stock_account"
                             select ItemValue;
                        foreach (var ItemValue in QTOI)
                        {
                            LLConfig.default_stock_account = (string)ItemValue.Element("value");
                        }



                        var SDI =
                              from ItemValue in acc.Elements("configuration")
                              where (string)ItemValue.Element("name") == "default_services_rendered_account"
                              select ItemValue;
                        foreach (var ItemValue in SDI)
                        {
                            LLConfig.default_services_rendered_account = (string)ItemValue.Element("value");
                        }



                        var UDO1 =
                              from ItemValue in acc.Elements("configuration")
                              where (string)ItemValue.Element("name") == "default_suppliercontrol_account"
                              select ItemValue;
                        foreach (var ItemValue in UDO1)
                        {
                            LLConfig.default_suppliercontrol_account = (string)ItemValue.Element("value");
                        }



                        var UDO2 =
                              from ItemValue in acc.Elements("configuration")
                              where (string)ItemValue.Element("name") == "default_supplierdiscount_account"
                              select ItemValue;
                        foreach (var ItemValue in UDO2)
                        {
                            LLConfig.default_supplierdiscount_account = (string)ItemValue.Element("value");
                        }



                        var UDO3 =
                             from ItemValue in acc.Elements("configuration")
                             where (string)ItemValue.Element("name") == "default_supplierinterest_account"
                             select ItemValue;
                        foreach (var ItemValue in UDO3)
                        {
                            LLConfig.default_supplierinterest_account = (string)ItemValue.Element("value");
                        }



                        var UDO4 =
                             from ItemValue in acc.Elements("configuration")
                             where (string)ItemValue.Element("name") == "default_tax_account"
                             select ItemValue;
                        foreach (var ItemValue in UDO4)
                        {
                            LLConfig.default_tax_account = (string)ItemValue.Element("value");
                        }



                        var UDO5 =
                              from ItemValue in acc.Elements("configuration")
                              where (string)ItemValue.Element("name") == "default_tax_type"
                              select ItemValue;
                        foreach (var ItemValue in UDO5)
                        {
                            LLConfig.default_tax_type = (string)ItemValue.Element("value");
                        }



                        var UDO16 =
                        from ItemValue in acc.Elements("configuration")
                        where (string)ItemValue.Element("name") == "financial_year_start"
                        select ItemValue;
                        foreach (var ItemValue in UDO16)
                        {
                            LLConfig.financial_year_start = (string)ItemValue.Element("value");
                        }
                    }

                    // Closed only on the success path; on failure, leaving the using block still
                    // disposes the connection.
                    connection.Close();
                }
                else
                {
                    // On failure nothing is parsed, so the method returns LLConfig with every
                    // property still null.
                    String main = "Request failed: " + Convert.ToString(Result.GetStatus()) + " " + Result.GetErrorDescription();
                }
            }
            return LLConfig;
        }

        /// <summary>
        /// Sends eleven account settings in a single SetConfiguration request. Every argument is
        /// trimmed before escaping, so a null argument throws NullReferenceException before
        /// anything is sent. SecurityElement.Escape turns &lt;, &gt;, &amp;, " and ' into entities,
        /// so a value cannot alter the element structure.
        /// </summary>
        public static void SetAccountsConfiguration(LimeConnection connection, String SalesAccount, String CostOfSale, String Stock, String Tax, String CustControl, String CustDisc, String CustInt, String SuppControl, String SuppDisc, String SuppInt, String Services)
        {
            // Disposes the caller's connection when the method ends, whether it returns or throws.
            using (connection)
            {
                LimeResult Result;        //result w/s data       

                //build request string
                String request = "<request><function><name>SetConfiguration</name><data>"
                    + "<configuration><name>default_sales_account</name><value>" + SecurityElement.Escape(SalesAccount.Trim()) + "</value></configuration>"
                    + "<configuration><name>default_costofsale_account</name><value>" + SecurityElement.Escape(CostOfSale.Trim()) + "</value></configuration>"
                    + "<configuration><name>default_stock_account</name><value>" + SecurityElement.Escape(Stock.Trim()) + "</value></configuration>"
                    + "<configuration><name>default_tax_account</name><value>" + SecurityElement.Escape(Tax.Trim()) + "</value></configuration>"
                    + "<configuration><name>default_clientcontrol_account</name><value>" + SecurityElement.Escape(CustControl.Trim()) + "</value></configuration>"
                    + "<configuration><name>default_clientdiscount_account</name><value>" + SecurityElement.Escape(CustDisc.Trim()) + "</value></configuration>"
                    + "<configuration><name>default_clientinterest_account</name><value>" + SecurityElement.Escape(CustInt.Trim()) + "</value></configuration>"
                    + "<configuration><name>default_suppliercontrol_account</name><value>" + SecurityElement.Escape(SuppControl.Trim()) + "</value></configuration>"
                    + "<configuration><name>default_supplierdiscount_account</name><value>" + SecurityElement.Escape(SuppDisc.Trim()) + "</value></configuration>"
                    + "<configuration><name>default_supplierinterest_account</name><value>" + SecurityElement.Escape(SuppInt.Trim()) + "</value></configuration>"
                    + "<configuration><name>default_services_rendered_account</name><value>" + SecurityElement.Escape(Services.Trim()) + "</value></configuration>"
                    + "</data></function></request>";


                //send the request
                Result = connection.SendRequest(request, Convert.ToUInt32(request.Length));

                //check that the request executed successfully
                int ResultStatus = Result.GetStatus();
                // A status other than 1000 is reported to the caller as an exception.
                String ResultDescription = Result.GetErrorDescription();
                // Returning without an exception is the only success signal; the data buffer is
                // read but not parsed.
                if (1000 == Result.GetStatus())
                {
                    String temp;                          //temporary string for parsing          
                    temp = Result.GetDataBuffer();
                }
                else
                {
                    String main = "Request failed: " + Convert.ToString(Result.GetStatus()) + " " + Result.GetErrorDescription();
                    throw new InvalidOperationException(main);
                }
                // When the exception above is thrown this Close is skipped, but leaving the using
                // block still disposes the connection.
                connection.Close();
            }
        }

        /// <summary>
        /// One name/value pair from the configuration service; both stay null when the response has
        /// no configuration entry.
        /// </summary>
        public class LLConfigValue
        {
            public string name { get; set; }
            public string value { get; set; }
        }

        /// <summary>
        /// Fetches a single setting through the same GetConfiguration service function, with
        /// ConfigItem as the only requested name.
        /// </summary>
        public static Configuration.LLConfigValue GetConfigurationItem(LimeConnection connection, string ConfigItem)
        {
            Configuration.LLConfigValue LLConfig = new LLConfigValue();

            using (connection)
            {
                LimeResult Result;

                //build request string
                String request = "";

                //Build xml       
                StringBuilder StringBuild = new StringBuilder();
                XmlWriterSettings Settings = new XmlWriterSettings();
                Settings.Indent = false;
                Settings.OmitXmlDeclaration = true;
                var XmlRequest = XmlWriter.Create(StringBuild, Settings);
                XmlRequest.WriteStartElement("request");
                XmlRequest.WriteStartElement("function");
                XmlRequest.WriteStartElement("name"); XmlRequest.WriteString("GetConfiguration"); XmlRequest.WriteEndElement();
                XmlRequest.WriteStartElement("data");
                // WriteString escapes ConfigItem, so a name holding < or & is sent as entities
                // rather than as markup.
                XmlRequest.WriteStartElement("name"); XmlRequest.WriteString(ConfigItem); XmlRequest.WriteEndElement();
                XmlRequest.WriteEndElement();
                XmlRequest.WriteEndElement();
                XmlRequest.WriteEndElement();
                XmlRequest.Close();
                string tempsXMLRequest = StringBuild.ToString();

                //Build Request
                request = tempsXMLRequest;

                //send the request
                Result = connection.SendRequest(request, Convert.ToUInt32(request.Length));

                //check that the request executed successfully
                int ResultStatus = Result.GetStatus();
                if (1000 == Result.GetStatus())
                {
                    String temp;                          //temporary string for parsing          
                    // XDocument.Parse throws XmlException on a malformed buffer, and the exception
                    // propagates to the caller.
                    temp = Result.GetDataBuffer();

                    //get data using linq to xml                              
                    XDocument tempdoc = XDocument.Parse(temp);
                    // Descendants finds configuration entries at any depth. With several entries,
                    // the loop leaves the last one's name and value in LLConfig.
                    var data =
                        from acc in tempdoc.Descendants("configuration")
                        select acc;

                    foreach (var acc in data)
                    {
                        LLConfig.name = (string)acc.Element("name");
                        LLConfig.value = (string)acc.Element("value");
                    }

                    connection.Close();
                }
                else
                {
                    // On failure the returned LLConfigValue has name and value null, the same
                    // result as a setting the service did not return.
                    String main = "Request failed: " + Convert.ToString(Result.GetStatus()) + " " + Result.GetErrorDescription();
                }
            }
            return LLConfig;
        }

        /// <summary>
        /// One module from ListModules: its name, its active flag and its changed timestamp, the
        /// last two converted from text.
        /// </summary>
        public class ModuleList
        {
            public string Name { get; set; }
            public bool Active { get; set; }
            public DateTime Changed { get; set; }
        }

        /// <summary>
        /// Returns one entry per module element, in document order. An unsuccessful status returns
        /// an empty list rather than throwing.
        /// </summary>
        public static List<Configuration.ModuleList> ListModules(LimeConnection connection)
        {
            // Created outside the using block so the list is still returned after the connection
            // is disposed.
            List<Configuration.ModuleList> ModTempList = new List<ModuleList>();

            using (connection)
            {
                LimeResult Result;

                //build request string
                String request = "<request><function><name>ListModules</name></function></request>";

                //send the request
                Result = connection.SendRequest(request, Convert.ToUInt32(request.Length));

                //check that the request executed successfully
                int ResultStatus = Result.GetStatus();
                if (1000 == Result.GetStatus())
                {
                    String temp;                          //temporary string for parsing          
                    // XDocument.Parse throws XmlException on a malformed buffer, and the exception
                    // propagates to the caller.
                    temp = Result.GetDataBuffer();

                    //get data using linq to xml                              
                    XDocument tempdoc = XDocument.Parse(temp);
                    var data =
                        from acc in tempdoc.Descendants("module")
                        select acc;

                    foreach (var acc in data)
                    {
                        Configuration.ModuleList ModEntry = new ModuleList();
                        ModEntry.Name = (string)acc.Element("name");
                        // The explicit XElement casts parse XML Schema text, so active must be
                        // boolean text such as true or 1, and changed must be an ISO 8601 style
                        // date. A missing active or changed element throws ArgumentNullException,
                        // and unparseable text throws FormatException, ending the whole call with
                        // no partial list.
                        ModEntry.Active = (bool)acc.Element("active");
                        ModEntry.Changed = (DateTime)acc.Element("changed");

                        ModTempList.Add(ModEntry);
                    }

                    connection.Close();
                }
                else
                {
                    String main = "Request failed: " + Convert.ToString(Result.GetStatus()) + " " + Result.GetErrorDescription();
                }
            }
            return ModTempList;
        }

        /// <summary>
        /// One stored key/value record; either string is null when its element is missing.
        /// </summary>
        public class StoredDataList
        {
            public string Key { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// Sends GetStoredData with an empty data element, so no key is named in the request.
        /// Returns one entry per record element found at any depth, in document order.
        /// </summary>
        public static List<Configuration.StoredDataList> GetStoredDataAll(LimeConnection connection)
        {
            List<Configuration.StoredDataList> StoredTempList = new List<StoredDataList>();

            using (connection)
            {
                LimeResult Result;

                //build request string
                String request = "<request><function><name>GetStoredData</name><data></data></function></request>";

                //send the request
                Result = connection.SendRequest(request, Convert.ToUInt32(request.Length));

                //check that the request executed successfully
                int ResultStatus = Result.GetStatus();
                if (1000 == Result.GetStatus())
                {
                    String temp;                          //temporary string for parsing          
                    temp = Result.GetDataBuffer();

                    //get data using linq to xml                              
                    XDocument tempdoc = XDocument.Parse(temp);
                    var data =
                        from acc in tempdoc.Descendants("record")
                        select acc;

                    foreach (var acc in data)
                    {
                        Configuration.StoredDataList StoredEntry = new StoredDataList();
                        // The string casts yield null rather than throwing when key or value is
                        // absent.
                        StoredEntry.Key = (string)acc.Element("key");
                        StoredEntry.Value = (string)acc.Element("value");

                        StoredTempList.Add(StoredEntry);
                    }

                    connection.Close();
                }
                else
                {
                    // On failure the list comes back empty, the same result as a successful call
                    // with no records.
                    String main = "Request failed: " + Convert.ToString(Result.GetStatus()) + " " + Result.GetErrorDescription();
                }
            }
            return StoredTempList;
        }

        /// <summary>
        /// Company details as flat strings, one property per child element of the service's company
        /// record; physical and postal address lines are numbered 1 to 6.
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
        /// Reads the company record into a CompanyInfo. Each property maps to the child element of
        /// the same name, and a missing element leaves that property null.
        /// </summary>
        public static Configuration.CompanyInfo GetCompanyDetails(LimeConnection connection)
        {
            Configuration.CompanyInfo LLConfig = new CompanyInfo();

            using (connection)
            {
                LimeResult Result;

                //build request string
                String request = "<request><function><name>GetCompanyDetails</name></function></request>";

                //send the request
                Result = connection.SendRequest(request, Convert.ToUInt32(request.Length));

                //check that the request executed successfully
                int ResultStatus = Result.GetStatus();
                if (1000 == Result.GetStatus())
                {
                    String temp;                          //temporary string for parsing          
                    temp = Result.GetDataBuffer();

                    //get data using linq to xml                              
                    XDocument tempdoc = XDocument.Parse(temp);
                    var data =
                        from acc in tempdoc.Descendants("company")
                        select acc;

                    // If more than one company element were returned, the last one's values
                    // overwrite the earlier ones.
                    foreach (var acc in data)
                    {
                        LLConfig.name = (string)acc.Element("name");
                        LLConfig.registeredname = (string)acc.Element("registeredname");
                        LLConfig.registrationnumber = (string)acc.Element("registrationnumber");
                        LLConfig.taxnumber = (string)acc.Element("taxnumber");
                        LLConfig.taxoffice = (string)acc.Element("taxoffice");
                        LLConfig.vatregistrationnumber = (string)acc.Element("vatregistrationnumber");
                        LLConfig.physicaladdress1 = (string)acc.Element("physicaladdress1");
                        LLConfig.physicaladdress2 = (string)acc.Element("physicaladdress2");
                        LLConfig.physicaladdress3 = (string)acc.Element("physicaladdress3");
                        LLConfig.physicaladdress4 = (string)acc.Element("physicaladdress4");
                        LLConfig.physicaladdress5 = (string)acc.Element("physicaladdress5");
                        LLConfig.physicaladdress6 = (string)acc.Element("physicaladdress6");
                        LLConfig.postaladdress1 = (string)acc.Element("postaladdress1");
                        LLConfig.postaladdress2 = (string)acc.Element("postaladdress2");
                        LLConfig.postaladdress3 = (string)acc.Element("postaladdress3");
                        LLConfig.postaladdress4 = (string)acc.Element("postaladdress4");
                        LLConfig.postaladdress5 = (string)acc.Element("postaladdress5");
                        LLConfig.postaladdress6 = (string)acc.Element("postaladdress6");
                        LLConfig.telephone = (string)acc.Element("telephone");
                        LLConfig.cellphone = (string)acc.Element("cellphone");
                        LLConfig.fax = (string)acc.Element("fax");
                        LLConfig.website = (string)acc.Element("website");
                        LLConfig.email = (string)acc.Element("email");
                        LLConfig.beestatus = (string)acc.Element("beestatus");
                    }

                    connection.Close();
                }
                else
                {
                    String main = "Request failed: " + Convert.ToString(Result.GetStatus()) + " " + Result.GetErrorDescription();
                }
            }
            // On a failed status every property of the returned object is null.
            return LLConfig;
        }

        /// <summary>
        /// Sends every CompanyInfo property back in one UpdateCompanyDetails request. Returns true
        /// only when the status is 1000 and the response text does not contain "error".
        /// </summary>
        public static bool UpdateCompanyDetails(LimeConnection connection, Configuration.CompanyInfo CI)
        {
            bool result = false;

            // SecurityElement.Escape returns null for a null property, and string concatenation
            // treats that null as empty, so an unset property is sent as an empty element. The
            // registration number also has each / replaced by the character reference &#x2F; after
            // escaping, so 12/34 is sent as 12&#x2F;34; the ?? "" keeps Replace from running on
            // null.
            using (connection)
            {
                LimeResult Result;

                //build request string
                String request = "<request><function><name>UpdateCompanyDetails</name><data><company>"
                + "<name>" + SecurityElement.Escape(CI.name) + "</name>"
                + "<registeredname>" + SecurityElement.Escape(CI.registeredname) + "</registeredname>"
                + "<registrationnumber>" + (SecurityElement.Escape(CI.registrationnumber) ?? "").Replace("/", "&#x2F;") + "</registrationnumber>"
                + "<taxnumber>" + SecurityElement.Escape(CI.taxnumber) + "</taxnumber>"
                + "<taxoffice>" + SecurityElement.Escape(CI.taxoffice) + "</taxoffice>"
                + "<vatregistrationnumber>" + SecurityElement.Escape(CI.vatregistrationnumber) + "</vatregistrationnumber>"
                + "<physicaladdress1>" + SecurityElement.Escape(CI.physicaladdress1) + "</physicaladdress1>"
                + "<physicaladdress2>" + SecurityElement.Escape(CI.physicaladdress2) + "</physicaladdress2>"
                + "<physicaladdress3>" + SecurityElement.Escape(CI.physicaladdress3) + "</physicaladdress3>"
                + "<physicaladdress4>" + SecurityElement.Escape(CI.physicaladdress4) + "</physicaladdress4>"
                + "<physicaladdress5>" + SecurityElement.Escape(CI.physicaladdress5) + "</physicaladdress5>"
                + "<physicaladdress6>" + SecurityElement.Escape(CI.physicaladdress6) + "</physicaladdress6>"
                + "<postaladdress1>" + SecurityElement.Escape(CI.postaladdress1) + "</postaladdress1>"
                + "<postaladdress2>" + SecurityElement.Escape(CI.postaladdress2) + "</postaladdress2>"
                + "<postaladdress3>" + SecurityElement.Escape(CI.postaladdress3) + "</postaladdress3>"
                + "<postaladdress4>" + SecurityElement.Escape(CI.postaladdress4) + "</postaladdress4>"
                + "<postaladdress5>" + SecurityElement.Escape(CI.postaladdress5) + "</postaladdress5>"
                + "<postaladdress6>" + SecurityElement.Escape(CI.postaladdress6) + "</postaladdress6>"
                + "<telephone>" + SecurityElement.Escape(CI.telephone) + "</telephone>"
                + "<cellphone>" + SecurityElement.Escape(CI.cellphone) + "</cellphone>"
                + "<fax>" + SecurityElement.Escape(CI.fax) + "</fax>"
                + "<website>" + SecurityElement.Escape(CI.website) + "</website>"
                + "<email>" + SecurityElement.Escape(CI.email) + "</email>"
                + "<beestatus>" + SecurityElement.Escape(CI.beestatus) + "</beestatus>"
                + "</company></data></function></request>";


                //send the request
                Result = connection.SendRequest(request, Convert.ToUInt32(request.Length));

                //check that the request executed successfully
                int ResultStatus = Result.GetStatus();
                String ResultDescription = Result.GetErrorDescription();
                if (1000 == Result.GetStatus())
                {
                    String temp;                          //temporary string for parsing          
                    temp = Result.GetDataBuffer();

                    // The test is a case-sensitive substring match on the whole response buffer.
                    // The text "error" anywhere, whether in an element name or a value, gives
                    // false, while "Error" does not.
                    if (!temp.Contains("error"))
                    {
                        result = true;
                    }
                    else
                    { result = false; }
                }
                else
                {
                    // A non-1000 status leaves result false, the same outcome the caller sees when
                    // the response body contains "error".
                    String main = "Request failed: " + Convert.ToString(Result.GetStatus()) + " " + Result.GetErrorDescription();
                }
                // Closed on both paths; leaving the using block then disposes the connection as
                // well.
                connection.Close();
            }

            return result;
        }

    }
}
