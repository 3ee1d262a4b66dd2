/*
 * Declares a parser class that holds no state and has an empty constructor.
 */
using NorlaNo.OFXCore;
using NorlaNo.OFXEntities;

namespace NorlaNo.OFXCore
{
    internal class clsOFXParser
    {
        public clsOFXParser()
        {

        }
    }
}
