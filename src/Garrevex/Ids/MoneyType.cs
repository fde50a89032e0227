/*
 * Money type ids; MoneyType_Silver is the only one, valued 0.
 */
namespace Garrevex
{
    public enum MoneyType
    {
        MoneyType_Silver = 0,
    }
}
