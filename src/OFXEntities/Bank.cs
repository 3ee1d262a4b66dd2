/*
 * Holds a financial institution as a numeric code paired with a name, and is reached from
 * BankAccount through its Bank property. The class has no parameterless constructor, so both
 * values must be supplied up front, though the public setters can still change them afterwards.
 */
namespace NorlaNo.OFXEntities
{
    /// <summary>
    /// Entidade referente à instituição financeira ou de compensação de cheques
    /// </summary>
    public class Bank
    {     

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public int Code { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Bank"/> class.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <param name="name">The name.</param>
        public Bank(int code, string name)
        {
            Code = code;
            Name = name;
        }

    }
}
