namespace Games.GlobeDefine
{
    public enum EPrivilegeTagType
    {
        QiangHua = 0,
        BaoShi = 1,
        LingBao = 2,
        ShenPu = 3,
        XiLian = 4,
        Invalid = 5,
        ShenBing = 6,
    }
}
