/*
 * One member, EKD_Ladder_Other, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EKaiFuDate
    {
        EKD_Ladder_Other = 0,
    }
}
