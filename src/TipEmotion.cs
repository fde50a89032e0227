/*
 * Shows a tip for an emotion class in either buy mode or get mode. OnShowUI turns its parameter
 * array into an Event_ShowEmotinTip event. Init, which Awake registers through OnEnable, handles
 * that event. It looks up the class row, shows its item through the item control, sets the
 * description and price labels, and shows either the buy panel or the get panel. The buy button
 * opens the shop for that item only in buy mode, then closes the tip; the other three buttons only
 * close it.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

public class TipEmotion : ComponentBase
{
    private UIItemCtrl m_ItemCtrl;
    private UILabel Desc;
    private GameObject BuyPanel;
    private UILabel Price;
    private GameObject GetPanel;

    private bool m_IsBuyState;

    private int m_BitNum;

    public override void Awake()
    {
        InitAttrbute();
        OnEnable();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    private void InitAttrbute()
    {
        // Computed once and passed to every ChangeItem call.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(5004);
        var attriList = GetAttrList();
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(attriList.m_lstGameObj[0]);
        BuyPanel = attriList.m_lstGameObj[1];
        GetPanel = attriList.m_lstGameObj[2];
        Desc = attriList.m_lstLabel[0];
        Price = attriList.m_lstLabel[1];

        // Button 0 buys, and buttons 1 to 3 all close the tip.
        attriList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBuyBtnClick));
        attriList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnCloseBtnClick));
        attriList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnCloseBtnClick));
        attriList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int,bool>(EEventType.Event_ShowEmotinTip, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_ShowEmotinTip, Init);
    }

    private int m_EmotionClassId = -1;

    private void Init(int nClassId,bool isBuy)
    {
        // Id and mode are stored before the lookup, so a failed lookup still changes what the buy
        // button uses while the panels keep their previous state.
        m_EmotionClassId = nClassId;
        m_IsBuyState = isBuy;
        var emotionClassInfo = DataInstance<Tab_EmotionClass>.Instance.GetDataById(nClassId);
        if (emotionClassInfo == null)
            return;
        // Reuses the control's current item when there is one, cleaning it before the new item id
        // is set.
        var item = m_ItemCtrl.Item;
        if (item == null)
        {
            item = new CItem();
        }
        item.CleanUp();
        item.ItemId = emotionClassInfo.ItemId;
        m_ItemCtrl.ChangeItem(item, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        // The description string depends on the mode, one id for buy and another for get.
        var clientStringId = m_IsBuyState ? 1700000 : 1700002;
        UIManager.SetLabel(Desc, StrDictionary.GetClientDictionaryString(clientStringId));
        // The price shown is the shop cost of a single unit of the class's item.
        int nNbr = ShopHelper.GetItemMoneyCost(emotionClassInfo.ItemId, 1);
        UIManager.SetLabel(Price, nNbr.ToString());

        BuyPanel.SetActive(isBuy);
        GetPanel.SetActive(!isBuy);
    }

    public void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIInfo.TipEmotion);            
    }

    public void OnBuyBtnClick()
    {
        // In get mode the buy button does nothing.
        if (!m_IsBuyState)
            return;
        var emotionClassInfo = DataInstance<Tab_EmotionClass>.Instance.GetDataById(m_EmotionClassId);
        if (emotionClassInfo == null)
            return;
        ShopHelper.OpenShopBuyItemById(emotionClassInfo.ItemId);
        OnCloseBtnClick();
    }

    public static void OnShowUI(bool bSucc, object[] param)
    {
        // param[0] must be a boxed int and param[1] a boxed bool, or the unboxing casts throw;
        // bSucc is not checked.
        CEventManager.Instance.FireEvent(EEventType.Event_ShowEmotinTip,(int)param[0]/*emotionId*/, (bool)param[1]/*ispeak*/);
    }
}
