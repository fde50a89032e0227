namespace Garrevex
{
    public enum EStarAwardState
    {
        eNormal = 0,
        eHadGet = 1,
        eCanGet = 2,
    }
}
