namespace NorlaNo.OFXCore
{
    /// <summary>
    /// Settings for parsing OFX extract
    /// </summary>
    public class ParserSettings
    {
        /// <summary>
        /// Validate header data.
        /// </summary>
        public bool IsValidateHeader { get; set; }

        /// <summary>
        /// Validate account data.
        /// </summary>
        public bool IsValidateAccountData { get; set; }

    }
}
