using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 29, settings: the settings window (UI 73) opens on the combat page as the offline reward
/// window opens it and shows its four pages by their tabs; the base page's sound switch saves in
/// the player's preferences and silences the effects; the push settings go to the server and come
/// back into GameSettingManager.
/// </summary>
public class Job29SettingsTests
{
    private const int GameSetUpUI = 73;

    [Fact]
    public void TabsShowTheFourPages_SoundEffectSwitchSavesAndSilencesSfx_PushSettingsRoundTrip()
    {
        Game.EnterScene();
        GameSettingManager settings = GameManager.gameManager.GameSettingManager;
        settings.GetPushSet();
        Assert.True(Game.FramesUntil(() => settings.PushData.CommonPushList != null, 200), "no push settings from the server");
        PlayerPreferenceData.SystemSoundEffect = 1;
        GameManager.gameManager.SoundManager.EnableSFX = true;
        Assert.True(UIManager.ShowUI(GameSetUpUI, (bSync, param) => CEventManager.Instance.FireEvent(EEventType.Event_GotoCombatSetPanel)));
        Assert.True(Game.FramesUntil(() => Game.IsOpen(GameSetUpUI), 100), "the settings window did not open");
        AttributeList tabs = ComponentFactory.Inst.GetComponent<GameSetUpLogic>(UIManager.GetUIByUIInfo(GameSetUpUI)).GetAttrList();
        Assert.NotNull(ComponentFactory.Inst.GetComponent<CombatSetLogic>(tabs.m_lstGameObj[1]));
        Assert.True(tabs.m_lstGameObj[1].activeSelf);

        // The VIP page's switches: do-not-disturb and the world boss push.
        Game.Click(tabs.m_lstUIButton[2].gameObject);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<VipSetLogic>(tabs.m_lstGameObj[2]));
        settings.SetNoPush(true, 0, 800);
        settings.SetCommonPushSet(9, true);
        List<int> local = settings.PushData.CommonPushList;
        Game.Click(tabs.m_lstUIButton[3].gameObject);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<AccountSetLogic>(tabs.m_lstGameObj[3]));
        Assert.False(tabs.m_lstGameObj[2].activeSelf);
        Game.Click(tabs.m_lstUIButton[0].gameObject);
        Assert.True(tabs.m_lstGameObj[0].activeSelf);
        Assert.False(tabs.m_lstGameObj[3].activeSelf);

        BaseSetLogic basePage = ComponentFactory.Inst.GetComponent<BaseSetLogic>(tabs.m_lstGameObj[0]);
        Game.Click(basePage.GetAttrList().m_lstGameObj[2]);
        Assert.Equal(0, PlayerPreferenceData.SystemSoundEffect);
        Assert.False(GameManager.gameManager.SoundManager.EnableSFX);
        Assert.Equal("0%", basePage.GetAttrList().m_lstLabel[0].text);

        // Closing the window disposes the VIP page, which sends its switches.
        UIManager.CloseUI(GameSetUpUI);
        Assert.True(Game.FramesUntil(() => settings.PushData.CommonPushList != local, 200), "the pushed settings did not come back");
        Assert.True(settings.IsNoPush());
        Assert.Equal(800, settings.PushData.EndTime);
        Assert.True(settings.IsPush(9));
        Assert.False(settings.IsPush(4));
    }
}
