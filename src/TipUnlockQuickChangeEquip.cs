/*
 * Confirm popup for unlocking a quick-change equipment slot. It listens for the show event that
 * carries a slot index and shows the table's unlock item with the backpack count. On OK it sends
 * an unlock request when more than one item is held.
 */
using System;
using Games.Item;
using Garrevex;
using UnityEngine;

public class TipUnlockQuickChangeEquip : ComponentBase
{
    private GameObject m_ItemObj;
    private UILabel m_Desc;

    private int m_BitNum;

    private int m_CurSelectId;
    private UIItemCtrl m_ItemConsume;

    /// <summary>
    /// Awake binds the widgets and then calls Start and OnEnable itself, so the item control exists
    /// and the handler is registered before the first event arrives.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        Start();
        OnEnable();
    }

    private void Start()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(EShowItemType.ItemPart11800);
        m_ItemConsume = CheckAndAddComp<UIItemCtrl>(m_ItemObj);
    }

    void InitAttr()
    {
        AttributeList attrList = GetAttrList();
        m_ItemObj = attrList.m_lstGameObj[0];
        m_Desc = attrList.m_lstLabel[0];

        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClose));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClose));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnOk));
    }

    /// <summary>
    /// Handler for the show event; index is the table row ID and is kept for OnOk. A missing row
    /// leaves the display unchanged.
    /// </summary>
    void Init(int index)
    {
        m_CurSelectId = index;
        Tab_QuickChangeEquip data = DataInstance<Tab_QuickChangeEquip>.Instance.GetDataById(index);
        if (data == null)
        {
            return;
        }
        // The first unlock parameter is the item data ID; the shown item carries the player's
        // current count of it against a needed count of 2.
        int cost = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.UnLockParamList[0]);
        CItem itemInfo = new CItem();
        itemInfo.ItemId = data.UnLockParamList[0];
        itemInfo.ItemCount = cost;

        m_ItemConsume.SetNeedCount(2, true, false);
        m_ItemConsume.ChangeItem(itemInfo, m_BitNum);
        m_ItemConsume.SetBtnOnClickNoneBtn();
    }

    private void OnOk()
    {
        if (m_CurSelectId < 0)
        {
            return;
        }
        Tab_QuickChangeEquip data = DataInstance<Tab_QuickChangeEquip>.Instance.GetDataById(m_CurSelectId);
        if (data == null)
        {
            return;
        }

        // With one or no items held, the item control's no-button click handler runs instead of
        // sending the request.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.UnLockParamList[0]) <= 1)
        {
            m_ItemConsume.BtnOnClickNoneBtn();
            return;
        }

        CG_UnLockFavEquipPos_Ask req = new CG_UnLockFavEquipPos_Ask();
        req.Index = m_CurSelectId;

        NetworkSystem.Instance.SendMessage(req);
        OnClose();       
    }

    private void OnClose()
    {
        UIManager.CloseUI(EUIID.TipUnlockQuickChangeEquip, true);
    }

    /// <summary>
    /// Unregisters the event handler so a destroyed popup no longer receives it.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowEquipQuickChangeItemUnlockTip, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShowEquipQuickChangeItemUnlockTip, Init);
    }
}
