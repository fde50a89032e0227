/*
 * One member, EBuildPos, which is also the default value 0.
 */
namespace Garrevex
{
    public enum ENextMoveType
    {
        EBuildPos = 0,
    }
}
