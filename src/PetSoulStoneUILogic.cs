/*
 * Shows a scrollable list of soul-stone rows for one tab type and lets the player level a stone by
 * using its item. ShowPanel stores the type and an optional id, rebuilds the rows through
 * InitList, then scrolls to the row whose name equals that id. InitList reuses grid children
 * before instantiating new ones and names each row by its table id. InitBtn, OnUserBtnClick and
 * ShowPanel later parse that name back into the id. While enabled, item and soul-stone events
 * rebuild the list. Closing or disabling writes a tab index to the UIManager cache so the pet tab
 * panel reopens on the matching tab.
 */
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Games.Item;
using Games.Pet;
using Games;
using System.Collections.Concurrent;

public class PetSoulStoneUILogic : ComponentBase
{
    /// <summary>
    /// Row template; it is only instantiated when the grid has fewer children than there are rows
    /// to show.
    /// </summary>
    GameObject PetSoulStoneUnit = null;
    UIGrid PetSoulStoneList = null;
    UIScrollView ScrollView = null;
    GameObject EffectPrefab = null;
    /// <summary>
    /// InitBind reads slots 0 to 4 of this list's GameObject entries by position, so the order in
    /// the list must match those indices.
    /// </summary>
    AttributeList m_attrlist;

    /// <summary>
    /// Stays -1 until ShowPanel sets it; while -1, no case in Start, OnDisable or ClosePanel
    /// matches, so no cache value is written.
    /// </summary>
    int TypeId = -1;
    /// <summary>
    /// Clamped to 0 or more by ShowPanel. Start encodes it as PET_SOUL_STONE + Id*10, and the tab
    /// offset is added on top. PetTabCtrlLogic.SwitchTab takes that value modulo 10 to pick the
    /// tab.
    /// </summary>
    int Id = 0;

    GameObject m_CommonItemPrefab = null;
    GameObject m_PetSoulPanelItemRoot = null;

    int m_petItemCtrlBitNum = 1048575;

    /// <summary>
    /// Read through the game manager on every access, so each call sees the current player data
    /// pool.
    /// </summary>
    PetSoulStoneData PetSoulStoneData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.PetSoulStoneData;
        }
    }

    /// <summary>
    /// Reset to false by ShowPanel and set to true only after OnUserBtnClick has sent a use
    /// message.
    /// </summary>
    public bool bHasUseItem = false;
    /// <summary>
    /// Binds the references first, because the later steps depend on them. It then replaces the
    /// default bit number and runs OnEnable and Start directly.
    /// </summary>
    public override void Awake()
    {
        InitBind();
        m_petItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(1505);
        OnEnable();
        Start();
    }

    /// <summary>
    /// Writes a cache value that combines the id with the tab: nothing is added for the pet tab,
    /// IllusionTab for star soul and ShengLing for ShengYuan.
    /// </summary>
    void Start()
    {
        switch (TypeId)
        {
            case (int)ItemSoulStoneConfig.TabType.Pet:
                UIManager.AddCacheUIInfo((int)PanelInitNum.PET_SOUL_STONE + Id * 10);
                break;
            case (int)ItemSoulStoneConfig.TabType.StarSoul:
                UIManager.AddCacheUIInfo((int)PanelInitNum.PET_SOUL_STONE + Id * 10 + (int)PetTabCtrlLogic.PetTabType.IllusionTab);
                break;
            case (int)ItemSoulStoneConfig.TabType.ShengYuan:
                UIManager.AddCacheUIInfo((int)PanelInitNum.PET_SOUL_STONE + Id * 10 + (int)PetTabCtrlLogic.PetTabType.ShengLing);
                break;
        }
    }

    /// <summary>
    /// Both events rebuild the whole list through InitList.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddPetSoulStone, InitList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, InitList);
    }

    /// <summary>
    /// Unregisters the handlers that OnEnable added. It then caches the bare tab index for the
    /// current type, the same value ClosePanel writes.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddPetSoulStone, InitList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, InitList);
        switch (TypeId)
        {
            case (int)ItemSoulStoneConfig.TabType.Pet:
                UIManager.AddCacheUIInfo((int)PetTabCtrlLogic.PetTabType.TrainTab);
                break;
            case (int)ItemSoulStoneConfig.TabType.StarSoul:
                UIManager.AddCacheUIInfo((int)PetTabCtrlLogic.PetTabType.IllusionTab);
                break;
            case (int)ItemSoulStoneConfig.TabType.ShengYuan:
                UIManager.AddCacheUIInfo((int)PetTabCtrlLogic.PetTabType.ShengLing);
                break;
        }
    }
    
    /// <summary>
    /// Goes through OnDisable so the event handlers are also removed when the object is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    void InitBind()
    {
        m_attrlist = gameObject.GetComponent<AttributeList>();
        PetSoulStoneUnit = m_attrlist.m_lstGameObj[0];
        PetSoulStoneList = m_attrlist.m_lstGameObj[1].GetComponent<UIGrid>();
        ScrollView = m_attrlist.m_lstGameObj[2].GetComponent<UIScrollView>();
        EffectPrefab = m_attrlist.m_lstGameObj[3];
        m_CommonItemPrefab = m_attrlist.m_lstGameObj[4];
        // The close button is optional; without one, closing depends on ClosePanel being called
        // from elsewhere.
        if (m_attrlist.m_lstUIButton.Count > 0)
        {
            m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClosePetSoulStonePanel));
        }
    }

    void OnClosePetSoulStonePanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        ClosePanel();
    }

    /// <summary>
    /// A nId of 0 or below is stored as Id 0. The scroll search below still compares against the
    /// raw nId, so with the default -1 the view stays at its reset position.
    /// </summary>
    public void ShowPanel(int nTypeId, int nId = -1)
    {
        bHasUseItem = false;
        TypeId = nTypeId;
        Id = (nId > 0 ? nId : 0);
        UIAnimationUtil.AddPopUIAnimation(1, gameObject);
        InitList();
        // Reposition runs before ResetPosition so the scroll bounds reflect the rows InitList just
        // built.
        PetSoulStoneList.Reposition();
        ScrollView.ResetPosition();
        for (int i = 0; i < PetSoulStoneList.transform.childCount; i++)
        {
            int nIndex = -1;
            if (int.TryParse(PetSoulStoneList.transform.GetChild(i).name, out nIndex) && nIndex == nId)
            {
                // The offset is row index times cell height; for example, the fourth child with
                // cellHeight 100 scrolls by 300.
                UIManager.SetScrollViewOffset(ScrollView, i * PetSoulStoneList.cellHeight, false);
                ScrollView.RestrictWithinBounds(true);
                break;
            }
        }
        // Re-clips particle effects inside the scroll view after it has moved.
        UIParticleClip[] arrClip = ScrollView.transform.GetComponentsInChildren<UIParticleClip>();
        for (int i = 0; i < arrClip.Length; i++)
        {
            arrClip[i].Clip();
        }
    }

    public void ClosePanel()
    {
        // The panel is hidden before the cache is written. The cache value is the plain tab index
        // with no id, unlike the encoded value written by Start.
        gameObject.SetActive(false);
        switch (TypeId)
        {
            case (int)ItemSoulStoneConfig.TabType.Pet:
                UIManager.AddCacheUIInfo((int)PetTabCtrlLogic.PetTabType.TrainTab);
                break;
            case (int)ItemSoulStoneConfig.TabType.StarSoul:
                UIManager.AddCacheUIInfo((int)PetTabCtrlLogic.PetTabType.IllusionTab);
                break;
            case (int)ItemSoulStoneConfig.TabType.ShengYuan:
                UIManager.AddCacheUIInfo((int)PetTabCtrlLogic.PetTabType.ShengLing);
                break;
        }
    }

    /// <summary>
    /// Only hides the panel; unlike ClosePanel, it writes no cache value.
    /// </summary>
    void ClosePetStonePanel()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// The clicked object's name is the table id set by InitList. A name that does not parse, or a
    /// stone that cannot level up, returns without sending anything.
    /// </summary>
    public void OnUserBtnClick(GameObject go)
    {
        int nSoulStoneId = -1;
        if (!int.TryParse(go.name, out nSoulStoneId))
        {
            return;
        }

        if(!PetSoulStoneData.CanLevelUp(nSoulStoneId))
        {
            return;
        }

        bHasUseItem = true;
        PetData.SendBatchUseItemMsg(nSoulStoneId, QuickUseSoulStoneType.Pet);
    }

    /// <summary>
    /// Walks the whole soul-stone table and keeps only entries whose Type equals TypeId. nShowIndex
    /// is both the count of shown rows and the index of the next grid child to reuse.
    /// </summary>
    void InitList()
    {

        int nShowIndex = 0;
        List<Tab_PetSoulStone> listData = Tab_PetSoulStone.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            if (listData[i].Type == TypeId)
            {
                Transform trans = null;
                //查找缓存中是否有可用的项
                if (nShowIndex < PetSoulStoneList.transform.childCount)
                {
                    trans = PetSoulStoneList.GetChild(nShowIndex);
                    // A reused child may have been hidden, so it is activated again.
                    trans.gameObject.SetActive(true);
                }

                if (trans == null)
                {
                    trans = Object.Instantiate(PetSoulStoneUnit).transform;
                    // After parenting, the local transform is reset so the row starts at the grid
                    // origin until UIGrid.Reposition lays it out.
                    trans.parent = PetSoulStoneList.transform;
                    trans.localPosition = Vector3.zero;
                    trans.localRotation = Quaternion.identity;
                    trans.localScale = Vector3.one;
                }
                // The row's name is its key: InitBtn, OnUserBtnClick and ShowPanel all parse it
                // back into the table id.
                trans.name = listData[i].Id.ToString();

                //初始化按键事件
                UIEventListener.Get(trans.gameObject).onClick = OnUserBtnClick;

                nShowIndex++;

                //初始化每层数值
                int nSoulStoneLevel = PetSoulStoneData.GetPetSoulStoneLevel(listData[i].Id);
                bool IsNotUnLock = !PetSoulStoneData.IsUnLock(listData[i].Id);
                int nUseBtnDesId = 36031;
                // If client config 1122 has Param 1, the use button shows string 36030 instead of
                // 36031.
                Tab_ClientConfig config = DataInstance<Tab_ClientConfig>.Instance.GetDataById(1122);
                if (config != null && config.Param == 1)
                {
                    nUseBtnDesId = 36030;
                }

                var useBtnText = trans.Find("UseBtn/1");
                if (useBtnText != null)
                {
                    useBtnText.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(nUseBtnDesId);
                }

                var itemShowTrans = trans.Find("Item");
                // The item slot is created once per row; on later refreshes it is found by the
                // name "Item".
                if (itemShowTrans == null)
                {
                    itemShowTrans = Object.Instantiate(m_CommonItemPrefab,trans).transform;
                    itemShowTrans.transform.parent = trans;
                    itemShowTrans.localPosition = new Vector3(-342f, 0f, 0f);
                    itemShowTrans.gameObject.name = "Item";
                    itemShowTrans.gameObject.SetActive(true);
                }

                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(itemShowTrans.gameObject, true);

                if (itemCtrl != null)
                {
                    CItem item = itemCtrl.Item;
                    if (item == null)
                        item = new CItem();
                    // The existing item object is reused: it is cleaned up, then given the table's
                    // item id and the backpack count for that id.
                    item.CleanUp();
                    item.ItemId = listData[i].ItemID;
                    int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(listData[i].ItemID);
                    item.ItemCount = itemCount;
                    itemCtrl.SetNeedCount(1, true);
                    itemCtrl.ChangeItem(item, m_petItemCtrlBitNum);
                    itemCtrl.SetBtnOnClickNoneBtn();
                }

                //初始化进度及等级 ExpBar
                var expBarTrans = trans.Find("ExpBg");
                if (expBarTrans != null)
                {
                    // Fill ratio is current level over max level; for example, level 3 of 10 gives
                    // 0.3.
                    float fPercent = (float)nSoulStoneLevel / listData[i].Level;
                    UIProgressBar uiProgressBar = expBarTrans.GetComponent<UIProgressBar>();
                    if (uiProgressBar != null)
                    {
                        uiProgressBar.Set(fPercent);
                    }

                    var levelTrans = expBarTrans.Find("Level");
                    if (levelTrans != null)
                    {
                        UILabel levelLable = levelTrans.GetComponent<UILabel>();
                        if (levelLable != null)
                        {
                            UIManager.SetLabel(levelLable, nSoulStoneLevel.ToString() + "/" + listData[i].Level.ToString());
                        }
                    }

                    var expTrans = expBarTrans.Find("Exp");
                    if (expTrans != null)
                    {
                        UISprite sprite = expTrans.GetComponent<UISprite>();
                        if (sprite != null)
                        {
                            levelTrans = expTrans.Find("EffectRoot");
                            if (levelTrans != null)
                            {
                                // The effect is visible only while the bar is partly filled, that
                                // is, above level 0 and below the max level.
                                levelTrans.gameObject.SetActive(nSoulStoneLevel > 0 && nSoulStoneLevel < listData[i].Level);
                                GameObject expEffectObj = null;
                                // The effect is instantiated once under EffectRoot and reused as
                                // child 0 on later refreshes.
                                if (levelTrans.childCount <= 0)
                                {
                                    expEffectObj = Object.Instantiate(EffectPrefab, levelTrans);
                                }
                                else
                                {
                                    expEffectObj = levelTrans.GetChild(0).gameObject;
                                }
                                // Places the effect at the fill edge: minWidth + (width -
                                // minWidth) * fPercent. For example, minWidth 20, width 220 and
                                // 0.3 give 20 + 200 * 0.3 = 80.
                                expEffectObj.transform.localPosition = new Vector3(sprite.minWidth + (sprite.width - sprite.minWidth) * fPercent, 0f, 0f);
                            }
                        }
                    }
                }


                //属性ID及值
                int nAttrShowCount = 0;
                // A negative attribute id marks an empty slot. Slot j uses the child named j under
                // AtrBg, and its value is the per-level value multiplied by the current level.
                for (int j = 0; j < listData[i].AttrIDList.Count; j++)
                {
                    if (listData[i].AttrIDList[j] >= 0)
                    {
                        var atrTrans = trans.Find("AtrBg/" + j.ToString());
                        if (atrTrans != null)
                        {
                            // For locked stones, the attribute lines are hidden instead of filled.
                            if (IsNotUnLock)
                            {
                                atrTrans.gameObject.SetActive(false);
                            }
                            else
                            {
                                atrTrans.gameObject.SetActive(true);

                                string txt = ChatTool.SetTextColor("[98d5ea]", StrDictionary.GetClientDictionaryString(listData[i].AttrIDList[j]));
                                txt += ChatTool.SetTextColor("[34BA45]", " +" + UIManager.GetAttrValueTxt(listData[i].AttrList[j] * nSoulStoneLevel, (EPropertyType)listData[i].AttrIDList[j]));

                                UIManager.SetLabel(atrTrans.GetComponent<UILabel>(), txt);
                            }
                        }
                        // The counter rises for every non-negative id, even when no matching child
                        // exists.
                        nAttrShowCount++;
                    }
                }

                //显示特殊属性
                if (nAttrShowCount == 4)
                {
                    int nIndex = nAttrShowCount - 1;
                    var atrTrans = trans.Find("SpecAtr");
                    if (atrTrans != null)
                    {
                        if (IsNotUnLock)
                        {
                            atrTrans.gameObject.SetActive(false);
                        }
                        else
                        {
                            atrTrans.gameObject.SetActive(true);

                            string txt = ChatTool.SetTextColor("[98d5ea]", StrDictionary.GetClientDictionaryString(listData[i].AttrIDList[nIndex]));
                            txt += ChatTool.SetTextColor("[34BA45]", " +" + UIManager.GetAttrValueTxt(listData[i].AttrList[nIndex] * nSoulStoneLevel, (EPropertyType)listData[i].AttrIDList[nIndex]));

                            UIManager.SetLabel(atrTrans.GetComponent<UILabel>(), txt);
                        }

                    }
                }

                //没属性显示
                for (int j = 0; j < listData[i].AttrIDList.Count; j++)
                {
                    if (listData[i].AttrIDList[j] >= 0)
                    {
                        continue;
                    }
                    var atrTrans = trans.Find("AtrBg/" + j.ToString());
                    if (atrTrans != null)
                    {
                        atrTrans.gameObject.SetActive(false);
                    }
                }

                //刷新属性排列组件
                var atrPannleTrans = trans.Find("AtrBg");
                if (atrPannleTrans != null)
                {
                    UITable table = atrPannleTrans.GetComponent<UITable>();
                    if (table != null)
                    {
                        // Children were just shown or hidden, so the table is flagged to lay them
                        // out again.
                        table.repositionNow = true;
                    }
                }

                //当达到最大等级备注
                var maxLevelTrans = trans.Find("MaxLevel");
                if (maxLevelTrans != null)
                {
                    // The max-level note shows once the level reaches or passes the table's Level.
                    maxLevelTrans.gameObject.SetActive((PetSoulStoneData.GetPetSoulStoneLevel(listData[i].Id) >= listData[i].Level));
                }

                var unLockTrans = trans.Find("Unlock");
                if (unLockTrans != null)
                {
                    unLockTrans.gameObject.SetActive(IsNotUnLock);
                    // The lock hint text comes from a different table for each type, each looked
                    // up by UnlockLimit. If the lookup fails, the label keeps its old text.
                    if (IsNotUnLock)
                    {
                        if (listData[i].Type == (int)ItemSoulStoneConfig.TabType.Pet)
                        {
                            Tab_PetBase petTab = Tab_PetBase.Instance.GetDataById(listData[i].UnlockLimit);
                            if (petTab != null)
                            {
                                UIManager.SetLabel(unLockTrans.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(2551, petTab.Step));
                            }
                            
                        }
                        else if (listData[i].Type == (int)ItemSoulStoneConfig.TabType.StarSoul)
                        {
                            Tab_StarSoulUnitBase starTab = Tab_StarSoulUnitBase.Instance.GetDataById(listData[i].UnlockLimit);
                            if (starTab != null)
                            {
                                UIManager.SetLabel(unLockTrans.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(11809, starTab.Name));
                            }
                        }
                        else if (listData[i].Type == (int)ItemSoulStoneConfig.TabType.ShengYuan)
                        {
                            Tab_TianDaoShengYuan tianDaoShengYuan = Tab_TianDaoShengYuan.Instance.GetDataById(listData[i].UnlockLimit);
                            if (tianDaoShengYuan != null)
                            {
                                UIManager.SetLabel(unLockTrans.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(4596) + tianDaoShengYuan.Name + StrDictionary.GetClientDictionaryString(4597));
                            }
                        }
                    }
                }
                var bgTrans = trans.Find("bg");
                if (bgTrans != null)
                {
                    // nShowIndex has already been incremented for this row. The first row (1, odd)
                    // shows its background, the second hides it, and so on alternately.
                    if (nShowIndex % 2 == 0)
                    {
                        bgTrans.gameObject.SetActive(false);
                    }
                    else
                    {
                        bgTrans.gameObject.SetActive(true);
                    }

                }
            }
        }
        // Runs after every row has been named, because InitBtn finds the table id from each
        // child's name.
        InitBtn();

    }

    //根据是否可以升级初始化按钮文字及颜色
    void InitBtn()
    {
        for (int i = 0; i < PetSoulStoneList.transform.childCount; i++)
        {
            Transform child = PetSoulStoneList.GetChild(i);
            int nIndex = -1;
            if (int.TryParse(child.name, out nIndex))
            {
                Tab_PetSoulStone tabData = Tab_PetSoulStone.Instance.GetDataById(nIndex);
                if (tabData != null)
                {
                    var useBtnTrans = child.Find("UseBtn");
                    if (useBtnTrans != null)
                    {
                        //按钮
                        bool bCanLvUp = PetSoulStoneData.CanLevelUp(nIndex);
                        useBtnTrans.gameObject.SetActive((PetSoulStoneData.GetPetSoulStoneLevel(nIndex) < tabData.Level));


                        UIButton btn = useBtnTrans.GetComponent<UIButton>();
                        if (btn != null)
                        {
                            btn.isEnabled = bCanLvUp;
                            ColorManager.SetBtnLabelColor(btn);
                            // Clearing before adding keeps one handler per refresh. The row object
                            // is passed so OnUserBtnClick can read the id from its name.
                            btn.onClick.Clear();
                            btn.onClick.Add(new EventDelegate(OnUserBtnClick, child.gameObject));
                        }
                        //红点
                        var redTrans = useBtnTrans.Find("RedPoint");
                        if (redTrans != null)
                        {
                            redTrans.gameObject.SetActive(bCanLvUp);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Toggles visibility through UIChecker without touching TypeId or the cache.
    /// </summary>
    public void Show(bool status)
    {
        UIChecker.SetActive(gameObject, status);
    }
}
