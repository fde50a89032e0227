/*
 * Shows the ranking popup for one activity. An Event_OpenMergeRankTip event carries the
 * ActivityId; the component stores it, requests the ranking from the server and sets the title
 * text. A later Event_MergeConsumeRankUpdate event redraws the list and the player's own row from
 * MergeConsumeRankData, using that stored id.
 */
using UnityEngine;
using Garrevex;

public class MergeConsumeRankTip : ComponentBase
{
	private UICommonTitle m_Title;
	UIScrollView m_RankScroll;
	UIGrid m_RankGrid;
	GameObject m_RightRankItem;
	MergeConsumeRankInfo m_SelfRankItem;
	GameObject m_NoRanTips;
	UILabel m_ValueLabel;
	/// <summary>
	/// WELTATROActivityTrigger中ActivityId
	/// </summary>
	int m_CurActivityID;
	private MergeConsumeRankData MergeConsumeRankData
	{
		get { return GameManager.gameManager.PlayerDataPool.MergeConsumeRankData; }
	}

	public override void Awake()
	{
		InitAttribute();
		// Registers both event handlers as soon as the component wakes; OnDestroy routes to
		// OnDisable to unregister them.
		OnEnable();
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenMergeRankTip, OnInitData);
		CEventManager.Instance.RegisterEvent(EEventType.Event_MergeConsumeRankUpdate, UpdateRankData);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenMergeRankTip, OnInitData);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_MergeConsumeRankUpdate, UpdateRankData);
	}

	public override void OnDestroy()
	{
		OnDisable();
	}

	#region 其他方法

	private void InitAttribute()
	{
		AttributeList attrList = GetAttrList();
		m_Title = CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[0], true, null);
		m_Title.Init(830, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);
		m_RankScroll = attrList.m_lstGameObj[1].GetComponent<UIScrollView>();
		m_RankGrid = attrList.m_lstGameObj[2].GetComponent<UIGrid>();
		m_RightRankItem = attrList.m_lstGameObj[3];
		m_SelfRankItem = CheckAndAddComp<MergeConsumeRankInfo>(attrList.m_lstGameObj[4], true, null);
		m_NoRanTips = attrList.m_lstGameObj[5];
		
		m_ValueLabel = attrList.m_lstLabel[0];
	}
	
	/// <summary>
	/// activityId：WELTATROActivityTrigger结构体中id
	/// </summary>
	/// <param name="activityId"></param>
	private void OnInitData(int activityId)
	{
		m_CurActivityID = activityId;
		CG_MergeRankActivity_Ask msg = new CG_MergeRankActivity_Ask();
		// Action 0 matters here: MergeConsumeRankData only stores the ranking list from replies
		// with Action 0.
		msg.Action = 0;
		msg.ActivityId = m_CurActivityID;
		NetworkSystem.Instance.SendMessage(msg);
		WELTATROActivityTrigger activityData = MergeConsumeRankData.GetActivityDataByActivityId(m_CurActivityID);
		if(null == activityData)
			return;
		// The title text is looked up by the trigger's Kind, not by its ActivityId.
		Tab_MergeRankShow Data = DataInstance<Tab_MergeRankShow>.Instance.GetDataById(activityData.Kind);
		if (null == Data)
			return;
		UIManager.SetLabel(m_ValueLabel, StrDictionary.GetClientDictionaryString(Data.TipTitleText));
	}

    private void UpdateRankData()
    {
	    WELTATRORankActivityData rankActivityData = MergeConsumeRankData.GetMergeConsumeRankList(m_CurActivityID);
	    // A missing reply and an empty list both show the no-rank tip and hide the scroll view;
	    // the player's own row is still handled below.
	    if (rankActivityData == null || rankActivityData.RankList.Count <= 0)
	    {
		    m_NoRanTips.SetActive(true);
		    m_RankScroll.gameObject.SetActive(false);
	    }
	    else
	    {
		    m_NoRanTips.SetActive(false);
		    m_RankScroll.gameObject.SetActive(true);
		    int nItemIndex = 0;
		    // Row objects are fetched or created by index under the grid and reused across
		    // refreshes. The number filled is then handed to SetChildActiveFalse before the grid
		    // and scroll view are laid out again.
		    for (int i = 0; i < rankActivityData.RankList.Count; i++)
		    {
			    GameObject goItem = UITool.GetOrCreateGo(nItemIndex, m_RankGrid.transform, m_RightRankItem);
			    var item = CheckAndAddComp<MergeConsumeRankInfo>(goItem, true, null);
			    item.OnInitData(rankActivityData.RankList[i], i);
			    nItemIndex += 1;
		    }
		    UITool.SetChildActiveFalse(nItemIndex, m_RankGrid.transform);
		    m_RankGrid.Reposition();
		    m_RankScroll.ResetPosition();
	    }
	    
	    WELTATRORankUnit rankUnit= MergeConsumeRankData.GetMyRankUnit(m_CurActivityID);
	    if (null == rankUnit)
	    {
		    m_SelfRankItem.SetRootObjActive(false);
	    }
	    else
	    {
		    m_SelfRankItem.SetRootObjActive(true);
		    // IntParam3 is the 1-based rank, so rank 1 maps to index 0 and the first medal;
		    // passing true keeps the list's top-three background off this row.
		    m_SelfRankItem.OnInitData(rankUnit,rankUnit.IntParam3-1,true);
	    }
    }
	#endregion
}
