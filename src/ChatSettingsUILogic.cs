/*
 * Edits chat settings: six toggles for which channels are shown and four for automatic voice
 * playback, all stored in PlayerPreferenceData. Show(true) loads the stored values into the is*
 * fields and then onto the toggles. Saving copies the toggles back into the fields, writes them to
 * preferences and hides the panel. The callback passed to Show runs only when one of the four
 * sound settings changed. The default button only resets the toggles, so nothing is stored until
 * the player saves.
 */
using System;
using Games;
using UnityEngine;

public class ChatSettingsUILogic : ComponentBase
{
    #region 私有

    // 默认勾选
    bool defaultWorld = true;    // 世界
    bool defaultGuild = true;    // 帮会
    bool defaultCurrent = true;  // 当前
    bool defaultTeam = true;     // 小队
    bool defaultFormTeam = true; // 组队/匹配
    bool defaultSystem = true;   // 系统

    /// <summary>
    /// World and current voice playback default to off, and guild and team to on.
    /// </summary>
    bool defaultSoundWorld;           // 世界
    bool defaultSoundGuild = true;    // 帮会
    bool defaultSoundCurrent;         // 当前
    bool defaultSoundTeam = true;     // 小队

    UIToggle WorldToggle;
    UIToggle GuildToggle;
    UIToggle CurrentToggle;
    UIToggle TeamToggle;
    UIToggle FormTeamToggle;
    UIToggle SystemToggle;

    UIToggle APSWorldToggle;
    UIToggle APSGuildToggle;
    UIToggle APSCurrentToggle;
    UIToggle APSTeamToggle;

    /// <summary>
    /// Working copies between the preferences and the toggles; LoadConfig overwrites them on every
    /// open.
    /// </summary>
    bool isWorldToggle = true;
    bool isGuildToggle = true;
    bool isCurrentToggle = true;
    bool isTeamToggle = true;
    bool isFormTeamToggle = true;
    bool isSystemToggle = true;

    [HideInInspector] public bool isAPSWorldToggle = true;
    [HideInInspector] public bool isAPSGuildToggle = true;
    [HideInInspector] public bool isAPSCurrentToggle = true;
    [HideInInspector] public bool isAPSTeamToggle = true;

    /// <summary>
    /// Replaced on every Show call, so Show(false) without a callback clears it.
    /// </summary>
    System.Action<bool> OnSaveFunc;

    #endregion

    /// <summary>
    /// Mirrors the last status passed to Show.
    /// </summary>
    public bool IsShowingChatingSetPanel { get; private set; }

    public override void Awake()
    {
        base.Awake();
        // Slots 0 to 5 are channel toggles and slots 6 to 9 are voice toggles, in the same order
        // as the fields.
        var attrs = GetAttrList();

        var _list = attrs.m_lstGameObj;
        WorldToggle = _list[0].GetComponent<UIToggle>();
        GuildToggle = _list[1].GetComponent<UIToggle>();
        CurrentToggle = _list[2].GetComponent<UIToggle>();
        TeamToggle = _list[3].GetComponent<UIToggle>();
        FormTeamToggle = _list[4].GetComponent<UIToggle>();
        SystemToggle = _list[5].GetComponent<UIToggle>();
        APSWorldToggle = _list[6].GetComponent<UIToggle>();
        APSGuildToggle = _list[7].GetComponent<UIToggle>();
        APSCurrentToggle = _list[8].GetComponent<UIToggle>();
        APSTeamToggle = _list[9].GetComponent<UIToggle>();

        // Button 0 saves and button 1 restores the defaults.
        attrs.m_lstUIButton[0].onClick.Add(new EventDelegate(OnSaveSettingsBtnClick));
        attrs.m_lstUIButton[1].onClick.Add(new EventDelegate(OnDefaultSettingBtnClick));

    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    private void Init()
    {
        // Preferences are read before they are applied to the toggles, so each open shows the
        // stored values.
        LoadConfig();//读取配置项
        WorldToggle.value = isWorldToggle;
        GuildToggle.value = isGuildToggle;
        CurrentToggle.value = isCurrentToggle;
        TeamToggle.value = isTeamToggle;
        FormTeamToggle.value = isFormTeamToggle;
        SystemToggle.value = isSystemToggle;
        APSWorldToggle.value = isAPSWorldToggle;
        APSGuildToggle.value = isAPSGuildToggle;
        APSCurrentToggle.value = isAPSCurrentToggle;
        APSTeamToggle.value = isAPSTeamToggle;
    }

    /// <summary>
    /// 读取配置项
    /// </summary>
    private void LoadConfig()
    {
        isWorldToggle = PlayerPreferenceData.ChatSettingWorld;
        isGuildToggle = PlayerPreferenceData.ChatSettingGuild;
        isCurrentToggle = PlayerPreferenceData.ChatSettingCurrent;
        isTeamToggle = PlayerPreferenceData.ChatSettingTeam;
        isFormTeamToggle = PlayerPreferenceData.ChatSettingFormTeam;
        isSystemToggle = PlayerPreferenceData.ChatSettingSystem;
        isAPSWorldToggle = PlayerPreferenceData.ChatAPSoundWorld;
        isAPSGuildToggle = PlayerPreferenceData.ChatAPSoundGuild;
        isAPSCurrentToggle = PlayerPreferenceData.ChatAPSoundCurrent;
        isAPSTeamToggle = PlayerPreferenceData.ChatAPSoundTeam;
    }

    /// <summary>
    /// 保存设定
    /// </summary>
    public void OnSaveSettingsBtnClick()
    {
        // The toggles are read first, then saved, then the panel is hidden. SaveConfig uses
        // OnSaveFunc before Show(false) clears it.
        isWorldToggle = WorldToggle.value;
        isGuildToggle = GuildToggle.value;
        isCurrentToggle = CurrentToggle.value;
        isTeamToggle = TeamToggle.value;
        isFormTeamToggle = FormTeamToggle.value;
        isSystemToggle = SystemToggle.value;
        isAPSWorldToggle = APSWorldToggle.value;
        isAPSGuildToggle = APSGuildToggle.value;
        isAPSCurrentToggle = APSCurrentToggle.value;
        isAPSTeamToggle = APSTeamToggle.value;
        SaveConfig();
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.Panel_Close);
        Show(false);
    }

    /// <summary>
    /// 保存配置项
    /// </summary>
    public void SaveConfig()
    {
        PlayerPreferenceData.ChatSettingWorld = isWorldToggle;
        PlayerPreferenceData.ChatSettingGuild = isGuildToggle;
        PlayerPreferenceData.ChatSettingCurrent = isCurrentToggle;
        PlayerPreferenceData.ChatSettingTeam = isTeamToggle;
        PlayerPreferenceData.ChatSettingFormTeam = isFormTeamToggle;
        PlayerPreferenceData.ChatSettingSystem = isSystemToggle;
        // Only the four voice settings can set this. Each is compared before it is overwritten, so
        // switching world voice from off to on sets it.
        var change = false;
        if (PlayerPreferenceData.ChatAPSoundWorld != isAPSWorldToggle) { change = true; }
        PlayerPreferenceData.ChatAPSoundWorld = isAPSWorldToggle;
        if (PlayerPreferenceData.ChatAPSoundGuild != isAPSGuildToggle) { change = true; }
        PlayerPreferenceData.ChatAPSoundGuild = isAPSGuildToggle;
        if (PlayerPreferenceData.ChatAPSoundCurrent != isAPSCurrentToggle) { change = true; }
        PlayerPreferenceData.ChatAPSoundCurrent = isAPSCurrentToggle;
        if (PlayerPreferenceData.ChatAPSoundTeam != isAPSTeamToggle) { change = true; }
        PlayerPreferenceData.ChatAPSoundTeam = isAPSTeamToggle;
        if (change && OnSaveFunc != null)
        {
            // The callback gets true only when a voice setting changed.
            OnSaveFunc(true);
        }
    }

    /// <summary>
    /// 默认设置
    /// </summary>
    public void OnDefaultSettingBtnClick()
    {
        // Changes only the widgets; preferences stay as they were until the save button is
        // pressed.
        WorldToggle.value = defaultWorld;
        GuildToggle.value = defaultGuild;
        CurrentToggle.value = defaultCurrent;
        TeamToggle.value = defaultTeam;
        FormTeamToggle.value = defaultFormTeam;
        SystemToggle.value = defaultSystem;
        APSWorldToggle.value = defaultSoundWorld;
        APSGuildToggle.value = defaultSoundGuild;
        APSCurrentToggle.value = defaultSoundCurrent;
        APSTeamToggle.value = defaultSoundTeam;
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.Panel_Open);
    }

    public void Show(bool status, System.Action<bool> OnSaveFunc = null)
    {
        // Only opening reloads the stored values; closing leaves the toggles as they are.
        if (status)
        {
            Init();
        }
        this.OnSaveFunc = OnSaveFunc;
        IsShowingChatingSetPanel = status;
        UIChecker.SetActive(gameObject, status);
    }

    public override void OnDisable()
    {
        base.OnDisable();
    }
    public override void OnEnable()
    {
        base.OnEnable();
    }
}
