/*
 * Lists the journals known to the accounting system. A fixed ListJournals request goes over the
 * given LimeConnection, and each journal element in the reply becomes a JournalList holding its
 * name and description. Any status other than 1000 returns an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace NorlaNo.Classes
{
    public static class Journals
    {

        public class JournalList
        {
            public string Name { get; set; }
            public string Description { get; set; }
        }
        public static List<JournalList> ListJournals(LimeAPI_MSVS2010.LimeConnection connection)
        {
            List<JournalList> journalList = new List<JournalList>();
            // Disposing the passed connection here means each call needs its own connection; the
            // early return on failure still disposes it.
            using (connection)
            {

                LimeAPI_MSVS2010.LimeResult res;
                uint datalen;

                string inp_data = @"<request><function><name>ListJournals</name></function></request>";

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
                    return journalList;
                }
                else
                {
                    //Mae object from returned string
                    var values = XDocument.Parse(res.GetDataBuffer());
                    XName list = "journal";

                    // Every journal element anywhere in the reply is collected in document order,
                    // so the list keeps the order the reply gives.
                    var item = values.Descendants(list).
                    Select(acc => acc);

                    foreach (XElement i in item)
                    {
                        JournalList tempG = new JournalList();
                        // An absent name or description element casts to null instead of throwing.
                        tempG.Name = (string)i.Element("name");
                        tempG.Description = (string)i.Element("description");

                        journalList.Add(tempG);
                    }
                }
                connection.Close();
            }
            return journalList;
        }

    }
}
