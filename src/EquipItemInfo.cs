/*
 * Awake reads the icon, plus and lock objects from the attribute list and finds the nearest
 * ancestor EquipCompoundPanel. It then starts the slot empty. Assigning m_parentPanel hands the
 * plus object to that panel through SetBtnClick. SetSate switches which of the three objects is
 * visible and fills or clears the icon. SyncBreathing restarts the plus object's fade, but only
 * while the slot is empty.
 */
using Games.Item;
using UnityEngine;

/// <summary>
/// 装备合成界面的一个材料格子：空（可点击放入装备，呼吸提示）、锁定、已放入装备三种状态。
/// 空格子的点击交给所在的 EquipCompoundPanel（SetBtnClick），由它弹出可放入装备的列表。
/// </summary>
public class EquipItemInfo : ComponentBase
{
    public enum EState
    {
        Empty,
        Lock,
        Item,
    }

    /// <summary>
    /// 放入的装备，空或锁定时为 null
    /// </summary>
    public CItem m_CItem;

    private EquipCompoundPanel m_Panel;

    /// <summary>
    /// 所在的合成界面（Awake 时向上查找；界面也会自己设置）。设置后空格子的点击交给它
    /// </summary>
    public EquipCompoundPanel m_parentPanel
    {
        get { return m_Panel; }
        set
        {
            // Setting the panel it already has returns here, so SetBtnClick is not called again
            // for it.
            if (m_Panel == value)
            {
                return;
            }
            m_Panel = value;
            if (m_Panel != null && m_AddObj != null)
            {
                m_Panel.SetBtnClick(m_AddObj);
            }
        }
    }

    private EState m_State = EState.Empty;
    private UIItemCtrl m_ItemCtrl;
    private GameObject m_AddObj;
    private GameObject m_LockObj;
    private TweenAlpha m_Breathing;
    private int m_ItemBitNum;

    /// <summary>
    /// AttributeList：0 装备图标，1 空格子的加号（带呼吸动画，点击区域），2 锁
    /// </summary>
    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0], true);
        m_AddObj = attrList.m_lstGameObj[1];
        m_LockObj = attrList.m_lstGameObj[2];
        m_Breathing = m_AddObj.GetComponent<TweenAlpha>();
        m_ItemBitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.CountMaxStarTopUp);

        // m_AddObj is assigned above, so the found panel receives the plus object; the panel stays
        // null when no ancestor has one.
        m_parentPanel = FindParentPanel();
        SetSate(EState.Empty);
    }

    private EquipCompoundPanel FindParentPanel()
    {
        Transform parent = transform.parent;
        while (parent != null)
        {
            // Climbs from the direct parent upward; the nearest EquipCompoundPanel wins.
            EquipCompoundPanel panel = ComponentFactory.Inst.GetComponent<EquipCompoundPanel>(parent.gameObject);
            if (panel != null)
            {
                return panel;
            }
            parent = parent.parent;
        }
        return null;
    }

    public EState GetState()
    {
        return m_State;
    }

    /// <summary>
    /// 切换状态；放入装备时传入装备
    /// </summary>
    public void SetSate(EState eState, CItem vItem = null)
    {
        m_State = eState;
        // An item passed with Empty or Lock is dropped.
        m_CItem = eState == EState.Item ? vItem : null;

        m_AddObj.SetActive(eState == EState.Empty);
        m_LockObj.SetActive(eState == EState.Lock);
        m_ItemCtrl.gameObject.SetActive(eState == EState.Item);
        if (eState == EState.Item)
        {
            m_ItemCtrl.ChangeItem(m_CItem, m_ItemBitNum);
            m_ItemCtrl.SetBtnOnClickNoneBtn();
        }
        else
        {
            // A null item clears the icon even though the icon is hidden.
            m_ItemCtrl.ChangeItem(null, m_ItemBitNum);
        }
    }

    /// <summary>
    /// 让所有空格子的呼吸动画从头同步播放
    /// </summary>
    public void SyncBreathing()
    {
        if (m_Breathing == null || m_State != EState.Empty)
        {
            return;
        }
        // Rewinding first lets slots restarted together fade in step.
        m_Breathing.ResetToBeginning();
        m_Breathing.PlayForward();
    }
}
