using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Job 29, settings: the game settings page saves a switch in the player's preferences and applies
/// it to the sound; the push settings go to the server and come back into GameSettingManager.
/// </summary>
public class Job29SettingsTests
{
    /// <summary>A settings page (placeholder prefab, blank widgets) with its logic, as the settings window holds it.</summary>
    private static T OpenPage<T>(string name) where T : ComponentBase
    {
        GameObject page = Object.Instantiate(Resources.Load<GameObject>("Prefab/UI/" + name));
        page.name = name;
        return ComponentFactory.Inst.CheckAndCreateComponent<T>(page);
    }

    [Fact]
    public void SoundEffectSwitchSavesAndSilencesSfx_PushSettingsRoundTrip()
    {
        Game.EnterScene();
        PlayerPreferenceData.SystemSoundEffect = 1;
        GameManager.gameManager.SoundManager.EnableSFX = true;

        BaseSetLogic basePage = OpenPage<BaseSetLogic>("BaseSet");
        GameObject sfxButton = basePage.GetAttrList().m_lstGameObj[2];
        Game.Click(sfxButton);
        Assert.Equal(0, PlayerPreferenceData.SystemSoundEffect);
        Assert.False(GameManager.gameManager.SoundManager.EnableSFX);
        Assert.Equal("0%", basePage.GetAttrList().m_lstLabel[0].text);

        GameSettingManager settings = GameManager.gameManager.GameSettingManager;
        settings.GetPushSet();
        Assert.True(Game.FramesUntil(() => settings.PushData.CommonPushList != null, 200), "no push settings from the server");

        // The VIP page's switches: do-not-disturb and the world boss push; leaving the page sends them.
        settings.SetNoPush(true, 0, 800);
        settings.SetCommonPushSet(9, true);
        List<int> local = settings.PushData.CommonPushList;
        settings.SendPushSet();
        Assert.True(Game.FramesUntil(() => settings.PushData.CommonPushList != local, 200), "the pushed settings did not come back");
        Assert.True(settings.IsNoPush());
        Assert.Equal(800, settings.PushData.EndTime);
        Assert.True(settings.IsPush(9));
        Assert.False(settings.IsPush(4));
    }
}
