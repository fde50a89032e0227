/*
 * Two activity panels and a row component, all reading progress and claim state from mission data
 * and award tables. CostRankActivityLogic shows a top-three rank board with names, a spend value,
 * a countdown that ends one day before the configured rank end, and per-rank reward items picked
 * by world level. DailyRechargeLogic drives a three-tab daily recharge panel. It filters award
 * rows when enabled, opens the first claimable tab, shows that tab's rewards and its recharge or
 * claim button, and fills a grid with DailyRechargeItem rows. Across all three classes, a clear
 * bit in a mission value means a reward can still be claimed, and claims go to the server as
 * CG_DailyRechargeAward_Ask. The panel re-reads its state when the refresh event arrives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

public class CostRankActivityLogic : ComponentBase
{
    /// <summary>
    /// Returns true when bit Index of the EMD_ActivityThree mission value is zero. For example,
    /// with a value of 6 (binary 0110), Index 1 gives 6 &amp; 2 = 2 and returns false, while Index
    /// 3 gives 6 &amp; 8 = 0 and returns true.
    /// </summary>
    public bool GetTreasureRecord(int Index)
    {
        if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_ActivityThree) & (1 << Index)) == 0)
        {
            return true;
        }
        return false;
    }


	/// <summary>
	/// Reads the AttributeList slots by fixed position. Objects 0–2 are the rank info roots, 3–5
	/// are the reward grids and 6 is the item template. Labels 0–2 are the names, 3 is the timer
	/// and 4 is the cost. Shorter lists would throw on these indexes.
	/// </summary>
	private void InitInspector()
	{
		AttributeList component = base.transform.GetComponent<AttributeList>();
        m_Info = new GameObject[3];
        m_ItemGrid = new UIGrid[3];
        m_UserName = new UILabel[3];
		List<GameObject> m_lstGameObj = component.m_lstGameObj;
        m_Info[0] = m_lstGameObj[0];
        m_Info[1] = m_lstGameObj[1];
        m_Info[2] = m_lstGameObj[2];
        m_ItemGrid[0] = m_lstGameObj[3].GetComponent<UIGrid>();
        m_ItemGrid[1] = m_lstGameObj[4].GetComponent<UIGrid>();
        m_ItemGrid[2] = m_lstGameObj[5].GetComponent<UIGrid>();
        m_ItemObj = m_lstGameObj[6];
        List<UISprite> m_lstSprite = component.m_lstSprite;
		List<UILabel> m_lstLabel = component.m_lstLabel;
        m_UserName[0] = m_lstLabel[0];
        m_UserName[1] = m_lstLabel[1];
        m_UserName[2] = m_lstLabel[2];
        m_TimeLable = m_lstLabel[3];
        m_Cost = m_lstLabel[4];
	}

	/// <summary>
	/// InitInspector must come first because CountDown and InitRank write to the cached labels.
	/// InitGift runs only here, since each call adds new children to the grids.
	/// </summary>
	public override void Awake()
	{
		InitInspector();
		OnEnable();
		InitGift();
		CreateUpdateTimer(UpdateTimerType.OneThousand);
	}
	public override void OnEnable()
	{
		CountDown();
		InitRank();
	}
	public override void Update()
	{
		CountDown();
	}
	/// <summary>
	/// The countdown target is ActivityRankEnd minus 24 hours. With an end of day 10 00:00 and a
	/// current time of day 7 22:30, 1 day 1 hour 30 minutes remain, so the label shows days and
	/// hours only.
	/// </summary>
	public void CountDown()
	{
		DateTime timeSpan = GameManager.gameManager.ServerCfg.ActivityRankEnd - m_OneDayTimeSpan;
		DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
		// Once the deadline has passed, isOutOfDate stays true and later calls do nothing.
		if (isOutOfDate)
		{
			return;
		}
		if (curDateTime < timeSpan)
		{
			TimeSpan timeSpan2 = timeSpan - curDateTime;
			// Only the seconds part is compared, so the label is rebuilt once per change of that
			// part. nTime1 starts at -1, which forces the first write.
			if (nTime1 != timeSpan2.Seconds)
			{
				nTime1 = timeSpan2.Seconds;
				StringBuilder stringBuilder = MyStrBuilder.Get();
				if (timeSpan2.Days != 0)
				{
					stringBuilder.Append(timeSpan2.Days);
					stringBuilder.Append(Utils.Day);
					stringBuilder.Append(timeSpan2.Hours);
					stringBuilder.Append(Utils.Hour);
				}
				else if (timeSpan2.Hours != 0)
				{
					stringBuilder.Append(timeSpan2.Hours);
					stringBuilder.Append(Utils.Hour);
					stringBuilder.Append(timeSpan2.Minutes);
					stringBuilder.Append(Utils.Minute);
				}
				else
				{
					stringBuilder.Append(timeSpan2.Minutes);
					stringBuilder.Append(Utils.Minute);
				}
				string text = stringBuilder.ToString();
				MyStrBuilder.Recycle(stringBuilder);

				m_TimeLable.text = text;
			}
		}
		else
		{
			// Rerunning InitRank after the latch is set reveals the first-place name to everyone.
			isOutOfDate = true;
			m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001);
			InitRank();
		}
	}
	/// <summary>
	/// Rank1, Rank2 and Rank3 map the three click targets to rank indexes 0, 1 and 2.
	/// </summary>
	public void Rank1(GameObject vItem)
	{
		RankBtnOnClick(0, vItem);
	}
	public void Rank2(GameObject vItem)
	{
		RankBtnOnClick(1, vItem);
	}
	public void Rank3(GameObject vItem)
	{
		RankBtnOnClick(2, vItem);
	}
	/// <summary>
	/// An empty slot does nothing, and first place can only be clicked by its owner. Clicking your
	/// own entry opens UI 861. For anyone else, the code requests their info by GUID and stores the
	/// clicked info root's local position in ChatUrlPosition.
	/// </summary>
	public void RankBtnOnClick(int Index, GameObject Rank)
	{
		Garrevex.WELTATRORankActPlayerData actRankData = GameManager.gameManager.PlayerDataPool.GetActRankData(Index);
		
        if (actRankData == null)
		{
			return;
		}
		if (Index == 0 && Singleton<ObjManager>.Instance.MainPlayer.GUID != actRankData.UserGuid)
		{
			return;
		}
		if (Singleton<ObjManager>.Instance.MainPlayer.GUID == actRankData.UserGuid)
		{
			UIManager.ShowUI(861);
			return;
		}
		Garrevex.CG_CheckOtherPlayerInfo vMsg = new Garrevex.CG_CheckOtherPlayerInfo();
		vMsg.Guid = actRankData.UserGuid;
		Garrevex.NetworkSystem.Instance.SendMessage(vMsg);
		Vector3 localPosition = m_Info[Index].transform.localPosition;
		GameManager.gameManager.PlayerDataPool.ChatUrlPosition = localPosition;
	}
	/// <summary>
	/// The cost label shows the raw EMD_ActivityRankvalue number. Empty slots get placeholder text
	/// 1671033.
	/// </summary>
	public void InitRank()
	{
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_ActivityRankvalue);
		m_Cost.text = missionDataById.ToString();
		for (int i = 0; i < 3; i++)
		{
			Garrevex.WELTATRORankActPlayerData actRankData = GameManager.gameManager.PlayerDataPool.GetActRankData(i);
			if (actRankData == null)
			{
				m_UserName[i].text = StrDictionary.GetClientDictionaryString(1671033);
				continue;
			}
			// The local player's name is given a green colour prefix. The prefix is applied only
			// to the label, not to the pooled rank data.
			string userName = actRankData.UserName;
			if (Singleton<ObjManager>.Instance.MainPlayer.GUID == actRankData.UserGuid)
			{
				StringBuilder stringBuilder = MyStrBuilder.Get();
                stringBuilder.Append("[34BA45]");
                stringBuilder.Append(actRankData.UserName);
				userName = stringBuilder.ToString();
				MyStrBuilder.Recycle(stringBuilder);
			}
			// Slot 0 shows text 1671034 instead of the name, unless the viewer holds that slot or
			// the activity is out of date.
			if (i == 0)
			{
				if (Singleton<ObjManager>.Instance.MainPlayer.GUID == actRankData.UserGuid || isOutOfDate)
				{
					m_UserName[i].text = userName;
				}
				else
				{
					m_UserName[i].text = StrDictionary.GetClientDictionaryString(1671034);
				}
			}
			else
			{
				m_UserName[i].text = userName;
			}
		}
	}
	/// <summary>
	/// num is a zero-based index taken from MenPai, for example MenPai 20 gives 20 / 10 - 1 = 1. It
	/// indexes MenPaiAwardList, so it must fall inside that list.
	/// </summary>
	public void InitGift()
	{
		ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
		Garrevex.Tab_SYHXianYuShengHuiBase dataById = Garrevex.DataInstance<Garrevex.Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(4);
		int num = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1;
		if (dataById == null)
		{
			return;
		}
		int activityRankWorldLvl = serverCfg.ActivityRankWorldLvl;
		_ = serverCfg.ActivityRechargeAwardIndex;
		List<Garrevex.Tab_SYHXianYuShengHuiAward> awardList = GetAwardList();
		// Rank slot i matches award rows whose XianYuId is 4 and whose Parm is i + 1.
		for (int i = 0; i < 3; i++)
		{
			Garrevex.Tab_SYHXianYuShengHuiAward tab_SYHXianYuShengHuiAward = null;
			for (int j = 0; j < awardList.Count; j++)
			{
				// The scan keeps the last matching row whose LevelLimit is at most the world
				// level, and stops at the first matching row above it. This relies on rows being
				// ordered by rising LevelLimit. With limits 0, 50 and 80 and a world level of 60,
				// the 50 row is used.
				if (awardList[j].XianYuId != 4 || awardList[j].Parm != i + 1)
				{
					continue;
				}
				if (activityRankWorldLvl < awardList[j].LevelLimit)
				{
					break;
				}
				tab_SYHXianYuShengHuiAward = awardList[j];
			}
			if (tab_SYHXianYuShengHuiAward != null)
			{
				Garrevex.Tab_SYHBonusByStage dataById2 = Garrevex.DataInstance<Garrevex.Tab_SYHBonusByStage>.Instance.GetDataById(tab_SYHXianYuShengHuiAward.AwardIdex);
				if (dataById2 == null)
				{
					continue;
				}
				// The MenPai-specific item comes first, with count MenPaiNum, and only when its id
				// is positive. After it, every ItemIDList entry above zero is added with the
				// ItemNumList count at the same index.
				if (dataById2.MenPaiAwardList[num] > 0)
				{
					GameObject gameObject = NGUITools.AddChild(m_ItemGrid[i].gameObject, m_ItemObj, false);
					UIItemCtrl uIItemCtrl = CheckAndAddComp<UIItemCtrl>(gameObject, true, null);
					Games.Item.CItem cItem = new Games.Item.CItem();
					cItem.ItemShowGetPath = false;
					cItem.ItemId = dataById2.MenPaiAwardList[num];
					cItem.ItemCount = dataById2.MenPaiNum;
					uIItemCtrl.ChangeItem(cItem);
					uIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
				}
				m_ItemGrid[i].Reposition();
				for (int k = 0; k < dataById2.ItemIDList.Count; k++)
				{
					if (dataById2.ItemIDList[k] > 0)
					{
						GameObject gameObject2 = NGUITools.AddChild(m_ItemGrid[i].gameObject, m_ItemObj, false);
						UIItemCtrl uIItemCtrl2 = CheckAndAddComp<UIItemCtrl>(gameObject2, true, null);
						Games.Item.CItem cItem2 = new Games.Item.CItem();
						cItem2.ItemShowGetPath = false;
						cItem2.ItemId = dataById2.ItemIDList[k];
						cItem2.ItemCount = dataById2.ItemNumList[k];
						uIItemCtrl2.ChangeItem(cItem2);
						uIItemCtrl2.SetBtnOnClickNoneBtnAndNoneGetPath();
					}
					m_ItemGrid[i].Reposition();
				}
			}
		}
	}
	/// <summary>
	/// Builds a new list holding the table entries in table order, so callers never iterate the
	/// table's own list.
	/// </summary>
	private List<Garrevex.Tab_SYHXianYuShengHuiAward> GetAwardList()
	{
		List<Garrevex.Tab_SYHXianYuShengHuiAward> list = new List<Garrevex.Tab_SYHXianYuShengHuiAward>();
		List<Garrevex.Tab_SYHXianYuShengHuiAward> listData = Garrevex.DataInstance<Garrevex.Tab_SYHXianYuShengHuiAward>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			Garrevex.Tab_SYHXianYuShengHuiAward item = listData[i];
			list.Add(item);
		}
		return list;
	}
    /// <summary>
    /// Subtracted from ActivityRankEnd to get the countdown deadline.
    /// </summary>
    private TimeSpan m_OneDayTimeSpan = new TimeSpan(24, 0, 0);
	private GameObject[] m_Info;
	private UIGrid[] m_ItemGrid;
	private GameObject m_ItemObj;
	private UILabel[] m_UserName;
	/// <summary>
	/// The last seconds part written to the timer label. The starting value of -1 never matches a
	/// real value.
	/// </summary>
	private int nTime1 = -1;
	private UILabel m_TimeLable;
	private UILabel m_Cost;
	/// <summary>
	/// Set once the deadline passes and never cleared in this class.
	/// </summary>
	private bool isOutOfDate;
}


/// <summary>
/// One row in DailyRechargeLogic's target grid. FirstInit sets it up when the grid is built, and
/// InitItem(-1) refreshes it later with the cached row.
/// </summary>
public class DailyRechargeItem : ComponentBase
{
    /// <summary>
    /// Objects 0–4 are the claim button, the two status markers, the award slot and the effect
    /// root. Label 0 is the info text, and button 0's click sends the claim.
    /// </summary>
    private void InitInspector()
    {
        AttributeList component = base.transform.GetComponent<AttributeList>();
        List<GameObject> m_lstGameObj = component.m_lstGameObj;

        m_LingQuBtn = m_lstGameObj[0];
        m_YiLingQu = m_lstGameObj[1];
        m_NoLingQu = m_lstGameObj[2];
        m_Award = CheckAndAddComp<UIItemCtrl>(m_lstGameObj[3], true, null);
        m_EffectRoot = m_lstGameObj[4];
        List<UILabel> m_lstLabel = component.m_lstLabel;
        m_Info = m_lstLabel[0];

        component.m_lstUIButton[0].onClick.Add(new EventDelegate(LingQuOnClick));
    }

    /// <summary>
    /// The effect is created under m_EffectRoot, and the Delay coroutine activates that root one
    /// frame later. yield return 0 waits a single frame.
    /// </summary>
    public override void Awake()
    {
        InitInspector();

        // m_BitNum is passed to ChangeItem when the award is shown.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7401);

        EffectManager.Instance.CreateEffect(effectName, m_EffectRoot, 0, effectName, -1, null);

        AddAndProcessCoroutine(Delay());
    }

    IEnumerator Delay()
    {
        yield return 0;
        m_EffectRoot.SetActive(true);
    }

    /// <summary>
    /// InitItem must run first, because InitAward reads vInfo.ScoreLimit without checking for null.
    /// </summary>
    public void FirstInit(int nId)
    {
        InitItem(nId);
        InitAward();
    }
    /// <summary>
    /// An nId of -1 keeps the cached vInfo, which is the refresh path. Any other id reloads the
    /// Tab_DailyRecharge row, and an unknown id leaves vInfo null, so the method returns early.
    /// </summary>
    public void InitItem(int nId)
    {
        if(nId != -1)
        {
            vInfo = DataInstance<Tab_DailyRecharge>.Instance.GetDataById(nId);
        }
        if(vInfo == null)
        {
            return;
        }
        // Only the last two decimal digits count, for example 1234 % 100 gives 34.
        int currentCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyRechargeCount) % 100;
        // There are three exclusive states: below ScoreLimit, reached with bit ID of mission 1071
        // set, and reached with that bit clear. Exactly one of the three objects is shown for
        // each.
        if(currentCount < vInfo.ScoreLimit)
        {
            m_NoLingQu.SetActive(true);
            m_YiLingQu.SetActive(false);
            m_LingQuBtn.SetActive(false);
        }
        else if (!GetTreasureRecord(vInfo.ID, 1071))
        {
            m_NoLingQu.SetActive(false);
            m_YiLingQu.SetActive(true);
            m_LingQuBtn.SetActive(false);
        }
        else
        {
            m_NoLingQu.SetActive(false);
            m_YiLingQu.SetActive(false);
            m_LingQuBtn.SetActive(true);
        }

        // The count is wrapped in one NGUI colour tag while below the limit and another once it is
        // reached, each closed by [-]. It is then formatted into dictionary string 151007 together
        // with the limit.
        StringBuilder stringBuilder = MyStrBuilder.Get();
        if (currentCount < vInfo.ScoreLimit)
        {
            stringBuilder.Append("[F93F4C]");
            stringBuilder.Append(currentCount);
            stringBuilder.Append("[-]");
        }
        else
        {
            stringBuilder.Append("[109338]");
            stringBuilder.Append(currentCount);
            stringBuilder.Append("[-]");
        }
        string info = stringBuilder.ToString();
        MyStrBuilder.Recycle(stringBuilder);

        m_Info.text = StrDictionary.GetClientDictionaryString(151007, vInfo.ScoreLimit, info, vInfo.ScoreLimit);
    }
    /// <summary>
    /// Looks up the award row with XianYuId DailyRechargeActType, ParmSec 2 and Parm equal to
    /// ScoreLimit, at the daily recharge world level. Only the first bonus item is shown, marked as
    /// bound. A negative first id leaves the slot unchanged.
    /// </summary>
    public void InitAward()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        int activityRankWorldLvl = serverCfg.DailyRechargeWorldLvl;
        Garrevex.Tab_SYHXianYuShengHuiAward bonusStage = GetBonusStage(serverCfg.DailyRechargeActType, 2, activityRankWorldLvl, vInfo.ScoreLimit);
        if (bonusStage == null)
        {
            return;
        }
        Garrevex.Tab_SYHBonusByStage dataById = Garrevex.DataInstance<Garrevex.Tab_SYHBonusByStage>.Instance.GetDataById(bonusStage.AwardIdex);
        if (dataById == null)
        {
            return;
        }
        if (dataById.ItemIDList[0] < 0)
        {
            return;
        }
        Games.Item.CItem data = new Games.Item.CItem();
        data.ItemId = dataById.ItemIDList[0];
        data.ItemCount = dataById.ItemNumList[0];
        data.BindFlag = true;
        m_Award.ChangeItem(data, m_BitNum);
        m_Award.SetBtnOnClickNoneBtnAndNoneGetPath();
    }

    private List<Garrevex.Tab_SYHXianYuShengHuiAward> GetAwardList()
    {
        List<Garrevex.Tab_SYHXianYuShengHuiAward> list = new List<Garrevex.Tab_SYHXianYuShengHuiAward>();
        List<Garrevex.Tab_SYHXianYuShengHuiAward> listData = Garrevex.DataInstance<Garrevex.Tab_SYHXianYuShengHuiAward>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            Garrevex.Tab_SYHXianYuShengHuiAward item = listData[i];
            list.Add(item);
        }
        return list;
    }

    /// <summary>
    /// The Parm filter is skipped when IndexParam is zero or less. The scan stops at the first
    /// fully matching row whose LevelLimit exceeds WorldLevel, and returns the last match before
    /// it, or null if none was found.
    /// </summary>
    public Tab_SYHXianYuShengHuiAward GetBonusStage(int XianYuId, int AwardIndex,int WorldLevel,int IndexParam = -1)
    {
        Garrevex.Tab_SYHXianYuShengHuiAward result = null;
        
        List<Garrevex.Tab_SYHXianYuShengHuiAward> awardList = GetAwardList();
        for (int i = 0; i < awardList.Count; i++)
        {
            if (IndexParam <= 0 || IndexParam == awardList[i].Parm)
            {
                if (awardList[i].ParmSec == AwardIndex)
                {
                    if (awardList[i].XianYuId == XianYuId)
                    {
                        if (WorldLevel < awardList[i].LevelLimit)
                        {
                            break;
                        }
                        result = awardList[i];
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Same bit test as the rank panel, but on the mission value whose id is Md. A clear bit Index
    /// returns true.
    /// </summary>
    public bool GetTreasureRecord(int Index,int Md)
    {
        if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)Md) & (1 << Index)) == 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sends the row's table ID as AwardIndex. The panel's own claim button sends its tab number
    /// 1–3 in the same message type.
    /// </summary>
    public void LingQuOnClick()
    {
        if(vInfo != null)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
            CG_DailyRechargeAward_Ask ask = new CG_DailyRechargeAward_Ask();
            ask.AwardIndex = vInfo.ID;
            NetworkSystem.Instance.SendMessage(ask);
        }
    }

    private UILabel m_Info;
    private GameObject m_LingQuBtn;
    private GameObject m_YiLingQu;
    private GameObject m_NoLingQu;
    private UIItemCtrl m_Award;

    private GameObject m_EffectRoot;

    /// <summary>
    /// Set in Awake and passed to ChangeItem.
    /// </summary>
    private int m_BitNum = -1;
    private string effectName = "WSUIeffect/WS_UI_anniutishi_02_small";

    /// <summary>
    /// The cached table row, reused whenever InitItem is called with -1.
    /// </summary>
    private Garrevex.Tab_DailyRecharge vInfo;
}

public class DailyRechargeLogic : ComponentBase
{
    public DailyRechargeLogic()
    {

    }
    /// <summary>
    /// Caches the time unit strings, the countdown prefix and the ended text. It maps 17 objects
    /// and 7 buttons by position. itemRoot01 and itemRoot02 are created only once, as empty nodes
    /// that serve as pools for HideChildren and GetChild.
    /// </summary>
    private void InitInspector()
    {
        m_Tian = Utils.Day;
        m_Shi = Utils.Hour;
        m_Fen = Utils.Minute;
        m_Miao = Utils.Second;
        m_Str1 = StrDictionary.GetClientDictionaryString(2003107);
        m_Str2 = StrDictionary.GetClientDictionaryString(2003108);

        AttributeList component = base.transform.GetComponent<AttributeList>();
        List<GameObject> m_lstGameObj = component.m_lstGameObj;

        m_RewardGrid = m_lstGameObj[0].GetComponent<UIGrid>();
        m_RewardObj = m_lstGameObj[1];
        m_LeftSelect = m_lstGameObj[2];
        m_LeftNoSelect = m_lstGameObj[3];
        m_MidSelect = m_lstGameObj[4];
        m_MidNoSelect = m_lstGameObj[5];
        m_RightSelect = m_lstGameObj[6];
        m_RightNoSelect = m_lstGameObj[7];
        m_TargetGrid = m_lstGameObj[8].GetComponent<UIGrid>();
        m_TargetObj = m_lstGameObj[9];
        m_RechargeBtn = m_lstGameObj[10];
        m_LingQuBtn = m_lstGameObj[11];
        m_YiLingQu = m_lstGameObj[12];
        m_LeftRed = m_lstGameObj[13];
        m_MidRed = m_lstGameObj[14];
        m_RightRed = m_lstGameObj[15];
        m_mainRewardCtrl = CheckAndAddComp<UIItemCtrl>(m_lstGameObj[16], true, null);

        List<UILabel> m_lstLabel = component.m_lstLabel;
        m_TimeLable = m_lstLabel[0];

        List<UIButton> m_lstUIButton = component.m_lstUIButton;
        m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtn));
        m_lstUIButton[1].onClick.Add(new EventDelegate(RechargeOnClickBtn));
        m_lstUIButton[2].onClick.Add(new EventDelegate(LingQuBtnOnClick));
        m_lstUIButton[3].onClick.Add(new EventDelegate(OnClickHelp));
        m_lstUIButton[4].onClick.Add(new EventDelegate(RightOnClick));
        m_lstUIButton[5].onClick.Add(new EventDelegate(MidOnClick));
        m_lstUIButton[6].onClick.Add(new EventDelegate(LeftOnClick));

        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }
    }

    /// <summary>
    /// OnEnable fills awards before InitFirstEnter indexes into it. Tabs 1–3 read awards[0..2], so
    /// fewer than three matching rows would throw.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        InitFirstEnter();
    }
    /// <summary>
    /// This is the timer callback, so the object argument is unused. For example, 2 days 5 hours
    /// left shows the prefix followed by 2, the day unit, 5 and the hour unit, while 12 minutes 40
    /// seconds shows minutes and seconds. There is no latch: after the end, every tick writes
    /// m_Str2.
    /// </summary>
    public void CountDown(System.Object obj)
    {
        DateTime m_gapSpan = GameManager.gameManager.ServerCfg.DailyRechargeEnd;
        DateTime m_CurTime = ServerTimeHelper.GetCurDateTime();
        if (m_CurTime < m_gapSpan)
        {
            TimeSpan ts = m_gapSpan - m_CurTime;
            if(ts.Days > 0)
            {
                m_TimeLable.text = m_Str1 + ts.Days.ToString() + m_Tian + ts.Hours.ToString() + m_Shi;
                return;
            }
            if(ts.Hours > 0)
            {
                m_TimeLable.text = m_Str1 + ts.Hours.ToString() + m_Shi + ts.Minutes.ToString() + m_Fen;
                return;
            }
            // In the final hour, minutes and seconds are shown.
            m_TimeLable.text = m_Str1 + ts.Minutes.ToString() + m_Fen + ts.Seconds.ToString() + m_Miao;
        }
        else
        {
            m_TimeLable.text = m_Str2;
        }
    }
    /// <summary>
    /// The refresh event is registered here and unregistered in OnDisable. The timer is created
    /// only while timerID is negative, so a live timer is never duplicated. CountDown runs
    /// immediately so the label is filled before the first tick.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshDailyRecharge, RefreshBtn);
        if (timerID < 0)
        {
            timerID =  TimerManager.Inst.CreateTimer(0f, 1f, -1, false, CountDown, null, null, null);
            CountDown(null);
        }
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7401);

        EffectManager.Instance.CreateEffect(effectName, m_RechargeBtn, 0, effectName, -1, null);
        EffectManager.Instance.CreateEffect(effectName, m_LingQuBtn, 0, effectName, -1, null);

        // Keeps the award rows of the current activity type with ParmSec 1, in table order. The
        // entry at index i is treated as tab i + 1, and its Parm is that tab's recharge threshold.
        List<Garrevex.Tab_SYHXianYuShengHuiAward> listData = Garrevex.DataInstance<Garrevex.Tab_SYHXianYuShengHuiAward>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            if(listData[i].XianYuId == GameManager.gameManager.ServerCfg.DailyRechargeActType && listData[i].ParmSec == 1)
            {
                awards.Add(listData[i]);
            }
        }
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshDailyRecharge, RefreshBtn);
    }

    /// <summary>
    /// The tab is selected through its click handler so that highlight, buttons and rewards all
    /// match. The target rows are built once, after that.
    /// </summary>
    public void InitFirstEnter()
    {
        SelectIndex = InitFirstIndex();
        if(SelectIndex == 1)
        {
            LeftOnClick();
        }
        else if(SelectIndex == 2)
        {
            MidOnClick();
        }
        else if (SelectIndex == 3)
        {
            RightOnClick();
        }
        InitTargetInfo();
    }

    /// <summary>
    /// Count is the mission value modulo 1000000. The loop stops at the first tab whose threshold
    /// is not yet met. For example, with thresholds 60, 300 and 680, a count of 350, tab 1 claimed
    /// and tab 2 not, only the middle red dot shows and 2 is returned. The result falls back to 3.
    /// </summary>
    public  int InitFirstIndex()
    {
        int result = 3;
        int currentCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_DailyRecharge) % 1000000;
        m_LeftRed.SetActive(false);
        m_MidRed.SetActive(false);
        m_RightRed.SetActive(false);
        for (int i = 1; i <= 3; i++)
        {
            if (currentCount < awards[i - 1].Parm)
                break;

            bool isCanGetReward = GetTreasureRecord(i, 1070);
            if (i == 1 && isCanGetReward)
            {
                m_LeftRed.SetActive(true);

                // Since the result starts at 3, only the first claimable tab below 3 replaces it.
                if (result == 3)
                    result = i;
            }
            else if (i == 2 && isCanGetReward)
            {
                m_MidRed.SetActive(true);

                if (result == 3)
                    result = i;
            }
            else if (i == 3 && isCanGetReward)
            {
                m_RightRed.SetActive(true);

                if (result == 3)
                    result = i;
            }
        }
        return result;
    }
    /// <summary>
    /// Refreshes every existing row with its cached table row. A child that lacks DailyRechargeItem
    /// gets the component added.
    /// </summary>
    public  void UpdateShopInfo()
    {
        for (int i = 0; i < m_TargetGrid.GetChildList().Count; i++)
        {
            CheckAndAddComp<DailyRechargeItem>(m_TargetGrid.GetChildList()[i].gameObject, true, null).InitItem(-1);
        }
    }

    /// <summary>
    /// Resets all three tabs to the unselected look before one is highlighted.
    /// </summary>
    public void CloseAllBtn()
    {
        m_LeftSelect.SetActive(false);
        m_LeftNoSelect.SetActive(true);
        m_MidSelect.SetActive(false);
        m_MidNoSelect.SetActive(true);
        m_RightSelect.SetActive(false);
        m_RightNoSelect.SetActive(true);
    }

    /// <summary>
    /// The three tab handlers differ only in index. The same index is both awards[index - 1] and
    /// the claim bit tested in mission 1070.
    /// </summary>
    public void LeftOnClick()
    {
        CloseAllBtn();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_LeftSelect.SetActive(true);
        m_LeftNoSelect.SetActive(false);
        SelectIndex = 1;
        InitBtn(SelectIndex);
        InitAwardInfo(1);
    }

    public void MidOnClick()
    {
        CloseAllBtn();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_MidSelect.SetActive(true);
        m_MidNoSelect.SetActive(false);
        SelectIndex = 2;
        InitBtn(SelectIndex);
        InitAwardInfo(2);
    }

    public void RightOnClick()
    {
        CloseAllBtn();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        m_RightSelect.SetActive(true);
        m_RightNoSelect.SetActive(false);
        SelectIndex = 3;
        InitBtn(SelectIndex);
        InitAwardInfo(3);
    }
    /// <summary>
    /// The bonus row id moves forward by one for each activity day. If AwardIdex is 500, day 1
    /// reads 500 and day 3 reads 502.
    /// </summary>
    public void InitAwardInfo(int Index)
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        int activityRankWorldLvl = serverCfg.DailyRechargeWorldLvl;
        Garrevex.Tab_SYHXianYuShengHuiAward bonusStage = GetBonusStage(activityRankWorldLvl, awards[Index - 1].Parm);
        if (bonusStage == null)
        {
            return;
        }
        Garrevex.Tab_SYHBonusByStage dataById = Garrevex.DataInstance<Garrevex.Tab_SYHBonusByStage>.Instance.GetDataById(bonusStage.AwardIdex + (GetOpenServerDays(serverCfg.DailyRechargeStart) - 1));
        if (dataById == null)
        {
            return;
        }
        // Previous reward children are hidden into itemRoot01, and GetChild below reuses or
        // creates them.
        NGUITools.HideChildren(m_RewardGrid, itemRoot01);
        // Item 0 goes to the large main slot, and items 1 onward go to the grid, with -1 entries
        // skipped.
        if (dataById.ItemIDList[0] != -1)
        {
            Games.Item.CItem data = new Games.Item.CItem();
            data.ItemId = dataById.ItemIDList[0];
            data.ItemCount = dataById.ItemNumList[0];
            data.BindFlag = true;
            m_mainRewardCtrl.ChangeItem(data, m_BitNum);
            m_mainRewardCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        for (int i = 1; i < dataById.ItemIDList.Count; i++)
        {
            if (dataById.ItemIDList[i] != -1)
            {
                GameObject child = NGUITools.GetChild(m_RewardGrid.gameObject, itemRoot01, m_RewardObj);
                UIItemCtrl component = CheckAndAddComp<UIItemCtrl>(child, true, null);
                Games.Item.CItem data2 = new Games.Item.CItem();
                data2.ItemId = dataById.ItemIDList[i];
                data2.ItemCount = dataById.ItemNumList[i];
                data2.BindFlag = true;
                component.ChangeItem(data2, m_BitNum);
                component.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
        m_RewardGrid.Reposition();
    }

    public void OnClickHelp()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(151001), StrDictionary.GetClientDictionaryString(151000), NGUIText.Alignment.Left, 0);
    }

    /// <summary>
    /// No local state changes here. Button and red dot state are re-read in RefreshBtn when
    /// Event_RefreshDailyRecharge is raised.
    /// </summary>
    public void LingQuBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (SelectIndex >= 1 && SelectIndex <= 3)
        {
            CG_DailyRechargeAward_Ask ask = new CG_DailyRechargeAward_Ask();
            ask.AwardIndex = SelectIndex;
            NetworkSystem.Instance.SendMessage(ask);
        }
    }

    /// <summary>
    /// InitFirstIndex is called only to update the red dots, and its return value is ignored so the
    /// current tab stays selected.
    /// </summary>
    public void RefreshBtn()
    {
        InitFirstIndex();
        UpdateShopInfo();
        InitBtn(SelectIndex);
    }

    /// <summary>
    /// Indexes outside 1–3 are ignored, such as the initial SelectIndex of -1. Below the threshold
    /// only the recharge button shows. Once the threshold is reached, the code shows either the
    /// claimed marker when the bit is set or the claim button when it is clear.
    /// </summary>
    public void InitBtn(int Index)
    {
        if (Index >= 1 && Index <= 3)
        {
            int currentCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_DailyRecharge) % 1000000;
            bool poorExtra = currentCount >= awards[Index - 1].Parm;
            if (poorExtra)
            {
                bool flag = GetTreasureRecord(Index, 1070);
                if (!flag)
                {
                    m_YiLingQu.SetActive(true);
                    m_RechargeBtn.SetActive(false);
                    m_LingQuBtn.SetActive(false);
                }
                else
                {
                    m_YiLingQu.SetActive(false);
                    m_RechargeBtn.SetActive(false);
                    m_LingQuBtn.SetActive(true);
                }
            }
            else
            {
                m_YiLingQu.SetActive(false);
                m_RechargeBtn.SetActive(true);
                m_LingQuBtn.SetActive(false);
            }
        }
    }
    public bool GetTreasureRecord(int Index, int Md)
    {
        if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)Md) & (1 << Index)) == 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Opens UI 881 only when it is not already open. Its callback calls
    /// UIManager.AddCacheUIInfo(0).
    /// </summary>
    public void RechargeOnClickBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (UIManager.GetUIByUIInfo(881) == null)
        {
            UIManager.ShowUI(881, delegate (bool bSync, object[] vParam)
            {
                UIManager.AddCacheUIInfo(0);
            });
        }
    }

    /// <summary>
    /// Hides the old rows into itemRoot02, then adds one row per Tab_DailyRecharge entry with Type
    /// 2, in table order.
    /// </summary>
    public  void InitTargetInfo()
    {
        NGUITools.HideChildren(m_TargetGrid, itemRoot02);

        List<Garrevex.Tab_DailyRecharge> copySceneList = GetCopySceneList();
        if (copySceneList.Count > 0)
        {
            for (int i = 0; i < copySceneList.Count; i++)
            {
                if (copySceneList[i].Type == 2)
                {
                    GameObject child = NGUITools.GetChild(m_TargetGrid.gameObject, itemRoot02, m_TargetObj);
                    CheckAndAddComp<DailyRechargeItem>(child, true, null).FirstInit(copySceneList[i].ID);
                }
            }
        }
        m_TargetGrid.Reposition();
    }

    /// <summary>
    /// Removing the timer and resetting timerID to -1 lets the next OnEnable create a fresh one.
    /// </summary>
    public void OnCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);

        UIManager.CloseUI(398);
        TimerManager.Inst.RemoveTimer(timerID);
        timerID = -1;
    }
    /// <summary>
    /// Works on the prefiltered awards and assumes LevelLimit rises within each Parm. With limits
    /// 0, 40 and 90 and a world level of 45, the 40 row is returned and the scan stops at 90. If
    /// the first match is already above WorldLevel, it returns null.
    /// </summary>
    public Garrevex.Tab_SYHXianYuShengHuiAward GetBonusStage(int WorldLevel, int IndexParam = -1)
    {
        Garrevex.Tab_SYHXianYuShengHuiAward result = null;
        for (int i = 0; i < awards.Count; i++)
        {
            if (IndexParam <= 0 || IndexParam == awards[i].Parm)
            {
                if (WorldLevel < awards[i].LevelLimit)
                {
                    break;
                }
                result = awards[i];
            }
        }
        return result;
    }
    /// <summary>
    /// Copies the Tab_DailyRecharge entries into a new list, keeping table order.
    /// </summary>
    private List<Garrevex.Tab_DailyRecharge> GetCopySceneList()
    {
        List<Garrevex.Tab_DailyRecharge> list = new List<Garrevex.Tab_DailyRecharge>();
        List<Garrevex.Tab_DailyRecharge> listData = Garrevex.DataInstance<Garrevex.Tab_DailyRecharge>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            Garrevex.Tab_DailyRecharge item = listData[i];
            list.Add(item);
        }
        return list;
    }

    /// <summary>
    /// Returns the 1-based day number since startTime, and the extra minute makes the exact start
    /// moment count as day 1. At the start, 1 minute rounds up to 1. At 23:59, exactly 1 day gives
    /// 1. At 24:00, 1 day 1 minute gives 2.
    /// </summary>
    private int GetOpenServerDays(DateTime startTime)
    {
        return (int)Math.Ceiling((ServerTimeHelper.GetCurDateTime() - startTime + m_OneMinuTimeSpan).TotalDays);
    }

    private UIGrid m_RewardGrid;
    private GameObject m_RewardObj;
    private GameObject itemRoot01;
    private GameObject m_LeftSelect;
    private GameObject m_LeftNoSelect;
    private GameObject m_MidSelect;
    private GameObject m_MidNoSelect;
    private GameObject m_RightSelect;
    private GameObject m_RightNoSelect;

    private UIGrid m_TargetGrid;
    private GameObject m_TargetObj;
    private GameObject itemRoot02;
    private GameObject m_RechargeBtn;
    private GameObject m_LingQuBtn;
    private GameObject m_YiLingQu;
    private GameObject m_LeftRed;
    private GameObject m_MidRed;
    private GameObject m_RightRed;
    private UILabel m_TimeLable;

    private UIItemCtrl m_mainRewardCtrl;

    /// <summary>
    /// Filled in OnEnable, and index i holds tab i + 1.
    /// </summary>
    private List<Garrevex.Tab_SYHXianYuShengHuiAward> awards = new List<Tab_SYHXianYuShengHuiAward>();
    /// <summary>
    /// Holds -1 until a tab is chosen, then a value from 1 to 3.
    /// </summary>
    private int SelectIndex = -1;

    /// <summary>
    /// Holds -1 while no countdown timer exists.
    /// </summary>
    private int timerID = -1;
    private int m_BitNum = -1;
    string effectName = "WSUIeffect/WS_UI_anniutishi_01_big";

    private string m_Tian;
    private string m_Shi;
    private string m_Fen;
    private string m_Miao;
    /// <summary>
    /// Added in GetOpenServerDays so that the first moment of the start day rounds up to day 1.
    /// </summary>
    TimeSpan m_OneMinuTimeSpan = new TimeSpan(0, 1, 0);
    private string m_Str1;
    private string m_Str2;
}
