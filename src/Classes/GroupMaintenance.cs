/*
 * Reads active divisions and inventory-group codes from the year-end database; each method opens
 * its own data context and returns a finished list.
 */
using System.Collections.Generic;
using System.Linq;

namespace NorlaNo.Classes
{
    public static class GroupMaintenance
    {
        public static List<Division> GetDivisionList()
        {
            List<Division> MyDivisions = new List<Division>();
            using (LINQYearEndDataContext dbContext = new LINQYearEndDataContext())
            {
                // ToList runs the query while the context is still open; an unmaterialized query
                // would fail once the using block disposes the context.
                MyDivisions = dbContext.Divisions.Where(Div => Div.IsActive == true).ToList();
            }
            return MyDivisions;
        }
        public static List<Code> GetGroupList()
        {
            List<Code> MyGroupsList = new List<Code>();
            using (LINQYearEndDataContext dbContext = new LINQYearEndDataContext())
            {
                // Only Codes rows with CodeType "InventoryGroup" are kept, sorted by Code1.
                MyGroupsList = dbContext.Codes.Where(x => x.CodeType == "InventoryGroup").OrderBy(x => x.Code1).Select(C => C).ToList();
            }
            return MyGroupsList;
        }
    }
}
