/*
 * Shows one reward entry of a treasure score table. InitReward stores the row, fills in its
 * description and item icons for the current week, and then calls SetLingQu to set the claim state
 * from mission data. Awake binds the UI and caches three status strings and the item display bits.
 * The button sends an exchange request for the stored row's ID, so InitReward must run before any
 * click. Item icons come from a pool and are returned in OnPreDestroy.
 */
using System;
using Garrevex;
using UnityEngine;
using Games.Item;

public class TreasureRewardLogic : ComponentBase
{
    private UIGrid m_RewardGrid;
    private UILabel m_Dic;
    private GameObject m_LingQuBtn;
    private GameObject m_YiLingQu;
    private GameObject m_NoLingQu;
    private GameObject m_LingQuEff;
    private Tab_EternalTreasureReward vInfo;
    private UILabel m_LingQuLabel;
    private UILabel m_NoLingQuLabel;
    private String m_Str1;
    private String m_Str2;
    private String m_Str3;
    /// <summary>
    /// Replaced in Awake by Utils.GetBitNumOfItemShowTypeList(1201) and passed to each item's
    /// ChangeItem.
    /// </summary>
    private int m_treasureRewardItemBitNum = 1048575;

	public override void Awake()
	{
		InitAttr();
		m_Str1 = StrDictionary.GetClientDictionaryString(2040468);
		m_Str2 = StrDictionary.GetClientDictionaryString(2040469);
		m_Str3 = StrDictionary.GetClientDictionaryString(1990003);
		m_treasureRewardItemBitNum = Utils.GetBitNumOfItemShowTypeList(1201);
        OnEnable();
    }

	void InitAttr()
	{
		AttributeList AttrList = GetAttrList();
		
		m_RewardGrid = AttrList.m_lstGameObj[0].GetComponent<UIGrid>();
		m_Dic = AttrList.m_lstGameObj[1].GetComponent<UILabel>();
		m_LingQuBtn = AttrList.m_lstGameObj[2];
		m_YiLingQu = AttrList.m_lstGameObj[3];
		m_NoLingQu = AttrList.m_lstGameObj[4];
		m_LingQuEff = AttrList.m_lstGameObj[5];
		m_LingQuLabel = AttrList.m_lstLabel[0];
		m_NoLingQuLabel = AttrList.m_lstLabel[1];
		AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickEchange));
	}

	public int GetTreasureRecord(int Index)
	{
		return GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)Index);
	}

	public void OnClickEchange()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		CG_ExchangeTreasure_Ask CG = new CG_ExchangeTreasure_Ask();
		CG.ExchangeIndex = vInfo.ID;
		NetworkSystem.Instance.SendMessage(CG);
	}

	/// <summary>
	/// Maps the stored record value, the double-reward flag and the score to one visible state. For
	/// record 0 or 1 without the double flag, record 1 counts as claimed. Otherwise a score of at
	/// least ScoreLimit shows the button with its effect, and a lower score shows the not-claimable
	/// object. Record 2 counts as claimed, and any other value leaves all four objects unchanged.
	/// </summary>
	public void SetLingQu()
	{
		bool isdouble = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_TreasureDoubleReward);
		int score = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_EternalTreasureScore);
		int Record = GetTreasureRecord(vInfo.FlagId);
		string showstr = String.Empty;
		// Both labels get the same text. With the double flag, record 1 picks m_Str1 and any other
		// record picks m_Str2; without the flag, m_Str3 is used.
		if (isdouble)
		{
			showstr = Record == (int)ETreasureRecord.TreasureRecord_1 ? m_Str1 : m_Str2;
		}
		else
		{
			showstr = m_Str3;
		}
		m_LingQuLabel.text = showstr;
		m_NoLingQuLabel.text = showstr;
		if (Record == (int)ETreasureRecord.TreasureRecord_0 || Record == (int)ETreasureRecord.TreasureRecord_1)
		{
			if (!isdouble && Record == (int)ETreasureRecord.TreasureRecord_1)
			{
				m_YiLingQu.SetActive(true);
				m_LingQuBtn.SetActive(false);
				m_NoLingQu.SetActive(false);
				m_LingQuEff.SetActive(false);
			}
			else if (score >= vInfo.ScoreLimit)
			{
				m_LingQuBtn.SetActive(true);
				m_LingQuEff.SetActive(true);
				// The effect is created only when its holder has no children, so repeated
				// refreshes do not stack copies.
				if (m_LingQuEff.transform.childCount == 0)
				{
                    GameObject highwave = EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01_small", m_LingQuEff,0,"BG_FirstEffect");
				}
				m_YiLingQu.SetActive(false);
				m_NoLingQu.SetActive(false);
			}
			else
			{
				m_LingQuBtn.SetActive(false);
				m_NoLingQu.SetActive(true);
				m_YiLingQu.SetActive(false);
				m_LingQuEff.SetActive(false);
			}
		}
		else if (Record == (int)ETreasureRecord.TreasureRecord_2)
		{
			m_YiLingQu.SetActive(true);
			m_LingQuBtn.SetActive(false);
			m_NoLingQu.SetActive(false);
			m_LingQuEff.SetActive(false);
		}

	}

	public void InitReward(Tab_EternalTreasureReward vReward)
	{
		if (vReward == null)
		{
			return;
		}
		vInfo = vReward;
		m_Dic.text = StrDictionary.GetClientDictionaryString(vReward.DicId);
		// The week index from mission data selects the bonus row in BonusIndexList, so it must be
		// a valid index into that list.
		int WeekIndex = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YongHengBaoKuWeekIndex);
		var table = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(vInfo.BonusIndexList[WeekIndex]);
		if (table == null)
		{
			return;
		}
		var itemprefab = CommonItemManager.Instacne.GetCommonItemByCommonItemType(CommonItemType.Square_Small);
		// Children are destroyed before new pooled items are added. Entries with item ID 0 or less
		// are skipped, but Reposition still runs on every pass.
		NGUITools.DestroyChildren(m_RewardGrid.transform);
		for (int i = 0; i < table.ItemIDList.Count; ++i)
		{
			if (table.ItemIDList[i] > 0)
			{
				UIItemCtrl item = Singleton<GameObjPool>.Instance.AddChild<UIItemCtrl>("SquareItemSmall", m_RewardGrid.transform, true, itemprefab);
		
				CItem temp = new CItem();
				temp.ItemShowGetPath = false;
				temp.ItemId = table.ItemIDList[i];
				temp.ItemCount = table.ItemNumList[i];
				item.ChangeItem(temp, m_treasureRewardItemBitNum);
				item.SetBtnOnClickNoneBtnAndNoneGetPath();
				item.m_ShowGetPath = false;
			}
			m_RewardGrid.Reposition();
		}

		SetLingQu();
    }

	public override void OnPreDestroy()
	{
		base.OnPreDestroy();
		// Returns the pooled items to the pool; the null-conditional passes a null transform when
		// the grid was never bound.
		Singleton<GameObjPool>.Instance.PutAllChild<UIItemCtrl>("SquareItemSmall", m_RewardGrid?.transform);
	}
}
