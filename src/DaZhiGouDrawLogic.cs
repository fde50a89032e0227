/*
 * Runs a points-based lottery activity panel. Awake wires the controls and then loads this
 * activity's reward rows, prize list and display model, in an order the later steps depend on:
 * ActivityIndex and vTab must be set before the prize panel, the bottom rewards and the money
 * labels read them. Clicking a draw button sends a draw request of 10, 50 or 100 draws. Clicking a
 * bottom reward the player can claim sends a claim request. Two events refresh the bottom-reward
 * markers and the balance labels, and the reward markers read the player's bit-flag mission data.
 */
using Games.FakeObject;
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// 达志钩抽奖活动
/// </summary>
public class DaZhiGouDrawLogic : ComponentBase
{
    #region 控件相关
    private UIButton m_DrawBtn1;
    private UIButton m_DrawBtn2;
    private UIButton m_DrawBtn3;
    private GameObject m_BigItemListObj;
    private UIButton m_ShowItemBtn;
    private GameObject m_ItemPanel;
    private UIScrollView m_Scroll;
    private UIGrid m_Grid;
    private GameObject m_Item;
    private UIButton m_CloseBtn;
    private UIButton m_ItemPanelCloseBg;
    private UITexture m_ModelTexture;

    private UILabel m_YuanBaoCount;
    private UILabel m_ItemCount;
    private UILabel m_PointCount;

    private GameObject itemRoot01;
    /// <summary>
    /// Display flags taken from Utils.GetBitNumOfItemShowTypeList(19000) and passed to every
    /// UIItemCtrl.ChangeItem call, so the prize list and the bottom rewards render items the same
    /// way.
    /// </summary>
    private int m_BitNum;

    /// <summary>
    /// The four lists below are parallel, one entry per child of m_BigItemListObj in child order,
    /// so index i always refers to the same bottom slot.
    /// </summary>
    private List<GameObject> m_ItemHasGotList = new List<GameObject>();
    private List<GameObject> m_ItemSquList = new List<GameObject>();
    private List<UILabel> m_ItemListPoints = new List<UILabel>();
    private List<GameObject> m_ItemRedPointList = new List<GameObject>();

    /// <summary>
    /// Reward rows whose Index matches ActivityIndex, in table order. Position i in this list is
    /// shown in bottom slot i.
    /// </summary>
    private List<Tab_RongYaoLotteryReward> tabList = new List<Tab_RongYaoLotteryReward>();
    private int ActivityIndex = -1;

    private FakeObject FakeObj;
    Tab_RongYaoLottery vTab;
    #endregion

    private const int DrawType1 = 10;
    private const int DrawType2 = 50;
    private const int DrawType3 = 100;
    /// <summary>
    /// Static because OnClickOK is a static message-box callback and has no instance to read. It
    /// holds the draw count from the most recent draw click.
    /// </summary>
    private static int m_CostNum = 0;
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);

        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        // InitInspr must run first because the other setup steps use the fields it assigns.
        InitInspr();
        SetActivityInfo();
        SetItemPanel();
        SetBottomItem();

        // Events are registered here and removed in OnDisable, which OnDestroy also calls.
        OnEnable();
    }

    public override void OnEnable()
    {
        UpdateMoney();
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_DZGDBottomItemStageUpdate, UpdateBottomItemState);
        // Event_DZGDrawPointUpdate refreshes the point, item and currency labels.
        // Event_DZGDBottomItemStageUpdate passes an item id to UpdateBottomItemState.
        CEventManager.Instance.RegisterEvent(EEventType.Event_DZGDrawPointUpdate, UpdateMoney);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_DZGDBottomItemStageUpdate, UpdateBottomItemState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DZGDrawPointUpdate, UpdateMoney);
    }

    public override void OnDestroy()
    {
        OnDisable();

        if (FakeObj != null)
        {
            // The display model is created in SetItemPanel only when a Tab_FakeObject row exists,
            // hence the null check.
            FakeObj.HideFakeObj(true);
        }
    }
    /// <summary>
    /// 控件初始化
    /// </summary>
    private void InitInspr()
    {
        // The prefab's AttributeList is read by fixed index. Game objects 0-2 are the draw
        // buttons, 3 is the bottom reward row, 4-10 are the prize panel parts, and 11 is the
        // top-up button. The order must match the prefab.
        AttributeList attrList = GetAttrList();
        m_DrawBtn1 = attrList.m_lstGameObj[0].GetComponent<UIButton>();
        m_DrawBtn2 = attrList.m_lstGameObj[1].GetComponent<UIButton>();
        m_DrawBtn3 = attrList.m_lstGameObj[2].GetComponent<UIButton>();
        m_BigItemListObj = attrList.m_lstGameObj[3];
        m_ShowItemBtn = attrList.m_lstGameObj[4].GetComponent<UIButton>();
        m_ItemPanel = attrList.m_lstGameObj[5];
        m_Scroll = attrList.m_lstGameObj[6].GetComponent<UIScrollView>();
        m_Grid = attrList.m_lstGameObj[7].GetComponent<UIGrid>();
        m_Item = attrList.m_lstGameObj[8];
        m_CloseBtn = attrList.m_lstGameObj[9].GetComponent<UIButton>();
        m_ItemPanelCloseBg = attrList.m_lstGameObj[10].GetComponent<UIButton>();
        m_YuanBaoCount = attrList.m_lstLabel[0];
        m_ItemCount = attrList.m_lstLabel[1];
        m_PointCount = attrList.m_lstLabel[2];
        m_ModelTexture = attrList.m_lstTexture[0];
        // The texture shows whatever the scene's fake-object camera renders, which is how the 3D
        // model appears in the UI.
        m_ModelTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjCam.targetTexture;

        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(HelpBtnClick));

        // Each lambda captures its own constant, so one handler serves all three draw buttons.
        m_DrawBtn1.onClick.Add(new EventDelegate(() => { OnTenBtnClick(DrawType1); }));
        m_DrawBtn2.onClick.Add(new EventDelegate(() => { OnTenBtnClick(DrawType2); }));
        m_DrawBtn3.onClick.Add(new EventDelegate(() => { OnTenBtnClick(DrawType3); }));
        m_CloseBtn.onClick.Add(new EventDelegate(CloseBtnOnClick));
        m_ShowItemBtn.onClick.Add(new EventDelegate(ShowItemPanelBtnOnClick));
        m_ItemPanelCloseBg.onClick.Add(new EventDelegate(CloseItemPanelBtnOnClick));
        attrList.m_lstGameObj[11].GetComponent<UIButton>().onClick.Add(new EventDelegate(OnAddYuanBaoBtnClick));

        // Every child of the bottom row must contain HasGot, SquareItemSmall, Label and RedPoint
        // children. Transform.Find returns null otherwise, and the .gameObject or GetComponent
        // call then throws.
        for (int i = 0; i < m_BigItemListObj.transform.childCount; i++)
        {
            m_ItemHasGotList.Add(m_BigItemListObj.transform.GetChild(i).transform.Find("HasGot").gameObject);
            m_ItemSquList.Add(m_BigItemListObj.transform.GetChild(i).transform.Find("SquareItemSmall").gameObject);
            m_ItemListPoints.Add(m_BigItemListObj.transform.GetChild(i).transform.Find("Label").GetComponent<UILabel>());
            m_ItemRedPointList.Add(m_BigItemListObj.transform.GetChild(i).transform.Find("RedPoint").gameObject);
        }

        // Both markers start hidden. UpdateBottomItemState later turns on the ones that apply.
        for (int i = 0; i < m_ItemHasGotList.Count; i++)
        {
            m_ItemHasGotList[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < m_ItemRedPointList.Count; i++)
        {
            m_ItemRedPointList[i].gameObject.SetActive(false);
        }

        m_ItemPanel.gameObject.SetActive(false);
    }
    /// <summary>
    /// 获取活动配置
    /// </summary>
    private void SetActivityInfo()
    {
        // ActivityIndex comes from server config, and the reward list and lottery row are both
        // selected by it.
        ActivityIndex = GameManager.gameManager.ServerCfg.DZGDrawActivityIndex;//采用配置表

        List<Tab_RongYaoLotteryReward> tempList = DataInstance<Tab_RongYaoLotteryReward>.Instance.ListData;

        for (int i = 0; i < tempList.Count; i++)
        {
            Tab_RongYaoLotteryReward temp = tempList[i];
            if (temp.Index == ActivityIndex)
            {
                tabList.Add(temp);
            }
        }

        // vTab can be null if no row has this id. The later methods check for that and skip their
        // work.
        vTab = DataInstance<Tab_RongYaoLottery>.Instance.GetDataById(ActivityIndex);
    }
    /// <summary>
    /// 设置公示道具信息
    /// </summary>
    private void SetItemPanel()
    {
        if (vTab == null)
        {
            return;
        }
        // Existing grid children are hidden before the slots are filled, so entries left from an
        // earlier fill do not stay visible.
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);

        // ItemNumList is indexed alongside ItemIdList and must be at least as long. Entries with a
        // count of zero or less get no slot.
        for (int i = 0; i < vTab.ItemIdList.Count; i++)
        {
            if (vTab.ItemNumList[i] > 0)
            {
                GameObject item = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
                UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(item, true, null);

                Games.Item.CItem cItem = new Games.Item.CItem();
                cItem.ItemId = vTab.ItemIdList[i];//采用配置表
                cItem.ItemCount = vTab.ItemNumList[i]; //采用配置表

                itemCtrl.ChangeItem(cItem, m_BitNum);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
        // The grid is repositioned once, after every slot has been added, to lay them out.
        m_Grid.Reposition();

        Tab_FakeObject tabData = DataInstance<Tab_FakeObject>.Instance.GetDataById(vTab.FakeObjId);//采用配置表

        if (tabData != null)
        {
            FakeObj = new FakeObject();
            FakeObj.initFakeObject(tabData.Id, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer,
                -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1,
                MODEL_BG_TYPE.NONE, RENDER_MODE.CAMERA, ROTATE_TYPE.NONE);
            FakeObj.PlayLeisureAnim(true);
        }
    }
    /// <summary>
    /// 设置底部可领取的道具信息
    /// </summary>
    private void SetBottomItem()
    {
        // This requires at least tabList.Count bottom slots. Slots beyond that count keep their
        // prefab names.
        for (int i = 0; i < tabList.Count; i++)
        {
            UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(m_ItemSquList[i], true, null);
            // The reward row ID is stored in the slot's name. UpdateBottomItemState and
            // BottomItemOnClick parse it back to find the row.
            m_ItemSquList[i].name = tabList[i].ID.ToString();
            Games.Item.CItem cItem = new Games.Item.CItem();

            cItem.ItemId = tabList[i].ItemID;//采用配置表
            cItem.ItemCount = tabList[i].ItemCount;//采用配置表

            itemCtrl.ChangeItem(cItem, m_BitNum);
            // Each call refreshes every slot's red point, but it only sets the HasGot marker for
            // the slot whose item matches ItemID.
            UpdateBottomItemState(tabList[i].ItemID);

            // A click listener on the item control's object sends the slot object to
            // BottomItemOnClick, which reads the row ID from its name.
            UIEventListener.Get(itemCtrl.gameObject).onClick = BottomItemOnClick;

            m_ItemListPoints[i].text = StrDictionary.GetClientDictionaryString(30213001, tabList[i].PointLimit);//采用配置表
        }
    }
    /// <summary>
    /// 更新自己的钱币信息
    /// </summary>
    private void UpdateMoney()
    {
        // The point total is also the threshold compared against each reward's PointLimit.
        int rechargePoint = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RongYaoLotteryCount);
        m_PointCount.text = GetMoneyBigCount(rechargePoint);

        // Without a shop item row, the owned-item count and currency labels are left unchanged,
        // but the point label above has already been updated.
        Garrevex.Tab_ShopItem tab = vTab == null ? null : DataInstance<Garrevex.Tab_ShopItem>.Instance.GetDataById(vTab.ShopItemId);
        if (tab == null)
        {
            return;
        }
        int num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab.ItemID);
        m_ItemCount.text = num.ToString();

        int yuanbao = (int)GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1);
        m_YuanBaoCount.text = Utils.GetMoneyBigCount(MONEYTYPE.MONEYTYPE_YUANBAO);
    }
    /// <summary>
    /// 将本次要抽奖的钱币转化为大写
    /// </summary>
    /// <param name="nMoney"></param>
    /// <returns></returns>
    public string GetMoneyBigCount(long nMoney)
    {
        // The pooled builder is returned only after its text has been copied into temp, so the
        // returned string stays valid.
        StringBuilder strB = MyStrBuilder.Get();
        string temp = string.Empty;
        // The branches are tried from the largest divisor down, and integer division drops the
        // remainder. For example, 3,500,000,000 is not reached by the first two checks, passes
        // nMoney / 100000000 = 35, and produces "35" followed by string 1663032.
        if (nMoney / 10000000000000000 > 0)
        {
            nMoney = nMoney / 10000000000000000;
            strB.Append(nMoney);
            strB.Append(StrDictionary.GetClientDictionaryString(1663030));//亿亿
            temp = strB.ToString();
        }
        else if (nMoney / 1000000000000 > 0)
        {
            nMoney = nMoney / 1000000000000;
            strB.Append(nMoney);
            strB.Append(StrDictionary.GetClientDictionaryString(1663031));//万亿
            temp = strB.ToString();
        }
        else if (nMoney / 100000000 > 0)
        {
            nMoney = nMoney / 100000000;
            strB.Append(nMoney);
            strB.Append(StrDictionary.GetClientDictionaryString(1663032));//亿
            temp = strB.ToString();
        }
        else if (nMoney / 1000000 > 0)
        {
            nMoney = nMoney / 10000;
            strB.Append(nMoney);
            strB.Append(StrDictionary.GetClientDictionaryString(1663033));//万
            temp = strB.ToString();
        }
        else
        {
            temp = nMoney.ToString();
        }
        MyStrBuilder.Recycle(strB);
        return temp;
    }
    /// <summary>
    /// 更新可领取的底层道具是否可点击
    /// </summary>
    /// <param name="tabItemId"></param>
    private void UpdateBottomItemState(int tabItemId)
    {
        // missionData is a bit set of claimed rewards, where RewardIndex n maps to bit n-1. For
        // example, a value of 5 (binary 101) marks RewardIndex 1 and 3 as claimed.
        int missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RongYaoLotteryGeRewardId);
        int rechargePoint = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RongYaoLotteryCount);
        for (int i = 0; i < m_ItemSquList.Count; i++)
        {
            int tabId = -1;
            // The loop stops at the first slot whose name is not an integer, and slots after it
            // are not updated.
            if (!int.TryParse(m_ItemSquList[i].name, out tabId))
            {
                return;
            }
            Tab_RongYaoLotteryReward tempTab = DataInstance<Tab_RongYaoLotteryReward>.Instance.GetDataById(tabId);
            if (tempTab != null)
            {
                // The claimed marker is only switched on, never off. Only the slot whose item
                // matches tabItemId is checked.
                if (tempTab.ItemID == tabItemId)
                {
                    if ((missionData & (1 << (tempTab.RewardIndex - 1))) != 0)
                    {
                        m_ItemHasGotList[i].gameObject.SetActive(true);
                    }
                }
                // A red point means the reward is unclaimed and the point total has reached its
                // limit. For example, with 120 points and PointLimit 100 it shows until the bit is
                // set.
                if ((missionData & (1 << (tempTab.RewardIndex - 1))) == 0 && rechargePoint >= tempTab.PointLimit)
                {
                    m_ItemRedPointList[i].gameObject.SetActive(true);
                }
                else
                {
                    m_ItemRedPointList[i].gameObject.SetActive(false);
                }
            }

        }
    }
    //点击关闭
    private void CloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(883);
    }
    //点击显示道具
    private void ShowItemPanelBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_ItemPanel.activeSelf)
        {
            m_ItemPanel.gameObject.SetActive(false);
        }
        else
        {
            m_ItemPanel.gameObject.SetActive(true);
        }
    }
    //点击关闭道具框
    private void CloseItemPanelBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        m_ItemPanel.gameObject.SetActive(false);
    }
    //点击底部道具
    private void BottomItemOnClick(GameObject vGo)
    {
        UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(vGo, true, null);
        int missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RongYaoLotteryGeRewardId);
        int rechargePoint = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RongYaoLotteryCount);
        int tabId = -1;
        // The name was set to the reward row ID in SetBottomItem. A slot left with its prefab name
        // does nothing on click.
        if (!int.TryParse(vGo.name, out tabId))
        {
            return;
        }
        Tab_RongYaoLotteryReward tempTab = DataInstance<Tab_RongYaoLotteryReward>.Instance.GetDataById(tabId);
        if (tempTab != null)
        {
            // A click on an unclaimed reward with enough points sends a claim request (type 1,
            // with the row ID as RequestType). Otherwise the item control is switched to its
            // plain, non-button display.
            if ((missionData & (1 << (tempTab.RewardIndex - 1))) == 0)
            {
                if (rechargePoint >= tempTab.PointLimit)
                {
                    DrawBtnOnClick(1, tempTab.ID);
                    return;
                }
            }
            itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
    }
    /// <summary>
    /// 发送服务器请求抽奖
    /// </summary>
    /// <param name="type"></param>
    /// <param name="count"></param>
    private void DrawBtnOnClick(int type, int count)
    {
        Garrevex.CG_RongYaoLottery_Ask cg_RongYaoLottery_Ask = new CG_RongYaoLottery_Ask();
        cg_RongYaoLottery_Ask.Type = type;
        // RequestType carries either a draw count or, for claims, a reward row ID, depending on
        // Type.
        cg_RongYaoLottery_Ask.RequestType = count;
        Garrevex.NetworkSystem.Instance.SendMessage(cg_RongYaoLottery_Ask);
    }
    //点击抽奖
    private void OnTenBtnClick(int num)
    {
        // The largest draw (100) is blocked, with tip 3112, whenever UITool.CanDrawFifty returns
        // false.
        if (num == DrawType3 && !UITool.CanDrawFifty())
        {
            MessageTipManager.ShowTips(3112);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        Garrevex.Tab_ShopItem tab = vTab == null ? null : DataInstance<Garrevex.Tab_ShopItem>.Instance.GetDataById(vTab.ShopItemId);
        if (tab == null)
        {
            return;
        }

        m_CostNum = num;

        int price = tab.PayGold;
        int itemNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab.ItemID);
        // A confirmation box appears only if the player has not set DZGDrawOption and owns fewer
        // draw items than the count. The shown cost covers only the shortfall. For example, price
        // 20 with 30 items owned for a 50-draw gives 20 × 20 = 400.
        if (!GameManager.gameManager.PlayerDataPool.DZGDrawOption && itemNum < m_CostNum)
        {
            string title = StrDictionary.GetClientDictionaryString(13206);
            string content = StrDictionary.GetClientDictionaryString(30212007, price * (m_CostNum - itemNum));//采用配置表
            string entering = StrDictionary.GetClientDictionaryString(2471);
            // OnClickOK is the OK callback. It reads the count from the static m_CostNum.
            MessageBoxLogic.OpenOptionOkCancelBox(content, title, OnClickOK,null, entering);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
        else
        {
            // No prompt is needed here, so the request is sent immediately.
            OnClickOK(true);
        }
    }
    private static void OnClickOK(object param)
    {
        // A non-null parameter is converted to bool and saved as DZGDrawOption. While that option
        // is true, later draws skip the confirmation box.
        if (param != null)
        {
  
             bool flag =System.Convert.ToBoolean(param);
            GameManager.gameManager.PlayerDataPool.DZGDrawOption= flag;
        }
        Garrevex.CG_RongYaoLottery_Ask cg_RongYaoLottery_Ask = new CG_RongYaoLottery_Ask();
        // Type 0 marks a draw request, with the draw count as RequestType.
        cg_RongYaoLottery_Ask.Type = 0;
        cg_RongYaoLottery_Ask.RequestType = m_CostNum;
        Garrevex.NetworkSystem.Instance.SendMessage(cg_RongYaoLottery_Ask);
    }
    // 打开充值界面
    private void OnAddYuanBaoBtnClick()
    {
        // The top-up screen is not opened while Utils.IsInOtherWorld() is true.
        if(Utils.IsInOtherWorld())
        {
            return;
        }
        // UI 881 is opened only if it is not already shown, so repeated clicks do not open it
        // twice.
        if (UIManager.GetUIByUIInfo(881) == null)
        {
            UIManager.ShowUI(881, (bool bSync, object[] vParam) =>
            {
                UIManager.AddCacheUIInfo(0);
            });
        }
    }
    private void HelpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        string helpStr = StrDictionary.GetClientDictionaryString(30213002);
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(30213003), helpStr);
    }
}
