/*
 * One member, Quility_Orange, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EQuility
    {
        Quility_Orange = 0,
    }
}
