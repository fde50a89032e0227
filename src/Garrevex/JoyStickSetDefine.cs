namespace Garrevex
{
    public enum JoyStickSetDefine
    {
        HIDE = 0,
        SHOW = 1,
    }
}
