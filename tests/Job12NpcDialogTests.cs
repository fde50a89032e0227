using Garrevex;
using Games.LogicObj;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 12, NPC dialogue: the village elder the server places on entering (RoleBaseAttr 2001) is
/// selected through the activity window's go button (ActivityBase 3, SearchType 1: a walk to the NPC,
/// then Obj_MainPlayer.OnSelectTarget, as the mission tracker's NPC link selects its NPC);
/// it is a script NPC (NpcDialog 2001's ScriptId): its dialogue window (UIInfo 2, NpcDialogRoot) shows
/// its name, the text and the options of the server's answer (GC_DispatchEventList), and the window's
/// close button closes it. Its round mission option (MissionRoundConfig 19, the daily round) asks to take the mission,
/// and the prompt's OK sends the round's accept, which adds the round's first mission; handing it in brings round 2.
/// </summary>
public class Job12NpcDialogTests
{
    [Fact]
    public void ApproachingTheElderOpensItsDialogueWithItsText()
    {
        Obj_MainPlayer player = Game.EnterScene();
        Obj_Character elder = null;
        Assert.True(Game.FramesUntil(() => (elder = ObjManager.Instance.FindObjCharacterInSceneByRoleBaseId(2001, true)) != null, 300), "the elder did not appear");
        AttributeList window = OpenTheEldersDialogue();
        Assert.True(Vector3.Distance(player.Position, elder.Position) <= 3f);
        Game.Click(window.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen((int)EUI_ID.UIID_DIALOG), 200), "the dialogue did not close");

        // The options fill the prefab's option rows (m_lstGameObj[6]); the round mission's asks to take it.
        window = OpenTheEldersDialogue();
        Transform rows = window.m_lstGameObj[6].transform;
        Assert.True(Game.FramesUntil(() => rows.gameObject.activeInHierarchy && rows.GetChild(0).gameObject.activeSelf, 100), "the dialogue lists no options");
        Assert.Equal("Village Errands", rows.GetChild(0).GetComponentInChildren<UILabel>().text);
        Assert.Equal("Farewell", rows.GetChild(1).GetComponentInChildren<UILabel>().text);
        Game.Click(rows.GetChild(0).gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MessageBoxBasic), 100), "the round mission's option asked nothing");
        string[] prompt = Game.Find("MessageUIRoot/MessageBox/Content/Text").GetComponent<UILabel>().text.Split('\n');
        Assert.Equal("Take Village Errands for 10 Yuan bao?", prompt[0]);
        // Its rewards are the round's show list (ShowItemIDList), ids without a count: no "x0".
        Assert.Equal("Possible rewards Spirit Stone", prompt[1]);
        int accepts = ServerLog.Printed("recv CG_MissionAccept {\"missionId\":-1,\"roundId\":19,");
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.True(Game.FramesUntil(() => !Game.IsOpen((int)EUI_ID.UIID_DIALOG), 200), "the OK did not close the dialogue");
        Assert.True(Game.FramesUntil(() => ServerLog.Printed("recv CG_MissionAccept {\"missionId\":-1,\"roundId\":19,") == accepts + 1, 100), "the OK sent no accept of round 19");

        // The server adds the round's first mission (MissionBase 24, SubId 0): the side bar lists it with its round,
        // and the mission window's daily page shows it instead of the round's accept.
        MissionShortCutItem item = null;
        Assert.True(Game.FramesUntil(() => (item = Job12MissionTests.SideBarItem(RoundMissionId)) != null, 200), "the side bar does not list the round mission");
        Assert.Contains("Village Errands[-][90D4FF] (round 1 of 20)", item.GetAttrList().m_lstLabel[0].text);
        AttributeList pages = Job12MissionTests.OpenTheMissionWindow();
        Game.Click(ComponentFactory.Inst.GetComponent<UICommonRightDiamondTabs>(pages.m_lstGameObj[5]).m_diamonTabs[(int)MissionType.Daily].gameObject);
        AttributeList daily = pages.m_lstGameObj[2].transform.Find("Right").GetComponent<AttributeList>();
        Assert.Equal("Round 1 of 20", daily.m_lstLabel[1].text);
        Assert.False(daily.m_lstLabel[0].gameObject.activeInHierarchy || daily.m_lstUIButton[4].gameObject.activeInHierarchy, "the daily page still offers the round's accept");
        Assert.True(daily.m_lstUIButton[1].gameObject.activeSelf, "the daily page offers no go button for the round mission");
        UIManager.CloseUI(EUIType.Mission);

        // The side bar's click brings the elder's dialogue back to hand it in; the server answers with the round's
        // progress (round 1 of the section done) and round 2's mission (MissionBase 25), which the side bar lists.
        Game.Click(item.GetAttrList().m_lstGameObj[4]);
        Assert.True(Game.FramesUntil(() => (window = UIManager.GetUIByUIInfo((int)EUI_ID.UIID_DIALOG)?.GetComponent<AttributeList>())?.m_lstLabel[1].text == "Thank you, traveller. That was a great help.", 600), "the dialogue does not take the round mission back");
        // The mission board takes the option board's place: the options shown before (Village Errands, Farewell) go with it.
        Assert.False(window.m_lstGameObj[6].activeInHierarchy, "the dialogue still shows the elder's options over the mission");
        Game.Click(window.m_lstUIButton[2].gameObject);
        Assert.True(Game.FramesUntil(() => (item = Job12MissionTests.SideBarItem(RoundMissionId + 1)) != null, 200), "handing round 1 in brought no round 2 into the side bar");
        Assert.Contains("Village Errands[-][90D4FF] (round 2 of 20)", item.GetAttrList().m_lstLabel[0].text);
    }

    private const int RoundMissionId = 24;

    /// <summary>The activity window (the top-right activity menu's activity button opens it, 3004) and its go button, which walks to the elder and opens its dialogue with its greeting.</summary>
    private static AttributeList OpenTheEldersDialogue()
    {
        Assert.True(Game.FramesUntil(() => !LoadingWindow.IsLoading, 600), "the scene is still loading");
        ActivityItem visit = Game.ActivityRow(3);
        Game.Click(visit.GetAttrList().m_lstUIButton[0].gameObject);
        // The go button closes the activity window (142) before the walk: an open window would hold
        // the dialogue back (DialogCore queues it).
        Assert.False(Game.IsOpen(Game.ActivityWindowUI), "the go button did not close the activity window");
        Assert.True(Game.FramesUntil(() => Game.IsOpen((int)EUI_ID.UIID_DIALOG), 600), "the elder's dialogue did not open");
        AttributeList window = UIManager.GetUIByUIInfo((int)EUI_ID.UIID_DIALOG).GetComponent<AttributeList>();
        Assert.True(Game.FramesUntil(() => window.m_lstLabel[1].text == "Welcome to the village, traveller.", 100), "the dialogue shows no text");
        return window;
    }
}
