/*
 * Fills the guild battle schedule panel from the shared GuildBattleData. Awake binds the fixed
 * widget slots from the AttributeList once and then runs OnEnable, which redraws the panel each
 * time it is enabled. Init chooses one of two layouts by battle state. InitEnd handles
 * TwoRoundEnd: it lists guild names in groups of four with round suffixes and hides the round
 * pairings. InitBegin handles every other state: it shows each round's red and blue guild, marks
 * winners and the player's own guild, and hides the end list. Both layouts also tint the week and
 * round labels and set the enter-scene button's enabled state and sprite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Garrevex;

class GuildBattleBeginPanelLogic : ComponentBase
{
    /// <summary>
    /// Ten round rows and twenty end-list labels. InitInspector fills every slot, so the
    /// AttributeList must supply at least 10 GameObjects and 24 labels.
    /// </summary>
    Transform[] RoundList = new Transform[10];
    UILabel[] EndList = new UILabel[20];

    UILabel Title;
    UILabel WeekLabel;
    UILabel OneRoundLabel;
    UILabel TwoRoundLabel;

    UIButton EnterSceneBtn;

    GuildBattleData GuildBattleInfo
    {
        get { return GameManager.gameManager.GuildManager.GuildBattle; }
    }

    ServerConfig ServerCfg
    {
        get { return GameManager.gameManager.ServerCfg; }
    }

    public override void Awake()
    {
        InitInspector();
        // Calling OnEnable here draws the panel once right after binding. Later re-enables draw it
        // again through the normal Unity call.
        OnEnable();
    }

    void InitInspector()
    {
        // Slot order in the AttributeList is the binding contract. Labels 0-3 are the title, week,
        // first-round and second-round labels, and labels 4-23 map to EndList 0-19. Lists that are
        // too short throw on indexing.
        AttributeList mAtt = transform.GetComponent<AttributeList>();

        List<GameObject> mObj = mAtt.m_lstGameObj;
        List<UILabel> mLabel = mAtt.m_lstLabel;
        List<UIButton> mButton = mAtt.m_lstUIButton;

        for(int i=0; i<RoundList.Length; i++)
        {
            RoundList[i] = mObj[i].transform;
        }

        Title = mLabel[0];
        WeekLabel = mLabel[1];
        OneRoundLabel = mLabel[2];
        TwoRoundLabel = mLabel[3];

        for (int i = 0; i < EndList.Length; i++)
        {
            EndList[i] = mLabel[4 + i];
        }

        EnterSceneBtn = mButton[0];

    }

    public override void OnEnable()
    {
        Init();
    }

    void Init()
    {
        // Only TwoRoundEnd takes the results layout. Every other state uses the round layout,
        // including states for which InitBegin sets no title.
        if(GuildBattleInfo.State == EGuildBattleState.TwoRoundEnd)
        {
            InitEnd();
        }
        else
        {
            InitBegin();
        }
    }

    void InitBegin()
    {
        // Any state other than these four leaves the title with whatever text it already had.
        if (GuildBattleInfo.State == EGuildBattleState.ReadyBegin)
        {
            UIManager.SetLabel(Title, StrDictionary.GetClientDictionaryString(14004));
        }
        else if (GuildBattleInfo.State == EGuildBattleState.OneRound)
        {
            UIManager.SetLabel(Title, StrDictionary.GetClientDictionaryString(14005));
        }
        else if (GuildBattleInfo.State == EGuildBattleState.OneRoundEnd)
        {
            UIManager.SetLabel(Title, StrDictionary.GetClientDictionaryString(14006));
        }
        else if (GuildBattleInfo.State == EGuildBattleState.TwoRound)
        {
            UIManager.SetLabel(Title, StrDictionary.GetClientDictionaryString(14007));
        }

        // nIndex counts the filled rows, ending at min(10, RoundList.Count). For example, 3 rounds
        // fill rows 0-2, and the loop below then hides rows 3-9.
        int nIndex = 0;
        for (int i = 0; i < RoundList.Length; i++)
        {
            if(i >= GuildBattleInfo.RoundList.Count)
            {
                break;
            }

            WELTATROGuildBattleRound vRound = GuildBattleInfo.RoundList[i];
            RoundList[i].gameObject.SetActive(true);
            
            Transform trans = RoundList[i].Find("Red");
            if (trans != null)
            {
                // Win equal to 1 marks red as the winner, and 2 marks blue. Any other value marks
                // neither side.
                bool bWin = vRound.Win == 1;
                bool bMy = vRound.RedGuild == GameManager.gameManager.PlayerDataPool.GuildId;
                UILabel label = trans.GetComponent<UILabel>();
                if (label != null)
                {
                    UIManager.SetLabel(label, GetGuildName(vRound.RedGuild));
                    // The winner or default color is applied first. For the player's own guild the
                    // outline is added and the text color is then overwritten, so own-guild
                    // styling takes precedence over winner styling.
                    UIManager.SetLabelColor(label, bWin ? ColorManager.UITextColor[1] : ColorManager.UITextColor[0]);
                    label.effectStyle = bMy ? UILabel.Effect.Outline8 : UILabel.Effect.None;
                    if (bMy)
                    {
                        label.effectColor = UIManager.Instance().getColorByString("461f07ff");
                        UIManager.SetLabelColor(label, "[ffe88dff]");
                    }
                }
                Transform flag = trans.Find("Win");
                if (flag != null)
                {
                    flag.gameObject.SetActive(bWin);
                }
            }

            // Same treatment for the blue side, using win value 2.
            trans = RoundList[i].Find("Blue");
            if (trans != null)
            {
                bool bWin = vRound.Win == 2;
                bool bMy = vRound.BlueGuild == GameManager.gameManager.PlayerDataPool.GuildId;
                UILabel label = trans.GetComponent<UILabel>();
                if (label != null)
                {
                    UIManager.SetLabel(label, GetGuildName(vRound.BlueGuild));
                    UIManager.SetLabelColor(label, bWin ? ColorManager.UITextColor[1] : ColorManager.UITextColor[0]);
                    label.effectStyle = bMy ? UILabel.Effect.Outline8 : UILabel.Effect.None;
                    if (bMy)
                    {
                        label.effectColor = UIManager.Instance().getColorByString("461f07ff");
                        UIManager.SetLabelColor(label, "[ffe88dff]");
                    }
                }
                Transform flag = trans.Find("Win");
                if (flag != null)
                {
                    flag.gameObject.SetActive(bWin);
                }
            }

            nIndex++;
        }

        for (int i = nIndex; i < RoundList.Length; i++)
        {
            RoundList[i].gameObject.SetActive(false);
        }

        // The end list is hidden in this layout; InitEnd does the reverse with the round rows.
        for (int i = 0; i < EndList.Length; i++)
        {
            EndList[i].gameObject.SetActive(false);
        }

	int nBattleOpenDay;
	int nBattleMaxOpenDay;
        // When SeverOpenedThreeDay returns true and the open day is 2 or less, string 14142 is
        // shown. In every other case, including a false return, 14143 is shown.
        if (ActivityUtils.SeverOpenedThreeDay(out nBattleOpenDay, out nBattleMaxOpenDay))
        {
            if(nBattleOpenDay <= 2)
            {
                UIManager.SetLabel(WeekLabel, StrDictionary.GetClientDictionaryString(14142));
            }
            else
            {
                UIManager.SetLabel(WeekLabel, StrDictionary.GetClientDictionaryString(14143));
            }
        }
        else
        {
            UIManager.SetLabel(WeekLabel, StrDictionary.GetClientDictionaryString(14143));
        }
        UIManager.SetLabelColor(WeekLabel, ColorManager.ItemQualityColor[0]);
        // The > comparison relies on enum order, so any state after OneRound counts as past the
        // first round. For example, TwoRound tints OneRoundLabel with quality color 5 and
        // TwoRoundLabel with quality color 0.
        bool bOneRound = GuildBattleInfo.State == EGuildBattleState.OneRound;
        bool bOneRoundEnd = GuildBattleInfo.State > EGuildBattleState.OneRound;
        UIManager.SetLabelColor(OneRoundLabel, bOneRound ? ColorManager.ItemQualityColor[0] : bOneRoundEnd ? ColorManager.ItemQualityColor[5] : ColorManager.UITextColor[3]);
        bool bTwoRound = GuildBattleInfo.State == EGuildBattleState.TwoRound;
        UIManager.SetLabelColor(TwoRoundLabel, bTwoRound ? ColorManager.ItemQualityColor[0] : ColorManager.UITextColor[3]);

        // The button normally follows CanEnterGuildBattleScene. A player who has already entered
        // always gets an enabled button, and the click handler in GuildBattlePanelLogic then shows
        // a tip instead of sending the request.
        bool bEnable = GuildBattleInfo.CanEnterGuildBattleScene(GameManager.gameManager.PlayerDataPool.GuildId);
        EnterSceneBtn.isEnabled = bEnable;
        EnterSceneBtn.GetComponent<UISprite>().spriteName = bEnable ? "1_public_Tab_1" : "1_public_Tab_2";
        if (GuildBattleInfo.IsEnteredGuildBattle())
        {
            EnterSceneBtn.isEnabled = true;
            EnterSceneBtn.GetComponent<UISprite>().spriteName = "1_public_Tab_1";
        }
    }

    void InitEnd()
    {
        UIManager.SetLabel(Title, StrDictionary.GetClientDictionaryString(2011606));
        int nIndex = 0;
        int nRound = 0;
        int nCount = 0;
        // Entries are walked in the dictionary's enumeration order and grouped by fours: nIndex is
        // the position within a group and nRound is the group number. The first entry of every
        // group after the first gets suffix 1663066. The fourth entry of groups 0-3 gets suffix
        // 1663067 and quality color 5. For example, entry 4 (round 0, index 3) gets the second
        // suffix, and entry 5 (round 1, index 0) gets the first.
        foreach (long lGuid in GuildBattleInfo.GuildBattleGuidDic.Keys)
        {
            string strGuildName = GuildBattleInfo.GuildBattleGuidDic[lGuid];

            // At most 20 guilds are shown; further entries are skipped.
            if(nCount >= EndList.Length)
            {
                break;
            }

            string strWinRound = "";
            if(nIndex == 0 && nRound > 0)
            {
                strWinRound = StrDictionary.GetClientDictionaryString(1663066);
            }
            else if(nIndex >= 3 && nRound < 4)
            {
                strWinRound = StrDictionary.GetClientDictionaryString(1663067);
                UIManager.SetLabelColor(EndList[nCount], ColorManager.ItemQualityColor[5]);
            }
            UIManager.SetLabel(EndList[nCount], strGuildName + strWinRound);
            EndList[nCount].gameObject.SetActive(true);
                
            nIndex++;
            if(nIndex >= 4)
            {
                nRound++;
                nIndex = 0;
            }
            nCount++;
        }

        // Unused end labels are hidden, and all round rows are hidden because this layout shows
        // none.
        for (int i = nCount; i < EndList.Length; i++)
        {
            EndList[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < RoundList.Length; i++)
        {
            RoundList[i].gameObject.SetActive(false);
        }

        System.DateTime vDateTime = ServerTimeHelper.GetCurDateTime();
        // DayOfWeek numbers Sunday as 0, so it is mapped to 7 to give days 1-7. Dividing a config
        // time by 10000 keeps only its leading day part, matching the day*10000+hour*100+minute
        // packing built in NeenRequest.
        int nWeek = (int)vDateTime.DayOfWeek == 0 ? 7 : (int)vDateTime.DayOfWeek;
        UIManager.SetLabelColor(WeekLabel, nWeek == GameManager.gameManager.ServerCfg.GuildBattleOneRoundTime / 10000 ? ColorManager.ItemQualityColor[0] : ColorManager.UITextColor[3]);
        UIManager.SetLabelColor(OneRoundLabel, nWeek == GameManager.gameManager.ServerCfg.GuildBattleOneRoundTime / 10000 ? ColorManager.ItemQualityColor[5] : ColorManager.UITextColor[3]);
        UIManager.SetLabelColor(TwoRoundLabel, nWeek == GameManager.gameManager.ServerCfg.GuildBattleOneRoundTime / 10000 ? ColorManager.ItemQualityColor[5] : ColorManager.UITextColor[3]);

        // After the battle ends, the button is always disabled.
        EnterSceneBtn.isEnabled = false;
        EnterSceneBtn.GetComponent<UISprite>().spriteName = "1_public_Tab_2";
    }

    /// <summary>
    /// An unknown guid or an empty name falls back to string 1663068. TryGetValue leaves strName
    /// null on a miss, so IsNullOrEmpty covers both cases.
    /// </summary>
    string GetGuildName(long lGuid)
    {
        string strName = "";
        GuildBattleInfo.GuildBattleGuidDic.TryGetValue(lGuid, out strName);
        if (string.IsNullOrEmpty(strName))
        {
            return StrDictionary.GetClientDictionaryString(1663068);
        }
        return strName;
    }
}
