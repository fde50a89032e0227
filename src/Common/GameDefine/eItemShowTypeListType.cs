/*
 * One member, getResource, at 0, which is also what default(eItemShowTypeListType) gives.
 */
namespace Games.GlobeDefine
{
    public enum eItemShowTypeListType
    {
        getResource = 0,
    }
}
