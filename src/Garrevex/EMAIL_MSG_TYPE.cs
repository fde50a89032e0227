namespace Garrevex
{
    public enum EMAIL_MSG_TYPE
    {
        // The guild call's line (MainChatUILogic.SendGuildZhaoJiMsg) goes to the guild channel, EChannalType.GUILD, under which it files its own copy.
        Temple = 3,
    }
}
