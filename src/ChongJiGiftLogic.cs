/*
 * Shows one gift row from Tab_ChongJiGift: two special reward items, a grid of further items,
 * level labels, an optional preview, and a get, buy or received state. The row id comes from
 * PlayerDataPool.ChongJiGiftTABID, which ChongJiMainPanel sets before it activates this page.
 * Awake builds everything once. OnEnable rebuilds the 3D preview and subscribes UpdateBtnState to
 * Event_ChongJiGiftBtnUpdate, so button state follows later mission data changes. The preview
 * FakeObject is owned here: it is destroyed before each rebuild and again in OnDestroy. Every
 * method that needs the row returns early while vTab is null.
 */
using Games;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using UnityEngine;

public class ChongJiGiftLogic : ComponentBase 
{
    UIItemCtrl m_LItem = null;
    UIItemCtrl m_RItem = null;
    UIScrollView m_Scroll = null;
    UIGrid m_Grid = null;
    GameObject m_Item = null;
    GameObject m_LSprite = null;
    GameObject m_LSprite2 = null;
    UIButton m_BuyBtn = null;
    UIButton m_GetBtn = null;
    GameObject m_HasGotObj = null;
    UILabel m_LevelLabel = null;
    UILabel m_LevelLabel2 = null;
    UILabel m_zhuanZhiLabel = null;
    GameObject m_TipObj = null;

    UILabel m_TopLevelLabel = null;
    UILabel m_PriceLabel = null;

    private GameObject m_GetRedPoint = null;

    private UIModel m_Model;

    //紫勋角色现实
    private GameObject m_CardShowObj;
    private UISprite m_CardSprite;

    //时装属性
    private UITexture m_FakeTexture;

    /// <summary>
    /// Gift row shown by this page; GetTab only overwrites it when a lookup succeeds, so a failed
    /// lookup keeps the previous row (or null on first use).
    /// </summary>
    private Tab_ChongJiGift vTab = null;

    /// <summary>
    /// Display flags passed to every UIItemCtrl.ChangeItem call; Awake computes this before
    /// InitData, so the items use it.
    /// </summary>
    private int m_BitNum;

    /// <summary>
    /// Current 3D preview; replaced in InitData and SetFakeObj, with the old one hidden and
    /// destroyed first so only one exists at a time.
    /// </summary>
    private FakeObject fakeObj = null;

    /// <summary>
    /// Binds fields to fixed slots of the attribute list, so the slot indices must match the
    /// prefab's list; slot 18 is read before slot 17, which only changes order, not mapping. It
    /// also wires the button clicks.
    /// </summary>
    private void InitInspr()
    {
        AttributeList vList = GetAttrList();
        m_LItem = CheckAndAddComp<UIItemCtrl>(vList.m_lstGameObj[0]);
        m_RItem = CheckAndAddComp<UIItemCtrl>(vList.m_lstGameObj[1]);
        m_Scroll = vList.m_lstGameObj[2].GetComponent<UIScrollView>();
        m_Grid = vList.m_lstGameObj[3].GetComponent<UIGrid>();
        m_Item = vList.m_lstGameObj[4];
        m_LSprite = vList.m_lstGameObj[5];
        m_BuyBtn = vList.m_lstGameObj[6].GetComponent<UIButton>();
        m_GetBtn = vList.m_lstGameObj[7].GetComponent<UIButton>();
        m_HasGotObj = vList.m_lstGameObj[8];
        m_LevelLabel = vList.m_lstGameObj[9].GetComponent<UILabel>();
        m_LSprite2 = vList.m_lstGameObj[10];
        m_zhuanZhiLabel = vList.m_lstGameObj[11].GetComponent<UILabel>();
        m_LevelLabel2 = vList.m_lstGameObj[12].GetComponent<UILabel>();
        m_Model = CheckAndAddComp<UIModel>(vList.m_lstGameObj[13]);

        m_CardShowObj = vList.m_lstGameObj[14];
        m_CardSprite = vList.m_lstGameObj[15].GetComponent<UISprite>();
        m_TopLevelLabel = vList.m_lstGameObj[16].GetComponent<UILabel>();

        m_TipObj = vList.m_lstGameObj[18];

        m_FakeTexture = vList.m_lstGameObj[17].GetComponent<UITexture>();
        #region 时装创建
        // The scene's fake object root carries a camera that renders into a texture; activating it
        // and assigning that texture to m_FakeTexture makes the UITexture display whatever that
        // camera draws.
        var fakeObjRoot = GameManager.gameManager.ActiveScene.FakeObjRoot;
        fakeObjRoot.gameObject.SetActive(true);
        Camera rttCamera = fakeObjRoot.GetComponent<Camera>();
        m_FakeTexture.mainTexture = rttCamera.targetTexture;
        #endregion
        m_GetRedPoint = m_GetBtn.transform.Find("RedPoint").gameObject;
        m_PriceLabel = m_BuyBtn.transform.Find("Label").GetComponent<UILabel>();
        m_BuyBtn.onClick.Add(new EventDelegate(BuyBtnOnClick));
        m_GetBtn.onClick.Add(new EventDelegate(GetBtnOnClick));
    }

    #region 时装属性
    /// <summary>
    /// Reads the row id chosen by the main panel (tab index plus one) and caches the matching row.
    /// </summary>
    private void GetTab()
    {
        int vTabId = GameManager.gameManager.PlayerDataPool.ChongJiGiftTABID;
        Tab_ChongJiGift vTab = DataInstance<Tab_ChongJiGift>.Instance.GetDataById(vTabId);
        if (vTab != null)
        {
            this.vTab = vTab;
        }
    }

    private GameObject itemRoot01;
    private Tab_RMB vRmbData = null;
    /// <summary>
    /// Fills the page from vTab; the special item lists need at least two entries, since indices 0
    /// and 1 are read unguarded. Every item is pushed to z -2200.
    /// </summary>
    private void InitData()
    {
        if (vTab == null) return;
        CItem vItem = new CItem();
        vItem.ItemId = vTab.SpecialItemIdList[0];
        vItem.ItemCount = vTab.SpecialItemCountList[0];
        m_LItem.ChangeItem(vItem, m_BitNum);
        m_LItem.SetBtnOnClickNoneBtn();
        m_LItem.transform.localPosition = new Vector3(m_LItem.transform.localPosition.x, m_LItem.transform.localPosition.y, -2200f);


        vItem = new CItem();
        vItem.ItemId = vTab.SpecialItemIdList[1];
        vItem.ItemCount = vTab.SpecialItemCountList[1];

        m_RItem.ChangeItem(vItem, m_BitNum);
        m_RItem.SetBtnOnClickNoneBtn();
        m_RItem.transform.localPosition = new Vector3(m_RItem.transform.localPosition.x, m_RItem.transform.localPosition.y, -2200f);


        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        // Hides the grid's existing children before items for this row are fetched again one per
        // valid entry.
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);

        for (int i = 0; i < vTab.ItemIdList.Count; i++)
        {
            // Negative ids are skipped; ItemCountList must stay parallel to ItemIdList, since the
            // same index reads both.
            if (vTab.ItemIdList[i] >= 0)
            {
                GameObject tmpGo = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
                UIItemCtrl uiCtrl = CheckAndAddComp<UIItemCtrl>(tmpGo);
                vItem = new CItem();
                vItem.ItemId = vTab.ItemIdList[i];
                vItem.ItemCount = vTab.ItemCountList[i];
                uiCtrl.ChangeItem(vItem, m_BitNum);
                uiCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                uiCtrl.transform.localPosition = new Vector3(uiCtrl.transform.localPosition.x, uiCtrl.transform.localPosition.y, -2200f);
            }
        }

        // Reposition runs once, after all visible children are in place.
        m_Grid.Reposition();
        m_LevelLabel.text = vTab.Level.ToString();
        m_LevelLabel2.text = vTab.Level.ToString();
        
        m_TopLevelLabel.text = StrDictionary.GetClientDictionaryString(7228, vTab.Level);
        // Both branches hide the two sprites; only a positive ZhuanZhi writes its value into the
        // label.
        if (vTab.ZhuanZhi > 0)
        {
            m_LSprite.SetActive(false);
            m_LSprite2.SetActive(false);
            m_zhuanZhiLabel.text = vTab.ZhuanZhi.ToString();
        }
        else
        {
            m_LSprite.SetActive(false);
            m_LSprite2.SetActive(false);
        }

        // Model and card are hidden first so only the ShowType branch picked below is visible: 1
        // shows a Tab_CharModel on the UIModel, 2 a card icon, 3 a FakeObject rendered to the
        // texture; any other value shows neither.
        m_Model.gameObject.SetActive(false);
        m_CardShowObj.SetActive(false);

        //时装直接显示到UITexture上面
        if (vTab.ShowType == 1)
        {
            m_Model.gameObject.SetActive(true);
            Tab_CharModel tYinHunCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(vTab.ShowID);
            if (tYinHunCharModel != null)
            {
                m_Model.ShowUIModel(tYinHunCharModel.ResPath, tYinHunCharModel.Id, -1, true);
            }
        }
        else if (vTab.ShowType == 2)
        {
            m_CardShowObj.gameObject.SetActive(true);
            Tab_ChapterCardBase tYinHunMainCardDefine = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(vTab.ShowID);
            if (tYinHunMainCardDefine != null)
            {
                UIManager.SetCardIcon(m_CardSprite, tYinHunMainCardDefine.CardIconName);
            }
        }
        else if(vTab.ShowType == 3)
        {
            m_FakeTexture.gameObject.SetActive(true);
            Tab_FakeObject vFakeObject = DataInstance<Tab_FakeObject>.Instance.GetDataById(vTab.ShowID);
            if (vFakeObject != null)
            {
                if (fakeObj != null)
                {
                    fakeObj.HideFakeObj(true);
                    fakeObj.Destroy();
                }
                fakeObj = new FakeObject();
                fakeObj.initFakeObject(vFakeObject.Id, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
                fakeObj.PlayLeisureAnim(true);
            }
        }

        // UpdateBtnState must run first because it is what fills vRmbData. Example price: Price
        // 600 with RebateRate 1 gives 600 / 100.00 * 1 = 6.00, formatted "6.00".
        UpdateBtnState();
        if (vRmbData != null)
        {
            m_PriceLabel.text = StrDictionary.GetClientDictionaryString(60000517, (vRmbData.Price / 100.00 * GameManager.Instance.RebateRate).ToString("f2"));
            // The tip is shown only when IsCanVoucherUse is negative.
            m_TipObj.gameObject.SetActive(vRmbData.IsCanVoucherUse < 0);
        }

    }

    //设置3DUI
    private void SetFakeObj()
    {
        if(vTab == null)
            return;
        if (vTab.ShowType == 3)
        {
            m_FakeTexture.gameObject.SetActive(true);
            Tab_FakeObject vFakeObject = DataInstance<Tab_FakeObject>.Instance.GetDataById(vTab.ShowID);
            if (vFakeObject != null)
            {
                if (fakeObj != null)
                {
                    fakeObj.HideFakeObj(true);
                    fakeObj.Destroy();
                }
                fakeObj = new FakeObject();
                fakeObj.initFakeObject(vFakeObject.Id, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
                fakeObj.PlayLeisureAnim(true);
            }
        }
    }
    #endregion
    /// <summary>
    /// Hides all four state objects, then shows one. Free row: the get button and red point show if
    /// the MDIndex bit is clear, otherwise the received mark. Paid row: with a positive purchase
    /// value and a clear bit the get button shows, with a set bit the received mark shows, and with
    /// a value of zero or less the buy button shows.
    /// </summary>
    private void UpdateBtnState()
    {
        if (vTab == null) return;
        int vMdState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChongJiGiftAward);
        // True when bit MDIndex is clear; e.g. MDIndex 2 and state 5 (binary 101) has bit 2 set,
        // giving false.
        bool vMd = ((vMdState  & (1 << vTab.MDIndex)) == 0);

        int rmbState = 0;
        // If RmbId is positive but no Tab_RMB row exists, rmbState stays 0 and the buy button is
        // shown.
        if (vTab.RmbId > 0)
        {
            Tab_RMB vRmb = DataInstance<Tab_RMB>.Instance.GetDataById(vTab.RmbId);
            if (vRmb != null)
            {
                vRmbData = vRmb;
                rmbState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRmb.MDId);
            }
        }
        m_GetBtn.gameObject.SetActive(false);
        m_HasGotObj.gameObject.SetActive(false);
        m_BuyBtn.gameObject.SetActive(false);
        m_GetRedPoint.gameObject.SetActive(false);
        if (IsFree())
        {
            if (vMd)
            {
                m_GetBtn.gameObject.SetActive(true);
                m_GetRedPoint.gameObject.SetActive(true);
            }
            else
            {
                m_HasGotObj.gameObject.SetActive(true);
            }
        }
        else
        {
            if (rmbState > 0 & vMd)
            {

                m_GetBtn.gameObject.SetActive(true);
                m_GetRedPoint.gameObject.SetActive(true);
            }
            else if (rmbState > 0 && !vMd)
            {
                m_HasGotObj.gameObject.SetActive(true);
            }
            else if (rmbState <= 0)
            {
                m_BuyBtn.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// A row counts as free when it has no positive RmbId; with no row it reports false.
    /// </summary>
    private bool IsFree()
    {
        if(vTab == null)
            return false;
        return vTab.RmbId <= 0;
    }


    /// <summary>
    /// Looks the Tab_RMB row up again, logs and stops if it is missing, then passes product,
    /// player, server and VIP data to Utils.Pay.
    /// </summary>
    private void BuyBtnOnClick()
    {
        if (vTab == null) return;
        PlayerData vData = GameManager.gameManager.PlayerDataPool;
        LoginData vLoginData = GameManager.gameManager.LoginInfo;
        var tRmbData = DataInstance<Tab_RMB>.Instance.GetDataById(vTab.RmbId);
        if (tRmbData == null)
        {
            Debug.LogErrorFormat("the Tab_RMB is null,  the rmbid is{0} and the chongjiGift'ID is {1}", vTab.RmbId, vTab.Id);
            return;
        }
        // Example: ShopId 0 and Price 600 give 600 / 10 = 60 through integer division; any
        // positive ShopId gives 1.
        int payMethod = tRmbData.ShopId > 0 ? 1 : tRmbData.Price / 10;
        Utils.Pay(tRmbData.Name,
            tRmbData.ID,
            1, tRmbData.Price,
            tRmbData.Name,
            vData.Money.GetMoney_YuanBao(),
            ObjManager.Instance.MainPlayer.GUID.ToString(),
            vData.MainPlayerBaseAttr.Level,
            vData.MainPlayerBaseAttr.RoleName,
            vLoginData.AccData.m_nServerId.ToString(),
            vLoginData.AccData.m_strServerName,
            vData.VipLvl.ToString(),
            tRmbData.PlatformProductId,
            tRmbData.ShopId,
            payMethod.ToString()
            );
    }

    /// <summary>
    /// Sends the claim request for this row's id and closes the main panel straight away, without
    /// waiting for a reply.
    /// </summary>
    private void GetBtnOnClick()
    {
        if (vTab == null) return;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        CG_ChongJiGift_Ask vAsk = new CG_ChongJiGift_Ask();
        vAsk.Id = vTab.Id;
        NetWorkHelper.Instance.SendMessage(vAsk);
        UIManager.CloseUI((int)UIInfo.ChongJiMainPanel);
    }

    /// <summary>
    /// Order matters: m_BitNum and the bound fields must exist before InitData, and GetTab must set
    /// vTab first. OnEnable is then called explicitly to build the preview and subscribe.
    /// </summary>
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
        InitInspr();
        GetTab();
        InitData();
        OnEnable();
    }

    public override void OnEnable()
    {
        SetFakeObj();
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChongJiGiftBtnUpdate, UpdateBtnState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChongJiGiftBtnUpdate, UpdateBtnState);
    }


    /// <summary>
    /// Unsubscribes through OnDisable, then disposes the preview and clears the reference so
    /// nothing uses a destroyed object.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        if (fakeObj != null)
        {
            fakeObj.HideFakeObj(true);
            fakeObj.Destroy();
            fakeObj = null;
        }
    } 
} 
