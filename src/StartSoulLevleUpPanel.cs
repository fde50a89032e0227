/*
 * Shows a star soul level-up popup that compares a previous level passed in with the current
 * StarSoulData.Level. It fills the level and attack labels from Tab_StarSoulLevel and replays its
 * child tweens on each show. The panel hides through its close button or when the close fade tween
 * finishes.
 */
using UnityEngine;

public class StartSoulLevleUpPanel:ComponentBase
{
    /// <summary>
    /// Read from the player data pool on each access, so InitLevelUpPanel sees the level current at
    /// show time.
    /// </summary>
    private StarSoulData StarSoulData { get { return GameManager.gameManager.PlayerDataPool.StarSoulData; } }

    private UILabel m_OldLevel;
    private UILabel m_CueLevel;
    private UILabel m_OldAtk;
    private UILabel m_DeltaAtk;

    /// <summary>
    /// Collected once in Awake, so tweens added to children later are not replayed.
    /// </summary>
    private TweenAlpha[] m_TweenAlpha;
    private TweenPosition[] m_TweenPos;
    private TweenScale[] m_TweenScale;
    private TweenAlpha CloseTween;
    public override void Awake()
    {
        base.Awake();

        AttributeList att = this.GetAttrList();
        m_OldLevel = att.m_lstLabel[0];
        m_CueLevel = att.m_lstLabel[1];
        m_OldAtk = att.m_lstLabel[2];
        m_DeltaAtk = att.m_lstLabel[3];

        m_TweenAlpha = this.gameObject.GetComponentsInChildren<TweenAlpha>();
        m_TweenPos = this.gameObject.GetComponentsInChildren<TweenPosition>();
        m_TweenScale = this.gameObject.GetComponentsInChildren<TweenScale>();

        // Finishing this fade hides the panel, so the popup closes itself after the tween without
        // a click.
        CloseTween = att.m_lstGameObj[0].GetComponent<TweenAlpha>();
        CloseTween.SetOnFinished(new EventDelegate.Callback(OnCloseLevelUpPanelBtnClick));
        att.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseLevelUpPanelBtnClick));
    }

    public void OnCloseLevelUpPanelBtnClick()
    {
        Show(false);
    }

    public void InitLevelUpPanel(int nLevel)
    { 
        // The old level comes from the argument and the new one from StarSoulData. If either row
        // is missing, the labels keep their earlier text.
        var tableCurLevel=  Garrevex.DataInstance<Garrevex.Tab_StarSoulLevel>.Instance.GetDataById(nLevel);
        var tableUpLevel= Garrevex.DataInstance<Garrevex.Tab_StarSoulLevel>.Instance.GetDataById(StarSoulData.Level);
        if(tableCurLevel==null||tableUpLevel==null)
        {
            return;
        }
        m_OldLevel.text = nLevel.ToString();
        m_CueLevel.text = StarSoulData.Level.ToString();
        m_OldAtk.text = tableCurLevel.AttackValue.ToString();
        m_DeltaAtk.text = tableUpLevel.AttackValue.ToString() ;
    }

    public void Show(bool IsTrue, int lastLvl = -1)
    {
        if (IsTrue)
        {
            UIChecker.SetActive(gameObject, true);
            GameManager.gameManager.SoundManager.PlaySoundEffect(23014);

            InitLevelUpPanel(lastLvl);

            // Alpha is reset to 1 before replaying, since the close fade may have left the widget
            // transparent after the last show.
            CloseTween.GetComponent<UIWidget>().alpha = 1;
            // Each tween is rewound and played forward, so repeated shows animate from the start.
            for (int i = 0; i < m_TweenScale.Length; ++i)
            {
                m_TweenScale[i].ResetToBeginning();
                m_TweenScale[i].PlayForward();
            }
            for (int i = 0; i < m_TweenPos.Length; ++i)
            {
                m_TweenPos[i].ResetToBeginning();
                m_TweenPos[i].PlayForward();
            }
            for (int i = 0; i < m_TweenAlpha.Length; ++i)
            {
                m_TweenAlpha[i].ResetToBeginning();
                m_TweenAlpha[i].PlayForward();
            }
        }
        else
        {
            UIChecker.SetActive(gameObject, false);
        }
    }
}
