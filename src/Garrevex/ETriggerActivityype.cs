/*
 * One member, Type_XinWuExchange, which is also the default value 0.
 */
namespace Garrevex
{
    public enum ETriggerActivityype
    {
        Type_XinWuExchange = 0,
    }
}
