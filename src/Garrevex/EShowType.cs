/*
 * Three show types 0 to 2, with EST_Level as the default.
 */
namespace Garrevex
{
    public enum EShowType
    {
        EST_Level = 0,
        EST_Realm = 1,
        EShowType_UI = 2,
    }
}
