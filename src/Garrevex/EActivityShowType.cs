/*
 * Which level an activity shows: the player level or the realm level.
 */
namespace Garrevex
{
    public enum EActivityShowType
    {
        Show_PlayerLevel = 0,
        Show_PlayerRealmLevel = 1,
    }
}
