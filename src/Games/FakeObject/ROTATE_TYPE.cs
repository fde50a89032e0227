/*
 * Lists rotate types; NONE is zero and the default, Manual one.
 */
namespace Games.FakeObject
{
    public enum ROTATE_TYPE
    {
        NONE = 0,
        Manual = 1,
    }
}
