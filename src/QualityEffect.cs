using UnityEngine;

/// <summary>
/// Quality frame effect on an item slot (the "QualityEffect" child the item controls make from
/// their effect prefab). The prefab holds one effect node per quality, named by the quality
/// number ("4", "5" ...), optionally a starred variant named quality + "_Star" ("5_Star") that
/// equipment with stars uses, and a "JieYuanSymbol" sprite for the fate-item symbol. Only one
/// effect node shows at a time.
/// </summary>
public class QualityEffect : ComponentBase
{
    private UISprite m_JieYuanSymbol;

    public override void Awake()
    {
        Transform symbol = transform.Find("JieYuanSymbol");
        if (symbol != null)
        {
            m_JieYuanSymbol = symbol.GetComponent<UISprite>();
        }
    }

    /// <summary>
    /// Hides every quality effect node; the symbol is left as it is.
    /// </summary>
    public void ClearEffect()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (child.name != "JieYuanSymbol")
            {
                child.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// bStar picks the starred variant of the quality's effect.
    /// </summary>
    public void SetQualityEffect(int nQuality, bool bStar, int nDepth, float fScale)
    {
        SetQualityEffect(nQuality, bStar ? 1 : 0, nDepth, fScale);
    }

    /// <summary>
    /// Shows the effect node of nQuality (its starred variant when nStar is above 0 and the prefab
    /// has one) at draw depth nDepth and scale fScale. A quality without a node shows nothing.
    /// </summary>
    public void SetQualityEffect(int nQuality, int nStar, int nDepth, float fScale)
    {
        ClearEffect();
        if (nQuality < 0)
        {
            return;
        }
        Transform node = null;
        if (nStar > 0)
        {
            node = transform.Find(nQuality + "_Star");
        }
        if (node == null)
        {
            node = transform.Find(nQuality.ToString());
        }
        if (node == null)
        {
            return;
        }
        node.gameObject.SetActive(true);
        node.localScale = new Vector3(fScale, fScale, 1f);
        UIWidget[] widgets = node.GetComponentsInChildren<UIWidget>(true);
        for (int i = 0; i < widgets.Length; i++)
        {
            widgets[i].depth = nDepth;
        }
    }

    /// <summary>
    /// Shows symbol nSymbol (sprite "JieYuanSymbol_0n") at draw depth nDepth; 0 or below hides it.
    /// </summary>
    public void SetJieYuanSymbol(int nSymbol, int nDepth)
    {
        if (m_JieYuanSymbol == null)
        {
            return;
        }
        if (nSymbol <= 0)
        {
            ClearJieYuanSymbol();
            return;
        }
        m_JieYuanSymbol.gameObject.SetActive(true);
        m_JieYuanSymbol.spriteName = "JieYuanSymbol_" + nSymbol.ToString("00");
        m_JieYuanSymbol.depth = nDepth;
    }

    public void ClearJieYuanSymbol()
    {
        if (m_JieYuanSymbol != null)
        {
            m_JieYuanSymbol.gameObject.SetActive(false);
        }
    }
}
