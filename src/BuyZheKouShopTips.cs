/*
 * Runs the purchase dialog for one discount shop entry. Awake binds the UI slots, builds the item
 * preview and a hidden numeric keyboard, and registers two events. Init takes the table row and an
 * optional purchase record, works out how many can still be bought, fills the item display and
 * resets the count to 1. The count changes through the plus, minus and max buttons, the keyboard
 * event or the shop value event, and each path ends in UpdateNum, which rewrites the count and the
 * total cost. Confirm checks currency and bag space, sends the buy request, then hides the dialog.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
public class BuyZheKouShopTips : ComponentBase
{
	private UIItemCtrl  m_ShowItem;
	
	private TeamTargetKeyBoardUI m_KeyBoard;

	private UILabel m_BuyNum;
	private UILabel m_CostNum;
	private UILabel m_Info;
	private UILabel m_LevelLimit;
	private UILabel m_ComName;
	private UIScrollView		m_Scrow = null;
	
	private Tab_ZheKouShangDian m_ZheKouShopInfo;
	private int  Flag;
	private SpringPanel SpritePanel;
	private GameObject m_itemPrefab;
	private GameObject m_itemRoot;
	private GameObject m_showItemGo;
	private int m_BitNum;
	private GameObject KeyBoardRoot;
	private GameObject KeyBoardPrefab;
	private UILabel m_itemTypeLabel;
	private UISprite m_QualitySprite;

	/// <summary>
	/// Current quantity; the plus, minus and max buttons keep it between 1 and MAX_NUM, and Init
	/// resets MAX_NUM for each entry.
	/// </summary>
	int m_Num = 1;
	int MAX_NUM = 99;
	int COSTNUM = 10;
	int ShowItemId = -1;

	#region Inspector
	void InitInspector()
	{   
		// The bit number from this fixed show type value is later passed to ChangeItem for the
		// preview.
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(5403);
		AttributeList currAttrList = this.GetAttrList();
        
		// Game object slots are positional: 0 is the item prefab, 1 the keyboard root, 4 the
		// scroll view, 5 the item root and 6 the keyboard prefab.
		m_itemPrefab = currAttrList.m_lstGameObj[0];

		KeyBoardRoot = currAttrList.m_lstGameObj[1];
        m_Scrow = currAttrList.m_lstGameObj[4].GetComponent<UIScrollView>();

        m_itemRoot = currAttrList.m_lstGameObj[5];
		KeyBoardPrefab = currAttrList.m_lstGameObj[6];

        //初始化道具生成
        m_showItemGo = NGUITools.AddChild(m_itemRoot, m_itemPrefab, false);
        m_ShowItem = this.CheckAndAddComp<UIItemCtrl>(m_showItemGo, true, null);
        m_ShowItem.SetQualityEffect();
        m_ShowItem.SetItemTitle();
		
		m_BuyNum = currAttrList.m_lstLabel[0];
		m_CostNum = currAttrList.m_lstLabel[1];
		m_Info = currAttrList.m_lstLabel[2];
		m_LevelLimit = currAttrList.m_lstLabel[3];
		m_ComName = currAttrList.m_lstLabel[4];
		m_itemTypeLabel = currAttrList.m_lstLabel[5];
		m_QualitySprite = currAttrList.m_lstSprite[0];
        List<UIButton> currUIButton = currAttrList.m_lstUIButton;
        
		// Button order in the attribute list fixes the handler: cancel, minus, count, plus...
		// rather cancel, minus, plus, keyboard, confirm, max.
		currUIButton[0].onClick.Add(new EventDelegate(CancelBtnOnClick));
        currUIButton[1].onClick.Add(new EventDelegate(SubNum));
        currUIButton[2].onClick.Add(new EventDelegate(AddNum));
        currUIButton[3].onClick.Add(new EventDelegate(OnItemCountBtnClick));
        currUIButton[4].onClick.Add(new EventDelegate(ConfirmBtnOnClick));
		currUIButton[5].onClick.Add(new EventDelegate(MaxItemBtnOnClick));


        //初始化生成键盘
        GameObject keyboardGo = NGUITools.AddChild(KeyBoardRoot, KeyBoardPrefab, false);
        m_KeyBoard = this.CheckAndAddComp<TeamTargetKeyBoardUI>(keyboardGo, true, null);
        // The keyboard writes into the count label as a count value and stays hidden until the
        // count button opens it.
        m_KeyBoard.Init(m_BuyNum, TeamTargetKeyBoardUI.NumType.CountNum);
        //关闭键盘
        keyboardGo.SetActive(false);

    }

    public override void OnEnable()
    {
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateShopValue, UpdateValue);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_KeyBoardValueChange, OnKeyBoardValueChange);
    }

    public override void OnDisable()
    {
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateShopValue, UpdateValue);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_KeyBoardValueChange, OnKeyBoardValueChange);
    }
    public override void Awake()
    {
        InitInspector();
        // OnEnable is called directly so both events are listened to from creation.
        OnEnable();

    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        // Unregistering goes through OnDisable after the base teardown.
        OnDisable();
    }

    public void Init(Tab_ZheKouShangDian tData, WELTATROZheKouShangDianUnit tUnit)
    {
		// A missing purchase record counts as nothing bought yet.
		if (tUnit == null)
		{
			tUnit = new WELTATROZheKouShangDianUnit();
            tUnit.Id = tData.ID;
            tUnit.BuyCount = 0;
		}
		 m_ZheKouShopInfo = tData;
		 // Only the first reward item is shown.
		 ShowItemId = tData.RewardItemIdList[0];

		 // Remaining allowance, e.g. MaxCount 10 with BuyCount 3 gives 7, the upper bound for the
		 // plus button, the max button and the keyboard.
		 MAX_NUM = tData.MaxCount - tUnit.BuyCount;

		Tab_CommonItem rewardCommItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(ShowItemId);

        // 道具展示
        InitFireItem(rewardCommItem);

		//初始化技能信息
		InitComInfo(rewardCommItem);

		// Each Init starts the quantity at 1 and refreshes the cost.
		UpdateValue(1);


        m_itemTypeLabel.text = rewardCommItem.TipsType;

        // The SpringPanel is cached and disabled to stop any running spring; the clip offset and
        // position are then set so the description scroll starts from the same place each time.
        if (SpritePanel == null)
        {
            SpritePanel = m_Scrow.GetComponent<SpringPanel>();
        }
        if (SpritePanel != null)
        {
            SpritePanel.enabled = false;
        }
		m_Scrow.GetComponent<UIPanel>().clipOffset = new Vector2(0, 76);
		m_Scrow.transform.localPosition = new Vector3(0, -5, 0);

	}


	public void InitComInfo(Tab_CommonItem rewardCommItem)
	{
		// Looks the row up again by ShowItemId, while the name color uses the passed row; Init
		// gives both the same ID.
		Tab_CommonItem m_CommonTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(ShowItemId);
        if (m_CommonTab == null)
        {
            return;
        }
        m_LevelLimit.text = StrDictionary.GetClientDictionaryString(1671031);
        m_ComName.text = m_CommonTab.Name.ToString();

        string QualityColor = Utils.GetItemNameColor(rewardCommItem.Quality);
        m_ComName.color = Utils.GetColorByString(QualityColor, false, 1);

        UIManager.SetLabel(m_Info, GetPopItemSummaryContent(m_CommonTab));
    }

    private string GetPopItemSummaryContent(Tab_CommonItem select_item)
    {
		// Swaps one color tag for another and turns "#r" and literal backslash-n sequences into
		// line breaks.
		return select_item.Tips.Replace("[43596b]", "[C4C4C4]").Replace("#r", "\n").Replace("\\n","\n");
    }

    public void UpdateValue(int Num)
	{
       
        // Events that arrive before the labels are bound are ignored.
        if (m_BuyNum == null)
        {
            return;
        }
        this.m_Num = Num;
        UpdateNum();
    }
    public void InitFireItem(Tab_CommonItem rewardCommItem)
    {
        //默认是只有数量和红点
        Games.Item.CItem fireItem = new Games.Item.CItem();
		fireItem.ItemShowGetPath = false;
        fireItem.ItemId = ShowItemId;
        m_ShowItem.ChangeItem(fireItem, m_BitNum);
        m_ShowItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_ShowItem.m_ShowGetPath = false;

		m_QualitySprite.spriteName = fireItem.GetTipQualityBg();
    }



    /// <summary>
    /// The value is taken as given; the keyboard's range comes from SetMaxMinNum when it opens.
    /// </summary>
    public void OnKeyBoardValueChange(int value)
    {
        this.m_Num = value;
        UpdateNum();
    }

    public void AddNum()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);

        // The click sound plays even when the count is already at the limit.
        if (m_Num >= MAX_NUM)
        {
            return;
        }
        m_Num += 1;
	
		
		UpdateNum();
    }


    public void UpdateNum()
    {
        m_BuyNum.text = m_Num.ToString();
        // Total is Price times count, e.g. Price 50 and count 3 gives 150; the first color tag is
        // used when the currency covers 150, the second otherwise.
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() >= m_ZheKouShopInfo.Price * m_Num)
        {
            m_CostNum.text = "[FBFFFFFF]" + (m_ZheKouShopInfo.Price * m_Num).ToString();
        }
        else
        {
           m_CostNum.text = "[FF5D6BFF]" + (m_ZheKouShopInfo.Price * m_Num).ToString();
        }
    }

    public void SubNum()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);

        if (m_Num <= 1)
        {
            return;
        }
        m_Num -= 1;
        UpdateNum();
    }

    public void ConfirmBtnOnClick()
    {
        // Not enough currency opens the store panel instead, and the dialog stays open.
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao() < m_ZheKouShopInfo.Price * m_Num)
        {
            UIManager.ShowUI(ResFunUI.StorePanel);
            return;
        }
        // One free bag slot is enough whatever the count; with none, a tip shows and the dialog
        // stays open.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() > 0)
        {
            CG_BuyZheKouShangDianItem_Ask ask = new CG_BuyZheKouShangDianItem_Ask();
            ask.Id = m_ZheKouShopInfo.ID;
            ask.Count = m_Num;
            NetworkSystem.Instance.SendMessage(ask);
        }
        else
        {
            MessageTipManager.ShowTips(13050);
            return;
        }

        // The dialog hides right after sending, without waiting for a reply.
        CancelBtnOnClick();
    }

    public void OnItemCountBtnClick()
    {
        // Opens only while hidden, seeded with the range 1 to MAX_NUM and the current count.
        if (false == m_KeyBoard.gameObject.activeSelf)
        {
            m_KeyBoard.gameObject.SetActive(true);
            m_KeyBoard.SetMaxMinNum(1, MAX_NUM, m_Num);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        }
    }

    void MaxItemBtnOnClick()
    {
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);
        int money = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
        // Integer division, e.g. money 230 and Price 50 gives 4; this is capped at MAX_NUM and
        // raised to 1 when not even one is affordable.
        int cur_num = money / m_ZheKouShopInfo.Price;
        if (cur_num >= MAX_NUM)
        {
            m_Num = MAX_NUM;
        }
        else if (cur_num <= 0)
        {
            m_Num = 1;
        }
        else
        {
            m_Num = cur_num;
        }
        UpdateNum();
    }

    public void CancelBtnOnClick()
    {
		GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);
        // Only deactivates; Init must run again before reuse so MAX_NUM and the display are
        // refreshed.
        this.gameObject.SetActive(false);
    }

	#endregion Method
}
