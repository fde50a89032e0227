/*
 * Unlock types are 1 and 2, so 0 has no name.
 */
namespace Garrevex
{
    public enum EShenShiUnLockType
    {
        ShenShiSystemPoint = 1,
        ShenShiFront = 2,
    }
}
