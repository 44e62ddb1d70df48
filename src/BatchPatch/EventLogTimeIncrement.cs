/*
 * Defines three enum values, the time units minutes, hours and days.
 */
namespace BatchPatch
{
    public enum eventLogTimeIncrement
    {
        minutes,
        hours,
        days
    }
}
