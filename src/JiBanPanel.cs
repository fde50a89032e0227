/*
 * Shows a scrollable list of bonds (Tab_JiBanBase rows), filtered by the quality picked in a
 * dropdown, and a combat-power label computed from all levelled bonds. Choosing a type through
 * SelectTypeBtnClick rebuilds the list: InitShowListCount sizes m_ShowList, InitShowList fills it
 * with ready-to-level bonds first, and four pooled JiBanTableItem objects are bound, which
 * OnGotoBack rebinds as the wrap scroll view moves. The level, attribute and readiness checks all
 * map a bond at level n to Tab_JiBanAttrLevelUp row ID*100+n-1, with level 0 sharing row ID*100.
 * The static jump-in fields preselect a type and pin one bond to the top until OnDisable clears
 * them.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class JiBanPanel : ComponentBase
{
    /// <summary>
    /// Caches the player's card data and binds the widgets before calling OnEnable, because
    /// UpdateCombatLabel and InitPanel there need both.
    /// </summary>
    public override void Awake()
    {
        this.m_cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
        this.SetAttributes();
        this.OnEnable();
    }

    public override void OnEnable()
    {
        this.UpdateCombatLabel();
        // When Event_UpdateJiBanPanel fires, the handler refreshes the tab red point and the
        // combat label.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateJiBanPanel, new Action(this.UpdateInfo));
        this.InitPanel();
    }

    public override void OnDisable()
    {
        // Clearing the jump target here makes the next opening fall back to the default type with
        // no pinned bond.
        JiBanPanel.JumpInSelectType = -1;
        JiBanPanel.JumpInSelectId = -1;
        // A new delegate over the same instance method compares equal to the registered one, so
        // this removes the handler added in OnEnable.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateJiBanPanel, new Action(this.UpdateInfo));
    }

    public override void OnDestroy()
    {
        this.OnDisable();
    }

    /// <summary>
    /// Binds widgets by position in the AttributeList, so the order of m_lstGameObj, m_lstLabel and
    /// m_lstUIButton on the prefab must match these indexes. Buttons 1 to 3 all toggle the type
    /// dropdown. Every child of the type grid becomes a type button, and its name is parsed as the
    /// quality filter.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attrList = this.GetAttrList();
        this.m_jiBanTableItemPref = attrList.m_lstGameObj[0];
        this.m_grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        this.m_gridTr = this.m_grid.transform;
        this.m_scrollView = attrList.m_lstGameObj[2].GetComponent<UIScrollView>();
        this.m_TypeScrollView = attrList.m_lstGameObj[3].GetComponent<UIScrollView>();
        this.m_TypeGrid = attrList.m_lstGameObj[4].GetComponent<UIGrid>();
        this.m_TypeGridTr = this.m_TypeGrid.transform;
        this.m_Arrow = attrList.m_lstGameObj[5];
        this.m_BgIcon01 = attrList.m_lstGameObj[6];
        // Index 1 is both the item grid and the host of the wrap scroll content.
        this.WrapSVContentObj = attrList.m_lstGameObj[1];
        this.m_combatPowerLabel = attrList.m_lstLabel[0];
        this.m_AttLabel = attrList.m_lstLabel[1];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OpenAllAttOnClick)));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.TypeBtnClick)));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.TypeBtnClick)));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.TypeBtnClick)));
        for (int i = 0; i < this.m_TypeGridTr.childCount; i++)
        {
            UIEventListener.Get(this.m_TypeGridTr.GetChild(i).gameObject).onClick = new UIEventListener.VoidDelegate(this.SelectTypeBtnClick);
        }
    }

    /// <summary>
    /// If the jump-in type is above zero, this selects the type button whose name equals that
    /// number; if no name matches, nothing is selected. Otherwise the last child of the type grid
    /// is selected by default.
    /// </summary>
    private void InitPanel()
    {
        if (JiBanPanel.JumpInSelectType > 0)
        {
            for (int i = 0; i < this.m_TypeGridTr.childCount; i++)
            {
                if (this.m_TypeGridTr.GetChild(i).name == JiBanPanel.JumpInSelectType.ToString())
                {
                    this.SelectTypeBtnClick(this.m_TypeGridTr.GetChild(i).gameObject);
                    break;
                }
            }
            return;
        }
        Transform child = this.m_TypeGridTr.GetChild(this.m_TypeGridTr.childCount - 1);
        if (child != null)
        {
            this.SelectTypeBtnClick(child.gameObject);
        }
    }

    /// <summary>
    /// Rebuilds the list for the current selectType. The show list is resized to the number of
    /// matching bonds, the wrap content is reinitialised with that count, and the four pooled items
    /// are bound.
    /// </summary>
    private void InitLoopItemList()
    {
        this.WrapSVContent = base.CheckAndAddComp<ItemWrapScrollViewContent>(this.WrapSVContentObj, true, null);
        this.TotalCount = ((DataInstance<Tab_JiBanBase>.Instance.ListData.Count > 4) ? DataInstance<Tab_JiBanBase>.Instance.ListData.Count : 4);
        this.MaxCount = this.InitShowListCount();
        this.m_ShowList = new int[this.MaxCount];
        // Both position callbacks go to OnGotoBack, which rebinds a pooled item to whatever real
        // index it scrolls to.
        this.WrapSVContent.Init(JiBanPanel.ItemSizeX, this.MaxCount, JiBanPanel.InitCount, new ItemWrapScrollViewContent.OnItemPosChange(this.OnGotoBack), new ItemWrapScrollViewContent.OnItemPosChange(this.OnGotoBack), JiBanPanel.ItemSizeY, false, 0);
        this.CreateItemObj(JiBanPanel.InitCount);
    }

    /// <summary>
    /// Counts the bonds that InitShowList will write, using the same filter: selectType 0 matches
    /// every bond, and any other value matches only bonds whose InitQuality equals it. The ready
    /// and not-ready loops together count each matching bond once, so for type 0 the result equals
    /// ListData.Count. Example: five bonds of quality 3, two of them ready, give 2 + 3 = 5.
    /// </summary>
    private int InitShowListCount()
    {
        int matchCount = 0;
        List<Tab_JiBanBase> listData = DataInstance<Tab_JiBanBase>.Instance.ListData;
        if (this.selectType == 0)
        {
            for (int i = 0; i < listData.Count; i++)
            {
                if (this.IsJiBanCanLevelUp(listData[i].ID))
                {
                    matchCount++;
                }
            }
            for (int i = 0; i < listData.Count; i++)
            {
                if (!this.IsJiBanCanLevelUp(listData[i].ID))
                {
                    matchCount++;
                }
            }
        }
        else
        {
            for (int i = 0; i < listData.Count; i++)
            {
                if (listData[i].InitQuality == this.selectType && this.IsJiBanCanLevelUp(listData[i].ID))
                {
                    matchCount++;
                }
            }
            for (int i = 0; i < listData.Count; i++)
            {
                if (listData[i].InitQuality == this.selectType && !this.IsJiBanCanLevelUp(listData[i].ID))
                {
                    matchCount++;
                }
            }
        }
        return matchCount;
    }

    /// <summary>
    /// Fills m_ShowList in display order and returns the number of entries written, which should
    /// equal InitShowListCount. Bonds that can level up come first, and each group keeps table
    /// order. The jump-in bond is used only for a non-zero type, and only if its quality matches
    /// that type.
    /// </summary>
    private int InitShowList()
    {
        int filledCount = 0;
        List<Tab_JiBanBase> listData = DataInstance<Tab_JiBanBase>.Instance.ListData;
        if (this.selectType == 0)
        {
            for (int i = 0; i < listData.Count; i++)
            {
                if (this.IsJiBanCanLevelUp(listData[i].ID))
                {
                    this.m_ShowList[filledCount] = listData[i].ID;
                    filledCount++;
                }
            }
            for (int i = 0; i < listData.Count; i++)
            {
                if (!this.IsJiBanCanLevelUp(listData[i].ID))
                {
                    this.m_ShowList[filledCount] = listData[i].ID;
                    filledCount++;
                }
            }
        }
        else
        {
            // The jump-in bond is placed on top; the later loops skip its ID so it is not written
            // twice and filledCount never exceeds MaxCount.
            if (JiBanPanel.JumpInSelectId != -1)
            {
                for (int i = 0; i < listData.Count; i++)
                {
                    if (listData[i].InitQuality == this.selectType && listData[i].ID == JiBanPanel.JumpInSelectId)
                    {
                        this.m_ShowList[filledCount] = listData[i].ID;
                        filledCount++;
                    }
                }
            }
            for (int i = 0; i < listData.Count; i++)
            {
                if (listData[i].InitQuality == this.selectType && this.IsJiBanCanLevelUp(listData[i].ID) && listData[i].ID != JiBanPanel.JumpInSelectId)
                {
                    this.m_ShowList[filledCount] = listData[i].ID;
                    filledCount++;
                }
            }

            for (int i = 0; i < listData.Count; i++)
            {
                if (listData[i].InitQuality == this.selectType && !this.IsJiBanCanLevelUp(listData[i].ID) && listData[i].ID != JiBanPanel.JumpInSelectId)
                {
                    this.m_ShowList[filledCount] = listData[i].ID;
                    filledCount++;
                }
            }

        }
        return filledCount;
    }

    /// <summary>
    /// Binds the first nCount pooled item objects. For a slot below the shown count, grid child i
    /// is reused or the prefab is instantiated under the grid, then bound to m_ShowList[i] and
    /// named after its ID. Existing children past the shown count are hidden, so a filter with two
    /// bonds shows two items. The final calls recompute the wrap content, reposition the grid and
    /// scroll back to the start.
    /// </summary>
    private void CreateItemObj(int nCount)
    {
        int shownCount = this.InitShowList();
        for (int i = 0; i < nCount; i++)
        {
            if (i < shownCount)
            {
                GameObject itemObj;
                if (i < this.m_gridTr.childCount)
                {
                    itemObj = this.m_gridTr.GetChild(i).gameObject;
                }
                else
                {
                    itemObj = NGUITools.AddChild(this.m_grid.gameObject, this.m_jiBanTableItemPref, false);
                }
                base.CheckAndAddComp<JiBanTableItem>(itemObj, true, null).Init(this.m_ShowList[i]);
                // The GameObject name carries the bond ID, and OnGotoBack keeps it in step.
                itemObj.name = this.m_ShowList[i].ToString();
                itemObj.SetActive(true);
            }
            else if (i < this.m_gridTr.childCount)
            {
                GameObject surplusObj = this.m_gridTr.GetChild(i).gameObject;
                if (surplusObj)
                {
                    surplusObj.SetActive(false);
                }
            }
            else
            {
                GameObject recycledObj = null;
                if (this.m_gridTr.childCount >= 4)
                {
                    recycledObj = this.m_gridTr.GetChild(i % 4).gameObject;
                }
                if (recycledObj)
                {
                    recycledObj.SetActive(false);
                }
            }
        }
        this.WrapSVContent.CalChildForCard(this.WrapSVContent.transform);
        this.m_grid.Reposition();
        this.m_scrollView.ResetPosition();
    }

    /// <summary>
    /// Callback from the wrap scroll content. An index outside 0..MaxCount-1 is ignored, so the
    /// item keeps its previous binding. A hidden item is shown again before rebinding, because
    /// CreateItemObj may have deactivated it.
    /// </summary>
    private void OnGotoBack(int nRealIndex, GameObject go)
    {
        if (nRealIndex >= 0 && nRealIndex < this.MaxCount)
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            go.name = this.m_ShowList[nRealIndex].ToString();
            this.ResetJiBanItem(go.transform, this.m_ShowList[nRealIndex]);
        }
    }

    private void ResetJiBanItem(Transform trans, int id)
    {
        // Adds JiBanTableItem if it is missing, then rebinds it to the bond.
        base.CheckAndAddComp<JiBanTableItem>(trans.gameObject, true, null).Init(id);
    }

    public void UpdateInfo()
    {
        this.SetTabRedPoint(this.IsCanLevelUp());
        this.UpdateCombatLabel();
    }

    /// <summary>
    /// Sums, over every attribute type collected by SaveAttrData, the attribute total times the
    /// Ratio from Tab_AttrPowerBase. A type with no row adds nothing. Each product is truncated to
    /// int before adding, so a total of 305 with ratio 0.5 adds 152.
    /// </summary>
    private void UpdateCombatLabel()
    {
        this.SaveAttrData();
        int combatPower = 0;
        for (int i = 0; i < this.m_AllAtt.Count; i++)
        {
            Tab_AttrPowerBase powerTab = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(this.m_AllAtt[i]);
            if (powerTab != null)
            {
                combatPower += (int)((float)this.m_AllAttNum[i] * powerTab.Ratio);
            }
        }
        this.m_combatPowerLabel.text = combatPower.ToString();
    }

    /// <summary>
    /// Rebuilds two parallel lists: m_AllAtt holds each attribute type once, and m_AllAttNum at the
    /// same index holds its value summed across all bonds above level zero. Bonds at level 0 are
    /// skipped, and a bond whose row is missing is logged and skipped.
    /// </summary>
    private void SaveAttrData()
    {
        this.m_AllAtt = new List<int>();
        this.m_AllAttNum = new List<long>();
        int jiBanLevel = 0;
        int id = 0;
        List<Tab_JiBanBase> listData = DataInstance<Tab_JiBanBase>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            jiBanLevel = this.m_cardGameData.GetJiBanLevel(listData[i].ID);
            if (jiBanLevel > 0)
            {
                // Level n reads row ID*100+n-1, so bond 12 at level 3 reads row 1202.
                id = listData[i].ID * 100 + (jiBanLevel - 1);
                Tab_JiBanAttrLevelUp levelUpTab = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(id);
                if (levelUpTab == null)
                {
                    LogModule.ErrorLog("JiBanAttrLevelUp表漏配，id: " + id.ToString(), Array.Empty<object>());
                }
                else
                {
                    for (int j = 0; j < levelUpTab.AttrTypeList.Count; j++)
                    {
                        // A known type has its value added at its index. A new type is appended to
                        // both lists together, which keeps them aligned.
                        if (this.m_AllAtt.Contains(levelUpTab.AttrTypeList[j]))
                        {
                            for (int k = 0; k < this.m_AllAtt.Count; k++)
                            {
                                if (this.m_AllAtt[k] == levelUpTab.AttrTypeList[j])
                                {
                                    this.m_AllAttNum[k] += (long)levelUpTab.AttrValueList[j];
                                    break;
                                }
                            }
                        }
                        else
                        {
                            this.m_AllAtt.Add(levelUpTab.AttrTypeList[j]);
                            this.m_AllAttNum.Add((long)levelUpTab.AttrValueList[j]);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns true as soon as any bond in the table can level up or be activated, and false when
    /// none can. It uses the same row lookup and card rule as IsJiBanCanLevelUp, and a bond with no
    /// cards at all counts as ready.
    /// </summary>
    private bool IsCanLevelUp()
    {
        List<Tab_JiBanBase> listData = DataInstance<Tab_JiBanBase>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            int jiBanLevel = this.m_cardGameData.GetJiBanLevel(listData[i].ID);
            // Levels 0 and 1 both resolve to row ID*100, so both take row ID*100+1 as the next
            // row; level 0 differs only in needing quality 0.
            int curRowId = listData[i].ID * 100 + jiBanLevel;
            if (jiBanLevel > 0)
            {
                curRowId--;
            }
            Tab_JiBanAttrLevelUp curLevelTab = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(curRowId);
            if (curLevelTab != null)
            {
                Tab_JiBanAttrLevelUp nextLevelTab = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(curRowId + 1);
                if (nextLevelTab != null && nextLevelTab.JiBanID == curLevelTab.JiBanID)
                {
                    int needCardQuality = nextLevelTab.Quality;
                    // Activation from level 0 only requires every card to be owned, meaning card
                    // level minus one is at least 0.
                    if (jiBanLevel == 0)
                    {
                        needCardQuality = 0;
                    }
                    if (listData[i].CardIDList.Count == 0)
                    {
                        return true;
                    }
                    for (int j = 0; j < listData[i].CardIDList.Count; j++)
                    {
                        // A card ID of 0 or less marks an empty card slot. It is skipped, and the
                        // remaining slots are still examined.
                        if (listData[i].CardIDList[j] > 0)
                        {
                            // A card whose level minus one is below the required quality ends this
                            // bond's scan, and the outer loop moves on to the next bond.
                            if (this.m_cardGameData.GetCardLevel(listData[i].CardIDList[j]) - 1 < needCardQuality)
                            {
                                break;
                            }
                        }
                        // Reaching the last slot without breaking means every card met the
                        // requirement.
                        if (j == listData[i].CardIDList.Count - 1)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    private void SetTabRedPoint(bool isShow)
    {
        // Passes 1 and the flag as the event's int and bool arguments.
        CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_ShowRedPointForCardPanel, 1, isShow, null);
    }

    /// <summary>
    /// Checks one bond. It returns false if the bond or its current row is missing, or if there is
    /// no next row. Otherwise it is true only when every non-empty card slot has level minus one at
    /// least the next row's Quality, or 0 for activation. Example: bond 12 at level 2 reads rows
    /// 1201 and 1202, and if row 1202 has Quality 3, each card needs level 4 or more.
    /// </summary>
    public bool IsJiBanCanLevelUp(int jiBanId)
    {
        Tab_JiBanBase jiBanBase = DataInstance<Tab_JiBanBase>.Instance.GetDataById(jiBanId);
        if (jiBanBase == null)
        {
            return false;
        }
        int jiBanLevel = this.m_cardGameData.GetJiBanLevel(jiBanBase.ID);
        int curRowId = jiBanBase.ID * 100 + jiBanLevel;
        if (jiBanLevel > 0)
        {
            curRowId--;
        }
        Tab_JiBanAttrLevelUp curLevelTab = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(curRowId);
        if (curLevelTab == null)
        {
            return false;
        }
        Tab_JiBanAttrLevelUp nextLevelTab = DataInstance<Tab_JiBanAttrLevelUp>.Instance.GetDataById(curRowId + 1);
        if (nextLevelTab == null)
        {
            return false;
        }
        // Row curRowId+1 can belong to a different bond when numbering runs on; that case counts as max
        // level.
        if (nextLevelTab.JiBanID != curLevelTab.JiBanID)
        {
            return false;
        }
        int needCardQuality = nextLevelTab.Quality;
        if (jiBanLevel == 0)
        {
            needCardQuality = 0;
        }
        for (int i = 0; i < jiBanBase.CardIDList.Count; i++)
        {
            if (jiBanBase.CardIDList[i] > 0 && this.m_cardGameData.GetCardLevel(jiBanBase.CardIDList[i]) - 1 < needCardQuality)
            {
                return false;
            }
        }
        return true;
    }

    public void OpenAllAttOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        this.InitAllAtt();
    }

    /// <summary>
    /// Opens the tips window listing the summed attributes of all activated bonds. If no bond is
    /// activated, a message is shown instead.
    /// </summary>
    public void InitAllAtt()
    {
        this.SaveAttrData();
        if (this.m_AllAtt.Count < 1)
        {
            MessageTipManager.ShowTips(2011529, Array.Empty<object>());
            return;
        }
        string clientDictionaryString = StrDictionary.GetClientDictionaryString(2011509, Array.Empty<object>());
        // The two parallel lists are passed unchanged, so their indexes must stay aligned.
        Singleton<TipsManager>.Instance.ShowAttrTips(new Vector3(-385f, -130f, 0f), this.m_AllAtt, this.m_AllAttNum, clientDictionaryString);
    }

    private void TypeBtnClick()
    {
        // Toggles the type dropdown: a closed dropdown opens and an open one closes.
        this.ChangeBtnState(!this.m_TypeScrollView.gameObject.activeSelf);
    }

    /// <summary>
    /// Type buttons are named with their quality number, and 0 selects all bonds. If the name does
    /// not parse, TryParse still writes 0 into selectType through the out parameter, while the
    /// label and list stay unchanged.
    /// </summary>
    public void SelectTypeBtnClick(GameObject go)
    {
        if (int.TryParse(go.name, out this.selectType))
        {
            UIManager.SetLabel(this.m_AttLabel, go.GetComponentInChildren<UILabel>().text);
            this.ChangeBtnState(false);
            this.InitLoopItemList();
        }
    }

    /// <summary>
    /// Shows or hides the dropdown and its background together, and rotates the arrow 180 degrees
    /// while the dropdown is open.
    /// </summary>
    private void ChangeBtnState(bool isShow)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        this.m_BgIcon01.gameObject.SetActive(isShow);
        this.m_TypeScrollView.gameObject.SetActive(isShow);
        this.m_Arrow.transform.localRotation = (isShow ? Quaternion.Euler(0f, 0f, 180f) : Quaternion.Euler(Vector3.zero));
    }

    private GameObject m_jiBanTableItemPref;

    private UIGrid m_grid;

    private Transform m_gridTr;

    private UIScrollView m_scrollView;

    private UILabel m_combatPowerLabel;

    private CardGameData m_cardGameData;

    private UIScrollView m_TypeScrollView;

    private UIGrid m_TypeGrid;

    private Transform m_TypeGridTr;

    private GameObject m_Arrow;

    private GameObject m_SubTypePrefab;

    private GameObject m_BgIcon01;

    private UILabel m_AttLabel;

    /// <summary>
    /// Stays -1 until a type button is chosen. 0 means all qualities; any other value filters by
    /// InitQuality.
    /// </summary>
    private int selectType = -1;

    /// <summary>
    /// Attribute types and their summed values, kept in parallel by SaveAttrData.
    /// </summary>
    private List<int> m_AllAtt = new List<int>();

    private List<long> m_AllAttNum = new List<long>();

    private ItemWrapScrollViewContent WrapSVContent;

    private GameObject WrapSVContentObj;

    private int TotalCount;

    /// <summary>
    /// Replaced by the match count in InitLoopItemList before the show list is allocated.
    /// </summary>
    private int MaxCount = 200;

    /// <summary>
    /// Number of pooled item objects bound by CreateItemObj and handed to the wrap content.
    /// </summary>
    private const int InitCount = 4;

    /// <summary>
    /// Bond IDs in display order, indexed by the real scroll index that OnGotoBack receives.
    /// </summary>
    private int[] m_ShowList;

    /// <summary>
    /// Item size values handed to the wrap content's Init.
    /// </summary>
    private const int ItemSizeX = 1152;

    private const int ItemSizeY = 245;

    /// <summary>
    /// A value above zero makes InitPanel preselect the type button with that name; -1 means no
    /// jump target. OnDisable clears it.
    /// </summary>
    public static int JumpInSelectType = -1;

    /// <summary>
    /// Bond ID pinned to the top of a non-zero type list; -1 means none.
    /// </summary>
    public static int JumpInSelectId = -1;
}
