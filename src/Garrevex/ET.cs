/*
 * One member, Tex_Bg, which is also the default value 0.
 */
namespace Garrevex
{
    public enum ET
    {
        Tex_Bg = 0,
    }
}
