namespace Garrevex
{
    /// <summary>
    /// Row ids of the item param type list table (Utils.GetBitNumOfItemShowTypeList) by how the
    /// count shows, in order of first use.
    /// </summary>
    public enum ItemShowCountType
    {
        ITEM_SHOW_COUNT_TYPE_NUMBER_NOT_CLEAN = 0,
    }
}
