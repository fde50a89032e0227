/*
 * Fills one gift page from the Tab_ChongJiGift row whose id is in PlayerDataPool.BiChongTabID when
 * Awake runs. The page shows two featured items, a grid of rewards, level labels, one of three
 * previews (UI model, card icon, or a FakeObject rendered to a texture) and the buy, claim or
 * claimed controls. Awake runs InitInspr, GetTab, InitData and OnEnable in that order. OnEnable
 * and OnDisable add and remove UpdateBtnState on Event_BiChongBtnUpdate, so button state follows
 * mission-data changes. Buying goes through Utils.Pay, and claiming sends CG_ChongJiGift_Ask. The
 * component owns the FakeObject and destroys it in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Games;
using Games.Item;
using Games.GlobeDefine;
using Games.FakeObject;

public class BiChongPanelLogic : ComponentBase
{
    UIItemCtrl m_LItem;
    UIItemCtrl m_RItem;
    UIScrollView m_Scroll;
    UIGrid m_Grid;
    GameObject m_Item;
    GameObject m_LSprite;
    GameObject m_LSprite2;
    UIButton m_BuyBtn;
    UIButton m_GetBtn;
    GameObject m_HasGotObj;
    UILabel m_LevelLabel;
    UILabel m_LevelLabel2;
    UILabel m_zhuanZhiLabel;
    GameObject m_TipObj;
    UILabel m_TopLevelLabel;

    /// <summary>
    /// 价格
    /// </summary>
    UILabel m_PriceLabel;
    GameObject m_GetRedPoint;

    UIModel m_Model;
    GameObject m_CardShowObj;
    UISprite m_CardSprite;

    UITexture m_FakeTexture;
    /// <summary>
    /// Stays null when the stored tab id has no row; most methods then return early.
    /// </summary>
    Tab_ChongJiGift vTab;

    /// <summary>
    /// 物品位数
    /// </summary>
    int m_BitNum;

    GameObject itemRoot01;
    FakeObject FakeObj;
    /// <summary>
    /// Filled by UpdateBtnState for paid rows, and read afterwards by InitData for the price label.
    /// </summary>
    Tab_RMB vRmbData;

    /// <summary>
    /// GetTab must run before InitData because InitData reads vTab. OnEnable is called directly
    /// here, and its SetFakeObj call does not create a second FakeObject because InitData has
    /// already set FakeObj.
    /// </summary>
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
        InitInspr();
        GetTab();
        InitData();
        OnEnable();
    }

    /// <summary>
    /// On later enables SetFakeObj rebuilds the preview only when FakeObj is null.
    /// </summary>
    public override void OnEnable()
    {
        SetFakeObj();
        CEventManager.Instance.RegisterEvent(EEventType.Event_BiChongBtnUpdate, UpdateBtnState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BiChongBtnUpdate, UpdateBtnState);
    }

    /// <summary>
    /// Unregisters the event first, then hides and destroys the preview object and clears the
    /// reference so a later SetFakeObj would create a new one.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        if (FakeObj != null)
        {
            FakeObj.HideFakeObj(true);
            FakeObj.Destroy();
            FakeObj = null;
        }
    }

    /// <summary>
    /// Depends on the attribute list holding entries 0 to 18 in this fixed order. The shared
    /// FakeObj root is switched on and its camera's target texture is shown in m_FakeTexture, which
    /// is how a FakeObject preview appears in the UI. The button handlers are added here once per
    /// Awake.
    /// </summary>
    void InitInspr()
    {
        List<GameObject> uiList = this.GetAttrList().m_lstGameObj;
        m_LItem = CheckAndAddComp<UIItemCtrl>(uiList[0]);
        m_RItem = CheckAndAddComp<UIItemCtrl>(uiList[1]);
        m_Scroll = uiList[2].GetComponent<UIScrollView>();
        m_Grid = uiList[3].GetComponent<UIGrid>();
        m_Item = uiList[4];
        m_LSprite = uiList[5];
        m_BuyBtn = uiList[6].GetComponent<UIButton>();
        m_GetBtn = uiList[7].GetComponent<UIButton>();
        m_HasGotObj = uiList[8];
        m_LevelLabel = uiList[9].GetComponent<UILabel>();
        m_LSprite2 = uiList[10];
        m_zhuanZhiLabel = uiList[11].GetComponent<UILabel>();
        m_LevelLabel2 = uiList[12].GetComponent<UILabel>();
        m_Model = CheckAndAddComp<UIModel>(uiList[13]);
        m_CardShowObj = uiList[14];
        m_CardSprite = uiList[15].GetComponent<UISprite>();
        m_TopLevelLabel = uiList[16].GetComponent<UILabel>();
        m_FakeTexture = uiList[17].GetComponent<UITexture>();
        GameManager.gameManager.ActiveScene.FakeObjRoot.gameObject.SetActive(true);
        m_FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;
        m_TipObj = uiList[18];
        m_GetRedPoint = m_GetBtn.transform.Find("RedPoint").gameObject;
        m_PriceLabel = m_BuyBtn.transform.Find("Label").GetComponent<UILabel>();
        m_BuyBtn.onClick.Add(new EventDelegate(BuyBtnOnClick));
        m_GetBtn.onClick.Add(new EventDelegate(GetBtnOnClick));

    }

    /// <summary>
    /// A missing row leaves vTab unchanged.
    /// </summary>
    void GetTab()
    {
        int tabId = GameManager.gameManager.PlayerDataPool.BiChongTabID;
        Tab_ChongJiGift tabData = DataInstance<Tab_ChongJiGift>.Instance.GetDataById(tabId);
        if (tabData != null)
        {
            vTab = tabData;
        }
    }

    /// <summary>
    /// The featured items read entries 0 and 1 of SpecialItemIdList and SpecialItemCountList, so
    /// both lists need at least two entries. Every item widget gets local z set to -2200.
    /// </summary>
    void InitData()
    {
        if (vTab == null)
            return;
        CItem l_itemData = new CItem();
        l_itemData.ItemId = vTab.SpecialItemIdList[0];
        l_itemData.ItemCount = vTab.SpecialItemCountList[0];
        m_LItem.ChangeItem(l_itemData, m_BitNum);
        m_LItem.SetBtnOnClickNoneBtn();
        m_LItem.transform.localPosition = new Vector3(m_LItem.transform.localPosition.x ,m_LItem.transform.localPosition.y, -2200);
        CItem r_itemData = new CItem();
        r_itemData.ItemId = vTab.SpecialItemIdList[1];
        r_itemData.ItemCount = vTab.SpecialItemCountList[1];
        m_RItem.ChangeItem(r_itemData, m_BitNum);
        m_RItem.SetBtnOnClickNoneBtn();
        m_RItem.transform.localPosition = new Vector3(m_RItem.transform.localPosition.x, m_RItem.transform.localPosition.y, -2200);

        // itemRoot01 is created once and reused; it is passed with the grid and the m_Item
        // template to NGUITools.HideChildren and GetChild.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        NGUITools.HideChildren(m_Grid, itemRoot01);
        for (int i = 0; i < vTab.ItemIdList.Count; i++)
        {
            // Negative ids are skipped. ItemCountList is read at the same index, so it must be at
            // least as long as ItemIdList.
            if (vTab.ItemIdList[i] < 0)
                continue;
            GameObject obj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
            UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(obj);
            CItem itemData = new CItem();
            itemData.ItemId = vTab.ItemIdList[i];
            itemData.ItemCount = vTab.ItemCountList[i];
            itemCtrl.ChangeItem(itemData, m_BitNum);
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            itemCtrl.transform.localPosition = new Vector3(itemCtrl.transform.localPosition.x, itemCtrl.transform.localPosition.y, -2200);
        }
        m_Grid.Reposition();

        m_LevelLabel.text = vTab.Level.ToString();
        m_LevelLabel2.text = vTab.Level.ToString();
        m_TopLevelLabel.text = StrDictionary.GetClientDictionaryString(7228, vTab.Level);

        // The ZhuanZhi label is written only when the row has a positive value; both sprites end
        // up hidden in either branch.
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

        // All three preview hosts are hidden first, and then ShowType 1, 2 or 3 shows exactly one
        // of them. Any other value leaves all three hidden.
        m_Model.gameObject.SetActive(false);
        m_CardShowObj.SetActive(false);
        m_FakeTexture.gameObject.SetActive(false);

        if (vTab.ShowType == 1)
        {
            m_Model.gameObject.SetActive(true);
            Tab_CharModel roleData = DataInstance<Tab_CharModel>.Instance.GetDataById(vTab.ShowID);
            if (roleData != null)
            {
                m_Model.ShowUIModel(roleData.ResPath, roleData.Id);
            }
        }
        else if (vTab.ShowType == 2)
        {
            m_CardShowObj.gameObject.SetActive(true);
            Tab_ChapterCardBase card = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(vTab.ShowID);
            if (card != null)
            {
                UIManager.SetCardIcon(m_CardSprite, card.CardIconName);
            }
        }
        else if (vTab.ShowType == 3)
        {
            m_FakeTexture.gameObject.SetActive(true);
            Tab_FakeObject fkData = DataInstance<Tab_FakeObject>.Instance.GetDataById(vTab.ShowID);
            if (fkData != null)
            {
                // Because FakeObj is set here, the OnEnable call that follows in Awake skips
                // creating another one.
                FakeObj = new FakeObject();
                FakeObj.initFakeObject(fkData.Id, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, modelBgType: MODEL_BG_TYPE.NONE, renderMode: RENDER_MODE.RDTEX, rotateType: ROTATE_TYPE.NONE);
                FakeObj.PlayLeisureAnim(true);
            }
        }
        // Must run before the price label because it is what assigns vRmbData. For free rows
        // vRmbData stays null and the price label is left alone.
        UpdateBtnState();
        if (vRmbData != null)
        {
            // Price is divided by 100 and scaled by RebateRate, then printed with two decimals.
            // Example: Price 600 with rate 1 gives "6.00". The tip object is shown only when
            // IsCanVoucherUse is negative.
            m_PriceLabel.text = StrDictionary.GetClientDictionaryString(60000517, (vRmbData.Price / 100.0 * GameManager.Instance.RebateRate).ToString("f2"));
            m_TipObj.gameObject.SetActive((vRmbData.IsCanVoucherUse < 0));
        }
    }

    void SetFakeObj()
    {
        if (vTab == null)
            return;
        if (vTab.ShowType == 3)
        {
            m_FakeTexture.gameObject.SetActive(true);
            Tab_FakeObject fkData = DataInstance<Tab_FakeObject>.Instance.GetDataById(vTab.ShowID);
            if (fkData != null && FakeObj == null)
            {
                FakeObj = new FakeObject();
                FakeObj.initFakeObject(fkData.Id, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, modelBgType: MODEL_BG_TYPE.NONE, renderMode: RENDER_MODE.RDTEX, rotateType: ROTATE_TYPE.NONE);
                FakeObj.PlayLeisureAnim(true);
            }
        }
    }
    /// <summary>
    /// All four controls are hidden, then one state is chosen. A free row shows the claim button
    /// with a red point if unclaimed, or the claimed marker otherwise. A paid row shows the claim
    /// button if bought and unclaimed, the claimed marker if bought and claimed, or the buy button
    /// if not bought. If the Tab_RMB row is missing, RmbMissionData stays 0 and the buy button
    /// shows.
    /// </summary>
    void UpdateBtnState()
    {
        int missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChongJiGiftAward);
        bool isGet = (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChongJiGiftAward) & (1 << vTab.MDIndex)) == 0;
        int RmbMissionData = 0;
        if (vTab.RmbId > 0)
        {
            Tab_RMB rmbTab = DataInstance<Tab_RMB>.Instance.GetDataById(vTab.RmbId);
            if (rmbTab != null)
            {
                vRmbData = rmbTab;
                RmbMissionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmbTab.MDId);
            }
        }
        m_GetBtn.gameObject.SetActive(false);
        m_HasGotObj.gameObject.SetActive(false);
        m_BuyBtn.gameObject.SetActive(false);
        m_GetRedPoint.gameObject.SetActive(false);
        if (IsFree())
        {
            if (isGet)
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
            if (RmbMissionData > 0 && isGet)
            {
                m_GetBtn.gameObject.SetActive(true);
                m_GetRedPoint.gameObject.SetActive(true);
            }
            else if (RmbMissionData > 0 && !isGet)
            {
                m_HasGotObj.gameObject.SetActive(true);
            }
            else if(RmbMissionData <= 0)
            {
                m_BuyBtn.gameObject.SetActive(true);
            }
        }

    }
    /// <summary>
    /// A missing row counts as not free.
    /// </summary>
    bool IsFree()
    {
        if (vTab == null)
            return false;
        return vTab.RmbId <= 0;
    }
    /// <summary>
    /// Looks up Tab_RMB again into a local variable and logs an error and stops if it is missing.
    /// Pay points are 1 when the row has a ShopId, otherwise Price / 10. Example: Price 600 with no
    /// shop gives 60.
    /// </summary>
    void BuyBtnOnClick()
    {
        if (vTab == null)
            return;
        var PlayerPool = GameManager.gameManager.PlayerDataPool;
        var loginData = GameManager.gameManager.LoginInfo;
        Tab_RMB vRmbData = DataInstance<Tab_RMB>.Instance.GetDataById(vTab.RmbId);
        if (vRmbData == null)
        {
            Debug.LogErrorFormat("the Tab_RMB is null,  the rmbid is{0} and the chongjiGift'ID is {1}",
                vTab.RmbId,vTab.Id);
            return;
        }
        var payPoints = vRmbData.ShopId > 0 ? 1 : vRmbData.Price / 10;
        Utils.Pay(vRmbData.Name, vRmbData.ID, 1, (int)vRmbData.Price, vRmbData.Name,
                PlayerPool.Money.GetMoney_YuanBao(),
                ObjManager.Instance.MainPlayer.GUID.ToString(),
                PlayerPool.MainPlayerBaseAttr.Level,
                PlayerPool.MainPlayerBaseAttr.RoleName,
                loginData.AccData.m_nServerId.ToString(),
                loginData.AccData.m_strServerName,
                PlayerPool.VipLvl.ToString(), vRmbData.PlatformProductId, vRmbData.ShopId, payPoints.ToString());
    }

    /// <summary>
    /// Sends the claim request for this gift id and closes UI 853 without changing button state
    /// here. Gift ids 11, 12 and 13 each send their own dot id; any other id sends none.
    /// </summary>
    void GetBtnOnClick()
    {
        if(vTab == null)
            return;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        CG_ChongJiGift_Ask chongjigiftmessage = new CG_ChongJiGift_Ask();
        chongjigiftmessage.Id = vTab.Id;
        NetWorkHelper.Instance.SendMessage(chongjigiftmessage);
        UIManager.CloseUI(853);
        int DotID = -1;
        switch (vTab.Id)
        {
            case 11:
                DotID = 10104;
                break;
            case 12:
                DotID = 10105;
                break;
            case 13:
                DotID = 10106;
                break;
        }
        if(DotID > 0)
        {
            DotUtil.Inst.Dot(DotID);
        }
    }
}
