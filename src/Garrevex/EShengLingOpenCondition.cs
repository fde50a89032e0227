/*
 * Three conditions 0 to 2, with FunctionOpen as the default.
 */
namespace Garrevex
{
    public enum EShengLingOpenCondition
    {
        FunctionOpen = 0,
        Level = 1,
        ChuanQi = 2,
    }
}
