/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace NorlaNo.Classes
{
    class clsOFXParser
    {
        public clsOFXParser()
        { }
    }
}
