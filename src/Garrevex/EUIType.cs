namespace Garrevex
{
    public static class EUIType
    {
        public const int MapUI = 1;
        public const int PlayerBag = 2;
        public const int GuaJiSettingUI = 3;
        public const int PVPPanelUI = 4;
        public const int MutiTeam = 5;
        public const int WushengTrialUI = 6;
        public const int DestinyPage = 7;
        public const int Mission = 8;
        public const int CommonItemTips = 9;
        public const int UI_BuyCopySceneCount = 10;
        public const int UI_MopUpActivity = 11;
        public const int CopyScene = 12;
        public const int MopUp = 13;
        public const int UIMarryCopyScene = 1;
        public const int UIPartnerTeamUIPanel = 125;
        public const int UIPopWedding = 1357;
        public const int UIMarriageAnniversary = 1358;
        public const int UI_ShiLianBossMain = 18;
        public const int UI_ActivityJump = 19;
        public const int UI_MissonTipFrame = 20;
        public const int UI_CopyScene_Enter = 21;
        public const int UI_Inlay = 22;
        public const int UI_HeCheng = 23;
        public const int UI_GuildWar = 24;
        public const int UI_GuildDinner = 25;
        public const int UI_GuardArtifact = 26;
        public const int UI_WorldBoss = 27;
    }
}
