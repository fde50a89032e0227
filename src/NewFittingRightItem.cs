/*
 * Shows one costume cell in the fitting list, bound to a FittingNode. Init draws the worn, timed
 * and new icons and the item icon, greyed if not owned. SetSelect stores the selection on the node
 * and clears the node's new mark. The red point is refreshed on Init and on every
 * Event_FittingLevelUp.
 */
using UnityEngine;
using Garrevex;
using Games.GlobeDefine;
using Games.Item;

public class NewFittingRightItem : ComponentBase
{
    UIItemCtrl m_ItemCtrl;
    GameObject m_WearIcon;
    GameObject m_TimeIcon;
    GameObject m_UnGetIcon;
    GameObject m_NewIcon;
    GameObject m_RedPoint;

    FittingNode m_FittingNode;
    /// <summary>
    /// Returns -1 before Init has set a node. UpdateRedPoint passes this value through when no node
    /// exists.
    /// </summary>
    public int Id
    {
        get
        {
            if (m_FittingNode != null)
            {
                return m_FittingNode.Id;
            }
            return -1;
        }
    }

    void InitAttribute()
    {
        m_WearIcon = transform.Find("WearIcon").gameObject;
        m_TimeIcon = transform.Find("TimeIcon").gameObject;
        m_UnGetIcon = transform.Find("UnGetIcon").gameObject;
        m_NewIcon = transform.Find("NewIcon").gameObject;
        m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(transform.Find("SquareItemBig").gameObject, true, null);
        m_RedPoint = transform.Find("RedPoint").gameObject;
    }

    public override void Awake()
    {
        InitAttribute();
        // Awake registers the level-up listener by calling OnEnable. OnDestroy removes it through
        // OnDisable.
        OnEnable();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_FittingLevelUp, UpdateRedPoint);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_FittingLevelUp, UpdateRedPoint);
    }
    public override void OnDestroy()
    {
        OnDisable();
    }
    public FittingNode FittingNode
    {
        get { return m_FittingNode; }
    }
    AvatarData AvatarData
    {
        get { return GameManager.gameManager.PlayerDataPool.AvatarData; }
    }
    public void Init(FittingNode vNode)
    {
        m_FittingNode = vNode;
        // The time icon is shown only for owned nodes whose Time is not -1.
        m_TimeIcon.SetActive(!m_FittingNode.UnGet && !(m_FittingNode.Time == -1));
        m_UnGetIcon.SetActive(false);
        m_WearIcon.SetActive(m_FittingNode.IsEquip);
        m_NewIcon.SetActive(AvatarData.IsGetNewAvatar(m_FittingNode.Id));
        Tab_FittingBase config = DataInstance<Tab_FittingBase>.Instance.GetDataById(m_FittingNode.Id);
        if (config != null)
        {
            // Reuses the CItem already held by the item control when there is one. CleanUp clears
            // its old state before the new ItemId is set.
            CItem item = m_ItemCtrl.Item;
            if (item == null)
            {
                item = new CItem();
            }
            item.CleanUp();
            item.ItemId = config.ItemID;
            m_ItemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(EShowToolTipSwitch.NewFitting));

            // Nodes the player does not own are greyed, and their quality effect is removed.
            if (m_FittingNode.UnGet)
            {
                m_ItemCtrl.SetGray();
                m_ItemCtrl.ClearQualityEffect();
            }
        }
        m_ItemCtrl.SetSelect(m_FittingNode.IsSelect);
        UpdateRedPoint();
    }

    public void SetSelect(bool bIsSelect)
    {
        if (m_FittingNode != null)
        {
            m_FittingNode.IsSelect = bIsSelect;
            m_ItemCtrl.SetSelect(bIsSelect);
            if (bIsSelect)
            {
                // Selecting clears the node's new mark and fires Event_UpdateAvatarRedPoint.
                // NewFittingTypeItem listens for that event to refresh its own new icon.
                AvatarData.RemoveGetNewAvatar(m_FittingNode.Id);
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateAvatarRedPoint);
                m_NewIcon.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The parameters only match the two-int event signature and are ignored. The defaults let Init
    /// call this directly.
    /// </summary>
    void UpdateRedPoint(int unitId = -1, int fittingType = -1)
    {
        if (m_RedPoint != null)
        {
            var redCheck = AvatarData.CheckFittingLevelUpRedPoint(Id);//升级红点
            m_RedPoint.SetActive(redCheck);
        }
    }
}
