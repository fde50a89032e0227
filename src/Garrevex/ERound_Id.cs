/*
 * Two round ids: Daily is 19 and Guild is 11.
 */
namespace Garrevex
{
    public enum ERound_Id
    {
        Daily = 19,
        Guild = 11,
    }
}
