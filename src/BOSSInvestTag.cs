/*
 * Drives one row of the boss-invest list: its title, cost, reward items, progress text and one of
 * three state widgets. Init copies the table row and calls GetStage, which reads the activation
 * flag, the achievement progress and the record bit. GetStage also stores the progress and goal
 * that Init then formats into the description. Clicking the claimable widget re-checks the stage
 * before sending an AskType 2 request with the row ID. The other clicks only show tips.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Games.Item;

public class BOSSInvestTag : ComponentBase
{
    public GameObject m_Opened;
    public GameObject m_CanOpen;
    public GameObject m_NoOpen;
    public UIItemCtrl m_ItemCtrl;
    public UIItemCtrl m_ItemCtrl2;
    private UISprite m_MoneyIcon;
    public UILabel m_MoneyNum;
    public UILabel m_Label;
    public Tab_BossInvest vCurTab;
    public UILabel m_Des;

    /// <summary>
    /// Computed once in Awake and passed to both item controls on every Init.
    /// </summary>
    private int m_BitNum;
    private WELTATROAchievementUnitData data;
    /// <summary>
    /// Written by GetStage and read by Init right after. A fresh component starts at 0 of 1.
    /// </summary>
    private long curProgress;
    private long curGoal = 1L;
    /// <summary>
    /// Used as both the effect resource path and the instance name for the effect on m_CanOpen.
    /// </summary>
    private string effectName = "WSUIeffect/WS_UI_anniutishi_02_pop";

    /// <summary>
    /// GetStage returns only these three values as ints, and Init's switch matches them.
    /// </summary>
    private enum EStageType
    {
        Type_Opened = 1,
        Type_CanOpen = 2,
        Type_NoOpen = 3,
    }

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6004);

        List<GameObject> attrList = GetAttrList().m_lstGameObj;
        // The attribute list needs at least nine entries. Index 7 is the second item control and
        // index 8 the money icon, not in field order.
        m_Opened = attrList[0];
        m_CanOpen = attrList[1];
        m_NoOpen = attrList[2];
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList[3], true, null);
        m_ItemCtrl2 = CheckAndAddComp<UIItemCtrl>(attrList[7], true, null);
        m_MoneyNum = attrList[4].GetComponent<UILabel>();
        m_Label = attrList[5].GetComponent<UILabel>();
        m_Des = attrList[6].GetComponent<UILabel>();
        m_MoneyIcon = attrList[8].GetComponent<UISprite>();

        // Only the claimable and locked widgets get click handlers; the opened widget has none.
        UIEventListener.Get(m_CanOpen).onClick = OnClickOpen;
        UIEventListener.Get(m_NoOpen).onClick = OnClickNoOpen;

        EffectManager.Instance.CreateEffect(effectName, m_CanOpen, 0, effectName, -1, null, false);
        OnEnable();
    }

    public void Init(Tab_BossInvest vTab)
    {
        vCurTab = vTab;
        m_Label.text = StrDictionary.GetClientDictionaryString(vCurTab.StrId);
        m_MoneyNum.text = vCurTab.MoneyNum.ToString();
        UIManager.SetSprite(m_MoneyIcon, Utils.GetMoneyIcon((MONEYTYPE)vCurTab.MoneyType));

        // GetStage must run before the description is built, because it sets curProgress and
        // curGoal.
        int stage = GetStage();
        // For example, with goal 10 and progress 4 the text uses 2003150 with 4 and 10. Progress
        // 15 is capped to 10 and uses 2003151.
        if (curProgress < curGoal)
        {
            m_Des.text = StrDictionary.GetClientDictionaryString(2003150, curProgress, curGoal);
        }
        else
        {
            m_Des.text = StrDictionary.GetClientDictionaryString(2003151, curProgress, curGoal);
        }

        // Exactly one of the three state widgets ends up active.
        switch (stage)
        {
            case (int)EStageType.Type_CanOpen:
                m_CanOpen.SetActive(true);
                m_Opened.SetActive(false);
                m_NoOpen.SetActive(false);
                break;
            case (int)EStageType.Type_NoOpen:
                m_CanOpen.SetActive(false);
                m_Opened.SetActive(false);
                m_NoOpen.SetActive(true);
                break;
            case (int)EStageType.Type_Opened:
                m_CanOpen.SetActive(false);
                m_Opened.SetActive(true);
                m_NoOpen.SetActive(false);
                break;
        }

        // A new CItem is built holding only an item ID, for display.
        CItem item = new CItem();
        item.ItemId = vCurTab.ShowItem;
        m_ItemCtrl.ChangeItem(item, m_BitNum);
        m_ItemCtrl.m_ShowGetPath = false;
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

        // A positive ExtraReward shows the second item and returns early. Zero or below hides it.
        if (vCurTab.ExtraReward > 0)
        {
            item = new CItem();
            item.ItemId = vCurTab.ExtraReward;
            m_ItemCtrl2.ChangeItem(item, m_BitNum);
            m_ItemCtrl2.m_ShowGetPath = false;
            m_ItemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_ItemCtrl2.gameObject.SetActive(true);
            return;
        }
        m_ItemCtrl2.gameObject.SetActive(false);
    }

    /// <summary>
    /// Returns NoOpen when the panel is not activated, the achievement row or player data is
    /// missing, or the goal is unmet. Otherwise it returns Opened when the row's record bit is set
    /// and CanOpen when it is clear.
    /// </summary>
    public int GetStage()
    {
        int investType = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BOSSInvestType);
        HonorData honorData = GameManager.gameManager.PlayerDataPool.HonorData;
        Tab_AchievementBase achievement = DataInstance<Tab_AchievementBase>.Instance.GetDataById(vCurTab.AchievementBaseId);
        if (achievement != null)
        {
            // The goal is set before the activation check, so even a NoOpen result updates
            // curGoal. When no achievement row is found, curGoal keeps its earlier value.
            curGoal = achievement.GoalNum;
            data = honorData.GetAchvWELTATRODataById(achievement.ID);
            if (investType != 1)
            {
                // Progress reads 0 while not activated, even if the achievement is already done.
                curProgress = 0L;
                return (int)EStageType.Type_NoOpen;
            }
            if (data != null)
            {
                if (data.Progress >= achievement.GoalNum)
                {
                    // Progress is capped at the goal, so the description never shows more than the
                    // goal.
                    curProgress = achievement.GoalNum;
                    if (!GetBOSSInvest(vCurTab.ID))
                    {
                        return (int)EStageType.Type_Opened;
                    }
                    return (int)EStageType.Type_CanOpen;
                }
                curProgress = data.Progress;
                return (int)EStageType.Type_NoOpen;
            }
        }
        curProgress = 0L;
        return (int)EStageType.Type_NoOpen;
    }

    public void OnClickOpen(GameObject vObj)
    {
        // The stage is recomputed at click time rather than trusting the widget's visibility, so a
        // stale row sends nothing.
        if (GetStage() == (int)EStageType.Type_CanOpen)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
            CG_BOSSInvest_Ask ask = new CG_BOSSInvest_Ask();
            ask.AskType = 2;
            // nTimes carries the row's table ID.
            ask.nTimes = vCurTab.ID;
            NetworkSystem.Instance.SendMessage(ask);
        }
    }

    public void OnClickNoOpen(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // The sound plays in both cases. Tip 38105 shows when the panel is not activated, and
        // 38222 when it is activated but the goal is unmet.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BOSSInvestType) != 1)
        {
            MessageTipManager.ShowTips(38105);
            return;
        }
        MessageTipManager.ShowTips(38222);
    }

    /// <summary>
    /// Same bit test as BOSSInvestPanel.GetBOSSInvest. The two must stay in step, or row order and
    /// row state will disagree.
    /// </summary>
    public bool GetBOSSInvest(int Index)
    {
        int record = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BOSSInvestRecord);
        return (record & (1 << Index)) == 0;
    }
}
