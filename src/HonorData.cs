/*
 * Holds the client-side copy of the player's achievement and title state, and turns server replies
 * into local updates, UI events and red-dot toggles. Server messages enter through AchieveInit,
 * TitleInit, GetAchvReward and ChangeTitle, which replace or patch AchievementData, TitleList and
 * CurrentTitleId. After each change they fire CEventManager events so panels and red dots refresh.
 * The list getters filter AchievementData through the Tab_AchievementBase table and sort by
 * achievement time. CleanUp must run before the queue and list methods, because it is the only
 * place that creates the queues, the read-flag dictionary and the initial lists.
 */
using System.Collections.Generic;
using System.Linq;
using Games.GlobeDefine;
using Garrevex;

/// <summary>
/// 个人称号成就。
/// </summary>
public class HonorData
{
    /// <summary>
    /// Reused buffer that GetAchvedDic clears and refills on every call, so callers get the same
    /// dictionary instance each time and its contents change on the next call.
    /// </summary>
    private Dictionary<int, WELTATROAchievementUnitData> list = new Dictionary<int, WELTATROAchievementUnitData>();
    /// <summary>
    /// 成就数据
    /// </summary>

    public List<WELTATROAchievementUnitData> AchievementData;

    /// <summary>
    /// Id of the equipped title; 0 means no title, which is what CleanUp sets and what
    /// ChangeHeadInfoTitle treats as an empty name.
    /// </summary>
    public int CurrentTitleId { get; set; }
    public List<WELTATROTitleUnitData> TitleList { get; set; }
    /// <summary>
    /// Written here only by GetAchvReward, which sets it to false once no claimable reward is left.
    /// </summary>
    public bool IsGetNewAchievement { get; set; }

    public bool IsCombatPowerOnShow { get; set; }

    /// <summary>
    /// Reset to -1 by CleanUp; this class never reads it.
    /// </summary>
    public int ToShowAchvId { get; set; }

    //重连成功之前过来的成就推送会放到这里，等重连成功再处理
    public List<int> m_qeueNewAchvBeforeLogin;

    //连续推送成就的队列
    public List<int> m_qeueNewAchvOnPlaying;

    //用户控制队列中角色连续处理推送
    public bool IsOnNotifying { get; set; }

    /// <summary>
    /// Set to true by CleanUp and not read anywhere in this class.
    /// </summary>
    public bool IsFirstTimeRequest { get; set; }

    /// <summary>
    /// 引导时称号的标记
    /// </summary>
    public bool IsSkipThisAchievement { get; set; }

    /// <summary>
    /// Not referenced by any method in this class.
    /// </summary>
    public const int MAX_WARE_TITLE_PROP_COUNT = 4;

    /// <summary>
    /// 玩家最近获取到的[5]位称号
    /// key:titleId
    /// value:是否已读
    /// </summary>
    public Dictionary<int, bool> m_titleReadFlagDict;

    public const int RECENT_SHOW_COUNT = 5;

    /// <summary>
    /// The numeric order matters: the list getters use Status &gt; ACHIEVED_BUT_NOT_DRAW to mean
    /// drawn and &gt;= ACHIEVED_BUT_NOT_DRAW to mean reached, so new states must keep this
    /// ordering.
    /// </summary>
    public enum eAchvState
    {
        UN_ACHIEVED = 0,
        ACHIEVED_BUT_NOT_DRAW = 1,
        ACHIEVED_AND_DRAWN = 2,
    }


    /// <summary>
    /// 聊天窗口频道类型枚举。
    /// </summary>
    public enum eChatChnType
    {
        WORLD,
        CURRENT,
        GUILD,
        TEAM,
    }

    /// <summary>
    /// Cleared by CleanUp and not otherwise read or written in this class.
    /// </summary>
    public bool IsRequestedAchvListOnLogin { get; set; }

    /// <summary>
    /// Tracks the open tab of the main property UI; ChangeTitle and HandleOneNewAchv check it to
    /// decide whether to re-request the title or achievement list.
    /// </summary>
    public GameDefine_Globe.MainProperUITabType MainProperUICurTabIndex;

    /// <summary>
    /// 重置为登陆状态
    /// </summary>
    public void CleanUp()
    {
        // Both queues are created only here, so PushNewAchvBeforeLogin and PushNewAchvOnPlaying
        // would hit a null list if called before the first CleanUp.
        m_qeueNewAchvOnPlaying = new List<int>();
        m_qeueNewAchvBeforeLogin = new List<int>();

        IsOnNotifying = false;
        AchievementData = new List<WELTATROAchievementUnitData>();
        CurrentTitleId = 0;
        TitleList = new List<WELTATROTitleUnitData>();
        IsCombatPowerOnShow = false;
        IsRequestedAchvListOnLogin = false;
        ToShowAchvId = -1;
        IsFirstTimeRequest = true;
        // Replacing the dictionary drops all unread-title flags, so IsHasNewTitle returns false
        // until new entries are added.
        m_titleReadFlagDict = new Dictionary<int, bool>();
        IsSkipThisAchievement = false;
    }

    #region 成就处理
    /// <summary>
    /// 成就初始化
    /// </summary>
    public void AchieveInit(GC_RetAchievement vMsg)
    {
        // Takes the server list as the whole new state, replacing any entries HandleOneNewAchv
        // added locally. The list event fires before the red-dot check so panels see the new data
        // first.
        AchievementData = vMsg.Data;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePanelByAchievementList);

        // --红点控制--
        List<WELTATROAchievementUnitData> resutl = GetAchvedButNotDrawList();
        // The three red dots are lit only when at least one visible, rewarded achievement is
        // reached but unclaimed, the same filter IsNoMoreAchvReward uses. Otherwise only the
        // role-button dot is turned off; the tab and switch-UI dots keep their previous state.
        if (resutl != null && resutl.Count > 0)
        {
            //侧边栏按钮红点
            CEventManager.Instance.FireEvent(EEventType.Event_AchievementTabShowRedPoint, true);
            //更多界面打开按钮
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnSwitchUI, true);
            //人物按钮红点
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnRoleBtn, true, true);
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnRoleBtn, false, true);
        }
    }

    /// <summary>
    /// Linear search by id; returns null when the data has not been loaded or no entry matches.
    /// When ids repeat, the first match wins.
    /// </summary>
    public WELTATROAchievementUnitData GetAchvWELTATRODataById(int achvId)
    {
        if (AchievementData == null)
        {
            return null;
        }

        for (int i = 0; i < AchievementData.Count; i++)
        {
            if (AchievementData[i].Id == achvId)
            {
                return AchievementData[i];
            }
        }

        return null;
    }

    /// <summary>
    /// 是否已领取完奖励
    /// </summary>
    /// <returns></returns>
    public bool IsNoMoreAchvReward()
    {
        // Returns false as soon as one entry passes the same filter as GetAchvedButNotDrawList:
        // config found, ShowAtClient, ClassID not -1, status ACHIEVED_BUT_NOT_DRAW, and a first
        // bonus id other than -1. An empty list returns true. AchievementData must be non-null
        // here.
        Tab_AchievementBase config = null;
        for (int i = 0; i < AchievementData.Count; i++)
        {
            config = DataInstance<Tab_AchievementBase>.Instance.GetDataById(AchievementData[i].Id);

            if (config == null 
                    || !config.ShowAtClient 
                    || config.ClassID == -1 
                        || AchievementData[i].Status != (int)eAchvState.ACHIEVED_BUT_NOT_DRAW 
                            || config.BonusIDList[0] == -1)
            {
                continue;
            }
            return false;//只要有一个已达成未领取
        }
        return true;
    }

    /// <summary>
    /// 领取成就奖励
    /// </summary>
    public void GetAchvReward(GC_RetAchievementAward vMsg)
    {
        // Result 1 is the only success value handled; any other value shows the failure tip and
        // leaves the data unchanged.
        if (vMsg.Result == 1)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ECommonSoundType.FetchAchvReward);

            WELTATROAchievementUnitData data = GetAchvWELTATRODataById(vMsg.Id);
            if (data != null)
            {
                // Marks the entry claimed locally without waiting for a new list, so the
                // IsNoMoreAchvReward check below already sees it as drawn.
                data.Status = (int)eAchvState.ACHIEVED_AND_DRAWN;
            }

            Tab_AchievementBase tableData = DataInstance<Tab_AchievementBase>.Instance.GetDataById(vMsg.Id);
            if (tableData != null)
            {
                ShowHonorTips(tableData);
            }

            // The red dots are cleared only when this claim was the last pending reward; with
            // other rewards still pending they stay lit.
            if (IsNoMoreAchvReward())
            {
                //屏蔽没有数据
                GameManager.gameManager.PlayerDataPool.HonorData.IsGetNewAchievement = false;
                CEventManager.Instance.FireEvent(EEventType.Event_AchievementTabShowRedPoint, false);
                CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnSwitchUI, false);
                CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnRoleBtn, false, true);
            }
        }
        else
        {
            MessageTipManager.ShowTips(MessageTipManager.TIPS_ID.ID_GOT_ACHV_REWARD_FAILED);
        }
    }

    /// <summary>
    /// 领取成就后显示的横幅提示
    /// </summary>
    /// <param name="vAchievementBase"></param>
    private void ShowHonorTips(Tab_AchievementBase vAchievementBase)
    {
        // Walks every bonus id of the achievement and shows one banner for each title or pose
        // bonus found in its table. Bonuses of any other item class show nothing.
        if (vAchievementBase == null)
        {
            return;
        }

        //遍历格子中的不同类信息然后创建不一样的tips模板
        int nBonusCnt = vAchievementBase.BonusIDList.Count;
        for (int i = 0; i < nBonusCnt; ++i)
        {
            // Integer division by 10000000 drops the lowest seven digits, so the item class comes
            // from the id's leading digits.
            EItemClass eBonusType = (EItemClass)(vAchievementBase.BonusIDList[i] / 10000000);
            switch (eBonusType)
            {
                case EItemClass.EItem_Title:
                    {
                        Tab_TitleBase daTitle = DataInstance<Tab_TitleBase>.Instance.GetDataById(vAchievementBase.BonusIDList[i]);
                        if (null == daTitle)
                        {
                            // Inside the switch, continue moves on to the next bonus id, skipping
                            // the banner for a title id missing from the title table.
                            continue;
                        }

                        MessageTipManager.ShowTips(MessageTipManager.TIPS_ID.ID_GOT_ACHV_TITLE, daTitle.Name);
                    }
                    break;
                case EItemClass.EItem_Pose://成就奖励只有动作、称号是虚拟的
                    {
                        Tab_PoseBase daPose = DataInstance<Tab_PoseBase>.Instance.GetDataById(vAchievementBase.BonusIDList[i]);
                        if (null != daPose)
                        {
                            MessageTipManager.ShowTips(MessageTipManager.TIPS_ID.ID_GOT_ACHV_POSE, daPose.Name);
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }
    #endregion

    #region 称号处理
    /// <summary>
    /// Linear search of TitleList by id, returning null when the player does not own the title;
    /// TitleList must be non-null, which CleanUp ensures.
    /// </summary>
    public WELTATROTitleUnitData GetTitleWELTATROData(int titleId)
    {
        for (int i = 0; i < TitleList.Count; i++)
        {
            if (TitleList[i].Id == titleId)
            {
                return TitleList[i];
            }
        }
        return null;
    }


    /// <summary>
    /// 称号函数
    /// </summary>
    public void TitleInit(GC_RetTitle vMsg)
    {
        // Type 0 is a full refresh that replaces TitleList and the equipped id. Any other type
        // patches one title: the first element of Data replaces every TitleList entry with the
        // same id. Data must then hold at least one element, and a title not already in the list
        // is not added.
        if (vMsg.Type == 0)
        {
            TitleList = vMsg.Data;
            CurrentTitleId = vMsg.CurTitle;
        }
        else
        {
            for (int i = 0; i < TitleList.Count; i++)
            {
                if (TitleList[i].Id == vMsg.Data[0].Id)
                {
                    TitleList[i] = vMsg.Data[0];
                }
            }
        }

        // Only the side effect on the head display is used; the returned name is not used here.
        string sNewName = ChangeHeadInfoTitle(CurrentTitleId);//修仙界以外显示称号

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainTitlePanel);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateWareTitleByNewList_1);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateWareTitleByNewList_2);

        // --红点控制--
        if (IsHasNewTitle())
        {
            CEventManager.Instance.FireEvent(EEventType.Event_TitleTabShowRedPoint, true);
            //称号tab上的按钮红点
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateTitleRedPoint, IsHasNewTitle());
            //主界面更多按钮上的红点
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnRoleBtn, false, true);
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_TitleTabShowRedPoint, false);
        }

        // Fires on every TitleInit, whatever the result of the red-dot check.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTitleBtnRedPoint);
    }

    //修仙界以外显示称号
    private string ChangeHeadInfoTitle(int titleId)
    {
        // Returns the display name for titleId and pushes it with its quality to the main player's
        // head info. Id 0 or a title missing from the table yields an empty name, a null table row
        // and the default quality of 1.
        string strNew = "";

        Tab_TitleBase tableData = null;
        int quality = 1;

        if (GameManager.gameManager.PlayerDataPool != null)//称号不但获得属性、切装备会变化角色面板，还有其他显示需要变化
        {
            if (titleId != 0)
            { if (130000001 == titleId)
               {
                    tableData = DataInstance<Tab_TitleBase>.Instance.GetDataById(130000001);
                    if (null != tableData)
                    {
                        quality = tableData.Quality;
                    }

                    int iGuildPosition = GameManager.gameManager.PlayerDataPool.GuildPosition;
                    string guildName = GameManager.gameManager.PlayerDataPool.GuildName;

                    if (!string.IsNullOrEmpty(guildName))
                        strNew = GameManager.gameManager.PlayerDataPool.HonorData.MakeGuildTitleName(guildName, iGuildPosition);
                }
                else
                {
                    tableData = DataInstance<Tab_TitleBase>.Instance.GetDataById(titleId);
                    if (tableData != null)
                    {
                        strNew = tableData.Name;
                        quality = tableData.Quality;
                    }
                }  
            }
        }

        // The head info update is skipped when the main player or its head info is missing, but
        // the computed name is still returned.
        if (Singleton<ObjManager>.GetInstance().MainPlayer != null && Singleton<ObjManager>.GetInstance().MainPlayer.m_playerHeadInfo != null)
        {
            PlayerData playerDataPoll = GameManager.gameManager.PlayerDataPool;
            Singleton<ObjManager>.GetInstance().MainPlayer.m_playerHeadInfo.UpdateTitle(tableData, strNew, quality);
            // UpdateGuildName's result is passed on to UpdatePartner, so the partner line is laid
            // out based on whether the guild line is shown.
            bool IsShowGuild = Singleton<ObjManager>.GetInstance().MainPlayer.m_playerHeadInfo.UpdateGuildName(playerDataPoll.GuildName,
                playerDataPoll.GuildPosition, playerDataPoll.MainPlayerBaseAttr.ServerName, playerDataPoll.MainPlayerBaseAttr.IsInOtherWorld);

            // A PartnerGuid above 0 means a partner is set. The suffix appended to the partner's
            // name is one of two client dictionary strings, chosen by whether Sex equals 1.
            if (GameManager.gameManager.PlayerDataPool.PartnerGuid > 0)
            {
                string strPartner = "";
                if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
                {
                    strPartner = GameManager.gameManager.PlayerDataPool.PartnerName + StrDictionary.GetClientDictionaryString(2003239);
                }
                else
                {
                    strPartner = GameManager.gameManager.PlayerDataPool.PartnerName + StrDictionary.GetClientDictionaryString(2003240);
                }
                Singleton<ObjManager>.GetInstance().MainPlayer.m_playerHeadInfo.UpdatePartner(strPartner, IsShowGuild);
            }
            else
            {
                Singleton<ObjManager>.GetInstance().MainPlayer.m_playerHeadInfo.ClearPartner();
            }
        }
        return strNew;
    }

    /// @biref 变更称号
    public void ChangeTitle(GC_RetChangeTitle vMsg)
    {
        // Only Result 1 applies the change; CurrentTitleId is updated before ChangeHeadInfoTitle
        // so the head display uses the new id.
        if (vMsg.Result == 1)
        {
            CurrentTitleId = vMsg.Id;
            string resultText = ChangeHeadInfoTitle(CurrentTitleId);

            // Removing the title (id 0) always shows the no-title tip. Otherwise the changed-title
            // tip shows only when a non-empty name came back, so an unknown title id changes
            // silently.
            if (vMsg.Id == 0)//称号id为0，显示没有称号
            {
                MessageTipManager.ShowTips(MessageTipManager.TIPS_ID.ID_ID_0_SHOW_NO_TITLE);
            }
            else if (!string.IsNullOrEmpty(resultText))
            {
                MessageTipManager.ShowTips(MessageTipManager.TIPS_ID.ID_SHOW_CHANGED_TITLE, resultText);
            }

            CEventManager.Instance.FireEvent(EEventType.Event_UpdateWareTitle_1);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateWareTitle_2);

            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainTitlePanel);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdatePlayerShowTitleSprite);

            // After unequipping while the property UI is open on the title tab, the full title
            // list is requested again so that tab shows fresh data.
            if (vMsg.Id == 0 
                     && MainProperUICurTabIndex == GameDefine_Globe.MainProperUITabType.TitleTab 
                        && null != UIManager.GetUIByUIInfo(eUIID.MainPersonProperty))
            {
                RequestTitleList();
            }
        }
        else
        {
            MessageTipManager.ShowTips(MessageTipManager.TIPS_ID.ID_CHANGE_TITLE_FAILED);
        }
    }


    #endregion 称号相关代码结束

    /// @biref 请求已获得成就
    public void RequestAchievementList()
    {
        // Type 0 is sent as the request type; the reply is expected back through AchieveInit.
        CG_RequestAchievement SendData = new CG_RequestAchievement();
        SendData.Type = 0;
        NetworkSystem.Instance.SendMessage(SendData);
    }


    /// <summary>
    /// Keeps entries that have a config row, are shown at the client, have ClassID other than -1,
    /// have status ACHIEVED_BUT_NOT_DRAW and whose first bonus id is not -1. The result is sorted
    /// newest first by AchieveTime, with ties broken by higher Id. BonusIDList must have at least
    /// one element for every visible config.
    /// </summary>
    public List<WELTATROAchievementUnitData> GetAchvedButNotDrawList()
    {
        List<WELTATROAchievementUnitData> resutl = new List<WELTATROAchievementUnitData>();
        WELTATROAchievementUnitData tabAchv;
        Tab_AchievementBase config = null;

        for (int i = 0; i < AchievementData.Count; i++)
        {
            tabAchv = AchievementData[i];
            config = DataInstance<Tab_AchievementBase>.Instance.GetDataById(tabAchv.Id);

            if (config == null || !config.ShowAtClient || config.ClassID == -1)
            {
                continue;
            }


            if (tabAchv.Status != (int)eAchvState.ACHIEVED_BUT_NOT_DRAW)
            {
                continue;
            }

            if (config.BonusIDList[0] == -1)//非奖励成就
            {
                continue;
            }

            resutl.Add(tabAchv);
        }
        // Both keys descend: entries at times 20 and 10 come out 20 then 10, and two entries with
        // equal time come out in order of higher Id first.
        resutl = resutl.OrderByDescending(item => item.AchieveTime)
             .ThenByDescending(item => item.Id).ToList();
        return resutl;
    }

    //个人成就界面 称号 优先显示已成就未领取奖励的第一条成就 加上最近获得的五条
    public List<WELTATROAchievementUnitData> GetAchvedListButNotDrawFirst()
    {
        List<WELTATROAchievementUnitData> resutl = new List<WELTATROAchievementUnitData>();
        WELTATROAchievementUnitData tabAchv;
        Tab_AchievementBase config = null;

        for (int i = 0; i < AchievementData.Count; i++)
        {
            tabAchv = AchievementData[i];
            config = DataInstance<Tab_AchievementBase>.Instance.GetDataById(tabAchv.Id);

            if (config == null || !config.ShowAtClient || config.ClassID == -1)
            {
                continue;
            }

            if (tabAchv.Status == (int)eAchvState.ACHIEVED_BUT_NOT_DRAW)
            {
                resutl.Add(tabAchv);
            }
        }//结束先将所有已成就未领取的放到列表

        // Example: with 2 unclaimed entries, 5 - 2 = 3 claimed entries are appended. With 5 or
        // more unclaimed entries the count is 0 or negative, so none are appended.
        int showOtherAchvedCnt = 5 - resutl.Count;//5条显示多的是因为需要一条已成就未领取的

        List<WELTATROAchievementUnitData> allEarnedList = new List<WELTATROAchievementUnitData>();
        List<WELTATROAchievementUnitData> firstP = new List<WELTATROAchievementUnitData>();
        int firstPcnt = 0;

        for (int i = 0; i < AchievementData.Count; i++)
        {
            tabAchv = AchievementData[i];
            config = DataInstance<Tab_AchievementBase>.Instance.GetDataById(tabAchv.Id);

            if (config == null || !config.ShowAtClient || config.ClassID == -1)
            {
                continue;
            }

            // Status greater than ACHIEVED_BUT_NOT_DRAW selects only ACHIEVED_AND_DRAWN entries,
            // so the unclaimed ones already collected are not added twice.
            if (tabAchv.Status > (int)eAchvState.ACHIEVED_BUT_NOT_DRAW)
            {
                allEarnedList.Add(tabAchv);
            }
        }

        allEarnedList = allEarnedList.OrderByDescending(item => item.AchieveTime)
             .ThenByDescending(item => item.Id).ToList();

        for (int i = 0; i < allEarnedList.Count; i++)
        {
            // The post-increment compares the old count, so exactly showOtherAchvedCnt of the
            // newest claimed entries are taken when enough exist.
            if (firstPcnt++ < showOtherAchvedCnt)
            {
                firstP.Add(allEarnedList[i]);
            }
        }
        // The unclaimed part is sorted by the same newest-first key before the claimed part is
        // appended, so each part is ordered on its own.
        resutl = resutl.OrderByDescending(item => item.AchieveTime)
             .ThenByDescending(item => item.Id).ToList();
        resutl.AddRange(firstP);
        allEarnedList = null;
        firstP = null;
        return resutl;
    }

    //个人成就界面 称号 已成就未领取或领取过的列表
    public List<WELTATROAchievementUnitData> GetAchvedList()
    {
        List<WELTATROAchievementUnitData> result = new List<WELTATROAchievementUnitData>();
        WELTATROAchievementUnitData tabAchv;
        Tab_AchievementBase config = null;

        for (int i = 0; i < AchievementData.Count; i++)
        {
            tabAchv = AchievementData[i];
            config = DataInstance<Tab_AchievementBase>.Instance.GetDataById(tabAchv.Id);

            if (config == null || !config.ShowAtClient || config.ClassID == -1)
            {
                continue;
            }

            if (tabAchv.Status >= (int)eAchvState.ACHIEVED_BUT_NOT_DRAW)
            {
                result.Add(tabAchv);
            }
        }

        List<WELTATROAchievementUnitData> otherEarnedList = new List<WELTATROAchievementUnitData>();

        result = result.OrderByDescending(item => item.AchieveTime)
             .ThenByDescending(item => item.Id).ToList();
        return result;
    }

    /// <summary>
    /// Maps config ID to entry for every reached entry that has a table row. Unlike the other
    /// getters it does not filter on ShowAtClient or ClassID. Dictionary.Add throws on a repeated
    /// key, so config IDs must be unique within AchievementData.
    /// </summary>
    public Dictionary<int, WELTATROAchievementUnitData> GetAchvedDic()
    {
        list.Clear();
        WELTATROAchievementUnitData tabAchv;
        Tab_AchievementBase config = null;

        for (int i = 0; i < AchievementData.Count; i++)
        {
            tabAchv = AchievementData[i];
            config = DataInstance<Tab_AchievementBase>.Instance.GetDataById(tabAchv.Id);

            if (config == null)
            {
                continue;
            }

            if (tabAchv.Status >= (int)eAchvState.ACHIEVED_BUT_NOT_DRAW)
            {
                list.Add(config.ID, tabAchv);
            }
        }
        return list;
    }

    /// <summary>
    /// Returns the visible entries still at UN_ACHIEVED, in the same order as AchievementData, with
    /// no sorting.
    /// </summary>
    public List<WELTATROAchievementUnitData> GetUnAchievedList()
    {
        List<WELTATROAchievementUnitData> resutl = new List<WELTATROAchievementUnitData>();
        WELTATROAchievementUnitData tabAchv;
        Tab_AchievementBase config = null;

        for (int i = 0; i < AchievementData.Count; i++)
        {
            tabAchv = AchievementData[i];
            config = DataInstance<Tab_AchievementBase>.Instance.GetDataById(tabAchv.Id);

            if (config == null || !config.ShowAtClient || config.ClassID == -1)
            {
                continue;
            }


            if (tabAchv.Status != (int)eAchvState.UN_ACHIEVED)
            {
                continue;
            }


            resutl.Add(tabAchv);
        }
        return resutl;
    }

    /// @biref 请求称号列表
    public void RequestTitleList()
    {
        // Type 0 is sent as the request type; the reply comes back through TitleInit.
        CG_RequestTitle SendData = new CG_RequestTitle();
        SendData.Type = 0;
        NetworkSystem.Instance.SendMessage(SendData);
    }

    /// <summary>
    /// Joins the guild name, a dot separator and the permission-table name for the position. For
    /// example, guild "A" with a position whose row is named "B" gives "A•B". A position missing
    /// from the table uses a client dictionary string instead of the position name.
    /// </summary>
    public string MakeGuildTitleName(string guilName, int position)
    {
        string gName = guilName + "•";
        Tab_GuildPermission tabPermission = DataInstance<Tab_GuildPermission>.Instance.GetDataById(position);
        if (null != tabPermission)
        {
            gName += tabPermission.Name;
        }
        else
        {
            gName += StrDictionary.GetClientDictionaryString(1662020);
        }
        return gName;
    }

    /// <summary>
    /// Refreshes the guild and partner lines on the main player's head info without touching the
    /// title. It follows the same steps as the end of ChangeHeadInfoTitle and is skipped when the
    /// main player or its head info is missing.
    /// </summary>
    public void UpdateGuildTile()
    {
        string guilName = GameManager.gameManager.PlayerDataPool.GuildName;
        int position = GameManager.gameManager.PlayerDataPool.GuildPosition;

        if (Singleton<ObjManager>.GetInstance().MainPlayer != null && Singleton<ObjManager>.GetInstance().MainPlayer.m_playerHeadInfo != null)
        {
            BaseAttr baseAttr = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr;
            bool IsShowGuild = Singleton<ObjManager>.GetInstance().MainPlayer.m_playerHeadInfo.UpdateGuildName(guilName, position, baseAttr.ServerName, baseAttr.IsInOtherWorld);

            if (GameManager.gameManager.PlayerDataPool.PartnerGuid > 0)
            {
                string strPartner = "";
                if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
                {
                    strPartner = GameManager.gameManager.PlayerDataPool.PartnerName + StrDictionary.GetClientDictionaryString(2003239);//妻子
                }
                else
                {
                    strPartner = GameManager.gameManager.PlayerDataPool.PartnerName + StrDictionary.GetClientDictionaryString(2003240);//夫君
                }
                Singleton<ObjManager>.GetInstance().MainPlayer.m_playerHeadInfo.UpdatePartner(strPartner, IsShowGuild);
            }
            else
            {
                Singleton<ObjManager>.GetInstance().MainPlayer.m_playerHeadInfo.ClearPartner();
            }
        }
    }


    /// <summary>
    /// Records one newly reached achievement locally and triggers the notice flow. Ids missing from
    /// the achievement table are ignored. An existing entry is updated in place; otherwise a new
    /// entry is appended with progress set to the goal and status ACHIEVED_BUT_NOT_DRAW.
    /// </summary>
    public void HandleOneNewAchv(int nNewAchvId)
    {
        Tab_AchievementBase daAchv = DataInstance<Tab_AchievementBase>.Instance.GetDataById(nNewAchvId);

        if (null == daAchv)
        {
            return;
        }

        WELTATROAchievementUnitData achved = AchievementData.Find((WELTATROAchievementUnitData a) => { return a.Id == nNewAchvId; });

        if (null == achved)
        {
            achved = new WELTATROAchievementUnitData();
            achved.Id = nNewAchvId;
            achved.Progress = daAchv.GoalNum;
            achved.Status = (int)eAchvState.ACHIEVED_BUT_NOT_DRAW;

            AchievementData.Add(achved);
        }
        else
        {
            achved.Progress = daAchv.GoalNum;
            achved.Status = (int)eAchvState.ACHIEVED_BUT_NOT_DRAW;
        }

        // These two events fire even for achievements hidden from the client, because they come
        // before the ShowAtClient return below.
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);

        //刷新继承
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateInheritEnterState);

        if (!daAchv.ShowAtClient)
        {
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ECommonSoundType.NewAchievement);

        if (GameManager.gameManager.PlayerDataPool != null)//加入本次需要弹出的成就队列
        {
            // Queues the id for the popup flow through the global HonorData, which opens the tips
            // UI or continues one already running.
            GameManager.gameManager.PlayerDataPool.HonorData.PushNewAchvOnPlaying(nNewAchvId);
        }

        // Uses the same filter as GetAchvedButNotDrawList, so red dots light only for achievements
        // that carry a reward.
        if (null != daAchv && daAchv.ShowAtClient && daAchv.ClassID != -1 && daAchv.BonusIDList[0] != -1)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_AchievementTabShowRedPoint, true);
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnSwitchUI, true);
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnRoleBtn, true, true);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_CheckAchvPanelHints);

        //请求成就列表
        if (null != UIManager.GetUIByUIInfo(eUIID.MainPersonProperty) && null != GameManager.gameManager && null != GameManager.gameManager.PlayerDataPool &&

            GameManager.gameManager.PlayerDataPool.HonorData.MainProperUICurTabIndex == GameDefine_Globe.MainProperUITabType.AchievementTab)
        {
            Tab_AchievementBase achvConfig = DataInstance<Tab_AchievementBase>.Instance.GetDataById(nNewAchvId);
            if (null != achvConfig && achvConfig.SubClassID == (int)EAchievementType.EAchievementType_CareerPath)
            {
                GameManager.gameManager.PlayerDataPool.HonorData.RequestAchievementList();
            }
        }
    }



    /// <summary>
    /// Holds ids that arrive before login completes; PopAllNewAchvsAfterLogin replays them later.
    /// Needs CleanUp to have created the list.
    /// </summary>
    public void PushNewAchvBeforeLogin(int nAchvId)
    {
        m_qeueNewAchvBeforeLogin.Add(nAchvId);
    }

    public void PopAllNewAchvsAfterLogin()
    {
        // The count is read once before the loop, and the queue is cleared only after every id is
        // handled. HandleOneNewAchv does not add to this queue, so nothing is lost or replayed
        // twice within one pass.
        int cnt = m_qeueNewAchvBeforeLogin.Count;

        if (cnt == 0)
        {
            return;
        }

        for (int i = 0; i < cnt; ++i)
        {
            HandleOneNewAchv(m_qeueNewAchvBeforeLogin[i]);
        }

        m_qeueNewAchvBeforeLogin.Clear();
    }

    /// <summary>
    /// The id is always queued first. If no notice is running, the AchvTips UI is opened and the
    /// continue event is sent from its load callback after a short delay; otherwise the continue
    /// event fires at once so the running notice picks up the new id. IsOnNotifying is only reset,
    /// in CleanUp, within this class.
    /// </summary>
    public void PushNewAchvOnPlaying(int achvId)
    {
        m_qeueNewAchvOnPlaying.Add(achvId);

        if (!IsOnNotifying)
        {
            UIManager.ShowUI(eUIID.AchvTips, (bSync, vParams) =>
            {
                StartCoroutineManager.inst.StartCoroutine(delayCall());
            });
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ContinueShowNewAchv);
        }
    }

    System.Collections.IEnumerator delayCall()
    {
        // WaitForSeconds uses Unity's scaled time, so the continue event is held back 0.1 seconds
        // after the tips UI callback runs.
        yield return new UnityEngine.WaitForSeconds(0.1f);
        CEventManager.Instance.FireEvent(EEventType.Event_ContinueShowNewAchv);
    }



    /// <summary>
    /// True while any queued id remains; this class only adds to the queue and recreates it in
    /// CleanUp.
    /// </summary>
    public bool IsShouldNotifyNewAchv()
    {
        return m_qeueNewAchvOnPlaying.Count > 0;
    }

    /// <summary>
    /// True when any title in the read-flag dictionary is still marked unread (false); an empty
    /// dictionary gives false.
    /// </summary>
    public bool IsHasNewTitle()
    {
        foreach (int tId in m_titleReadFlagDict.Keys)
        {
            if (m_titleReadFlagDict[tId] == false)
            {
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// Removes at most one read-flag entry per call: the first key, in dictionary order, whose
    /// title is no longer in TitleList. The key is saved and removed after the loop, because
    /// removing during the foreach would invalidate the enumerator. Keys of 0 or below are never
    /// removed.
    /// </summary>
    public void DeleteReadFlagTitle()
    {
        bool flag = false;
        int titleId = -1;
        foreach (int tId in m_titleReadFlagDict.Keys)
        {
            for (int i = 0; i < TitleList.Count; i++)
            {
                if (tId == TitleList[i].Id)
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                titleId = tId;
                break;
            }
            else
            {
                flag = false;
            }
        }
        if (titleId > 0)
        {
            m_titleReadFlagDict.Remove(titleId);
        }
    }

    /// <summary>
    /// Returns the owned title's level, or 1 when the title is not in TitleList, so unowned titles
    /// read as level 1.
    /// </summary>
    public int GetCurrentLevel(int tabId)
    {
        for (int i = 0; i < TitleList.Count; i++)
        {
            if (TitleList[i].Id == tabId)
            {
                return TitleList[i].Level;
            }
        }
        return 1;
    }

    /// <summary>
    /// Linear search of TitleList; TitleList must be non-null, which CleanUp ensures.
    /// </summary>
    public bool HasOwnTitle(int tabId)
    {
        for (int i = 0; i < TitleList.Count; i++)
        {
            if (TitleList[i].Id == tabId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns true when the backpack holds at least one item whose data id appears in any title
    /// class's TitleIDList, skipping -1 placeholders. The break exits only the inner loop, but once
    /// the flag is true it stays true, so the result is correct.
    /// </summary>
    public bool CanActiviatOrLvUp()
    {
        bool flag = false;
        List<Tab_TitleClass> listData = DataInstance<Tab_TitleClass>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            for (int j = 0; j < listData[i].TitleIDList.Count; j++)
            {
                if (listData[i].TitleIDList[j] != -1 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(listData[i].TitleIDList[j]) > 0)
                {
                    flag = true;
                    break;
                }
            }
        }
        return flag;
    }
}
