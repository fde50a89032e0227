/*
 * Kinds of link that a chat message can carry. Because POSITION is an alias of GoToPosition, both
 * equal 15 and compare as equal.
 */
namespace Garrevex
{
    public enum EChatUrlType
    {
        ACHIEVEMENT = 0,
        Nirvana = 1,
        MISSION = 2,
        LookOtherPlayer = 3,
        OpenSendFlowerUI = 4,
        EQUIP = 5,
        ITEM = 6,
        ShenShouItem = 7,
        ZhanJiaItem = 8,
        XingHunEquip = 9,
        FORMTEAM = 10,
        LookOver = 11,
        AddByNotFriend = 12,
        GuildDinner = 13,
        WorldBoss = 14,
        GoToPosition = 15,
        GoToPositionByGuild = 16,
        GuildApply = 17,
        DiamondCuiLian = 18,
        OpenWorldBossUI = 19,
        WarPetEquip = 20,
        OpenWorldServerUI = 21,
        QingXuan = 22,
        OpenUI = 23,
        OpenLuckyPacketUI = 24,
        ShenYuServerUI = 25,
        // The chat window's position link (scene, instance, x, z), which ChatTool.OnClickLink reads as GoToPosition.
        POSITION = GoToPosition,
        /// <summary>
        /// Number 26 is left unused after the alias; numbering resumes at 27 and ends at Item, 30.
        /// </summary>
        RailCopy = 27,
        RailCopyNull = 28,
        Player = 29,
        /// <summary>
        /// Item (30) and ITEM (6) are different members whose names differ only by case.
        /// </summary>
        Item = 30,
    }
}
