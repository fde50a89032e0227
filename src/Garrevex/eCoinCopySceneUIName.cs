/*
 * SpecialMap20 is 0, so an unset field of this type reads as it.
 */
namespace Garrevex
{
    public enum eCoinCopySceneUIName
    {
        SpecialMap20 = 0,
    }
}
