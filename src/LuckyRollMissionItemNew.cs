/*
 * Shows one cumulative-recharge mission row. InitReward records the mission ID and sets the claim
 * state through SetLingQu. It then looks up the matching award stage in LuckyRollNewData to fill
 * the description and the reward item grid. Sort exposes an ordering key that is raised by 2000
 * for claimed missions, so in an ascending sort they follow unclaimed rows whose IDs are below
 * 2000. The claim button sends the mission ID to the server, and SetLingQu can be called again to
 * refresh the state.
 */
using Games.Item;
using Garrevex;
using System;
using System.Collections.Generic;
using UnityEngine;

public class LuckyRollMissionItemNew :ComponentBase 
{
    private UIGrid m_RewardGrid;
    private GameObject m_RewardObj;
    private GameObject m_LingQuBtn;
    private GameObject m_YiLingQu;
    private GameObject m_NoLingQu;
    private UILabel m_Dic;
    private int m_BitNum;

    /// <summary>
    /// Mission ID; it stays -1 until InitReward receives a non-null row, and both SetLingQu and the
    /// claim request read it.
    /// </summary>
    private int Index = -1;
    private int m_Sort;
    public int Sort 
    {
        get
        {
            return m_Sort;
        }
    }
    
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
        InitInspector();
    }

    private void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> gameObjects = attrList.m_lstGameObj;
        m_RewardGrid = gameObjects[0].GetComponent<UIGrid>();
        m_RewardObj = gameObjects[1];

        m_LingQuBtn = gameObjects[2];
        m_YiLingQu = gameObjects[3];
        m_NoLingQu = gameObjects[4];

        List<UILabel> labels = attrList.m_lstLabel;
        m_Dic = labels[0];

        List<UIButton> buttons = attrList.m_lstUIButton;
        buttons[0].onClick.Add(new EventDelegate(OnClickEchange));
    }

    public void InitReward(Tab_LuckyRollMission vConfig)
    {
        if (vConfig == null)
        {
            return;
        }
        // Index must be set before SetLingQu runs, because SetLingQu reads it for both the claim
        // stage and the sort key.
        Index = vConfig.ID;

        SetLingQu();
        // When no award stage or bonus row matches, the method returns and leaves the description
        // and the reward grid as they were.
        Tab_SYHXianYuShengHuiAward data = GameManager.gameManager.PlayerDataPool.LuckyRollNewData.GetBonusStageByMissionId(Index);
        if (data == null)
        {
            return;
        }

        m_Dic.text = StrDictionary.GetClientDictionaryString(data.DicId);
        Tab_SYHBonusByStage bonus = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(data.AwardIdex);
        if (bonus == null)
        {
            return;
        }

        int gridCount = 0;

        // ItemNumList is read at the same position as ItemIDList, so it needs at least as many
        // entries.
        for (int i = 0; i < bonus.ItemIDList.Count; i++)
        {
            int itemId = bonus.ItemIDList[i];
            int itemCount = bonus.ItemNumList[i];

            // An entry with a negative id, or a count of zero or less, is skipped without using a
            // grid slot; gridCount counts only the items shown.
            if (itemId < 0 || itemCount <= 0)
            {
                continue;
            }
            GameObject go = UITool.GetOrCreateGo(gridCount, m_RewardGrid.transform, m_RewardObj);
            CItem showItem = new CItem();
            showItem.ItemId = itemId;
            showItem.ItemCount = itemCount;
            showItem.BindFlag = true;
            UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(go);
            itemCtrl.ChangeItem(showItem, m_BitNum);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            gridCount++;
        }


        UITool.SetChildActiveFalse(gridCount, m_RewardGrid.transform);
        m_RewardGrid.Reposition();
    }

    public void SetLingQu()
    {
        LuckyRollNewData data = GameManager.gameManager.PlayerDataPool.LuckyRollNewData;
        int stage = data.GetRightMissionStage(Index);
        // For example, mission 5 gets sort key 5, or 2005 once it is claimed.
        m_Sort = Index;
        if (stage == 2)
        {
            m_Sort += 2000;
        }
        m_NoLingQu.SetActive(stage == 0);
        m_LingQuBtn.SetActive(stage == 1);
        m_YiLingQu.SetActive(stage == 2);
    }

    private void OnClickEchange()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        CG_TimeLimitActivity_Ask cmdAskInfor = new CG_TimeLimitActivity_Ask();
        cmdAskInfor.TimeLimitActivityId = 26;
        cmdAskInfor.ReqType = 1;
        // ReqType 1 asks for this mission's reward, with SelectIndex carrying the mission ID.
        cmdAskInfor.SelectIndex = Index;
        NetworkSystem.Instance.SendMessage(cmdAskInfor);
    }
}
