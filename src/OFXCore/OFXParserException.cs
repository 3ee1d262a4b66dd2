using System;

namespace NorlaNo.OFXCore
{
    /// <summary>
    /// Classe Padrão de Exceção
    /// </summary>
	internal class OFXParserException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OFXParserException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public OFXParserException(string message): base(message) { }

       
    }
}
