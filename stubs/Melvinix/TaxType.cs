/*
 * Stand-in for the sibling product's data library (namespace MelvinixDataLib): TaxType, one tax
 * type with its rate and ledger account, as the program's TaxTypes lists them.
 */
namespace MelvinixDataLib
{
    public class TaxType
    {
        public string TType { get; set; }
        public float Percentage { get; set; }
        public string AccountNumber { get; set; }
    }
}
