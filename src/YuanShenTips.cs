/*
 * Fills a tips panel for one YuanShen entry from Tab_WuXingYuanLi and the EMD_ChangeJob7Stage
 * mission bits. When the player holds enough of the needed item, it sends CG_ChangeJob7_Ask with
 * that entry's id. Awake takes every widget from the attribute list's GameObject slots and wires
 * both buttons through UIEventListener. Init, run by Event_InitYuanShenTips, chooses the opened or
 * locked layout and writes the attribute rows, the coloured need line, the item control and the
 * icon sprite. OnClickOpen and OnClickClose then use the id and row that Init stored.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Games.Item;

public class YuanShenTips : ComponentBase
{

    /// <summary>
    /// These public fields are overwritten in Awake from the slot list, whatever was assigned to
    /// them before.
    /// </summary>
    public GameObject m_AttrList;
    public Transform m_AttrListTr;
    public GameObject m_Btn;

    public UILabel m_NeedItem;

    public GameObject m_NeedInfo;

    public UILabel m_NameLabel;
    public GameObject m_MyPanel;
    public GameObject m_MyPanel2;

    int nId;
    public UIItemCtrl vItemCtrl;

    const string Red = "[FF5365FF]";
    const string Green = "[5FFFB9FF]";

    Tab_WuXingYuanLi vCurTab;
    public GameObject m_CloseBtn;
    public UISprite m_YuanShenIcon;
    int m_BitNum;
    Vector3 m_MyPanelPos;

    public override void Awake()
    {
        // The slot order is fixed: 0 list, 1 open button, 2 need label, 3 need info, 4 name label,
        // 5 panel, 6 second background, 7 item control, 8 close button, 9 icon.
        List<GameObject> tempList = GetAttrList().m_lstGameObj;
        m_AttrList = tempList[0];
        m_AttrListTr = m_AttrList.transform;
        m_Btn = tempList[1];
        m_NeedItem = tempList[2].GetComponent<UILabel>(); ;

        m_NeedInfo = tempList[3];

        m_NameLabel = tempList[4].GetComponent<UILabel>(); ;
        m_MyPanel = tempList[5];
        // Saved before Init can move the panel, so that the locked layout can restore it.
        m_MyPanelPos = m_MyPanel.transform.localPosition;
        m_MyPanel2 = tempList[6];

        vItemCtrl = this.CheckAndAddComp<UIItemCtrl>(tempList[7]);
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ProtoTable.ItemTable.eShowPosType.ShowPos_8003);

        m_CloseBtn = tempList[8];
        m_YuanShenIcon = tempList[9].GetComponent<UISprite>();

        // Assignment replaces any earlier click handler on these objects instead of adding another
        // one.
        UIEventListener.Get(m_Btn).onClick = OnClickOpen;
        UIEventListener.Get(m_CloseBtn).onClick = OnClickClose;

        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, Vector3>(EEventType.Event_InitYuanShenTips, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, Vector3>(EEventType.Event_InitYuanShenTips, Init);
    }

    public void Init(int nYuanShenID, Vector3 Pos)
    {
        nId = nYuanShenID;

        // The bit index is the id itself, not id minus one, so id 2 reads bit 2.
        if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChangeJob7Stage), nYuanShenID))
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

        Tab_WuXingYuanLi data = DataInstance<Tab_WuXingYuanLi>.Instance.GetDataById(nId);
        vCurTab = data;
        // With no row, the red point is refreshed and the panel closes, leaving vCurTab null.
        if (data == null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob7RedPoint, null);
            UIManager.CloseUI(UIInfo.YuanShenTips);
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
        
        int nItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.NeedItemId);
        Tab_CommonItem temp = DataInstance<Tab_CommonItem>.Instance.GetDataById(data.NeedItemId);
        // If the item row is missing, Init returns after the attributes. The need line, name, item
        // control and icon then keep whatever they showed before.
        if(temp == null)
        {
            return;
        }
        string strName = temp.Name;
        if (nItemCount >= data.NeedItemCount)
        { m_NeedItem.text = Green + strName + StrDictionary.GetClientDictionaryString(98238, nItemCount.ToString(), data.NeedItemCount.ToString()); }
        else
        { m_NeedItem.text = Red + strName + StrDictionary.GetClientDictionaryString(98238, nItemCount.ToString(), data.NeedItemCount.ToString()); }

        m_NameLabel.text = data.Name;
        CItem newItem = new CItem();
        newItem.ItemId = data.NeedItemId;

        newItem.ItemShowGetPath = true;
        newItem.ItemCount = nItemCount;
        vItemCtrl.SetNeedCount(data.NeedItemCount, true);
        vItemCtrl.ChangeItem(newItem, m_BitNum);
        vItemCtrl.SetBtnOnClickNoneBtn();
        vItemCtrl.m_ShowGetPath = true;

        //Show Image
        m_YuanShenIcon.spriteName = nYuanShenID.ToString() + "_changeJob7_Active";
    }

    public void OnClickOpen(GameObject m_Go)
    {
        // Only the item count is checked here. There is no previous-entry check as in the other
        // tips.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vCurTab.NeedItemId) >= vCurTab.NeedItemCount)
        {
            //Send
            CG_ChangeJob7_Ask Msg = new CG_ChangeJob7_Ask();
            Msg.Type = (int)Command_ChangeJob7_Ask.EType.Hunt;
            // The entry id travels with the request.
            Msg.Id = nId;
            NetworkSystem.Instance.SendMessage(Msg);
            // null is passed because OnClickClose does not use its argument.
            OnClickClose(null);
        }
        else
        {
            Tab_CommonItem temp = DataInstance<Tab_CommonItem>.Instance.GetDataById(vCurTab.NeedItemId);
            if (temp == null)
            {
                return;
            }
            // If the item row is missing, nothing is shown at all.
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(2713, temp.Name));
        }
    }

    public void OnClickClose(GameObject m_Go)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChangeJob7RedPoint, null);
        //Animation  OnUnSelect
        CEventManager.Instance.FireEvent<int>(EEventType.Event_CloseSelectYuanShen, nId);
        m_Btn.SetActive(false);
        UIManager.CloseUI(UIInfo.YuanShenTips);
    }

    public override void OnDestroy()
    {
        // Runs the same unregistration as OnDisable when the object is destroyed.
        OnDisable();
    }
}
