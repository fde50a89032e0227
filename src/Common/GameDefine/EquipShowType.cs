namespace Games.GlobeDefine
{
    /// <summary>
    /// Tab_CommonItemParamTypeList row ids of the item show types used by equipment pages.
    /// </summary>
    public enum EquipShowType
    {
        EquipShowType_XiLianEquip = 0,
    }
}
