/*
 * Drives the in-flight HUD: the speed-up toggle, the land button, the held up/down controls and
 * the wing-power bar. Awake fills the widget references from the attribute list and wires the
 * button handlers. It then registers events and starts a per-frame timer that runs Update. Press
 * handlers only record which direction is held; Update turns that state into FlyUpDown calls each
 * frame and refreshes the power bar, which redraws only when the power ratio changes. Event
 * callbacks from elsewhere switch the sky UI on, sync the speed-up buttons and close the power
 * bar.
 */
using System;
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;
using System.Runtime.CompilerServices;
using LitJson;
using Games;
using Garrevex;
using UnityEngine.SceneManagement;

public class FlyRootLogic : ComponentBase
{
    #region Fields
    private string DICTSTR_CANNOT_FLY_INCOMBAT;

    private string DICTSTR_CANNOT_LAND;

    private string DICTSTR_CANNOT_FLY_INSCENE;

    private float BLUR_SPEED;

    private Transform land;

    private UIButton speedUpButton;

    private UIButton speedDownButton;

    private UIButton landButton;

    private UIButton landDownButton;

    private UIButton upButton;

    private UIButton downButton;

    private UISlider ProgresSlider;

    private UILabel pointLabel;

    private UISprite headSprite;

    private UISprite bodySprite;

    private UISprite trailSprite;

    private UISprite m_BodySpriteLow;

    private UISprite m_TrailSpriteLow;

    private UISprite m_UpSprite;

    private UISprite m_DownSprite;

    private UISprite m_SpeedupDescSprite;

    private bool isSelect;

    /// <summary>
    /// Set by OnPress and read every frame by UpdatePressUpDown; up wins when both this and the
    /// down flag are set.
    /// </summary>
    private bool isUpPressing;

    private bool isDownPressing;

    /// <summary>
    /// Last power ratio pushed to the slider; UpdateProgressBar compares against it so the label,
    /// visibility and colour work is skipped on frames where power has not changed.
    /// </summary>
    private float m_CachedProgressValue;

    /// <summary>
    /// True while the low-power sprites are shown, so SetPowerColor swaps sprites only when the
    /// ratio crosses 0.2 rather than on every update.
    /// </summary>
    private bool m_bPowerIsLow;

    #endregion

    #region Methods

    public override void Awake()
    {
        // InitAttr must run first: every handler below is attached to a reference it fills.
        this.InitAttr();

        EventDelegate.Add(this.speedUpButton.onClick, this.OnFlySpeedupClick);
        // Speed-up and speed-down share one handler, which toggles the player's state;
        // UpdateSpeedUp then decides which button of the pair is visible.
        EventDelegate.Add(this.speedDownButton.onClick, this.OnFlySpeedupClick);
        EventDelegate.Add(this.landButton.onClick, this.OnFlyClick);
        EventDelegate.Add(this.landDownButton.onClick, this.OnFlyDownClick);

        // Both hold buttons share OnPress, which tells them apart by the GameObject it receives.
        UIEventListener.Get(this.upButton.gameObject).onPress += OnPress;
        UIEventListener.Get(this.downButton.gameObject).onPress += OnPress;

        this.ProgresSlider.gameObject.SetActive(false);

        // OnEnable is called by hand here to register the events and show the sky UI if the player
        // is already flying; the frame timer is what drives Update.
        this.OnEnable();
        this.CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Reads widgets by fixed index, so the order of the attribute list's entries must match these
    /// indices; the land-down button sits at index 5, after the up/down pair at 3 and 4.
    /// </summary>
    private void InitAttr()
    {
        DICTSTR_CANNOT_FLY_INCOMBAT     = "#{11203}";
        DICTSTR_CANNOT_LAND             = "#{11204}";
        DICTSTR_CANNOT_FLY_INSCENE      = "#{11206}";

        BLUR_SPEED = 10f;

        AttributeList vAttr = this.GetAttrList();
        var uibtns = vAttr.m_lstUIButton;
        land = vAttr.m_lstGameObj[0].transform;
        speedUpButton = uibtns[0];
        speedDownButton = uibtns[1];
        landButton = uibtns[2];
        landDownButton = uibtns[5];
        upButton = uibtns[3];
        downButton = uibtns[4];
        ProgresSlider = vAttr.m_lstGameObj[1].GetComponent<UISlider>();
        pointLabel = vAttr.m_lstLabel[0];
        var uisprites = vAttr.m_lstSprite;
        bodySprite = uisprites[0];
        trailSprite = uisprites[1];
        m_BodySpriteLow = uisprites[2];
        m_TrailSpriteLow = uisprites[3];
        m_UpSprite = uisprites[4];
        m_DownSprite = uisprites[5];
        m_SpeedupDescSprite = uisprites[6];
    }
    #endregion

    #region MonoBehaviour methods

    /// <summary>
    /// Registration is paired one-for-one with OnDisable; if the main player is already flying when
    /// enabled, the sky UI is shown at once instead of waiting for the event.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_FlyShowSkyUI, this.ShowSkyUI);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateFlySpeedup, this.UpdateSpeedUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseProgresSlider, this.CloseProgresSlider);

        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            this.ShowSkyUI();
        }
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_FlyShowSkyUI, this.ShowSkyUI);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateFlySpeedup, this.UpdateSpeedUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseProgresSlider, this.CloseProgresSlider);
    }

    public override void OnDestroy()
    {
        this.OnDisable();
    }

    /// <summary>
    /// Switches to flight controls: land shown, land-down hidden, take-off and skill panels closed.
    /// It then syncs the speed buttons with the player's current speed-up flag and clears held
    /// presses, so a press left over from before cannot keep moving the player.
    /// </summary>
    private void ShowSkyUI()
    {
        this.landButton.gameObject.SetActive(true);
        this.landDownButton.gameObject.SetActive(false);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseFlyTakeOff);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseSkillRoot);

        this.UpdateSpeedUp(Singleton<ObjManager>.GetInstance().MainPlayer.IsSpeedup);
        this.ClearPress();
    }

    private void OnFlySpeedupClick()
    {
        // Outside the editor a toggle is only accepted while the player is moving in flight; the
        // remaining checks reject the click when flight control is blocked.
        if (!EnvUtils.IsUnity_Editor() && !Singleton<ObjManager>.GetInstance().MainPlayer.IsFlyMoving)
        {
            return;
        }
        var player = Singleton<ObjManager>.GetInstance().MainPlayer;
        if (null == player)
        {
            return;
        }

        if (!player.IsFlying || !player.IsCanFlyOperate)
        {
            return;
        }

        if (player.IsInTeamShipCanNotMove())
        {
            return;
        }

        if (player.IsInBind)
        {
            return;
        }

        // Flips the current state; the buttons follow through UpdateSpeedUp, which also listens on
        // the speed-up event.
        Singleton<ObjManager>.GetInstance().MainPlayer.SetSpeedUp(!Singleton<ObjManager>.GetInstance().MainPlayer.IsSpeedup);
    }

    public void UpdateSpeedUp(bool isSpeedUp)
    {
        if (isSpeedUp)
        {
            this.speedUpButton.gameObject.SetActive(false);
            this.speedDownButton.gameObject.SetActive(true);
            this.m_SpeedupDescSprite.gameObject.SetActive(true);
        }
        else
        {
            this.speedUpButton.gameObject.SetActive(true);
            this.speedDownButton.gameObject.SetActive(false);
            this.m_SpeedupDescSprite.gameObject.SetActive(false);

            // Turning speed-up off stops the sound effect named by animation row 216, if that row
            // exists.
            Tab_Animation tabAnim = DataInstance<Tab_Animation>.Instance.GetDataById(216);
            if (null != tabAnim)
            {
                GameManager.gameManager.SoundManager.StopSoundEffect(tabAnim.SoundID);
            }
        }
    }

    /// <summary>
    /// Only acts in the idle or moving flight state. When landing is allowed it swaps land for
    /// land-down and asks the player to change flight mode; otherwise it shows a tip.
    /// </summary>
    private void OnFlyClick()
    {
        var player = Singleton<ObjManager>.GetInstance().MainPlayer;

        if (null != player)
        {
            if (player.CurFlyState == GameDefine_Globe.FLY_STATE.STATE_IDLE || player.CurFlyState == GameDefine_Globe.FLY_STATE.STATE_MOVE)
            {
                if (player.IsCanLand)
                {
                    this.landButton.gameObject.SetActive(false);
                    this.landDownButton.gameObject.SetActive(true);

                    player.ChangeFlyModelClick();
                }
                else
                {
                    MessageTipManager.ShowTips(11204);
                }
            }
        }
    }

    private void OnFlyDownClick()
    {
        var player = Singleton<ObjManager>.GetInstance().MainPlayer;
        if (null != player)
        {
            player.ChangeFlyModelClick();
        }
    }

    /// <summary>
    /// Resets both held directions and hides their pressed sprites; each side is skipped if its
    /// sprite reference is null.
    /// </summary>
    private void ClearPress()
    {
        if (null != m_UpSprite)
        {
            this.isUpPressing = false;
            this.m_UpSprite.gameObject.SetActive(false);
        }
        if (null != m_DownSprite)
        {
            this.isDownPressing = false;
            this.m_DownSprite.gameObject.SetActive(false);
        }
    }

    private void OnPress(GameObject go, bool flag)
    {
        var player = Singleton<ObjManager>.GetInstance().MainPlayer;
        // Only the start of a press is gated: a release (flag false) always passes, so a hold that
        // began while allowed is still cleared and the player stops.
        if (flag && (!player.IsFlying || !player.IsCanFlyOperate))
        {
            return;
        }

        if (flag && player.IsInTeamShipCanNotMove())
        {
            return;
        }

        if (flag && player.IsInBind)
        {
            return;
        }

        // Any object other than the up button is treated as the down button.
        if (go.Equals(this.upButton.gameObject))
        {
            this.isUpPressing = flag;
            this.m_UpSprite.gameObject.SetActive(flag);
        }
        else
        {
            this.isDownPressing = flag;
            this.m_DownSprite.gameObject.SetActive(flag);
        }

        // On release the per-frame FlyUpDown calls stop through the flag above, and StopFlyUpDown
        // ends any movement already under way.
        if (!flag)
        {
            player.StopFlyUpDown();
        }
    }

    public override void Update()
    {
        this.UpdatePressUpDown();

        // In running scene 100, a panel whose local x is not 400 fires the close event for the fly
        // root.
        if (GameManager.gameManager.RunningScene == 100)
        {
            if(this.transform.localPosition.x != 400.0f)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_CloseFlyRoot);
            }
        }

        this.UpdateProgressBar();
    }

    /// <summary>
    /// Up is checked first, so if both flags are set only upward movement is applied this frame.
    /// </summary>
    private void UpdatePressUpDown()
    {
        if (this.isUpPressing)
        {
            Singleton<ObjManager>.GetInstance().MainPlayer.FlyUpDown(true);
        }
        else if (this.isDownPressing)
        {
            Singleton<ObjManager>.GetInstance().MainPlayer.FlyUpDown(false);
        }
    }

    /// <summary>
    /// Hides the bar when the player cannot operate flight. Otherwise, with 45 of 150 power the
    /// ratio is 0.3: the slider is set to 0.3 and the label shows Math.Ceiling(45) = 45. A raw
    /// value of 12.2 would show 13, and anything below 0.3 shows 0. Since 0.3 &lt; 1, the bar is
    /// shown unless the main UI is marked closed; a bar at ratio 1 or more is hidden.
    /// </summary>
    private void UpdateProgressBar()
    {
        var player = Singleton<ObjManager>.GetInstance().MainPlayer;

        if(null == player)
        {
            return; 
        }

        var maxVal = player.MaxWingPower;
        var curVal = player.CurWingPower;

        if (!player.IsFlying || !player.IsCanFlyOperate)
        {
            if (ProgresSlider.gameObject.activeSelf)
            {
                this.ProgresSlider.gameObject.SetActive(false);
            }
        }
        else
        {
            // 如果进度条数值发生改变的时候 才会更新
            if (this.m_CachedProgressValue != (curVal / maxVal))
            {
                m_CachedProgressValue = (curVal / maxVal);

                this.ProgresSlider.value = (curVal / maxVal);
                if (curVal < 0.3)
                {
                    this.pointLabel.text = "0";
                }
                else
                {
                    this.pointLabel.text = Math.Ceiling(curVal).ToString();
                }

                if (ProgresSlider.value >= 1.0f)
                {
                    this.ProgresSlider.gameObject.SetActive(false);
                }
                else
                {
                    if (!ProgresSlider.gameObject.activeSelf && !NewMianUIControlLogic.Instance.m_bIsClose)
                    {
                        this.ProgresSlider.gameObject.SetActive(true);
                    }
                }
                this.SetPowerColor();
            }
        }
    }

    /// <summary>
    /// Event handler that hides the power bar; UpdateProgressBar may show it again on a later ratio
    /// change.
    /// </summary>
    private void CloseProgresSlider()
    {
        if (ProgresSlider.gameObject.activeSelf)
        {
            this.ProgresSlider.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Swaps between the normal and low sprites at 20% power and points the slider's foreground at
    /// the visible body. For example, 25 of 150 is about 0.167, which switches to the low set once;
    /// the flag keeps later frames from repeating the swap until power reaches 0.2 again.
    /// </summary>
    private void SetPowerColor()
    {
        float val = Singleton<ObjManager>.GetInstance().MainPlayer.CurWingPower;
        float maxVal = Singleton<ObjManager>.GetInstance().MainPlayer.MaxWingPower;
        if (val / maxVal < 0.2f && !m_bPowerIsLow)
        {
            this.bodySprite.gameObject.SetActive(false);
            this.trailSprite.gameObject.SetActive(false);
            this.m_BodySpriteLow.gameObject.SetActive(true);
            this.m_TrailSpriteLow.gameObject.SetActive(true);
            this.ProgresSlider.foregroundWidget = this.m_BodySpriteLow;
            this.m_bPowerIsLow = true;
        }
        if (val / maxVal >= 0.2f && this.m_bPowerIsLow)
        {
            this.bodySprite.gameObject.SetActive(true);
            this.trailSprite.gameObject.SetActive(true);
            this.m_BodySpriteLow.gameObject.SetActive(false);
            this.m_TrailSpriteLow.gameObject.SetActive(false);
            this.ProgresSlider.foregroundWidget = this.bodySprite;
            this.m_bPowerIsLow = false;
        }
    }

    #endregion
}
