namespace Garrevex
{
    public enum LuckyRoll_ReqType
    {
        DuiHuanLiBao = 0,
        XunBao = 1,
        FuBag = 2,
    }
}
