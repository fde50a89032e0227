namespace Garrevex
{
    public enum EUIModuleAll
    {
        UIFestivalActivity = 509,
        UINewUnitOpenPanel = 1,
        UINewOpenPanel = 2,
        UIDecomposePanel = 3,
    }
}
