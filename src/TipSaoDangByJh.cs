/*
 * Runs a sweep confirmation tip. It shows the item a sweep needs and lets the player add up to six
 * extra bosses with a checkbox and +/- buttons. The bosses are priced against a score and the
 * player's currency, and OK sends CG_MopUpCopyScene_Ask. Event_InitJuHunMopUpNeedUI supplies the
 * copy scene and activity rows, and Event_UpdateItem refreshes the held item count afterwards.
 * UpdateMoneyNum turns the selection into labels and m_bMoney, and the item handlers set
 * m_bCanMopUp. OKBtnOnClick checks both flags before sending.
 */
using Games.Item;
using Garrevex;
using System;
using UnityEngine;


public class TipSaoDangByJh : ComponentBase
{
    private UIItemCtrl m_CostItem;
    private GameObject m_Gou;
    /// <summary>
    /// Selected extra boss count. The +/- buttons keep it between 0 and TotalBossNum.
    /// </summary>
    private int HuangJingBossNum;
    private bool m_GouXuan;
    private Tab_ActivityBase m_Data;
    private Tab_CopySceneLimit m_CopySceneData;
    /// <summary>
    /// Both flags start true and stay true until UpdateMoneyNum or the item handlers recompute
    /// them.
    /// </summary>
    private bool m_bCanMopUp = true;
    private bool m_bMoney = true;
    private UILabel m_BossNum;
    private UILabel m_CostNum;
    private UILabel m_ScoreNum;

    private int m_BitNum = -1;

    /// <summary>
    /// The boss limit, the currency per boss not covered by score, and the score per covered boss;
    /// UpdateMoneyNum uses all three.
    /// </summary>
    const int TotalBossNum = 6;
    const int BossConst = 40;
    const int ScoreCost = 400;

    private AttributeList m_attrlist;
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<Tab_CopySceneLimit, Tab_ActivityBase>(EEventType.Event_InitJuHunMopUpNeedUI, this.InitMopUpNeedUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateCostItem);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Tab_CopySceneLimit, Tab_ActivityBase>(EEventType.Event_InitJuHunMopUpNeedUI, this.InitMopUpNeedUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateCostItem);
    }

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.EISType_JuHunItems);
        this.InitBind();
        this.InitClick();
        HuangJingBossNum = 0;
        // Awake calls OnEnable itself after binding, so the registered handlers find their widgets
        // already set.
        this.OnEnable();
    }

    private void InitClick()
    {
        UIEventListener.Get(m_attrlist.m_lstUIButton[0].gameObject).onClick = this.CloseUIBtnOnClick;

        UIEventListener.Get(m_attrlist.m_lstUIButton[1].gameObject).onClick = this.OKBtnOnClick;

        UIEventListener.Get(m_attrlist.m_lstUIButton[2].gameObject).onClick = this.CloseUIBtnOnClick;

        UIEventListener.Get(m_attrlist.m_lstUIButton[3].gameObject).onClick = AddBossBtn;

        UIEventListener.Get(m_attrlist.m_lstUIButton[4].gameObject).onClick = this.SubBossBtn;

        UIEventListener.Get(m_attrlist.m_lstUIButton[5].gameObject).onClick = this.CheckAddBtn;

    }

    private void InitBind()
    {
        m_attrlist = this.GetAttrList();

        m_CostItem = this.CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[0], true);
        m_Gou = m_attrlist.m_lstGameObj[3];
        m_BossNum = m_attrlist.m_lstGameObj[4].GetComponent<UILabel>();
        m_CostNum = m_attrlist.m_lstGameObj[5].GetComponent<UILabel>();
        m_ScoreNum = m_attrlist.m_lstGameObj[6].GetComponent<UILabel>();
    }

    public void AddBossBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        // With the box clear, the first + click checks it through CheckAddBtn2. CheckAddBtn2 then
        // calls back here to add one boss.
        if (m_GouXuan == false)
        {
            CheckAddBtn2();
            return;
        }
        if (HuangJingBossNum >= TotalBossNum)
        {
            return;
        }
        HuangJingBossNum++;
        UpdateMoneyNum();
    }

    public void UpdateMoneyNum()
    {
        int costBoss = HuangJingBossNum;
        int YinLiangNum = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao();
        int huangJingBoss = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_JuHunCopySceneScore);
        m_BossNum.text = HuangJingBossNum.ToString();

        // Score covers whole bosses first, and only the rest cost currency. For example, score 900
        // gives day = 2. With 5 bosses the score label shows 800 and the cost is 3 * 40 = 120.
        // With 1 boss it shows 400 and the cost is 0.
        int day = huangJingBoss / ScoreCost;
        if (costBoss <= day)
        {
            m_ScoreNum.text = (costBoss * ScoreCost).ToString();
            costBoss = 0;
        }
        else
        {
            m_ScoreNum.text = (day * ScoreCost).ToString();
            costBoss = costBoss - day;
        }

        m_CostNum.text = (costBoss * BossConst).ToString();

        int YuanbaoNum = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        // Bind and regular yuanbao are summed against the cost, and the result sets m_bMoney,
        // which OKBtnOnClick checks.
        if (YinLiangNum + YuanbaoNum < costBoss * BossConst)
        {
            m_bMoney = false;
        }
        else
        {
            m_bMoney = true;
        }
    }

    public void CheckAddBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        m_GouXuan = !m_GouXuan;
        m_Gou.SetActive(m_GouXuan);
        // Clearing resets the count to 0 and reprices, so the shown cost becomes 0.
        if (m_GouXuan == false)
        {
            HuangJingBossNum = 0;
            m_BossNum.text = HuangJingBossNum.ToString();
            UpdateMoneyNum();
        }
        else
        {
            // Checking the box here with no bosses selected jumps straight to TotalBossNum.
            // CheckAddBtn2 starts from 1 instead.
            if (HuangJingBossNum == 0)
            {
                HuangJingBossNum = 6;
                UpdateMoneyNum();
            }
        }
    }

    public void CheckAddBtn2()
    {
        m_GouXuan = !m_GouXuan;
        m_Gou.SetActive(m_GouXuan);
        if (m_GouXuan == false)
        {
            HuangJingBossNum = 0;
            m_BossNum.text = HuangJingBossNum.ToString();
            UpdateMoneyNum();
        }
        else
        {
            if (HuangJingBossNum == 0)
            {
                AddBossBtn(this.gameObject);
            }
        }
    }

    public void SubBossBtn(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        int YuanbaoNum = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        if (m_GouXuan == false)
        {
            return;
        }
        if (HuangJingBossNum <= 0)
        {
            return;
        }
        HuangJingBossNum--;
        // Dropping to 0 also clears the checkbox, so the next + click goes through CheckAddBtn2
        // again.
        if (HuangJingBossNum <= 0)
        {
            m_GouXuan = false;
            m_Gou.SetActive(m_GouXuan);
        }
        UpdateMoneyNum();
    }


    private void InitMopUpNeedUI(Tab_CopySceneLimit vCopySceneData, Tab_ActivityBase vData)
    {
        Tab_MopUpBase tabData = DataInstance<Tab_MopUpBase>.Instance.GetDataById(vData.MopUpID);
        // If the mop-up row is missing, nothing is stored, so m_Data and m_CopySceneData keep
        // their earlier values.
        if (tabData == null)
        {
            return;
        }
        m_Data = vData;
        m_CopySceneData = vCopySceneData;

        int MopUpData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_Data.MopUpMDID);

        int CheckResetTime = TimeCheckHelp.CheckRefreshTime(MopUpData, ERefreshType.DailyAtFive);

        int needCount = 0;

        // MopUpData / 100 is compared with the result of CheckRefreshTime. If they differ,
        // CountMaxList[0] applies. If they match, the last two digits pick the index; for example,
        // a value ending in 02 reads CountMaxList[2].
        if (MopUpData / 100 != CheckResetTime)
        {
            needCount = tabData.CountMaxList[0];
        }
        else
        {
            needCount = tabData.CountMaxList[MopUpData % 100];
        }

        int CountHave = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabData.ItemID);

        // The flag follows whether enough items are held; UpdateCostItem sets it again when items
        // change.
        if (CountHave < needCount)
            m_bCanMopUp = false;
        else
            m_bCanMopUp = true;

        CItem item = new CItem();
        item.ItemId = tabData.ItemID;
        item.ItemCount = CountHave;
        m_CostItem.SetNeedCount(needCount, true, false);
        m_CostItem.ChangeItem(item, m_BitNum);
        m_CostItem.SetBtnOnClickNoneBtn();
    }

    public void CloseUIBtnOnClick(GameObject go)
    {
        UIManager.CloseUI(326);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
    }
    private void UpdateCostItem()
    {
        // Runs on every item update but does nothing until InitMopUpNeedUI has stored m_Data.
        if (m_Data != null)
        {
            Tab_MopUpBase tabData = DataInstance<Tab_MopUpBase>.Instance.GetDataById(m_Data.MopUpID);

            int MopUpData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_Data.MopUpMDID);

            int CheckResetTime = TimeCheckHelp.CheckRefreshTime(MopUpData, ERefreshType.DailyAtFive);

            int needCount = 0;

            if (MopUpData / 100 != CheckResetTime)
            {
                needCount = tabData.CountMaxList[0];
            }
            else
            {
                needCount = tabData.CountMaxList[MopUpData % 100];
            }

            int CountHave = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabData.ItemID);

            if (CountHave < needCount)
            {
                m_bCanMopUp = false;
            }
            else
            {
                m_bCanMopUp = true;
            }
            // Only the count of the item already shown is changed, and the item is then redrawn.
            if (m_CostItem != null && m_CostItem.Item != null)
            {
                m_CostItem.Item.ItemCount = CountHave;
                m_CostItem.ChangeItem(m_CostItem.Item, m_BitNum);
                m_CostItem.SetNeedCount(needCount, true, true);
            }
        }
    }
    public void OKBtnOnClick(GameObject go)
    {
        // The item check comes first (tip 24012), then currency (tip 3103). In either failing case
        // the tip stays open.
        if (m_bCanMopUp)
        {
            if (!m_bMoney)
            {
                MessageTipManager.ShowTips(3103);
                return;
            }
            CG_MopUpCopyScene_Ask Ask = new CG_MopUpCopyScene_Ask();
            // Reads m_CopySceneData, so InitMopUpNeedUI must have run before OK is pressed.
            // MoneyAdd carries the selected boss count.
            Ask.CopySceneId = m_CopySceneData.Id;
            Ask.Type = 2;
            Ask.MoneyAdd = HuangJingBossNum;
            NetworkSystem.Instance.SendMessage(Ask);
        }
        else
        {
            MessageTipManager.ShowTips(24012);
            return;
        }
        // The tip closes only after a request has been sent.
        UIManager.CloseUI(326);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }
}
