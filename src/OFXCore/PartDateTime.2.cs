/*
 * Names six date-time parts, numbered zero through five, day first.
 */
namespace NorlaNo.OFXCore
{
    public enum PartDateTime
    {
        DAY = 0,
        MONTH = 1,
        YEAR = 2,
        HOUR = 3,
        MINUTE = 4,
        SECOND = 5,
    }
}
