namespace Garrevex
{
    public enum ESevenStar
    {
        Beidou = 0,
        YaoGuang = 1,
    }
}
