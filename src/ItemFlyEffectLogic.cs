using Games.Item;
using UnityEngine;

/// <summary>
/// A pooled flying item effect of the TianXing treasure draw: it shows the drawn item's icon and
/// is switched on for its flight; the panel switches it off again when it returns it to the pool.
/// </summary>
public class ItemFlyEffectLogic : ComponentBase
{
    private UISprite m_Icon;

    public override void Awake()
    {
        m_Icon = transform.Find("Icon").GetComponent<UISprite>();
    }

    /// <summary>Shows item's icon; bShow switches the effect on for its flight.</summary>
    public void InitFlyEffect(CItem item, bool bShow)
    {
        if (item != null && item.GetCommonItemTab != null)
        {
            UIManager.SetItemIcon(m_Icon, item.GetIcon(), item.GetCommonItemTab.IconAtlasName);
        }
        gameObject.SetActive(bShow);
    }
}
