/*
 * Maps message names to consecutive ushort ids from 435 to 464, thirty in all; several request ids
 * sit directly before their reply ids, as in the TeamFollow, ZhenFa, TowerData and Achievement
 * pairs.
 */
namespace Garrevex
{
    /// <summary>
    /// Wire ids of the messages in S2CMsg.cs, used as [Message(GameMsg.X)] without a cast, hence
    /// ushort constants. They fill the free block 435-464 between GC_GetOffTeamShip (434) and
    /// GC_NewTitle (465), in the order the classes appear in S2CMsg.cs.
    /// </summary>
    public static class GameMsg
    {
        /// <summary>
        /// Each id must stay unique, because the Message attribute tells message types apart by
        /// this number; inserting a line here shifts every id below it.
        /// </summary>
        public const ushort GC_GetOffTeamShipFly = 435;
        public const ushort GC_TeamShipFly = 436;
        public const ushort CG_TeamFollow_Ask = 437;
        public const ushort GC_TeamFollow_Ret = 438;
        public const ushort CG_LearnNewZhenFa_Ask = 439;
        public const ushort GC_LearnNewZhenFa_Ret = 440;
        public const ushort CG_ImproveZhenFa_Ask = 441;
        public const ushort GC_ImproveZhenFa_Ret = 442;
        public const ushort CG_ChangeZhenFa_Ask = 443;
        public const ushort GC_ChangeZhenFa_Ret = 444;
        public const ushort GC_EnemyChanged = 445;
        public const ushort GC_CopySceneStart = 446;
        public const ushort GC_CopySceneSuccess = 447;
        public const ushort GC_CopySceneEnd = 448;
        public const ushort GC_LuanZhanEnd = 449;
        public const ushort CG_OptOnCSEnd = 450;
        public const ushort CG_ReStallOn = 451;
        public const ushort GC_FriendOffline = 452;
        public const ushort CG_DelRecent = 453;
        public const ushort CG_RequestTowerData = 454;
        public const ushort GC_RetTowerData = 455;
        public const ushort CG_RequestTower = 456;
        public const ushort CG_RequestJuLingChallenge = 457;
        public const ushort CG_RequestCardChallenge = 458;
        public const ushort CG_ClientCopySceneReady = 459;
        public const ushort CG_RequestAchievement = 460;
        public const ushort GC_RetAchievement = 461;
        public const ushort CG_RequestAchievementAward = 462;
        public const ushort GC_RetAchievementAward = 463;
        /// <summary>
        /// 464 is the last free id in this block; GC_NewTitle already holds 465, so a further
        /// message needs an id outside this range.
        /// </summary>
        public const ushort GC_NewAchievement = 464;
    }
}
