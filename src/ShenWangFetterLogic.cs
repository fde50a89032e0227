/*
 * Drives the fetter panel for one hero's group. UpdateView loads the hero row, then resolves the
 * group's current fetter row by the hero's Type. It fills the passive skill icon, name, level and
 * requirement text. It builds the member list from ShenWangFetterItem entries, draws the cost
 * icons and sets the red point. Two events refresh the panel. Event_UpdateShenWangFetterCondition
 * refreshes only the member stars, locks and red point. Event_UpdateShenWangFetterView resolves
 * the fetter row again and redraws level, cost and red point. The unlock button sends
 * FetterLevelUp only when CheckGroupFetterHint returns 0, the same value that lights the red
 * point.
 */
using UnityEngine;
using Garrevex;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 神王甸-羁绊界面
/// </summary>
public class ShenWangFetterLogic : ComponentBase
{
    private UIScrollView m_Scroll_ShenWangList;
    private UIGrid m_Grid_ShenWangList;
    private UIGrid m_Grid_ConsumeList;
    private ShenWangDianData m_ShenWangDianData;
    /// <summary>
    /// Set by UpdateView and not read by the methods shown.
    /// </summary>
    private int m_ShenWangHeroId;
    /// <summary>
    /// Starts at -1 so the first ResetJiBanData call always adopts the resolved row's id and level.
    /// </summary>
    private int m_ShenWangFetterId;
    private int m_ShenWangFetterLevel;
    /// <summary>
    /// Display bit mask for show type 17000, passed to ChangeItem on the cost icons.
    /// </summary>
    private int m_BitBum;

    private Tab_HuanJingBase m_HuanJingBaseTab;
    private Tab_HuanJingJiBan m_HuanJingJiBanTab;
    /// <summary>
    /// Holds the member entries built by InitHerosInfo, so UpdateHerosInfo can refresh stars and
    /// locks without rebuilding the list.
    /// </summary>
    private List<ShenWangFetterItem> m_HeroConditionList;

    private GameObject m_Obj_Lock;
    private GameObject m_Item_ShenWangItem;
    private GameObject m_Panel_ShenWangScroll;
    private GameObject m_Panel_ShenWangGrid;
    private GameObject m_Panel_OptRoot;
    private GameObject m_Panel_UnlockConsumeGrid;
    private GameObject m_Obj_UnlockRedPoint;
    private GameObject m_Obj_Max;
    private UILabel m_Lb_SkillName;
    private UILabel m_Lb_Level;
    private UILabel m_Lb_UnlockDescTitle;
    private UILabel m_Lb_UnlockDesc;
    private UILabel m_Lb_BtnTxt;
    private UIButton m_Btn_Skill;
    private UIButton m_Btn_Unlock;
    private UISprite m_Sp_SkillIcon;

    #region Super

    public override void Awake()
    {
        InitAttributes();
        InitData();
        BindEvents();
        OnEnable();
        Start();
    }

    private void InitData()
    {
        m_ShenWangDianData = GameManager.Instance.PlayerDataPool.ShenWangDianData;
        m_ShenWangFetterId = -1;
        m_ShenWangFetterLevel = 0;
        m_BitBum = Utils.GetBitNumOfItemShowTypeList(17000);
        m_Scroll_ShenWangList = m_Panel_ShenWangScroll.GetComponent<UIScrollView>();
        m_Grid_ShenWangList = m_Panel_ShenWangGrid.GetComponent<UIGrid>();
        m_Grid_ConsumeList = m_Panel_UnlockConsumeGrid.GetComponent<UIGrid>();
        m_HeroConditionList = new List<ShenWangFetterItem>();
    }

    private void Start()
    {
    }

    /// <summary>
    /// The order matters. ResetJiBanData must set the fetter row and level before the skill,
    /// member, cost and red point steps read them.
    /// </summary>
    public void UpdateView(int heroId)
    {
        m_ShenWangHeroId = heroId;
        m_HuanJingBaseTab = DataInstance<Tab_HuanJingBase>.Instance.GetDataById(heroId);
        ResetJiBanData();
        UpdateSkillInfo();
        InitHerosInfo();
        UpdateUnlockConsume();
        UpdateRedPoint();
    }

    private void ResetJiBanData()
    {
        // Without a hero row, the fetter row and level from the previous call stay in place for
        // the steps that follow.
        if (m_HuanJingBaseTab == null)
        {
            return;
        }

        m_HuanJingJiBanTab = m_ShenWangDianData.GetGroupFetterLevelCfg(m_HuanJingBaseTab.Type);
        if (m_HuanJingJiBanTab == null)
        {
            // When the group has no current level row, the base row keyed Type*1000*100 is used.
            // Type 3 gives 300000.
            m_HuanJingJiBanTab = DataInstance<Tab_HuanJingJiBan>.Instance.GetDataById(m_HuanJingBaseTab.Type * 1000 * 100);
        }

        // An unchanged id keeps the stored level and the row already found.
        if (m_ShenWangFetterId == m_HuanJingJiBanTab.Id)
        {
            return;
        }

        m_ShenWangFetterId = m_HuanJingJiBanTab.Id;
        m_ShenWangFetterLevel = m_HuanJingJiBanTab.HuanJingJiBanLv;
        // Re-reads the row by its own id after storing id and level.
        m_HuanJingJiBanTab = DataInstance<Tab_HuanJingJiBan>.Instance.GetDataById(m_ShenWangFetterId);
    }

    private void UpdateSkillInfo()
    {
        if (m_HuanJingJiBanTab == null)
        {
            return;
        }

        var passiveSkillId = m_HuanJingJiBanTab.PassiveSkillId;
        var passiveSkillTab = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(passiveSkillId);
        // A missing skill row also skips UpdateFetterLevelInfo, so the level, lock and requirement
        // text are not refreshed on this path.
        if (passiveSkillTab == null)
        {
            return;
        }

        UIManager.SetSkillIcon(m_Sp_SkillIcon, passiveSkillTab.Icon);
        UIManager.SetLabel(m_Lb_SkillName, m_HuanJingJiBanTab.SkillTitle);
        UpdateFetterLevelInfo();
    }

    private void InitHerosInfo()
    {
        if (m_HuanJingJiBanTab == null)
        {
            return;
        }

        m_HeroConditionList.Clear();
        int iconNum = 0;
        // Only ids that are non-negative and have a hero row get an entry. The entries fill
        // existing grid children in order. When the children run out, copies of the
        // m_Item_ShenWangItem template are added. For example, ids [101, -1, 102] fill children 0
        // and 1.
        for (int i = 0; i < m_HuanJingJiBanTab.HuanJingBaseIdList.Count; i++)
        {
            var heroId = m_HuanJingJiBanTab.HuanJingBaseIdList[i];
            if (heroId >= 0 && DataInstance<Tab_HuanJingBase>.Instance.GetDataById(heroId) != null)
            {
                GameObject itemObject;
                if (iconNum < m_Panel_ShenWangGrid.transform.childCount)
                {
                    itemObject = m_Panel_ShenWangGrid.transform.GetChild(iconNum).gameObject;
                }
                else
                {
                    itemObject = NGUITools.AddChild(m_Panel_ShenWangGrid, m_Item_ShenWangItem);
                }

                UIChecker.SetActive(itemObject, true);
                var commonItem = CheckAndAddComp<ShenWangFetterItem>(itemObject);
                // Each entry is created with both name and stars shown, since SetParams is not
                // called.
                commonItem.UpdateItem(heroId);

                m_HeroConditionList.Add(commonItem);

                iconNum++;
            }
        }

        ShenWangDianManager.HideNoUseItem(m_Panel_ShenWangGrid.transform, iconNum);
        // The scroll view is reset as well, so it starts at the top of the rebuilt member list.
        AddAndProcessCoroutine(DelayCall(m_Grid_ShenWangList, m_Scroll_ShenWangList));
    }

    private void UpdateUnlockConsume()
    {
        if (m_HuanJingJiBanTab == null)
        {
            return;
        }

        // A negative first cost id means there is no next level to pay for. The max marker
        // replaces the whole operation area, and no icons are drawn.
        if (m_HuanJingJiBanTab.CostItemIdList[0] < 0)
        {
            UIChecker.SetActive(m_Obj_Max, true);
            UIChecker.SetActive(m_Panel_OptRoot, false);
            return;
        }

        UIChecker.SetActive(m_Obj_Max, false);
        UIChecker.SetActive(m_Panel_OptRoot, true);

        int iconNum = 0;
        for (int i = 0;
             i < m_HuanJingJiBanTab.CostItemIdList.Count;
             i++)
        {
            var itemId = m_HuanJingJiBanTab.CostItemIdList[i];

            if (itemId >= 0)
            {
                UIItemCtrl iconCtrl;
                if (iconNum < m_Panel_UnlockConsumeGrid.transform.childCount)
                {
                    GameObject iconSmallSquare = m_Panel_UnlockConsumeGrid.transform.GetChild(iconNum).gameObject;
                    iconCtrl = CheckAndAddComp<UIItemCtrl>(iconSmallSquare);

                }
                else
                {
                    GameObject squareBigItem =
                        CommonItemManager.Instacne.GetCommonItemByCommonItemType(CommonItemType.Square_Big);
                    iconCtrl = Singleton<GameObjPool>.Instance.AddChild<UIItemCtrl>("SquareItemBig",
                        m_Panel_UnlockConsumeGrid,
                        true,
                        squareBigItem);
                }
                // The scale is set on reused and newly added icons alike, so both render at 0.8 of
                // full size.
                iconCtrl.transform.localScale = Vector3.one * 0.8f;
                UIChecker.SetActive(iconCtrl.gameObject, true);

                var item = new Games.Item.CItem();
                item.ItemId = itemId;
                item.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
                // The required count comes from the same index i as the id, so skipped negative
                // ids do not shift the pairing.
                iconCtrl.SetNeedCount(m_HuanJingJiBanTab.CostItemCountList[i], true);
                iconCtrl.ChangeItem(item, m_BitBum);
                iconCtrl.SetBtnOnClickNoneBtn();
                iconNum++;
            }
        }

        ShenWangDianManager.HideNoUseItem(m_Panel_UnlockConsumeGrid.transform, iconNum);
        AddAndProcessCoroutine(DelayCall(m_Grid_ConsumeList));
    }

    /// <summary>
    /// Runs one frame end later so Reposition sees the children activated this frame. The scroll
    /// reset is optional, because the cost grid has no scroll view.
    /// </summary>
    IEnumerator DelayCall(UIGrid vGrid, UIScrollView vScroll = null)
    {
        yield return new WaitForEndOfFrame();
        vGrid.Reposition();
        if (vScroll != null)
        {
            vScroll.ResetPosition();
        }
    }

    /// <summary>
    /// Only the per-hero star counts, locks and red point are refreshed. The fetter row is not
    /// resolved again.
    /// </summary>
    private void UpdateHerosInfo()
    {
        for (int i = 0; i < m_HeroConditionList.Count; i++)
        {
            m_HeroConditionList[i].UpdateStarNum();
            m_HeroConditionList[i].CheckLock();
        }
        UpdateRedPoint();
    }

    /// <summary>
    /// After an upgrade, the group's fetter row is resolved again so the new level and next cost
    /// appear. The member list is not rebuilt.
    /// </summary>
    private void UpdateSkillInfoAfterOpt()
    {
        ResetJiBanData();
        UpdateFetterLevelInfo();
        UpdateUnlockConsume();
        UpdateRedPoint();
    }

    private void UpdateFetterLevelInfo()
    {
        // Level 0 shows the lock object. Any higher level hides it.
        if (m_ShenWangFetterLevel == 0)
        {
            UIChecker.SetActive(m_Obj_Lock, true);
            UIManager.SetLabel(m_Lb_UnlockDescTitle, StrDictionary.GetClientDictionaryString(30300032));
        }
        else
        {
            UIChecker.SetActive(m_Obj_Lock, false);
            UIManager.SetLabel(m_Lb_UnlockDescTitle, StrDictionary.GetClientDictionaryString(30300032));
        }

        UIManager.SetLabel(m_Lb_Level, m_ShenWangFetterLevel.ToString());
        UIManager.SetLabel(m_Lb_UnlockDesc, m_HuanJingJiBanTab.RequireInfo);
    }

    private void UpdateRedPoint()
    {
        if (m_HuanJingJiBanTab == null)
        {
            return;
        }

        // The red point is lit only for result 0, the same result that lets Btn_Unlock_OnClick
        // send the upgrade.
        var checkRet = m_ShenWangDianData.CheckGroupFetterHint(m_HuanJingJiBanTab.Group);
        UIChecker.SetActive(m_Obj_UnlockRedPoint, checkRet == 0);
    }

    #endregion

    #region 系统自带

    public override void OnDestroy()
    {
        PartMemberDispose();
        OnDisable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenWangFetterCondition, UpdateHerosInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenWangFetterView, UpdateSkillInfoAfterOpt);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenWangFetterCondition, UpdateHerosInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenWangFetterView, UpdateSkillInfoAfterOpt);
    }

    #endregion

    #region BtnClick

    private void Btn_Skill_OnClick()
    {
        if (m_HuanJingJiBanTab == null)
        {
            return;
        }

        var passiveSkillId = m_HuanJingJiBanTab.PassiveSkillId;

        // Converts the button's world position into the local space of the first UIRoot, so the
        // skill tip is placed beside the button.
        var pos = UIRoot.list[0].transform.InverseTransformPoint(m_Btn_Skill.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.ShenWangDianFetterSkill, pos,
            m_HuanJingJiBanTab.Id, m_ShenWangFetterLevel);
    }

    private void Btn_Unlock_OnClick()
    {
        if (m_HuanJingJiBanTab == null)
        {
            return;
        }

        // Results are handled in three ways. 0 sends FetterLevelUp with the fetter id. 1 to 4 show
        // tip 30300013. 5 leaves the switch and shows tip 30300012. Any other value does nothing.
        var checkRet = m_ShenWangDianData.CheckGroupFetterHint(m_HuanJingJiBanTab.Group);
        if (checkRet == 0)
        {
            ShenWangDianData.SendMsg(DreamLandOpt.FetterLevelUp, m_HuanJingJiBanTab.Id);
            return;
        }

        switch (checkRet)
        {
            case 5:
                break;
            case 1:
            case 2:
            case 3:
            case 4:
                MessageTipManager.ShowTips(30300013);
                return;
            default:
                return;
        }

        MessageTipManager.ShowTips(30300012);
    }

    #endregion

    #region 初始化

    /// <summary>
    /// The indices must match the prefab's AttributeList. Objects 0 to 7 are the lock, member
    /// template, scroll, member grid, operation root, cost grid, red point and max marker. Labels 0
    /// to 4 are the skill name, level, requirement title, requirement text and button text.
    /// </summary>
    private void InitAttributes()
    {
        AttributeList attrList = transform.GetComponent<AttributeList>();
        m_Obj_Lock = attrList.m_lstGameObj[0];
        m_Item_ShenWangItem = attrList.m_lstGameObj[1];
        m_Panel_ShenWangScroll = attrList.m_lstGameObj[2];
        m_Panel_ShenWangGrid = attrList.m_lstGameObj[3];
        m_Panel_OptRoot = attrList.m_lstGameObj[4];
        m_Panel_UnlockConsumeGrid = attrList.m_lstGameObj[5];
        m_Obj_UnlockRedPoint = attrList.m_lstGameObj[6];
        m_Obj_Max = attrList.m_lstGameObj[7];
        m_Lb_SkillName = attrList.m_lstLabel[0];
        m_Lb_Level = attrList.m_lstLabel[1];
        m_Lb_UnlockDescTitle = attrList.m_lstLabel[2];
        m_Lb_UnlockDesc = attrList.m_lstLabel[3];
        m_Lb_BtnTxt = attrList.m_lstLabel[4];
        m_Btn_Skill = attrList.m_lstUIButton[0];
        m_Btn_Unlock = attrList.m_lstUIButton[1];
        m_Sp_SkillIcon = attrList.m_lstSprite[0];
    }

    private void BindEvents()
    {
        m_Btn_Skill.onClick.Add(new EventDelegate(Btn_Skill_OnClick));
        m_Btn_Unlock.onClick.Add(new EventDelegate(Btn_Unlock_OnClick));
    }

    private void PartMemberDispose()
    {
        m_Obj_Lock = null;
        m_Item_ShenWangItem = null;
        m_Panel_ShenWangScroll = null;
        m_Panel_ShenWangGrid = null;
        m_Panel_OptRoot = null;
        m_Panel_UnlockConsumeGrid = null;
        m_Obj_UnlockRedPoint = null;
        m_Obj_Max = null;
        m_Lb_SkillName = null;
        m_Lb_Level = null;
        m_Lb_UnlockDescTitle = null;
        m_Lb_UnlockDesc = null;
        m_Lb_BtnTxt = null;
        m_Btn_Skill = null;
        m_Btn_Unlock = null;
        m_Sp_SkillIcon = null;
    }

    #endregion
}
