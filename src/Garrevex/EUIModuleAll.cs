namespace Garrevex
{
    public enum EUIModuleAll
    {
        UIFestivalActivity = 0,
        UINewUnitOpenPanel = 1,
        UINewOpenPanel = 2,
        UIDecomposePanel = 3,
    }
}
