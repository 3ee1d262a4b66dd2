/*
 * Wraps a remote request/reply API behind static methods. Each method builds an XML request
 * string, sends it over the supplied LimeConnection, treats status 1000 as success, parses the
 * reply with LINQ to XML and maps elements onto plain data classes. ListScripts,
 * GetScriptVariables and GetScript read script metadata and declared inputs. ExecuteScript and
 * ExecuteScriptCSV run a named script with caller-supplied name/value pairs and return the
 * base64-decoded output bytes. ListTransactionsGLData fetches one account's transactions for a
 * date range. A status other than 1000 yields an empty list, a blank object or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Security;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using MelvinixDataLib;


namespace NorlaNo.Classes
{
    public static class Scripts
    {

        /// <summary>
        /// Script metadata mapped from reply elements. Only GetScript fills content and variables;
        /// ListScripts leaves both null.
        /// </summary>
        public class Script
        {
            public string name
            {
                get;

                set;
            }

            public string type
            {
                get;

                set;
            }

            public string category
            {
                get;

                set;
            }

            public string description
            {
                get;

                set;
            }

            public string language
            {
                get;

                set;
            }

            public string content
            {
                get;

                set;
            }

            /// <summary>
            /// Null until GetScript assigns it. From then on it is a list, which is empty when the
            /// reply had no variable elements.
            /// </summary>
            public List<ScriptVariable> variables
            {
                get;

                set;
            }
        }



        /// <summary>
        /// A script input as described by the server. Every field, defaultvalue included, is stored
        /// as the received text with no conversion by datatype.
        /// </summary>
        public class ScriptVariable
        {
            public string name
            {
                get;

                set;
            }

            public string description
            {
                get;

                set;
            }

            public string datatype
            {
                get;

                set;
            }

            public string defaultvalue
            {
                get;

                set;
            }
        }

        /// <summary>
        /// One name/value pair for ExecuteScript or ExecuteScriptCSV. Both parts are XML-escaped
        /// when the request is built, so raw text is expected here.
        /// </summary>
        public class ScriptVariables
        {
            public string name
            {
                get;

                set;
            }

            public string value
            {
                get;

                set;
            }
        }

        /// <summary>
        /// Holds one account's figures as twelve numbered amounts, a total and two percentage
        /// fields, with the rows behind them in GLTrans. None of the methods shown fill it.
        /// </summary>
        public class DataTransactionsSummary
        {
            public string GLAccountNo
            {
                get;

                set;
            }

            public string GLAccountName
            {
                get;

                set;
            }

            public string GLAccountType
            {
                get;

                set;
            }

            public double AmountM1
            {
                get;

                set;
            }

            public double AmountM2
            {
                get;

                set;
            }

            public double AmountM3
            {
                get;

                set;
            }

            public double AmountM4
            {
                get;

                set;
            }

            public double AmountM5
            {
                get;

                set;
            }

            public double AmountM6
            {
                get;

                set;
            }

            public double AmountM7
            {
                get;

                set;
            }

            public double AmountM8
            {
                get;

                set;
            }

            public double AmountM9
            {
                get;

                set;
            }

            public double AmountM10
            {
                get;

                set;
            }

            public double AmountM11
            {
                get;

                set;
            }

            public double AmountM12
            {
                get;

                set;
            }

            public double AmountMTotal
            {
                get;

                set;
            }

            public double PercOfRevenue
            {
                get;

                set;
            }

            public double PercOfExpense
            {
                get;

                set;
            }

            public List<DataTransactions> GLTrans
            {
                get;

                set;
            }

        }

        /// <summary>
        /// Has the same account and amount columns as DataTransactionsSummary, but without the
        /// percentages and the transaction list.
        /// </summary>
        public class DataTransactionsSummaryNoDetail
        {
            public string GLAccountNo
            {
                get;

                set;
            }

            public string GLAccountName
            {
                get;

                set;
            }

            public string GLAccountType
            {
                get;

                set;
            }

            public double AmountM1
            {
                get;

                set;
            }

            public double AmountM2
            {
                get;

                set;
            }

            public double AmountM3
            {
                get;

                set;
            }

            public double AmountM4
            {
                get;

                set;
            }

            public double AmountM5
            {
                get;

                set;
            }

            public double AmountM6
            {
                get;

                set;
            }

            public double AmountM7
            {
                get;

                set;
            }

            public double AmountM8
            {
                get;

                set;
            }

            public double AmountM9
            {
                get;

                set;
            }

            public double AmountM10
            {
                get;

                set;
            }

            public double AmountM11
            {
                get;

                set;
            }

            public double AmountM12
            {
                get;

                set;
            }

            public double AmountMTotal
            {
                get;

                set;
            }


        }


        /// <summary>
        /// One ledger row in the shape ListTransactionsGLData produces.
        /// </summary>
        public class DataTransactions
        {
            public string AccountNumber
            {
                get;

                set;
            }

            public string Reference
            {
                get;

                set;
            }


            public DateTime TransDate
            {
                get;

                set;
            }



            public string Description
            {
                get;

                set;
            }


            public double DebitAmount
            {
                get;

                set;
            }


            public double CreditAmount
            {
                get;

                set;
            }

            /// <summary>
            /// ListTransactionsGLData sets this as month/year without zero padding.
            /// </summary>
            public string Period
            {
                get;

                set;
            }

            public int ID
            {
                get;

                set;
            }
        }

        /// <summary>
        /// Has the DataTransactions fields plus a Cost amount.
        /// </summary>
        public class DataTransactionsTemp
        {
            public string AccountNumber
            {
                get;

                set;
            }

            public string Reference
            {
                get;

                set;
            }


            public DateTime TransDate
            {
                get;

                set;
            }



            public string Description
            {
                get;

                set;
            }


            public double DebitAmount
            {
                get;

                set;
            }


            public double CreditAmount
            {
                get;

                set;
            }

            public double Cost
            {
                get;

                set;
            }

            public string Period
            {
                get;

                set;
            }

            public int ID
            {
                get;

                set;
            }
        }
        /// <summary>
        /// Extends the DataTransactionsTemp field set with an invoice reference, an item code and
        /// an integer quantity.
        /// </summary>
        public class DataTransactionsTempCredit
        {
            public string AccountNumber
            {
                get;

                set;
            }

            public string Reference
            {
                get;

                set;
            }


            public DateTime TransDate
            {
                get;

                set;
            }



            public string Description
            {
                get;

                set;
            }


            public double DebitAmount
            {
                get;

                set;
            }


            public double CreditAmount
            {
                get;

                set;
            }

            public double Cost
            {
                get;

                set;
            }

            public string Period
            {
                get;

                set;
            }

            public int ID
            {
                get;

                set;
            }

            public string InvReference { get; set; }

            public string ItemCode { get; set; }

            public int CredQty { get; set; }
        }
        public enum ReportType
        {
            Report,
            CSVReport,
            Data
        }

        #region Functions

        /// <summary>
        /// Sends the parameterless ListScripts function and builds one Script for each script
        /// element in the reply. A failed status returns the empty list.
        /// </summary>
        public static List<Script> ListScripts(LimeAPI_MSVS2010.LimeConnection connection)
        {
            List<Script> _scripts = new List<Script>();
            // The using block disposes the caller's connection when the method ends, so the caller
            // should not count on reusing it after this call.
            using (connection)
            {
                string requestStr = "<request><function><name>ListScripts</name></function></request>";
                // The length argument is the request string's character count.
                LimeAPI_MSVS2010.LimeResult requestResult = connection.SendRequest(requestStr, Convert.ToUInt32(requestStr.Length));

                int errCode = requestResult.GetStatus();
                string errMess;

                // Only status 1000 leads to parsing. Any other status skips to the end and returns
                // the list as it stands, which is empty.
                if (requestResult.GetStatus() != 1000)
                {
                    errMess = "Request failed: " + Convert.ToString(requestResult.GetStatus()) + " " + requestResult.GetErrorDescription();
                }
                else
                {
                    string text = requestResult.GetDataBuffer();

                    // XDocument.Parse throws XmlException on a buffer that is not well-formed XML,
                    // and nothing in this method catches it.
                    XDocument xDoc = XDocument.Parse(text);

                    // Descendants matches script elements at any depth in the reply, not only
                    // direct children of the root.
                    var Scripts = from acc in xDoc.Descendants("script")
                                    select acc;

                    foreach (var item in Scripts)
                    {
                        Script script = new Script();

                        // The string cast on XElement returns null for a missing child, so absent
                        // fields become null instead of throwing.
                        script.name = (string)item.Element("name");

                        script.category = (string)item.Element("category");

                        script.description = (string)item.Element("description");

                        script.language = (string)item.Element("language");

                        script.type = (string)item.Element("type");

                        _scripts.Add(script);
                    }

                    // Close runs only on the success branch. On a failed status, disposal by the
                    // using block is the only release.
                    connection.Close();
                }
            }//end using

            return _scripts;
        }
        /// <summary>
        /// Asks for the declared inputs of one script and maps each variable element to a
        /// ScriptVariable. Returns an empty list when the status is not 1000.
        /// </summary>
        public static List<ScriptVariable> GetScriptVariables(LimeAPI_MSVS2010.LimeConnection connection, string scriptname)
        {
            List<ScriptVariable> _scriptvariables = new List<ScriptVariable>();
            using (connection)
            {
                // SecurityElement.Escape replaces the XML special characters, so a name such as
                // A&B goes out as A&amp;B and cannot break the request markup.
                string requestStr = "<request><function><name>GetScriptVariables</name><data><scriptname>" + SecurityElement.Escape(scriptname) + "</scriptname></data></function></request>";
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

                    var Variables = from acc in xDoc.Descendants("variable")
                                    select acc;

                    foreach (var item in Variables)
                    {
                        ScriptVariable variable = new ScriptVariable();

                        variable.name = (string)item.Element("name");

                        variable.datatype = (string)item.Element("datatype");

                        variable.description = (string)item.Element("description");

                        variable.defaultvalue = (string)item.Element("defaultvalue");


                        _scriptvariables.Add(variable);
                    }

                    connection.Close();
                }
            }//end using

            return _scriptvariables;

        }

        /// <summary>
        /// Fetches one script's metadata, content and variables in a single request. On a failed
        /// status it returns a Script whose fields and variables are all null.
        /// </summary>
        public static Script GetScript(LimeAPI_MSVS2010.LimeConnection connection, string scriptname)
        {
            Script _script = new Script();
            using (connection)
            {
                string requestStr = "<request><function><name>GetScript</name><data><script><name>" + SecurityElement.Escape(scriptname) + "</name></script></data></function></request>";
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

                    var Scripts = from acc in xDoc.Descendants("script")
                                    select acc;

                    // Every script element writes into the same object, so if the reply holds
                    // several, the last one's values remain.
                    foreach (var item in Scripts)
                    {

                        _script.name = (string)item.Element("name");

                        _script.category = (string)item.Element("category");

                        _script.description = (string)item.Element("description");

                        _script.language = (string)item.Element("language");

                        _script.type = (string)item.Element("type");

                        _script.content = (string)item.Element("content");

                    }

                    // The list is created before the loop, so variables is an empty list rather
                    // than null when no variable elements come back.
                    _script.variables = new List<ScriptVariable>();
                    // Variables are searched across the whole reply document, not only inside the
                    // script element read above.
                    var Variables = from acc in xDoc.Descendants("variable")
                                    select acc;
                    foreach (var item in Variables)
                    {
                        ScriptVariable variable = new ScriptVariable();
                        variable.name = (string)item.Element("name");

                        variable.datatype = (string)item.Element("datatype");

                        variable.description = (string)item.Element("description");

                        variable.defaultvalue = (string)item.Element("defaultvalue");

                        _script.variables.Add(variable);

                    }


                    connection.Close();
                }
            }//end using

            return _script;
        }

        /// <summary>
        /// Runs a script on the server with its output directed to the client. Returns the decoded
        /// output bytes, or null when the status fails, the reply contains an error, or no script
        /// element is present.
        /// </summary>
        public static byte[] ExecuteScript(LimeAPI_MSVS2010.LimeConnection connection, string scriptname, List<ScriptVariables> ScriptVariables)
        {
            byte[] returnData = null;
            

            using (connection)
            {
                // The script element is left open here. Caller variables and the fixed branch
                // variable are appended next, and the closing tags come last, so these appends
                // must keep this order.
                string requestStr = "<request><function><name>ExecuteScript</name><data><script><name>" + SecurityElement.Escape(scriptname) + "</name><outputlocation>CLIENT</outputlocation>";

                // An empty list sends no caller variables. A null list throws
                // NullReferenceException when the foreach starts.
                foreach (ScriptVariables var in ScriptVariables)
                {
                    string variableXml = "<variable><name>" + SecurityElement.Escape(var.name) + "</name><value>" + SecurityElement.Escape(var.value) + "</value></variable>";
                    requestStr += variableXml;
                }
                // A fixed branchCode variable always follows the caller's variables. If the caller
                // also passes branchCode, both are sent.
                requestStr += "<variable><name>branchCode</name><value>All Branches</value></variable>";
                requestStr += "</script></data></function></request>";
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

                    // The error path is chosen when the function element carries an error element.
                    if (!text.Contains("<error>"))
                    {

                        // On success, the reply's script element carries the output as base64
                        // text.
                        XDocument xDoc = XDocument.Parse(text);

                        var BalanceSheet = from acc in xDoc.Descendants("script")
                                           select acc;
                        foreach (var item in BalanceSheet)
                        {
                            // Value concatenates all descendant text of the element.
                            // FromBase64String skips white space but throws FormatException on any
                            // other non-base64 character.
                            string b64Value = item.Value;

                            // Each script element's decode replaces the previous one, so with
                            // several elements only the last output is returned.
                            returnData = Convert.FromBase64String(b64Value);

                        }
                    }
                    else
                    {
                        XDocument xDoc = XDocument.Parse(text);

                        var BalanceSheet = from acc in xDoc.Descendants("function")
                                           select acc;

                        foreach (var item in BalanceSheet)
                        {
                            // The explicit int cast parses the error element's text as an integer.
                            int Error = (int)item.Element("error");

                            // An unknown code yields null. The looked-up text is discarded
                            // either way.
                            string ERRORDesc = PublicVariables.MyErrorMessages.Where(x => x.ErrorCode == Error).Select(x => x.ErrorMessage).FirstOrDefault();

                        }

                    }

                }
                // Unlike the listing methods, Close here runs after both the failed-status and
                // success branches.
                connection.Close();
            }//end using

            return returnData;

        }

        /// <summary>
        /// Sends the same request as ExecuteScript and also reports, through FileName, the file
        /// name attached to a CSV output element in the reply.
        /// </summary>
        public static byte[] ExecuteScriptCSV(LimeAPI_MSVS2010.LimeConnection connection, string scriptname, List<ScriptVariables> ScriptVariables,out string FileName)
        {
            byte[] returnData = null;
            // An out parameter must be assigned on every path. Setting it first means it stays
            // empty when there is no CSV output or the request fails.
            FileName = "";
            using (connection)
            {
                string requestStr = "<request><function><name>ExecuteScript</name><data><script><name>" + SecurityElement.Escape(scriptname) + "</name><outputlocation>CLIENT</outputlocation>";

                foreach (ScriptVariables var in ScriptVariables)
                {
                    string variableXml = "<variable><name>" + SecurityElement.Escape(var.name) + "</name><value>" + SecurityElement.Escape(var.value) + "</value></variable>";
                    requestStr += variableXml;
                }
                requestStr += "<variable><name>branchCode</name><value>All Branches</value></variable>";
                requestStr += "</script></data></function></request>";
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

                    if (!text.Contains("<error>"))
                    {

                        XDocument xDoc = XDocument.Parse(text);
                        
                        // Takes only output elements whose type attribute is exactly csv. The
                        // string comparison is case-sensitive, so CSV would not match.
                        var Outputs = from f in xDoc.Descendants("output") where (string)f.Attribute("type") == "csv" select f;


                        foreach (var output in Outputs)
                        {
                            // LastAttribute is the element's last attribute in document order,
                            // whatever its name. If type were the only attribute, this would yield
                            // csv. With several csv outputs, the last one's value is kept.
                            FileName = output.LastAttribute.Value;
                        }

                        var Scripts = from acc in xDoc.Descendants("script")
                                           select acc;
                        
                        // As in ExecuteScript, each script element's content is decoded from
                        // base64 and the last decode is what gets returned.
                        foreach (var item in Scripts)
                        {
                            string b64Value = item.Value;

                            returnData = Convert.FromBase64String(b64Value);

                        }
                    }
                    else
                    {
                        XDocument xDoc = XDocument.Parse(text);

                        var BalanceSheet = from acc in xDoc.Descendants("function")
                                           select acc;

                        foreach (var item in BalanceSheet)
                        {
                            // The error text is parsed as an integer and used only for the lookup
                            // below, whose result is not returned.
                            int Error = (int)item.Element("error");

                            string ERRORDesc = PublicVariables.MyErrorMessages.Where(x => x.ErrorCode == Error).Select(x => x.ErrorMessage).FirstOrDefault();

                        }

                    }

                }
                // Closes after both the failed-status and success branches, the same as
                // ExecuteScript.
                connection.Close();
            }//end using

            return returnData;

        }

        /// <summary>
        /// Lists one account's transactions between two dates, sorted ascending by date, and maps
        /// each transaction element to DataTransactions. A failed status or an error reply returns
        /// an empty list.
        /// </summary>
        public static List<DataTransactions> ListTransactionsGLData(LimeAPI_MSVS2010.LimeConnection connection, DateTime FromDate, DateTime ToDate, string AccountNumber)
        {
            List<DataTransactions> _returnlist = new List<DataTransactions>();
            using (connection)
            {
                // Dates go out as yyyy-MM-dd, so any time of day is dropped. The GTE and LTE
                // operators make both bounds inclusive.
                string requestStr1 = "<request><function><name>ListTransactions</name><data><filter><accountnumber operator=\"EQU\">" + SecurityElement.Escape(AccountNumber) + "</accountnumber><date operator=\"GTE\">" + FromDate.ToString("yyyy-MM-dd") + "</date><date operator=\"LTE\">" + ToDate.ToString("yyyy-MM-dd") + "</date></filter><sort order=\"ASC\">date</sort></data></function></request>";
                // Every backslash is stripped from the finished request after escaping. A
                // backslash inside the account number is therefore removed before sending.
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

                    // An error reply skips parsing entirely, and the empty list is returned.
                    if (!text.Contains("<error>"))
                    {
                        XDocument xDoc = XDocument.Parse(text);

                        var glAccts = from acc in xDoc.Descendants("transaction")
                                      select acc;

                        foreach (var item in glAccts)
                        {
                            DataTransactions glacc = new DataTransactions();
                            // The DateTime cast on XElement reads the XML date format and throws
                            // when the date element is missing.
                            DateTime TransDate = (System.DateTime)(item.Element("date"));

                            // The int cast throws when id is absent or not an integer, which
                            // aborts the whole listing.
                            glacc.ID = (int)item.Element("id");

                            // The account number comes from the argument, not from the reply.
                            glacc.AccountNumber = AccountNumber;

                            glacc.Reference = (string)item.Element("reference");

                            glacc.TransDate = (System.DateTime)(item.Element("date"));

                            glacc.Description = (string)item.Element("description");

                            // The amounts are read as double.
                            glacc.DebitAmount = (double)item.Element("debitamount");

                            glacc.CreditAmount = (double)item.Element("creditamount");

                            // Built from the parsed date without padding. For example, a March
                            // transaction gives "3/" followed by the four-digit year.
                            glacc.Period = TransDate.Month.ToString() + "/" + TransDate.Year.ToString();

                            _returnlist.Add(glacc);

                        }



                    }

                    // Runs after both the error-reply and success paths, but not when the status
                    // is not 1000.
                    connection.Close();

                }

            }//end using

            return _returnlist;

        }
        #endregion

    }
}
