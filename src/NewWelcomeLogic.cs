/*
 * Builds a welcome reward window from two data tables: a scrolling top row of level gifts from
 * Tab_OpenScreenLevel, and up to three grids of gift icons from Tab_OpenScreenReward. Claim state
 * comes from bits of the EMD_NewLevelUpReward mission value. The window's claim button and the
 * grids' Sign markers follow bit 0, while each TopItem follows the bit at its own row ID. Claim
 * buttons send CG_CombatUpGetReward_Ask, and the window and each TopItem redraw whenever
 * Event_NewWelcomeGetBtnUpdate fires. Awake must create the list and nodes, read the inspector
 * slots, and build the grids before UpdateBtnState toggles their markers.
 */
using System.Collections.Generic;
using UnityEngine;
using Games.Item;
using Garrevex;
public class NewWelcomeLogic : ComponentBase
{
    private UIScrollView m_TScroll;
    private UIGrid m_TGrid;
    private GameObject m_TItem;
    private UIGrid m_Grid1;
    private UIGrid m_Grid2;
    private UIGrid m_Grid3;
    private GameObject m_ItemObj;
    private UIButton m_GetBtn;
    private UIButton m_CloseBtn;
    private GameObject m_HasGotObj;
    /// <summary>
    /// Holds the same three grid components as m_Grid1 to m_Grid3, in that order, so reward row i
    /// can be looked up by index.
    /// </summary>
    private List<UIGrid> m_gridList;

    /// <summary>
    /// Extra child nodes under this object, passed to the NGUITools child helpers: the top list
    /// uses itemRoot01 and the reward grids use itemRoot02, so the two lists never share a node.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;
    public override void Awake()
    {
        // The null checks keep a repeated Awake from creating further nodes.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        if (itemRoot02 == null)
        {
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        }
        // Must exist before InitInspector, which fills it.
        m_gridList = new List<UIGrid>();
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
        InitInspector();
        InitRight();
        InitTopList();
        // Runs after the grids are built, so their Sign children already exist to be toggled.
        UpdateBtnState();
        // Subscribes to the refresh event; OnDestroy removes the subscription through OnDisable.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_NewWelcomeGetBtnUpdate, UpdateBtnState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_NewWelcomeGetBtnUpdate, UpdateBtnState);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void InitInspector()
    {
        AttributeList attr = GetAttrList();
        // Slots 0 to 9 of the inspector list must be filled in this order; slots 3 to 5 are the
        // three reward grids and are read again by the loop below.
        m_TScroll = attr.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_TGrid = attr.m_lstGameObj[1].GetComponent<UIGrid>();
        m_TItem = attr.m_lstGameObj[2];
        m_Grid1 = attr.m_lstGameObj[3].GetComponent<UIGrid>();
        m_Grid2 = attr.m_lstGameObj[4].GetComponent<UIGrid>();
        m_Grid3 = attr.m_lstGameObj[5].GetComponent<UIGrid>();
        m_ItemObj = attr.m_lstGameObj[6];
        m_GetBtn = attr.m_lstGameObj[7].GetComponent<UIButton>();
        m_CloseBtn = attr.m_lstGameObj[8].GetComponent<UIButton>();
        m_HasGotObj = attr.m_lstGameObj[9];
        for (int i = 0; i < 3; i++)
        {
            m_gridList.Add(attr.m_lstGameObj[3 + i].GetComponent<UIGrid>());
        }
        m_GetBtn.onClick.Add(new EventDelegate(GetBtnOnClick));
        m_CloseBtn.onClick.Add(new EventDelegate(CloseBtnOnClick));
    }

    private void InitTopList()
    {
        List<Tab_OpenScreenLevel> mList = DataInstance<Tab_OpenScreenLevel>.Instance.ListData;
        NGUITools.HideChildren(m_TGrid, itemRoot01);
        for (int i = 0; i < mList.Count; i++)
        {
            // Each level row gets a child built from the m_TItem template, plus a TopItem that
            // draws it and owns its claim button.
            GameObject obj = NGUITools.GetChild(m_TGrid.gameObject, itemRoot01, m_TItem);
            TopItem item = CheckAndAddComp<TopItem>(obj);
            item.InitItem(mList[i]);
        }
        // Repositions only after all children are placed, then scrolls the list back to its start.
        m_TGrid.Reposition();
        m_TScroll.ResetPosition();
    }

    private void InitRight()
    {
        List<Tab_OpenScreenReward> mList = DataInstance<Tab_OpenScreenReward>.Instance.ListData;

        // Row i fills grid i, so the table needs no more rows than m_gridList holds, which is
        // three.
        for (int i = 0; i < mList.Count; i++)
        {
            InitRightItem(mList[i], m_gridList[i]);
        }
    }

    /// <summary>
    /// Show-type bits from Utils.GetBitNumOfItemShowTypeList, handed to every UIItemCtrl.ChangeItem
    /// call in the window.
    /// </summary>
    private int m_BitNum;
    private void InitRightItem(Tab_OpenScreenReward vtab, UIGrid m_Grid)
    {
        if (vtab == null)
        {
            return;
        }
        NGUITools.HideChildren(m_Grid, itemRoot02);
        for (int i = 0; i < vtab.GiftIDList.Count; i++)
        {
            // Negative gift IDs leave no slot, and GiftNumList is read at the same index, so each
            // listed ID needs a count beside it. For example, IDs {5, -1, 8} make two children,
            // named "5" and "8".
            if (vtab.GiftIDList[i] >= 0)
            {
                GameObject obj = NGUITools.GetChild(m_Grid.gameObject, itemRoot02, m_ItemObj);
                obj.name = vtab.GiftIDList[i].ToString();
                Transform mTransform = obj.transform.Find("SquareItemSmall");
                if (mTransform != null)
                {
                    CItem item = new CItem {ItemId = vtab.GiftIDList[i], ItemCount = vtab.GiftNumList[i]};
                    UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(mTransform.gameObject);
                    ctrl.ChangeItem(item, m_BitNum);
                    ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                    //物品放在最底下
                    obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, obj.transform.localPosition.y, -1000);
                }
                mTransform = obj.transform.Find("Sign");
                if (mTransform != null)
                {
                    // "Sign" marks the gift as claimed when bit 0 of EMD_NewLevelUpReward is set.
                    // That is the same bit UpdateBtnState reads, and UpdateBtnState refreshes it
                    // after the grid is built.
                    mTransform.gameObject.SetActive((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_NewLevelUpReward) & 1) != 0);
                }
            }
        }
        m_Grid.Reposition();
    }

    private void UpdateBtnState()
    {
        // A clear bit 0 means the reward is still claimable. A value of 6 (binary 110) gives
        // canGet true; a value of 7 gives false, so the button hides and the got marker shows.
        bool canGet = (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_NewLevelUpReward) & 1) == 0;
        m_GetBtn.gameObject.SetActive(canGet);
        m_HasGotObj.gameObject.SetActive(!canGet);
        for (int i = 0; i < m_gridList.Count; i++)
        {
            // Walks every direct child of each grid and sets its Sign to the opposite of canGet.
            foreach (Transform child in m_gridList[i].transform)
            {
                Transform sign = child.Find("Sign");
                if (sign != null)
                {
                    sign.gameObject.SetActive(!canGet);
                }
            }
        }
    }

    private void GetBtnOnClick()
    {
        // Section 0 pairs with the bit 0 that UpdateBtnState checks; TopItem requests use the same
        // type 1 but send their own row ID.
        CG_CombatUpGetReward_Ask res = new CG_CombatUpGetReward_Ask
        {
            type = 1,
            CurSectionID = 0
        };
        NetworkSystem.Instance.SendMessage(res);
    }

    private void CloseBtnOnClick()
    {
        UIManager.CloseUI(897, true, false, null);
    }

    /// <summary>
    /// Draws one level gift in the top list and claims it by its row ID. Its state uses the bit 1
    /// &lt;&lt; ID of EMD_NewLevelUpReward, so a row with ID 0 shares the bit that the window's
    /// main button uses.
    /// </summary>
    private class TopItem : ComponentBase
    {
        private UIItemCtrl m_ItemCtr;
        private UILabel m_Label;
        private GameObject m_HasGetObj;
        private GameObject m_RedPoint;
        private int m_BitNum;
        private Tab_OpenScreenLevel vTab;
        public override void Awake()
        {
            m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
            InitInspector();
            OnEnable();
        }

        public override void OnEnable()
        {
            CEventManager.Instance.RegisterEvent(EEventType.Event_NewWelcomeGetBtnUpdate,UpdateLevelState);
        }

        public override void OnDisable()
        {
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_NewWelcomeGetBtnUpdate, UpdateLevelState);
        }

        public override void OnDestroy()
        {
            OnDisable();
        }

        private void InitInspector()
        {
            AttributeList attr = GetAttrList();
            m_ItemCtr = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[0]);
            m_Label = attr.m_lstGameObj[1].GetComponent<UILabel>();
            m_HasGetObj = attr.m_lstGameObj[2];
            m_RedPoint = attr.m_lstGameObj[3];
        }

        public void InitItem(Tab_OpenScreenLevel vLevelTab)
        {
            if (vLevelTab == null)
            {
                return;
            }
            // Stored before UpdateLevelState runs, because CanGet and HasGet read vTab; a null row
            // leaves the item unchanged.
            vTab = vLevelTab;
            CItem itemData = new CItem {ItemId = vLevelTab.GiftID, ItemCount = vLevelTab.GiftNum};
            m_ItemCtr.ChangeItem(itemData, m_BitNum);
            m_ItemCtr.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_Label.text = StrDictionary.GetClientDictionaryString(2003288, vLevelTab.level);
            UpdateLevelState();
        }

        private void UpdateLevelState()
        {
            // Example: a row with ID 2 uses mask 4. If the player's level is at least the row's
            // level and the mission value is 4, HasGet is true, so the got marker shows and the
            // red point hides.
            m_HasGetObj.gameObject.SetActive(HasGet());
            m_RedPoint.gameObject.SetActive(!HasGet() && CanGet());
            if (m_ItemCtr!=null)
            {
                if (CanGet() == false)
                {
                    m_ItemCtr.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
                else
                {
                    // Clears the old click handlers before adding the claim handler, so repeated
                    // refreshes don't stack duplicates.
                    var btn = m_ItemCtr.transform.GetComponent<UIButton>();
                    btn.onClick.Clear();
                    EventDelegate.Add(btn.onClick, GetBtnOnClick);
                }
            }
        }
        private bool CanGet()
        {
            int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            // Claimable once the player's level reaches the row's level and its bit is still
            // clear. Below that level, both CanGet and HasGet are false and neither marker shows.
            return vTab.level <= level && (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_NewLevelUpReward) & (1 << vTab.ID)) == 0;
        }

        private bool HasGet()
        {
            int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            return vTab.level <= level && (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_NewLevelUpReward) & (1 << vTab.ID)) != 0;
        }



        private void GetBtnOnClick()
        {
            // Sends the row ID as the section, matching the bit that CanGet and HasGet test.
            CG_CombatUpGetReward_Ask res = new CG_CombatUpGetReward_Ask
            {
                type = 1,
                CurSectionID = vTab.ID
            };
            NetworkSystem.Instance.SendMessage(res);
        }
    }
}
