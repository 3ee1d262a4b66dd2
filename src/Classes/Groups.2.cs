/*
 * Fetches the list of groups from the accounting service by sending a fixed ListGroups XML request
 * over a LimeConnection. Each group element of the reply is mapped to a Group holding its name and
 * description. The caller hands over the connection, and the using block disposes it when the call
 * ends, so each call needs a fresh connection.
 */
using LimeAPI_MSVS2010;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace NorlaNo.Classes
{
    public static class Groups
    {

        public class Group
        {
            public string Name { get; set; }
            public string Description { get; set; }
        }

        public static List<Group> ListGroups(LimeConnection connection)
        {
            List<Group> lstGroup = new List<Group>();

            using (connection)
            {
                string request =  "<request>"
                                    + "<function>"
                                    + "<name>ListGroups</name>"
                                    + "</function>"
                                + "</request>";

                LimeResult Result = connection.SendRequest(request, Convert.ToUInt32(request.Length));

                Int32 status = Result.GetStatus();

                // Any status other than 1000 skips parsing, so the caller gets an empty list
                // rather than an exception.
                if (Result.GetStatus() != 1000)
                {
                   String Message = "Request failed: " + Convert.ToString(Result.GetStatus()) + " " + (Result.GetErrorDescription());
                }
                else
                {
                   String rdata = Result.GetDataBuffer();
                   XDocument xdoc = XDocument.Parse(rdata);

                    // Descendants finds group elements at any depth. A missing name or description
                    // element casts to null instead of throwing.
                    var Groups = from acc in xdoc.Descendants("group") select acc;

                    foreach (var r in Groups)
                    {
                        Group line = new Group();
                        line.Name = (string)r.Element("name");
                        line.Description = (string)r.Element("description");

                        lstGroup.Add(line);   
                    }
                    connection.Close();
                }
            }
            return lstGroup;
        }
    }
}
