using Garrevex;
using UnityEngine;

/// <summary>
/// The marriage shop window (UIInfo.MarryShopUI). EventItem opens it for the gift box
/// (EHYShopUIType.Treasure) or the couple copy scene's count (EHYShopUIType.MarryFuben) and then
/// selects that tab by Event_OnDiamondTabSelect; its tabs, by EHYShopUIType, are the wedding shop
/// (MarryShop, whose MarryShopItem rows buy with CG_BuyMarryShop), the gift box (bought or signed
/// with CG_BuyOrSignMarryGift_Ask, type 0 buy, 1 sign; GC_BuyOrSignMarryGift_Ret keeps the box) and
/// the couple copy scene (MarryCopySceneUILogic, which buys its count). Each page's logic is
/// attached the first time it shows.
/// AttributeList: objects 0-2 the pages; buttons 0-2 the tabs, 3 close, 4 the gift box's buy, 5 its
/// sign.
/// </summary>
public class MarryShopUI : ComponentBase
{
    private const int PageCount = 3;
    private const int GiftBuy = 0;
    private const int GiftSign = 1;

    private readonly GameObject[] m_Pages = new GameObject[PageCount];
    private readonly GameObject[] m_TabBtns = new GameObject[PageCount];

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        for (int i = 0; i < PageCount; i++)
        {
            m_Pages[i] = attr.m_lstGameObj[i];
            m_TabBtns[i] = attr.m_lstUIButton[i].gameObject;
            UIEventListener.Get(m_TabBtns[i]).onClick = OnTabClick;
        }
        EventDelegate.Set(attr.m_lstUIButton[PageCount].onClick, OnCloseClick);
        EventDelegate.Set(attr.m_lstUIButton[PageCount + 1].onClick, OnGiftBuyClick);
        EventDelegate.Set(attr.m_lstUIButton[PageCount + 2].onClick, OnGiftSignClick);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, ShowPage);
        ShowPage(0);
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, ShowPage);
    }

    private void ShowPage(int page)
    {
        if (page < 0 || page >= PageCount)
        {
            return;
        }
        for (int i = 0; i < PageCount; i++)
        {
            m_Pages[i].SetActive(i == page);
        }
        switch (page)
        {
            case 0:
                CheckAndAddComp<MarryShop>(m_Pages[page]);
                break;
            case (int)EHYShopUIType.MarryFuben:
                CheckAndAddComp<MarryCopySceneUILogic>(m_Pages[page]);
                break;
        }
    }

    private void OnTabClick(GameObject go)
    {
        for (int i = 0; i < PageCount; i++)
        {
            if (m_TabBtns[i] == go)
            {
                GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
                ShowPage(i);
                return;
            }
        }
    }

    private void OnGiftBuyClick()
    {
        SendGift(GiftBuy);
    }

    private void OnGiftSignClick()
    {
        SendGift(GiftSign);
    }

    private void SendGift(int type)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        CG_BuyOrSignMarryGift_Ask ask = new CG_BuyOrSignMarryGift_Ask();
        ask.type = type;
        NetworkSystem.Instance.SendMessage(ask);
    }

    private void OnCloseClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIInfo.MarryShopUI);
    }
}
