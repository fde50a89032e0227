/*
 * Draws and drives one exchange row of the collect activity. InitItem fills the row's grid with
 * one box per required item, skipping ids of -1, and then adds a reward box from DropDescID. Index
 * holds the table id that echangeBtn looks up again and sends in CG_ExchangeGift_Req.
 * OnEChangeSuccess recounts backpack items, recolors the counts and toggles the two buttons.
 * CollectLogic calls it on every row when Event_CollectShopEChange fires.
 */
using UnityEngine;
using System;
using Garrevex;
using Games.LogicObj;
using Games.Item;


//全民福利
public class CollectShopItem : ComponentBase
{
	public UIGrid m_GiftGrid;		//礼包
	public Tab_CollectActivity ShopData { get; set; }
	public GameObject m_GiftTypeObj;        //类型礼包的对象
	public GameObject m_noBuyBtn;           //不能兑奖按钮
	public GameObject m_BuyBtn;             //能兑奖按钮
	public int Index = -1;                  //用来判断需要传给后端的参数
	public GameObject m_BuyEff;        //能购买的特效
	private int m_BitNum;
	public override void Awake()
	{
		// Passed to every UIItemCtrl.ChangeItem call in InitItem.
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(6202);
		InitAttr();
		// Only the enabled button gets a click handler; m_noBuyBtn has none.
		UIEventListener.Get(m_BuyBtn).onClick = echangeBtn;

		OnEnable();
	}

	private void InitAttr()
	{
		m_GiftGrid = transform.Find("ItemList/ScrollView/Grid").GetComponent<UIGrid>();
		m_noBuyBtn = transform.Find("no").gameObject;
		m_BuyBtn = transform.Find("btn").gameObject;
		m_BuyEff = transform.Find("btn/GameObject").gameObject;
		m_GiftTypeObj = transform.Find("awardBox").gameObject;
	}

	public void echangeBtn(GameObject vObj)
	{
		// The sound plays even when a check below stops the request.
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		var info = DataInstance<Tab_CollectActivity>.Instance.GetDataById(Index);
		if (info == null)
		{
			return;
		}

		if (!IsOpenCollect())
		{
			return;
		}

		// Same rule as OnEChangeSuccess: every slot with a real id needs at least the listed count
		// in the backpack, or nothing is sent.
		for (int j = 0; j < info.ShowItemIDList.Count; j++)
		{
			if (info.ShowItemIDList[j] != -1)
			{
				if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(info.ShowItemIDList[j]) < info.ShowItemNumList[j])
				{
					return;
				}
			}
		}

		//让玩家真正的兑换
		CG_ExchangeGift_Req req = new CG_ExchangeGift_Req();
		req.ExchangeIndex = Index;
		NetworkSystem.Instance.SendMessage(req);
	}

	public bool IsOpenCollect()
	{
		long ExchangeGiftEnd = GameManager.gameManager.PlayerDataPool.CollectActivityEnd;
		if (ExchangeGiftEnd > 0)
		{
			DateTime ExchangeGiftEndTime = new DateTime(ExchangeGiftEnd);
			if (ServerTimeHelper.GetCurDateTime() <= ExchangeGiftEndTime)
			{
				return true;
			}
		}
		return false;
	}

	public void OnEChangeSuccess()
	{
		var info = DataInstance<Tab_CollectActivity>.Instance.GetDataById(Index);
		if (info == null)
		{
			return;
		}

		// Starts from whether the activity is open, so a closed activity keeps the exchange button
		// hidden even when there are enough items.
		bool canBuy = IsOpenCollect();
		for (int j = 0; j < info.ShowItemIDList.Count; j++)
		{
			if (info.ShowItemIDList[j] != -1)
			{
				// The box for slot j is taken by its position j among the grid's children.
				GameObject GiftBox = m_GiftGrid.GetChildList()[j].gameObject;

				if (GiftBox == null)
					continue;
				UILabel allNum;
				allNum = GiftBox.transform.Find("Num").gameObject.GetComponent<UILabel>();
				int itemNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(info.ShowItemIDList[j]);
				// Short slots turn red and keep the button off; enough counts restore the template color.
				if (itemNum < info.ShowItemNumList[j])
				{
					allNum.color = Utils.GetColorByString("F93F4C");
					canBuy = false;
				}
				else
				{
					allNum.color = m_GiftTypeObj.transform.Find("Num").GetComponent<UILabel>().color;
				}
				allNum.text = itemNum.ToString();
			}
		}
		m_noBuyBtn.SetActive(!canBuy);
		m_BuyBtn.SetActive(canBuy);
	}

	public void InitItem(Tab_CollectActivity vShopInfo, int index)
	{
		Index = index;
		ShopData = vShopInfo;

		// The hint effect is created only once, so calling InitItem again does not stack effects
		// under m_BuyEff.
		if (m_BuyEff.transform.childCount == 0)
		{
			EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01_small", m_BuyEff, 0, "BG_FirstEffect");
		}
		
		//先显示物品
		for (int j = 0; j < vShopInfo.ShowItemIDList.Count; j++)
		{
			if (vShopInfo.ShowItemIDList[j] != -1)
			{
				var giftNum = DataInstance<Tab_CommonItem>.Instance.GetDataById(vShopInfo.ShowItemIDList[j]);
				if (giftNum == null)
				{
					// A required item missing from Tab_CommonItem ends the setup here, so neither
					// the later slots nor the reward box are added.
					return;
				}

				GameObject GiftBox = NGUITools.AddChild(m_GiftGrid.gameObject, m_GiftTypeObj, false);
				GiftBox.SetActive(true);

				UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(GiftBox.transform.Find("ItemRoot/SquareItemBig").gameObject);

				CItem item = new CItem();
				if (giftNum.BindType == 0)
				{
					item.BindFlag = false;
				}
				else
				{
					item.BindFlag = true;
				}

				item.ItemShowGetPath = true;
				item.ItemId = vShopInfo.ShowItemIDList[j];
				item.ItemCount = vShopInfo.ShowItemNumList[j];

				int itemNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vShopInfo.ShowItemIDList[j]);
				UILabel allNum;
				allNum = GiftBox.transform.Find("Num").gameObject.GetComponent<UILabel>();
				// This only turns the exchange button off; nothing in this method turns it back
				// on.
				if (itemNum < vShopInfo.ShowItemNumList[j] || !IsOpenCollect())
				{
					allNum.color = Utils.GetColorByString("F93F4C");
					m_noBuyBtn.SetActive(true);
					m_BuyBtn.SetActive(false);
				}
				allNum.text = itemNum.ToString();

				// The slot at index SumItem - 1 swaps its connector sprite to "denghao"; the other
				// slots keep the template's sprite.
				if (j == (vShopInfo.SumItem - 1))
				{
					GiftBox.transform.Find("jiahao").gameObject.GetComponent<UISprite>().spriteName = "denghao";
				}

				itemCtrl.ChangeItem(item, m_BitNum);
				itemCtrl.SetBtnOnClickNoneBtn();

				m_GiftGrid.Reposition();
			}
		}


		{
			// Reward box: it has no count label and no connector, and ChangeItem shows it without
			// a get path.
			GameObject GiftBox = NGUITools.AddChild(m_GiftGrid.gameObject, m_GiftTypeObj, false);
			GiftBox.gameObject.SetActive(true);

			GiftBox.transform.Find("Num").gameObject.SetActive(false);

			var itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(vShopInfo.DropDescID);
			UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(GiftBox.transform.Find("ItemRoot/SquareItemBig").gameObject);

			CItem item = new CItem();
			if (itemData.BindType == 0)
			{
				item.BindFlag = false;
			}
			else
			{
				item.BindFlag = true;
			}

			item.ItemShowGetPath = false;
			item.ItemId = vShopInfo.DropDescID;

			GiftBox.transform.Find("jiahao").gameObject.SetActive(false);

			itemCtrl.ChangeItem(item, m_BitNum);
			itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
			m_GiftGrid.Reposition();
		}
	}

	//页签的按钮
	public void SignTypeBtnOnClick()
	{

	}
}
