/*
 * Declares a two-member option enum nested in the static partial class MelvinixPostings.
 */
using MelvinixDataAccess;
using MelvinixConnectorAPI;

using NorlaNo.JournalEntries;
using TransactionDS;

namespace NorlaNo.Classes
{
    public static partial class MelvinixPostings
    {
        public enum JournalTOption
        {
            CLNT,
            SPLR
        }
    }
}
