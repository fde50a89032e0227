using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 25, runes: the rune window (RuneUI, UIInfo.eRuneSetUI) opens on its set and decompose page;
/// its compose tab shows the compose page, its description in words, which with no recipe chosen hides its compose button.
/// </summary>
public class Job25RuneTests
{
    [Fact]
    public void TheComposeTabShowsTheComposePage()
    {
        Game.EnterScene();
        Game.Click(Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_ShenWen).m_lstUIButton[0].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.eRuneSetUI), 100), "the rune window did not open");
        AttributeList window = UIManager.GetUIByUIInfo(UIInfo.eRuneSetUI).GetComponent<AttributeList>();
        Assert.True(window.m_lstGameObj[0].activeSelf);

        Game.Click(window.m_lstUIButton[1].gameObject);
        GameObject compose = window.m_lstGameObj[1];
        Assert.True(compose.activeSelf);
        Assert.False(window.m_lstGameObj[0].activeSelf);
        Assert.False(compose.GetComponent<AttributeList>().m_lstGameObj[12].activeSelf);
        Assert.Equal("Choose a rune from the list to see what composing it takes; compose it once you hold its materials and cost.", compose.GetComponent<AttributeList>().m_lstGameObj[3].GetComponent<UILabel>().text);
        Game.Click(window.m_lstUIButton[2].gameObject);
        Assert.False(Game.IsOpen(UIInfo.eRuneSetUI));
        Job28FunctionOpenTests.CloseMenu();
    }
}
