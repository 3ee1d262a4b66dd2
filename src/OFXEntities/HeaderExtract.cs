/*
 * Carries the header fields of a statement: status, language, server date and bank name. Extract
 * holds one through its Header property.
 */
using System;

namespace NorlaNo.OFXEntities
{
    /// <summary>
    /// Structure referring to the header of the statement.
    /// </summary>
    public class HeaderExtract
	{
        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the language.
        /// </summary>
        /// <value>The language.</value>
        public string Language { get; set; }

        /// <summary>
        /// Gets or sets the server date.
        /// </summary>
        /// <value>The server date.</value>
        public DateTime ServerDate { get; set; }

        /// <summary>
        /// Gets or sets the Name of the Bank.
        /// </summary>
        /// <value>The Name of the Bank.</value>
        public string BankName { get; set; }
        /// <summary>
        /// Leaves the strings null and ServerDate at DateTime.MinValue, for callers that fill the
        /// properties one by one.
        /// </summary>
        public HeaderExtract()
        { }

        /// <summary>
        /// Sets all four fields at once; no value is checked or trimmed.
        /// </summary>
        public HeaderExtract (string status, string language, DateTime serverDate, string bankName)
		{
            Status = status;
            Language = language;
            ServerDate = serverDate;
            BankName = bankName;
		}

	}
}
