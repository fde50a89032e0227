/*
 * Drives one cell of a treasure-hunt grid. Init reads the cell's type code from the shared hunt
 * data at its index, and SetHuntState turns that code into a lock, a point or box sprite, an enter
 * or exit marker, or an item icon with a count. A click branches on the code too: a huntable cell
 * goes through DoHunt, which checks bag space and cost and may ask to confirm paying for missing
 * items. It then stores the cell index as the selected one and calls the search handler. The
 * explosion event reaches each enabled cell, but only the cell matching that stored index plays
 * the effect.
 */
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

internal class AcTreasUIHuntItem : ComponentBase
{
	private GameObject m_ItemRoot;

	private GameObject m_SquareItemSmall;

	private GameObject m_bgBase;

	private GameObject m_EffectRoot;

	private GameObject m_EffectEnterAndExitRoot;

	private UISprite m_SprEnter;

	private UISprite m_SprExit;

	private UISprite m_SprBtnTreasItem;

	private UISprite m_SprItemLock;

	private UIButton m_BtnTreasItem;

	/// <summary>
	/// Config row id of the hunt this cell belongs to. It is used to look up cost data and to find
	/// the hunt's position in the player's hunt list.
	/// </summary>
	private int m_TreasId;

	/// <summary>
	/// Computed once in InitVar and passed to UIItemCtrl.ChangeItem when the cell shows an item.
	/// </summary>
	private int m_BitNum;

	/// <summary>
	/// Type code read from AcTreasProInfoList. -1 is locked, 1 only shows a tip on click, 2 is
	/// huntable, 3 is exit and 4 is enter. Any other value is treated as an item id and shown as an
	/// item.
	/// </summary>
	private int m_HuntItemType;

	/// <summary>
	/// Cell position in the grid. It indexes the type list, the award count list at index*2+1 and
	/// mBigAwPos, and it is compared with CurSelectedHuntItemIndex.
	/// </summary>
	private int m_HuntItemIndex;

	/// <summary>
	/// Currency amount needed to cover missing cost items. DoHunt sets it and JudgeMoneyCost checks
	/// it; it stays -1 until a shortfall is computed.
	/// </summary>
	private int m_YuanBaoCount;

	/// <summary>
	/// Currency paired with m_YuanBaoCount. It is set from the config's unlock money type and left
	/// unchanged if that type is neither 1 nor 2.
	/// </summary>
	private MONEYTYPE m_MoneyType;

	private AcTreasureHuntData mHuntData;

	private string mEffectBaseName;

	private string mEffectBaseGroupName;

	private string mEffectExplosionName;

	private string mEffectExplosionGroupName;

	private string mEffectEnterName;

	private string mEffectEnterGroupName;

	private string mEffectExitGroupName;

	/// <summary>
	/// Wires inspector references and default values before any Init call, because Init
	/// dereferences m_SprEnter and SetHuntState uses the other references.
	/// </summary>
	public override void Awake()
	{
		InitInspector();
		InitVar();
        OnEnable();
    }

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_AcTreasHuntItemExplosionEffect, SetExplosionEffect);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_AcTreasHuntItemExplosionEffect, SetExplosionEffect);
	}

	public override void OnDestroy()
	{
		ResetInspector();
		ResetVar();
	}

	/// <summary>
	/// A null mData leaves the cell in its previous state, and mIndex must be a valid index into
	/// AcTreasProInfoList. The enter sprite shows only for type 4; SetHuntState applies the rest of
	/// the visuals.
	/// </summary>
	public void Init(int mTreasId, AcTreasureHuntData mData, int mIndex)
	{
		if (mData == null)
		{
			return;
		}
		m_TreasId = mTreasId;
		mHuntData = mData;
		m_HuntItemType = mData.AcTreasProInfoList[mIndex];
		m_HuntItemIndex = mIndex;
		m_SprEnter.enabled = m_HuntItemType == 4;
		SetHuntState();
	}

	/// <summary>
	/// References are read by fixed position, so the prefab's lists must hold five game objects,
	/// four sprites and one button in this order. The click listener is assigned, replacing any
	/// earlier one.
	/// </summary>
	private void InitInspector()
	{
		AttributeList aTTR_LIST = GetAttrList();
		List<GameObject> lstGameObj = aTTR_LIST.m_lstGameObj;
		List<UISprite> lstSprite = aTTR_LIST.m_lstSprite;
		m_ItemRoot = lstGameObj[0];
		m_SquareItemSmall = lstGameObj[1];
		m_bgBase = lstGameObj[2];
		m_EffectRoot = lstGameObj[3];
		m_EffectEnterAndExitRoot = lstGameObj[4];
		m_SprEnter = lstSprite[0];
		m_SprExit = lstSprite[1];
		m_SprBtnTreasItem = lstSprite[2];
		m_SprItemLock = lstSprite[3];
		m_BtnTreasItem = aTTR_LIST.m_lstUIButton[0];
		UIEventListener.Get(m_BtnTreasItem.gameObject).onClick = OnBtnTreasItem;
	}

	/// <summary>
	/// The base, enter and exit group names append this object's instance id. The explosion group
	/// name has no id and is shared by every cell.
	/// </summary>
	private void InitVar()
	{
		m_TreasId = -1;
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(11600);
		m_HuntItemType = -1;
		m_HuntItemIndex = -1;
		mHuntData = null;
		m_YuanBaoCount = -1;
		m_MoneyType = MONEYTYPE.MONEYTYPE_INVALID;
		mEffectBaseName = "WSUIeffect/WS_UI_YJXB_01";
		mEffectBaseGroupName = "AcTreasHuntItemBaseGroupName" + gameObject.GetInstanceID();
		mEffectExplosionName = "WSUIeffect/WS_UI_YJXB_TB_01";
		mEffectExplosionGroupName = "AcTreasHuntItemGroupName";
		mEffectEnterName = "WSUIeffect/WS_UI_YJXB_RK_01";
		mEffectEnterGroupName = "AcTreasHuntEnterGroupName" + gameObject.GetInstanceID();
		mEffectExitGroupName = "AcTreasHuntExitGroupName" + gameObject.GetInstanceID();
	}

	private void ResetInspector()
	{
		m_ItemRoot = null;
		m_SquareItemSmall = null;
		m_bgBase = null;
		m_EffectRoot = null;
		m_EffectEnterAndExitRoot = null;
		m_SprEnter = null;
		m_SprExit = null;
		m_SprBtnTreasItem = null;
		m_SprItemLock = null;
		m_BtnTreasItem = null;
	}

	private void ResetVar()
	{
		m_TreasId = -1;
		m_BitNum = -1;
		m_HuntItemType = -1;
		m_HuntItemIndex = -1;
		mHuntData = null;
		m_YuanBaoCount = -1;
		m_MoneyType = MONEYTYPE.MONEYTYPE_INVALID;
		mEffectBaseName = "";
		mEffectBaseGroupName = "";
		mEffectExplosionName = "";
		mEffectExplosionGroupName = "";
		mEffectEnterName = "";
		mEffectEnterGroupName = "";
		mEffectExitGroupName = "";
	}

	/// <summary>
	/// Plays the click sound, then branches on the type code. A locked cell shows one tip and type
	/// 1 another, type 2 starts DoHunt and type 3 moves on to the next hunt. Type 4 and item cells
	/// do nothing.
	/// </summary>
	private void OnBtnTreasItem(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		int hunt_item_type = m_HuntItemType;
		if (hunt_item_type == -1)
		{
			MessageTipManager.ShowTips(2120025);
			return;
		}
		switch (hunt_item_type)
		{
		case 2:
			DoHunt();
			return;
		case 1:
			MessageTipManager.ShowTips(2120026);
			return;
		case 3:
			break;
		default:
			return;
		}
		// For an exit cell the next hunt is the one after this hunt's list position; if this hunt
		// is at 2, the id at 3 is looked up. If data for it exists, an event asks the hunt view to
		// show it. Otherwise the selected index becomes 3 and the open-search handler runs.
		int huntIndex = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntIndex(m_TreasId);
		int huntId = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntId(huntIndex + 1);
		if (GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntDataById(huntId, true) != null)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_AcTreasHuntCheckAndAddShowHunt, huntId, true);
			return;
		}
		GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.CurSelectedIndex = huntIndex + 1;
		CG_OpenSearchAncientSealUI_RetHandler.Execute();
	}

	/// <summary>
	/// CurSelectedHuntItemIndex is set just before the search is sent, so only the searched cell
	/// plays the explosion.
	/// </summary>
	private void SetExplosionEffect()
	{
		if (GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.CurSelectedHuntItemIndex != m_HuntItemIndex)
		{
			return;
		}
		EffectManager.Instance.CreateEffect(mEffectExplosionName, m_EffectRoot, 0, mEffectExplosionGroupName, 1000);
	}

	/// <summary>
	/// Rebuilds the cell from m_HuntItemType alone, so it can run again after the type changes. It
	/// first resets to the button view and clears the sprite name and this cell's effects, then
	/// applies the current code.
	/// </summary>
	private void SetHuntState()
	{
		SetHuntVis(isDone: false);
		m_SprItemLock.enabled = m_HuntItemType == -1;
		m_SprExit.enabled = m_HuntItemType == 3;
		m_SprBtnTreasItem.spriteName = "";
		// Effects are removed by group name, which is unique to each cell, so refreshing one cell
		// clears only its own base, enter and exit effects.
		EffectManager.Instance.RemoveByGroupName(mEffectBaseGroupName);
		EffectManager.Instance.RemoveByGroupName(mEffectEnterGroupName);
		EffectManager.Instance.RemoveByGroupName(mEffectExitGroupName);
		switch (m_HuntItemType)
		{
		// The count sits at position index*2+1 of AcTreasBigAwStList. Cell 3 reads element 7,
		// which needs at least 8 entries; otherwise the item keeps its default count. The item
		// view then replaces the button.
		default:
		{
			UIItemCtrl uIItemCtrl = CheckAndAddComp<UIItemCtrl>(m_SquareItemSmall);
			Games.Item.CItem item = new Games.Item.CItem();
			item.ItemId = m_HuntItemType;
			if (m_HuntItemIndex * 2 + 1 < mHuntData.AcTreasBigAwStList.Count)
			{
				item.ItemCount = mHuntData.AcTreasBigAwStList[m_HuntItemIndex * 2 + 1];
			}
			item.BindFlag = true;
			uIItemCtrl.ChangeItem(item, m_BitNum);
			uIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
			SetHuntVis(isDone: true);
			// Cells whose index is a key of mBigAwPos also get the base effect behind the item.
			if (mHuntData.mBigAwPos.ContainsKey(m_HuntItemIndex))
			{
				EffectManager.Instance.CreateEffect(mEffectBaseName, m_bgBase, 0, mEffectBaseGroupName);
			}
			break;
		}
		case 1:
			m_SprBtnTreasItem.spriteName = "pic_point3";
			break;
		// Locked and huntable cells share these visuals. A cell in mBigAwPos shows the box sprite
		// with the base effect, and the others alternate by index parity, so cell 4 gets
		// pic_point1 and cell 5 gets pic_point2.
		case 2:
		case -1:
			if (mHuntData.mBigAwPos.ContainsKey(m_HuntItemIndex))
			{
				EffectManager.Instance.CreateEffect(mEffectBaseName, m_bgBase, 0, mEffectBaseGroupName);
				m_SprBtnTreasItem.spriteName = "pic_box";
			}
			else
			{
				StringBuilder stringBuilder = MyStrBuilder.Get();
				stringBuilder.Append("pic_point");
				stringBuilder.Append((m_HuntItemIndex % 2 == 0) ? 1 : 2);
				string str = stringBuilder.ToString();
				MyStrBuilder.Recycle(stringBuilder);
				m_SprBtnTreasItem.spriteName = str;
			}
			break;
		// Exit and enter cells share the sprite and effect asset but use different group names, so
		// each is cleared through its own group on the next refresh.
		case 3:
			m_SprBtnTreasItem.spriteName = "pic_point_exit";
			EffectManager.Instance.CreateEffect(mEffectEnterName, m_EffectEnterAndExitRoot, 0, mEffectExitGroupName);
			break;
		case 4:
			m_SprBtnTreasItem.spriteName = "pic_point_exit";
			EffectManager.Instance.CreateEffect(mEffectEnterName, m_EffectEnterAndExitRoot, 0, mEffectEnterGroupName);
			break;
		}
		// Resizes the sprite to its new image and copies its name into the button's normal sprite,
		// so the button's normal state shows the current image.
		m_SprBtnTreasItem.MakePixelPerfect();
		m_BtnTreasItem.normalSprite = m_SprBtnTreasItem.spriteName;
	}

	/// <summary>
	/// Shows either the item root (isDone true) or the button (false), never both. Each SetActive
	/// is skipped when the object is already in that state.
	/// </summary>
	private void SetHuntVis(bool isDone)
	{
		if (m_ItemRoot.activeSelf != isDone)
		{
			m_ItemRoot.SetActive(isDone);
		}
		if (m_BtnTreasItem.gameObject.activeSelf == isDone)
		{
			m_BtnTreasItem.gameObject.SetActive(!isDone);
		}
	}

	/// <summary>
	/// A full bag rejects the search with a tip, and a missing config row stops silently. MoneyType
	/// 1 and 2 check a currency balance against CostNum, and type 3 checks held items. Any other
	/// type goes straight to the send at the end.
	/// </summary>
	private void DoHunt()
	{
		if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < 1)
		{
			MessageTipManager.ShowTips(2120028);
			return;
		}
		Garrevex.Tab_ActivityAncientSealSearch dataById = DataInstance<Garrevex.Tab_ActivityAncientSealSearch>.Instance.GetDataById(m_TreasId);
		if (dataById == null)
		{
			return;
		}
		switch (dataById.MoneyType)
		{
		case 1:
			if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1) < dataById.CostNum)
			{
				MessageTipManager.ShowTips(3103);
				return;
			}
			break;
		case 2:
			if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(21) < dataById.CostNum)
			{
				MessageTipManager.ShowTips(3116);
				return;
			}
			break;
		case 3:
		{
			// With enough of the cost item held, break leaves the switch and the search is sent at
			// the end. Otherwise the shortfall is priced in currency: cost 3 with 1 held and
			// UnlcokMoneyNum 50 gives 2 × 50 = 100.
			int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.CcurPrice);
			if (itemCountByDataId >= dataById.CostNum)
			{
				break;
			}
			int missingCount = dataById.CostNum - itemCountByDataId;
			m_YuanBaoCount = missingCount * dataById.UnlcokMoneyNum;
			if (dataById.UnlcokMoneyType == 1)
			{
				m_MoneyType = MONEYTYPE.MONEYTYPE_YUANBAO;
			}
			else if (dataById.UnlcokMoneyType == 2)
			{
				m_MoneyType = MONEYTYPE.MONEYTYPE_BindYuanBao;
			}
			// The config id divided by 1000 picks which of four remembered confirm flags applies,
			// so id 2005 uses IsCheckSelected2. If the flag is unset, a confirm box shows it as
			// the checkbox state and its OK handler continues; if set, JudgeMoneyCost runs at
			// once. Other quotients do nothing.
			switch (dataById.ID / 1000)
			{
			case 1:
				if (!GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected)
				{
					string clientDictionaryString2 = StrDictionary.GetClientDictionaryString(2120031);
					string tipText = "";
					Garrevex.Tab_CommonItem dataById2 = DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(dataById.CcurPrice);
					if (dataById2 != null)
					{
						tipText = StrDictionary.GetClientDictionaryString(2120030, dataById2.Name, dataById2.Name, m_YuanBaoCount);
					}
					MessageBoxLogic.OpenOptionOkCancelBox(tipText, null, OkCallBack, null, clientDictionaryString2, NGUIText.Alignment.Center, -1, -1, null, null, GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected);
				}
				else
				{
					JudgeMoneyCost();
				}
				break;
			case 2:
				if (!GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected2)
				{
					string clientDictionaryString3 = StrDictionary.GetClientDictionaryString(2120031);
					string tipText = "";
					Garrevex.Tab_CommonItem dataById3 = DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(dataById.CcurPrice);
					if (dataById3 != null)
					{
						tipText = StrDictionary.GetClientDictionaryString(2120030, dataById3.Name, dataById3.Name, m_YuanBaoCount);
					}
					MessageBoxLogic.OpenOptionOkCancelBox(tipText, null, OkCallBack2, null, clientDictionaryString3, NGUIText.Alignment.Center, -1, -1, null, null, GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected2);
				}
				else
				{
					JudgeMoneyCost();
				}
				break;
			case 3:
				if (!GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected3)
				{
					string clientDictionaryString4 = StrDictionary.GetClientDictionaryString(2120031);
					string tipText = "";
					Garrevex.Tab_CommonItem dataById4 = DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(dataById.CcurPrice);
					if (dataById4 != null)
					{
						tipText = StrDictionary.GetClientDictionaryString(2120030, dataById4.Name, dataById4.Name, m_YuanBaoCount);
					}
					MessageBoxLogic.OpenOptionOkCancelBox(tipText, null, OkCallBack3, null, clientDictionaryString4, NGUIText.Alignment.Center, -1, -1, null, null, GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected3);
				}
				else
				{
					JudgeMoneyCost();
				}
				break;
			case 4:
				if (!GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected4)
				{
					string clientDictionaryString = StrDictionary.GetClientDictionaryString(2120031);
					string text = "";
					Garrevex.Tab_CommonItem dataById5 = DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(dataById.CcurPrice);
					if (dataById5 != null)
					{
						text = StrDictionary.GetClientDictionaryString(2120030, dataById5.Name, dataById5.Name, m_YuanBaoCount);
					}
					MessageBoxLogic.OpenOptionOkCancelBox(text, null, OkCallBack4, null, clientDictionaryString, NGUIText.Alignment.Center, -1, -1, null, null, GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected4);
				}
				else
				{
					JudgeMoneyCost();
				}
				break;
			}
			// The shortfall path always returns here; any search is then sent from JudgeMoneyCost.
			return;
		}
		}
		// Records which cell is being searched before sending, so the explosion event can find it.
		int huntIndex = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntIndex(m_TreasId);
		GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.CurSelectedHuntItemIndex = m_HuntItemIndex;
		CG_SearchAncientSeal_RetHandler.Execute(huntIndex, m_HuntItemIndex);
	}

	/// <summary>
	/// Stores the checkbox state passed back by the box, so later shortfalls in this id group skip
	/// the prompt when it is true. It then continues with the currency check; the other three
	/// handlers do the same for their flags.
	/// </summary>
	private void OkCallBack(object param)
	{
		GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected = (bool)param;
		JudgeMoneyCost();
	}

	private void OkCallBack2(object param)
	{
		GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected2 = (bool)param;
		JudgeMoneyCost();
	}

	private void OkCallBack3(object param)
	{
		GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected3 = (bool)param;
		JudgeMoneyCost();
	}

	private void OkCallBack4(object param)
	{
		GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.IsCheckSelected4 = (bool)param;
		JudgeMoneyCost();
	}

	/// <summary>
	/// Final check for the shortfall path. Too little of m_MoneyType for m_YuanBaoCount shows a
	/// tip, and when the EMF_Level2PwdStage mission flag is set UI 491 opens and nothing is sent.
	/// Otherwise the cell index is recorded and the search is sent, as at the end of DoHunt.
	/// </summary>
	private void JudgeMoneyCost()
	{
		if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)m_MoneyType) < m_YuanBaoCount)
		{
			MessageTipManager.ShowTips(2120029);
		}
		else if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_Level2PwdStage))
		{
			UIManager.ShowUI(491);
		}
		else
		{
			int huntIndex = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntIndex(m_TreasId);
			GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.CurSelectedHuntItemIndex = m_HuntItemIndex;
			CG_SearchAncientSeal_RetHandler.Execute(huntIndex, m_HuntItemIndex);
		}
	}
}
