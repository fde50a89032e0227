/*
 * Fills one reward row. Init puts the player's job-specific reward and each listed reward into a
 * grid, lights equipment stars, sets the label and shows the stage marker for the stage passed in.
 * nIndex keeps the row id from Init, so OnClickOpen can look the row up again, count the rewards,
 * check free bag space and send the claim request. The stage markers are found by child path under
 * Stage, so the prefab must keep those names.
 */
using UnityEngine;
using Garrevex;

public class KaiFuActivityAwardInfo : ComponentBase 
{
    /// <summary>
    /// Only CanOpen, dacheng, NodaCheng and Opened map to a marker in Init; any other value leaves
    /// all four hidden.
    /// </summary>
    private enum EKaiFuPaiHang_Stage
    {
        EType_NoOpen = 0,
        EType_Opening = 1,
        EType_CanOpen = 2,
        EType_dacheng = 3,
        EType_NodaCheng = 4,
        EType_Opened = 5,
        EType_NoOpening = 6,
    }

    UILabel m_Label;
    UIScrollView m_ScrollView;
    UIGrid m_Grid;
    GameObject m_Item;
    GameObject m_CanOpen;
    GameObject m_DaCheng;
    GameObject m_Opened;
    GameObject m_NoDaCheng;
    GameObject itemRoot01;
    int nStage;
    /// <summary>
    /// Row id set by Init and read back by OnClickOpen to look up the table row.
    /// </summary>
    int nIndex = -1;
    int m_BitNum;
    public override void Awake()
    {
        InitAttr();
        if (null == itemRoot01)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
    }

    void InitAttr()
    {
        // Bit set for the reward show type, passed to every ChangeItem call.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.EItemShowType_Reward);
        AttributeList AttrList = GetAttrList();
        m_Label = AttrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_Grid = AttrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_Item = AttrList.m_lstGameObj[2];
        m_CanOpen = transform.Find("Stage/CanOpen").gameObject;
        m_DaCheng = transform.Find("Stage/DaCheng").gameObject;
        m_Opened = transform.Find("Stage/Opened").gameObject;
        m_NoDaCheng = transform.Find("Stage/NoDaCheng").gameObject;
        AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickOpen));
    }

    public void Init(Tab_KaiFuPaiHangType vTab,int Stage)
    {
        nIndex = vTab.ID;
        nStage = Stage;
        // The job index comes from MenPai by integer division: MenPai 23 gives 23/10 - 1 = 1, so
        // the second RewardByJobList entry is used.
        int nEquip = vTab.RewardByJobList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1];
        // Cells from an earlier Init are hidden before new ones are fetched.
        NGUITools.HideChildren(m_Grid, itemRoot01);
        if (nEquip > 0)
        {
            GameObject CommonItem = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
            Games.Item.CItem item = new Games.Item.CItem();
            item.BindFlag = vTab.IsBind;
            item.ItemId = nEquip;
            UIItemCtrl itemCtr = CheckAndAddComp<UIItemCtrl>(CommonItem);
            itemCtr.ChangeItem(item,m_BitNum);
            itemCtr.SetBtnOnClickNoneBtn();
            CommonItem.SetActive(true);
            CommonItem.transform.Find("ItemCountTxt/label").gameObject.SetActive(false);
            Tab_EquipAttr EquipInfo1 = DataInstance<Tab_EquipAttr>.Instance.GetDataById(nEquip);
            if (EquipInfo1 != null)
            {
                // Stars are switched on by child name from 1 to StarCount; e.g. StarCount 3 shows
                // Star/1, Star/2 and Star/3.
                for (int StarIndex = 1; StarIndex <= EquipInfo1.StarCount; ++StarIndex)
                {
                    CommonItem.transform.Find("Star/" + StarIndex.ToString()).gameObject.SetActive(true);
                }
            }
        }
        for (int i = 0; i < vTab.RewardList.Count; ++i)
        {
            // Any id above 0 gets a cell here.
            if (vTab.RewardList[i] > 0)
            {
                GameObject CommonItem = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
                CommonItem.SetActive(true);
                Games.Item.CItem item = new Games.Item.CItem();
                item.BindFlag = vTab.IsBind;
                item.ItemId = vTab.RewardList[i];
                UIItemCtrl itemCtr = CheckAndAddComp<UIItemCtrl>(CommonItem);
                itemCtr.ChangeItem(item,m_BitNum);
                itemCtr.SetBtnOnClickNoneBtn();
                CommonItem.SetActive(true);
                // The count is shown only above 1, and RewardNumList must be at least as long as
                // RewardList.
                if (vTab.RewardNumList[i] > 1)
                {
                    itemCtr.m_ItemCount.text = vTab.RewardNumList[i].ToString();
                    itemCtr.m_ItemCount.gameObject.SetActive(true);
                }
                Tab_EquipAttr EquipInfo = DataInstance<Tab_EquipAttr>.Instance.GetDataById(vTab.RewardList[i]);
                if (EquipInfo != null)
                {
                    for (int j = 1; j <= EquipInfo.StarCount; ++j)
                    {
                        CommonItem.transform.Find("Star/" + j.ToString()).gameObject.SetActive(true);
                    }
                }
            }
        }
        m_Label.text = vTab.Label;

        // All markers are hidden first, so the switch shows at most one of them.
        m_CanOpen.SetActive(false);
        m_DaCheng.SetActive(false);
        m_NoDaCheng.SetActive(false);
        m_Opened.SetActive(false);
        switch ((EKaiFuPaiHang_Stage)nStage)
        {
            case EKaiFuPaiHang_Stage.EType_CanOpen:
                m_CanOpen.SetActive(true);
                break;
            case EKaiFuPaiHang_Stage.EType_dacheng:
                m_DaCheng.SetActive(true);
                break;
            case EKaiFuPaiHang_Stage.EType_NodaCheng:
                m_NoDaCheng.SetActive(true);
                break;
            case EKaiFuPaiHang_Stage.EType_Opened:
                m_Opened.SetActive(true);
                break;
        }
        m_Grid.Reposition();
    }

    /// <summary>
    /// Counts every reward id above 0 plus the job reward, and stops with tip 11325 when there are
    /// fewer free slots than that. Free slots are TotalBagSize minus the used count. Example: 3
    /// rewards and a job reward need 4 slots; a bag of 40 with 37 used has 3 free, so the claim is
    /// refused.
    /// </summary>
    public void OnClickOpen()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.ECommon_Access);
        var rData = Garrevex.DataInstance<Garrevex.Tab_KaiFuPaiHangType>.Instance.GetDataById(nIndex);
        if (null == rData)
            return;
        int nItemCount = 0;
        for (int i = 0; i < rData.RewardList.Count; ++i)
        {
            if (rData.RewardList[i] > 0)
                ++nItemCount;
        }
        // The player's own job entry is checked for the job reward, as in Init.
        if (rData.RewardByJobList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1] > 0)
            ++nItemCount;
        if (GameManager.gameManager.PlayerDataPool.TotalBagSize - GameManager.gameManager.PlayerDataPool.BackPack.GetItemCount() < nItemCount)
        {
            MessageTipManager.ShowTips(11325);
            return;
        }
        // The marker switches to Opened locally before the request is sent.
        m_CanOpen.SetActive(false);
        m_Opened.SetActive(true);
        CG_GetKaiFuPaiHangReward_Ask ask = new CG_GetKaiFuPaiHangReward_Ask();
        ask.Index = nIndex;
        Garrevex.NetworkSystem.Instance.SendMessage(ask);
        // The red-point event gets the row id divided by 100, e.g. id 503 gives 5.
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateKaiFuPaiHangRedPoint, nIndex / 100);
    }
}
