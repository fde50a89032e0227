/*
 * One palette status, Status_Recommend, which is zero.
 */
namespace Games.GlobeDefine
{
    public enum EPaletteStatus
    {
        Status_Recommend = 0,
    }
}
