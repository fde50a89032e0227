/*
 * Marker component for a map point. Awake caches its two sprites, its name label and its effect
 * object, so other code can drive them through the public fields.
 */
using UnityEngine;
using Garrevex;

/// <summary>
/// 怪物点
/// </summary>
public class MonsterPoint : ComponentBase
{
    public UISprite m_mainPointSprite;
    public UISprite m_redPointSprite;
    public UILabel m_nameLabel;
    public GameObject m_effect;
    public string effectName = "";
    public Tab_MiniMap m_data;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList att = GetAttrList();
        // The attribute list must hold at least four objects in this fixed order, or the indexing
        // throws.
        m_mainPointSprite = att.m_lstGameObj[0].GetComponent<UISprite>();
        m_redPointSprite = att.m_lstGameObj[1].GetComponent<UISprite>();
        m_nameLabel = att.m_lstGameObj[2].GetComponent<UILabel>();
        m_effect = att.m_lstGameObj[3];
    }
}
