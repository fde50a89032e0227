/*
 * Drives one row of an operation-activity gift list. Awake caches the child objects and labels.
 * InitItem then sets the row up from a Tab_OperationActivityGift record according to its type, and
 * UpdateCommonGiftList fills the reward grid. Each handled type binds its own claim handler to
 * m_ActivityBtn, and that handler sends a CG_RewardType carrying a type code and the row Index.
 * Online-gift rows also need StartCountDown after InitItem, because it reads m_Data and
 * nOnlineAllTime and drives a one-second timer. The owner can later switch the row with SetDone or
 * SetDoneBtnTrue and read the result through IsDone.
 */
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using System.Text;
using Games.Item;

public class CommonGiftItem : ComponentBase
{
    //激活状态下的一些标签
    UILabel                 m_Limit;                //活动条件
    GameObject              IsCompleteSprite;       //能领取的背景
    GameObject              NoCompleteSprite;       //不能领取的背景

    //礼物部分的一些标签（重复的利用）
    UIScrollView            m_CommonScrollView;     //礼物都放在grid上面，记得grid要调一下bound
    UIGrid                  m_CommonGrid;
    GameObject              m_CommonGiftObj;        //礼物的一个模型
    GameObject              m_DoneIcon;             //完成图标
    GameObject              itemRoot01;
    GameObject              m_TimeBtn;
    UILabel                 m_TimeLabel;
    GameObject              m_MoneyTitle;
    UILabel                 m_MoneyLaebl;
    UILabel                 m_BarLabel;
    UIProgressBar           m_CountBar;
    GameObject              m_ActivityBtn;
    GameObject              m_NoActivityBtn;
    GameObject              m_ActivityBG;
    GameObject              m_NoActivityBG;
    UILabel                 m_OnLineTime;
    GameObject              m_OnLineBg;
    UILabel                 m_AllTime;
   
    int                     m_CommonId;             //等级礼包  通过等级找
    long                    m_FixedTime;            //倒计时
    public int              Index { set; get; }     //位置索引
    public Tab_OperationActivityGift m_Data;        //当前的策划配表
    /// <summary>
    /// Online offset in seconds passed to InitItem; StartCountDown adds it to Param to get the
    /// threshold at which this row unlocks.
    /// </summary>
    int                     nOnlineAllTime;
    /// <summary>
    /// Id of the countdown timer returned by CreateAndAddTimer, -1 until StartCountDown starts one;
    /// CountDown passes it to CheckAndRemoveTimer.
    /// </summary>
    int                     nTimeId = -1;

    public override void Awake()
    {
        //需要单独拿出来的数据就用这个用法获取
        IsCompleteSprite = transform.Find("IsComplete").gameObject;
        NoCompleteSprite = transform.Find("IsNoComplete").gameObject;
        m_DoneIcon = transform.Find("Done").gameObject;
        m_TimeBtn = transform.Find("Time").gameObject;
        m_MoneyTitle = transform.Find("Money").gameObject;
        m_ActivityBtn = transform.Find("ActivityBtn").gameObject;
        m_NoActivityBtn = transform.Find("NoActivityBtn").gameObject;
        m_ActivityBG = transform.Find("ActivityBG").gameObject;
        m_NoActivityBG = transform.Find("NoActivityBG").gameObject;
        m_OnLineBg = transform.Find("OnLineBg").gameObject;

       // The prefab fixes the attribute list order. Labels 0 to 5 are the limit, time, money, bar
       // text, online time and total time. Game objects 0 to 3 are the scroll view, grid, gift
       // template and progress bar.
       var attr = GetAttrList();
        m_Limit = attr.m_lstLabel[0];

        m_CommonScrollView = attr.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_CommonGrid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        m_CommonGiftObj = attr.m_lstGameObj[2];

        m_TimeLabel = attr.m_lstLabel[1];
        m_MoneyLaebl = attr.m_lstLabel[2];
        m_BarLabel = attr.m_lstLabel[3];
        m_CountBar = attr.m_lstGameObj[3].GetComponent<UIProgressBar>();

        m_OnLineTime = attr.m_lstLabel[4];
        m_AllTime = attr.m_lstLabel[5];

        // itemRoot01 is created once per component and passed with the grid to HideChildren and
        // GetChild when the reward list is rebuilt.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="vData"></param>
    /// <param name="nIndex"></param>
    public void InitItem(Tab_OperationActivityGift vData, int nIndex,int AllTime )
    {
        // All three values are stored before the switch because StartCountDown and the click
        // handlers read them later.
        nOnlineAllTime = AllTime;
        Index = nIndex;
        m_Data = vData;
        //判断item的类型，也是就是达成条件的类型
        switch ((ESignType)vData.Type)
        {
            // Seven-day rows start in the not-claimable look with m_ActivityBtn hidden, so the
            // bound handler can only fire after another call, such as SetDoneBtnTrue, shows the
            // button.
            case ESignType.Type_SevenDay:
                {
                    //横幅没写要出现的条件，我们需要以下条件就可以了
                    m_Limit.text = StrDictionary.GetClientDictionaryString(1662460, vData.Param);
                    m_NoActivityBtn.SetActive(true);
                    m_NoActivityBG.SetActive(true);
                    IsCompleteSprite.SetActive(true);
                    NoCompleteSprite.SetActive(false);
                    m_ActivityBG.SetActive(false);
                    m_ActivityBtn.SetActive(false);
                    //按钮事件绑定
                    UIEventListener.Get(m_ActivityBtn).onClick = SevenDayBtnOnClcik;
                }
                break;
            case ESignType.Type_LevelUp:
                {
                    m_Limit.text = vData.Param.ToString()+Utils.Ji;
                    // LevelUpBtnOnClick looks up table rows numbered 100 plus the list position,
                    // so Index 3 reads row 103 rather than using m_Data.
                    m_CommonId = 100 + Index;
                    UIEventListener.Get(m_ActivityBtn).onClick = LevelUpBtnOnClick;
                    //获取当前角色的等级
                    var PlayerLvl = GameManager.gameManager.PlayerDataPool.AttrData.Level;
                    //不够等级的时候显示当前条件不可领取
                    if (vData.Param > PlayerLvl)
                    {
                        m_NoActivityBtn.SetActive(true);
                        m_NoActivityBG.SetActive(true);
                        IsCompleteSprite.SetActive(true);
                        NoCompleteSprite.SetActive(false);
                        m_ActivityBG.SetActive(false);
                        m_ActivityBtn.SetActive(false);
                    }
                }
                break;
            case ESignType.Type_OnLine:
                {
                    // The online type hides the condition label but still sets its text, and shows
                    // the online time, total time and its own background instead.
                    m_Limit.gameObject.SetActive(false);
                    m_OnLineTime.gameObject.SetActive(true);
                    m_AllTime.gameObject.SetActive(true);
                    m_OnLineBg.SetActive(true);
                    m_Limit.text = StrDictionary.GetClientDictionaryString(2003253, Index + 1);
                    // Param is in seconds and integer division gives whole minutes, so 1800
                    // becomes 30 and 1799 becomes 29.
                    int TotalMinute = m_Data.Param / 60;
                    m_AllTime.text = StrDictionary.GetClientDictionaryString(2003254, TotalMinute);

                    // Both claim buttons start hidden; StartCountDown later decides between the
                    // countdown and the claimable state.
                    m_NoActivityBtn.SetActive(false);
                    m_NoActivityBG.SetActive(true);
                    IsCompleteSprite.SetActive(true);
                    NoCompleteSprite.SetActive(false);
                    m_ActivityBG.SetActive(false);
                    m_ActivityBtn.SetActive(false);
                    UIEventListener.Get(m_ActivityBtn).onClick = OnLineBtnOnClick;
                }
                    break;
            case ESignType.Type_PayGift:
                {
                    IsCompleteSprite.SetActive(false);
                    NoCompleteSprite.SetActive(false);
                    m_Limit.gameObject.SetActive(false);
                    m_MoneyTitle.SetActive(true);
                    m_MoneyLaebl.text = StrDictionary.GetClientDictionaryString(2003255, vData.Param);

                    // Progress is the total recharge from mission data against Param. For example,
                    // 30 of 100 gives a rate of 0.3 and the text 30/100.
                    int nTotal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney);
                    float vRate = (float)nTotal / vData.Param;
                    StringBuilder sb = MyStrBuilder.Get();
                    sb.Append(nTotal);
                    sb.Append("/");
                    sb.Append(vData.Param.ToString());
                    string strText = sb.ToString();
                    MyStrBuilder.Recycle(sb);
                    m_BarLabel.text = strText;
                    // At zero progress the bar's first child is hidden; for any other rate it is
                    // left as it was.
                    if (vRate == 0)
                    {
                        m_CountBar.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    m_CountBar.value = vRate;

                    UIEventListener.Get(m_ActivityBtn).onClick = PayGiftBtnOnClick;

                    // Below the target the no-claim button and background show; at a rate of 1 or
                    // more nothing is toggled here.
                    if (vRate < 1f)
                    {
                        m_NoActivityBtn.SetActive(true);
                        m_NoActivityBG.SetActive(true);
                        m_ActivityBG.SetActive(false);
                        m_ActivityBtn.SetActive(false);
                    }
                }
                break;
            // Mirrors the pay gift but reads the total consumption, uses another string for the
            // amount and binds ConsumeGiftBtnOnClick.
            case ESignType.Type_ConsumeGift:
                {
                    IsCompleteSprite.SetActive(false);
                    NoCompleteSprite.SetActive(false);
                    m_Limit.gameObject.SetActive(false);
                    m_MoneyTitle.SetActive(true);
                    m_MoneyLaebl.text = StrDictionary.GetClientDictionaryString(2003256, vData.Param);

                    int nTotal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalConsumeMoney);
                    float vRate = (float)nTotal / vData.Param;
                    StringBuilder sb = MyStrBuilder.Get();
                    sb.Append(nTotal);
                    sb.Append("/");
                    sb.Append(vData.Param.ToString());
                    string strText = sb.ToString();
                    MyStrBuilder.Recycle(sb);
                    m_BarLabel.text = strText;
                    if (vRate == 0)
                    {
                        m_CountBar.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    m_CountBar.value = vRate;

                    UIEventListener.Get(m_ActivityBtn).onClick = ConsumeGiftBtnOnClick;

                    if (vRate < 1f)
                    {
                        m_NoActivityBtn.SetActive(true);
                        m_NoActivityBG.SetActive(true);
                        m_ActivityBG.SetActive(false);
                        m_ActivityBtn.SetActive(false);
                    }
                }
                break;
        }
        // The reward grid is rebuilt for every type, after the type-specific setup.
        UpdateCommonGiftList(vData);
    }

    public void StartCountDown()
    {
        // Elapsed count compared with this row's threshold: server time over 1000, minus creation
        // time over 10,000,000, minus the EMD_OnlineRewardTime mission value, truncated to int.
        var LastDestPlayTime =(int)( ServerTimeHelper.CurServerTime / 1000 - GameManager.gameManager.PlayerDataPool.CreateTime / 10000000 - GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_OnlineRewardTime));
        int CurTime = m_Data.Param + nOnlineAllTime;
        // Example: Param 600 and nOnlineAllTime 300 give a threshold of 900. An elapsed value of
        // 700 starts the timer with m_FixedTime 200, and 900 or more shows the claim button at
        // once.
        if (LastDestPlayTime < CurTime)
        {
            // An active time button means a countdown is already running, so a repeated call does
            // not register a second timer.
            if (!m_TimeBtn.activeSelf)
            {
                m_FixedTime = m_Data.Param + nOnlineAllTime - LastDestPlayTime;

                m_NoActivityBtn.SetActive(false);
                m_NoActivityBG.SetActive(false);
                IsCompleteSprite.SetActive(false);
                NoCompleteSprite.SetActive(true);
                m_ActivityBG.SetActive(true);
                m_ActivityBtn.SetActive(false);
                m_TimeBtn.SetActive(true);
                // Registers CountDown with the timer and keeps the returned id so CountDown can
                // remove it when time runs out.
                nTimeId = CreateAndAddTimer(0, 1f, -1, false, CountDown);
            }
        }
        else
        {
            m_NoActivityBtn.SetActive(false);
            m_NoActivityBG.SetActive(false);
            IsCompleteSprite.SetActive(false);
            NoCompleteSprite.SetActive(true);
            m_ActivityBG.SetActive(true);
            m_ActivityBtn.SetActive(true);
        }
    }

    /// <summary>
    /// Timer callback: renders m_FixedTime as minutes and seconds on m_TimeLabel, then decrements
    /// it.
    /// </summary>
    void CountDown(object obj)
    {
        // On reaching zero the row becomes claimable, the timer is removed and both red-point
        // events fire so other views can refresh their markers.
        if (m_FixedTime == 0)
        {
            m_NoActivityBtn.SetActive(false);
            m_NoActivityBG.SetActive(false);
            IsCompleteSprite.SetActive(false);
            NoCompleteSprite.SetActive(true);
            m_ActivityBG.SetActive(true);
            m_ActivityBtn.SetActive(true);
            m_TimeBtn.SetActive(false);

            CheckAndRemoveTimer(nTimeId);
            m_FixedTime = 0;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOperationActivityRedPoint, null);
            CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint, null);
        }
        string Time = "";
        // Minutes and seconds are padded to two digits, so 125 gives 02:05 and 600 gives 10:00.
        // Minutes are not capped, so 6000 gives 100:00.
        if (m_FixedTime / 60 > 0)
        {                     
            if (m_FixedTime / 60 < 10)
            {                 
                Time += "0";  
            }                 
            Time += (m_FixedTime / 60).ToString() + ":";
        }
        else
        {
            Time += "00:";
        }

        if (m_FixedTime % 60 > 0)
        {
            if (m_FixedTime % 60 < 10)
            {
                Time += "0";
            }
            Time += (m_FixedTime % 60).ToString();
        }
        else
        {
            Time += "00";
        }

        m_TimeLabel.text = Time;
        m_FixedTime--;
    }

    /// <summary>
    /// 设置是否完成按钮
    /// </summary>
    /// <param name="bFlage">传入是否完成的状态</param>
    /// <param name="IsUpdateCompleteSprite">是否更新两个通用的背景</param>
    public void SetDone(bool bFlage, bool IsUpdateCompleteSprite = false)
    {
        // The done icon is only ever switched on here: once it is active, a false flag leaves it
        // active.
        if (!m_DoneIcon.activeSelf)
        {
            m_DoneIcon.SetActive(bFlage);
        }

        // Whenever the row is done, from this call or an earlier one, both claim buttons hide and
        // the active background shows.
        if (m_DoneIcon.activeSelf)
        {
            m_NoActivityBtn.SetActive(false);
            m_NoActivityBG.SetActive(false);
            m_ActivityBtn.SetActive(false);
            m_ActivityBG.SetActive(true);
            // The two completion backgrounds swap only if one was showing, so pay and consume
            // rows, which hide both, keep neither.
            if (IsCompleteSprite.activeSelf || NoCompleteSprite.activeSelf)
            {
                IsCompleteSprite.SetActive(false);
                NoCompleteSprite.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Forces the claimable look and clears the done icon, undoing what SetDone shows.
    /// </summary>
    public void SetDoneBtnTrue()
    {
        m_NoActivityBtn.SetActive(false);
        m_NoActivityBG.SetActive(false);
        IsCompleteSprite.SetActive(false);
        NoCompleteSprite.SetActive(true);
        m_ActivityBG.SetActive(true);
        m_ActivityBtn.SetActive(true);
        if (m_DoneIcon.activeSelf)
        {
            m_DoneIcon.SetActive(false);
        }
    }

    /// <summary>
    /// Sends claim type 2 with no client-side check; StartCountDown or CountDown shows this button
    /// once the time is reached.
    /// </summary>
    void OnLineBtnOnClick(GameObject vObj)
    {
        CG_RewardType vPKG = new CG_RewardType();
        vPKG.Type = 2;
        vPKG.nParam1 = Index;
        NetworkSystem.Instance.SendMessage(vPKG);
    }

    void PayGiftBtnOnClick(GameObject vObj)
    {
        // The recharge total is read again on click because it may have changed since InitItem.
        // The claim is sent as type 8 only when the total reaches Param; otherwise tip 8705 shows.
        int nTotal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney);
        if (nTotal >= m_Data.Param)
        { 
            CG_RewardType vPKG = new CG_RewardType();
            vPKG.Type = 8;
            vPKG.nParam1 = Index;
            NetworkSystem.Instance.SendMessage(vPKG);                                                 
        }
        else
        {
            MessageTipManager.ShowTips(8705);
        }
    }

    void ConsumeGiftBtnOnClick(GameObject vObj)
    {
        // Same flow as the pay gift, using the consumption total and claim type 9.
        int nTotal = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalConsumeMoney);
        if (nTotal >= m_Data.Param)
        {
            CG_RewardType vPKG = new CG_RewardType();
            vPKG.Type = 9;
            vPKG.nParam1 = Index;
            NetworkSystem.Instance.SendMessage(vPKG);
        }
        else
        {
            MessageTipManager.ShowTips(8705);
        }
    }

    void SevenDayBtnOnClcik(GameObject vObj)
    {
        // Seven-day claims go out as type 5 without a client-side check.
        CG_RewardType vPKG = new CG_RewardType();
        vPKG.Type = 5;
        vPKG.nParam1 = Index;
        NetworkSystem.Instance.SendMessage(vPKG);
    }

    void LevelUpBtnOnClick(GameObject vObj)
    {
        // Reads the row through m_CommonId rather than m_Data, so the check relies on the 100 plus
        // Index numbering; a missing row makes the click do nothing.
        Tab_OperationActivityGift Tab = DataInstance<Tab_OperationActivityGift>.Instance.GetDataById(m_CommonId);
        if (Tab == null)
        {
            return;
        }
        else
        {
            //等级是否满足
            var PlayerLvl = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            // A met level sends claim type 3; otherwise tip 8703 shows.
            if (PlayerLvl >= Tab.Param)
            {
                CG_RewardType vPKG = new CG_RewardType();
                vPKG.Type = 3;
                vPKG.nParam1 = Index;
                NetworkSystem.Instance.SendMessage(vPKG);
            }
            else
            {
                MessageTipManager.ShowTips(8703);
            }
        }
    }

    /// <summary>
    /// 加载item
    /// </summary>
    /// <param name="vData"></param>
    void UpdateCommonGiftList(Tab_OperationActivityGift vData)
    {
       
        // Existing reward nodes are hidden first, then one node per shown reward is taken through
        // GetChild using m_CommonGiftObj as the template.
        NGUITools.HideChildren(m_CommonGrid, itemRoot01, 0);
        //请加受职业的勿删
        List<int> mGiftID = vData.GiftIDList;
        List<int> mGiftNum = vData.GiftNumList;
        // The class-specific reward is chosen by MenPai / 10 - 1, so MenPai 20 reads
        // GiftJobIDList[1]. A value of -1 adds no class reward, and any class reward goes first in
        // the grid.
        int GiftJobId = vData.GiftJobIDList[(GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10) - 1];
        if (GiftJobId != -1)
        {
            GameObject obj = NGUITools.GetChild(m_CommonGrid.gameObject, itemRoot01, m_CommonGiftObj);
            var scipts = this.CheckAndAddComp<SignGiftItem>(obj, true, null);
            scipts.InitItem_Common(GiftJobId, vData.GiftJobNum, true);
            UIEventListener.Get(obj).onClick = CommonGiftBtnOnClick;
        }

        // General rewards follow and are paired with counts by position in GiftNumList; entries of
        // -1 are skipped.
        for (int i = 0; i < mGiftID.Count; i++)
        {
            if (mGiftID[i] != -1)
            {
                GameObject obj = NGUITools.GetChild(m_CommonGrid.gameObject, itemRoot01, m_CommonGiftObj );
                var scipts = this.CheckAndAddComp<SignGiftItem>(obj, true, null);
                scipts.InitItem_Common(mGiftID[i], mGiftNum[i], true);
                UIEventListener.Get(obj).onClick = CommonGiftBtnOnClick;
            }
        }
        // Reposition lays out the grid once all nodes have been added.
        m_CommonGrid.Reposition();
    }
    /// <summary>
    /// Values match the table's Type column through the cast in InitItem, which handles only
    /// SevenDay, LevelUp, OnLine, PayGift and ConsumeGift.
    /// </summary>
    private enum ESignType
    {
        Type_DailySign = -1,    //每日签到
        Type_SevenDay = 0, //七日签到
        Type_LevelUp = 1,  //等级礼包
        Type_OnLine = 2,   //在线礼包
        Type_Lottery = 3,  //抽奖
        Type_FirstPuch = 4,//充值
        Type_Festival = 5, //节日限定
        Type_PayGift = 6,  //充值
        Type_ConsumeGift = 7,//消费
    }
    /// <summary>
    /// 奖励item响应函数
    /// </summary>
    /// <param name="vObj"></param>
    void CommonGiftBtnOnClick(GameObject vObj)
    {
        // Plays a click sound, then builds the reward's item and a root-space position shifted
        // left by half the widget's width and up by half its height.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        var item = this.CheckAndAddComp<SignGiftItem>(vObj, true, null);
        CItem ret = new CItem();
        ret.ItemId = item.ItemId;
        ret.ItemGuid = -1;
        Vector3 vPos = UIRoot.list[0].gameObject.transform.InverseTransformPoint(item.MySelf.transform.position);
        vPos.x -= item.MySelf.GetComponent<UIWidget>().width / 2;
        vPos.y += item.MySelf.GetComponent<UIWidget>().height / 2;
    }

    public bool IsDone()
    {
        // The done state is read from the icon's visibility, which SetDone and SetDoneBtnTrue set.
        return m_DoneIcon.activeSelf;
    }
}
