/*
 * Plays queued achievement unlock notices one at a time from HonorData.m_qeueNewAchvOnPlaying.
 * ContinueShow takes the head id and plays the background width tween. When that tween finishes it
 * calls StartShow, which fills in the panel and fades it. When the fade finishes it calls
 * OnComplete, which hides the panel, drops the head and calls ContinueShow again; once the queue
 * is empty ContinueShow closes AchievementNotifyRoot. HonorData.IsOnNotifying is the shared flag
 * that keeps a second notice from starting while one plays.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
///成就解锁
/// </summary>
public class AchievementNotify : ComponentBase
{
    public GameObject m_mainPanel;

    public UISprite m_achvIcon;

    public UILabel m_achvNameLabel;

    public UILabel m_achvContentLabel;

    public UILabel m_achvPointLabel;

    private TweenAlpha m_tweenAlpha;
    private GameObject m_bg;
    private UISprite m_bgSprite;
    private TweenWidth m_tweenWidth;
    private HonorData m_honorData = null;
    private int m_Achvid;


    public override void Awake()
    {
        m_Achvid = -1;
        // SetAttributes ends by calling OnEnable, so the event listener and the UI mask are in
        // place from creation.
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        List<UnityEngine.GameObject> lstGameObject = attrList.m_lstGameObj;
        m_mainPanel = lstGameObject[0];
        m_achvIcon = lstGameObject[1].GetComponent<UISprite>();
        m_achvNameLabel = lstGameObject[2].GetComponent<UILabel>();
        m_achvContentLabel = lstGameObject[3].GetComponent<UILabel>();
        m_achvPointLabel = lstGameObject[4].GetComponent<UILabel>();
        m_bg = lstGameObject[5];
        m_bgSprite = m_bg.GetComponent<UISprite>();
        m_bg.GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseBtnOnClick));
        m_honorData = GameManager.gameManager.PlayerDataPool.HonorData;
        // The panel and background start invisible, with the background at width 200, so nothing
        // shows until a notice is played.
        m_mainPanel.GetComponent<UIWidget>().alpha = 0;
        m_bgSprite.width = 200;
        m_bgSprite.alpha = 0;
        m_tweenAlpha = m_mainPanel.GetComponent<TweenAlpha>();
        m_tweenWidth = m_bg.GetComponent<TweenWidth>();
        OnEnable();
    }
    
    private void ContinueShow()
    {

        if (m_honorData == null)
        {
            return;
        }
        // Nothing starts while a notice is already playing or the combat power display is showing;
        // a later Event_ContinueShowNewAchv retries.
        if (!m_honorData.IsOnNotifying &&!GameManager.gameManager.PlayerDataPool.HonorData.IsCombatPowerOnShow)
        {
            if (m_honorData.m_qeueNewAchvOnPlaying.Count > 0)
            {
                
                m_bgSprite.alpha = 1;
                m_honorData.IsOnNotifying = true;
                // The id stays at the head of the queue while it plays; OnComplete or OnDisable
                // removes it.
                m_Achvid = m_honorData.m_qeueNewAchvOnPlaying[0];
                //先播放缩进动画
                m_tweenWidth.PlayForward();
                m_tweenWidth.ResetToBeginning();
                m_tweenWidth.SetOnFinished(StartShow);
            }
            else
            {
                UIManager.CloseUI(UIInfo.AchievementNotifyRoot, true);
            }
        }
    }


    public void StartShow()
    {
        if (!m_mainPanel.activeSelf)
        {
            m_mainPanel.SetActive(true);
        }
        //这边要重新设置数据
        GameManager.gameManager.SoundManager.PlaySoundEffect(Sound_UI.Sound_achievements_Finish,SoundParam.s_SoundEffectRateDefault);
        // The fade starts before the table lookup, so an unknown id still reaches OnComplete and
        // the queue still advances, with the labels left from the previous notice.
        m_tweenAlpha.PlayForward();
        m_tweenAlpha.ResetToBeginning();
        m_tweenAlpha.SetOnFinished(OnComplete);
        Tab_AchievementBase achievement = DataInstance<Tab_AchievementBase>.Instance.GetDataById(m_Achvid);
        if (achievement == null)
        {
            return;
        }
        m_achvNameLabel.text = achievement.Name;
        m_achvContentLabel.text = StrDictionary.GetClientDictionaryString(achievement.StrDictID);
        UIManager.SetSprite(m_achvIcon,achievement.Icon);
        m_achvPointLabel.text = achievement.AchievementPoint.ToString() ?? "";
    }

    public void OnComplete()
    {
        if (m_mainPanel.activeSelf)
        {
            m_mainPanel.SetActive(false);
        }

        m_honorData.IsOnNotifying = false;
        if (m_honorData.m_qeueNewAchvOnPlaying.Count > 0)
        {
            m_honorData.m_qeueNewAchvOnPlaying.RemoveAt(0);
        }

        ContinueShow();
    }

    public void CloseBtnOnClick()
    {
        OnComplete();
        // OnComplete runs first, so the next queued notice may already be starting before these
        // screens are closed.
        UIManager.CloseUI(UIInfo.GameCombatSettleRoot);
        UIManager.CloseUI(UIInfo.ActivityCollectionRoot);
        UIManager.CloseUI(UIInfo.GameCombatRoot);
        UIManager.CloseUI(UIInfo.BattlePassMainRoot);
        UIManager.CloseUI(UIInfo.HonorModulePanel);
        // Opens the achievement screen only if this notice isn't marked skipped and neither the
        // battle pass nor the combat settlement screen is still open after the closes above. If
        // the achievement screen is already open, it fires the tab-select event with the
        // achievement value instead.
        if (!m_honorData.IsSkipThisAchievement &&
            UIManager.GetUIByUIInfo(UIInfo.BattlePassMainRoot) == null &&
            UIManager.GetUIByUIInfo(UIInfo.GameCombatSettleRoot) == null)
        {
            if (UIManager.GetUIByUIInfo(UIInfo.AchievementMainRoot) == null)
            {
                UIManager.AddCacheUIInfoToUI(UIInfo.AchievementMainRoot, 2);
                UIManager.ShowUI(UIInfo.AchievementMainRoot, (bSuccess, objs) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SwitchPanel);
                });
                return;
            }
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect,(int)DiamondDefine.EventAchievement);
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ContinueShowNewAchv,ContinueShow);
        UIManager.AddMask(UIPathData.GetUIPathData(UIInfo.AchievementNotifyRoot));
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ContinueShowNewAchv,ContinueShow);
        if (m_mainPanel.activeSelf)
        {
            m_mainPanel.SetActive(false);
        }
        m_honorData.IsOnNotifying = false;
        // Disabling drops the playing head just as OnComplete would, so a notice cut off by
        // closing is not replayed.
        if (m_honorData.m_qeueNewAchvOnPlaying.Count > 0)
        {
            m_honorData.m_qeueNewAchvOnPlaying.RemoveAt(0);
        }
        UIManager.RemoveMask(UIPathData.GetUIPathData(UIInfo.AchievementNotifyRoot));
    }
}
