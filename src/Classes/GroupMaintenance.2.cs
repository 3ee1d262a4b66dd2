/*
 * Reads two lookup lists from the year-end database: the active divisions, and the codes of type
 * InventoryGroup sorted by Code1. Each method opens its own data context, runs the query with
 * ToList before the context is disposed, and returns the resulting list.
 */
using System.Collections.Generic;
using System.Linq;

namespace NorlaNo.Classes
{
    public static class GroupMaintenance
    {
        public static List<Division> GetDivisionList()

        {
            List<Division> ReturnList = new List<Division>();
            using (LINQYearEndDataContext DB = new LINQYearEndDataContext())
            {
                ReturnList = DB.Divisions.Where(Div => Div.IsActive == true).ToList();               
            }
            return ReturnList;
        }

        public static List<Code> GetGroupList()

        {
            List<Code> ReturnList = new List<Code>();
            using (LINQYearEndDataContext DB = new LINQYearEndDataContext())
            {
                ReturnList = DB.Codes.Where(x=>x.CodeType == "InventoryGroup").OrderBy(x=>x.Code1).Select(C=> C).ToList();
            }
            return ReturnList;
        }

    }
}
