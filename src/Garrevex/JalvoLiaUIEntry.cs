namespace Garrevex
{
    /// <summary>
    /// Panel ids (UI info table rows) of the DaZhiGou draw panels. No caller fixes the numbers, so
    /// they start at 4001 (after UIInfo's and EUIID's ranges), in order of first use.
    /// </summary>
    public enum JalvoLiaUIEntry
    {
        UI_DZG_ROLL_ITEM = 4001,
        UI_DZGItemPreview = 4002,
        UI_DZGRecord = 4003,
        OV_TaoJuanPool = 4004,
    }
}
