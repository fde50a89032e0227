/*
 * Builds and refreshes a scrolling list of online-time reward tiers. OnLineGiftPanel takes the
 * type-2 rows of the Tab_OperationActivityGift table for one gift level and lays out one
 * OnLineGiftTag row per tier. Each row shows its tier's items, a countdown and a claim button.
 * Claimed state comes from bits of the EMD_OnlineRewardNum mission value, one bit per tier
 * position. Online seconds come from EMD_OnlineRewardTime plus the time since login. A rebuild
 * calls InitItem on each visible row and then UpdateOnLineGiftList, which marks claimed rows done
 * and starts countdowns on the others; a finished countdown fires Event_UpdateOnLineGiftList back
 * to the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

public class OnLineGiftPanel : ComponentBase
{
    public UIScrollView m_CommonScrollView;
    public UIGrid m_CommonGrid;
    public GameObject m_CommonGiftObj;
    private GameObject itemRoot01;			

	/// <summary>
	/// Last row whose StartCountDown left a timer running; OnDisable stops this row's timer only.
	/// </summary>
	private OnLineGiftTag m_CountDownTag;

    public override void Awake()
    {
        // Attribute slots: 0 is the row template, 1 the scroll view and 2 the grid, so the
        // prefab's list must keep this order.
        AttributeList list = GetAttrList();
        m_CommonGiftObj = list.m_lstGameObj[0];
        m_CommonScrollView = list.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_CommonGrid = list.m_lstGameObj[2].GetComponent<UIGrid>();

        if (itemRoot01==null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }

        // Calls OnEnable directly so the handlers are registered and the list is built as soon as
        // the references above are set.
        OnEnable();
    }
    public override void OnEnable()
    {
        // Each registration here is paired with an UnRegisterEvent in OnDisable.
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetOnLineDone, SetOnLineDone);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateOnLineGiftList, UpdateOnLineGiftList);

        m_CommonGrid.Reposition();
        m_CommonScrollView.ResetPosition();
        UpdateCommonGiftList();
    }
    public override void OnDisable()
    {
		if (m_CountDownTag != null)
		{
			m_CountDownTag.RemoveTime();
		}
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetOnLineDone, SetOnLineDone);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateOnLineGiftList, UpdateOnLineGiftList);
    }

    public void OnShow()
    {
        // Does nothing until IsInited is true.
        if (IsInited)
        {
            m_CommonGrid.Reposition();
            m_CommonScrollView.ResetPosition();
            UpdateCommonGiftList();
        }
    }

    /// <summary>
    /// Rebuilds the rows in two passes over the same tier list: unclaimed tiers first, then claimed
    /// ones, so claimed rows sink to the bottom. nIndex counts rows placed across both passes, so
    /// grid children are reused in order. Example with Params 300, 600 and 900 and tier 0 claimed:
    /// the grid shows tier 1 (AllTime 300), then tier 2 (AllTime 900), then tier 0 (AllTime 0).
    /// </summary>
    void UpdateCommonGiftList()
    {
		// Rows that are not reused below stay hidden rather than destroyed.
		HideGridItem();
		int nIndex = 0;

		List<Tab_OperationActivityGift> listCommon = GetCommonGiftList(2);
		if (listCommon.Count > 0)
		{
			int AllTime = 0;
			for (int i = 0; i < listCommon.Count; i++)
			{
				if (i != 0)
				{
					// AllTime is the sum of Param over all earlier tiers in table order, claimed
					// or not, so a tier's threshold does not depend on where it is displayed.
					AllTime += listCommon[i - 1].Param;
				}

				// Bit i of the EMD_OnlineRewardNum value marks tier i as claimed.
				if (!BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnlineRewardNum), i))
				{
					GameObject obj = GetOneItemObj(nIndex);
                    nIndex++;
                    obj.gameObject.SetActive(true);
                    this.CheckAndAddComp<OnLineGiftTag>(obj).InitItem(listCommon[i], i, AllTime, m_CommonScrollView);
				}
			}

			// Reset so the second pass computes the same cumulative sums again.
			AllTime = 0;
			for (int i = 0; i < listCommon.Count; i++)
			{
				if (i != 0)
				{
					AllTime += listCommon[i - 1].Param;
				}

				if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnlineRewardNum), i))
				{
					GameObject obj = GetOneItemObj(nIndex);
                    nIndex++;
                    obj.gameObject.SetActive(true);
                    this.CheckAndAddComp<OnLineGiftTag>(obj).InitItem(listCommon[i], i, AllTime, m_CommonScrollView);
				}
			}
		}

        // Lays out the rows and scrolls back to the top; UpdateOnLineGiftList then sets the done
        // and countdown state on the rows just initialised.
        m_CommonGrid.Reposition();
        m_CommonScrollView.ResetPosition();
        UpdateOnLineGiftList();
    }

    void HideGridItem()
    {
        var grid = m_CommonGrid.transform;
        for (int i = 0; i < grid.childCount; ++i)
        {
            grid.GetChild(i).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Returns the existing child at index, or instantiates a new row from the template under the
    /// grid once index reaches childCount. Callers pass consecutive indices from 0, so each call
    /// adds at most one row.
    /// </summary>
    GameObject GetOneItemObj(int index)
    {
        var grid = m_CommonGrid.transform;
        if (index + 1 > grid.childCount)
        {
            return NGUITools.AddChild(m_CommonGrid.gameObject, m_CommonGiftObj);
        }
        else
        {
            GameObject item = grid.GetChild(index).gameObject;
            item.SetActive(true);
            return item;
        }
    }

	/// <summary>
	/// Keeps the rows whose Type equals nGiftType and whose GiftLevel equals the level chosen by
	/// GetOnLineWorldLevel, in table order; the list is empty when no level matches.
	/// </summary>
	List<Tab_OperationActivityGift> GetCommonGiftList(int nGiftType)
	{
		List<Tab_OperationActivityGift> listCommon = new List<Tab_OperationActivityGift>();

		List<Tab_OperationActivityGift> listTotal = DataInstance<Tab_OperationActivityGift>.Instance.ListData;

		for (int i = 0; i < listTotal.Count; i++)
		{
			Tab_OperationActivityGift Gift = listTotal[i];
			if (nGiftType == Gift.Type)
			{
				if (GetOnLineWorldLevel() == Gift.GiftLevel)
				{
					listCommon.Add(Gift);
				}
			}
		}

		return listCommon;
	}

	/// <summary>
	/// Takes the daily level value modulo 10000 and returns the GiftLevel of the first type-2 row,
	/// in table order, whose GiftLevel is at least that value. After one is chosen, the second test
	/// fails for every later row because the chosen level is already at least the daily level.
	/// Example: 10025 gives 25, and rows at levels 10, 30 and 50 yield 30. The result is -1 when no
	/// row qualifies or the remainder is below zero.
	/// </summary>
	int GetOnLineWorldLevel()
	{
		int OnLineWorldLevel = -1;
		int nOnLineDailyLevel = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnLineGiftDailyLevel) % 10000;
		List<Tab_OperationActivityGift> listTotal = DataInstance<Tab_OperationActivityGift>.Instance.ListData;

		for (int i = 0; i < listTotal.Count; ++ i)
		{
			Tab_OperationActivityGift Gift = listTotal[i];
			if (2 == Gift.Type)
			{
				if (nOnLineDailyLevel <= Gift.GiftLevel && nOnLineDailyLevel > OnLineWorldLevel)
				{
					OnLineWorldLevel = Gift.GiftLevel;
				}
			}
		}

		return OnLineWorldLevel;
	}

    /// <summary>
    /// Handler for Event_SetOnLineDone: rebuilds the list the same way UpdateCommonGiftList does,
    /// then fires the red-point events.
    /// </summary>
    void SetOnLineDone()
	{
		HideGridItem();
		int nIndex = 0;

		List<Tab_OperationActivityGift> listCommon = GetCommonGiftList(2);
		if (listCommon.Count > 0)
		{
			int AllTime = 0;
			for (int i = 0; i < listCommon.Count; i++)
			{
				if (i != 0)
				{
					AllTime += listCommon[i - 1].Param;
				}

				if (!BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnlineRewardNum), i))
				{
					GameObject obj = GetOneItemObj(nIndex);
                    nIndex++;
                    obj.gameObject.SetActive(true);
                    this.CheckAndAddComp<OnLineGiftTag>(obj).InitItem(listCommon[i], i, AllTime, m_CommonScrollView);
				}
			}

			AllTime = 0;
			for (int i = 0; i < listCommon.Count; i++)
			{
				if (i != 0)
				{
					AllTime += listCommon[i - 1].Param;
				}

				if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnlineRewardNum), i))
				{
					GameObject obj = GetOneItemObj(nIndex);
                    nIndex++;
                    obj.gameObject.SetActive(true);
                    this.CheckAndAddComp<OnLineGiftTag>(obj).InitItem(listCommon[i], i, AllTime, m_CommonScrollView);
				}
			}
		}

		m_CommonGrid.Reposition();
        m_CommonScrollView.ResetPosition();
        UpdateOnLineGiftList();

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateOperationActivityRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
	}

    /// <summary>
    /// Walks every grid child that has an OnLineGiftTag, including rows hidden by the last rebuild.
    /// A row whose tier bit is set gets SetDone; every other row gets StartCountDown. The last such
    /// row that reports a running timer is stored in m_CountDownTag.
    /// </summary>
    void UpdateOnLineGiftList()
    {
        int nOnlineAllTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnlineRewardNum);
		bool bFind = false;

		int AllTime = 0;
        var grid = m_CommonGrid.transform;
        for (int i = 0; i < grid.childCount; ++i)
        {
            GameObject item = grid.GetChild(i).gameObject;
            OnLineGiftTag Tag = ComponentFactory.Inst.GetComponent<OnLineGiftTag>(item);
            if (Tag != null)
            {
                if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnlineRewardNum), Tag.Index))
                {
                    Tag.SetDone();
                }
                else if (!bFind)
                {
                    GameObject tmpItem = grid.GetChild(i).gameObject;
                    OnLineGiftTag bTag = ComponentFactory.Inst.GetComponent<OnLineGiftTag>(tmpItem);
                    if (bTag == null)
                    {
                        continue;
                    }

                    Tag.StartCountDown();
					if (Tag.IsCountDown())
					{
						m_CountDownTag = Tag;
					}
                }

                AllTime += Tag.m_Data.Param;
            }
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateOperationActivityRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}

/// <summary>
/// One tier row showing the tier's reward items, a done icon, and either a countdown button or a
/// claim button, depending on the player's accumulated online seconds.
/// </summary>
public class OnLineGiftTag : ComponentBase
{
    public UIGrid m_CommonGrid;
    public GameObject m_CommonGiftObj;
    public GameObject m_DoneIcon;
    private GameObject itemRoot01;

    public GameObject m_TimeBtn;
    public GameObject m_ActivityBtn;

    public GameObject CanOpenEffect;

    /// <summary>
    /// 在线礼包奖励时间
    /// </summary>
    public UILabel m_OnLineTime;
	/// <summary>
	/// 在线总时间
	/// </summary>
    public UILabel m_AllTime;
    public UILabel m_TimeLabel;

    private int m_CommonId;
    /// <summary>
    /// Seconds left in the countdown; each CountDown tick formats it and then decrements it.
    /// </summary>
    private long m_FixedTime;
    public Tab_OperationActivityGift m_Data;
    /// <summary>
    /// Sum of Param over all earlier tiers, set by InitItem; this tier becomes claimable at
    /// nOnlineAllTime + m_Data.Param online seconds.
    /// </summary>
    private int nOnlineAllTime;

    public int Index
    {
        get;
        set;
    }

    /// <summary>
    /// Id of the repeating one-second timer, or -1 when there is none; IsCountDown treats any
    /// positive id as a running timer.
    /// </summary>
    private int nTimeId = -1;

    private UIScrollView parentScrollView = null;

    public override void Awake()
    {
        // Object slots 1 to 6 and label slots 0 to 2 must match the row prefab's attribute list;
        // object slot 0 is not read here.
        AttributeList list = GetAttrList();
        m_CommonGrid = list.m_lstGameObj[1].GetComponent<UIGrid>();
        m_CommonGiftObj = list.m_lstGameObj[2];
        m_DoneIcon = list.m_lstGameObj[3];
        m_TimeBtn = list.m_lstGameObj[4];
        m_ActivityBtn = list.m_lstGameObj[5];
        CanOpenEffect = list.m_lstGameObj[6];

        m_OnLineTime = list.m_lstLabel[0];
        m_AllTime = list.m_lstLabel[1];
        m_TimeLabel = list.m_lstLabel[2];

        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }

        // Creates the hint effect only while its holder has no children, so a row that runs Awake
        // again does not stack effects.
        if (CanOpenEffect.transform.childCount <= 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01_small", CanOpenEffect, 0, "BG_FirstEffect");
        }

        // The click target is the child named Bg of the claim button, not the button object
        // itself.
        UIEventListener.Get(m_ActivityBtn.transform.Find("Bg").gameObject).onClick = OnLineBtnOnClick;
        this.CheckAndAddComp<SignGiftItem>(m_CommonGiftObj);
    }

	public void InitItem(Tab_OperationActivityGift vData, int nIndex, int AllTime, UIScrollView scrollView)
	{
        parentScrollView = scrollView;

		nOnlineAllTime = AllTime;
		this.Index = nIndex;
		m_Data = vData;
		// The tier label uses the 1-based position, so nIndex 0 reads as tier 1.
		m_OnLineTime.text = StrDictionary.GetClientDictionaryString(2003253, nIndex + 1);
		//需要除以60
		int needAllTime = (nOnlineAllTime + vData.Param) / 60;
		m_AllTime.text = StrDictionary.GetClientDictionaryString(2003254, needAllTime);
		UpdateCommonGiftList(vData);

		// Hiding the time button lets the next StartCountDown enter its countdown branch and start
		// a timer for the new data.
		m_TimeBtn.SetActive(false);
	}

	/// <summary>
	/// Compares total online seconds with this tier's window, from nOnlineAllTime up to
	/// nOnlineAllTime + Param, and picks hidden, countdown or claimable.
	/// </summary>
	public void StartCountDown()
	{
		//当前的在线时间
		int AllOnlineTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnlineRewardTime);
		long CurTime = ServerTimeHelper.CurServerTime;
		//登录时间对服务器时间毫秒
		int LoginTime = (int)((CurTime - GameManager.gameManager.PlayerDataPool.LoginTime)/1000);
		int serverTime = AllOnlineTime + LoginTime;
		// Reduces to nOnlineAllTime > serverTime: earlier tiers are not reached yet, so neither
		// button shows. Example with an earlier total of 300 and a Param of 600: serverTime 200
		// lands here, 500 counts down 400 seconds, and 950 shows the claim button.
		if (m_Data.Param < m_Data.Param + nOnlineAllTime - serverTime)
		{
			m_ActivityBtn.SetActive(false);
			m_TimeBtn.SetActive(false);
			if (nTimeId > 0)
			{
				RemoveTimer(nTimeId);
				nTimeId = -1;
			}
		}
		else if (serverTime < m_Data.Param + nOnlineAllTime)
		{
			//当前在线时间小于下一档领取的在线小节
			if (!m_TimeBtn.activeSelf)
			{
				m_FixedTime = m_Data.Param + nOnlineAllTime - serverTime;
				m_ActivityBtn.SetActive(false);
				m_TimeBtn.SetActive(true);
				// Draws the label at once instead of waiting for the first tick, then swaps the
				// old timer for a repeating one-second timer.
				CountDown(null);
				RemoveTimer(nTimeId);
				nTimeId = CreateAndAddTimer(0, 1.0f, -1, false, this.CountDown);
			}
		}
		else
		{
			// Threshold reached: stops any timer and shows the claim button.
			if (nTimeId > 0)
			{
				RemoveTimer(nTimeId);
				nTimeId = -1;
			}
			m_ActivityBtn.SetActive(true);
		}
	}

	/// <summary>
	/// Timer callback that renders m_FixedTime as MM:SS and then decrements it. Example: 125
	/// renders as 02:05 and 600 as 10:00; more than 99 minutes prints more than two minute digits.
	/// </summary>
	void CountDown(object obj)
	{
		// At zero, the row shows the claim button, stops its timer and fires
		// Event_UpdateOnLineGiftList so the panel re-evaluates all rows; the label still renders
		// 00:00 on this tick.
		if (m_FixedTime == 0)
		{
            // Returns early when the row's GameObject has been destroyed, since Unity's object
            // test treats it as false.
            if(!gameObject)
            {
                return;
            }
            m_ActivityBtn.SetActive(true);
			m_TimeBtn.SetActive(false);
			RemoveTimer(nTimeId);
            m_FixedTime = 0;

            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOperationActivityRedPoint);
            CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOnLineGiftList);
		}

		string ss = "";

		if (m_FixedTime / 60 > 0)
		{
			if (m_FixedTime / 60 < 10)
			{
				ss += "0";
			}
			ss += (m_FixedTime / 60).ToString() + ":";
		}
		else
		{
			ss += "00:";
		}

		if (m_FixedTime % 60 > 0)
		{
			if (m_FixedTime % 60 < 10)
			{
				ss += "0";
			}
			ss += (m_FixedTime % 60).ToString();
		}
		else
		{
			ss += "00";
		}

		m_TimeLabel.text = ss;

		m_FixedTime--;
	}

    /// <summary>
    /// Stops the timer, shows the done icon and hides both buttons; the activeSelf checks skip
    /// SetActive calls that would change nothing.
    /// </summary>
    public void SetDone()
    {
		RemoveTimer(nTimeId);

        if (!m_DoneIcon.activeSelf)
        {
            m_DoneIcon.SetActive(true);
        }

        if (m_ActivityBtn.activeSelf)
        {
            m_ActivityBtn.SetActive(false);
        }
		
		if (m_TimeBtn.activeSelf)
		{
			m_TimeBtn.SetActive(false);
		}
    }

	/// <summary>
	/// Sends a reward request with type 2, the same type the panel filters the table by, and the
	/// tier index, which is also the bit position checked for claimed state.
	/// </summary>
	public void OnLineBtnOnClick(GameObject vObj)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		CG_RewardType msg = new CG_RewardType();
		msg.Type = 2;
		msg.nParam1 = this.Index;

		NetworkSystem.Instance.SendMessage(msg);
	}

    /// <summary>
    /// Lays out this tier's items: the job-specific item first, then each GiftIDList entry with the
    /// count at the same index in GiftNumList; -1 entries are skipped.
    /// </summary>
    private void UpdateCommonGiftList(Tab_OperationActivityGift vData)
    {
        NGUITools.HideChildren(m_CommonGrid, itemRoot01);

        List<int> listItemID = vData.GiftIDList;
        List<int> listItemNum = vData.GiftNumList;

        // The job index is MenPai / 10 - 1, so MenPai 30 reads GiftJobIDList[2]; this item always
        // uses GiftJobNum as its count.
        if (vData.GiftJobIDList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1] != -1)
        {
            GameObject item = NGUITools.GetChild(m_CommonGrid.gameObject, itemRoot01, m_CommonGiftObj);
            item.SetActive(true);
            SignGiftItem prefab = this.CheckAndAddComp<SignGiftItem>(item);
            if (parentScrollView != null)
            {
                prefab.m_MaxScrollView = parentScrollView;
            }
            prefab.InitItem_Common(vData.GiftJobIDList[GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1], vData.GiftJobNum, true);
        }

        for (int i = 0; i < listItemID.Count; ++i)
        {
            if (listItemID[i] != -1)
            {
                GameObject item = NGUITools.GetChild(m_CommonGrid.gameObject, itemRoot01, m_CommonGiftObj);
                item.SetActive(true);
                SignGiftItem prefab = this.CheckAndAddComp<SignGiftItem>(item);
                if (parentScrollView != null)
                {
                    prefab.m_MaxScrollView = parentScrollView;
                }
                prefab.InitItem_Common(listItemID[i], listItemNum[i], true);
            }
        }

        // Lays out the reward items after they have been activated.
        m_CommonGrid.Reposition();
    }

    public bool IsDone()
    {
        // A row counts as done exactly while its done icon is active.
        return m_DoneIcon.activeSelf;
    }

	public bool IsCountDown()
	{
		return nTimeId > 0;
	}

	public void RemoveTime()
	{
		RemoveTimer(nTimeId);
	}

	public override void OnDestroy()
	{
		// Stops the row's timer when the row is destroyed.
		RemoveTimer(nTimeId);
	}
}
