/*
 * Drives an entry button for a timed sale. Its root is shown only in City or Map scenes when
 * CheckEnterCondition passes; while shown, a countdown to the EMD_SeckillExpiry time is drawn, and
 * a red point marks gift rows whose award bit is still clear. Awake runs InitVariables,
 * InitInspector, OnEnable and Start in that order, so events are registered before the first
 * refresh. Item-add and mission-change events only stamp nextUpdateTime or nextUpdateTime2; Update
 * then runs the real refresh once, so a burst of events costs a single check. OnDestroy
 * unregisters through OnDisable.
 */
using System;
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

public class XianShiMiaoSha2Enter : ComponentBase
{
    private GameObject m_Root;
    
    private GameObject m_EffectRoot;
    private UILabel m_TipsLeftTime;
    private GameObject m_TipsTip;
    private GameObject m_redPoint;
    
    // 隐藏/显示入口
    private bool m_ShowTips = false;
    /// <summary>
    /// Time.time at which the countdown may next be redrawn; starting at zero, the first Update
    /// draws it, and later draws are spaced 0.1 seconds apart.
    /// </summary>
    private float nextSetTime;
    /// <summary>
    /// Set by SetTimeInfo after the end time has passed: true when at least one gift row still
    /// qualifies, which keeps the root visible.
    /// </summary>
    private bool isShow;
    
    // 优化更新频率
    private float nextUpdateTime = -1f;
    /// <summary>
    /// Works like nextUpdateTime, but for the red point: -1 means nothing is pending, and a stamped
    /// Time.time makes a later Update call RealCheckRedPoint. Update needs Time.time to be strictly
    /// greater than the stamp, so the work never runs within the same Time.time it was stamped at.
    /// </summary>
    private float nextUpdateTime2 = -1f;

    void InitVariables()
    {
        m_ShowTips = false;
        
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }
    void InitInspector()
    {
        var _attrList = GetAttrList();
        var _gameObjectList = _attrList.m_lstGameObj;
        var _buttonList = _attrList.m_lstUIButton;

        m_Root = _gameObjectList[0];

        m_EffectRoot = _gameObjectList[2];
        EffectManager.Instance.CreateEffect(6008, m_EffectRoot);

        m_TipsLeftTime = _gameObjectList[3].GetComponent<UILabel>();
        m_TipsTip = _gameObjectList[4];
        m_TipsTip.SetActive(false);
        m_redPoint = _gameObjectList[5];
        m_redPoint.SetActive(false);

        _buttonList[0].onClick.Add(new EventDelegate(OnOpenBtnClick));

    }
    
    public override void Awake()
    {
        InitVariables();
        InitInspector();
        OnEnable();
        Start();
    }
    void Start()
    {
        OnShow();
    }
    public override void OnEnable()
    {
        // LoadingBegin and UpdateYuanBao bind the parameterless UpdateEnterInfo, which refreshes
        // at once. AddItem binds the CItem overload, which only defers the refresh. Each
        // registration is matched in OnDisable.
        CEventManager.Instance.RegisterEvent(EEventType.Event_LoadingBegin, UpdateEnterInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateYuanBao, UpdateEnterInfo);
        CEventManager.Instance.RegisterEvent<CItem>(EEventType.Event_AddItem, UpdateEnterInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_MissionChange, CheckRedPoint);
    }

    public override void Update()
    {
        if (Time.time > nextSetTime)
        {
             SetTimeInfo();
            nextSetTime = Time.time + 0.1f;
        }

        // A positive stamp means a refresh is pending; the Real methods reset it to -1 before
        // doing their work.
        if (nextUpdateTime > 0f && Time.time > nextUpdateTime)
        {
           RealUpdateEnterInfo();
        }
        
        if (nextUpdateTime2 > 0f && Time.time > nextUpdateTime2)
        {
            RealCheckRedPoint();

        }
        
    }
    

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_LoadingBegin, UpdateEnterInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateYuanBao, UpdateEnterInfo);
        CEventManager.Instance.UnRegisterEvent<CItem>(EEventType.Event_AddItem, UpdateEnterInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MissionChange, CheckRedPoint);

    }
    
    void Dispose()
    {
       

    }

    public override void OnDestroy()
    {
        Dispose();
        OnDisable();
    }
    
    public void OnShow()
    {
        UpdateEnterInfo();
    }
    public void OnHide()
    {
    }

    
    void SetTimeInfo()
    {
        // Runs only while the entry is shown by condition. Once the end time passes this flag is
        // cleared, so the expired branch runs once and later calls do nothing until an enter
        // refresh sets the flag again.
        if (m_ShowTips)
        {
            DateTime endTime = Garrevex.TimeCheckHelp.GetTime(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_SeckillExpiry));
            DateTime serverTime = ServerTimeHelper.GetCurDateTime();
            // After the end, the entry stays only if some gift row has a positive value in the
            // mission data named by its RMB row's MDId while its MDIndex bit in
            // EMD_ChongJiGiftAward is zero. For MDIndex 2 the mask is 1 << 2 = 4, so an award
            // value of 5 (binary 101) has the bit set and that row does not qualify.
            if (serverTime > endTime)
            {
                m_ShowTips = false;

                isShow = false;
                for (int i = 0; i < Tab_ChongJiGift.Instance.ListData.Count; i++)
                {
                    if (Tab_ChongJiGift.Instance.ListData[i].RmbId > 0)
                    {
                        Tab_RMB rmb = Tab_RMB.Instance.GetDataById(Tab_ChongJiGift.Instance.ListData[i].RmbId);
                        if (rmb != null)
                        {
                            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmb.MDId)>0 && (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChongJiGiftAward) & (1 << Tab_ChongJiGift.Instance.ListData[i].MDIndex)) == 0)
                            {
                                isShow = true;
                                // The loop does not stop at a match; each qualifying row sets the
                                // same label.
                                UIManager.SetLabel(m_TipsLeftTime, StrDictionary.GetClientDictionaryString(30001203));
                            }
                        }
                    }
                }

                if (!isShow)
                {
                    m_Root.SetActive(false);
                    return;
                }
            }
            else
            {
                // With 1 h 5 min 7.345 s left, this builds "[F93F4C]1:05:07.34". The hour part is
                // skipped when Hours is zero, and dividing milliseconds by 10 gives hundredths, so
                // 345 becomes 34.
                TimeSpan actTime = endTime - serverTime;
                StringBuilder sb = MyStrBuilder.Get();
                sb.Append("[F93F4C]");
                if (actTime.Hours != 0)
                {
                    sb.Append(actTime.Hours);
                    sb.Append(":");
                }
                sb.Append(actTime.Minutes.ToString("D2"));
                sb.Append(":");
                sb.Append(actTime.Seconds.ToString("D2"));
                sb.Append(".");
                sb.Append((actTime.Milliseconds / 10).ToString("D2"));
                string strTime = sb.ToString();
                MyStrBuilder.Recycle(sb);

                UIManager.SetLabel(m_TipsLeftTime, strTime);
            }
        }
    }

    /// <summary>
    /// Fails when function row 607 is missing or its bit is not set in FunctionOpen. Before the
    /// EMD_SeckillExpiry time, it passes unless some gift row already has both a positive MDId
    /// value and its award bit set. For up to two days after that time, it passes only while some
    /// row has a positive value with the bit still clear. Later, it always fails.
    /// </summary>
    public static bool CheckEnterCondition()
    {
        Tab_FunctionBase pFunctionData = Tab_FunctionBase.Instance.GetDataById(607);
        if (pFunctionData == null)
        {
            return false;
        }
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, pFunctionData.ID))
        {
            // 没有权限
            return false;
        }
        DateTime endTime = TimeCheckHelp.GetTime(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_SeckillExpiry));
        DateTime serverTime = ServerTimeHelper.GetCurDateTime();
        if (serverTime > endTime)
        {
            //活动后2天，数据还在
            DateTime endTime2 = endTime.AddDays(2);
            if (serverTime > endTime2)
            {
                return false;
            }
            
            //不满足
            for (int i = 0; i < Tab_ChongJiGift.Instance.ListData.Count; i++)
            {
                if (Tab_ChongJiGift.Instance.ListData[i].RmbId > 0)
                {
                    Tab_RMB rmb = Tab_RMB.Instance.GetDataById(Tab_ChongJiGift.Instance.ListData[i].RmbId);
                    if (rmb != null)
                    {
                        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmb.MDId)>0 && (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChongJiGiftAward) & (1 << Tab_ChongJiGift.Instance.ListData[i].MDIndex)) == 0)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        //满足
        for (int i = 0; i < Tab_ChongJiGift.Instance.ListData.Count; i++)
        {
            if (Tab_ChongJiGift.Instance.ListData[i].RmbId > 0)
            {
                Tab_RMB rmb = Tab_RMB.Instance.GetDataById(Tab_ChongJiGift.Instance.ListData[i].RmbId);
                if (rmb != null)
                {
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmb.MDId)>0 && (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChongJiGiftAward) & (1 << Tab_ChongJiGift.Instance.ListData[i].MDIndex)) != 0)
                    {
                        return false;
                    }
                }
            }
        }
        return true;
    }
    
    void UpdateEnterInfo()
    {
        Tab_SceneClass map = Tab_SceneClass.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
        // Only City and Map scenes may show the entry; in any other scene the flag is cleared and
        // the root is hidden without checking conditions.
        if (map.Type == (int)EMapType.City || map.Type == (int)EMapType.Map)
        {
            m_ShowTips = CheckEnterCondition();
            m_Root.SetActive(m_ShowTips);
        }
        else
        {
            m_ShowTips = false;
            m_Root.SetActive(false);
        }
        // This only schedules the red point refresh for a later Update.
        CheckRedPoint();
    }

    /// <summary>
    /// Ignores the item. If a refresh is already pending the call does nothing, so repeated item
    /// events schedule a single RealUpdateEnterInfo.
    /// </summary>
    void UpdateEnterInfo(CItem vItem)
    {
        if (nextUpdateTime > 0f)
        {
            return;
        }
        nextUpdateTime = Time.time;
    }
    void RealUpdateEnterInfo()
    {
        // Reset to -1 so Update stops calling this until another item event stamps a time.
        nextUpdateTime = -1f;
        Tab_SceneClass map = Tab_SceneClass.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
        if (map.Type == (int)EMapType.City || map.Type == (int)EMapType.Map)
        {
            m_ShowTips = CheckEnterCondition();
            m_Root.SetActive(m_ShowTips);
        }
        else
        {
            m_ShowTips = false;
            m_Root.SetActive(false);
        }
        CheckRedPoint();
    }

    public void OnOpenBtnClick()
    {
        // 点击 提示
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.ShowUI(853);
    }

    void CheckRedPoint()
    {
        if (nextUpdateTime2 > 0f)
        {
            return;
        }
        nextUpdateTime2 = Time.time;
    }
    void RealCheckRedPoint()
    {
        nextUpdateTime2 = -1f;
        bool tips = false;
        // Checks gift rows with ids 1 to 3 and stops at the first one that needs a red point.
        for (int i = 0; i < 3; i++)
        {
            bool b = SetRedPoint(i);
            if (b)
            {
                tips = true;
                break;
            }
        }
        UIChecker.SetActive(m_redPoint, tips);
    }

    //设置红点
    bool SetRedPoint(int index)
    {
        // Row ids are one-based, so index 0 reads row 1.
        Tab_ChongJiGift tab_ChongJiGift = Tab_ChongJiGift.Instance.GetDataById(index + 1);
        if (tab_ChongJiGift == null)
        {
            return false;
        }
        bool isFind = false;
        GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChongJiGiftAward);
        // have is true while the row's MDIndex bit in the award mask is zero.
        bool have = (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ChongJiGiftAward) & (1 << tab_ChongJiGift.MDIndex)) == 0;
        // A row with an RMB id also needs that RMB row to exist and its MDId mission value to be
        // positive; a row without one needs only the clear bit.
        if (tab_ChongJiGift.RmbId > 0)
        {
            Tab_RMB rmb = Tab_RMB.Instance.GetDataById(tab_ChongJiGift.RmbId);
            if (rmb != null)
            {
                isFind = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmb.MDId)>0 && have;
            }
        }
        else
        {
            isFind = have;
        }
        return isFind;
    }
}
