/*
 * An enum with one member, EWNode_CommerceStore, which is 0 and so also the default value.
 */
namespace Games.GlobeDefine
{
    public enum EWS_ExShop_Node
    {
        EWNode_CommerceStore = 0,
    }
}
