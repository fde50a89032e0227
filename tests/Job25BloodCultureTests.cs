using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 25, growth systems (blood): the blood culture window starts its mix panel, which lays out the
/// seven nodes of the player's MenPai, each with its node logic; its mix button activates the selected node
/// (BloodMix rows 1-7, each after the one before), answered by the server stand-in.
/// </summary>
public class Job25BloodCultureTests
{
    private const string Nodes = "PopUIRoot/BloodCulture/GameObj0/GameObj13/GameObj14/BtnList/";

    [Fact]
    public void TheBloodCultureWindowLaysOutTheSevenMixNodes()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_Blood).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.BloodCulture), 100), "the blood culture window did not open");

        GameObject window = UIManager.GetUIByUIInfo(UIInfo.BloodCulture);
        Assert.Equal(7, System.Array.FindAll(window.GetComponentsInChildren<Transform>(true),
            t => ComponentFactory.Inst.GetComponent<BloodMixItem>(t.gameObject) != null).Length);
        // The panel's parts: its mix limit label, its not-activated and activated parts, its wisdom mark and its mix button.
        AttributeList panel = window.transform.Find("GameObj0").GetComponent<AttributeList>();
        UILabel mixLimit = panel.m_lstLabel[1];
        GameObject notActivated = panel.m_lstGameObj[5];
        GameObject activated = panel.m_lstGameObj[6];
        GameObject wisdomMark = panel.m_lstGameObj[0];
        GameObject mixButton = panel.m_lstGameObj[7];
        Assert.Equal("Awakening", Game.Find(Nodes + "Btn2/Label").GetComponent<UILabel>().text);

        // Node 2 needs node 1 (Origin): before it is activated node 2 shows that need unmet and no mix button.
        Game.Click(Nodes + "Btn2/Sprite");
        Assert.Equal("[F93F4C]Needs Origin", mixLimit.text);
        Assert.False(mixButton.activeSelf);

        Game.Click(Nodes + "Btn1/Sprite");
        Assert.Equal("No other node needed", mixLimit.text);
        Game.Click(mixButton);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.BloodData.GetBloodMixById(1) != null, 300), "the node was not activated");
        Assert.True(activated.activeSelf);
        Assert.False(notActivated.activeSelf);
        Assert.False(mixButton.activeSelf);

        // Node 2 now shows its own state, the need met, and its mix button activates it.
        Game.Click(Nodes + "Btn2/Sprite");
        Assert.Equal("[34BA45]Needs Origin", mixLimit.text);
        Assert.False(activated.activeSelf);
        Assert.True(wisdomMark.activeSelf);
        int told = ServerLog.Printed("[tip] Awakening activated");
        Game.Click(mixButton);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.PlayerDataPool.BloodData.GetBloodMixById(2) != null, 300), "node 2 was not activated");
        Assert.True(Game.FramesUntil(() => ServerLog.Printed("[tip] Awakening activated") == told + 1, 100), "no tip for node 2");
        Assert.True(activated.activeSelf);
        UIManager.CloseUI(UIInfo.BloodCulture);
        Job28FunctionOpenTests.CloseMenu();
    }
}
