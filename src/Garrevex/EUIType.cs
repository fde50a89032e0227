/*
 * UI ids as int constants, so several names share a number: 314 for WushengTrialUI, CopyScene and
 * UI_CopyScene_Enter, and 82 for Mission and UI_MissonTipFrame. Because they are constants, a
 * switch cannot list two that share a value as separate cases.
 */
namespace Garrevex
{
    public static class EUIType
    {
        public const int MapUI = 41;
        public const int PlayerBag = 77;
        public const int GuaJiSettingUI = 73;
        public const int PVPPanelUI = 135;
        public const int MutiTeam = 270;
        public const int WushengTrialUI = 314;
        public const int DestinyPage = 506;
        public const int Mission = 82;
        public const int CommonItemTips = 470;
        public const int UI_BuyCopySceneCount = 228;
        public const int UI_MopUpActivity = 225;
        public const int CopyScene = 314;
        public const int MopUp = 229;
        /// <summary>
        /// UIMarryCopyScene is 1, far below the other ids here.
        /// </summary>
        public const int UIMarryCopyScene = 1;
        public const int UIPartnerTeamUIPanel = 125;
        public const int UIPopWedding = 1357;
        public const int UIMarriageAnniversary = 1358;
        public const int UI_ShiLianBossMain = 1030;
        public const int UI_ActivityJump = 142;
        public const int UI_MissonTipFrame = 82;
        public const int UI_CopyScene_Enter = 314;
        public const int UI_Inlay = 211;
        public const int UI_HeCheng = 881;
        public const int UI_GuildWar = 100;
        public const int UI_GuildDinner = 25;
        public const int UI_GuardArtifact = 1257;
        public const int UI_WorldBoss = 86;
    }
}
