/*
 * Holds INFINITY as -1; 0, the default, has no name.
 */
namespace Garrevex
{
    public enum ETREASURE_EXIST_TIME
    {
        INFINITY = -1,
    }
}
