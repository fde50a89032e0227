/*
 * Builds and runs a column of selectable tabs for a window whose tab settings come from one
 * Tab_UIInfo row. InitTabs walks the row's tab slots and skips any slot that is not open. A slot
 * with a function id is checked against the player's FunctionOpen bit flags, and a slot without
 * one is checked by functionOpenCallBack. It clones tabObjInstance for each remaining slot and
 * passes the new UICommonRightDiamondTabItem its slot index and SwitchTab as its click callback. A
 * click on an unselected item calls SwitchTab, which retitles the shared UICommonTitle and calls
 * SetSelect on every item, so only the item with the matching slot index looks selected. Events
 * registered in OnEnable let other code select a tab or toggle a red point by slot index.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;

/// <summary>
/// One tab button. Init and SetSelect rely on mSelectGo, mUnSelectGo and label, which Awake looks
/// up.
/// </summary>
public class UICommonRightDiamondTabItem : ComponentBase
{
    [HideInInspector]
    public GameObject obj;
    public UILabel label;
    [HideInInspector]
    public int tabId = -1;
    [HideInInspector]
    public int functionId = -1;
    public UILabel m_DesLabel;
    public GameObject redPoint;
    public GameObject newIcon;
    /// <summary>
    /// Row passed to Init. Every per-tab list in it is indexed by tabId.
    /// </summary>
    Tab_UIInfo data;

    System.Action<int> callBack;

    GameObject mUnSelectGo;
    GameObject mSelectGo;
    UISprite m_Icon;
    public bool Selected { get; private set; }

    public override void Awake()
    {
        // The attribute slots have a fixed order: 0 unselected look, 1 selected look, 2 label, 3
        // red point, 4 new icon. Slot 5 (description label) and the first sprite (icon) are
        // optional. Fewer than five game objects throws an index error.
        AttributeList tempAttributeList = GetAttrList();
        mUnSelectGo = tempAttributeList.m_lstGameObj[0];
        mSelectGo = tempAttributeList.m_lstGameObj[1];
        label = tempAttributeList.m_lstGameObj[2].GetComponent<UILabel>();
        redPoint = tempAttributeList.m_lstGameObj[3];
        newIcon = tempAttributeList.m_lstGameObj[4];

        if (tempAttributeList.m_lstGameObj.Count > 5)
        {
            m_DesLabel = tempAttributeList.m_lstGameObj[5].GetComponent<UILabel>();
        }
        if (tempAttributeList.m_lstSprite.Count>0 && tempAttributeList.m_lstSprite[0] != null)
        {
            m_Icon = tempAttributeList.m_lstSprite[0];
        }
    }

    public override void OnDestroy()
    {

    }

    public void Init(Tab_UIInfo info, int tabId, GameObject obj, System.Action<int> callBack)
    {
        ProfilerUtil.BeginSample("UICommonRightDiamondTabItem.Init");
        this.tabId = tabId;
        this.obj = obj;
        this.callBack = callBack;
        data = info;
        // tabId must be below the length of DimondTabFunctionIdList, and the same holds for the
        // other lists read later.
        functionId = data.DimondTabFunctionIdList[tabId];
        // Called before any click so the label text, colour tag and sprites start in the
        // unselected form. It needs data, which is set just above.
        SetSelect(false);
        if (info.Id == 863) //特殊处理爵位分页图片
        {
            // For row 863, both background sprites come from the per-slot sprite lists rather than
            // from the prefab.
            mSelectGo.GetComponent<UISprite>().spriteName = info.DiamondTabSelectSpriteList[tabId];
            mUnSelectGo.GetComponent<UISprite>().spriteName = info.DiamondTabDefaultSpriteList[tabId];
        }
        if (info.Id == 877)
        {
            // For row 877, the item must have children "NameSpr" and "NameSpr/Label", otherwise
            // Find returns null and GetComponent throws.
            transform.Find("NameSpr").GetComponent<UISprite>().spriteName = info.DiamondTabSelectSpriteList[tabId];
            transform.Find("NameSpr/Label").GetComponent<UILabel>().text = info.DimondTabLabelList[tabId];
        }

        // The handler is added to the onClick list. Running Init twice on the same object would
        // add OnClick twice.
        obj.GetComponent<ProUIButton>().onClick.Add(new EventDelegate(OnClick));
        if (functionId != -1)
        {
            Tab_FunctionBase t_FB = DataInstance<Tab_FunctionBase>.Instance.GetDataById(functionId);

            // Only MFId values from 400 to 799 inclusive consult the mission flag. For example,
            // 400 is checked and 800 is not. Outside that range newIcon keeps its prefab state.
            if (t_FB.MFId >= 400 && t_FB.MFId <= 799)
            {
                var flag = t_FB.IsShowNewIcon && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)t_FB.MFId);
                // Function 536 also shows the icon when the equip-suit start flag is set, even if
                // IsShowNewIcon is false.
                if (functionId == 536 && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_EquipSuitShowNewIconStart))
                {
                    flag = true;
                }
                UIChecker.SetActive(newIcon, flag);
            }
        }
        else
        {
            UIChecker.SetActive(newIcon, false);
        }

        ProfilerUtil.EndSample();
    }

    /// <summary>
    /// Clicking the already-selected tab does nothing. Otherwise callBack (SwitchTab when built by
    /// InitTabs) runs first, then the two events fire and the sound plays.
    /// </summary>
    void OnClick()
    {
        if (Selected == false)
        {
            callBack(tabId);
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, tabId);
            CEventManager.Instance.FireEvent(EEventType.Event_EquipQHCancel, false);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
    }

    /// <summary>
    /// Gates PlayTween and PlayReverseTween. It defaults to false, so both return at once.
    /// </summary>
    public bool bUICommonRightDiamondTabs1 = false;

    /// <summary>
    /// Applies the selected or unselected look: background objects, icon sprite, a colour-tagged
    /// label and the description. When selected, it also clears a pending new-icon flag.
    /// </summary>
    public void SetSelect(bool state)
    {
        UIChecker.SetActive(mSelectGo, state);
        UIChecker.SetActive(mUnSelectGo, !state);

        // The pooled builder is handed back to MyStrBuilder before label.text is set.
        StringBuilder stringBuilder = MyStrBuilder.Get();
        Selected = state;
        // For row 880, the description label is visible only while selected.
        if (data.Id == 880 && m_DesLabel != null)
        {
            m_DesLabel.gameObject.SetActive(Selected);
        }

        // The NGUI colour tag depends on the row Id. Row 592 also gets an outline when selected;
        // every other case sets the effect to None.
        if (state)
        {
            if (m_Icon != null)
            {
                m_Icon.spriteName = data.DiamondTabSelectSpriteList[tabId];
            }
            label.effectStyle = UILabel.Effect.None;
            if (data.Id == 519)
            {
                stringBuilder.Append("[66362f]");
            }
            else if (data.Id == 582)
            {
                stringBuilder.Append("[712323]");
            }
            else if (data.Id == 592)
            {
                stringBuilder.Append("[FFEAC5]");
                label.effectStyle = UILabel.Effect.Outline;
            }
            else if (data.Id == 231 || data.Id == 628 || data.Id == 880)
            {
                stringBuilder.Append("[ffffff]");
            }
            else if (data.Id == 831)
            {
                stringBuilder.Append("[b85140]");
            }
            else
            {
                stringBuilder.Append("[2D303C]");
            }
        }
        else
        {
            if (m_Icon != null)
            {
                m_Icon.spriteName = data.DiamondTabDefaultSpriteList[tabId];
            }
            if (data.Id == 519)
            {
                stringBuilder.Append("[66362f]");
            }
            else if (data.Id == 582)
            {
                stringBuilder.Append("[FFEAC5]");
            }
            else if (data.Id == 231 || data.Id == 628)
            {
                stringBuilder.Append("[c8d4ff]");
            }
            else if (data.Id == 18)
            {
                stringBuilder.Append("[ffffff]");
            }
            else if (data.Id == 831)
            {
                stringBuilder.Append("[c7792f]");
            }
            else if (data.Id == 881)
            {
                stringBuilder.Append("[FFE5A7]");
            }
            else
            {
                stringBuilder.Append("[B8D7FF]");
            }
            label.effectStyle = UILabel.Effect.None;
        }

        // The tag and the slot's name combine, for example "[2D303C]" plus the name for a row
        // without a special case.
        stringBuilder.Append(data.DimondTabLabelList[tabId]);
        string strLabel = stringBuilder.ToString();
        MyStrBuilder.Recycle(stringBuilder);
        label.text = strLabel;

        #region 描述
        // The description is written only when the slot's entry is non-empty; otherwise the label
        // keeps its previous text. Row 880 keeps its prefab colour.
        if (m_DesLabel != null && data.DimondTabDesList[tabId] != string.Empty)
        {
            m_DesLabel.text = data.DimondTabDesList[tabId];
            if (data.Id != 880)
                m_DesLabel.color = Utils.GetColorByString("ffe770", false);
        }

        if (m_Icon != null) m_Icon.MakePixelPerfect();
        #endregion

        // Clearing the new icon happens only for the tab being selected.
        if (!Selected) { return; }
        if (functionId != -1)
        {

            Tab_FunctionBase t_FB = DataInstance<Tab_FunctionBase>.Instance.GetDataById(functionId);

            if (t_FB.MFId >= 400 && t_FB.MFId <= 799)
            {
                // Sends the cancel request and hides the icon locally without waiting for a reply.
                if (t_FB.IsShowNewIcon && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)t_FB.MFId))
                {
                    CG_CancelNewIcon_Ask ask = new CG_CancelNewIcon_Ask();
                    ask.MFId = t_FB.MFId;
                    NetworkSystem.Instance.SendMessage(ask);
                    UIChecker.SetActive(newIcon, false);
                }
                // 根据策划要求，古墓打开，事件清理古墓红点标记
                if (functionId == 536)
                {
                    // Sent every time function 536 is selected, whatever the flag state, using the
                    // fixed MFId 1009.
                    CG_CancelNewIcon_Ask ask = new CG_CancelNewIcon_Ask();
                    ask.MFId = 1009;
                    NetworkSystem.Instance.SendMessage(ask);
                    UIChecker.SetActive(newIcon, false);
                }
            }
        }
    }

    #region 使用动画控制开关
    /// <summary>
    /// No tween plays here. With the flag set, this forces the unselected look without changing
    /// Selected; PlayReverseTween forces the selected look.
    /// </summary>
    public void PlayTween()
    {
        if (!bUICommonRightDiamondTabs1) return;
        UIChecker.SetActive(mUnSelectGo, true);
        UIChecker.SetActive(mSelectGo, false);
    }

    public void PlayReverseTween()
    {
        if (!bUICommonRightDiamondTabs1) return;
        UIChecker.SetActive(mUnSelectGo, false);
        UIChecker.SetActive(mSelectGo, true);
    }

    void InitTween()
    {
    }
    #endregion

    public string GetTitleString()
    {
        // Title text for this slot, from the same row and index as the label.
        return data.CommonTitleTextList[tabId];
    }

    public void SetRedPoint(bool bShow)
    {
        // Toggles the red point directly. SetRedPointState below skips the call when the state
        // already matches.
        redPoint.SetActive(bShow);
    }
}

/// <summary>
/// Owns the tab items and the selection state. InitTabs needs a UICommonTitle whose uiInfo is
/// loaded.
/// </summary>
public class UICommonRightDiamondTabs : ComponentBase
{
    [HeaderAttribute("Object")]
    public GameObject tabObjInstance;
    public UIGrid tabParent;

    [HideInInspector]
    public List<UICommonRightDiamondTabItem> m_diamonTabs = new List<UICommonRightDiamondTabItem>();

    /// <summary>
    /// Created once in Awake. HideChildren receives it when old tabs are cleared on re-init.
    /// </summary>
    private GameObject itemRoot001;

    public UICommonTitle commonTitle = null;


    UICommonRightDiamondTabItem m_CurSelectTab = null;

    public FunctionOpen functionOpenCallBack = null;
    /// <summary>
    /// Decides the slots whose function id is -1. When it is null, every such slot is shown.
    /// </summary>
    public delegate bool FunctionOpen(int id);


    public override void Awake()
    {
        if (itemRoot001 == null)
        {
            itemRoot001 = UIManager.CreateEmptyNode(this.gameObject);
        }

        AttributeList tempAttributeList = GetAttrList();
        tabObjInstance = tempAttributeList.m_lstGameObj[0];
        tabParent = tempAttributeList.m_lstGameObj[1].GetComponent<UIGrid>();

        OnEnable();
    }

    /// <summary>
    /// Each registration here is paired with an unregister of the same handler in OnDisable.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SelectDiamondTab, SwitchTabForChangeJob);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_SetDiamondTabRedPoint, SetRedPointState);
    }

    /// <summary>
    /// 响应关闭界面处理事件
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SelectDiamondTab, SwitchTabForChangeJob);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_SetDiamondTabRedPoint, SetRedPointState);
    }

    public override void OnDestroy()
    {

    }
    /// <summary>
    /// Rebuilds the tabs from commonTitle.uiInfo, optionally naming each clone by its slot index,
    /// and may select the first open slot.
    /// </summary>
    public void InitTabs(UICommonTitle commonTitle, bool isSetNameByIndex = false)
    {
        ProfilerUtil.BeginSample("UICommonRightDiamondTabs.InitTabs");
        this.commonTitle = commonTitle;

        // On re-init, the list is emptied and the old children are hidden through NGUITools, not
        // destroyed here.
        if (m_diamonTabs.Count > 0)
        {
            m_diamonTabs.Clear();
            NGUITools.HideChildren(tabParent, itemRoot001);
        }

        // Stays 0 when no slot is open, so SwitchTab(0) can still run below.
        int firstFunctionIndex = 0;
        bool findSelectIndex = false;
        for (int i = 0; i < commonTitle.uiInfo.DiamondTabCount; i++)
        {
            int funcId = commonTitle.uiInfo.DimondTabFunctionIdList[i];
            if (funcId != -1)
            {
                // In row 49, the slot for function 30 is dropped once function bit 572 is open.
                if (commonTitle.uiInfo.Id == 49 && funcId == 30)
                {
                    if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 572) == true)
                    {
                        continue;
                    }
                }

                // For row 863 with duo-bao data present: slot 0 always shows, slot 1 needs Quality
                // 2 or more, slot 2 needs 3 or more, and later slots leave ok false and are
                // skipped. For example, Quality 2 shows slots 0 and 1. Without that data, no
                // filter applies.
                if (commonTitle.uiInfo.Id == 863)
                {
                    var haoLiData = GameManager.gameManager.PlayerDataPool.GMHaoLiData;
                    if (haoLiData != null)
                    {
                        var beton = haoLiData.DuoBaoData;
                        if (beton != null)
                        {
                            bool ok = false;
                            switch (i)
                            {
                                case 0:
                                    ok = true;
                                    break;
                                case 1:
                                    ok = beton.Quality >= 2;
                                    break;
                                case 2:
                                    ok = beton.Quality >= 3;
                                    break;
                            }

                            if (!ok)
                            {
                                continue;
                            }
                        }
                    }
                }

                byte[] tempFunctionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
                var funcInfo = DataInstance<Tab_FunctionBase>.Instance.GetDataById(funcId);
                // A function id with no table row logs an error and skips the slot rather than
                // throwing.
                if (funcInfo == null)
                {
                    LogModule.ErrorLog("表 FunctionBase ID 為 " + funcId + "的數據不存在");
                    continue;
                }

                // The slot shows only when the bit numbered by the function row's ID is set. The
                // first slot that passes becomes the default selection.
                if (!BitOperator.GetBitFlag(tempFunctionOpen, funcInfo.ID))
                {
                    continue;
                }
                else
                {
                    if (!findSelectIndex)
                    {
                        firstFunctionIndex = i;
                        findSelectIndex = true;
                    }
                }
            }
            else
            {
                // A slot without a function id asks the callback, passing the slot index.
                if (functionOpenCallBack != null && functionOpenCallBack(i) == false)
                {
                    continue;
                }
                else
                {
                    if (!findSelectIndex)
                    {
                        firstFunctionIndex = i;
                        findSelectIndex = true;
                    }
                }
            }

            // Cloning happens only after every gate above has passed.
            GameObject go = Object.Instantiate(tabObjInstance);
            if (isSetNameByIndex)
            {
                go.name = i.ToString();
            }
            // Ensures the tab component exists, then wires SwitchTab as its click callback.
            var item = CheckAndAddComp<UICommonRightDiamondTabItem>(go);
            item.Init(commonTitle.uiInfo, i, go, SwitchTab);
            UIChecker.SetParent(go, tabParent.gameObject);

            m_diamonTabs.Add(item);
        }

        // Lays out the grid once all clones are parented.
        tabParent.Reposition();
        // Auto-selects only when the cached value modulo 10 is 0 or less. For example, 20 gives 0
        // and selects, while 23 gives 3 and skips. Negative values also select.
        if (UIManager.GetCacheUIInfo() % 10 <= 0)
        {
            SwitchTab(firstFunctionIndex);
        }

        ProfilerUtil.EndSample();
    }

    /// <summary>
    /// Event handler that acts only for row 243. Otherwise it matches SwitchTab, taking a slot
    /// index.
    /// </summary>
    public void SwitchTabForChangeJob(int id)
    {
        if (commonTitle == null || commonTitle.uiInfo.Id != 243)
            return;

        if (m_CurSelectTab != null && m_CurSelectTab.tabId == id)
        {
            return;
        }

        if (commonTitle != null)
        {
            commonTitle.SetTitleAndInfo(id);
        }

        for (int i = 0; i < m_diamonTabs.Count; ++i)
        {
            if (m_diamonTabs[i] != null)
            {
                m_diamonTabs[i].SetSelect(m_diamonTabs[i].tabId == id);
            }
        }
    }

    /// <summary>
    /// Retitles by slot index, then calls SetSelect on every item so the previous selection
    /// reverts. An index with no item leaves all items unselected.
    /// </summary>
    public void SwitchTab(int id)
    {
        if (m_CurSelectTab != null && m_CurSelectTab.tabId == id)
        {
            return;
        }

        if (commonTitle != null)
        {
            commonTitle.SetTitleAndInfo(id);
        }

        for (int i = 0; i < m_diamonTabs.Count; ++i)
        {
            if (m_diamonTabs[i] != null)
            {
                m_diamonTabs[i].SetSelect(m_diamonTabs[i].tabId == id);
            }
        }
    }

    /// <summary>
    /// Acts on the first item with that slot index and does nothing when the red point already
    /// matches.
    /// </summary>
    public void SetRedPointState(int id, bool isShow)
    {
        if (m_diamonTabs != null)
        {
            for (int i = 0; i < m_diamonTabs.Count; ++i)
            {
                if (m_diamonTabs[i] != null && m_diamonTabs[i].tabId == id)
                {
                    if (m_diamonTabs[i].redPoint.activeSelf == isShow)
                    {
                        break;
                    }
                    m_diamonTabs[i].redPoint.SetActive(isShow);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Sets the new icon of the first item with that slot index; other items are left unchanged.
    /// </summary>
    public void SetNewIconState(int id, bool isShow)
    {
        if (m_diamonTabs != null)
        {
            for (int i = 0; i < m_diamonTabs.Count; ++i)
            {
                if (m_diamonTabs[i] != null && m_diamonTabs[i].tabId == id)
                {
                    UIChecker.SetActive(m_diamonTabs[i].newIcon, isShow);
                    break;
                }
            }
        }
    }
}
