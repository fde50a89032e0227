/*
 * Shows one equipment entry in a hero's equipment list: its name, star row, attribute text,
 * required-hero icons, an equipped checkmark, a red point, and two buttons, one to equip or
 * unequip it and one for its activation or upgrade. UpdateItem fills the entry either from an
 * owned record with a level or from a bare table row at level 0. It then recomputes the entry's
 * Height for the parent list to use. Awake runs setup in a fixed order and calls Start itself, so
 * the base height is measured before any UpdateItem call. Equip changes come back through an event
 * that each entry filters by its own id.
 */
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

public class ShenWangEquipItem : ComponentBase
{
    /// <summary>
    /// Hex colour for the attribute text while the entry is locked; Utils.GetColorByString turns it
    /// into a colour in SetItemGray.
    /// </summary>
    private const string m_LockColor = "818181";

    private Tab_HuanJingEquip m_ItemEquipTab;
    /// <summary>
    /// Zero or below means the equipment is not activated yet; several branches treat levels 0 and
    /// higher differently.
    /// </summary>
    private int m_EquipLevel;
    private bool m_IsEquiped;
    /// <summary>
    /// Cache of required-hero items, kept in the same order as the children of m_Panel_ItemList
    /// that they sit on.
    /// </summary>
    private List<ShenWangFetterItem> m_HeroConditionList;

    private UISprite m_Sp_BtnBg;

    private ShenWangDianData m_ShenWangDianData;
    /// <summary>
    /// Height of everything above the attribute text plus fixed padding; set in Start and used to
    /// reset Height on every UpdateItem.
    /// </summary>
    private int m_BaseHeight;

    public int EquipId { get; set; }

    /// <summary>
    /// Total pixel height of the entry after the last update; the list uses it to stack entries.
    /// </summary>
    public int Height { get; set; }

    private GameObject m_Obj_StarBgGrid;
    private GameObject m_Obj_StarGrayGrid;
    private GameObject m_Obj_StarLightGrid;
    private GameObject m_Panel_HeroRoot;
    private GameObject m_Item_HeroUnit;
    private GameObject m_Panel_ItemList;
    private GameObject m_Obj_EquipCheckmark;
    private GameObject m_Obj_UnlockRedPoint;
    private UILabel m_Lb_Name;
    private UILabel m_Lb_AttrDesc;
    private UILabel m_Lb_BtnTxt;
    private UIButton m_Btn_EquipTog;
    private UIButton m_Btn_Up;
    private UISprite m_Sp_Bg;
    private UISprite m_Sp_SubBg;

    /// <summary>
    /// Order matters: InitData reads m_Btn_Up, which InitAttributes assigns, and Start needs
    /// m_Lb_AttrDesc, so both run before any UpdateItem.
    /// </summary>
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
        m_EquipLevel = 0;
        m_IsEquiped = false;
        m_HeroConditionList = new List<ShenWangFetterItem>();
        // The upgrade button's sprite is kept so SetItemGray can tint the button background.
        m_Sp_BtnBg = m_Btn_Up.GetComponent<UISprite>();
        m_ShenWangDianData = GameManager.Instance.PlayerDataPool.ShenWangDianData;
    }

    private void Start()
    {
        // Distance from the entry's origin down to the attribute label, rounded up, plus 85; a
        // label at y = -40.3 gives 41 + 85 = 126.
        m_BaseHeight = Mathf.CeilToInt(Mathf.Abs(m_Lb_AttrDesc.transform.localPosition.y)) + 85;
    }

    /// <summary>
    /// Fills the entry from an owned record, taking its level and equipped flag from the record.
    /// </summary>
    public void UpdateItem(WELTATRODreamlandLockEquip data)
    {
        EquipId = data.TabId;
        m_ItemEquipTab = DataInstance<Tab_HuanJingEquip>.Instance.GetDataById(data.TabId);
        m_EquipLevel = data.Level;

        // Height goes back to the base here because UpdateSize adds the label height to it;
        // without the reset it would grow on every refresh.
        Height = m_BaseHeight;

        UpdateOnEquipStateChange(data.IsEquip);

        InitEquipBaseInfo();
        UpdateEquipInfo();
        UpdateHeroList();
        UpdateItemState();
        UpdateRedPoint();
    }

    /// <summary>
    /// Fills the entry from a table row for equipment the player does not own: level 0 and not
    /// equipped.
    /// </summary>
    public void UpdateItem(Tab_HuanJingEquip vTab)
    {
        m_ItemEquipTab = vTab;
        EquipId = vTab.ID;
        m_EquipLevel = 0;

        Height = m_BaseHeight;

        UpdateOnEquipStateChange(false);
        InitEquipBaseInfo();
        UpdateEquipInfo();

        UpdateHeroList();
        UpdateItemState();
        UpdateRedPoint();
    }

    private void InitEquipBaseInfo()
    {
        UIManager.SetLabel(m_Lb_Name, m_ItemEquipTab.TitleEquip);

        UIManager.SetLabelColor(m_Lb_Name, ColorManager.ItemQualityColor[m_ItemEquipTab.Quality]);
    }

    /// <summary>
    /// Builds the attribute description from two parts, the names of the required heroes and the
    /// attribute lines for the relevant star level, and places them in the table's TitleEquipInfo
    /// format string as {0} and {1}.
    /// </summary>
    private void UpdateEquipInfo()
    {
        UpdateStar();


        StringBuilder sb = new StringBuilder();

        int tempId;

        if (m_ItemEquipTab != null)
        {
            for (int i = 0; i < m_ItemEquipTab.HuanJingBaseIdList.Count; i++)
            {
                tempId = m_ItemEquipTab.HuanJingBaseIdList[i];
                if (tempId >= 0)
                {
                    Tab_HuanJingBase tempTab = DataInstance<Tab_HuanJingBase>.Instance.GetDataById(tempId);
                    if (tempTab != null)
                        sb.Append(tempTab.Name).Append(StrDictionary.GetClientDictionaryString(30300002));
                }
            }

            // Removes the last character, which is the end of the separator added after the final
            // name.
            if (sb.Length > 0)
                sb.Remove(sb.Length - 1, 1);
        }

        string baseHeroInfo = sb.ToString();

        sb.Clear();

        Tab_HuanJingEquipStar tempStarTab = null;
        // At level 0 or below, the first star row is shown as a preview. Star rows use id EquipId
        // * 100 + level, so equipment 52 at level 0 reads row 5201 and at level 3 reads row 5203.
        if (m_EquipLevel <= 0)
            tempStarTab = DataInstance<Tab_HuanJingEquipStar>.Instance.GetDataById(EquipId * 100 + m_EquipLevel + 1);
        else
            tempStarTab = DataInstance<Tab_HuanJingEquipStar>.Instance.GetDataById(EquipId * 100 + m_EquipLevel);

        if (tempStarTab != null)
        {
            for (int i = 0; i < tempStarTab.AttrIdList.Count; i++)
            {
                tempId = tempStarTab.AttrIdList[i];
                if (tempId >= 0)
                {
                    string tempAttrName = StrDictionary.GetClientDictionaryString(tempId);
                    // Attribute ids serve both as dictionary string ids for the names and as
                    // EPropertyType values that control how the value is formatted.
                    string tempAttrValue = UIManager.GetAttrValueTxt(tempStarTab.AttrValueList[i], (EPropertyType)tempId);
                    sb.Append(StrDictionary.GetClientDictionaryString(30300001, tempAttrName, tempAttrValue))
                        .Append(StrDictionary.GetClientDictionaryString(30300002));
                }
            }

            if (sb.Length > 0)
                sb.Remove(sb.Length - 1, 1);
        }

        string tempAttrInfo = sb.ToString();

        string tempDesc = string.Format(m_ItemEquipTab.TitleEquipInfo, baseHeroInfo, tempAttrInfo);

        UIManager.SetLabel(m_Lb_AttrDesc, tempDesc);

        // UpdateSize has to run after SetLabel so that the new label height is used.
        UpdateSize();
    }

    /// <summary>
    /// Adds the attribute label's height to Height, moves the hero row 5 pixels below the label,
    /// and stretches both backgrounds by fixed offsets from the label height.
    /// </summary>
    private void UpdateSize()
    {
        Height += m_Lb_AttrDesc.height;

        Vector3 tempHeroRootPos = m_Panel_HeroRoot.transform.localPosition;
        tempHeroRootPos.y = m_Lb_AttrDesc.transform.localPosition.y - m_Lb_AttrDesc.height - 5f;
        m_Panel_HeroRoot.transform.localPosition = tempHeroRootPos;

        m_Sp_SubBg.height = m_Lb_AttrDesc.height + 90;
        m_Sp_Bg.height = m_Lb_AttrDesc.height + 163;
    }

    private void UpdateStar()
    {
        // Level 3 gives index 2: light stars 0 and 1 are shown and the grey star at position 2 is
        // shown; level 0 gives -1, so no star of either kind appears.
        int tempIndex = m_EquipLevel - 1;
        for (int i = 0; i < m_Obj_StarLightGrid.transform.childCount; i++)
        {
            UIChecker.SetActive(m_Obj_StarLightGrid.transform.GetChild(i).gameObject, i < tempIndex);
        }

        for (int i = 0; i < m_Obj_StarGrayGrid.transform.childCount; i++)
        {
            UIChecker.SetActive(m_Obj_StarGrayGrid.transform.GetChild(i).gameObject, i == tempIndex);
        }

        Tab_HuanJingEquipStar tempTab = DataInstance<Tab_HuanJingEquipStar>.Instance.GetDataById(EquipId * 100 + m_EquipLevel);
        // The upgrade button is shown only when the current level's row lists a positive first
        // cost item.
        UIChecker.SetActive(m_Btn_Up.gameObject, tempTab.CostItemIdList[0] > 0);
    }

    /// <summary>
    /// Only positive base ids get a hero item; count moves up once per placed item, so
    /// GetOneHeroItem is always asked for consecutive indexes starting at 0.
    /// </summary>
    private void UpdateHeroList()
    {
        int count = 0;

        for (int i = 0; i < m_ItemEquipTab.HuanJingBaseIdList.Count; i++)
        {
            if (m_ItemEquipTab.HuanJingBaseIdList[i] > 0)
            {
                GetOneHeroItem(count).UpdateItem(m_ItemEquipTab.HuanJingBaseIdList[i]);
                count++;
            }
        }

        // The manager receives the number of filled child slots on the item panel.
        ShenWangDianManager.HideNoUseItem(m_Panel_ItemList.transform, count);
    }

    /// <summary>
    /// Reuses a cached item when there is one. Otherwise it takes the panel child at that index, or
    /// clones the template when there is none, adds the component, and appends it. Because callers
    /// ask for consecutive indexes, a cache miss always has index equal to the cache count, so the
    /// cache stays aligned with the children.
    /// </summary>
    private ShenWangFetterItem GetOneHeroItem(int index)
    {
        if (index < m_HeroConditionList.Count)
        {
            UIChecker.SetActive(m_HeroConditionList[index].gameObject, true);
            return m_HeroConditionList[index];
        }

        GameObject tempObj;
        if (index < m_Panel_ItemList.transform.childCount)
            tempObj = m_Panel_ItemList.transform.GetChild(index).gameObject;
        else
            tempObj = NGUITools.AddChild(m_Panel_ItemList, m_Item_HeroUnit);

        UIChecker.SetActive(tempObj);

        var tempItem = CheckAndAddComp<ShenWangFetterItem>(tempObj);
        // New hero items are set with both flags false before their first UpdateItem.
        tempItem.SetParams(false, false);

        m_HeroConditionList.Add(tempItem);

        return tempItem;
    }

    private void UpdateOnEquipStateChange(bool state)
    {
        m_IsEquiped = state;
        UIChecker.SetActive(m_Obj_EquipCheckmark, state);
    }

    /// <summary>
    /// Asks each cached hero item to recheck its lock; it does not rebuild the list.
    /// </summary>
    public void UpdateHeroLockInfo()
    {
        for (int i = 0; i < m_HeroConditionList.Count; i++)
        {
            m_HeroConditionList[i].CheckLock();
        }
    }

    /// <summary>
    /// Sets the button text and the greyed look. Before activation, the entry is enabled only if
    /// every positive base id has a group hero base level above 0; after activation it is always
    /// enabled.
    /// </summary>
    public void UpdateItemState()
    {
        var tempBtnTxt = m_Lb_BtnTxt.text;

        if (m_EquipLevel <= 0)
        {
            var tempStr = StrDictionary.GetClientDictionaryString(171025);
            // The label is rewritten only when its text changes.
            if (!tempStr.Equals(tempBtnTxt))
                UIManager.SetLabel(m_Lb_BtnTxt, tempStr);

            int baseId;

            bool tempState = true;

            for (int i = 0; i < m_ItemEquipTab.HuanJingBaseIdList.Count; i++)
            {
                baseId = m_ItemEquipTab.HuanJingBaseIdList[i];
                if (baseId > 0)
                {
                    if (m_ShenWangDianData.GetGroupHeroBaseLevel(baseId) <= 0)
                    {
                        tempState = false;
                        break;
                    }
                }
            }

            SetItemGray(tempState);
        }
        else
        {
            var tempStr = StrDictionary.GetClientDictionaryString(30300021);
            if (!tempStr.Equals(tempBtnTxt))
                UIManager.SetLabel(m_Lb_BtnTxt, tempStr);
            SetItemGray(true);
        }
    }

    private void SetItemGray(bool state)
    {
        if (state)
        {
            m_Btn_Up.enabled = true;
            m_Sp_BtnBg.color = Color.white;
            m_Lb_AttrDesc.color = Color.white;
        }
        else
        {
            m_Btn_Up.enabled = false;
            m_Sp_BtnBg.color = Color.black;
            m_Lb_AttrDesc.color = Utils.GetColorByString(m_LockColor);
        }
    }

    /// <summary>
    /// Event handler for Event_ShenWangEquiped; every entry receives the event, and only the one
    /// whose EquipId matches updates its checkmark.
    /// </summary>
    private void UpdateEquipStateAfterOpt(int equipId, bool state)
    {
        if (equipId != EquipId)
            return;

        UpdateOnEquipStateChange(state);
    }

    private void UpdateRedPoint()
    {
        int tempResult = m_ShenWangDianData.CheckOneEquipHint(m_ItemEquipTab);
        // The red point is shown only when the hint check returns 0.
        UIChecker.SetActive(m_Obj_UnlockRedPoint, tempResult == 0);
    }

    /// <summary>
    /// Clears the references, then unregisters the equip event that Awake registered through
    /// OnEnable.
    /// </summary>
    public override void OnDestroy()
    {
        PartMemberDispose();
        OnDisable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_ShenWangEquiped, UpdateEquipStateAfterOpt);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_ShenWangEquiped, UpdateEquipStateAfterOpt);
    }

    /// <summary>
    /// Equipment ids carry the hero id in all digits but the last (integer division by 10), so
    /// equipment 523 belongs to hero 52. Checks run in order: hero active, equipment activated,
    /// already equipped (then unequip), no slots or all slots used (then a confirm box), otherwise
    /// equip.
    /// </summary>
    private void Btn_EquipTog_OnClick()
    {
        int tempHeroId = EquipId / 10;
        if (!m_ShenWangDianData.CheckShenWangHeroIsActive(tempHeroId))
        {
            MessageTipManager.ShowTips(30300029);
            return;
        }

        if (m_EquipLevel <= 0)
        {
            MessageTipManager.ShowTips(30300030);
            return;
        }

        if (m_IsEquiped)
        {
            ShenWangDianData.SendMsg(DreamLandOpt.UnEquiped, tempHeroId, EquipId);
            return;
        }

        int slotCount = m_ShenWangDianData.GetGroupHeroBaseSlotCount(tempHeroId);
        int equipedCount = m_ShenWangDianData.GetShenWangHeroEquipedEquipCount(tempHeroId);

        // With no slots, or with every slot used, a box opens whose two choices are sending the
        // equip through ToSendEquipMsg or going to slot unlocking through ToUnlockSlot.
        if (slotCount == 0)
        {
            var title = StrDictionary.GetClientDictionaryString(30300036);
            var content = StrDictionary.GetClientDictionaryString(30300024);
            MessageBoxLogic.OpenOKCancelBox(title, content, ToSendEquipMsg, ToUnlockSlot,
                cancelText: StrDictionary.GetClientDictionaryString(30300025), okText: StrDictionary.GetClientDictionaryString(30300026));
            return;
        }

        if (equipedCount >= slotCount)
        {
            var title = StrDictionary.GetClientDictionaryString(30300023);
            var content = StrDictionary.GetClientDictionaryString(30300024);
            MessageBoxLogic.OpenOKCancelBox(title, content, ToSendEquipMsg, ToUnlockSlot,
                cancelText: StrDictionary.GetClientDictionaryString(30300025), okText: StrDictionary.GetClientDictionaryString(30300026));
            return;
        }

        ShenWangDianData.SendMsg(DreamLandOpt.Equiped, tempHeroId, EquipId);
    }

    /// <summary>
    /// Stops with a tip when the hero already has all slots it can have; otherwise it opens UI 639,
    /// and that UI's load callback fires the add-unlock-count request for this hero.
    /// </summary>
    private void ToUnlockSlot(object param)
    {
        int tempHeroId = EquipId / 10;
        int tempTotalSlot = m_ShenWangDianData.GetHeroEquipSlotTotalCount(tempHeroId);
        var tempHeroCount = m_ShenWangDianData.GetGroupHeroBaseSlotCount(tempHeroId);
        if (tempHeroCount >= tempTotalSlot)
        {
            MessageTipManager.ShowTips(2003099);
            return;
        }

        UIManager.ShowUI(639, (vSync, vtObjs) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowShenWangEquipOptTips, DreamLandOpt.AddUnlockCount, tempHeroId);
        });
    }

    /// <summary>
    /// Equips directly when the hero has no active equipment. Otherwise it scans the active list
    /// from the end, unequips the last entry marked equipped, and then sends the equip for this
    /// entry, freeing a slot first.
    /// </summary>
    private void ToSendEquipMsg(object param)
    {
        int tempHeroId = EquipId / 10;
        var tempEquipList = m_ShenWangDianData.GetShenWangHeroActiveEquipList(tempHeroId);
        if (tempEquipList == null || tempEquipList.Count <= 0)
        {
            ShenWangDianData.SendMsg(DreamLandOpt.Equiped, tempHeroId, EquipId);
            return;
        }

        int unEquipId = -1;
        for (int i = tempEquipList.Count - 1; i >= 0; i--)
        {
            if (tempEquipList[i].IsEquip)
            {
                unEquipId = tempEquipList[i].TabId;
                break;
            }
        }

        if (unEquipId != -1)
            ShenWangDianData.SendMsg(DreamLandOpt.UnEquiped, tempHeroId, unEquipId);

        ShenWangDianData.SendMsg(DreamLandOpt.Equiped, tempHeroId, EquipId);
    }

    /// <summary>
    /// Results 0 and 2 open UI 639 and ask it for activation when the level is 0 or for an upgrade
    /// otherwise; result 4 shows a tip, and any other result does nothing.
    /// </summary>
    private void Btn_Up_OnClick()
    {
        int tempResult = m_ShenWangDianData.CheckOneEquipHint(m_ItemEquipTab);
        if (tempResult == 0 || tempResult == 2)
        {
            UIManager.ShowUI(639, (vSync, vtObjs) =>
            {
                if (m_EquipLevel == 0)
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowShenWangEquipOptTips, DreamLandOpt.EquipActive, EquipId);
                else
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowShenWangEquipOptTips, DreamLandOpt.EquipLevelUp, EquipId);
            });
            return;
        }

        switch (tempResult)
        {
            case 2:
                MessageTipManager.ShowTips(4533);
                break;
            case 4:
                MessageTipManager.ShowTips(1663014);
                break;
        }
    }


    /// <summary>
    /// The index positions must match the order in which the AttributeList on this object was
    /// filled.
    /// </summary>
    private void InitAttributes()
    {
        AttributeList list = transform.GetComponent<AttributeList>();
        m_Obj_StarBgGrid = list.m_lstGameObj[0];
        m_Obj_StarGrayGrid = list.m_lstGameObj[1];
        m_Obj_StarLightGrid = list.m_lstGameObj[2];
        m_Panel_HeroRoot = list.m_lstGameObj[3];
        m_Item_HeroUnit = list.m_lstGameObj[4];
        m_Panel_ItemList = list.m_lstGameObj[5];
        m_Obj_EquipCheckmark = list.m_lstGameObj[6];
        m_Obj_UnlockRedPoint = list.m_lstGameObj[7];
        m_Lb_Name = list.m_lstLabel[0];
        m_Lb_AttrDesc = list.m_lstLabel[1];
        m_Lb_BtnTxt = list.m_lstLabel[2];
        m_Btn_EquipTog = list.m_lstUIButton[0];
        m_Btn_Up = list.m_lstUIButton[1];
        m_Sp_Bg = list.m_lstSprite[0];
        m_Sp_SubBg = list.m_lstSprite[1];
    }

    private void BindEvents()
    {
        m_Btn_EquipTog.onClick.Add(new EventDelegate(Btn_EquipTog_OnClick));
        m_Btn_Up.onClick.Add(new EventDelegate(Btn_Up_OnClick));
    }

    /// <summary>
    /// Drops the UI references so nothing keeps them alive after destruction.
    /// </summary>
    private void PartMemberDispose()
    {
        m_Obj_StarBgGrid = null;
        m_Obj_StarGrayGrid = null;
        m_Obj_StarLightGrid = null;
        m_Panel_HeroRoot = null;
        m_Item_HeroUnit = null;
        m_Panel_ItemList = null;
        m_Obj_EquipCheckmark = null;
        m_Obj_UnlockRedPoint = null;
        m_Lb_Name = null;
        m_Lb_AttrDesc = null;
        m_Lb_BtnTxt = null;
        m_Btn_EquipTog = null;
        m_Btn_Up = null;
        m_Sp_Bg = null;
        m_Sp_SubBg = null;
    }
}
