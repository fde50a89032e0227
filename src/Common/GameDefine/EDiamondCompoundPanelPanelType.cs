/*
 * One panel type, DirectlyCompoundType, with value zero.
 */
namespace Games.GlobeDefine
{
    public enum EDiamondCompoundPanelPanelType
    {
        DirectlyCompoundType = 0,
    }
}
