using Games.Item;
using UnityEngine;

/// <summary>
/// One material slot of the shen zhuang compound panel. A slot is locked, empty (a pulsing "+"
/// that opens the material list on a tap) or holds an item (m_CItem). The attribute list: objects
/// 0 the item slot (UIItemCtrl), 1 the empty "+" hint (pulses with a TweenAlpha), 2 the lock mark.
/// </summary>
public class ShenZhuangHeChengItemInfo : ComponentBase
{
    public enum EState
    {
        Empty,
        Lock,
        Item,
    }

    public CItem m_CItem;
    public RoleShenZhuangHeChengPanel m_parentPanel;

    private GameObject m_ItemSlot;
    private UIItemCtrl m_ItemCtrl;
    private GameObject m_EmptyHint;
    private TweenAlpha m_EmptyBreathing;
    private GameObject m_LockMark;
    private bool m_bClickBound;

    private EState m_State = EState.Empty;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_ItemSlot = attr.m_lstGameObj[0];
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_ItemSlot, true);
        m_EmptyHint = attr.m_lstGameObj[1];
        m_EmptyBreathing = m_EmptyHint.GetComponent<TweenAlpha>();
        m_LockMark = attr.m_lstGameObj[2];
    }

    public EState GetState()
    {
        return m_State;
    }

    /// <summary>
    /// Shows the slot in eState; vItem is the item of the Item state (other states clear it).
    /// </summary>
    public void SetSate(EState eState, CItem vItem = null)
    {
        BindClick();
        m_State = eState;
        m_CItem = eState == EState.Item ? vItem : null;
        if (m_State == EState.Item && m_CItem == null)
            m_State = EState.Empty;

        m_LockMark.SetActive(m_State == EState.Lock);
        m_EmptyHint.SetActive(m_State == EState.Empty);
        m_ItemSlot.SetActive(m_State == EState.Item);
        if (m_State == EState.Item)
            m_ItemCtrl.ChangeItem(m_CItem);
    }

    /// <summary>
    /// Restarts the "+" pulse so the empty slots of the panel pulse together.
    /// </summary>
    public void SyncBreathing()
    {
        if (m_EmptyBreathing == null || !m_EmptyHint.activeSelf)
            return;
        m_EmptyBreathing.ResetToBeginning();
        m_EmptyBreathing.PlayForward();
    }

    /// <summary>
    /// The panel handles taps on the slot (it reads this component from the tapped child's parent),
    /// so the "+" hint is bound once the panel is known.
    /// </summary>
    private void BindClick()
    {
        if (m_bClickBound || m_parentPanel == null)
            return;
        m_parentPanel.SetBtnClick(m_EmptyHint);
        m_bClickBound = true;
    }
}
