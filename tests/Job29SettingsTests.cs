using System.Collections.Generic;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 29, settings: the settings window (UI 73) opens on the combat page from the offline reward
/// window that the main UI's top-right menu opens; the combat page's search range saves in the
/// player's preferences, its auto-sell switch on the server; the window shows its four pages by
/// their tabs; the base page's sound switch saves in the player's preferences and silences the
/// effects; the push settings go to the server and come back into GameSettingManager.
/// </summary>
public class Job29SettingsTests
{
    private const int GameSetUpUI = EUI.GameSetUI;
    private const int OfflineRewardUI = UIInfo.OfflineIncameUI;
    private const string OfflineEntry = "BaseUIRoot/NewMainUI/GameObj1/MiniMapRoot/GameObj8/Top/TopRightMenu/GameObj0/OffLineReward";

    [Fact]
    public void TabsShowTheFourPages_SoundEffectSwitchSavesAndSilencesSfx_PushSettingsRoundTrip()
    {
        Game.EnterScene();
        GameSettingManager settings = GameManager.gameManager.GameSettingManager;
        Assert.True(Game.FramesUntil(() => settings.PushData.CommonPushList != null, 200), "no push settings from the server on entering");
        PlayerPreferenceData.SystemSoundEffect = 1;
        GameManager.gameManager.SoundManager.EnableSFX = true;
        // The top-right menu's offline reward entry opens the offline reward window, whose settings
        // button opens the settings window on the combat page.
        Assert.True(Game.FramesUntil(() => Game.Find(OfflineEntry) != null, 300), "the top-right menu has no offline reward entry");
        Game.Click(OfflineEntry);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(OfflineRewardUI), 100), "the offline reward window did not open");
        Game.Click(UIManager.GetUIByUIInfo(OfflineRewardUI).GetComponent<AttributeList>().m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(GameSetUpUI), 100), "the settings window did not open");
        AttributeList tabs = ComponentFactory.Inst.GetComponent<GameSetUpLogic>(UIManager.GetUIByUIInfo(GameSetUpUI)).GetAttrList();
        CombatSetLogic combat = ComponentFactory.Inst.GetComponent<CombatSetLogic>(tabs.m_lstGameObj[1]);
        Assert.NotNull(combat);
        Assert.True(tabs.m_lstGameObj[1].activeSelf);

        // The combat page's loot filter buttons (objects 20-24, filters 1-5) show the filters the server keeps (mission data 72, bit = filter);
        // each click flips its filter there, and its mark with the answer.
        AssertFilterMarks(combat);
        for (int i = 0; i < 5; i++)
        {
            ClickFilter(combat, i, true);
            ClickFilter(combat, i, false);
        }

        // The combat page's search range: the low button saves the range of ClientConfig's low row.
        GameObject low = combat.GetAttrList().m_lstGameObj[4];
        Game.Click(low);
        Assert.Equal(10, PlayerPreferenceData.AutoCombatRange);
        Assert.True(low.transform.GetChild(0).gameObject.activeSelf);
        Game.Click(combat.GetAttrList().m_lstGameObj[2]);
        Assert.Equal(20, PlayerPreferenceData.AutoCombatRange);
        Assert.False(low.transform.GetChild(0).gameObject.activeSelf);

        // The combat page's help button (the prefab wires it to the page) shows the page's rules.
        Game.Click("PopUIRoot/GameSetUpUI/GameObj1/HelpBtn");
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.HelpTipsUI), 100), "the help button opened no help");
        Assert.Equal("Combat settings", Game.Find("TipUIRoot/HelpTipsUI/Label0").GetComponent<UILabel>().text);
        UIManager.CloseUI(UIInfo.HelpTipsUI);

        // The auto-sell switch is kept by the server (mission data 72, bit 7): its open and close parts.
        Transform sell = combat.GetAttrList().m_lstGameObj[16].transform;
        Game.Click(sell.GetChild(0).gameObject);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_AutoSale), 100), "auto-sell was not kept");
        Assert.True(sell.Find("Open").gameObject.activeSelf);
        Game.Click(sell.GetChild(1).gameObject);
        Assert.True(Game.FramesUntil(() => !GameManager.gameManager.IsGuaJiOpen(EGuaJiGameSetType.Type_AutoSale), 100), "auto-sell stayed on");
        Assert.False(sell.Find("Open").gameObject.activeSelf);
        // The other filter stays on, for the second opening.
        ClickFilter(combat, 4, true);

        // The VIP page's switches: do-not-disturb and the world boss push.
        Game.Click(tabs.m_lstUIButton[2].gameObject);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<VipSetLogic>(tabs.m_lstGameObj[2]));
        settings.SetNoPush(true, 0, 800);
        settings.SetCommonPushSet(9, true);
        List<int> local = settings.PushData.CommonPushList;
        Game.Click(tabs.m_lstUIButton[3].gameObject);
        Assert.NotNull(ComponentFactory.Inst.GetComponent<AccountSetLogic>(tabs.m_lstGameObj[3]));
        // The account page's user center prompt reads as words (StrDictionary 2002094), not its id.
        Assert.Equal("Switch accounts with the switch account button", tabs.m_lstGameObj[3].GetComponent<AttributeList>().m_lstGameObj[8].GetComponent<UILabel>().text);
        Assert.False(tabs.m_lstGameObj[2].activeSelf);
        Game.Click(tabs.m_lstUIButton[0].gameObject);
        Assert.True(tabs.m_lstGameObj[0].activeSelf);
        Assert.False(tabs.m_lstGameObj[3].activeSelf);

        BaseSetLogic basePage = ComponentFactory.Inst.GetComponent<BaseSetLogic>(tabs.m_lstGameObj[0]);
        // Shown the first time, the base page's music volume label shows its slider's value.
        UISlider music = basePage.GetAttrList().m_lstGameObj[1].GetComponent<UISlider>();
        Assert.True(Game.FramesUntil(() => basePage.GetAttrList().m_lstLabel[1].text == (int)(music.value * 100) + "%", 10), "the base page shows no music volume");
        Game.Click(basePage.GetAttrList().m_lstGameObj[2]);
        Assert.Equal(0, PlayerPreferenceData.SystemSoundEffect);
        Assert.False(GameManager.gameManager.SoundManager.EnableSFX);
        Assert.Equal("0%", basePage.GetAttrList().m_lstLabel[0].text);

        // The unstuck button: after its box's OK the server moves the stuck player free, to the entry point.
        Transform player = Singleton<ObjManager>.Instance.MainPlayer.ObjTransform;
        player.position = new Vector3(30, 0, 30);
        Game.Click(basePage.GetAttrList().m_lstGameObj[14]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIInfo.MessageBoxBasic), 100), "the unstuck button asked nothing");
        Game.Click("MessageUIRoot/MessageBox/OKButton");
        Assert.True(Game.FramesUntil(() => player.position.x == 10 && player.position.z == 10, 100), "the unstuck ask was not answered");

        // Closing the window (its close button) disposes the VIP page, which sends its switches.
        Game.Click(tabs.m_lstUIButton[4].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(GameSetUpUI), 100), "the close button did not close the settings window");
        UIManager.CloseUI(OfflineRewardUI);
        Assert.True(Game.FramesUntil(() => settings.PushData.CommonPushList != local, 200), "the pushed settings did not come back");
        Assert.True(settings.IsNoPush());
        Assert.Equal(800, settings.PushData.EndTime);
        Assert.True(settings.IsPush(9));
        Assert.False(settings.IsPush(4));

        // Opened a second time, the combat page shows the kept filter (other) and its shake switch toggles once a click.
        Game.Click(OfflineEntry);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(OfflineRewardUI), 100), "the offline reward window did not open again");
        Game.Click(UIManager.GetUIByUIInfo(OfflineRewardUI).GetComponent<AttributeList>().m_lstUIButton[3].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(GameSetUpUI), 100), "the settings window did not open again");
        tabs = ComponentFactory.Inst.GetComponent<GameSetUpLogic>(UIManager.GetUIByUIInfo(GameSetUpUI)).GetAttrList();
        combat = ComponentFactory.Inst.GetComponent<CombatSetLogic>(tabs.m_lstGameObj[1]);
        AssertFilterMarks(combat);
        Assert.True(combat.GetAttrList().m_lstGameObj[24].transform.GetChild(0).gameObject.activeSelf);
        ClickFilter(combat, 4, false);
        int shake = PlayerPreferenceData.CombatShakeCamera > 0 ? 1 : 0;
        Game.Click(combat.GetAttrList().m_lstGameObj[27]);
        Assert.Equal(1 - shake, PlayerPreferenceData.CombatShakeCamera);
        Game.Click(combat.GetAttrList().m_lstGameObj[27]);
        Assert.Equal(shake, PlayerPreferenceData.CombatShakeCamera);
        UIManager.CloseUI(GameSetUpUI);
        UIManager.CloseUI(OfflineRewardUI);
    }

    /// <summary>
    /// Opened from the function menu's settings button, the settings window's account page's notice button opens the
    /// notice window (177) in its place; the notice's close button closes it (the window's own close) and brings the
    /// settings window back, whose close brings back the menu, and nothing comes back after the menu closes.
    /// </summary>
    [Fact]
    public void TheAccountPagesNoticeClosesBackToTheSettingsWindow()
    {
        Game.EnterScene();
        Job28FunctionOpenTests.MenuEntry(EMenuId.EMID_WarPet);
        Game.Click(UIManager.GetUIByUIInfo(EUI.FunctionSetUI).GetComponent<AttributeList>().m_lstUIButton[2].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(GameSetUpUI), 100), "the menu's settings button opened no settings window");
        AttributeList tabs = ComponentFactory.Inst.GetComponent<GameSetUpLogic>(UIManager.GetUIByUIInfo(GameSetUpUI)).GetAttrList();
        Game.Click(tabs.m_lstUIButton[3].gameObject);
        Game.Click(tabs.m_lstGameObj[3].GetComponent<AttributeList>().m_lstUIButton[5].gameObject);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(UIConfig.PlacardPanel), 100), "the notice button opened no notice");
        Assert.Equal("The local test server is open.", UIManager.GetUIByUIInfo(UIConfig.PlacardPanel).GetComponent<AttributeList>().m_lstGameObj[4].GetComponent<UILabel>().text);
        Game.Click(UIManager.GetUIByUIInfo(UIConfig.PlacardPanel).GetComponent<AttributeList>().m_lstGameObj[14]);
        Assert.True(Game.FramesUntil(() => Game.IsOpen(GameSetUpUI), 100), "closing the notice did not bring back the settings window");
        Assert.Null(UIManager.GetUIByUIInfo(UIConfig.PlacardPanel));
        tabs = ComponentFactory.Inst.GetComponent<GameSetUpLogic>(UIManager.GetUIByUIInfo(GameSetUpUI)).GetAttrList();
        Game.Click(tabs.m_lstUIButton[4].gameObject);
        Assert.True(Game.FramesUntil(() => !Game.IsOpen(GameSetUpUI), 100), "the close button did not close the settings window");
        Job28FunctionOpenTests.CloseMenu();
        Game.FramesUntil(() => false, 10);
        Assert.False(Game.IsOpen(UIConfig.PlacardPanel));
        Assert.False(Game.IsOpen(GameSetUpUI));
    }

    /// <summary>Clicks loot filter button 20 + i and waits until the server keeps filter i + 1 as on says and the button's mark shows so.</summary>
    private static void ClickFilter(CombatSetLogic combat, int i, bool on)
    {
        GameObject button = combat.GetAttrList().m_lstGameObj[20 + i];
        Game.Click(button);
        Assert.True(Game.FramesUntil(() => GameManager.gameManager.IsGuaJiOpen((EGuaJiGameSetType)(i + 1)) == on && button.transform.GetChild(0).gameObject.activeSelf == on, 100), "filter " + (i + 1) + " did not turn " + on);
        AssertFilterMarks(combat);
    }

    /// <summary>Each loot filter button's mark (its first child) shows whether the server keeps its filter.</summary>
    private static void AssertFilterMarks(CombatSetLogic combat)
    {
        for (int i = 0; i < 5; i++)
        {
            Assert.Equal(GameManager.gameManager.IsGuaJiOpen((EGuaJiGameSetType)(i + 1)), combat.GetAttrList().m_lstGameObj[20 + i].transform.GetChild(0).gameObject.activeSelf);
        }
    }
}
