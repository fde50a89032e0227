/// <summary>
/// Panel ids (rows of the UI info table): the placard is the row the account panel opens it by (177), the new-model panel is UIInfo's, the match window is the team window (its open callback fires the shout that the team window's MyTeamUILogic answers), the world level tip is the role window's attribute page's sub panel 611 (the key its load marks); the rest from 12001 on, in order of first use; UIID numbers the panels that skill tips compare with (13501 on).
/// </summary>
public static class UIConfig
{
    public const int CardExpandUI_Decompose = 12001;
    public const int MatchUI = Garrevex.UIInfo.TeamRootUI;
    public const int GetNewModelUI = Garrevex.UIInfo.GetNewModelUI;
    public const int UIInfo_LuckyRollShowPanel = 12004;
    public const int PlacardPanel = 177;
    public const int CZkuang = 12006;
    public const int SHHeChengGetPanel = 12007;
    public const int EquipAdvSelect = 12008;
    public const int Skill_EquipHandbook_Detail = 12009;
    public const int SHRenewPanel = 12010;
    public const int WorldLevelInfoTips = 611;
    public const int RenovateNamePanel = 12012;
    public const int CharacterInformationPanle = 12013;
    public const int StarAttribute = 12014;

    public enum UIID
    {
        SkillInfoPad = 13501,
    }
}
