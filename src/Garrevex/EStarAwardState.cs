/*
 * eCanGet is 1 and eHadGet is 2, though eHadGet is listed first.
 */
namespace Garrevex
{
    public enum EStarAwardState
    {
        eNormal = 0,
        eHadGet = 2,
        eCanGet = 1,
    }
}
