/*
 * Drives a panel that lists the suits the player may see, the parts of the chosen suit, and the
 * chosen part's stars, attributes, skill, upgrade cost, photo, model preview and combat power.
 * Awake binds widgets by fixed index, registers event handlers, and OnShow fills the suit grid and
 * selects a suit. Selecting a suit sets m_CurSuitId, rebuilds the part grid and selects its first
 * part, which sets m_CurPartId; the part-dependent Set methods read both ids, so they must run
 * after those assignments. Grid children are pooled and reused, and each child's GameObject name
 * carries the id that click handlers and red point passes parse back; unused children are hidden
 * and named "-1". Buttons only send request messages, and the panel refreshes from LongHunData
 * when the registered events fire.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds every widget reference plus the current selection; its lifetime methods are overrides of
/// ComponentBase, and Awake drives the whole setup itself.
/// </summary>
public class LongHunUILogic : ComponentBase
{
    private UICommonTitle m_Title;
    private UIScrollView m_SuitSV;
    private UIGrid m_SuitGrid;
    private UICenterOnChild m_SuitCenter;
    private GameObject m_SuitUnit;
    private UIGrid m_PartGrid;
    private GameObject m_PartUnit;
    private UISprite m_StateSp;
    private UIGrid m_StarGrid;
    /// <summary>
    /// Filled once in InitInspector from the star grid's children; SetStarInfo toggles children 1,
    /// 2 and 3 of each entry.
    /// </summary>
    private List<GameObject> m_StarObj;

    private UIScrollView m_AttrSV;
    private UIGrid m_AttrGrid;
    private GameObject m_AttrUnit;

    private UISprite m_SkillIcon;
    private GameObject m_SkillLock;
    private UILabel m_SkillLevel;
    private UILabel m_SkillDesc;
    private GameObject m_CostItem;
    private UIItemCtrl m_CostItemCtrl;
    private UILabel m_LevelUpLabel;
    private GameObject m_MaxObj;

    private GameObject m_PhotoRoot;
    private UISprite m_PhotoSp;
    private UITexture m_FakeTexture;
    private UILabel m_Step;
    private UILabel m_Name;
    private GameObject m_CombatPowerRoot;
    private GameObject m_CombatPowerPrefab;
    private CombatShow m_CombatShow;
    /// <summary>
    /// Resource path of the effect that SetEffectInfo spawns on attribute rows whose value changed.
    /// </summary>
    private string m_AttrEffectPrefab;

    private GameObject m_StateRedPoint;
    private GameObject m_LevelUpRedPoint;

    private UIButton m_StateBtn;
    private UIButton m_SkillPreviewBtn;
    private UIButton m_LevelUpBtn;

    /// <summary>
    /// Computed once and passed to both UIItemCtrl.ChangeItem calls, so the part icons and the cost
    /// icon use the same display setting.
    /// </summary>
    private int m_BitNum;

    /// <summary>
    /// The three ids start at -1. m_CurSuitId is set only by OnSuitUnitBtnClick after its table row
    /// is found, m_CurPartId only by OnPartUnitBtnClick, and m_CurSkillId by SetSkillInfo for the
    /// skill preview tip.
    /// </summary>
    private int m_CurSuitId;
    private int m_CurPartId;
    private int m_CurSkillId;
    /// <summary>
    /// Rebuilt from scratch by SetSuitList and SetPartList on each call, then handed to the
    /// matching Fill method.
    /// </summary>
    private List<Garrevex.Tab_MaiDianSuit> m_ShowList;
    private List<Garrevex.Tab_MaiDianPart> m_PartList;
    /// <summary>
    /// One preview model reused across suits; SetFakeObjInfo reloads it only when the suit's model
    /// id differs, and Dispose hides it.
    /// </summary>
    private Games.FakeObject.FakeObject m_FakeObj;
    private GameObject m_EffectParent;

    /// <summary>
    /// Read through the game manager on every access, so event handlers always see the latest
    /// player data instead of a copy taken at startup.
    /// </summary>
    private LongHunData m_LongHunData { get { return GameManager.gameManager.PlayerDataPool.LongHunData; } }

    /// <summary>
    /// Must run before InitInspector, which clears and fills m_StarObj and reads m_FakeObj's
    /// siblings; the ids start negative so OnLevelUpBtnClick refuses to send before a selection
    /// exists.
    /// </summary>
    private void InitVariables()
    {
        m_StarObj = new List<GameObject>();
        m_AttrEffectPrefab = "WSUIeffect/WS_UI_shuxingtisheng_01";

        m_BitNum = Utils.GetBitNumOfItemShowTypeList(1301);

        m_CurSuitId = -1;
        m_CurPartId = -1;
        m_CurSkillId = -1;
        m_ShowList = new List<Garrevex.Tab_MaiDianSuit>();
        m_PartList = new List<Garrevex.Tab_MaiDianPart>();

        m_FakeObj = new Games.FakeObject.FakeObject();
    }

    /// <summary>
    /// Binds widgets purely by list index, so the inspector lists must keep this order: objects 0
    /// to 27 and buttons 0 to 2. Reordering the prefab's lists silently binds the wrong widgets.
    /// </summary>
    private void InitInspector()
    {
        AttributeList tAttributes = GetAttrList();
        List<GameObject> tObjects = tAttributes.m_lstGameObj;
        List<UILabel> tLables = tAttributes.m_lstLabel;
        List<UIButton> tButtons = tAttributes.m_lstUIButton;

        m_Title = CheckAndAddComp<UICommonTitle>(tObjects[0]);
        m_Title.Init(844, true, false, 
            Garrevex.MONEYTYPE.MONEYTYPE_BindMoney, 
            Garrevex.MONEYTYPE.MONEYTYPE_BindYuanBao,
            Garrevex.MONEYTYPE.MONEYTYPE_YUANBAO, 
            Garrevex.MONEYTYPE.MONEYTYPE_INVALID);
        m_Title.SetTitle(StrDictionary.GetClientDictionaryString(30079101));
        m_SuitSV = tObjects[1].GetComponent<UIScrollView>();
        m_SuitGrid = tObjects[2].GetComponent<UIGrid>();
        // The centering component sits on the suit grid object itself; SetSuitCenterOn either
        // calls it or disables it.
        m_SuitCenter = m_SuitGrid.gameObject.GetComponent<UICenterOnChild>();
        m_SuitUnit = tObjects[3];
        m_PartGrid = tObjects[4].GetComponent<UIGrid>();
        m_PartUnit = tObjects[5];
        m_StateSp = tObjects[6].GetComponent<UISprite>();
        m_StarGrid = tObjects[7].GetComponent<UIGrid>();
        // Cleared before collecting so the list holds exactly the star grid's current children, in
        // sibling order.
        m_StarObj.Clear();
        for (int i = 0; i < m_StarGrid.transform.childCount; i++)
        {
            m_StarObj.Add(m_StarGrid.transform.GetChild(i).gameObject);
        }

        m_AttrSV = tObjects[8].GetComponent<UIScrollView>();
        m_AttrGrid = tObjects[9].GetComponent<UIGrid>();
        m_AttrUnit = tObjects[10];

        m_SkillIcon = tObjects[11].GetComponent<UISprite>();
        m_SkillLock = tObjects[12];
        m_SkillLevel = tObjects[13].GetComponent<UILabel>();
        m_SkillDesc = tObjects[14].GetComponent<UILabel>();
        m_CostItem = tObjects[15];
        m_CostItemCtrl = CheckAndAddComp<UIItemCtrl>(m_CostItem);
        m_LevelUpLabel = tObjects[16].GetComponent<UILabel>();
        m_MaxObj = tObjects[17];

        m_PhotoRoot = tObjects[18];
        m_PhotoSp = tObjects[19].GetComponent<UISprite>();
        m_FakeTexture = tObjects[20].GetComponent<UITexture>();
        // The preview texture displays the scene's fake-object camera target, which is where
        // m_FakeObj renders when initialised with RENDER_MODE.RDTEX.
        m_FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        m_Step = tObjects[21].GetComponent<UILabel>();
        m_Name = tObjects[22].GetComponent<UILabel>();
        m_CombatPowerRoot = tObjects[23];
        m_CombatPowerPrefab = tObjects[24];
        // The combat display prefab is copied under its root and CombatShow is attached to the
        // copy, so the template object stays untouched.
        GameObject childGo = NGUITools.AddChild(m_CombatPowerRoot, m_CombatPowerPrefab);
        m_CombatShow = CheckAndAddComp<CombatShow>(childGo);
        m_StateRedPoint = tObjects[25];
        m_LevelUpRedPoint = tObjects[26];

        m_EffectParent = tObjects[27];

        m_StateBtn = tButtons[0];
        m_StateBtn.onClick.Add(new EventDelegate(OnStateBtnClick));
        m_SkillPreviewBtn = tButtons[1];
        // This button passes its own GameObject so the handler can place the skill tip next to it;
        // the other two buttons take no argument.
        m_SkillPreviewBtn.onClick.Add(new EventDelegate(OnSkillPreviewBtnClick, m_SkillPreviewBtn.gameObject));
        m_LevelUpBtn = tButtons[2];
        m_LevelUpBtn.onClick.Add(new EventDelegate(OnLevelUpBtnClick));
    }
    #region UI生命周期
    /// <summary>
    /// Runs setup in a fixed order: fields, widget binding, event registration, then Start, which
    /// calls OnShow. OnShow reads the bound widgets, so InitInspector must come first.
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        InitInspector();
        OnEnable();
        Start();
    }

    private void Start()
    {
        OnShow();
    }

    public override void OnEnable()
    {
        // Event_UpdateLongHunPanel is registered twice, once with a parameterless handler and once
        // with an int handler. OnDisable removes all four with matching signatures, so any handler
        // added here needs a matching removal there.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLongHunPanel, UpdatePanelInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLongHunActivate, UpdateActivateInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_LongHunPlayEffect, PlayEffect);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateLongHunPanel, UpdateJumpInfo);
    }

    public override void Update()
    {
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLongHunPanel, UpdatePanelInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLongHunActivate, UpdateActivateInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_LongHunPlayEffect, PlayEffect);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateLongHunPanel, UpdateJumpInfo);
    }

    /// <summary>
    /// Hides the preview model, passing true to HideFakeObj; m_FakeObj is created in InitVariables,
    /// so the null check only matters if that never ran.
    /// </summary>
    private void Dispose()
    {
        if (m_FakeObj != null)
        {
            m_FakeObj.HideFakeObj(true);
        }
    }

    /// <summary>
    /// Hides the model first, then unregisters the event handlers so no event reaches a destroyed
    /// panel.
    /// </summary>
    public override void OnDestroy()
    {
        Dispose();
        OnDisable();
    }
    #endregion

    #region 界面控件
    /// <summary>
    /// Fills the suit grid, lays it out, and sets suit red points from the child names FillListInfo
    /// just wrote. It then selects the first suit showing a red point, or the first child.
    /// </summary>
    public void OnShow()
    {
        SetSuitList();
        SetSuitPosition();
        SetAllSuitRedPoint();

        SetSelectRedPointUnit();

        // Resets the part grid's position a second time, 0.1 seconds later; FillPartListInfo
        // already zeroes it once immediately.
        AddAndProcessCoroutine(DelayRefresh());
    }

    public void OnHide()
    {
    }
    #endregion

    /// <summary>
    /// 设置列表
    /// </summary>
    private void SetSuitList()
    {
        m_ShowList.Clear();
        List<Garrevex.Tab_MaiDianSuit> tSuitList = Garrevex.DataInstance<Garrevex.Tab_MaiDianSuit>.Instance.ListData;
        for (int i = 0; i < tSuitList.Count; i++)
        {
            Garrevex.Tab_MaiDianSuit tSuitRow = tSuitList[i];
            if (m_LongHunData.IsSuitCanShow(tSuitRow.ID))
            {
                m_ShowList.Add(tSuitRow);
            }
        }
        FillListInfo(m_ShowList);
    }

    /// <summary>
    /// 填充列表
    /// </summary>
    /// <param name="vList">数据列表</param>
    private void FillListInfo(List<Garrevex.Tab_MaiDianSuit> vList)
    {
        int tNum = 0;

        for (int i = 0; i < vList.Count; i++)
        {
            Garrevex.Tab_MaiDianSuit tData = vList[i];

            GameObject tChild = null;
            if (tNum < m_SuitGrid.transform.childCount)
            {
                tChild = m_SuitGrid.transform.GetChild(tNum).gameObject;
            }

            if (tChild == null)
            {
                // Instantiating under the grid transform appends the copy as the last child, so
                // index tNum finds it on the next fill.
                tChild = UnityEngine.Object.Instantiate(m_SuitUnit, m_SuitGrid.transform);
            }

            tChild.SetActive(true);
            // The suit id is stored only in the object name; OnSuitUnitBtnClick,
            // SetAllSuitRedPoint and the selection helpers all parse it back from here.
            tChild.name = tData.ID.ToString();

            SetSuitUnitInfo(tChild.transform, tData);

            // Assigning the handler rather than adding it keeps a reused child to a single click
            // handler.
            UIEventListener.Get(tChild).onClick = OnSuitUnitBtnClick;

            tNum++;
        }
        for (int i = tNum; i < m_SuitGrid.transform.childCount; i++)
        {
            Transform tTrans = m_SuitGrid.transform.GetChild(i);
            tTrans.gameObject.SetActive(false);
            // "-1" parses as a negative id, which SetAllSuitRedPoint skips and
            // SetSelectRedPointUnit treats as the end of the list.
            tTrans.name = "-1";
        }
    }

    /// <summary>
    /// 修正套装唯一的位置
    /// </summary>
    private void SetSuitPosition()
    {
        m_SuitGrid.Reposition();
        m_SuitSV.ResetPosition();
    }

    /// <summary>
    /// 设置套装单元内部的信息
    /// </summary>
    /// <param name="vTrans">单元的transform</param>
    /// <param name="vData">数据</param>
    private void SetSuitUnitInfo(Transform vTrans, Garrevex.Tab_MaiDianSuit vData)
    {
        if (vData == null) { return; }

        Transform tChildTrans;

        tChildTrans = vTrans.Find("UnSelect");
        if (tChildTrans != null)
        {
            UIManager.SetSprite(tChildTrans.GetComponent<UISprite>(), vData.Nameicon);
        }

        tChildTrans = vTrans.Find("Select");
        if (tChildTrans != null)
        {
            UIManager.SetSprite(tChildTrans.GetComponent<UISprite>(), vData.NameiconSelect);
        }

        tChildTrans = vTrans.Find("Name");
        if (tChildTrans != null)
        {
            UIManager.SetLabel(tChildTrans.GetComponent<UILabel>(), vData.Name);
        }
    }

    /// <summary>
    /// 设置按钮的选中
    /// </summary>
    /// <param name="bSelect">是否选中</param>
    private void SetButtonSelect(Transform vTrans, bool bSelect)
    {
        BoxCollider tCollider = vTrans.GetComponent<BoxCollider>();
        if (tCollider != null)
        {
            tCollider.enabled = !bSelect;
        }

        Transform tSelect = vTrans.Find("Select");
        if (tSelect != null)
        {
            tSelect.gameObject.SetActive(bSelect);
        }

        Transform tUnSelect = vTrans.Find("UnSelect");
        if (tUnSelect != null)
        {
            tUnSelect.gameObject.SetActive(!bSelect);
        }
    }

    /// <summary>
    /// 清除所有按钮的选中效果
    /// </summary>
    private void ClearAllButtonSelect()
    {
        for (int i = 0; i < m_SuitGrid.transform.childCount; i++)
        {
            Transform tChild = m_SuitGrid.transform.GetChild(i);
            SetButtonSelect(tChild, false);
        }
    }

    /// <summary>
    /// With fewer than four suit children, nothing is centered. If the child named vId sits at
    /// index 0, 1 or 2, the centering component is disabled instead. Otherwise, including when no
    /// child matches, the list centers on vGo. Example: the match at index 5 centers; the match at
    /// index 1 disables.
    /// </summary>
    private void SetSuitCenterOn(GameObject vGo, int vId)
    {
        if (m_SuitGrid.transform.childCount < 4) { return; }

        bool bFind = true;
        for (int i = 0; i < m_SuitGrid.transform.childCount; i++)
        {
            if (m_SuitGrid.transform.GetChild(i).name == vId.ToString())
            {
                if (i < 3) { bFind = false; m_SuitCenter.enabled = false; break; }
            }
        }

        if (bFind)
        {
            m_SuitCenter.CenterOn(vGo.transform);
        }
    }

    /// <summary>
    /// 设置列表
    /// </summary>
    private void SetPartList()
    {
        m_PartList.Clear();
        Garrevex.Tab_MaiDianSuit tSuitRow = Garrevex.DataInstance<Garrevex.Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if(tSuitRow == null) { return; }

        Garrevex.WELTATROMaiDianSuit tSuitUnit = m_LongHunData.GetSuitUnit(m_CurSuitId);
        if (tSuitUnit == null) { return; }
        for (int i = 0; i < tSuitRow.ItemList.Count; i++)
        {
            if(tSuitRow.ItemList[i] > 0)
            {
                if(tSuitUnit.Parts != null)
                {
                    if(i < tSuitUnit.Parts.Count)
                    {
                        Garrevex.Tab_MaiDianPart tPartRow = 
                            Garrevex.DataInstance<Garrevex.Tab_MaiDianPart>.Instance.GetDataById(
                                m_LongHunData.GetSuitPartIdByLevel(tSuitRow.ItemList[i], tSuitUnit.Parts[i].Level));

                        if (tPartRow != null)
                        {
                            m_PartList.Add(tPartRow);
                        }
                    }
                }
            }
        }

        FillPartListInfo(m_PartList);
    }

    /// <summary>
    /// Names each part child by the thousands block of its row id, plus 1. Example: row 12034 gives
    /// (12034 / 1000) * 1000 + 1 = 12001. OnPartUnitBtnClick, SetAllPartRedPoint and
    /// SetSelectPartUnit all treat that name as the part id.
    /// </summary>
    private void FillPartListInfo(List<Garrevex.Tab_MaiDianPart> vList)
    {
        int tNum = 0;

        for (int i = 0; i < vList.Count; i++)
        {
            Garrevex.Tab_MaiDianPart tData = vList[i];

            GameObject tChild = null;
            if (tNum < m_PartGrid.transform.childCount)
            {
                tChild = m_PartGrid.transform.GetChild(tNum).gameObject;
            }

            if (tChild == null)
            {
                tChild = UnityEngine.Object.Instantiate(m_PartUnit, m_PartGrid.transform);
            }

            tChild.SetActive(true);
            tChild.name = (tData.ID / 1000) * 1000 + 1 + "";

            SetPartUnitInfo(tChild.transform, tData);

            UIEventListener.Get(tChild).onClick = OnPartUnitBtnClick;

            tNum++;
        }
        for (int i = tNum; i < m_PartGrid.transform.childCount; i++)
        {
            Transform tTrans = m_PartGrid.transform.GetChild(i);
            tTrans.gameObject.SetActive(false);
            tTrans.name = "-1";
        }
        m_PartGrid.Reposition();
        // Snaps the grid back to its origin after layout; DelayRefresh repeats this reset after a
        // short wait.
        m_PartGrid.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// 设置部件单元内部的信息
    /// </summary>
    /// <param name="vTrans">单元的transform</param>
    /// <param name="vData">数据</param>
    private void SetPartUnitInfo(Transform vTrans, Garrevex.Tab_MaiDianPart vData)
    {
        if (vData == null) { return; }
        Garrevex.WELTATROMaiDianSuit tSuitUnit = m_LongHunData.GetSuitUnit(m_CurSuitId);
        if (tSuitUnit == null) { return; }

        Transform tChildTrans;

        int tPayItemID = vData.PayItemID;
        if(tPayItemID <= 0)
        {
            Garrevex.Tab_MaiDianPart tPartData = Garrevex.DataInstance<Garrevex.Tab_MaiDianPart>.Instance.GetDataById(vData.ID - 1);
            if(tPartData == null) { return; }
            tPayItemID = tPartData.PayItemID;
        }

        Garrevex.Tab_CommonItem tItemRow = Garrevex.DataInstance<Garrevex.Tab_CommonItem>.Instance.GetDataById(tPayItemID);
        if (tItemRow == null) { return; }

        tChildTrans = vTrans.Find("SquareItemBig");
        if (tChildTrans != null)
        {
            Games.Item.CItem tProp = new Games.Item.CItem();
            tProp.ItemId = tItemRow.Id;
            tProp.ItemCount = 1;
            var itemCtrl = CheckAndAddComp<UIItemCtrl>(tChildTrans.gameObject);
            // A part matches when its id shares the thousands block of the row, e.g. 12000 and
            // 12003 both give 12. A matched part at level 0 sets a need count of 2, otherwise 1.
            // If several parts match, the last one wins.
            for (int i = 0; i < tSuitUnit.Parts.Count; i++)
            {
                if(tSuitUnit.Parts[i].Id / 1000 == vData.ID / 1000)
                {
                    itemCtrl.SetNeedCount(tSuitUnit.Parts[i].Level == 0 ? 2 : 1);
                }
            }
            itemCtrl.ChangeItem(tProp, m_BitNum);
            // Cleared after ChangeItem so the icon shows no count, and its click is switched to
            // the handler without buttons.
            itemCtrl.SetCountLabel("");
            itemCtrl.SetBtnOnClickNoneBtn();
        }

        tChildTrans = vTrans.Find("Name");
        if (tChildTrans != null)
        {
            UIManager.SetLabel(tChildTrans.GetComponent<UILabel>(), tItemRow.Name);
        }

        tChildTrans = vTrans.Find("SelectIcon");
        if (tChildTrans != null)
        {
            UIManager.SetLabel(tChildTrans.GetComponent<UILabel>(), tItemRow.Name);
        }
    }

    /// <summary>
    /// 设置按钮的选中
    /// </summary>
    /// <param name="bSelect">是否选中</param>
    private void SetPartButtonSelect(Transform vTrans, bool bSelect)
    {
        Transform tSelect = vTrans.Find("Select");
        if (tSelect != null)
        {
            tSelect.gameObject.SetActive(bSelect);
        }
    }

    /// <summary>
    /// 清除所有按钮的选中效果
    /// </summary>
    private void ClearAllPartButtonSelect()
    {
        for (int i = 0; i < m_PartGrid.transform.childCount; i++)
        {
            Transform tChild = m_PartGrid.transform.GetChild(i);
            SetPartButtonSelect(tChild, false);
        }
    }

    /// <summary>
    /// The sprite is Word_02 once the suit level is above 0, and Word_01 before that. The button is
    /// hidden when the shown suit is already LongHunData.CurSuitId.
    /// </summary>
    private void SetStateBtnInfo()
    {
        Garrevex.Tab_MaiDianSuit tSuitRow = Garrevex.DataInstance<Garrevex.Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (tSuitRow == null) { return; }

        Garrevex.WELTATROMaiDianSuit tSuitUnit = m_LongHunData.GetSuitUnit(m_CurSuitId);
        if (tSuitUnit == null) { return; }

        UIManager.SetSprite(m_StateSp, tSuitUnit.Level > 0 ? "Word_02" : "Word_01");

        m_StateBtn.gameObject.SetActive(m_CurSuitId != m_LongHunData.CurSuitId);
    }

    /// <summary>
    /// Started from OnShow; the wait gives the part grid time after the first fill before its
    /// position is zeroed again.
    /// </summary>
    private System.Collections.IEnumerator DelayRefresh()
    {
        yield return new WaitForSeconds(0.1f);
        m_PartGrid.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Shows the part's StateLevel as stars; both IsLevelHundred branches run the star handling
    /// shown. Example with StateLevel 3: child 2 is on for stars 0 to 2, child 1 is on only for
    /// star 3. Child 3 of star 2 is toggled off and on to replay it, but only when isLevelUp is set
    /// and the recorded level is between 0 and 2. Each star needs children at indexes 1 and 2, and
    /// 3 when replayed, because GetChild throws rather than returning null.
    /// </summary>
    private void SetStarInfo(bool isLevelUp = false)
    {
        int tPartLevelId = m_LongHunData.GetSuitPartLevelId(m_CurSuitId, m_CurPartId);
        Garrevex.Tab_MaiDianPart tPartData = Garrevex.DataInstance<Garrevex.Tab_MaiDianPart>.Instance.GetDataById(tPartLevelId);
        if (tPartData == null) { return; }
        if(tPartData.IsLevelHundred == true)
        {
            int tLv = tPartData.StateLevel;
            for (int i = 0; i < m_StarObj.Count; i++)
            {
                Transform tTrans = m_StarObj[i].transform.GetChild(1);
                if (tTrans != null)
                {
                    tTrans.gameObject.SetActive(i == tLv);
                }

                tTrans = m_StarObj[i].transform.GetChild(2);
                if (tTrans != null)
                {
                    tTrans.gameObject.SetActive(tLv > i);
                }

                // The replay needs m_lastStarLevel at 0 or more, so the first display after
                // startup (still -1) never plays it; the recorded level is updated below either
                // way.
                if(i == (tLv - 1) && m_lastStarLevel >= 0 & isLevelUp == true)
                {
                    if (m_lastStarLevel < tLv)
                    {
                        m_lastStarLevel = tLv;
                        tTrans = m_StarObj[i].transform.GetChild(3);
                        if (tTrans != null)
                        {
                            tTrans.gameObject.SetActive(false);
                            tTrans.gameObject.SetActive(true);
                        }
                    }
                }
            }

            if (m_lastStarLevel != tLv)
            {
                m_lastStarLevel = tLv;
            }
        }
        else
        {
            int tLv = tPartData.StateLevel;
            for (int i = 0; i < m_StarObj.Count; i++)
            {
                Transform tTrans = m_StarObj[i].transform.GetChild(1);
                if (tTrans != null)
                {
                    tTrans.gameObject.SetActive(i == tLv);
                }

                tTrans = m_StarObj[i].transform.GetChild(2);
                if (tTrans != null)
                {
                    tTrans.gameObject.SetActive(tLv > i);
                }

                if (i == (tLv - 1) && m_lastStarLevel >= 0 & isLevelUp == true)
                {
                    if (m_lastStarLevel < tLv)
                    {
                        m_lastStarLevel = tLv;
                        tTrans = m_StarObj[i].transform.GetChild(3);
                        if (tTrans != null)
                        {
                            tTrans.gameObject.SetActive(false);
                            tTrans.gameObject.SetActive(true);
                        }
                    }
                }
            }
            if (m_lastStarLevel != tLv)
            {

                m_lastStarLevel = tLv;
            }
        }
    }
    /// <summary>
    /// 设置属性
    /// </summary>
    private void SetAttrInfo()
    {
        int tPartLevelId = m_LongHunData.GetSuitPartLevelId(m_CurSuitId, m_CurPartId);
        int tNextPartLevelId = tPartLevelId + 1;
        Garrevex.Tab_MaiDianPart tPartData = Garrevex.DataInstance<Garrevex.Tab_MaiDianPart>.Instance.GetDataById(tPartLevelId);
        if (tPartData == null) { return; }

        int tPartLevel = tPartLevelId % 1000;
        Garrevex.Tab_MaiDianPart tNextPartData = Garrevex.DataInstance<Garrevex.Tab_MaiDianPart>.Instance.GetDataById(tNextPartLevelId);

        Garrevex.WELTATROMaiDianPart tPartUnit = m_LongHunData.GetPartUnit(m_CurSuitId, m_CurPartId);
        if (tPartUnit == null) { return; }

        int tNum = 0;
        for (int i = 0; i < tPartData.AttributeIDList.Count; i++)
        {
            int tAttrId = tPartData.AttributeIDList[i];
            int tAttrValue = tPartData.AttributeValueList[i];

            if (tPartLevel == 0 && tNextPartData != null)
            {
                tAttrId = tNextPartData.AttributeIDList[i];
                tAttrValue = tNextPartData.AttributeValueList[i];
            }

            GameObject tChild = null;
            if (tNum < m_AttrGrid.transform.childCount)
            {
                tChild = m_AttrGrid.transform.GetChild(tNum).gameObject;
            }

            if (tChild == null)
            {
                tChild = UnityEngine.Object.Instantiate(m_AttrUnit, m_AttrGrid.transform);
            }

            tChild.SetActive(true);
            // Rows are pooled like the suit grid and named by attribute id; SetEffectInfo relies
            // on row i showing attribute i.
            tChild.name = tAttrId + "";

            Transform tAttrTrans = tChild.transform;
            Transform tChildTrans;

            tChildTrans = tAttrTrans.Find("Name");
            if (tChildTrans != null)
            {
                UIManager.SetLabel(tChildTrans.GetComponent<UILabel>(), UITool.GetFormatAttrName(tAttrId, true) + "：");
            }

            tChildTrans = tAttrTrans.Find("CurValue");
            if (tChildTrans != null)
            {
                UIManager.SetLabel(tChildTrans.GetComponent<UILabel>(), UIManager.GetAttrValueTxt(tAttrValue, (Garrevex.EPropertyType)tAttrId));
            }

            tChildTrans = tAttrTrans.Find("NextValue");
            if (tChildTrans != null)
            {
                if (tNextPartData != null)
                {
                    tChildTrans.gameObject.SetActive(true);
                    int tNextAttrValue = tNextPartData.AttributeValueList[i] - tAttrValue;

                    if (tNextAttrValue > 0)
                    {
                        tChildTrans.gameObject.SetActive(true);
                        UIManager.SetLabel(tChildTrans.GetComponent<UILabel>(), "+" + UIManager.GetAttrValueTxt(tNextAttrValue, (Garrevex.EPropertyType)tAttrId));
                    }
                    else
                    {
                        tChildTrans.gameObject.SetActive(false);
                    }
                }
                else
                {
                    tChildTrans.gameObject.SetActive(false);
                }
            }

            tNum++;
        }

        // Extra rows from a part with more attributes are hidden and renamed "-1" so they do not
        // show stale values.
        for (int i = tNum; i < m_AttrGrid.transform.childCount; i++)
        {
            Transform tTrans = m_AttrGrid.transform.GetChild(i);
            tTrans.gameObject.SetActive(false);
            tTrans.name = "-1";
        }

        m_AttrGrid.Reposition();
    }

    /// <summary>
    /// 设置技能
    /// </summary>
    private void SetSkillInfo()
    {
        Garrevex.Tab_MaiDianSuit tSuitRow = Garrevex.DataInstance<Garrevex.Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (tSuitRow == null) { return; }

        Garrevex.WELTATROMaiDianSuit tSuitUnit = m_LongHunData.GetSuitUnit(m_CurSuitId);
        if (tSuitUnit == null) { return; }

        int tLevel = tSuitUnit.Level;
        if(tLevel == 0)
        {
            Garrevex.Tab_PassiveSkillBase tSkillRow = Garrevex.DataInstance<Garrevex.Tab_PassiveSkillBase>.Instance.GetDataById(tSuitRow.SkillList[0]);
            if (tSkillRow == null) { return; }
            m_CurSkillId = tSuitRow.SkillList[0];
            UIManager.SetSkillIcon(m_SkillIcon, tSkillRow.Icon);
            m_SkillLock.SetActive(true);
            UIManager.SetLabel(m_SkillLevel, tLevel.ToString());
            UIManager.SetLabel(m_SkillDesc, StrDictionary.GetClientDictionaryString(tSkillRow.SkillDescId));
        }
        else
        {
            Garrevex.Tab_PassiveSkillBase tSkillRow = Garrevex.DataInstance<Garrevex.Tab_PassiveSkillBase>.Instance.GetDataById(tSuitRow.SkillList[tLevel - 1]);
            if (tSkillRow == null) { return; }
            m_CurSkillId = tSuitRow.SkillList[tLevel - 1];
            UIManager.SetSkillIcon(m_SkillIcon, tSkillRow.Icon);
            m_SkillLock.SetActive(false);
            UIManager.SetLabel(m_SkillLevel, tLevel.ToString());
            UIManager.SetLabel(m_SkillDesc, StrDictionary.GetClientDictionaryString(tSkillRow.SkillDescId));
        }
    }

    /// <summary>
    /// 设置材料
    /// </summary>
    private void SetItemInfo()
    {
        int tPartLevelId = m_LongHunData.GetSuitPartLevelId(m_CurSuitId, m_CurPartId);
        int tNextPartLevelId = tPartLevelId + 1;
        int tPartLevel = tPartLevelId % 1000;
        Garrevex.Tab_MaiDianPart tPartData = Garrevex.DataInstance<Garrevex.Tab_MaiDianPart>.Instance.GetDataById(tPartLevelId);
        if (tPartData == null) { return; }

        Garrevex.Tab_MaiDianPart tNextPartData = Garrevex.DataInstance<Garrevex.Tab_MaiDianPart>.Instance.GetDataById(tNextPartLevelId);

        Garrevex.WELTATROMaiDianPart tPartUnit = m_LongHunData.GetPartUnit(m_CurSuitId, m_CurPartId);
        if (tPartUnit == null) { return; }

        if(tNextPartData != null)
        {
            m_CostItem.SetActive(true);
            m_LevelUpBtn.gameObject.SetActive(true);
            m_MaxObj.SetActive(false);
            Games.Item.CItem tProp = new Games.Item.CItem();
            tProp.ItemId = tPartData.PayItemID;
            tProp.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tPartData.PayItemID);
            m_CostItemCtrl.SetNeedCount(tPartData.PayItem);
            m_CostItemCtrl.ChangeItem(tProp, m_BitNum);
            m_CostItemCtrl.SetBtnOnClickNoneBtn();

            UIManager.SetLabel(m_LevelUpLabel, tPartLevel == 0 ? 
                StrDictionary.GetClientDictionaryString(30079004) : StrDictionary.GetClientDictionaryString(30079005));
        }
        else
        {
            m_CostItem.SetActive(false);
            m_LevelUpBtn.gameObject.SetActive(false);
            m_MaxObj.SetActive(true);
        }
    }

    /// <summary>
    /// 设置照片
    /// </summary>
    private void SetPhotoInfo()
    {
        Garrevex.Tab_MaiDianSuit tSuitRow = Garrevex.DataInstance<Garrevex.Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (tSuitRow == null) { return; }

        UIManager.SetSprite(m_PhotoSp, tSuitRow.Photo);
        m_PhotoRoot.transform.localPosition = new Vector3(tSuitRow.PositionX, tSuitRow.PositionY, 0);
    }

    /// <summary>
    /// 设置假对象
    /// </summary>
    private void SetFakeObjInfo()
    {
        Garrevex.Tab_MaiDianSuit tSuitRow = Garrevex.DataInstance<Garrevex.Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (tSuitRow == null) { return; }

        int tModel = tSuitRow.Model;
        if (m_FakeObj.FakeObjectById == null || m_FakeObj.FakeObjectById.Id != tModel)
        {
            m_FakeObj.initFakeObject(
                tModel,
                GameManager.gameManager.ActiveScene.FakeObjTrans,
                Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer,
                -1,
                -1,
                -1,
                -1,
                -1,
                -1,
                -1,
                Games.GlobeDefine.EFakeObjActivityAvatarType.Type_UIShow,
                null,
                null,
                -1,
                -1,
                Games.FakeObject.MODEL_BG_TYPE.NONE,
                Games.FakeObject.RENDER_MODE.RDTEX,
                Games.FakeObject.ROTATE_TYPE.NONE);
        }
        else
        {
            m_FakeObj.ShowFakeObj();
        }
    }

    /// <summary>
    /// 设置台阶
    /// </summary>
    private void SetStepInfo()
    {
        Garrevex.WELTATROMaiDianSuit tSuitUnite = m_LongHunData.GetSuitUnit(m_CurSuitId);
        if (tSuitUnite == null) { return; }

        Garrevex.Tab_MaiDianSuit tSuitRow = Garrevex.DataInstance<Garrevex.Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (tSuitRow == null) { return; }

        if(tSuitUnite.Level > 0)
        {
            m_Step.gameObject.SetActive(true);
            UIManager.SetLabel(m_Step, StrDictionary.GetClientDictionaryString(1672060, tSuitUnite.Level));
        }
        else
        {
            m_Step.gameObject.SetActive(false);
        }
        
        UIManager.SetLabel(m_Name, tSuitRow.Name);
    }

    /// <summary>
    /// 设置战斗力
    /// </summary>
    private void SetCombatPowerInfo()
    {
        Garrevex.Tab_MaiDianSuit tSuitRow = Garrevex.DataInstance<Garrevex.Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (tSuitRow == null) { return; }

        Garrevex.WELTATROMaiDianSuit tSuitUnite = m_LongHunData.GetSuitUnit(m_CurSuitId);
        if (tSuitUnite == null) { return; }

        float tCombatPowerValue = 0;
        for (int i = 0; i < tSuitUnite.Parts.Count; i++)
        {
            int tPartLevelId = m_LongHunData.GetSuitPartLevelId(m_CurSuitId, tSuitUnite.Parts[i].Id);
            Garrevex.Tab_MaiDianPart tPartData = Garrevex.DataInstance<Garrevex.Tab_MaiDianPart>.Instance.GetDataById(tPartLevelId);
            if(tPartData != null)
            {
                for (int j = 0; j < tPartData.AttributeIDList.Count; j++)
                {
                    if (tPartData.AttributeIDList[j] >= 0 && tPartData.AttributeValueList[j] > 0)
                    {
                        Garrevex.Tab_AttrPowerBase tAttrRow = Garrevex.DataInstance<Garrevex.Tab_AttrPowerBase>.Instance.GetDataById(tPartData.AttributeIDList[j]);
                        tCombatPowerValue += tPartData.AttributeValueList[j] * tAttrRow.Ratio;
                    }
                }
            }
        }

        if (m_CombatShow != null)
        {
            m_CombatShow.SetCombat((long)tCombatPowerValue, false, true, 0);
        }
    }

    /// <summary>
    /// Effect file name; PlayEffect loads it from the WSUIeffect folder and also uses it as the
    /// effect's tag.
    /// </summary>
    string EffectName = "WS_UI_jihuo";

    /// <summary>
    /// Compares the current level row with the row one id lower and plays the attribute effect on
    /// each active row whose value changed. At the first row of a series the lower row may not
    /// exist, in which case nothing plays. Grid child index i is used as the attribute index,
    /// matching how SetAttrInfo fills the rows.
    /// </summary>
    private void SetEffectInfo()
    {
        int tPartLevelId = m_LongHunData.GetSuitPartLevelId(m_CurSuitId, m_CurPartId);
        Garrevex.Tab_MaiDianPart tPartData = Garrevex.DataInstance<Garrevex.Tab_MaiDianPart>.Instance.GetDataById(tPartLevelId);
        Garrevex.Tab_MaiDianPart tOldPartData = Garrevex.DataInstance<Garrevex.Tab_MaiDianPart>.Instance.GetDataById(tPartLevelId - 1);
        if (tPartData == null || tOldPartData == null) { return; }

        Transform tTrans = null;
        //属性提升特效
        for (int i = 0; i < m_AttrGrid.transform.childCount; i++)
        {
            if (m_AttrGrid.transform.GetChild(i).gameObject.activeSelf)
            {
                tTrans = m_AttrGrid.transform.GetChild(i).Find("EffectParent");
                if (tPartData.AttributeIDList[i] >= 0 && tTrans != null && tPartData.AttributeValueList[i] != tOldPartData.AttributeValueList[i])
                {
                    EffectManager.Instance.CreateEffect(m_AttrEffectPrefab, tTrans.gameObject, 0, "AttrEffect", 300, null, false);
                }
            }
        }
    }

    /// <summary>
    /// Stops at the first child whose name is not a number, and skips negative names such as "-1"
    /// without stopping.
    /// </summary>
    private void SetAllSuitRedPoint()
    {
        GameObject tChild = null;
        for (int i = 0; i < m_SuitGrid.transform.childCount; i++)
        {
            tChild = m_SuitGrid.transform.GetChild(i).gameObject;
            int tSuitId = -1;
            if (!int.TryParse(tChild.name, out tSuitId))
            {
                break;
            }

            if (tSuitId >= 0)
            {
                Transform tTrans = tChild.transform.Find("RedPoint");
                if (tTrans != null)
                {
                    SetSuitRedPoint(tSuitId, tTrans);
                }
            }
        }
    }

    /// <summary>
    /// 设置套装红点
    /// </summary>
    /// <param name="vTrans">红点Trans</param>
    private void SetSuitRedPoint(int vSuitId, Transform vTrans)
    {
        vTrans.gameObject.SetActive(m_LongHunData.CanShowSuitUnitRedPoint(vSuitId));
    }

    /// <summary>
    /// Part names are the block-plus-one ids written by FillPartListInfo; each is checked against
    /// the current suit.
    /// </summary>
    private void SetAllPartRedPoint()
    {
        GameObject tChild = null;
        for (int i = 0; i < m_PartGrid.transform.childCount; i++)
        {
            tChild = m_PartGrid.transform.GetChild(i).gameObject;
            int tPartId = -1;
            if(!int.TryParse(tChild.name, out tPartId))
            {
                break;
            }

            if(tPartId >= 0)
            {
                Transform tTrans = tChild.transform.Find("RedPoint");
                if (tTrans != null)
                {
                    SetPartRedPoint(m_CurSuitId, tPartId, tTrans);
                }
            }
        }
    }

    /// <summary>
    /// 设置部位红点
    /// </summary>
    /// <param name="vTrans">红点Trans</param>
    private void SetPartRedPoint(int vSuitId, int vPartId, Transform vTrans)
    {
        vTrans.gameObject.SetActive(m_LongHunData.CanShowPartUnitLvUpRedPoint(vSuitId, vPartId));
    }

    /// <summary>
    /// 设置激活红点
    /// </summary>
    private void SetStateRedPoint()
    {
        m_StateRedPoint.SetActive(m_LongHunData.CanShowSuitUnitActiveRedPoint(m_CurSuitId));
    }

    /// <summary>
    /// 设置强化红点
    /// </summary>
    private void SetLevelUpRedPoint()
    {
        m_LevelUpRedPoint.SetActive(m_LongHunData.CanShowPartUnitLvUpRedPoint(m_CurSuitId, m_CurPartId));
    }

    /// <summary>
    /// 刷新信息
    /// </summary>
    private void UpdatePanelInfo()
    {
        SetStepInfo();
        SetCombatPowerInfo();
        SetStarInfo(true);
        SetPartList();
        SetAttrInfo();
        SetSkillInfo();
        SetItemInfo();
        SetEffectInfo();

        SetAllSuitRedPoint();
        SetAllPartRedPoint();
        SetStateRedPoint();
        SetLevelUpRedPoint();
    }

    /// <summary>
    /// Last star level shown; -1 until the first SetStarInfo, which keeps the star effect from
    /// playing on first display.
    /// </summary>
    private int m_lastStarLevel = -1;
    /// <summary>
    /// 刷新信息
    /// </summary>
    private void UpdateActivateInfo()
    {
        SetStateBtnInfo();
    }

    private void UpdateJumpInfo(int vId)
    {
    }

    /// <summary>
    /// 播放特效
    /// </summary>
    private void PlayEffect()
    {
        EffectManager.Instance.CreateEffect("WSUIeffect/" + EffectName, m_EffectParent, 0, EffectName, 2000, null, false);
    }
    #region 按钮事件
    /// <summary>
    /// 套装点击事件
    /// </summary>
    /// <param name="vGo">点击对象</param>
    private void OnSuitUnitBtnClick(GameObject vGo)
    {
        int tSuitId = -1;
        if (!int.TryParse(vGo.name, out tSuitId)) { return; }

        Garrevex.Tab_MaiDianSuit tSuitRow = Garrevex.DataInstance<Garrevex.Tab_MaiDianSuit>.Instance.GetDataById(tSuitId);
        if (tSuitRow == null) { return; }

        m_CurSuitId = tSuitId;

        ClearAllButtonSelect();
        SetButtonSelect(vGo.transform, true);
        SetSuitCenterOn(vGo, tSuitId);
        SetPartList();
        SetPhotoInfo();
        SetFakeObjInfo();
        SetStepInfo();
        SetCombatPowerInfo();
        SetAllPartRedPoint();
        SetStateRedPoint();

        SetSelectPartUnit(tSuitRow.ItemList[0]);
    }

    /// <summary>
    /// 选中索引第一个
    /// </summary>
    private void SetSelectFirstUnit()
    {
        if (m_SuitGrid.transform.childCount > 0)
        {
            OnSuitUnitBtnClick(m_SuitGrid.transform.GetChild(0).gameObject);
        }
    }

    /// <summary>
    /// 选中指定Id
    /// </summary>
    /// <param name="vSuitId">套装Id</param>
    private void SetSelectIdUnit(int vSuitId)
    {
        GameObject tChild = null;
        for (int i = 0; i < m_SuitGrid.transform.childCount; i++)
        {
            tChild = m_SuitGrid.transform.GetChild(i).gameObject;
            int tSuitId = -1;
            if (!int.TryParse(tChild.name, out tSuitId))
            {
                continue;
            }

            if(tSuitId <= 0)
            {
                break;
            }

            if (tSuitId == vSuitId)
            {
                OnSuitUnitBtnClick(tChild);
                return;
            }
        }
        SetSelectFirstUnit();
    }

    /// <summary>
    /// 选中能提升的第一个
    /// </summary>
    private void SetSelectRedPointUnit()
    {
        GameObject tChild = null;
        for (int i = 0; i < m_SuitGrid.transform.childCount; i++)
        {
            tChild = m_SuitGrid.transform.GetChild(i).gameObject;
            int tSuitId = -1;
            if (!int.TryParse(tChild.name, out tSuitId))
            {
                break;
            }

            if (tSuitId < 0)
            {
                break;
            }

            if(m_LongHunData.CanShowSuitUnitRedPoint(tSuitId))
            {
                OnSuitUnitBtnClick(m_SuitGrid.transform.GetChild(i).gameObject);
                return;
            }
        }
        SetSelectFirstUnit();
    }

    /// <summary>
    /// 部位点击事件
    /// </summary>
    /// <param name="vGo">点击对象</param>
    private void OnPartUnitBtnClick(GameObject vGo)
    {
        int tPartId = -1;
        if (!int.TryParse(vGo.name, out tPartId)) { return; }
        Garrevex.Tab_MaiDianPart tPartData = Garrevex.DataInstance<Garrevex.Tab_MaiDianPart>.Instance.GetDataById(tPartId);
        if (tPartData == null) { return; }
        if (m_CurPartId == tPartId)
        {
            Transform tTrans = vGo.transform.Find("SquareItemBig");
            if (tTrans != null)
            {
                UIItemCtrl tItemCtrl = CheckAndAddComp<UIItemCtrl>(tTrans.gameObject);
                if (tItemCtrl == null)
                {
                    return;
                }
                tItemCtrl.BtnOnClickNoneBtn();
            }
            return;
        }

        m_CurPartId = tPartId;

        ClearAllPartButtonSelect();
        SetPartButtonSelect(vGo.transform, true);
        SetStateBtnInfo();
        SetStarInfo();
        SetAttrInfo();
        SetSkillInfo();
        SetItemInfo();
        SetLevelUpRedPoint();
    }

    /// <summary>
    /// 选择部位
    /// </summary>
    /// <param name="vPartId"></param>
    private void SetSelectPartUnit(int vPartId)
    {
        GameObject tChild = null;
        for (int i = 0; i < m_PartGrid.transform.childCount; i++)
        {
            tChild = m_PartGrid.transform.GetChild(i).gameObject;
            int tPartId = -1;
            if (!int.TryParse(tChild.name, out tPartId))
            {
                continue;
            }

            if (tPartId <= 0)
            {
                break;
            }

            if(tPartId == vPartId)
            {
                OnPartUnitBtnClick(tChild);
                return;
            }
        }
    }

    /// <summary>
    /// 系技按钮点击
    /// </summary>
    private void OnStateBtnClick()
    {
        Garrevex.Tab_MaiDianSuit tSuitRow = Garrevex.DataInstance<Garrevex.Tab_MaiDianSuit>.Instance.GetDataById(m_CurSuitId);
        if (tSuitRow == null) return;

        Garrevex.WELTATROMaiDianSuit tSuitUnit = m_LongHunData.GetSuitUnit(m_CurSuitId);
        if (tSuitUnit == null) { return; }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);

        if (tSuitUnit.Level > 0)
        {
            Garrevex.CG_MaiDianSuit_Ask tSuitAskData = new Garrevex.CG_MaiDianSuit_Ask();
            tSuitAskData.MaiDian = 605;
            tSuitAskData.Action = 3;
            tSuitAskData.SuitId = m_CurSuitId;
            Garrevex.NetworkSystem.Instance.SendMessage(tSuitAskData);
        }
        else
        {
            Garrevex.CG_MaiDianSuit_Ask tSuitAskData = new Garrevex.CG_MaiDianSuit_Ask();
            tSuitAskData.MaiDian = 605;
            tSuitAskData.Action = 2;
            tSuitAskData.SuitId = m_CurSuitId;
            Garrevex.NetworkSystem.Instance.SendMessage(tSuitAskData);
        }
    }

    /// <summary>
    /// 技能预览按钮点击
    /// </summary>
    private void OnSkillPreviewBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        Vector3 tPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, tPos, m_CurSkillId, -1, 1, false);
    }

    /// <summary>
    /// 升级按钮点击
    /// </summary>
    private void OnLevelUpBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        if (m_CurSuitId < 0 || m_CurPartId < 0) { return; }

        Garrevex.CG_MaiDianSuit_Ask tSuitAskData = new Garrevex.CG_MaiDianSuit_Ask();
        tSuitAskData.MaiDian = 605;
        tSuitAskData.Action = 1;
        tSuitAskData.SuitId = m_CurSuitId;
        tSuitAskData.Param = m_CurPartId;
        Garrevex.NetworkSystem.Instance.SendMessage(tSuitAskData);
    }
    #endregion
}
