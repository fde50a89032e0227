/*
 * Shows one reward tier of the couple mission activity: a title, the tier's bonus items laid into
 * a grid, and exactly one of three status markers (not reached, claimable, claimed). Awake caches
 * the item bit number and binds the widgets, so InitItem must run after Awake. InitItem stores the
 * tier row and a claim flag, and RewardOnClick reads both to decide whether to send a claim
 * request to the server.
 */
using UnityEngine;
using Garrevex;
using Games.Item;

public class MarryMissionRankItem : ComponentBase
{   
    #region 组件属性
    private UIGrid m_Gird;
    private UILabel m_TitelLabel;
    #endregion
    
    private int nState;
    private int m_BitNum;

    private GameObject m_NoDaCheng;
    private GameObject m_CanReward;
    private GameObject m_Rewarded;

    private Tab_MarryActivityMissionReward m_Data;
    private bool bCanReward = false;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(Games.Item.EItemShowTypeList.Colour);
        InitAttr();
    }

    private void InitAttr()
    {
        AttributeList vList = GetAttrList();
        m_Gird = vList.m_lstGameObj[0].GetComponent<UIGrid>();

        m_NoDaCheng = vList.m_lstGameObj[1];
        m_Rewarded = vList.m_lstGameObj[2];
        m_CanReward = vList.m_lstGameObj[3];

        m_TitelLabel = vList.m_lstLabel[0];
        vList.m_lstUIButton[0].onClick.Add(new EventDelegate(RewardOnClick));
    }

    public void InitItem(MarryMission.RewardItem vRewardItem, int nLovePoints)
    {
        // Cleared before the null check, so a row refilled with null data cannot send a claim. In
        // that case m_Data keeps the old row, but the flag still blocks the click.
        bCanReward = false;
        var vData = vRewardItem.vData;
        int nState = vRewardItem.nState;
        if (vData == null) return;
        m_Data = vData;
        m_TitelLabel.text = StrDictionary.GetClientDictionaryString(vData.DicId);

        var vBonus = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(vData.BonusIndex); 
        //奖励
        if (vBonus != null)
        {
            int nItemNum = 0;
            var trans = m_Gird.transform;
            for (int i = 0; i < vBonus.ItemIDList.Count; i++)
            {
                int nItemID = vBonus.ItemIDList[i];
                // An item id of -1 marks an empty bonus slot. The slot is skipped, and real items
                // fill the grid children in order.
                if (nItemID == -1) continue;
                nItemNum++;
                int nItemCount = vBonus.ItemNumList[i];
                // Needs the grid to have at least as many children as there are non-empty bonus
                // slots.
                GameObject vItem = trans.GetChild(nItemNum - 1).gameObject;
                vItem.SetActive(true);
                var ctrl = CheckAndAddComp<UIItemCtrl>(vItem);
                Games.Item.CItem data = new Games.Item.CItem();
                data.ItemId = nItemID;
                data.ItemCount = nItemCount;
                ctrl.ChangeItem(data, m_BitNum);
                ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }

            // Hides the children after the count of real items. With ids {5, -1, 7}, nItemNum is
            // 2, so children 0 and 1 hold items 5 and 7 and child 2 is hidden.
            for (int i = nItemNum; i < trans.childCount; i++)
            {
                m_Gird.GetChild(i).gameObject.SetActive(false);
            }
        }

        m_NoDaCheng.SetActive(false);
        m_Rewarded.SetActive(false);
        m_CanReward.SetActive(false);
        // Love points below the tier's score limit show only the not-reached marker. Otherwise
        // state 0 means claimable and any other state means claimed. With limit 100, 80 points
        // gives not reached; 120 points with state 0 gives claimable.
        if (nLovePoints < vData.ScoreLimit)
        {
            m_NoDaCheng.SetActive(true);
            return;
        }

        if(nState == 0) 
        {
            m_CanReward.SetActive(true);
            bCanReward = true;
        }
        else
        {
            m_Rewarded.SetActive(true);
        }
    }

    public void RewardOnClick() 
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_Data == null) return;

        // The sound plays on every click, but the claim is sent only when InitItem marked the tier
        // as claimable.
        if (!bCanReward) return;

        CG_ReceiveMarryReward pak = new CG_ReceiveMarryReward();
        pak.RewardType = m_Data.ID;
        NetworkSystem.Instance.SendMessage(pak);
    }
}
