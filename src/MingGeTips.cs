/*
 * Fills a tips panel for one MingGe entry, or a total over every opened entry, from the
 * EMD_ChangeJob5Stage mission bits and Tab_MingGeBase rows. Event_InitMingGeTips runs Init. Init
 * chooses the opened or locked layout, writes the entry's attributes and needed item, and switches
 * the button effect at once from the item count. Event_InitMingGeAllAttrTips runs SetAllAttr,
 * which adds up the first three attribute values over each opened row. OnClickOpen requires the
 * previous entry to be open. It then sends CG_OpenMingGe_Ask when enough items are held, or else
 * offers a money confirm box handled by ContinueCompound.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Games.Item;

public class MingGeTips : ComponentBase
{
    GameObject m_AttrList;
    /// <summary>
    /// Cached transform of the attribute list. Child i receives attribute row i.
    /// </summary>
    Transform m_AttrListTr;
    GameObject m_Btn;

    UILabel m_NeedItem;

    GameObject m_NeedInfo;
    UILabel m_NameLabel;
    GameObject m_MyPanel;
    GameObject m_MyPanel2;
    Vector3 m_MyPanelPos;

    /// <summary>
    /// Set only by Init. SetAllAttr uses its own parameter and leaves this unchanged.
    /// </summary>
    int nId;
    UIItemCtrl vItemCtrl;

    const string Red = "[FF0A0AFF]";
    const string Green = "[00C200FF]";
    const int nMustItemId = 105101009;
    /// <summary>
    /// Holds the row from the last Init. OnClickOpen and ContinueCompound both read it.
    /// </summary>
    Tab_MingGeBase vCurTab;

    GameObject m_BtnEffectPrs;

    int m_BitNum;

    bool isShowEffect = false;

    int m_TimeId = -1;

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ProtoTable.ItemTable.eShowPosType.ShowPos_8003);
        m_AttrList = transform.Find("Scene/AttrInfo/AttrList").gameObject;
        m_AttrListTr = m_AttrList.transform;
        m_Btn = transform.Find("Scene/Btn").gameObject;
        m_NeedInfo = transform.Find("Scene/NeedInfo").gameObject;
        m_MyPanel = transform.Find("Scene").gameObject;
        // Saved before Init can move the panel, so that the locked layout can put it back.
        m_MyPanelPos = m_MyPanel.transform.localPosition;
        m_MyPanel2 = transform.Find("Scene/Bg (1)").gameObject;

        AttributeList time = GetAttrList();
        m_NeedItem = time.m_lstLabel[0];
        m_NameLabel = time.m_lstLabel[1];
        vItemCtrl = this.CheckAndAddComp<UIItemCtrl>(time.m_lstGameObj[0]);
        m_BtnEffectPrs = time.m_lstGameObj[1];
        // The effect instance is created once here. SetEffectPrs toggles only its holder.
        NGUITools.AddChild(m_BtnEffectPrs, time.m_lstGameObj[2]);
        m_BtnEffectPrs.SetActive(false);

        time.m_lstUIButton[0].onClick.Add(new EventDelegate(this.OnClickOpen));
        time.m_lstUIButton[1].onClick.Add(new EventDelegate(this.OnClickClose));
        // Registers both event handlers straight away from Awake.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, Vector3>(EEventType.Event_InitMingGeTips, Init);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_InitMingGeAllAttrTips, SetAllAttr);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, Vector3>(EEventType.Event_InitMingGeTips, Init);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_InitMingGeAllAttrTips, SetAllAttr);
    }

    void Init(int nMingGeId, Vector3 Pos)
    {
        nId = nMingGeId;

        // The bit index is the id minus one. A set bit selects the opened layout with the fixed
        // panel position.
        if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChangeJob5Stage), nMingGeId - 1))
        {
            m_MyPanel.transform.localPosition = new Vector3(-25f, -17f);
            m_MyPanel2.SetActive(true);
            m_Btn.SetActive(false);
            m_NeedInfo.SetActive(false);
        }
        else
        {
            m_MyPanel.transform.localPosition = m_MyPanelPos;
            m_MyPanel2.SetActive(false);
            m_Btn.SetActive(true);
            m_NeedInfo.SetActive(true);
        }

        Tab_MingGeBase data = DataInstance<Tab_MingGeBase>.Instance.GetDataById(nId);
        vCurTab = data;
        // With no row, the red point is refreshed and the panel closes, leaving vCurTab null.
        if (data == null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob5RedPoint, null);
            UIManager.CloseUI(UIInfo.MingGeTips);
            return;
        }

        //Show All Properities
        for (int i = 0; i < data.AttrIdList.Count; i++)
        {
            string AttrValue = UIManager.GetAttrValueTxt(data.AttrValueList[i], (EPropertyType)data.AttrIdList[i]);
            string AttrName = StrDictionary.GetClientDictionaryString(data.AttrIdList[i]);
            Transform trans = m_AttrListTr.GetChild(i);
            trans.Find("Name").GetComponent<UILabel>().text = AttrName;
            trans.Find("Value").GetComponent<UILabel>().text = AttrValue;
        }

        //Condition
        bool IsCanAdapter = false;
        int nLingQiCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.NeedItemId);

        // Only the item count decides whether the effect shows. No experience requirement is
        // checked here.
        if (nLingQiCount >= data.NeedItemCount)
        {
            IsCanAdapter = true;
        }

        isShowEffect = IsCanAdapter;
        // Called straight away with no timer; it shows or hides the effect to match the
        // item count.
        SetEffectPrs();

        m_NameLabel.text = data.Name;
        CItem citem = new CItem();
        citem.ItemId = data.NeedItemId;

        citem.ItemShowGetPath = true;
        citem.ItemCount = nLingQiCount;
        vItemCtrl.SetNeedCount(data.NeedItemCount, true);
        vItemCtrl.ChangeItem(citem, m_BitNum);
        vItemCtrl.SetBtnOnClickNoneBtn();
        vItemCtrl.m_ShowGetPath = true;
    }

    public void OnClickOpen()
    {
        //Sound
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        //Send
        if (nId == 1 || BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChangeJob5Stage), nId - 2))
        {
            int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vCurTab.NeedItemId);
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vCurTab.NeedItemId) >= vCurTab.NeedItemCount)
            {
                //Send
                CG_OpenMingGe_Ask Msg = new CG_OpenMingGe_Ask();
                Msg.Type = (int)Command_OpenMingGe_Ask.EType.ChangJob5;

                NetworkSystem.Instance.SendMessage(Msg);
                OnClickClose();
            }
            else
            {
                Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vCurTab.NeedItemId);
                if (vItem == null)
                {
                    MessageTipManager.ShowTips(98209);
                    return;
                }

                long playerownmoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(vCurTab.NeedMoneyType);
                // The shortfall is multiplied by the unit price. For example, needing 5 while
                // holding 2 gives 3, and a NeedMoneyCount of 100 makes a cost of 300.
                int needcount = vCurTab.NeedItemCount - nCount;

                string strMsg = StrDictionary.GetClientDictionaryString(1578, vItem.Name, needcount * vCurTab.NeedMoneyCount, Utils.GetMoneyName((Garrevex.MONEYTYPE)vCurTab.NeedMoneyType));
                // The panel closes right after the box opens. ContinueCompound then works from
                // vCurTab, which OnClickClose does not clear.
                MessageBoxLogic.OpenOKCancelBox(strMsg, string.Empty, ContinueCompound, CancleCompound);
                OnClickClose();
            }
        }
        else
        {
            //Find Now Stage
            int nStage = 0;
            // Same leading-bit count as in HunGeTips, but over the first 9 bits. The tip names the
            // row after the last opened one.
            for (int i = 0; i < 9; i++)
            {
                if (!BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChangeJob5Stage), i))
                {
                    break;
                }
                nStage++;
            }
            Tab_MingGeBase data = DataInstance<Tab_MingGeBase>.Instance.GetDataById(nStage + 1);
            if (data != null)
            {
                MessageTipManager.ShowTips(98207, data.Name);
            }
        }
    }
    /// <summary>
    /// Confirm callback. It recounts items and money at click time, so changes made while the box
    /// was open are taken into account.
    /// </summary>
    void ContinueCompound()
    {
        Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vCurTab.NeedItemId);
        long playerownmoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(vCurTab.NeedMoneyType);
        int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vCurTab.NeedItemId);

        int needcount = vCurTab.NeedItemCount - nCount;
        // The cost is computed as an int and compared with the long balance. If the balance is
        // short, the EnoughMoney UI opens and nothing is sent.
        if (playerownmoney < needcount * vCurTab.NeedMoneyCount)
        {
            UIManager.ShowUI(UIInfo.EnoughMoney);
            return;
        }

        //Send
        CG_OpenMingGe_Ask Msg = new CG_OpenMingGe_Ask();
        Msg.Type = (int)Command_OpenMingGe_Ask.EType.ChangJob5;

        NetworkSystem.Instance.SendMessage(Msg);
        OnClickClose();
    }
    void CancleCompound()
    {

    }
    void SrueOpen(object param)
    {
        //Send
        CG_OpenMingGe_Ask Msg = new CG_OpenMingGe_Ask();
        Msg.Type = (int)Command_OpenMingGe_Ask.EType.ChangJob5;

        NetworkSystem.Instance.SendMessage(Msg);
        OnClickClose();
    }

    public void OnClickClose()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob4RedPoint, null);
        //Animation  OnUnSelect
        CEventManager.Instance.FireEvent<int>(EEventType.Event_CloseSelectMingGe, nId);
        UIManager.CloseUI(UIInfo.MingGeTips);
    }

    /// <summary>
    /// Unlike the HunGe version, this both shows and hides the effect, matching the current
    /// isShowEffect.
    /// </summary>
    void SetEffectPrs()
    {
        if (isShowEffect)
        {
            m_BtnEffectPrs.SetActive(true);
        }
        else
        {
            m_BtnEffectPrs.SetActive(false);
        }
    }

    /// <summary>
    /// The parameter shadows the nId field, so opening or closing afterwards still uses the id from
    /// the last Init.
    /// </summary>
    void SetAllAttr(int nId)
    {
        //已开启的
        int nMingGe60 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChangeJob5Stage);
        // The layout is chosen from bit nId - 1, as in Init.
        if (BitOperator.GetBitFlag(nMingGe60, nId - 1))
        {
            m_MyPanel.transform.localPosition = new Vector3(-25f, -17f);
            m_MyPanel2.SetActive(true);
            m_Btn.SetActive(false);
            m_NeedInfo.SetActive(false);
        }
        else
        {
            m_MyPanel.transform.localPosition = m_MyPanelPos;
            m_MyPanel2.SetActive(false);
            m_Btn.SetActive(true);
            m_NeedInfo.SetActive(true);
        }
        Tab_MingGeBase data = DataInstance<Tab_MingGeBase>.Instance.GetDataById(nId);
        if (data == null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob5RedPoint, null);
            UIManager.CloseUI(UIInfo.MingGeTips);
            return;
        }

        //查找表
        List<Tab_MingGeBase> lst = DataInstance<Tab_MingGeBase>.Instance.ListData;
        // The totals hold exactly three slots, and every opened row must have at least three
        // values. For example, opened rows {10,5,0} and {20,5,3} give {30,10,3}.
        int[] nAttrValue = { 0, 0, 0 };
        string[] strAttrName = { "", "", "" };
        string[] strValueName = { "", "", "" };

        for (int i = 0; i < lst.Count; i++)
        {
            Tab_MingGeBase item = lst[i];
            if(item != null)
            {
                //当前没开启
                if(!BitOperator.GetBitFlag(nMingGe60, i))
                    continue;

                nAttrValue[0] += item.AttrValueList[0];
                nAttrValue[1] += item.AttrValueList[1];
                nAttrValue[2] += item.AttrValueList[2];
            }
        }

        // Formatting and names come from the nId row's attribute ids, which are applied to all the
        // summed rows.
        strValueName[0] = UIManager.GetAttrValueTxt(nAttrValue[0],(EPropertyType)data.AttrIdList[0]);
        strValueName[1] = UIManager.GetAttrValueTxt(nAttrValue[1], (EPropertyType)data.AttrIdList[1]);
        strValueName[2] = UIManager.GetAttrValueTxt(nAttrValue[2], (EPropertyType)data.AttrIdList[2]);

        strAttrName[0] = StrDictionary.GetClientDictionaryString(data.AttrIdList[0]);
        strAttrName[1] = StrDictionary.GetClientDictionaryString(data.AttrIdList[1]);
        strAttrName[2] = StrDictionary.GetClientDictionaryString(data.AttrIdList[2]);
        // The loop bound comes from the row, while the arrays hold three entries. The row must
        // therefore have at most three attribute ids.
        for (int i = 0; i < data.AttrIdList.Count; i++)
        {
            Transform trans = m_AttrListTr.GetChild(i);
            trans.Find("Name").GetComponent<UILabel>().text = strAttrName[i];
            trans.Find("Value").GetComponent<UILabel>().text = strValueName[i];
        }

        // The title is replaced by a fixed dictionary string in place of a row name.
        m_NameLabel.text = StrDictionary.GetClientDictionaryString(2030800);
    }
}
