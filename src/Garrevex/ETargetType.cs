/*
 * One member, NoNeedTarget, which is also the default value 0.
 */
namespace Garrevex
{
    public enum ETargetType
    {
        NoNeedTarget = 0,
    }
}
