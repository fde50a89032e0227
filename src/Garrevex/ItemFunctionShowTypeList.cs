namespace Garrevex
{
    /// <summary>
    /// Row ids of the item param type list table (Utils.GetBitNumOfItemShowTypeList) by function,
    /// in order of first use.
    /// </summary>
    public enum ItemFunctionShowTypeList
    {
        lingjie = 0,
    }
}
