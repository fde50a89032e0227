/*
 * Counts down to 30 minutes of total online time and shows the time left as minutes, seconds and
 * hundredths, with a warning bubble in the last five minutes. Awake binds widgets, hooks the
 * button that opens UI 852, and registers three events whose handler hides the root. OnDestroy
 * removes those three registrations. Update does work only while showTips is set, and hides the
 * root once the limit passes.
 */
using System.Collections.Generic;
using UnityEngine; 
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using Games.Item;
using LitJson;

public class FreeVipTipUI : ComponentBase
{
    private GameObject root = null;
    private GameObject openBtn = null;
    private GameObject effectRoot = null;
    private UILabel tipsLeftTime = null;
    private GameObject tipsTip = null;
    /// <summary>
    /// When false, Update does nothing and the widget keeps whatever visibility it last had.
    /// </summary>
    private bool showTips = false;
    /// <summary>
    /// Set once the player clicks while the bubble is visible, so the bubble stays hidden
    /// afterwards.
    /// </summary>
    private bool showTipsTip = false;


    public override void Awake()
    {

        List<GameObject> attrList = GetAttrList().m_lstGameObj;
        root = attrList[0];
        openBtn = attrList[1];
        effectRoot = attrList[2];
        tipsLeftTime = attrList[3].GetComponent<UILabel>();
        tipsTip = attrList[4];


        UIEventListener.Get(openBtn).onClick = OpenFristRecharge;
        // All three events go to UpdatePanelState, which hides the root.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateVipUIPanel, UpdatePanelState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_LoadingBegin, UpdatePanelState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateYuanBao, UpdatePanelState);

        EffectManager.Instance.CreateEffect(6008, effectRoot);

        UpdatePanelState();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }


    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateVipUIPanel, UpdatePanelState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_LoadingBegin, UpdatePanelState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateYuanBao, UpdatePanelState);
    }

    private void UpdatePanelState()
    {
        root.SetActive(false);
    }

    public override void Update()
    {
        if (showTips)
        {
            // Stored online seconds become milliseconds, and then the time since login is added.
            long playTime = (long)GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalOnlineSecond) * 1000L;
            playTime += ServerTimeHelper.CurServerTime - GameManager.gameManager.PlayerDataPool.m_LoginTime;
            if (playTime > 1800000L)//如果玩家在线时间大于30分钟，则弹窗消失
            {
                showTips = false;
                root.SetActive(false);
                return;
            }

            // For example, playTime 1,234,560 leaves 565,440, shown as 09, 25 and 44. At exactly
            // 1,800,000 the text shows all zeros, because only a larger value hides the root.
            long curTipTime = 1800000L - playTime;
            string cm = (curTipTime / 60000).ToString("D2");
            string cm1s = ((curTipTime / 1000) % 60).ToString("D2");
            string cm10ms = ((curTipTime % 1000) / 10).ToString("D2");
            tipsLeftTime.text = StrDictionary.GetClientDictionaryString(590032, cm, cm1s, cm10ms);
            // The bubble is shown below 300,000 ms left, unless it was already clicked.
            UIChecker.SetActive(tipsTip, curTipTime < 300000 && !showTipsTip);
        }
    }

    private void OpenFristRecharge(GameObject go)
    {
        // The check runs before opening the UI, so only a click made while the bubble shows
        // suppresses it.
        if (tipsTip.activeSelf)
            showTipsTip = true;

        UIManager.ShowUI(852);
    }
}
