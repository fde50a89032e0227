namespace Garrevex
{
    /// <summary>
    /// Item display settings. ItemShowType values are row ids of the item param type list table
    /// (Utils.GetBitNumOfItemShowTypeList), in order of first use.
    /// </summary>
    public class ItemDefine
    {
        public enum ItemShowType
        {
            CultivationRealmUI = 0,
        }
    }
}
