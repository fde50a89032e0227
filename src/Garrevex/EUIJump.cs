/*
 * One member, ShenZhiJing, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EUIJump
    {
        ShenZhiJing = 0,
    }
}
