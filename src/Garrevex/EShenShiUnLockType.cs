namespace Garrevex
{
    public enum EShenShiUnLockType
    {
        ShenShiSystemPoint = 0,
        ShenShiFront = 1,
    }
}
