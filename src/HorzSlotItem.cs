/*
 * A single horizontal socket icon with three states. Setting TableItemType shows exactly one of
 * three elements: the gem icon for DIAMOND_INLAYED, the plus sign for CAN_INLAY, or the lock for
 * LOCK. The default background sprite stays visible in every state.
 */
using UnityEngine;
using Games.Item;
using Garrevex;

public class HorzSlotItem : ComponentBase
{
    public enum eTableItemType
    {
        DIAMOND_INLAYED, //已镶嵌的
        CAN_INLAY, //可镶嵌的
        LOCK, //未解锁的
    }

    public UIItemCtrl m_itemCtrl; //图标
    public GameObject m_addFace; //加号
    public GameObject m_lockFace; //锁
    public int DiamondId;

    private eTableItemType m_tableItemType;
    private int SlotIndex { get; set; }
    private UISprite m_defaultFace;

    public override void Awake()
    {
        // 设置属性
        SetAttributes();
    }

    /// <summary>
    /// 设置属性
    /// </summary>
    private void SetAttributes()
    {
        // 获得资源。
        AttributeList attribute = GetAttrList();
        m_itemCtrl = CheckAndAddComp<UIItemCtrl>(attribute.m_lstGameObj[0]);
        m_addFace = attribute.m_lstGameObj[1];
        m_lockFace = attribute.m_lstGameObj[2];
        // The default face is read from the sprite list, not from the game-object list.
        m_defaultFace = attribute.m_lstSprite[0];
    }

    public eTableItemType TableItemType
    {
        get
        {
            return m_tableItemType;
        }
        set
        {
            m_tableItemType = value;
            m_itemCtrl.gameObject.SetActive(value == eTableItemType.DIAMOND_INLAYED);
            m_addFace.gameObject.SetActive(value == eTableItemType.CAN_INLAY);
            m_lockFace.gameObject.SetActive(value == eTableItemType.LOCK);
            // The background is reactivated on every state change, even when it was hidden by
            // other code.
            m_defaultFace.gameObject.SetActive(true);
        }
    }
}
