/*
 * The settings every posting loop reads before it starts: the accounting start date and the
 * auto-process flag of the single AccConfig row, and the percentage of the package's default tax
 * type. With no AccConfig row the start date is DateTime.MinValue and auto-processing is off.
 */
using System;
using System.Linq;

namespace NorlaNo.Classes
{
    public static class AccGeneral
    {
        /// <summary>
        /// Documents dated before this are never posted.
        /// </summary>
        public static DateTime GetAccStartPeriod()
        {
            using (AccoutingLINQDataContext DB = new AccoutingLINQDataContext())
            {
                return DB.AccConfigs.Select(x => x.InitialDate).FirstOrDefault();
            }
        }

        /// <summary>
        /// When true, every document added to the package is also processed straight away.
        /// </summary>
        public static bool GetAutoProcess()
        {
            using (AccoutingLINQDataContext DB = new AccoutingLINQDataContext())
            {
                return DB.AccConfigs.Select(x => x.AutoProcess).FirstOrDefault();
            }
        }

        /// <summary>
        /// The percentage of the tax type the package's configuration names as default_tax_type,
        /// rounded to a whole number (callers take it as float and as decimal), or 0 when no tax
        /// type has that name.
        /// </summary>
        public static int GetVatPercentage()
        {
            string VatType = Configuration.GetConfiguration(LLConnection.GetConnection()).default_tax_type;
            return TaxTypes.ListTaxTypes(LLConnection.GetConnection()).Where(x => x.TType == VatType).Select(x => Convert.ToInt32(x.Percentage)).FirstOrDefault();
        }
    }
}
