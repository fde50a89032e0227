/*
 * Drives a selectable skill button in the plan view. Init sets the icon, using a _Big variant for
 * IsPuGong skills, and the name. Clicking moves the shared highlight to this item through the
 * static selectItem and passes the skill to the callback. PlayTween runs an entry animation and a
 * coroutine that shows the WS_UI_SkillFace_01 effect after a delay set by the item's index.
 */
using System.Collections;
using Garrevex;
using UnityEngine;

public class ShenTongPlanItem : ComponentBase
{
    private UISprite sprite;
    private UILabel nameLabel;
    private GameObject selectSprite;
    private GameObject selectBG;
    private UIButton btn;
    private Tab_SkillEx info;
    private System.Action<Tab_SkillEx> onClick;
    /// <summary>
    /// Shared across all instances, so only the last clicked item keeps its select sprite and
    /// background on.
    /// </summary>
    public static ShenTongPlanItem selectItem;
    private AttributeList m_AttriList;
    private TweenAlpha m_TweenAlpha;
    private TweenScale m_TweenScale;
    public int m_Index;

    private IEnumerator play;
    private GameObject m_SkillEffect;
    public override void Awake()
    {
        InitAttr();
        selectBG.SetActive(false);
        EventDelegate.Add(btn.onClick, OnClick);
        m_TweenAlpha = NGUITools.GetAndAddComponent<TweenAlpha>(gameObject);
        m_TweenScale = NGUITools.GetAndAddComponent<TweenScale>(gameObject);
        
        var effect = transform.Find("WS_UI_SkillFace_01");
        if (effect != null)
        {
            m_SkillEffect = effect.gameObject;
            m_SkillEffect.SetActive(false);
        }
    }

    /// <summary>
    /// 初始化UI
    /// </summary>
    private void InitAttr()
    {
        m_AttriList = GetAttrList();
        if (m_AttriList.m_lstSprite[0] != null)
            sprite = m_AttriList.m_lstSprite[0];
        if (m_AttriList.m_lstLabel[0] != null)
            nameLabel = m_AttriList.m_lstLabel[0];
        if (m_AttriList.m_lstGameObj[0] != null)
            selectSprite = m_AttriList.m_lstGameObj[0];
        if (m_AttriList.m_lstGameObj[1] != null)
            selectBG = m_AttriList.m_lstGameObj[1];
        btn = gameObject.GetComponent<UIButton>();
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void Init(Tab_SkillEx info, System.Action<Tab_SkillEx> onClick)
    {
        this.info = info;
        this.onClick = onClick;
        if (info.IsPuGong)
        {
            UIManager.SetSkillIcon(sprite, info.Icon + "_Big");
        }
        else
        {
            UIManager.SetSkillIcon(sprite, info.Icon);
        }

        nameLabel.text = info.Name;
    }

    /// <summary>
    /// Removes any pending effect coroutine first, so repeated calls leave only one pending reveal.
    /// It returns without a coroutine when no TweenScale is found, although Awake adds one.
    /// </summary>
    public void PlayTween(int index)
    {
        UIAnimationUtil.Animation_5(gameObject, index);
        var tween = gameObject.GetComponent<TweenScale>();
        if (tween == null)
        {
            return;
        }
        RemoveCoroutine(play);
        play = PlayEffect(tween.duration,index);
        AddAndProcessCoroutine(play);
    }

    /// <summary>
    /// Needs the WS_UI_SkillFace_01 child found in Awake, because m_SkillEffect is used without a
    /// null check. The delay is index times duration, e.g. index 3 with a 0.2 s tween reveals the
    /// effect after 0.6 s.
    /// </summary>
    public IEnumerator PlayEffect(float duration,int index)
    {
        m_SkillEffect.SetActive(false);
        yield return new WaitForSeconds(index*duration);
        m_SkillEffect.SetActive(true);
    }

    public void RemoveEffectCor()
    {
        RemoveCoroutine(play);
    }

    /// <summary>
    /// 点击回调
    /// </summary>
    public void OnClick()
    {
        if (selectItem != null)
        {
            if (selectItem.selectSprite != null && selectItem.selectBG != null)
            {
                selectItem.selectSprite.SetActive(false);
                selectItem.selectBG.SetActive(false);
            }
        }

        selectSprite.SetActive(true);
        selectBG.SetActive(true);
        selectItem = this;
        onClick(info);
    }
}
