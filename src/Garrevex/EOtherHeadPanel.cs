/*
 * Ten head panel parts 0 to 9; blood and hp are separate members at 0 and 6.
 */
namespace Garrevex
{
    public enum EOtherHeadPanel
    {
        blood = 0,
        name = 1,
        level = 2,
        HeadIcon = 3,
        Impact = 4,
        hpEffect = 5,
        hp = 6,
        ScenePoint = 7,
        DianFengLvl = 8,
        HeadPeiShi = 9,
    }
}
