using Games.Item;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

/// <summary>
/// Ring choice window: a ring is put on while both ring slots (components 8 and 9) are taken,
/// so the player picks the ring it replaces. Opened by UIManager.ShowUI with OnOpenUI and the
/// parameters (CItem ring, bool forCollection): false puts the ring on from the backpack, true
/// puts it into the current favourite suit (the collection).
/// AttributeList: objects 0 left ring slot, 1 right ring slot; button 0 close.
/// </summary>
public class UIEquipRing : ComponentBase
{
    private const int RingLeft = 8;
    private const int RingRight = 9;

    private static UIEquipRing m_Instance;

    private UIItemCtrl m_LeftSlot;
    private UIItemCtrl m_RightSlot;
    private CItem m_NewRing;
    private bool m_ForCollection;

    public override void Awake()
    {
        m_Instance = this;
        AttributeList attrList = GetAttrList();
        m_LeftSlot = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0]);
        m_RightSlot = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1]);
        UIEventListener.Get(attrList.m_lstGameObj[0]).onClick = OnLeftClick;
        UIEventListener.Get(attrList.m_lstGameObj[1]).onClick = OnRightClick;
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(Close));
    }

    public override void OnDestroy()
    {
        if (m_Instance == this)
        {
            m_Instance = null;
        }
    }

    /// <summary>param[0] the ring to put on, param[1] true for the collection suit.</summary>
    public static void OnOpenUI(bool bSucc, object[] param)
    {
        if (!bSucc || m_Instance == null || param == null || param.Length < 2)
        {
            return;
        }
        m_Instance.Show(param[0] as CItem, (bool)param[1]);
    }

    private CItemContainer Container
    {
        get
        {
            PlayerData data = GameManager.gameManager.PlayerDataPool;
            if (m_ForCollection)
            {
                return data.SuitEquipData.GetSuitEquipData(data.SuitEquipData.CurrentFavIndex);
            }
            return data.EquipPack;
        }
    }

    private void Show(CItem ring, bool forCollection)
    {
        m_NewRing = ring;
        m_ForCollection = forCollection;
        CItemContainer container = Container;
        m_LeftSlot.ChangeItem(container != null ? container.GetEquipedItemByComponent(RingLeft) : null, -1, RingLeft);
        m_RightSlot.ChangeItem(container != null ? container.GetEquipedItemByComponent(RingRight) : null, -1, RingRight);
    }

    private void OnLeftClick(GameObject go)
    {
        Replace(RingLeft);
    }

    private void OnRightClick(GameObject go)
    {
        Replace(RingRight);
    }

    // An empty slot takes the ring without a swap target (-1).
    private void Replace(int component)
    {
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (m_NewRing == null || mainPlayer == null)
        {
            Close();
            return;
        }
        CItemContainer container = Container;
        CItem old = container != null ? container.GetEquipedItemByComponent(component) : null;
        long guidSwap = old != null ? old.ItemGuid : -1;
        if (m_ForCollection)
        {
            mainPlayer.CollectionEquip(m_NewRing, guidSwap);
        }
        else
        {
            mainPlayer.EquipEquip(m_NewRing, guidSwap);
        }
        Close();
    }

    private void Close()
    {
        m_NewRing = null;
        UIManager.CloseUI(UIInfo.UIEquipRing);
    }
}
