/*
 * Builds a VIP screen with two parts: a scrolling list on the left with one row per
 * Tab_VIPLevelPower entry, and a right side that shows the chosen tier's progress, title and two
 * gift panels. Awake reads the player's level once into roleLevel, builds the rows and selects the
 * tier that GetCurrentTab returns. InitRight then fills the top, center and bottom for
 * vCurrentTab. Clicking a row moves the selection and runs InitRight again. The nested VIPLItem
 * rows and VIPGift panels each subscribe to Event_NewVIPRedPointUpdate and, when it is raised,
 * redraw their red point or claim button from the claim records in the mission data.
 */
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

public class NewVIPLogic : ComponentBase
{
    /// <summary>
    /// One row in the left list. SetName fills Index and vLevelTab. Until SetName runs, Index is
    /// -1, and SetRedpoint compares tiers against that value.
    /// </summary>
    private class VIPLItem : ComponentBase
    {
        public int Index = -1;
        private GameObject m_SelectObj;
        private GameObject m_UnSelectObj;

        private UILabel m_SelectLabel;
        private UILabel m_UnSelectLabel;
        private GameObject m_RedPoint;

        public Tab_VIPLevelPower vLevelTab;
        public override void Awake()
        {
            // The attribute references are resolved before OnEnable registers SetRedpoint, because
            // that handler writes to m_RedPoint.
            InitInspector();
            OnEnable();
        }

        public override void OnEnable()
        {
            CEventManager.Instance.RegisterEvent(EEventType.Event_NewVIPRedPointUpdate, SetRedpoint);
        }

        public override void OnDisable()
        {
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_NewVIPRedPointUpdate, SetRedpoint);
        }

        public override void OnDestroy()
        {
            // Unregistering again here keeps the event manager from holding a handler for a
            // destroyed row.
            OnDisable();
        }

        private void InitInspector()
        {
            // Reads five objects by fixed position: the selected and unselected backgrounds, their
            // two labels, and the red point. The prefab's attribute list must keep this order.
            AttributeList attributeList = GetAttrList();
            m_SelectObj = attributeList.m_lstGameObj[0];
            m_UnSelectObj = attributeList.m_lstGameObj[1];
            m_SelectLabel = attributeList.m_lstGameObj[2].GetComponent<UILabel>();
            m_UnSelectLabel = attributeList.m_lstGameObj[3].GetComponent<UILabel>();
            m_RedPoint = attributeList.m_lstGameObj[4];
        }

        public void SetName(Tab_VIPLevelPower vTab)
        {
            // Both labels get the same text, so the row reads the same in either background state.
            m_SelectLabel.text = "VIP" + vTab.ID;
            m_UnSelectLabel.text = "VIP" + vTab.ID;
            Index = vTab.ID;
            vLevelTab = vTab;
            // Drawing the red point here shows it for the new Index at once, without waiting for
            // the next event.
            SetRedpoint();
        }

        public void SetBgState(bool state)
        {
            // Exactly one of the two backgrounds is active for a given state.
            m_SelectObj.SetActive(state);
            m_UnSelectObj.SetActive(!state);
        }

        void SetRedpoint()
        {
            // EMD_VipDailyGiftNew packs the last daily claim as a date part times 100 plus a VIP
            // level. EMD_VipDailyGiftGetFlag holds one bit per tier at position Index-1, and that
            // bit is clear while the tier has not been claimed.
            int refreshTime = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.Daily);
            int vipLevelAndDate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_VipDailyGiftNew);
            // For Index 3 the mask is 1 << 2 = 4, so only bit 2 of the flag word is tested.
            bool vipDailyGiftGetFlag = (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_VipDailyGiftGetFlag) & (1 << (Index - 1))) == 0;

            // Example: a stored value of 3007 gives date part 30 and level 7. The claim counts as
            // made before the current refresh when 30 is below refreshTime.
            int lastVipLevelDate = vipLevelAndDate / 100;
            int lastVipLevel = vipLevelAndDate % 100;
            // This is the tier reached by the player's live level, or 0 when no row qualifies.
            int currentId = GetCurrentTab()?.ID ?? 0;
            // The red point shows in four cases. First, this row is the last claimed level and
            // that claim predates the refresh. Second, nothing is stored and this row is the
            // current tier. Third, the current tier is above the stored level and this row is that
            // tier. Fourth, this row is below the current tier and its flag bit is clear. Example:
            // with current tier 5 and stored level 3, row 5 lights by the third case.
            bool showRedPoint = (Index == lastVipLevel && lastVipLevelDate < refreshTime) || (vipLevelAndDate == 0 && lastVipLevelDate < refreshTime && currentId == Index) || ((currentId > lastVipLevel && currentId == Index)) || (vipDailyGiftGetFlag && currentId > Index);

            m_RedPoint.gameObject.SetActive(showRedPoint);
        }

        /// <summary>
        /// Highest VIP row whose Exp is at or below the player's Level, scanning from the end. This
        /// assumes ListData is sorted by Exp ascending. It returns null if no row qualifies.
        /// </summary>
        Tab_VIPLevelPower GetCurrentTab()
        {
            Tab_VIPLevelPower result = null;
            List<Tab_VIPLevelPower> ListVIP = DataInstance<Tab_VIPLevelPower>.Instance.ListData;

            for (int i = ListVIP.Count - 1; i >= 0; i--)
            {
                // The player's live level is read on every call, unlike the outer class's
                // GetCurrentTab, which uses the copy in roleLevel.
                if (ListVIP[i].Exp <= GameManager.gameManager.PlayerDataPool.AttrData.Level)
                {
                    result = ListVIP[i];
                    break;
                }
            }
            return result;
        }
    }
    /// <summary>
    /// One gift panel, used twice. Type 1 shows a priced exclusive gift tied to a mission flag. Any
    /// other type shows the daily gift, tracked by the packed claim record and the per-tier bits.
    /// mType stays -1 and mVIPLevelTab stays null until InitGiftItem runs.
    /// </summary>
    private class VIPGift : ComponentBase
    {
        private UIGrid m_Grid;
        private GameObject m_Item;

        private GameObject m_LingQuObj;
        private GameObject m_HasGot;
        private GameObject m_OriPriceObj;
        private GameObject m_RedPoint;
        private GameObject m_NowPriceObj;
        private GameObject m_NowValueObj;

        private UILabel m_OriPriceLabel;
        private UILabel m_NowPriceLabel;
        private UILabel m_BuyLabel;
        private UILabel m_NowValueLabel;
        private UILabel m_LingQuLabel;
        private UIButton m_LingQuBtn;
        GameObject itemRoot01 = null;

        private int m_BitNum;
        private int mType = -1;
        private Tab_VIPLevelPower mVIPLevelTab;

        public override void Awake()
        {
            // m_BitNum is computed once and passed to every ChangeItem call for the gift icons.
            m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);

            if (itemRoot01 == null)
            {
                // itemRoot01 is created once per component and passed to both HideChildren and
                // GetChild in InitGiftItem.
                itemRoot01 = UIManager.CreateEmptyNode(gameObject);
            }
            InitAttr();
            OnEnable();
        }

        public override void OnEnable()
        {
            CEventManager.Instance.RegisterEvent(EEventType.Event_NewVIPRedPointUpdate, UpdateBtnState);
        }
        public override void OnDisable()
        {
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_NewVIPRedPointUpdate, UpdateBtnState);
        }
        public override void OnDestroy()
        {
            OnDisable();
        }

        private void InitAttr()
        {
            // Reads eight objects and four labels by fixed position. The claim button is the
            // UIButton on the "Sprite" child of m_LingQuObj, and its text is that button's "Label"
            // child. The click handler is added here, so it is attached once per Awake.
            AttributeList attributeList = GetAttrList();
            m_Grid = attributeList.m_lstGameObj[0].GetComponent<UIGrid>();
            m_Item = attributeList.m_lstGameObj[1];

            m_LingQuObj = attributeList.m_lstGameObj[2];
            m_HasGot = attributeList.m_lstGameObj[3];
            m_OriPriceObj = attributeList.m_lstGameObj[4];
            m_RedPoint = attributeList.m_lstGameObj[5];
            m_NowPriceObj = attributeList.m_lstGameObj[6];
            m_NowValueObj = attributeList.m_lstGameObj[7];

            m_OriPriceLabel = attributeList.m_lstLabel[0];
            m_NowPriceLabel = attributeList.m_lstLabel[1];
            m_BuyLabel = attributeList.m_lstLabel[2];
            m_NowValueLabel = attributeList.m_lstLabel[3];

            m_LingQuBtn = m_LingQuObj.transform.Find("Sprite")?.GetComponent<UIButton>();
            m_LingQuLabel = m_LingQuBtn.transform.Find("Label").GetComponent<UILabel>();
            m_LingQuBtn.onClick.Add(new EventDelegate(this.LingQuBtnOnClick));
        }

        public void InitGiftItem(Tab_VIPLevelPower vLPowerTab,int index)
        {
            // A null tab leaves the panel as it was.
            if (vLPowerTab == null)
            {
                return;
            }

            mVIPLevelTab = vLPowerTab;
            this.mType = index;
            List<int> itemIdList = new List<int>();
            List<int> itemNumList = new List<int>();

            // Hides rows shown by an earlier call. GetChild below takes the same itemRoot01 when
            // it hands out rows for the new list.
            NGUITools.HideChildren(m_Grid, itemRoot01);

            m_NowValueObj.gameObject.SetActive(false);

            // Index 1 fills the original and real cost from the EnjoyGift lists. Any other value
            // shows the single Cost value from the DayGift lists. Each branch sets a different
            // dictionary string on the button.
            if (index == 1)
            {
                m_OriPriceObj.gameObject.SetActive(true);
                m_NowPriceObj.gameObject.SetActive(true);
                itemIdList.AddRange(vLPowerTab.EnjoyGiftIDList);
                itemNumList.AddRange(vLPowerTab.EnjoyGiftNumList);
                m_OriPriceLabel.text = vLPowerTab.OriginalCost.ToString();
                m_NowPriceLabel.text = vLPowerTab.RealCost.ToString();
                m_LingQuLabel.text = StrDictionary.GetClientDictionaryString(1662495);
            }
            else
            {
                m_NowValueObj.gameObject.SetActive(true);
                m_OriPriceObj.gameObject.SetActive(false);
                m_NowPriceObj.gameObject.SetActive(false);
                itemIdList.AddRange(vLPowerTab.DayGiftIDList);
                itemNumList.AddRange(vLPowerTab.DayGiftNumList);
                m_NowValueLabel.text = vLPowerTab.Cost.ToString();
                m_LingQuLabel.text = StrDictionary.GetClientDictionaryString(590022);
            }

            // The ID and count lists are read at the same position, so the count list must be at
            // least as long as the ID list. An ID of -1 marks an empty slot and produces no row;
            // for example, IDs [5, -1, 8] give two icons.
            for (int i = 0; i < itemIdList.Count; i++)
            {
                if (itemIdList[i] == -1) continue;
                GameObject item = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
                UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(item);
                Games.Item.CItem cItem = new Games.Item.CItem();
                cItem.ItemId = itemIdList[i];
                cItem.ItemCount = itemNumList[i];
                ctrl.ChangeItem(cItem, m_BitNum);
                ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }

            // The grid is laid out only after every row for this tier has been fetched.
            m_Grid.Reposition();

            // UpdateBtnState relies on mType and mVIPLevelTab, which are set above.
            UpdateBtnState();
        }

        void UpdateBtnState()
        {
            // The button and the "got" mark are both hidden first, so each branch turns on only
            // what it needs.
            m_LingQuObj.gameObject.SetActive(false);
            m_HasGot.gameObject.SetActive(false);
            UISprite spr = m_LingQuObj.GetComponent<UISprite>();
            // Type 1: the button is enabled and white only when IsLevel is true. It is shown while
            // the tab's MFid mission flag is unset, and the "got" mark replaces it once the flag
            // is set and the level is reached.
            if (mType == 1)
            {
                m_LingQuBtn.isEnabled = (IsLevel());
                spr.color = IsLevel() ? Color.white : Color.black;

                m_RedPoint.gameObject.SetActive(false);
                m_LingQuObj.gameObject.SetActive(!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)mVIPLevelTab.MFid));
                m_HasGot.gameObject.SetActive(GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)mVIPLevelTab.MFid) && IsLevel());
            }
            else
            {
                m_HasGot.gameObject.SetActive(false);
                m_RedPoint.gameObject.SetActive(false);
                // A tier below the current one is decided by its bit in EMD_VipDailyGiftGetFlag:
                // clear gives a claimable button with a red point, set gives the "got" mark. Tier
                // 4 tests mask 8.
                if (mVIPLevelTab.ID < (GetCurrentTab()?.ID ?? 0))
                {
                    if ((GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_VipDailyGiftGetFlag) & (1 << (mVIPLevelTab.ID - 1))) == 0)
                    {
                        m_LingQuObj.gameObject.SetActive(true);
                        m_RedPoint.gameObject.SetActive(true);
                        spr.color = Color.white;
                        m_LingQuBtn.isEnabled = (true);
                    }
                    else
                    {
                        m_LingQuObj.gameObject.SetActive(false);
                        m_HasGot.gameObject.SetActive(true);
                    }
                }
                else if (mVIPLevelTab.ID == (GetCurrentTab()?.ID ?? 0))
                {
                    // For the current tier this reads the same packed record as
                    // VIPLItem.SetRedpoint. The gift is claimable in three cases: this tier was
                    // the last one claimed before the current refresh, the current tier is above
                    // the stored level, or nothing is stored and refreshTime is above 0.
                    int refreshTime = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.Daily);
                    int vipLevelAndDate = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_VipDailyGiftNew);
                    int lastVipLevelDate = vipLevelAndDate / 100;
                    int lastVipLevel = vipLevelAndDate % 100;
                    if (mVIPLevelTab.ID == lastVipLevel && lastVipLevelDate < refreshTime || ((GetCurrentTab().ID > lastVipLevel || (vipLevelAndDate == 0 && refreshTime > lastVipLevelDate))))
                    {
                        m_LingQuObj.gameObject.SetActive(true);
                        m_RedPoint.gameObject.SetActive(true);
                        spr.color = Color.white;
                        m_LingQuBtn.isEnabled = (true);
                    }
                    else
                    {
                        m_LingQuObj.gameObject.SetActive(false);
                        m_HasGot.gameObject.SetActive(true);
                    }
                }
                else
                {
                    // For a tier above the current one, the button stays visible but disabled and
                    // black, with no red point.
                    m_LingQuObj.gameObject.SetActive(true);
                    m_LingQuBtn.isEnabled = (false);
                    spr.color = Color.black;
                    m_RedPoint.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Sends the claim request and changes no UI itself. The panel redraws when
        /// Event_NewVIPRedPointUpdate reaches UpdateBtnState. Tier 1 also records a tracking dot,
        /// with a different ID for each gift type.
        /// </summary>
        void LingQuBtnOnClick()
        {
            if (mType == 1)
            {
                if (1 == mVIPLevelTab.ID)
                {
                    DotUtil.Inst.Dot(10202);
                }

                // If the balance of money type 1 is below RealCost, a tip is shown, the purchase
                // UI opens, and the method returns before any packet is sent.
                if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1) < mVIPLevelTab.RealCost)
                {
                    MessageTipManager.ShowTips(9109);
                    Utils.GoToConPurchaseUI(1);
                    return;
                }

                CG_GetVipEnjoyGift packet = new CG_GetVipEnjoyGift();
                packet.Type = 1;
                packet.VipLvl = mVIPLevelTab.ID;
                NetworkSystem.Instance.SendMessage(packet);
            }
            else
            {
                CG_GetVipDailyGift packet = new CG_GetVipDailyGift();
                packet.Type = 1;
                packet.VipLvl = mVIPLevelTab.ID;
                NetworkSystem.Instance.SendMessage(packet);

                if (1 == mVIPLevelTab.ID)
                {
                    DotUtil.Inst.Dot(10201);
                }
            }
        }

        bool IsLevel()
        {
            // Uses the same Level-against-Exp test that GetCurrentTab applies to each row.
            return GameManager.gameManager.PlayerDataPool.AttrData.Level >= mVIPLevelTab.Exp;
        }

        Tab_VIPLevelPower GetCurrentTab()
        {
            // Runs the same scan as VIPLItem.GetCurrentTab, on the live player level.
            Tab_VIPLevelPower result = null;
            List<Tab_VIPLevelPower> ListVIP = DataInstance<Tab_VIPLevelPower>.Instance.ListData;

            for (int i = ListVIP.Count - 1; i >= 0; i--)
            {
                if (ListVIP[i].Exp <= GameManager.gameManager.PlayerDataPool.AttrData.Level)
                {
                    result = ListVIP[i];
                    break;
                }
            }
            return result;
        }
    }

    private UIScrollView m_LScroll;
    private UIGrid m_LGrid;
    private GameObject m_LItem;

    private UISlider m_RTSlider;
    private UISprite m_RCTitleImage;
    private GameObject m_RCTitleEffect;
    private GameObject m_RBExclusiveGift;
    private GameObject m_RBDailyGift;

    private UILabel m_RTProcessLabel;
    private UILabel m_RTLevelLabel;
    private UILabel m_RCDescLabel;

    private UISpriteAnimation m_titleEffectAnimation;
    private UISprite m_titleEffectSprite;

    /// <summary>
    /// Holds the title effect name last applied, so InitCenter skips reloading the atlas when the
    /// selected tier uses the same effect.
    /// </summary>
    private string m_titleEffectName = "";

    /// <summary>
    /// Player level read once in InitAll. The outer GetCurrentTab and GetNextLevel use this copy,
    /// and InitTop may lower it to the last tier's Exp.
    /// </summary>
    private int roleLevel = 0;
    /// <summary>
    /// The tier whose details the right side shows. It is set by the initial selection in InitLeft
    /// and by row clicks.
    /// </summary>
    private Tab_VIPLevelPower vCurrentTab;
    /// <summary>
    /// The row currently drawn as selected, kept so a click can switch its background back off.
    /// </summary>
    private VIPLItem m_LSelectObj;

    GameObject itemRoot01 = null;
    public override void Awake()
    {
        // itemRoot01 and the attribute references must exist before InitAll builds rows and fills
        // the right side.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        InitAttr();
        InitAll();
        OnEnable();
    }

    public override void OnEnable()
    {
        base.OnEnable();
    }
    public override void OnDisable()
    {
        base.OnDisable();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    void InitAttr()
    {
        AttributeList attributeList = GetAttrList();
        m_LScroll = attributeList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_LGrid = attributeList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_LItem = attributeList.m_lstGameObj[2];

        m_RTSlider = attributeList.m_lstGameObj[3].GetComponent<UISlider>();
        m_RCTitleImage = attributeList.m_lstGameObj[4].GetComponent<UISprite>();
        m_RCTitleEffect = attributeList.m_lstGameObj[5];
        m_RBExclusiveGift = attributeList.m_lstGameObj[6];
        m_RBDailyGift = attributeList.m_lstGameObj[7];

        // The title effect's sprite and its animation both come from the same object, at slot 5.
        m_titleEffectSprite = m_RCTitleEffect.GetComponent<UISprite>();
        m_titleEffectAnimation = m_RCTitleEffect.GetComponent<UISpriteAnimation>();

        m_RTProcessLabel = attributeList.m_lstLabel[0];
        m_RTLevelLabel = attributeList.m_lstLabel[1];
        m_RCDescLabel = attributeList.m_lstLabel[2];
    }

    private void InitAll()
    {
        roleLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        InitLeft();
    }

    void InitLeft()
    {
        // Builds one row per table entry in list order, each named by its ID. The row whose tab is
        // the object GetCurrentTab returns starts selected and fills the right side. If no row
        // qualifies, nothing is selected and the right side is not filled here.
        List<Tab_VIPLevelPower> ListVIP = DataInstance<Tab_VIPLevelPower>.Instance.ListData;
        NGUITools.HideChildren(m_LGrid, itemRoot01);

        for (int i = 0; i < ListVIP.Count; i++)
        {
            GameObject item = NGUITools.GetChild(m_LGrid.gameObject, itemRoot01, m_LItem);
            item.name = ListVIP[i].ID.ToString();
            VIPLItem lItem = CheckAndAddComp<VIPLItem>(item);

            lItem.SetName(ListVIP[i]);
            // Comparing references works because GetCurrentTab returns an element of this same
            // ListData.
            if (ListVIP[i] == GetCurrentTab())
            {
                m_LSelectObj = lItem;
                m_LSelectObj.SetBgState(true);
                vCurrentTab = lItem.vLevelTab;
                InitRight();
            }
            else
            {
                lItem.SetBgState(false);
            }
            // lItem is declared inside the loop body, so each lambda captures its own row rather
            // than the last one.
            item.GetComponent<UIButton>().onClick.Add(new EventDelegate(() =>
            {
                if (m_LSelectObj != null)
                {
                    m_LSelectObj.SetBgState(false);
                }

                m_LSelectObj = lItem;
                vCurrentTab = lItem.vLevelTab;
                m_LSelectObj.SetBgState(true);
                InitRight();
                if (1 == lItem.vLevelTab.ID)
                {
                    DotUtil.Inst.Dot(10203);
                }
                else if (2 == lItem.vLevelTab.ID)
                {
                    DotUtil.Inst.Dot(10204);
                }
            }));
        }

        // Layout and scroll position are reset after all rows exist.
        m_LGrid.Reposition();
        m_LScroll.ResetPosition();
    }

    void InitRight()
    {
        // Redraws the whole right side for vCurrentTab. This runs for the first selection and for
        // every row click.
        InitTop();
        InitCenter();
        InitBottom();
    }

    void InitTop()
    {
        if (vCurrentTab != null)
        {
            // The label shows the tier the player has reached, not the selected row's ID. With
            // tier 3 reached and row 5 clicked, it still reads 3.
            m_RTLevelLabel.text = (GetCurrentTab()?.ID ?? 0).ToString();;
        }

        // The slider uses roleLevel before the clamp below. Example: roleLevel 30 with a selected
        // Exp of 50 gives 0.6, while 0/0 yields NaN, which becomes 0.
        float exp = (float)roleLevel / (float)vCurrentTab.Exp;
        if (float.IsNaN(exp)) exp = 0f;
        m_RTSlider.value = exp;

        // roleLevel is capped at the last tier's Exp, and the field keeps the capped value.
        // Example: with a last Exp of 100 and a level of 130, the label shows 100 over the
        // selected tier's Exp.
        roleLevel = roleLevel <= GetLastTabExp() ? roleLevel : GetLastTabExp();
        m_RTProcessLabel.text = roleLevel + "/" + vCurrentTab.Exp;
    }

    int GetLastTabExp()
    {
        // Looks up the row whose ID equals the row count, so the last tier's ID is expected to
        // match the number of rows; 12 rows means ID 12. Returns -1 when no row has that ID.
        Tab_VIPLevelPower vipTab = DataInstance<Tab_VIPLevelPower>.Instance.GetDataById(DataInstance<Tab_VIPLevelPower>.Instance.ListData.Count);
        if (vipTab != null)
        {
            return vipTab.Exp;
        }

        return -1;
    }

    void InitCenter()
    {
        if (vCurrentTab == null) return;
        // Both title visuals are hidden first. Then the animated effect is shown when the title
        // row names an effect, and the static icon otherwise. With no title row, both stay hidden.
        m_RCTitleEffect.gameObject.SetActive(false);
        m_RCTitleImage.gameObject.SetActive(false);
        m_RCDescLabel.text = StrDictionary.GetClientDictionaryString(vCurrentTab.VIPStrID);

        Tab_TitleBase titleBaseTab = DataInstance<Tab_TitleBase>.Instance.GetDataById(vCurrentTab.TitleId);
        if (titleBaseTab != null)
        {
            if (!string.IsNullOrEmpty(titleBaseTab.EffectName))
            {
                m_RCTitleEffect.gameObject.SetActive(true);
                if (m_titleEffectName != titleBaseTab.EffectName)
                {
                    UIManager.SetTitleAtlas(m_titleEffectSprite, titleBaseTab.AtlasId);
                    m_titleEffectAnimation.namePrefix = titleBaseTab.EffectName;
                    m_titleEffectName = titleBaseTab.EffectName;
                }
            }
            else
            {
                m_RCTitleImage.gameObject.SetActive(true);
                UIManager.SetSprite(m_RCTitleImage, titleBaseTab.Icon);
            }

        }
    }

    void InitBottom()
    {
        if (vCurrentTab == null) return;
        // Both slots show the same tier: the exclusive slot as type 1 and the daily slot as type
        // 2.
        VIPGift exclusive = CheckAndAddComp<VIPGift>(m_RBExclusiveGift);
        exclusive.InitGiftItem(vCurrentTab, 1);

        VIPGift daily = CheckAndAddComp<VIPGift>(m_RBDailyGift);
        daily.InitGiftItem(vCurrentTab, 2);
    }

    Tab_VIPLevelPower GetCurrentTab()
    {
        // Scans from the end for the last row whose Exp is at or below roleLevel. Example: Exps
        // [0, 10, 50] with roleLevel 30 give the Exp 10 row, and the method returns null when none
        // qualifies.
        Tab_VIPLevelPower result = null;
        List<Tab_VIPLevelPower> ListVIP = DataInstance<Tab_VIPLevelPower>.Instance.ListData;

        for (int i = ListVIP.Count - 1; i >= 0; i--)
        {
            if (ListVIP[i].Exp <= roleLevel)
            {
                result = ListVIP[i];
                break;
            }
        }
        return result;
    }
    Tab_VIPLevelPower GetNextLevel()
    {
        // Scans from the start for the first row whose Exp is at or above roleLevel. With Exps [0,
        // 10, 50], roleLevel 30 gives the Exp 50 row, and roleLevel 10 gives the Exp 10 row
        // itself.
        Tab_VIPLevelPower result = null;
        List<Tab_VIPLevelPower> ListVIP = DataInstance<Tab_VIPLevelPower>.Instance.ListData;

        for (int i = 0; i < ListVIP.Count; i++)
        {
            if (ListVIP[i].Exp >= roleLevel)
            {
                result = ListVIP[i];
                break;
            }
        }
        return result;
    }
}
