/*
 * Shows one row of the rank reward list: its reward items, a rank-range description and a claim
 * button. MergeConsumeRankUILogic creates or reuses the row object and calls OnInitData with a
 * Tab_MergeRankReward row and an activity ID. OnInitData stores both, then fills the items, the
 * label and the buttons. The panel calls UdpateShowButtons again on each rank update, and the
 * claim button sends an Action 1 request.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

internal class MergeRankAwardItem : ComponentBase
{
	public int ConfigID
	{
		get
		{
			// Returns -1 until OnInitData has stored a config; the panel's scroll check passes
			// this value to the award-state lookup.
			bool flag = this.m_Config != null;
			int result;
			if (flag)
			{
				result = this.m_Config.ID;
			}
			else
			{
				result = -1;
			}
			return result;
		}
	}

	private MergeConsumeRankData MergeConsumeRankData
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.MergeConsumeRankData;
		}
	}

	public override void Awake()
	{
		this.InitInspector();
		this.OnEnable();
	}

	public override void OnDestroy()
	{
		this.OnDisable();
	}

	private void InitInspector()
	{
		// Reads the AttributeList on this object. Game object indexes 0 to 4 and label 0 must
		// match the row prefab's order.
		AttributeList component = base.transform.GetComponent<AttributeList>();
		List<GameObject> lstGameObj = component.m_lstGameObj;
		this.m_Grid = lstGameObj[0].GetComponent<UIGrid>();
		this.m_Item = lstGameObj[1];
		this.m_GetBtn = lstGameObj[2];
		this.m_UnAchieve = lstGameObj[3];
		this.m_Already = lstGameObj[4];
		this.m_DesLabel = component.m_lstLabel[0];
		this.m_GetBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnGetBtnClick)));
	}

	public void OnInitData(Tab_MergeRankReward vConfig, int vActivityID)
	{
		// A null config leaves the row as it was, including any earlier config.
		bool flag = vConfig == null;
		if (!flag)
		{
			this.m_Config = vConfig;
			this.m_CurActivityID = vActivityID;
			this.InitItemList();
			this.InitDesLabel();
			this.UdpateShowButtons();
		}
	}

	private void InitItemList()
	{
		bool flag = this.m_Config == null;
		if (!flag)
		{
			// An entry with a negative ID or a count of 0 or less takes no slot. Slots left over
			// from a longer earlier list go to SetChildActiveFalse.
			int shownCount = 0;
			for (int i = 0; i < this.m_Config.ItemIDList.Count; i++)
			{
				int itemId = this.m_Config.ItemIDList[i];
				int itemNum = this.m_Config.ItemNumList[i];
				bool flag2 = itemId >= 0 && itemNum > 0;
				if (flag2)
				{
					GameObject orCreateGo = UITool.GetOrCreateGo(shownCount, this.m_Grid.transform, this.m_Item, true);
					UIItemCtrl uiitemCtrl = orCreateGo.CheckAndAddComp<UIItemCtrl>(true, null);
					CItem cItem = new CItem();
					cItem.ItemId = itemId;
					cItem.ItemCount = itemNum;
					uiitemCtrl.ChangeItem(cItem);
					uiitemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
					shownCount++;
				}
			}
			UITool.SetChildActiveFalse(shownCount, this.m_Grid.transform);
			this.m_Grid.Reposition();
		}
	}

	private void InitDesLabel()
	{
		bool flag = this.m_Config == null;
		if (!flag)
		{
			WELTATROActivityTrigger activityDataByActivityId = this.MergeConsumeRankData.GetActivityDataByActivityId(this.m_CurActivityID);
			bool flag2 = activityDataByActivityId == null;
			if (!flag2)
			{
				string text = "";
				// Only rank rows (acceptType 0) get text; other rows get an empty label. The range
				// is a single number when min equals max: rankMin 3 and rankMax 3 give "3", while
				// 4 and 10 give "4-10".
				bool flag3 = this.m_Config.acceptType == 0;
				if (flag3)
				{
					Tab_MergeRankShow dataById = DataInstance<Tab_MergeRankShow>.Instance.GetDataById(activityDataByActivityId.Kind, "");
					bool flag4 = dataById == null;
					if (flag4)
					{
						// With no show row, the method returns before setting the label, so a
						// reused row keeps its old text.
						return;
					}
					string arg = (this.m_Config.rankMin == this.m_Config.rankMax) ? this.m_Config.rankMin.ToString() : string.Format("{0}-{1}", this.m_Config.rankMin, this.m_Config.rankMax);
					text = StrDictionary.GetClientDictionaryString(dataById.RewardItemDes, new object[] { arg });
				}
				UIManager.SetLabel(this.m_DesLabel, text);
			}
		}
	}

	public void UdpateShowButtons()
	{
		bool flag = this.m_Config == null;
		if (!flag)
		{
			// State 1 shows the get button and state 2 the m_Already object. Any other state shows
			// neither, and m_UnAchieve is hidden in every case.
			int rankAwardStateById = this.MergeConsumeRankData.GetRankAwardStateById(this.m_Config.ID, this.m_CurActivityID);
			this.m_GetBtn.SetActive(rankAwardStateById == 1);
			this.m_Already.SetActive(rankAwardStateById == 2);
			this.m_UnAchieve.SetActive(false);
		}
	}

	private void OnGetBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		CG_MergeRankActivity_Ask cg_MergeRankActivity_Ask = new CG_MergeRankActivity_Ask();
		// Only the activity ID is sent, not this row's ConfigID.
		cg_MergeRankActivity_Ask.Action = 1;
		cg_MergeRankActivity_Ask.ActivityId = this.m_CurActivityID;
		NetworkSystem.Instance.SendMessage<CG_MergeRankActivity_Ask>(cg_MergeRankActivity_Ask);
	}

	private UIGrid m_Grid;

	private GameObject m_Item;

	private GameObject m_GetBtn;

	private GameObject m_UnAchieve;

	private GameObject m_Already;

	private UILabel m_DesLabel;

	private Tab_MergeRankReward m_Config;

	private int m_CurActivityID = 0;
}
