/*
 * UIFestivalActivity is 509, and three panels follow at 15101 to 15103.
 */
namespace Garrevex
{
    public enum EUIModuleAll
    {
        UIFestivalActivity = 509,
        UINewUnitOpenPanel = 15101,
        UINewOpenPanel = 15102,
        UIDecomposePanel = 15103,
    }
}
