/*
 * Drives the accessory screen for two categories, head frames and chat bubbles. It builds a
 * filtered, sorted list of table rows, previews the selected row on the player's portrait, and
 * offers activate, equip, unequip and level-up actions against the player's accessory data. Awake
 * wires the inspector objects and buttons, opens the head tab and registers the event handlers.
 * Tab clicks and the init event go through InitPeiShiPanel, which resets the filters, rebuilds the
 * list and picks a default row. Selection, filter and level-up events all end in SetSelectPeiShi
 * or UpdateBtnState, which share the current selection in m_Data. Throughout, a row's category is
 * its table Type divided by 100, compared with the integer value of EPeiShiType.
 */
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using System.Collections.Generic;
using Garrevex;

public class PeiShiUILogic : ComponentBase
{
    /// <summary>
    /// Tab currently shown. It is set only by InitPeiShiPanel, and the filter and default-selection
    /// code read it to rebuild the same category's list.
    /// </summary>
    private EPeiShiType m_Type;
    public EPeiShiType Type
    {
        get
        {
            return m_Type;
        }
    }

    /// <summary>
    /// Row currently selected and previewed. It stays null until the first SetSelectPeiShi, and
    /// every button handler and UpdateBtnState return early while it is null.
    /// </summary>
    private Tab_PeiShiCompoundBase m_Data;
    private UILabel m_LeftDesc;
    private UILabel m_RightDesc;
    private UISprite m_HeadPeiShi;
    private UISprite m_ChatPeiShi;
    private UILabel m_VipLabel;
    private UILabel m_PlayerName;
    private UILabel m_LevelLabel;
    private UISprite m_LevelBg;

    private UILabel m_BottmDesc;
    private UILabel m_BottomHelp;
    private GameObject m_LeftSiftPanel;
    private UILabel m_LeftSiftName;
    private GameObject m_LeftArrow;
    private UIScrollView m_LeftScrollView;
    private UIGrid m_LeftGrid;

    private GameObject m_RightSiftPanel;
    private UILabel m_RightSiftName;
    private GameObject m_RightArrow;
    private UIScrollView m_RightScrollView;
    private UIGrid m_RightGrid;

    private GameObject m_PeiShiSiftItemObj;
    private GameObject m_btnHeadFrameSelected;
    private GameObject m_btnBubbleSelected;


    private UIScrollView m_PeiShiScrollView;
    private UIGrid m_PeiShiGrid;
    private GameObject m_PeiShiItemObj;
    /// <summary>
    /// Node passed with m_PeiShiItemObj to NGUITools.HideChildren and GetChild for the accessory
    /// list rows. m_ItemRoot01 plays the same role for the attribute rows, so the two lists never
    /// share it.
    /// </summary>
    private GameObject itemRoot01;
    private UILabel m_NoDataLabel;

    private UISprite m_headIcon;
    private UIButton m_UnEquipBtn;
    private UIButton m_EquipBtn;
    private UIButton m_LvUpBtn;
    private UIButton m_ActivityBtn;

    private GameObject m_LvUpRedPoint;
    private GameObject m_ActiveRedPoint;

    private GameObject m_HeadTabRedPoint;
    private GameObject m_ChatTabRedPoint;
    private UIGrid m_AttrGrid;
    private GameObject m_AttrItem;
    private GameObject m_ItemRoot01;

    /// <summary>
    /// Left filter value: -1 means no filter, otherwise a Tab_PeiShiCompoundType id that IsCanShow
    /// compares with a row's full Type. The right filter holds a Quality value in the same way.
    /// </summary>
    private int m_LeftSfitParam = -1;
    private int m_RightSfitParam = -1;

    /// <summary>
    /// Vertical position of the scroll view after ResetPosition, used as the base when
    /// SetDefaultSelect scrolls to the selected row.
    /// </summary>
    private float m_PeiShiScrollPos;
    private float m_ScrollPosY;

    /// <summary>
    /// Binds widgets by their position in the inspector AttributeList, starting at index 1 of
    /// m_lstGameObj. Reordering that list in the prefab shifts every binding below it, and the
    /// button indices 0 to 9 map to handlers in the same way.
    /// </summary>
    private void InitInspector()
    {
        AttributeList vAttr = GetAttrList();
        List<GameObject> vObj = vAttr.m_lstGameObj;
        m_LeftDesc = vObj[1].GetComponent<UILabel>();
        m_RightDesc = vObj[2].GetComponent<UILabel>();
        m_HeadPeiShi = vObj[3].GetComponent<UISprite>();
        m_ChatPeiShi = vObj[4].GetComponent<UISprite>();
        m_VipLabel = vObj[5].GetComponent<UILabel>();
        m_PlayerName = vObj[6].GetComponent<UILabel>();
        m_LevelLabel = vObj[7].GetComponent<UILabel>();
        m_LevelBg = vObj[8].GetComponent<UISprite>();
        m_BottmDesc = vObj[9].GetComponent<UILabel>();
        m_BottomHelp = vObj[10].GetComponent<UILabel>();
        m_LeftSiftPanel = vObj[11];
        m_LeftSiftName = vObj[12].GetComponent<UILabel>();
        m_LeftArrow = vObj[13];
        m_LeftScrollView = vObj[14].GetComponent<UIScrollView>();
        m_LeftGrid = vObj[15].GetComponent<UIGrid>();
        m_RightSiftPanel = vObj[16];
        m_RightSiftName = vObj[17].GetComponent<UILabel>();
        m_RightArrow = vObj[18];
        m_RightScrollView = vObj[19].GetComponent<UIScrollView>();
        m_RightGrid = vObj[20].GetComponent<UIGrid>();
        m_PeiShiSiftItemObj = vObj[21];
        m_PeiShiScrollView = vObj[22].GetComponent<UIScrollView>();
        m_PeiShiGrid = vObj[23].GetComponent<UIGrid>();
        m_PeiShiItemObj = vObj[24];
        m_NoDataLabel = vObj[25].GetComponent<UILabel>();
        m_btnHeadFrameSelected = vObj[26];
        m_btnBubbleSelected = vObj[27];

        m_LvUpRedPoint = vObj[28];
        m_ActiveRedPoint = vObj[29];
        m_HeadTabRedPoint = vObj[30];
        m_ChatTabRedPoint = vObj[31];
        m_AttrGrid = vObj[32].GetComponent<UIGrid>();
        m_AttrItem = vObj[33];


        m_headIcon = vAttr.m_lstSprite[0];

        // The node is created only once, so a repeated call keeps the pool of rows already built
        // under it.
        if (itemRoot01 == null) {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        vAttr.m_lstUIButton[0].onClick.Add(new EventDelegate(DischargePeiShiBtnOnClick));
        vAttr.m_lstUIButton[1].onClick.Add(new EventDelegate(ChangePeiShiBtnOnClick));

        vAttr.m_lstUIButton[2].onClick.Add(new EventDelegate(ShowLeftSiftPanel));
        vAttr.m_lstUIButton[3].onClick.Add(new EventDelegate(ShowRightSiftPanel));
        vAttr.m_lstUIButton[4].onClick.Add(new EventDelegate(CloseLeftSiftPanel));
        vAttr.m_lstUIButton[5].onClick.Add(new EventDelegate(CloseRightSiftPanel));

        vAttr.m_lstUIButton[6].onClick.Add(new EventDelegate(OnHeadFrameClick));
        vAttr.m_lstUIButton[7].onClick.Add(new EventDelegate(OnBubbleClick));

        m_UnEquipBtn = vAttr.m_lstUIButton[0];
        m_EquipBtn = vAttr.m_lstUIButton[1];
        m_LvUpBtn = vAttr.m_lstUIButton[8];
        m_ActivityBtn = vAttr.m_lstUIButton[9];

        m_LvUpBtn.onClick.Add(new EventDelegate(LvUpBtnOnClick));
        m_ActivityBtn.onClick.Add(new EventDelegate(ActivityBtnOnClick));

        // Adds the shared title bar if it is missing and initialises it with the currency types
        // shown in the header.
        UICommonTitle tCommonTitle = this.CheckAndAddComp<UICommonTitle>(transform.Find("UICommonTitle9").gameObject);
        tCommonTitle.Init(427, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
    }
    /// <summary>
    /// The order matters. Widgets must be bound before InitPeiShiPanel writes to them, and the head
    /// tab is built before handlers are registered, so the panel opens on head frames.
    /// </summary>
    public override void Awake()
    {

        if (m_ItemRoot01 == null) {
            m_ItemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        InitInspector();
        InitPeiShiPanel(EPeiShiType.Type_Head);
        OnEnable();
    }
    /// <summary>
    /// Calls OnDisable so the manager drops every handler registered in OnEnable before the object
    /// goes away.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }
    /// <summary>
    /// The two change events are fired right after their handlers are registered, so each visible
    /// row refreshes its equipped marker at once instead of waiting for the next real change.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<EPeiShiType>(EEventType.Event_InitPeiShiPanel, InitPeiShiPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetSelectAllFalse, SetSelectAllFalse);
        CEventManager.Instance.RegisterEvent<Tab_PeiShiCompoundBase>(EEventType.Event_SetSelectPeiShi, SetSelectPeiShi);
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_OnPeiShiSiftUpdate, OnPeiShiSiftUpdate);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnPeiShiHeadChange, OnPeiShiHeadChange);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnPeiShiChatChange, OnPeiShiChatChange);
        CEventManager.Instance.FireEvent(EEventType.Event_OnPeiShiHeadChange, null);
        CEventManager.Instance.FireEvent(EEventType.Event_OnPeiShiChatChange, null);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OnPeiShiLvUpUpstae, UpdateBtnState);
    }
    /// <summary>
    /// Unregisters exactly the seven handlers that OnEnable adds, with the same event types and
    /// generic arguments.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<EPeiShiType>(EEventType.Event_InitPeiShiPanel, InitPeiShiPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetSelectAllFalse, SetSelectAllFalse);
        CEventManager.Instance.UnRegisterEvent<Tab_PeiShiCompoundBase>(EEventType.Event_SetSelectPeiShi, SetSelectPeiShi);
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_OnPeiShiSiftUpdate, OnPeiShiSiftUpdate);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnPeiShiHeadChange, OnPeiShiHeadChange);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnPeiShiChatChange, OnPeiShiChatChange);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OnPeiShiLvUpUpstae, UpdateBtnState);
    }
    /// <summary>
    /// 头像框配饰
    /// </summary>
    private void OnHeadFrameClick()
    {
        InitPeiShiPanel(EPeiShiType.Type_Head);
    }
    /// <summary>
    /// 聊天气泡配饰
    /// </summary>
    private void OnBubbleClick()
    {
        InitPeiShiPanel(EPeiShiType.Type_Chat);
    }

    /// <summary>
    /// Switches tabs. The selection markers follow eType; the header, help text and filters are
    /// reset before the list is rebuilt, so the rebuild sees no filter; a default row is then
    /// selected and the buttons follow it.
    /// </summary>
    private void InitPeiShiPanel(EPeiShiType eType)
    {
        m_Type = eType;
        m_btnHeadFrameSelected.SetActive(eType == EPeiShiType.Type_Head);
        m_btnBubbleSelected.SetActive(eType == EPeiShiType.Type_Chat);
        InitLeft(eType);
        InitBottom(eType);
        InitSiftInfo(eType);
        UpdateRightList(eType);
        SetDefaultSelect();
        UpdateBtnState();
    }

    /// <summary>
    /// Fills the header preview with the tab's description texts, the player's name, level, VIP
    /// badge and portrait, and the equipped head and chat accessories.
    /// </summary>
    private void InitLeft(EPeiShiType eType)
    {
        switch (eType)
        {
            case EPeiShiType.Type_Head:
                m_LeftDesc.text =StrDictionary.GetClientDictionaryString(8108);
                m_RightDesc.text = StrDictionary.GetClientDictionaryString(8109);
                break;
            case EPeiShiType.Type_Chat:
                m_LeftDesc.text =StrDictionary.GetClientDictionaryString(8123);
                m_RightDesc.text = StrDictionary.GetClientDictionaryString(8124);
                break;
        }
        m_PlayerName.text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName.ToString();
        // Levels above 350 use the second badge and show only the excess. For example, level 362
        // shows 12 on DianFengLvl_00, while level 350 shows 350 on DianFengLvl_01.
        int level = 350;
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level > level)
        {
            m_LevelLabel.text = (GameManager.gameManager.PlayerDataPool.AttrData.Level - level).ToString();
            m_LevelBg.spriteName = "DianFengLvl_00";
        }
        else
        {
            m_LevelLabel.text = GameManager.gameManager.PlayerDataPool.AttrData.Level.ToString();
            m_LevelBg.spriteName = "DianFengLvl_01";
        }
        if (GameManager.gameManager.PlayerDataPool.VipLvl == 0)
        {
            // A hidden VIP label is activated again below once the VIP level becomes non-zero,
            // as well as having its text set.
            m_VipLabel.gameObject.SetActive(false);
        }
        else
        {
            m_VipLabel.gameObject.SetActive(true);
            m_VipLabel.text = "V" + GameManager.gameManager.PlayerDataPool.VipLvl.ToString();
        }

        SetCurPlayerHeadIcon();
        int headId = GameManager.gameManager.PlayerDataPool.PeiShiData.CurHeadPeiShiID;
        int chatId = GameManager.gameManager.PlayerDataPool.PeiShiData.CurChatPeiShiID;
        SetPeiShiIcon(headId, chatId, eType);
    }
    /// <summary>
    /// 设置角色头像
    /// </summary>
    private void SetCurPlayerHeadIcon() {
        StringBuilder builder = new StringBuilder();
        builder.Append("touxiang_icon_");
        builder.Append(Singleton<ObjManager>.Instance.MainPlayer.MenPai / 10 * 10);
        builder.Append("_0");
        builder.Append(GameManager.gameManager.PlayerDataPool.AttrData.Sex);
        m_headIcon.spriteName = builder.ToString();
        builder.Clear();
    }


    /// <summary>
    /// Previews one category and keeps the other on the player's equipped one. In the head case
    /// nChatId is ignored and the chat sprite reads CurChatPeiShiID, and the chat case does the
    /// same for the head sprite.
    /// </summary>
    private void SetPeiShiIcon(int nHeadId, int nChatId, EPeiShiType eType)
    {
        switch (eType)
        {
            case EPeiShiType.Type_Head:
                PeiShiDatacs.SetPeiShi_Head(m_HeadPeiShi, nHeadId);
                PeiShiDatacs.SetPeiShi_Chat(m_ChatPeiShi, GameManager.gameManager.PlayerDataPool.PeiShiData.CurChatPeiShiID,true);
                break;
            case EPeiShiType.Type_Chat:
                PeiShiDatacs.SetPeiShi_Chat(m_ChatPeiShi, nChatId, true);
                PeiShiDatacs.SetPeiShi_Head(m_HeadPeiShi, GameManager.gameManager.PlayerDataPool.PeiShiData.CurHeadPeiShiID);
                break;
        }
    }

    /// <summary>
    /// Handler for Event_SetSelectPeiShi and the end of SetDefaultSelect. It stores the row,
    /// previews it in its own category, shows its description and refreshes the buttons.
    /// </summary>
    private void SetSelectPeiShi(Tab_PeiShiCompoundBase vData)
    {
        m_Data = vData;
        // The category is the hundreds part of Type; for example, Type 105 gives 1, the head case.
        // Any other result skips the preview but still updates the text and buttons.
        int type = vData.Type / 100;
        switch (type)
        {
            case 1:
                SetPeiShiIcon(vData.ID, GameManager.gameManager.PlayerDataPool.PeiShiData.CurChatPeiShiID, (EPeiShiType)type);
                break;
            case 2:
                SetPeiShiIcon(GameManager.gameManager.PlayerDataPool.PeiShiData.CurHeadPeiShiID, vData.ID, (EPeiShiType)type);
                break;
        }
        m_BottmDesc.text = StrDictionary.GetClientDictionaryString(vData.StrID);
        UpdateBtnState();
      
    }


    /// <summary>
    /// Rebuilds both filter dropdowns for the tab. The right grid is filled only when the tab has
    /// at least one compound type, so an empty category leaves both grids empty.
    /// </summary>
    private void InitSiftInfo(EPeiShiType eType)
    {
        List<Tab_PeiShiCompoundType> listType = null;
        switch (eType)
        {
            case EPeiShiType.Type_Head:
                listType = GetHeadType();
                break;
            case EPeiShiType.Type_Chat:
                listType = GetChatType();
                break;
        }

        // Both filter grids are rebuilt on every tab switch and the stored filter values reset with
        // their labels, so an old category filter cannot empty the other tab's list.
        NGUITools.DestroyChildren(m_LeftGrid.transform);
        NGUITools.DestroyChildren(m_RightGrid.transform);
        if (listType != null && listType.Count > 0)
        {
            // Entry 0 of the left list is built with null data and index 0, ahead of the real
            // types at indices 1 and up.
            GameObject tObj = NGUITools.AddChild(m_LeftGrid.gameObject, m_PeiShiSiftItemObj);
            PeiShiSiftItem tItem = this.CheckAndAddComp<PeiShiSiftItem>(tObj);
            tItem.InitItem(0, 0, null);
            for (int i = 0; i < listType.Count; i++)
            {
                GameObject tItemObj = NGUITools.AddChild(m_LeftGrid.gameObject, m_PeiShiSiftItemObj);
                PeiShiSiftItem tItem01 = this.CheckAndAddComp<PeiShiSiftItem>(tItemObj);
                tItem01.InitItem(0, i + 1, listType[i]);
            }
            m_LeftGrid.Reposition();
            m_LeftScrollView.ResetPosition();

            // The right list always holds six entries, built with indices 0 to 5 and no data;
            // SetRightName maps those indices to labels.
            for (int i = 0; i < 6; i++)
            {
                GameObject tItemObj = NGUITools.AddChild(m_RightGrid.gameObject, m_PeiShiSiftItemObj);
                PeiShiSiftItem tItem02 = this.CheckAndAddComp<PeiShiSiftItem>(tItemObj);
                tItem02.InitItem(1, i, null);
            }
            m_RightGrid.Reposition();
            m_RightScrollView.ResetPosition();
        }
        m_LeftSiftName.text = StrDictionary.GetClientDictionaryString(8118);
        m_RightSiftName.text = StrDictionary.GetClientDictionaryString(8112);
        m_LeftSfitParam = -1;
        m_RightSfitParam = -1;
        // Zero rotation is the closed state of the arrow; the Show methods turn it by 180 degrees.
        m_LeftArrow.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
        m_RightArrow.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
    }

    /// <summary>
    /// Collects the compound types whose ID falls in the 100s (ID / 100 equals 1) and sorts them by
    /// ascending ID, so the left filter lists them in ID order. GetChatType does the same for the
    /// 200s.
    /// </summary>
    private List<Tab_PeiShiCompoundType> GetHeadType()
    {
        List<Tab_PeiShiCompoundType> vList = new List<Tab_PeiShiCompoundType>();
        List<Tab_PeiShiCompoundType> vCompoundList = DataInstance<Tab_PeiShiCompoundType>.Instance.ListData;
        for (int i = 0; i < vCompoundList.Count; i++)
        {
            Tab_PeiShiCompoundType tType = vCompoundList[i];
            if (tType.ID / 100 == 1)
            {
                vList.Add(tType);
            }
        }
        vList.Sort((left, right) => left.ID - right.ID);
        return vList;
    }

    private List<Tab_PeiShiCompoundType> GetChatType()
    {
        List<Tab_PeiShiCompoundType> vList = new List<Tab_PeiShiCompoundType>();
        List<Tab_PeiShiCompoundType> vCompoundList = DataInstance<Tab_PeiShiCompoundType>.Instance.ListData;
        for (int i = 0; i < vCompoundList.Count; i++)
        {
            Tab_PeiShiCompoundType tType = vCompoundList[i];
            if (tType.ID / 100 == 2)
            {
                vList.Add(tType);
            }
        }
        vList.Sort((left, right) => left.ID - right.ID);
        return vList;
    }

    /// <summary>
    /// Opens the left dropdown and flips its arrow. The matching Close method undoes both, and the
    /// right pair works the same way.
    /// </summary>
    public void ShowLeftSiftPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1F);
        m_LeftSiftPanel.SetActive(true);
        m_LeftArrow.transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
    }

    public void CloseLeftSiftPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1F);
        m_LeftSiftPanel.SetActive(false);
        m_LeftArrow.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
    }

    public void ShowRightSiftPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1F);
        m_RightSiftPanel.SetActive(true);
        m_RightArrow.transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
    }

    public void CloseRightSiftPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1F);
        m_RightSiftPanel.SetActive(false);
        m_RightArrow.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
    }

    /// <summary>
    /// -1 restores the default caption. Any other value is looked up as a compound type id, and an
    /// id with no table row leaves the caption unchanged.
    /// </summary>
    private void SetLeftName(int nParam)
    {
        if (nParam == -1)
        {
            m_LeftSiftName.text = StrDictionary.GetClientDictionaryString(8118);
        }
        else
        {
            Tab_PeiShiCompoundType tTable = DataInstance<Tab_PeiShiCompoundType>.Instance.GetDataById(nParam);
            if (tTable != null)
            {
                m_LeftSiftName.text = tTable.Name;
            }
        }
    }

    /// <summary>
    /// Maps a right filter index to its caption; -1 restores the default caption. Index 1 and
    /// values outside 0 to 5 leave the current caption unchanged.
    /// </summary>
    private void SetRightName(int nParam)
    {
        if (nParam == -1)
        {
            m_RightSiftName.text = StrDictionary.GetClientDictionaryString(8112);
            return;
        }
        switch (nParam)
        {
            case 0:
                m_RightSiftName.text = StrDictionary.GetClientDictionaryString(8117);
                break;
            case 1:
                break;
            case 2:
                m_RightSiftName.text = StrDictionary.GetClientDictionaryString(8116);
                break;
            case 3:
                m_RightSiftName.text = StrDictionary.GetClientDictionaryString(8115);
                break;
            case 4:
                m_RightSiftName.text = StrDictionary.GetClientDictionaryString(8114);
                break;
            case 5:
                m_RightSiftName.text = StrDictionary.GetClientDictionaryString(8113);
                break;
        }
    }

    /// <summary>
    /// Handler for Event_OnPeiShiSiftUpdate. nType 0 sets the left filter and any other value the
    /// right one; both dropdowns close first, then the current tab's list is rebuilt and a default
    /// row reselected under the new filters.
    /// </summary>
    private void OnPeiShiSiftUpdate(int nType, int nParam)
    {
        this.CloseLeftSiftPanel();
        this.CloseRightSiftPanel();
        if (nType == 0)
        {
            SetLeftName(nParam);
            m_LeftSfitParam = nParam;
        }
        else
        {
            SetRightName(nParam);
            m_RightSfitParam = nParam;
        }
        UpdatePeiShiList(m_Type);
        SetDefaultSelect();
    }

    /// <summary>
    /// A row passes only if it matches every active filter; a null row always passes. For example,
    /// with the left filter at -1 and the right at 3, only rows with Quality 3 are shown; with the
    /// left at 105 as well, a row also needs Type 105.
    /// </summary>
    private bool IsCanShow(Tab_PeiShiCompoundBase vData)
    {
        bool isCanShow = true;
        if (vData != null)
        {
            if (m_LeftSfitParam == -1)
            {
                if (m_RightSfitParam != -1)
                {
                    if (vData.Quality != m_RightSfitParam)
                    {
                        isCanShow = false;
                    }
                }
            }
            else
            {
                if (vData.Type != m_LeftSfitParam)
                {
                    isCanShow = false;
                }
                if (m_RightSfitParam != -1)
                {
                    if (vData.Quality != m_RightSfitParam)
                    {
                        isCanShow = false;
                    }
                }
            }
        }
        return isCanShow;
    }


    /// <summary>
    /// Asks every row in the list to refresh its equipped marker. OnPeiShiChatChange below does the
    /// same for the chat change event.
    /// </summary>
    private void OnPeiShiHeadChange()
    {
        for (int i = 0; i < m_PeiShiGrid.transform.childCount; i++)
        {
            PeiShiItem tItem = this.CheckAndAddComp<PeiShiItem>(m_PeiShiGrid.GetChild(i).gameObject);
            tItem.UpdateEquiped();
        }
    }
    private void OnPeiShiChatChange()
    {
        for (int i = 0; i < m_PeiShiGrid.transform.childCount; i++)
        {
            PeiShiItem tItem = this.CheckAndAddComp<PeiShiItem>(m_PeiShiGrid.GetChild(i).gameObject);
            tItem.UpdateEquiped();
        }
    }

    /// <summary>
    /// Clears the selected look on every row, so the row picked next is the only one marked.
    /// </summary>
    private void SetSelectAllFalse()
    {
        for (int i = 0; i < m_PeiShiGrid.transform.childCount; i++)
        {
            PeiShiItem tItem = this.CheckAndAddComp<PeiShiItem>(m_PeiShiGrid.GetChild(i).gameObject);
            tItem.SetSelectFalse();
        }
    }

    /// <summary>
    /// Picks a row in three steps: the id from GetSortCanID, then the equipped accessory, then the
    /// category's first row. The row is clicked, previewed, and the list is scrolled towards it.
    /// </summary>
    private void SetDefaultSelect()
    {
        if (m_PeiShiGrid.transform.childCount > 0)
        {
            Tab_PeiShiCompoundBase tTab = GameManager.gameManager.PlayerDataPool.PeiShiData.GetSortCanID(Type);
            tTab = tTab == null ? GetActivePeiShiTab(Type) : tTab;
            tTab = tTab == null ? GameManager.gameManager.PlayerDataPool.PeiShiData.GetFirstTab(Type) : tTab;

            // Without a filter, the row index comes from the table Sort value, counted from 1; for
            // example, Sort 3 selects row index 2. This assumes the grid rows follow Sort order,
            // as UpdatePeiShiList builds them.
            int idx = tTab.Sort - 1;
            // A sift filter leaves only some rows in the grid, so the row is found by its data;
            // when the chosen item is filtered out, the first row is selected instead.
            if (m_LeftSfitParam != -1 || m_RightSfitParam != -1)
            {
                idx = 0;
                for (int i = 0; i < m_PeiShiGrid.transform.childCount; i++)
                {
                    if (this.CheckAndAddComp<PeiShiItem>(m_PeiShiGrid.transform.GetChild(i).gameObject).Data == tTab)
                    {
                        idx = i;
                        break;
                    }
                }
                // When the search finds no match, the selection becomes the data of row 0, so the
                // preview matches the highlighted row.
                tTab = this.CheckAndAddComp<PeiShiItem>(m_PeiShiGrid.transform.GetChild(idx).gameObject).Data;
            }

            PeiShiItem tItem = this.CheckAndAddComp<PeiShiItem>(m_PeiShiGrid.transform.GetChild(idx).gameObject);
            tItem.ItemBtnOnClick();
            if (tTab != null)
            {
                SetSelectPeiShi(tTab);
            }
            else
            {
                SetSelectPeiShi(tItem.Data);
            }
            m_PeiShiGrid.Reposition();
            m_PeiShiScrollView.ResetPosition();
            m_PeiShiScrollPos = m_PeiShiScrollView.transform.localPosition.y;
            // The target is the row's offset plus the base position, capped at 3151. For example,
            // idx 4 with a cell height of 100 and base 0 gives 400; idx 40 would give 4000 and is
            // held at 3151.
            m_ScrollPosY = idx * m_PeiShiGrid.cellHeight + m_PeiShiScrollPos;
            m_ScrollPosY = m_ScrollPosY >= 3151f ? 3151f : m_ScrollPosY;
            Vector3 vTargetPos = new Vector3(m_PeiShiScrollView.transform.localPosition.x, m_ScrollPosY, m_PeiShiScrollView.transform.localPosition.z);
            // SpringPanel animates the scroll view towards the target instead of jumping to it.
            SpringPanel.Begin(m_PeiShiScrollView.gameObject, vTargetPos, 10f);
        }
    }

    private void UpdateRightList(EPeiShiType eType)
    {
        UpdatePeiShiList(eType);
    }

    /// <summary>
    /// Rebuilds the list for one category. The rows are hidden first, then the table is sorted by
    /// ascending Sort and each row of the category that passes the filters takes a row object from
    /// the pool and is shown.
    /// </summary>
    private void UpdatePeiShiList(EPeiShiType eType)
    {
        NGUITools.HideChildren(m_PeiShiGrid, itemRoot01);
        List<Tab_PeiShiCompoundBase> listPeiShi = DataInstance<Tab_PeiShiCompoundBase>.Instance.ListData;
        // This sorts the table's own ListData in place, so other code that reads it afterwards
        // sees it in Sort order.
        listPeiShi.Sort((x, y) => x.Sort - y.Sort);
        NGUITools.HideChildren(m_PeiShiGrid, itemRoot01);
        for (int i = 0; i < listPeiShi.Count; i++)
        {
            if ((listPeiShi[i].Type / 100) == (int)eType && IsCanShow(listPeiShi[i]))
            {
                GameObject tObj = NGUITools.GetChild(m_PeiShiGrid.gameObject, itemRoot01, m_PeiShiItemObj);
                tObj.SetActive(true);
                PeiShiItem tItem = this.CheckAndAddComp<PeiShiItem>(tObj);
                tItem.InitItem(listPeiShi[i], true);
            }
        }
        m_PeiShiGrid.Reposition();
        m_PeiShiScrollView.ResetPosition();
    }

    /// <summary>
    /// Lays out the rows in three blocks: the equipped accessory first, then the owned ones, then
    /// the unowned ones, which get false as InitItem's second argument. The no-data label shows
    /// only when the grid has no children.
    /// </summary>
    private void UpdatePeiShiList(Tab_PeiShiCompoundBase vEquiped, List<Tab_PeiShiCompoundBase> vActiveList, List<Tab_PeiShiCompoundBase> vNoActiveList, EPeiShiType eType)
    {
        if (vEquiped != null)
        {
            GameObject tObj = NGUITools.GetChild(m_PeiShiGrid.gameObject, itemRoot01, m_PeiShiItemObj);
            PeiShiItem tItem = this.CheckAndAddComp<PeiShiItem>(tObj);
            tItem.InitItem(vEquiped, true);
        }
        if (vActiveList.Count > 0)
        {
            for (int i = 0; i < vActiveList.Count; i++)
            {
                GameObject tObj = NGUITools.GetChild(m_PeiShiGrid.gameObject, itemRoot01, m_PeiShiItemObj);
                tObj.SetActive(true);
                PeiShiItem tItem = this.CheckAndAddComp<PeiShiItem>(tObj);
                tItem.InitItem(vActiveList[i], true);
            }
        }
        if (vNoActiveList.Count > 0)
        {
            for (int i = 0; i < vNoActiveList.Count; i++)
            {
                GameObject tObj = NGUITools.GetChild(m_PeiShiGrid.gameObject, itemRoot01, m_PeiShiItemObj);
                tObj.SetActive(true);
                PeiShiItem tItem = this.CheckAndAddComp<PeiShiItem>(tObj);
                tItem.InitItem(vNoActiveList[i], false);
            }
        }
        if (m_PeiShiGrid.transform.childCount > 0)
        {
            m_PeiShiGrid.Reposition();
            m_PeiShiScrollView.ResetPosition();
            m_NoDataLabel.gameObject.SetActive(false);
        }
        else
        {
            m_NoDataLabel.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Returns the category's table rows that appear in their compound type's CompoundIDList,
    /// skipping -1 entries, and that are not in vActiveList, sorted by Sort. A row whose Type has
    /// no compound type row is left out.
    /// </summary>
    private List<Tab_PeiShiCompoundBase> GetNoActiveList(EPeiShiType eType, List<Tab_PeiShiCompoundBase> vActiveList)
    {
        List<Tab_PeiShiCompoundBase> vList = new List<Tab_PeiShiCompoundBase>();
        List<Tab_PeiShiCompoundBase> vPeiShiList = DataInstance<Tab_PeiShiCompoundBase>.Instance.ListData;
        for (int i = 0; i < vPeiShiList.Count; i++)
        {
            Tab_PeiShiCompoundBase tBase = vPeiShiList[i];
            if (tBase.Type / 100 == (int)eType)
            {
                Tab_PeiShiCompoundType tType = DataInstance<Tab_PeiShiCompoundType>.Instance.GetDataById(tBase.Type);
                if (tType != null)
                {
                    bool isExist = false;
                    for (int j = 0; j < tType.CompoundIDList.Count; j++)
                    {
                        int tID = tType.CompoundIDList[j];
                        if (tID != -1)
                        {
                            if (tBase.ID == tID)
                            {
                                isExist = true;
                                break;
                            }
                        }
                    }
                    if (isExist)
                    {
                        bool tNoActive = true;
                        for (int j = 0; j < vActiveList.Count; j++)
                        {
                            if (vActiveList[j].ID == tBase.ID)
                            {
                                tNoActive = false;
                                break;
                            }
                        }
                        if (tNoActive)
                        {
                            vList.Add(tBase);
                        }
                    }
                }
            }
        }
        if (vList.Count > 0)
        {
            vList.Sort((x, y) => PeiShiCompare(x, y));
        }
        return vList;
    }

    /// <summary>
    /// Maps the player's owned units of this category to table rows, drops unknown ids and the
    /// equipped row, and sorts by Sort. A null vEquiped keeps every owned row.
    /// </summary>
    private List<Tab_PeiShiCompoundBase> GetActiveList(EPeiShiType eType, Tab_PeiShiCompoundBase vEquiped)
    {
        List<Tab_PeiShiCompoundBase> vList = new List<Tab_PeiShiCompoundBase>();
        List<WELTATROPeiShiUnitData> vActivePeiShi = null;
        switch (eType)
        {
            case EPeiShiType.Type_Head:
                vActivePeiShi = GameManager.gameManager.PlayerDataPool.PeiShiData.GetHeadList();
                break;
            case EPeiShiType.Type_Chat:
                vActivePeiShi = GameManager.gameManager.PlayerDataPool.PeiShiData.GetChatList();
                break;
        }
        if (vActivePeiShi != null && vActivePeiShi.Count > 0)
        {
            for (int i = 0; i < vActivePeiShi.Count; i++)
            {
                Tab_PeiShiCompoundBase tData = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(vActivePeiShi[i].Id);
                if (tData != null)
                {
                    if (vEquiped == null || tData.ID != vEquiped.ID)
                    {
                        vList.Add(tData);
                    }
                }
            }
            vList.Sort((x, y) => PeiShiCompare(x, y));
        }
        // Clears the list returned by GetHeadList or GetChatList after its ids have been copied
        // into vList.
        vActivePeiShi.Clear();
        return vList;
    }

    /// <summary>
    /// Returns the table row of the equipped accessory for the category, or null if the id has no
    /// row. A category outside head and chat looks up -1.
    /// </summary>
    private Tab_PeiShiCompoundBase GetActivePeiShiTab(EPeiShiType eType)
    {
        int tId = -1;
        switch (eType)
        {
            case EPeiShiType.Type_Head:
                tId = GameManager.gameManager.PlayerDataPool.PeiShiData.CurHeadPeiShiID;
                break;
            case EPeiShiType.Type_Chat:
                tId = GameManager.gameManager.PlayerDataPool.PeiShiData.CurChatPeiShiID;
                break;
        }
        Tab_PeiShiCompoundBase tBase = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(tId);
        if (tBase != null)
        {
            return tBase;
        }
        return null;
    }

    /// <summary>
    /// Ascending order by the table Sort value; used by both list builders.
    /// </summary>
    public int PeiShiCompare(Tab_PeiShiCompoundBase x, Tab_PeiShiCompoundBase y)
    {
        return x.Sort - y.Sort;
    }

    /// <summary>
    /// Rebuilds the buttons from scratch for m_Data. Everything is hidden first; an unowned row
    /// then shows only Activate, and an owned one shows Unequip or Equip, depending on whether it
    /// is equipped, plus Level Up. Because the dots are cleared here, UpdateRedPoint and
    /// UpdateTabRedPoint only ever switch them on.
    /// </summary>
    private void UpdateBtnState()
    {
        if (m_Data == null)
        {
            return;
        }

        m_HeadTabRedPoint.gameObject.SetActive(false);
        m_ChatTabRedPoint.gameObject.SetActive(false);
        m_ActiveRedPoint.gameObject.SetActive(false);
        m_LvUpRedPoint.gameObject.SetActive(false);

        m_UnEquipBtn.gameObject.SetActive(false);
        m_EquipBtn.gameObject.SetActive(false);
        m_LvUpBtn.gameObject.SetActive(false);
        m_ActivityBtn.gameObject.SetActive(false);
 

        if (!GameManager.gameManager.PlayerDataPool.PeiShiData.IsContains(m_Data.ID))
        {
            m_ActivityBtn.gameObject.SetActive(true);
        }
        else
        {
            if (GameManager.gameManager.PlayerDataPool.PeiShiData.CurrentHasEquip(m_Data.ID))
            {
                m_UnEquipBtn.gameObject.SetActive(true);
            }
            else
            {
                m_EquipBtn.gameObject.SetActive(true);
            }
            m_LvUpBtn.gameObject.SetActive(true);
        }

        // Level 999 or more hides Level Up, even for an owned row.
        if (GameManager.gameManager.PlayerDataPool.PeiShiData.GetPeiShiLevel(m_Data.ID) >= 999)
        {
            m_LvUpBtn.gameObject.SetActive(false);
        }

        UpdateRedPoint();
        UpdateAttr();

    }
    /// <summary>
    /// The dots stay off when the row's required item exists and the player's level is below its
    /// MinLevelRequire. The tab dots are then skipped as well, so they stay as UpdateBtnState
    /// cleared them.
    /// </summary>
    private void UpdateRedPoint()
    {
        if (m_Data == null)
        {
            return;
        }
        Tab_CommonItem tItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_Data.LimitValue);
        if (tItem != null && GameManager.gameManager.PlayerDataPool.AttrData.Level < tItem.MinLevelRequire)
        {
            return;
        }
        // When the level-up check passes, the Activate dot lights only for unowned rows, while the
        // Level Up dot lights in both cases.
        if (GameManager.gameManager.PlayerDataPool.PeiShiData.PeiShiCanLvUp(m_Data.ID))
        {
            if (!GameManager.gameManager.PlayerDataPool.PeiShiData.IsContains(m_Data.ID))
            {
                m_ActiveRedPoint.gameObject.SetActive(true);
            }
            m_LvUpRedPoint.gameObject.SetActive(true);
        }
        UpdateTabRedPoint();
    }
    /// <summary>
    /// Lights a tab dot when the backpack holds at least one of the required item for any row of
    /// that category, across all rows, not just the current tab.
    /// </summary>
    private void UpdateTabRedPoint()
    {
        int nNeedCount = 0;
        var vAllItemes = DataInstance<Tab_PeiShiCompoundBase>.Instance.ListData;
        // The scan stops once both tab dots are lit. An item with a count of zero never turns off
        // a dot that an earlier item set.
        for (int i = 0; i < vAllItemes.Count; i++)
        {
            var tItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vAllItemes[i].LimitValue);
            if (tItem != null)
            {
                nNeedCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tItem.Id);
                switch ((EPeiShiType)(vAllItemes[i].Type / 100))
                {
                    case EPeiShiType.Type_Head:
                        m_HeadTabRedPoint.gameObject.SetActive(m_HeadTabRedPoint.activeSelf || nNeedCount > 0);
                        break;
                    case EPeiShiType.Type_Chat:
                        m_ChatTabRedPoint.gameObject.SetActive(m_ChatTabRedPoint.activeSelf || nNeedCount > 0);
                        break;
                }
                if (m_HeadTabRedPoint.activeSelf && m_ChatTabRedPoint.activeSelf)
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Lists the selected row's attributes scaled by its level. An unowned row, with level 0 or
    /// less, is shown at level 1.
    /// </summary>
    private void UpdateAttr()
    {

        if (m_Data == null)
        {
            return;
        }
        int nLevel = GameManager.gameManager.PlayerDataPool.PeiShiData.GetPeiShiLevel(m_Data.ID);
        if (nLevel <= 0)
        {
            nLevel = 1;
        }

        NGUITools.HideChildren(m_AttrGrid, m_ItemRoot01);

        for (int i = 0; i < m_Data.AttrIdList.Count; i++)
        {
            // Negative ids and id 500 get no row. AttrValueList is read at the same index as
            // AttrIdList, so the two lists must stay the same length.
            if (m_Data.AttrIdList[i] >= 0 && m_Data.AttrIdList[i] != 500)
            {
                GameObject tObj = NGUITools.GetChild(m_AttrGrid.gameObject, m_ItemRoot01, m_AttrItem);
                Transform tNameTrans = tObj.transform.Find("Name");
                if (tNameTrans != null)
                {
                    tNameTrans.GetComponent<UILabel>().text = UIManager.GetAttrNameById(m_Data.AttrIdList[i]);
                }
                tNameTrans = tObj.transform.Find("Count");
                if (tNameTrans != null)
                {
                    // The value is multiplied by the level before formatting. For example, a base
                    // value of 20 at level 3 shows as +60, in the format chosen for that property
                    // type.
                    tNameTrans.GetComponent<UILabel>().text = "+" + UIManager.GetAttrValueTxt(m_Data.AttrValueList[i] * nLevel, (EPropertyType)m_Data.AttrIdList[i]);
                }
            }
        }
        m_AttrGrid.Reposition();
    }

    /// <summary>
    /// Sets the help text for the tab and the text of the empty-list label.
    /// </summary>
    private void InitBottom(EPeiShiType eType)
    {
        switch (eType)
        {
            case EPeiShiType.Type_Head:
                m_BottomHelp.text = StrDictionary.GetClientDictionaryString(8110);
                break;
            case EPeiShiType.Type_Chat:
                m_BottomHelp.text = StrDictionary.GetClientDictionaryString(8111);
                break;
        }
        m_NoDataLabel.text = StrDictionary.GetClientDictionaryString(8121);
    }

    /// <summary>
    /// Equips the selected row. A row that is already equipped shows tip 8107 and an unowned one
    /// tip 8119; otherwise the data layer receives the change. A category other than 1 or 2 skips
    /// the equipped check.
    /// </summary>
    public void ChangePeiShiBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1F);
        if (m_Data == null) {
            return;
        }
        bool isCurrent = false;
        switch (m_Data.Type / 100)
        {
            case 1:
                if (GameManager.gameManager.PlayerDataPool.PeiShiData.CurHeadPeiShiID == m_Data.ID)
                {
                    isCurrent = true;
                }
                break;
            case 2:
                if (GameManager.gameManager.PlayerDataPool.PeiShiData.CurChatPeiShiID == m_Data.ID)
                {
                    isCurrent = true;
                }
                break;
        }
        if (isCurrent)
        {
            MessageTipManager.ShowTips(8107);
            return;
        }
        if (!GameManager.gameManager.PlayerDataPool.PeiShiData.IsContains(m_Data.ID))
        {
            MessageTipManager.ShowTips(8119);
            return;
        }
        GameManager.gameManager.PlayerDataPool.PeiShiData.ChangePeiShiUnit(m_Data.ID);
    }

    /// <summary>
    /// Unequips the selected row. An unowned row shows tip 8120. The flag below is set when the row
    /// is not the equipped one in its category, and then tip 8122 is shown instead of sending the
    /// request.
    /// </summary>
    public void DischargePeiShiBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1F);
        if (m_Data == null) {
            return;
        }
        if (!GameManager.gameManager.PlayerDataPool.PeiShiData.IsContains(m_Data.ID))
        {
            MessageTipManager.ShowTips(8120);
            return;
        }
        bool isCurrent = false;
        switch (m_Data.Type / 100)
        {
            case 1:
                if (m_Data.ID != GameManager.gameManager.PlayerDataPool.PeiShiData.CurHeadPeiShiID)
                {
                    isCurrent = true;
                }
                break;
            case 2:
                if (m_Data.ID != GameManager.gameManager.PlayerDataPool.PeiShiData.CurChatPeiShiID)
                {
                    isCurrent = true;
                }
                break;
        }
        if (isCurrent)
        {
            MessageTipManager.ShowTips(8122);
            return;
        }
        GameManager.gameManager.PlayerDataPool.PeiShiData.DischargePeiShiUnit(m_Data.ID);
    }
    /// <summary>
    /// Activates the selected row. It needs the level-up check to pass and the row to be unowned;
    /// each failure shows a literal tip, and a non-positive item guid stops silently before
    /// AddNewPeiShiUnit.
    /// </summary>
    private void ActivityBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1F);
        if (m_Data == null)
        {
            return;
        }
        if (!GameManager.gameManager.PlayerDataPool.PeiShiData.PeiShiCanLvUp(m_Data.ID))
        {
            MessageTipManager.ShowTips("道具不足");
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.PeiShiData.IsContains(m_Data.ID))
        {
            MessageTipManager.ShowTips("已经激活");
            return;
        }
        long nGuid = GameManager.gameManager.PlayerDataPool.PeiShiData.GetPeiShiItemGuidById(m_Data.ID);
        if (nGuid <= 0)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.PeiShiData.AddNewPeiShiUnit(m_Data.ID, nGuid);
    }
    /// <summary>
    /// Levels up the selected row with the same checks as activation, except that the row must
    /// already be owned. A non-positive guid stops silently before PeiShiLvUp.
    /// </summary>
    private void LvUpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1F);
        if (m_Data == null)
        {
            return;
        }
        if (!GameManager.gameManager.PlayerDataPool.PeiShiData.PeiShiCanLvUp(m_Data.ID))
        {
            MessageTipManager.ShowTips("道具不足");
            return;
        }
        if (!GameManager.gameManager.PlayerDataPool.PeiShiData.IsContains(m_Data.ID))
        {
            Debug.Log("===配饰还未激活===");
            MessageTipManager.ShowTips(8120);
            return;
        }
        long nGuid = GameManager.gameManager.PlayerDataPool.PeiShiData.GetPeiShiItemGuidById(m_Data.ID);
        if (nGuid <= 0)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.PeiShiData.PeiShiLvUp(m_Data.ID, nGuid);
    }
}
