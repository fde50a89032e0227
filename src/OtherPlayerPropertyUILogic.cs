/*
 * Builds a read-only profile panel for another player from
 * GameManager.gameManager.OtherPlayerData, which is captured once in Awake. InitInspector pulls
 * every widget out of the AttributeList by position, and Awake then wires the equipment slots and
 * tab buttons, fills the combat power, equipment, attribute labels and attribute grid, and opens
 * the standard tab. The 3D model is built by CreatFakeObject once face data exists: either at
 * once, or after a face-info request whose reply arrives as Event_RequestOtherPlayerFaceInfo.
 * OnEnable and OnDisable register and remove that listener, and OnDestroy hides the model again.
 */
using System.Collections.Generic;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// Component behind the other-player property window; all its widgets come from InitInspector
/// rather than from scene references.
/// </summary>
public class OtherPlayerPropertyUILogic : ComponentBase
{
	public GameObject m_PropertyItem;

	public UILabel xingMing;

	public UISprite jingJieSprite;

	public UILabel dengJi;

	public GameObject dianFengSprite;

	public UILabel zhiYe;

	public UILabel shiLi;

	public UILabel zhiWu;

	public UILabel xianLv;

	public UILabel shengMing;

	public UILabel wuLiGongJiTitle;

	public UILabel wuLiGongJi;

	public UILabel fangYu;

	public UILabel baoJiJiLv;

	public UILabel mingZhong;

	public UILabel shanBi;

	public UILabel m_HuaShenLevel;

	public UIGrid m_AdvanceAttrGrid;

	public UILabel xuanMinChuanTou;

	public UILabel xuanMinDiKang;

	public UILabel chunYangChuanTou;

	public UILabel chunYangDiKang;

	public UILabel wuJiChuanTou;

	public UILabel wuJiDiKang;

	public UILabel moQiGongJi;

	public UILabel moQiFangYu;

	public UILabel moQiHuiXue;

	/// <summary>
	/// Data for the player being inspected, read from GameManager in Awake; every fill method reads
	/// from this one reference.
	/// </summary>
	private OtherPlayerData m_OtherPlayerData;

	public UITexture m_OtherPlayerTex;

	/// <summary>
	/// Model shown in m_OtherPlayerTex; it stays null until CreatFakeObject runs, which is why
	/// OnDestroy checks it.
	/// </summary>
	public FakeObject m_FakeObject;

	public GameObject m_CombatParent;

	public GameObject m_CombatPrefab;

	public GameObject StandardTab;

	public GameObject AdvanceTab;

	public GameObject SpecialTab;

	public GameObject StandardTabBtn;

	public GameObject AdvanceTabBtn;

	public GameObject SpecialTabBtn;

	public GameObject mStandardPanel;

	public GameObject mAdvancePanel;

	public GameObject mSpecialPanel;

	public UIItemCtrl m_EquipWepone;

	public UIItemCtrl m_EquipClothes;

	public UIItemCtrl m_EquipNeclace;

	public UIItemCtrl m_EquipViceWeapon;

	public UIItemCtrl m_EquipGlove;

	public UIItemCtrl m_EquipHuTui;

	public UIItemCtrl m_EquipYaoDai;

	public UIItemCtrl m_EquipShoe;

	public UIItemCtrl m_EquipRing1;

	public UIItemCtrl m_EquipRing2;

	public UIItemCtrl m_ShouHu;

	public UIItemCtrl m_ItemCtrlWing;

	/// <summary>
	/// Display value from Utils.GetBitNumOfItemShowTypeList(2104), passed to every ChangeItem call
	/// on the equipment and wing slots.
	/// </summary>
	private int m_BitNum;

	/// <summary>
	/// Maps each of the eleven equipment points to its slot widget. The wing slot is kept outside
	/// this map and is handled separately in Awake and InitOtherEquip.
	/// </summary>
	private Dictionary<EEquipPoint, UIItemCtrl> m_EquipDic;

	/// <summary>
	/// Atlas taken from the AttributeList and handed to each item slot through SetRolaAtlas before
	/// the slot shows anything.
	/// </summary>
	private UIAtlas m_RoleAtlas;

	/// <summary>
	/// Binds fields by fixed positions in the AttributeList lists, so these indices must match the
	/// order in which the prefab lists its objects, labels, textures and sprites. An index past the
	/// end of a list throws at startup. Must run before anything reads the fields or m_EquipDic,
	/// which is why Awake calls it first.
	/// </summary>
	private void InitInspector()
	{
		m_EquipDic = new Dictionary<EEquipPoint, UIItemCtrl>();
		AttributeList attrList = GetAttrList();
		// Slot 0 holds the window title. It is initialised here so that the tab strip on the next
		// line can be bound to it.
		UICommonTitle uICommonTitle = CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[0]);
		uICommonTitle.Init(68, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO);

		CheckAndAddComp<UICommonRightDiamondTabs>(attrList.m_lstGameObj[1]).InitTabs(uICommonTitle);
		
		m_PropertyItem = attrList.m_lstGameObj[2];
		dianFengSprite = attrList.m_lstGameObj[3];
		m_AdvanceAttrGrid = attrList.m_lstGameObj[4].GetComponent<UIGrid>();
		m_CombatParent = attrList.m_lstGameObj[5];
		m_CombatPrefab = attrList.m_lstGameObj[6];
		StandardTab = attrList.m_lstGameObj[7];
		AdvanceTab = attrList.m_lstGameObj[8];
		SpecialTab = attrList.m_lstGameObj[9];
		StandardTabBtn = attrList.m_lstGameObj[10];
		AdvanceTabBtn = attrList.m_lstGameObj[11];
		SpecialTabBtn = attrList.m_lstGameObj[12];
		mStandardPanel = attrList.m_lstGameObj[13];
		mAdvancePanel = attrList.m_lstGameObj[14];
		mSpecialPanel = attrList.m_lstGameObj[15];
		m_EquipWepone = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[16]);
		m_EquipClothes = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[17]);
		m_EquipNeclace = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[18]);
		m_EquipViceWeapon = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[19]);
		m_EquipGlove = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[20]);
		m_EquipHuTui = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[21]);
		m_EquipYaoDai = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[22]);
		m_EquipShoe = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[23]);
		m_EquipRing1 = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[24]);
		m_EquipRing2 = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[25]);
		m_ShouHu = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[26]);
		m_ItemCtrlWing = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[27]);

		// Label index 1 is never read, so the labels run 0 and then 2 to 23.
		m_RoleAtlas = attrList.m_lstGameObj[28].GetComponent<UIAtlas>();
		xingMing = attrList.m_lstLabel[0];
		dengJi = attrList.m_lstLabel[2];
		zhiYe = attrList.m_lstLabel[3];
		shiLi = attrList.m_lstLabel[4];
		zhiWu = attrList.m_lstLabel[5];
		xianLv = attrList.m_lstLabel[6];
		shengMing = attrList.m_lstLabel[7];
		wuLiGongJiTitle = attrList.m_lstLabel[8];
		wuLiGongJi = attrList.m_lstLabel[9];
		fangYu = attrList.m_lstLabel[10];
		baoJiJiLv = attrList.m_lstLabel[11];
		mingZhong = attrList.m_lstLabel[12];
		shanBi = attrList.m_lstLabel[13];
		xuanMinChuanTou = attrList.m_lstLabel[14];
		xuanMinDiKang = attrList.m_lstLabel[15];
		chunYangChuanTou = attrList.m_lstLabel[16];
		chunYangDiKang = attrList.m_lstLabel[17];
		wuJiChuanTou = attrList.m_lstLabel[18];
		wuJiDiKang = attrList.m_lstLabel[19];
		moQiGongJi = attrList.m_lstLabel[20];
		moQiFangYu = attrList.m_lstLabel[21];
		moQiHuiXue = attrList.m_lstLabel[22];
		m_HuaShenLevel = attrList.m_lstLabel[23];
		m_OtherPlayerTex = attrList.m_lstTexture[0];
		jingJieSprite = attrList.m_lstSprite[0];
		// Registers the eleven equipment slots. The wing control is left out, so ChangeEquipCtrl
		// cannot reach it; adding the same point twice would throw.
		m_EquipDic.Add(EEquipPoint.EEquip_Weapon, m_EquipWepone);
		m_EquipDic.Add(EEquipPoint.EEquip_Clothes, m_EquipClothes);
		m_EquipDic.Add(EEquipPoint.EEquip_Necklace, m_EquipNeclace);
		m_EquipDic.Add(EEquipPoint.EEquip_ViceWeapon, m_EquipViceWeapon);
		m_EquipDic.Add(EEquipPoint.EEquip_Glove, m_EquipGlove);
		m_EquipDic.Add(EEquipPoint.EEquip_HuTui, m_EquipHuTui);
		m_EquipDic.Add(EEquipPoint.EEquip_YaoDai, m_EquipYaoDai);
		m_EquipDic.Add(EEquipPoint.EEquip_Shoe, m_EquipShoe);
		m_EquipDic.Add(EEquipPoint.EEquip_JieZhiFrist, m_EquipRing1);
		m_EquipDic.Add(EEquipPoint.EEquip_JieZhiSec, m_EquipRing2);
		m_EquipDic.Add(EEquipPoint.EEquip_ShouHu, m_ShouHu);
	}

	/// <summary>
	/// Order matters here: the widgets must be bound before use, m_OtherPlayerData must be set
	/// before the fill methods run, and the listener must be registered before the face request
	/// goes out, so the reply can trigger CreatFakeObject.
	/// </summary>
	public override void Awake()
	{
		InitInspector();
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(2104);
		int equipPoint = 0;
		// Treats the integers 0 to Count-1 (0 to 10) as EEquipPoint keys. The lookups below
		// therefore only work while those enum values are exactly the keys added in InitInspector;
		// any other value throws KeyNotFoundException.
		for (int i = 0; i < m_EquipDic.Count; i++)
		{
			EEquipPoint key = (EEquipPoint)i;
			equipPoint = i;
			// Indices 8 and 9 both pass 8 as the display index, while every other slot passes its
			// own index. For example, i = 9 shows as 8 and i = 10 shows as 10.
			if (i == 8 || i == 9)
			{
				equipPoint = 8;
			}
			m_EquipDic[key].SetRolaAtlas(m_RoleAtlas);
			// Starts each slot empty. InitOtherEquip later fills only the slots the player
			// actually has equipment in.
			m_EquipDic[key].ChangeItem(null, m_BitNum, equipPoint);
			// Stores the slot's own point on the control, so the click handler set on the next
			// line can tell which slot was pressed.
			m_EquipDic[key].OtherEquipPoint = key;
			m_EquipDic[key].SetLookOtherBtnOnClick();
		}

		// The wing slot gets the same setup as the equipment slots, but with a fixed display index
		// of 9 and no OtherEquipPoint.
		m_ItemCtrlWing.SetRolaAtlas(m_RoleAtlas);
		m_ItemCtrlWing.ChangeItem(null, m_BitNum, 9);
		m_ItemCtrlWing.SetLookOtherBtnOnClick();
		UIEventListener.Get(StandardTabBtn).onClick = ClickStandard;
		UIEventListener.Get(AdvanceTabBtn).onClick = ClickAdvance;
		UIEventListener.Get(SpecialTabBtn).onClick = ClickSpecial;
		m_OtherPlayerData = GameManager.gameManager.OtherPlayerData;
		InitCombat();
		InitOtherEquip();
		SetProperty();
		SetPanel(0);
		// Called directly here so the face-info listener is already in place when the request
		// below is sent.
		OnEnable();
		// With no face data yet, the model is deferred: the server is asked for the face info, and
		// the registered event calls CreatFakeObject when the reply arrives. With face data
		// already present, the model is built at once.
		if (m_OtherPlayerData.KneadFaceData == null)
		{
			CG_RequestPlayerFaceInfo cG_RequestPlayerFaceInfo = new CG_RequestPlayerFaceInfo();
			cG_RequestPlayerFaceInfo.Guid = m_OtherPlayerData.Guid;
			NetworkSystem.Instance.SendMessage(cG_RequestPlayerFaceInfo);
		}
		else
		{
			CreatFakeObject();
		}
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_RequestOtherPlayerFaceInfo, CreatFakeObject);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_RequestOtherPlayerFaceInfo, CreatFakeObject);
	}

	/// <summary>
	/// Hides the model built by CreatFakeObject when the window is destroyed; if it was never
	/// built, there is nothing to hide.
	/// </summary>
	public override void OnDestroy()
	{
		if (m_FakeObject != null)
		{
			m_FakeObject.HideFakeObj(true);
		}
	}

	/// <summary>
	/// Builds the 3D model and points the portrait texture at the camera output of the active
	/// scene's fake-object root. This method runs from Awake or from the face-info event.
	/// </summary>
	private void CreatFakeObject()
	{
		m_FakeObject = new FakeObject();
		// Simplifies to MenPai * 100 + Sex. For example, MenPai 20 and Sex 1 give model 2001.
		int modelID = m_OtherPlayerData.MenPai * 100 + 1 + m_OtherPlayerData.Sex - 1;
		int totalStarCount = 0;

		// Sums StarCount over the shown equipment, skipping empty entries. For example, stars of
		// 3, none and 5 give 8. Unlike InitOtherEquip, this loop reads ShowEquipList without a
		// null check, so it expects the list to exist.
		for (int i = 0; i < m_OtherPlayerData.ShowEquipList.Count; i++)
		{
			if (m_OtherPlayerData.ShowEquipList[i].Equip != null)
			{
				totalStarCount += m_OtherPlayerData.ShowEquipList[i].Equip.StarCount;
			}
		}
		// The star total is passed twice, together with the wing id, the sect and the activity
		// avatar id read from GameManager.
		m_FakeObject.initFakeObject(modelID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.OtherPlayer, -1, m_OtherPlayerData.WingId, m_OtherPlayerData.MenPai, totalStarCount, totalStarCount, -1, GameManager.gameManager.OtherPlayerData.ActivityAvatarID, EFakeObjActivityAvatarType.Type_OtherPlayer);
		m_OtherPlayerTex.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
	}

	/// <summary>
	/// Creates one copy of the combat prefab under its parent and shows the player's combat power
	/// in it.
	/// </summary>
	private void InitCombat()
	{
		GameObject go = NGUITools.AddChild(m_CombatParent, m_CombatPrefab);
		CombatShow combatShow = CheckAndAddComp<CombatShow>(go);
		combatShow.SetCombat(m_OtherPlayerData.CombatPower);
	}

	/// <summary>
	/// Places each shown item into its slot. Items without a Tab_EquipAttr row are skipped, and a
	/// null or empty list leaves every slot empty, as Awake set them.
	/// </summary>
	private void InitOtherEquip()
	{
		List<ChatShowEquip> showEquipList = m_OtherPlayerData.ShowEquipList;
		if (showEquipList != null && showEquipList.Count > 0)
		{
			for (int i = 0; i < showEquipList.Count; i++)
			{
				ChatShowEquip chatShowEquip = showEquipList[i];
				if (chatShowEquip.Equip != null && DataInstance<Tab_EquipAttr>.Instance.GetDataById(chatShowEquip.Equip.ItemId) != null)
				{
					CItem equip = new CItem(chatShowEquip.Equip);
					// chatShowEquip.Component is the equipment point as an int. Points that are
					// not in m_EquipDic are ignored by ChangeEquipCtrl.
					SetPlayerEquipCItem(equip, chatShowEquip.Component);
				}
			}
		}
		// The wing slot shows the item from the Tab_XingHunUnitBase row for XingHunSelectId. With
		// no such row, the slot stays empty.
		int xingHunSelectId = m_OtherPlayerData.XingHunSelectId;
		Tab_XingHunUnitBase dataById = DataInstance<Tab_XingHunUnitBase>.Instance.GetDataById(xingHunSelectId);
		if (dataById != null)
		{
			// Only ItemId is set on this CItem, which is enough for the slot to show the item.
			CItem wingItem = new CItem
			{
				ItemId = dataById.ItemId
			};
			m_ItemCtrlWing.ChangeItem(wingItem, m_BitNum, 9);
		}
	}

	/// <summary>
	/// Returns the slot control it updated, or null when the point has no slot or the slot is null.
	/// That null return covers both an unmapped point and a missing widget.
	/// </summary>
	private UIItemCtrl ChangeEquipCtrl(EEquipPoint point, CItem equip)
	{
		UIItemCtrl updatedCtrl = null;
		if (m_EquipDic.ContainsKey(point))
		{
			UIItemCtrl slotCtrl = m_EquipDic[point];
			if (slotCtrl != null)
			{
				// Uses the ChangeItem overload without a display index, unlike the calls in Awake.
				slotCtrl.ChangeItem(equip, m_BitNum);
				updatedCtrl = slotCtrl;
			}
		}
		return updatedCtrl;
	}

	private void SetPlayerEquipCItem(CItem equip, int equip_id)
	{
		EEquipPoint ePoint = (EEquipPoint)equip_id;
		ChangeEquipCtrl(ePoint, equip);
	}

	/// <summary>
	/// Fills the attribute grid first and then the fixed labels. All values come from
	/// m_OtherPlayerData; the descriptions come from Tab_PropertyIntro.
	/// </summary>
	private void SetProperty()
	{
		List<Tab_PropertyIntro> listData = DataInstance<Tab_PropertyIntro>.Instance.ListData;
		List<EPropertyType> propertyTypes = new List<EPropertyType>();
		// Grid rows are the Tab_PropertyIntro entries with Type == 1, in table order, and each
		// entry's ID is used as the EPropertyType.
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].Type == 1)
			{
				propertyTypes.Add((EPropertyType)listData[i].ID);
			}
		}
		for (int j = 0; j < propertyTypes.Count; j++)
		{
			GameObject rowObj = null;
			// Reuses existing grid children by position and adds new rows only past the current
			// child count, so calling this again does not duplicate rows. Surplus children from an
			// earlier fill are left as they were.
			rowObj = ((m_AdvanceAttrGrid.transform.childCount <= j) ? NGUITools.AddChild(m_AdvanceAttrGrid.gameObject, m_PropertyItem) : m_AdvanceAttrGrid.GetChild(j).gameObject);
			// Odd row indices pass true for bShowBg, which alternates the row background: row 0
			// false, row 1 true, row 2 false.
			GetOtherPlayerValueTxt(propertyTypes[j], rowObj, j % 2 == 1);
		}
		xingMing.text = m_OtherPlayerData.Name;
		jingJieSprite.spriteName = UITool.GetJingJieSprite(m_OtherPlayerData.BigLevel);
		// Levels above 350 are shown as the amount over 350, with dianFengSprite visible and the
		// label moved right to x = 63. For example, level 362 shows 12. At 350 or below, the raw
		// level shows at x = 31 and the sprite is hidden.
		if (m_OtherPlayerData.Level > 350)
		{
			dengJi.text = StrDictionary.GetClientDictionaryString(1672035, m_OtherPlayerData.Level - 350);
			dengJi.transform.localPosition = new Vector3(63f, 0f, 0f);
			dianFengSprite.SetActive(value: true);
		}
		else
		{
			dengJi.text = StrDictionary.GetClientDictionaryString(1672035, m_OtherPlayerData.Level);
			dengJi.transform.localPosition = new Vector3(31f, 0f, 0f);
			dianFengSprite.SetActive(value: false);
		}
		m_HuaShenLevel.text = StrDictionary.GetClientDictionaryString(1672035, m_OtherPlayerData.HuaShenLevel);
		// The Tab_ChangeJobBase key is ChangeJobLevel + MenPai; for example, MenPai 20 with
		// ChangeJobLevel 3 looks up 23. The result is used without a null check, so that row must
		// exist.
		int changeJobId = m_OtherPlayerData.ChangeJobLevel + m_OtherPlayerData.MenPai;
		Tab_ChangeJobBase dataById = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(changeJobId);
		zhiYe.text = dataById.MenPaiName;
		// With no guild, string 1662020 is shown for both guild and position. With a guild,
		// positions 1 to 6 map to strings 1662291 to 1662296, and any other value falls back to
		// 1662020.
		if (string.IsNullOrEmpty(m_OtherPlayerData.GuildName))
		{
			shiLi.text = StrDictionary.GetClientDictionaryString(1662020);
			zhiWu.text = StrDictionary.GetClientDictionaryString(1662020);
		}
		else
		{
			shiLi.text = m_OtherPlayerData.GuildName;
			switch (m_OtherPlayerData.GuildPostition)
			{
			case 1:
				zhiWu.text = StrDictionary.GetClientDictionaryString(1662291);
				break;
			case 2:
				zhiWu.text = StrDictionary.GetClientDictionaryString(1662292);
				break;
			case 3:
				zhiWu.text = StrDictionary.GetClientDictionaryString(1662293);
				break;
			case 4:
				zhiWu.text = StrDictionary.GetClientDictionaryString(1662294);
				break;
			case 5:
				zhiWu.text = StrDictionary.GetClientDictionaryString(1662295);
				break;
			case 6:
				zhiWu.text = StrDictionary.GetClientDictionaryString(1662296);
				break;
			default:
				zhiWu.text = StrDictionary.GetClientDictionaryString(1662020);
				break;
			}
		}
		// When there is no partner name, string 1662297 is shown instead.
		xianLv.text = ((!string.IsNullOrEmpty(m_OtherPlayerData.PartnerName)) ? m_OtherPlayerData.PartnerName : StrDictionary.GetClientDictionaryString(1662297));
		shengMing.text = m_OtherPlayerData.HpMax.ToString();
		// The fixed labels attach their descriptions to the label's parent, using the two-argument
		// overload below.
		SetPropertyIntroInfo(EPropertyType.EProperty_HpMax, shengMing.transform.parent);
		// Sects 10 and 30 label the attack value as attribute 1 and format it as PAttack; sects 20
		// and 40 use attribute 2 and MAttack. Any other sect leaves the title, value and
		// description unset.
		switch (m_OtherPlayerData.MenPai)
		{
		case 10:
			wuLiGongJiTitle.text = UIManager.GetAttrNameById(1) + "：";
			wuLiGongJi.text = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMAttack, EPropertyType.EProperty_PAttack);
			SetPropertyIntroInfo(EPropertyType.EProperty_PAttack, wuLiGongJi.transform.parent);
			break;
		case 20:
			wuLiGongJiTitle.text = UIManager.GetAttrNameById(2) + "：";
			wuLiGongJi.text = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMAttack, EPropertyType.EProperty_MAttack);
			SetPropertyIntroInfo(EPropertyType.EProperty_MAttack, wuLiGongJi.transform.parent);
			break;
		case 30:
			wuLiGongJiTitle.text = UIManager.GetAttrNameById(1) + "：";
			wuLiGongJi.text = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMAttack, EPropertyType.EProperty_PAttack);
			SetPropertyIntroInfo(EPropertyType.EProperty_PAttack, wuLiGongJi.transform.parent);
			break;
		case 40:
			wuLiGongJiTitle.text = UIManager.GetAttrNameById(2) + "：";
			wuLiGongJi.text = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMAttack, EPropertyType.EProperty_MAttack);
			SetPropertyIntroInfo(EPropertyType.EProperty_MAttack, wuLiGongJi.transform.parent);
			break;
		}
		fangYu.text = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMDefence, EPropertyType.EProperty_PMDefence);
		SetPropertyIntroInfo(EPropertyType.EProperty_PMDefence, fangYu.transform.parent);
		baoJiJiLv.text = UIManager.GetAttrValueTxt(m_OtherPlayerData.Critical, EPropertyType.EProperty_Critical);
		SetPropertyIntroInfo(EPropertyType.EProperty_Critical, baoJiJiLv.transform.parent);
		mingZhong.text = UIManager.GetAttrValueTxt(m_OtherPlayerData.Hit, EPropertyType.EProperty_Hit);
		SetPropertyIntroInfo(EPropertyType.EProperty_Hit, mingZhong.transform.parent);
		shanBi.text = UIManager.GetAttrValueTxt(m_OtherPlayerData.Miss, EPropertyType.EProperty_BaseMiss);
		SetPropertyIntroInfo(EPropertyType.EProperty_BaseMiss, shanBi.transform.parent);
	}

	/// <summary>
	/// Formats one attribute of the inspected player and binds it to a grid row through the
	/// five-argument SetPropertyIntroInfo. For types with no case, the row is left untouched and an
	/// empty string is returned. The HpMax case only formats and does not bind. SetProperty ignores
	/// the returned string.
	/// </summary>
	private string GetOtherPlayerValueTxt(EPropertyType ePropertyType, GameObject rowObj, bool bShowBg)
	{
		string sValue = string.Empty;
		switch (ePropertyType)
		{
		case EPropertyType.EProperty_HpMax:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.HpMax, EPropertyType.EProperty_HpMax);
			break;
		case EPropertyType.EProperty_PAttack:
		{
			// The physical/magic choice here follows the inspected player's sect, matching the
			// attack label in SetProperty.
			if (m_OtherPlayerData.MenPai == 10 || m_OtherPlayerData.MenPai == 30)
			{
				sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMAttack, EPropertyType.EProperty_PAttack);
				SetPropertyIntroInfo(EPropertyType.EProperty_PAttack, rowObj, isOtherPlayer: true, sValue, bShowBg);
			}
			else
			{
				sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMAttack, EPropertyType.EProperty_MAttack);
				SetPropertyIntroInfo(EPropertyType.EProperty_MAttack, rowObj, isOtherPlayer: true, sValue, bShowBg);
			}
			break;
		}
		case EPropertyType.EProperty_Hit:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.Hit, EPropertyType.EProperty_Hit);
			SetPropertyIntroInfo(EPropertyType.EProperty_Hit, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_Miss:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.Miss, EPropertyType.EProperty_Miss);
			SetPropertyIntroInfo(EPropertyType.EProperty_Miss, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_Critical:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.Critical, EPropertyType.EProperty_Critical);
			SetPropertyIntroInfo(EPropertyType.EProperty_Critical, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_Penetrate:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.Penetrate, EPropertyType.EProperty_Penetrate);
			SetPropertyIntroInfo(EPropertyType.EProperty_Penetrate, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_Tenacity:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.Tenacity, EPropertyType.EProperty_Tenacity);
			SetPropertyIntroInfo(EPropertyType.EProperty_Tenacity, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_CritDamInc:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.CritDamInc, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_CritDamInc, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_NormalBattleHealing:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.NormalBattleHealing, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_NormalBattleHealing, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_CritDamDec:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.CritDamDec, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_CritDamDec, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_MoveSpeed:
			// MoveSpeed is scaled by 20 and truncated toward zero. For example, 5.5 becomes 110
			// and 5.57 becomes 111.
			sValue = UIManager.GetAttrValueTxt((long)(m_OtherPlayerData.MoveSpeed * 20f), ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_MoveSpeed, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_DamageIncPercent:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.GetDamageIncPercent(), ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_DamageIncPercent, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_PMAttack:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMAttack, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_PMAttack, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_PMDefence:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMDefence, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_PMDefence, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_PMDamageDecPercent:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.GetPMDamageDecPercent(), ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_PMDamageDecPercent, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_AttackSpeed:
			// AttackSpeed is cast straight to long, so any fractional part is dropped.
			sValue = UIManager.GetAttrValueTxt((long)m_OtherPlayerData.AttackSpeed, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_AttackSpeed, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_ElemAttack:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.ElemAttack, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_ElemAttack, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_ElemDefence:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.ElemDefence, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_ElemDefence, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_HuiXinHitRate:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.HuiXinHitRate, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_HuiXinHitRate, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_HuiXinDamageIncPercent:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.HXDamageIncPercent, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_HuiXinDamageIncPercent, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_DamageDec:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.DamageDec, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_DamageDec, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_DamageInc:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.DamageInc, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_DamageInc, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_ShanBiLv:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.ShanBiLv, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_ShanBiLv, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_DamageIncPercent7:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.DamageIncPercent7, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_DamageIncPercent7, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_PMDamageDecPercent6:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.PMDamageDecPercent6, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_PMDamageDecPercent6, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_BlockPercent:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.BlockPercent, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_BlockPercent, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_BlockIncPercent:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.BlockIncPerent, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_BlockIncPercent, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_BlockDecPercent:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.BlockDecPercent, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_BlockDecPercent, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_PenetrationPercent:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.PenetrationPercent, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_PenetrationPercent, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_SkillDamageDelPercent:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.SkillDamageDelPercent, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_SkillDamageDelPercent, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_DeCritical:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.DeCritical, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_DeCritical, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_AttackRecoverHp:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.AttackRecoverHp, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_AttackRecoverHp, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_SkillDamageIncPercent:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.SkillDamageIncPercent, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_SkillDamageIncPercent, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_XuanMingAttack:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.XuanMingAttack, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_XuanMingAttack, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_XuanMingDefence:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.XuanMingDefence, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_XuanMingDefence, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_ChunYangAttack:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.ChunYangAttack, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_ChunYangAttack, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_ChunYangDefence:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.ChunYangDefence, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_ChunYangDefence, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_WuJiAttack:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.WuJiAttack, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_WuJiAttack, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_WuJiDefence:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.WuJiDefence, ePropertyType);
			SetPropertyIntroInfo(EPropertyType.EProperty_WuJiDefence, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_ShenTongPVPDamageIncPercent:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.ShenTongPVPDamageIncPercent, EPropertyType.EProperty_ShenTongPVPDamageIncPercent);
			SetPropertyIntroInfo(EPropertyType.EProperty_ShenTongPVPDamageIncPercent, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_ShenTongPVEDamageIncPercent1:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.ShenTongPVEDamageIncPercent1, EPropertyType.EProperty_ShenTongPVEDamageIncPercent1);
			SetPropertyIntroInfo(EPropertyType.EProperty_ShenTongPVEDamageIncPercent1, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_ShenTongPVEDamageIncPercent2:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.ShenTongPVEDamageIncPercent2, EPropertyType.EProperty_ShenTongPVEDamageIncPercent2);
			SetPropertyIntroInfo(EPropertyType.EProperty_ShenTongPVEDamageIncPercent2, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_PVPDamageIncPercent:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.PVPDamageIncPercent, EPropertyType.EProperty_PVPDamageIncPercent);
			SetPropertyIntroInfo(EPropertyType.EProperty_PVPDamageIncPercent, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_PVPDamageDecPercent:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.PVPDamageDecPercent, EPropertyType.EProperty_PVPDamageDecPercent);
			SetPropertyIntroInfo(EPropertyType.EProperty_PVPDamageDecPercent, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_RealmSuppressPercent:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.RealmSuppressPercent, EPropertyType.EProperty_RealmSuppressPercent);
			SetPropertyIntroInfo(EPropertyType.EProperty_RealmSuppressPercent, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_RealmResistPercent:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.RealmResistPercent, EPropertyType.EProperty_RealmResistPercent);
			SetPropertyIntroInfo(EPropertyType.EProperty_RealmResistPercent, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_XingHuoAttack:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.XingHuoAttack, EPropertyType.EProperty_XingHuoAttack);
			SetPropertyIntroInfo(EPropertyType.EProperty_XingHuoAttack, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_XingHuoDefense:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.XingHuoDefense, EPropertyType.EProperty_XingHuoDefense);
			SetPropertyIntroInfo(EPropertyType.EProperty_XingHuoDefense, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_XingHuiAttack:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.XingHuiAttack, EPropertyType.EProperty_XingHuiAttack);
			SetPropertyIntroInfo(EPropertyType.EProperty_XingHuiAttack, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_XingHuiDefense:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.XingHuiDefense, EPropertyType.EProperty_XingHuiDefense);
			SetPropertyIntroInfo(EPropertyType.EProperty_XingHuiDefense, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_XingHunAttack:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.XingHunAttack, EPropertyType.EProperty_XingHunAttack);
			SetPropertyIntroInfo(EPropertyType.EProperty_XingHunAttack, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		case EPropertyType.EProperty_XingHunDefense:
			sValue = UIManager.GetAttrValueTxt(m_OtherPlayerData.XingHunDefense, EPropertyType.EProperty_XingHunDefense);
			SetPropertyIntroInfo(EPropertyType.EProperty_XingHunDefense, rowObj, isOtherPlayer: true, sValue, bShowBg);
			break;
		}
		return sValue;
	}

	/// <summary>
	/// Used for the fixed labels. It looks up the description row for the id and attaches a
	/// PropertyIntroItem to the given transform. If the id has no row, nothing is attached or
	/// changed.
	/// </summary>
	private void SetPropertyIntroInfo(EPropertyType id, Transform rowTrans, bool isOtherPlayer = true)
	{
		Tab_PropertyIntro dataById = DataInstance<Tab_PropertyIntro>.Instance.GetDataById((int)id);
		if (dataById != null)
		{
			PropertyIntroItem propertyIntroItem = CheckAndAddComp<PropertyIntroItem>(rowTrans.gameObject);
			propertyIntroItem.Init(dataById, isOtherPlayer);
		}
	}

	/// <summary>
	/// Used for the grid rows. It works like the overload above, but also passes the formatted
	/// value and the background flag to PropertyIntroItem.Init.
	/// </summary>
	private void SetPropertyIntroInfo(EPropertyType id, GameObject rowObj, bool isOtherPlayer, string sValue, bool bShowBg)
	{
		Tab_PropertyIntro dataById = DataInstance<Tab_PropertyIntro>.Instance.GetDataById((int)id);
		if (dataById != null)
		{
			PropertyIntroItem propertyIntroItem = CheckAndAddComp<PropertyIntroItem>(rowObj);
			propertyIntroItem.Init(dataById, isOtherPlayer, sValue, bShowBg);
		}
	}

	private void ClickStandard(GameObject go)
	{
		SetPanel(0);
	}

	private void ClickAdvance(GameObject go)
	{
		SetPanel(1);
	}

	private void ClickSpecial(GameObject go)
	{
		SetPanel(2);
	}

	/// <summary>
	/// Turns every panel and tab off first, then turns on only the requested one (0 standard, 1
	/// advance, 2 special). Any other value leaves all panels hidden and every tab in its inactive
	/// state.
	/// </summary>
	private void SetPanel(int type)
	{
		mStandardPanel.SetActive(value: false);
		mAdvancePanel.SetActive(value: false);
		mSpecialPanel.SetActive(value: false);
		SetTabActive(StandardTab, bActive: false);
		SetTabActive(AdvanceTab, bActive: false);
		SetTabActive(SpecialTab, bActive: false);
		switch (type)
		{
		case 0:
			mStandardPanel.SetActive(value: true);
			SetTabActive(StandardTab, bActive: true);
			break;
		case 1:
			mAdvancePanel.SetActive(value: true);
			SetTabActive(AdvanceTab, bActive: true);
			break;
		case 2:
			mSpecialPanel.SetActive(value: true);
			SetTabActive(SpecialTab, bActive: true);
			break;
		}
	}

	/// <summary>
	/// A tab shows its active look through a child named "ActivityBtn" and its inactive look
	/// through "InactiveBtn", which are always set to opposite states. If either child is missing,
	/// it is skipped.
	/// </summary>
	private void SetTabActive(GameObject go, bool bActive)
	{
		Transform childBtn = go.transform.Find("ActivityBtn");
		if (childBtn != null)
		{
			childBtn.gameObject.SetActive(bActive);
		}
		childBtn = go.transform.Find("InactiveBtn");
		if (childBtn != null)
		{
			childBtn.gameObject.SetActive(!bActive);
		}
	}
}
