/*
 * Activity classification values; ECLASSIFY_SAODANGCS, at 0, is the only one.
 */
namespace Garrevex
{
    public enum EActivitysType
    {
        ECLASSIFY_SAODANGCS = 0,
    }
}
