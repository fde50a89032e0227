namespace Garrevex
{
    public enum ItemPos
    {
        ShenLingJia = 0,
        Xing_Huan = 1,
        Hu_Fu = 2,
        Hu_Shou = 3,
    }
}
