/*
 * Fills a racing summary panel from values held by the game manager's XingYuRacingManager, and
 * refills it each time Event_UpdateXingYuData fires. Awake binds widgets, registers the event,
 * then fills the labels once, in that order, because InitInfo writes to labels that InitInspector
 * assigns. Four buttons share the same guards before opening their UI or tip. Each returns early
 * when CheckFuncOpenTime is true, and shows tip 99244 when the current scene counts as ShenYu. The
 * help button has no guards.
 */
using System;
using Garrevex;
using UnityEngine;

public class RacingMainUILogic : ComponentBase
{
    private UILabel m_ZhanLingLabel;

    private UILabel m_ZhuanHuaLv;

    private UILabel m_RacingProgress;

    private UILabel m_RacingRank;

    private UILabel m_XingTuProgress;

    private UILabel m_XingTuRank;

    private UILabel m_MenPiao;

    private UILabel m_Score;

    /// <summary>
    /// Optional: bound only when the prefab's label list has more than eight entries, and InitInfo
    /// checks it for null.
    /// </summary>
    private UILabel m_EndTimeLabel;

    private XingYuTuPanel m_XingYuTuPanel;

    private GameObject m_TaskRedPointObj;

    private XingYuRacingManager XingYuRacingManager => GameManager.gameManager.XingYuRacingManager;

    public override void Awake()
    {
        InitInspector();
        OnEnable();
        InitInfo();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateXingYuData, new Action(InitInfo));
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateXingYuData, new Action(InitInfo));
    }

    private void InitInspector()
    {
        // Indexes are fixed, so the prefab's label and button order must match these assignments.
        // The task button's red point is found through a child named RedPoint; without that child,
        // .gameObject throws.
        AttributeList attrList = GetAttrList();
        m_ZhanLingLabel = attrList.m_lstLabel[0];
        m_ZhuanHuaLv = attrList.m_lstLabel[1];
        m_RacingProgress = attrList.m_lstLabel[2];
        m_RacingRank = attrList.m_lstLabel[3];
        m_XingTuProgress = attrList.m_lstLabel[4];
        m_XingTuRank = attrList.m_lstLabel[5];
        m_MenPiao = attrList.m_lstLabel[6];
        m_Score = attrList.m_lstLabel[7];
        if (attrList.m_lstLabel.Count > 8)
        {
            m_EndTimeLabel = attrList.m_lstLabel[8];
        }

        m_XingYuTuPanel = attrList.m_lstGameObj[0].CheckAndAddComp<XingYuTuPanel>();
        m_XingYuTuPanel.ProcessInit(null);
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OpenPointAwardBtnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OpenTaskBtnClick));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OpenRankBtnClick));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(OpenShopBtnClick));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(TipInfoBtnOnClick));
        m_TaskRedPointObj = attrList.m_lstUIButton[1].transform.Find("RedPoint").gameObject;
    }

    private void OpenPointAwardBtnClick()
    {
        // A true result from CheckFuncOpenTime ends the click silently, before the scene check and
        // the sound.
        if (XingYuRacingManager.CheckFuncOpenTime()) { return; }
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(99244);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        UIManager.ShowUI(636, null);
    }

    private void OpenShopBtnClick()
    {
        if (XingYuRacingManager.CheckFuncOpenTime()) { return; }
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(99244);
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // Past the same guards as the other buttons, this one only shows tip 5837 and opens no UI.
        MessageTipManager.ShowTips(5837);
    }

    private void OpenTaskBtnClick()
    {
        if (XingYuRacingManager.CheckFuncOpenTime()) { return; }
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(99244);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        UIManager.ShowUI(634, null);
    }

    private void OpenRankBtnClick()
    {
        if (XingYuRacingManager.CheckFuncOpenTime()) { return; }
        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(99244);
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        UIManager.ShowUI(635, null);
    }

    private void InitInfo()
    {
        m_ZhuanHuaLv.text = StrDictionary.GetClientDictionaryString(1662802, XingYuRacingManager.MenPiaoRate);
        m_RacingProgress.text = StrDictionary.GetClientDictionaryString(1662803, XingYuRacingManager.CurRacingProgress);
        // A rank of 0 or less is shown with dictionary string 1669185 in place of a number; the
        // XingTu rank below follows the same rule.
        if (XingYuRacingManager.CurRacingRank <= 0)
        {
            m_RacingRank.text = StrDictionary.GetClientDictionaryString(1662804, StrDictionary.GetClientDictionaryString(1669185));
        }
        else
        {
            m_RacingRank.text = StrDictionary.GetClientDictionaryString(1662804, XingYuRacingManager.CurRacingRank);
        }

        m_XingTuProgress.text = StrDictionary.GetClientDictionaryString(1662805, XingYuRacingManager.CurXingTuProgress);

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

        // Star counts for types 6 down to 2 are passed, in that order, as the five format
        // arguments.
        int star = XingYuRacingManager.GetSuccessStarNumByType(6);
        int star2 = XingYuRacingManager.GetSuccessStarNumByType(5);
        int star3 = XingYuRacingManager.GetSuccessStarNumByType(4);
        int star4 = XingYuRacingManager.GetSuccessStarNumByType(3);
        int star5 = XingYuRacingManager.GetSuccessStarNumByType(2);
        m_ZhanLingLabel.text = StrDictionary.GetClientDictionaryString(1662809, star, star2, star3, star4, star5);
        if (m_EndTimeLabel != null)
        {
            // The date part uses the format from dictionary entry 60000005. Hour and minute are
            // appended as plain integers, each followed by a dictionary separator, so 20:05 adds
            // "20" and then "5".
            ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
            string data = serverCfg.StarCraftEndTime.ToString(StrDictionary.GetClientDictionaryString(60000005))
                + serverCfg.StarCraftEndTime.Hour.ToString()
                + StrDictionary.GetClientDictionaryString(1662056)
                + serverCfg.StarCraftEndTime.Minute.ToString()
                + StrDictionary.GetClientDictionaryString(1662057);
            m_EndTimeLabel.text = StrDictionary.GetClientDictionaryString(1662967) + data;
        }
        // The red point is refreshed on every data update, not only at open.
        SetRedPoint();
    }

    /// <summary>
    /// Public, so other code can refresh the task button's red point without a full refill. Its
    /// state comes from ShenYuData, not from the racing manager.
    /// </summary>
    public void SetRedPoint()
    {
        m_TaskRedPointObj.SetActive(GameManager.gameManager.PlayerDataPool.ShenYuData.RacingMenPiaoRewardRedPoint());
    }

    /// <summary>
    /// Opens help with no open-time or scene guard and a different sound from the other buttons.
    /// Literal backslash-n pairs in the text become real newlines.
    /// </summary>
    private void TipInfoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042, 1f);
        string leftBtnStr = StrDictionary.GetClientDictionaryString(1662837);
        string content = StrDictionary.GetClientDictionaryString(1662838).Replace("\\n", "\n");
        HelpTipsUI.OpenWaitBox(content, leftBtnStr, NGUIText.Alignment.Left, 0);
    }
}
