/*
 * Connects to an accounting server through LimeAPI and holds the server's numeric status and error
 * codes. GetConstring reads the AccConnection app setting, splits it on semicolons, and rebuilds
 * six fixed-order segments with their values quoted. GetConnection and TestConnection both pass
 * that string to LimeConnection.Connect after setting a timeout of 300. TestConnection then sends
 * a fixed Echo request and reports success only when the reply status equals STATUS_OK, while
 * GetConnection hands an open connection to the caller. CreateErrorMessageList builds name and
 * code pairs from the ERROR_ constants by reflection, so those constants are the only source for
 * that list. No state is kept between calls, and each connection attempt reads the configuration
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Reflection;

using LimeAPI_MSVS2010;

namespace NorlaNo
{
    /// <summary>
    /// The public const fields below are read by reflection, so adding, renaming or removing any
    /// field whose name starts with ERROR_ changes what CreateErrorMessageList returns, with no
    /// other edit needed.
    /// </summary>
    public static class LLConnection
    {
        /// <summary>
        /// Builds one ErrorMessages entry for each public field whose name begins with ERROR_,
        /// pairing the field name with its constant value; the prefix filter leaves out the STATUS_
        /// constants. For example, ERROR_INVALID_XML yields ErrorMessage "ERROR_INVALID_XML" and
        /// ErrorCode 3. Every call returns a new list that is not sorted, so callers that need code
        /// order must sort it themselves.
        /// </summary>
        public static List<ErrorMessages> CreateErrorMessageList()
        {
            List<ErrorMessages> list = new List<ErrorMessages>();
            // GetFields() with no binding flags returns public static and instance fields, and
            // const fields are static, so all of them are found. Reflection does not guarantee
            // field order. The StartsWith test is case-sensitive, so a name beginning with a
            // lower-case error_ would be skipped.
            IEnumerable<FieldInfo> filteredFields = typeof(LLConnection)
                .GetFields()
                .Where(f => f.Name.StartsWith("ERROR_"));

            // ERROR_NONE with code 0 passes the filter as well, so the list includes an entry for
            // the no-error value.
            foreach (var field in filteredFields)
            {
                ErrorMessages errorMessage = new ErrorMessages();
                errorMessage.ErrorMessage = field.Name;
                // GetRawConstantValue works only on const fields and returns the value boxed as an
                // int, which the cast unboxes. A non-const public field named ERROR_ would make it
                // throw InvalidOperationException, and a const of another type such as long would
                // make the unboxing cast throw InvalidCastException.
                errorMessage.ErrorCode = (int)field.GetRawConstantValue();
                // Codes are not checked for repeats, so two names with the same value would give
                // two entries.
                list.Add(errorMessage);
            }

            return list;
        }
        /// <summary>
        /// Opens a temporary connection and sends an Echo request, which shows that the server
        /// accepts the configured connection string and also answers requests. Returns true only
        /// when Connect succeeds and the reply status is STATUS_OK; a failed Connect or any other
        /// status returns false. Exceptions from reading the configuration or from the LimeAPI
        /// calls are not caught and reach the caller.
        /// </summary>
        public static bool TestConnection()
        {
            bool success = false;
            // The using block disposes the connection on every exit path, including when
            // GetConstring or SendRequest throws, so this test never leaves its connection open.
            using (LimeConnection connection = new LimeConnection())
            {
                // Uses the same timeout value of 300 as GetConnection, so the test connection and
                // working connections are configured alike.
                connection.SetTimeout(300);

                // A missing or malformed AccConnection setting throws here, inside the using
                // block, so the connection is still disposed.
                string constring = GetConstring();
                if (connection.Connect(constring))
                {
                    // A fixed request that calls the server's Echo function with one text element.
                    // It is built by plain concatenation, with no whitespace between elements, and
                    // every character is ASCII.
                    string payload =
                        "<request>" +
                          "<function>" +
                            "<name>Echo</name>" +
                            "<data>" +
                              "<text>Hello Server</text>" +
                            "</data>" +
                          "</function>" +
                        "</request>";

                    // The length passed is payload.Length, which counts UTF-16 chars. Because the
                    // payload is all ASCII, this also equals its byte count in ASCII or UTF-8. A
                    // string length is never negative, so Convert.ToUInt32 cannot fail here.
                    LimeResult result = connection.SendRequest(payload, Convert.ToUInt32(payload.Length));
                    // The status is compared with STATUS_OK (1000); any of the 3000-range STATUS_
                    // values, or any other number, takes the failure branch.
                    if (STATUS_OK != result.GetStatus())
                    {
                        string messsage = "Request failed: " + Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription() + "\n\n";
                        success = false;
                    }
                    else
                    {
                        // The reply text is not compared with the text that was sent, so any reply
                        // with an OK status counts as success.
                        string message = result.GetDataBuffer();
                        success = true;
                    }
                }

            }
            // success starts false and is set to true only in the OK branch, so a Connect that
            // returns false goes straight to returning false.
            return success;
        }
        /// <summary>
        /// Returns an open LimeConnection built from the configured connection string, or null when
        /// Connect reports failure. The caller owns a non-null result and must dispose it, for
        /// example with a using block, because this class keeps no reference to it. Callers must
        /// check for null before sending requests.
        /// </summary>
        public static LimeConnection GetConnection()
        {
            // The string is read before the timeout is set. If reading the configuration throws,
            // the exception reaches the caller and no connection is returned.
            string constring = GetConstring();
            LimeConnection conn = new LimeConnection();
            conn.SetTimeout(300);
            if (!conn.Connect(constring))
            {
                // A failed connect is reported to the caller as a null return, not as an
                // exception.
                conn.Dispose();
                conn = null;
            }

            return conn;
        }
        /// <summary>
        /// Turns the AccConnection app setting into the string passed to LimeConnection.Connect.
        /// The setting has six semicolon-separated segments; each keeps a fixed-length prefix, has
        /// the rest wrapped in double quotes, and is joined to the next with a single space.
        /// Segment positions are fixed as indexes 0 to 5 in order, and anything after the sixth
        /// segment is ignored.
        /// </summary>
        public static string GetConstring()
        {
            // ConfigurationUserLevel.None opens the executable's own .config file rather than
            // per-user settings. The file is opened again on every call, so an edited value is
            // used at the next connection attempt.
            Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            KeyValueConfigurationElement con = cfg.AppSettings.Settings["AccConnection"];
            // If the AccConnection key is absent, con is null and this line throws
            // NullReferenceException.
            string constr = con.Value;

            char[] delimiter = { ';' };
            // Split keeps empty entries, so a trailing semicolon only adds an empty seventh
            // segment, which is never read. Fewer than six segments make one of the indexing lines
            // below throw IndexOutOfRangeException. A semicolon inside a value would also split
            // it, so values cannot contain one.
            string[] settings = constr.Split(delimiter);

            string dll = settings[0];
            // Inserts a double quote after the first three characters, closes the quote at the end
            // and appends a space as the separator. For the segment abcdef, the result is abc"def"
            // followed by one space. A segment shorter than three characters makes Substring throw
            // ArgumentOutOfRangeException.
            dll = dll.Substring(0, 3) + "\"" + dll.Substring(3) + "\" ";

            string server = settings[1];
            // Same pattern with a five-character prefix: abcdefgh becomes abcde"fgh" followed by a
            // space.
            server = server.Substring(0, 5) + "\"" + server.Substring(5) + "\" ";

            string client = settings[2];
            client = client.Substring(0, 5) + "\"" + client.Substring(5) + "\" ";

            string alias = settings[3];
            // Uses a nine-character prefix. Each prefix length is tied to the segment's position,
            // so reordering the segments in the setting puts the opening quote in the wrong place.
            alias = alias.Substring(0, 9) + "\"" + alias.Substring(9) + "\" ";

            string username = settings[4];
            // Uses an eight-character prefix, following the same pattern as the segments above.
            username = username.Substring(0, 8) + "\"" + username.Substring(8) + "\" ";

            string password = settings[5];
            // The last segment gets a closing quote but no trailing space, so the joined string
            // ends with a quote. A double quote already inside any value is not escaped.
            password = password.Substring(0, 5) + "\"" + password.Substring(5) + "\"";

            // Joins the pieces in the order they were read, each already carrying its own trailing
            // space. Example: the setting aaa1;bbbbb2;ccccc3;ddddddddd4;eeeeeeee5;fffff6 becomes
            // aaa"1" bbbbb"2" ccccc"3" ddddddddd"4" eeeeeeee"5" fffff"6".
            constr = dll + server + client + alias + username + password;

            return constr;
        }

        /// <summary>
        /// TestConnection compares LimeResult.GetStatus against this value and treats only it as
        /// success.
        /// </summary>
        public const int STATUS_OK = 1000;

        /// <summary>
        /// These statuses form the 3000 band and overlap the ERROR_DUPLICATE_ codes 3000 to 3015,
        /// so a bare number cannot be mapped to a name without knowing which family it came from.
        /// CreateErrorMessageList never includes these constants because they lack the ERROR_
        /// prefix.
        /// </summary>
        public const int STATUS_INVALID_PROTOCOL_ID = 3000;
        public const int STATUS_INVALID_PROTOCOL_VERSION = 3001;
        public const int STATUS_AUTH_FAILED = 3002;
        public const int STATUS_AUTH_REQUIRED = 3003;
        public const int STATUS_ACCESS_DENIED = 3004;
        public const int STATUS_INVALID_PACKET = 3005;
        public const int STATUS_INVALID_SECTION = 3006;
        public const int STATUS_UNKNOWN_SECTION = 3007;
        public const int STATUS_PACKET_TOO_LARGE = 3008;
        public const int STATUS_SECTION_TOO_LARGE = 3009;
        public const int STATUS_TOO_MANY_SECTIONS = 3010;
        public const int STATUS_CONNECTION_TIMEOUT = 3011;
        public const int STATUS_CONNECTION_ERROR = 3012;
        public const int STATUS_CONNECTION_CLOSED = 3013;
        public const int STATUS_UNSUPPORTED_SERVER_CAPABILITY = 3014;
        public const int STATUS_UNSUPPORTED_CLIENT_CAPABILITY = 3015;

        /// <summary>
        /// Error codes are grouped in bands of one thousand, from 0 to 24002. Every one is an int
        /// const so that the cast in CreateErrorMessageList succeeds, and ERROR_NONE at 0 is listed
        /// along with the rest.
        /// </summary>
        public const int ERROR_NONE = 0;
        public const int ERROR_SERVER_ERROR = 1;
        public const int ERROR_INVALID_XML_SYNTAX = 2;
        public const int ERROR_INVALID_XML = 3;
        public const int ERROR_INVALID_REQUEST = 4;
        public const int ERROR_DATABASE = 5;
        public const int ERROR_REQUEST_FAILED = 6;
        public const int ERROR_NO_DEFAULT_CURRENCY = 7;
        public const int ERROR_NO_ENTITY_ID = 8;
        public const int ERROR_UNKNOWN = 9;
        public const int ERROR_UNKNOWN_FUNCTION = 10;
        public const int ERROR_UNKNOWN_ENCODING = 11;
        /// <summary>
        /// The REQUIRE_ codes run from 1000 upward. The INVALID_ band at 2000 mostly mirrors them
        /// plus 1000, but not throughout: ERROR_REQUIRE_PRIORITY is 1036 while 2036 is
        /// ERROR_INVALID_POSITION, and ERROR_REQUIRE_TAXONPURCHASE is 1046 while 2046 is
        /// ERROR_INVALID_TRANSACTIONID. Never derive one code from another by arithmetic.
        /// </summary>
        public const int ERROR_REQUIRE_ACCOUNTNUMBER = 1000;
        public const int ERROR_REQUIRE_ACCOUNTTYPE = 1001;
        public const int ERROR_REQUIRE_ACTIVE = 1002;
        public const int ERROR_REQUIRE_AMOUNT = 1003;
        public const int ERROR_REQUIRE_ATTRIBUTE = 1004;
        public const int ERROR_REQUIRE_BANKACCOUNT = 1005;
        public const int ERROR_REQUIRE_BARCODE = 1006;
        public const int ERROR_REQUIRE_CATEGORY = 1007;
        public const int ERROR_REQUIRE_CLIENTCODE = 1008;
        public const int ERROR_REQUIRE_CODE = 1009;
        public const int ERROR_REQUIRE_CONTACTID = 1010;
        public const int ERROR_REQUIRE_CONTRAACCOUNT = 1011;
        public const int ERROR_REQUIRE_CONTRAACCOUNTNUMBER = 1012;
        public const int ERROR_REQUIRE_CONTRACONSTRAINT = 1013;
        public const int ERROR_REQUIRE_CREDITAMOUNT = 1014;
        public const int ERROR_REQUIRE_CURRENCY = 1015;
        public const int ERROR_REQUIRE_DATE = 1016;
        public const int ERROR_REQUIRE_DEBITAMOUNT = 1017;
        public const int ERROR_REQUIRE_DESCRIPTION = 1018;
        public const int ERROR_REQUIRE_ENDDATE = 1019;
        public const int ERROR_REQUIRE_ENTITY = 1020;
        public const int ERROR_REQUIRE_FINCATEGORY = 1021;
        public const int ERROR_REQUIRE_ID = 1022;
        public const int ERROR_REQUIRE_INVENTORYITEM = 1023;
        public const int ERROR_REQUIRE_INVOICE = 1024;
        public const int ERROR_REQUIRE_INVOICEID = 1025;
        public const int ERROR_REQUIRE_INVOICENUMBER = 1026;
        public const int ERROR_REQUIRE_ITEM = 1027;
        public const int ERROR_REQUIRE_JOURNALID = 1028;
        public const int ERROR_REQUIRE_KEY = 1029;
        public const int ERROR_REQUIRE_LONGDESCRIPTION = 1030;
        public const int ERROR_REQUIRE_MARK = 1031;
        public const int ERROR_REQUIRE_NAME = 1032;
        public const int ERROR_REQUIRE_PASSWORD = 1033;
        public const int ERROR_REQUIRE_PAYMENT = 1034;
        public const int ERROR_REQUIRE_PAYMENTALLOCATION = 1035;
        public const int ERROR_REQUIRE_PRIORITY = 1036;
        public const int ERROR_REQUIRE_PURCHASEORDERNUMBER = 1037;
        public const int ERROR_REQUIRE_REFERENCE = 1038;
        public const int ERROR_REQUIRE_REPORTCATEGORY = 1039;
        public const int ERROR_REQUIRE_RETURN = 1040;
        public const int ERROR_REQUIRE_SELLINGPRICE = 1041;
        public const int ERROR_REQUIRE_SHORTDESCRIPTION = 1042;
        public const int ERROR_REQUIRE_STARTDATE = 1043;
        public const int ERROR_REQUIRE_SUPPLIER = 1044;
        public const int ERROR_REQUIRE_SUPPLIERCODE = 1045;
        public const int ERROR_REQUIRE_TAXONPURCHASE = 1046;
        public const int ERROR_REQUIRE_TAXONSALE = 1047;
        public const int ERROR_REQUIRE_TAXTYPE = 1048;
        public const int ERROR_REQUIRE_TRANSACTIONID = 1049;
        public const int ERROR_REQUIRE_TYPE = 1050;
        public const int ERROR_REQUIRE_VALUE = 1051;
        public const int ERROR_REQUIRE_VATAMOUNT = 1052;
        public const int ERROR_REQUIRE_VATTYPE = 1053;
        public const int ERROR_REQUIRE_JOURNALNAME = 1054;
        public const int ERROR_REQUIRE_PARENT = 1055;
        public const int ERROR_REQUIRE_QUOTATION = 1056;
        public const int ERROR_REQUIRE_CREDITNOTE = 1057;
        public const int ERROR_REQUIRE_CREDITNOTEID = 1058;
        public const int ERROR_REQUIRE_QUOTATIONNUMBER = 1059;
        public const int ERROR_REQUIRE_PRICE = 1060;
        public const int ERROR_REQUIRE_QUANTITY = 1061;
        public const int ERROR_REQUIRE_ITEMCODE = 1062;
        public const int ERROR_REQUIRE_CONTENT = 1063;
        public const int ERROR_REQUIRE_SCRIPTRESROUCENAME = 1064;
        public const int ERROR_REQUIRE_PERIODTYPE = 1065;
        public const int ERROR_REQUIRE_RECURRINGINVOICEID = 1066;
        public const int ERROR_REQUIRE_ITEM_TYPE = 1067;
        public const int ERROR_REQUIRE_ASSETREGISTERCATEGORY = 1068;
        public const int ERROR_REQUIRE_NUMBER = 1069;
        public const int ERROR_REQUIRE_WARRANTYEXPIRATIONDATE = 1070;
        public const int ERROR_REQUIRE_PURCHASEPRICE = 1071;
        public const int ERROR_REQUIRE_PURCHASEDATE = 1072;
        public const int ERROR_REQUIRE_SALVAGEVALUE = 1073;
        public const int ERROR_REQUIRE_ACCUMULATEDDEPRECIATION = 1074;
        public const int ERROR_REQUIRE_BOOKVALUE = 1075;
        public const int ERROR_REQUIRE_DISPOSALDATE = 1076;
        public const int ERROR_REQUIRE_ASSETREGISTERNUMBER = 1077;
        public const int ERROR_REQUIRE_GROUP = 1078;
        public const int ERROR_REQUIRE_SCRIPTTYPE = 1079;
        public const int ERROR_REQUIRE_BANKSTATEMENTBALANCE = 1080;
        public const int ERROR_REQUIRE_SOURCEBOOKSET = 1081;
        public const int ERROR_REQUIRE_BOOKSET = 1082;
        public const int ERROR_REQUIRE_SALESREPRESENTATIVE = 1083;
        public const int ERROR_REQUIRE_SALESREPRESENTATIVEGROUP = 1084;
        public const int ERROR_REQUIRE_FINANCIALYEARSTART = 1085;
        public const int ERROR_REQUIRE_SENDER = 1086;
        public const int ERROR_REQUIRE_RECIPIENT = 1087;
        public const int ERROR_REQUIRE_OUTPUTLOCATION = 1088;
        public const int ERROR_REQUIRE_STOREDFILEID = 1089;
        public const int ERROR_REQUIRE_EMAILTEMPLATE = 1090;
        public const int ERROR_REQUIRE_BOOKSET_NAME = 1091;
        public const int ERROR_REQUIRE_USERNAME = 1092;
        public const int ERROR_REQUIRE_TARGET = 1093;
        public const int ERROR_REQUIRE_BRANCHCODE = 1094;
        public const int ERROR_REQUIRE_EMPLOYEECODE = 1095;
        public const int ERROR_REQUIRE_RECEIPT = 1096;
        public const int ERROR_REQUIRE_PAYMENTTYPE = 1097;
        public const int ERROR_REQUIRE_ADDRESSNAME = 1098;
        public const int ERROR_REQUIRE_FIRST_NAME = 1099;
        public const int ERROR_REQUIRE_LAST_NAME = 1100;
        public const int ERROR_REQUIRE_TITLE = 1101;
        public const int ERROR_REQUIRE_DATE_OF_BIRTH = 1102;
        public const int ERROR_REQUIRE_GENDER = 1103;
        public const int ERROR_REQUIRE_MARITAL_STATUS = 1104;
        public const int ERROR_REQUIRE_CELL_NUMBER = 1105;
        public const int ERROR_REQUIRE_TEL_NUMBER = 1106;
        public const int ERROR_REQUIRE_EMAILADDRESS = 1107;
        public const int ERROR_REQUIRE_TAXNUMBER = 1108;
        public const int ERROR_REQUIRE_EMPLOYMENTSTART = 1109;
        public const int ERROR_REQUIRE_EMPLOYMENTEND = 1110;
        public const int ERROR_REQUIRE_BANKDETAILNAME = 1111;
        public const int ERROR_REQUIRE_BANKDETAILBRANCH = 1112;
        public const int ERROR_REQUIRE_BANKDETAILACCNO = 1113;
        public const int ERROR_REQUIRE_NOTES = 1114;
        public const int ERROR_REQUIRE_COLOR_CODE = 1115;
        public const int ERROR_REQUIRE_ACTIVITYCODE = 1116;
        public const int ERROR_REQUIRE_BOOKINGID = 1117;
        public const int ERROR_REQUIRE_ADDRESSTYPE = 1118;
        public const int ERROR_REQUIRE_CONTACTDETAILNAME = 1119;
        public const int ERROR_REQUIRE_DATEOFBIRTH = 1120;
        public const int ERROR_REQUIRE_STARTTIME = 1121;
        public const int ERROR_REQUIRE_ENDTIME = 1122;
        public const int ERROR_REQUIRE_POSITION = 1123;
        public const int ERROR_REQUIRE_FINANCIALYEAREND = 1124;

        /// <summary>
        /// ERROR_INVALID_BARCODE and ERROR_INVALID_BANKACCOUNT sit at 2005 and 2006, the opposite
        /// order from their REQUIRE_ counterparts at 1006 and 1005. This band ends at 2123, while
        /// the REQUIRE_ band reaches 1124.
        /// </summary>
        public const int ERROR_INVALID_ACCOUNTNUMBER = 2000;
        public const int ERROR_INVALID_ACCOUNTTYPE = 2001;
        public const int ERROR_INVALID_ACTIVE = 2002;
        public const int ERROR_INVALID_AMOUNT = 2003;
        public const int ERROR_INVALID_ATTRIBUTE = 2004;
        public const int ERROR_INVALID_BARCODE = 2005;
        public const int ERROR_INVALID_BANKACCOUNT = 2006;
        public const int ERROR_INVALID_CATEGORY_VALUE = 2007;
        public const int ERROR_INVALID_CLIENTCODE = 2008;
        public const int ERROR_INVALID_CODE = 2009;
        public const int ERROR_INVALID_CONTACTID = 2010;
        public const int ERROR_INVALID_CONTRAACCOUNT = 2011;
        public const int ERROR_INVALID_CONTRAACCOUNTNUMBER = 2012;
        public const int ERROR_INVALID_CONTRACONSTRAINT = 2013;
        public const int ERROR_INVALID_CREDITAMOUNT = 2014;
        public const int ERROR_INVALID_CURRENCY = 2015;
        public const int ERROR_INVALID_DATE = 2016;
        public const int ERROR_INVALID_DEBITAMOUNT = 2017;
        public const int ERROR_INVALID_DESCRIPTION = 2018;
        public const int ERROR_INVALID_ENDDATE = 2019;
        public const int ERROR_INVALID_ENTITY = 2020;
        public const int ERROR_INVALID_FINCATEGORY = 2021;
        public const int ERROR_INVALID_ID = 2022;
        public const int ERROR_INVALID_INVENTORYITEM = 2023;
        public const int ERROR_INVALID_INVOICE = 2024;
        public const int ERROR_INVALID_INVOICEID = 2025;
        public const int ERROR_INVALID_INVOICENUMBER = 2026;
        public const int ERROR_INVALID_ITEM = 2027;
        public const int ERROR_INVALID_JOURNALID = 2028;
        public const int ERROR_INVALID_KEY = 2029;
        public const int ERROR_INVALID_LONGDESCRIPTION = 2030;
        public const int ERROR_INVALID_MARK = 2031;
        public const int ERROR_INVALID_NAME = 2032;
        public const int ERROR_INVALID_PASSWORD = 2033;
        public const int ERROR_INVALID_PAYMENT = 2034;
        public const int ERROR_INVALID_PAYMENTALLOCATION = 2035;
        public const int ERROR_INVALID_POSITION = 2036;
        public const int ERROR_INVALID_PURCHASEORDERNUMBER = 2037;
        public const int ERROR_INVALID_REFERENCE = 2038;
        public const int ERROR_INVALID_REPORTCATEGORY = 2039;
        public const int ERROR_INVALID_RETURN = 2040;
        public const int ERROR_INVALID_SELLINGPRICE = 2041;
        public const int ERROR_INVALID_SHORTDESCRIPTION = 2042;
        public const int ERROR_INVALID_STARTDATE = 2043;
        public const int ERROR_INVALID_SUPPLIER = 2044;
        public const int ERROR_INVALID_SUPPLIERCODE = 2045;
        public const int ERROR_INVALID_TRANSACTIONID = 2046;
        public const int ERROR_INVALID_TAXONPURCHASE = 2047;
        public const int ERROR_INVALID_TAXONSALE = 2048;
        public const int ERROR_INVALID_TAXTYPE = 2049;
        public const int ERROR_INVALID_TYPE = 2050;
        public const int ERROR_INVALID_VALUE = 2051;
        public const int ERROR_INVALID_VATAMOUNT = 2052;
        public const int ERROR_INVALID_VATTYPE = 2053;
        public const int ERROR_INVALID_JOURNALNAME = 2054;
        public const int ERROR_INVALID_PARENT = 2055;
        public const int ERROR_INVALID_QUOTATION = 2056;
        public const int ERROR_INVALID_CREDITNOTE = 2057;
        public const int ERROR_INVALID_CREDITNOTEID = 2058;
        public const int ERROR_INVALID_QUOTATIONNUMBER = 2059;
        public const int ERROR_INVALID_PRICE = 2060;
        public const int ERROR_INVALID_QUANTITY = 2061;
        public const int ERROR_INVALID_ITEMCODE = 2062;
        public const int ERROR_INVALID_CONTENT = 2063;
        public const int ERROR_INVALID_SCRIPTRESROUCENAME = 2064;
        public const int ERROR_INVALID_PERIODTYPE = 2065;
        public const int ERROR_INVALID_RECURRINGINVOICEID = 2066;
        public const int ERROR_INVALID_ITEM_TYPE = 2067;
        public const int ERROR_INVALID_ASSETREGISTERCATEGORY = 2068;
        public const int ERROR_INVALID_NUMBER = 2069;
        public const int ERROR_INVALID_WARRANTYEXPIRATIONDATE = 2070;
        public const int ERROR_INVALID_PURCHASEPRICE = 2071;
        public const int ERROR_INVALID_PURCHASEDATE = 2072;
        public const int ERROR_INVALID_SALVAGEVALUE = 2073;
        public const int ERROR_INVALID_ACCUMULATEDDEPRECIATION = 2074;
        public const int ERROR_INVALID_BOOKVALUE = 2075;
        public const int ERROR_INVALID_DISPOSALDATE = 2076;
        public const int ERROR_INVALID_ASSETREGISTERNUMBER = 2077;
        public const int ERROR_INVALID_GROUP = 2078;
        public const int ERROR_INVALID_SCRIPTTYPE = 2079;
        public const int ERROR_INVALID_BANKSTATEMENTBALANCE = 2080;
        public const int ERROR_INVALID_SOURCEBOOKSET = 2081;
        public const int ERROR_INVALID_BOOKSET = 2082;
        public const int ERROR_INVALID_SALESREPRESENTATIVE = 2083;
        public const int ERROR_INVALID_SALESREPRESENTATIVEGROUP = 2084;
        public const int ERROR_INVALID_FINANCIALYEARSTART = 2085;
        public const int ERROR_INVALID_SENDER = 2086;
        public const int ERROR_INVALID_RECIPIENT = 2087;
        public const int ERROR_INVALID_OUTPUTLOCATION = 2088;
        public const int ERROR_INVALID_STOREDFILEID = 2089;
        public const int ERROR_INVALID_EMAILTEMPLATE = 2090;
        public const int ERROR_INVALID_BOOKSET_NAME = 2091;
        public const int ERROR_INVALID_USERNAME = 2092;
        public const int ERROR_INVALID_TARGET = 2093;
        public const int ERROR_INVALID_BRANCHCODE = 2094;
        public const int ERROR_INVALID_EMPLOYEECODE = 2095;
        public const int ERROR_INVALID_RECEIPT = 2096;
        public const int ERROR_INVALID_PAYMENTTYPE = 2097;
        public const int ERROR_INVALID_ADDRESSNAME = 2098;
        public const int ERROR_INVALID_FIRST_NAME = 2099;
        public const int ERROR_INVALID_LAST_NAME = 2100;
        public const int ERROR_INVALID_TITLE = 2101;
        public const int ERROR_INVALID_DATE_OF_BIRTH = 2102;
        public const int ERROR_INVALID_GENDER = 2103;
        public const int ERROR_INVALID_MARITAL_STATUS = 2104;
        public const int ERROR_INVALID_CELL_NUMBER = 2105;
        public const int ERROR_INVALID_TEL_NUMBER = 2106;
        public const int ERROR_INVALID_EMAILADDRESS = 2107;
        public const int ERROR_INVALID_TAXNUMBER = 2108;
        public const int ERROR_INVALID_EMPLOYMENTSTART = 2109;
        public const int ERROR_INVALID_EMPLOYMENTEND = 2110;
        public const int ERROR_INVALID_BANKDETAILNAME = 2111;
        public const int ERROR_INVALID_BANKDETAILBRANCH = 2112;
        public const int ERROR_INVALID_BANKDETAILACCNO = 2113;
        public const int ERROR_INVALID_NOTES = 2114;
        public const int ERROR_INVALID_COLOR_CODE = 2115;
        public const int ERROR_INVALID_ACTIVITYCODE = 2116;
        public const int ERROR_INVALID_BOOKINGID = 2117;
        public const int ERROR_INVALID_ADDRESSTYPE = 2118;
        public const int ERROR_INVALID_CONTACTDETAILNAME = 2119;
        public const int ERROR_INVALID_DATEOFBIRTH = 2120;
        public const int ERROR_INVALID_STARTTIME = 2121;
        public const int ERROR_INVALID_ENDTIME = 2122;
        public const int ERROR_INVALID_FINANCIALYEAREND = 2123;

        /// <summary>
        /// The duplicate-entity codes use 3000 to 3019, with ERROR_UNKNOWN_DUPLICATE right after at
        /// 3020. The numbers in this band match those of the STATUS_ constants.
        /// </summary>
        public const int ERROR_DUPLICATE_FINCATEGORY = 3000;
        public const int ERROR_DUPLICATE_CLIENT = 3001;
        public const int ERROR_DUPLICATE_SUPPLIER = 3002;
        public const int ERROR_DUPLICATE_ACCOUNT = 3003;
        public const int ERROR_DUPLICATE_BOOKSET = 3004;
        public const int ERROR_DUPLICATE_INVENTORY_ITEM = 3005;
        public const int ERROR_DUPLICATE_TAXTYPE = 3006;
        public const int ERROR_DUPLICATE_BANKACCOUNT = 3007;
        public const int ERROR_DUPLICATE_REPORTCATEGORY = 3008;
        public const int ERROR_DUPLICATE_ASSETREGISTERCATEGORY = 3009;
        public const int ERROR_DUPLICATE_GROUP = 3010;
        public const int ERROR_DUPLICATE_SALESREPRESENTATIVE = 3011;
        public const int ERROR_DUPLICATE_SALESREPRESENTATIVEGROUP = 3012;
        public const int ERROR_DUPLICATE_EMAILTEMPLATE = 3013;
        public const int ERROR_DUPLICATE_BRANCH_CODE = 3014;
        public const int ERROR_DUPLICATE_BRANCH_NAME = 3015;
        public const int ERROR_DUPLICATE_EMPLOYEE = 3016;
        public const int ERROR_DUPLICATE_ADDRESSNAME = 3017;
        public const int ERROR_DUPLICATE_EMPLOYEE_CODE = 3018;
        public const int ERROR_DUPLICATE_CONTACTDETAIL_NAME = 3019;

        public const int ERROR_UNKNOWN_DUPLICATE = 3020;

        /// <summary>
        /// Lookup codes for unknown records run from 4000 to 4040. ERROR_UNKNOWN and
        /// ERROR_UNKNOWN_FUNCTION, at 9 and 10 in the first band, share the prefix but are separate
        /// codes.
        /// </summary>
        public const int ERROR_UNKNOWN_CLIENT = 4000;
        public const int ERROR_UNKNOWN_ACCOUNT = 4001;
        public const int ERROR_UNKNOWN_DISCOUNTACCOUNT = 4002;
        public const int ERROR_UNKNOWN_INTERESTACCOUNT = 4003;
        public const int ERROR_UNKNOWN_CLIENTCONTROLACCOUNT = 4004;
        public const int ERROR_UNKNOWN_CONTROLACCOUNT = 4005;
        public const int ERROR_UNKNOWN_CONTRAACCOUNT = 4006;
        public const int ERROR_UNKNOWN_SUPPLIER = 4007;
        public const int ERROR_UNKNOWN_ACCOUNTSUBTYPE = 4008;
        public const int ERROR_UNKNOWN_FINCATEGORY = 4009;
        public const int ERROR_UNKNOWN_PURCHASE_ORDER = 4010;
        public const int ERROR_UNKNOWN_JOURNAL = 4011;
        public const int ERROR_UNKNOWN_INVENTORYITEM = 4012;
        public const int ERROR_UNKNOWN_INVOICE = 4013;
        public const int ERROR_UNKNOWN_INVOICENUMBER = 4014;
        public const int ERROR_UNKNOWN_TAXTYPE = 4015;
        public const int ERROR_UNKNOWN_CONFIGURATION = 4016;
        public const int ERROR_UNKNOWN_BANKACCOUNT = 4017;
        public const int ERROR_UNKNOWN_PAYMENTTYPE = 4018;
        public const int ERROR_UNKNOWN_PAYMENT = 4019;
        public const int ERROR_UNKNOWN_INVOICEID = 4020;
        public const int ERROR_UNKNOWN_RETURN = 4021;
        public const int ERROR_UNKNOWN_CREDITNOTE = 4022;
        public const int ERROR_UNKNOWN_REPORTCATEGORY = 4023;
        public const int ERROR_UNKNOWN_ACCOUNTTYPE = 4024;
        public const int ERROR_UNKNOWN_ITEMCODE = 4025;
        public const int ERROR_UNKNOWN_QUOTATIONNUMBER = 4026;
        public const int ERROR_UNKNOWN_RECURRINGINVOICE = 4027;
        public const int ERROR_UNKNOWN_ASSETREGISTERCATEGORY = 4028;
        public const int ERROR_UNKNOWN_ASSETREGISTERTYPE = 4029;
        public const int ERROR_UNKNOWN_ASSETREGISTERNUMBER = 4030;
        public const int ERROR_UNKNOWN_GROUP = 4031;
        public const int ERROR_UNKNOWN_SALESREPRESENTATIVE = 4032;
        public const int ERROR_UNKNOWN_SALESREPRESENTATIVEGROUP = 4033;
        public const int ERROR_UNKNOWN_STOREDFILE = 4034;
        public const int ERROR_UNKNOWN_EMAILTEMPLATE = 4035;
        public const int ERROR_UNKNOWN_BOOKSET = 4036;
        public const int ERROR_UNKNOWN_BRANCH = 4037;
        public const int ERROR_UNKNOWN_EMPLOYEE = 4038;
        public const int ERROR_UNKNOWN_BOOKINGACTIVITY = 4039;
        public const int ERROR_UNKNOWN_BOOKING = 4040;

        public const int ERROR_REQUIRE_DEBIT_XOR_CREDIT = 5000;

        /// <summary>
        /// Batch codes mix suffixes within one band: ERROR_REQUIRE_BATCHNAME and
        /// ERROR_DUPLICATE_BATCH sit at 6001 and 6002, outside the REQUIRE_ and DUPLICATE_ bands
        /// used for other records.
        /// </summary>
        public const int ERROR_BATCH_NOT_FOUND = 6000;
        public const int ERROR_REQUIRE_BATCHNAME = 6001;
        public const int ERROR_DUPLICATE_BATCH = 6002;

        public const int ERROR_SCRIPT_NOT_FOUND = 7000;
        public const int ERROR_DUPLICATE_SCRIPT = 7001;
        public const int ERROR_INVALID_PREPROCESSOR_DIRECTIVE = 7002;
        public const int ERROR_UNKNOWN_SCRIPT = 7003;
        public const int ERROR_UNKNOWN_SCRIPT_RESOURCE_TYPE = 7004;
        public const int ERROR_DUPLICATE_SCRIPT_RESOURCE = 7005;
        public const int ERROR_UNKNOWN_SCRIPT_RESOURCE = 7006;
        public const int ERROR_SCRIPT_FAILED = 7007;

        public const int ERROR_UNBALANCED_TRANSACTION = 8000;
        public const int ERROR_CONTRA_CONSTRAINT_VIOLATED = 8001;

        public const int ERROR_INVALID_FILTER = 9000;
        public const int ERROR_INVALID_FILTER_FIELD = 9001;
        public const int ERROR_INVALID_FILTER_OPERATOR = 9002;
        public const int ERROR_INVALID_FILTER_VALUE = 9003;
        public const int ERROR_UNSUPORTED_FILTER = 9004;

        public const int ERROR_INVALID_SORT_ATTRIBUTE = 10000;
        public const int ERROR_INVALID_SORT_ORDER = 10001;

        public const int ERROR_UNKNOWN_USER = 11000;
        public const int ERROR_USERNAME_RESERVED = 11001;
        public const int ERROR_DUPLICATE_USER = 11002;
        public const int ERROR_USER_REMOVAL_FAILED = 11003;

        public const int ERROR_INVOICE_PROCESSED = 12000;
        public const int ERROR_INVOICE_NOT_PROCESSED = 12001;
        public const int ERROR_INVOICE_HAS_NO_ITEMS = 12002;
        public const int ERROR_INVOICE_HAS_ZERO_TOTAL = 12003;

        /// <summary>
        /// Some bands start at x000 and others at x001, for example 12000 here versus 13001, so the
        /// first code of a band cannot be assumed.
        /// </summary>
        public const int ERROR_CREDIT_NOTE_PROCESSED = 13001;
        public const int ERROR_CREDIT_NOTE_NOT_PROCESSED = 13002;
        public const int ERROR_CREDIT_NOTE_HAS_NOT_ITEMS = 13003;

        public const int ERROR_INSUFFICIENT_STOCK = 14001;

        public const int ERROR_ACCOUNT_IN_USE = 15001;

        public const int ERROR_ACCOUNT_NUMBER_MASK_MISMATCH = 16001;

        public const int ERROR_REQUIRE_CLNT_INVOICE_MASK = 17001;
        public const int ERROR_REQUIRE_SPLR_INVOICE_MASK = 17002;
        public const int ERROR_INVALID_SPLR_INVOICE_SCRIPT_CONFIG = 17003;
        public const int ERROR_INVALID_CLNT_INVOICE_SCRIPT_CONFIG = 17004;
        public const int ERROR_INVALID_QUOTATION_SCRIPT_CONFIG = 17005;
        public const int ERROR_INVALID_CLIENT_STATEMENT_SCRIPT_CONFIG = 17006;
        public const int ERROR_INVALID_LEDGER_STATEMENT_SCRIPT_CONFIG = 17007;
        public const int ERROR_INVALID_CLNT_CREDIT_NOTE_SCRIPT_CONFIG = 17008;
        public const int ERROR_INVALID_SPLR_CREDIT_NOTE_SCRIPT_CONFIG = 17009;
        public const int ERROR_INVALID_BOOKING_NUMBER_FORMAT_CONFIG = 17010;
        public const int ERROR_INVALID_DRAFT_CLIENT_INVOICE_NUMBER_FORMAT = 17011;
        public const int ERROR_INVALID_DRAFT_SUPPLIER_INVOICE_NUMBER_FORMAT = 17012;

        public const int ERROR_ROOT_ACCESS_REQUIRED = 18000;

        public const int ERROR_INSUFFICIENT_RECEIPTS_FOR_ALLOCATION = 19001;
        public const int ERROR_INVOICE_RECEIPT_OVERALLOCATION = 19002;
        public const int ERROR_INSUFFICIENT_PAYMENTS_FOR_ALLOCATION = 19003;
        public const int ERROR_INVOICE_PAYMENT_OVERALLOCATION = 19004;
        public const int ERROR_INVOICE_RECEIPT_UNDERALLOCATION = 19005;
        public const int ERROR_INVOICE_PAYMENT_UNDERALLOCATION = 19006;

        public const int ERROR_REPORTCATEGORY_HAS_CHILDREN = 20001;
        public const int ERROR_REPORTCATEGORY_HAS_ACCOUNTS = 20002;

        public const int ERROR_CLIENT_CREDIT_LIMIT_EXCEEDED = 21001;
        public const int ERROR_SUPPLIER_CREDIT_LIMIT_EXCEEDED = 22001;

        public const int ERROR_BOOKING_ALREADY_HAS_INVOICE = 23001;
        public const int ERROR_BOOKING_HAS_INVOICE = 23002;
        public const int ERROR_DUPLICATE_BOOKING = 23003;
        public const int ERROR_BOOKING_CANNOT_BE_CANCELLED = 23004;
        public const int ERROR_DUPLICATE_BOOKING_ACTIVITY = 23005;
        public const int ERROR_BOOKING_IS_CANCELLED = 23006;
        public const int ERROR_BOOKING_CLIENT_CODE_DIFFERENT = 23007;

        public const int ERROR_PAYMENT_HAS_ZERO_TOTAL = 24001;
        public const int ERROR_RECEIPT_HAS_ZERO_TOTAL = 24002;

        /// <summary>
        /// Data holder for one CreateErrorMessageList entry. ErrorMessage holds the constant's
        /// field name, such as ERROR_INVALID_DATE, rather than readable text, and ErrorCode holds
        /// its value, 2016 for that name. Because the class is nested, outside code refers to it as
        /// LLConnection.ErrorMessages.
        /// </summary>
        public class ErrorMessages
        {
            public string ErrorMessage { get; set; }
            public int ErrorCode { get; set; }

            /// <summary>
            /// Until CreateErrorMessageList assigns them, ErrorMessage is null and ErrorCode is 0.
            /// </summary>
            public ErrorMessages()
            {

            }
        }
    }
}
