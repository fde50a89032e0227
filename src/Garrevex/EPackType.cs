/*
 * Two bounds: OTHERUSE_END is 0 and VALUEEQT_END is 11.
 */
namespace Garrevex
{
    public enum EPackType
    {
        OTHERUSE_END = 0,
        VALUEEQT_END = 11,
    }
}
