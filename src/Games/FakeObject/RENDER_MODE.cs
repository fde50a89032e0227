/*
 * Lists render modes; RDTEX is zero and so the default value.
 */
namespace Games.FakeObject
{
    public enum RENDER_MODE
    {
        RDTEX = 0,
        CAMERA = 1,
        CAMERA_D4 = 2,
    }
}
