/*
 * Controls the landed-state take-off button and restores ground UI when flight ends. Awake finds
 * the button, attaches a FunctionOpen component to it, routes its click to ChangeFlyModelClick and
 * registers events. The show-land event brings back the skill and joystick panels and closes the
 * flight HUD. The open-button event shows or hides the take-off button by a function-open flag.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class FlyTakeOffLogic : ComponentBase
{
    #region Fileds

    private GameObject m_FlyBtn;
    #endregion

    #region Methods
    public override void Awake()
    {
        m_FlyBtn = this.transform.Find("TakeoffButton").gameObject;

        if (m_FlyBtn != null)
        {
            this.CheckAndAddComp<FunctionOpen>(m_FlyBtn);
        }

        this.m_FlyBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnBtnClick));

        this.OnEnable();
    }

    #endregion

    #region MonoBehaviour methods

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_IsOpenlyBtn, this.IsCloseFlyBtn);

        CEventManager.Instance.RegisterEvent(EEventType.Event_FlyShowLandUI, this.ShowLandUI);

        // If the player is already on the ground when enabled, the land UI is applied at once.
        if (!Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            this.ShowLandUI();
        }
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_FlyShowLandUI, this.ShowLandUI);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_IsOpenlyBtn, this.IsCloseFlyBtn);
    }

    public override void OnDestroy()
    {
        this.OnDisable();
    }

    private void ShowLandUI()
    {
        if (!GameManager.gameManager.GuideManager.ShowNeedUI())
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillRoot);
        }

        // In running scene 57 the skill and joystick panels are closed, which overrides the skill
        // root shown just above.
        if (GameManager.gameManager.RunningScene == 57)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseSkillRoot);
            CEventManager.Instance.FireEvent(EEventType.Event_CloseJoyStickRoot);
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowJoyStickRoot);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_CloseFlyRoot);
    }

    public void IsCloseFlyBtn(bool IsOpen)
    {
        // IsOpen is only honoured when bit 39 of the function-open flags is set; otherwise the
        // button stays hidden.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 39))
        {
            m_FlyBtn.SetActive(IsOpen);
        }
        else
        {
            m_FlyBtn.SetActive(false);
        }
    }

    public void OnBtnClick()
    {
        var player = Singleton<ObjManager>.GetInstance().MainPlayer;
        if(null != player)
        {
            player.ChangeFlyModelClick();
        }
    }

    #endregion
}
