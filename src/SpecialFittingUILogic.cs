/*
 * Runs a timed special-fitting panel. While it is enabled, the player, camera and honor data are
 * flagged for special fitting, the NpcPaoPao root is closed, and Init listens for the show event.
 * OnShowUI forwards a description ID and a duration through that event, Init sets the text and an
 * end time, and Update closes the panel once that time passes. Disabling reverses the flags,
 * closes the fitting camera and resumes path search for a main-city mission, and destruction
 * removes the fake object shown in Awake.
 */
using System.Linq;
using UnityEngine;
using Garrevex;

public class SpecialFittingUILogic : ComponentBase
{
    UILabel Desc;
    UIButton CloseBtn;
    UISprite Bg;
    private float m_EndTime;

    public override void Awake()
    {
        InitAttr();

        float fAspect = 1;
        // The screen aspect is capped at 21:9 and divided by 16:9. For 2400x1080 that gives
        // 2.22/1.78 = 1.25, so a 1000-wide background becomes 1250, while screens no wider than
        // 16:9 keep their width.
        float fMaxAspect = Mathf.Min((float)Screen.width / (float)Screen.height, 21f / 9f);
        float fCalcAspect = 16f / 9f;
        fAspect = fMaxAspect / fCalcAspect;
        if (fAspect > 1)
        {
            Bg.width = (int)(Bg.width * fAspect);
        }

        FittingManager.Instance.ShowFakeObj();
        // It is called directly so the flags and the event registration are in place from Awake
        // onward.
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttr()
    {
        AttributeList attrs = GetAttrList();
        Desc = attrs.m_lstLabel[0];
        CloseBtn = attrs.m_lstUIButton[0];
        Bg = attrs.m_lstSprite[0];
    }

    public override void OnEnable()
    {
        GameManager.gameManager.PlayerDataPool.HonorData.IsSkipThisAchievement = true;
        ObjManager.Instance.MainPlayer.IsSpecialFit = true;
        CameraLogic.Instance.IsSpecialFit = true;
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, false);
        CEventManager.Instance.RegisterEvent<int, float>(EEventType.Event_ShowSpecialFittingPanel, Init);
    }

    public override void OnDisable()
    {
        GameManager.gameManager.PlayerDataPool.HonorData.IsSkipThisAchievement = false;
        ObjManager.Instance.MainPlayer.IsSpecialFit = false;
        CameraLogic.Instance.IsSpecialFit = false;
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, true);
        CEventManager.Instance.UnRegisterEvent<int, float>(EEventType.Event_ShowSpecialFittingPanel, Init);
        HideFittingCameraEffect();
    }

    void HideFittingCameraEffect()
    {
        FittingManager.Instance.CloseFittingCamera();
        var dicMission = GameManager.gameManager.MissionManager.Missions.MissionDict;
        var enumerator = dicMission.GetEnumerator();
        // Only the first main-city mission in dictionary enumeration order that is not
        // level-limited gets a path search.
        while (enumerator.MoveNext())
        {
            MissionUnit missionUnit = enumerator.Current.Value;
            var missionBaseData = DataInstance<Tab_MissionBase>.Instance.GetDataById(missionUnit.MissionId);
            if (missionBaseData == null)
            {
                continue;
            }

            if (missionBaseData.MissionType != EMissionType.MissionType_MainCity)
            {
                continue;
            }
            if (GameManager.gameManager.MissionManager.IsLevelLimitMainMission(missionUnit)) { continue; }

            GameManager.gameManager.MissionManager.OnMissionPathSearch(missionUnit, false, false);
            break;
        }
    }

    void Init(int nDescId, float fTime)
    {
        UIManager.SetLabel(Desc, StrDictionary.GetClientDictionaryString(nDescId));
        // With Time.time at 10 and fTime at 5, Update closes the panel once Time.time passes 15.
        m_EndTime = Time.time + fTime;
    }

    public override void Update()
    {
        // m_EndTime starts at 0 and is set to -1 on close, so neither value counts as a pending
        // timer.
        if (m_EndTime > 0 && m_EndTime < Time.time)
        {
            OnCloseBtnClick();
        }
    }

    public void OnCloseBtnClick()
    {
        m_EndTime = -1;
        UIManager.CloseUI(EUIID.UI_SpecialFittingPanel);
    }

    public void OnSkipBtnClick()
    {
        CloseBtn.gameObject.SetActive(true);
    }

    public static void OnShowUI(bool bSucc, object[] param)
    {
        if (!bSucc)
        {
            return;
        }

        // param[0] must be a boxed int and param[1] a boxed float, because unboxing to any other
        // type throws.
        CEventManager.Instance.FireEvent<int, float>(EEventType.Event_ShowSpecialFittingPanel, (int)param[0], (float)param[1]);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        FittingManager.Instance.DestroyFakeObj(true);
    }
}
