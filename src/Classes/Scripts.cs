/*
 * Wraps the service's script functions: listing scripts, reading a script's variable definitions
 * or full content, and running a script to get report bytes or CSV bytes with a file name. It also
 * queries ledger transactions for one account and date range. Each method hand-builds an XML
 * request, sends it on the connection it is given, accepts only status 1000 and maps the XML reply
 * into the record classes declared here. A caller typically reads a script's variables, fills
 * ScriptVariables name/value pairs from them and passes those to ExecuteScript or
 * ExecuteScriptCSV. Every call disposes its connection when it ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using LimeAPI_MSVS2010;
using System.Windows.Forms;
using System.ComponentModel;

namespace NorlaNo.Classes
{
    public static class Scripts
    {
        /// <summary>
        /// Returns one Script per script element in the reply, in reply order. content and
        /// variables are never set here and stay null; only GetScript fills them.
        /// </summary>
        public static List<Script> ListScripts(LimeConnection connection)
        {
            List<Script> lstScripts = new List<Script>();

            using (connection)
            {
                string strRequest = "<request><function><name>ListScripts</name></function></request>";
                var request = connection.SendRequest(strRequest, System.Convert.ToUInt32(strRequest.Length));

                LimeResult result = request;

                int status = result.GetStatus();
                // Any other status returns the empty list, the same result as a reply that lists
                // no scripts.
                if (1000 != result.GetStatus())
                {
                    string strErrorMessage = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strResults = result.GetDataBuffer();
                    // No error-text check comes before the parse, so a reply that is not
                    // well-formed XML makes XDocument.Parse throw.
                    XDocument data = XDocument.Parse(strResults);
                    // Every field is a string cast, so a missing child leaves that field null
                    // instead of throwing.
                    foreach (XElement Scripts in data.Descendants("script").Select(acc => acc))
                    {
                        Script script = new Script();
                        script.name = (string)Scripts.Element("name");
                        script.category = (string)Scripts.Element("category");
                        script.description = (string)Scripts.Element("description");
                        script.language = (string)Scripts.Element("language");
                        script.type = (string)Scripts.Element("type");
                        lstScripts.Add(script);
                    }
                    connection.Close();
                }
            }
            return lstScripts;
        }

        /// <summary>
        /// Carries the listing fields and, when loaded by GetScript, the script's content text and
        /// its variable definitions.
        /// </summary>
        public class Script
        {
            public string name { get; set; }
            public string type { get; set; }
            public string category { get; set; }
            public string description { get; set; }
            public string language { get; set; }
            public string content { get; set; }
            public List<ScriptVariable> variables { get; set; }
        }

        /// <summary>
        /// Returns the variable definitions the service reports for scriptname, with datatype and
        /// default value kept as text. A failed request gives an empty list.
        /// </summary>
        public static List<ScriptVariable> GetScriptVariables(LimeConnection connection, string scriptname)
        {
            List<ScriptVariable> lstScriptVariables = new List<ScriptVariable>();

            using (connection)
            {
                // The script name is escaped so characters such as & or < cannot break the
                // scriptname element.
                string strRequest = "<request><function><name>GetScriptVariables</name><data><scriptname>" + System.Security.SecurityElement.Escape(scriptname) + "</scriptname></data></function></request>";
                var request = connection.SendRequest(strRequest, System.Convert.ToUInt32(strRequest.Length));

                LimeResult result = request;

                int status = result.GetStatus();
                if (1000 != result.GetStatus())
                {
                    string strErrorMessage = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strResults = result.GetDataBuffer();
                    XDocument data = XDocument.Parse(strResults);
                    // Takes every variable element anywhere in the reply, in document order; a
                    // missing child leaves that field null.
                    foreach (XElement Scripts in data.Descendants("variable").Select(acc => acc))
                    {
                        ScriptVariable scriptVariables = new ScriptVariable();
                        scriptVariables.name = (string)Scripts.Element("name");
                        scriptVariables.datatype = (string)Scripts.Element("datatype");
                        scriptVariables.description = (string)Scripts.Element("description");
                        scriptVariables.defaultvalue = (string)Scripts.Element("defaultvalue");

                        lstScriptVariables.Add(scriptVariables);
                    }
                    connection.Close();
                }
            }
            return lstScriptVariables;
        }

        /// <summary>
        /// Describes a variable a script accepts. The value to run the script with travels
        /// separately, in ScriptVariables.
        /// </summary>
        public class ScriptVariable
        {
            public string name { get; set; }
            public string description { get; set; }
            public string datatype { get; set; }
            public string defaultvalue { get; set; }
        }

        /// <summary>
        /// Loads one script with its content and variable definitions. The returned object is never
        /// null: on failure it is a new Script with every field null, including variables.
        /// </summary>
        public static Script GetScript(LimeConnection connection, string scriptname)
        {
            Script script = new Script();

            using (connection)
            {
                // The name goes inside script/name here, not in the scriptname element that
                // GetScriptVariables uses.
                string strRequest = "<request><function><name>GetScript</name><data><script><name>" + System.Security.SecurityElement.Escape(scriptname) + "</name></script></data></function></request>";
                var request = connection.SendRequest(strRequest, System.Convert.ToUInt32(strRequest.Length));

                LimeResult result = request;

                int status = result.GetStatus();
                if (1000 != result.GetStatus())
                {
                    string strErrorMessage = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strResults = result.GetDataBuffer();
                    XDocument data = XDocument.Parse(strResults);


                    // Fills the single script object. If the reply holds several script elements,
                    // each overwrites the fields, so the last one wins.
                    foreach (XElement Scripts in data.Descendants("script").Select(acc => acc))
                    {
                        

                        script.name = (string)Scripts.Element("name");
                        script.category = (string)Scripts.Element("category");
                        script.description = (string)Scripts.Element("description");
                        script.language = (string)Scripts.Element("language");
                        script.type = (string)Scripts.Element("type");
                        script.content = (string)Scripts.Element("content");
                    }
                    
                    // variables is created only on the success path, so a loaded script with no
                    // variables has an empty list while a failed load leaves null.
                    script.variables = new List<ScriptVariable>();

                    // Variables are gathered from the whole document, not only from inside the
                    // script element.
                    foreach (XElement Scripts in data.Descendants("variable").Select(acc => acc))
                    {
                        ScriptVariable scriptVariables = new ScriptVariable();
                        scriptVariables.name = (string)Scripts.Element("name");
                        scriptVariables.datatype = (string)Scripts.Element("datatype");
                        scriptVariables.description = (string)Scripts.Element("description");
                        scriptVariables.defaultvalue = (string)Scripts.Element("defaultvalue");

                        script.variables.Add(scriptVariables);
                    }
                    connection.Close();
                }
            }
            return script;
        }

        /// <summary>
        /// A name/value pair that ExecuteScript and ExecuteScriptCSV send as one variable element,
        /// with both parts escaped.
        /// </summary>
        public class ScriptVariables
        {
            public string name { get; set; }
            public string value { get; set; }
        }

        /// <summary>
        /// Runs scriptname with the given variables and returns the decoded output bytes. It
        /// returns null when the status is not 1000, when the reply holds an error element, or when no
        /// script element is found. ScriptVariables is enumerated, so it must not be null.
        /// </summary>
        public static byte[] ExecuteScript(LimeConnection connection, string scriptname, List<ScriptVariables> ScriptVariables)
        {
            byte[] scriptresult = null;

            using (connection)
            {
                string strRequest = "<request><function><name>ExecuteScript</name><data>";
                strRequest += "<script><name>" + System.Security.SecurityElement.Escape(scriptname) + "</name><outputlocation>CLIENT</outputlocation>" ;

                // Variables are appended after name and outputlocation, in list order, with name
                // and value both escaped: a value A&B is sent as A&amp;B.
                foreach (var SV in ScriptVariables)
                {
                    string AttributeTag = "<variable><name>" + System.Security.SecurityElement.Escape(SV.name) + "</name><value>" + System.Security.SecurityElement.Escape(SV.value) + "</value></variable>";
                    strRequest = strRequest + AttributeTag;
                }

                // branchCode is always appended last with the fixed value All Branches. A
                // branchCode supplied by the caller is sent as well; this one does not replace it.
                strRequest = strRequest + "<variable><name>branchCode</name><value>All Branches</value></variable>";
                strRequest = strRequest + "</script></data></function></request>";

                var request = connection.SendRequest(strRequest, System.Convert.ToUInt32(strRequest.Length));

                LimeResult result = request;

                int status = result.GetStatus();
                string error = result.GetErrorDescription();
                if (1000 != result.GetStatus())
                {
                    string strErrorMessage = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strResults = result.GetDataBuffer();
                    // An error element in the reply switches to the branch below.
                    if (strResults.Contains("<error>").Equals(false))
                    {
                        XDocument data = XDocument.Parse(strResults);
                        // Value joins all text beneath the element, so the script element's whole
                        // text is decoded as base64. With several script elements, only the last
                        // result is kept.
                        foreach (XElement reportoutput in data.Descendants("script").Select(acc => acc))
                        {
                            scriptresult = Convert.FromBase64String(reportoutput.Value);
                        }

                    }
                    else
                    {
                        // Reads the integer error child of each function element and looks it up
                        // by ErrorCode in PublicVariables.MyErrorMessages. scriptresult is left
                        // null, so the caller receives null on this path. A function element with
                        // no error child makes the int cast throw.
                        XDocument data = XDocument.Parse(strResults);
                        foreach (XElement reportoutput in data.Descendants("function").Select(acc => acc))
                        {
                            int Error = (int)reportoutput.Element("error");
                            string ErrorMessage = PublicVariables.MyErrorMessages.Where(x => x.ErrorCode == Error).Select(x => x.ErrorMessage).FirstOrDefault();
                        }
                    }
                }
                connection.Close();
            }
            return scriptresult;
        }

        /// <summary>
        /// Sends the same request as ExecuteScript, and also returns through FileName a value taken
        /// from the CSV output element. FileName stays empty when no such element is found or the
        /// call fails.
        /// </summary>
        public static byte[] ExecuteScriptCSV(LimeConnection connection, string scriptname, List<ScriptVariables> ScriptVariables, out string FileName)
        {
            // FileName is assigned first because out parameters must be set on every path,
            // including failure.
            byte[] scriptresult = null; FileName = "";

            using (connection)
            {
                string strRequest = "<request><function><name>ExecuteScript</name><data>";
                // The request is built exactly as in ExecuteScript, including the fixed branchCode
                // variable appended after the caller's pairs.
                strRequest += "<script><name>" + System.Security.SecurityElement.Escape(scriptname) + "</name><outputlocation>CLIENT</outputlocation>";

                foreach (var SV in ScriptVariables)
                {
                    string AttributeTag = "<variable><name>" + System.Security.SecurityElement.Escape(SV.name) + "</name><value>" + System.Security.SecurityElement.Escape(SV.value) + "</value></variable>";
                    strRequest = strRequest + AttributeTag;
                }

                strRequest = strRequest + "<variable><name>branchCode</name><value>All Branches</value></variable>";
                strRequest = strRequest + "</script></data></function></request>";

                var request = connection.SendRequest(strRequest, System.Convert.ToUInt32(strRequest.Length));

                LimeResult result = request;

                int status = result.GetStatus();
                string error = result.GetErrorDescription();
                if (1000 != result.GetStatus())
                {
                    string strErrorMessage = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strResults = result.GetDataBuffer();
                    if (strResults.Contains("<error>").Equals(false))
                    {
                        XDocument data = XDocument.Parse(strResults);
                        // Keeps output elements whose type attribute is exactly csv; an element
                        // with no type attribute casts to null and is skipped. FileName takes the
                        // element's last attribute, so attribute order matters: if type is the
                        // only attribute, FileName becomes csv. The last matching element wins.
                        foreach (XElement filename in data.Descendants("output").Where(f=>(string)f.Attribute("type")=="csv"))
                        {
                            FileName = filename.LastAttribute.Value;
                        }

                        // The bytes come from the script element, as in ExecuteScript, independent
                        // of which output element supplied the file name.
                        foreach (XElement reportoutput in data.Descendants("script").Select(acc => acc))
                        {
                            scriptresult = Convert.FromBase64String(reportoutput.Value);
                        }
                        

                    }
                    else
                    {
                        // The same error-code lookup as in ExecuteScript; the method then returns
                        // null with FileName still empty.
                        XDocument data = XDocument.Parse(strResults);
                        foreach (XElement reportoutput in data.Descendants("function").Select(acc => acc))
                        {
                            int Error = (int)reportoutput.Element("error");
                            string ErrorMessage = PublicVariables.MyErrorMessages.Where(x => x.ErrorCode == Error).Select(x => x.ErrorMessage).FirstOrDefault();
                        }
                    }
                }
                connection.Close();
            }
            return scriptresult;
        }

        /// <summary>
        /// Per-account summary row: twelve numbered amounts with their total, two percentage fields
        /// and the account's detail lines in GLTrans.
        /// </summary>
        public class DataTransactionsSummary
        {
            public string GLAccountNo { get; set; }
            public string GLAccountName { get; set; }
            public string GLAccountType { get; set; }
            public double AmountM1 { get; set; }
            public double AmountM2 { get; set; }
            public double AmountM3 { get; set; }
            public double AmountM4 { get; set; }
            public double AmountM5 { get; set; }
            public double AmountM6 { get; set; }
            public double AmountM7 { get; set; }
            public double AmountM8 { get; set; }
            public double AmountM9 { get; set; }
            public double AmountM10 { get; set; }
            public double AmountM11 { get; set; }
            public double AmountM12 { get; set; }
            public double AmountMTotal { get; set; }
            public double PercOfRevenue { get; set; }
            public double PercOfExpense { get; set; }

            public List<DataTransactions> GLTrans { get; set; }

        }

        /// <summary>
        /// Same columns as DataTransactionsSummary, without the two percentages and the GLTrans
        /// detail list.
        /// </summary>
        public class DataTransactionsSummaryNoDetail
        {
            public string GLAccountNo { get; set; }
            public string GLAccountName { get; set; }
            public string GLAccountType { get; set; }
            public double AmountM1 { get; set; }
            public double AmountM2 { get; set; }
            public double AmountM3 { get; set; }
            public double AmountM4 { get; set; }
            public double AmountM5 { get; set; }
            public double AmountM6 { get; set; }
            public double AmountM7 { get; set; }
            public double AmountM8 { get; set; }
            public double AmountM9 { get; set; }
            public double AmountM10 { get; set; }
            public double AmountM11 { get; set; }
            public double AmountM12 { get; set; }
            public double AmountMTotal { get; set; }

        }

        /// <summary>
        /// One ledger line as built by ListTransactionsGLData; Period is month/year text derived
        /// from TransDate.
        /// </summary>
        public class DataTransactions
        {
            public string AccountNumber { get; set; }
            public string Reference { get; set; }
            public DateTime TransDate { get; set; }
            public string Description { get; set; }
            public double DebitAmount { get; set; }
            public double CreditAmount { get; set; }
            public string Period { get; set; }
            public int ID { get; set; }
        }

        /// <summary>
        /// DataTransactions plus a Cost figure.
        /// </summary>
        public class DataTransactionsTemp
        {
            public string AccountNumber { get; set; }
            public string Reference { get; set; }
            public DateTime TransDate { get; set; }
            public string Description { get; set; }
            public double DebitAmount { get; set; }
            public double CreditAmount { get; set; }
            public double Cost { get; set; }
            public string Period { get; set; }
            public int ID { get; set; }
        }

        /// <summary>
        /// DataTransactionsTemp plus InvReference, ItemCode and a CredQty count.
        /// </summary>
        public class DataTransactionsTempCredit
        {
            public string AccountNumber { get; set; }
            public string Reference { get; set; }
            public DateTime TransDate { get; set; }
            public string Description { get; set; }
            public double DebitAmount { get; set; }
            public double CreditAmount { get; set; }
            public double Cost { get; set; }
            public string Period { get; set; }
            public int ID { get; set; }
            public string InvReference { get; set; }
            public string ItemCode { get; set; }
            public int CredQty { get; set; }
        }

        /// <summary>
        /// One month window of clsDataLedger.GetSales: the account its rows are labelled with, the
        /// window's start and end, and its month/year text.
        /// </summary>
        public class DataTransactionsList
        {
            public string AccountNumber { get; set; }
            public DateTime StartDate { get; set; }
            public DateTime EndDate { get; set; }
            public string Period { get; set; }
        }

        /// <summary>
        /// Explicit values fix each member's integer, so conversions to and from int keep 0, 1 and
        /// 2 even if the members are reordered.
        /// </summary>
        public enum ReportType
        {
            Report = 0,
            CSVReport = 1,
            Data = 2
        }

        /// <summary>
        /// Lists ledger transactions for one account between FromDate and ToDate, asking the
        /// service to sort them by date ascending. It returns an empty list when the status is not
        /// 1000 or the reply holds an error element.
        /// </summary>
        public static List<DataTransactions> ListTransactionsGLData(LimeConnection connection, DateTime FromDate, DateTime ToDate, string AccountNumber)
        {
            List<DataTransactions> ListTransactions = new List<DataTransactions>();

            using (connection)
            {
                string strRequest = "<request><function><name>ListTransactions</name><data>";
                // Operator attributes form the filter: EQU matches the account, and GTE and LTE on
                // two date elements bound the range at both ends.
                strRequest += "<filter><accountnumber operator=\"EQU\">" + System.Security.SecurityElement.Escape(AccountNumber) + "</accountnumber>";
                strRequest += "<date operator=\"GTE\">" + FromDate.ToString("yyyy-MM-dd") + "</date>";
                strRequest += "<date operator=\"LTE\">" + ToDate.ToString("yyyy-MM-dd") + "</date>";
                strRequest += "</filter>";
                strRequest += "<sort order=\"ASC\">date</sort>";
                strRequest += "</data></function></request>";
                // Backslashes are removed after escaping, so 12\34 is requested as 1234.
                strRequest = strRequest.Replace("\\", string.Empty);
                var request = connection.SendRequest(strRequest, System.Convert.ToUInt32(strRequest.Length));

                LimeResult result = request;

                int status = result.GetStatus();
                if (1000 != result.GetStatus())
                {
                    string strErrorMessage = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                }
                else
                {
                    string strResults = result.GetDataBuffer();
                    if (strResults.Contains("<error>").Equals(false))
                    {
                        XDocument data = XDocument.Parse(strResults);

                        foreach (XElement Transactions in data.Descendants("transaction").Select(acc => acc))
                        {

                            Scripts.DataTransactions tr = new Scripts.DataTransactions();
                            DateTime InDate = (DateTime)Transactions.Element("date");
                            
                            tr.ID = (int)Transactions.Element("id");
                            // AccountNumber comes from the parameter, not the reply, so each row
                            // keeps the caller's text, backslashes included, even though the
                            // request stripped them.
                            tr.AccountNumber = AccountNumber;
                            tr.Reference = (string)Transactions.Element("reference");
                            tr.TransDate = (DateTime)Transactions.Element("date");
                            tr.Description = (string)Transactions.Element("description");
                            // Amounts are read as double, so full double precision is kept.
                            tr.DebitAmount = (double)Transactions.Element("debitamount");
                            tr.CreditAmount = (double)Transactions.Element("creditamount");
                            // Month has no leading zero, so a March row gives 3/ followed by the
                            // four-digit year. As text, 10/ sorts before 3/, so Period does not
                            // sort in date order.
                            tr.Period = InDate.Month.ToString() + "/" + InDate.Year.ToString();

                            ListTransactions.Add(tr);
                        }
                    }

                    // Close runs only on the success path; Dispose at the end of the using block
                    // covers every path.
                    connection.Close();
                }
            }
            return ListTransactions;
        }
    }
}
