/*
 * Two members: COLLECTION_TREASURE at 0, which is the default, and COLLECTION_STAR at 1.
 */
namespace Games.GlobeDefine
{
    public enum OBJ_RESOURCES_POINT_ATTR
    {
        COLLECTION_TREASURE = 0,
        COLLECTION_STAR = 1,
    }
}
