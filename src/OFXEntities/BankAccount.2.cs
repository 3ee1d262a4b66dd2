namespace NorlaNo.OFXEntities
{
    /// <summary>
    /// Agency and account codes are kept as strings, so leading zeros survive.
    /// </summary>
    public class BankAccount
    {
        public string Type { get; set; }

        public string AgencyCode { get; set; }

        public Bank Bank { get; set; }

        /// <summary>
        /// Account number of client customer
        /// </summary>
        public string AccountCode { get; set; }     
    }
}
