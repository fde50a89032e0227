/*
 * Arena request actions, numbered 0 to 5 from Sync to Titles.
 */
namespace Garrevex
{
    public enum EArenaAction
    {
        Sync = 0,
        Opponents = 1,
        Ticket = 2,
        Challenge = 3,
        Reward = 4,
        Titles = 5,
    }
}
