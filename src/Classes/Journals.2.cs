/*
 * Fetches the list of journals from the accounting service by sending a fixed ListJournals XML
 * request over a LimeConnection. Each journal element of the reply becomes a JournalList holding
 * its name and description. The using block disposes the connection it is given, so each call
 * needs a fresh one.
 */
using LimeAPI_MSVS2010;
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

        public static List<JournalList> ListJournals(LimeConnection connection)
        {
            List<JournalList> lstJournal = new List<JournalList>();

            using (connection)
            {
                string request = "<request>"
                                    + "<function>"
                                    + "<name>ListJournals</name>"
                                    + "</function>"
                                + "</request>";

                LimeResult Result = connection.SendRequest(request, Convert.ToUInt32(request.Length));

                Int32 status = Result.GetStatus();

                // Any status other than 1000 skips parsing, and the caller receives an empty list
                // instead of an exception.
                if (Result.GetStatus() != 1000)
                {
                    String Message = "Request failed: " + Convert.ToString(Result.GetStatus()) + " " + (Result.GetErrorDescription());
                }
                else
                {
                    String rdata = Result.GetDataBuffer();
                    XDocument xdoc = XDocument.Parse(rdata);

                    // Descendants matches journal elements at any depth. A missing name or
                    // description element is read as null rather than throwing.
                    var Journals = from acc in xdoc.Descendants("journal") select acc;

                    foreach (var r in Journals)
                    {
                        JournalList line = new JournalList();
                        line.Name = (string)r.Element("name");
                        line.Description = (string)r.Element("description");

                        lstJournal.Add(line);
                    }
                    connection.Close();
                }
            }
            return lstJournal;
        }
    }
}
