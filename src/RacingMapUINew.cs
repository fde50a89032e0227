/*
 * Header of the racing main screen. It fills progress, rank, ticket, score and rate labels from
 * XingYuRacingManager, binds eight buttons that open related windows, and shows a task red point.
 * Awake binds widgets, subscribes to the data and rate events, fills the labels, then adds 872 to
 * UIManager's cache, the same id its close button closes. Each data update reruns InitInfo in
 * full, while a rate update redoes only the rate label. Labels 8 and 9 are optional, so writes to
 * them are guarded by null checks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

/// <summary>
/// 功能：摸鱼大赛主界面 head
/// </summary>
public class RacingMapUINew : ComponentBase
{
    //勇士令进度
    private UILabel m_ZhanLingLabel;
    //摸鱼币转化率
    private UILabel m_ZhuanHuaLv;
    //逐星赛_我的进度
    private UILabel m_RacingProgress;
    //逐星赛_排名
    private UILabel m_RacingRank;
    //星途赛_我的进度
    private UILabel m_XingTuProgress;
    //星途赛_排名
    private UILabel m_XingTuRank;
    //逐星赛_我的 门票数量
    private UILabel m_MenPiao;
    //星途排行赛_我的积分
    private UILabel m_Score;
    //摸鱼战功
    private UILabel m_MoYuZhanGong;
    //通天巨星赛
    private XingYuTuPanel m_XingYuTuPanel;
    

    /// <summary>
    /// 任务系统红点（基金）
    /// </summary>
    private GameObject m_TaskRedPointObj;

    /// <summary>
    /// 摸鱼data
    /// </summary>
    private XingYuRacingManager XingYuRacingManager
    {
        get { return GameManager.gameManager.XingYuRacingManager; }
    }

    /// <summary>
    /// 结束时间
    /// </summary>
    private UILabel m_EndTimeLabel;
    /// <summary>
    /// 初始函数
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        OnEnable();
        InitInfo();
        UIManager.AddCacheUIInfo(872);
    }
    /// <summary>
    /// Awake also calls OnEnable, so both events are subscribed at creation as well as on each
    /// enable.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateXingYuData, InitInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMoYuZhuanHuaLv, UpdateZhunHuaLv);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateXingYuData, InitInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMoYuZhuanHuaLv, UpdateZhunHuaLv);
    }
    #region 初始化
    private void InitInspector()
    {
        // Labels 0 to 7 are required; the indexing below throws if the prefab has fewer.
        AttributeList vAttrs = GetAttrList();
        //顶部文字
        m_ZhanLingLabel = vAttrs.m_lstLabel[0];
        m_ZhuanHuaLv = vAttrs.m_lstLabel[1];
        m_RacingProgress = vAttrs.m_lstLabel[2];
        m_RacingRank = vAttrs.m_lstLabel[3];
        m_XingTuProgress = vAttrs.m_lstLabel[4];
        m_XingTuRank = vAttrs.m_lstLabel[5];
        m_MenPiao = vAttrs.m_lstLabel[6];
        m_Score = vAttrs.m_lstLabel[7];
        // A prefab with only eight labels leaves m_EndTimeLabel null, and InitInfo then skips the
        // end-time text.
        if(vAttrs.m_lstLabel.Count > 8)
        {
            m_EndTimeLabel = vAttrs.m_lstLabel[8];
        }
        // Index 9 is optional as well; m_MoYuZhanGong stays null when the list has fewer than ten entries.
        m_MoYuZhanGong = vAttrs.m_lstLabel.Count > 9 ? vAttrs.m_lstLabel[9] : null;
        //左上通天巨星赛
        m_XingYuTuPanel = this.CheckAndAddComp<XingYuTuPanel>(vAttrs.m_lstGameObj[0],true);
        // The embedded panel is initialised here, before Awake calls InitInfo.
        m_XingYuTuPanel.ProcessInit();
        //右侧按钮
        vAttrs.m_lstUIButton[0].onClick.Add(new EventDelegate(OpenPointAwardBtnClick));
        // Index 1 is the task button; its RedPoint child is looked up below, so that child must
        // exist.
        vAttrs.m_lstUIButton[1].onClick.Add(new EventDelegate(OpenTaskBtnClick));
        vAttrs.m_lstUIButton[2].onClick.Add(new EventDelegate(OpenRankBtnClick));
        vAttrs.m_lstUIButton[3].onClick.Add(new EventDelegate(OpenShopBtnClick));
        vAttrs.m_lstUIButton[4].onClick.Add(new EventDelegate(TipInfoBtnOnClick));
        vAttrs.m_lstUIButton[5].onClick.Add(new EventDelegate(OnCloseBtnClick));
        vAttrs.m_lstUIButton[6].onClick.Add(new EventDelegate(OnGongGaoBtnClick));
        vAttrs.m_lstUIButton[7].onClick.Add(new EventDelegate(OnZhanLingBtnClick));

        //红点
        m_TaskRedPointObj = vAttrs.m_lstUIButton[1].transform.Find("RedPoint").gameObject;

        // For a new character under IsNewTiShen3, buttons 1, 5, 6 and 7 are hidden. The other
        // branch shows 1, 5 and 6 again and leaves 7 in whatever state the prefab gives it.
        if (Utils.IsNewTiShen3() && GameManager.gameManager.IsNewCharacter)
        {
            vAttrs.m_lstUIButton[1].gameObject.SetActive(false);
            vAttrs.m_lstUIButton[5].gameObject.SetActive(false);
            vAttrs.m_lstUIButton[6].gameObject.SetActive(false);
            vAttrs.m_lstUIButton[7].gameObject.SetActive(false);
        }
        else
        {
            vAttrs.m_lstUIButton[1].gameObject.SetActive(true);
            vAttrs.m_lstUIButton[5].gameObject.SetActive(true);
            vAttrs.m_lstUIButton[6].gameObject.SetActive(true);
        }
    }

    private void OpenPointAwardBtnClick()
    {
        // A true result from CheckFuncOpenTime ends the click with no sound or window. The same
        // check, then the Shen Yu scene check with tip 99244, comes before each of the four window
        // buttons.
        if (XingYuRacingManager.CheckFuncOpenTime(true))
        {
            return;
        }
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(99244);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        UIManager.ShowUI(636);
    }

    private void OpenShopBtnClick()
    {
        if (XingYuRacingManager.CheckFuncOpenTime(true))
        {
            return;
        }
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(99244);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        // The flag is set before ShowUI. Once the shop window reports back, the callback fires
        // Event_ExShopOpenTab with arguments 2 and 106.
        GameManager.gameManager.PlayerDataPool.IsShenYuGoToShop = true;
        UIManager.ShowUI(18, delegate (bool bSucc, object[] param) {
            CEventManager.Instance.FireEvent<int, int>(EEventType.Event_ExShopOpenTab, 2, 106);
        }
       );
    }

    private void OpenTaskBtnClick()
    {
        if (XingYuRacingManager.CheckFuncOpenTime(true))
        {
            return;
        }
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(99244);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        UIManager.ShowUI(634);
    }

    private void OpenRankBtnClick()
    {
        if (XingYuRacingManager.CheckFuncOpenTime(true))
        {
            return;
        }
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(99244);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        UIManager.ShowUI(635);
    }

    private void UpdateZhunHuaLv()
    {
        // Any enabled privilege unit with Id 30 makes the label show 300. When no such unit is
        // enabled, or none exists, it shows MenPiaoRate.
        bool isBen = false;
        List<WELTATROPrivilegeUnit> vList = GameManager.gameManager.PlayerDataPool.PrivilegeUnitList;
        for (int i = 0; i < vList.Count; i++)
        {
            if (vList[i].Id == 30)
            {
                if (vList[i].Enabled == true)//购买超贩礼包
                {
                    int moneyRate = 300;
                    m_ZhuanHuaLv.text = StrDictionary.GetClientDictionaryString(1662802, moneyRate);
                    isBen = true;
                    break;
                }
            }
        }
        if (!isBen)
        {
            m_ZhuanHuaLv.text = StrDictionary.GetClientDictionaryString(1662802, XingYuRacingManager.MenPiaoRate);
        }
    }

    private void InitInfo()
    {
        // Repeats the rate logic of UpdateZhunHuaLv so a full refresh also covers the rate label.
        bool isBen = false;
        List<WELTATROPrivilegeUnit> vList = GameManager.gameManager.PlayerDataPool.PrivilegeUnitList;
        for (int i = 0; i < vList.Count; i++)
        {
            if (vList[i].Id == 30)
            {
                if (vList[i].Enabled == true)//购买超贩礼包
                {
                    int moneyRate = 300;
                    m_ZhuanHuaLv.text = StrDictionary.GetClientDictionaryString(1662802, moneyRate);
                    isBen = true;
                    break;
                }
            }
        }
        if (!isBen)
        {
            m_ZhuanHuaLv.text = StrDictionary.GetClientDictionaryString(1662802, XingYuRacingManager.MenPiaoRate);
        }
        m_RacingProgress.text = StrDictionary.GetClientDictionaryString(1662803, XingYuRacingManager.CurRacingProgress);

        // A rank of 0 or below shows dictionary text 1669185 instead of the number; the same rule
        // holds for the XingTu rank below.
        if (XingYuRacingManager.CurRacingRank <= 0)
        {
            m_RacingRank.text = StrDictionary.GetClientDictionaryString(1662804, StrDictionary.GetClientDictionaryString(1669185));
        }
        else
        {
            m_RacingRank.text = StrDictionary.GetClientDictionaryString(1662804, XingYuRacingManager.CurRacingRank);
        }

        // The 100.0f makes the arithmetic floating point, so 7 of 20 stars gives "35.00". A group
        // count of 0 yields Infinity or NaN text rather than an exception.
        string starry = (100.0f * XingYuRacingManager.SuccessIdCount / XingYuRacingManager.GetStarCountByGroup()).ToString("f2");
        m_XingTuProgress.text = StrDictionary.GetClientDictionaryString(1662805, starry);

        if (XingYuRacingManager.CurXingTuRank <= 0)
        {
            m_XingTuRank.text = StrDictionary.GetClientDictionaryString(1662806, StrDictionary.GetClientDictionaryString(1669185));
        }
        else
        {
            m_XingTuRank.text = StrDictionary.GetClientDictionaryString(1662806, XingYuRacingManager.CurXingTuRank);
        }

        m_MenPiao.text = StrDictionary.GetClientDictionaryString(1662807, XingYuRacingManager.MenPiaoNum);
        m_Score.text = StrDictionary.GetClientDictionaryString(1662808, XingYuRacingManager.UserScore);
        // Skipped when label 9 is absent; the value shown is money type 84.
        if (m_MoYuZhanGong != null)
            m_MoYuZhanGong.text = StrDictionary.GetClientDictionaryString(1662845, GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(84));

        // Counts are gathered for types 6 down to 2 plus -1, and passed to format 1662809 in that
        // order.
        int sixStarry = XingYuRacingManager.GetSuccessStarNumByType(6);
        int fiveStarry = XingYuRacingManager.GetSuccessStarNumByType(5);
        int fourStarry = XingYuRacingManager.GetSuccessStarNumByType(4);
        int threeStarry = XingYuRacingManager.GetSuccessStarNumByType(3);
        int twoStarry = XingYuRacingManager.GetSuccessStarNumByType(2);
        int starryAll = XingYuRacingManager.GetSuccessStarNumByType(-1);

        m_ZhanLingLabel.text = StrDictionary.GetClientDictionaryString(1662809, sixStarry, fiveStarry, fourStarry, threeStarry, twoStarry, starryAll);

        if (m_EndTimeLabel != null)
        {
            ServerConfig vData = GameManager.gameManager.ServerCfg;
            DateTime endTime = vData.StarCraftEndTime;
            // The date part uses a format pattern from dictionary entry 60000005, while hour and
            // minute are appended unpadded, so 9:05 adds 9 and 5 between the dictionary texts.
            string str = endTime.ToString(StrDictionary.GetClientDictionaryString(60000005)) + endTime.Hour.ToString() + StrDictionary.GetClientDictionaryString(1662056) + endTime.Minute.ToString() + StrDictionary.GetClientDictionaryString(1662057);
            m_EndTimeLabel.text = StrDictionary.GetClientDictionaryString(1662967) + str;
        }

        // InitInfo ends by refreshing the task red point, so every data update refreshes it too.
        SetRedPoint();
    }
    #endregion
    #region 按钮事件
    /// <summary>
    /// 设置红点
    /// </summary>
    public void SetRedPoint()
    {
        bool vIsHaveTask = GameManager.gameManager.PlayerDataPool.ShenYuData.RacingMenPiaoRewardRedPoint();
        m_TaskRedPointObj.SetActive(vIsHaveTask);
    }

    private void TipInfoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1);
        string titleContent = StrDictionary.GetClientDictionaryString(1662837);
        // The dictionary text holds literal backslash-n pairs, which Replace turns into real line
        // breaks.
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(1662838).Replace("\\n", "\n"), titleContent);
    }

    private void OnGongGaoBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        // 859 is the id MoYuUILogic passes to its title. Once that window is shown, the callback
        // fires the tab-select event with Notice, so the popup switches to its notice tab.
        UIManager.ShowUI(859, delegate (bool bSync, object[] vParam) {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, (int)MoYuUILogic.TabType.Notice);
        });
    }

    private void OnZhanLingBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        // The click sound plays even when IsInOtherWorld blocks the window.
        if (Utils.IsInOtherWorld())
        {
            return;
        }
        // 899 is also the window that MoYuTeQuanPanel's close button closes.
        UIManager.ShowUI(899);
    }

    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1);
        UIManager.CloseUI(872);
    }
    #endregion
}
