/*
 * Shows one reward row of the pen panel: a caption, a grid of item icons and a claim button area
 * with three states. InitItem fills the row from a Tab_SYHJuBaoPenReward entry and stores it in
 * vTab, which SetBtnState and the click handler then read. SetBtnState runs after each InitItem
 * and again whenever Event_RefreshPenRewardItemBtnState fires. Clicking the claim button sends a
 * BUY_REWARD request carrying the row's table ID.
 */
using System;
using Games.Item;
using Garrevex;
using UnityEngine;

public class JuBanPenRewardItem : ComponentBase
{
    #region 脚本工具生成的代码
    private UILabel m_TopLabel;
    private UIGrid m_Grid;
    private GameObject m_Item;
    private GameObject m_HasGetObj;
    private UIButton m_GetBtn;
    private GameObject m_NotGetBtn;
    /// <summary>
    /// Display flag value computed once from the JUBAO_PEN list and passed to every icon in this
    /// row.
    /// </summary>
    private int m_BitNum;

    JuBaoData mJuBaoData
    {
        get { return GameManager.gameManager.PlayerDataPool.JubaoData; }
    }

    public override void Awake()
    {
        InitSpector();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshPenRewardItemBtnState, SetBtnState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshPenRewardItemBtnState, SetBtnState);
    }

    private GameObject itemRoot01;
    /// <summary>
    /// Set only by InitItem with a non-null entry; SetBtnState and GetBtnOnClick read vTab.ID, so
    /// both expect InitItem to have run first.
    /// </summary>
    Tab_SYHJuBaoPenReward vTab = null;

    private void InitSpector()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ITEM_BIT_NUM_LIST.JUBAO_PEN);
        var attr = GetAttrList();
        // Slots 0–5 of the attribute list are read by position, so their order must match the
        // prefab's list.
        m_TopLabel = attr.m_lstGameObj[0].GetComponent<UILabel>();
        m_Grid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        m_Item = attr.m_lstGameObj[2];
        m_HasGetObj = attr.m_lstGameObj[3];
        m_GetBtn = attr.m_lstGameObj[4].GetComponent<UIButton>();
        m_NotGetBtn = attr.m_lstGameObj[5];
        m_GetBtn.onClick.Add(new EventDelegate(GetBtnOnClick));
    }

    public void InitItem(Tab_SYHJuBaoPenReward tab)
    {
        // A null entry returns early, keeping the caption, icons and vTab from the previous call.
        if (tab == null) return;
        vTab = tab;
        m_TopLabel.text = tab.Tips;
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        // Hides the children built by an earlier call; the loop then obtains one child per reward
        // through GetChild with itemRoot01 and the m_Item template.
        NGUITools.HideChildren(m_Grid, itemRoot01);
        for (int i = 0; i < tab.ItemID_List.Count; i++)
        {
            var item = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
            var ctrl = CheckAndAddComp<UIItemCtrl>(item);
            var pItem = new CItem();
            pItem.ItemId = tab.ItemID_List[i];
            // ItemRate_List is read by the same index as ItemID_List and gives the displayed
            // count, so it needs at least as many entries.
            pItem.ItemCount = tab.ItemRate_List[i];
            ctrl.ChangeItem(pItem, m_BitNum);
            ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        m_Grid.Reposition();
        SetBtnState();
    }

    private void UpdateRedPoint()
    {
    }

    private void SetBtnState()
    {
        // A claimed reward wins over everything else: only the got marker shows. Otherwise the
        // active button shows when PayList holds this ID, the gray one when it does not; e.g. ID 3
        // in PayList but not yet claimed shows the active button.
        if (mJuBaoData.PenGetRewardID().Contains(vTab.ID))
        {
            m_HasGetObj.gameObject.SetActive(true);
            m_GetBtn.gameObject.SetActive(false);
            m_NotGetBtn.gameObject.SetActive(false);
            return;
        }

        m_HasGetObj.gameObject.SetActive(false);
        var state = mJuBaoData.PayList.Contains(vTab.ID);
        m_GetBtn.gameObject.SetActive(state);
        m_NotGetBtn.gameObject.SetActive(!state);
    }

    private void GetBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundConstant.UI_Btn_Click, 1.0f);
        Garrevex.CG_JuBaoFuDai_Ask msg = new CG_JuBaoFuDai_Ask();
        msg.Action = (int)CG_JuBaoFuDai_Ask.ActionType.BUY_REWARD;
        msg.Param = vTab.ID;
        NetWorkHelper.Instance.SendMessage(msg);
    }
    #endregion
}
