/*
 * Runs a leaderboard window with four parts: a column of rank categories that expand into
 * sub-categories, a scrolling list of entries, a footer row for the local player, and a
 * render-texture preview of the selected entry's character, mount or companion with its combat
 * power. Awake binds every widget by its index in the attribute list and builds the category
 * column, then calls OnEnable and Start itself. Start asks RankManager for a list and selects the
 * matching category. Replies arrive as events: Event_UpdateRankList reaches RefreshRank, which
 * fills the wrap content, and Event_UpdateRankPlayerInfo reaches UpdateRankPlayerInof, which loads
 * the preview. RankManager.CacheRankeBaseId is the state all these paths share, and it decides
 * which list is current.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;

using Garrevex;
using Games.GlobeDefine;
using Games.FakeObject;


using static Utils;


using static RankUILogic;

/// <summary>
/// Most public widget fields are overwritten in Awake from the attribute list, so anything assigned
/// to them in the inspector is replaced.
/// </summary>
public class RankUILogic : ComponentBase
{
	#region 内部变量

	// 跳转到坐标
	public UIScrollView m_TypeScrollView;

	// 排行分类
	public UIGrid m_MainGrid;

	// 子级排行分类
	public UIGrid m_SubGrid;

	// 排行分类
	public GameObject m_RankTypeObj;

	// 子级排行分类
	public GameObject m_RankTypeSubObj;

	// 靈仆信息
	public GameObject m_SoulInfo;

	// 宝可名字
	public UILabel m_SoulNameLabel;

	// 靈仆名称父物件
	public GameObject m_SoulNameParticalParent;

	// 靈仆名称特效
	public GameObject m_SoulNameParticalObj;
	/// <summary>
	/// Instances of the two name particle prefabs. OnEnable creates each one only while it is null,
	/// so re-enabling the window keeps the existing instances.
	/// </summary>
	private GameObject m_SoulNameParticalInst;
	private GameObject m_PetNameParticalInst;

	// 坐骑信息
	public GameObject m_PetInfo;
	// 等级
	public UILabel m_PetLevel;
	// 坐骑名字
	public UILabel m_PetName;

	// 坐骑名称父物件
	public GameObject m_PetNameParticalParent;
	// 坐骑名称特效
	public GameObject m_PetNameParticalObj;

	// 排行
	public UIScrollView m_RankScrollView;

	// 排行
	public UICustomWrapContent m_RankWarpContent;

	// 内容
	public UILabel m_OhterLabel;

	// 战力/排名类型
	public UILabel m_OtherLabel2;

	// 战力/排名类型
	public UILabel m_OtherLabel3;

	// 排名
	public UILabel m_MyRank;

	// 排名Icon
	public UISprite m_MyRankIcon;

	// 名字
	public UILabel m_MyName;

	// 门派
	public UILabel m_MenPai;

	// 门派职业Icon
	public UISprite m_MenPeiIcon;

	// 战力
	public UILabel m_Other;

	// 头衔
	public UISprite m_MyTitle;

	// vip等级
	public UILabel m_MyVipLvl;

	// 天榜
	public GameObject m_DianFengLvl;

	// 搜索小红点
	public GameObject m_SearchNotice;

	//输出展示
	public UnityEngine.GameObject combatShowRoot;
	/// <summary>
	/// Awake instantiates this prefab once under combatShowRoot. The CombatShow component on that
	/// copy becomes combatPowerShow.
	/// </summary>
	public UnityEngine.GameObject combatShowPrefab;
	private CombatShow combatPowerShow;

	/// <summary>
	/// Captured once in Start as renderTex's base position. ShowFakeObj adds one rendererOffset
	/// entry to this base on each call, so the offsets never accumulate.
	/// </summary>
	private UnityEngine.Vector3 renderTexPos = UnityEngine.Vector3.zero;
	//每个模型的位置左移都不一样
	public List<UnityEngine.Vector3> rendererOffset = new List<UnityEngine.Vector3> { UnityEngine.Vector3.zero, new UnityEngine.Vector3(105f, 280.0f, 0.0f), new UnityEngine.Vector3(70f, 270.0f, 0.0f) };

	public UITexture renderTex;
	/// <summary>
	/// A single preview object reused for every entry. initFakeObject is called again for each
	/// newly selected entry, and HideFakeObj hides it on clear and on disable.
	/// </summary>
	private Games.FakeObject.FakeObject fakeObj = new Games.FakeObject.FakeObject();

	/// <summary>
	/// Empty nodes created in Awake. They are passed as the second argument to
	/// NGUITools.HideChildren and GetChild: the first for the main grid, the second for the sub
	/// grid.
	/// </summary>
	private UnityEngine.GameObject itemRoot01, itemRoot02;

	private UILabel m_MyDesLabel;
	private UIWrapContentHelper m_RankWrapContentHelp;

	/// <summary>
	/// The local player's row, picked by CheckMySelf from the list passed to RefreshRank and then
	/// removed from that list.
	/// </summary>
	private WELTATRORankUnit m_MySelfRank;

	/// <summary>
	/// The Tab_RankBase row for the list last received. Its ShowNum caps how many rows the wrap
	/// content renders.
	/// </summary>
	private Tab_RankBase m_RankBase;

	/// <summary>
	/// The main category currently chosen. The click handlers compare it by reference to tell a
	/// re-click from a new choice, and DelayCall builds the sub list from its RankIDList.
	/// </summary>
	private RankTypeItem m_SelectRankType;
	/// <summary>
	/// RefreshRank replaces this with the list it receives by reference, so the RemoveAt in
	/// CheckMySelf changes that same list object.
	/// </summary>
	private List<WELTATRORankUnit> m_RankList = new List<WELTATRORankUnit>();


	#endregion

	#region 功能函数

	/// <summary>
	/// Awake ends by calling OnEnable and Start directly, so events are registered and the first
	/// list is requested as soon as the widgets are bound. Each index must match the prefab's
	/// attribute list; index 16 is not read.
	/// </summary>
	public override void Awake()
	{
		AttributeList attr = GetAttrList();
		// 排行
		m_TypeScrollView = attr.m_lstGameObj[0].GetComponent<UIScrollView>();
		// 排行分类
		m_MainGrid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
		// 子级排行分类
		m_SubGrid = attr.m_lstGameObj[2].GetComponent<UIGrid>();
		// 排行分类
		m_RankTypeObj = attr.m_lstGameObj[3];
		// 子级排行分类
		m_RankTypeSubObj = attr.m_lstGameObj[4];

		// 宝可名字
		m_SoulNameLabel = attr.m_lstGameObj[5].GetComponent<UILabel>();
		// 宝可名字特效
		m_SoulNameParticalObj = attr.m_lstGameObj[6];

		// 等级
		m_PetLevel = attr.m_lstGameObj[7].GetComponent<UILabel>();
		// 坐骑名字
		m_PetName = attr.m_lstGameObj[8].GetComponent<UILabel>();
		// 坐骑名称特效
		m_PetNameParticalObj = attr.m_lstGameObj[9];

		// 排行
		m_RankScrollView = attr.m_lstGameObj[10].GetComponent<UIScrollView>();
		// 排行订单
		m_RankWarpContent = attr.m_lstGameObj[11].GetComponent<UICustomWrapContent>();
		// 内容
		m_OhterLabel = attr.m_lstGameObj[12].GetComponent<UILabel>();
		// 战力/排名类型
		m_OtherLabel2 = attr.m_lstGameObj[13].GetComponent<UILabel>();
		// 战力/排名类型
		m_OtherLabel3 = attr.m_lstGameObj[14].GetComponent<UILabel>();
		// 排名
		m_MyRank = attr.m_lstGameObj[15].GetComponent<UILabel>();
		// 排名Icon
		m_MyRankIcon = attr.m_lstGameObj[17].GetComponent<UISprite>();
		// 名字
		m_MyName = attr.m_lstGameObj[18].GetComponent<UILabel>();
		// 门派
		m_MenPai = attr.m_lstGameObj[19].GetComponent<UILabel>();
		// 门派职业Icon
		m_MenPeiIcon = attr.m_lstGameObj[20].GetComponent<UISprite>();
		// 战力
		m_Other = attr.m_lstGameObj[21].GetComponent<UILabel>();

		// 头衔	
		m_MyTitle = attr.m_lstGameObj[22].GetComponent<UISprite>();
		// vip等级
		m_MyVipLvl = attr.m_lstGameObj[23].GetComponent<UILabel>();
		renderTex = attr.m_lstGameObj[24].GetComponent<UITexture>();

		//输出组件展示
		combatShowPrefab = attr.m_lstGameObj[25];

		// 标题
		UICommonTitle comOneWindowTitle = CheckAndAddComp<UICommonTitle>(attr.m_lstGameObj[26]);
		// 134 is the same window id that CloseUIBtnOnClick passes to UIManager.CloseUI.
		comOneWindowTitle.Init(134,
								true,
								false,
								MONEYTYPE.MONEYTYPE_BindMoney,
								MONEYTYPE.MONEYTYPE_BindYuanBao,
								MONEYTYPE.MONEYTYPE_YUANBAO,
								MONEYTYPE.MONEYTYPE_INVALID);


		// 靈仆信息
		m_SoulInfo = attr.m_lstGameObj[27];
		// Both info objects must have a child named "partical". Find returns null otherwise, and
		// reading .gameObject then throws.
		m_SoulNameParticalParent = m_SoulInfo.transform.Find("partical").gameObject;

		// 坐骑信息
		m_PetInfo = attr.m_lstGameObj[28];
		m_PetNameParticalParent = m_PetInfo.transform.Find("partical").gameObject;

		// 天榜
		m_DianFengLvl = attr.m_lstGameObj[29];
		// 搜索小红点
		m_SearchNotice = attr.m_lstGameObj[30];

		//输出
		combatShowRoot = attr.m_lstGameObj[31];

		m_MyDesLabel = attr.m_lstGameObj[32].GetComponent<UILabel>();

		// The two parents that ShowMaiDianEffect fills for MaiDian 602. ClearMaiDianModelParent
		// reads them before any model loads, so they must be bound here.
		m_MaiDianModelParent1 = attr.m_lstGameObj[33];
		m_MaiDianModelParent2 = attr.m_lstGameObj[34];

		// 关闭
		attr.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseUIBtnOnClick));

		// The null checks keep a repeated Awake from creating extra nodes.
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		}
		if (itemRoot02 == null)
		{
			itemRoot02 = UIManager.CreateEmptyNode(gameObject);
		}

		// One CombatShow instance serves the whole window. UpdateCombatPower only hides and shows
		// it.
		var root = NGUITools.AddChild(combatShowRoot, combatShowPrefab);
		combatPowerShow = this.CheckAndAddComp<CombatShow>(root);

		// This must run before Start, because InitRankType reads the RankTypeItem on each main
		// grid child that this builds.
		UpdateRankTypeList();

		// The helper calls OnRenderWrapContentRank for each row it renders. Refresh(n) in
		// RefreshRank sets how many rows it renders.
		m_RankWrapContentHelp = UIWrapContentHelper.Create(m_RankWarpContent);
		m_RankWrapContentHelp.OnRenderEvent = OnRenderWrapContentRank;

		// The preview shows the fake-object camera's target texture. It stays hidden until
		// LoadModelFinish turns it on.
		renderTex.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
		renderTex.gameObject.SetActive(false);

		OnEnable();
		Start();
	}

	/// <summary>
	/// A cached id of -1 means no category is remembered, which is what CloseUIBtnOnClick leaves
	/// behind. In that case list 0 is requested and 0 is cached. Otherwise the cached list is
	/// requested again, for example when the window is re-enabled.
	/// </summary>
	private void Start()
	{
		if (GameManager.gameManager.RankManager.CacheRankeBaseId != -1)
		{
			GameManager.gameManager.RankManager.GetRankList(GameManager.gameManager.RankManager.CacheRankeBaseId, 0);
		}
		else
		{
			GameManager.gameManager.RankManager.GetRankList(0, 0);
			GameManager.gameManager.RankManager.CacheRankeBaseId = 0;
		}
		// This base position must be read before any ShowFakeObj call adds an offset to it.
		renderTexPos = renderTex.transform.localPosition;

		//右边类型打开
		InitRankType();
	}

	/// <summary>
	/// Each handler registered here has a matching UnRegisterEvent in OnDisable with the same type
	/// arguments. A new subscription needs both halves, or it survives the window.
	/// </summary>
	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_SetRankTypeSelectFalse, SetRankTypeSelectFalse);
		CEventManager.Instance.RegisterEvent(EEventType.Event_SetRankTypeSubSelectFalse, SetRankTypeSubSelectFalse);
		CEventManager.Instance.RegisterEvent<int, List<WELTATRORankUnit>>(EEventType.Event_UpdateRankList, RefreshRank);
		CEventManager.Instance.RegisterEvent(EEventType.Event_SetSearchNoticeFalse, SetSearchNoticeFalse);
		CEventManager.Instance.RegisterEvent(EEventType.Event_SetSearchNoticeTrue, SetSearchNoticeTrue);
		CEventManager.Instance.RegisterEvent<RankManager.RankPlayerInfo>(EEventType.Event_UpdateRankPlayerInfo, UpdateRankPlayerInof);

		if (m_SoulNameParticalInst == null)
			m_SoulNameParticalInst = Instantiate(m_SoulNameParticalObj, m_SoulNameParticalParent.transform);
		if (m_PetNameParticalInst == null)
			m_PetNameParticalInst = Instantiate(m_PetNameParticalObj, m_PetNameParticalParent.transform);

		// ResetPosition runs on every enable, including the direct call from Awake.
		fakeObj.ResetPosition();
	}

	/// <summary>
	/// Besides removing the subscriptions, this clears RankItem.isAutoClick, calls
	/// RankItem.resetCacheID and hides the preview. The next opening then starts from a blank
	/// preview.
	/// </summary>
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetRankTypeSelectFalse, SetRankTypeSelectFalse);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetRankTypeSubSelectFalse, SetRankTypeSubSelectFalse);
		CEventManager.Instance.UnRegisterEvent<int, List<WELTATRORankUnit>>(EEventType.Event_UpdateRankList, RefreshRank);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetSearchNoticeFalse, SetSearchNoticeFalse);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetSearchNoticeTrue, SetSearchNoticeTrue);
		CEventManager.Instance.UnRegisterEvent<RankManager.RankPlayerInfo>(EEventType.Event_UpdateRankPlayerInfo, UpdateRankPlayerInof);

		//rankIndex从0开始
		RankItem.isAutoClick = false;
		RankItem.resetCacheID();
		if (fakeObj != null)
		{
			fakeObj.HideFakeObj(true);
		}
	}

	/// <summary>
	/// Chooses the model and its offset by rank id. 22 loads a mount with rendererOffset[2]; 21
	/// loads a star soul and 28 a war pet, both with rendererOffset[1]; every other id loads the
	/// player with rendererOffset[0]. Example: a base of (0,0,0) and id 22 gives (70,270,0). The
	/// position is applied even when the load fails, and the loader's result is returned.
	/// </summary>
	private bool ShowFakeObj(RankManager.RankPlayerInfo info)
	{
		var offset = renderTexPos;

		bool ret = false;
		switch (info.rankId)
		{
			case 22:
				offset += rendererOffset[2];
				ret = ShowHorseModel(info.guid, info.horse);
				break;
			case 21:
				offset += rendererOffset[1];
				ret = ShowStarSoulModel(info.starSoul);
				break;
			case 28:
				offset += rendererOffset[1];
				ret = ShowWarPetModel(info.warPet);
				break;
			default:
				offset += rendererOffset[0];
				ret = ShowPlayerModel(info);
				break;
		}
		renderTex.transform.localPosition = offset;

		return ret;
	}

	private void UpdateRankPlayerInof(RankManager.RankPlayerInfo info)
	{
		// A reply for a rank other than the cached one is dropped, for instance one arriving after
		// the user has switched lists.
		if (info.rankId != GameManager.gameManager.RankManager.CacheRankeBaseId)
		{
			return;
		}

		bool ret = true;
		// The model reloads only when the entry changes. For the same rank and guid, ret stays
		// true and only the combat power is refreshed.
		if (RankItem.rankId != info.rankId || RankItem.playerId != info.guid)
		{
			RankItem.rankId = info.rankId;
			RankItem.playerId = info.guid;
			ret = ShowFakeObj(info);
		}

		if (ret)
		{
			UpdateCombatPower(info.combatPower);
		}
		else
		{
			// A failed load hides the preview, and -1 hides the combat power widget.
			ClearFakeObjects();
			UpdateCombatPower(-1L);
		}
	}

	/// <summary>
	/// Copies the entry's appearance onto the shared GameManager.OfflinePlayerData object,
	/// overwriting what it held. It also refills m_CurMaiDianList for ShowMaiDianEffect. The list
	/// is refilled only here, but the ids that skip this method (21, 22, 28) also skip
	/// ShowMaiDianEffect.
	/// </summary>
	private bool ShowPlayerModel(RankManager.RankPlayerInfo info)
	{
		var player = GameManager.gameManager.OfflinePlayerData;
		player.kneadFaceFinalData = info.kneadFaceFinalData;
		player.avatarColorInfos = info.avatarColorInfos;
		player.WeaponModelID = info.WeaponModelID;
		player.HairModelID = info.HairModelID;
		player.ClothModelID = info.ClothModelID;
		m_CurMaiDianList.Clear();
		m_CurMaiDianList.AddRange(info.MaiDianDataList);

		// Example: occupation 3 and Sex 1 give 3*100 + 10 + 1 = 311.
		int nClass = info.occupation * 100 + 10 + info.Sex;
		return fakeObj.initFakeObject(nClass, 
									GameManager.gameManager.ActiveScene.FakeObjTrans,
									GameDefine_Globe.EFakeObjType.OfflinePlayer,
									-1, info.wing, info.occupation, 0, 0, -1, -1,
									EFakeObjActivityAvatarType.Type_OtherPlayer,
									LoadModelFinish,
									null,
									-1,info.Sex,
									MODEL_BG_TYPE.NONE,
									RENDER_MODE.RDTEX);
	}

	/// <summary>
	/// Load callback for all four model kinds. It reads RankItem.rankId, which UpdateRankPlayerInof
	/// sets before loading. Ids other than 22 and 21 (28 included) get effectName on the
	/// "EffectPoint" child of the model's parent. The model's parent must exist, because Find is
	/// called on it directly.
	/// </summary>
	private void LoadModelFinish(string modelName, GameObject resObj,
		object param1, object param2, object param3 = null)
	{
		if (renderTex != null)
		{
			renderTex.gameObject.SetActive(true);
		}

		if (RankItem.rankId != 22 && RankItem.rankId != 21)
		{
			var tPointCom = resObj.transform.parent.Find("EffectPoint");

			if (tPointCom != null)
			{
				EffectManager.Instance.CreateEffect(effectName, tPointCom.gameObject, 0, effectName);
			}
		}


		ShowMaiDianEffect();
	}

	/// <summary>
	/// Used both as the effect's resource path and as its name when created.
	/// </summary>
	private string effectName = "WSPlayer/WSPublic/6_Public_paihangbang_01";
	//脈點效果
	List<WELTATROMaiDianData> m_CurMaiDianList = new List<WELTATROMaiDianData>();

	/// <summary>
	/// Rebuilds the extras on the player preview from m_CurMaiDianList. The companion models are
	/// always cleared first, and nothing more is drawn for ids 21, 22 and 28. Effects are only
	/// added when the fake object's effect logic is ready.
	/// </summary>
	private void ShowMaiDianEffect()
	{
		ClearMaiDianModelParent();

		if (RankItem.rankId == 22 || RankItem.rankId == 21 || RankItem.rankId == 28)
		{
			return;
		}

		if (m_CurMaiDianList == null)
		{
			return;
		}

		if (fakeObj == null || fakeObj.ObjAnim == null || fakeObj.ObjAnim.m_EffectLogic == null)
		{
			return;
		}

		for (int i = 0; i < m_CurMaiDianList.Count; i++)
		{
			int MaiDian = m_CurMaiDianList[i].MaiDian;
			// 601 and 605 take only the first active suit and play its Wear effect on the preview,
			// unless that effect is already present. Their load callbacks differ.
			if (MaiDian == 601)
			{
				if (m_CurMaiDianList[i].ActiveSuit != null && m_CurMaiDianList[i].ActiveSuit.Count > 0)
				{
					int suitId = m_CurMaiDianList[i].ActiveSuit[0];
					Tab_MaiDianSuit tab = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(suitId);
					if (tab != null && tab.Wear > 0)
					{
						//先找是否拥有特效
						if (!fakeObj.ObjAnim.m_EffectLogic.ContainsEffect(tab.Wear))
						{
							fakeObj.ObjAnim.m_EffectLogic.PlayEffect(tab.Wear, OnLoadGZLYFinish, suitId);
						}
					}
				}
			}
			else if (MaiDian == 602)
			{
				// 602 turns each active suit into a separate UI model. Suit 0 goes to parent 1,
				// and every later suit goes to parent 2, so a third suit replaces the second one's
				// model.
				for (int j = 0; j < m_CurMaiDianList[i].ActiveSuit.Count; j++)
				{
					int suitId = m_CurMaiDianList[i].ActiveSuit[j];
					Tab_MaiDianSuit tab = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(suitId);
					if (tab != null && tab.Wear > 0)
					{
						//ModelId
						Tab_MaiDianStarSoulModel starSoulTab = DataInstance<Tab_MaiDianStarSoulModel>.Instance.GetDataById(tab.Wear);
						if (starSoulTab != null)
						{
							Tab_CharModel charTab = DataInstance<Tab_CharModel>.Instance.GetDataById(starSoulTab.ModelId);
							if (charTab != null)
							{
								// The slot follows the suit's index j, not how many suits were
								// shown. If suit 0 has no table row, suit 1 still goes to parent
								// 2.
								if (j == 0)
								{
									CheckAndAddComp<UIModel>(m_MaiDianModelParent1).ShowUIModel(charTab.ResPath,charTab.Id);
									//一号靈仆移位 
									m_MaiDianModelParent1.transform.localPosition = new Vector3(tab.XOffSet - 370, tab.YOffSet, 0);
									// Example: XOffSet 20 places parent 1 at x = -350. The same
									// row in parent 2 lands at x = 100.
									m_MaiDianModelParent1.transform.localScale = new Vector3(tab.ModelScale, tab.ModelScale, tab.ModelScale);
								}
								else
								{
									CheckAndAddComp<UIModel>(m_MaiDianModelParent2).ShowUIModel(charTab.ResPath, charTab.Id);
									m_MaiDianModelParent2.transform.localPosition = new Vector3(tab.XOffSet + 80, tab.YOffSet, 0);
									m_MaiDianModelParent2.transform.localScale = new Vector3(tab.ModelScale, tab.ModelScale, tab.ModelScale);
								}
							}
						}
					}
				}
			}
			else if (MaiDian == 605) //打开龙魂特效
			{
				if (m_CurMaiDianList[i].ActiveSuit != null && m_CurMaiDianList[i].ActiveSuit.Count > 0)
				{
					int suitId = m_CurMaiDianList[i].ActiveSuit[0];
					Tab_MaiDianSuit tab = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(suitId);
					if (tab != null && tab.Wear > 0)
					{
						//先找是否拥有特效
						if (!fakeObj.ObjAnim.m_EffectLogic.ContainsEffect(tab.Wear))
						{
							fakeObj.ObjAnim.m_EffectLogic.PlayEffect(tab.Wear, OnLoadLongHunFinish, suitId);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// param is the suitId boxed by the PlayEffect call. This callback moves and scales the
	/// effect's parent transform, while OnLoadLongHunFinish adjusts the effect's own transform.
	/// </summary>
	private void OnLoadGZLYFinish(UnityEngine.GameObject effectObj, object param)
	{
		if (effectObj != null)
		{
			var suitId = (int)param;
			var Param = Garrevex.DataInstance<Garrevex.Tab_MaiDianSuit>.Instance.GetDataById(suitId);
			if (Param == null) return;
			effectObj.transform.parent.localPosition = new Vector3(Param.XOffSet, Param.YOffSet, 0);
			effectObj.transform.parent.localScale = new Vector3(Param.ModelScale, Param.ModelScale, Param.ModelScale);
		}
	}

	private void OnLoadLongHunFinish(UnityEngine.GameObject effectObj, object param)
	{
		if (effectObj != null)
		{
			var suitId = (int)param;
			var Param = Garrevex.DataInstance<Garrevex.Tab_MaiDianSuit>.Instance.GetDataById(suitId);
			if (Param == null) return;
			effectObj.transform.localPosition = new Vector3(Param.XOffSet, Param.YOffSet, 0);
			effectObj.transform.localScale = new Vector3(Param.ModelScale, Param.ModelScale, Param.ModelScale);
		}
	}

	//靈仆坐骑父物件
	private GameObject m_MaiDianModelParent1;
	private GameObject m_MaiDianModelParent2;
	/// <summary>
	/// Each parent is emptied only when it has children. Its UIModel path is blanked at the same
	/// time as the children are destroyed.
	/// </summary>
	private void ClearMaiDianModelParent()
	{
		if (m_MaiDianModelParent1.transform.childCount > 0)
		{
			CheckAndAddComp<UIModel>(m_MaiDianModelParent1).m_strPath = "";
			NGUITools.DestroyChildren(m_MaiDianModelParent1.transform);
		}

		if (m_MaiDianModelParent2.transform.childCount> 0)
		{
			CheckAndAddComp<UIModel>(m_MaiDianModelParent2).m_strPath = "";
			NGUITools.DestroyChildren(m_MaiDianModelParent2.transform);
		}
	}

	/// <summary>
	/// Returns false and logs when the id has no table row, before any widget changes. On success
	/// it fills m_SoulNameLabel and shows m_SoulInfo, which ShowWarPetModel shares. Only
	/// RankTypeItemBtnOnClick hides these again, when a new main category is picked.
	/// </summary>
	private bool ShowStarSoulModel(int id)
	{
		// 靈仆图鉴
		Tab_StarSoulUnitBase starSoulUnitBase = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(id);
		if (null == starSoulUnitBase)
		{
			LogModule.ErrorLog("拿不到靈仆數據,id:" + id);
			return false;
		}
		UIManager.SetLabel(m_SoulNameLabel, starSoulUnitBase.Name);
		m_SoulInfo.gameObject.SetActive(true);

		return fakeObj.initFakeObject(starSoulUnitBase.RankFakeObjID,
										GameManager.gameManager.ActiveScene.FakeObjTrans,
										GameDefine_Globe.EFakeObjType.MainPlayer,
										-1, -1, -1, -1, -1, -1, -1,
										EFakeObjActivityAvatarType.Type_UIShow,
										LoadModelFinish,
										null,
										-1,-1, 
										MODEL_BG_TYPE.NONE,
										RENDER_MODE.RDTEX);
	}

	/// <summary>
	/// Same flow as ShowStarSoulModel, reading Tab_WarPetBase instead.
	/// </summary>
	private bool ShowWarPetModel(int id)
	{
		// 戰寵图鉴
		Tab_WarPetBase warPetBase = DataInstance<Tab_WarPetBase>.Instance.GetDataById(id);
		if (null == warPetBase)
		{
			LogModule.ErrorLog("拿不到戰寵數據,id:" + id);
			return false;
		}
		UIManager.SetLabel(m_SoulNameLabel, warPetBase.Name);
		m_SoulInfo.gameObject.SetActive(true);

		return fakeObj.initFakeObject(warPetBase.RankFakeObjID, 
										GameManager.gameManager.ActiveScene.FakeObjTrans,
										GameDefine_Globe.EFakeObjType.MainPlayer,
										-1, -1, -1, -1, -1, -1, -1,
										EFakeObjActivityAvatarType.Type_UIShow,
										LoadModelFinish,
										null,
										-1,-1,
										MODEL_BG_TYPE.NONE,
										RENDER_MODE.RDTEX);
	}

	/// <summary>
	/// Fills m_PetName and shows m_PetInfo. It does not write m_PetLevel.
	/// </summary>
	private bool ShowHorseModel(long guid, int id)
	{
		Tab_PetMount horseBase = DataInstance<Tab_PetMount>.Instance.GetDataById(id);
		if (null == horseBase)
		{
			LogModule.ErrorLog("拿不到坐騎數據,id:" + id);
			return false;
		}
		UIManager.SetLabel(m_PetName, horseBase.Name);
		m_RankList.Find(a => a.Guid == guid);

		m_PetInfo.SetActive(true);
		return fakeObj.initFakeObject(horseBase.RankFakeObjID,
									GameManager.gameManager.ActiveScene.FakeObjTrans,
									GameDefine_Globe.EFakeObjType.MainPlayer,
									-1, -1, -1, -1, -1, -1, -1,
									EFakeObjActivityAvatarType.Type_UIShow,
									LoadModelFinish,
									null,
									-1,-1, 
									MODEL_BG_TYPE.NONE,
									RENDER_MODE.RDTEX);
	}

	/// <summary>
	/// Hides both the texture and the model. Used on an empty list, on a failed load and when
	/// closing.
	/// </summary>
	private void ClearFakeObjects()
	{
		renderTex.gameObject.SetActive(false);
		fakeObj.HideFakeObj(true);
	}

	/// <summary>
	/// A negative value hides the widget. Example: RefreshRank passes -1 for an empty list, and
	/// UpdateRankPlayerInof does the same on a failed load.
	/// </summary>
	private void UpdateCombatPower(long combatPower)
	{
		if (combatPowerShow == null)
		{
			return;
		}
		combatPowerShow.SetCombat(combatPower);
		combatPowerShow.gameObject.SetActive(combatPower >= 0);
	}

	/// <summary>
	/// Handler for Event_UpdateRankList. An nType with no table row returns right after the scroll
	/// reset and leaves the old list in place. Rank 19 gets its own pair of column headers; every
	/// other rank gets another pair.
	/// </summary>
	private void RefreshRank(int nType, List<WELTATRORankUnit> vList)
	{
		//列表刷新先回到顶端
		m_RankWrapContentHelp.ResetScroll();

		m_RankBase = DataInstance<Tab_RankBase>.Instance.GetDataById(nType);
		if (null == m_RankBase)
		{
			return;
		}

		// 战力/排名类型
		if (m_RankBase.ID == 19)
		{
			// 个人职业
			m_OtherLabel2.text = StrDictionary.GetClientDictionaryString(1662371);
			// 等级
			m_OtherLabel3.text = StrDictionary.GetClientDictionaryString(1662372);
		}
		else
		{
			// 战力
			m_OtherLabel2.text = StrDictionary.GetClientDictionaryString(1662373);
			// 排名
			m_OtherLabel3.text = StrDictionary.GetClientDictionaryString(1662374);
		}

		// 名次
		m_OhterLabel.text = m_RankBase.Name;
		// 名次
		m_MyDesLabel.text = m_RankBase.Name + "：";

		m_RankList = vList;
		if (null == vList || vList.Count == 0)
		{
			m_RankWrapContentHelp.Refresh(0);
			m_Other.text = "0";
		}
		else
		{
			// CheckMySelf removes the player's own row before rows are counted. Example: 51
			// entries with ShowNum 50 leave 50 rows, and min(50, 50) renders 50.
			CheckMySelf();
			int rankIdx = m_RankList.Count <= m_RankBase.ShowNum ? m_RankList.Count : m_RankBase.ShowNum;
			m_RankWrapContentHelp.Refresh(rankIdx);
		}

		// This check runs after CheckMySelf. A list holding only the player's own row is now
		// empty, so it clears the preview and hides the combat root.
		if (m_RankList == null || m_RankList.Count == 0)
		{
			UpdateCombatPower(-1);
			ClearFakeObjects();
			combatShowRoot.SetActive(false);

			return;
		}

		if (m_SelectRankType != null)
		{
			// Main categories whose ChartTypeData.ID is 3 or 4 hide the combat power area.
			bool isHide = m_SelectRankType.ChartTypeData.ID == 3 || m_SelectRankType.ChartTypeData.ID == 4;
			combatShowRoot.SetActive(!isHide);
		}
	}

	/// <summary>
	/// Assumes a non-empty m_RankList. For rank 19 it picks the entry whose Guid equals
	/// PlayerDataPool.GuildId, and falls back to the last entry. Every other rank takes the last
	/// entry. nMyRank is then the 1-based position of the matching Guid in the remaining list, and
	/// 0 means not listed. There is no break, so the last match wins.
	/// </summary>
	private void CheckMySelf()
	{
		// 取出排行榜的【玩家自己】信息
		m_MySelfRank = null;
		var nMyRank = 0;

		var rankID = GameManager.gameManager.RankManager.CacheRankeBaseId;
		if (rankID == 19)
		{
			//如果玩家榜存在玩家的國籍Id
			if (GameManager.gameManager.PlayerDataPool.GuildId == -1)
			{
				//玩家沒有國家Id,榜上的數據是玩家沒有國家的幻影國
				m_MySelfRank = m_RankList[m_RankList.Count - 1];
			}
			//反之去查找榜上有沒有國家Id的幻影國
			else
			{
				//遍歷榜上數據是否有國家Id
				for (int i = 0; i < m_RankList.Count; i++)
				{
					if (m_RankList[i].Guid == GameManager.gameManager.PlayerDataPool.GuildId)
					{
						m_MySelfRank = m_RankList[i];
						break;
					}
				}

				//如果沒有查找到國家Id對應的數據,則使用沒有國家的幻影國
				if (m_MySelfRank == null)
				{
					m_MySelfRank = m_RankList[m_RankList.Count - 1];
				}
			}
		}
		else
		{
			//玩家自己在隊榜尾
			m_MySelfRank = m_RankList[m_RankList.Count - 1];
		}
		if (m_MySelfRank != null)
		{
			// 天榜排除
			m_DianFengLvl.SetActive(false);
			m_RankList.RemoveAt(m_RankList.Count - 1);

			long nGuildId = -1;
			if (rankID == 19)
			{
				nGuildId = m_MySelfRank.Guid;
			}
			else
			{
				// Outside rank 19, the main player's GUID is converted to long to compare with
				// each row's Guid.
				nGuildId = System.Convert.ToInt64(ObjManager.Instance.MainPlayer.GUID);
			}

			// 查询玩家自己的排名
			for (int i = 0; i < m_RankList.Count; i++)
			{
				if (m_RankList[i].Guid == nGuildId)
				{
					nMyRank = i + 1;
				}
			}

			// 玩家自己未上榜
			if (0 == nMyRank)
			{
				m_MyRank.text = StrDictionary.GetClientDictionaryString(1662375);
			}
			else
			{
				// 其他玩家
				m_MyRank.text = nMyRank.ToString();
			}

			// -62 is the default x of the value label. Some branches below move it: -55 for rank
			// 2, -90 for a found tower, -75 for no mount.
			m_Other.transform.localPosition = new Vector3(-62, 0, 0);
			if (m_MySelfRank.IntParam1Specified)
			{
				if (1 == rankID)
				{
					// 等阶排行
					var tab = DataInstance<Tab_AdvancedBase>.Instance.GetDataById(m_MySelfRank.IntParam1);
					if (tab != null)
					{
						// 境界名
						m_Other.text = tab.Name;
					}
				}
				else if (2 == rankID)
				{
					// 天榜等阶
					var nTianBSLvl = 350;
					// Example: IntParam1 362 shows "12" and turns on m_DianFengLvl, while 350
					// shows "350" without it.
					if (m_MySelfRank.IntParam1 > nTianBSLvl)
					{
						m_Other.text = "" + (m_MySelfRank.IntParam1 - nTianBSLvl);

						m_DianFengLvl.SetActive(true);
					}
					else
					{
						// 等级
						m_Other.text = "" + m_MySelfRank.IntParam1;
					}
					m_Other.transform.localPosition = new Vector3(-55, 0, 0);
				}
				else if (19 == rankID)
				{
					// 幻影国
					m_Other.text = "" + (m_MySelfRank.IntParam1 >= 0 ? (uint)m_MySelfRank.IntParam1 : 0);
				}
				else if (8 == rankID)
				{
					// 爬塔
					if (m_MySelfRank.IntParam1 == 1008)
					{
						m_Other.text = StrDictionary.GetClientDictionaryString(1662367);
						//已通关天之塔200层
					}
					else
					{
						var tab = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(m_MySelfRank.IntParam1);
						if (tab != null)
						{
							m_Other.text = tab.RankTowerName + tab.Name;
							m_Other.transform.localPosition = new Vector3(-90, 0, 0);
						}
						else
						{
							m_Other.text = StrDictionary.GetClientDictionaryString(1662368);
						}
					}
				}
				else if (22 == rankID)
				{
					// 穿戴坐骑
					if (m_MySelfRank.IntParam1 <= 0)
					{
						m_Other.text = StrDictionary.GetClientDictionaryString(1662369);
						//无坐骑上阵
						m_Other.transform.localPosition = new Vector3(-75, 0, 0);
					}
					else
					{
						m_Other.text = StrDictionary.GetClientDictionaryString(2110006, m_MySelfRank.IntParam1);
						//数量
					}
				}
				else if (20 == rankID)
				{
					//阴界伤害值排行
					m_Other.text = Utils.GetBigValueStringByRank(m_MySelfRank.LongParam1);
				}
				else if (0 == rankID)
				{
					//战力
					m_Other.text = Utils.GetCombatString(m_MySelfRank.LongParam1);
				}
				else if (25 == rankID ||
					26 == rankID)
				{
					Tab_JuLingCSbase tab = DataInstance<Tab_JuLingCSbase>.Instance.GetDataById(m_MySelfRank.IntParam1);
					if (tab != null)
					{
						m_Other.text = tab.RankDesc;
					}
					else
					{
						m_Other.text = StrDictionary.GetClientDictionaryString(1662368);
					}
				}
				else if (29 == rankID)
				{
					m_Other.text = m_MySelfRank.IntParam1.ToString();
				}
				else
				{
					m_Other.text = m_MySelfRank.IntParam1.ToString();
				}
			}
			else
			{
				if (19 == rankID)
				{
					// 幻影国
					m_Other.text = "" + (m_MySelfRank.IntParam1 >= 0 ? (uint)m_MySelfRank.IntParam1 : 0);
				}
			}

			// 个人职业
			if (19 == rankID)
			{
				// 等级 
				if (m_MenPeiIcon.gameObject.activeSelf)
				{
					m_MenPeiIcon.gameObject.SetActive(false);
				}

				//显示职业-等级
				int nJob = m_MySelfRank.IntParam2 < 0 ? 0 : m_MySelfRank.IntParam2;
				int nLvl = m_MySelfRank.IntParam3 < 0 ? 0 : m_MySelfRank.IntParam3;
				m_MenPai.text = nJob.ToString() + "-" + nLvl.ToString();
			}
			//主角靈仆
			else if (23 == rankID)
			{
				if (!m_MenPeiIcon.gameObject.activeSelf)
				{
					m_MenPeiIcon.gameObject.SetActive(true);
				}

				//專精
				m_MenPeiIcon.spriteName = m_professionIcons[GameManager.gameManager.PlayerDataPool.ChangeJobId / 10 - 1];

				Tab_ChangeJobBase _tempTabClass = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(m_MySelfRank.IntParam3);
				if (_tempTabClass != null)
				{
					m_MenPai.text = _tempTabClass.MenPaiName;
				}
			}
			else
			{
				if (!m_MenPeiIcon.gameObject.activeSelf)
				{
					m_MenPeiIcon.gameObject.SetActive(true);
				}

				// Index is IntParam2/10 - 1. Example: 20 gives index 1, "role_02". Values from 10
				// to 49 stay within the four icons.
				m_MenPeiIcon.spriteName = m_professionIcons[m_MySelfRank.IntParam2 / 10 - 1];
				// 门派名称
				Tab_ChangeJobBase _tempTabClass = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(m_MySelfRank.IntParam2);
				if (_tempTabClass != null)
				{
					m_MenPai.text = _tempTabClass.MenPaiName;
				}
			}

			if (m_MySelfRank.StrParam1Specified)
			{
				// 其他玩家
				m_MyName.text = m_MySelfRank.StrParam1;
			}
			else
			{
				if (19 == rankID)
				{
					// 幻影国
					m_MyName.text = StrDictionary.GetClientDictionaryString(1662370);
				}
			}
			//只显示自己，名国排行
			m_MyName.gameObject.SetActive(false);
		}

		// 头衔等阶1~10
		m_MyTitle.spriteName = UITool.GetJingJieSprite(m_MySelfRank.IntParam4);

		// VIP等级
		if (m_MySelfRank.VipLvl > 0)
		{
			m_MyVipLvl.text = "V" + m_MySelfRank.VipLvl;
		}
		else
		{
			m_MyVipLvl.text = string.Empty;
		}

		//排名icon
		if (nMyRank > 0 && nMyRank < 4)
		{
			m_MyRank.text = string.Empty;

			m_MyRankIcon.gameObject.SetActive(true);
			m_MyRankIcon.spriteName = m_NumIcons[nMyRank - 1];
		}
		else
		{
			m_MyRankIcon.gameObject.SetActive(false);
			m_MyRankIcon.spriteName = m_NumIcons[0];
		}

		// This runs after the branches above, so the faction icon ends hidden even where they
		// turned it on and set its sprite.
		m_MenPeiIcon.gameObject.SetActive(false);
	}

	private string[] m_NumIcons = { "paiming_01", "paiming_02", "paiming_03" };
	private string[] m_professionIcons = { "role_01", "role_02", "role_03", "role_04" };

	/// <summary>
	/// nIndex indexes m_RankList directly. Each time row 0 is rendered, its ClickRankBtn is called,
	/// so the top entry is clicked without user input.
	/// </summary>
	private void OnRenderWrapContentRank(GameObject vObj, int nIndex)
	{
		if (null == m_RankList || m_RankList.Count == 0)
		{
			return;
		}

		RankItem item = this.CheckAndAddComp<RankItem>(vObj);
		item.InitItem(m_RankList[nIndex], nIndex);

		if (nIndex == 0)
		{
			item.ClickRankBtn();
		}
	}

	// 获取排行榜介面内容
	private List<Tab_RankType> GetRankTypeList()
	{
		// Copies every table row, in table order, into a new list. Adding to or removing from the
		// result leaves ListData as it is.
		List<Tab_RankType> rankTypeList = DataInstance<Tab_RankType>.Instance.ListData;
		List<Tab_RankType> returnValue = new List<Tab_RankType>();
		for (var i = 0; i < rankTypeList.Count; i++)
		{
			returnValue.Add(rankTypeList[i]);
		}
		return returnValue;
	}

	/// <summary>
	/// Selects the first main category whose RankIDList holds the cached id, or index 0 if none
	/// does. It then scrolls the column: indices 0 to 5 give 0, 6 to 8 give 162, and higher ones
	/// give (index-8)*cellHeight. Example: index 10 with cellHeight 66 gives 132. The rest is
	/// handed to CacheJumpRankData.
	/// </summary>
	private void InitRankType()
	{
		GameObject jumpRankDataItem = null;
		int selectIndex = 0;
		for (var index = 0; index < m_MainGrid.transform.childCount; index++)
		{
			jumpRankDataItem = m_MainGrid.transform.GetChild(index).gameObject;
			var chartTypeData = this.CheckAndAddComp<RankTypeItem>(jumpRankDataItem).ChartTypeData;
			var tempRankIDList = chartTypeData.RankIDList;
			if (tempRankIDList.Contains(GameManager.gameManager.RankManager.CacheRankeBaseId))
			{
				tempRankIDList.Find(x => x == GameManager.gameManager.RankManager.CacheRankeBaseId);
				selectIndex = index;
				break;
			}
		}

		var child = m_MainGrid.transform.GetChild(selectIndex).gameObject;
		this.CheckAndAddComp<RankTypeItem>(child).SetSelectTrue();

		//右边列表打开后，重新设置坐标
		var targetY = 0;
		if (selectIndex >= 0 && selectIndex <= 5)
		{
			targetY = 0;
		}
		else if (selectIndex >= 6 && selectIndex <= 8)
		{
			targetY = 162;
		}
		else
		{
			targetY = (selectIndex - 8 > 0 ? selectIndex - 8 : 0) * (int)m_MainGrid.cellHeight;
		}
		SpringPanel.Begin(m_TypeScrollView.gameObject, new Vector3(0, targetY, 0f), 20f);
		CacheJumpRankData(child, selectIndex);
	}

	/// <summary>
	/// Hides existing children, then gets or creates one RankTypeItem per table row and binds its
	/// click handler. Grid and scroll positions are reset afterwards.
	/// </summary>
	private void UpdateRankTypeList()
	{
		NGUITools.HideChildren(m_MainGrid, itemRoot01);

		List<Tab_RankType> rankTypeList = GetRankTypeList();
		if (rankTypeList != null && rankTypeList.Count > 0)
		{
			for (var index = 0; index < rankTypeList.Count; index++)
			{
				GameObject rankTypeObj = NGUITools.GetChild(m_MainGrid.gameObject, itemRoot01, m_RankTypeObj);
				var infoItem = this.CheckAndAddComp<RankTypeItem>(rankTypeObj);
				infoItem.IninItem(rankTypeList[index], index);

				UIEventListener.Get(rankTypeObj).onClick = RankTypeItemBtnOnClick;
			}
		}
		m_MainGrid.Reposition();
		m_TypeScrollView.ResetPosition();
	}

	/// <summary>
	/// Mirrors RankTypeItemBtnOnClick for the opening selection. It plays no sound and leaves the
	/// soul and mount panels as they are. It also keeps the cached rank when that rank belongs to
	/// this category.
	/// </summary>
	private void CacheJumpRankData(GameObject go, int nIndex)
	{
		SetRankTypeSelectFalse();
		NGUITools.HideChildren(m_SubGrid, itemRoot02);

		RankTypeItem rankType = this.CheckAndAddComp<RankTypeItem>(go);
		rankType.SetSelectTrue();

		for (int i = 0; i < m_MainGrid.transform.childCount; i++)
		{
			GameObject child = m_MainGrid.transform.GetChild(i).gameObject;
			if (child != go)
			{
				this.CheckAndAddComp<RankTypeItem>(child).UpArrow();
			}
		}

		if (m_SelectRankType != null && m_SelectRankType == rankType)
		{
			if (m_SelectRankType.Selected)
			{
				m_SelectRankType.Selected = false;
				m_SelectRankType.SetSelectTrue(true);

			}
			else
			{
				m_SelectRankType = rankType;
				m_SelectRankType.Selected = true;
				m_SelectRankType.SetSelectTrue();
				m_MainGrid.Reposition();
			}
		}
		else
		{
			m_SelectRankType = rankType;
			rankType.Selected = false;
			rankType.DownArrow();
			m_MainGrid.Reposition();

			if (rankType.ChartTypeData != null)
			{
				if (rankType.ChartTypeData.RankIDList[0] != -1)
				{
					if (GameManager.gameManager.RankManager.CacheRankeBaseId != 0)
					{
						// IndexOf returns -1 for a rank outside this category, and Mathf.Max turns
						// that into the first entry. Example: RankIDList [5,6,-1] with cached 6
						// requests 6, while cached 9 requests 5.
						var tabSelect = DataInstance<Tab_RankBase>.Instance.GetDataById(rankType.ChartTypeData.RankIDList[Mathf.Max(0, rankType.ChartTypeData.RankIDList.IndexOf(GameManager.gameManager.RankManager.CacheRankeBaseId))]);
						if (tabSelect != null)
						{
							GameManager.gameManager.RankManager.GetRankList(tabSelect.ID, 0);
							GameManager.gameManager.RankManager.CacheRankeBaseId = tabSelect.ID;
						}
					}
					else
					{
						var tab = DataInstance<Tab_RankBase>.Instance.GetDataById(rankType.ChartTypeData.RankIDList[0]);
						if (tab != null)
						{
							GameManager.gameManager.RankManager.GetRankList(tab.ID, 0);
							GameManager.gameManager.RankManager.CacheRankeBaseId = tab.ID;
						}
					}
				}


				// Reading index 1 requires RankIDList to hold at least two entries. -1 there means
				// the category has no sub list.
				if (rankType.ChartTypeData.RankIDList[1] != -1)
				{
					AddAndProcessCoroutine(DelayCall());
				}
			}
		}
	}

	// 右侧类型的点击
	private void RankTypeItemBtnOnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		SetRankTypeSelectFalse();
		NGUITools.HideChildren(m_SubGrid, itemRoot02);

		RankTypeItem rankType = this.CheckAndAddComp<RankTypeItem>(go);
		rankType.SetSelectTrue();

		for (int i = 0; i < m_MainGrid.transform.childCount; i++)
		{
			GameObject child = m_MainGrid.transform.GetChild(i).gameObject;
			if (child != go)
			{
				this.CheckAndAddComp<RankTypeItem>(child).UpArrow();
			}
		}

		if (m_SelectRankType != null && m_SelectRankType == rankType)
		{
			if (m_SelectRankType.Selected)
			{
				m_SelectRankType.Selected = false;
				m_SelectRankType.SetSelectTrue(true);
			}
			else
			{
				m_SelectRankType.Selected = true;
				m_SelectRankType.SetSelectTrue();
				m_MainGrid.Reposition();
				// When the last category in the column is re-selected, the column scrolls to y 78.
				if (m_SelectRankType.Index + 1 == m_MainGrid.transform.childCount)
				{
					SpringPanel.Begin(m_TypeScrollView.gameObject, new Vector3(0f, 78, 0f), 20f);
				}
			}
		}
		else
		{
			//排除坐骑与靈仆
			m_SoulInfo.gameObject.SetActive(false);
			m_PetInfo.gameObject.SetActive(false);

			m_SelectRankType = rankType;
			rankType.Selected = false;
			rankType.DownArrow();
			m_MainGrid.Reposition();

			if (rankType.ChartTypeData != null)
			{
				if (rankType.ChartTypeData.RankIDList[0] != -1)
				{
					var tab = DataInstance<Tab_RankBase>.Instance.GetDataById(rankType.ChartTypeData.RankIDList[0]);
					if (tab != null)
					{
						// The ranked items' cache is reset before the new list is requested.
						RankItem.resetCacheID();

						GameManager.gameManager.RankManager.GetRankList(tab.ID, 0);
						GameManager.gameManager.RankManager.CacheRankeBaseId = tab.ID;
					}
				}

				if (rankType.ChartTypeData.RankIDList[1] != -1)
				{
					AddAndProcessCoroutine(DelayCall());
				}
			}
		}
	}

	private void ResetPosition()
	{
		m_MainGrid.RepositionNow = true;
	}

	/// <summary>
	/// Row heights used by DelayCall to place the sub grid and push later categories down.
	/// </summary>
	private const int MAIN_GRID_HEIGHT = 66;
	private const int SUB_GRID_HEIGHT = 57;
	/// <summary>
	/// Yields once, then builds one sub item per valid id in the chosen category's RankIDList. Only
	/// index 0 is marked selected, matching the list the click handlers request. Ids of -1, and ids
	/// without a table row, are skipped.
	/// </summary>
	IEnumerator DelayCall()
	{
		yield return 5;
		if (m_SelectRankType != null && m_SelectRankType.ChartTypeData != null &&
			m_SelectRankType.ChartTypeData.RankIDList != null)
		{
			List<int> rankIDList = m_SelectRankType.ChartTypeData.RankIDList;
			// 子级列表
			var itemCount = 0;
			for (int i = 0; i < rankIDList.Count; i++)
			{
				if (rankIDList[i] != -1)
				{
					var tab = DataInstance<Tab_RankBase>.Instance.GetDataById(rankIDList[i]);
					if (tab != null)
					{
						itemCount++;

						GameObject subRankType = NGUITools.GetChild(m_SubGrid.gameObject, itemRoot02, m_RankTypeSubObj);
						RankTypeSubItem rankTypeSubItem = this.CheckAndAddComp<RankTypeSubItem>(subRankType);
						rankTypeSubItem.InitItem(tab);
						if (i == 0)
						{
							rankTypeSubItem.SetSelectTrue();
						}

						UIEventListener.Get(subRankType).onClick = RankTypeSubBtnOnClick;
					}
				}
			}
			m_SubGrid.Reposition();

			// 设置父级位置
			m_SubGrid.transform.localPosition = m_SelectRankType.transform.parent.localPosition + new Vector3(0, (m_SelectRankType.Index + 1) * -MAIN_GRID_HEIGHT, 0);

			// 其他父级的位置
			float nChaPos = itemCount * SUB_GRID_HEIGHT + 10;
			if (m_SelectRankType.Index + 1 == m_MainGrid.transform.childCount)
			{
				// The chosen item is last, so nothing lies below it to move, and the column
				// scrolls instead. Example: three sub items scroll to (3+1)*57+37 = 265.
				SpringPanel.Begin(m_TypeScrollView.gameObject, new Vector3(0, (itemCount + 1) * SUB_GRID_HEIGHT + 37, 0f), 20f);
			}
			else
			{
				for (int i = m_SelectRankType.Index + 1; i < m_MainGrid.transform.childCount; i++)
				{
					m_MainGrid.transform.GetChild(i).transform.localPosition -= new Vector3(0, nChaPos, 0);
				}
			}
		}
	}

	// 右侧子类型的点击
	private void RankTypeSubBtnOnClick(GameObject go)
	{
		// Selecting a sub item changes only the sub grid's highlights and the requested list. The
		// main category stays as it is.
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		SetRankTypeSubSelectFalse();
		RankTypeSubItem rankType = this.CheckAndAddComp<RankTypeSubItem>(go);
		rankType.SetSelectTrue();
		// Clears the remembered row guid before the new list arrives.
		RankItem.lastSelectGuid = -1;
		if (rankType.ChartBaseData != null)
		{
			RankItem.resetCacheID();

			GameManager.gameManager.RankManager.GetRankList(rankType.ChartBaseData.ID, 0);
			GameManager.gameManager.RankManager.CacheRankeBaseId = rankType.ChartBaseData.ID;
		}
	}

	private void SetRankTypeSelectFalse()
	{
		// Clears highlights on every main category. The Event_SetRankTypeSelectFalse event also
		// calls this.
		if (m_MainGrid.transform.childCount != 0)
		{
			for (int i = 0; i < m_MainGrid.transform.childCount; i++)
			{
				GameObject child = m_MainGrid.transform.GetChild(i).gameObject;
				this.CheckAndAddComp<RankTypeItem>(child).SetSelectFalse();
			}
		}
	}

	private void SetRankTypeSubSelectFalse()
	{
		// Clears highlights on every sub item. The Event_SetRankTypeSubSelectFalse event also
		// calls this.
		if (m_SubGrid.transform.childCount != 0)
		{
			for (int i = 0; i < m_SubGrid.transform.childCount; i++)
			{
				GameObject child = m_SubGrid.transform.GetChild(i).gameObject;
				this.CheckAndAddComp<RankTypeSubItem>(child).SetSelectFalse();
			}
		}
	}

	// 设置小红点关闭
	private void SetSearchNoticeFalse()
	{
		// Handlers for the search red-dot events. SetActive is only called when the state actually
		// changes.
		if (m_SearchNotice.activeSelf)
		{
			m_SearchNotice.SetActive(false);
		}
	}

	// 设置小红点开启
	private void SetSearchNoticeTrue()
	{
		if (!m_SearchNotice.activeSelf)
		{
			m_SearchNotice.SetActive(true);
		}
	}

	// 关闭
	public void CloseUIBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
		// The cached id is reset to -1 right after closing, so the next Start requests list 0 and
		// opens the first category.
		UIManager.CloseUI(134);

		//异常错误情况下手动恢复
		GameManager.gameManager.RankManager.CacheRankeBaseId = -1;

		ClearFakeObjects();
	}
	#endregion
}
