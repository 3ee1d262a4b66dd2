/*
 * Fetches the accounting system's group list over a LimeConnection by sending a fixed XML request.
 * Each returned group element becomes a Group with a name and description. A status other than
 * 1000 yields an empty list, and the connection passed in is disposed when the method ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LimeAPI_MSVS2010;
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
            List<Group> groupList = new List<Group>();
            // The using block disposes the caller's connection on every path, including the early
            // return, so that connection cannot be used again after this call.
            using (connection)
            {

                LimeResult res;
                uint datalen;

                string inp_data = @"<request><function><name>ListGroups</name></function></request>";

                //Convert input string into an unsigned int and pass to overloaded SendRequest method in call below
                //so it knows the length of the request.
                datalen = Convert.ToUInt32(inp_data.Length);

                //Make WCP request to API
                res = connection.SendRequest(inp_data, datalen);

                //Examine status of response and take appropriate action. 
                int status = res.GetStatus(); ;
                if (status != 1000)
                {
                    string errorStatus = "Request failed: " + Convert.ToString(res.GetStatus());
                    errorStatus += " " + res.GetErrorDescription();
                    return groupList;
                }
                else
                {
                    //Mae object from returned string
                    var values = XDocument.Parse(res.GetDataBuffer());
                    XName list = "group";

                    // Descendants matches group elements at any depth, so nesting in the reply
                    // does not matter; each match becomes one Group.
                    var item = values.Descendants(list).
                    Select(acc => acc);

                    foreach (XElement i in item)
                    {
                        Group tempG = new Group();
                        // Casting a missing child element to string gives null rather than
                        // throwing, so an absent field leaves the property null.
                        tempG.Name = (string)i.Element("name");
                        tempG.Description = (string)i.Element("description");

                        groupList.Add(tempG);
                    }
                }
                connection.Close();
            }
            return groupList;
        }
    }
}
