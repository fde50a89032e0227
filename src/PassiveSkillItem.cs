/*
 * Animates one pooled popup that announces a triggered passive skill. The panel logic takes an
 * item from its pool and calls InitItem, then PlayScaleTween. When the scale tween finishes, the
 * alpha tween plays. When the alpha tween finishes, ResetItem hides the item and puts it back into
 * the logic's pool. Each later popup calls PlayTween on the items already showing, and this pushes
 * them upward until they pass maxPos and are recycled early.
 */
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

public class PassiveSkillItem : ComponentBase
{
    #region Transform

    private UILabel m_SkillName;
    private UISprite m_SkillIcon;

    public UILabel SkillName
    {
        get { return m_SkillName; }
        set { m_SkillName = value; }
    }

    public UISprite SkillIcon
    {
        get { return m_SkillIcon; }
        set { m_SkillIcon = value; }
    }

    #endregion

    /// <summary>
    /// Height limit for the upward pushes: once local y reaches 100, the next push recycles the
    /// item instead of moving it.
    /// </summary>
    private Vector3 maxPos = new Vector3(0, 100, 0);

    private Tab_PassiveSkillBase m_PassiveBase;

    public Tab_PassiveSkillBase PassiveBase
    {
        get { return m_PassiveBase; }
        set { m_PassiveBase = value; }
    }

    private UIWidget m_widget;
    
    private PassiveSkillPanelLogic m_logic;

    /// <summary>
    /// Set by InitItem and ResetItem so that the first PlayTween after a (re)start is swallowed,
    /// because the panel calls PlayTween on the newest item too.
    /// </summary>
    public bool m_Init;

    /// <summary>
    /// Raised by PlayTween and consumed by the next Update, so each PlayTween causes one 50-unit
    /// move.
    /// </summary>
    private bool bUpMove;

    private TweenPosition m_UpMoveTween;

    private TweenScale m_ScaleTween;

    private TweenAlpha m_AlphaTween;

    private TweenPosition m_NameTween;

    private GameDefine_Globe.DAMAGEBOARD_TYPE type;

    public override void Awake()
    {
        InitInspector();
        InitTween();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public void SetLogic(PassiveSkillPanelLogic logic)
    {
        m_logic = logic;
    }

    private void InitInspector()
    {
        var attrList = GetAttrList();
        m_SkillName = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_SkillIcon = attrList.m_lstGameObj[1].GetComponent<UISprite>();
        m_NameTween = attrList.m_lstGameObj[2].GetComponent<TweenPosition>();

        m_UpMoveTween = gameObject.GetComponent<TweenPosition>();
        m_ScaleTween = gameObject.GetComponent<TweenScale>();
        m_AlphaTween = gameObject.GetComponent<TweenAlpha>();
        m_widget = gameObject.GetComponent<UIWidget>();
    }

    /// <summary>
    /// m_Init is set before the null check, so even an item given no data will ignore its first
    /// PlayTween.
    /// </summary>
    public void InitItem(Tab_PassiveSkillBase nPassiveBase)
    {
        m_Init = true;
        m_PassiveBase = nPassiveBase;
        if (nPassiveBase == null)
        {
            return;
        }

        SetSkillLabel();
        UIManager.SetSkillIcon(m_SkillIcon, nPassiveBase.Icon);
    }

    public void PlayScaleTween()
    {
        PlayScaleTween(m_ScaleTween);
    }

    /// <summary>
    /// Chains the tweens: when the scale tween finishes, the alpha tween starts, and when the alpha
    /// tween finishes, the item returns to the pool.
    /// </summary>
    private void InitTween()
    {
        m_ScaleTween.SetOnFinished(new EventDelegate.Callback(PlayeRightMoveTween));
        m_AlphaTween.SetOnFinished(new EventDelegate.Callback(ResetItem));
    }
    
    private void PlayScaleTween(TweenScale tween)
    {
        tween.ResetToBeginning();
        tween.PlayForward();
        m_NameTween.ResetToBeginning();
        m_NameTween.PlayForward();
    }

    /// <summary>
    /// The first call after InitItem only clears m_Init. Later calls queue one upward move for the
    /// next Update.
    /// </summary>
    public void PlayTween()
    {
        if (m_Init)
        {
            m_Init = false;
            return;
        }

        bUpMove = true;
    }

    public override void Update()
    {
        if (!bUpMove)
        {
            return;
        }
        
        PlayUpMoveTween();
    }

    /// <summary>
    /// Starts each move from the current position, even if an earlier move is still tweening.
    /// Example from y = 0: the first push tweens to 50 and the second to 100. The third push finds
    /// y &gt;= 100 and resets the item.
    /// </summary>
    private void PlayUpMoveTween()
    {
        var pos = transform.localPosition;
        if (pos.y >= maxPos.y)
        {
            ResetItem();
            return;
        }

        bUpMove = false;
        m_UpMoveTween.from = pos;
        pos.y += 50;

        m_UpMoveTween.to = pos;
        m_UpMoveTween.ResetToBeginning();
        m_UpMoveTween.PlayForward();
    }

    /// <summary>
    /// Despite its name, this plays only the alpha tween. ResetItem runs when that tween finishes.
    /// </summary>
    private void PlayeRightMoveTween()
    {
        m_AlphaTween.ResetToBeginning();
        m_AlphaTween.PlayForward();
    }

    /// <summary>
    /// Each null check stops the reset at that point, so later steps are skipped. If m_logic is
    /// null the item is hidden but not re-pooled. If m_widget is null, alpha, m_Init and bUpMove
    /// keep their old values.
    /// </summary>
    public void ResetItem()
    {
        if (transform == null)
        {
            return;
        }

        transform.localPosition = Vector3.zero;
        if (m_UpMoveTween == null)
        {
            return;
        }
        m_UpMoveTween.transform.localPosition = Vector3.zero;
        m_UpMoveTween.from = Vector3.zero;
        m_UpMoveTween.to = Vector3.zero;
        if (gameObject == null)
        {
            return;
        }
        gameObject.SetActive(false);
        if (m_logic == null)
        {
            return;
        }
        // Returns this object to the queue that PassiveSkillPanelLogic.Update takes items from.
        m_logic.m_ItemsPool.Enqueue(gameObject);
        if (m_widget == null)
        {
            return;
        }
        m_widget.alpha = 1;
        m_Init = true;
        bUpMove = false;
    }

    /// <summary>
    /// Gradient and outline colors change only when a damage-board row exists. Otherwise a reused
    /// item keeps the colors from its previous skill.
    /// </summary>
    private void SetSkillLabel()
    {
        var type = DataInstance<Tab_DamageBoardType>.Instance.GetDataById(m_PassiveBase.DamageBoardID);
        m_SkillName.text = m_PassiveBase.Name;
        if (type != null)
        {
            m_SkillName.gradientTop = UIManager.Instance().getColorByString(type.GradientTop);
            m_SkillName.gradientBottom = UIManager.Instance().getColorByString(type.GradientBottom);
            m_SkillName.effectColor = UIManager.Instance().getColorByString(type.OutlineColor);
        }
    }
}
