/*
 * Two event kinds, 0 and 1; an unset value reads as WangLaiWuXu.
 */
namespace Garrevex
{
    public enum EZhiBojianJoinEventType
    {
        WangLaiWuXu = 0,
        JoinActivityID = 1,
    }
}
