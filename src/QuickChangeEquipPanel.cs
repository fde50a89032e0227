/*
 * Drives a drop-down list for switching between equipment sets or favourite sets.
 * UpdateQuickChangeEquipView fills the sub-panel with one button per table row of the current
 * mode, sets the main label and closes the list. Clicking a sub-button sends a switch request, or
 * opens the unlock panel when that entry is locked. Handlers registered in OnEnable later refresh
 * the current index, the label and the lock state of the last clicked button. The main button
 * opens the list only outside equipment mode and only once the matching function-open bit is set.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class QuickChangeEquipPanel : ComponentBase
{
    #region 控件声明

    private GameObject m_SubBtnPrefab;
    private UIButton m_MainBtn;
    private UILabel m_MainLabel;
    private UISprite m_Arrow;
    private GameObject m_SubPanel;
    private UIGrid m_Grid;
    private Transform m_GridTr;
    private UIButton m_CloseBtn;

    #endregion

    private int m_BitNum;
    /// <summary>
    /// Index of the set in use for the current mode; a click on this id sends nothing.
    /// </summary>
    private int m_CurEquipIndex;
    /// <summary>
    /// Id of the last clicked entry, set even for locked entries, so the unlock-panel callback can
    /// pass it on.
    /// </summary>
    private int m_CurSelectId;
    public EQuickChangeType m_QuickChangeType = EQuickChangeType.Type_Equip;
    
    /// <summary>
    /// Read from the player data pool on every access, so it always reflects the latest data.
    /// </summary>
    SuitEquipData m_SuitEquipData { get { return GameManager.gameManager.PlayerDataPool.SuitEquipData; } }

    #region 组件自定义接口

    public override void Awake()
    {
        // InitAttr must run first because Init hides the sub-panel that InitAttr looks up.
        InitAttr();
        Init();
        Start();
    }

    private void Start()
    {
    }

    #endregion

    #region 初始化

    void Init()
    {
        UIChecker.SetActive(m_SubPanel, false);
    }

    void InitAttr()
    {
        AttributeList attr = GetAttrList();
        m_SubPanel = attr.m_lstGameObj[0];
        m_SubBtnPrefab = attr.m_lstGameObj[1];
        m_Grid = attr.m_lstGameObj[2].GetComponent<UIGrid>();
        m_GridTr = m_Grid.transform;

        m_Arrow = attr.m_lstSprite[0];
        m_MainLabel = attr.m_lstLabel[0];
        
        m_MainBtn = attr.m_lstUIButton[0];
        m_MainBtn.onClick.Add(new EventDelegate(MainBtnOnClick));
        m_CloseBtn = attr.m_lstUIButton[1];
        m_CloseBtn.onClick.Add(new EventDelegate(CloseSubPanel));
    }

    #endregion

    public void UpdateQuickChangeEquipView(EQuickChangeType type)
    {
        m_QuickChangeType = type;
        // The index is read before SetMainLabel, which looks up the table row by this index.
        m_CurEquipIndex = GetCurrentEquipIndex();
        InitSubPanel();
        SetMainLabel();
        CloseSubPanel();
    }

    private int GetCurrentEquipIndex()
    {
        if (m_QuickChangeType == EQuickChangeType.Type_Fav)
        {
            return m_SuitEquipData.CurrentFavIndex;
        }
        else
        {
            return m_SuitEquipData.CurrentEquipIndex;
        }
    }

    /// <summary>
    /// 初始化子面板
    /// </summary>
    void InitSubPanel()
    {
        List<Tab_QuickChangeEquip> quickChangeEquips = new List<Tab_QuickChangeEquip>();
        List<Tab_QuickChangeEquip> allDatas = DataInstance<Tab_QuickChangeEquip>.Instance.ListData;
        // Filtering keeps table order, so button i maps to the i-th matching row; with rows typed
        // A, B, A and mode A, two buttons are built.
        for (int i = 0; i < allDatas.Count; i++)
        {
            Tab_QuickChangeEquip quickChangeEquip = allDatas[i];
            if (quickChangeEquip.Type == (int)m_QuickChangeType)
            {
                quickChangeEquips.Add(quickChangeEquip);
            }
        }
        
        GameObject go;
        for (int i = 0; i < quickChangeEquips.Count; i++)
        {
            // Existing children are reused by position and new ones are instantiated only when the
            // list grows; children beyond the new count stay under the grid unchanged.
            if (i < m_GridTr.childCount)
            {
                go = m_GridTr.GetChild(i).gameObject;
            }
            else//扩展
            {
                go = GameObject.Instantiate(m_SubBtnPrefab, m_GridTr);
            }
 
            Tab_QuickChangeEquip changeEquip = quickChangeEquips[i];
            DropDownSubBtn subBtn = this.CheckAndAddComp<DropDownSubBtn>(go);
            subBtn.Init(changeEquip);
            // The button's own GameObject is passed back so SubBtnOnClick can find its
            // DropDownSubBtn.
            subBtn.SetBtnOnClick(new EventDelegate.CallbackWithGO(SubBtnOnClick), go);
        }

        // Lays the grid out again after children were reused or added.
        m_Grid.Reposition();
    }

    void SetMainLabel()
    {
        // Equipment mode shows a fixed dictionary string; other modes show the name of the row
        // whose id equals the current index, and keep the old text if no row matches.
        if (m_QuickChangeType == EQuickChangeType.Type_Equip)
        {
            m_MainLabel.text = StrDictionary.GetClientDictionaryString(7261);
        }
        else
        {
            Tab_QuickChangeEquip record = DataInstance<Tab_QuickChangeEquip>.Instance.GetDataById(m_CurEquipIndex);
            if (record != null)
            {
                m_MainLabel.text = record.Name;
            }
        }
    }

    void SetArrow(bool isShow)
    {
        // Horizontal flip marks the open list, vertical flip the closed one.
        m_Arrow.flip = isShow ? UIBasicSprite.Flip.Horizontally : UIBasicSprite.Flip.Vertically;
    }

    void MainBtnOnClick()
    {
        if (m_QuickChangeType == EQuickChangeType.Type_Equip)
        {
            return;
        }
        
        bool isOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionOpen.EFO_EquipFavQuickchange);
        if (!isOpen)
        {
            MessageTipManager.ShowTips(2003005); //新手引导：该功能暂不开放
            return;
        }
        
        // A click while the list is open does nothing; the list closes through the close button or
        // a selection.
        if (m_SubPanel.activeSelf)
        {
            return;
        }

        SetArrow(true);
        UIChecker.SetActive(m_SubPanel, true);
    }

    void SubBtnOnClick(GameObject go)
    {
        DropDownSubBtn subBtn = this.CheckAndAddComp<DropDownSubBtn>(go);
        if (subBtn == null)
        {
            return;
        }

        // The list closes before the click is handled, so even choosing the set already in use
        // collapses it.
        CloseSubPanel();
        OnSuitEquipBtnClick(subBtn);
    }

    void CloseSubPanel()
    {
        UIChecker.SetActive(m_SubPanel, false);
        SetArrow(false);
    }

    DropDownSubBtn m_SelectBtn;

    void OnSuitEquipBtnClick(DropDownSubBtn btnItem)
    {
        int id = btnItem.GetDataId();
        m_CurSelectId = id;
        // Re-selecting the set in use sends nothing, but m_CurSelectId was already updated.
        if (id == m_CurEquipIndex)
        {
            return;
        }

        // Kept so UpdateUnLockBtn can refresh this button's lock sprite when an unlock event
        // arrives.
        m_SelectBtn = btnItem;
        if (btnItem.bLock) //如果改套装未解锁
        {
            SetUnLockEquipSuitPanel();
            return;
        }

        // The request type follows the mode; both carry the clicked id as Index.
        if (m_QuickChangeType == EQuickChangeType.Type_Equip)
        {
            CG_QuickChangeEquip_Ask ask = new CG_QuickChangeEquip_Ask();
            ask.Index = id;
            NetworkSystem.Instance.SendMessage(ask);
        }
        else
        {
            CG_QuickChangeFavEquip_Ask ask = new CG_QuickChangeFavEquip_Ask();
            ask.Index = id;
            NetworkSystem.Instance.SendMessage(ask);
        }
    }

    void SetUnLockEquipSuitPanel()
    {
        // The callback fires the event with m_CurSelectId as it stands when the callback runs.
        UIManager.ShowUI(UIInfo.EquipQuickChangeUnlockItemPanel,
            (bSuccess, objs) =>
            {
                //抛出解锁事件
                CEventManager.Instance.FireEvent(EEventType.Event_ShowEquipQuickChangeItemUnlockTip, m_CurSelectId);
            });
    }
    
    /// <summary>
    /// 设置下拉面板
    /// </summary>
    void UpdateDropDownPanel()
    {
        // Only the index and label are refreshed; the button list built by InitSubPanel stays as
        // it is.
        m_CurEquipIndex = GetCurrentEquipIndex();
        SetMainLabel();
    }

    /// <summary>
    /// 解锁属性缩罗更新
    /// </summary>
    void UpdateUnLockBtn()
    {
        m_CurEquipIndex = GetCurrentEquipIndex();
        SetMainLabel();
        if (m_SelectBtn != null)
        {
            m_SelectBtn.SetLockSpState();
        }
    }

    void UpdateItemUnlockPanel()
    {
        // Replays a click on the first child whose child named Lock is active; if none is active,
        // nothing happens.
        for (int i = 0; i < m_GridTr.childCount; i++)
        {
            var lockObj = m_GridTr.GetChild(i).Find("Lock");
            if (lockObj != null && lockObj.gameObject.activeSelf)
            {
                SubBtnOnClick(lockObj.parent.gameObject);
                return;
            }
        }
    }
    
    #region 事件模块

    /// <summary>
    /// Stops the handlers from being registered twice, or unregistered without an earlier
    /// registration.
    /// </summary>
    private bool isRegisterEvent = false;

    public override void OnEnable()
    {
        if (isRegisterEvent)
        {
            return;
        }
        
        isRegisterEvent = true;
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateQuickChangeEquip, UpdateDropDownPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateUnlockQuickChangeEquip, UpdateUnLockBtn);
        // The favourite-switch event reuses UpdateUnLockBtn, so it also refreshes the remembered
        // button's lock sprite.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateQuickChangeFavEquip, UpdateUnLockBtn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateEquipQuickChangeItemUnlock, UpdateItemUnlockPanel);
    }

    public override void OnDisable()
    {
        if (!isRegisterEvent)
        {
            return;
        }
        
        isRegisterEvent = false;
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateQuickChangeEquip, UpdateDropDownPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateUnlockQuickChangeEquip, UpdateUnLockBtn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateQuickChangeFavEquip, UpdateUnLockBtn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateEquipQuickChangeItemUnlock, UpdateItemUnlockPanel);
    }

    public override void OnDestroy()
    {
        // Unregisters the handlers if the object is destroyed while enabled; the flag makes a
        // later second call do nothing.
        OnDisable();
    }

    #endregion
}
