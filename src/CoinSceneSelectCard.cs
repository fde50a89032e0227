/*
 * Three UI components sit here: a flip card for choosing one reward, a window that switches
 * between copy-scene entry panels, and a base class that fills one entry panel. A card click is
 * accepted only while the card and its CoinSceneSelect parent both allow it. The click then loads
 * the front texture, sends a CG_ChooseGoldMoney request with the card's item id, locks the card
 * and runs the parent's DelayShowOther coroutine. CopySceneEnterControlLogic listens for
 * Event_SelectEnterPanel and shows and initialises the sub-panel that matches the event type.
 * EnterModelPanelLogic reads mission data as a refresh stamp (value / 100) plus a counter (value %
 * 100) to build its "used/max" entry count text.
 */
using System;
using System.Text.RegularExpressions;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class CoinSceneSelectCard : ComponentBase
{
    private static readonly string FrontTextureObj = "Texture/CoinScene/CoinCopy_IsSelectCard";

    /// <summary>
    /// Shows the reward text, built in InitItem as "name*count".
    /// </summary>
    private UILabel m_Label;

    public UIItemCtrl m_SquarItem;

    public GameObject m_Back;

    public GameObject m_Front;

    private GameObject m_ItemRoot;
    private UITexture m_FrontTexture;


    public TweenPosition m_Self;

    public Animator m_Anim;

    public TweenAlpha m_ScaleAlpha;

    public TweenPosition m_ScalePos;

    public TweenScale m_FrontScale;

    public TweenScale m_BackScale;

    public UITexture m_FrontAlpha;

    public UITexture m_BackAlpha;

    /// <summary>
    /// Bit mask for UIItemCtrl.ChangeItem, read once in Awake.
    /// </summary>
    private int m_BitNum;

    public int m_itemId;

    public GameObject itemRoot01;

    /// <summary>
    /// Parent panel set by InitItem; OnSelectCard reads its bHasSelectOne, so InitItem must run
    /// before a click is handled.
    /// </summary>
    private CoinSceneSelect m_Panel;

    /// <summary>
    /// Set only on the card whose click was accepted; bCanClick is cleared at the same time so this
    /// card cannot send a second request.
    /// </summary>
    public bool IsSelect = false;
    public bool bCanClick = true;

    public override void Awake()
    {
        // The node is also created lazily in InitItem, so it exists whichever of the two runs
        // first.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        m_BitNum = Utils.GetBitNumOfItemShowTypeList(12000);
        // The attribute list has a fixed layout: 0 label, 1 item slot, 2 back, 3 front, 4 item
        // root, 5 the tweened card root.
        AttributeList attrList = GetAttrList();
        m_Label = attrList.m_lstGameObj[0]
            .GetComponent<UILabel>();
        m_SquarItem = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1]);
        m_Back = attrList.m_lstGameObj[2];
        m_Front = attrList.m_lstGameObj[3];
        m_ItemRoot = attrList.m_lstGameObj[4];
        m_Self = attrList.m_lstGameObj[5]
            .GetComponent<TweenPosition>();
        m_Anim = m_Self.GetComponent<Animator>();
        // Both the alpha and position tweens live on the child named "Scale" under the card root,
        // so that child must exist.
        m_ScaleAlpha = m_Self.gameObject.transform.Find("Scale")
            .GetComponent<TweenAlpha>();
        m_ScalePos = m_Self.gameObject.transform.Find("Scale")
            .GetComponent<TweenPosition>();
        m_FrontScale = m_Front.GetComponent<TweenScale>();
        m_BackScale = m_Back.GetComponent<TweenScale>();
        m_FrontAlpha = m_Front.GetComponent<UITexture>();
        m_BackAlpha = m_Back.GetComponent<UITexture>();
        // This is the same UITexture as m_FrontAlpha; the texture load in OnSelectCard writes into
        // it.
        m_FrontTexture = m_Front.GetComponent<UITexture>();
        m_Back.GetComponent<UIButton>().onClick.Add(new EventDelegate(this.OnSelectCard));
    }

    /// <summary>
    /// Flips the card to its front. The back narrows on x from 1 to 0 over 0.3 s, and the front
    /// widens from 0 to 1 after a 0.3 s delay, so the front starts opening when the back closes.
    /// </summary>
    public void BackTurnFront()
    {
        m_Back.SetActive(true);
        m_FrontScale.from = new Vector3(0f, 1f, 1f);
        m_FrontScale.duration = 0.3f;
        m_FrontScale.delay = 0.3f;
        m_FrontScale.to = new Vector3(1f, 1f, 1f);
        m_FrontScale.ResetToBeginning();
        m_FrontScale.PlayForward();
        m_Front.SetActive(true);
        m_BackScale.from = new Vector3(1f, 1f, 1f);
        m_BackScale.duration = 0.3f;
        m_BackScale.delay = 0f;
        m_BackScale.to = new Vector3(0f, 1f, 1f);
        m_BackScale.ResetToBeginning();
        m_BackScale.PlayForward();
        // Clearing first stops finish callbacks from piling up over repeated flips, so only one
        // SetBackScaleFalse runs.
        m_BackScale.onFinished.Clear();
        m_BackScale.SetOnFinished(this.SetBackScaleFalse);
    }

    /// <summary>
    /// Reverse flip: the front narrows first and the back widens after the same 0.3 s delay. No
    /// callback hides either face afterwards.
    /// </summary>
    public void FrontTurnBack()
    {
        m_FrontScale.from = new Vector3(1f, 1f, 1f);
        m_FrontScale.duration = 0.3f;
        m_FrontScale.delay = 0f;
        m_FrontScale.to = new Vector3(0f, 1f, 1f);
        m_FrontScale.ResetToBeginning();
        m_FrontScale.PlayForward();
        // Removes a finish callback left on the front tween so it does not fire at the end of this
        // shrink.
        m_FrontScale.onFinished.Clear();
        m_BackScale.from = new Vector3(0f, 1f, 1f);
        m_BackScale.duration = 0.3f;
        m_BackScale.delay = 0.3f;
        m_BackScale.to = new Vector3(1f, 1f, 1f);
        m_BackScale.ResetToBeginning();
        m_BackScale.PlayForward();
        m_Back.SetActive(true);
    }

    private void SetBackScaleFalse()
    {
        m_Back.SetActive(false);
    }

    private void SetFrontScaleFalse()
    {
        m_Front.SetActive(false);
    }

    /// <summary>
    /// Fills the card from an award row and an item. If the item has no Tab_CommonItem row, the
    /// slot is still updated but the label keeps its old text.
    /// </summary>
    public void InitItem(Tab_GoldCopyAward vData, CItem item, CoinSceneSelect parent)
    {
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        m_Panel = parent;
        m_itemId = item.ItemId;
        m_SquarItem.ChangeItem(item, this.m_BitNum);
        m_SquarItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemId);

        if (dataById == null)
        {
            return;
        }

        // For example, an item named "Gold" with ItemNum 5 yields "Gold*5"; the pooled builder is
        // returned before the label is set.
        System.Text.StringBuilder str = MyStrBuilder.Get();
        str.Append(dataById.Name);
        str.Append("*");
        str.Append(vData.ItemNum);
        string text = str.ToString();
        MyStrBuilder.Recycle(str);
        m_Label.text = text;
    }

    public void OnSelectCard()
    {
        // The sound plays on every click, including clicks that are then ignored.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // Only the first accepted click across the panel proceeds; later clicks, on this card or
        // on others once the parent reports a choice, do nothing.
        if (this.bCanClick && !m_Panel.bHasSelectOne)
        {
            m_Back.SetActive(true);
            // The tweens are only configured here, not reset or played; the visible turn is left
            // to the Animator enabled below.
            m_FrontScale.from = new Vector3(1f, 1f, 1f);
            m_FrontScale.duration = 0.3f;
            m_FrontScale.delay = 0.3f;
            m_FrontScale.to = new Vector3(0f, 1f, 1f);
            // Forces the front to full width so an earlier shrink tween cannot leave it collapsed.
            m_Front.transform.localScale = new Vector3(1f, 1f, 1f);
            m_Front.SetActive(true);
            m_BackScale.from = new Vector3(0f, 1f, 1f);
            m_BackScale.duration = 0.3f;
            m_BackScale.delay = 0f;
            m_BackScale.to = new Vector3(1f, 1f, 1f);
            m_Anim.enabled = true;

            // The texture loads asynchronously; ChangeTexture runs when the load completes.
            GameManager.gameManager.ABManager.AddLoadTask(
                new TexutrueLoadTask(FrontTextureObj, m_FrontTexture, ChangeTexture));

            CG_ChooseGoldMoney csg = new CG_ChooseGoldMoney();
            csg.ChooseType = m_itemId;
            NetworkSystem.Instance.SendMessage(csg);
            IsSelect = true;
            this.bCanClick = false;

            // Runs on this card's component, so the parent's reveal of the other cards is tied to
            // this object's lifetime.
            AddAndProcessCoroutine(m_Panel.DelayShowOther());
        }
    }

    /// <summary>
    /// NGUI's MakePixelPerfect resizes the widget to the loaded texture's native size.
    /// </summary>
    private void ChangeTexture()
    {
        m_FrontTexture.MakePixelPerfect();
    }
}

public class CopySceneEnterControlLogic : ComponentBase
{
    ExpEnterPanelLogic m_ExpPanel;

    TaiGuJiTanEnterPanelLogic m_TaiGuJiTanPanel;

    LiTianHuanJingEnterPanelLogic m_LiTianHuanJingPanel;

    XueShiBaoKuEnterPanelLogic m_XueShiBaoKuPanel;

    JuHunCopyScene m_JuHunPanel;

    HuanTianShenDianEnterPanelLogic m_HuanTianShenDianPanel;

    HuanTianShenDianEnterPanelLogic m_TongTianMiShiPanel;

    HuanTianShenDianEnterPanelLogic m_GuDiMiJingPanel;

    MoneyCopySceneEnter m_MoneyCopyScenePanel;

    HuanTianShenDianEnterPanelLogic m_ShenWangYouLeChangPanel;

    XuLingXianZhenEnter m_XuLingXianZhenPanel;

    UICommonTitle m_Title;

    /// <summary>
    /// Registers the event handler directly by calling OnEnable after the sub-panels are bound.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }

    /// <summary>
    /// Attribute indices 0–7 and 10 are entry panels and 9 is the title; all bound panels start
    /// hidden so only the one chosen by an event shows.
    /// </summary>
    private void InitAttr()
    {
        AttributeList attrList = GetAttrList();
        m_ExpPanel=CheckAndAddComp<ExpEnterPanelLogic>(attrList.m_lstGameObj[0], false);
        m_TaiGuJiTanPanel = CheckAndAddComp<TaiGuJiTanEnterPanelLogic>(attrList.m_lstGameObj[1], false);
        m_LiTianHuanJingPanel = CheckAndAddComp<LiTianHuanJingEnterPanelLogic>(attrList.m_lstGameObj[2], false);
        m_XueShiBaoKuPanel = CheckAndAddComp<XueShiBaoKuEnterPanelLogic>(attrList.m_lstGameObj[3], false);
        m_JuHunPanel = CheckAndAddComp<JuHunCopyScene>(attrList.m_lstGameObj[4], false);
        m_HuanTianShenDianPanel = CheckAndAddComp<HuanTianShenDianEnterPanelLogic>(attrList.m_lstGameObj[5], false);
        m_TongTianMiShiPanel = CheckAndAddComp<HuanTianShenDianEnterPanelLogic>(attrList.m_lstGameObj[6], false);
        m_MoneyCopyScenePanel = CheckAndAddComp<MoneyCopySceneEnter>(attrList.m_lstGameObj[7], false);
        m_XuLingXianZhenPanel = CheckAndAddComp<XuLingXianZhenEnter>(attrList.m_lstGameObj[10], false);
        m_ExpPanel.gameObject.SetActive(false);
        m_TaiGuJiTanPanel.gameObject.SetActive(false);
        m_LiTianHuanJingPanel.gameObject.SetActive(false);
        m_XueShiBaoKuPanel.gameObject.SetActive(false);
        m_JuHunPanel.gameObject.SetActive(false);
        m_HuanTianShenDianPanel.gameObject.SetActive(false);
        m_TongTianMiShiPanel.gameObject.SetActive(false);
        m_MoneyCopyScenePanel.gameObject.SetActive(false);
        m_XuLingXianZhenPanel.gameObject.SetActive(false);
        m_Title = CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[9]);
        // 314 is also the UI id that CloseUIBtnOnClick closes. The currencies passed are bind
        // money, bind yuanbao and yuanbao, with an invalid fourth slot.
        m_Title.Init(314, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<ECopySceneEnterType, Tab_ActivityBase>(EEventType.Event_SelectEnterPanel, SelectEnterPanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<ECopySceneEnterType, Tab_ActivityBase>(EEventType.Event_SelectEnterPanel, SelectEnterPanel);
    }

    /// <summary>
    /// Unregisters on destroy as well, so the event manager holds no handler for a destroyed
    /// window.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Each case activates one panel, calls ProcessInit(null) and then InitEnterPanel. For a panel
    /// using the base InitEnterPanel, the flags are (bIsCanBuyCount, bIsNeedMenPiao); Exp passes
    /// true, true, so both the buy button and the ticket slot show. Nothing here hides a panel
    /// shown by an earlier event.
    /// </summary>
    private void SelectEnterPanel(ECopySceneEnterType eType, Tab_ActivityBase vData)
    {
        switch (eType)
        {
            case ECopySceneEnterType.Type_Exp:
                m_ExpPanel.gameObject.SetActive(true);
                m_ExpPanel.ProcessInit(null);
                m_ExpPanel.InitEnterPanel(vData, true, true);
                if (m_Title != null)
                {
                    m_Title.SetTitle(StrDictionary.GetClientDictionaryString(2010700));
                }
                break;
            case ECopySceneEnterType.Type_TaiGuJiTanXu:
                m_TaiGuJiTanPanel.gameObject.SetActive(true);
                m_TaiGuJiTanPanel.ProcessInit(null);
                m_TaiGuJiTanPanel.InitEnterPanel(vData, true, false);
                if (m_Title != null)
                {
                    m_Title.SetTitle(StrDictionary.GetClientDictionaryString(2010600));
                }
                break;
            case ECopySceneEnterType.Type_LiTianHuanJing:
                m_LiTianHuanJingPanel.gameObject.SetActive(true);
                m_LiTianHuanJingPanel.ProcessInit(null);
                m_LiTianHuanJingPanel.InitEnterPanel(vData, false, true);
                if (m_Title != null)
                {
                    m_Title.SetTitle(StrDictionary.GetClientDictionaryString(1669233));
                }
                break;
            case ECopySceneEnterType.Type_XueShiBaoKu:
                m_XueShiBaoKuPanel.gameObject.SetActive(true);
                m_XueShiBaoKuPanel.ProcessInit(null);
                m_XueShiBaoKuPanel.InitEnterPanel(vData, false, false);
                if (m_Title != null)
                {
                    m_Title.SetTitle(StrDictionary.GetClientDictionaryString(1669234));
                }
                break;
            case ECopySceneEnterType.Type_JuHun:
                m_JuHunPanel.gameObject.SetActive(true);
                m_JuHunPanel.ProcessInit(null);
                m_JuHunPanel.InitEnterPanel(vData, true, false);
                if (m_Title != null)
                {
                    m_Title.SetTitle(StrDictionary.GetClientDictionaryString(1669235));
                }
                break;
            // This case and the next three leave the title as it was.
            case ECopySceneEnterType.Type_HuanTianShenDian:
                m_HuanTianShenDianPanel.gameObject.SetActive(true);
                m_HuanTianShenDianPanel.ProcessInit(null);
                m_HuanTianShenDianPanel.InitEnterPanel(vData, false, true);
                break;
            case ECopySceneEnterType.Type_TongTianMiShi:
                m_TongTianMiShiPanel.gameObject.SetActive(true);
                m_TongTianMiShiPanel.ProcessInit(null);
                m_TongTianMiShiPanel.InitEnterPanel(vData, false, true);
                break;
            case ECopySceneEnterType.Type_MoneyCopyScene:
                m_MoneyCopyScenePanel.gameObject.SetActive(true);
                m_MoneyCopyScenePanel.ProcessInit(null);
                m_MoneyCopyScenePanel.InitEnterPanel(vData, false, true);
                break;
            case ECopySceneEnterType.Type_GuDiMiJing:
                m_GuDiMiJingPanel.gameObject.SetActive(true);
                m_GuDiMiJingPanel.ProcessInit(null);
                m_GuDiMiJingPanel.InitEnterPanel(vData, false, true);
                break;
            case ECopySceneEnterType.Type_XuLingXianZhen:
                m_XuLingXianZhenPanel.gameObject.SetActive(true);
                m_XuLingXianZhenPanel.ProcessInit(null);
                m_XuLingXianZhenPanel.InitEnterPanel(vData, false, false);
                if (m_Title != null)
                {
                    m_Title.SetTitle(StrDictionary.GetClientDictionaryString(30060501));
                }
                break;
            case ECopySceneEnterType.Type_ShenWangYouLeChang:
                m_ShenWangYouLeChangPanel.gameObject.SetActive(true);
                m_ShenWangYouLeChangPanel.ProcessInit(null);
                m_ShenWangYouLeChangPanel.InitEnterPanel(vData, false, true);
                break;
            // Unknown types are ignored and change no panel.
            default:
                break;
        }
    }

    /// <summary>
    /// Closes the window by the id its title was given.
    /// </summary>
    public void CloseUIBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        UIManager.CloseUI(314);
    }
}

/// <summary>
/// Base for copy-scene entry panels; subclasses call InitAttr and override the button hooks.
/// </summary>
public class EnterModelPanelLogic : ComponentBase
{
    protected UILabel m_TimeLimit;

    protected UILabel m_CountLimit;

    protected GameObject m_BuyAddBtn;

    protected UILabel m_TypeLimit;

    protected UILabel m_LevelLimit;

    protected UILabel m_CopySceneDesc;

    protected UIItemCtrl m_MenPiaoCtrl;

    protected UILabel m_MenPiaoCost;

    protected GameObject m_CDObj;

    protected UILabel m_CDLabel;

    protected UIScrollView m_CopySceneScrollView;

    protected UIGrid m_CopySceneGrid;

    protected GameObject m_CopySceneGiftItemObj;

    protected UIScrollView m_LimitScrollView;

    protected UIGrid m_LimitGift;

    protected Transform m_LimitGiftTr;

    protected GameObject m_MopUpLimitItemObj;

    protected GameObject m_Btn1;
    protected GameObject m_Btn2;
    protected GameObject m_Btn3;

    /// <summary>
    /// Activity row stored by InitEnterPanel; the copy-scene row below is looked up from its
    /// CopySceneID.
    /// </summary>
    protected Tab_ActivityBase m_Data;

    protected Tab_CopySceneLimit m_CopySceneData;

    private GameObject itemRoot01;
    protected int m_EXPSceneGiftItemBitNum;

    /// <summary>
    /// The attribute list has a fixed layout: 12 objects, 7 labels and 5 buttons. The buttons map
    /// in order to buy, Btn1, Btn2, Btn3 and CD.
    /// </summary>
    protected void InitAttr()
    {
        AttributeList attrList = GetAttrList();
        m_BuyAddBtn = attrList.m_lstGameObj[0];
        m_MenPiaoCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1]);
        m_CDObj = attrList.m_lstGameObj[2];
        m_CopySceneScrollView = attrList.m_lstGameObj[3].GetComponent<UIScrollView>();
        m_CopySceneGrid = attrList.m_lstGameObj[4].GetComponent<UIGrid>();
        m_CopySceneGiftItemObj = attrList.m_lstGameObj[5];
        m_LimitScrollView = attrList.m_lstGameObj[6].GetComponent<UIScrollView>();
        m_LimitGift = attrList.m_lstGameObj[7].GetComponent<UIGrid>();
        m_LimitGiftTr = m_LimitGift.transform;
        m_MopUpLimitItemObj = attrList.m_lstGameObj[8];
        m_Btn1 = attrList.m_lstGameObj[9];
        m_Btn2 = attrList.m_lstGameObj[10];
        m_Btn3 = attrList.m_lstGameObj[11];
        m_TimeLimit = attrList.m_lstLabel[0];
        m_CountLimit = attrList.m_lstLabel[1];
        m_TypeLimit = attrList.m_lstLabel[2];
        m_LevelLimit = attrList.m_lstLabel[3];
        m_CopySceneDesc = attrList.m_lstLabel[4];
        m_MenPiaoCost = attrList.m_lstLabel[5];
        m_CDLabel = attrList.m_lstLabel[6];
        m_EXPSceneGiftItemBitNum = Utils.GetBitNumOfItemShowTypeList(3903);
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(BuyAddCountBtnOnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(Btn1OnClick));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(Btn2OnClick));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(Btn3OnClick));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(CDBtnOnClick));
    }

    /// <summary>
    /// m_CopySceneData is dereferenced without a null check, so vData.CopySceneID must have a
    /// Tab_CopySceneLimit row.
    /// </summary>
    public virtual void InitEnterPanel(Tab_ActivityBase vData, bool bIsCanBuyCount, bool bIsNeedMenPiao)
    {
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        m_Data = vData;
        m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(vData.CopySceneID);
        if (bIsNeedMenPiao)
        {
            m_MenPiaoCtrl.gameObject.SetActive(true);
        }
        else
        {
            m_MenPiaoCtrl.gameObject.SetActive(false);
        }
        
        if(bIsCanBuyCount)
        {
            m_BuyAddBtn.SetActive(true);
        }
        else
        {
            m_BuyAddBtn.SetActive(false);
        }
        m_TimeLimit.text = m_Data.TimeDesc;
        int missionDataLong = GameManager.gameManager.MissionManager.Missions
            .GetMissionDataById((EMissionDataId) m_CopySceneData.MDId);
        int buyMissionDataLong = GameManager.gameManager.MissionManager.Missions
            .GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);

        // Each mission value packs a refresh stamp (value / 100) and a counter (value % 100). A
        // stamp that differs from CheckRefreshTime's result marks that counter as stale, so it is
        // read as zero.
        int missionCounter = TimeCheckHelp.CheckRefreshTime(missionDataLong / 100, ERefreshType.DailyAtFive);
        int addJoinCount = GetAddJoninCount();

        // Stale play counter: nothing is used yet, so the text is "0/max". For example, Rounds 3,
        // one added join and a current buy counter of 2 give "0/6".
        if (missionDataLong / 100 != missionCounter)
        {
            System.Text.StringBuilder str = MyStrBuilder.Get();
            str.Append("0/");

            if (buyMissionDataLong / 100 != missionCounter)
            {
                int CurrentCount = m_Data.Rounds + addJoinCount;
                str.Append(CurrentCount);
            }
            else
            {
                int CurrentCount = m_Data.Rounds + addJoinCount + buyMissionDataLong % 100;
                str.Append(CurrentCount);
            }
            string text = str.ToString();
            MyStrBuilder.Recycle(str);
            m_CountLimit.text = text;
        }
        else
        {
            if (buyMissionDataLong / 100 != missionCounter)
            {
                // The shown numerator is max minus remaining, that is, the count used. For
                // example, Rounds 3, one added join and 2 plays give remaining 2 and max 4, shown
                // as "2/4".
                int CurrentCount = m_Data.Rounds + addJoinCount - missionDataLong % 100;
                int MaxCount = m_Data.Rounds + addJoinCount;
                // Clamping remaining at zero caps the shown use at max. For example, 6 plays
                // against max 4 show "4/4", not "6/4".
                if (CurrentCount < 0)
                {
                    CurrentCount = 0;
                }

                System.Text.StringBuilder str = MyStrBuilder.Get();
                str.Append(MaxCount - CurrentCount);
                str.Append("/");
                str.Append(MaxCount);
                string text = str.ToString();
                MyStrBuilder.Recycle(str);
                m_CountLimit.text = text;
            }
            else
            {
                // The current buy counter raises both remaining and max. For example, Rounds 3,
                // one added join, one bought and 2 plays give remaining 3 and max 5, shown as
                // "2/5".
                int CurrentCount = m_Data.Rounds + addJoinCount + buyMissionDataLong % 100 - missionDataLong % 100;
                int MaxCount = m_Data.Rounds + buyMissionDataLong % 100 + addJoinCount;
                if (CurrentCount < 0)
                {
                    CurrentCount = 0;
                }

                System.Text.StringBuilder str = MyStrBuilder.Get();
                str.Append(MaxCount - CurrentCount);
                str.Append("/");
                str.Append(MaxCount);
                string text = str.ToString();
                MyStrBuilder.Recycle(str);
                m_CountLimit.text = text;
            }
        }

        m_TypeLimit.text = m_Data.ActivityTxtType;

        // Only types 0 and 2 write the level text; any other type leaves the label as it was.
        switch (vData.JoinLimitType)
        {
            case 0:
                m_LevelLimit.text =
                    vData.JoinLimit + StrDictionary.GetClientDictionaryString(1671003);
                break;
            case 2:
                m_LevelLimit.text =
                    vData.JoinLimit + StrDictionary.GetClientDictionaryString(1671004);
                break;
        }

        // Removes every bracketed run that contains no bracket, so "[ff0000]Boss[-] drops" becomes
        // "Boss drops".
        Regex reg =
            new Regex("\\[[^\\[\\]]+\\]"
                      , RegexOptions.IgnoreCase);

        string value = StrDictionary.GetClientDictionaryString(m_Data.IntroduceId);
        m_CopySceneDesc.text = reg.Replace(value, "");

        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        // Hides the grid's existing children; GetChild then supplies one entry per shown reward
        // from the template.
        NGUITools.HideChildren(m_CopySceneGrid, itemRoot01);
        for (int i = 0; i < vData.RewardIDList.Count; i++)
        {
            // A reward id of -1 is skipped, as is any id the YuanShen data rejects, so the grid
            // can show fewer items than the list holds.
            if (vData.RewardIDList[i] != -1 && GameManager.gameManager.PlayerDataPool.YuanShenData.CheckShowHuaShenExp(vData.RewardIDList[i]))
            {
                GameObject child = NGUITools.GetChild(m_CopySceneGrid.gameObject, itemRoot01, m_CopySceneGiftItemObj);
                UIItemCtrl compCtrl = CheckAndAddComp<UIItemCtrl>(child);
                CItem item = new CItem();
                item.ItemId = vData.RewardIDList[i];
                compCtrl.ChangeItem(item, m_EXPSceneGiftItemBitNum);
                compCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }

        // Reposition runs before ResetPosition so the scroll view measures the grid after layout.
        m_CopySceneGrid.Reposition();
        m_CopySceneScrollView.ResetPosition();
    }
    
    public virtual void Btn1OnClick()
    {
    }

    public virtual void Btn2OnClick()
    {
    }

    public virtual void Btn3OnClick()
    {
    }

    public virtual void BuyAddCountBtnOnClick()
    {
    }

    public virtual void CDBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
    }

    /// <summary>
    /// Returns false without a tip when the running scene has no Tab_SceneClass row. Otherwise it
    /// shows a tip and returns false for a scene that disallows copy scenes, a type 2 scene or
    /// scene 101.
    /// </summary>
    public bool JugleGotoCopyScene()
    {
        Tab_SceneClass sceneClass =
            DataInstance<Garrevex.Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (sceneClass == null)
        {
            return false;
        }

        if (!sceneClass.CanEnterCopyScene)
        {
            MessageTipManager.ShowTips(2003188);
            return false;
        }

        if (sceneClass.Type == 2 || sceneClass.SceneID == 101)
        {
            MessageTipManager.ShowTips(24021);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Opens UI 125 and closes this entry window, the same id 314 that CopySceneEnterControlLogic
    /// closes.
    /// </summary>
    public void ShowTeamInfo()
    {
        UIManager.ShowUI(125);
        UIManager.CloseUI(314, false);
    }

    public void LeaveTeam()
    {
        GameManager.gameManager.TeamManager.RequestQuitTeam(Singleton<ObjManager>.Instance.MainPlayer.GUID);
    }

    public void BuildTeam()
    {
        GameManager.gameManager.TeamManager.RequestBuildTeam(m_CopySceneData.TeamPlatformId);
    }

    /// <summary>
    /// Checks 50 bind yuanbao on the client before sending the clear request; with too little, only
    /// tip 3103 is shown and nothing is sent.
    /// </summary>
    public void DoClearCD()
    {
        if (GameManager.gameManager.PlayerDataPool.Money.CanDelMoney(MONEYTYPE.MONEYTYPE_BindYuanBao, 50))
        {
            CG_ClearCopySceneCD_Ask askMessage = new CG_ClearCopySceneCD_Ask();
            askMessage.CopySceneId = m_CopySceneData.Id;
            NetworkSystem.Instance.SendMessage(askMessage);
        }
        else
        {
            MessageTipManager.ShowTips(3103);
        }
    }

    /// <summary>
    /// Event_UpdateTeamInfo fires from the load callback, so listeners refresh after UI 125 has
    /// loaded.
    /// </summary>
    public void JumpTeamUI(object param)
    {
        UIManager.ShowUI(125,(loaded, objects) => {CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamInfo);}); 
        UIManager.CloseUI(314, false);
    }

    public void OnExit()
    {
    }

    /// <summary>
    /// The param is passed as the quit-team argument; UI 142 and this window are both closed.
    /// </summary>
    public void LeaveTeamAndGoCopyScene(object param)
    {
        GameManager.gameManager.TeamManager.RequestQuitTeam(param);
        UIManager.CloseUI(142);
        UIManager.CloseUI(314);
    }

    /// <summary>
    /// Returns the extra joins gained from items for the current refresh period. It uses the same
    /// stamp/counter packing: for a value of 1234, the stamp is 12 and the count is 34. The count
    /// is returned only if CheckRefreshTime also yields 12, otherwise 0. A UseItemAddCountID of -1
    /// means no such counter and gives 0.
    /// </summary>
    public int GetAddJoninCount()
    {
        if (m_CopySceneData.UseItemAddCountID == -1)
        {
            return 0;
        }

        int missionDataLong = GameManager.gameManager.MissionManager.Missions
            .GetMissionDataById((EMissionDataId)m_CopySceneData.UseItemAddCountID);

        int missionCounter = TimeCheckHelp.CheckRefreshTime(missionDataLong / 100, ERefreshType.DailyAtFive);
        int count = 0;

        if (missionDataLong / 100 != missionCounter)
        {
            count = 0;
        }
        else
        {
            count = missionDataLong % 100;
        }
        return count;
    }
}
