/*
 * An int constant rather than an enum, so it needs no cast where an int is expected.
 */
namespace Garrevex
{
    public static class EItemPosInPackage
    {
        public const int FashionBp = 1;
    }
}
