using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TipInvite : ComponentBase
{
    private UIScrollView m_InviteScrollView;
    private UIGrid m_InviteGrid;
    private GameObject m_InviteItemObj;
    private GameObject itemRoot01;

    private UICommonTitle m_title;
    public override void Awake()
    {
        InitAttr();
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        // Builds the rows from whatever invite data is cached, so the panel shows content as soon
        // as it is created.
        UpdateInviteList();
        // Registered here by hand so the update events are in place from creation. OnDestroy
        // undoes this through OnDisable.
        OnEnable();
    }

    private void InitAttr()
    {
        AttributeList attrList = GetAttrList();
        m_InviteScrollView = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_InviteItemObj = attrList.m_lstGameObj[1];
        m_title = this.CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[2]);
        m_title.Init(UIInfo.UITipInvite, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        m_InviteGrid = attrList.m_lstGameObj[3].GetComponent<UIGrid>();

        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnAutoRefuseBtnClick));
    }

    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.CloseUI((int)UIInfo.UITipInvite);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckTipInvite, CheckTipInvite);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateInviteList, UpdateInviteList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTipInviteList, UpdateList); 
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckTipInvite, CheckTipInvite);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateInviteList, UpdateInviteList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTipInviteList, UpdateList);
    }

    public override void OnDestroy()
    {
        // Unregisters the handlers so events fired after destruction do not reach this panel.
        this.OnDisable();
    }

    private void UpdateList()
    {
        UpdateTipInviteList();
    }

    private void UpdateTipInviteList()
    {
        m_InviteGrid.Reposition();
        m_InviteScrollView.ResetPosition();
    }

    private void UpdateInviteList()
    {
        EventUnit unit = GameManager.gameManager.FuncEventManager.CacheEventUnitData;
        if (unit != null)
        {
            switch (unit.EventType)
            {
                case FuncEventType.Team:
                    List<GC_TeamInvite> teamSuppliceDataList = unit.TeamDataList;
                    if (teamSuppliceDataList != null && teamSuppliceDataList.Count > 0)
                    {
                        // Hides every existing row before the rows are rebuilt. Without this, rows
                        // from an earlier, longer list would stay visible.
                        NGUITools.HideChildren(m_InviteGrid, itemRoot01, 0);

                        // Team invites are added from the last entry to the first. Guild invites
                        // below are added from the first to the last.
                        for (int i = teamSuppliceDataList.Count - 1; i >= 0; i--)
                        {
                            GameObject childObj = NGUITools.GetChild(m_InviteGrid, itemRoot01, m_InviteItemObj);
                            InviteItem InviteItemTemp = this.CheckAndAddComp<InviteItem>(childObj);
                            InviteItemTemp.InitItem_Team(unit.EventType, teamSuppliceDataList[i]);
                        }
                    }
                    break;
                case FuncEventType.Guild:
                    List<GC_InviteGuildToPlayer_Ret> guildSuppliceDataList = unit.GuildDataList;
                    if (guildSuppliceDataList != null && guildSuppliceDataList.Count > 0)
                    {
                        NGUITools.HideChildren(m_InviteGrid, itemRoot01, 0);

                        for (int i = 0; i < guildSuppliceDataList.Count; i++)
                        {
                            GameObject childObj = NGUITools.GetChild(m_InviteGrid, itemRoot01, m_InviteItemObj);
                            InviteItem InviteItemTemp = this.CheckAndAddComp<InviteItem>(childObj);
                            InviteItemTemp.InitItem_Guild(unit.EventType, guildSuppliceDataList[i]);
                        }
                    }
                    break;
                case FuncEventType.FRIEND:
                    break;
                case FuncEventType.TONG:
                    break;
            }

            // Lays out the grid again and resets the scroll position, whichever event type was
            // handled.
            UpdateTipInviteList();
        }
    }

    public void OnAutoRefuseBtnClick()
    {
        Transform trans = m_InviteGrid.transform;
        // The count is read once, before the loop. Unity's Destroy only takes effect at the end of
        // the frame, so GetChild(i) stays valid while the loop runs.
        int nTotalNum = trans.childCount;
        for (int i = 0; i < nTotalNum; i++)
        {
            Transform temp            = trans.GetChild(i);
            InviteItem inviteItemTemp = this.CheckAndAddComp<InviteItem>(temp.gameObject);

            // Each row sends its own refusal before its component is removed and its object
            // destroyed.
            if (inviteItemTemp != null) { inviteItemTemp.RefuseInvite(); }

            ComponentFactory.Inst.RemoveComponent(inviteItemTemp);

            Object.Destroy(temp.gameObject);
        }
        
        // Starts the close check and then relayouts the grid. The destroyed rows still count as
        // active until the frame ends, so closing has to wait for that.
        CEventManager.Instance.FireEvent(EEventType.Event_CheckTipInvite);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTipInviteList);
    }

    private void CheckTipInvite()
    {
        AddAndProcessCoroutine(Close());
    }

    private IEnumerator Close()
    {
        // Checks every 0.1 seconds until no row is active. If there are no rows at all, the panel
        // closes on the first check.
        while (CheckVisibleChildren() > 0)
        {
            yield return new WaitForSeconds(0.1f);
        }
         
        UIManager.CloseUI((int)UIInfo.UITipInvite);
    }

    private int CheckVisibleChildren()
    {
        int showNum = 0;
        List<Transform> childs = m_InviteGrid.GetChildList();
        for (int i = 0; i < childs.Count; i++)
        {
            // Uses activeSelf, so a row that is hidden only because a parent is hidden still
            // counts as visible.
            if (childs[i].gameObject.activeSelf)
            {
                showNum++;
            }
        }
        return showNum;
    }
}
