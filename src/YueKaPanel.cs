/*
 * Builds and drives a monthly-card sign-in panel: a grid of one row per Tab_YueKa entry, money
 * labels, and entry points for activating the card or opening a yuanbao investment panel. Both the
 * panel and each YueKaTag row derive the same four-state stage from the card start date (a YYMMDD
 * number in mission data), the per-row claimed bits in PlayerDataPool.YueKaStage and the current
 * server time. Awake must run before any row is clicked, because it publishes the payment id that
 * YueKaTag.OnClickOk later reads from PlayerDataPool. The panel re-runs Init whenever
 * Event_UpdateYueKaPanel fires while it is enabled. WaitingController spins a child sprite.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// Row rendering is delegated to YueKaTag components on children of m_Grid; this class decides the
/// row order, the top bar state and which purchase description shows.
/// </summary>
public class YueKaPanel : ComponentBase
{
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6002);
        // Children are bound by their position in the attribute list, so the prefab order must
        // match these indexes; index 8 is not read here.
        List<GameObject> lstGameObj = GetAttrList().m_lstGameObj;
        this.m_CanActiveYueKa = lstGameObj[0];
        this.m_NoActiveYueKa = lstGameObj[1];
        this.m_BindYuanBaoNum = lstGameObj[2].GetComponent<UILabel>();
        this.m_YuanBaoNum = lstGameObj[3].GetComponent<UILabel>();
        this.m_Grid = lstGameObj[4].GetComponent<UIGrid>();
        this.m_ScrollView = lstGameObj[5].GetComponent<UIScrollView>();
        this.m_YueKaTag = lstGameObj[6];
        this.m_YuanBaoInvest = lstGameObj[7];
        this.m_ItemList = lstGameObj[9].GetComponent<UIGrid>();
        this.m_YuanBaoBuyDesc = lstGameObj[10];
        this.m_RMBBuyDesc = lstGameObj[11];
        // 发送开通月卡消息
		UIEventListener.Get(m_CanActiveYueKa.transform.Find("Bg").gameObject).onClick = new UIEventListener.VoidDelegate(OnClickKaiTong);
        UIEventListener.Get(m_YuanBaoInvest.transform.Find("Bg").gameObject).onClick = new UIEventListener.VoidDelegate(OnClickYuanBaoInvest);
        // itemRoot01 is an empty node created once and handed to NGUITools.HideChildren and
        // GetChild alongside the grid each time Init rebuilds the rows.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
        EffectManager.Instance.CreateEffect(6005, m_CanActiveYueKa);
        // If config row 3450 is missing, m_rmbId keeps its default of -1 and the yuanbao purchase
        // path is used.
        var con = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3450);
        if (con != null)
        {
            m_rmbId = con.Param;
        }
        // Published for YueKaTag.OnClickOk: a value above 0 sends the buy confirmation to
        // RMBBuyData, otherwise it sends CG_YueKa_Ask with AskType 1.
        GameManager.gameManager.PlayerDataPool.YueKaInvertRMBId = m_rmbId;
        // The same threshold that picks the payment path also picks which purchase description is
        // visible, so text and behaviour stay in step.
        if (m_rmbId > 0)
        {
            m_YuanBaoBuyDesc.SetActive(false);
            m_RMBBuyDesc.SetActive(true);
        }
        else
        {
            m_YuanBaoBuyDesc.SetActive(true);
            m_RMBBuyDesc.SetActive(false);
        }
        // Init runs first so rows exist; OnEnable is then called directly to clear the red point,
        // register the refresh event and fill the top bar.
        Init();
        OnEnable();
        UIAnimationUtil.Animation_4(m_Grid, m_ScrollView);
    }

    public override void OnEnable()
    {
        GameManager.gameManager.PlayerDataPool.IsYueKaRedPoint = false;
        CEventManager.Instance.FireEvent(EEventType.Event_CheckChongZhoRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
        // Init is the handler, so a server-side update rebuilds all rows; OnDisable removes the
        // same delegate.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateYueKaPanel, new System.Action(Init));
        this.UpdateTopInfo();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateYueKaPanel, Init);
    }

    //生成NGUI界面
    public void Init()
    {
        // Rebuilds the rows in three passes over the table so claimable rows (stage 2) come first,
        // not-yet-open rows (stage 3) next, and opened or missed rows last, each group keeping
        // table order.
        NGUITools.HideChildren(m_Grid, itemRoot01);
        List<Tab_YueKa> listData = DataInstance<Tab_YueKa>.Instance.ListData;
        int Selected = (-1);
        for (int index = 0; index < listData.Count; index++)
        {
            Tab_YueKa data = listData[index];
            if (data != null)
            {
                if (this.GetStage(data) == 2)
                {
                    GameObject child = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_YueKaTag);
                    YueKaTag component = this.CheckAndAddComp<YueKaTag>(child);
                    component.Init(data);
                    if (Selected == (-1))
                    {
                        Selected = data.ID;
                    }
                }
            }

        }
        listData = DataInstance<Tab_YueKa>.Instance.ListData;
        for (int index = 0; index < listData.Count; index++)
        {
            Tab_YueKa data = listData[index];
            if (data != null)
            {
                if (this.GetStage(data) == 3)
                {
                    GameObject child = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_YueKaTag);
                    YueKaTag component = this.CheckAndAddComp<YueKaTag>(child);
                    component.Init(data);
                }
            }
        }
        listData = DataInstance<Tab_YueKa>.Instance.ListData;
        for (int index = 0; index < listData.Count; index++)
        {
            Tab_YueKa data = listData[index];
            if (data != null)
            {
                // Catches every stage other than 2 and 3, that is Type_Opened (1) and Type_Miss
                // (4).
                if ((this.GetStage(data) != 3) && (this.GetStage(data) != 2))
                {
                    GameObject child = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_YueKaTag);
                    YueKaTag component = this.CheckAndAddComp<YueKaTag>(child);
                    component.Init(data);
                }
            }
        }


        // Reposition lays the new rows out and ResetPosition scrolls back to the top after the row
        // count may have changed.
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
        UpdateTopInfo();

        // Client config ids 25 to 28 supply item ids for the first four children of m_ItemList,
        // one per child index; a missing config row leaves that child unchanged.
        for (int i = 0; i < 4; i++)
        {
            Tab_ClientConfig or = DataInstance<Tab_ClientConfig>.Instance.GetDataById(25 + i);
            if (or != null)
            {
                CItem item1 = new CItem();
                item1.ItemId = or.Param;
                UIItemCtrl item1Ctrl = this.CheckAndAddComp<UIItemCtrl>(m_ItemList.transform.GetChild(i).gameObject);
                item1Ctrl.ChangeItem(item1, m_BitNum);
                item1Ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
        m_ItemList.Reposition();

    }
    /// <summary>
    /// Same stage rules as YueKaTag.GetStage, but the clock is built from
    /// ServerTimeHelper.CurServerTime rather than GetCurDateTime.
    /// </summary>
    public int GetStage(Tab_YueKa vCurTab)
    {
        int YueKaStartTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YueKaStartTime);


        // DateTime ticks are 100 ns, so multiplying by 10000 treats CurServerTime as milliseconds
        // counted from 0001-01-01.
        DateTime dateTime1 = new DateTime(ServerTimeHelper.CurServerTime * 10000);
        int nowTime = ((dateTime1.Year % 100) * 10000) + (dateTime1.Month * 100) + dateTime1.Day;

        DateTime firstbuy = new DateTime(1, 1, 1, 0, 0, 0, 0);
        int days = DateTime.DaysInMonth(nowTime / 10000 + 2000, nowTime / 100 % 100);
        if (YueKaStartTime != 0)
        {
            // YueKaStartTime is YYMMDD in the 2000s, e.g. 240301 gives year 24+2000, month
            // 2403%100 = 3, day 1. A value of 0 keeps firstbuy at 0001-01-01, so the day count is
            // huge and every row falls to Type_NoOpen.
            firstbuy = new DateTime(YueKaStartTime / 10000 + 2000, (YueKaStartTime / 100 % 100), (YueKaStartTime % 100), 0, 0, 0, 0);
        }
        TimeSpan ts = dateTime1 - firstbuy;
        // Whole days since midnight of the start day, truncated; 4 days and 10 hours gives 4.
        int result = (int)ts.TotalDays;
        // This panel cuts off at result < 30, the same as YueKaTag.GetStage, so day 30 counts as
        // expired in both.
        if (result < 30)
        {
            // A set bit for this row's ID means the day was already claimed, which wins over every
            // date rule.
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.YueKaStage, vCurTab.ID))
            {

                // Row ID n unlocks on elapsed day n-1. With result 4: ID 7 needs 6 and is
                // Type_NoOpen, ID 5 matches exactly and is Type_CanOpen, ID 3 was passed and is
                // Type_Miss.
                if ((result) >= (vCurTab.ID - 1))
                {
                    if (result <= 30)
                    {
                        // Row 0 stays claimable for the whole period while its bit is clear,
                        // regardless of the day count.
                        if ((vCurTab.ID == 0) && (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.YueKaStage, vCurTab.ID)))
                        {
                            return (int)(EStageType.Type_CanOpen);
                        }
                        else if ((vCurTab.ID != 0) && !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.YueKaStage, vCurTab.ID))
                        {
                            if (result == (vCurTab.ID - 1))
                            {
                                return (int)(EStageType.Type_CanOpen);
                            }
                        }
                        return (int)(EStageType.Type_Miss);
                    }
                }
                return (int)(EStageType.Type_NoOpen);
            }
            else
            {
                return (int)(EStageType.Type_Opened);
            }
        }
        else
        {
            return (int)(EStageType.Type_NoOpen);
        }
    }

    /// <summary>
    /// Scrolls so row nIndex is at the top; negative indexes clamp to 0.
    /// </summary>
    public void GoToList(int nIndex)
    {
        if (nIndex < 0)
        {
            nIndex = 0;
        }
        // Moving the panel by +y and its clip offset by -y keeps the clip window fixed over new
        // content: index 3 with cellHeight 100 gives position y 300 and clip offset y -300.
        this.m_ScrollView.transform.localPosition = new Vector3(0, (float)nIndex * m_Grid.cellHeight, 0);
        this.m_ScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, (float)(-nIndex) * m_Grid.cellHeight);
    }

    /// <summary>
    /// Re-evaluates every existing row with the parameterless YueKaTag.Init, which reuses each
    /// row's stored vCurTab, so Init(Tab_YueKa) must have run on every child first.
    /// </summary>
    public void UpdatePanel()
    {
        for (int i = 0; i < m_Grid.GetChildList().Count; i++)
        {
            this.CheckAndAddComp<YueKaTag>(m_Grid.GetChild(i).gameObject).Init();
        }
        UpdateTopInfo();
    }

    public void UpdateTopInfo()
    {
        // Balances are reread on every call, so callers use this after money changes.
        m_BindYuanBaoNum.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString();
        m_YuanBaoNum.text = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString();

        int YueKaStartTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YueKaStartTime);
        DateTime TempDate = ServerTimeHelper.GetCurDateTime();
        DateTime firstbuy = new DateTime(1, 1, 1, 0, 0, 0, 0);
        if (YueKaStartTime != 0)
        {
            firstbuy = new DateTime(YueKaStartTime / 10000 + 2000, (YueKaStartTime / 100 % 100), (YueKaStartTime % 100), 0, 0, 0, 0);
        }
        TimeSpan ts = TempDate - firstbuy;
        int result = (int)ts.TotalDays; //相差多少天
        // 30 or more days since the start, or no card at all, shows the activation button; this
        // matches the 30-day cutoff in GetStage.
        if (29 < result)
        {
            m_CanActiveYueKa.SetActive(true);
            m_NoActiveYueKa.SetActive(false);
            m_YuanBaoInvest.SetActive(false);
        }
        else
        {
            m_CanActiveYueKa.SetActive(false);
            // While a card period is running, the activation slot shows the investment entry when
            // it is open, otherwise the inactive placeholder.
            if (this.IsYuanBaoInvestOpen())
            {
                m_YuanBaoInvest.SetActive(true);
                m_NoActiveYueKa.SetActive(false);
            }
            else
            {
                m_YuanBaoInvest.SetActive(false);
                m_NoActiveYueKa.SetActive(true);
            }

        }
    }
    //yuanbaoInvest
    public bool IsYuanBaoInvestOpen()
    {
        // Below level YuanBaoInvestOpen the entry is hidden. With both level constants at 100, any
        // level that gets past this check also meets YuanBaoInvestEnd, so the result is false for
        // cost type 3 and otherwise IsCanYuanBaoInvest.
        int nLv = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        if (nLv < YuanBaoInvestOpen)
        {
            return false;
        }
        else
        {
            bool status = this.IsCanYuanBaoInvest();
            if (nLv >= YuanBaoInvestEnd)
            {
                if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestCostType) == 3)
                {
                    return false;
                }
                else
                {
                    return status;
                }
            }
            else
            {
                if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestCostType) == 3)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
    }

    //判断是否可以领奖了
    public bool IsCanYuanBaoInvest()
    {
        // An invest type with no Tab_SYHYuanBaoInvestType row counts as claimable. Otherwise rows
        // belonging to the type are those with ID/100 equal to it, and the low two digits name the
        // record bit; true if any such bit is still clear.
        int InvestType = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestCostType);
        if (DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(InvestType) == null)
        {
            return true;
        }
        else
        {
            int nLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            List<Tab_SYHYuanBaoInvest> tabList = DataInstance<Tab_SYHYuanBaoInvest>.Instance.ListData;
            for (int i = 0; i < tabList.Count; i++)
            {
                if (tabList[i].ID / 100 == InvestType)
                {
                    // Example: type 2, row ID 205 gives index 5, so bit 5 of the record is tested.
                    int nID = tabList[i].ID % 100;
                    bool status = GetYuanBaoInvest(nID);
                    if (status == true)
                        return true;
                }
            }
            return false;
        }
    }
	
	/// <summary>
	/// Checks run in order: level too low gives tip 14516, nothing left to claim gives tip 8521,
	/// otherwise the investment panel is opened or told to open.
	/// </summary>
	public void OnClickYuanBaoInvest(GameObject vObj)
    {
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < YuanBaoInvestOpen)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
            MessageTipManager.ShowTips(14516);
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= YuanBaoInvestOpen && this.IsCanYuanBaoInvest() == false)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
            MessageTipManager.ShowTips(8521);
            return;
        }
        // If the investment panel is not loaded yet it is shown, and its callback caches
        // YueKaPanel with UIManager. If it already exists, only the event is fired.
        GameObject obj = UIManager.GetUIByUIInfo(UIInfo.YuanBaoInvestPanel);
        if (obj == null)
        {
            UIManager.ShowUI(UIInfo.YuanBaoInvestPanel, delegate (bool bSync, object[] vParam)
            {
                UIManager.AddCacheUIInfo(UIInfo.YueKaPanel);
            });
            return;
        }
        CEventManager.Instance.FireEvent<GameObject>(EEventType.Event_OpenYuanBaoTouZi, null);
    }
    /// <summary>
    /// A clear bit means that slot is still available. C# masks an int shift count to its low five
    /// bits, so Index 33 reads bit 1.
    /// </summary>
    public bool GetYuanBaoInvest(int Index)
    {

        int nState = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoInvestRecord);
        if (((nState >> Index) & 1) == 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
	/// <summary>
	/// Activation does not buy directly: it asks the server with CG_Level2PwdShow type 7.
	/// </summary>
	public void OnClickKaiTong(GameObject vObj) 
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
		CG_Level2PwdShow req = new CG_Level2PwdShow();
		req.type = 7;
		NetworkSystem.Instance.SendMessage(req);
	}

	
	private void OnClickOk(System.Object param)
	{
		CG_YueKa_Ask req = new CG_YueKa_Ask();
		req.AskType = 1;
		NetworkSystem.Instance.SendMessage(req);
	}
    enum EStageType
    {
        Type_Opened = 1,
        Type_CanOpen = 2,
        Type_NoOpen = 3,
        /// <summary>
        /// Implicitly 4, one past Type_NoOpen; Init's third pass picks up both this and
        /// Type_Opened.
        /// </summary>
        Type_Miss
    }
    public GameObject m_CanActiveYueKa;
    public GameObject m_NoActiveYueKa;
    public UILabel m_BindYuanBaoNum;
    public UILabel m_YuanBaoNum;
    public UIGrid m_Grid;
    public UIScrollView m_ScrollView;
    /// <summary>
    /// Passed to NGUITools.GetChild in each of Init's passes; each returned child gets a YueKaTag.
    /// </summary>
    public GameObject m_YueKaTag;
    public GameObject m_YuanBaoInvest;
    public UIItemCtrl m_ItemCtrl;
    public UIGrid m_ItemList;
    private GameObject itemRoot01;
    public GameObject m_YuanBaoBuyDesc;
    public GameObject m_RMBBuyDesc;
    /// <summary>
    /// Stays -1 unless config 3450 exists; copied to PlayerDataPool in Awake.
    /// </summary>
    private int m_rmbId = -1;
    /// <summary>
    /// Both constants are levels; IsYuanBaoInvestOpen and OnClickYuanBaoInvest compare the player
    /// level against them.
    /// </summary>
    public const int YuanBaoInvestOpen = 100;
    public const int YuanBaoInvestEnd = 100;
    private int m_BitNum;
}
/// <summary>
/// One grid row: it shows one of four state objects for its Tab_YueKa entry, a reward item and a
/// price. Clicks either claim the day, offer to buy the card, or explain when the row unlocks.
/// </summary>
public class YueKaTag : ComponentBase
{
    string effectName = "WSUIeffect/WS_UI_anniutishi_02_pop";
    /// <summary>
    /// Attribute list indexes 0 to 8 must match the row prefab. The highlight effect is attached to
    /// the claim button so it only shows when that button is active.
    /// </summary>
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(5801);
        List<GameObject> lstGameObj = GetAttrList().m_lstGameObj;
        this.m_Opened = lstGameObj[0];
        this.m_CanOpen = lstGameObj[1];
        this.m_NoOpen = lstGameObj[2];
        this.m_Miss = lstGameObj[3];
        this.m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(lstGameObj[4]);
        this.m_MoneyNum = lstGameObj[5].GetComponent<UILabel>();
        this.m_Label = lstGameObj[6].GetComponent<UILabel>();
        this.m_Des = lstGameObj[7].GetComponent<UILabel>();
        this.m_MoneyIcon = lstGameObj[8].GetComponent<UISprite>();
        // 发送开通月卡消息
        UIEventListener.Get(m_CanOpen).onClick = new UIEventListener.VoidDelegate(OnClickOpen);
        UIEventListener.Get(m_NoOpen).onClick = new UIEventListener.VoidDelegate(this.OnClickNoOpen);
        EffectManager.Instance.CreateEffect(effectName, m_CanOpen);
        OnEnable();
    }
    public void Init()
    {
        this.m_Label.text = vCurTab.Name;
        this.m_MoneyNum.text = vCurTab.MoneyNum.ToString();
        UIManager.SetSprite(m_MoneyIcon, Utils.GetMoneyIcon((MONEYTYPE)vCurTab.MoneyType));
        int currStage = this.GetStage();
        if (vCurTab.StrId == -1)
        {
            this.m_Des.gameObject.SetActive(false);
        }
        else
        {
            this.m_Des.text = StrDictionary.GetClientDictionaryString(vCurTab.StrId);
        }
        switch (currStage)
        {
            case (int)(EStageType.Type_Opened):
                {
                    this.m_CanOpen.SetActive(false);
                    this.m_Opened.SetActive(true);
                    this.m_NoOpen.SetActive(false);
					this.m_Miss.SetActive(false);
                }
                break;
            case (int)(EStageType.Type_CanOpen):
                {
					this.m_CanOpen.SetActive(true);
                    this.m_Opened.SetActive(false);
                    this.m_NoOpen.SetActive(false);
					this.m_Miss.SetActive(false);
                }
                break;
            case (int)(EStageType.Type_NoOpen):
				{
					this.m_CanOpen.SetActive(false);
                    this.m_Opened.SetActive(false);
                    this.m_NoOpen.SetActive(true);
					this.m_Miss.SetActive(false);
				}
                break;
            case (int)(EStageType.Type_Miss):
				{
					this.m_CanOpen.SetActive(false);
                    this.m_Opened.SetActive(false);
                    this.m_NoOpen.SetActive(false);
					this.m_Miss.SetActive(true);
				}
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Must run before the parameterless Init, GetStage or any click handler, since all of them
    /// read vCurTab.
    /// </summary>
    public void Init(Tab_YueKa vTab)
    {
        this.vCurTab = vTab;
        this.m_Label.text = vCurTab.Name;
        this.m_MoneyNum.text = vCurTab.MoneyNum.ToString();
        UIManager.SetSprite(m_MoneyIcon, Utils.GetMoneyIcon((MONEYTYPE)vCurTab.MoneyType));
        int currStage = this.GetStage();
        if (vCurTab.StrId == -1)
        {
            this.m_Des.gameObject.SetActive(false);
        }
        else
        {
            this.m_Des.gameObject.SetActive(true);
            this.m_Des.text = StrDictionary.GetClientDictionaryString(vCurTab.StrId);
        }
        switch (currStage)
        {
            case (int)(EStageType.Type_Opened):
                {
                    this.m_CanOpen.SetActive(false);
                    this.m_Opened.SetActive(true);
                    this.m_NoOpen.SetActive(false);
                    this.m_Miss.SetActive(false);
                }
                break;
            case (int)(EStageType.Type_CanOpen):
                {
                    this.m_CanOpen.SetActive(true);
                    this.m_Opened.SetActive(false);
                    this.m_NoOpen.SetActive(false);
                    this.m_Miss.SetActive(false);
                }
                break;
            case (int)(EStageType.Type_NoOpen):
                {
					// Row 0 in Type_NoOpen, for example with no card or after 30 days, still shows
					// the claim button, so a click reaches OnClickOpen's buy prompt.
					if(vTab.ID == 0)
					{
						this.m_CanOpen.SetActive(true);
                    	this.m_NoOpen.SetActive(false);
					}
					else
					{
						this.m_CanOpen.SetActive(false);
                    	this.m_NoOpen.SetActive(true);
					}
                    this.m_Opened.SetActive(false);
                    this.m_Miss.SetActive(false);
                }
                break;
            case (int)(EStageType.Type_Miss):
                {
                    this.m_CanOpen.SetActive(false);
                    this.m_Opened.SetActive(false);
                    this.m_NoOpen.SetActive(false);
                    this.m_Miss.SetActive(true);
                }
                break;
            default:
                break;
        }
        // A new CItem carrying only ShowItem is used for display; the item button is set to have
        // no click or get-path action.
        CItem item = new CItem();
        item.ItemId = vCurTab.ShowItem;
        m_ItemCtrl.ChangeItem(item, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
    }
    /// <summary>
    /// Duplicates YueKaPanel.GetStage using ServerTimeHelper.GetCurDateTime, so both classes
    /// classify a row the same way at the 30-day cutoff.
    /// </summary>
    public int GetStage()
    {
        int YueKaStartTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YueKaStartTime);
        DateTime TempDate = ServerTimeHelper.GetCurDateTime();
        DateTime firstbuy = new DateTime(1, 1, 1, 0, 0, 0, 0);
        if (YueKaStartTime != 0)
        {
            firstbuy = new DateTime(YueKaStartTime / 10000 + 2000, (YueKaStartTime / 100 % 100), (YueKaStartTime % 100), 0, 0, 0, 0);
        }
        TimeSpan ts = TempDate - firstbuy;
        int result = (int)ts.TotalDays;
        if (result < 30)
        {
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.YueKaStage, vCurTab.ID))
            {

                if ((result) >= (vCurTab.ID - 1))
                {
                    if (result <= 30)
                    {

                        if ((vCurTab.ID == 0) && (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.YueKaStage, vCurTab.ID)))
                        {
                            return (int)(EStageType.Type_CanOpen);
                        }
                        else if ((vCurTab.ID != 0) && !BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.YueKaStage, vCurTab.ID))
                        {
                            if (result == (vCurTab.ID - 1))
                            {
                                return (int)(EStageType.Type_CanOpen);
                            }
                        }
                        return (int)(EStageType.Type_Miss);
                    }
                }
                return (int)(EStageType.Type_NoOpen);
            }
            else
            {
                return (int)(EStageType.Type_Opened);
            }
        }
        else
        {
            return (int)(EStageType.Type_NoOpen);
        }
    }
    public void OnClickOpen(GameObject vObj)
    {
        // Stage is recomputed at click time, so a stale row never claims. Only Type_CanOpen sends
        // AskType 2 with the row ID as nTimes.
        if (GetStage() == (int)(EStageType.Type_CanOpen))
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
            CG_YueKa_Ask req = new CG_YueKa_Ask();
            req.AskType = 2;
            req.nTimes = vCurTab.ID;
            NetworkSystem.Instance.SendMessage(req);

        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
            // Any other stage, including row 0 shown as claimable while Type_NoOpen, asks with
            // message 38101 and on OK starts a card purchase.
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(38101), null, new MessageBoxLogic.OnOKClickParam(OnClickOk));
        }
    }


    private void OnClickOk(System.Object param)
    {
        // Relies on YueKaPanel.Awake having stored the config payment id; above 0 starts a
        // payment, otherwise asks the server with AskType 1.
        int daoju = GameManager.gameManager.PlayerDataPool.YueKaInvertRMBId;
        if (daoju > 0)
        {
            YueKaTag.RMBBuyData(daoju);
        }
        else
        {
            CG_YueKa_Ask req = new CG_YueKa_Ask();
            req.AskType = 1;
            NetworkSystem.Instance.SendMessage(req);
        }
    }

    /// <summary>
    /// Collects player and server details and hands them with the Tab_RMB row to Utils.Pay; an
    /// unknown RMBID does nothing.
    /// </summary>
    private static void RMBBuyData(int RMBID)
    {
        PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
        LoginData loginInfo = GameManager.gameManager.LoginInfo;
        string text = ObjManager.Instance.MainPlayer.GUID.ToString();
        int num3 = playerDataPool.MainPlayerBaseAttr.Level;
        string text2 = playerDataPool.MainPlayerBaseAttr.RoleName;
        string text3 = string.Concat(loginInfo.AccData.m_nServerId);
        string text4 = loginInfo.AccData.m_strServerName;
        string text5 = "Vip" + playerDataPool.VipLvl.ToString();
        Tab_RMB dataById = DataInstance<Tab_RMB>.Instance.GetDataById(RMBID);
        if (dataById != null)
        {
            int num5;
            // Without a shop id the count is Price/10 with integer division, so Price 300 gives
            // "30" and 305 also gives "30"; with a shop id the count is 1.
            if (dataById.ShopId <= 0)
            {
                num5 = dataById.Price / 10;
            }
            else
            {
                num5 = 1;
            }
            int count = num5;
            Utils.Pay(dataById.Name, dataById.ID, 1, dataById.Price, dataById.Name, playerDataPool.Money.GetMoney_YuanBao(), text, num3, text2, text3, text4, text5, dataById.PlatformProductId, dataById.ShopId, count.ToString());
        }
    }
    /// <summary>
    /// Explains why a locked row cannot be claimed: either the card period has passed or the row
    /// unlocks later.
    /// </summary>
    public void OnClickNoOpen(GameObject vObj)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        int YueKaStartTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YueKaStartTime);
        DateTime TempDate = ServerTimeHelper.GetCurDateTime();
        DateTime firstbuy = new DateTime(1, 1, 1, 0, 0, 0, 0);
        if (YueKaStartTime != 0)
        {
            firstbuy = new DateTime(YueKaStartTime / 10000 + 2000, (YueKaStartTime / 100 % 100), (YueKaStartTime % 100), 0, 0, 0, 0);
        }
        TimeSpan ts = TempDate - firstbuy;
        int result = (int)ts.TotalDays; //相差多少天
        // More than 30 days, or no card at all, gives the period-over tip 38105.
        if (30 < result)
        {
            MessageTipManager.ShowTips(38105);
        }
        else
        {
            // Days until the row unlocks: ID 7 with 4 days elapsed passes 7-4-1 = 2.
            MessageTipManager.ShowTips(38106, (vCurTab.ID - ((int)ts.TotalDays) - 1));
        }
    }


    /// <summary>
    /// Same values as YueKaPanel.EStageType, so stage numbers match between the two classes.
    /// </summary>
    enum EStageType
    {
        Type_Opened = 1,
        Type_CanOpen = 2,
        Type_NoOpen = 3,
        Type_Miss
    }
    public GameObject m_Opened;
    public GameObject m_CanOpen;
    public GameObject m_NoOpen;
    public GameObject m_Miss;
    public UIItemCtrl m_ItemCtrl;
    UISprite m_MoneyIcon;
    public UILabel m_MoneyNum;
    public UILabel m_Label;
    /// <summary>
    /// Set by Init(Tab_YueKa); null until then.
    /// </summary>
    public Tab_YueKa vCurTab;
    public UILabel m_Des;
    private int m_BitNum;
}
/// <summary>
/// Starts a TweenRotation on the child named "Sprite" when the component wakes, so the child must
/// exist and carry that tween.
/// </summary>
public class WaitingController : ComponentBase
{
    public override void Awake()
    {
        MyTweenRotation = transform.Find("Sprite").GetComponent<TweenRotation>();
        MyTweenRotation.PlayForward();
    }

    TweenRotation MyTweenRotation;
}
