namespace NorlaNo.OFXEntities
{
    /// <summary>
    /// Stores a bank's code and name
    /// </summary>
    public class Bank
    {

        /// <summary>
        /// Stored as an int, so a code written with leading zeros loses them.
        /// </summary>
        public int Code { get; set; }

        public string Name { get; set; }

        public Bank(int code, string name)
        {
            Code = code;
            Name = name;
        }

    }
}
