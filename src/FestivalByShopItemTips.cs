/*
 * Runs two near-identical exchange popups in which the player picks how many of a shop item to buy
 * with a consumable item, sees the total cost, and sends the purchase request. Init fills the item
 * display, the description and a cap on remaining purchases. The minus, plus and max buttons and
 * the numeric keyboard then change m_Num, and each path goes through UpdateNum to redraw the count
 * and the cost. Confirm rechecks the backpack, sends CG_TimeLimitActivity_Ask and hides the popup.
 * Awake must run InitInspector before Init, because Init and UpdateNum use the controls it binds.
 * The second class differs in Init's parameters, its mission data id and its activity id.
 */
using System;
using Games.Item;
using Garrevex;
using UnityEngine;
using Games.GlobeDefine;

# region 备战神瞳兑换弹窗
/// <summary>
/// Init prepares it for one FestivalShopItemInfo, and Init can run again for another entry because
/// it resets the quantity, the cap and the scroll state.
/// </summary>
public class FestivalByShopItemTips : ComponentBase
{
    /// <summary>
    /// Quantity being bought. SubNum stops it at 1 and AddNum stops it at MAX_NUM, and Init resets
    /// it to 1.
    /// </summary>
    private int m_Num = 1;
    /// <summary>
    /// Upper bound for m_Num, holding 99 only until Init replaces it with the remaining purchase
    /// count. That count can be zero or negative once the limit is used up.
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
    private GameObject m_itemPrefab;
    private GameObject m_itemRoot;
    private GameObject m_showItemGo;
    private int m_BitNum;
    private int m_BitNum2;
    private GameObject KeyBoardRoot;
    private GameObject KeyBoardPrefab;
    private UILabel m_itemTypeLabel;
    private UISprite m_QualitySprite;
    private UIItemCtrl m_costItemCtrl;
    /// <summary>
    /// Activity id passed to Init and sent as TimeLimitActivityId on confirm.
    /// </summary>
    private Garrevex.ETriggerActivityype m_Type;
    /// <summary>
    /// Binds references by index from the attribute list, so the prefab's list order must match
    /// these indices: game objects 0, 1, 4, 5, 6 and 7, labels 0 to 5, sprite 0 and buttons 0 to 5.
    /// </summary>
    private void InitInspector()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(5403);
        m_BitNum2 = Utils.GetBitNumOfItemShowTypeList(9004);
        AttributeList attrList = GetAttrList();
        var gameObjs = attrList.m_lstGameObj;
        m_itemPrefab = gameObjs[0];
        KeyBoardRoot = gameObjs[1];
        m_Scrow = gameObjs[4].GetComponent<UIScrollView>();
        m_itemRoot = gameObjs[5];
        this.KeyBoardPrefab = gameObjs[6];
        m_costItemCtrl = this.CheckAndAddComp<UIItemCtrl>(gameObjs[7]);

        // The item prefab is instantiated once under m_itemRoot, and later Init calls only change
        // what this instance shows.
        m_showItemGo = NGUITools.AddChild(m_itemRoot, m_itemPrefab);
        m_ShowItem = this.CheckAndAddComp<UIItemCtrl>(m_showItemGo);
        m_ShowItem.SetQualityEffect();
        m_ShowItem.SetItemTitle();

        var labels = attrList.m_lstLabel;
        m_BuyNum = labels[0];
        m_CostNum = labels[1];
        m_Info = labels[2];
        m_LevelLimit = labels[3];
        m_ComName = labels[4];
        m_itemTypeLabel = labels[5];

        m_QualitySprite = attrList.m_lstSprite[0];

        var buttons = attrList.m_lstUIButton;
        // Button order in the list: cancel, minus, plus, count field (opens the keyboard),
        // confirm, max.
        buttons[0].onClick.Add(new EventDelegate(CancelBtnOnClick));
        buttons[1].onClick.Add(new EventDelegate(SubNum));
        buttons[2].onClick.Add(new EventDelegate(AddNum));
        buttons[3].onClick.Add(new EventDelegate(OnItemCountBtnClick));
        buttons[4].onClick.Add(new EventDelegate(ConfirmBtnOnClick));
        buttons[5].onClick.Add(new EventDelegate(MaxItemBtnOnClick));

        // The keyboard is created hidden and bound to m_BuyNum in CountNum mode, and
        // OnItemCountBtnClick is what shows it.
        var keyGo = NGUITools.AddChild(KeyBoardRoot, KeyBoardPrefab);
        m_KeyBoard = this.CheckAndAddComp<TeamTargetKeyBoardUI>(keyGo);
        m_KeyBoard.Init(m_BuyNum, TeamTargetKeyBoardUI.NumType.CountNum);
        keyGo.SetActive(false);

    }

    public override void OnEnable()
    {
        // Both events carry an int quantity: Event_UpdateShopValue reaches UpdateValue and
        // Event_KeyBoardValueChange reaches OnKeyBoardValueChange, and both end in UpdateNum.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateShopValue, this.UpdateValue);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_KeyBoardValueChange, OnKeyBoardValueChange);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateShopValue, this.UpdateValue);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_KeyBoardValueChange, OnKeyBoardValueChange);
    }

    public override void Awake()
    {
        // Binding comes before registration so that the labels exist by the time a handler can
        // run.
        InitInspector();
        OnEnable();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Removes both handlers so the event manager stops calling into this component.
        OnDisable();
    }

    /// <summary>
    /// Order matters here: vInfo must be set before UpdateValue(1), because UpdateNum reads
    /// ConsumItemId and ConsumNum from it.
    /// </summary>
    public void Init(FestivalShopItemInfo Info, ETriggerActivityype Type, EMissionDataId MissionDataId)
    {
        m_Type = Type;
        vInfo = Info;
        ShowItemId = vInfo.ItemId;
        // Remaining purchases are CanBuyNum minus the value stored under mission data id
        // MissionDataId + ItemIndex - 1. For example, with ItemIndex 3 the value is read from
        // MissionDataId + 2, and CanBuyNum 5 with a stored 2 gives MAX_NUM 3.
        MAX_NUM = vInfo.CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById(MissionDataId + vInfo.ItemIndex - 1);
        var itemInfo = new Games.Item.CItem();
        itemInfo.ItemId = vInfo.ConsumItemId;
        // Shows the consumable in the cost slot, using m_BitNum2 as the display flags.
        m_costItemCtrl.ChangeItem(itemInfo, m_BitNum2);
        Garrevex.Tab_CommonItem item = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(ShowItemId);
        InitFireItem(item);
        InitComInfo(item);
        // Each Init starts at quantity 1 and draws the matching cost.
        UpdateValue(1);
        m_itemTypeLabel.text = item.TipsType;

        // The SpringPanel is looked up once and cached. Disabling it stops any running spring
        // motion before the scroll view is put back at a fixed clip offset and position, so an
        // earlier scroll does not carry over.
        if (this.SpritePanel == null)
        {
            SpritePanel = m_Scrow.GetComponent<SpringPanel>();
        }
        if (this.SpritePanel != null)
        {
            this.SpritePanel.enabled = false;
        }
        this.m_Scrow.GetComponent<UIPanel>().clipOffset = new UnityEngine.Vector2(0f, 76f);
        this.m_Scrow.transform.localPosition = new UnityEngine.Vector3(0f, -5f, 0f);

    }

    /// <summary>
    /// Looks the item up again by ShowItemId for its name and tips, but takes the name color from
    /// the quality of the record passed in. When the id has no row, it returns with none of these
    /// labels changed.
    /// </summary>
    public void InitComInfo(Garrevex.Tab_CommonItem rewardCommItem)
    {
        Garrevex.Tab_CommonItem item = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(ShowItemId);
        if (item == null)
        {
            return;
        }
        m_LevelLimit.text = StrDictionary.GetClientDictionaryString(1671031);
        m_ComName.text = item.Name.ToString();
        string color = Utils.GetItemNameColor(rewardCommItem.Quality);
        m_ComName.color = Utils.GetColorByString(color);

        UIManager.SetLabel(this.m_Info, GetPopItemSummaryContent(item));
    }
    /// <summary>
    /// Prepares the tips text for the label: one color tag is swapped for another, and both the #r
    /// marker and a literal backslash-n become real newlines, so "A#rB" ends up as A and B on two
    /// lines.
    /// </summary>
    private string GetPopItemSummaryContent(Garrevex.Tab_CommonItem select_item)
    {
        return select_item.Tips.Replace("[43596b]", "[C4C4C4]").Replace("#r", "\n").Replace("\\n", "\n");
    }

    /// <summary>
    /// Returns when m_BuyNum is not bound yet; otherwise it takes the value as the new quantity and
    /// redraws.
    /// </summary>
    public void UpdateValue(int Num)
    {
        if (m_BuyNum == null)
        {
            return;
        }
        m_Num = Num;
        UpdateNum();

    }

    /// <summary>
    /// Fills the large item display for ShowItemId with get-path display turned off in both the
    /// CItem and the control, then picks the quality background sprite from the same CItem.
    /// </summary>
    public void InitFireItem(Garrevex.Tab_CommonItem rewardCommItem)
    {
        var itemInfo = new Games.Item.CItem();
        itemInfo.ItemShowGetPath = false;
        itemInfo.ItemId = ShowItemId;
        m_ShowItem.ChangeItem(itemInfo, m_BitNum);
        m_ShowItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_ShowItem.m_ShowGetPath = false;
        m_QualitySprite.spriteName = itemInfo.GetTipQualityBg();
    }

    /// <summary>
    /// 调用KeyBoard键盘，设置Num显示
    /// </summary>
    public void OnKeyBoardValueChange(int value)
    {
        // The value is stored as given, with no clamping in this method.
        m_Num = value;
        UpdateNum();
    }

    public void AddNum()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);
        // At the cap it shows tip 11330 and leaves the quantity unchanged.
        if (m_Num >= MAX_NUM)
        {
            MessageTipManager.ShowTips(11330);
            return;
        }
        m_Num++;
        UpdateNum();
    }

    /// <summary>
    /// Shows the quantity and the total cost ConsumNum * m_Num, prefixed with one NGUI color tag
    /// when the backpack holds at least that many of the consumable and another when it does not.
    /// For example, ConsumNum 10 and m_Num 3 need 30, so a backpack holding 25 gets the second tag.
    /// </summary>
    public void UpdateNum()
    {
        m_BuyNum.text = m_Num.ToString();
        string TempNum;
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vInfo.ConsumItemId) >= vInfo.ConsumNum * m_Num)
        {
            // The builder comes from a pool and is handed back right after ToString, so it must
            // not be touched after Recycle.
            var temp = MyStrBuilder.Get();
            temp.Append("[FBFFFFFF]");
            temp.Append(vInfo.ConsumNum * m_Num);
            TempNum = temp.ToString();
            MyStrBuilder.Recycle(temp);
            m_CostNum.text = TempNum;
        }
        else
        {
            var temp = MyStrBuilder.Get();
            temp.Append("[FF5D6BFF]");
            temp.Append(vInfo.ConsumNum * m_Num);
            TempNum = temp.ToString();
            MyStrBuilder.Recycle(temp);
            m_CostNum.text = TempNum;
        }
    }

    public void SubNum()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);
        // Stops at 1 without a tip, unlike AddNum at the top of the range.
        if (m_Num <= 1)
        {
            return;
        }
        m_Num--;
        UpdateNum();
    }

    /// <summary>
    /// Checks the cost first and free bag space second. The request is sent and the popup hidden
    /// only when both pass, and either failure shows a tip and keeps the popup open with the chosen
    /// quantity.
    /// </summary>
    public void ConfirmBtnOnClick()
    {
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vInfo.ConsumItemId) < vInfo.ConsumNum * m_Num)
        {
            Garrevex.Tab_CommonItem item = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(vInfo.ConsumItemId);
            // Tip 2713 receives the consumable's name from the item table.
            MessageTipManager.ShowTips(2713, new object[]{ item.Name });
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() > 0)
        {
            // The request carries the activity id, the shop entry id as SelectIndex and the chosen
            // quantity.
            Garrevex.CG_TimeLimitActivity_Ask msg = new Garrevex.CG_TimeLimitActivity_Ask();
            msg.TimeLimitActivityId = (int)m_Type;
            msg.SelectIndex = vInfo.ShopId;
            msg.BuyNum = m_Num;
            Garrevex.NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            MessageTipManager.ShowTips(13050);
            return;
        }
        // Reached only after the request has been sent.
        CancelBtnOnClick();
    }

    /// <summary>
    /// Opens the keyboard only while it is hidden, giving it bounds 1 and MAX_NUM and the current
    /// quantity as its start value.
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
    /// Picks the largest affordable quantity, capped by MAX_NUM and never below 1. With integer
    /// division, 47 in the backpack at ConsumNum 10 gives 4, which becomes 3 if MAX_NUM is 3. With
    /// 5 in the backpack, num is 0 and the quantity becomes 1.
    /// </summary>
    private void MaxItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);

        int num = (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vInfo.ConsumItemId) / vInfo.ConsumNum);
        if (num >= MAX_NUM)
        {
            // Math.Max keeps the quantity at 1 when MAX_NUM has dropped to zero or below.
            m_Num = Math.Max(this.MAX_NUM, 1);
        }
        else if (num <= 0)
        {
            m_Num = 1;
        }
        else
        {
            m_Num = num;
        }
        this.UpdateNum();
    }

    public void CancelBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);

        // Hides the popup GameObject; a successful confirm also ends here.
        this.gameObject.SetActive(false);
    }
}
#endregion

#region 神战备战令收集物品可兑换
/// <summary>
/// Same popup flow as FestivalByShopItemTips, except that Init takes only the shop entry and the
/// mission data id and activity id are fixed.
/// </summary>
public class FestivalByShopItemTipsCopy : ComponentBase
{
    private int m_Num = 1;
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
    private GameObject m_itemPrefab;
    private GameObject m_itemRoot;
    private GameObject m_showItemGo;
    private int m_BitNum;
    private int m_BitNum2;
    private GameObject KeyBoardRoot;
    private GameObject KeyBoardPrefab;
    private UILabel m_itemTypeLabel;
    private UISprite m_QualitySprite;
    private UIItemCtrl m_costItemCtrl;
    private void InitInspector()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(5403);
        m_BitNum2 = Utils.GetBitNumOfItemShowTypeList(9004);
        AttributeList attrList = GetAttrList();
        var gameObjs = attrList.m_lstGameObj;
        m_itemPrefab = gameObjs[0];
        KeyBoardRoot = gameObjs[1];
        m_Scrow = gameObjs[4].GetComponent<UIScrollView>();
        m_itemRoot = gameObjs[5];
        this.KeyBoardPrefab = gameObjs[6];
        m_costItemCtrl = this.CheckAndAddComp<UIItemCtrl>(gameObjs[7]);

        m_showItemGo = NGUITools.AddChild(m_itemRoot, m_itemPrefab);
        m_ShowItem = this.CheckAndAddComp<UIItemCtrl>(m_showItemGo);
        m_ShowItem.SetQualityEffect();
        m_ShowItem.SetItemTitle();

        var labels = attrList.m_lstLabel;
        m_BuyNum = labels[0];
        m_CostNum = labels[1];
        m_Info = labels[2];
        m_LevelLimit = labels[3];
        m_ComName = labels[4];
        m_itemTypeLabel = labels[5];

        m_QualitySprite = attrList.m_lstSprite[0];

        var buttons = attrList.m_lstUIButton;
        buttons[0].onClick.Add(new EventDelegate(CancelBtnOnClick));
        buttons[1].onClick.Add(new EventDelegate(SubNum));
        buttons[2].onClick.Add(new EventDelegate(AddNum));
        buttons[3].onClick.Add(new EventDelegate(OnItemCountBtnClick));
        buttons[4].onClick.Add(new EventDelegate(ConfirmBtnOnClick));
        buttons[5].onClick.Add(new EventDelegate(MaxItemBtnOnClick));

        var keyGo = NGUITools.AddChild(KeyBoardRoot, KeyBoardPrefab);
        m_KeyBoard = this.CheckAndAddComp<TeamTargetKeyBoardUI>(keyGo);
        m_KeyBoard.Init(m_BuyNum, TeamTargetKeyBoardUI.NumType.CountNum);
        keyGo.SetActive(false);

    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateShopValue, this.UpdateValue);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_KeyBoardValueChange, OnKeyBoardValueChange);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateShopValue, this.UpdateValue);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_KeyBoardValueChange, OnKeyBoardValueChange);
    }

    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    public void Init(FestivalShopItemInfo Info)
    {
        vInfo = Info;
        ShowItemId = vInfo.ItemId;
        // The remaining count is read from mission data id 1677 + ItemIndex - 1, so ItemIndex 1
        // reads 1677 and ItemIndex 2 reads 1678.
        MAX_NUM = vInfo.CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(1677 + vInfo.ItemIndex - 1));
        var itemInfo = new Games.Item.CItem();
        itemInfo.ItemId = vInfo.ConsumItemId;
        m_costItemCtrl.ChangeItem(itemInfo, m_BitNum2);
        Garrevex.Tab_CommonItem item = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(ShowItemId);
        InitFireItem(item);
        InitComInfo(item);
        // As in the first class, vInfo is already set here, which UpdateNum needs.
        UpdateValue(1);
        m_itemTypeLabel.text = item.TipsType;

        if (this.SpritePanel == null)
        {
            SpritePanel = m_Scrow.GetComponent<SpringPanel>();
        }
        if (this.SpritePanel != null)
        {
            this.SpritePanel.enabled = false;
        }
        this.m_Scrow.GetComponent<UIPanel>().clipOffset = new UnityEngine.Vector2(0f, 76f);
        this.m_Scrow.transform.localPosition = new UnityEngine.Vector3(0f, -5f, 0f);

    }

    public void InitComInfo(Garrevex.Tab_CommonItem rewardCommItem)
    {
        Garrevex.Tab_CommonItem item = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(ShowItemId);
        if (item == null)
        {
            return;
        }
        m_LevelLimit.text = StrDictionary.GetClientDictionaryString(1671031);
        m_ComName.text = item.Name.ToString();
        string color = Utils.GetItemNameColor(rewardCommItem.Quality);
        m_ComName.color = Utils.GetColorByString(color);

        UIManager.SetLabel(this.m_Info, GetPopItemSummaryContent(item));
    }
    private string GetPopItemSummaryContent(Garrevex.Tab_CommonItem select_item)
    {
        return select_item.Tips.Replace("[43596b]", "[C4C4C4]").Replace("#r", "\n").Replace("\\n", "\n");
    }

    public void UpdateValue(int Num)
    {
        if (m_BuyNum == null)
        {
            return;
        }
        m_Num = Num;
        UpdateNum();

    }

    public void InitFireItem(Garrevex.Tab_CommonItem rewardCommItem)
    {
        var itemInfo = new Games.Item.CItem();
        itemInfo.ItemShowGetPath = false;
        itemInfo.ItemId = ShowItemId;
        m_ShowItem.ChangeItem(itemInfo, m_BitNum);
        m_ShowItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_ShowItem.m_ShowGetPath = false;
        m_QualitySprite.spriteName = itemInfo.GetTipQualityBg();
    }

    /// <summary>
    /// 调用KeyBoard键盘，设置Num显示
    /// </summary>
    public void OnKeyBoardValueChange(int value)
    {
        m_Num = value;
        UpdateNum();
    }

    public void AddNum()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);
        // At the cap it shows tip 11330 and leaves the quantity unchanged.
        if (m_Num >= MAX_NUM)
        {
            MessageTipManager.ShowTips(11330);
            return;
        }
        m_Num++;
        UpdateNum();
    }

    public void UpdateNum()
    {
        m_BuyNum.text = m_Num.ToString();
        string TempNum;
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vInfo.ConsumItemId) >= vInfo.ConsumNum * m_Num)
        {
            var temp = MyStrBuilder.Get();
            temp.Append("[FBFFFFFF]");
            temp.Append(vInfo.ConsumNum * m_Num);
            TempNum = temp.ToString();
            MyStrBuilder.Recycle(temp);
            m_CostNum.text = TempNum;
        }
        else
        {
            var temp = MyStrBuilder.Get();
            temp.Append("[FF5D6BFF]");
            temp.Append(vInfo.ConsumNum * m_Num);
            TempNum = temp.ToString();
            MyStrBuilder.Recycle(temp);
            m_CostNum.text = TempNum;
        }
    }

    public void SubNum()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);
        if (m_Num <= 1)
        {
            return;
        }
        m_Num--;
        UpdateNum();
    }

    public void ConfirmBtnOnClick()
    {
        // Cost is checked before bag space, and either failure keeps the popup open.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vInfo.ConsumItemId) < vInfo.ConsumNum * m_Num)
        {
            Garrevex.Tab_CommonItem item = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(vInfo.ConsumItemId);
            MessageTipManager.ShowTips(2713, new object[] { item.Name });
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() > 0)
        {
            Garrevex.CG_TimeLimitActivity_Ask msg = new Garrevex.CG_TimeLimitActivity_Ask();
            // The activity id is the constant 41 here instead of a value passed to Init.
            msg.TimeLimitActivityId = 41;
            msg.SelectIndex = vInfo.ShopId;
            msg.BuyNum = m_Num;
            Garrevex.NetworkSystem.Instance.SendMessage(msg);
        }
        else
        {
            MessageTipManager.ShowTips(13050);
            return;
        }
        CancelBtnOnClick();
    }

    public void OnItemCountBtnClick()
    {
        if (!m_KeyBoard.gameObject.activeSelf)
        {
            m_KeyBoard.gameObject.SetActive(true);
            m_KeyBoard.SetMaxMinNum(1, MAX_NUM, m_Num);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        }
    }

    private void MaxItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);

        // Integer division gives the affordable count, which the branches below cap at MAX_NUM and
        // raise to at least 1.
        int num = (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vInfo.ConsumItemId) / vInfo.ConsumNum);
        if (num >= MAX_NUM)
        {
            m_Num = Math.Max(this.MAX_NUM, 1);
        }
        else if (num <= 0)
        {
            m_Num = 1;
        }
        else
        {
            m_Num = num;
        }
        this.UpdateNum();
    }

    public void CancelBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);

        this.gameObject.SetActive(false);
    }

}
#endregion
