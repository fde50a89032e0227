/*
 * Builds and refreshes the FuDai draw panel. On enable it asks the server for data with actions 0
 * and 3 and listens for three events, which refresh the red point, the record list and the whole
 * panel. InitPanel redraws the chosen items on the left, the reward tier list on the right and the
 * draw button text. The button's mode is kept in bCanDraw, which DrawBtnOnClick reads to either
 * send a draw request or start a payment. Counts and lists are read from the shared JuBaoData on
 * each refresh rather than cached.
 */
using UnityEngine;
using Garrevex;
using Games.Item;

public class JuBaoFuDaiLogic : ComponentBase
{
    private GameObject m_LeftItemList;

    private UIButton m_ChangeBtn;
    private UIButton m_DrawBtn;
    private UIScrollView m_RewardScroll;
    private UIGrid m_RewardGrid;
    private GameObject m_RewardItem;
    private GameObject m_DrawRedPoint;

    private UIButton m_PerRecordBtn;
    private GameObject m_RecordPanel;
    private UIButton m_RecordCloseBtn;
    private UIScrollView m_RecordScoll;
    private UIGrid m_RecordGrid;
    private GameObject m_RecordItem;
    private GameObject m_NoRecordTips;

    private UILabel m_DrawBtnLabel;

    private JuBaoData mJuBaoData { get { return GameManager.gameManager.PlayerDataPool.JubaoData; } }

    //构建临时Item添加到Grid前会校验子节点数量，直接给个默认值，优化重复查询Excel的设定数值
    private const int LEFTITEMCOUNT = 6;

    private GameObject itemRoot01;
    private GameObject itemRoot02;

    int m_BitNum;
    /// <summary>
    /// Set by SetDrawBtnState and true while Self128Count exceeds SelfDrawCount. DrawBtnOnClick
    /// uses it to choose between drawing and paying.
    /// </summary>
    bool bCanDraw = false;

    public override void Awake()
    {
        // InitInspector must bind the widgets before InitPanel and UpdateRedPoint write to them.
        InitInspector();
        OnEnable();
        InitPanel();
        UpdateRedPoint();
    }

    public override void OnEnable()
    {
        // Requests actions 0 and 3 each time the panel is enabled, so its data is asked for again
        // whenever it reopens.
        GetBtnOnAllGlobal(0);
        GetBtnOnAllGlobal(3);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateJuBaoRedPoint, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateJFuDaiReward, InitRecordPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateFuDaiPanel, InitPanel);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateJuBaoRedPoint, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateJFuDaiReward, InitRecordPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateFuDaiPanel, InitPanel);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void InitInspector()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(22000);
        AttributeList go = GetAttrList();
        //右边抽奖面板左侧显示的宝箱物品
        m_LeftItemList = go.m_lstGameObj[0];
        //右边抽奖面板道具选择按钮
        m_ChangeBtn = go.m_lstGameObj[1].GetComponent<UIButton>();
        //右边抽奖面板抽奖按钮
        m_DrawBtn = go.m_lstGameObj[2].GetComponent<UIButton>();
        //右边抽奖面板右侧ScrollView
        m_RewardScroll = go.m_lstGameObj[3].GetComponent<UIScrollView>();
        //右边抽奖面板右侧ScrollView的grid
        m_RewardGrid = go.m_lstGameObj[4].GetComponent<UIGrid>();
        //右边抽奖面板右侧ScrollView的grid上添加的Item
        m_RewardItem = go.m_lstGameObj[5];
        //右边抽奖面板里记录按钮
        m_PerRecordBtn = go.m_lstGameObj[6].GetComponent<UIButton>();

        //右边抽奖面板里中奖记录预览panel
        m_RecordPanel = go.m_lstGameObj[7];
        //记录panel的关闭按钮
        m_RecordCloseBtn = go.m_lstGameObj[8].GetComponent<UIButton>();
        //记录panel的滑动控件
        m_RecordScoll = go.m_lstGameObj[9].GetComponent<UIScrollView>();
        //记录panel的滑动控件grid
        m_RecordGrid = go.m_lstGameObj[10].GetComponent<UIGrid>();
        //记录panel的滑动控件grid上添加的Item
        m_RecordItem = go.m_lstGameObj[11];

        //没有中奖记录提示
        m_NoRecordTips = m_RecordPanel.transform.Find("NoRecord")?.gameObject;
        //抽奖红点提示
        m_DrawRedPoint = m_DrawBtn.transform.Find("RedPoint")?.gameObject;

        m_DrawBtnLabel = go.m_lstLabel[0];

        m_ChangeBtn.onClick.Add(new EventDelegate(ChangeItemBtnOnClick));
        m_DrawBtn.onClick.Add(new EventDelegate(DrawBtnOnClick));
        m_PerRecordBtn.onClick.Add(new EventDelegate(ShowRecordBtnOnClick));
        m_RecordCloseBtn.onClick.Add(new EventDelegate(CloseRecordBtnOnClick));

        // The record panel starts hidden and is opened only by the record button.
        m_RecordPanel.gameObject.SetActive(false);
    }

    //刷新右界面
    private void InitPanel()
    {
        InitLeftItem();
        InitRightReward();
        SetDrawBtnState();
    }

    //道具奖励显示
    private void InitRightReward()
    {
        //先获取奖励概览表
        var list = DataInstance<Tab_SYHJuBaoFuDaiReward>.Instance.ListData;

        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
        NGUITools.HideChildren(m_RewardGrid, itemRoot01);

        // Orders tiers by state: claimable (-1) first, not yet reached (0) next, already claimed
        // (1) last. For example, with two payments, an unclaimed tier needing 1 payment gets -1,
        // one needing 5 gets 0, and a claimed tier gets 1 whatever its threshold. List.Sort is not
        // stable, so tiers in the same state may change order between refreshes.
        list.Sort((left, right) =>
        {
            int a = 0, b = 0;
            if (mJuBaoData.FuDaiRewardID().Contains(left.ID))
            {
                a = 1;
            }
            else if (mJuBaoData.PayList.Count >= left.RechargeTimes)
            {
                a = -1;
            }
            else
            {
                a = 0;
            }

            if (mJuBaoData.FuDaiRewardID().Contains(right.ID))
            {
                b = 1;
            }
            else if (mJuBaoData.PayList.Count >= right.RechargeTimes)
            {
                b = -1;
            }
            else
            {
                b = 0;
            }

            if (a == b)
                return 0;
            if (a < b)
                return -1;
            return 1;
        });

        for (int i = 0; i < list.Count; i++)
        {
            // Each tier gets a pooled row, and the row's own InitItem sets its button state.
            GameObject tempItem = NGUITools.GetChild(m_RewardGrid.gameObject, itemRoot01, m_RewardItem);
            var item = CheckAndAddComp<JuBanFuDaiRewardItem>(tempItem, true);
            item.InitItem(list[i]);
        }

        m_RewardGrid.Reposition();
        m_RewardScroll.ResetPosition();
    }

    //左侧道具列表显示
    private void InitLeftItem()
    {
        SetEmpty();
        // Until the player has chosen LEFTITEMCOUNT items, the slots keep their placeholders and
        // nothing is filled.
        if (mJuBaoData.FuDaiItemList().Count < LEFTITEMCOUNT)
        {
            return;
        }

        var list = mJuBaoData.FuDaiItemList();

        for (int i = 0; i < list.Count; i++)
        {
            // Slot i of m_LeftItemList shows entry i, so the container needs a child for every
            // chosen item. An ID with no Tab_SYHJuBaoFuDaiItem row leaves its slot unchanged.
            var item = m_LeftItemList.transform.GetChild(i)?.gameObject;
            var itemCtrl = CheckAndAddComp<UIItemCtrl>(item.transform.Find("SquareItemSmall")?.gameObject, true);

            var row = DataInstance<Tab_SYHJuBaoFuDaiItem>.Instance.GetDataById(list[i]);
            if (row != null)
            {
                CItem cItem = new CItem();
                cItem.ItemId = row.ID;
                // The count holds the row's rate, the same way the reward grids show items.
                cItem.ItemCount = row.ItemRate;
                itemCtrl.ChangeItem(cItem, m_BitNum);

                //屏蔽点击事件
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
    }

    //设置Empty显隐
    private void SetEmpty()
    {
        var tableId = mJuBaoData.FuDaiItemList();
        // Each slot shows either its Empty placeholder or its item view, switched by the same
        // count test InitLeftItem uses, so both are not shown at once.
        for (int i = 0; i < m_LeftItemList.transform.childCount; i++)
        {
            GameObject TempPicItem = m_LeftItemList.transform.GetChild(i)?.transform.Find("Empty")?.gameObject;
            if (TempPicItem != null)
            {
                TempPicItem.gameObject.SetActive(mJuBaoData.FuDaiItemList().Count < LEFTITEMCOUNT);
            }
            TempPicItem = m_LeftItemList.transform.GetChild(i)?.transform.Find("SquareItemSmall")?.gameObject;
            if (TempPicItem != null)
            {
                TempPicItem.gameObject.SetActive(mJuBaoData.FuDaiItemList().Count >= LEFTITEMCOUNT);
            }
        }
    }

    public void UpdateRedPoint()
    {
        SetDrawBtnState();
        // The red point and the button label use the same test; for example, Self128Count 3 with
        // SelfDrawCount 2 leaves one draw available and shows the point.
        m_DrawRedPoint.gameObject.SetActive(mJuBaoData.Self128Count > mJuBaoData.SelfDrawCount);
    }

    private void SetDrawBtnState()
    {
        // More Self128Count than SelfDrawCount means an unused draw, so the label uses text
        // 40000311. Otherwise the label uses text 40000310 and a click goes to payment.
        if (mJuBaoData.Self128Count > mJuBaoData.SelfDrawCount)
        {
            bCanDraw = true;
            m_DrawBtnLabel.text = StrDictionary.GetClientDictionaryString(40000311);
        }
        else
        {
            bCanDraw = false;
            m_DrawBtnLabel.text = StrDictionary.GetClientDictionaryString(40000310);
        }
    }

    //中奖记录
    private void InitRecordPanel()
    {
        //先获取记录
        var list = mJuBaoData.FuDaiRecordsList;

        // With no records, the tip is shown and the grid is left as it was. Otherwise the pooled
        // rows are hidden and refilled, one label per record.
        m_NoRecordTips.gameObject.SetActive(list.Count <= 0);
        if (list.Count <= 0)
        {
            return; 
        }

        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(this.gameObject);
        }
        NGUITools.HideChildren(m_RecordGrid, itemRoot02);

        for (int i = 0; i < list.Count; i++)
        {
            GameObject tempItem = NGUITools.GetChild(m_RecordGrid.gameObject, itemRoot02, m_RecordItem);
            if (!tempItem.activeSelf)
            {
                tempItem.gameObject.SetActive(true);
            }

            if (tempItem)
            {
                UILabel cdLabel = tempItem.GetComponent<UILabel>();
                if (cdLabel != null)
                {
                    // Dictionary text 40000312 is filled with the record's user name and the item
                    // name. An ID missing from Tab_CommonItem yields an empty name.
                    cdLabel.text = StrDictionary.GetClientDictionaryString(
                        40000312,
                        list[i].UserName,
                        GetItemName(list[i].ItemId));
                }
            }
        }

        m_RecordGrid.Reposition();
        m_RecordScoll.ResetPosition();
    }

    private string GetItemName(int id)
    {
        var row = DataInstance<Tab_CommonItem>.Instance.GetDataById(id);
        if (row != null)
        {
            return row.Name;
        }

        return string.Empty;
    }

    void BuyData(int RMBID)
    {
        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
        LoginData loginData = GameManager.gameManager.LoginInfo;
        Tab_RMB rmbRow = DataInstance<Tab_RMB>.Instance.GetDataById(RMBID);
        if (rmbRow != null)
        {
            // Quantity passed to Utils.Pay: 1 when the row has a ShopId, otherwise Price / 10 with
            // integer division. For example, Price 60 gives 6 and Price 15 gives 1.
            int count = rmbRow.ShopId > 0 ? 1 : rmbRow.Price / 10;
            Utils.Pay(rmbRow.Name, rmbRow.ID, 1, rmbRow.Price, rmbRow.Name, playerData.Money.GetMoney_YuanBao(),
                Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString(), playerData.MainPlayerBaseAttr.Level,
                playerData.MainPlayerBaseAttr.RoleName, loginData.AccData.m_nServerId.ToString(), loginData.AccData.m_strServerName,
                playerData.VipLvl.ToString(), rmbRow.PlatformProductId, rmbRow.ShopId, count.ToString(), false);
        }
    }

    #region UIBtnOnClick

    /// <summary>
    ///  发送信息至后端
    ///  1. 获取抽奖数据
    ///  2. 获取中奖记录
    /// </summary>
    /// <param name="actionIndex">数据索引</param>
    private void GetBtnOnAllGlobal(int actionIndex)
    {
        // Sends a request with only Action set. Actions 0 and 3 go out on enable, and action 3 is
        // sent again when the record panel opens.
        CG_JuBaoFuDaiLottery_Ask sendMessage = new CG_JuBaoFuDaiLottery_Ask();
        sendMessage.Action = actionIndex;
        NetWorkHelper.Instance.SendMessage(sendMessage);
    }

    private void ChangeItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        
        UIManager.AddCacheUIInfoToUI(831, 1);
        UIManager.ShowUI(832);
    }

    private void DrawBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        // Drawing needs all LEFTITEMCOUNT items chosen first; with fewer, tip 60000007 is shown
        // and no request is sent.
        if (mJuBaoData.FuDaiItemList().Count < LEFTITEMCOUNT)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(60000007));
            return;
        }
        // Without an available draw, the click starts payment for the Tab_RMB ID held in the Param
        // of client config 60003; if that config row is missing, nothing happens. With a draw
        // available, the click sends action 2.
        if (!bCanDraw)
        {
            //充值
            var cnf = DataInstance<Tab_ClientConfig>.Instance.GetDataById(60003);
            if (cnf != null)
            {
                BuyData(cnf.Param);
            }
        }
        else
        {
            //抽奖
            CG_JuBaoFuDaiLottery_Ask sendMessage = new CG_JuBaoFuDaiLottery_Ask();
            sendMessage.Action = 2;
            NetWorkHelper.Instance.SendMessage(sendMessage);
        }
    }

    private void ShowRecordBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        m_RecordPanel.gameObject.SetActive(true);
        // Asks for the records again each time the panel opens; the rows are built by
        // InitRecordPanel when Event_UpdateJFuDaiReward fires.
        GetBtnOnAllGlobal(3);
    }

    private void CloseRecordBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        m_RecordPanel.gameObject.SetActive(false);
    }

    #endregion
}
