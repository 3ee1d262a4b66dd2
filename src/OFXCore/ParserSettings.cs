namespace NorlaNo.OFXCore
{
    /// <summary>
    /// Class that represents the settings to be used by the parser.
    /// </summary>
    public class ParserSettings
    {
        /// <summary>
        /// Gets or sets a value indicating whether [it is to validate header fields].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is validate header]; otherwise, <c>false</c>.
        /// </value>
        public bool IsValidateHeader { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [pode validar os dados da conta].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is validate account data]; otherwise, <c>false</c>.
        /// </value>
        public bool IsValidateAccountData { get; set; }
    }
}
