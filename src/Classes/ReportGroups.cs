/*
 * Fetches the service's report categories with one ListReportCategories request and maps each
 * reportcategory element of the reply to a ReportCategories object, in reply order. The connection
 * passed in is disposed when the call ends, and any status other than 1000 throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using LimeAPI_MSVS2010;

namespace NorlaNo.Classes
{
    public static class ReportGroups
    {
        public static List<ReportCategories> ListReportCategories(LimeConnection connection)
        {
            List<ReportCategories> lstReportGroup = new List<ReportCategories>();

            // Dispose runs on the caller's connection when this block ends, on every path.
            using (connection)
            {
                string strRequest = "<request><function><name>ListReportCategories</name></function></request>";
                var request = connection.SendRequest(strRequest, System.Convert.ToUInt32(strRequest.Length));

                LimeResult result = request;

                int status = result.GetStatus();
                if (1000 != result.GetStatus())
                {
                    string strErrorMessage = "Request failed: " + System.Convert.ToString(result.GetStatus()) + " " + result.GetErrorDescription();
                    throw new InvalidOperationException(strErrorMessage);
                }
                else
                {
                    string strResults = result.GetDataBuffer();
                    // The reply is parsed directly, with no substring check first; XDocument.Parse
                    // throws on text that is not well-formed XML.
                    XDocument data = XDocument.Parse(strResults);
                    foreach (XElement ReportCategories in data.Descendants("reportcategory").Select(acc => acc))
                    {
                        ReportCategories reportcategories = new ReportCategories();
                        reportcategories.Code = (string)ReportCategories.Element("code");
                        reportcategories.Name = (string)ReportCategories.Element("name");
                        reportcategories.Parent = (string)ReportCategories.Element("parent");
                        reportcategories.FinCategory = (string)ReportCategories.Element("financialcategory");
                        // The bool and int casts throw if their child element is missing or cannot
                        // be parsed, which aborts the whole list, while the string casts yield
                        // null. The reply element is spelled removable, unlike the Removeable
                        // property.
                        reportcategories.Removeable = (bool)ReportCategories.Element("removable");
                        reportcategories.ReParentable = (bool)ReportCategories.Element("reparentable");
                        reportcategories.AllowAccounts = (bool)ReportCategories.Element("allowaccounts");
                        reportcategories.Position = (int)ReportCategories.Element("position");
                        reportcategories.Level = (int)ReportCategories.Element("level");
                        lstReportGroup.Add(reportcategories);

                    }

                    connection.Close();
                }
            }
            return lstReportGroup;
        }

        /// <summary>
        /// A flat record: any hierarchy exists only as the Parent text and the Level number, and no
        /// object links to another.
        /// </summary>
        public class ReportCategories
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public string Parent { get; set; }
            public string FinCategory { get; set; }
            public bool Removeable { get; set; }
            public bool ReParentable { get; set; }
            public bool AllowAccounts { get; set; }
            public int Position { get; set; }
            public int Level { get; set; }
        }

    }
}
