/*
 * Drives the pet skill panel: a left scroll list with one unit per battle skill listed by any
 * pet-mount row, and a right panel with the selected skill's current and next level, its learning
 * item and its unlock step. Each unit's GameObject name is its skill id, and selection, red
 * points, jumping and unlock effects find units by parsing those names back to ints. Enabling
 * registers the level-up and new-skill events, rebuilds the list and auto-selects a unit; OnShow
 * may then select a skill id packed in the cached UI info. CurSelectId holds the selection that
 * every right-panel and item refresh reads, and a skill's row for level N is its id plus N.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using Garrevex;
using System.Text;
using Games.Pet;
using Games.Item;

public class PetSkillUILogic : ComponentBase
{
    /// <summary>
    /// Read from the player data pool on every access, so refreshes always see current skill
    /// levels.
    /// </summary>
    private PetData PetData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.PetData;
        }
    }

    private GameObject ActivePanel;
    private GameObject SkillList;
    private UILabel UnLockCount;
    private UIItemCtrl LearnItem;
    private UIButton LearnBtn;
    private UICenterOnChild CenterOnChild;
    private UILabel LearnLabel;
    private UIPanel Panel;
    private UIScrollView m_ScrollView;
    private GameObject UnLockEffectPrefab;
    private GameObject LevelUpEffectPrefab;
    private GameObject MaxLevel;
    private GameObject LevelUp;
    private GameObject LevelUpRedPoint;
    private GameObject LevelUpEffectParent;
    private GameObject DelEffectParent;
    private GameObject SkillPrefab;

    private GameObject itemRoot01;
    private AttributeList m_attrlist;
    /// <summary>
    /// -1 means nothing is selected; UpdateItem and UpdateRightPanel return early in that case.
    /// </summary>
    private int CurSelectId = -1;
    private UIGrid m_Grid;

    /// <summary>
    /// Pool of unlock effect instances, reused by index on each refresh; it only grows.
    /// </summary>
    List<GameObject> UnLockEffect = new List<GameObject>();
    /// <summary>
    /// Overwritten in Awake with the bit mask passed to LearnItem.ChangeItem.
    /// </summary>
    private int m_petItemCtrlBitNum = 1048575;
    /// <summary>
    /// First learnable skill id recorded by UpdateRedPoint, used by JumpCurSkill as a fallback
    /// target; -1 means none is recorded.
    /// </summary>
    private int m_JumpSkillId = -1;
    public override void Awake()
    {
        // Binding has to run first because OnEnable goes on to OnShow, which uses the bound
        // objects.
        InitBind();
        m_petItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(1503);
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_PetSkillLevelUp, OnLevelUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_GetNewPetSkill, UpdateSkill);
        OnShow();
    }

    public void OnShow()
    {
        CurSelectId = -1;
        UpdateSkill();
        //选中技能点过来的
        var cachedinfo = UIManager.GetCacheUIInfo();
        // The cached value packs parentId * 10000 + childId, with the last digit as UiId; for
        // parentId P and childId 1230 it gives UiId 0, parentId P and childId 1230.
        int UiId = cachedinfo % 10;
        int parentId = cachedinfo / 10000;
        if (UiId == 0 && parentId == (int)UIConfig.UIID.SkillInfoPad)
        {
            // UiId is 0 inside this branch, so childId is simply the lower four digits.
            int childId = cachedinfo % 10000 - UiId;
            if (childId > 0)
            {
                CurSelectId = childId;
                JumpCurSkill(CurSelectId);
            }
        }
    }

    public void OnHide()
    {
        // Pooled effects stay parented under their units, so they are switched off here to keep
        // them from replaying when the panel is shown again.
        for (int i = 0; i < UnLockEffect.Count; i++)
        {
            UnLockEffect[i].SetActive(false);
        }
        DelEffectParent.SetActive(false);
        LevelUpEffectParent.SetActive(false);
        gameObject.SetActive(false);
    }
    //跳转宠物技能
    private void JumpCurSkill (int nSkillid)
    {
        // An exact id match wins and stops the scan; otherwise the unit matching m_JumpSkillId is
        // kept and that id is reset to -1, though a later exact match still replaces it.
        var trans = SkillList.transform;
        GameObject gameobj = null;
        for (int i = 0; i < trans.childCount; i++)
        {
            var t = trans.GetChild(i);
            int skillid = -1;
            if (int.TryParse(t.name, out skillid))
            {
                if (skillid == nSkillid)
                {
                    gameobj = t.gameObject;
                    break;
                }
                else if (skillid == m_JumpSkillId)
                {
                    gameobj = t.gameObject;
                    m_JumpSkillId = -1;
                }
            }
        }

        if (gameobj != null)
        {
            OnSkillUnitBtnClick(gameobj);
        }
        else
        {
            return;
        }

        // Grid children are laid out downward, so a negative y gives the row index; with
        // cellHeight 100 and y -700, TempCount is 7, and the panel springs to 500 so the unit sits
        // about two rows from the top.
        float TempCount = -gameobj.transform.localPosition.y / m_Grid.cellHeight;
        if (TempCount >= 6)    
        {
            SpringPanel.Begin(m_ScrollView.gameObject, new Vector3(0f, (TempCount - 2) * m_Grid.cellHeight, 0f), 10f);
        }
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_PetSkillLevelUp, OnLevelUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GetNewPetSkill, UpdateSkill);
        OnHide();
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void InitBind()
    {
        m_attrlist = gameObject.GetComponent<AttributeList>();
        // Slot indices must match the order of the AttributeList on this prefab.
        ActivePanel = m_attrlist.m_lstGameObj[0];
        SkillList = m_attrlist.m_lstGameObj[2];
        m_Grid = SkillList.GetComponent<UIGrid>();
        SkillPrefab = m_attrlist.m_lstGameObj[3];
        UnLockCount = m_attrlist.m_lstGameObj[4].GetComponent<UILabel>();
        LearnItem = CheckAndAddComp<UIItemCtrl>(m_attrlist.m_lstGameObj[5]);
        LearnBtn = m_attrlist.m_lstGameObj[6].GetComponent<UIButton>();
        LearnLabel = m_attrlist.m_lstGameObj[7].GetComponent<UILabel>();
        Panel = m_attrlist.m_lstGameObj[8].GetComponent<UIPanel>();
        m_ScrollView = m_attrlist.m_lstGameObj[8].GetComponent<UIScrollView>();
        UnLockEffectPrefab = m_attrlist.m_lstGameObj[9];
        LevelUpEffectPrefab = m_attrlist.m_lstGameObj[10];
        MaxLevel = m_attrlist.m_lstGameObj[11];
        LevelUp = m_attrlist.m_lstGameObj[12];
        LevelUpRedPoint = m_attrlist.m_lstGameObj[13];
        LevelUpEffectParent = m_attrlist.m_lstGameObj[14];
        DelEffectParent = m_attrlist.m_lstGameObj[16];
        // Adds an instance of slot 15 under DelEffectParent, which is hidden and placed over the
        // learn item so that OnLevelUp can replay it there by toggling.
        NGUITools.AddChild(DelEffectParent, m_attrlist.m_lstGameObj[15]);
        DelEffectParent.SetActive(false);
        DelEffectParent.transform.position = LearnItem.transform.position;

        if (itemRoot01 == null)
        {
            // Passed as the second argument to HideChildren and GetChild each time the list is
            // rebuilt.
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        LearnBtn.onClick.Add(new EventDelegate(OnLearnSkillBtnClick));
        m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClosePetSkillPanel));
    }

    private void OnClosePetSkillPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        SetRootObjActive(false);
    }

    public void OnSkillBtnClick(GameObject go)
    {
        // The clicked button is a child of the skill unit, and the unit's name carries the skill
        // id.
        var t = go.transform.parent.gameObject;
        if (t != null)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
            OnSkillUnitBtnClick(t);
        }
    }

    public void OnSkillUnitBtnClick(GameObject go)
    {
        int nSkillId = -1;
        // Children whose names are not numbers are not skill units and are ignored.
        if (!int.TryParse(go.name, out nSkillId))
        {
            return;
        }

        ClearAllBtnSelect();
        SetSelect(go.transform, true);
        CurSelectId = nSkillId;
        UpdateRedPoint(go.transform, nSkillId);
        UpdateRightPanel();
        UpdateItem();
    }

    public void OnLearnSkillBtnClick()
    {
        // Only sends the request; the panel refreshes when the level-up or new-skill event
        // arrives.
        if (!PetData.CanLearnSkill(CurSelectId))
        {
            return;
        }

        CG_LearnPetMountSkill_Ask send = new CG_LearnPetMountSkill_Ask
        {
            SkillId = CurSelectId,
        };
        
        NetworkSystem.Instance.SendMessage(send);
    }

    private void ClearAllBtnSelect()
    {
        var trans = SkillList.transform;
        for (int i = 0; i < trans.childCount; i++)
        {
            SetSelect(trans.GetChild(i), false);
        }
    }

    /// <summary>
    /// An unlearned skill (level below 0) gets a different level color while unselected, and the
    /// selected unit's button is disabled so it can't be clicked again.
    /// </summary>
    private void SetSelect(Transform t, bool bActive)
    {
        bool bGray = false;
        int s = -1;
        // On a failed parse TryParse sets s to 0, so the level lookup runs with id 0.
        int.TryParse(t.name, out s);
        int petSkillLevel = PetData.GetPetSkillLevel(s);

        string sl = string.Empty;
        if (petSkillLevel < 0)
        {
            bGray = true;
        }

        //选中改变背景图
        Transform temp = t.Find("Select");
        if (temp != null)
        {
            temp.gameObject.SetActive(bActive);
        }
        //改变等级字体颜色
        temp = t.Find("SkillLevel");
        if (temp != null)
        {
            UILabel lb = temp.GetComponent<UILabel>();
            string color = bActive ? "2D303C" : (bGray ? "F93F4C" : "FBFFFF");
            lb.color = Utils.GetColorByString(color);
        }
        //改变名字字体颜色
        temp = t.Find("Name");
        if (temp != null)
        {
            UILabel lb = temp.GetComponent<UILabel>();
            string color = bActive ? "2D303C" : "B8D7FF";
            lb.color = Utils.GetColorByString(color);
        }
        //已解锁的设置可点，选中时不可点
        temp = t.Find("Button");
        if (temp != null)
        {
            UIButton btn = temp.GetComponent<UIButton>();
            if(btn != null)
            {
                btn.isEnabled = !bActive;
            }
        }
    }

    /// <summary>
    /// Rebuilds the list from the pet-mount table, making one unit for every non-negative battle
    /// skill id that has a Tab_PetBattleSkill row, then writes learned/total to the count label.
    /// </summary>
    private void InitLeftPanel()
    {
        int TotalCount = 0;
        NGUITools.HideChildren(SkillList, itemRoot01);

        var lst = DataInstance<Tab_PetMount>.Instance.ListData;
        for (int i = 0; i < lst.Count; ++i)
        {
            for (int j = 0; j < lst[i].BattleSkillList.Count; ++j)
            {
                int petSkillId = lst[i].BattleSkillList[j];
                if (petSkillId < 0)
                {
                    continue;
                }

                var vPetBattleSkill = DataInstance<Tab_PetBattleSkill>.Instance.GetDataById(petSkillId);
                if (vPetBattleSkill == null)
                {
                    continue;
                }

                ++TotalCount;
                // Each unit is named after its skill row id, which every other lookup in this
                // class depends on.
                GameObject go = NGUITools.GetChild(SkillList, itemRoot01, SkillPrefab);
                go.name = vPetBattleSkill.Id.ToString();
                ResetSkillUnit(go.transform, vPetBattleSkill, lst[i]);
            }
        }

        int nowCount = PetData.GetSkillCount();
        string LearnSkill = null;
        StringBuilder sb = MyStrBuilder.Get();
        sb.Append(nowCount);
        sb.Append("/");
        sb.Append(TotalCount);
        string str = sb.ToString();
        MyStrBuilder.Recycle(sb);
        // A negative learned count uses a quality color; any other count uses the first UI text
        // color.
        if (nowCount < 0)
        {
            LearnSkill = ChatTool.SetTextColor(ColorManager.ItemQualityColor[(int)QualityType.DiKeXing], str);
        }
        else
        {
            LearnSkill = ChatTool.SetTextColor(ColorManager.UITextColor[0], str);
        }
        UIManager.SetLabel(UnLockCount, LearnSkill);

        // The grid has to reposition after units are added or reused, and the scroll view is reset
        // to match.
        SkillList.GetComponent<UIGrid>().Reposition();
        m_ScrollView.ResetPosition();
    }

    private void ResetSkillUnit(Transform trans, Tab_PetBattleSkill vPetBattleSkill, Tab_PetMount vPetMount)
    {
        if (vPetMount == null)
        {
            return;
        }
        if (vPetBattleSkill == null)
        {
            return;
        }
        bool bLock = false;

        int nowLevel = PetData.GetPetSkillLevel(vPetBattleSkill.Id);
        string vSkillLevel = string.Empty;
        // A level below 0 means not learned: the unit shows the lock and a dictionary text, while
        // level 3 shows "Lv.3".
        if (nowLevel < 0)
        {
            bLock = true;
            vSkillLevel = StrDictionary.GetClientDictionaryString(2000042);
        }
        else if (nowLevel >= 0)
        {
            vSkillLevel = "Lv." + nowLevel;
        }

        Transform temp = trans.Find("SkillLevel");
        if (temp != null)
        {
            UIManager.SetLabel(temp.GetComponent<UILabel>(), vSkillLevel);
        }

        //GrayUISprite
        Tab_PassiveSkillBase vPassiveSkillBase = GetPassiveSkillDataByPetSkillId(vPetBattleSkill.Id);
        temp = trans.Find("Icon");
        if (temp != null)
        {
            var sprite = temp.GetComponent<GrayUISprite>();
            if (sprite != null)
            {
                UIManager.SetSkillIcon(sprite, vPassiveSkillBase.Icon);
            }
        }

        temp = trans.Find("Name");
        if (temp != null)
        {
            UILabel lb = temp.GetComponent<UILabel>();
            if (lb != null)
            {
                UIManager.SetLabel(lb, vPassiveSkillBase.Name);
            }
        }

        temp = trans.Find("Lock");
        if (temp != null)
        {
            temp.gameObject.SetActive(bLock);
        }

        temp = trans.Find("Button");
        if (temp != null)
        {
            UIButton btn = temp.GetComponent<UIButton>();
            if (btn != null)
            {
                // Assigning onClick on the listener replaces the old handler, so rebuilding the
                // list never stacks click handlers.
                btn.onClick.Clear();
                UIEventListener.Get(btn.gameObject).onClick = OnSkillBtnClick;
            }
        }

        temp = trans.Find("UnLockStep");
        if (temp != null)
        {
            UIManager.SetLabel(temp.GetComponent<UILabel>(), bLock ? StrDictionary.GetClientDictionaryString(1662345) : StrDictionary.GetClientDictionaryString(1662346));
        }

        UpdateRedPoint(trans, vPetBattleSkill.Id);
    }

    /// <summary>
    /// Level rows are consecutive after the base id: with base 5000, level 3 reads row 5003, and
    /// level 0 or below reads row 5001; a missing row gives null.
    /// </summary>
    private Tab_PassiveSkillBase GetPassiveSkillDataByPetSkillId(int nId)
    {
        Tab_PassiveSkillBase vPassiveSkillBase = null;
        int skillLevel = PetData.GetPetSkillLevel(nId);
        if (skillLevel <= 0)
        {
            Tab_PetBattleSkill vPetBattleSkillNext = DataInstance<Tab_PetBattleSkill>.Instance.GetDataById(nId + 1);
            if (vPetBattleSkillNext != null)
            {
                vPassiveSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vPetBattleSkillNext.PassiveSkillId);
            }
        }
        else
        {
            Tab_PetBattleSkill vPetBattleSkillNext = DataInstance<Tab_PetBattleSkill>.Instance.GetDataById(nId + skillLevel);
            if (vPetBattleSkillNext != null)
            {
                vPassiveSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vPetBattleSkillNext.PassiveSkillId);
            }
        }

        return vPassiveSkillBase;
    }

    private void UpdateSkill()
    {
        InitLeftPanel();
        UpdateUnLockEffect();
    }

    /// <summary>
    /// Plays an unlock effect on each unit in UnLockSkillList, then scrolls to and selects the
    /// first newly unlocked unit, or else the first learnable one.
    /// </summary>
    private void UpdateUnLockEffect()
    {
        GameObject vTargetItem = null;
        GameObject vCanLearnUnit = null;
        bool bCenterUnupLockUnit = false;
        int effectCount = 0;
        var trans = SkillList.transform;
        for (int i = 0; i < trans.childCount; i++)
        {
            var t = trans.GetChild(i);
            int s = -1;
            if (int.TryParse(t.name, out s))
            {
                if (vCanLearnUnit == null && PetData.CanLearnSkill(s))
                {
                    vCanLearnUnit = t.gameObject;
                }

                if (PetData.UnLockSkillList.Contains(s))
                {
                    //播放解锁特效     
                    GameObject goEffect = null;
                    // Pooled instances are moved under the unit's icon; new ones are instantiated
                    // only when the pool runs short.
                    if (effectCount < UnLockEffect.Count)
                    {
                        goEffect = UnLockEffect[effectCount];
                        UITool.SetParent(goEffect.transform, t.Find("Icon"));
                    }
                    else
                    {
                        goEffect = GameObject.Instantiate(UnLockEffectPrefab, t.Find("Icon"));
                        UnLockEffect.Add(goEffect);
                    }

                    // Switching off and on restarts the effect even if it was already active.
                    goEffect.SetActive(false);
                    goEffect.SetActive(true);
                    effectCount++;

                    if (vTargetItem == null)
                    {
                        vTargetItem = t.gameObject;
                        bCenterUnupLockUnit = true;
                    }
                }
            }
        }

        //刷新遮罩
        PetData.UnLockSkillList.Clear();
        if (vTargetItem == null)
        {
            vTargetItem = vCanLearnUnit;
        }

        if (vTargetItem != null)
        {
            // Moving clipOffset and the panel position by opposite amounts scrolls the view; a
            // target at y -300 gives clipOffset.y -292 and panel y 292, leaving an 8 unit margin.
            float fTargetY = vTargetItem.transform.localPosition.y + 8;
            Panel.clipOffset = new Vector2(0, fTargetY);
            Vector3 vPos = Panel.transform.localPosition;
            vPos.y = -fTargetY;
            Panel.transform.localPosition = vPos;
            if (bCenterUnupLockUnit)
            {
                // After scrolling, effects on units outside the visible clip region are hidden.
                for (int i = 0; i < UnLockEffect.Count; i++)
                {
                    if (!IsInRange(UnLockEffect[i].transform))
                    {
                        UnLockEffect[i].SetActive(false);
                    }
                }
                PetData.UnLockSkillList.Clear();
                GameManager.gameManager.SoundManager.PlaySoundEffect(21008);
            }
        }

        // OnShow resets CurSelectId to -1, so with no unlocked or learnable unit the first unit
        // becomes the selection.
        if (vTargetItem == null && CurSelectId < 0 && SkillList.transform.childCount > 0)
        {
            vTargetItem = SkillList.transform.GetChild(0).gameObject;
        }

        if (vTargetItem != null)
        {
            OnSkillUnitBtnClick(vTargetItem);
        }
    }

    /// <summary>
    /// Converts the point into panel space, removes the clip offset and checks it lies inside half
    /// the clip width (z) and height (w) around the center.
    /// </summary>
    private bool IsInRange(Transform t)
    {
        Vector3 pos = Panel.transform.InverseTransformPoint(t.position);
        pos.y += -Panel.clipOffset.y;
        return pos.x > -Panel.baseClipRegion.z / 2 && pos.x < Panel.baseClipRegion.z / 2 && pos.y > -Panel.baseClipRegion.w / 2 && pos.y < Panel.baseClipRegion.w / 2;
    }

    private void UpdateItem()
    {
        if (CurSelectId < 0)
        {
            return;
        }

        int nowLevel = PetData.GetPetSkillLevel(CurSelectId);

        // An unlearned skill is treated as level 0, so its learning cost comes from the base row.
        if (nowLevel < 0)
        {
            nowLevel = 0;
        }

        // The cost of going from level N comes from row id + N; with id 5000 and level 2 that is
        // row 5002, and the skill is at max if row 5003 is missing.
        Tab_PetBattleSkill vNextLevelSkill = DataInstance<Tab_PetBattleSkill>.Instance.GetDataById(CurSelectId + nowLevel);
        if (vNextLevelSkill == null)
        {
            return;
        }

        CItem cItem = LearnItem.Item;
        if (cItem == null)
        {
            cItem = new CItem();
        }

        cItem.CleanUp();
        cItem.ItemId = vNextLevelSkill.ItemId;

        // The count held in the backpack is shown next to the amount the row requires.
        int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vNextLevelSkill.ItemId);
        cItem.ItemCount = itemCount;
        LearnItem.SetNeedCount(vNextLevelSkill.ItemCount, true, false);
        LearnItem.ChangeItem(cItem, m_petItemCtrlBitNum);
        LearnItem.SetBtnOnClickNoneBtn();

        bool bMax = false;
        Tab_PetBattleSkill vNextPetBattleSkill = DataInstance<Tab_PetBattleSkill>.Instance.GetDataById(CurSelectId + nowLevel + 1);
        if (vNextPetBattleSkill == null)
        {
            bMax = true;
        }

        bool bCan = PetData.CanLearnSkill(CurSelectId);
        LearnBtn.isEnabled = bCan;

        // The red point follows the learn button, and at max level the level-up block is swapped
        // for the max-level marker.
        LevelUpRedPoint.SetActive(bCan);
        LevelUp.SetActive(!bMax);
        MaxLevel.SetActive(bMax);
        if (bMax)
        {
            DelEffectParent.SetActive(false);
        }
    }

    private void UpdateRightPanel()
    {
        if (CurSelectId < 0)
        {
            return;
        }
        ActivePanel.SetActive(true);
        UpdateRightActivePanel();
    }

    private void UpdateRightBottomPanel()
    {
        Tab_PetMount vPetMount = PetData.GetPetMountBySkillId(CurSelectId);
        if (vPetMount == null)
        {
            return;
        }

        // The color tag depends on whether the skill's mount is active.
        string Color = PetData.IsActiveMount(vPetMount.Id) ? "[34BA45]" : "[F93F4C]";
        UIManager.SetLabel(LearnLabel, Color + vPetMount.UnlockStep + StrDictionary.GetClientDictionaryString(1662346));
    }

    /// <summary>
    /// Converts the table's milliseconds to seconds, so 1500 gives 1.5, and returns 0 when no row
    /// exists.
    /// </summary>
    private float GetCoolDownTime(int nId)
    {
        float time = 0;
        Tab_CoolDownTime vPetCdTime = DataInstance<Tab_CoolDownTime>.Instance.GetDataById(nId);
        if (vPetCdTime != null)
        {
            time = vPetCdTime.CDTime / 1000.0f;
        }
        return time;
    }

    private void UpdateRightActivePanel()
    {
        Transform currPanel = ActivePanel.transform.Find("CurPanel");
        UpdatePanel(currPanel);
        Transform nextPanel = ActivePanel.transform.Find("NextPanel");
        UpdatePanel(nextPanel);
        UpdateRightBottomPanel();
    }

    /// <summary>
    /// Fills both CurPanel and NextPanel; each only sets the children it actually has, so the
    /// prefab decides which fields appear in each.
    /// </summary>
    private void UpdatePanel(Transform trans)
    {
        if (trans == null)
        {
            return;
        }

        Tab_PassiveSkillBase vPassiveSkillBase = GetPassiveSkillDataByPetSkillId(CurSelectId);
        if (vPassiveSkillBase == null)
        {
            return;
        }

        Tab_PetMount vPetMount = PetData.GetPetMountBySkillId(CurSelectId);
        if (vPetMount == null)
        {
            return;
        }

        int nowLevel = PetData.GetPetSkillLevel(CurSelectId);
        nowLevel = Mathf.Max(0, nowLevel);

        Transform temp = trans.Find("SkillIcon");
        if (temp != null)
        {
            var sprite = temp.GetComponent<GrayUISprite>();
            if (sprite != null)
            {
                UIManager.SetSkillIcon(sprite, vPassiveSkillBase.Icon);
            }
            else
            {
                UIManager.SetSkillIcon(temp.GetComponent<UISprite>(), vPassiveSkillBase.Icon);
            }
        }

        temp = trans.Find("CurLevel");
        if (temp != null)
        {
            string sl = string.Empty;
            if (nowLevel < 0)
            {
                sl = "";
            }
            else
            {
                sl = "Lv." + nowLevel;
            }

            UIManager.SetLabel(temp.GetComponent<UILabel>(), vPassiveSkillBase.Name + " " + sl);
        }

        temp = trans.Find("NextLevel");
        if (temp != null)
        {
            // The next level shown is capped at the max level, so a skill already at max 5 shows
            // Lv.5.
            int nowSkillLevel = nowLevel + 1;
            int maxSkillLevel = GetSkillMaxLevel(CurSelectId);
            if (nowSkillLevel > maxSkillLevel)
            {
                nowSkillLevel = maxSkillLevel;
            }
            UIManager.SetLabel(temp.GetComponent<UILabel>(), vPassiveSkillBase.Name + " Lv." + nowSkillLevel);
        }

        temp = trans.Find("CurEffectDesc");
        if (temp != null)
        {
            string desc = string.Empty;
            // At level 0 a dictionary text is shown instead of an effect description.
            if (nowLevel > 0)
            {
                desc = UITool.GetPassiveDesc(vPassiveSkillBase);
            }
            else if (nowLevel == 0)
            {
                desc = StrDictionary.GetClientDictionaryString(2469);
            }

            UIManager.SetLabel(temp.GetComponent<UILabel>(), ChatTool.SetTextColor("[FBFFFF]", desc));
        }

        temp = trans.Find("NextEffectDesc");
        if (temp != null)
        {
            string desc = string.Empty;
            // A missing row at id + level + 1 means max level, which shows the max-level text.
            Tab_PetBattleSkill vPetBattleSkillNext = DataInstance<Tab_PetBattleSkill>.Instance.GetDataById(CurSelectId + nowLevel + 1);
            if (vPetBattleSkillNext == null)
            {
                desc = StrDictionary.GetClientDictionaryString(2470);
            }
            else
            {
                Tab_PassiveSkillBase vPassiveSkillBaseNext = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vPetBattleSkillNext.PassiveSkillId);
                if (vPassiveSkillBaseNext != null)
                {
                    desc = UITool.GetPassiveDesc(vPassiveSkillBaseNext);
                }
                else
                {
                    desc = StrDictionary.GetClientDictionaryString(2469);
                }

            }
            UIManager.SetLabel(temp.GetComponent<UILabel>(), ChatTool.SetTextColor("[FBFFFF]", desc));
        }
    }

    /// <summary>
    /// Probes rows id, id+1 and so on, returning the step before the first missing row; with rows
    /// 5000 to 5005 present, it returns 5. A missing base row, or rows through id+99, give -1.
    /// </summary>
    private int GetSkillMaxLevel(int nSkillId)
    {
        for(int i = 0; i < 100; i++)
        {
            if(DataInstance<Tab_PetBattleSkill>.Instance.GetDataById(nSkillId + i) == null)
            {
                return i - 1;
            }
        }
        return -1;
    }

    private void OnLevelUp(int nSkillId)
    {
        // Only the selected skill is refreshed here; the rest of the list is updated through
        // UpdateSkill.
        if (CurSelectId != nSkillId)
        {
            return;
        }

        UpdateRedPoint(SkillList.transform, nSkillId);
        Tab_PetBattleSkill vPetBattleSkill = DataInstance<Tab_PetBattleSkill>.Instance.GetDataById(nSkillId);
        if (vPetBattleSkill != null)
        {
            ResetSkillUnit(SkillList.transform.Find(nSkillId.ToString()), vPetBattleSkill, PetData.GetPetMountBySkillId(nSkillId));
        }

        // The level-up effect is created once and afterwards replayed by toggling its parent off
        // and on.
        if (LevelUpEffectParent.transform.childCount <= 0)
        {
            var go = GameObject.Instantiate(LevelUpEffectPrefab, LevelUpEffectParent.transform);
        }

        LevelUpEffectParent.SetActive(false);
        LevelUpEffectParent.SetActive(true);

        DelEffectParent.SetActive(false);
        DelEffectParent.SetActive(true);

        GameManager.gameManager.SoundManager.PlaySoundEffect(21004);

        // The right panel and item cost are rebuilt so they show the new level and the next cost.
        UpdateRightPanel();
        UpdateItem();
    }

    /// <summary>
    /// Shows the red point when the skill can be learned, and records the first such id as the jump
    /// target if none is recorded yet.
    /// </summary>
    private void UpdateRedPoint(Transform trans, int nId)
    {
        Transform temp = trans.Find("RedPoint");
        if (temp != null)
        {
            bool active = PetData.CanLearnSkill(nId);
            temp.gameObject.SetActive(active);
            if(active && m_JumpSkillId == -1)
            {
                m_JumpSkillId = nId;
            }
        }
    }

    /// <summary>
    /// Visibility goes through UIChecker instead of calling SetActive directly.
    /// </summary>
    public void Show(bool status)
    {
        UIChecker.SetActive(gameObject, status);
    }
}
