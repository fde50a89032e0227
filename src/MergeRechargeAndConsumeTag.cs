/*
 * One row of the recharge reward list. Init shows one of three state markers from the stage
 * number, sets the threshold text and lays out the items of the matching Tab_SYHBonusByStage
 * entry, reusing item slots by position. The open button checks the activity end time, then sends
 * CG_RechargeAndConsumeActivity_Ask with the base id and this row's index. The recharge button
 * plays a sound and opens UI 881. Init must run before OnClickOpen, which reads vCurBaseTab.
 */
using System;
using Games.Item;
using Garrevex;
using UnityEngine;

public class MergeRechargeAndConsumeTag : ComponentBase
{
    #region AwardInfo
    private GameObject m_Stage1;
    private GameObject m_CanOpen1;
    private GameObject m_NoOpen1;
    private GameObject m_Opened1;
    public UILabel m_CanOpenLabel;
    public UILabel m_OpenTimeLabel;
    private GameObject m_LabelInfo;
    public UILabel m_GoldLabel;
    public UIGrid m_ItemList;
    private GameObject m_ItemObj;
    private GameObject effectObj;
    #endregion

    private Tab_SYHRechargeAndConsumeReward vCurRewardTab = null;
    private Tab_RechargeAndConsumeBase vCurBaseTab = null;
    /// <summary>
    /// The row's position in GoldList and its offset from AwardIndex; it is sent as RewardId.
    /// </summary>
    private int Index;
    private int m_BitNum;

    #region GetAttr
    public override void Awake()
    {
        // Bit number for show-type list 6001, passed to every ChangeItem call for this row.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6001);
        AttributeList tAttrList = GetAttrList();
        var lstLabel = tAttrList.m_lstLabel;
        m_CanOpenLabel = lstLabel[0];
        m_OpenTimeLabel = lstLabel[1];
        m_GoldLabel = lstLabel[2];
        m_ItemList = tAttrList.m_lstGameObj[0].GetComponent<UIGrid>();
        effectObj = tAttrList.m_lstGameObj[1];
        m_ItemObj = tAttrList.m_lstGameObj[2];
        m_Stage1 = tAttrList.m_lstGameObj[3];
        m_CanOpen1 = tAttrList.m_lstGameObj[4];
        m_NoOpen1 = tAttrList.m_lstGameObj[5];
        m_Opened1 = tAttrList.m_lstGameObj[6];
        m_LabelInfo = tAttrList.m_lstGameObj[7];
        // Button slot 1 is the open button and slot 0 the recharge button.
        var vButtonOpen = tAttrList.m_lstUIButton[1];
        vButtonOpen.onClick.Add(new EventDelegate(OnClickOpen));
        var vButtonReCharge = tAttrList.m_lstUIButton[0];
        vButtonReCharge.onClick.Add(new EventDelegate(OnClickRecharge));

        OnEnable();
        // The effect is created once under effectObj when the row is first built.
        EffectManager.Instance.CreateEffect(effectName, effectObj, 0, effectName);
    }
    string effectName = "WSUIeffect/WS_UI_anniutishi_01_small";
    #endregion

    public void Init(Tab_SYHRechargeAndConsumeReward vRewardTab,
        Tab_RechargeAndConsumeBase vBaseId, int nStage, int nIndex)
    {
        vCurBaseTab = vBaseId;
        vCurRewardTab = vRewardTab;
        this.Index = nIndex;
        // All markers and labels are reset first because rows are reused across rebuilds and may
        // carry an earlier state.
        m_CanOpen1.SetActive(false);
        m_NoOpen1.SetActive(false);
        m_Opened1.SetActive(false);
        m_GoldLabel.text = StrDictionary.GetClientDictionaryString(vRewardTab.GoldStrId, vRewardTab.GoldList[nIndex]);
        m_LabelInfo.gameObject.SetActive(false);

        m_CanOpenLabel.gameObject.SetActive(false);
        m_OpenTimeLabel.gameObject.SetActive(false);
        if (nStage == 1)
        {
            m_CanOpen1.SetActive(true);
        }
        else if (nStage == 2)
        {
            m_Opened1.SetActive(true);

        }
        else if (nStage == 3)
        {
            m_NoOpen1.SetActive(true);
            m_NoOpen1.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2003259);
        }

        // Expected to be non-null: the panel calls Init only for indexes where this same lookup
        // succeeded.
        var vInfo1 = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(vRewardTab.AwardIndex + nIndex);
        int NumIndex = 0;
        var tr = m_ItemList.transform;
        for (int i = 0; i < vInfo1.ItemIDList.Count; ++i)
        {
            // Negative ids are skipped without taking a slot, so NumIndex counts shown items.
            // Example: [101, -1, 102] uses slots 0 and 1.
            if (vInfo1.ItemIDList[i] < 0)
                continue;
            NumIndex += 1;
            CItem item = new CItem();
            item.ItemId = vInfo1.ItemIDList[i];
            GameObject Item = null;
            // Children are reused by shown position, and a new child is added only when that position
            // is past the current child count.
            if (NumIndex - 1 < tr.childCount)
            {
                Item = tr.GetChild(NumIndex - 1).gameObject;
            }
            else
            {
                Item = NGUITools.AddChild(m_ItemList.gameObject, m_ItemObj, false);
            }

            item.ItemCount = vInfo1.ItemNumList[i];
            var itemCtrl = this.CheckAndAddComp<UIItemCtrl>(Item);
            itemCtrl.ChangeItem(item, m_BitNum);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            Item.SetActive(true);
        }
        // Hides slots left over from a longer item list shown earlier.
        for (int i = NumIndex; i < tr.childCount; ++i)
        {
            tr.GetChild(i).gameObject.SetActive(false);
        }

        m_ItemList.Reposition();
        // Turning effectObj off and on again makes Unity run its disable and enable once more.
        effectObj.SetActive(false);
        effectObj.SetActive(true);
    }





    public void OnClickRecharge()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        UIManager.ShowUI(881);
    }

    public void OnClickOpen()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        ServerConfig svrCfg = GameManager.gameManager.ServerCfg;
        var curTime= ServerTimeHelper.GetCurDateTime();
        DateTime endTime = curTime;
        if (vCurBaseTab.ID == 10106)
        {
            endTime = svrCfg.MergeTotalRechargeEndTime;
        }
        // Past the end time, tip 151008 is shown and nothing is sent. For ids other than 10106,
        // endTime equals curTime, so this check never stops the request.
        if (curTime > endTime)
        {
            MessageTipManager.ShowTips(151008);
       
            return;
        }
        CG_RechargeAndConsumeActivity_Ask vAsk = new CG_RechargeAndConsumeActivity_Ask();
        vAsk.BaseId = vCurBaseTab.ID;
        vAsk.RewardId = Index;
        NetworkSystem.Instance.SendMessage(vAsk);
    }
}
