/*
 * One type, Type_Forever, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EHaoliType
    {
        Type_Forever = 0,
    }
}
