/*
 * Cast to int, these give 0 and 1; FirstProperty is the default.
 */
namespace Garrevex
{
    public enum eProperty
    {
        FirstProperty = 0,
        SecondProperty = 1,
    }
}
