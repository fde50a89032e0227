using Garrevex;
using Games.LogicObj;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 12, NPC dialogue: the village elder the server places on entering (RoleBaseAttr 2001) is
/// approached as the game walks to an NPC (AutoSearch to its position, then OnSelectNPC on arrival);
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
        AutoSearch search = GameManager.gameManager.AutoSearch;
        search.BuildPath(new AutoSearchPoint(GameManager.gameManager.RunningScene, elder.Position.x, elder.Position.z), true, true, 2f, search.OnSelectNPC, 2001);
        Assert.True(Game.FramesUntil(() => Game.IsOpen((int)EUI_ID.UIID_DIALOG), 600), "the elder's dialogue did not open");
        Assert.True(Vector3.Distance(player.Position, elder.Position) <= 3f);

        AttributeList window = UIManager.GetUIByUIInfo((int)EUI_ID.UIID_DIALOG).GetComponent<AttributeList>();
        Assert.True(Game.FramesUntil(() => window.m_lstLabel[1].text == "Welcome to the village, traveller.", 100), "the dialogue shows no text");
        Game.Click(window.m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen((int)EUI_ID.UIID_DIALOG), 200), "the dialogue did not close");
    }
}
