/*
 * Runs a card draw screen: a looping strip of cards scrolls on its own, the player asks for a
 * single, ten-times or "more" draw paid with a backpack item or with gold taken from the shop
 * item's price, and the drawn cards are shown when the result event comes back. Awake wires the
 * prefab references, registers the event handlers and then builds the strip, so Init has to run
 * after SetAttributes. A draw goes button, guards, optional confirm box, DelaySendTreasure
 * wind-up, SendXunBaoMessAge, then ShowResults once Event_ShowCardTreasureResult fires.
 * IsClickBuy, IsAlreadyBuy and IsTwoClickBuy are shared by the buttons, the coroutine and
 * CheckToDraging, so a tap during the wind-up sends early and only once. Speed is the shared
 * throttle that Update uses to scroll the strip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

public class CardTreasureHuntPanel : ComponentBase
{
    /// <summary>
    /// Multiplier for the auto scroll in Update: 1 while idle, 25 during the draw wind-up, and 0
    /// while results are shown.
    /// </summary>
    float Speed = 1;
    /// <summary>
    /// Seconds part of the countdown last drawn. It starts at -1, which a TimeSpan's Seconds never
    /// equals for a positive span, so the first UpdateEndTime call always writes the label.
    /// </summary>
    int LastSecond = -1;

    /// <summary>
    /// True while a press or touch that began on a card or on the container is held. It stops the
    /// auto scroll.
    /// </summary>
    bool IsDraging;
    /// <summary>
    /// Becomes true once the scroll offsets have been re-read from the scroll view after a drag.
    /// This way the auto scroll continues from wherever the user left the strip.
    /// </summary>
    bool IsResetTime;
    /// <summary>
    /// While true, CheckToDraging ignores every raycast hit, so no drag starts behind the preview
    /// panel or a confirm box.
    /// </summary>
    bool IsShowPreviewPanel;
    /// <summary>
    /// Seconds since the last drag began or ended. The auto scroll only resumes after it passes
    /// 0.5.
    /// </summary>
    float BeginTime;
    DateTime NowTime;
    DateTime EndTime;
    bool IsAutoBuy;
    int nTimeId;
    /// <summary>
    /// Slot in showDataList that ResetShowItem works out from the wrap content's realIndex. It is
    /// kept as a field and overwritten on each call.
    /// </summary>
    int index;
    /// <summary>
    /// Set when a draw has been started and its request is still unsent. It blocks repeated draw
    /// clicks, and SendXunBaoMessAge clears it.
    /// </summary>
    bool IsClickBuy;
    /// <summary>
    /// Set when a tap skips the wind-up. DelaySendTreasure then does not send a second request, and
    /// ShowCardTipsPanel ignores clicks until an again or OK button clears it.
    /// </summary>
    bool IsTwoClickBuy;
    /// <summary>
    /// Makes sure the tap-to-skip in CheckToDraging fires once per draw. Without it, every frame
    /// the finger stays down would send another request.
    /// </summary>
    bool IsAlreadyBuy;
    /// <summary>
    /// Draw type of the pending wind-up (1 single, 2 ten, 3 more). CheckToDraging resends it when
    /// skipping.
    /// </summary>
    int BuyType;
    /// <summary>
    /// Handle of the wind-up coroutine, kept so a skip tap can stop it before it sends.
    /// </summary>
    Coroutine runCoroutine=null;
    /// <summary>
    /// Handle of the staggered multi-result reveal, kept so a new result can stop the previous
    /// reveal first.
    /// </summary>
    Coroutine showResultCoroutine = null;
    /// <summary>
    /// Cards shown on the scrolling strip, filtered by activity group and CardShow in
    /// InitMainPanel.
    /// </summary>
    List<ListCardInfo> showDataList = new List<ListCardInfo>();
    /// <summary>
    /// Local position of the scroll view. Update moves it left while moving offsetVe2 right by the
    /// same amount, so the content slides inside a clip window that stays in place.
    /// </summary>
    Vector3 offsetVe3;
    Vector2 offsetVe2;
    List<Garrevex.Tab_CardXunBaoShow> dataList;
    Tab_CardXunBaoBase cardXunBaoBase;
    Tab_ShopItem shopItem;
    List<ListCardInfo> m_currentListCardInfo;

    GameObject UICommonTitle1;
    GameObject OnceResultRoot;
    GameObject TenResultRoot;
    GameObject OnceResultParent;
    /// <summary>
    /// The first ten result slots, taken in order from TenResultRoot's children in Init. Any result
    /// past the tenth gets its slot from UITool.GetOrCreateGo.
    /// </summary>
    GameObject[] TenResultParentArr = new GameObject[10];
    GameObject m_CardTableItemPrefab;
    GameObject m_PreviewPanel;
    GameObject m_SquareItemBigPrefab;
    GameObject m_ResultPanel;
    GameObject m_ShowRoot;
    GameObject m_LuckyDrawingMask;
    UIScrollView m_MainScrollView;
    UIWrapContent m_UIWrapContent;
    UIPanel m_MainScrollViewPanel;
    UIGrid m_PreviewGird01;
    UIGrid m_PreviewGird02;
    UIScrollView m_PreviewScrollView;
    UISprite m_PreviewTitle01;
    UISprite m_PreviewTitle02;
    UISprite m_NeedIcon01;
    UISprite m_NeedIcon02;
    UISprite m_ItemBg1;
    UISprite m_ItemBg2;
    UISprite m_DesSprite;
    UILabel m_DesLabel;
    UILabel m_ResidualActivityTime; //»î¶¯½áÊøÊ±¼ä
    UILabel m_NeedCountLabel01; //ÐèÒª¹ºÂò¼¸´Î
    UILabel m_NeedCountLabel02;
    UILabel m_HaveCountLabel;
    GameObject TreasureEffect01;
    GameObject TreasureEffect02;
    GameObject m_CardTipsPanel;
    GameObject m_CardCompoundDialog;
    GameObject m_OneRedPoint;
    GameObject m_TenRedPoint;
    GameObject m_FiftyRedPoint;
    UILabel m_NeedCountLabel03;
    UILabel m_FiftyBtnLabel;
    UILabel m_TenBtnLabel;
    UISprite m_NeedIcon03;
    GameObject TenResultSV;

    GameObject FiftyGroup;
    GameObject OtherGroup;

    UILabel m_TipFiftyBtnLabel;
    UILabel m_TipTebBtnLabel1;
    UILabel m_TipTebBtnLabel2;
    GameObject m_OptionIcon;

    /// <summary>
    /// Ensures SetBtnGroup runs only for the first result after the result panel opens. OkBtnClick
    /// resets it, so the next session regroups the buttons.
    /// </summary>
    bool isSetBtn = false;

    /// <summary>
    /// Draw counts for the "more" and ten-times buttons, read from UITool in Init. They are used
    /// for labels, item needs and prices.
    /// </summary>
    int m_MoreTimes = 0;
    int m_TenTimes = 0;

    /// <summary>
    /// Skip-animation option toggled by OnOptionClick. When on, single draws are sent without the
    /// wind-up, multi results appear at once, and lower quality effects are not created.
    /// </summary>
    bool m_OptionEnable = false;

    public override void Awake()
    {
        // References must be bound before OnEnable and Init use them.
        SetAttributes();

        // Called here so the three event handlers are registered as soon as the panel wakes,
        // before any draw can be sent.
        OnEnable();

        Init();
    }

    void SetAttributes()
    {
        // Every reference below is read by fixed index from the attribute lists, so these indexes
        // have to match the order set up on the prefab.
        AttributeList attrList = GetAttrList();
        m_CardTableItemPrefab = attrList.m_lstGameObj[0];
        m_MainScrollView = attrList.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_MainScrollViewPanel = attrList.m_lstGameObj[1].GetComponent<UIPanel>();
        m_UIWrapContent = attrList.m_lstGameObj[2].GetComponent<UIWrapContent>();
        m_PreviewPanel = attrList.m_lstGameObj[3];
        m_SquareItemBigPrefab = attrList.m_lstGameObj[4];
        m_PreviewGird01 = attrList.m_lstGameObj[5].GetComponent<UIGrid>();
        m_PreviewScrollView = attrList.m_lstGameObj[6].GetComponent<UIScrollView>();
        m_PreviewGird02 = attrList.m_lstGameObj[7].GetComponent<UIGrid>();
        m_ResultPanel = attrList.m_lstGameObj[8];
        m_ShowRoot = attrList.m_lstGameObj[9];
        OnceResultRoot = attrList.m_lstGameObj[10];
        TenResultRoot = attrList.m_lstGameObj[11];
        UICommonTitle1 = attrList.m_lstGameObj[12];
        TreasureEffect01 = attrList.m_lstGameObj[13];
        TreasureEffect02 = attrList.m_lstGameObj[14];
        m_CardTipsPanel = attrList.m_lstGameObj[17];
        m_CardCompoundDialog = attrList.m_lstGameObj[18];
        m_LuckyDrawingMask = attrList.m_lstGameObj[19];
        // The drawing mask starts hidden. DelaySendTreasure shows it during a wind-up, and the
        // again and OK buttons hide it.
        m_LuckyDrawingMask.SetActive(false);
        m_OneRedPoint = attrList.m_lstGameObj[20];
        m_TenRedPoint = attrList.m_lstGameObj[21];
        OtherGroup = attrList.m_lstGameObj[22];
        FiftyGroup = attrList.m_lstGameObj[23];
        m_FiftyRedPoint = attrList.m_lstGameObj[24];
        TenResultSV = attrList.m_lstGameObj[25];
        m_OptionIcon = attrList.m_lstGameObj[26];

        m_PreviewTitle01 = attrList.m_lstSprite[0];
        m_PreviewTitle02 = attrList.m_lstSprite[1];
        m_NeedIcon01 = attrList.m_lstSprite[2];
        m_NeedIcon02 = attrList.m_lstSprite[3];
        m_ItemBg1 = attrList.m_lstSprite[4];
        m_ItemBg2 = attrList.m_lstSprite[5];
        m_NeedIcon03 = attrList.m_lstSprite[6];
        m_DesSprite = attrList.m_lstSprite[7];

        m_ResidualActivityTime = attrList.m_lstLabel[0];
        m_NeedCountLabel01 = attrList.m_lstLabel[1];
        m_NeedCountLabel02 = attrList.m_lstLabel[2];
        m_HaveCountLabel = attrList.m_lstLabel[3];
        m_FiftyBtnLabel = attrList.m_lstLabel[4];
        m_NeedCountLabel03 = attrList.m_lstLabel[5];
        m_TipFiftyBtnLabel = attrList.m_lstLabel[6];
        m_TenBtnLabel = attrList.m_lstLabel[7];
        m_TipTebBtnLabel1 = attrList.m_lstLabel[8];
        m_TipTebBtnLabel2 = attrList.m_lstLabel[9];
        m_DesLabel = attrList.m_lstLabel[10];

        // The exchange button is shown unless the server config's FestivalShopActivityRefreshType3
        // is 2.
        attrList.m_lstUIButton[1].gameObject.SetActive(GameManager.gameManager.ServerCfg.FestivalShopActivityRefreshType3 != 2);

        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(ExchangeBtnClick));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(PreviewBtnClick));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(HelpBtnClick));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(TreasureBtn1));
        attrList.m_lstUIButton[5].onClick.Add(new EventDelegate(TreasureBtn2));
        attrList.m_lstUIButton[6].onClick.Add(new EventDelegate(ClosePreviewBtnClick));
        attrList.m_lstUIButton[7].onClick.Add(new EventDelegate(OnceAgainBtnClick));
        // Buttons 8 and 11 both repeat a ten-times draw. The two sit in different button groups
        // that SetBtnGroup shows one at a time.
        attrList.m_lstUIButton[8].onClick.Add(new EventDelegate(TenAgainBtnClick));
        attrList.m_lstUIButton[9].onClick.Add(new EventDelegate(OkBtnClick));
        attrList.m_lstUIButton[10].onClick.Add(new EventDelegate(TreasureFiftyBtn));
        attrList.m_lstUIButton[11].onClick.Add(new EventDelegate(TenAgainBtnClick));
        attrList.m_lstUIButton[12].onClick.Add(new EventDelegate(FiftyAgainBtnClick));
        attrList.m_lstUIButton[13].onClick.Add(new EventDelegate(OnOptionClick));

        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        // Event_ShowCardCompoundDlg carries a card id, and Event_ShowCardTreasureResult carries
        // the draw type plus parallel id and count lists.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowCardCompoundDlg, ShowCardCompoundDialog);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateNeedItemInformation, UpdateNeedItemInformation);
        CEventManager.Instance.RegisterEvent<int, List<int>, List<int>>(EEventType.Event_ShowCardTreasureResult, ShowResults);
    }

    public override void OnDisable()
    {
        // Unregisters the same delegates that OnEnable added, so no handler stays attached to a
        // disabled or destroyed panel.
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShowCardCompoundDlg, ShowCardCompoundDialog);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateNeedItemInformation, UpdateNeedItemInformation);
        CEventManager.Instance.UnRegisterEvent<int, List<int>, List<int>>(EEventType.Event_ShowCardTreasureResult, ShowResults);
    }

    public override void Update()
    {
        // Runs first so that IsDraging and the skip-tap handling reflect this frame's input before
        // the scroll step.
        CheckToDraging();


        // A drag resets BeginTime to 0. After release the strip waits 0.5 s before it scrolls on
        // its own again.
        if (!IsDraging)
        {
            BeginTime += Time.deltaTime;
            if (BeginTime > 0.5f)
            {
                // On the first auto-scroll frame after a drag, the current position and clip
                // offset are read back, so scrolling continues from where the user dropped the
                // strip instead of jumping.
                if (!IsResetTime)
                {
                    offsetVe3.x = m_MainScrollView.transform.localPosition.x;
                    offsetVe2.x = m_MainScrollViewPanel.clipOffset.x;
                    IsResetTime = true;
                }
                // The position and clip offset move by the same amount in opposite directions. At
                // 60 fps with Speed 1 that is about 1.67 units per frame, and with Speed 25 about
                // 41.7.
                offsetVe3.x -= Time.deltaTime * 100 * Speed;
                m_MainScrollView.transform.localPosition = offsetVe3;
                offsetVe2.x += Time.deltaTime * 100 * Speed;
                m_MainScrollViewPanel.clipOffset = offsetVe2;
            }
        }

        // Called every frame, but the label is only rewritten when the countdown's seconds part
        // changes.
        UpdateEndTime();
       

    }
    public override void OnDestroy()
    {
        // Destroy runs the same unregistering as disable.
        OnDisable();
    }

    /// <summary>
    /// ³õÊ¼»¯
    /// </summary>
    void Init()
    {
        // Sets up the shared title bar with its close callback. It then hides three named
        // children, which must exist under UICommonTitle1 or Find returns null.
        UICommonTitle commonTitle = CheckAndAddComp<UICommonTitle>(UICommonTitle1, true, null);
        commonTitle.Init(86, true, true, new MONEYTYPE[4] { MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID});
        commonTitle.closeCallBack = CloseUIBtnClick;
        Transform t = UICommonTitle1.transform;
        t.Find("LeftTopRoot").gameObject.SetActive(false);
        t.Find("TopRoot").gameObject.SetActive(false);
        t.Find("Center").gameObject.SetActive(false);


        // The wrap content calls ResetShowItem to refill each recycled card as it scrolls, placing
        // them 360 units apart.
        m_UIWrapContent.IsChangeScale = true;
        m_UIWrapContent.onInitializeItem = ResetShowItem;
        m_UIWrapContent.itemSize = 360;

        // The auto scroll starts from the scroll view's current position and a zero clip offset.
        offsetVe3 = m_MainScrollView.transform.localPosition;
        offsetVe2 = Vector2.zero;
        OnceResultParent = OnceResultRoot.transform.GetChild(0).gameObject;
        Transform resultRoot = TenResultRoot.transform;
        // Fills the result slots in child order, so the slots follow the layout order under
        // TenResultRoot.
        for (int i = 0; i < resultRoot.childCount; i++)
        {
            TenResultParentArr[i] = resultRoot.GetChild(i).gameObject;
        }


        dataList = DataInstance<Tab_CardXunBaoShow>.Instance.ListData;
        // The server's group picks the base row. Its NeedItemId and ShopItemId drive every cost
        // check, and the same group filters which cards are shown.
        int nGroup = GameManager.gameManager.ServerCfg.CardTreasureHuntGroup;
        cardXunBaoBase = DataInstance<Tab_CardXunBaoBase>.Instance.GetDataById(nGroup);

        // shopItem is looked up only when cardXunBaoBase was found.
        if (cardXunBaoBase != null)
            shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(cardXunBaoBase.ShopItemId);

        m_MoreTimes = UITool.GetMoreDrawTimes();
        m_TenTimes = UITool.GetTenDrawTimes();

        // Writes the countdown once before the first frame, so the label is not empty.
        UpdateEndTime();

        InitMainPanel();
        // The description sprite and label are set only when the base row was found.
        if(cardXunBaoBase != null)
        {
            UIManager.SetSprite(m_DesSprite, cardXunBaoBase.DesSprite);
            UIManager.SetLabel(m_DesLabel, StrDictionary.GetClientDictionaryString(cardXunBaoBase.DesLabel));
        }
    }

    /// <summary>
    /// ³õÊ¼»¯±£µ×Õ¼±È½çÃæ
    /// </summary>
    void InitPreviewPanel()
    {
        // Runs once, on the first preview open. The first grid gets the group-matching cards with
        // CardType 3 and the second grid those with CardType 2, each showing the count held in the
        // backpack.
        for (int i = 0; i < dataList.Count; i++)
        {
            //Ê×ÏÈÉú³ÉÒ»¶þÃÀ¿¨µÄ±£µ×
            if (dataList[i].CardType == 3)
            {
                if (IsActivityGroupByConfig(dataList[i]))
                {
                    GameObject itemObj = NGUITools.AddChild(m_PreviewGird01.gameObject, m_SquareItemBigPrefab, false);
                    UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(itemObj, true, null);
                    Games.Item.CItem item = itemCtrl.Item;
                    if (item == null)
                    {
                        item = new Games.Item.CItem();
                    }
                    item.CleanUp();
                    item.ItemId = dataList[i].ID;
                    item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataList[i].ID);
                    itemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(2101));
                    itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
            }
        }

        // Row count is the child count divided by 5, rounded up: 12 items give 12 / 5 = 2 with a
        // remainder, so 3 rows and a background height of 3 * 93 = 279.
        int line01 = m_PreviewGird01.transform.childCount % 5 == 0 ? m_PreviewGird01.transform.childCount / 5 : m_PreviewGird01.transform.childCount / 5 + 1;
        m_ItemBg1.height = line01 * 93;
        //ÉèÖÃµÚ¶þ¸öÐÇ¼¶µÄ±£µ×Î»ÖÃ
        m_PreviewTitle02.transform.localPosition = new Vector3(0, m_PreviewTitle01.transform.localPosition.y - line01 * 100 - 55, 0);
        m_PreviewGird02.transform.localPosition = new Vector3(m_PreviewGird01.transform.localPosition.x, m_PreviewTitle02.transform.localPosition.y - 80, 0);

        for (int i = 0; i < dataList.Count; i++)
        {
            //ÔÙÉú³ÉÒ»É«¿¨µÄ±£µ×
            if (dataList[i].CardType == 2)
            {
                if (IsActivityGroupByConfig(dataList[i]))
                {
                    GameObject itemObj = NGUITools.AddChild(m_PreviewGird02.gameObject, m_SquareItemBigPrefab, false);
                    UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(itemObj, true, null);
                    Games.Item.CItem item = itemCtrl.Item;
                    if (item == null)
                    {
                        item = new Games.Item.CItem();
                    }
                    item.CleanUp();
                    item.ItemId = dataList[i].ID;
                    item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataList[i].ID);
                    itemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(2101));
                    itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
            }
        }
        // Same ceiling of a fifth as line01, with 90 units per row for the second background.
        int line02 = m_PreviewGird02.transform.childCount % 5 == 0 ? m_PreviewGird02.transform.childCount / 5 : m_PreviewGird02.transform.childCount / 5 + 1;
        m_ItemBg2.height = line02 * 90;
    }
    /// <summary>
    /// ³õÊ¼»¯ÖÐÖ÷½çÃæ
    /// </summary>
    void InitMainPanel()
    {
        ListCardInfo vInfo = null;
        for (int i = 0; i < dataList.Count; i++)
        {
            // Only cards in the active group with CardShow 1 go on the strip. Their quality comes
            // from the player's card data.
            if (IsActivityGroupByConfig(dataList[i]) && dataList[i].CardShow == 1)
            {
                vInfo = new ListCardInfo();
                vInfo.Id = dataList[i].ID;
                vInfo.Quanlity = GameManager.gameManager.PlayerDataPool.CardGameData.GetCardQuality(vInfo.Id);
                showDataList.Add(vInfo);
            }
        }
        // At most seven card objects are made, fewer if the list is shorter. The wrap content
        // recycles these objects through ResetShowItem to show the whole list.
        for (int i = 0; i < 7; i++)
        {
            if (showDataList.Count > i)
            {
                GameObject itemObj = NGUITools.AddChild(m_UIWrapContent.gameObject, m_CardTableItemPrefab, false);
                StringBuilder nameBuilder = MyStrBuilder.Get();
                // The "CardItem_<id>" name is what ShowCardTipsPanel parses for the card id and
                // what CheckToDraging matches to detect a drag on the strip.
                nameBuilder.Append("CardItem_");
                nameBuilder.Append(showDataList[i].Id);
                string prefabName = nameBuilder.ToString();
                MyStrBuilder.Recycle(nameBuilder);
                itemObj.gameObject.name = prefabName;
                CardTableItem item = CheckAndAddComp<CardTableItem>(itemObj, true, null);
                item.Init(showDataList[i], true);
                item.ShowTreasureHuntBg(true);
                itemObj.transform.Find("NumLabel").gameObject.SetActive(false);

                // Clicking any strip card opens its tips. The card is found again through the
                // object's name, so recycled objects open the card they show now.
                UIEventListener.Get(itemObj).onClick = (obj => ShowCardTipsPanel(obj));
            }
        }
        // Fills the cost icons, counts and red points, then the button and tip labels with the ten
        // and "more" counts.
        UpdateNeedItemInformation();
        UIManager.SetLabel(m_FiftyBtnLabel, StrDictionary.GetClientDictionaryString(60000058, m_MoreTimes));
        UIManager.SetLabel(m_TenBtnLabel, StrDictionary.GetClientDictionaryString(60000058, m_TenTimes));

        UIManager.SetLabel(m_TipFiftyBtnLabel, StrDictionary.GetClientDictionaryString(60000059, m_MoreTimes));
        UIManager.SetLabel(m_TipTebBtnLabel1, StrDictionary.GetClientDictionaryString(60000059, m_TenTimes));
        UIManager.SetLabel(m_TipTebBtnLabel2, StrDictionary.GetClientDictionaryString(60000059, m_TenTimes));
    }



    /// <summary>
    /// ÖØÐÂ»ñÈ¡»¬¶¯¿¨Ìõ
    /// </summary>
    void ResetShowItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Maps the wrap content's unbounded realIndex onto showDataList. Example with 5 cards:
        // realIndex 12 gives 12 % 5 = 2, and realIndex -7 gives -2, then 2, then (5 - 2) % 5 = 3.
        if (realIndex >= 0)
        {
            index = realIndex;
        }
        else
        {
            index = showDataList.Count + realIndex;
        }
        if (index < 0)
        {
            index = index * -1;
            // The wrap only runs when the index reaches Count - 1 or more. With 5 cards, realIndex
            // 3 stays 3 and realIndex 4 becomes 4 % 5 = 4.
            if (index >= showDataList.Count - 1)
            {
                index %= showDataList.Count;
            }
            index = (showDataList.Count - index) % showDataList.Count;
        }
        else if (index >= showDataList.Count - 1)
        {
            index %= showDataList.Count;
        }

        // Refills the recycled object and renames it to the new card's id, so the tips click and
        // the drag check still see a "CardItem_" name.
        if (showDataList.Count > index)
        {
            CardTableItem item = CheckAndAddComp<CardTableItem>(go, true, null);
            item.Init(showDataList[index], true, true);
            item.ShowTreasureHuntBg(true);
            StringBuilder nameBuilder = MyStrBuilder.Get();
            nameBuilder.Append("CardItem_");
            nameBuilder.Append(showDataList[index].Id);
            string prefabName = nameBuilder.ToString();
            MyStrBuilder.Recycle(nameBuilder);
            go.gameObject.name = prefabName;
            go.transform.Find("NumLabel").gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// ´ò¿ªÌØÐ§£¬¸üÐÂUI
    /// </summary>
    public void ShowCardTipsPanel(GameObject go)
    {
        // Card tips stay closed while a skip-tapped draw is pending or its results are still
        // shown.
        if (IsTwoClickBuy)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIAnimationUtil.AddPopUIAnimation(2, m_CardTipsPanel.gameObject, false);
        CheckAndAddComp<CardTipsPanel>(m_CardTipsPanel, true, null).ProcessInit(null);
        // Takes the id from the text after the underscore in "CardItem_<id>". This relies on the
        // naming used in InitMainPanel and ResetShowItem.
        CheckAndAddComp<CardTipsPanel>(m_CardTipsPanel, true, null).Init(int.Parse(go.name.Split('_')[1]), false);
    }
    /// <summary>
    /// ÏÔÊ¾¿¨Æ¬ÏîÇ¶ÌײÛ½çÃæ
    /// </summary>
    void ShowCardCompoundDialog(int nCardId)
    {
        // Opened in response to Event_ShowCardCompoundDlg for the given card id.
        CardCompoundDialog cardCompoundDialog = CheckAndAddComp<CardCompoundDialog>(m_CardCompoundDialog, true, null);
        UIAnimationUtil.AddPopUIAnimation(2, cardCompoundDialog.gameObject, false);
        cardCompoundDialog.ProcessInit(null);
        cardCompoundDialog.Init(null, nCardId);
    }
    /// <summary>
    /// Æô¶¯¼¼ÄÜÐèÒªÌõ¼þ£¬½øÐÐÏÔÊ¾ÅÐ¶Ï
    /// </summary>
    void UpdateNeedItemInformation()
    {
        // Does nothing when no base row matched the server group. This is also what keeps shopItem
        // from being read while it was never looked up.
        if (cardXunBaoBase == null)
            return;
        // For each draw size, the held item count decides the display: if it covers the size, the
        // item icon and the size are shown, otherwise the gold icon and the shortfall times
        // PayGold.
        int nNutItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cardXunBaoBase.NeedItemId);
        UIManager.SetLabel(m_HaveCountLabel, StrDictionary.GetClientDictionaryString(171008, nNutItemCount));
        //¹ºÂò´ÎÊýÒ»´ÎµÄÏûºÄÀÏ»Ï±Ò
        if (nNutItemCount >= 1)
        {
            UIManager.SetSprite(m_NeedIcon01, "TuLuXunBao");
            UIManager.SetLabel(m_NeedCountLabel01, "1");
        }
        else
        {
            UIManager.SetSprite(m_NeedIcon01, "gold_new_003");
            // A single draw with no items held shows the full price of one draw.
            UIManager.SetLabel(m_NeedCountLabel01, shopItem.PayGold.ToString());
        }
        //¹ºÂò´ÎÊýÉ¨ÌºµÄÏûºÄÀÏ»Ï±Ò
        if (nNutItemCount >= m_TenTimes)
        {
            UIManager.SetSprite(m_NeedIcon02, "TuLuXunBao");
            UIManager.SetLabel(m_NeedCountLabel02, m_TenTimes.ToString());
        }
        else
        {
            UIManager.SetSprite(m_NeedIcon02, "gold_new_003");
            // Example: holding 3 items with a ten count of 10 and PayGold 20 shows (10 - 3) * 20 =
            // 140 gold.
            UIManager.SetLabel(m_NeedCountLabel02, ((m_TenTimes - nNutItemCount) * shopItem.PayGold).ToString());
        }

        // Multiplying by 1f and truncating leaves the "more" count unchanged for normal values, so
        // li equals m_MoreTimes here and in TreasureFiftyBtn.
        int li = (int)(m_MoreTimes * 1f);
        if (nNutItemCount >= li)
        {
            UIManager.SetSprite(m_NeedIcon03, "TuLuXunBao");
            UIManager.SetLabel(m_NeedCountLabel03, li.ToString());
        }
        else
        {
            UIManager.SetSprite(m_NeedIcon03, "gold_new_003");
            UIManager.SetLabel(m_NeedCountLabel03, ((li - nNutItemCount) * shopItem.PayGold).ToString());
        }

        // Each red point shows when the held items alone cover that draw size.
        m_OneRedPoint.SetActive(nNutItemCount > 0);
        m_TenRedPoint.SetActive(nNutItemCount >= m_TenTimes);
        m_FiftyRedPoint.SetActive(nNutItemCount >= li);
    }



    /// <summary>
    /// ¹Ø±Õ½çÃæ
    /// </summary>
    private void CloseUIBtnClick()
    {
        GameManager.gameManager.MessagtTipManager.OnChangeScenClearTips();
        UIManager.CloseUI(515);
    }
    /// <summary>
    /// ¸±±¾¶Ò»»ÎïÆ·
    /// </summary>
    private void ExchangeBtnClick()
    {
        DateTime time = ServerTimeHelper.GetCurDateTime();
        // The exchange shop opens only while the server time is in the half-open window
        // [FestivalShopStart3, FestivalShopEnd3). Outside it a tip is shown.
        if (time >= GameManager.gameManager.ServerCfg.FestivalShopStart3 && time < GameManager.gameManager.ServerCfg.FestivalShopEnd3)
        {
            UIManager.ShowUI(340, (bool bSync, object[] vParam) =>
            {
                // The event is fired from the ShowUI callback, so the shop UI exists when it
                // receives Event_OpenShop3.
                CEventManager.Instance.FireEvent(EEventType.Event_OpenShop3);
            });
        }
        else
        {
            MessageTipManager.ShowTips(171009);
        }
    }
    /// <summary>
    /// ´ò¿ªÔ¤ÀÀ½çÃæ
    /// </summary>
    private void PreviewBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Turns off drag detection while the preview is open. ClosePreviewBtnClick turns it back
        // on.
        IsShowPreviewPanel = true;
        // The preview grids are built on the first open only, and later opens reuse them.
        if (m_PreviewGird01.transform.childCount == 0)
        {
            InitPreviewPanel();
        }

        m_PreviewPanel.SetActive(true);
        TweenScale tween = m_PreviewPanel.GetComponent<TweenScale>();
        // Restarts the scale tween from its start, so each open plays the pop-in again.
        tween.ResetToBeginning();
        tween.PlayForward();
    }

    /// <summary>
    /// ¹Ø±ÕÔ¤½çÃæ
    /// </summary>
    private void OnceAgainBtnClick()
    {
        // Clears the three draw flags, so the repeated draw is not blocked by the previous one,
        // and restores normal scroll speed.
        IsClickBuy = false;
        IsAlreadyBuy = false;
        IsTwoClickBuy = false;
        Speed = 1;

        m_LuckyDrawingMask.SetActive(false);
        // Without the skip option, the view goes back to the strip and AginTreasureBtn1 runs the
        // gold-checked wind-up. With it, the result panel stays and a single request is sent at
        // once.
        if (!m_OptionEnable)
        {
            m_ResultPanel.SetActive(false);
            m_ShowRoot.SetActive(true);
            AginTreasureBtn1();
        }
        else
        {
            m_ResultPanel.SetActive(true);
            m_ShowRoot.SetActive(false);
            SendXunBaoMessAge(1);

        }
    }
    /// <summary>
    /// ÔÙÊ®Á¬³é
    /// </summary>
    private void TenAgainBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        IsClickBuy = false;
        IsAlreadyBuy = false;
        IsTwoClickBuy = false;
        // The strip stays stopped because the result panel remains up, and the request goes out at
        // once without a wind-up.
        Speed = 0;

        m_LuckyDrawingMask.SetActive(false);
        SendXunBaoMessAge(2);
    }
    /// <summary>
    /// ÔÙËÄÊ®ÎåÁ¬³é
    /// </summary>
    private void FiftyAgainBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        IsClickBuy = false;
        IsAlreadyBuy = false;
        IsTwoClickBuy = false;
        Speed = 0;

        m_LuckyDrawingMask.SetActive(false);
        SendXunBaoMessAge(3);
    }
    /// <summary>
    /// ¹Ø±ÕÔ¤½çÃæ
    /// </summary>
    private void OkBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        IsClickBuy = false;
        IsAlreadyBuy = false;
        IsTwoClickBuy = false;

        // Lets the next result session pick its button group again.
        isSetBtn = false;

        Speed = 1;

        // Returns from the result view to the scrolling strip.
        m_ResultPanel.SetActive(false);
        m_LuckyDrawingMask.SetActive(false);
        m_ShowRoot.SetActive(true);
    }
    /// <summary>
    /// ¹Ø±ÕÔ¤½çÃæ
    /// </summary> 
    private void ClosePreviewBtnClick()
    {
        IsShowPreviewPanel = false;
        m_PreviewPanel.SetActive(false);
        // Puts the preview scroll back at its start, so the next open does not show the old scroll
        // spot.
        m_PreviewScrollView.ResetPosition();
        m_PreviewScrollView.transform.localPosition = Vector3.zero;
        m_PreviewScrollView.gameObject.GetComponent<UIPanel>().clipOffset = Vector2.zero;
    }
    /// <summary>
    /// °ïÖú°´Å¥
    /// </summary>
    private void HelpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        string content = StrDictionary.GetClientDictionaryString(170300);
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(170301), content, NGUIText.Alignment.Left, 0);
    }
    /// <summary>
    /// µ¥¿¨³é°´Å¥µã»÷
    /// </summary>
    private void TreasureBtn1()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Guards run in order: a draw still pending, then the mission flag (which opens UI 491
        // instead), then at least one free backpack slot.
        if (IsClickBuy)
        {
            return;
        }
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_Level2PwdStage))
        {
            UIManager.ShowUI(491);
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < 1)
        {
            MessageTipManager.ShowTips(11624);
            return;
        }
        // One held item covers a single draw. With the skip option the request goes out directly,
        // otherwise the one-second wind-up runs first.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cardXunBaoBase.NeedItemId) >= 1)
        {
            IsClickBuy = true;
            if (m_OptionEnable)
            {
                SendXunBaoMessAge(1);
                return;
            }
            runCoroutine = StartCoroutineManager.inst.ProcessFun(DelaySendTreasure(1));
        }
        else
        {
            // Not enough items: drag detection is turned off and a confirm box offers the draw for
            // PayGold. OkCallBack1 then checks the gold.
            IsShowPreviewPanel = true;
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(171036, shopItem.PayGold, 1),
                                            null,
                                            OkCallBack1,
                                            null,
                                            1,
                                            null,
                                            NGUIText.Alignment.Left,
                                            -1,
                                            -1,
                                            StrDictionary.GetClientDictionaryString(1990001),
                                            StrDictionary.GetClientDictionaryString(1990002));
        }
    }
    /// <summary>
    /// Used by the single-again button when the skip option is off. It repeats TreasureBtn1's
    /// guards but checks money type 1 against PayGold directly instead of the held item.
    /// </summary>
    private void AginTreasureBtn1()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (IsClickBuy)
        {
            return;
        }
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_Level2PwdStage))
        {
            UIManager.ShowUI(491);
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < 1)
        {
            MessageTipManager.ShowTips(11624);
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1) >= shopItem.PayGold)
        {
            IsClickBuy = true;
            runCoroutine = StartCoroutineManager.inst.ProcessFun(DelaySendTreasure(1));
        }
        else
        {
            MessageTipManager.ShowTips(3103);
        }
    }


    void OkCallBack1(object param)
    {
        // Runs on confirm. It turns drag detection back on, then needs money type 1 of at least
        // one PayGold before starting the draw.
        IsShowPreviewPanel = false;
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1) >= shopItem.PayGold)
        {
            IsClickBuy = true;
            if (m_OptionEnable)
            {
                SendXunBaoMessAge(1);
                return;
            }
            runCoroutine = StartCoroutineManager.inst.ProcessFun(DelaySendTreasure(1));
        }
        else
        {
            MessageTipManager.ShowTips(3103);
        }
    }

    /// <summary>
    /// 10¿³é°´Å¥µã»÷
    /// </summary>
    private void TreasureBtn2()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (IsClickBuy)
        {
            return;
        }
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_Level2PwdStage))
        {
            UIManager.ShowUI(491);
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < 1)
        {
            MessageTipManager.ShowTips(11624);
            return;
        }
        // The ten-times draw needs m_TenTimes held items to start straight away.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cardXunBaoBase.NeedItemId) >= m_TenTimes)
        {
            IsClickBuy = true;
            runCoroutine = StartCoroutineManager.inst.ProcessFun(DelaySendTreasure(2));
        }
        else
        {
            IsShowPreviewPanel = true;
            // Only the shortfall is bought: holding 4 items with a ten count of 10 and PayGold 20
            // needs 6 * 20 = 120, which is passed as the box parameter for OkCallBack2.
            int nNeedCount = m_TenTimes - GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cardXunBaoBase.NeedItemId);
            int needYuanBao = nNeedCount * shopItem.PayGold;
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(171036, needYuanBao, nNeedCount),
                                            null,
                                            OkCallBack2,
                                            CancaleBtnOnClick,
                                            needYuanBao,
                                            null,
                                            NGUIText.Alignment.Left,
                                            -1,
                                            -1,
                                            StrDictionary.GetClientDictionaryString(1990001),
                                            StrDictionary.GetClientDictionaryString(1990002));
        }
    }

    void CancaleBtnOnClick(object param)
    {
        // Turns drag detection back on when a purchase box is cancelled.
        IsShowPreviewPanel = false;
    }
    void OkCallBack2(object param)
    {
        IsShowPreviewPanel = false;
        // The parameter is the gold figure passed to OpenOKCancelBox by TreasureBtn2, so it has to
        // stay an int.
        int needYuanBao = (int)param;
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1) >= needYuanBao)
        {
            IsClickBuy = true;
            runCoroutine = StartCoroutineManager.inst.ProcessFun(DelaySendTreasure(2));
        }
        else
        {
            MessageTipManager.ShowTips(3103);
        }
    }


    /// <summary>
    /// 50¿³
    /// </summary>
    private void TreasureFiftyBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (IsClickBuy)
        {
            return;
        }
        // The "more" draw first needs UITool.CanDrawFifty to allow it. The other guards then run
        // as in the other buttons.
        if (!UITool.CanDrawFifty())
        {
            MessageTipManager.ShowTips(3112);
            return;
        }
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_Level2PwdStage))
        {
            UIManager.ShowUI(491);
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < 1)
        {
            MessageTipManager.ShowTips(11624);
            return;
        }

        int li = (int)(m_MoreTimes * 1f);
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cardXunBaoBase.NeedItemId) >= li)
        {
            IsClickBuy = true;
            runCoroutine = StartCoroutineManager.inst.ProcessFun(DelaySendTreasure(3));
        }
        else
        {
            IsShowPreviewPanel = true;
            // Same shortfall pricing as the ten-times draw, with li items needed. OkCallBack3
            // receives the figure as its parameter.
            int nNeedCount = li - GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cardXunBaoBase.NeedItemId);
            int needYuanBao = nNeedCount * shopItem.PayGold;
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(171036, needYuanBao, nNeedCount),
                                            null,
                                            OkCallBack3,
                                            CancaleBtnOnClick,
                                            needYuanBao,
                                            null,
                                            NGUIText.Alignment.Left,
                                            -1,
                                            -1,
                                            StrDictionary.GetClientDictionaryString(1990001),
                                            StrDictionary.GetClientDictionaryString(1990002));
        }
    }



    void OkCallBack3(object param)
    {
        IsShowPreviewPanel = false;
        // Casts the gold figure passed by TreasureFiftyBtn and checks it against money type 1.
        int needYuanBao = (int)param;
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1) >= needYuanBao)
        {
            IsClickBuy = true;
            runCoroutine = StartCoroutineManager.inst.ProcessFun(DelaySendTreasure(3));
        }
        else
        {
            MessageTipManager.ShowTips(3103);
        }
    }




    /// <summary>
    /// ×Ô¶¯¹ºÂò
    /// </summary>
    void OnOptionClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Flips skip mode. The check icon follows the flag, and ShowResults sets it again after
        // each result.
        m_OptionEnable = !m_OptionEnable;
        m_OptionIcon.SetActive(m_OptionEnable);
    }



    /// <summary>
    /// ÑÓ³ÙÑÝ³ö£¨ÌØÐ§£©
    /// </summary>
    /// <returns></returns>
    IEnumerator DelaySendTreasure(int type)
    {
        // The mask goes up and the wind-up effect is created. Multi draws also get a second effect
        // and have their old result slots cleared by ResetTenScale.
        UIChecker.SetActive(m_LuckyDrawingMask, true);
        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TuLuXunBao_03_zhuan", TreasureEffect01, 0, "ItemEffect", 1000);
        switch (type)
        {
            case 1:
                GameManager.gameManager.SoundManager.PlaySoundEffect(22044);
                break;
            case 2:
            case 3:
                GameManager.gameManager.SoundManager.PlaySoundEffect(22045);
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TuLuXunBao_04_Xuli", TreasureEffect02, 0, "ItemEffect", 2000);
                ResetTenScale();
                break;
        }

        // BuyType is saved for a possible skip tap, and Speed 25 spins the strip fast during the
        // wait.
        BuyType = type;
        Speed = 25f;
        yield return new UnityEngine.WaitForSeconds(1f);
        // After one second the request is sent, unless a tap in CheckToDraging already sent it and
        // set IsTwoClickBuy.
        if (!IsTwoClickBuy)
        {
            SendXunBaoMessAge(type);
        }
    }
    private void PlayTreasureSound(object obj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22044);
    }
    /// <summary>
    /// ·¢ËÍÑ°±¦ÏûÏ¢
    /// </summary>
    private void SendXunBaoMessAge(int type)
    {
        // Clears the pending flag and restores normal speed before sending. The answer comes back
        // through Event_ShowCardTreasureResult to ShowResults.
        IsClickBuy = false;
        Speed = 1;
        CG_CardXunBao_Ask msg = new CG_CardXunBao_Ask();
        msg.Type = type;
        NetworkSystem.Instance.SendMessage(msg);
    }
    /// <summary>
    /// ¼ì²éÊÇ·ñÊó±ê·µ»ØÞÐùö½çÃæ¼ÓËÙ»¬¶¯
    /// </summary>
    void CheckToDraging()
    {
        // The editor and standalone builds read the left mouse button, and other platforms read
        // touches. Both branches do the same skip handling and drag detection.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            //¼ì²éÊó±ê£¬µç½¹
            if (Input.GetMouseButton(0))
            {
                // The first press during a pending wind-up skips it. It removes the wind-up
                // effects, sends the saved type at once, stops the coroutine and stops both
                // wind-up sounds.
                if (IsClickBuy&&!IsAlreadyBuy)
                {
                    IsAlreadyBuy = true;
                    IsTwoClickBuy = true;
                    if(TreasureEffect01.transform.childCount>0)
                       UnityEngine.Object.Destroy(TreasureEffect01.transform.GetChild(0).gameObject);
                    if (TreasureEffect02.transform.childCount > 0)
                        UnityEngine.Object.Destroy(TreasureEffect02.transform.GetChild(0).gameObject);
                    SendXunBaoMessAge(BuyType);
                    if (runCoroutine != null)
                        StartCoroutineManager.inst.StopCor(runCoroutine);
                    GameManager.gameManager.SoundManager.StopSoundEffect(22044);
                    GameManager.gameManager.SoundManager.StopSoundEffect(22045);

                }
                // The ray from the press hits everything under it. A card named "CardItem_..." or
                // an object named exactly "Container" starts a drag and restarts the 0.5 s idle
                // timer.
                Vector3 pos = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(pos);
                RaycastHit[] hits = Physics.RaycastAll(ray);
                foreach (RaycastHit hit in hits)
                {
                    if (IsShowPreviewPanel)
                    {
                        continue;
                    }

                    if (hit.collider.gameObject.name.Contains("CardItem_")|| hit.collider.gameObject.name == "Container")
                    {
                        IsDraging = true;
                        BeginTime = 0;
                        IsResetTime = false;
                        break;
                    }
                }
            }
            else
            {
                // Releasing the button ends the drag, and auto scroll resumes once BeginTime
                // passes 0.5 s.
                IsDraging = false;
            }
        }
        else
        {
            if(Input.touchCount>0)
            {
                //´¥ÃþÕâÀï
                if (IsClickBuy && !IsAlreadyBuy)
                {
                    IsAlreadyBuy = true;
                    IsTwoClickBuy = true;
                    if (TreasureEffect01.transform.childCount > 0)
                        UnityEngine.Object.Destroy(TreasureEffect01.transform.GetChild(0).gameObject);
                    if (TreasureEffect02.transform.childCount > 0)
                        UnityEngine.Object.Destroy(TreasureEffect02.transform.GetChild(0).gameObject);
                    SendXunBaoMessAge(BuyType);
                    if (runCoroutine != null)
                        StartCoroutineManager.inst.StopCor(runCoroutine);
                    GameManager.gameManager.SoundManager.StopSoundEffect(22044);
                    GameManager.gameManager.SoundManager.StopSoundEffect(22045);

                }
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch touch = Input.GetTouch(i);
                    // The method returns on the first touch that is moving, ended or stationary.
                    // So only a touch in another phase, such as the frame it began, can start a
                    // drag, and IsDraging keeps its earlier value meanwhile.
                    if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Stationary)
                    {
                        return;
                    }
                    Vector3 pos = touch.position;
                    Ray ray = UICamera.mainCamera.ScreenPointToRay(pos);
                    RaycastHit[] hits = Physics.RaycastAll(ray);
                    foreach (RaycastHit hit in hits)
                    {
                        if (IsShowPreviewPanel)
                        {
                            continue;
                        }
                        // Unlike the mouse branch, touches match any object whose name contains
                        // "Container".
                        if (hit.collider.gameObject.name.Contains("CardItem_") || hit.collider.gameObject.name.Contains("Container"))
                        {
                            IsDraging = true;
                            BeginTime = 0;
                            IsResetTime = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                // With no touches left the drag ends, which lets the idle timer run again.
                IsDraging = false;
            }
        }
    }

    /// <summary>
    /// ÏÔÊ¾½á¹û
    /// </summary>
    /// <param name="idList"></param>
    void ShowResults(int type, List<int> idList, List<int> countList)
    {
        // Speed 0 stops the strip while the result panel replaces the main view.
        Speed = 0;
        m_ResultPanel.SetActive(true);
        m_ShowRoot.SetActive(false);


        // The button group follows the size of the first result after the panel opens. Later
        // results in the same session keep it until OK resets isSetBtn.
        if (!isSetBtn)
        {
            SetBtnGroup(idList.Count);

            isSetBtn = true;
        }

        switch (type)
        {
            case 1:
                OnceResultRoot.SetActive(true);
                TenResultSV.SetActive(false);
                GameObject itemObj = null;
                // The single slot reuses its "ResultCardItem" only when it has more than one
                // child. The old effect under EffectRoot is destroyed so quality effects do not
                // pile up.
                if (OnceResultParent.transform.childCount > 1)
                {
                    itemObj = OnceResultParent.transform.Find("ResultCardItem").gameObject;
                    if (OnceResultParent.transform.Find("EffectRoot").transform.childCount > 0)
                    {
                        UnityEngine.Object.Destroy(OnceResultParent.transform.Find("EffectRoot").GetChild(0).gameObject);
                    }
                }
                // Unity's object bool check, so a missing or destroyed item creates a new one at
                // the slot's centre.
                if (!itemObj)
                {
                    itemObj = NGUITools.AddChild(OnceResultParent.gameObject, m_CardTableItemPrefab, false);
                    itemObj.gameObject.name = "ResultCardItem";
                    itemObj.transform.localPosition = Vector3.zero;
                }
                ListCardInfo info = new ListCardInfo();
                // A single result uses only the first entries of idList and countList.
                info.Id = idList[0];
                info.Quanlity = GameManager.gameManager.PlayerDataPool.CardGameData.GetCardQuality(info.Id);
                CardTableItem item = CheckAndAddComp<CardTableItem>(itemObj, true, null);
                item.Init(info, true);
                item.SetCardLabelCount(countList[0]);
                item.ShowTreasureHuntBg(true);

                TweenScale tween = OnceResultParent.GetComponent<TweenScale>();
                tween.ResetToBeginning();
                tween.Play();
                // Passes false for isTen, so a gold card gets one persistent burst effect instead
                // of the ten-slot pair.
                CreateXunBaoEffect(info.Quanlity, OnceResultParent.transform,false);
                break;
            case 2:
            case 3:
                OnceResultRoot.SetActive(false);
                TenResultSV.SetActive(true);

                // Any reveal still running is stopped before the new one starts, so two coroutines
                // do not fill the same slots.
                if (showResultCoroutine != null)
                {
                    StartCoroutineManager.inst.StopCor(showResultCoroutine);
                }
                // Skip mode fills every slot in one pass. Otherwise DelayShowResult reveals one
                // card every 0.1 s.
                if (m_OptionEnable)
                {
                    UpdateAwardList(idList, countList);
                }
                else
                {
                    showResultCoroutine = StartCoroutineManager.inst.ProcessFun(DelayShowResult(idList, countList));
                }

                
                break;
        }
        m_OptionIcon.SetActive(m_OptionEnable);
    }
    /// <summary>
    /// ÇåÀí10ÁéµÄ×´Ì¬
    /// </summary>
    void ResetTenScale()
    {
        // Goes over all ten fixed slots before a multi draw, destroying each slot's effect and
        // hiding its card. This keeps old results from showing during the wind-up.
        for (int i = 0; i < TenResultParentArr.Length; i++)
        {
            Transform resultTf = null;
            if (TenResultParentArr[i].transform.Find("EffectRoot").transform.childCount > 0)
            {
                UnityEngine.Object.Destroy(TenResultParentArr[i].transform.Find("EffectRoot").GetChild(0).gameObject);
            }
            resultTf = TenResultParentArr[i].transform.Find("ResultCardItem");
            if (resultTf != null)
            {
                resultTf.gameObject.SetActive(false);
            }
        }
    }



    /// <summary>
    /// »ñÈ¡µÄÊ®¿¨ÔÚÖÐÑë½çÃæ£¬¿¨ÅÆ¹ö¶¯Ê±¼ä
    /// </summary>
    /// <returns></returns>
    IEnumerator DelayShowResult(List<int> idList, List<int> countList)
    {
        if (null == TenResultSV)
            yield break;
        // Resets the result scroll to its start before the reveal.
        TenResultSV.transform.localPosition = Vector3.zero;
        TenResultSV.transform.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        UITool.SetChildActiveFalse(0, TenResultRoot.transform);
        // The first slot serves as the template that UITool.GetOrCreateGo copies for results past
        // the tenth.
        GameObject vPrefab = TenResultRoot.transform.GetChild(0).gameObject;
        GameObject vCardParent = null;
        for (int i = 0; i < idList.Count; ++i)
        {
            // Each card waits 0.1 s before it appears, so ten results take about one second to
            // reveal.
            yield return new WaitForSeconds(0.1f);
            if (i < TenResultParentArr.Length)
            {
                vCardParent = TenResultParentArr[i];
            }
            else
            {
                vCardParent = UITool.GetOrCreateGo(i, TenResultRoot.transform, vPrefab);
            }
            if (vCardParent == null)
                continue;
            vCardParent.SetActive(true);

            InitAwardCardInfo(idList[i], countList[i], vCardParent);
            // The grid is repositioned after each card, so the layout follows the cards as they
            // appear.
            TenResultRoot.GetComponent<UIGrid>().Reposition();


        }
    }
    /// <summary>
    /// ´´½¨¿¨Æ¬ÌØÐ§¹ì¼£²¢ÇÒ²¥ÑÝ¶¯»­
    /// </summary>
    /// <param name="quality"></param>
    void CreateXunBaoEffect(CardGameData.eCardQuanlity quality,Transform trans,bool isTen)
    {
        // Quality picks the sound and effect under the slot's "EffectRoot". Gold and red always
        // get effects, while orange, purple and blue only get them when skip mode is off.
        switch (quality)
        {
            case CardGameData.eCardQuanlity.GOLD:
                GameManager.gameManager.SoundManager.PlaySoundEffect(22047);
                // In a multi draw a gold card gets a burst created with 1000 as the last argument
                // plus a quality effect created with -1. A single draw gets the burst with -1.
                if(isTen)
                {
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TuLuXunBao_02_Boom_2", trans.Find("EffectRoot").gameObject, 0, "ItemEffect", 1000);
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TuLuXunBao_01_pinzhi_5", trans.Find("EffectRoot").gameObject, 0, "ItemEffect", -1);
                }
                else
                {
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TuLuXunBao_02_Boom_2", trans.Find("EffectRoot").gameObject, 0, "ItemEffect", -1);
                }
                break;
            case CardGameData.eCardQuanlity.RED:
                GameManager.gameManager.SoundManager.PlaySoundEffect(22047);
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TuLuXunBao_01_pinzhi_4", trans.Find("EffectRoot").gameObject, 0, "ItemEffect", -1);
                break;
            case CardGameData.eCardQuanlity.ORANGE:
                GameManager.gameManager.SoundManager.PlaySoundEffect(22046);
                if (!m_OptionEnable)
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TuLuXunBao_01_pinzhi_3", trans.Find("EffectRoot").gameObject, 0, "ItemEffect", -1);
                break;
            case CardGameData.eCardQuanlity.PURPLE:
                GameManager.gameManager.SoundManager.PlaySoundEffect(22046);
                if (!m_OptionEnable)
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TuLuXunBao_01_pinzhi_2", trans.Find("EffectRoot").gameObject, 0, "ItemEffect", -1);
                break;
            case CardGameData.eCardQuanlity.BLUE:
                GameManager.gameManager.SoundManager.PlaySoundEffect(22046);
                if (!m_OptionEnable)
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_TuLuXunBao_01_pinzhi_1", trans.Find("EffectRoot").gameObject, 0, "ItemEffect", -1);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// ¸üÐÂÊ®¿¨¶Ò»»³ö¿¨²¨ÕÛ¹¦ÄÜ
    /// </summary>
    /// <param name="idList"></param>
    /// <param name="countList"></param>
    void UpdateAwardList(List<int> idList, List<int> countList)
    {
        if (null == TenResultSV)
            return;
        // Same slot filling as DelayShowResult, but with no waits and one grid reposition at the
        // end.
        TenResultSV.transform.localPosition = Vector3.zero;
        TenResultSV.transform.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        UITool.SetChildActiveFalse(0, TenResultRoot.transform);
        GameObject vPrefab = TenResultRoot.transform.GetChild(0).gameObject;
        GameObject vCardParent = null;
        for (int i = 0; i < idList.Count; ++i)
        {
            if (i < TenResultParentArr.Length)
            {
                vCardParent = TenResultParentArr[i];
            }
            else
            {
                vCardParent = UITool.GetOrCreateGo(i, TenResultRoot.transform, vPrefab);
            }
            if (vCardParent == null)
                continue;
            vCardParent.SetActive(true);

            InitAwardCardInfo(idList[i], countList[i], vCardParent);

        }
        TenResultRoot.GetComponent<UIGrid>().Reposition();
    }
    void InitAwardCardInfo(int itemId, int itemCount, GameObject vCardParent)
    {
        // A slot's result card is reused when one exists; otherwise a new "ResultCardItem" is
        // added at the slot centre.
        if (vCardParent == null)
            return;
        Transform resultTf = null;
        GameObject itemObj = null;
        if (vCardParent.transform.childCount > 1)
        {
            resultTf = vCardParent.transform.Find("ResultCardItem");
        }
        if (resultTf != null)
        {
            itemObj = resultTf.gameObject;
            itemObj.gameObject.SetActive(true);
        }
        else
        {
            itemObj = NGUITools.AddChild(vCardParent, m_CardTableItemPrefab, false);
            itemObj.gameObject.name = "ResultCardItem";
            itemObj.transform.localPosition = Vector3.zero;
        }

        // Restarts the slot's scale tween, so every reveal pops again even when the object is
        // reused.
        TweenScale tween = vCardParent.GetComponent<TweenScale>();
        tween.ResetToBeginning();
        tween.Play();

        ListCardInfo info = new ListCardInfo();
        info.Id = itemId;
        info.Quanlity = GameManager.gameManager.PlayerDataPool.CardGameData.GetCardQuality(info.Id);
        // The slot's old effect is destroyed before the new quality effect is created, so each
        // slot holds one effect.
        if (vCardParent.transform.Find("EffectRoot").transform.childCount > 0)
        {
            UnityEngine.Object.Destroy(vCardParent.transform.Find("EffectRoot").GetChild(0).gameObject);
        }
        
        CreateXunBaoEffect(info.Quanlity, vCardParent.transform, true);
        CardTableItem item = CheckAndAddComp<CardTableItem>(itemObj, true, null);
        item.Init(info, true, true);
        item.SetCardLabelCount(itemCount);
        item.ShowTreasureHuntBg(true);
    }

    /// <summary>
    /// °Ñ°´Å¥ÒÆÆÆÊ¾Õâ½á¿¨×é£¬ÍÆ»õÊ±Ç¡ºÃÓÐ10¸ö¾Í»á
    /// </summary>
    /// <param name="count"></param>
    void SetBtnGroup(int count)
    {
        // The ten-count is the split: a result of at least m_TenTimes cards shows FiftyGroup, a
        // smaller one shows OtherGroup. Exactly one of the two is active.
        FiftyGroup.SetActive(count >= m_TenTimes);
        OtherGroup.SetActive(count<m_TenTimes);
    }

    /// <summary>
    /// ¸üÐÂ»î¶¯½áÊøÊ±¼ä
    /// </summary>
    void UpdateEndTime()
    {
        // Reads the server time, not the device clock, and compares it with the configured end.
        NowTime = ServerTimeHelper.GetCurDateTime();
        if (NowTime < GameManager.gameManager.ServerCfg.CardTreasureHuntEndTime)
        {
            TimeSpan timeSpan = GameManager.gameManager.ServerCfg.CardTreasureHuntEndTime - NowTime;

            // Rebuilds the text only when the seconds part changes, so about once a second instead
            // of every frame.
            if (LastSecond != timeSpan.Seconds)
            {
                StringBuilder sb = MyStrBuilder.Get();
                // Shows only the two largest units: 1 day 3 h 20 min shows days and hours, 2 h 5
                // min shows hours and minutes, and under an hour shows minutes only.
                if (timeSpan.Days != 0)
                {
                    sb.Append(timeSpan.Days);
                    sb.Append(Utils.Day);
                    sb.Append(timeSpan.Hours);
                    sb.Append(Utils.Hour);
                }
                else if (timeSpan.Hours != 0)
                {
                    sb.Append(timeSpan.Hours);
                    sb.Append(Utils.Hour);
                    sb.Append(timeSpan.Minutes);
                    sb.Append(Utils.Minute);
                }
                else
                {
                    sb.Append(timeSpan.Minutes);
                    sb.Append(Utils.Minute);
                }
                string strLessTime = sb.ToString();
                MyStrBuilder.Recycle(sb);
                m_ResidualActivityTime.text = strLessTime;
                LastSecond = timeSpan.Seconds;
            }
        }
        else
        {
            // After the end, the dictionary text is set on every call.
            m_ResidualActivityTime.text = StrDictionary.GetClientDictionaryString(1667049);
        }
    }

    /// <summary>
    /// »î¶¯¿ØÖÆ·½·¨£¬-1Ò»Ö±´æÔÚ
    /// ¹æÔò£ºÓ°Ïìµ±Ç°¿ÉÏÔÊ¾£¬¿ÉÑ°±¦ ,¸ù¾ÝÊý¾ÝÒ»¶Ôµ¥×éÈ·¶¨
    /// </summary>
    /// <param name="vData"></param>
    /// <returns></returns>
    bool IsActivityGroupByConfig(Tab_CardXunBaoShow vData)
    {
        // A null row never matches.
        if (vData == null)
            return false;
        // A group of -1 matches every server group. Any other value must equal the configured
        // CardTreasureHuntGroup.
        if (vData.ActivityGroup == -1 || vData.ActivityGroup == GameManager.gameManager.ServerCfg.CardTreasureHuntGroup)
        {
            return true;
        }
        return false;
    }
}
