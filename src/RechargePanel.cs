/*
 * Builds the recharge product list from Tab_RMB rows and starts a payment when a product is
 * tapped. Awake binds attribute-list objects and fills the grid through Init. It then registers
 * four handlers: two refresh the currency labels, one hides daily present markers, and one
 * rebuilds the list when first-recharge data arrives. OnDestroy unregisters the same four. Init
 * reuses grid children by position, fades them in and adds separators to the scroll view. A tap
 * selects the item and passes its row to Utils.Pay.
 */
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

public class RechargePanel : ComponentBase
{
	private static string EFFECT_GROUP_NAME = "RechargePanelEffect";

	public UILabel m_yuanBaoLabel;

	public UILabel m_bindYuanBaoLabel;

	public UIGrid m_grid;

	/// <summary>
	/// Products shown by the last Init, in grid order; StartTween and UpdateFirstBuyFlag walk this
	/// list.
	/// </summary>
	private List<ProductItem> m_lstLineOne;

	/// <summary>
	/// Last tapped item; only it keeps its selected state.
	/// </summary>
	private ProductItem m_currentSelectItem;

	private const int BUY_DAILY_PRODUCT_DELAY = 180;

	private GameObject m_rmbPrefabGo;

	private GameObject m_effectRoot;

	private GameObject m_SpriteInfo;

	private UIScrollView m_ScrollView;

	private GameObject m_BottomDes;

	private List<GameObject> m_lstSprite = new List<GameObject>();

	private static PlayerData PlayerData => GameManager.gameManager.PlayerDataPool;

	public override void Awake()
	{
		m_lstLineOne = new List<ProductItem>();
		SetAttributes();
		Init();
		// Handlers are registered once from Awake, not on every enable. The two Set calls fill the
		// labels at once instead of waiting for the first update event.
		HandelOnEnable();
	}

	public void HandelOnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateYuanBao, SetYuanBao);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBindYuanBao, SetBindYuanBao);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, UpdateFirstBuyFlag);
		CEventManager.Instance.RegisterEvent(EEventType.Event_FirstRechargeData, Init);
		SetYuanBao();
		SetBindYuanBao();
	}

	public override void OnDestroy()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateYuanBao, SetYuanBao);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBindYuanBao, SetBindYuanBao);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateRechargeFirstBuyFlag, UpdateFirstBuyFlag);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_FirstRechargeData, Init);
		EffectManager.Instance.RemoveByGroupName(EFFECT_GROUP_NAME);
	}

	private void SetAttributes()
	{
		AttributeList attrList = GetAttrList();
		m_yuanBaoLabel = attrList.m_lstLabel[0];
		m_bindYuanBaoLabel = attrList.m_lstLabel[1];
		m_grid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
		m_rmbPrefabGo = attrList.m_lstGameObj[1];
		m_effectRoot = attrList.m_lstGameObj[2];
		m_SpriteInfo = attrList.m_lstGameObj[3];
		m_ScrollView = attrList.m_lstGameObj[4].GetComponent<UIScrollView>();
		// Find returns null when Bottom/Sprite is missing, and reading gameObject then throws.
		m_BottomDes = transform.Find("Bottom/Sprite").gameObject;
		m_BottomDes.SetActive(value: false);
	}

	public void Init()
	{
		if (m_lstLineOne == null)
		{
			m_lstLineOne = new List<ProductItem>();
		}
		// Init also runs through Event_FirstRechargeData, so the list is cleared and rebuilt each
		// time.
		m_lstLineOne.Clear();
		List<Tab_RMB> listData = DataInstance<Tab_RMB>.Instance.ListData;
		int num = 0;
		for (int i = 0; i < listData.Count; i++)
		{
			// A row is kept only if ShopId is 0, YuanBao is positive, the product id is neither
			// empty nor "Nil", and the level and VIP limits are -1 or reached. ChannelType must
			// also be -1, or 1 when Utils.IsLyX7 is true, or any other value when it is false.
			if (listData[i].ShopId == 0 && listData[i].YuanBao > 0 && (listData[i].ChannelType == -1 || (listData[i].ChannelType == 1 && Utils.IsLyX7()) || (listData[i].ChannelType != 1 && !Utils.IsLyX7())) && !string.IsNullOrEmpty(listData[i].PlatformProductId) && !listData[i].PlatformProductId.Equals("Nil") && (listData[i].ShowLevelLimit == -1 || listData[i].ShowLevelLimit <= GameManager.gameManager.PlayerDataPool.AttrData.Level) && (listData[i].ShowVipLimit == -1 || listData[i].ShowVipLimit <= GameManager.gameManager.PlayerDataPool.VipLvl))
			{
				GameObject gameObject;
				// Grid children are reused by position, and a new one is added only when they run
				// out; with 5 children, the sixth match adds one.
				if (num + 1 > m_grid.transform.childCount)
				{
					gameObject = NGUITools.AddChild(m_grid.gameObject, m_rmbPrefabGo);
				}
				else
				{
					gameObject = m_grid.transform.GetChild(num).gameObject;
				}
				// Names run 1, 2, 3 in display order. Alpha starts at 0 so StartTween can fade
				// each item in.
				gameObject.name = (num + 1).ToString();
				gameObject.SetActive(value: true);
				gameObject.GetComponent<UIWidget>().alpha = 0f;
				Tab_RMB tab_RMB = listData[i];
				UIEventListener.Get(gameObject).onClick = ProductItemOnClickSound;
				ProductItem productItem = CheckAndAddComp<ProductItem>(gameObject);
				productItem.m_rmbData = tab_RMB;
				productItem.OnInitData(tab_RMB, num);
				m_lstLineOne.Add(productItem);
				num++;
			}
		}
		// Children left over from an earlier, longer list are hidden rather than destroyed.
		for (int j = num; j < m_grid.transform.childCount; j++)
		{
			m_grid.transform.GetChild(j).gameObject.SetActive(value: false);
		}
		m_grid.Reposition();
		CreateSpriteList(num);
		StartTween();
	}

	private void CreateSpriteList(int childCount)
	{
		for (int k = 0; k < m_lstSprite.Count; k++)
		{
			if (m_lstSprite[k] != null)
			{
				UnityEngine.Object.Destroy(m_lstSprite[k]);
			}
		}
		m_lstSprite.Clear();
		// The first 8 items get no separator, and each further group of up to 4 gets one. With 17
		// items, 9 remain; 9 / 4 is 2 remainder 1, so 3 separators are added.
		int num = childCount - 8;
		if (num <= 0)
		{
			return;
		}
		int num2 = num / 4;
		if (num % 4 > 0)
		{
			num2++;
		}
		if (num2 <= 0)
		{
			return;
		}
		for (int i = 0; i < num2; i++)
		{
			// Separators from an earlier call are removed above before new ones are added.
			GameObject gameObject = NGUITools.AddChild(m_ScrollView.gameObject, m_SpriteInfo);
			m_lstSprite.Add(gameObject);
			gameObject.SetActive(value: true);
			// Separators are spaced 253 apart, at y = -410, -663 and -916 for i = 0, 1, 2.
			gameObject.transform.localPosition = new Vector3(5f, -253 * (i + 1) - 157);
		}
	}

	private static int GetMissionMD(EMissionDataId eMissionDataId)
	{
		return GameManager.gameManager.MissionManager.Missions.GetMissionDataById(eMissionDataId);
	}

	private void ProductItemOnClick(GameObject vGo)
	{
		ProductItem productItem = CheckAndAddComp<ProductItem>(vGo);
		if (productItem == null)
		{
			LogModule.ErrorLog("vProductItem Is Null.");
			return;
		}
		// Tapping the item already selected skips the deselect, then selects it and buys again.
		if (m_currentSelectItem != null && m_currentSelectItem != productItem)
		{
			m_currentSelectItem.SetSelect(false);
		}
		m_currentSelectItem = productItem;
		m_currentSelectItem.SetSelect(true);
		BuyProduct(m_currentSelectItem);
	}

	private void ProductItemOnClickSound(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		ProductItemOnClick(go);
	}

	private void BuyProductOnClick()
	{
		if (m_currentSelectItem != null)
		{
			if (EnvUtils.IsUNITY_IOS())
			{
				ChanConnector.GetChannelId();
			}
			BuyProduct(m_currentSelectItem);
		}
	}

	private void BuyProduct(ProductItem vProductItem)
	{
		PlayerData playerData = GameManager.gameManager.PlayerDataPool;
		LoginData loginInfo = GameManager.gameManager.LoginInfo;
		Tab_RMB productData = vProductItem.m_rmbData;
		// Integer division: a Price of 60 gives "6", and so does 65. Rows with a positive ShopId
		// pass "1" instead.
		int price = ((productData.ShopId > 0) ? 1 : (productData.Price / 10));
		// The full Price and the divided value go as separate arguments, along with the player's
		// current YuanBao, GUID, level, role name, server and VIP level.
		Utils.Pay(productData.Name, productData.ID, 1, productData.Price, productData.Name, playerData.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), playerData.MainPlayerBaseAttr.Level, playerData.MainPlayerBaseAttr.RoleName, loginInfo.AccData.m_nServerId.ToString(), loginInfo.AccData.m_strServerName, playerData.VipLvl.ToString(), productData.PlatformProductId, productData.ShopId, price.ToString());
	}

	private void SetTweenInfo(ProductItem vProductItem)
	{
		// Alpha is reset before PlayForward so that a repeated Init fades in from transparent
		// again.
		vProductItem.gameObject.GetComponent<UIWidget>().alpha = 0f;
		vProductItem.m_tweenAlpha.enabled = true;
		vProductItem.m_tweenAlpha.PlayForward();
	}

	private void StartTween()
	{
		for (int i = 0; i < m_lstLineOne.Count; i++)
		{
			SetTweenInfo(m_lstLineOne[i]);
		}
	}

	private void SetYuanBao()
	{
		int money_YuanBao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
		m_yuanBaoLabel.text = Utils.GetHpString(money_YuanBao, true);
	}

	private void SetBindYuanBao()
	{
		int money_BindYuanBao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao();
		m_bindYuanBaoLabel.text = Utils.GetHpString(money_BindYuanBao, true);
	}

	/// <summary>
	/// Hides the daily present marker on every listed item whose row ID equals nProductId; an empty
	/// list does nothing.
	/// </summary>
	private void UpdateFirstBuyFlag(int nProductId)
	{
		if (m_lstLineOne != null && m_lstLineOne.Count != 0)
		{
			for (int i = 0; i < m_lstLineOne.Count; i++)
			{
				if (m_lstLineOne[i].m_rmbData.ID == nProductId)
				{
					m_lstLineOne[i].m_dailyPresentContainer.SetActive(value: false);
				}
			}
		}
	}
}
