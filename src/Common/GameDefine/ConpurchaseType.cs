/*
 * Defines a single member, ConpurchaseType_wing, equal to zero.
 */
namespace Games.GlobeDefine
{
    public enum ConpurchaseType
    {
        ConpurchaseType_wing = 0,
    }
}
