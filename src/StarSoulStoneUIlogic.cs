/*
 * Drives a scrolling list of soul-stone rows for one category chosen by TypeId. ShowPanel records
 * the category and target Id. InitList then builds or reuses one row per Tab_PetSoulStone entry of
 * that type, and InitBtn wires each row's use button from the current level data. Each row's
 * GameObject is named after its table Id, and ShowPanel, OnUserBtnClick and InitBtn all parse that
 * name back to find the entry. Using an item sets bHasUseItem, and a later close through the close
 * button then runs the callback given to SetUpdateAtrrFunc.
 */
using UnityEngine;
using System;
using Garrevex;
using Games.Pet;
using Games.Item;

/// <summary>
/// 星格碎片
/// </summary>
public class StarSoulStoneUIlogic : ComponentBase
{      
    /// <summary>
    /// Template row cloned by InitList when the grid has fewer children than rows to show.
    /// </summary>
    private GameObject PetSoulStoneUnit = null;
    private UIGrid PetSoulStoneList = null;
    private UIScrollView ScrollView = null;
    /// <summary>
    /// Set only by ShowPanel. InitList shows just the table rows whose Type equals it, and the
    /// cache-key switches act on 1, 2 and 3, doing nothing for the initial -1.
    /// </summary>
    private int TypeId = -1; // 1：宠物星格 2：星海星格

    /// <summary>
    /// Read from the player data pool on every access, so level and unlock checks use the values
    /// current at that moment.
    /// </summary>
    private PetSoulStoneData PetSoulStoneData { get { return GameManager.gameManager.PlayerDataPool.PetSoulStoneData; } }
    private GameObject EffectPrefab = null;
    private AttributeList m_attrlist;
    /// <summary>
    /// Stored by ShowPanel as 0 or above and read only to build the cache key in Start.
    /// </summary>
    private int Id = -1;
    private GameObject m_CommonItemPrefab = null;
    /// <summary>
    /// Overwritten in Awake from Utils.GetBitNumOfItemShowTypeList(1505), and passed to ChangeItem
    /// for every item slot.
    /// </summary>
    private int m_petItemCtrlBitNum = 1048575;//道具底板按钮状态
    private GameObject m_PetSoulPanelItemRoot = null;
    /// <summary>
    /// Reset by each ShowPanel call and set by OnUserBtnClick after a batch-use message is sent.
    /// </summary>
    public bool bHasUseItem = false;//界面开手动关闭时，是否有过使用道具行为

    /// <summary>
    /// InitBind runs first so the list, scroll view and prefabs are bound before any event can
    /// reach InitList. OnEnable and Start are then called directly from here.
    /// </summary>
    public override void Awake()
    {
        InitBind();
        m_petItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(1505);

        this.OnEnable();
        this.Start();
    }

    private void Start()
    {   
        // Records a UI cache key built as 10000 + Id * 10 plus an offset per type: 0 for type 1, 2
        // for type 2 and 1 for type 3. For example, Id 5 with type 2 gives 10052. Any other TypeId
        // records nothing.
        switch (TypeId)
        {   
            case 1:
                UIManager.AddCacheUIInfo(10000 + Id * 10);
                break;
            case 2:   
                UIManager.AddCacheUIInfo(10000 + Id * 10 + 2);
                break;
            case 3:
                UIManager.AddCacheUIInfo(10000 + Id * 10 + 1);   
                break;
            default: 
                break;
        }
    }

    public override void OnEnable()
    {
        // Both events rebuild the whole list, so levels, item counts and button states refresh
        // after a batch use.
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddPetSoulStone, InitList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, InitList);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddPetSoulStone, InitList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, InitList);

        // Records only the type offset, without the Id part, using the same offset per type as
        // Start and ClosePanel.
        switch (TypeId)
        {
            case 1:
                UIManager.AddCacheUIInfo(0);
                break;
            case 2:
                UIManager.AddCacheUIInfo(2);
                break;
            case 3:
                UIManager.AddCacheUIInfo(1);
                break;
            default:
                break;
        }
    }

    public override void OnDestroy()
    {
        // Reuses OnDisable so the event handlers are unregistered and the type offset recorded
        // when the object is destroyed.
        OnDisable(); 
    }
     
    /// <summary>
    /// Depends on the AttributeList slot order. Objects 0 to 4 are the row template, the grid, the
    /// scroll view, the effect prefab and the item prefab. Buttons 0 and 1 are the help button and
    /// the close button.
    /// </summary>
    private void InitBind()
    {
        m_attrlist = gameObject.GetComponent<AttributeList>();
        PetSoulStoneUnit = m_attrlist.m_lstGameObj[0];
        PetSoulStoneList = m_attrlist.m_lstGameObj[1].GetComponent<UIGrid>();
        ScrollView = m_attrlist.m_lstGameObj[2].GetComponent<UIScrollView>();
        EffectPrefab = m_attrlist.m_lstGameObj[3];
        m_CommonItemPrefab = m_attrlist.m_lstGameObj[4];

        m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnShowTipsBtnClick));
        m_attrlist.m_lstUIButton[1].onClick.Add(new EventDelegate(OnPetSoulStoneCloseOnClick));
    }

    public void OnShowTipsBtnClick()
    {
        // Plays a click sound, then opens a left-aligned help box whose title and body come from
        // the client string dictionary.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        string title = StrDictionary.GetClientDictionaryString(11812);
        string Content = StrDictionary.GetClientDictionaryString(11811);
        HelpTipsUI.OpenWaitBox(title, Content, NGUIText.Alignment.Left);
    }

    /// <summary>
    /// Optional callback, run only on a manual close after an item was used; when it is null
    /// nothing extra happens.
    /// </summary>
    private System.Action UpdateAttrFunc = null;
    public void SetUpdateAtrrFunc(Action func)
    {
        UpdateAttrFunc = func;
    }

    public void OnPetSoulStoneCloseOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        if (bHasUseItem)
        {//有使用道具行为做特殊处理，手动关闭界面时再更新对应属性
            UpdateAttrFunc?.Invoke();
        }
        // The callback runs before ClosePanel, so the panel is still active while the attribute
        // update happens.
        ClosePanel();
    }

    /// <summary>
    /// 显示窗口
    /// </summary> 
    public void ShowPanel(int nTypeId, int nId = -1)
    {
        // Clears the use flag, so a close without any item use skips the attribute callback.
        bHasUseItem = false;
        TypeId = nTypeId;
        // Any nId of 0 or below is stored as 0, while the scroll search below compares child names
        // against the raw nId.
        Id = nId > 0 ? nId : 0;

        UIAnimationUtil.AddPopUIAnimation(1, gameObject);

        // Rows are built before Reposition and ResetPosition, so the grid lays out and the scroll
        // view measures the current set of children.
        InitList();
        PetSoulStoneList.Reposition();
        ScrollView.ResetPosition();

        // Scrolls to the row whose name matches nId. Its child index times the grid cell height
        // becomes the offset: index 3 with cellHeight 100 gives 300. The view is then kept inside
        // its bounds. Children with non-numeric names are skipped, and if none matches the view
        // stays at its reset position.
        for (int i = 0; i < PetSoulStoneList.transform.transform.childCount; i++)
        {
            int nTempId = -1;
            if (int.TryParse(PetSoulStoneList.transform.transform.GetChild(i).name, out nTempId))
            {
                if (nTempId == nId)
                {
                    UIManager.SetScrollViewOffset(ScrollView, i * PetSoulStoneList.cellHeight);
                    ScrollView.RestrictWithinBounds(true);
                    break;
                }
            }
        }

        // Clips every particle effect under the scroll view, including the progress effects
        // created by InitList, once the scroll position is final.
        UIParticleClip[] uiParticleClips = this.ScrollView.transform.GetComponentsInChildren<UIParticleClip>();
        foreach (UIParticleClip item in uiParticleClips)
        {
            item.Clip();
        }
    }

    /// <summary>
    /// 关闭窗口
    /// </summary> 
    public void ClosePanel()
    {
        gameObject.SetActive(false);

        // Same type-to-offset mapping as OnDisable: 0 for type 1, 2 for type 2 and 1 for type 3.
        switch (TypeId)
        {
            case 1:
                UIManager.AddCacheUIInfo(0);
                break;
            case 2:
                UIManager.AddCacheUIInfo(2);
                break;
            case 3:
                UIManager.AddCacheUIInfo(1);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 关闭窗口
    /// </summary> 
    private void ClosePetStonePanel()
    {
        // Hides the panel without recording any cache key.
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Reached both by a click on a whole row and by the row's use button. In both cases the
    /// argument is the row GameObject, whose name is the table Id.
    /// </summary>
    public void OnUserBtnClick(GameObject go)
    {
        int nTabId = -1;
        // Names that are not numbers are ignored.
        if (!int.TryParse(go.name, out nTabId))
        {
            return;
        }

        // Blocks a use request for an entry that cannot level up, since a click on the row reaches
        // here even while its use button is disabled.
        if (!PetSoulStoneData.CanLevelUp(nTabId))
        {
            return;
        }

        // Marks that an item was used so a later manual close runs UpdateAttrFunc. The list itself
        // refreshes when the item-update events arrive.
        bHasUseItem = true;
        PetData.SendBatchUseItemMsg(nTabId, QuickUseSoulStoneType.Pet);
    }

    private void InitList()
    {
        // Counts rows filled so far. It is the index of the next child to reuse and, at the end,
        // the number passed to SetChildActiveFalse.
        int nShowIndex = 0;

        var StarSoulLevTable = DataInstance<Tab_PetSoulStone>.Instance.ListData;
        for (int i = 0; i < StarSoulLevTable.Count; i++)
        {
            // Only entries of the current type get a row, so nShowIndex can trail behind i.
            if (StarSoulLevTable[i].Type != TypeId)
            {
                continue;
            }

            GameObject petStone = null;
            Transform trans = null;
            // Reuses the grid child at this position, reactivating it because it may have been
            // hidden.
            if (nShowIndex < PetSoulStoneList.transform.childCount)
            {
                petStone = PetSoulStoneList.GetChild(nShowIndex).gameObject;
                trans = petStone.transform;
                petStone.SetActive(true);
            }

            if (petStone == null)
            {
                // No child is left to reuse, so the template is cloned under the grid with a reset
                // local transform and the grid positions it.
                petStone = UnityEngine.Object.Instantiate(PetSoulStoneUnit);
                trans = petStone.transform;

                trans.parent = PetSoulStoneList.transform;
                trans.localPosition = Vector3.zero;
                trans.localRotation = Quaternion.identity;
                trans.localScale = Vector3.one;
            }

            // The name carries the table Id that InitBtn, OnUserBtnClick and ShowPanel parse back.
            petStone.name = StarSoulLevTable[i].Id.ToString();

            // Assigning rather than adding keeps a single row click handler however often the list
            // is rebuilt.
            UIEventListener.Get(petStone).onClick = OnUserBtnClick;
            nShowIndex = nShowIndex + 1;

            int nCurrLevel = this.PetSoulStoneData.GetPetSoulStoneLevel(StarSoulLevTable[i].Id);
            bool bLock = !this.PetSoulStoneData.IsUnLock(StarSoulLevTable[i].Id);

            // The use button text is string 36031, unless client config 1122 exists with Param 1,
            // which switches it to 36030.
            int nUILevelUpTestLabelId = 36031;
            var nUILevelUpTestClientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(1122);
            if (nUILevelUpTestClientConfig != null && nUILevelUpTestClientConfig.Param == 1)
            {
                nUILevelUpTestLabelId = 36030;
            }

            //使用按钮文本
            Transform tempTransform = trans.Find("UseBtn/1");
            if (tempTransform != null)
            {
                tempTransform.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(nUILevelUpTestLabelId);
            }

            // The item slot is created once from the common item prefab at x = -342, then found by
            // the name "Item" on later rebuilds.
            tempTransform = trans.Find("Item");
            if (tempTransform == null)
            {
                tempTransform = UnityEngine.Object.Instantiate(m_CommonItemPrefab,trans).transform;
                tempTransform.parent = trans;
                tempTransform.localPosition = new Vector3(-342, 0, 0);
                tempTransform.gameObject.name = "Item";
                tempTransform.gameObject.SetActive(true);
            }
            UIItemCtrl itemctrl = CheckAndAddComp<UIItemCtrl>(tempTransform.gameObject);
            if (itemctrl != null)
            {
                CItem stItem = itemctrl.Item;
                if (stItem == null)
                {
                    stItem = new CItem();
                }
                // The item is cleared and refilled with the stone's item Id and the count held in
                // the backpack, with a needed count of 1.
                stItem.CleanUp();
                stItem.ItemId = StarSoulLevTable[i].ItemID;
                int playerHaveItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(StarSoulLevTable[i].ItemID);
                stItem.ItemCount = playerHaveItemCount;
                itemctrl.SetNeedCount(1, true);
                itemctrl.ChangeItem(stItem, m_petItemCtrlBitNum);
                itemctrl.SetBtnOnClickNoneBtn();
            }

            tempTransform = trans.Find("ExpBg");
            if (tempTransform != null)
            {
                // Fill ratio of the current level to the entry's max level: level 3 of 10 gives
                // 0.3. The same ratio places the effect further down.
                float nBarValue = (float)nCurrLevel / (float)StarSoulLevTable[i].Level;

                UIProgressBar bar = tempTransform.GetComponent<UIProgressBar>();
                if (bar != null)
                {
                    bar.Set(nBarValue);
                }

                Transform trans1 = tempTransform.Find("Level");
                if (trans1 != null)
                {
                    UILabel lable = trans1.GetComponent<UILabel>();
                    if (lable != null)
                    {
                        UIManager.SetLabel(lable, nCurrLevel.ToString() + "/" + StarSoulLevTable[i].Level.ToString());
                    }
                }

                trans1 = tempTransform.Find("Exp");
                if (trans1 != null)
                {
                    UISprite front = trans1.GetComponent<UISprite>();
                    if (front != null)
                    {
                        trans1 = trans1.Find("EffectRoot");
                        if (trans1 != null)
                        {
                            // The effect shows only between levels and is hidden at 0 and at the
                            // max level.
                            trans1.gameObject.SetActive(nCurrLevel > 0 && nCurrLevel < StarSoulLevTable[i].Level);

                            GameObject effect = null;
                            // The effect is instantiated once and taken from the first child on
                            // later rebuilds.
                            if (trans1.childCount <= 0)
                            {
                                effect = UnityEngine.Object.Instantiate(EffectPrefab, trans1);
                            }
                            else
                            {
                                effect = trans1.GetChild(0).gameObject;
                            }

                            // Moves the effect to the bar's leading edge: minWidth plus the
                            // variable part of the width times the ratio. With minWidth 20, width
                            // 220 and ratio 0.3, x = 20 + 200 * 0.3 = 80.
                            effect.transform.localPosition = new Vector3(front.minWidth + (front.width - front.minWidth) * nBarValue, 0, 0);
                        }
                    }
                }
            }

            int nIndex = 0;
            // nIndex counts attribute Ids of 0 or above, while each label is looked up by its list
            // position j under AtrBg.
            for (int j = 0; j < StarSoulLevTable[i].AttrIDList.Count; j++)
            {
                if (StarSoulLevTable[i].AttrIDList[j] >= 0)
                {
                    tempTransform = trans.Find("AtrBg/" + j.ToString());
                    if (tempTransform != null)
                    {
                        // Locked entries hide every attribute label.
                        if (bLock)
                        {
                            tempTransform.gameObject.SetActive(false);
                        }
                        else
                        {
                            tempTransform.gameObject.SetActive(true);

                            string strAtrt = ChatTool.SetTextColor("[4E3831]", StrDictionary.GetClientDictionaryString(StarSoulLevTable[i].AttrIDList[j]));
                            // The shown value is the per-level AttrList amount times the current
                            // level, formatted by attribute type.
                            strAtrt += ChatTool.SetTextColor("[34BA45]", " +" + UIManager.GetAttrValueTxt(StarSoulLevTable[i].AttrList[j] * nCurrLevel, (EPropertyType)StarSoulLevTable[i].AttrIDList[j]));
                            UIManager.SetLabel(tempTransform.GetComponent<UILabel>(), strAtrt);
                        }
                    }

                    nIndex++;
                }
            }

            // With exactly four valid attributes, the entry at list index 3 is also shown in the
            // separate SpecAtr label in its own colour, scaled by level like the others.
            if (nIndex == 4)
            {
                int nTempIndex = nIndex - 1;
                tempTransform = trans.Find("SpecAtr");

                if (tempTransform != null)
                {
                    if (bLock)
                    {
                        tempTransform.gameObject.SetActive(false);
                    }
                    else
                    {
                        tempTransform.gameObject.SetActive(true);

                        string strAtrt = ChatTool.SetTextColor("[98d5ea]", StrDictionary.GetClientDictionaryString(StarSoulLevTable[i].AttrIDList[nTempIndex]));
                        strAtrt += ChatTool.SetTextColor("[34BA45]", " +" + UIManager.GetAttrValueTxt(StarSoulLevTable[i].AttrList[nTempIndex] * nCurrLevel, (EPropertyType)StarSoulLevTable[i].AttrIDList[nTempIndex]));
                        UIManager.SetLabel(tempTransform.GetComponent<UILabel>(), strAtrt);
                    }
                }
            }

            // Hides AtrBg children from position nIndex up to the list length. With four valid
            // entries in a list of four, nothing is hidden here.
            for (int j = nIndex; j < StarSoulLevTable[i].AttrIDList.Count; j++)
            {
                tempTransform = trans.Find("AtrBg/" + j.ToString());
                if (tempTransform != null)
                {
                    tempTransform.gameObject.SetActive(false);
                }
            }

            tempTransform = trans.Find("AtrBg");
            if (tempTransform != null)
            {
                var tableTrans = tempTransform.GetComponent<UITable>();
                if (tableTrans != null)
                {
                    // Asks the table to lay out again, since its children were just shown or
                    // hidden.
                    tableTrans.repositionNow = true;
                }
            }

            tempTransform = trans.Find("MaxLevel");
            if (tempTransform != null)
            {
                // The max-level marker appears once the stored level reaches the entry's Level.
                tempTransform.gameObject.SetActive(PetSoulStoneData.GetPetSoulStoneLevel(StarSoulLevTable[i].Id) >= StarSoulLevTable[i].Level);
            }

            tempTransform = trans.Find("Unlock");
            if (tempTransform != null)
            {
                // The unlock hint names the requirement from a table chosen by Type: Tab_PetBase
                // for 1, Tab_StarSoulUnitBase for 2 and Tab_TianDaoShengYuan for 3. Each is looked
                // up by UnlockLimit, and a missing row leaves the label text unchanged.
                tempTransform.gameObject.SetActive(bLock);
                if (bLock)
                {
                    if (StarSoulLevTable[i].Type == 1)
                    {
                        var tablebase = Garrevex.DataInstance<Garrevex.Tab_PetBase>.Instance.GetDataById(StarSoulLevTable[i].UnlockLimit);

                        if (tablebase != null)
                        {
                            UIManager.SetLabel(tempTransform.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(2551, tablebase.Step));
                        }
                    }
                    else if (StarSoulLevTable[i].Type == 2)
                    {
                        var tablebase = Garrevex.DataInstance<Garrevex.Tab_StarSoulUnitBase>.Instance.GetDataById(StarSoulLevTable[i].UnlockLimit);

                        if (tablebase != null)
                        {
                            UIManager.SetLabel(tempTransform.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(11809, tablebase.Name));
                        }
                    }
                    else if (StarSoulLevTable[i].Type == 3)
                    {
                        var tablebase = Garrevex.DataInstance<Garrevex.Tab_TianDaoShengYuan>.Instance.GetDataById(StarSoulLevTable[i].UnlockLimit);

                        if (tablebase != null)
                        {
                            UIManager.SetLabel(tempTransform.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(4596) + tablebase.Name + StrDictionary.GetClientDictionaryString(4597));
                        }
                    }
                }
            }

            tempTransform = trans.Find("bg");
            if (tempTransform != null)
            {
                // nShowIndex was already incremented, so the first row (1) shows its background
                // and the second hides it, giving alternating stripes.
                if (nShowIndex % 2 == 0)
                {
                    tempTransform.gameObject.SetActive(false);
                }
                else
                {
                    tempTransform.gameObject.SetActive(true);
                }
            }
        }

        // Called with the number of rows filled in this pass.
        UITool.SetChildActiveFalse(nShowIndex, PetSoulStoneList.transform);

        // Buttons are wired only after every row is named, since InitBtn finds each entry from the
        // child name.
        InitBtn();
    }

    private void InitBtn()
    {
        // Walks every grid child, skipping any whose name is not a known table Id or that has no
        // UseBtn.
        for (int i = 0; i < PetSoulStoneList.transform.childCount; i++)
        {
            var trans = PetSoulStoneList.GetChild(i);
            int nDataId = -1;
            if (!int.TryParse(trans.name, out nDataId))
            {
                continue;
            }

            var Temp = DataInstance<Tab_PetSoulStone>.Instance.GetDataById(nDataId);
            if (Temp == null)
            {
                continue;
            }

            Transform tempTransform = trans.Find("UseBtn");
            if (tempTransform == null)
            {
                continue;
            }

            // The button stays visible below the max level, but it is clickable and shows its red
            // dot only when CanLevelUp allows it.
            bool bCanLevel = PetSoulStoneData.CanLevelUp(nDataId);
            tempTransform.gameObject.SetActive(PetSoulStoneData.GetPetSoulStoneLevel(nDataId) < Temp.Level);

            UIButton tempButton = tempTransform.GetComponent<UIButton>();
            if (tempButton != null)
            {
                tempButton.isEnabled = bCanLevel;
                ColorManager.SetBtnLabelColor(tempButton);
                // Clearing first stops handlers piling up, since this runs on every rebuild
                // triggered by the item events.
                tempButton.onClick.Clear();
                // Passes the row object rather than the button, so OnUserBtnClick can parse the
                // table Id from its name.
                tempButton.onClick.Add(new EventDelegate(OnUserBtnClick, trans.gameObject));
            }

            tempTransform = tempTransform.Find("RedPoint");
            if (tempTransform != null)
            {
                tempTransform.gameObject.SetActive(bCanLevel);
            }
        }
    }
}
