/*
 * Drives two NGUI screens. FunctionSetLogic fills a left grid and a right grid from the
 * bottom-right menu table, split by Area. It also rotates a main icon through the table's Area 2
 * entries, one every five seconds, on a coroutine it keeps in curCo. The remaining classes run a
 * gift-box choice flow that talks through CEventManager events. A SelectGiftItemNew row opens the
 * count tip and fires Event_InitSelectGiftNumTip. SelectGiftsNumTip sends the CG_BagTreasure_Ask
 * request, and closing SelectGiftsResultTip fires Event_UpdateSelectGiftNum so the count tip and
 * panel recheck how many boxes remain in the backpack.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;

using Garrevex;
using Games.Item;

/// <summary>
/// Menu screen. Area 0 rows go to the left grid, Area 1 rows to the right grid, and Area 2 rows
/// only feed the rotating main icon and its row of FunctionPointBtn selectors.
/// </summary>
public class FunctionSetLogic :  ComponentBase
{
    GameObject mRightFuncPrefab;
    UIGrid mRightFunctionGrid;
    GameObject mRightFuncItemRoot;

    GameObject mLeftFuncPrefab;
    UIGrid mLeftFunctionGrid;
    GameObject mLeftFuncItemRoot;

    /// <summary>
    /// Sorted copy of the Tab_BottomRightMenu table, built once in Awake and reused by every
    /// refresh.
    /// </summary>
    List<Tab_BottomRightMenu> m_MenuDataList ;

    //主图标
    List<string> mMainIconLst = new List<string>();
    UISprite mMainIconSp;
    /// <summary>
    /// Parallel to mMainIconLst: button i stands for icon i, so both lists must be rebuilt
    /// together.
    /// </summary>
    List<FunctionPointBtn> mFunctionPointBtnLst = new List<FunctionPointBtn>();
    /// <summary>
    /// Handle of the most recent rotation step. Each step replaces it with the next one, so
    /// stopping it in OnDisable ends the whole cycle.
    /// </summary>
    private Coroutine curCo;

    //选择按钮
    private UIGrid mGrid;
    private GameObject mItemRoot;
    private GameObject mPrefab;


    /// <summary>
    /// The indexes into m_lstUIButton, m_lstGameObj and m_lstSprite follow the slot order of the
    /// prefab's attribute list, so reordering that list breaks this wiring.
    /// </summary>
    public override void Awake()
    {
        base.Awake();
        AttributeList uiAttribute = GetAttrList();
        uiAttribute.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClicked));//退出按钮
        uiAttribute.m_lstUIButton[1].onClick.Add(new EventDelegate(OnCloseBtnClicked));//退出按钮
        uiAttribute.m_lstUIButton[2].onClick.Add(new EventDelegate(OnShowGameSetUI));//设置游戏

        mRightFuncPrefab = uiAttribute.m_lstGameObj[0];
        mRightFunctionGrid = uiAttribute.m_lstGameObj[1].GetComponent<UIGrid>();
        mRightFuncItemRoot = uiAttribute.m_lstGameObj[2];

        mLeftFuncPrefab = uiAttribute.m_lstGameObj[3];
        mLeftFunctionGrid = uiAttribute.m_lstGameObj[4].GetComponent<UIGrid>();
        mLeftFuncItemRoot = uiAttribute.m_lstGameObj[5];

        //选择
        mPrefab = uiAttribute.m_lstGameObj[7];
        mItemRoot = uiAttribute.m_lstGameObj[8];
        mGrid = uiAttribute.m_lstGameObj[6].GetComponent<UIGrid>();

        //主图标
        mMainIconSp = uiAttribute.m_lstSprite[0];

        
        // The rows are copied into a new list so that sorting reorders only this screen's list,
        // not the table's ListData.
        m_MenuDataList = new List<Tab_BottomRightMenu>();
        List<Tab_BottomRightMenu> datalist = DataInstance<Tab_BottomRightMenu>.Instance.ListData;

        for (int i = 0; i < datalist.Count; i++)
        {
            m_MenuDataList.Add(datalist[i]);           
        }
     
        // Sorts ascending by SortId, e.g. 3 - 7 is negative, so SortId 3 comes first. List.Sort is
        // not stable, so rows with equal SortId may come out in any order.
        m_MenuDataList.Sort((left, right) =>
        {
            return left.SortId - right.SortId;
        });
        // Both are called directly here, so the menus are built during Awake.
        OnEnable();
        Start();
    }

    void Start()
    {
        CommonUpdateMenuList();
    }


    void OnCloseBtnClicked()
    {
        UIManager.CloseUI((int)EUI.FunctionSetUI);
    }
    //打开游戏设置
    void OnShowGameSetUI()
    {
        UIManager.ShowUI((int)EUI.GameSetUI);
    }
  

    /// <summary>
    /// Stops the icon rotation when the screen is hidden. OnEnable does not start it again; only
    /// CommonUpdateMenuList does.
    /// </summary>
    public override void OnDisable()
    {
        base.OnDisable();
      
        if (curCo != null)
        {
            StartCoroutineManager.inst.StopCor(curCo);
        }
    }


    public override void OnEnable()
    {
        base.OnEnable();
      
    }

    /// <summary>
    /// Builds the left and right grids from a pooled copy of the sorted rows. It then collects Area
    /// 2 icons, creates one selector button per icon, and starts the rotation at icon 0.
    /// </summary>
    void CommonUpdateMenuList()
    {
        // Pooled list, returned at the Recycle call below. Both UpdateGrid calls finish with it
        // before then, and nothing may keep a reference after recycling.
        List<Tab_BottomRightMenu> SortMenuList = MyListPool<Tab_BottomRightMenu>.Get();
        byte[] functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        for (int i = 0; i < m_MenuDataList.Count; i++)
        {
            SortMenuList.Add(m_MenuDataList[i]);
        }

        UpdateGrid(0, SortMenuList, mLeftFunctionGrid, mLeftFuncItemRoot, mLeftFuncPrefab);
        UpdateGrid(1, SortMenuList, mRightFunctionGrid, mRightFuncItemRoot, mRightFuncPrefab);

        MyListPool<Tab_BottomRightMenu>.Recycle(SortMenuList);
        
        //抽出主界面ICON
        for (int i = 0; i < m_MenuDataList.Count; i++)
        {
            Tab_BottomRightMenu menu = m_MenuDataList[i];
            // Area 2 rows get no grid entry; only their Icon is kept, in table order, for the
            // rotating main icon.
            if (menu.Area == 2)
            {
                mMainIconLst.Add(menu.Icon);
              
            }
        }
     
        mFunctionPointBtnLst.Clear();
        // Hides every existing selector first, so only the GetChild calls below turn selectors on,
        // one per icon.
        NGUITools.HideChildren(mGrid, mItemRoot);
        for (int i = 0; i < mMainIconLst.Count; i++)
        {
            GameObject obj = NGUITools.GetChild(mGrid, mItemRoot, mPrefab);
            FunctionPointBtn fItem = this.CheckAndAddComp<FunctionPointBtn>(obj, true, null);
            fItem.SetData(i);
            mFunctionPointBtnLst.Add(fItem);
        }
        mGrid.Reposition();
      
        // Starts only when there is at least one icon. UpdateFnMenuItemStatus reads
        // mMainIconLst[idx], and the modulo in DelayUpdateMainIcon would divide by zero on an
        // empty list.
        if (mMainIconLst.Count > 0)
        {
            int index = 0;
            UpdateFnMenuItemStatus(index);
        }
    }

    /// <summary>
    /// Puts every row of vList whose Area matches into the given grid, reusing children under
    /// itemRoot through NGUITools.GetChild, then lays the grid out again.
    /// </summary>
    void UpdateGrid(int area,List<Tab_BottomRightMenu> vList, UIGrid grid, GameObject itemRoot, GameObject prefab)
    {
        // All children are hidden first, so rows left over from an earlier, longer fill do not
        // stay visible.
        NGUITools.HideChildren(grid, itemRoot);

        int areaIndex = 0;
        for (int i = 0; i < vList.Count; i++)
        {
            Tab_BottomRightMenu menu = vList[i];
            if (menu.Area != area) continue;
           
            GameObject obj = NGUITools.GetChild(grid, itemRoot, prefab);
            FunctionMenuItem item = this.CheckAndAddComp<FunctionMenuItem>(obj, true, null);
            // areaIndex counts only the items in this area, so positions stay 0,1,2… even though the
            // shared list mixes both areas.
            item.InitItem(menu, areaIndex, areaIndex, area);
            areaIndex++;
        }
        grid.Reposition();
    }

    //刷新主界面功能列表选项
    void UpdateFnMenuItemStatus(int idx)
    {
        for (int i = 0; i < mFunctionPointBtnLst.Count; i++)
        {
            mFunctionPointBtnLst[i].SetStatus(idx == i);
        }
      
        UIChecker.SetSprite(mMainIconSp, mMainIconLst[idx]);
        // Each step schedules the next, so the cycle continues by itself until curCo is stopped.
        curCo = StartCoroutineManager.inst.StartCoroutine(DelayUpdateMainIcon(idx, 5));
    }

    /// <summary>
    /// Waits span seconds, 5 as called above, then moves to the next icon with wrap-around. With 3
    /// icons, index 2 becomes (2 + 1) % 3 = 0.
    /// </summary>
    IEnumerator DelayUpdateMainIcon(int index,int span)
    {
        yield return new WaitForSeconds(span);
        index = (index + 1) % mMainIconLst.Count;
        UpdateFnMenuItemStatus(index);
    }















}


/// <summary>
/// One row of the gift-choice panel. It shows a single reward of a box and opens the count tip for
/// that reward.
/// </summary>
public class SelectGiftItemNew : ComponentBase
{
    private Transform m_ItemRootTr;

    private UISlider m_SliderBar;
    private UILabel m_LabSelectNum;

    /// <summary>
    /// Show-type bit number for box display, passed to UIItemCtrl.ChangeItem for generic items.
    /// </summary>
    private int m_BitNum;

    private Tab_BagTreasure vCurTab = null;
    /// <summary>
    /// Raw position of this reward in the box's ItemList. It is not the row position, because
    /// invalid rewards get no row.
    /// </summary>
    private int m_Index = 0;


    /// <summary>
    /// Both are empty and do not call the base methods.
    /// </summary>
    public override void OnEnable()
    {
      
    }

    public override void OnDisable()
    {
       
    }

    public override void Awake()
    {
        base.Awake();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(UIItemShowType.UIItemShowType_BaoXiang);

        InitInspector();
        OnEnable();
    }

    private void InitInspector()
    {
        AttributeList uiAttribute = GetAttrList();
        var gos = uiAttribute.m_lstGameObj;
        m_ItemRootTr = gos[1].transform;
        uiAttribute.m_lstUIButton[0].onClick.Add(new EventDelegate(OnGetBtnClick));
    }

    /// <summary>
    /// Remembers the box and reward position, then shows the reward in the display slot that
    /// matches its item class.
    /// </summary>
    public void OnInitData(Tab_BagTreasure vTab, int nItemId, int nItemCount, int nIndex)
    {
        vCurTab = vTab;
        m_Index = nIndex;
        UITool.SetChildActiveFalse(0, m_ItemRootTr);

        EItemClass type = ItemTool.GetItemClass(nItemId);
       
        GameObject item = null;
        // Slot children by class: 0 generic, 1 ShenShou, 2 BenYuan, 3 JieYuan, 4 OldGodItem. Only
        // the generic slot gets nItemCount; the others receive just the id.
        switch (type)
        {
            case EItemClass.EItem_ShenShou:
                {
                    item = m_ItemRootTr.GetChild(1).gameObject;
                    ShenShouItemCtrl ctrl = this.CheckAndAddComp<ShenShouItemCtrl>(item, true, null);
                    ctrl.SetItem(nItemId);
                    ctrl.SetBtnOnClickSelect(OnShenShouBtnClick);
                }
                break;
            case EItemClass.EItem_BenYuan:
                {
                    item = m_ItemRootTr.GetChild(2).gameObject;
                    var ctrl = this.CheckAndAddComp<BenYuanItemCtrl>(item, true, null);
                    ctrl.ChangeItem(nItemId);
                    ctrl.SetButtonOnBtnOnClic();
                }
                break;
            case EItemClass.EItem_JieYuan:
                {
                    item = m_ItemRootTr.GetChild(3).gameObject;
                    var ctrl = this.CheckAndAddComp<JieYuanItemCtrl>(item, true, null);
                    ctrl.ChangeItem(nItemId, true, false);
                }
                break;
            case EItemClass.EItem_OldGodItem:
                {
                    item = m_ItemRootTr.GetChild(4).gameObject;
                    var ctrl = this.CheckAndAddComp<GuShenItemCtrl>(item, true, null);
                    ctrl.SetBtnOnClickSelect(OnGuShenBtnClick);
                    ctrl.ChangeItem(nItemId);
                    ctrl.IsShowBtn(false);
                }
                break;
            default:
                {                 
                    item = m_ItemRootTr.GetChild(0).gameObject;
                    CItem citem = new CItem();
                    citem.ItemId = nItemId;
                    citem.ItemCount = nItemCount;
                    var ctrl = this.CheckAndAddComp<UIItemCtrl>(item, true, null);
                    ctrl.ChangeItem(citem, m_BitNum);
                    ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
                break;
        }
        // The child chosen for this item class is turned on and named after the item id. Other
        // children were turned off above.
        item.SetActive(true);
        item.name = nItemId.ToString();
    }

    private void OnShenShouBtnClick(GameObject go)
    {
        var ctrl = this.CheckAndAddComp<ShenShouItemCtrl>(go, true, null);
        ctrl.NoWELTATROBtnOnClick(go);
    }

    private void OnGuShenBtnClick(GameObject go)
    {
        var ctrl = this.CheckAndAddComp<GuShenItemCtrl>(go, true, null);
        ctrl.OnBtnOnClick();
    }

    //button on
    private void OnGetBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        // The callback fires the init event with the box id and the raw reward index, which
        // SelectGiftsNumTip.Init receives as nItemId and index.
        UIManager.ShowUI((int)EUI.GiftsNumTip, delegate
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitSelectGiftNumTip, vCurTab.ID, m_Index);
        }); 
    }

}


//数量界面
public class SelectGiftsNumTip : ComponentBase
{
    /// <summary>
    /// Count tip. The player picks how many boxes to open, from 1 to nMaxTimes, for the reward
    /// chosen at nIndex.
    /// </summary>
    private Transform m_ItemRootTr;

    private UICommonTitle m_title;
    private UISlider m_SliderBar;
    private UILabel m_LabSelectNum;

    private int m_BitNum;

    private Tab_BagTreasure vCurTab = null;

    /// <summary>
    /// Chosen count. Init and UpdateNum reset it to 1; the buttons and the slider keep it within
    /// 1..nMaxTimes.
    /// </summary>
    private int nNowTimes = 0;
    /// <summary>
    /// For BagType 2 boxes this is the number of that box in the backpack; for any other BagType it
    /// is 1.
    /// </summary>
    private int nMaxTimes = 0;

    /// <summary>
    /// Raw reward position in ItemList, sent as the request's Param.
    /// </summary>
    private int nIndex = 0;

    /// <summary>
    /// Registered on enable and removed on disable, so a hidden tip ignores both events.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_InitSelectGiftNumTip, Init);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSelectGiftNum, UpdateNum);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_InitSelectGiftNumTip, Init);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSelectGiftNum, UpdateNum);
    }

    public override void Awake()
    {
        base.Awake();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(UIItemShowType.UIItemShowType_BaoXiang);

        InitInspector();
        OnEnable();
    }

    private void InitInspector()
    {
        AttributeList uiAttribute = GetAttrList();
        var gos = uiAttribute.m_lstGameObj;
        m_ItemRootTr = gos[2].transform;
        m_title = this.CheckAndAddComp<UICommonTitle>(gos[4], true, null);
        m_title.Init((int)EUI.GiftsNumTip, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        m_SliderBar = gos[5].GetComponent<UISlider>();
        m_LabSelectNum = uiAttribute.m_lstLabel[1];

        uiAttribute.m_lstUIButton[0].onClick.Add(new EventDelegate(OnGetBtnClick));
        uiAttribute.m_lstUIButton[1].onClick.Add(new EventDelegate(OnBtnAdd));
        uiAttribute.m_lstUIButton[2].onClick.Add(new EventDelegate(OnBtnSub));
        m_SliderBar.onChange.Add(new EventDelegate(OnBtnSlider));
    }

    /// <summary>
    /// Handles Event_InitSelectGiftNumTip. If the common item or the box row is missing, it returns
    /// and the tip keeps its previous state.
    /// </summary>
    private void Init(int nItemId, int index)
    {
       Tab_CommonItem  tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        if (tabItem == null)
        {
            return;
        }
        vCurTab = DataInstance<Tab_BagTreasure>.Instance.GetDataById(nItemId);
        if (vCurTab == null)
        {
            return;
        }
        nIndex = index;

        // vCurTab is already known to be non-null here, so only BagType decides. A backpack count
        // of 0 gives nMaxTimes 0.
        nMaxTimes = vCurTab != null && vCurTab.BagType == 2 ? GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId) : 1;

        nNowTimes = 1;

        InitItem();
        UpdateSlierLabel();
        // The step count is set after UpdateSlierLabel has already placed the value for nNowTimes
        // = 1.
        m_SliderBar.numberOfSteps = nMaxTimes;
    }

    /// <summary>
    /// Shows the reward at nIndex, using the same slot-by-class choice as
    /// SelectGiftItemNew.OnInitData.
    /// </summary>
    private void InitItem()
    {
        if (vCurTab == null)
        {
            return;
        }

        int nItemId = 0;
        int nItemCount = 0;
        // If nIndex is past the list, the id and count stay 0, and the count check below returns
        // without touching the display. ItemNumList is read at the same index, so it must be at
        // least as long as ItemList.
        if (vCurTab.ItemList.Count > nIndex)
        {
            nItemId = vCurTab.ItemList[nIndex];
            nItemCount = vCurTab.ItemNumList[nIndex];
        }
        if (nItemId < 0 || nItemCount <= 0 )
        {
            return;
        }
        UITool.SetChildActiveFalse(0, m_ItemRootTr);

        EItemClass type = ItemTool.GetItemClass(nItemId);

        GameObject item = null;
        switch (type)
        {
            case EItemClass.EItem_ShenShou:
                {
                    item = m_ItemRootTr.GetChild(1).gameObject;
                    ShenShouItemCtrl ctrl = this.CheckAndAddComp<ShenShouItemCtrl>(item, true, null);
                    ctrl.SetItem(nItemId);
                    ctrl.SetBtnOnClickSelect(OnShenShouBtnClick);
                }
                break;
            case EItemClass.EItem_BenYuan:
                {
                    item = m_ItemRootTr.GetChild(2).gameObject;
                  
                    BenYuanItemCtrl ctrl = this.CheckAndAddComp<BenYuanItemCtrl>(item, true, null);
                    ctrl.ChangeItem(nItemId);
                    ctrl.SetButtonOnBtnOnClic();
                }
                break;
            case EItemClass.EItem_JieYuan:
                {
                    item = m_ItemRootTr.GetChild(3).gameObject;
                 
                    var ctrl = this.CheckAndAddComp<JieYuanItemCtrl>(item, true, null);
                    ctrl.ChangeItem(nItemId, true, false);
                }
                break;
            case EItemClass.EItem_OldGodItem:
                {
                    item = m_ItemRootTr.GetChild(4).gameObject;
                   
                    var ctrl = this.CheckAndAddComp<GuShenItemCtrl>(item, true, null);
                    ctrl.SetBtnOnClickSelect(OnGuShenBtnClick);
                    ctrl.ChangeItem(nItemId);
                    ctrl.IsShowBtn(false);
                }
                break;
            default:
                {
                    item = m_ItemRootTr.GetChild(0).gameObject;
                    CItem citem = new CItem();
                    citem.ItemId = nItemId;
                    citem.ItemCount = nItemCount;
                    var ctrl = this.CheckAndAddComp<UIItemCtrl>(item, true, null);
                    ctrl.ChangeItem(citem, m_BitNum);
                    ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
                break;
        }
        item.SetActive(true);
        item.name = nItemId.ToString();
    }

    /// <summary>
    /// Handles Event_UpdateSelectGiftNum, which fires when the result tip closes. It rereads the
    /// box count, closes the tip when none are left, and otherwise resets the choice to 1.
    /// </summary>
    private void UpdateNum()
    {
        if (vCurTab == null)
        {
            return;
        }

        nMaxTimes = vCurTab != null && vCurTab.BagType == 2 ? GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vCurTab.ID) : 1;
        if (nMaxTimes <= 0)
        {
            OnClickClose();
            return;
        }
        nNowTimes = 1;
        UpdateSlierLabel();
        m_SliderBar.numberOfSteps = nMaxTimes;
    }

    private void OnShenShouBtnClick(GameObject go)
    {
        var ctrl = this.CheckAndAddComp<ShenShouItemCtrl>(go, true, null);
          ctrl.NoWELTATROBtnOnClick(go);
    }

    private void OnGuShenBtnClick(GameObject go)
    {
        var ctrl = this.CheckAndAddComp<GuShenItemCtrl>(go, true, null);
        ctrl.OnBtnOnClick();
    }

    /// <summary>
    /// Raises the count by one up to nMaxTimes. At the limit it shows message 130002 instead.
    /// </summary>
    private void OnBtnAdd()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (nNowTimes < nMaxTimes)
        {
            nNowTimes++;
            UpdateSlierLabel();
        }
        else
        {
            MessageTipManager.ShowTips(130002);
        }
    }

    /// <summary>
    /// Lowers the count by one down to 1. At 1 it shows message 130001 instead.
    /// </summary>
    private void OnBtnSub()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (nNowTimes > 1)
        {
            nNowTimes--;
            UpdateSlierLabel();
        }
        else
        {
            MessageTipManager.ShowTips(130001);
        }
    }

    /// <summary>
    /// Turns the slider position into a count and writes it to the label.
    /// </summary>
    private void OnBtnSlider()
    {
        
        if (m_SliderBar != null)
        {
         
            // With one possible count the slider is held at the full position.
            if (nMaxTimes == 1)
            {
              
                m_SliderBar.value = 1f;
               
            }
            else if (nMaxTimes == 2)
            {
                // With two counts, the value snaps to the nearer end: 0.5 or more goes to 1, less
                // goes to 0.
                if (m_SliderBar.value >= 0.5f && m_SliderBar.value != 1)
                {                  
                    m_SliderBar.value = 1f;
                }
                if (m_SliderBar.value < 0.5f && m_SliderBar.value != 0)
                {

                    m_SliderBar.value = 0f;
                }
            }
         
            // Maps 0..1 onto 1..nMaxTimes. Example: nMaxTimes 5 and value 0.6 give 0.6 * 4 = 2.4,
            // which rounds to 2, plus 1 makes 3.
            int nTimes = Mathf.RoundToInt(m_SliderBar.value * (nMaxTimes - 1)) + 1;
            
            // Clamps to 1..nMaxTimes. If nMaxTimes is 0, the upper clamp runs last, so any value
            // above 0 gives a count of 0.
            if (nTimes < 1)
            {
                nTimes = 1;
            }
            if (nTimes > nMaxTimes)
            {
                nTimes = nMaxTimes;
            }
            nNowTimes = nTimes;
            m_LabSelectNum.text = nNowTimes.ToString();
          
        }
        
    }

    /// <summary>
    /// Inverse of the OnBtnSlider mapping. With nMaxTimes 5 and nNowTimes 3 the value is (3 - 1) /
    /// (5 - 1) = 0.5, which maps back to 3. The nMaxTimes == 1 branch avoids dividing by zero.
    /// </summary>
    private void UpdateSlierLabel()
    {
        if (nMaxTimes == 1)
        {
            m_SliderBar.value = 1f;
        }
        else
        {
            m_SliderBar.value = (float)(nNowTimes-1) / (nMaxTimes-1);
        }
        m_LabSelectNum.text = nNowTimes.ToString();
    }

    //button on
    private void OnGetBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        CG_BagTreasure_Ask pkt = new CG_BagTreasure_Ask();
        pkt.ItemId = vCurTab.ID;
        pkt.Param = nIndex;
        pkt.ItemNum = nNowTimes;
        NetworkSystem.Instance.SendMessage(pkt);

    }

    public void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);

        UIManager.CloseUI((int)EUI.GiftsNumTip); 
    }
}

 /// <summary>
 /// Gift-choice panel. It lists each valid reward of a BagType 2 box as a SelectGiftItemNew row and
 /// closes itself once the box runs out.
 /// </summary>
 public class SelectGiftsPanelNew : ComponentBase
{
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private GameObject m_ItemObj;

    private UILabel m_TopName;

    private Tab_BagTreasure vCurTab = null;

    

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_InitSelectGiftPanel, Init);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSelectGiftNum, UpdateNum);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_InitSelectGiftPanel, Init);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSelectGiftNum, UpdateNum);
    }

    public override void Awake()
    {
        base.Awake();
        
        InitInspector();
        OnEnable();
    }
    private void InitInspector()
    {
        AttributeList uiAttribute = GetAttrList();
        var gos = uiAttribute.m_lstGameObj;
        m_ScrollView = gos[0].GetComponent<UIScrollView>();
        m_Grid = gos[1].GetComponent<UIGrid>();
        m_ItemObj = gos[2];
    

        m_TopName = uiAttribute.m_lstLabel[0];
        uiAttribute.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
    }

    /// <summary>
    /// Handles Event_InitSelectGiftPanel for box id nItemId.
    /// </summary>
    public void Init(int nItemId)
    {
        Tab_CommonItem tabCItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        if (tabCItem == null)
        {
            return;
        }
        // The title is set before the box checks, so it changes even when the rows below are not
        // rebuilt.
        m_TopName.text = tabCItem.Name;

        vCurTab = DataInstance<Tab_BagTreasure>.Instance.GetDataById(nItemId);

        if (vCurTab == null)
        {
            return;
        }
        // Returns here for any BagType other than 2, leaving the rows from an earlier fill as they
        // were.
        if (vCurTab.BagType != 2)
        {
            return;
        }
        // nIndex counts only the valid rewards and picks the row. The raw position i is what
        // reaches the count tip and the request's Param.
        int nIndex = 0;
        for (int i = 0; i < vCurTab.ItemList.Count; i++)
        {
            int nItemId1 = vCurTab.ItemList[i];
            int nItemCount = vCurTab.ItemNumList[i];

            if (nItemId1 >= 0 && nItemCount > 0)
            {
                // The GameObject is keyed by nIndex, so shown rows stay packed even when earlier
                // rewards are skipped.
                GameObject obj = UITool.GetOrCreateGo(nIndex, m_Grid.transform, m_ItemObj);
                var ctrl = this.CheckAndAddComp<SelectGiftItemNew>(obj, true, null);
                ctrl.OnInitData(vCurTab, nItemId1, nItemCount, i);
                nIndex++;
            }

        }
        // Hides every row from nIndex on. With 4 rewards where the second is invalid, rows 0 to 2
        // are filled and row 3 onward is hidden.
        UITool.SetChildActiveFalse(nIndex, m_Grid.transform);

        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }


    /// <summary>
    /// Handles Event_UpdateSelectGiftNum and closes the panel when none of the box are left in the
    /// backpack. A non-BagType 2 box gives 1, so the panel never closes from here.
    /// </summary>
    private void UpdateNum()
    {
        if (vCurTab == null)
        {
            return;
        }

        int smaxTimes = vCurTab != null && vCurTab.BagType == 2 ? GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vCurTab.ID) : 1;
        if (smaxTimes <= 0)
        {
            OnClickClose();
            return;
        }

    }

    //关闭
    void OnClickClose()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);

        UIManager.CloseUI((int)EUI.GiftsSelectPanel);   
    }
}


/// <summary>
/// Result tip. It lists the rewards received, and closing it tells the count tip and the panel to
/// recheck the box count.
/// </summary>
public class SelectGiftsResultTip : ComponentBase
{
    private UIScrollView m_AwardScrollView;
    private UIGrid m_AwardGrid;
    private GameObject m_ItemRoot;

    private int m_BitNum;

    /// <summary>
    /// Awake calls OnEnable itself so the handler is registered from the start.
    /// </summary>
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(UIItemShowType.UIItemShowType_BaoXiang);

        AttributeList uiAttribute = GetAttrList();

        m_AwardScrollView = uiAttribute.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_AwardGrid = uiAttribute.m_lstGameObj[1].GetComponent<UIGrid>();
        m_ItemRoot = uiAttribute.m_lstGameObj[2];

        uiAttribute.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        uiAttribute.m_lstUIButton[1].onClick.Add(new EventDelegate(OnCloseBtnClick));

        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<List<int>, List<int>>(EEventType.Event_InitSelectGiftResultTip, InitBaoXiang);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<int>, List<int>>(EEventType.Event_InitSelectGiftResultTip, InitBaoXiang);
    }

    public override void OnDestroy()
    {
        base.OnDisable();

        m_AwardScrollView = null;
        m_AwardGrid = null;
        m_ItemRoot = null;
    }

    /// <summary>
    /// ItemId and ItemCount are parallel lists. ItemCount is read at each i, so it must be at least
    /// as long as ItemId. Rows are reused by position, and surplus rows are hidden below.
    /// </summary>
    private void InitBaoXiang(List<int> ItemId, List<int> ItemCount)
    {

        // A null or empty list closes at once, through OnCloseBtnClick, so the update event still
        // fires.
        if (ItemId == null || ItemId.Count <= 0)
        {
            OnCloseBtnClick();
            return;
        }
        int nIndex = 0;
        for (int i = 0; i < ItemId.Count; i++)
        {
            GameObject item = UITool.GetOrCreateGo(nIndex, m_AwardGrid.transform, m_ItemRoot);
            InitItem(item, ItemId[i], ItemCount[i]);
            nIndex++;
        }

        UITool.SetChildActiveFalse(nIndex, m_AwardGrid.transform);


        m_AwardGrid.Reposition();
        m_AwardScrollView.ResetPosition();
    }

    

    /// <summary>
    /// Same slot-by-class choice as the other classes, applied to the given row object. Its
    /// children are all turned off first.
    /// </summary>
    private void InitItem(GameObject nObj, int nItemId, int nItemCount)
    {
        var trans = nObj.transform;
        UITool.SetChildActiveFalse(0, trans);

        EItemClass type = ItemTool.GetItemClass(nItemId);

        GameObject item = null;
        switch (type)
        {
            case EItemClass.EItem_ShenShou:
                {
                    item = trans.GetChild(1).gameObject;
                    ShenShouItemCtrl ctrl = this.CheckAndAddComp<ShenShouItemCtrl>(item, true, null);
                    ctrl.SetItem(nItemId);
                    ctrl.SetBtnOnClickSelect(OnShenShouBtnClick);
                }
                break;
            case EItemClass.EItem_BenYuan:
                {
                    item = trans.GetChild(2).gameObject;
                    var ctrl = this.CheckAndAddComp<BenYuanItemCtrl>(item, true, null);
                    ctrl.ChangeItem(nItemId);
                    ctrl.SetButtonOnBtnOnClic();
                }
                break;
            case EItemClass.EItem_JieYuan:
                {

                    item = trans.GetChild(3).gameObject;
                    var ctrl = this.CheckAndAddComp<JieYuanItemCtrl>(item, true, null);
                    ctrl.ChangeItem(nItemId, true, false);
                }
                break;
            case EItemClass.EItem_OldGodItem:
                {
                    item = trans.GetChild(4).gameObject;
                    var ctrl = this.CheckAndAddComp<GuShenItemCtrl>(item, true, null);
                    ctrl.SetBtnOnClickSelect(OnGuShenBtnClick);
                    ctrl.ChangeItem(nItemId);
                    ctrl.IsShowBtn(false);
                }
                break;
            default:
                {

                    item = trans.GetChild(0).gameObject;
                    CItem citem = new CItem();
                    citem.ItemId = nItemId;
                    citem.ItemCount = nItemCount;
                    var ctrl = this.CheckAndAddComp<UIItemCtrl>(item, true, null);
                    ctrl.ChangeItem(citem, m_BitNum);
                    ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
                break;
        }
        item.SetActive(true);
        item.name = nItemId.ToString();
    }

    private void OnShenShouBtnClick(GameObject go)
    {
        var ctrl = this.CheckAndAddComp<ShenShouItemCtrl>(go, true, null);
        ctrl.NoWELTATROBtnOnClick(go);
    }

    private void OnGuShenBtnClick(GameObject go)
    {
        var ctrl = this.CheckAndAddComp<GuShenItemCtrl>(go, true, null);
        ctrl.OnBtnOnClick();
    }
    private void OnCloseBtnClick()
    {
        // The update event fires before the tip closes, so the count tip and panel recheck the
        // backpack right after the result is shown.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateSelectGiftNum);
        UIManager.CloseUI((int)EUI.GiftsResultTip);
    }
}
