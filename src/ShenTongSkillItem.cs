/*
 * Shows one skill as a selectable entry with its icon, name, selection highlight and red-point
 * marker. Awake binds the child widgets by fixed list index and hooks the button, so Init must
 * supply the skill data and callback before any click or CheckRedPoint. A static field holds the
 * selected entry across all instances, and selecting one entry turns off the previous entry's
 * highlight. PlayTween delays the face effect by the entry's index.
 */
using Garrevex;
using System;
using System.Collections;
using UnityEngine;

public class ShenTongSkillItem : ComponentBase
{
    private UISprite sprite;

    private UILabel nameLabel;

    private GameObject selectSprite;

    private GameObject redPoint;

    private UIButton btn;

    public Garrevex.Tab_SkillEx info;

    private Action<Garrevex.Tab_SkillEx, bool> onClick;

    private bool redPointState;

    public static ShenTongSkillItem selectItem;

    private IEnumerator play;

    private AttributeList m_AttriList;

    private GameObject m_SkillEffect;

    public bool RedPointState => redPointState;

    public override void Awake()
    {
        InitAttr();
        // InitAttr must run first so btn is assigned before the handler is attached.
        EventDelegate.Add(btn.onClick, OnClick);
        Transform transform = this.transform.Find("WS_UI_SkillFace_01");
        if (transform != null)
        {
            m_SkillEffect = transform.gameObject;
            m_SkillEffect.SetActive(false);
        }
    }

    private void InitAttr()
    {
        m_AttriList = GetAttrList();
        sprite = m_AttriList.m_lstSprite[0];
        nameLabel = m_AttriList.m_lstLabel[0];
        // Game object 0 is the selection highlight and 1 is the red point.
        selectSprite = m_AttriList.m_lstGameObj[0];
        redPoint = m_AttriList.m_lstGameObj[1];
        btn = m_AttriList.m_lstUIButton[0];
    }

    public void Init(Garrevex.Tab_SkillEx info, Action<Garrevex.Tab_SkillEx, bool> onClick)
    {
        this.info = info;
        this.onClick = onClick;
        if (info.IsPuGong)
        {
            // Basic-attack skills use the "_Big" variant of their icon name.
            UIManager.SetSkillIcon(sprite, info.Icon + "_Big", 0);
        }
        else
        {
            UIManager.SetSkillIcon(sprite, info.Icon, 0);
        }
        nameLabel.text = info.Name;
        CheckRedPoint();
    }

    public void PlayTween(int index)
    {
        UIAnimationUtil.Animation_5(gameObject, index);
        TweenScale component = gameObject.GetComponent<TweenScale>();
        if (!(component == null))
        {
            play = PlayEffect(component.duration, index);
            AddAndProcessCoroutine(play);
        }
    }

    public IEnumerator PlayEffect(float duration, int index)
    {
        if ((bool)m_SkillEffect)
        {
            m_SkillEffect.SetActive(false);
        }
        // With index 3 and a 0.2 second tween, the effect appears after 0.6 seconds, so entries
        // light up one after another.
        yield return new WaitForSeconds((float)index * duration);
        if ((bool)m_SkillEffect)
        {
            m_SkillEffect.SetActive(true);
        }
    }

    public void RemoveEffectCor()
    {
        // Stops the delayed effect started by the most recent PlayTween call.
        RemoveCoroutine(play);
    }

    public void CheckRedPoint()
    {
        redPointState = ShenTongUI.CheckRedPoint_2(info);
        redPoint.SetActive(redPointState);
    }

    public void OnClick()
    {
        if (selectItem != null && selectItem.selectSprite != null)
        {
            // Turns off the previous selection's highlight before this entry becomes selectItem.
            selectItem.selectSprite.SetActive(false);
        }
        selectSprite.SetActive(true);
        selectItem = this;
        onClick(info, true);
    }

    public void OnUpdateAttr()
    {
        if (selectItem != null && selectItem.selectSprite != null)
        {
            selectItem.selectSprite.SetActive(false);
        }
        selectSprite.SetActive(true);
        selectItem = this;
        // Selects the entry just as OnClick does, but passes false to the callback.
        onClick(info, false);
    }
}
