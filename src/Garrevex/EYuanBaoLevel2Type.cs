namespace Garrevex
{
    public enum EYuanBaoLevel2Type
    {
        YuanBaoLevel2_Bouns = 0,
    }
}
