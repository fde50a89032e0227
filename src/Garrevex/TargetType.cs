/*
 * Three target kinds with fixed values: Self 0, Team 1, Enemy 2.
 */
namespace Garrevex
{
    public enum TargetType
    {
        Self = 0,
        Team = 1,
        Enemy = 2,
    }
}
