/*
 * Base properties are 0 and advanced properties are 1.
 */
namespace Garrevex
{
    public enum EPropertyIntroType
    {
        BaseProperty = 0,
        AdvanceProperty = 1,
    }
}
