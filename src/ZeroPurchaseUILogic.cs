/*
 * Shows one purchase-and-restitution offer: the table row whose ID is held in the player data
 * pool, its reward items, a preview model with a combat value, and a buy/claim button with a
 * countdown. Awake binds widgets and loads the row. Each enable registers for
 * Event_PurchaseAndRestitut and rebuilds items, model and button state. Button state comes from
 * the server list LingYuanGouData: no entry with this row's ID means not bought, and state 1 means
 * claimed. While the offer is bought but not claimed, a repeating timer updates the countdown.
 * Once the countdown passes, it sets canGet and clears canBuy, and BtnOnClick reads those flags to
 * choose between paying, confirming a purchase, or claiming.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Garrevex;
using UnityEngine;
using CItem = Games.Item.CItem;

public class ZeroPurchaseUILogic : ComponentBase
{
    /// <summary>
    /// The widget fields down to m_HasGot are filled by InitInspec from fixed indexes 0 to 10 of
    /// the attribute list's object list, so the configured order of that list must match those
    /// indexes.
    /// </summary>
    private UITexture m_Texture;
    private UIModel m_Model;
    private UIItemCtrl m_BigItem1;
    private UIItemCtrl m_BigItem2;
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private GameObject m_ItemObj;
    private UIButton m_BuyBtn;
    private CombatShow combatShow;
    private GameObject m_TimeObj;
    private GameObject m_HasGot;

    //文本
    private UILabel m_Price;
    private UILabel m_Tips;
    private UILabel m_Time;

    //倒计时结束时间
    private DateTime m_EndTime;
    //用于复用的位置
    private GameObject itemRoot01;
    //绑定显示类型
    private int m_BitNum;
    //临时模型
    private FakeObject fakeObject;
    //表格数据
    private Tab_PurchaseAndRestitut vPurchTab;
    //服务器数据
    private WELTATROLingYuanGou serverData;
    //可获取
    private bool canGet;
    //购买状态
    private bool buyState;
    //领取状态
    private bool getState;
    //充值表数据
    private Tab_RMB vRmbData;

    public override void Awake()
    {
        // The row can be null when the stored ID has no table entry; InitItem, UpdateBtnState,
        // InitModel and BtnOnClick then return without doing anything.
        vPurchTab = DataInstance<Tab_PurchaseAndRestitut>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.ZeroPurchaseTabID);

        // Widgets must be bound before OnEnable, because InitAll writes straight into them.
        InitInspec();

        // Runs the register-and-populate step right after the widgets are bound.
        OnEnable();
    }
    public override void OnEnable()
    {
        //管理绑定消息
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_PurchaseAndRestitut, UpdateItem);
        //初始化设置
        InitAll();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_PurchaseAndRestitut, UpdateItem);

        // Hides the preview and drops the reference, so the next InitModel builds a new
        // FakeObject.
        if (fakeObject != null)
        {
            fakeObject.HideFakeObj();
            fakeObject = null;
        }
    }

    public override void OnDestroy() {
        OnDisable();
        // Also removes the countdown timer; timerId is -1 when none was created.
        TimerManager.Inst.RemoveTimer(timerId);
    }
    //初始化组件
    private void InitInspec()
    {
        // The node is created once and reused as the pool that NGUITools.HideChildren and GetChild
        // use for grid cells on every InitItem call.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        //绑定内容展示
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
        AttributeList tLis = GetAttrList();
        m_Texture = tLis.m_lstGameObj[0].GetComponent<UITexture>();
        m_Model = CheckAndAddComp<UIModel>(tLis.m_lstGameObj[1]);
        m_BigItem1 = CheckAndAddComp<UIItemCtrl>(tLis.m_lstGameObj[2]);
        m_BigItem2 = CheckAndAddComp<UIItemCtrl>(tLis.m_lstGameObj[3]);
        m_ScrollView = tLis.m_lstGameObj[4].GetComponent<UIScrollView>();
        m_Grid = tLis.m_lstGameObj[5].GetComponent<UIGrid>();
        m_ItemObj = tLis.m_lstGameObj[6];
        m_BuyBtn = tLis.m_lstGameObj[7].GetComponent<UIButton>();
        combatShow = base.CheckAndAddComp<CombatShow>(tLis.m_lstGameObj[8]);
        m_TimeObj = tLis.m_lstGameObj[9];
        m_HasGot = tLis.m_lstGameObj[10];
        // The click handler is added here rather than in OnEnable, so re-enabling the panel does
        // not add it again.
        m_BuyBtn.onClick.Add(new EventDelegate(BtnOnClick));
        m_Price = tLis.m_lstLabel[0];
        m_Tips = tLis.m_lstLabel[1];
        m_Time = tLis.m_lstLabel[2];
    }

    //绑定显示数据
    private void InitAll()
    {
        //物品
        InitItem();
        //模型
        InitModel();
        //按钮状态
        UpdateBtnState();
    }

    //初始化物品
    private void InitItem()
    {
        if (vPurchTab == null)
        {
            return;
        }

        //充值表中获取充值金额
        if (vPurchTab.CostType == 0)
        {
            Tab_RMB vRmb = DataInstance<Tab_RMB>.Instance.GetDataById(vPurchTab.CostNum);
            if (vRmb != null)
            {
                vRmbData = vRmb;
            }
        }

        //大物品
        CItem tItem1 = new CItem();
        // Assumes BigItemList and BigNumList each hold at least two entries.
        tItem1.ItemId = vPurchTab.BigItemList[0];
        tItem1.ItemCount = vPurchTab.BigNumList[0];
        m_BigItem1.ChangeItem(tItem1, m_BitNum);
        m_BigItem1.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_BigItem1.transform.localPosition = new Vector3(m_BigItem1.transform.localPosition.x,
            m_BigItem1.transform.localPosition.y, -2000);

        //大物品
        CItem tItem2 = new CItem();
        tItem2.ItemId = vPurchTab.BigItemList[1];
        tItem2.ItemCount = vPurchTab.BigNumList[1];
        m_BigItem2.ChangeItem(tItem2, m_BitNum);
        m_BigItem2.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_BigItem2.transform.localPosition = new Vector3(m_BigItem2.transform.localPosition.x,
            m_BigItem2.transform.localPosition.y, -2000);

        //展示物品
        //隐藏物品
        NGUITools.HideChildren(m_Grid, this.itemRoot01, 0);
        for (int i = 0; i < vPurchTab.ItemIdList.Count; i++)
        {
            if (vPurchTab.ItemIdList[i] != -1)
            {
                //获取物品显示节点
                GameObject itemObj = NGUITools.GetChild(m_Grid.gameObject, this.itemRoot01, this.m_ItemObj);
                itemObj.name = vPurchTab.ItemIdList[i].ToString();
                UIItemCtrl item = CheckAndAddComp<UIItemCtrl>(itemObj);
                CItem tItem = new CItem();
                tItem.ItemId = vPurchTab.ItemIdList[i];
                // ItemNumList is read at the same index as ItemIdList, so the two lists must line
                // up.
                tItem.ItemCount = vPurchTab.ItemNumList[i];
                item.ChangeItem(tItem, m_BitNum);
                item.SetBtnOnClickNoneBtnAndNoneGetPath();
                itemObj.transform.localPosition = new Vector3(itemObj.transform.localPosition.x,
                    itemObj.transform.localPosition.y, -2000);
            }
        }
        // The grid is repositioned once, after every cell is filled, and then the scroll view is
        // reset to its start.
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }

    //初始化按钮信息
    private void UpdateBtnState()
    {
        if (vPurchTab == null)
        {
            return;
        }

        List<WELTATROLingYuanGou> list = GameManager.gameManager.PlayerDataPool.LingYuanGouData;
        // Find returns the first server entry with this row's ID, or null if the offer has not
        // been bought.
        serverData = list.Find(a => a.Id == vPurchTab.ID);

        if (serverData == null)
        {
            buyState = false;
            getState = false;
        }
        else
        {
            //已购买
            buyState = true;
            //0-未领取 1-已领取
            if (serverData.state == 1)
            {
                //设置按钮已领取
                getState = true;
            }
            else
            {
                //设置按钮未领取
                getState = false;
            }
        }

        // Only the bought case replaces the price label here; the not-bought case sets it further
        // down from the cost type.
        if (buyState)
        {
            //更改购买按钮文本
            m_Price.text = StrDictionary.GetClientDictionaryString(30030207);
        }
        //根据已领取/未领取：展示按钮/已领取
        m_BuyBtn.gameObject.SetActive(!getState);
        m_HasGot.SetActive(getState);

        //展示倒计时/不展示倒计时
        m_TimeObj.SetActive(false);

        //持续时间
        m_Tips.text = StrDictionary.GetClientDictionaryString(2080011, vPurchTab.RestituteTime, vPurchTab.RestituteNum);

        //货币类型配置读取
        if (!buyState)  //展示价格
        {
            if (vPurchTab.CostType == 1)
            {
                m_Price.text = StrDictionary.GetClientDictionaryString(30001216, vPurchTab.CostNum);
            }
            else if (vPurchTab.CostType == 0 && vRmbData != null)
            {
                // Price is divided by 100.0 before formatting, so a Price of 600 is shown as 6.
                m_Price.text = StrDictionary.GetClientDictionaryString(40002003, vRmbData.Price / 100.0);
            }
        }
        else
        {
            if (!getState)  //购买完毕且未完全领取：展示倒计时
            {
                m_TimeObj.SetActive(true);
                //开启倒计时
                if (timerId < 0)
                {
                    timerId = TimerManager.Inst.CreateTimer(0, 1, -1, false, UpdateEndTime);
                }
                //刷新
                UpdateEndTime(null);
            }
            else
            {
                //停止倒计时
                TimerManager.Inst.RemoveTimer(timerId);
                timerId = -1;
            }
        }
    }

    //倒计时上次相隔时间
    int m_lastSecond = -1;

    int timerId = -1;
    //购买按钮是否可点击
    private bool canBuy = true;
    private void UpdateItem(int id)
    {
        UpdateBtnState();
    }

    private void UpdateEndTime(object o)
    {
        // buytime is taken as milliseconds and multiplied by TicksPerMillisecond (10,000) to build
        // a DateTime from ticks. The end moment is that value plus RestituteTime days.
        DateTime dtBuy = new DateTime((long)serverData.buytime * TimeSpan.TicksPerMillisecond);
        DateTime endTime = dtBuy.AddDays(vPurchTab.RestituteTime);
        //当前时间
        DateTime tDateTimeNow = ServerTimeHelper.GetCurDateTime();
        if (endTime > tDateTimeNow)
        {
            TimeSpan ts = endTime - tDateTimeNow;

            // Zero parts are left out. A remaining span of 1 day, 0 hours, 5 minutes and 30
            // seconds becomes 1+Day, 5+Minute, 30+Second.
            if (m_lastSecond != ts.Seconds)
            {
                StringBuilder timeStrBuilder = MyStrBuilder.Get();
                if (ts.Days != 0)
                {
                    timeStrBuilder.Append(ts.Days);
                    timeStrBuilder.Append(Utils.Day);
                }
                if (ts.Hours != 0)
                {
                    timeStrBuilder.Append(ts.Hours);
                    timeStrBuilder.Append(Utils.Hour);
                }
                if (ts.Minutes != 0)
                {
                    timeStrBuilder.Append(ts.Minutes);
                    timeStrBuilder.Append(Utils.Minute);
                }
                if (ts.Seconds != 0)
                {
                    timeStrBuilder.Append(ts.Seconds);
                    timeStrBuilder.Append(Utils.Second);
                }

                string timeMessgae = timeStrBuilder.ToString();
                // The pooled builder is returned only after ToString has copied out its text.
                MyStrBuilder.Recycle(timeStrBuilder);
                m_Time.text = StrDictionary.GetClientDictionaryString(2080005, timeMessgae, vPurchTab.RestituteNum);
                m_lastSecond = ts.Seconds;
            }
        }
        else
        {
            //可领取
            canGet = true;
            //道具是否都领取完毕
            int result = GameManager.gameManager.PlayerDataPool.LingYuanGouData.FindIndex(a => a.state == 0);
            if (result >= 0)
            {
                //还有道具可领取
                m_Time.text = StrDictionary.GetClientDictionaryString(2080007);
            }
            else
            {
                //全部领取
                m_Time.text = StrDictionary.GetClientDictionaryString(12012);
            }
            //结束倒计时
            TimerManager.Inst.RemoveTimer(timerId);
            timerId = -1;
            //无法购买
            canBuy = false;
        }
    }

    //加载模型回调
    private void FakeObjLoadOver(string modelName, GameObject resObj, object param1, object param2, object param3 = null)
    {
        // Plays "ui_show_01" queued after any current clip, but only when the loaded model has
        // that clip.
        Animation anim = resObj.GetComponentInChildren<Animation>();

        if (anim.GetClip("ui_show_01") != null)
        {
            anim.PlayQueued("ui_show_01");
        }
    }

    //初始化模型
    private void InitModel()
    {
        if (vPurchTab == null)
        {
            return;
        }

        //当前门派
        int curMengpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1;
        //模型表数据
        Tab_CharModel vCharModel = null;
        //战力
        float allAttrCombat = 0f;
        //战宠
        if (vPurchTab.Type == 1)
        {
            vCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(vPurchTab.UIModelIDList[0]);

            if (fakeObject == null)
            {
                fakeObject = new FakeObject();
            }
            fakeObject.initFakeObject(vPurchTab.UIModelIDList[0],
                GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
            //获取宠物数据
            Tab_PetMount vPetMount = DataInstance<Tab_PetMount>.Instance.ListData.Find(a => a.UnLockParam == vPurchTab.ItemIDList[0]);
            if (vPetMount == null)
            {
                return;
            }
            int petId = vPetMount.UnLockParam;
            Tab_PetBase tabPetBase = DataInstance<Tab_PetBase>.Instance.GetDataById(petId);
            if (tabPetBase == null)
            {
                return;
            }
            allAttrCombat = 0;
            // AttrIdList and AttrValueList are read at the same index, and only pairs with an ID
            // of at least 0 and a positive value add combat.
            for (int j = 0; j < tabPetBase.AttrIdList.Count; j++)
            {
                int attrId = tabPetBase.AttrIdList[j];
                int attrvalue = tabPetBase.AttrValueList[j];
                if (attrId >= 0 && attrvalue > 0)
                {
                    allAttrCombat += Utils.GetAttrCombat(attrId, attrvalue);
                }
            }
            if (tabPetBase.Speed > 0)
            {
                // Speed is not in the attribute lists; it is scored under the attribute ID that
                // the pet data reports for speed.
                int speedId = GameManager.gameManager.PlayerDataPool.PetData.GetPetSpeedAttrId();
                allAttrCombat += Utils.GetAttrCombat(speedId, (long)tabPetBase.Speed);
            }
            combatShow.SetCombat((long)allAttrCombat, false, true, 0);
        }
        else if (vPurchTab.Type == 2)
        {
            //星魂
            if (fakeObject == null)
            {
                fakeObject = new FakeObject();
            }
            fakeObject.initFakeObject(vPurchTab.UIModelIDList[0],
                GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);

            Tab_StarSoulUnitBase vStarSoulUnitBase = DataInstance<Tab_StarSoulUnitBase>.Instance.ListData.Find(a => a.UnLockParamList[0] == vPurchTab.ItemIDList[0]);
            if (vStarSoulUnitBase != null)
            {
                // The level row is the base ID times 100 plus 1, e.g. base 7 reads level row 701.
                Tab_StarSoulUnitLevel tTab = DataInstance<Tab_StarSoulUnitLevel>.Instance.GetDataById(vStarSoulUnitBase.ID * 100 + 1);
                if (tTab != null)
                {
                    allAttrCombat = Utils.GetAttrCombat(48, tTab.CombatPower);
                    combatShow.SetCombat(tTab.CombatPower, false, true, 0);
                }
            }
        }
        else if (vPurchTab.Type == 3)
        {
            //衣橱
            Tab_OccupationBase tabOccupationBase = DataInstance<Tab_OccupationBase>.Instance.GetDataById(curMengpai * 10 +
                                                                                                          10);
            // Sex 1 uses the occupation's DefaultModel; any other value uses FemaleModel.
            if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
            {
                vCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(tabOccupationBase.DefaultModel);
            }
            else
            {
                vCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(tabOccupationBase.FemaleModel);
            }
            //获取模型ID
            int showId = vPurchTab.UIModelIDList[curMengpai] + GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1;
            m_Model.ShowMainPlayerUIModel(vCharModel.ResPath, showId, TipsPreviewType.Fit, showId);

            Tab_FittingBase tabFittingBase = DataInstance<Tab_FittingBase>.Instance.ListData.Find(a => a.ItemID == vPurchTab.ItemIDList[curMengpai]);
            if (tabFittingBase == null)
            {
                return;
            }

            // Combat is the item's UseParamSec doubled.
            allAttrCombat = DataInstance<Tab_CommonItem>.Instance.GetDataById(tabFittingBase.ItemID).UseParamSec * 2;
            combatShow.SetCombat((long)allAttrCombat, false, true, 0);
        }
        else if (vPurchTab.Type == 4)
        {
            if (fakeObject == null)
            {
                fakeObject = new FakeObject();
            }
            fakeObject.initFakeObject(vPurchTab.UIModelIDList[0],
                GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
            Tab_WingTransmog vTab = DataInstance<Tab_WingTransmog>.Instance.ListData.Find(a => a.UnLockItemId == vPurchTab.ItemIDList[0]);
            if (vTab != null)
            {
                Tab_WingBase tabWingBase = DataInstance<Tab_WingBase>.Instance.GetDataById(vTab.UnlockID);
                // Combat is the sum of the three wing attribute pairs.
                allAttrCombat = Utils.GetAttrCombat(tabWingBase.Attribute0ID, tabWingBase.Attribute0Value);
                allAttrCombat = allAttrCombat + Utils.GetAttrCombat(tabWingBase.Attribute1ID, tabWingBase.Attribute1Value);
                allAttrCombat = allAttrCombat + Utils.GetAttrCombat(tabWingBase.Attribute2ID, tabWingBase.Attribute2Value);
                combatShow.SetCombat((long)allAttrCombat, false, true, 0);
            }
        }
        //配置战力
        combatShow.SetCombat(vPurchTab.Power, false, true, 0);
        UpdateBtnState();
    }

    private void BtnOnClick()
    {
        if (vPurchTab == null)
        {
            return;
        }

        // There are three states. Not bought goes down the purchase path, bought but unclaimed
        // goes down the claim path, and claimed does nothing.
        if (!buyState)  //购买
        {
            if (canBuy)
            {
                //货币类型配置读取
                if (vPurchTab.CostType == 0)
                {
                    PlayerData data = GameManager.gameManager.PlayerDataPool;
                    LoginData loginData = GameManager.gameManager.LoginInfo;

                    if (vRmbData != null)
                    {
                        // The count is 1 when a ShopId is set; otherwise it is Price / 10, e.g.
                        // 600 gives 60.
                        int tBuyNum = vRmbData.ShopId > 0 ? 1 : vRmbData.Price / 10;
                        Utils.Pay(vRmbData.Name, vRmbData.ID, 1, vRmbData.Price, vRmbData.Name, data.Money.GetMoney_YuanBao(), Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), data.MainPlayerBaseAttr.Level, data.MainPlayerBaseAttr.RoleName, loginData.AccData.m_nServerId.ToString(), loginData.AccData.m_strServerName, data.VipLvl.ToString(), vRmbData.PlatformProductId, vRmbData.ShopId, tBuyNum.ToString(), false);
                    }
                }
                else if (vPurchTab.CostType == 1)
                {
                    // Compares the money of type CostType (1 here) with CostNum. Confirming sends
                    // CG_Level2PwdShow with type 16 plus the row ID, e.g. row 3 sends 19.
                    if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(vPurchTab.CostType) >= vPurchTab.CostNum)
                    {
                        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(2080006, vPurchTab.CostNum, "", vPurchTab.RestituteTime, vPurchTab.RestituteNum), null, () =>
                        {
                            CG_Level2PwdShow ask = new CG_Level2PwdShow();
                            ask.type = 16 + vPurchTab.ID;
                            NetworkSystem.Instance.SendMessage(ask);
                        });
                    }
                    else
                    {
                        // Shown instead of the confirmation when money is short.
                        UIManager.ShowUI(281);
                    }
                }
            }
            else
            {
                // Shown once canBuy has been cleared by the countdown passing.
                MessageTipManager.ShowTips(2080013);
            }
        }
        else if (!getState)    //领取
        {
            // canGet is only set by UpdateEndTime after the end time passes; before that, a tip is
            // shown.
            if (canGet)
            {
                CG_LingYuanGouGetReward_Ask tAsk = new CG_LingYuanGouGetReward_Ask();
                tAsk.id = vPurchTab.ID;
                NetworkSystem.Instance.SendMessage(tAsk);
            }
            else
            {
                MessageTipManager.ShowTips(2080012);
            }
        }
    }
}
