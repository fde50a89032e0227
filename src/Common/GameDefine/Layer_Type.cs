/*
 * Three layer kinds numbered 0 to 2; Default_Object_OffScreen, at 0, is the default.
 */
namespace Games.GlobeDefine
{
    public enum Layer_Type
    {
        Default_Object_OffScreen = 0,
        Terrain = 1,
        Character = 2,
    }
}
