using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 25, growth systems (blood): the blood culture window starts its mix panel, which lays out the
/// seven nodes of the player's MenPai, each with its node logic; its mix button activates the selected node
/// (BloodMix row 1), answered by the server stand-in.
/// </summary>
public class Job25BloodCultureTests
{
    [Fact]
    public void TheBloodCultureWindowLaysOutTheSevenMixNodes()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Blood).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.BloodCulture), 100), "the blood culture window did not open");

        GameObject window = UIManager.GetUIByUIInfo(UIInfo.BloodCulture);
        Assert.Equal(7, System.Array.FindAll(window.GetComponentsInChildren<Transform>(true),
            t => ComponentFactory.Inst.GetComponent<BloodMixItem>(t.gameObject) != null).Length);
        Game.Click("PopUIRoot/BloodCulture/GameObj0/Button0");
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.BloodData.GetBloodMixById(1) != null, 300), "the node was not activated");
        UIManager.CloseUI(UIInfo.BloodCulture);
        Job28FunctionOpenTests.CloseMenu();
    }
}
