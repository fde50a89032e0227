namespace Garrevex
{
    public enum EGuildPositionType
    {
        GroupAssistant = 0,
        GroupMember = 1,
    }
}
