/*
 * Seven client commands, zero to six; the skill entries sit at 2, 4, 5 and 6, with Blood at 3.
 */
namespace Games.GlobeDefine
{
    public enum EClientCmd
    {
        ClientCmd_GreenHandDone = 0,
        ClientCmd_GreenHandAttack = 1,
        ClientCmd_GreenHandSkill = 2,
        ClientCmd_GreenHandBlood = 3,
        ClientCmd_GreenHandSkill2 = 4,
        ClientCmd_GreenHandSkill3 = 5,
        ClientCmd_GreenHandSkill4 = 6,
    }
}
