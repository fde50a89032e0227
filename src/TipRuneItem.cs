/*
 * Shows a popup tip for a rune item held in the player data pool. InitItem starts the pop-in
 * scale, then fills in the name and level, then either an experience note or the levelled
 * attributes with an unlock requirement. It then builds the get-path list and sizes and places the
 * panel. The level comes from the rune unit in the bag, or is 1 if there is none. Awake binds
 * widgets, creates an empty node that is passed to the get-path grid's child helpers, and starts a
 * per-frame timer; that timer drives Update, which closes the tip on clicks or taps outside it.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using Games.Item;
using UnityEngine;
using Random = UnityEngine.Random;

public class TipRuneItem : ComponentBase
{
  private UILabel m_RuneName;
  private UILabel m_RuneLevel;
  private UIItemCtrl m_RuneItemCtrl;
  private GameObject m_AttrList;
  private Transform m_AttrListTr;
  private UILabel m_LimitLabel;
  private UISprite m_QualityBg;
  private UIScrollView _PathScrollView;
  private UIGrid _PathGrid;
  private GameObject _GetPathItemObj;
  private UILabel m_NoPathLabel;
  private GameObject m_GetPathBg;
  private UISprite m_TipBgIcon;
  private GameObject m_GetPath;
  private UIWidget m_AnchorWidget;
  private Transform m_AnchorWidgetTr;

  private CItem m_SelectItem;
  GameObject m_ButtonGo;
  UIItemCtrl m_ItemCtrl;

  /// <summary>
  /// Binds AttributeList slots 0–13 by fixed index, so the prefab list must keep this order.
  /// </summary>
  void SetAttributes()
  {

    AttributeList attrlist = this.GetAttrList();
    m_RuneName = attrlist.m_lstGameObj[0].GetComponent<UILabel>();
    m_RuneLevel = attrlist.m_lstGameObj[1].GetComponent<UILabel>();
    m_RuneItemCtrl = CheckAndAddComp<UIItemCtrl>(attrlist.m_lstGameObj[2]);
    m_AttrList = attrlist.m_lstGameObj[3];
    m_AttrListTr = m_AttrList.transform;
    m_LimitLabel = attrlist.m_lstGameObj[4].GetComponent<UILabel>();
    m_QualityBg = attrlist.m_lstGameObj[5].GetComponent<UISprite>();
    _PathScrollView = attrlist.m_lstGameObj[6].GetComponent<UIScrollView>();
    _PathGrid = attrlist.m_lstGameObj[7].GetComponent<UIGrid>();
    _GetPathItemObj = attrlist.m_lstGameObj[8];
    m_NoPathLabel = attrlist.m_lstGameObj[9].GetComponent<UILabel>();
    m_GetPathBg = attrlist.m_lstGameObj[10];
    m_TipBgIcon = attrlist.m_lstGameObj[11].GetComponent<UISprite>();
    m_GetPath = attrlist.m_lstGameObj[12];
    m_AnchorWidget = attrlist.m_lstGameObj[13].GetComponent<UIWidget>();
    m_AnchorWidgetTr = m_AnchorWidget.transform;
  }

  /// <summary>
  /// Created once in Awake. It is passed to NGUITools.HideChildren and GetChild whenever the
  /// get-path grid is rebuilt.
  /// </summary>
  private GameObject itemRoot01 = null;
  public override void Awake()
  {
    this.SetAttributes();
    if (null == itemRoot01)
    {
      itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }

    this.CreateUpdateTimer(UpdateTimerType.FRAME);
  }

  public override void Update()
  {
    this.CheckToClose();
  }

  /// <summary>
  /// Sets the pivot to the side facing the source and offsets the children by half the widget
  /// width. It then configures a 0.25 s zero-to-full TweenScale that ignores time scale, reusing
  /// any existing tween.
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

  public void InitItem(Vector3 vPos, bool bIsRight)
  {
    // The scale tween is configured first, before any content is filled in or the panel is sized.
    this.ScaleEffect(bIsRight);

    m_SelectItem = GameManager.gameManager.PlayerDataPool.TipItem;
    int nNum = 0;
    Garrevex.WELTATRORuneDataUnit vUnit = GameManager.gameManager.PlayerDataPool.RuneData.GetRuneUnitInBagByGuid(m_SelectItem.ItemGuid);
    if (vUnit == null)
    {
      nNum = 1;
    }
    else
    {
      nNum = vUnit.Level;
    }
    m_ItemCtrl = GameManager.gameManager.PlayerDataPool.ItemCtrl;
    if (m_ItemCtrl != null)
    {
      m_ButtonGo = m_ItemCtrl.gameObject;
    }
    else m_ButtonGo = null;
    m_RuneName.text = m_SelectItem.GetCommonItemTab.Name;
    m_RuneLevel.text = nNum.ToString();
    m_RuneItemCtrl.ChangeItem(m_SelectItem);

    Garrevex.Tab_RuneAttr vRuneTab = DataInstance<Tab_RuneAttr>.Instance.GetDataById(m_SelectItem.ItemId);
    if (vRuneTab == null)
    {
      LogModule.ErrorLog("vRuneTab Is Null!");
      return;
    }
    // Item ids below this value show a single experience line in the first attribute slot and hide
    // the second. Higher ids list their attributes instead.
    if (m_SelectItem.ItemId < 161000010)
    {
      m_AttrListTr.GetChild(0).gameObject.SetActive(true);
      m_AttrListTr.GetChild(0).GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1662174) + vRuneTab.Exp.ToString() + StrDictionary.GetClientDictionaryString(1662175);
      m_AttrListTr.GetChild(1).gameObject.SetActive(false);
    }
    else
    {
      for (int i = 0; i < vRuneTab.AttrIDList.Count; i++)
      {
        // Attribute i fills child i of the attribute list, and id -1 hides that child. The list
        // therefore needs a child for every table entry.
        if (vRuneTab.AttrIDList[i] != -1)
        {
          // Integer linear growth per level: base + (level − 1)·inc. For base 50 and inc 5 at
          // level 4, that gives 65.
          int nAttributeNum = vRuneTab.AttrValueList[i] + (nNum - 1) * vRuneTab.AttrValueIncList[i];
          System.Text.StringBuilder sb = MyStrBuilder.Get();
          sb.Append("[e3d589]");
          sb.Append(StrDictionary.GetClientDictionaryString(vRuneTab.AttrIDList[i]));
          sb.Append(ChatTool.SetTextColor("[ffffffff]", UIManager.GetAttrValueStringIncOrDel(nAttributeNum, (EPropertyType)vRuneTab.AttrIDList[i])));
          string szAttrNum = sb.ToString();
          MyStrBuilder.Recycle(sb);
          string strAttr = szAttrNum;
          m_AttrListTr.GetChild(i).gameObject.SetActive(true);
          m_AttrListTr.GetChild(i).GetComponent<UILabel>().text = strAttr;
        }
        else
        {
          m_AttrListTr.GetChild(i).gameObject.SetActive(false);
        }
      }
      // Unlock tower ids -1 and 101 show the default limit text. Any other id shows the tower and
      // scene names; if that tower row is missing, the label keeps its previous text.
      if (vRuneTab.UnlockTowID != -1 && vRuneTab.UnlockTowID != 101)
      {
        Garrevex.Tab_CopySceneTower vCopySceneTab = DataInstance<Tab_CopySceneTower>.Instance.GetDataById(vRuneTab.UnlockTowID);
        if (vCopySceneTab != null)
        {
          m_LimitLabel.text = StrDictionary.GetClientDictionaryString(1662176) + vCopySceneTab.TowerName + vCopySceneTab.Name + StrDictionary.GetClientDictionaryString(1662177);
        }
      }
      else
      {
        m_LimitLabel.text = StrDictionary.GetClientDictionaryString(1662178);
      }
    }
    // Must run before UpdateSize, which reads the no-path label's active state to choose the
    // background height.
    this.InitGetPathList();
    this.UpdateSize(vPos, bIsRight);
  }

  /// <summary>
  /// Shifts x by half the background width toward the opening side and sets the background height
  /// from the get-path state. It then clamps y so that pos.y plus half the root's manual height is
  /// at least that height.
  /// </summary>
  public void UpdateSize(Vector3 pos, bool bIsRight)
  {
    int nHeight = 0;
    int nWidth = this.m_TipBgIcon.width;
    if (bIsRight)
    {
      pos.x = pos.x + nWidth / 2;
    }
    else
    {
      pos.x = pos.x - nWidth / 2;
    }
    // Heights: 270 with no get-path section, 350 when only the no-path text shows, and 415 when
    // the path list shows.
    if (m_SelectItem.ItemShowGetPath)
    {
      m_GetPath.SetActive(true);
      if (m_NoPathLabel.gameObject.activeSelf)
      {
        nHeight = 350;
      }
      else
      {
        nHeight = 415;
      }
    }
    else
    {
      m_GetPath.SetActive(false);
      nHeight = 270;
    }
    this.m_TipBgIcon.height = nHeight;
    UIRoot root = UIRoot.list[0];
    if (root == null)
    {
      LogModule.ErrorLog("UIRoot is null !");
    }
    float nManualHeight = root.manualHeight / 2;

    if (pos.y + nManualHeight < this.m_TipBgIcon.height)
    {
      pos.y = this.m_TipBgIcon.height - nManualHeight;
    }
    this.transform.localPosition = pos;
  }

  /// <summary>
  /// A NoPathID of -1 means paths exist, so the list is shown and filled. Otherwise the no-path
  /// dictionary text is shown instead. If the item has no get-path row, both widgets keep their
  /// current state.
  /// </summary>
  private void InitGetPathList()
  {
    Garrevex.Tab_GetPathInfo vData = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.GetPathID);
    if (vData == null)
    {
      return;
    }
    if (vData.NoPathID == -1)
    {
      m_NoPathLabel.gameObject.SetActive(false);
      m_GetPathBg.SetActive(true);
      List<int> vDataList = GetPathIdList(vData.GetPathInfoIDList);
      if (vDataList.Count > 0)
      {
        NGUITools.HideChildren(_PathGrid, itemRoot01);
        for (int i = 0; i < vDataList.Count; i++)
        {
          Garrevex.Tab_GetPathBase vTabPath = DataInstance<Tab_GetPathBase>.Instance.GetDataById(vDataList[i]);
          // Stops at the first id without a Tab_GetPathBase row, which skips the grid Reposition
          // and the scroll reset.
          if (vTabPath == null)
          {
            return;
          }
          GameObject GetPathItemObj = NGUITools.GetChild(_PathGrid.gameObject, itemRoot01, _GetPathItemObj);
          GetPathItem vItem = CheckAndAddComp<GetPathItem>(GetPathItemObj);
          vItem.InitItem(vTabPath, m_SelectItem.ItemId, i);
        }
        // The grid is laid out and the scroll view reset only after every entry has been
        // initialised.
        _PathGrid.Reposition();
        _PathScrollView.ResetPosition();
      }
    }
    else
    {
      m_NoPathLabel.gameObject.SetActive(true);
      m_GetPathBg.SetActive(false);
      m_NoPathLabel.text = StrDictionary.GetClientDictionaryString(vData.NoPathID);
    }
  }

  /// <summary>
  /// Copies the ids that are not -1, keeping their order. An empty list, or one holding only -1,
  /// yields an empty list, and the grid is then left as it was.
  /// </summary>
  private List<int> GetPathIdList(List<int> vDataList)
  {
    List<int> vList = new List<int>();
    for (int i = 0; i < vDataList.Count; i++)
    {
      if (vDataList[i] != -1)
      {
        vList.Add(vDataList[i]);
      }

    }
    return vList;
  }

  /// <summary>
  /// A desktop left click, or a stationary or ended touch, closes the tip unless its ray hits the
  /// background sprite or the caller's button. A touch that is beginning, moving or cancelled keeps
  /// the tip open.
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
    UIManager.CloseUI(283);
  }
}
