/*
 * Shows one recharge gift tier: a job-specific item and reward items in a grid, a progress label,
 * and one of three buttons. Awake binds the prefab's attribute-list objects to fields and hooks
 * the buttons. Init then stores a Tab_RechargeGift row in vCurTab and calls GetStage to pick the
 * visible button. GetStage compares the total-recharge mission value with the row's Glod and
 * checks the row's bit in the recharge-reward mission value. OnClickOpen later sends that same
 * row's Id to the server.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Garrevex;

public class RechargeGiftTag : ComponentBase
{
    public GameObject m_ItemCtrl;

    public UIGrid m_Grid;

    public UILabel m_DesLabel;

    public GameObject m_CanOpen;

    public GameObject m_NoOpen;

    public GameObject m_Opened;

    private GameObject m_EffectRoot;

    private string effectName = "WSUIeffect/WS_UI_anniutishi_02_pop";

    /// <summary>
    /// Row from the last Init call; InitStage and OnClickOpen read it, so Init must run before
    /// either.
    /// </summary>
    private Tab_RechargeGift vCurTab;

    /// <summary>
    /// Computed once in Awake and passed to every ChangeItem call.
    /// </summary>
    private int m_BitNum;

    private GameObject m_ItemRoot01;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(5602);
        m_ItemRoot01 = UIManager.CreateEmptyNode(gameObject);
        // Indexes 0 to 6 must be filled in this order on the prefab; a shorter list throws an
        // index error here.
        List<GameObject> m_lstGameObj = GetAttrList().m_lstGameObj;
        m_ItemCtrl = m_lstGameObj[0];
        m_EffectRoot = m_lstGameObj[1];
        m_Grid = m_lstGameObj[2].GetComponent<UIGrid>();
        m_DesLabel = m_lstGameObj[3].GetComponent<UILabel>();
        m_CanOpen = m_lstGameObj[4];
        m_NoOpen = m_lstGameObj[5];
        m_Opened = m_lstGameObj[6];
        UIEventListener.Get(m_CanOpen).onClick = OnClickOpen;
        UIEventListener.Get(m_NoOpen).onClick = OnClickRecharge;
        EffectManager.Instance.CreateEffect(effectName, m_EffectRoot);
        OnEnable();
    }
    public void InitStage()
    {
        // Stage 1 shows only the open button and stage 2 only the recharge button; any other value
        // shows only the opened marker, so exactly one of the three stays active.
        int stage = GetStage(vCurTab);
        if (stage == 1)
        {
            m_Opened.SetActive(value: false);
            m_CanOpen.SetActive(value: true);
            m_NoOpen.SetActive(value: false);
        }
        else if (stage == 2)
        {
            m_Opened.SetActive(value: false);
            m_CanOpen.SetActive(value: false);
            m_NoOpen.SetActive(value: true);
        }
        else
        {
            m_Opened.SetActive(value: true);
            m_CanOpen.SetActive(value: false);
            m_NoOpen.SetActive(value: false);
        }
    }
    public void Init(Tab_RechargeGift vTab)
    {
        vCurTab = vTab;
        InitStage();
        CItem cItem = new CItem();
        NGUITools.HideChildren(m_Grid, m_ItemRoot01, 0);
        // The job slot index is MenPai / 10 - 1, so a MenPai of 20 reads index 1; a value of 0 or
        // less in that slot skips the job item.
        if (vTab.ItemByJobList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1] > 0)
        {
            cItem.ItemId = vTab.ItemByJobList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1];
            GameObject go = NGUITools.GetChild(m_Grid.gameObject, m_ItemRoot01, m_ItemCtrl);
            UIItemCtrl uIItemCtrl = CheckAndAddComp<UIItemCtrl>(go);
            uIItemCtrl.gameObject.SetActive(value: true);
            uIItemCtrl.ChangeItem(cItem, m_BitNum);
            uIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        // RewardItemNumList is read at the same index, so it must be at least as long as
        // RewardItemIdList; a negative id skips its entry.
        for (int i = 0; i < vTab.RewardItemIdList.Count; i++)
        {
            CItem cItem2 = new CItem();
            cItem2.ItemId = vTab.RewardItemIdList[i];
            cItem2.ItemCount = vTab.RewardItemNumList[i];
            if (cItem2.ItemId >= 0)
            {
                GameObject go2 = NGUITools.GetChild(m_Grid.gameObject, m_ItemRoot01, m_ItemCtrl);
                UIItemCtrl uIItemCtrl2 = CheckAndAddComp<UIItemCtrl>(go2);
                uIItemCtrl2.gameObject.SetActive(value: true);
                uIItemCtrl2.ChangeItem(cItem2, m_BitNum);
                uIItemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
        m_Grid.Reposition();
        int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney);
        // Below the target the label gets the current total and the target, so 300 of 500 passes
        // 300 and 500; at or above it the target is passed twice, so 800 of 500 shows 500 and 500.
        if (missionDataById < vTab.Glod)
        {
            m_DesLabel.text = StrDictionary.GetClientDictionaryString(3162102, "[9c383a]" + missionDataById, vTab.Glod + "[-]");
        }
        else
        {
            m_DesLabel.text = StrDictionary.GetClientDictionaryString(3162102, "[249a4d]" + vTab.Glod, vTab.Glod + "[-]");
        }
    }
    /// <summary>
    /// Returns 2 while the total recharge is below vTab.Glod, 1 once it is reached but the bit at
    /// vTab.Id is clear, and 3 when that bit is set.
    /// </summary>
    public int GetStage(Tab_RechargeGift vTab)
    {
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) < vTab.Glod)
        {
            return 2;
        }
        if (!BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RechargeReward), vTab.Id))
        {
            return 1;
        }
        return 3;
    }
    public void OnClickRecharge(GameObject vObj)
    {
        // Repeated clicks while UI 881 is present do nothing.
        if (UIManager.GetUIByUIInfo(881) == null)
        {
            UIManager.ShowUI(881, delegate
            {
                UIManager.AddCacheUIInfo(0);
            });
        }
    }
    public void OnClickOpen(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        CG_RechargeGift_Ask cG_RechargeGift_Ask = new CG_RechargeGift_Ask();
        // Nothing in this class refreshes the buttons or label after the request; that happens
        // only when Init or InitStage runs again.
        cG_RechargeGift_Ask.RechargeGiftId = vCurTab.Id;
        NetworkSystem.Instance.SendMessage(cG_RechargeGift_Ask);
    }
}
