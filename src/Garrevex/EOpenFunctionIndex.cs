/*
 * One index, ShenShi, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EOpenFunctionIndex
    {
        ShenShi = 0,
    }
}
