namespace NorlaNo.OFXEntities
{
    /// <summary>
    /// Entity referring to the account of the bank to which it belongs the extract.
    /// </summary>
    public class BankAccount
    {
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the agency code.
        /// </summary>
        /// <value>The agency code.</value>
        public string AgencyCode { get; set; }

        /// <summary>
        /// Gets or sets the bank.
        /// </summary>
        /// <value>The bank.</value>
        public Bank Bank { get; set; }

        /// <summary>
        /// Gets or sets the account code.
        /// </summary>
        /// <value>The account code.</value>
        public string AccountCode { get; set; }
    }
}
