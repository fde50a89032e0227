/*
 * Fills a guild battle ready panel. Awake binds the UI references from the AttributeList by fixed
 * index and writes the title and time text. Init lists up to sixteen entries from the guild battle
 * dictionary, sets the weekday text and its colour, and leaves the enter button disabled. Both the
 * time text and the weekday text depend on ActivityUtils.SeverOpenedThreeDay and the activityDays
 * it returns.
 */
using System;
using UnityEngine;

internal class GuildBattleReadyPanelLogic : ComponentBase
{
    #region 公会列表

    /// <summary>
    /// Holds labels 5 through 20 of the AttributeList label list; its length of 16 caps how many
    /// entries Init can show.
    /// </summary>
    UILabel[] GuildList = new UILabel[16];

    #endregion

    GuildBattleData GuildBattleInfo
    {
        get { return GameManager.gameManager.GuildManager.GuildBattle; }
    }

    #region UI控件引用

    GameObject Tips;
    UIButton EnterSceneBtn;
    UILabel Title;
    UILabel Time;
    UILabel WeekLabel;
    UILabel OneRoundLabel;
    UILabel TwoRoundLabel;

    #endregion

    public override void Awake()
    {
        InitInspector();
        UIManager.SetLabel(Title, StrDictionary.GetClientDictionaryString(14002));
        // Text 14141 is used only when the call returns true and activityDays is 2 or less; every
        // other case formats 14003 with the configured ready time.
        if (ActivityUtils.SeverOpenedThreeDay(out var activityDays, out var noviceLevel))
        {
            if (activityDays <= 2)
            {
                UIManager.SetLabel(Time, StrDictionary.GetClientDictionaryString(14141));
            }
            else
            {
                UIManager.SetLabel(Time,
                    StrDictionary.GetClientDictionaryString(14003,
                        UITool.GetTimeString(GameManager.gameManager.ServerCfg.GuildBattleReadyTime)));
            }
        }
        else
        {
            UIManager.SetLabel(Time,
                StrDictionary.GetClientDictionaryString(14003,
                    UITool.GetTimeString(GameManager.gameManager.ServerCfg.GuildBattleReadyTime)));
        }

        // Calling OnEnable here runs Init during setup, after InitInspector has assigned every
        // field that Init touches.
        OnEnable();
    }

    /// <summary>
    /// The AttributeList order is a precondition: at least one GameObject, one UIButton and 21
    /// labels. Labels 0 to 4 are the title, time, week and the two round labels, and labels 5 to 20
    /// are the guild slots.
    /// </summary>
    private void InitInspector()
    {
        var attList = transform.GetComponent<AttributeList>();
        var goList = attList.m_lstGameObj;
        var labelList = attList.m_lstLabel;
        var spriteList = attList.m_lstSprite;
        var textureList = attList.m_lstTexture;
        var buttonList = attList.m_lstUIButton;

        Tips = goList[0];
        EnterSceneBtn = buttonList[0];
        Title = labelList[0];
        Time = labelList[1];
        WeekLabel = labelList[2];
        OneRoundLabel = labelList[3];
        TwoRoundLabel = labelList[4];
        for (int i = 0; i < GuildList.Length; i++)
        {
            GuildList[i] = labelList[5 + i];
        }
    }


    public override void OnEnable()
    {
        Init();
    }

    void Init()
    {
        int guildIndex = 0;
        foreach (var guildGuid in GuildBattleInfo.GuildBattleGuidDic.Keys)
        {
            var gGuid = GuildBattleInfo.GuildBattleGuidDic[guildGuid];
            if (guildIndex >= GuildList.Length) //多于16个就不放了
            {
                break;
            }

            GuildList[guildIndex].gameObject.SetActive(true);
            UIManager.SetLabel(GuildList[guildIndex], gGuid);
            guildIndex++;
        }

        // 公会少于16就隐藏
        for (var index = guildIndex; index < GuildList.Length; index++)
        {
            GuildList[index].gameObject.SetActive(false);
        }

        // The tip is shown when the dictionary holds 16 or more entries, that is when every slot
        // is filled and any further entries are left out.
        Tips.SetActive(GuildBattleInfo.GuildBattleGuidDic.Count >= 16);

        var toDay = ServerTimeHelper.GetCurDateTime();
        // Maps Monday through Saturday to 1 through 6 and Sunday to 7.
        var nWeek = toDay.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)toDay.DayOfWeek;
        bool isSameDay;
        if (ActivityUtils.SeverOpenedThreeDay(out var activityDays, out var noviceLevel))
        {
            if (activityDays <= 2)
            {
                // Integer division by 10000 keeps only the digits above the ten-thousands place.
                // For example, a configured 71930 gives 7, which matches only on a Sunday.
                isSameDay = (nWeek == GameManager.gameManager.ServerCfg.GuildBattleOneRoundTime / 10000);
                UIManager.SetLabel(WeekLabel, StrDictionary.GetClientDictionaryString(14142));
            }
            else
            {
                isSameDay = (nWeek == 7);
                UIManager.SetLabel(WeekLabel, StrDictionary.GetClientDictionaryString(14143));
            }
        }
        else
        {
            isSameDay = (nWeek == GameManager.gameManager.ServerCfg.GuildBattleOneRoundTime / 10000);
            UIManager.SetLabel(WeekLabel, StrDictionary.GetClientDictionaryString(14143));
        }

        UIManager.SetLabelColor(WeekLabel, isSameDay ? "[5FFFB9FF]" : "[FF5D6BFF]");
        UIManager.SetLabelColor(OneRoundLabel, "[5FFFB9FF]");
        UIManager.SetLabelColor(TwoRoundLabel, "[5FFFB9FF]");
        EnterSceneBtn.isEnabled = false;
        EnterSceneBtn.GetComponent<UISprite>().spriteName = "1_public_Tab_2";
    }
}
