/*
 * Two sound ids: TipButton at 0, the default, and OpenInterface at 1.
 */
namespace Garrevex
{
    public enum SoundIdEnums
    {
        TipButton = 0,
        OpenInterface = 1,
    }
}
