namespace Games.GlobeDefine
{
    /// <summary>
    /// Item quality. Red is 6: the compound window's red-quality path (DoRougeRedEquipCompound) is taken for
    /// quality 6 in its twin, RoleShenZhuangHeChengPanel.
    /// </summary>
    public enum EItemColor
    {
        EM_ITEM_COLOR_BLUE = 0,
        EM_ITEM_COLOR_RED = 6,
    }
}
