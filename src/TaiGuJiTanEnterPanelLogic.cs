/*
 * Drives an activity entry panel that lists level tiers from Tab_CopySceneMoNengFeiXu, lets the
 * player pick one, shows that tier's reward items and attend count, and then either opens the
 * mop-up UI or sends a CG_MopUpCopyScene_Ask. InitEnterPanel sets up the buttons and calls
 * InitLevelLimit, which builds the tier list, preselects a tier and calls UpdateMopUpGift. Later
 * selections arrive through Event_UpdateMopUpGift. LevelLimit holds the chosen tier and is what
 * both action buttons check and send. Attend and purchase counts come from mission data values
 * read as a refresh stamp (value / 100) and a count (value % 100).
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

public class TaiGuJiTanEnterPanelLogic : EnterModelPanelLogic
{
    /// <summary>
    /// Level key of the selected tier, used as the row id for Tab_CopySceneMoNengFeiXu lookups and
    /// as the level sent on entry.
    /// </summary>
    public int LevelLimit{get;set;}

    /// <summary>
    /// Pool node for tier items parked by NGUITools.HideChildren, so InitLevelLimit can reuse them.
    /// </summary>
    private GameObject itemRoot03;
    /// <summary>
    /// Pool node for reward items under m_CopySceneGrid, reused across UpdateMopUpGift calls.
    /// </summary>
    private GameObject itemRoot02;
    /// <summary>
    /// Activity row from InitEnterPanel. Btn2OnClick reads its MopUpID for the mop-up level gate
    /// and skips the gate while this is null.
    /// </summary>
    private Tab_ActivityBase vActivityBase;
    private int m_BitNum;

    /// <summary>
    /// Pool nodes are created before OnEnable registers the handlers, so they exist before any
    /// handler or InitLevelLimit uses them.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        if (itemRoot03 == null) {
            itemRoot03 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot02 == null) {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(3901);
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateAfterBuyCopySceneCount);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetMopUpLimitAllFalse, SetMopUpLimitAllFalse);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateMopUpGift, UpdateMopUpGift);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAfterBuyCopySceneCount, UpdateAfterBuyCopySceneCount);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetMopUpLimitAllFalse, SetMopUpLimitAllFalse);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateMopUpGift, UpdateMopUpGift);
        // Clears the jump level, so the next InitLevelLimit preselects by the player's own level.
        GameManager.gameManager.PlayerDataPool.JumpItemLevel = -1;
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    #region 抬轿

    /// <summary>
    /// Stores the activity row before calling the base, so it is set for Btn2OnClick. Then hides
    /// the ticket control and the first button, labels the other two buttons from the client
    /// dictionary, and builds the tier list.
    /// </summary>
    public override void InitEnterPanel(Tab_ActivityBase vData, bool bIsCanBuyCount, bool bIsNeedMenPiao)
    {
        vActivityBase = vData;
        base.InitEnterPanel(vData, bIsCanBuyCount, bIsNeedMenPiao);
        m_MenPiaoCtrl .gameObject.SetActive(false);
        m_Btn1.SetActive(false);
        m_Btn2.SetActive(true);
        m_Btn3.SetActive(true);
        m_Btn2.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2010610);
        m_Btn3.transform.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2010611);
        InitLevelLimit();
    }

    /// <summary>
    /// Rebuilds the tier list from every table row and preselects one. Scanning from the last row
    /// backwards, the first row whose LevelLimit is at most the jump level wins (when JumpItemLevel
    /// is neither -1 nor 0); otherwise the comparison uses the player's level. If no row matches,
    /// index 0 is selected. An empty table builds and selects nothing.
    /// </summary>
    public void InitLevelLimit()
    {
        List<Tab_CopySceneMoNengFeiXu> tab = DataInstance<Tab_CopySceneMoNengFeiXu>.Instance.ListData;
        List<Tab_CopySceneMoNengFeiXu> newTab = new List<Tab_CopySceneMoNengFeiXu>();
        for (int i = 0; i < tab.Count; i++)
        {
            newTab.Add(tab[i]);
        }
        // Parks the existing list items in itemRoot03, so GetChild below hands them back instead
        // of creating new ones.
        NGUITools.HideChildren(m_LimitGift, itemRoot03, 0);
        if (newTab.Count > 0)
        {
            for (int i = 0; i < newTab.Count; i++)
            {
                var item = NGUITools.GetChild(m_LimitGift.gameObject, itemRoot03, m_MopUpLimitItemObj);
                // Reuses the MopLinitItem already on a pooled item and adds one only to a freshly
                // created item.
                MopLinitItem limitItem = ComponentFactory.Inst.GetComponent<MopLinitItem>(item, null);
                if (limitItem == null)
                {
                    limitItem = CheckAndAddComp<MopLinitItem>(item, true, null);
                }
                limitItem.Init(i, newTab[i]);
            }

            int curCopyScene = 0;

            for (int i = newTab.Count - 1; i >= 0; i--)
            {
                if (GameManager.gameManager.PlayerDataPool.JumpItemLevel != -1 && GameManager.gameManager.PlayerDataPool.JumpItemLevel != 0)
                {
                    if (newTab[i].LevelLimit <= GameManager.gameManager.PlayerDataPool.JumpItemLevel)
                    {
                        curCopyScene = i;
                        m_LevelLimit.text = newTab[i].LevelLimit.ToString() + StrDictionary.GetClientDictionaryString(1671003);
                        LevelLimit = newTab[i].LevelLimit;
                        break;
                    }
                }
                else
                {
                    if (newTab[i].LevelLimit <= GameManager.gameManager.PlayerDataPool.AttrData.Level)
                    {
                        curCopyScene = i;
                        m_LevelLimit.text = newTab[i].LevelLimit.ToString() + StrDictionary.GetClientDictionaryString(1671003);
                        LevelLimit = newTab[i].LevelLimit;
                        break;
                    }
                }
            }

            // Selects by child index, so the list children must follow newTab's order.
            ComponentFactory.Inst.GetComponent<MopLinitItem>(m_LimitGiftTr.GetChild(curCopyScene).gameObject, null).SetSelectTrue();
            UpdateMopUpGift(newTab[curCopyScene].LevelLimit);
            // Keeps the selected row visible. For index 5, the view moves up 2 * cellHeight and
            // the clip offset becomes -2 * cellHeight. Indexes 0 to 3 leave the view unchanged.
            if (curCopyScene > 3)
            {
                m_LimitScrollView.transform.localPosition = new Vector3(m_LimitScrollView.transform.localPosition.x, m_LimitScrollView.transform.localPosition.y + (curCopyScene - 3) * m_LimitGift.cellHeight, 0);
                m_LimitScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, -(curCopyScene - 3) * m_LimitGift.cellHeight);
            }
        }
    }

    /// <summary>
    /// Stores nLevel as LevelLimit, colours the label by whether the player has reached that level,
    /// and refills the reward grid from the row's ItemIDList. With no row for nLevel, the label
    /// still updates but the previous rewards stay.
    /// </summary>
    void UpdateMopUpGift(int nLevel)
    {
        LevelLimit = nLevel;
        var data = DataInstance<Tab_CopySceneMoNengFeiXu>.Instance.GetDataById(nLevel);
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < nLevel)
        {
            m_LevelLimit.color = Utils.GetColorByString("F93F4C");
        }
        else
        {
            m_LevelLimit.color = Utils.GetColorByString("FBFFFF");
        }
        m_LevelLimit.text = nLevel.ToString() + StrDictionary.GetClientDictionaryString(1671003);
        if (data != null)
        {
            var temp = data.ItemIDList;
            NGUITools.HideChildren(m_CopySceneGrid, itemRoot02, 0);
            for (int i = 0; i < temp.Count; i++)
            {
                // Entries of -1 are skipped and take no grid slot.
                if(temp[i] != -1)
                {
                    var item = NGUITools.GetChild(m_CopySceneGrid.gameObject, itemRoot02, m_CopySceneGiftItemObj);
                    var gift = CheckAndAddComp<UIItemCtrl>(item, true, null);
                    CItem copySceneGiftItem = new CItem();
                    copySceneGiftItem.ItemId = temp[i];
                    gift.ChangeItem(copySceneGiftItem, m_BitNum);
                    gift.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
                m_CopySceneGrid.Reposition();
                m_CopySceneScrollView.ResetPosition();
            }
        }
    }

    /// <summary>
    /// Clears the selected state on every tier item and expects each child to carry a MopLinitItem.
    /// </summary>
    void SetMopUpLimitAllFalse()
    {
        for (int i = 0; i < m_LimitGiftTr.transform.childCount; i++)
        {
            ComponentFactory.Inst.GetComponent<MopLinitItem>(m_LimitGiftTr.GetChild(i).gameObject, null).SetSelectFalse();
        }
    }

    void UpdateAfterBuyCopySceneCount()
    {
        UpdateCopyScene();
    }

    /// <summary>
    /// Writes "attended/allowed" into m_CountLimit. A stamp that differs from the round
    /// CheckRefreshTime returns counts as stale. A stale attend value shows 0 attended, and a stale
    /// buy value adds no bought runs. For example, Rounds 3 with a current buy count of 2 and a
    /// current attend count of 4 gives "4/5".
    /// </summary>
    void UpdateCopyScene()
    {
        int nAttendMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        int nBuyMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
        int nRefreshRounds = TimeCheckHelp.CheckRefreshTime(nAttendMDValue / 100, ERefreshType.DailyAtFive);
        if (nAttendMDValue / 100 != nRefreshRounds)
        {
            var str = MyStrBuilder.Get();
            str.Append("0/");
            if (nBuyMDValue / 100 != nRefreshRounds)
            {
                //还没购买次数
                str.Append(m_Data.Rounds);
            }
            else
            {
                //已经购买次数
                str.Append(m_Data.Rounds + nBuyMDValue % 100);
            }
            string value = str.ToString();
            MyStrBuilder.Recycle(str);
            m_CountLimit.text = value;
        }
        else
        {
            var str = MyStrBuilder.Get();
            str.Append(nAttendMDValue % 100);
            str.Append("/");
            if (nBuyMDValue / 100 != nRefreshRounds)
            {
                //还没购买次数
                str.Append(m_Data.Rounds);
            }
            else
            {
                //已经购买次数
                str.Append(m_Data.Rounds + nBuyMDValue % 100);
            }
            string value = str.ToString();
            MyStrBuilder.Recycle(str);
            m_CountLimit.text = value;
        }
    }

    //一键完成
    public override void Btn2OnClick()
    {
        // Checks run in this order: the running scene must be known and must be neither a
        // RealArena nor scene 101. The player must reach the activity's mop-up LimitLvl. The
        // tier's PassIndex bit must be set in FunctionOpen. The player must reach LevelLimit.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        base.Btn2OnClick();
        var scene = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (scene == null)
            return;
        if (scene.Type == (int)ScenesType.RealArena || scene.SceneID == 101)
        {
            MessageTipManager.ShowTips(24018);
            return;
        }
        int needLevel = -1;
        if (vActivityBase != null)
        {
            var d = DataInstance<Tab_MopUpBase>.Instance.GetDataById(vActivityBase.MopUpID);
            if (d != null)
            {
                needLevel = d.LimitLvl;
            }
        }
        // needLevel stays -1 without a mop-up row, so this check then always passes.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < needLevel)
        {
            MessageTipManager.ShowTips(24042, needLevel);
            return;
        }

        var data = DataInstance<Tab_CopySceneMoNengFeiXu>.Instance.GetDataById(LevelLimit);
        if (data != null && !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, data.PassIndex))
        {
            MessageTipManager.ShowTips(24043);
            return;
        }

        if (LevelLimit > GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            MessageTipManager.ShowTips(2003184);
            return;
        }
        int nAttendMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        int nBuyMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
        int nRefreshRounds = TimeCheckHelp.CheckRefreshTime(nAttendMDValue / 100, ERefreshType.DailyAtFive);
        // Remaining runs are only checked when the attend stamp is current. A stale stamp means
        // nothing was used this round, so the mop-up UI opens directly.
        if (nAttendMDValue / 100 == nRefreshRounds)
        {
            if (nBuyMDValue / 100 != nRefreshRounds)
            {
                //还没购买次数
                int tempRounds = m_Data.Rounds - nAttendMDValue % 100;
                // With no runs left, the purchase UI opens instead. For example, Rounds 3 with no
                // current purchase and 3 attended gives 0.
                if (tempRounds == 0)
                {
                    UIManager.ShowUI(228, (bool bSync, object[] vParams) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                    });
                    return;
                }
            }
            else
            {
                //已经购买次数
                int tempRounds = m_Data.Rounds + nBuyMDValue % 100 - nAttendMDValue % 100;
                if (tempRounds == 0)
                {
                    UIManager.ShowUI(228, (bool bSync, object[] vParams) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                    });
                    return;

                }
            }
        }
        UIManager.ShowUI(225, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitMopUpNeedUI, m_CopySceneData, m_Data, LevelLimit);
        });
    }

    //立即进入
    public override void Btn3OnClick()
    {
        // After the base entry check and the level check, this uses the same stamp and
        // remaining-run logic as Btn2OnClick. With runs left, it sends a request with Type 1, the
        // copy scene id and LevelLimit, then closes UI 314. With none left, it opens the purchase
        // UI and leaves the panel open.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        base.Btn3OnClick();
        //判断是否符合进入副本条件
        if (!JugleGotoCopyScene())
            return;

        if (LevelLimit > GameManager.gameManager.PlayerDataPool.AttrData.Level)
        {
            MessageTipManager.ShowTips(2003184);
            return;
        }

        bool bIsEnterCopyScene = false;
        int nAttendMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        int nBuyMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
        int nRefreshRounds = TimeCheckHelp.CheckRefreshTime(nAttendMDValue / 100, ERefreshType.DailyAtFive);
        if (nAttendMDValue / 100 != nRefreshRounds)
        {
            bIsEnterCopyScene = true;
        }
        else
        {
            if (nBuyMDValue / 100 != nRefreshRounds)
            {
                //还没购买次数
                int tempRounds = m_Data.Rounds - nAttendMDValue % 100;
                if (tempRounds != 0)
                {
                    bIsEnterCopyScene = true;
                }
                else
                {

                    UIManager.ShowUI(228, (bool bSync, object[] vParams) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                    });
                    return;
                }
            }
            else
            {
                //已经购买次数
                int tempRounds = m_Data.Rounds + nBuyMDValue % 100 - nAttendMDValue % 100;
                if (tempRounds != 0)
                {
                    bIsEnterCopyScene = true;

                }
                else
                {
                    UIManager.ShowUI(228, (bool bSync, object[] vParams) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
                    });
                    return;
                }
            }
        }

        if (bIsEnterCopyScene)
        {
            CG_MopUpCopyScene_Ask msg = new CG_MopUpCopyScene_Ask();
            msg.Type = 1;
            msg.CopySceneId = m_CopySceneData.Id;
            msg.Level = LevelLimit;
            NetworkSystem.Instance.SendMessage(msg);
        }
        UIManager.CloseUI(314, true);
    }

    /// <summary>
    /// Opens the purchase UI and passes it the copy scene row through Event_InitBuyCopySceneCountUI
    /// once the UI is shown.
    /// </summary>
    public override void BuyAddCountBtnOnClick()
    {
        base.BuyAddCountBtnOnClick();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        UIManager.ShowUI(228, (bool bSync, object[] vParams) =>
       {
           CEventManager.Instance.FireEvent(EEventType.Event_InitBuyCopySceneCountUI, m_CopySceneData);
       });
    }

    #endregion
}
