/*
 * Shows a VIP screen that either offers VIP for purchase or, once VIP is held, lists every VIP
 * level on the left and that level's details on the right. SetPanelState picks the branch through
 * HasBuyVIP. In the bought branch, InitLeft builds one row per Tab_VIPPower record and selects the
 * row for the player's current level. Selecting a row stores it in vCurrentTab and m_LSelectObj
 * and rebuilds the right side: progress bar, benefit text lines, title art and two VIPGift boxes.
 * The nested SVIPLItem and VIPGift components listen for gift update events to refresh red points
 * and claim buttons. Daily gift progress is read as one packed integer, day * 100 + VIP index.
 */
using Garrevex;
using System;
using System.Collections.Generic;
using Games.Item;
using UnityEngine;
using Object = UnityEngine.Object;
using Color = UnityEngine.Color;

public class SVIPLogic : ComponentBase
{
    private UIScrollView m_LScroll;
    private UIGrid m_LGrid;
    private GameObject m_LItem;
    private UISlider m_RTSlider;
    private UISprite m_RCTitleImage;
    private GameObject m_RCTitleEffect;
    private GameObject m_RBExclusiveGift;
    private GameObject m_RBDailyGift;
    private GameObject m_BuyVIPPanel;
    private GameObject m_SVIPPanel;

    private UIScrollView m_CScroll;
    private UIGrid m_CTable;
    private GameObject m_CItem;

    private UILabel m_RTProcessLabel;
    private UILabel m_RTLevelLabel;
    private UILabel m_RCDescLabel;

    private UISpriteAnimation m_titleEffectAnimation;
    private UISprite m_titleEffectSprite;
    /// <summary>
    /// Effect name last applied to the title animation, so InitCenter only resets the atlas and
    /// prefix when the name changes.
    /// </summary>
    private string m_titleEffectName = "";

    /// <summary>
    /// Tab_VIPPower record of the selected row on the left; InitTop, InitCenter and InitBottom all
    /// return early while it is null.
    /// </summary>
    private Tab_VIPPower vCurrentTab;
    /// <summary>
    /// Row whose background is currently shown as selected; the click handler turns its background
    /// off before another row is selected.
    /// </summary>
    private SVIPLItem m_LSelectObj;
    
    /// <summary>
    /// Pool parents passed to NGUITools.HideChildren and GetChild: itemRoot01 serves the left level
    /// list and itemRoot02 the center text lines.
    /// </summary>
    private GameObject itemRoot01;
    private GameObject itemRoot02;

    /// <summary>
    /// Creates both pool nodes if they are missing, then binds the widgets and builds the panel.
    /// OnEnable is called here directly, so the event subscription exists as soon as Awake
    /// finishes.
    /// </summary>
    public override void Awake()
    {
        if (null == itemRoot01)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }

        if (null == itemRoot02)
        {
            itemRoot02 = UIManager.CreateEmptyNode(this.gameObject);
        }

        InitAttr();
        OnEnable();
    }

    public override void OnEnable()
    {
        // Each Event_UpdateVipUIPanel re-runs SetPanelState, which can switch between the buy
        // panel and the VIP panel.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateVipUIPanel, SetPanelState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateVipUIPanel, SetPanelState);
    }

    /// <summary>
    /// OnDestroy unregisters through OnDisable, so the handler is removed when the component is
    /// destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    #region 初始化界面

    /// <summary>
    /// Attribute slots are read by fixed index (13 game objects, 3 labels), so the prefab's
    /// attribute list must keep exactly this order. SetPanelState runs last because it needs every
    /// field bound.
    /// </summary>
    private void InitAttr()
    {
        AttributeList tAttrs = GetAttrList();
        m_LScroll = tAttrs.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_LGrid = tAttrs.m_lstGameObj[1].GetComponent<UIGrid>();
        m_LItem = tAttrs.m_lstGameObj[2];

        m_RTSlider = tAttrs.m_lstGameObj[3].GetComponent<UISlider>();
        m_RCTitleImage = tAttrs.m_lstGameObj[4].GetComponent<UISprite>();
        m_RCTitleEffect = tAttrs.m_lstGameObj[5];
        m_RBExclusiveGift = tAttrs.m_lstGameObj[6];
        m_RBDailyGift = tAttrs.m_lstGameObj[7];
        m_BuyVIPPanel = tAttrs.m_lstGameObj[8];
        m_SVIPPanel = tAttrs.m_lstGameObj[9];

        m_CScroll = tAttrs.m_lstGameObj[10].GetComponent<UIScrollView>();
        m_CTable = tAttrs.m_lstGameObj[11].GetComponent<UIGrid>();
        m_CItem = tAttrs.m_lstGameObj[12];

        m_titleEffectSprite = m_RCTitleEffect.GetComponent<UISprite>();
        m_titleEffectAnimation = m_RCTitleEffect.GetComponent<UISpriteAnimation>();

        m_RTProcessLabel = tAttrs.m_lstLabel[0];
        m_RTLevelLabel = tAttrs.m_lstLabel[1];
        m_RCDescLabel = tAttrs.m_lstLabel[2];
        SetPanelState();
    }

    /// <summary>
    /// Only one of the two panels is active. The buy panel gets an SVIPBuyVIPLogic through
    /// CheckAndAddComp; otherwise the left list and right side are built.
    /// </summary>
    private void SetPanelState()
    {
        m_BuyVIPPanel.gameObject.SetActive(!HasBuyVIP());
        m_SVIPPanel.gameObject.SetActive(HasBuyVIP());

        if (!HasBuyVIP())
        {
            CheckAndAddComp<SVIPBuyVIPLogic>(m_BuyVIPPanel);
        }
        else
        {
            InitLeft();
        }
    }

    private void InitLeft()
    {
        var dic = DataInstance<Tab_VIPPower>.Instance.ListData;
        // Pooled children are hidden, then reused by GetChild. The click delegate set below
        // replaces any earlier one on reused buttons each time the list is rebuilt, and every
        // handler captures its own lItem.
        NGUITools.HideChildren(m_LGrid, itemRoot01);
        for (int i = 0; i < dic.Count; i++)
        {
            GameObject viplItem = NGUITools.GetChild(m_LGrid.gameObject, itemRoot01, m_LItem);
            viplItem.name = dic[i].ID.ToString();
            SVIPLItem lItem = CheckAndAddComp<SVIPLItem>(viplItem);
            lItem.SetName(dic[i]);
            // This is a reference comparison with the record GetCurrentTab returns from the same
            // list. The matching row is selected and InitRight runs during the loop. If no row
            // matches the player's level, vCurrentTab keeps its earlier value and the right side
            // is not rebuilt on this pass.
            if (dic[i] == GetCurrentTab())
            {
                m_LSelectObj = lItem;
                m_LSelectObj.SetBgState(true);
                vCurrentTab = lItem.vPowerTab; 
                InitRight();
            }
            else
            {
                lItem.SetBgState(false);
            }

            EventDelegate.Set(viplItem.GetComponent<UIButton>().onClick, new EventDelegate(() =>
            {
                if (m_LSelectObj != null)
                {
                    m_LSelectObj.SetBgState(false);
                }
                m_LSelectObj = lItem;
                vCurrentTab = lItem.vPowerTab;
                m_LSelectObj.SetBgState(true);
                InitRight();
                // Rows with ID 1, 2 or 4 each pass their own code to DotUtil.Inst.Dot; clicks on
                // any other row make no such call.
                if (1 == lItem.vPowerTab.ID)
                {
                    DotUtil.Inst.Dot(10206);
                }
                else if (2 == lItem.vPowerTab.ID)
                {
                    DotUtil.Inst.Dot(10207);
                }
                else if (4 == lItem.vPowerTab.ID)
                {
                    DotUtil.Inst.Dot(10208);
                }
            }));
            
        }
        // Reposition runs once after the loop so the grid lays out the full set of rows, and the
        // scroll view then goes back to its start.
        m_LGrid.Reposition();
        m_LScroll.ResetPosition();
    }

    /// <summary>
    /// 初始化右侧界面
    /// </summary>
    private void InitRight()
    {
        InitTop();
        InitCenter();
        InitBottom();
    }

    //右侧上面的进度条
    private void InitTop()
    {
        if(vCurrentTab == null)
            return;
        //右侧上面的进度条显示
        m_RTLevelLabel.text = GameManager.gameManager.PlayerDataPool.VipLvl.ToString();

        // Looks up the Tab_VIPPower record whose ID equals the player's current VIP level; its Exp
        // is the bar's maximum. If no record exists, the level label is already set but the bar
        // and process label keep their old values.
        Tab_VIPPower tNextTab = DataInstance<Tab_VIPPower>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.VipLvl);
        if (tNextTab == null)
        {
            return;
        }
        
        int vipExp = GameManager.gameManager.PlayerDataPool.VipExp;
        float processSize = 0;
        // If experience exceeds Exp, the bar is full and the label is capped at Exp/Exp. Otherwise
        // the ratio is used: vipExp 300 with Exp 1200 gives 0.25 and the label "300/1200".
        if (vipExp > tNextTab.Exp)
        {
            processSize = 1;
            m_RTProcessLabel.text = tNextTab.Exp.ToString() + "/" +tNextTab.Exp.ToString();
        }
        else
        {
            processSize = (float)vipExp / tNextTab.Exp;
            m_RTProcessLabel.text = vipExp.ToString() + "/" +tNextTab.Exp.ToString();
        }

        // A 0/0 division (vipExp 0 with Exp 0) yields NaN, which is reset to an empty bar.
        if (float.IsNaN(processSize))
        {
            processSize = 0;
        }
        m_RTSlider.value = processSize;
    }

    /// <summary>
    /// 右侧中间部分的描述数据
    /// </summary>
    private void InitCenter()
    {
        if (vCurrentTab == null)
            return;

        // Both title widgets are hidden first. If no Tab_TitleBase record exists for TitleId,
        // neither is shown.
        m_RCTitleEffect.gameObject.SetActive(false);
        m_RCTitleImage.gameObject.SetActive(false);
        
        NGUITools.HideChildren(m_CTable, itemRoot02);
        // The range is inclusive: ActivateStartStrID 100 and ActivateEndStrID 103 give four lines,
        // named and filled from dictionary keys 100 to 103. If the end is below the start, no
        // lines are shown.
        for (int i = 0; i <= vCurrentTab.ActivateEndStrID - vCurrentTab.ActivateStartStrID; i++)
        {
            GameObject vpowerItem = NGUITools.GetChild(m_CTable.gameObject, itemRoot02, m_CItem);
            int index = vCurrentTab.ActivateStartStrID + i;
            vpowerItem.name = index.ToString();
            vpowerItem.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(vCurrentTab.ActivateStartStrID + i);
        }

        m_CTable.Reposition();
        m_CScroll.ResetPosition();
        Tab_TitleBase titleData = DataInstance<Tab_TitleBase>.Instance.GetDataById(vCurrentTab.TitleId);
        if (titleData != null)
        {
            // A record with an effect name shows the animated effect; otherwise the static sprite
            // is shown using the record's Icon.
            if (!String.IsNullOrEmpty(titleData.EffectName))
            {
                m_RCTitleEffect.gameObject.SetActive(true);
                if (m_titleEffectName != titleData.EffectName)
                {
                    UIManager.SetTitleAtlas(m_titleEffectSprite, titleData.AtlasId);
                    m_titleEffectAnimation.namePrefix = titleData.EffectName;
                    m_titleEffectName = titleData.EffectName;
                }
            }
            else
            {
                m_RCTitleImage.gameObject.SetActive(true);
                UIManager.SetSprite(m_RCTitleImage,titleData.Icon);
            }
        }
    }
    
    //底部包含专属和每日礼包
    private void InitBottom()
    {
        if(vCurrentTab == null)
            return;
        //最顶上的专属礼包
        VIPGift rGift = CheckAndAddComp<VIPGift>(m_RBExclusiveGift);
        // The second argument picks the gift type inside VIPGift: 1 shows the exclusive gift, any
        // other value the daily gift.
        rGift.InitGiftItem(vCurrentTab, 1);
        
        //最顶上的每日礼包
        VIPGift rGift2 = CheckAndAddComp<VIPGift>(m_RBDailyGift);
        rGift2.InitGiftItem(vCurrentTab, 2); 
    }

    #endregion

    #region 辅助方法

    /// <summary>
    /// 是否有提过VIP或者VIP过期
    /// </summary>
    /// <returns></returns>
    bool HasBuyVIP()
    {
        bool m_buyProbationFlag = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_VipProbationFlag); 
        if (GameManager.gameManager.PlayerDataPool.VipLvl < 1 || (m_buyProbationFlag && GameManager.gameManager.PlayerDataPool.VipLvl == 1))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 获取当前VIP等级对应的数据
    /// </summary>
    Tab_VIPPower GetCurrentTab()
    {
        Tab_VIPPower tNextTab = null;
        var list = DataInstance<Tab_VIPPower>.Instance.ListData;
        for (int i = list.Count - 1; i >= 0; i--)
        {
            if (list[i].ID == GameManager.gameManager.PlayerDataPool.VipLvl)
            {
                tNextTab = list[i];
                break;
            }
        }
        return tNextTab;
    }

    #endregion

    #region 左侧SVIP item对象

    /// <summary>
    /// One row of the left list. It swaps between selected and unselected objects and shows a red
    /// point when the daily gift for its level can be claimed.
    /// </summary>
    private class SVIPLItem : ComponentBase
    {
        private GameObject m_SelectObj;
        private GameObject m_UnSelectObj;
        private UILabel m_SelectLabel;
        private UILabel m_UnSelectLabel;
        /// <summary>
        /// VIP ID of the row; it stays -1 until SetName runs, so SetRedpoint compares against -1
        /// before then.
        /// </summary>
        public int Index = -1;
        public Tab_VIPPower vPowerTab;
        private GameObject m_RedPoint;

        public override void Awake()
        {
            InitInspector();
            OnEnable();
        }

        public override void OnEnable()
        {
            // Red points are re-evaluated on every Event_UpdateDailyGiftInfo while this
            // subscription is active.
            CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateDailyGiftInfo, SetRedpoint);
        }

        public override void OnDisable()
        {
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateDailyGiftInfo, SetRedpoint);
        }

        public override void OnDestroy()
        {
            OnDisable();
        }

        void InitInspector()
        {
            // Attribute slots are read by fixed index: selected object, unselected object, their
            // two labels, then the red point.
            AttributeList tAttrs = GetAttrList();
            m_SelectObj = tAttrs.m_lstGameObj[0];
            m_UnSelectObj = tAttrs.m_lstGameObj[1];
            m_SelectLabel = tAttrs.m_lstGameObj[2].GetComponent<UILabel>();
            m_UnSelectLabel = tAttrs.m_lstGameObj[3].GetComponent<UILabel>();
            m_RedPoint = tAttrs.m_lstGameObj[4];
        }

        /// <summary>
        /// 显示VIP等级
        /// </summary>
        /// <param name="vTab"></param>
        public void SetName(Tab_VIPPower vTab)
        {
            m_SelectLabel.text = "SVIP" + vTab.ID.ToString();
            m_UnSelectLabel.text = "SVIP" + vTab.ID.ToString();
            Index = vTab.ID;
            vPowerTab = vTab;

            SetRedpoint();
        }

        /// <summary>
        /// 设置背景是否被选中，黄色和黑色
        /// </summary>
        /// <param name="state"></param>
        public void SetBgState(bool state)
        {
            m_SelectObj.SetActive(state);
            m_UnSelectObj.SetActive(!state);
        }

        /// <summary>
        /// The stored value is split as day * 100 + VIP index; 305 gives day 3 and index 5. The
        /// point shows when VIP is held and either this row's Index matches the stored index with
        /// the stored day below the current refresh count, or nothing is stored (0) and this row is
        /// the player's current level.
        /// </summary>
        void SetRedpoint()
        {
            int times = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.Daily);
            
            int playerData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_VipDailyGift); 
            int playerDayStr = playerData / 100;
            int playerVipIndex = playerData % 100;
            bool isShow = false;
            if (HasBuyVIP())
            {
                if ((Index == playerVipIndex && playerDayStr < times) ||
                    (playerData == 0 && playerDayStr < times && GetCurrentTab().ID == Index))
                {
                    isShow = true;
                }
            }
            
            m_RedPoint.gameObject.SetActive(isShow);
        }

        /// <summary>
        /// 是否有提过VIP或者VIP过期
        /// </summary>
        /// <returns></returns>
        bool HasBuyVIP()
        {
            bool m_buyProbationFlag = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_VipProbationFlag); 
            if (GameManager.gameManager.PlayerDataPool.VipLvl < 1 || (m_buyProbationFlag && GameManager.gameManager.PlayerDataPool.VipLvl == 1))
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// 获取当前VIP等级对应的数据
        /// </summary>
        Tab_VIPPower GetCurrentTab()
        {
            Tab_VIPPower tNextTab = null;
            var list = DataInstance<Tab_VIPPower>.Instance.ListData;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i].ID == GameManager.gameManager.PlayerDataPool.VipLvl)
                {
                    tNextTab = list[i];
                    break;
                }
            }
            return tNextTab;
        }
    }
    #endregion

    #region 右侧礼包对象

    /// <summary>
    /// 右侧VIP礼包对象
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
        
        private GameObject itemRoot01;
        
        /// <summary>
        /// Value from Utils.GetBitNumOfItemShowTypeList, computed once in Awake and passed to every
        /// UIItemCtrl.ChangeItem call.
        /// </summary>
        private int m_BitNum;

        private Tab_VIPPower mVIPPowerTab;
        private Tab_VipEnjoyGift m_enjoyTab;
        private Tab_VipDayGift m_dailyTab;
        
        //1为专属，2为每日
        private int mType = -1;
        public override void Awake()
        {
            m_BitNum = Utils.GetBitNumOfItemShowTypeList(19000);
            if (null == itemRoot01)
            {
                itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
            }
            InitAttr();
            OnEnable();
        }

        public override void OnEnable()
        {
            // Both gift update events lead to UpdateBtnState, so either event refreshes the box
            // whichever type it shows.
            CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateDailyGiftInfo, UpdateBtnState);
            CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateEnjoyGiftInfo, UpdateBtnState);
        }

        public override void OnDisable()
        {
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateDailyGiftInfo, UpdateBtnState);
            CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateEnjoyGiftInfo, UpdateBtnState);
        }

        public override void OnDestroy()
        {
            OnDisable();
        }
        
        private void InitAttr()
        {
            AttributeList tAttrs = GetAttrList();
            m_Grid = tAttrs.m_lstGameObj[0].GetComponent<UIGrid>();
            m_Item = tAttrs.m_lstGameObj[1];
            m_LingQuObj = tAttrs.m_lstGameObj[2];
            m_HasGot = tAttrs.m_lstGameObj[3];
            m_OriPriceObj = tAttrs.m_lstGameObj[4];
            m_RedPoint = tAttrs.m_lstGameObj[5];
            m_NowPriceObj = tAttrs.m_lstGameObj[6];
            m_NowValueObj = tAttrs.m_lstGameObj[7];

            m_OriPriceLabel = tAttrs.m_lstLabel[0];
            m_NowPriceLabel = tAttrs.m_lstLabel[1];
            m_BuyLabel = tAttrs.m_lstLabel[2];
            m_NowValueLabel = tAttrs.m_lstLabel[3];
    
            // The claim button and its label are found by child path ("Sprite", then "Label")
            // under the claim object. The click handler is added once because InitAttr runs only
            // from Awake.
            m_LingQuBtn = m_LingQuObj.transform.Find("Sprite")?.GetComponent<UIButton>();            
            m_LingQuLabel = m_LingQuBtn.transform.Find("Label").GetComponent<UILabel>();

            m_LingQuBtn.onClick.Add(new EventDelegate(LingQuBtnOnClick));
        }

        #region 界面显示

        /// <summary>
        /// 显示物品列表
        /// </summary>
        /// <param name="vLPowerTab">选择的VIP等级</param>
        /// <param name="index">显示物品的类型，1为专属礼包，2为每日礼包</param>
        public void InitGiftItem(Tab_VIPPower vLPowerTab, int index)
        {
            if (vLPowerTab == null)
                return;
            // Type and level are stored before any early return, so later UpdateBtnState calls use
            // the new mType and mVIPPowerTab.
            mVIPPowerTab = vLPowerTab;
            mType = index;
            List<int> dropId = new List<int>();
            List<int> dropNum = new List<int>();

            NGUITools.HideChildren(m_Grid, itemRoot01);
            m_NowValueObj.gameObject.SetActive(false);
            
            Tab_VipDayGift vDayGiftTab = DataInstance<Tab_VipDayGift>.Instance.GetDataById(vLPowerTab.ID);
            // The cached gift records are replaced only when a lookup succeeds; a missing record
            // leaves the previous level's record in place.
            if (vDayGiftTab != null)
            {
                m_dailyTab = vDayGiftTab;
            }
            Tab_VipEnjoyGift vEnjoyGiftTab = DataInstance<Tab_VipEnjoyGift>.Instance.GetDataById(vLPowerTab.ID);
            if (vEnjoyGiftTab != null)
            {
                m_enjoyTab = vEnjoyGiftTab;
            }

            if (index == 1)
            {
                // When the record for the requested type is missing, the method returns after
                // hiding the items, so the grid stays empty and the buttons are not refreshed.
                if (vEnjoyGiftTab == null)
                    return;
                //显示原价
                m_OriPriceObj.gameObject.SetActive(true);
                //显示现价
                m_NowPriceObj.gameObject.SetActive(true);
                
                dropId.AddRange(vEnjoyGiftTab.EnjoyGiftIDList);
                dropNum.AddRange(vEnjoyGiftTab.EnjoyGiftNumList);
                m_OriPriceLabel.text = vEnjoyGiftTab.OriginalCost.ToString();
                m_NowPriceLabel.text = vEnjoyGiftTab.RealCost.ToString();
                
                m_LingQuLabel.text = StrDictionary.GetClientDictionaryString(1662495);
            }
            else
            {
                if (vDayGiftTab == null)
                    return;
                //显示价值
                m_NowValueObj.gameObject.SetActive(true);
                m_OriPriceObj.gameObject.SetActive(false);
                m_NowPriceObj.gameObject.SetActive(false);
                dropId.AddRange(vDayGiftTab.DayGiftIDList);
                dropNum.AddRange(vDayGiftTab.DayGiftNumList);
                m_NowValueLabel.text = vDayGiftTab.Cost.ToString();
                m_LingQuLabel.text = StrDictionary.GetClientDictionaryString(590022);
            }

            // ID and count lists are read in parallel by position, and entries with ID -1 are
            // skipped without creating a grid item.
            for (int i = 0; i < dropId.Count; i++)
            {
                if (dropId[i] != -1)
                {
                    GameObject itemGo = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_Item);
                    UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(itemGo);
                    CItem rItem = new CItem();
                    rItem.ItemId = dropId[i];
                    rItem.ItemCount = dropNum[i];
                    itemCtrl.ChangeItem(rItem, m_BitNum);
                    itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
            }

            m_Grid.Reposition();
            
            // Button state is refreshed last because it depends on mType, mVIPPowerTab and the
            // cached record set above.
            UpdateBtnState();
        }

        private void UpdateBtnState()
        {
            m_LingQuObj.gameObject.SetActive(false);
            m_HasGot.gameObject.SetActive(false);
            // The tint goes on the claim object's own sprite: white marks a claimable state and
            // black a disabled one.
            UISprite spr = m_LingQuObj.GetComponent<UISprite>();
            if (mType == 1)
            {
                m_LingQuBtn.isEnabled = IsLevel();
                spr.color = IsLevel() ? Color.white : Color.black;
                m_RedPoint.gameObject.SetActive(false);
                // For the exclusive gift, the mission flag named by the record's MFid decides the
                // state: unset shows the claim button, set shows the "got" marker instead.
                m_LingQuObj.gameObject.SetActive(!GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)m_enjoyTab.MFid));
                m_HasGot.gameObject.SetActive(GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)m_enjoyTab.MFid) && IsLevel());
            }
            else
            {
                // The daily state starts fully hidden and disabled, so each branch below only
                // turns on what it needs.
                int times = TimeCheckHelp.CheckRefreshTime(0, ERefreshType.Daily);
                int playerData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_VipDailyGift); 
                int playerDayStr = playerData / 100;
                int playerVipIndex = playerData % 100;
                
                m_LingQuObj.gameObject.SetActive(false);
                m_HasGot.gameObject.SetActive(false);
                m_LingQuBtn.isEnabled = false;
                m_RedPoint.gameObject.SetActive(false);
                
                // With nothing stored yet, the button appears on the current level and every
                // higher one, but it is enabled, white and marked with a red point only on the
                // current level.
                if (playerData == 0 && times > playerDayStr)
                {
                    m_LingQuObj.gameObject.SetActive(GetCurrentTab().ID <= mVIPPowerTab.ID);
                    m_RedPoint.gameObject.SetActive(GetCurrentTab().ID == mVIPPowerTab.ID);
                    m_LingQuBtn.isEnabled = GetCurrentTab().ID == mVIPPowerTab.ID;
                    spr.color = GetCurrentTab().ID == mVIPPowerTab.ID ? Color.white : Color.black;
                }
                else
                {
                    // Levels below the stored index show no button. Higher levels show a black,
                    // disabled button (still disabled from above). The stored level is claimable
                    // when its stored day is below the current refresh count, and shows the "got"
                    // marker otherwise.
                    if (mVIPPowerTab.ID < playerVipIndex)
                    {
                        m_LingQuObj.gameObject.SetActive(false);
                    }
                    else if (mVIPPowerTab.ID > playerVipIndex)
                    {
                        m_LingQuObj.gameObject.SetActive(true);
                        m_RedPoint.gameObject.SetActive(false);
                        spr.color = Color.black;
                    }
                    else if (mVIPPowerTab.ID == playerVipIndex) 
                    {
                        if(playerDayStr < times)
                        {
                            m_LingQuObj.gameObject.SetActive(true);
                            m_RedPoint.gameObject.SetActive(true);
                            m_LingQuBtn.isEnabled = true;
                            spr.color = Color.white;
                        }
                        else
                        {
                            m_HasGot.gameObject.SetActive(true);
                        }
                    }   
                }
            }

        }

        #endregion
        
        #region 领取头部礼包
        
        /// <summary>
        /// For the exclusive gift, a diamond balance below RealCost shows a tip and opens the
        /// purchase screen; otherwise a request carrying the selected VIP level is sent. The daily
        /// request carries no level field.
        /// </summary>
        void LingQuBtnOnClick()
        {
            if (mType == 1) //跳转充值
            {
                if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)EConsumeType.ECT_Diamond) <
                    m_enjoyTab.RealCost)
                {
                    MessageTipManager.ShowTips(9109);
                    Utils.GoToConPurchaseUI((int)EConsumeType.ECT_Diamond);
                }
                else
                {
                    Garrevex.CG_GetVipEnjoyGift message = new CG_GetVipEnjoyGift();
                    message.VipLvl = mVIPPowerTab.ID;
                    NetworkSystem.Instance.SendMessage(message);
                }     
            }
            else
            {
                Garrevex.CG_GetVipDailyGift message = new CG_GetVipDailyGift();
                NetworkSystem.Instance.SendMessage(message);
            }
        }
        #endregion

        #region 辅助方法
        
        /// <summary>
        /// 是否等级满足
        /// </summary>
        bool IsLevel()
        {
            return true;
        }
        
        /// <summary>
        /// 获取当前VIP等级对应的数据
        /// </summary>
        Tab_VIPPower GetCurrentTab()
        {
            Tab_VIPPower tNextTab = null;
            var list = DataInstance<Tab_VIPPower>.Instance.ListData;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i].ID == GameManager.gameManager.PlayerDataPool.VipLvl)
                {
                    tNextTab = list[i];
                    break;
                }
            }
            return tNextTab;
        }
        #endregion
    }

    #endregion
}
