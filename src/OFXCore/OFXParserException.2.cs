using System;
namespace NorlaNo.OFXCore
{
    /// <summary>
    /// Exception for problems at parsing OFX file.
    /// </summary>
    internal class OFXParserException : Exception
    {
        /// <summary>
        /// Internal, so code outside this assembly can only catch it as a plain Exception.
        /// </summary>
        public OFXParserException(string message) : base(message) { }

    }
}
