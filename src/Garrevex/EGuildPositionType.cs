/*
 * Only positions 4 and 5 are named, so an unset value 0 has no name.
 */
namespace Garrevex
{
    public enum EGuildPositionType
    {
        GroupAssistant = 5,
        GroupMember = 4,
    }
}
