namespace Games.GlobeDefine
{
    /// <summary>
    /// Tabs of the privilege window (PrivilegeUI), one-based as its SetPanel(1..6) and IapGift2 types 13..18
    /// (12 + tab) take them; the lingbao page opens it on tab 6 (LingBaoPanel.OnClickPrivilege). Invalid is 0,
    /// the unset tab that makes the window pick its first open tab.
    /// </summary>
    public enum EPrivilegeTagType
    {
        QiangHua = 1,
        BaoShi = 4,
        LingBao = 6,
        ShenPu = 5,
        XiLian = 2,
        Invalid = 0,
        ShenBing = 3,
    }
}
