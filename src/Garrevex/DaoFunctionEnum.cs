namespace Garrevex
{
    /// <summary>Tabs of the privilege window that callers open at a given tab.</summary>
    public enum DaoFunctionEnum
    {
        RedBarStageInfoTab = 0,
    }
}
