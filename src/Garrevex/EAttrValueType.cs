/*
 * Attribute value type as an int constant; Int is 1.
 */
namespace Garrevex
{
    public static class EAttrValueType
    {
        public const int Int = 1;
    }
}
