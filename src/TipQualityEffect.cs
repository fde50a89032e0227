/*
 * Decorates an item tip with a quality title sprite and a glow effect. InitEffect binds six slots
 * and hides the title. For a non-null item, it picks a title and an effect prefab from three
 * things: whether the equip table's RMBAttribute is positive, quality 5 or 6, and the star count.
 */
using UnityEngine;
using Garrevex;
using Games.Item;

public class TipQualityEffect : ComponentBase
{
  private GameObject m_EffectRoot;
  private GameObject m_RedEffect;
  private GameObject m_GoldEffect;
  private GameObject m_TaiGuRedEffect;
  private GameObject m_TaiGuGoldEffect;
  private UISprite m_ItemTitle;

  AttributeList m_attrlist;

  public void InitEffect(CItem vItem)
  {
    m_attrlist = GetAttrList();
    m_EffectRoot = m_attrlist.m_lstGameObj[0];
    m_RedEffect = m_attrlist.m_lstGameObj[1];
    m_GoldEffect = m_attrlist.m_lstGameObj[2];
    m_TaiGuRedEffect = m_attrlist.m_lstGameObj[3];
    m_TaiGuGoldEffect = m_attrlist.m_lstGameObj[4];
    // Slot 5 is optional; when it holds no title object, only the effect is handled.
    if (m_attrlist.m_lstGameObj[5] != null)
    {
      m_ItemTitle = m_attrlist.m_lstGameObj[5].GetComponent<UISprite>();
    }

    if (m_ItemTitle != null) m_ItemTitle.gameObject.SetActive(false);

    if (vItem != null)
    {
      if (m_ItemTitle != null) m_ItemTitle.gameObject.SetActive(true);
      // The title is shown with a blank sprite first, so an item that matches no branch still
      // displays an empty title.
      if (m_ItemTitle != null) m_ItemTitle.spriteName = "";
      int nStartCount = vItem.StartCount;
      // With RMBAttribute above zero, quality 5 always gets the TaiGu red effect and picks its
      // title by star count, two or fewer versus more. Quality 6 needs at least 3 stars.
      if (vItem.GetEquipAttrTab.RMBAttribute > 0)
      {
        if (vItem.GetQuality() == 5)
        {
          if (m_ItemTitle != null)
          {
            if (nStartCount <= 2) m_ItemTitle.spriteName = "Icon_tips17_0";
            else m_ItemTitle.spriteName = "Icon_tips14_0";
          }
          // An effect is added only while the root has exactly one child. After one effect is
          // added the root has two, so calling InitEffect again does not stack a second copy.
          if (m_EffectRoot.transform.childCount == 1) NGUITools.AddChild(m_EffectRoot, m_TaiGuRedEffect);
        }
        else if (vItem.GetQuality() == 6)
        {
          if (nStartCount >= 3)
          {
            if (m_ItemTitle != null) m_ItemTitle.spriteName = "Icon_tips16_0";
            if (m_EffectRoot.transform.childCount == 1) NGUITools.AddChild(m_EffectRoot, m_TaiGuGoldEffect);
          }
        }
      }
      else
      {
        // Without RMBAttribute, both quality 5 and quality 6 need at least 3 stars for any title
        // or effect.
        if (vItem.GetQuality() == 5)
        {
          if (nStartCount >= 3)
          {
            if (m_ItemTitle != null) m_ItemTitle.spriteName = "Icon_tips18_0";
            if (m_EffectRoot.transform.childCount == 1) NGUITools.AddChild(m_EffectRoot, m_RedEffect);
          }
        }
        else if (vItem.GetQuality() == 6)
        {
          if (nStartCount >= 3)
          {
            if (m_ItemTitle != null) m_ItemTitle.spriteName = "Icon_tips15_0";
            if (m_EffectRoot.transform.childCount == 1) NGUITools.AddChild(m_EffectRoot, m_GoldEffect);
          }
        }
      }
    }
  }
}
