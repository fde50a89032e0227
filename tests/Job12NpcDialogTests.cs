using Garrevex;
using Games.LogicObj;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 12, NPC dialogue: the village elder the server places on entering (RoleBaseAttr 2001) is
/// selected through the activity window's go button (ActivityBase 3, SearchType 1: a walk to the NPC,
/// then Obj_MainPlayer.OnSelectTarget, as the mission tracker's NPC link selects its NPC);
/// its dialogue window (UIInfo 2, NpcDialogRoot) shows its name and its text (NpcDialog 2001), and
/// the window's close button closes it.
/// </summary>
public class Job12NpcDialogTests
{
    [Fact]
    public void ApproachingTheElderOpensItsDialogueWithItsText()
    {
        Obj_MainPlayer player = Game.EnterScene();
        Obj_Character elder = null;
        Assert.True(Game.FramesUntil(() => (elder = ObjManager.Instance.FindObjCharacterInSceneByRoleBaseId(2001, true)) != null, 300), "the elder did not appear");
        Assert.True(Game.FramesUntil(() => !LoadingWindow.IsLoading, 600), "the scene is still loading");
        Assert.True(UIManager.ShowUI(UIInfo.ActivityUI));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.ActivityUI), 100), "the activity window did not open");
        ActivityItem visit = null;
        Assert.True(Game.FramesUntil(() => (visit = ComponentFactory.Inst.GetComponentsInChildren<ActivityItem>(UIManager.GetUIByUIInfo(UIInfo.ActivityUI)).Find(i => i.ItemData.ID == 3)) != null, 100), "the elder's activity is not listed");
        Game.Click(visit.GetAttrList().m_lstUIButton[0].gameObject);
        // The go button closes the activity window (142) before the walk: an open window would hold
        // the dialogue back (DialogCore queues it).
        Assert.False(Game.IsOpen(UIInfo.ActivityUI), "the go button did not close the activity window");
        Assert.True(Game.FramesUntil(() => Game.IsOpen((int)EUI_ID.UIID_DIALOG), 600), "the elder's dialogue did not open");
        Assert.True(Vector3.Distance(player.Position, elder.Position) <= 3f);

        AttributeList window = UIManager.GetUIByUIInfo((int)EUI_ID.UIID_DIALOG).GetComponent<AttributeList>();
        Assert.True(Game.FramesUntil(() => window.m_lstLabel[1].text == "Welcome to the village, traveller.", 100), "the dialogue shows no text");
        Game.Click(window.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen((int)EUI_ID.UIID_DIALOG), 200), "the dialogue did not close");
    }
}
