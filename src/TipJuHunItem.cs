/*
 * Shows a popup tip for a JuHun item held in the player data pool. It binds prefab widgets, fills
 * in the name, level, slot, attributes and decompose experience, sizes and places the panel, then
 * plays a pop-in scale. InitItem is the entry point: it looks for the item first in the bag, then
 * among equipped units, and uses level 1 if neither holds it. While the tip is open, the per-frame
 * Update closes it when a click or touch lands outside its background and outside the caller's
 * button.
 */
using System;
using Garrevex;
using Games.Item;
using UnityEngine;
using Random = UnityEngine.Random;

public class TipJuHunItem : ComponentBase
{
  private UILabel m_JuHunName;
  private GameObject CanEquip;
  private UILabel m_JuHunPos;
  private UILabel m_JuHunLevel;
  private GameObject CanNotEquip;
  private UIItemCtrl m_JuHunItemCtrl;
  private UISprite m_QualityBg;

  private GameObject CanDecompose;
  private UILabel DeAttr;
  private UILabel DeExp;
  private UILabel DeGetPath;

  private GameObject CanNotDecompose;
  UILabel[] NotDeAttr = new UILabel[3];
  private Transform NotDeGetPath;

  private UISprite m_TipBgIcon;
  private UIWidget m_AnchorWidget;
  private Transform m_AnchorWidgetTr;
  private GameObject m_RedPoint;
  private ItemButtonLogic m_ButtonControl;

  private CItem m_SelectItem;
  GameObject m_ButtonGo;
  UIItemCtrl m_ItemCtrl;
  /// <summary>
  /// Set from the attribute table in InitItem. These flags choose which group of each pair is
  /// shown: CanEquip or CanNotEquip, and CanDecompose or CanNotDecompose.
  /// </summary>
  bool m_CanEquip;
  bool m_IsEquiped;
  bool m_IsCore;
  bool m_CanDecompose;

  AttributeList m_attrlist;

  // 坐标偏移
  int m_BgHeight = 500;
  int m_ButtonY = -400;
  int m_CoreOffset = 44;
  int m_ButtonOffset = 70;

  /// <summary>
  /// Base y of the get-path block in the non-decompose layout. Each attribute beyond the second
  /// moves it down by m_DetalY, so three attributes give -265 + -25 = -290.
  /// </summary>
  int m_GetPathY = -265;
  int m_DetalY = -25;

  /// <summary>
  /// Read on each access, so it follows whatever JuHunData the pool currently holds.
  /// </summary>
  JuHunData JuHunData { get { return GameManager.gameManager.PlayerDataPool.JuHunData; } }

  /// <summary>
  /// Binds widgets first, then registers a per-frame timer, which drives Update and so the
  /// outside-tap close check.
  /// </summary>
  public override void Awake()
  {
    InitBind();
    CreateUpdateTimer(UpdateTimerType.FRAME);
  }

  public override void Update()
  {
    CheckToClose();
  }

  /// <summary>
  /// Pins the anchor widget's pivot to the edge facing the source item and shifts every child by
  /// half the widget width, so the content stays centred while it scales out from that edge. Any
  /// TweenScale already attached is reused; it runs 0.25 s from zero to full size and ignores time
  /// scale.
  /// </summary>
  private void ScaleEffect(bool bIsRight)
  {
    if (m_AnchorWidget != null)
    {
      if (bIsRight)
      {
        m_AnchorWidget.pivot = UIWidget.Pivot.Left;
        for (int i = 0; i < m_AnchorWidgetTr.childCount; i++)
        {
          Transform trans = m_AnchorWidgetTr.GetChild(i);
          trans.localPosition = new Vector3(m_AnchorWidget.width / 2, 0, 0);
        }
      }
      else
      {
        m_AnchorWidget.pivot = UIWidget.Pivot.Right;
        for (int i = 0; i < m_AnchorWidgetTr.childCount; i++)
        {
          Transform trans = m_AnchorWidgetTr.GetChild(i);
          trans.localPosition = new Vector3(-m_AnchorWidget.width / 2, 0, 0);
        }
      }

      TweenScale tween = m_AnchorWidget.gameObject.GetComponent<TweenScale>();
      if (tween == null)
      {
        tween = m_AnchorWidget.gameObject.AddComponent<TweenScale>();
      }

      tween.from = Vector3.zero;

      tween.to = new Vector3(1, 1, 1);
      tween.style = UITweener.Style.Once;
      tween.duration = 0.25f;
      tween.delay = 0;
      tween.ignoreTimeScale = true;
      tween.animationCurve = new AnimationCurve(
          new Keyframe(0, 0.001708984f, 2.513753f, 2.513753f),
          new Keyframe(0.25F, 0.65f, 2.32096f, 1.031073f),
          new Keyframe(1, 1f, 0.09053117f, 0.09053117f));
    }
  }

  /// <summary>
  /// Maps AttributeList slots to fields by fixed index 0–18, so the prefab's object list must keep
  /// exactly this order. Slot 5 gets a UIItemCtrl added if it lacks one.
  /// </summary>
  private void InitBind()
  {
    m_attrlist = GetAttrList();
    m_JuHunName = m_attrlist.m_lstGameObj[0].GetComponent<UILabel>();
    CanEquip = m_attrlist.m_lstGameObj[1];
    m_JuHunPos = m_attrlist.m_lstGameObj[2].GetComponent<UILabel>();
    m_JuHunLevel = m_attrlist.m_lstGameObj[3].GetComponent<UILabel>();
    CanNotEquip = m_attrlist.m_lstGameObj[4];

    m_JuHunItemCtrl = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[5]);
    m_QualityBg = m_attrlist.m_lstGameObj[6].GetComponent<UISprite>();

    CanDecompose = m_attrlist.m_lstGameObj[7];
    DeAttr = m_attrlist.m_lstGameObj[8].GetComponent<UILabel>();
    DeExp = m_attrlist.m_lstGameObj[9].GetComponent<UILabel>();
    DeGetPath = m_attrlist.m_lstGameObj[10].GetComponent<UILabel>();

    CanNotDecompose = m_attrlist.m_lstGameObj[11];
    NotDeAttr[0] = m_attrlist.m_lstGameObj[12].GetComponent<UILabel>();
    NotDeAttr[1] = m_attrlist.m_lstGameObj[13].GetComponent<UILabel>();
    NotDeAttr[2] = m_attrlist.m_lstGameObj[14].GetComponent<UILabel>();
    NotDeGetPath = m_attrlist.m_lstGameObj[15].transform;

    m_TipBgIcon = m_attrlist.m_lstGameObj[16].GetComponent<UISprite>();
    m_AnchorWidget = m_attrlist.m_lstGameObj[17].GetComponent<UIWidget>();
    m_AnchorWidgetTr = m_AnchorWidget.transform;
    m_RedPoint = m_attrlist.m_lstGameObj[18].gameObject;
  }

  /// <summary>
  /// Rebinds widgets, then fills the tip from PlayerDataPool.TipItem. If the item has no common
  /// table row or no JuHun attribute row, it returns early and leaves the panel unsized and
  /// unanimated.
  /// </summary>
  public void InitItem(Vector3 vPos, bool bIsRight)
  {
    InitBind();
    m_SelectItem = GameManager.gameManager.PlayerDataPool.TipItem;

    Garrevex.WELTATROJuHunDataUnit juHun = JuHunData.GetJuHunInBagByGuid(m_SelectItem.ItemGuid);
    if (juHun == null)
    {
      juHun = JuHunData.GetEquipedJuHunByGuid(m_SelectItem.ItemGuid);
      if (juHun != null) m_IsEquiped = true;
    }

    // Items found in neither the bag nor the equipped list are shown at level 1.
    int level = juHun != null ? juHun.Level : 1;

    // The caller's button object is kept so that a click on it does not count as an outside click
    // in CheckToClose.
    m_ItemCtrl = GameManager.gameManager.PlayerDataPool.ItemCtrl;
    if (m_ItemCtrl != null)
    {
      m_ButtonGo = m_ItemCtrl.gameObject;
    }
    else m_ButtonGo = null;

    if (m_SelectItem.GetCommonItemTab == null)
    {
      return;
    }

    m_JuHunItemCtrl.ChangeItem(m_SelectItem);
    m_JuHunItemCtrl.SetCountLabel(string.Format("Lv{0}", level));
    Garrevex.Tab_JuHunAttr JuHunAttr = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(m_SelectItem.ItemId);
    if (JuHunAttr == null)
    {
      return;
    }

    // A positive LevelupType marks an equippable JuHun; only those get their level and core/normal
    // slot labels filled.
    if (JuHunAttr.LevelupType > 0) m_CanEquip = true;
    if (JuHunData.IsCore(JuHunAttr)) m_IsCore = true;
    // Types 3 and 0 are decomposable. Any other type takes the full attribute list layout.
    if (JuHunAttr.Type == 3 || JuHunAttr.Type == 0) m_CanDecompose = true;

    UIManager.SetLabel(m_JuHunName, m_SelectItem.GetCommonItemTab.Name);
    CanEquip.SetActive(m_CanEquip);
    CanNotEquip.SetActive(!m_CanEquip);
    if (m_CanEquip)
    {
      UIManager.SetLabel(m_JuHunLevel, level.ToString());
      UIManager.SetLabel(m_JuHunPos, GetPos(m_IsCore));
    }

    CanDecompose.SetActive(m_CanDecompose);
    CanNotDecompose.SetActive(!m_CanDecompose);
    if (m_CanDecompose)
    {
      // Decomposable items show only their first attribute. A negative id shows a fixed dictionary
      // text instead of a value.
      int AttrId = JuHunAttr.AttrIDList[0];
      if (AttrId < 0)
      {
        UIManager.SetLabel(DeAttr, StrDictionary.GetClientDictionaryString(1662020));
      }
      else
      {
        // The value grows linearly plus an arithmetic-series bonus: base + inc·(level−1) +
        // range·(level−1)·level/2, computed in float and truncated to int. For base 100, inc 10
        // and range 2 at level 3: 100 + 20 + 6 = 126.
        int attrValue = (int)(JuHunAttr.AttrValueList[0] + JuHunAttr.AttrValueIncList[0] * (level - 1)
          + JuHunAttr.AttrValueIncRangeList[0] * (level - 1) * level / 2f
          );
        UIManager.SetLabel(DeAttr, StrDictionary.GetClientDictionaryString(AttrId) + " " + UIManager.GetAttrValueStringIncOrDel(attrValue, (EPropertyType)AttrId));
      }

      // Decompose experience is computed for the whole stack through ItemCount.
      UIManager.SetLabel(DeExp, JuHunData.GetJuHunDecomposeExp(m_SelectItem.ItemId, m_SelectItem.ItemCount).ToString());
    }
    else
    {
      // Counts the shown attributes so the get-path block can be pushed below them.
      int count = 0;
      for (int i = 0; i < JuHunAttr.AttrIDList.Count; i++)
      {
        int AttrId = JuHunAttr.AttrIDList[i];
        // Attribute index i uses label slot i of the three, hidden when its id is negative.
        NotDeAttr[i].gameObject.SetActive(AttrId >= 0);
        if (AttrId >= 0)
        {
          count++;
          int attrValue = (int)(JuHunAttr.AttrValueList[i] + JuHunAttr.AttrValueIncList[i] * (level - 1)
            + JuHunAttr.AttrValueIncRangeList[i] * (level - 1) * level / 2f
            );
          UIManager.SetLabel(NotDeAttr[i], StrDictionary.GetClientDictionaryString(AttrId) + " " + UIManager.GetAttrValueStringIncOrDel(attrValue, (EPropertyType)AttrId));
        }
      }
      var position = NotDeGetPath.localPosition;
      position.y = m_GetPathY + m_DetalY * Math.Max(0, count - 2);
      NotDeGetPath.transform.localPosition = position;
    }

    // The red point stays off unless the unit is owned. An equipped unit shows it when it can
    // level up; a bag unit shows it when it can be equipped.
    m_RedPoint.SetActive(false);
    if (juHun != null)
    {
      if (m_IsEquiped)
        m_RedPoint.SetActive(JuHunData.CanLevelUp(juHun.Guid));
      else
        m_RedPoint.SetActive(JuHunData.CanEquipJuHunData(juHun.Guid));
    }

    UpdateSize(vPos, bIsRight);
    ScaleEffect(bIsRight);
  }

  /// <summary>
  /// Fixes the background and anchor height at m_BgHeight and shifts x by half the background width
  /// toward the side the tip opens on. It then raises y if needed so that pos.y plus half the
  /// UIRoot manual height is at least that height. With manual height 720 and pos.y -200: -200 +
  /// 360 = 160 &lt; 500, so y becomes 500 - 360 = 140.
  /// </summary>
  public void UpdateSize(Vector3 pos, bool bIsRight)
  {
    int nWidth = m_TipBgIcon.width;
    m_TipBgIcon.height = m_BgHeight;
    if (bIsRight)
    {
      pos.x = pos.x + nWidth / 2;
    }
    else
    {
      pos.x = pos.x - nWidth / 2;
    }
    m_AnchorWidget.height = m_TipBgIcon.height;

    UIRoot root = UIRoot.list[0];
    if (root == null)
    {
      LogModule.ErrorLog("UIRoot is null !");
    }
    float nManualHeight = root.manualHeight / 2;

    if (pos.y + nManualHeight < m_TipBgIcon.height)
    {
      pos.y = m_TipBgIcon.height - nManualHeight;
    }
    transform.localPosition = pos;
  }

  /// <summary>
  /// On desktop, a left-button press closes the tip unless a ray through the UI camera hits the
  /// background sprite or the caller's button. On touch devices, any touch that is beginning,
  /// moving or cancelled keeps the tip open. Only stationary or ended touches are raycast, and a
  /// hit on either object also keeps the tip open.
  /// </summary>
  public void CheckToClose()
  {
    if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
    {
      if (Input.GetMouseButtonDown(0))
      {
        bool bClose = true;
        Vector3 vPos = Input.mousePosition;
        //射线检测UI
        Ray ray = UICamera.mainCamera.ScreenPointToRay(vPos);
        RaycastHit[] arr = Physics.RaycastAll(ray);
        for (int i = 0; i < arr.Length; ++i)
        {
          if (arr[i].collider.gameObject == m_TipBgIcon.gameObject)
          {
            bClose = false;
            break;
          }
          if (m_ButtonGo != null && arr[i].collider.gameObject == m_ButtonGo)
          {
            bClose = false;
            break;
          }
        }
        if (bClose) ClosePopItemUI();
      }
    }
    else
    {
      if (Input.touchCount > 0)
      {
        bool bClose = true;
        for (int i = 0; i < Input.touchCount; i++)
        {
          Touch touch = Input.GetTouch(i);
          if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Moved)
          {
            bClose = false;
            break;
          }

          Ray ray = UICamera.mainCamera.ScreenPointToRay(touch.position);
          RaycastHit[] arr = Physics.RaycastAll(ray);
          for (int j = 0; j < arr.Length; ++j)
          {
            if (arr[j].collider.gameObject == m_TipBgIcon.gameObject)
            {
              bClose = false;
              break;
            }
            if (m_ButtonGo != null && arr[j].collider.gameObject == m_ButtonGo)
            {
              bClose = false;
              break;
            }
          }

          if (!bClose)
          {
            break;
          }
        }
        if (bClose) ClosePopItemUI();
      }
    }
  }

  public void ClosePopItemUI()
  {
    // Closes this tip through the UI manager by its window id.
    UIManager.CloseUI(323);
  }

  /// <summary>
  /// Returns the dictionary text for a core slot or for a normal slot.
  /// </summary>
  private string GetPos(bool isCore)
  {
    if (isCore) return StrDictionary.GetClientDictionaryString(1662172);
    return StrDictionary.GetClientDictionaryString(1662173);
  }
}
