/*
 * Fetches the report categories from a LimeConnection and turns each reportcategory element of the
 * reply into a ReportCategories object, in document order. The request is fixed and takes no
 * parameters, and only status 1000 is accepted. As in the reconciliation calls, the connection is
 * wrapped in a using block, so it is disposed when the method returns or throws.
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
        /// <summary>
        /// Throws when the status is not 1000; unlike GenerateRecon there is no
        /// "error" text check, so an error body is parsed as categories.
        /// </summary>
        public static List<ReportCategories> ListReportCategories(LimeConnection connection)
        {
            List<ReportCategories> lst = new List<ReportCategories>();

            using (connection)
            {
                LimeResult res;
                string str,error_str;
                               
                // The request has no data element because the call takes no parameters.
                string request = "<request><function><name>ListReportCategories</name></function></request>";
                res = connection.SendRequest(request, (UInt32)request.Length);    
                long status = res.GetStatus();
                
                if (1000 != res.GetStatus())
                {
                    error_str = "Request failed: " + Convert.ToString(res.GetStatus()) + " " + res.GetErrorDescription();
                    throw new InvalidOperationException(error_str);
                }
                else
                {
                    // Access the output
                   string data_str = res.GetDataBuffer();
                   // XDocument.Parse throws XmlException on a reply that is not well-formed XML.
                   XDocument xdoc = XDocument.Parse(data_str);

                   var reportcategory = from item in xdoc.Descendants("reportcategory") select item;

                   foreach (var item in reportcategory)
                   {
                       ReportCategories rc = new ReportCategories();
                       // Code, Name, Parent and FinCategory become null when their element is
                       // missing, while the bool and int casts below throw ArgumentNullException
                       // if their element is absent.
                       rc.Code = (string)item.Element("code");
                       rc.Name = (string)item.Element("name");
                       rc.Parent = (string)item.Element("parent");
                       rc.FinCategory = (string)item.Element("financialcategory");
                       rc.Removeable = (bool)item.Element("removable");
                       rc.ReParentable = (bool)item.Element("reparentable");
                       rc.AllowAccounts = (bool)item.Element("allowaccounts");
                       // Position and Level must parse as integers; text such as 1.5 throws
                       // FormatException.
                       rc.Position = (int)item.Element("position");
                       rc.Level = (int)item.Element("level");

                       lst.Add(rc);
                       
                                 
                   }


                   // Close runs only after every category parsed; a parsing exception skips it,
                   // though the using block still disposes the connection.
                   connection.Close();
                }

            }
            return lst;
        }

        /// <summary>
        /// Flat data holder; each property is set from one child element of reportcategory in
        /// ListReportCategories.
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
