/*
 * Fills one reward page of a tabbed panel. Awake builds two item roots and binds the inspector
 * slots. It then reads the reward and show table rows chosen by PlayerDataPool.BOSSGaoBaoID and
 * draws both item grids, the labels, the backgrounds and the action buttons. InitTab and IniteLeft
 * set mRewardTab, mShowTab and vRmbTab, and later calls read them, so InitTab must run before
 * SetInfo. SetBtnState runs again on each Event_BossGaoBaoUpdate and picks which of the go-to
 * button, get button and has-got marker is visible. The three click handlers start a payment, open
 * another UI or send a claim request.
 */
using UnityEngine;

public class BossGBLogic : ComponentBase
{
    UIGrid m_LGrid;
    GameObject m_ItemObj;
    UIButton m_LGoToBtn;

    UIGrid m_RGrid;
    UIButton m_RBtn;

    UIButton m_GetBtn;

    GameObject m_GetRedPoint;

    GameObject m_HasGotObj;
    UILabel m_LLabel1;
    UILabel m_LLabel2;
    UILabel m_LLabel3;
    UILabel m_LLabel4;
    UILabel m_LLabel5;

    UILabel m_RTopLabel;

    UILabel m_GetLabel;
    UITexture m_LBgTexture;
    UITexture m_RBgTexture;

    /// <summary>
    /// Row from Tab_GaoBaoReward. It stays null when InitTab finds no row, and the methods that
    /// read it then return early.
    /// </summary>
    Garrevex.Tab_GaoBaoReward mRewardTab;
    Garrevex.Tab_GaoBaoShow mShowTab;

    /// <summary>
    /// Tab_RMB row named by mRewardTab.Param, set only for Type 1 rewards in IniteLeft. SetBtnState
    /// and GotoRechargeBtnOnClick return early while it is null.
    /// </summary>
    Garrevex.Tab_RMB vRmbTab;

    /// <summary>
    /// Parent nodes passed to HideChildren and GetChild for the left and right grids. The null
    /// checks in Awake keep it from creating a second pair.
    /// </summary>
    GameObject itemRoot01;
    GameObject itemRoot02;
    /// <summary>
    /// Result of Utils.GetBitNumOfItemShowTypeList(19000), passed to each UIItemCtrl.ChangeItem
    /// call on this page.
    /// </summary>
    int m_BitNum;
    public override void Awake()
    {
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
        // Order matters here: InitInspec binds the widgets that SetInfo writes, and InitTab loads
        // the rows that SetInfo reads.
        InitInspec();
        InitTab();
        SetInfo();

        // Registers SetBtnState for Event_BossGaoBaoUpdate. OnDestroy unregisters it again through
        // OnDisable.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_BossGaoBaoUpdate, SetBtnState);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BossGaoBaoUpdate, SetBtnState);
    }
    public override void OnDestroy()
    {
        this.OnDisable();
    }
    /// <summary>
    /// Binds widgets by fixed index: game objects 0 to 7, labels 0 to 6 and textures 0 to 1. The
    /// prefab's lists must hold at least that many entries, in this order. The three buttons are
    /// then wired to their click handlers.
    /// </summary>
    void InitInspec()
    {
        var attrList = GetAttrList();
        m_LGrid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_ItemObj = attrList.m_lstGameObj[1];
        m_LGoToBtn = attrList.m_lstGameObj[2].GetComponent<UIButton>();

        m_RGrid = attrList.m_lstGameObj[3].GetComponent<UIGrid>();
        m_RBtn = attrList.m_lstGameObj[4].GetComponent<UIButton>();

        m_GetBtn = attrList.m_lstGameObj[5].GetComponent<UIButton>();

        m_GetRedPoint = attrList.m_lstGameObj[6];
        m_HasGotObj = attrList.m_lstGameObj[7];

        m_LLabel1 = attrList.m_lstLabel[0];
        m_LLabel2 = attrList.m_lstLabel[1];
        m_LLabel3 = attrList.m_lstLabel[2];
        m_LLabel4 = attrList.m_lstLabel[3];
        m_LLabel5 = attrList.m_lstLabel[4];

        m_RTopLabel = attrList.m_lstLabel[5];

        m_GetLabel = attrList.m_lstLabel[6];

        m_LBgTexture = attrList.m_lstTexture[0];
        m_RBgTexture = attrList.m_lstTexture[1];

        m_LGoToBtn.onClick.Add(new EventDelegate(this.GotoRechargeBtnOnClick));
        m_GetBtn.onClick.Add(new EventDelegate(this.GetBtnOnClick));
        m_RBtn.onClick.Add(new EventDelegate(this.GotoBossBtnOnClick));
    }

    /// <summary>
    /// Looks up the reward row at 2000 + index and the show row at index + 1. For example, index 1
    /// reads reward 2001 and show 2. A missing row leaves the field as it was, which is null on
    /// first use.
    /// </summary>
    void InitTab()
    {
        int _index = GameManager.gameManager.PlayerDataPool.BOSSGaoBaoID;
        Garrevex.Tab_GaoBaoReward gbR = Garrevex.DataInstance<Garrevex.Tab_GaoBaoReward>.Instance.GetDataById(2000 + _index);
        if (gbR != null)
        {
            mRewardTab = gbR;
        }
        Garrevex.Tab_GaoBaoShow gbShow = Garrevex.DataInstance<Garrevex.Tab_GaoBaoShow>.Instance.GetDataById(_index + 1);
        if (gbShow != null)
        {
            mShowTab = gbShow;
        }
    }
    void SetInfo()
    {
        // IniteLeft must run before SetBtnState because it sets vRmbTab, which SetBtnState needs
        // for Type 1 rewards.
        IniteLeft();
        InitRight();
        SetBtnState();
    }

    /// <summary>
    /// Lays out the reward row's gifts in the left grid and sets the action label's text from the
    /// reward type.
    /// </summary>
    void IniteLeft()
    {
        if (mRewardTab == null)
        {
            return;
        }

        // The grid is cleared through HideChildren before the loop and repositioned after it, so
        // the layout covers only this row's items.
        NGUITools.HideChildren(m_LGrid, itemRoot01, 0);
        for (int i = 0; i < mRewardTab.GiftIDList.Count; i++)
        {
            // Ids of zero or less are skipped. GiftNumList is read at the same index, so it must
            // be at least as long as GiftIDList.
            if (mRewardTab.GiftIDList[i] > 0)
            {
                GameObject itemObj = NGUITools.GetChild(m_LGrid.gameObject, itemRoot01, m_ItemObj);
                itemObj.name = mRewardTab.GiftIDList[i].ToString();
                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(itemObj);
                Games.Item.CItem vItem = new Games.Item.CItem();
                vItem.ItemId = mRewardTab.GiftIDList[i];
                vItem.ItemCount = mRewardTab.GiftNumList[i];
                itemCtrl.ChangeItem(vItem, m_BitNum);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

                // Only z is changed, to -2000; x and y keep the values the object already had.
                itemObj.transform.localPosition = new Vector3(itemObj.transform.localPosition.x, itemObj.transform.localPosition.y, -2000);  
            }
        }

        m_LGrid.Reposition();

        // Type 1 rewards take their label from the Tab_RMB row named by Param. Price is divided by
        // 100 as a double, so Price 600 puts 6 into string 40002003. Other types use string
        // 2011401.
        if (mRewardTab.Type == 1)
        {
            Garrevex.Tab_RMB vRmb = Garrevex.DataInstance<Garrevex.Tab_RMB>.Instance.GetDataById(mRewardTab.Param);
            if (vRmb != null)
            {
                vRmbTab = vRmb;
                m_GetLabel.text = StrDictionary.GetClientDictionaryString(40002003, ((double)vRmbTab.Price / 100));
            }
        }
        else
        {
            m_GetLabel.text = StrDictionary.GetClientDictionaryString(2011401);
        }

    }

    /// <summary>
    /// Uses the same grid fill as IniteLeft, but from the show row's item and count lists. It then
    /// sets up to five text labels and the two side backgrounds.
    /// </summary>
    void InitRight()
    {
        if (mShowTab == null)
        {
            return;
        }

        NGUITools.HideChildren(m_RGrid, itemRoot02, 0);
        for (int i = 0; i < mShowTab.ItemIDList.Count; i++)
        {
            if (mShowTab.ItemIDList[i] > 0)
            {
                GameObject itemObj = NGUITools.GetChild(m_RGrid.gameObject, itemRoot02, m_ItemObj);
                itemObj.name = mShowTab.ItemIDList[i].ToString();
                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(itemObj);
                Games.Item.CItem vItem = new Games.Item.CItem();
                vItem.ItemId = mShowTab.ItemIDList[i];
                vItem.ItemCount = mShowTab.ItemNumList[i];
                itemCtrl.ChangeItem(vItem, m_BitNum);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

                itemObj.transform.localPosition = new Vector3(itemObj.transform.localPosition.x, itemObj.transform.localPosition.y, -2000);
            }
        }

        m_RGrid.Reposition();

        // An entry of -1 leaves its label untouched, but ShowStrList must still hold five entries
        // because each index is read. The first entry also fills the top label through format
        // string 40000115.
        if (mShowTab.ShowStrList[0] != -1)
        {
            m_LLabel1.text = StrDictionary.GetClientDictionaryString(mShowTab.ShowStrList[0]);

            string content = StrDictionary.GetClientDictionaryString(mShowTab.ShowStrList[0]);
            m_RTopLabel.text = StrDictionary.GetClientDictionaryString(40000115, content);
        }
        if (mShowTab.ShowStrList[1] != -1)
        {
            m_LLabel2.text = StrDictionary.GetClientDictionaryString(mShowTab.ShowStrList[1]);
        }
        if (mShowTab.ShowStrList[2] != -1)
        {
            m_LLabel3.text = StrDictionary.GetClientDictionaryString(mShowTab.ShowStrList[2]);
        }
        if (mShowTab.ShowStrList[3] != -1)
        {
            m_LLabel4.text = StrDictionary.GetClientDictionaryString(mShowTab.ShowStrList[3]);
        }
        if (mShowTab.ShowStrList[4] != -1)
        {
            m_LLabel5.text = StrDictionary.GetClientDictionaryString(mShowTab.ShowStrList[4]);
        }
        SetBgTexture(mShowTab);
    }

    /// <summary>
    /// Queues texture loads for BGList[1] on the left and BGList[2] on the right; BossGBMainLogic
    /// uses BGList[0]. Each callback sets its texture to pixel size once loading completes.
    /// </summary>
    private void SetBgTexture(Garrevex.Tab_GaoBaoShow vShow)
    {
        if (vShow != null)
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/BossGaoBao/" + vShow.BGList[1], m_LBgTexture, new TexutrueLoadTask.OnTexutrueLoad(ChangeLTexture)));

            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/BossGaoBao/" + vShow.BGList[2], m_RBgTexture, new TexutrueLoadTask.OnTexutrueLoad(ChangeRTexture)));

        }
    }
    void ChangeLTexture()
    {
        m_LBgTexture.MakePixelPerfect();
    }

    void ChangeRTexture()
    {
        m_RBgTexture.MakePixelPerfect();
    }

    /// <summary>
    /// Hides all three state widgets first, so at most one is visible after each call. For Type 1,
    /// a purchase still allowed shows the go-to button, otherwise the has-got marker. For other
    /// types: the go-to button while CanGet is false; the get button and its red point when CanGet
    /// is true and the mission flag is unset; the has-got marker when CanGet is true and the flag
    /// is set.
    /// </summary>
    void SetBtnState()
    {
        if (mRewardTab == null)
        {
            return;
        }

        m_LGoToBtn.gameObject.SetActive(false);
        m_GetBtn.gameObject.SetActive(false);
        m_HasGotObj.gameObject.SetActive(false);

        if (mRewardTab.Type == 1)
        {
            if (vRmbTab == null)
                return;

            if (!CanBuyItemByRefresh(vRmbTab.ID))
            {
                m_HasGotObj.gameObject.SetActive(true);
            }
            else
            {
                m_LGoToBtn.gameObject.SetActive(true);
            }
        }
        else
        {
            // Once CanGet is true, the mission flag at MFId decides between the get button and the
            // has-got marker.
            bool hasGot = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((Garrevex.EMissionFlagId)mRewardTab.MFId);

            if (!CanGet())
            {
                m_LGoToBtn.gameObject.SetActive(true);
            }
            else if (CanGet() && !hasGot)
            {
                m_GetBtn.gameObject.SetActive(true);
                m_GetRedPoint.gameObject.SetActive(true);
            }
            else if (hasGot)
            {
                m_HasGotObj.gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Type 2 counts only when the stored last-recharge date equals CheckRefreshTime(0, Daily); the
    /// daily total must then reach Param, so Param 300 with 299 gives false and with 300 gives
    /// true. Type 3 compares the other daily total with Param and has no date check. Any other
    /// type, or a missing row, returns false.
    /// </summary>
    bool CanGet()
    {
        if (mRewardTab == null)
        {
            return false;
        }

        if (mRewardTab.Type == 2)
        {
            int lastDateTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_LastRechargeDate);
            int OldDateTime = Garrevex.TimeCheckHelp.CheckRefreshTime(0, Garrevex.ERefreshType.Daily);
            if (lastDateTime != OldDateTime)
            {
                return false;
            }
            else
            {
                int num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_DailyRechargeMoney);
                return num >= mRewardTab.Param ? true : false;
            }
        }
        else if (mRewardTab.Type == 3)
        {
            int dayRMBNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_DailyRMBRechargeMoney);
            return (dayRMBNum >= mRewardTab.Param ? true : false);
        }

        return false;
    }
    /// <summary>
    /// Returns true unless a limit is reached. A missing row returns false, and refresh types
    /// INVALID, None or any unlisted value return true. A negative MDId blocks the purchase for
    /// every limited refresh type.
    /// </summary>
    bool CanBuyItemByRefresh(int vCurRMBID)
    {
        Garrevex.Tab_RMB vCurRMB = Garrevex.DataInstance<Garrevex.Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (vCurRMB == null)
        {
            return false;
        }

        bool canBuy = true;
        int curCount = -1;

        int oldDate = -1;
        switch (vCurRMB.RefreshType)
        {
            case ((int)Garrevex.ERefreshType.Daily):
                {
                    if (vCurRMB.MDId < 0)
                    {
                        canBuy = false;
                    }
                    else
                    {
                        int vMax = vCurRMB.LimitValue;
                        curCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)vCurRMB.MDId);
                        // The mission value packs a period and a count. For example, curCount
                        // 1234503 gives oldDate 1234, period 12345 and count 3. The count is
                        // compared only when that period equals what CheckRefreshTime returns for
                        // oldDate; otherwise it is ignored and the purchase stays allowed. With
                        // LimitValue 3 and a matching period, canBuy becomes false.
                        oldDate = curCount / 1000;
                        if (curCount / 100 == Garrevex.TimeCheckHelp.CheckRefreshTime(oldDate, (Garrevex.ERefreshType)Garrevex.ERefreshType.Daily))
                        {
                            int _count = curCount % 100;
                            if (_count >= vCurRMB.LimitValue)
                            {
                                canBuy = false;
                            }
                        }
                    }
                }
                break;
            case ((int)Garrevex.ERefreshType.Weekly):
                {
                    if (vCurRMB.MDId < 0)
                    {
                        canBuy = false;
                    }
                    else
                    {
                        int vMax = vCurRMB.LimitValue;
                        curCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)vCurRMB.MDId);
                        oldDate = curCount / 1000;
                        // Same packing and test as the daily case, using the weekly refresh value.
                        if (curCount / 100 == Garrevex.TimeCheckHelp.CheckRefreshTime(oldDate, (Garrevex.ERefreshType)Garrevex.ERefreshType.Weekly))
                        {
                            int _count = curCount % 100;
                            if (_count >= vCurRMB.LimitValue)
                            {
                                canBuy = false;
                            }
                        }
                    }
                }
                break;
            case ((int)Garrevex.ERefreshType.Month):
                {
                    if (vCurRMB.MDId < 0)
                    {
                        canBuy = false;
                    }
                    else
                    {
                        int vMax = vCurRMB.LimitValue;
                        curCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)vCurRMB.MDId);
                        oldDate = curCount / 1000;
                        // Same test again, with the monthly refresh value.
                        if (curCount / 100 == Garrevex.TimeCheckHelp.CheckRefreshTime(oldDate, (Garrevex.ERefreshType)Garrevex.ERefreshType.Month))
                        {
                            int _count = curCount % 100;
                            if (_count >= vCurRMB.LimitValue)
                            {
                                canBuy = false;
                            }
                        }
                    }
                }
                break;
            case ((int)Garrevex.ERefreshType.Session):
            case ((int)Garrevex.ERefreshType.LifeTime):
                {
                    if (vCurRMB.MDId < 0)
                    {
                        canBuy = false;
                    }
                    else
                    {
                        int vMax = vCurRMB.LimitValue;
                        curCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Garrevex.EMissionDataId)vCurRMB.MDId);
                        // Session and lifetime limits compare the raw mission value with
                        // LimitValue, with no period packing.
                        if (curCount >= vCurRMB.LimitValue)
                        {
                            canBuy = false;
                        }
                    }
                }
                break;
            case ((int)Garrevex.ERefreshType.INVALID):
            case ((int)Garrevex.ERefreshType.None):
            default:
                break;
        }

        return canBuy;
    }
    /// <summary>
    /// Type 1 starts a payment for the Tab_RMB row, passing the player's money, id, level, name,
    /// server and VIP data. abType is 1 when the row has a ShopId above 0, otherwise Price / 10, so
    /// Price 600 gives 60. Other types open UI 309 and, once it is shown, cache 1 through
    /// AddCacheUIInfo.
    /// </summary>
    void GotoRechargeBtnOnClick()
    {
        if (mRewardTab == null)
        {
            return;
        }

        if (mRewardTab.Type == 1)
        {
            if (vRmbTab == null)
                return;

            PlayerData data = GameManager.gameManager.PlayerDataPool;
            LoginData loginData = GameManager.gameManager.LoginInfo;

            if (vRmbTab != null)
            {
                int abType = vRmbTab.ShopId > 0 ? 1 : vRmbTab.Price / 10;
                Utils.Pay(vRmbTab.Name, vRmbTab.ID, 1, vRmbTab.Price, vRmbTab.Name,
                    data.Money.GetMoney_YuanBao(),
                    Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(),
                    data.MainPlayerBaseAttr.Level,
                    data.MainPlayerBaseAttr.RoleName,
           loginData.AccData.m_nServerId.ToString(),
           loginData.AccData.m_strServerName,
           data.VipLvl.ToString(),
           vRmbTab.PlatformProductId,
            vRmbTab.ShopId,
            abType.ToString(),
           false);
            }
        }
        else
        {
            UIManager.ShowUI(309, (bSync, vParam) => 
            {
                UIManager.AddCacheUIInfo(1);
            });
        }
    }

    /// <summary>
    /// Sends a CG_RongYaoLottery_Ask with Type 2 and the reward row's ID. The buttons are not
    /// changed here; SetBtnState changes them when Event_BossGaoBaoUpdate fires.
    /// </summary>
    void GetBtnOnClick()
    {
        if (mRewardTab == null)
        {
            return;
        }

        Garrevex.CG_RongYaoLottery_Ask cMsg = new Garrevex.CG_RongYaoLottery_Ask();
        cMsg.Type = 2;
        cMsg.RequestType = mRewardTab.ID;
        Garrevex.NetworkSystem.Instance.SendMessage(cMsg);
    }

    void GotoBossBtnOnClick()
    {
        // The cache value 5 is stored for UI 231 before it opens. The same 5 is sent with
        // Event_OnOpenWorldBossUI once the UI is shown.
        UIManager.AddCacheUIInfoToUI(231, 5);

        UIManager.ShowUI(231, (bSync, vParam) => 
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnOpenWorldBossUI, 5);
        });
    }
}
