/*
 * Fills one row of a skill's per-level attribute list. Init labels the row with its index, looks
 * up the level data at TheurgyUpID + index, and hides the whole row when no data exists. Rows
 * above the current level keep their labels hidden. The current-level row can center itself in a
 * scroll view, and it plays an upgrade effect when it was not reached by a click.
 */
using Garrevex;
using UnityEngine;

public class ShenTongAddAttrItem : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_CurrentValueLabel;
    private GameObject m_effect;
    string effectName = "WSUIeffect/WS_UI_shuxingtisheng_01_skill";

    public override void Awake()
    {
        InitAttr();
    }

    private void InitAttr()
    {
        var attr = GetAttrList();
        // The effect object is optional, and each later use checks it for null.
        if (attr.m_lstGameObj[0] != null)
        {
            m_effect = attr.m_lstGameObj[0];
        }

        m_NameLabel = attr.m_lstLabel[0];
        m_CurrentValueLabel = attr.m_lstLabel[1];
    }

    public void Init(Tab_SkillEx info, int index, int curLevel, UICenterOnChild center = null, bool isByClick = true)
    {
        m_NameLabel.text =
            index.ToString() + (StrDictionary.GetClientDictionaryString(60000038));
        // Example: TheurgyUpID 500 and index 3 look up level row 503.
        var levelInfo = DataInstance<Tab_SkillLevel>.Instance.GetDataById(info.TheurgyUpID + index);
        if (levelInfo != null)
        {
            gameObject.SetActive(true);
            m_CurrentValueLabel.text = levelInfo.LevelUpDesc;
            if (m_effect != null)
            {
                // Stretches the effect vertically to the label height. With NGUI's integer
                // heights, a label 50 high gives a scale of 50 / 20 = 2.
                m_effect.transform.localScale = new Vector3(1, m_CurrentValueLabel.height / 20, 1);
            }
        }
        else
        {
            gameObject.SetActive(false);
            return;
        }
        if (index > curLevel)
        {
            m_NameLabel.gameObject.SetActive(false);
            m_CurrentValueLabel.gameObject.SetActive(false);
        }
        else
        {
            m_NameLabel.gameObject.SetActive(true);
            m_CurrentValueLabel.gameObject.SetActive(true);
        }

        // Centers only on the current-level row and never when curLevel is 10.
        if (center != null && index == curLevel && curLevel != 10)
        {
            center.CenterOn(transform);
        }

        // Plays the effect only when Init was called with isByClick false, and only on the
        // current-level row.
        if (m_effect != null && index == curLevel && isByClick==false)
        {
            EffectManager.Instance.CreateEffect(effectName, m_effect, 0, effectName, 1000, null);
        }
    }
}
