/*
 * Shows a popup tip for one skill when the Event_ShouHuangXiSkillTip event arrives with a table id
 * and a position. The handler plays a scale-in tween and fills the icon, name, description,
 * cooldown and unlock progress. It then sizes the background to the description and keeps the tip
 * inside the UI root. Each frame, Update checks for a click or touch outside the background and
 * closes the tip. The event is registered on Awake and unregistered on destroy.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

public class ShouHuangXiSkillTip : ComponentBase
{
    private UISprite m_SkillIcon;
    private UILabel m_SkillName;
    private UIWidget m_AnchorWidget;
    private UISprite m_BgIcon;
    private UILabel m_SkillDesc;
    private UILabel m_LimitLabel;

    private UILabel m_CDLab;

    // Update is called once per frame
    public override void Update()
    {
        this.CheckToClose();
    }

    /// <summary>
    /// Reads the current unlock count and level from the player data pool on each access.
    /// </summary>
    private ShenShouData ShenShouData
    {
        get { return GameManager.gameManager.PlayerDataPool.ShenShouData; }
    }

    /// <summary>
    /// The right-side layout pivots top-left and shifts the children right by half the widget
    /// width. The left side mirrors this.
    /// </summary>
    private void ScaleEffect(bool bIsRight)
    {
        if (m_AnchorWidget != null)
        {
            if (bIsRight)
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopLeft;
                for (int i = 0; i < m_AnchorWidget.transform.childCount; ++i)
                {
                    m_AnchorWidget.transform.GetChild(i).localPosition = new Vector3(m_AnchorWidget.width / 2, 0, 0);
                }
            }
            else
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopRight;
                for (int i = 0; i < m_AnchorWidget.transform.childCount; ++i)
                {
                    m_AnchorWidget.transform.GetChild(i).localPosition = new Vector3(-m_AnchorWidget.width / 2, 0, 0);
                }
            }

            // Reuses the existing tween if there is one, so repeated calls do not stack
            // components.
            TweenScale tween = m_AnchorWidget.gameObject.GetComponent<TweenScale>();
            if (tween == null)
            {
                tween = m_AnchorWidget.gameObject.AddComponent<TweenScale>();
            }

            tween.from = Vector3.zero;
            tween.to = new Vector3(1, 1, 1);
            tween.style = global::UITweener.Style.Once;
            tween.duration = 0.25f;
            tween.delay = 0.0f;
            tween.ignoreTimeScale = true;
            // Scales from zero to full size over 0.25 seconds using this curve, and ignores time
            // scale so it still plays while the game is paused.
            tween.animationCurve = new AnimationCurve(
                new Keyframe[]
                {
                    new Keyframe(0, 0.001708984f, 2.513753f, 2.513753f), new Keyframe(0.25f, 0.65f, 2.32096f, 1.031073f),
                    new Keyframe(1, 1, 0.09053117f, 0.09053117f)
                }
            );
            tween.ResetToBeginning();
            tween.PlayForward();
        }
    }

    //不参数UI（面向接口编程，如果变动，请更新此接口）
    private void InitInspector()
    {
        // Binding happens only once, because a bound icon sprite means the slots are already read.
        if (m_SkillIcon != null)
            return;

        // Sprite slots 0 and 1 are the icon and the background. Game object 0 holds the anchor
        // widget. Labels are read in order as name, description, limit and cooldown, and button 0
        // closes the tip.
        AttributeList list = GetAttrList();

        m_SkillIcon = list.m_lstSprite[0];

        m_BgIcon = list.m_lstSprite[1];

        m_AnchorWidget = list.m_lstGameObj[0].GetComponent<UIWidget>();

        var listLab = list.m_lstLabel;
        {
            int i = 0;

            m_SkillName = listLab[i++];
            m_SkillDesc = listLab[i++];
            m_LimitLabel = listLab[i++];

            m_CDLab = listLab[i++];
        }

        Utils.RegistButtonOnClickEnvent(list.m_lstUIButton[0], OnCloseBtnClick);
    }

    public override void Awake()
    {
        InitInspector();
        this.HandleOnEnable();
    }

    /// <summary>
    /// Unregisters the tip handler so a destroyed tip no longer receives the event.
    /// </summary>
    public override void OnDestroy()
    {
        this.HandleOnDisable();
    }

    public void HandleOnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, Vector3>(EEventType.Event_ShouHuangXiSkillTip,
            InitShouHuangXiSkillTip);
    }

    public void HandleOnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, Vector3>(EEventType.Event_ShouHuangXiSkillTip,
            InitShouHuangXiSkillTip);
    }

    private void InitShouHuangXiSkillTip(int vDataId, Vector3 pos)
    {
        // Runs before the lookups, so an unknown id still animates but keeps the previous
        // contents.
        this.ScaleEffect(false);

        var skillDB = DataInstance<Tab_ShouHuangXiSkill>.Instance.GetDataById(vDataId);
        if (skillDB == null)
        {
            return;
        }

        var psb = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(skillDB.PassiveSkillId);
        if (psb == null)
        {
            return;
        }

        UIManager.SetSkillIcon(m_SkillIcon, psb.Icon);

        m_SkillName.text = psb.Name;
        m_SkillDesc.text = StrDictionary.GetClientDictionaryString(psb.SkillDescId);

        // Converts the cooldown to seconds and clamps it at zero. For example, 2500 in the table
        // shows as 2.5, and a missing row shows 0.
        UIManager.SetLabel(m_CDLab, Mathf.Max(0, GetCoolDownTime(psb.CoolDownTime)).ToString() + Utils.Second);

        string sLimitText = string.Empty;
        // UnlockType 1 compares the unlock count with the requirement, and any other type compares
        // the level.
        if (skillDB.UnlockType == 1)//成就
        {
            int nCurCount = ShenShouData.ShouHuangXiUnLockCount;
            if (skillDB.UnlockParam > nCurCount)
            {
                // A value still below the requirement is wrapped in NGUI colour markup to
                // highlight it.
                sLimitText = StrDictionary.GetClientDictionaryString(30070011, "[F93F4C]" + nCurCount + "[-]",
                    skillDB.UnlockParam);
            }
            else
            {
                sLimitText = StrDictionary.GetClientDictionaryString(30070011, nCurCount,
                    skillDB.UnlockParam);
            }
        }
        else //境界
        {
            int nCurLevel = ShenShouData.ShouHuangXiLevel;
            if (skillDB.UnlockParam > nCurLevel)
            {
                sLimitText = StrDictionary.GetClientDictionaryString(30070012, "[F93F4C]" + nCurLevel + "[-]",
                    skillDB.UnlockParam);
            }
            else
            {
                sLimitText = StrDictionary.GetClientDictionaryString(30070012, nCurLevel,
                    skillDB.UnlockParam);
            }
        }

        m_LimitLabel.text = sLimitText;

        // Runs after the labels are filled so the description height is current.
        this.UpdateSize(pos, false);
    }

    /// <summary>
    /// Background height is 128 plus the description height plus 15, which is also the depth of the
    /// limit row, plus 40. For example, a 60-high description places the limit row at -203 and
    /// makes the background 243.
    /// </summary>
    public void UpdateSize(Vector3 pos, bool bIsRight)
    {
        int fWidth = m_BgIcon.width;
        int fHeight = 128; //icon top 40
        fHeight += m_SkillDesc.height;
        fHeight += 15;
        m_LimitLabel.transform.parent.localPosition = new Vector3(0, -fHeight, 0);
        fHeight += 40;

        // Moves the anchor left by half the background width before clamping.
        pos.x -= fWidth / 2;
        m_BgIcon.height = fHeight;

        UIRoot root = UIRoot.list[0];
        if (root == null)
        {
            LogModule.ErrorLog("UIRoot is null !");
        }

        // Keeps the bottom on screen. With a manual height of 720 and a background of 243, a pos.y
        // of -200 gives 160, which is below 243, so pos.y becomes -117.
        float fRootTopWorldY = root.manualHeight / 2;
        if (pos.y + fRootTopWorldY < m_BgIcon.height)
        {
            pos.y = m_BgIcon.height - fRootTopWorldY;
        }

        // The right-edge clamp applies only when bIsRight is true. InitShouHuangXiSkillTip passes
        // false.
        float fRootRigtWorldX = root.manualWidth / 2;
        if (bIsRight)
        {
            if (pos.x + fWidth / 2 > fRootRigtWorldX)
            {
                pos.x = fRootRigtWorldX - fWidth / 2;
            }
        }

        transform.localPosition = pos;
    }

    /// <summary>
    /// Looks up the cooldown row by id and divides CDTime by 1000. A missing row gives 0.
    /// </summary>
    private float GetCoolDownTime(int nId)
    {
        float cdTime = 0;

        var cdDB = DataInstance<Tab_CoolDownTime>.Instance.GetDataById(nId);
        if (cdDB != null)
        {
            cdTime = cdDB.CDTime / 1000f;
        }

        return cdTime;
    }

    /// <summary>
    /// In the editor and standalone builds, a left-button press closes the tip unless a ray from
    /// the UI camera hits the background collider.
    /// </summary>
    public void CheckToClose()
    {
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool bIsInClothetab = true;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);
                RaycastHit[] hits = Physics.RaycastAll(ray);
                foreach (var item in hits)
                {
                    if (item.collider.gameObject == m_BgIcon.gameObject)
                    {
                        bIsInClothetab = false;
                        break;
                    }
                }

                if (bIsInClothetab)
                {
                    this.OnCloseBtnClick();
                }
            }
        }
        else
        {
            // On touch devices, any touch in the Began, Moved or Canceled phase keeps the tip
            // open. Otherwise a touch whose ray hits the background keeps it open.
            if (Input.touchCount > 0)
            {
                bool bIsInClothetab = true;
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    Touch touch = Input.GetTouch(i);
                    if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Canceled ||
                        touch.phase == TouchPhase.Moved)
                    {
                        bIsInClothetab = false;
                        break;
                    }

                    Ray ray = UICamera.mainCamera.ScreenPointToRay(touch.position);
                    RaycastHit[] hits = Physics.RaycastAll(ray);
                    foreach (var item in hits)
                    {
                        if (item.collider.gameObject == m_BgIcon.gameObject)
                        {
                            bIsInClothetab = false;
                            break;
                        }
                    }

                    if (!bIsInClothetab)
                        break;
                }

                // Closes only when no touch kept the tip open, for example after a single ended
                // touch outside the background.
                if (bIsInClothetab)
                {
                    this.OnCloseBtnClick();
                }
            }
        }
    }

    public void OnCloseBtnClick()
    {
        UIManager.CloseUI(UIInfo.ShouHuangXiSkillTip);
    }
}
