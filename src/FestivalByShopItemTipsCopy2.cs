/*
 * Drives a purchase panel for one festival shop item. Awake binds the widgets from the
 * AttributeList and registers two event handlers, and Init then fills the panel from a
 * FestivalShopItemInfo and sets the purchase cap. The chosen count m_Num is changed by the minus,
 * plus, max, keyboard and shop-value paths, and each of them ends in UpdateNum, which redraws the
 * count and the total cost. Confirm checks that the backpack holds enough of the cost item and has
 * a free slot, then sends a buy request and hides the panel. Init must run after Awake, because it
 * writes to widgets that InitInspector creates.
 */
using System;
using System.Runtime.CompilerServices;
using Garrevex;
using UnityEngine;

public class FestivalByShopItemTipsCopy2 : ComponentBase
{
	public FestivalByShopItemTipsCopy2()
	{

	}
	/// <summary>
	/// Widgets are taken by position from the AttributeList, so the prefab's list order is part of
	/// this code's contract; game-object slots 2 and 3 are not read here.
	/// </summary>
	private void InitInspector()
    {
		this.m_BitNum = Utils.GetBitNumOfItemShowTypeList(5403);
		this.m_BitNum2 = Utils.GetBitNumOfItemShowTypeList(9004);
		AttributeList attrList = this.GetAttrList();
		System.Collections.Generic.List<UnityEngine.GameObject> goList = attrList.m_lstGameObj;
		this.m_itemPrefab = goList[0];
		this.KeyBoardRoot = goList[1];
		this.m_Scrow = goList[4].GetComponent<UIScrollView>();
		this.m_itemRoot = goList[5];
		this.KeyBoardPrefab = goList[6];
		this.m_costItemCtrl = base.CheckAndAddComp<UIItemCtrl>(goList[7], true, null);
		// The displayed item is a fresh instance of the item prefab under m_itemRoot, not the
		// prefab itself, so ChangeItem calls in InitFireItem only affect this copy.
		this.m_showItemGo = NGUITools.AddChild(this.m_itemRoot, this.m_itemPrefab, false);
		this.m_ShowItem = base.CheckAndAddComp<UIItemCtrl>(this.m_showItemGo, true, null);
		this.m_ShowItem.SetQualityEffect();
		this.m_ShowItem.SetItemTitle();
		System.Collections.Generic.List<UILabel> lableList = attrList.m_lstLabel;
		this.m_BuyNum = lableList[0];
		this.m_CostNum = lableList[1];
		this.m_Info = lableList[2];
		this.m_LevelLimit = lableList[3];
		this.m_ComName = lableList[4];
		this.m_itemTypeLabel = lableList[5];
		this.m_QualitySprite = attrList.m_lstSprite[0];
        System.Collections.Generic.List<UIButton> btnList = attrList.m_lstUIButton;
        btnList[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.CancelBtnOnClick)));
        btnList[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.SubNum)));
        btnList[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.AddNum)));
        btnList[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnItemCountBtnClick)));
        btnList[4].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.ConfirmBtnOnClick)));
        btnList[5].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.MaxItemBtnOnClick)));
        // The keyboard is instantiated once and bound to the buy-count label in count mode, then
        // hidden until OnItemCountBtnClick shows it.
        UnityEngine.GameObject KeyBoard = NGUITools.AddChild(this.KeyBoardRoot, this.KeyBoardPrefab, false);
		this.m_KeyBoard = base.CheckAndAddComp<TeamTargetKeyBoardUI>(KeyBoard, true, null);
		this.m_KeyBoard.Init(this.m_BuyNum, TeamTargetKeyBoardUI.NumType.CountNum);
		KeyBoard.SetActive(false);
    }

    public override void OnEnable()
    {
		// The shop-value event and the keyboard event both carry a count that replaces m_Num.
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateShopValue,new Action<int>(this.UpdateValue));
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_KeyBoardValueChange, new Action<int>(this.OnKeyBoardValueChange));
	}

    public override void OnDisable()
    {
		// Unregisters the two handlers that OnEnable registered.
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateShopValue,new Action<int>(this.UpdateValue));
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_KeyBoardValueChange, new Action<int>(this.OnKeyBoardValueChange));
	}

    /// <summary>
    /// InitInspector runs before OnEnable so that the widgets exist before any handler that writes
    /// to them can fire.
    /// </summary>
    public override void Awake()
    {
		this.InitInspector();
		this.OnEnable();
	}

    /// <summary>
    /// Calls OnDisable so the two event registrations do not outlive the component.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
		this.OnDisable();
	}

    /// <summary>
    /// Sets up the panel for one shop entry. The cap is CanBuyNum minus the mission counter at
    /// FestivalSignIn1 + ItemIndex - 1. For example, ItemIndex 1 reads FestivalSignIn1 itself, and
    /// CanBuyNum 5 with a counter of 2 gives MAX_NUM 3.
    /// </summary>
    public void Init(Garrevex.FestivalShopItemInfo Info)
    {
		this.vInfo = Info;
		this.ShowItemId = this.vInfo.ItemId;
		this.MAX_NUM = this.vInfo.CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.FestivalSignIn1 + this.vInfo.ItemIndex -1);
		// The cost widget is given an item with only ItemId set, so it shows the cost item's look
		// rather than a stack count.
		Games.Item.CItem Cost = new Games.Item.CItem();
		Cost.ItemId = this.vInfo.ConsumItemId;
		this.m_costItemCtrl.ChangeItem(Cost, this.m_BitNum2);

        Tab_CommonItem rewardCommItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(this.ShowItemId);
		this.InitFireItem(rewardCommItem);
		this.InitComInfo(rewardCommItem);
		// Each Init resets the count to 1 and redraws the cost, so a count left from an earlier
		// entry does not carry over.
		this.UpdateValue(1);
		this.m_itemTypeLabel.text = rewardCommItem.TipsType;
        // The SpringPanel is looked up once and cached. Disabling it, then setting a fixed clip
        // offset and position, puts the description scroll view back at its starting place on
        // every Init.
        if (this.SpritePanel == null)
        {
			this.SpritePanel = this.m_Scrow.GetComponent<SpringPanel>();
		}
        if (this.SpritePanel != null)
        {
			this.SpritePanel.enabled = false;
		}
		this.m_Scrow.GetComponent<UIPanel>().clipOffset = new Vector2(0f, 76f);
		this.m_Scrow.transform.localPosition = new Vector3(0f, -5f, 0f);
	}

    /// <summary>
    /// Reads the item row again by ShowItemId and stops if it is missing. The name color comes from
    /// the passed row's Quality, and the level-limit label gets a fixed dictionary string.
    /// </summary>
    public void InitComInfo(Tab_CommonItem rewardCommItem)
    {
		Tab_CommonItem select_item = DataInstance<Tab_CommonItem>.Instance.GetDataById(this.ShowItemId);
        if (select_item == null)
        {
			return;
		}
		string reqLevelString = StrDictionary.GetClientDictionaryString(1671031, Array.Empty<object>());
        this.m_LevelLimit.text = reqLevelString;
        this.m_ComName.text = select_item.Name.ToString();
		string nameString = Utils.GetItemNameColor(rewardCommItem.Quality);
		this.m_ComName.color = Utils.GetColorByString(nameString, false, 1);
		UIManager.SetLabel(this.m_Info, this.GetPopItemSummaryContent(select_item));
	}
	/// <summary>
	/// Replaces one inline color tag with another and turns both "#r" markers and literal
	/// backslash-n pairs into real line breaks.
	/// </summary>
	private string GetPopItemSummaryContent(Tab_CommonItem select_item)
	{
		return select_item.Tips.Replace("[43596b]", "[C4C4C4]").Replace("#r", "\n").Replace("\\n", "\n");
	}

	/// <summary>
	/// Handler for the shop-value event. It returns early while m_BuyNum is still null, which
	/// covers calls made before InitInspector has bound the widgets.
	/// </summary>
	public void UpdateValue(int Num)
	{
        if (this.m_BuyNum == null)
        {
			return;
		}
		this.m_Num = Num;
		this.UpdateNum();
	}

    public void InitFireItem(Tab_CommonItem rewardCommItem)
    {
		Games.Item.CItem TempItem = new Games.Item.CItem();
		TempItem.ItemShowGetPath = false;
		TempItem.ItemId = this.ShowItemId;
		this.m_ShowItem.ChangeItem(TempItem, this.m_BitNum);
		this.m_ShowItem.SetBtnOnClickNoneBtnAndNoneGetPath();
		this.m_ShowItem.m_ShowGetPath = false;        
		this.m_QualitySprite.spriteName = TempItem.GetTipQualityBg();
	}

    /// <summary>
    /// The value is not clamped here; the range comes from the SetMaxMinNum call in
    /// OnItemCountBtnClick.
    /// </summary>
    public void OnKeyBoardValueChange(int value)
    {
		this.m_Num = value;
		this.UpdateNum();
	}

    /// <summary>
    /// The click sound plays before the cap check, so it is heard even when the count is already at
    /// MAX_NUM and the tip shows instead.
    /// </summary>
    public void AddNum()
    {
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);
        if (this.m_Num >= this.MAX_NUM)
        {
			MessageTipManager.ShowTips(11330, Array.Empty<object>());
			return;
		}
		this.m_Num++;
		this.UpdateNum();
	}

    /// <summary>
    /// Total cost is ConsumNum × m_Num. For example, ConsumNum 10 and m_Num 3 cost 30. A backpack
    /// holding 30 or more gets the first color prefix, and 25 gets the second. Each pooled builder
    /// is recycled right after ToString.
    /// </summary>
    public void UpdateNum()
    {
		this.m_BuyNum.text = this.m_Num.ToString();
		long ItemNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(this.vInfo.ConsumItemId);
        if (ItemNum >= this.vInfo.ConsumNum * this.m_Num)
        {
			var sb = MyStrBuilder.Get();
			sb.Append("[FBFFFFFF]");
			sb.Append(this.vInfo.ConsumNum * this.m_Num);
			string cont = sb.ToString();
			MyStrBuilder.Recycle(sb);
			this.m_CostNum.text = cont;
			return;
		}
		var sb2 = MyStrBuilder.Get();
		sb2.Append("[FF5D6BFF]");
		sb2.Append(this.vInfo.ConsumNum * this.m_Num);
		string cont2 = sb2.ToString();
		MyStrBuilder.Recycle(sb2);
		this.m_CostNum.text = cont2;
	}

    /// <summary>
    /// Lowers the count but not below 1; at 1 the click only plays the sound.
    /// </summary>
    public void SubNum()
    {
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);
        if (this.m_Num <= 1)
        {
			return;
		}
		this.m_Num--;
		this.UpdateNum();
	}

    /// <summary>
    /// The currency check runs first, then the free-slot check. Either failure shows a tip and
    /// leaves the panel open, and only a sent request falls through to close it.
    /// </summary>
    public void ConfirmBtnOnClick()
    {
        int havenum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(this.vInfo.ConsumItemId);
        if (havenum < this.vInfo.ConsumNum * this.m_Num)
        {
            Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(this.vInfo.ConsumItemId);
            MessageTipManager.ShowTips(2713, item.Name);
            return;
        }
        var count = GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize();
        if (count > 0)
        {
            var sendMsg = new CG_TimeLimitActivity_Ask();
            sendMsg.TimeLimitActivityId = 44;
            // The request names the entry by ShopId and carries the current count, sent under a
            // fixed activity id.
            sendMsg.SelectIndex = this.vInfo.ShopId;
            sendMsg.BuyNum = this.m_Num;
            NetworkSystem.Instance.SendMessage(sendMsg);
        }
        else
        {
            MessageTipManager.ShowTips(13050, Array.Empty<object>());
            return;
        }
        this.CancelBtnOnClick();
    }

    /// <summary>
    /// Opens the keyboard only when it is hidden, passing 1, the cap and the current count. A
    /// second click while it is open does nothing.
    /// </summary>
    public void OnItemCountBtnClick()
    {
        if (!m_KeyBoard.gameObject.activeSelf)
        {
            m_KeyBoard.gameObject.SetActive(true);
            m_KeyBoard.SetMaxMinNum(1, MAX_NUM, m_Num);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        }
    }
    /// <summary>
    /// Sets the count to what the backpack can afford, kept between 1 and the cap. Integer division
    /// gives an afford count of 2 for 25 held at ConsumNum 10; with MAX_NUM 3 the count becomes 2.
    /// With 40 held the count becomes 3. With 5 held it falls to 1.
    /// </summary>
    private void MaxItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);        
        int affordNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(this.vInfo.ConsumItemId) / this.vInfo.ConsumNum;

        if (affordNum >= this.MAX_NUM)
        {
            // Math.Max keeps the count at 1 or more even when the cap computed in Init is 0 or
            // negative.
            m_Num = Math.Max(this.MAX_NUM, 1);
        }
        else if (affordNum <= 0)
        {
            m_Num = 1;
        }
        else
        {
            m_Num = affordNum;
        }
        UpdateNum();
    }


    /// <summary>
    /// Closes by deactivating the panel's GameObject.
    /// </summary>
    public void CancelBtnOnClick()
    {
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// Purchase count shared by every adjust path; it starts at 1 and Init resets it to 1.
	/// </summary>
	private int m_Num = 1;

	/// <summary>
	/// Cap used by AddNum, MaxItemBtnOnClick and the keyboard; 99 until Init replaces it.
	/// </summary>
	private int MAX_NUM = 99;

	private int COSTNUM = 10;

	private int ShowItemId = -1;

	private UIItemCtrl m_ShowItem;

	private TeamTargetKeyBoardUI m_KeyBoard;

	private UILabel m_BuyNum;

	private UILabel m_CostNum;

	private UILabel m_Info;

	private UILabel m_LevelLimit;

	private UILabel m_ComName;

	private UIScrollView m_Scrow;

	private FestivalShopItemInfo vInfo;

	private int Flag;

	private SpringPanel SpritePanel;

	private UnityEngine.GameObject m_itemPrefab;

	private UnityEngine.GameObject m_itemRoot;

	private UnityEngine.GameObject m_showItemGo;

	/// <summary>
	/// Flag value passed to ChangeItem for the displayed item; m_BitNum2 is the value passed for
	/// the cost item.
	/// </summary>
	private int m_BitNum;

	private int m_BitNum2;

	private UnityEngine.GameObject KeyBoardRoot;

	private UnityEngine.GameObject KeyBoardPrefab;

	private UILabel m_itemTypeLabel;

	private UISprite m_QualitySprite;

	private UIItemCtrl m_costItemCtrl;
}
