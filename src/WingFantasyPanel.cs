/*
 * Drives a wing showcase panel: it lists entries from the wing transmog table that pass the type
 * filter and visibility rules, and shows the selected entry's name, stat lines, combat power,
 * unlock requirement and a model rendered into a texture. Awake binds every widget by its index in
 * the attribute lists and wires the buttons. FillScrollView rebuilds the rows and selects one
 * through WingTableItemOnClick, which calls ChangeWing to refresh the detail side. Selection lives
 * in m_currentWingTableItem, while WingData.SelectedWingId and m_UnlockWingId tell DelayCall which
 * row to reselect and scroll to after each fill. The show button sends a wing change request, and
 * UpdateFantasyWingShow recomputes row states in place.
 */
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Every widget field stays null until Awake runs SetWingFantacyAttr, so Awake must run before any
/// other member is used.
/// </summary>
public class WingFantasyPanel : ComponentBase
{
#pragma warning disable 0169,0414    
    private UILabel m_fantacyWingName;
    private UILabel m_kpjDescLabel;
    private UILabel m_getWayContentLabel,m_SelectMainLabel,m_kpjTitleLabel;
    private GameObject m_kpjDesctionPanel,m_getWayBtn;
    private GameObject m_fashionDescContainer, m_fanPropertyContainer;
    private GameObject m_notOwnedWingContainer;
    private GameObject m_unLockItemBg;
    private GameObject m_fantasyWingTabPanel;
    private GameObject m_changeWingSprite, m_unLockWingSprite;
    private GameObject m_fashionUnlock;
    private GameObject m_fanUnLock;
    private GameObject m_DescNameEffectRoot;
    private GameObject m_FantacyLTweenRoot,m_FantacyRTweenRoot;
    /// <summary>
    /// Assigned in SetWingFantacyAttr from game object index 14, replacing any value set on the
    /// component beforehand.
    /// </summary>
    public UIItemCtrl m_unLockItemCtrl;
    private UITexture m_TexFakeObj;
    private UIButton m_showBtn;
    private UIScrollView m_scrollView;
    private UIGrid m_grid;
    private UIGrid m_BtnGrid;
    private GameObject m_unlockRedPoint;
    /// <summary>
    /// Assigned from game object index 21 in SetWingFantacyAttr; it is toggled by the main selector
    /// button and hidden again by a sub button or the close button.
    /// </summary>
    public GameObject SelectSubBtnPanel;
    private UIGrid m_fanPropertyGrid;
    private UISprite m_SelectArrow;
    public GameObject SelectSubBtn;
    /// <summary>
    /// Row template passed to NGUITools.GetChild when FillScrollView needs a row for an entry.
    /// </summary>
    private GameObject m_prfbWingTableItem;
    private GameObject m_DescNameEffect;
    private UILabel mExpireTimeLab;
#pragma warning restore 0169,0414    

    /// <summary>
    /// Read through GameManager on every access rather than cached, so item counts always come from
    /// the backpack as it is at call time.
    /// </summary>
    private CItemContainer MyBag { get { return GameManager.gameManager.PlayerDataPool.BackPack; } }
    /// <summary>
    /// Group names of the effects created in ShowFantacyWing, each stored once; OnDisable removes
    /// every group listed here. Created in Awake.
    /// </summary>
    private List<string> lstWingEffect;
    /// <summary>
    /// Set by the owner through SetCombatShow; ChangeWing calls SetCombat on it for every
    /// selection, so it must be set before the first fill.
    /// </summary>
    private CombatShow m_CombatShow;
    private GameObject WingEffectRoot;

    public void SetWingEffectRoot(GameObject obj) { WingEffectRoot = obj; }
    public void SetCombatShow(CombatShow combatShow) { m_CombatShow = combatShow; }

    /// <summary>
    /// NGUITools.AddChild instantiates the given object as a child of the name label, so the
    /// caller's object itself is not reparented.
    /// </summary>
    public void AddEffectToName(GameObject effectGo)
    {
        NGUITools.AddChild(m_fantacyWingName.gameObject, effectGo);
    }

    public void SetAnimation()
    {
        // Animates the left and right tween roots with their own offsets and the same 0.3 second
        // duration; both roots are bound in SetWingFantacyAttr, which Awake runs first.
        UIAnimationUtil.Animation_6(m_FantacyLTweenRoot, -200, 0.3f);
        UIAnimationUtil.Animation_6(m_FantacyRTweenRoot, 280, 0.3f);
    }

    public void SetTextObjText(bool status)
    {
        m_TexFakeObj.gameObject.SetActive(status);
    }

    /// <summary>
    /// Row whose details are shown; null until the first selection. ShowFantacyWing,
    /// SetShowBtnState and the description and fitting handlers dereference it.
    /// </summary>
    private WingTableItem m_currentWingTableItem;
    /// <summary>
    /// Filter chosen in the sub-button panel; SelectSubBtnOnClick refills the list only when a
    /// different value is picked.
    /// </summary>
    private SelectWingType m_CurType;
    /// <summary>
    /// Rows accepted by the latest FillScrollView, in display order; cleared at the start of each
    /// fill.
    /// </summary>
    private List<WingTableItem> m_lstWingTableItem;
    /// <summary>
    /// Passed with the grid to NGUITools.HideChildren and GetChild when rows are cleared and
    /// fetched; created as an empty node under the panel in Awake if it is not already set.
    /// </summary>
    private GameObject itemRoot01;

    /// <summary>
    /// Model shown in the texture; set from outside through SetNowWingShow or created on demand by
    /// ShowFantacyWing.
    /// </summary>
    private FakeObject m_nowWingShow;
    private WingData m_wingData { get { return GameManager.gameManager.PlayerDataPool.WingData; } }

    public override void OnDisable()
    {
        base.OnDisable();
        // Removing each recorded effect group stops the model effects from outliving the panel;
        // the list keeps its names, so a later show re-adds nothing it already holds.
        if (lstWingEffect.Count > 0)
        {
            for (int i = 0; i < lstWingEffect.Count; i++)
            {
                EffectManager.Instance.RemoveByGroupName(lstWingEffect[i]);
            }
        }
    }

    public override void OnEnable()
    {
        base.OnEnable();
    }

    public override void Awake()
    {
        base.Awake();
        // Must come first, because SetAnimation uses the tween roots and the click handlers need
        // the widgets that this call binds.
        SetWingFantacyAttr();
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        lstWingEffect = new List<string>();
        SetAnimation();
    }

    public void SetNowWingShow(FakeObject fo)
    {
        m_nowWingShow = fo;
    }

    /// <summary>
    /// 设置开关状态
    /// </summary>
    /// <param name="status"></param>
    public void Show(bool status)
    {
        UIChecker.SetActive(gameObject, status);
    }

    /// <summary>
    /// 获得各属性
    /// </summary>
    private void SetWingFantacyAttr()
    {
        // Label indices 0 to 5 and game object indices 0 to 26 must match the order in the
        // prefab's attribute lists; a reordered list would bind the wrong widgets without any
        // error.
        AttributeList mAttr = this.GetAttrList();
        m_fantacyWingName = mAttr.m_lstLabel[0];
        m_kpjDescLabel = mAttr.m_lstLabel[1];
        m_getWayContentLabel = mAttr.m_lstLabel[2];
        m_SelectMainLabel = mAttr.m_lstLabel[3];
        m_kpjTitleLabel = mAttr.m_lstLabel[4];
        mExpireTimeLab = mAttr.m_lstLabel[5];

        m_kpjDesctionPanel = mAttr.m_lstGameObj[0];
        m_getWayBtn = mAttr.m_lstGameObj[1];

        m_fashionDescContainer = mAttr.m_lstGameObj[2];
        m_fanPropertyContainer = mAttr.m_lstGameObj[3];
        m_notOwnedWingContainer = mAttr.m_lstGameObj[4];

        m_unLockItemBg = mAttr.m_lstGameObj[5];
        m_fantasyWingTabPanel = mAttr.m_lstGameObj[6];
        m_changeWingSprite = mAttr.m_lstGameObj[7];
        m_unLockWingSprite = mAttr.m_lstGameObj[8];
        m_fashionUnlock = mAttr.m_lstGameObj[9];
        m_fanUnLock = mAttr.m_lstGameObj[10];
        m_DescNameEffectRoot = mAttr.m_lstGameObj[11];
        m_FantacyLTweenRoot = mAttr.m_lstGameObj[12];
        m_FantacyRTweenRoot = mAttr.m_lstGameObj[13];
        this.m_unLockItemCtrl = this.CheckAndAddComp<UIItemCtrl>(mAttr.m_lstGameObj[14], true, null);
        m_TexFakeObj = mAttr.m_lstGameObj[15].GetComponent<UITexture>();
        // The texture shows whatever the scene's fake object camera renders into its target
        // texture, which is where the model built by ShowFantacyWing appears.
        m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        m_showBtn = mAttr.m_lstGameObj[16].GetComponent<UIButton>();
        m_scrollView = mAttr.m_lstGameObj[17].GetComponent<UIScrollView>();
        m_grid = mAttr.m_lstGameObj[18].GetComponent<UIGrid>();
        m_BtnGrid = mAttr.m_lstGameObj[19].GetComponent<UIGrid>();
        m_unlockRedPoint = mAttr.m_lstGameObj[20];
        SelectSubBtnPanel = mAttr.m_lstGameObj[21];
        m_fanPropertyGrid = mAttr.m_lstGameObj[22].GetComponent<UIGrid>();
        m_SelectArrow = mAttr.m_lstGameObj[23].GetComponent<UISprite>();
        SelectSubBtn = mAttr.m_lstGameObj[24];
        m_prfbWingTableItem = mAttr.m_lstGameObj[25];
        m_DescNameEffect = mAttr.m_lstGameObj[26];

        UIButton tempBtn = m_getWayBtn.GetComponent<UIButton>();
        // The get-way button leads to RenewalBtnOnClick and the show button to ShowBtnOnClick,
        // which sends the change or unlock request.
        tempBtn.onClick.Add(new EventDelegate(RenewalBtnOnClick));
        m_showBtn.onClick.Add(new EventDelegate(ShowBtnOnClick));
        // Instantiates the name effect template under its root once, when the panel is set up.
        NGUITools.AddChild(m_DescNameEffectRoot,m_DescNameEffect);

        List<UIButton> btnLst = mAttr.m_lstUIButton;
        // Button indices 0 to 5 map to the type selector, closing the selector, opening the
        // description, the fitting view, and two controls that both close the description panel.
        btnLst[0].onClick.Add(new EventDelegate(SelectMainBtnOnClick));
        btnLst[1].onClick.Add(new EventDelegate(OnCloseSelectBtnPanel));
        btnLst[2].onClick.Add(new EventDelegate(ShowKPJDesctionBtnOnClick));
        btnLst[3].onClick.Add(new EventDelegate(GotoShiZhuangBtnOnClick));
        btnLst[4].onClick.Add(new EventDelegate(KPJDesctionCloseBtnOnClick));
        btnLst[5].onClick.Add(new EventDelegate(KPJDesctionCloseBtnOnClick));

        // Makes sure the property grid rows carry WingPropertyLine components before SetProperty
        // looks them up by child index.
        this.InitWiingPropertyLine(m_fanPropertyGrid.transform);
    }

    private void InitWiingPropertyLine(Transform attrParent)
    {
        for (int i = 0; i < attrParent.childCount; ++i)
        {
            WingPropertyLine comp = this.CheckAndAddComp<WingPropertyLine>(attrParent.GetChild(i).gameObject, true);
        }
    }

    /// <summary>
    /// 续约
    /// </summary>
    public void RenewalBtnOnClick()
    {
        GotoShop();
    }

    /// <summary>
    /// 跳转到商城
    /// </summary>
    private void GotoShop()
    {
        // Without a selected row holding table data there is no wing ID to work from.
        if (m_currentWingTableItem == null) return;
        if (m_currentWingTableItem.m_wtm == null) return;
        // The item ID is the wing ID plus one; for example, wing 3005 gives item 3006.
        int itemId = m_currentWingTableItem.m_wtm.ID + 1;
        CItem _fucklong = new CItem();
        _fucklong.ItemId = itemId;
        _fucklong.ItemGuid = -1L;
        Transform _rootCam = UIRoot.list[0].transform;
        Vector3 _ecPos = _rootCam.InverseTransformPoint(m_getWayBtn.transform.position);
        // Recorded so that the next DelayCall reselects this wing; DelayCall resets it to -1 after
        // use.
        m_wingData.SelectedWingId = m_currentWingTableItem.m_wtm.ID;
        _fucklong.ItemShowGetPath = true;

    }

    /// <summary>
    /// 展示
    /// </summary>
    public void ShowBtnOnClick()
    {
        // Nothing is sent until a row has been selected.
        if (m_currentWingTableItem == null) return;

        Garrevex.CG_WingChange_Ask msg = new Garrevex.CG_WingChange_Ask();
        // SetShowBtnState activates the change sprite only for obtained rows, so its state decides
        // between switching wings (type 0) and unlocking with an item (type 1).
        if (m_changeWingSprite.activeSelf)
        {
            // Guards against a row whose state became NOT_GET while the change sprite was still
            // showing; a tip is shown and nothing is sent.
            if (m_currentWingTableItem.State == WingTableItem.eState.NOT_GET)
            {
                MessageTipManager.ShowTips(1416);
                return;
            }
            msg.type = 0;
        }
        else
        {
            // Unlocking requires one backpack stack of the unlock item holding at least
            // UnLockItemNum; for example, needing 3 with a stack of 2 shows the tip and opens the
            // item control instead of sending.
            msg.type = 1;
            CItem vCitem = MyBag.GetItemByItemId(m_currentWingTableItem.m_wtm.UnLockItemId);
            if (vCitem == null)
            {
                MessageTipManager.ShowTips(1430);
                this.m_unLockItemCtrl.BtnOnClickNoneBtn();
                return;
            }
            if (vCitem.ItemCount < m_currentWingTableItem.m_wtm.UnLockItemNum)
            {
                MessageTipManager.ShowTips(1430);
                this.m_unLockItemCtrl.BtnOnClickNoneBtn();
                return;
            }
            // Sends the GUID of the stack found, so the server knows which stack pays for the
            // unlock.
            msg.ItemGuid = (ulong)vCitem.ItemGuid;
        }
        msg.wingId = m_currentWingTableItem.m_wtm.ID;
        // The wing ID is set for both request types, just before sending.
        Garrevex.NetworkSystem.Instance.SendMessage(msg);
    }
    /// <summary>
    /// 主界面重铸按钮点击
    /// </summary>
    public void SelectMainBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Toggles the selector panel; the arrow flips vertically while it is open and horizontally
        // while it is closed.
        SelectSubBtnPanel.SetActive(!SelectSubBtnPanel.activeSelf);
        m_SelectArrow.flip = SelectSubBtnPanel.activeSelf ? UIBasicSprite.Flip.Vertically : UIBasicSprite.Flip.Horizontally;
        if (SelectSubBtnPanel.activeSelf)
        {
            InitSelectSubBtnPanel();
        }
    }

    public void InitSelectSubBtnPanel()
    {
        Transform childT = null;
        GameObject ses = null;
        // Sub buttons are built only the first time: one per integer from 0 through ALL, each
        // named by its index so SelectSubBtnOnClick can parse the choice back from the name.
        if (m_BtnGrid.transform.childCount == 0)
        {
            for (int i = 0; i <= (int)SelectWingType.ALL; i++)
            {
                ses = NGUITools.AddChild(m_BtnGrid.gameObject, SelectSubBtn);
                ses.name = i.ToString();
                childT = ses.transform.Find("Label");
                if (childT != null)
                {
                    childT.GetComponent<UILabel>().text = GetCurTypeLabel((SelectWingType)i);                    
                }
                UIEventListener.Get(ses).onClick = SelectSubBtnOnClick;
            }
        }
        // Repositions on every open, whether the buttons were just built or already existed.
        m_BtnGrid.Reposition();
    }

    public string GetCurTypeLabel(SelectWingType curType)
    {
        string retStr = string.Empty;
        // A type with no case keeps -1, and that value is still passed to the dictionary lookup.
        int labelID = -1;
        switch (curType)
        {
            case SelectWingType.NORMAL:
                labelID = 2000061;
                break;
            case SelectWingType.SPECIAL:
                labelID = 2000060;
                break;
            case SelectWingType.ALL:
                labelID = 1667016;
                break;
        }
        return StrDictionary.GetClientDictionaryString(labelID);
    }

    public void SelectSubBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        SelectSubBtnPanel.SetActive(false);
        m_SelectArrow.flip = UIBasicSprite.Flip.Horizontally;
        // TryParse overwrites this starting value; when the name is not a number, nothing changes
        // apart from the panel closing.
        int parseValue = (int)SelectWingType.ALL;
        if (Int32.TryParse(go.name, out parseValue))
        {
            // Choosing the filter that is already active closes the panel without rebuilding the
            // list.
            if (parseValue != (int)m_CurType)
            {
                m_CurType = (SelectWingType)parseValue;
                m_SelectMainLabel.text = GetCurTypeLabel(m_CurType);
                FillScrollView(m_CurType);
            }
        }
    }

    /// <summary>
    /// ID of the first not-owned fashion entry, in table order, whose unlock items are in the bag;
    /// found by FillScrollView and used ahead of SelectedWingId by DelayCall, which resets it.
    /// </summary>
    private int m_UnlockWingId = -1;
    /// <summary>
    /// 把数据填充至ScrollView上
    /// </summary>
    public void FillScrollView(SelectWingType wingType = SelectWingType.ALL)
    {
        // INVALID leaves the existing rows untouched.
        if (wingType == SelectWingType.INVALID) return;
        if (m_lstWingTableItem == null)
        {
            m_lstWingTableItem = new List<WingTableItem>();
        }
        m_lstWingTableItem.Clear();
        NGUITools.HideChildren(m_grid, itemRoot01);
        // Rows can be reused from the previous fill, so the old selection's highlight is cleared
        // before any new selection is made.
        if (m_currentWingTableItem != null) m_currentWingTableItem.Selected = false;
        List<Garrevex.Tab_WingTransmog> transList = Garrevex.DataInstance<Garrevex.Tab_WingTransmog>.Instance.ListData;
        Garrevex.Tab_WingTransmog wingTrans = null;
        WingTableItem wingItem = null;
        GameObject newItem = null;
        Garrevex.WELTATROWingUnit unit = null;
        int i = 0;
        int idx = 0;
        bool curSelected = false;
        for (i = 0; i < transList.Count; i++)
        {
            wingTrans = transList[i];
            // An entry is skipped if it is not shown on the UI, if it is shown only once obtained
            // and the player lacks it, if it does not match a non-ALL filter, or if
            // IsShowCondition rejects it.
            if (!wingTrans.IsShowOnUI) continue;
            if (wingTrans.IsShowAfterGetting && m_wingData.GetWingUnit(wingTrans.ID) == null) continue;
            if (wingType != SelectWingType.ALL && wingTrans.UnlockType != (int)wingType) continue;
            if (!IsShowCondition(wingTrans)) continue;

            newItem = NGUITools.GetChild(m_grid.gameObject, itemRoot01, m_prfbWingTableItem);
            // Rows are placed by idx, which counts only accepted entries; the third accepted row
            // sits at y = -2 × cellHeight no matter how many entries were skipped before it.
            newItem.transform.localPosition = new Vector3(0f, -m_grid.cellHeight * idx);
            wingItem = this.CheckAndAddComp<WingTableItem>(newItem, true);
            if (wingItem == null)
            {
                wingItem = this.CheckAndAddComp<WingTableItem>(newItem, true);
            }
            
            m_lstWingTableItem.Add(wingItem);
            wingItem.m_wtm = wingTrans;
            wingItem.Index = idx++;
            // Clicks go through WingTabClickSound, which selects the row and then plays the tab
            // sound.
            UIEventListener.Get(wingItem.m_itemCtrl.gameObject).onClick = WingTabClickSound;
            UIManager.SetItemIcon(wingItem.m_itemCtrl.m_ItemIcon, wingTrans.IconPath);
            Garrevex.Tab_WingBase unlockData = Garrevex.DataInstance<Garrevex.Tab_WingBase>.Instance.GetDataById(wingTrans.UnlockID);
            unit = m_wingData.GetWingUnit(wingTrans.ID);
            // Owned and currently worn: the row is marked CURRENT_SHOW and selected at once.
            if (unit != null && m_wingData.WingId == wingItem.m_wtm.ID)
            {// 已经拥有且已经戴上(展示状态)
                // With no wing pending, the worn wing becomes the target that DelayCall scrolls
                // to.
                if (m_wingData.SelectedWingId == -1)
                {
                    m_wingData.SelectedWingId = m_wingData.WingId;
                }
                wingItem.m_unLockableFlag.SetActive(false);
                wingItem.State = WingTableItem.eState.CURRENT_SHOW;
                curSelected = true;
                // A reused row may be the one selected before; without the reset the click
                // would return early and leave the previous wing's data shown.
                m_currentWingTableItem = null;
                WingTableItemOnClick(wingItem.m_itemCtrl.gameObject);
            }
            else if (unit != null)
            {// 已经拥有但没有戴上
                wingItem.m_unLockableFlag.SetActive(false);
                wingItem.State = WingTableItem.eState.CHANGE_SHOW;
            }
            else
            {//未拥有
                wingItem.State = WingTableItem.eState.NOT_GET;
                wingItem.m_unLockableFlag.SetActive(false);
                // The unlockable flag is computed only for type 1 entries; for example, needing 5
                // of the item with 5 in the bag shows the flag.
                if (wingItem.m_wtm.UnlockType == 1)
                {
                    bool unLockable = (MyBag.GetItemCountByDataId(wingItem.m_wtm.UnLockItemId) >= wingItem.m_wtm.UnLockItemNum);                    
                    // Only the first unlockable entry is kept, and an ID left from an earlier fill
                    // that DelayCall has not yet cleared is not replaced.
                    if (unLockable && m_UnlockWingId == -1)
                    {
                        m_UnlockWingId = wingItem.m_wtm.ID;
                    }
                    wingItem.m_unLockableFlag.SetActive(unLockable);
                }
            }
        }
        m_grid.RepositionNow = true;
        m_scrollView.ResetPosition();
        // Dragging is disabled when all the rows fit without vertical scrolling.
        m_scrollView.disableDragIfFits = !m_scrollView.shouldMoveVertically;
        // If no worn wing was among the rows, the first grid child is selected; the reset before
        // the click forces a full refresh even when that child was selected before.
        if (!curSelected && m_grid.transform.childCount > 0)
        {
            wingItem = this.CheckAndAddComp<WingTableItem>(m_grid.transform.GetChild(0).gameObject, true);
            m_currentWingTableItem = null;
            WingTableItemOnClick(wingItem.m_itemCtrl.gameObject);
        }
        // Refreshes the model for the row that is now selected.
        ShowFantacyWing(true);
        // DelayCall then overrides the selection with a pending or unlockable wing, if there is
        // one, and scrolls to it.
        AddAndProcessCoroutine(this.DelayCall());
    }

    private bool IsShowCondition(Garrevex.Tab_WingTransmog vConfig)
    {
        if (vConfig == null)
        {
            return false;
        }

        // The server open date is cut to its date part; the entry shows once IsAfterDays reports
        // OpenServerDay days since then, or earlier if the player owns the wing or holds at least
        // one unlock item.
        bool isAfterOpen = Garrevex.TimeCheckHelp.IsAfterDays(new DateTime(
            GameManager.gameManager.ServerCfg.ServerOpenDate.Year, 
            GameManager.gameManager.ServerCfg.ServerOpenDate.Month, 
            GameManager.gameManager.ServerCfg.ServerOpenDate.Day), 
            vConfig.OpenServerDay);
        if (isAfterOpen)
        {
            return true;
        }

        if (m_wingData.GetWingUnit(vConfig.ID) != null)
        {
            return true;
        }

        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vConfig.UnLockItemId) > 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 翅膀Item的点击事件
    /// </summary>
    /// <param name="go"></param>
    private void WingTableItemOnClick(GameObject go)
    {
        if (go == null) return;
        // The click comes from the row's item control, and the WingTableItem sits on its parent
        // object.
        WingTableItem tmp = this.CheckAndAddComp<WingTableItem>(go.transform.parent.gameObject, true);
        // Clicking the selected row again does nothing, which is why callers null
        // m_currentWingTableItem when they need a forced refresh.
        if (m_currentWingTableItem != null && m_currentWingTableItem == tmp)
        {
            return;
        }
        if (m_currentWingTableItem != null) m_currentWingTableItem.Selected = false;
        m_currentWingTableItem = tmp;
        m_currentWingTableItem.Selected = true;
        ChangeWing(m_currentWingTableItem, true);
    }

    /// <summary>
    /// 是否显示翅膀的模型
    /// </summary>
    /// <param name="bIsShow"></param>
    public void ShowFantacyWing(bool bIsShow)
    {
        if (bIsShow)
        {
            //时装展示
            if (m_nowWingShow == null)
                m_nowWingShow = new FakeObject();

            // The model is rebuilt only when none exists yet or the selected entry uses a
            // different MenuFakeObjID, so moving between entries that share a model reloads
            // nothing and adds no second effect.
            if ((m_nowWingShow != null && m_nowWingShow.FakeObjectById == null) || (m_currentWingTableItem.m_wtm.MenuFakeObjID != m_nowWingShow.FakeObjectById.Id))
            {
                m_nowWingShow.initFakeObject(m_currentWingTableItem.m_wtm.MenuFakeObjID,
                    GameManager.gameManager.ActiveScene.FakeObjTrans,
                    Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer,
                    -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX);

                m_nowWingShow.HideWeapons();
                m_TexFakeObj.gameObject.SetActive(true);
                string fackObjPath = m_currentWingTableItem.m_wtm.FakeObjEffect;
                if (!string.IsNullOrEmpty(fackObjPath))
                {
                    // Each effect group is recorded once, so OnDisable removes it; the effect
                    // itself is loaded from under the WSUIeffect folder and attached to
                    // WingEffectRoot.
                    if (!lstWingEffect.Contains(fackObjPath))
                    {
                        lstWingEffect.Add(fackObjPath);
                    }
                    EffectManager.Instance.CreateEffect("WSUIeffect/" + fackObjPath, WingEffectRoot, 0, fackObjPath, 2000);
                }
            }
        }
    }

    private void WingTabClickSound(GameObject go)
    {
        WingTableItemOnClick(go);
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
    }

    private IEnumerator DelayCall()
    {
        // Runs one tenth of a second after FillScrollView starts it.
        yield return new WaitForSeconds(0.1f);
        if (m_wingData.SelectedWingId != -1 || m_UnlockWingId != -1)
        {
            int wingId = -1;
            // An unlockable wing found during the fill takes priority over the stored selected
            // wing.
            if (m_UnlockWingId != -1)
            {
                wingId = m_UnlockWingId;
            }
            else
            {
                wingId = m_wingData.SelectedWingId;
            }

            WingTableItem wingTableItem = GetWingTableItem(wingId);
            if (wingTableItem != null)
            {
                WingTableItemOnClick(wingTableItem.m_itemCtrl.gameObject);
                // Scrolling happens only for rows at index 5 or later. With 12 rows and a
                // cellHeight of 100, index 10 leaves 1 row after it, so the shift is (12 - 6) ×
                // 100 + 50 = 650; index 6 leaves 5 rows, so the shift is 100 × 4 = 400.
                if (wingTableItem.Index >= 5)
                {
                    int count = m_grid.transform.childCount - 1 - wingTableItem.Index;      //倒数第count位
                    Vector3 targetPos = m_scrollView.panel.transform.localPosition;
                    float dis = 0f;
                    if (count < 3 && count >= 0)    //最下面2位
                    {
                        dis = (m_grid.transform.childCount - 6) * m_grid.cellHeight + 50;
                    }
                    else
                    {
                        dis = m_grid.cellHeight * (wingTableItem.Index - 2);
                    }
                    targetPos.y += dis;
                    SpringPanel.Begin(m_scrollView.gameObject, targetPos, 10);
                }
            }
          
            // Both targets are cleared even when no matching row was found, so a later fill does
            // not jump to them again.
            m_UnlockWingId = -1;
            m_wingData.SelectedWingId = -1;
        }
    }

    /// <summary>
    /// Linear search over the grid children for the row whose table ID matches; returns null when
    /// there is none.
    /// </summary>
    private WingTableItem GetWingTableItem(int wingId)
    {
        WingTableItem wingTableItem = null;
        for (int i = 0; i < m_grid.transform.childCount; i++)
        {
            wingTableItem = this.CheckAndAddComp<WingTableItem>(m_grid.transform.GetChild(i).gameObject, true);
            if (wingTableItem.m_wtm.ID == wingId)
            {
                return wingTableItem;
            }
        }
        return null;
    }

    public void ChangeWing(WingTableItem wti, bool bUpdateModel)
    {
        if (wti == null)
        {
            return;
        }

        // Refreshes the detail side: name, optional model, show button, unlock info, stat lines,
        // combat power, red point and the unit used for the expiry time.
        UIManager.SetLabel(m_fantacyWingName, wti.m_wtm.Name);
        if (bUpdateModel)
        {
            ShowFantacyWing(true);
        }

        // Only rows in the NOT_GET state put the show button into unlock mode.
        this.SetShowBtnState(wti.State != WingTableItem.eState.NOT_GET);
        

        Garrevex.WELTATROWingUnit wingUnit = m_wingData.GetWingUnit(wti.m_wtm.ID);
        // A wing the player does not own shows both unlock badges and its unlock requirement.
        if (wingUnit == null)
        {
            m_fashionUnlock.SetActive(true);
            m_fanUnLock.SetActive(true);
            this.SetUnLockInfo(wti);//【是否隐藏解锁】

        }
        else
        {
            m_fashionUnlock.SetActive(false);
            m_fanUnLock.SetActive(false);

            // An owned type 0 wing still shows unlock info when the player's wing base ID is below
            // UnlockID, or when its WingLevel is 0; otherwise the not-owned container is hidden.
            if (wti.m_wtm.UnlockType == 0 && m_wingData.WinBaseData.ID < wti.m_wtm.UnlockID)
            {
                this.SetUnLockInfo(wti);
            }
            else if(wti.m_wtm.UnlockType == 0 && wti.m_wtm.WingLevel == 0)
            { 
                this.SetUnLockInfo(wti); 
            }
            else
            {
                m_notOwnedWingContainer.SetActive(false);
            }
        }

        // Type 1 entries show the fashion description and every other type shows the property
        // container; exactly one of the two is active.
        m_fashionDescContainer.SetActive(wti.m_wtm.UnlockType == 1);            //1为时装
        m_fanPropertyContainer.SetActive(!m_fashionDescContainer.activeSelf);   //0为翅膀
        if (m_fashionDescContainer.activeSelf)
        {
            if (wti.m_wtm.UnlockType == 0)
            {
                return;
            }
            Garrevex.Tab_WingBase unlockData = null;
            Garrevex.Tab_WingBase vNextWingBase = null;
            // Fashion entries take their stats from the UnlockID row of the wing base table, with
            // no next level, so no increments are shown.
            vNextWingBase = Garrevex.DataInstance<Garrevex.Tab_WingBase>.Instance.GetDataById(wti.m_wtm.UnlockID);
            SetProperty(vNextWingBase, unlockData, m_fanPropertyGrid, wti.m_wtm);
            int curCombat = CalcCombatPower(vNextWingBase);
            m_CombatShow.SetCombat(curCombat);
        }
        else
        {
            Garrevex.Tab_WingBase vNextWingBase = null;
            Garrevex.Tab_WingBase curWingBase = null;
            // Wing entries show the data for their level and, when there is one, the next small
            // level, which produces the increment text.
            curWingBase = GetWingBaseByLevel(wti.m_wtm.WingLevel, ref vNextWingBase);
            SetProperty(curWingBase, vNextWingBase, m_fanPropertyGrid, wti.m_wtm);
            int curCombat = CalcCombatPower(curWingBase);
            m_CombatShow.SetCombat(curCombat);
        }

        // The red point follows the row's unlockable flag as set by the last fill or update.
        m_unlockRedPoint.SetActive(wti.m_unLockableFlag.activeSelf);
        // Null for wings that are not owned, which hides the expiry label in UpdateWingExpireTime.
        curSelectWing = wingUnit;
    }

    /// <summary>
    /// 展示按钮的状态
    /// </summary>
    /// <param name="enable"></param>
    public void SetShowBtnState(bool enable)
    {
        // Reads m_currentWingTableItem, so a row must be selected before this is called.
        m_changeWingSprite.SetActive(enable);//只会显示enable set Enable

        if (enable)
        {
            GameObject enableObj = m_changeWingSprite.transform.Find("Enable").gameObject;
            // For an obtained row the Enable child shows unless the row is the worn wing; the worn
            // wing gets Disable, and the button, its scale effect and its click sound are switched
            // off so clicks do nothing.
            enableObj.SetActive(m_currentWingTableItem.m_wtm.ID != m_wingData.WingId);      //判断是否当前穿戴的翅膀 穿戴了为disable状态 否则为enable
            m_changeWingSprite.transform.Find("Disable").gameObject.SetActive(!enableObj.activeSelf);
            if (enableObj.activeSelf)
            {
                m_showBtn.enabled = true;
                m_showBtn.gameObject.GetComponent<UIButtonScale>().enabled = true;
                m_showBtn.gameObject.GetComponent<UIPlaySound>().enabled = true;
            }
            else
            {
                m_showBtn.enabled = false;
                m_showBtn.gameObject.GetComponent<UIButtonScale>().enabled = false;
                m_showBtn.gameObject.GetComponent<UIPlaySound>().enabled = false;
            }
        }
        else
        {            
            // For rows not obtained the button stays active, because ShowBtnOnClick then performs
            // the item unlock.
            m_showBtn.enabled = true;
            m_showBtn.gameObject.GetComponent<UIButtonScale>().enabled = true;
            m_showBtn.gameObject.GetComponent<UIPlaySound>().enabled = true;
        }

        // The unlock sprite shows only for rows not obtained whose UnlockType is not 0; type 0
        // rows and obtained rows keep it hidden.
        if (!enable && m_currentWingTableItem.m_wtm.UnlockType == 0)// 角色翅膀，未解锁
        {
            m_unLockWingSprite.SetActive(false);//只会显示Enable set Disable
        }
        else
        {
                m_unLockWingSprite.SetActive(!enable);
        }
    }


    /// <summary>
    /// 显示解锁信息
    /// </summary>
    public void SetUnLockInfo(WingTableItem vWingTableItem)
    {
        if (vWingTableItem == null)
        {
            return;
        }

        // 翅膀解锁
        if (vWingTableItem.m_wtm.WingLevel != 0 || vWingTableItem.m_wtm.UnlockType != 0)
        {
            StringBuilder sb = new StringBuilder();
            m_notOwnedWingContainer.SetActive(true);

            CItem cItem = new CItem();
            // The displayed item carries the bag count while SetNeedCount holds UnLockItemNum, so
            // the control can show owned against needed.
            int itemCount = MyBag.GetItemCountByDataId(vWingTableItem.m_wtm.UnLockItemId);
            cItem.ItemId = vWingTableItem.m_wtm.UnLockItemId;
            cItem.ItemCount = itemCount;
            m_unLockItemCtrl.SetNeedCount(vWingTableItem.m_wtm.UnLockItemNum);
            int mask = Utils.GetBitNumOfItemShowTypeList(1401);
            m_unLockItemCtrl.ChangeItem(cItem, mask);
            m_unLockItemCtrl.SetBtnOnClickNoneBtn();
               
            // Type 0 shows a text naming the required wing stage, and the other types show the
            // item control and its background instead.
            m_getWayContentLabel.gameObject.SetActive(vWingTableItem.m_wtm.UnlockType == 0);
            m_unLockItemCtrl.gameObject.SetActive(!m_getWayContentLabel.gameObject.activeSelf);
            m_unLockItemBg.gameObject.SetActive(!m_getWayContentLabel.gameObject.activeSelf);
            Garrevex.Tab_WingBase unlockData = Garrevex.DataInstance<Garrevex.Tab_WingBase>.Instance.GetDataById(vWingTableItem.m_wtm.UnlockID);
            if (unlockData != null)
            {
                // The text is filled only when the UnlockID row exists; otherwise the label keeps
                // its previous text.
                m_getWayContentLabel.text = StrDictionary.GetClientDictionaryString(1429, unlockData.Name);
            }
        }
        else
        {
            // Type 0 at level 0 keeps the container visible with all three requirement widgets
            // hidden.
            m_getWayContentLabel.gameObject.SetActive(false);
            m_unLockItemCtrl.gameObject.SetActive(false);
            m_unLockItemBg.SetActive(false);
            m_notOwnedWingContainer.SetActive(true);
        }
    }

    /// <summary>
    /// Fills seven fixed rows: three attributes, fly speed, quickened fly speed, maximum wing power
    /// and avatar experience. An increment appears only when there is a next base and its value is
    /// higher; current 120 and next 150 give "+30".
    /// </summary>
    public void SetProperty(Garrevex.Tab_WingBase vCurrWingBase, Garrevex.Tab_WingBase vNextWingBase, UIGrid vGridContainer, Garrevex.Tab_WingTransmog vWingTrans = null,bool isInit = true)
    {
        WingPropertyLine attrLine = null;
        string attrNameStr = string.Empty;
        string attrValue = string.Empty;
        string attrIncValue = string.Empty;
        string until = StrDictionary.GetClientDictionaryString(1312);
        for (int i = 0; i < 7; ++i)
        {
            // The seventh row exists only for the property grid, so other grids need six children
            // and this panel's grid needs seven.
            if (i == 6 && vGridContainer != m_fanPropertyGrid)
            {
                continue;
            }

            attrNameStr = string.Empty;
            attrValue = string.Empty;
            attrIncValue = string.Empty;
            attrLine = this.CheckAndAddComp<WingPropertyLine>(vGridContainer.transform.GetChild(i).gameObject, true);
            int iNextValue;
            switch (i)
            {
                case 0:
                    attrNameStr = UIManager.GetAttrNameById(vCurrWingBase.Attribute0ID);
                    attrValue = UIManager.GetAttrValueTxt(vCurrWingBase.Attribute0Value, (Garrevex.EPropertyType)vCurrWingBase.Attribute0ID);
                    if (vNextWingBase != null)
                    {
                        iNextValue = vNextWingBase.Attribute0Value - vCurrWingBase.Attribute0Value;
                        if (iNextValue > 0)
                        {
                            attrIncValue = "+" + UIManager.GetAttrValueTxt(iNextValue, (Garrevex.EPropertyType)vCurrWingBase.Attribute0ID);
                        }
                    }
                    break;
                case 1:
                    attrNameStr = UIManager.GetAttrNameById(vCurrWingBase.Attribute1ID);
                    attrValue = UIManager.GetAttrValueTxt(vCurrWingBase.Attribute1Value, (Garrevex.EPropertyType)vCurrWingBase.Attribute1ID);
                    if (vNextWingBase != null)
                    {
                        iNextValue = vNextWingBase.Attribute1Value - vCurrWingBase.Attribute1Value;
                        if (iNextValue > 0)
                        {
                            attrIncValue = "+" + UIManager.GetAttrValueTxt(iNextValue, (Garrevex.EPropertyType)vCurrWingBase.Attribute1ID);
                        }
                    }
                    break;
                case 2:
                    attrNameStr = UIManager.GetAttrNameById(vCurrWingBase.Attribute2ID);
                    attrValue = UIManager.GetAttrValueTxt(vCurrWingBase.Attribute2Value, (Garrevex.EPropertyType)vCurrWingBase.Attribute2ID);
                    if (vNextWingBase != null)
                    {
                        iNextValue = vNextWingBase.Attribute2Value - vCurrWingBase.Attribute2Value;
                        if (iNextValue > 0)
                        {
                            attrIncValue = "+" + UIManager.GetAttrValueTxt(iNextValue, (Garrevex.EPropertyType)vCurrWingBase.Attribute2ID);
                        }
                    }
                    break;
                case 3:
                    attrNameStr = StrDictionary.GetClientDictionaryString(1667111);
                    attrValue = vCurrWingBase.FlySpeed.ToString();
                    if (vNextWingBase != null)
                    {
                        // The speed difference is truncated to int, so a gain below 1 shows no
                        // increment.
                        iNextValue = (int)(vNextWingBase.FlySpeed - vCurrWingBase.FlySpeed);
                        if (iNextValue > 0)
                        {
                            attrIncValue = "+" + iNextValue;
                        }
                    }
                    break;
                case 4:
                    attrNameStr = StrDictionary.GetClientDictionaryString(1667112);
                    attrValue = vCurrWingBase.QuickenFlySpeed.ToString();
                    if (vNextWingBase != null)
                    {
                        iNextValue = (int)(vNextWingBase.QuickenFlySpeed - vCurrWingBase.QuickenFlySpeed);
                        if (iNextValue > 0)
                        {
                            attrIncValue = "+" + iNextValue;
                        }
                    }
                    break;
                case 5:
                    attrNameStr = StrDictionary.GetClientDictionaryString(1667113);
                    attrValue = vCurrWingBase.WingPowerMax.ToString();
                    if (vNextWingBase != null)
                    {
                        iNextValue = vNextWingBase.WingPowerMax - vCurrWingBase.WingPowerMax;
                        if (iNextValue > 0)
                        {
                            attrIncValue = "+" + iNextValue;
                        }
                    }
                    break;
                case 6:
                    attrNameStr = StrDictionary.GetClientDictionaryString(1667114);
                    if (vWingTrans == null)
                    {
                        // Returning here also skips the grid Reposition at the end.
                        return;
                    }
                    attrValue = vWingTrans.AvatarExp.ToString();
                    break;
            }
          
            // When this row's arrow is hidden but an increment exists, the arrow tween of every
            // row is reset to its start and re-enabled.
            if (!vGridContainer.transform.GetChild(i).Find("Arrow").gameObject.activeSelf && !string.IsNullOrEmpty(attrIncValue))
            {
                for (int j = 0; j < vGridContainer.transform.childCount; ++j)
                {
                    TweenPosition tp = vGridContainer.transform.GetChild(j).Find("Arrow").GetComponent<TweenPosition>();
                    tp.enabled = false;
                    tp.tweenFactor = 0f;
                    tp.enabled = true;
                }
            }
            // isInit is passed through unchanged; this panel's callers use the default of true.
            attrLine.Init(attrNameStr, attrValue, attrIncValue, isInit);
            
        }
        vGridContainer.Reposition();
    }

    /// <summary>
    /// 战斗力计算方式
    /// </summary>
    public static int CalcCombatPower(Garrevex.Tab_WingBase vWingBase)
    {
        // With no wing base data the combat power is 0.
        if (vWingBase == null)
        {
            return 0;
        }

        Garrevex.Tab_AttrPowerBase curAttrPowerBase = Garrevex.DataInstance<Garrevex.Tab_AttrPowerBase>.Instance.GetDataById(vWingBase.Attribute0ID);
        float fCombatPower = 0f;
        if (curAttrPowerBase != null)
        {
            // Each attribute adds its Ratio times its value; an attribute with no ratio row adds
            // nothing. For example, 0.5 × 300 + 2 × 40 gives 230, and the float total is truncated
            // to an int.
            fCombatPower += curAttrPowerBase.Ratio * vWingBase.Attribute0Value;
        }

        curAttrPowerBase = Garrevex.DataInstance<Garrevex.Tab_AttrPowerBase>.Instance.GetDataById(vWingBase.Attribute1ID);
        if (curAttrPowerBase != null)
        {
            fCombatPower += curAttrPowerBase.Ratio * vWingBase.Attribute1Value;
        }

        curAttrPowerBase = Garrevex.DataInstance<Garrevex.Tab_AttrPowerBase>.Instance.GetDataById(vWingBase.Attribute2ID);
        if (curAttrPowerBase != null)
        {
            fCombatPower += curAttrPowerBase.Ratio * vWingBase.Attribute2Value;
        }

        return (int)fCombatPower;
    }

    /// <summary>
    /// 通过等级获取翅膀数据
    /// </summary>
    private Garrevex.Tab_WingBase GetWingBaseByLevel(int nLevel, ref Garrevex.Tab_WingBase vNextWingBase)
    {
        // Level 0 gives the INVALID first stage; a level above the player's big level gives its
        // first small level; the player's own level below FIFTH gives the current and next small
        // levels; any other level gives FIFTH. With the player at big level 3, small level 2:
        // level 3 returns (3,2) with next (3,3), level 2 returns (2,FIFTH), and level 4 returns
        // (4,FIRST).
        bool isUnlock = nLevel <= (int)m_wingData.WingBigLevel;
        if (nLevel == 0)
        {
            return WingData.GetWingDataByLevel(Garrevex.eWingBigLevel.INVALID, Garrevex.eWingSmallLevel.FIRST);
        }
        else if (!isUnlock)
        {
            return WingData.GetWingDataByLevel((Garrevex.eWingBigLevel)nLevel, Garrevex.eWingSmallLevel.FIRST);
        }
        else if (nLevel == (int)m_wingData.WingBigLevel && (int)m_wingData.WingSmallLevel < (int)Garrevex.eWingSmallLevel.FIFTH)
        { // 已获取
            vNextWingBase = WingData.GetWingDataByLevel((Garrevex.eWingBigLevel)nLevel, (Garrevex.eWingSmallLevel)((int)m_wingData.WingSmallLevel + 1));
            return WingData.GetWingDataByLevel((Garrevex.eWingBigLevel)nLevel, m_wingData.WingSmallLevel);
        }
        else
        {
            return WingData.GetWingDataByLevel((Garrevex.eWingBigLevel)nLevel, Garrevex.eWingSmallLevel.FIFTH);
        }
    }

    public void OnCloseSelectBtnPanel()
    {
        // Restores the closed-arrow orientation used by SelectMainBtnOnClick and
        // SelectSubBtnOnClick.
        m_SelectArrow.flip = UIBasicSprite.Flip.Horizontally;
        this.SelectSubBtnPanel.SetActive(false);
    }

    public void ShowKPJDesctionBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        StringBuilder sb = new StringBuilder();
        sb.Append("#{").Append(m_currentWingTableItem.m_wtm.KPJDesStrID).Append("}");
        // Reads the selected row, so the description button needs a row to be selected.
        m_kpjDescLabel.text = StrDictionary.GetClientDictionaryString(m_currentWingTableItem.m_wtm.KPJDesStrID);
        m_kpjTitleLabel.text = m_currentWingTableItem.m_wtm.Name;
        // Shows the description panel with the popup animation; either close button hides it
        // again.
        UIAnimationUtil.AddPopUIAnimation(2, m_kpjDesctionPanel, false);
    }

    public void GotoShiZhuangBtnOnClick()
    {
        // Opens the fitting view for the selected wing's ID.
        FittingManager.Instance.ShowFittingUI(m_currentWingTableItem.m_wtm.ID);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
    }

    public void KPJDesctionCloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        m_kpjDesctionPanel.SetActive(false);
    }

    /// <summary>
    /// 当选中自己时 类似重铸 展示等功能后 处理panel特效，名字改变等
    /// </summary>
    /// <param name="currWingId"></param>
    public void UpdateFantasyWingShow(int currWingId)
    {
        // Recomputes every row's state from current wing data without rebuilding or moving rows,
        // then refreshes the details without reloading the model.
        int size = Garrevex.DataInstance<Garrevex.Tab_WingTransmog>.Instance.ListData.Count;
        Garrevex.Tab_WingTransmog wingTrans = null;
        GameObject newItem = null;
        WingTableItem wingItem = null;
        Garrevex.WELTATROWingUnit unit = null;
        for (int i = 0; i < m_grid.transform.childCount; ++i)
        {
            newItem = m_grid.transform.GetChild(i).gameObject;
            wingItem = this.CheckAndAddComp<WingTableItem>(newItem, true);
            wingTrans = wingItem.m_wtm;
            Garrevex.Tab_WingBase unlockData = Garrevex.DataInstance<Garrevex.Tab_WingBase>.Instance.GetDataById(wingTrans.UnlockID);
            unit = m_wingData.GetWingUnit(wingTrans.ID);
            if (unit != null && m_wingData.WingId == wingItem.m_wtm.ID)
            {// 已经拥有且已经戴上(展示状态)
                wingItem.State = WingTableItem.eState.CURRENT_SHOW;
                // A worn fashion entry no longer needs its unlockable flag or the unlock item
                // control.
                if (wingItem.m_wtm.UnlockType == 1)
                {
                    wingItem.m_unLockableFlag.SetActive(false);
                    this.m_unLockItemCtrl.gameObject.SetActive(false);
                }
                // Applies to the selected row, which may not be the worn row.
                SetShowBtnState(true);
            }
            else if (unit != null)
            {// 已经拥有但没有戴上
                wingItem.m_unLockableFlag.SetActive(false);
                wingItem.State = WingTableItem.eState.CHANGE_SHOW;
            }
            else
            {//未拥有
                wingItem.State = WingTableItem.eState.NOT_GET;
                // For rows not owned, only type 1 entries have their unlockable flag recalculated;
                // other types keep the flag they had.
                if (wingItem.m_wtm.UnlockType == 1)
                {
                    bool unLockable = (MyBag.GetItemCountByDataId(wingItem.m_wtm.UnLockItemId) >= wingItem.m_wtm.UnLockItemNum);
                    wingItem.m_unLockableFlag.SetActive(unLockable);
                }
            }
        }
        // Passing false keeps the current model, so no model rebuild or new effect happens.
        ChangeWing(m_currentWingTableItem, false);
    }


    #region 限时翅膀
    /// <summary>
    /// Owned unit of the row last passed to ChangeWing; null when that wing is not owned.
    /// </summary>
    private Garrevex.WELTATROWingUnit curSelectWing;

    public void UpdateWingExpireTime()
    {
        // 左下角时间显示
        Garrevex.WELTATROWingUnit unit = curSelectWing;
        // The label shows only for an owned wing with a positive ExpireTime.
        bool isLimitTime = curSelectWing != null && curSelectWing.ExpireTime > 0;
        UIChecker.SetActive(mExpireTimeLab.gameObject, isLimitTime);
        if (isLimitTime)
        {
            // The remaining time is taken as milliseconds: 90,061,000 gives 1 day, 1 hour, 1
            // minute and 1 second, shown as days, hours and minutes; under a day, seconds are
            // shown instead of days.
            long remainTime = unit.ExpireTime - ServerTimeHelper.CurServerTime;
            TimeSpan ts = new TimeSpan(remainTime * TimeSpan.TicksPerMillisecond);

            System.Text.StringBuilder sb = MyStrBuilder.Get();
            sb.Append(Garrevex.DataInstance<Garrevex.Tab_StrDictionary>.Instance.GetDataById(194305).StrDictionary);
            sb.Append(":");
            if (ts.Days > 0)
            {
                sb.Append(ts.Days); sb.Append(Utils.Day);
            }
            sb.Append(ts.Hours); sb.Append(Utils.Hour);
            sb.Append(ts.Minutes); sb.Append(Utils.Minute);
            if (ts.Days <= 0)
            {
                sb.Append(ts.Seconds); sb.Append(Utils.Second);
            }
            string info = sb.ToString();
            // The builder goes back to the pool only after ToString has copied its contents.
            MyStrBuilder.Recycle(sb);

            UIManager.SetLabel(mExpireTimeLab, info);
        }
    }
    #endregion
}
