/*
 * Instance entry types; IT_TableData is 0, the only member and the default.
 */
namespace Garrevex
{
    public enum EEnterInstType
    {
        IT_TableData = 0,
    }
}
