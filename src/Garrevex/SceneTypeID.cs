/*
 * One int constant, TOWER, equal to 1, held in a static class.
 */
namespace Garrevex
{
    public static class SceneTypeID
    {
        public const int TOWER = 1;
    }
}
