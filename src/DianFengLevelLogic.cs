using UnityEngine;

/// <summary>
/// Shows a role level with its badge: a yuan shen level (when given) with DianFengLvl_03, a peak
/// level above 350 counted from 351 with DianFengLvl_00 (level 362 shows 12), else the plain level
/// with DianFengLvl_01. The level object holds the number in its "Label" child and the badge in
/// its "Sprite" child.
/// </summary>
public class DianFengLevelLogic : ComponentBase
{
    private const int PeakLevelStart = 350;

    private UILabel m_LevelLabel;
    private UISprite m_Badge;

    public override void Awake()
    {
        base.Awake();
        FindWidgets();
    }

    private void FindWidgets()
    {
        if (m_LevelLabel == null)
        {
            Transform label = transform.Find("Label");
            m_LevelLabel = label != null ? label.GetComponent<UILabel>() : gameObject.GetComponent<UILabel>();
        }
        if (m_Badge == null)
        {
            Transform sprite = transform.Find("Sprite");
            m_Badge = sprite != null ? sprite.GetComponent<UISprite>() : null;
        }
    }

    /// <summary>
    /// With bSetSize the number takes nFontSize and the badge becomes nSpriteSize square.
    /// strPrefix and strSuffix, when not null, go before and after the number.
    /// </summary>
    public void SetLevel(int nLevel, bool bSetSize = false, int nFontSize = 0, string strPrefix = null,
        int nSpriteSize = 30, string strSuffix = null, int nYuanShenLevel = 0)
    {
        FindWidgets();
        int nShowLevel;
        string strBadge;
        if (nYuanShenLevel > 0)
        {
            nShowLevel = nYuanShenLevel;
            strBadge = "DianFengLvl_03";
        }
        else if (nLevel > PeakLevelStart)
        {
            nShowLevel = nLevel - PeakLevelStart;
            strBadge = "DianFengLvl_00";
        }
        else
        {
            nShowLevel = nLevel;
            strBadge = "DianFengLvl_01";
        }

        if (m_LevelLabel != null)
        {
            m_LevelLabel.text = (strPrefix ?? "") + nShowLevel + (strSuffix ?? "");
            if (bSetSize && nFontSize > 0)
            {
                m_LevelLabel.fontSize = nFontSize;
            }
        }
        if (m_Badge != null)
        {
            m_Badge.spriteName = strBadge;
            if (bSetSize && nSpriteSize > 0)
            {
                m_Badge.width = nSpriteSize;
                m_Badge.height = nSpriteSize;
            }
        }
    }
}
