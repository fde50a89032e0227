/*
 * One position, Main, which is also the default value 0.
 */
namespace Garrevex
{
    public enum EShenZhiJingUnitPosition
    {
        Main = 0,
    }
}
