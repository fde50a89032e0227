/*
 * Drives one button of the bottom-right function menu. InitItem binds the button to a
 * Tab_BottomRightMenu row, wires the prefab's AttributeList children, and picks a background
 * sprite. While the function's open bit is unset it shows a lock overlay and a dimmed icon.
 * UpdateBottomMenuRedPoint recomputes the red dot and the "new" badge at init, and again whenever
 * Event_UpdateBottomMenuRedPoint fires while the component is enabled; it reads the shared
 * red-point lists, per-system data checks and mission flags. A click either shows an
 * unlock-requirement tip or routes by menu ID to a handler that opens a UI, often choosing a
 * starting tab, and may then clear the badge with a CG_CancelNewIcon_Ask message. m_MenuData, set
 * by InitItem, is the state that nearly every path reads.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
using Object = UnityEngine.Object;
using Garrevex;

/// <summary>
/// One menu button; the owning menu calls InitItem with a table row, position and area before the
/// button is shown.
/// </summary>
public class FunctionMenuItem : ComponentBase
{
    /// <summary>
    /// Function icon; InitItem sets its sprite from the row and its alpha to 1 when the function is
    /// open or 0.4 when locked.
    /// </summary>
    UISprite m_FuncIcon;
    /// <summary>
    /// Red dot; only UpdateBottomMenuRedPoint toggles it, and only when the computed value differs
    /// from the current state.
    /// </summary>
    GameObject m_RedPoint;
    /// <summary>
    /// "New" badge; UpdateBottomMenuRedPoint sets it either way, InitItem can only switch it on,
    /// and MenuBtnOnClick hides it after asking the server to cancel it.
    /// </summary>
    GameObject m_NewIcon;
    /// <summary>
    /// Bubble tied to the Fitting item; InitItem and FittingBtnOnClick hide it through
    /// UIChecker.SetActive.
    /// </summary>
    GameObject m_AvatarPaoPao;
    UILabel m_ItemName;
    /// <summary>
    /// Lock overlay, active exactly when IsFuncOpen returns false at InitItem time.
    /// </summary>
    GameObject m_LockGo;
    /// <summary>
    /// Background object; SetBg hides it for area 0 and otherwise assigns one of the tb_* sprites.
    /// </summary>
    GameObject m_BgGo;
    /// <summary>
    /// Row bound by InitItem; SetBg and UpdateBottomMenuRedPoint return early while it is null, and
    /// the click paths read its ID, UIInfo and FunctionBaseID.
    /// </summary>
    Tab_BottomRightMenu m_MenuData;
    /// <summary>
    /// Position index passed in by the caller of InitItem.
    /// </summary>
    public int Index{get; set;}

    /// <summary>
    /// Calls OnEnable so the red-point listener is registered as soon as the component wakes.
    /// </summary>
    public override void Awake()
    {
        OnEnable();
    }

    /// <summary>
    /// Subscribes to menu-wide red-point refreshes; each refresh recomputes this item's dot and
    /// badge.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBottomMenuRedPoint, UpdateBottomMenuRedPoint);
    }

    /// <summary>
    /// Removes the refresh listener so a hidden item stops reacting to red-point events.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBottomMenuRedPoint, UpdateBottomMenuRedPoint);
    }

    /// <summary>
    /// Unregisters both listeners: the refresh one through OnDisable, and the avatar-bubble one
    /// that InitItem may have added for the Fitting item.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AvatarPaoPao, AvatarPaoPao);
    }
    
    /// <summary>
    /// Binds UI references from the prefab's AttributeList by fixed slot order: game objects 0 to 3
    /// are red dot, new icon, lock and background; sprite 0 is the icon; label 0 is the name;
    /// button 0 is the click target. Reordering the prefab lists breaks this mapping.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attribute = transform.GetComponent<AttributeList>();
        int a = 0;
        m_RedPoint = attribute.m_lstGameObj[a++];
        m_NewIcon = attribute.m_lstGameObj[a++];
        m_LockGo = attribute.m_lstGameObj[a++];
        m_BgGo = attribute.m_lstGameObj[a++];
        
        a = 0;
        m_FuncIcon = attribute.m_lstSprite[a++];
        
        a = 0;
        m_ItemName = attribute.m_lstLabel[a++];
        
        a = 0;
        // Clearing first matters because InitItem runs InitInspector on every call; without it,
        // re-initialising a reused item would stack MenuBtnOnClick handlers and fire several
        // clicks per tap.
        attribute.m_lstUIButton[a].onClick.Clear();
        attribute.m_lstUIButton[a++].onClick.Add(new EventDelegate(MenuBtnOnClick));
    }

    /// <summary>
    /// A FunctionBaseID of -1 marks a menu entry that is always open; any other ID is looked up as
    /// a bit index in the player's FunctionOpen flags.
    /// </summary>
    bool IsFuncOpen()
    {
        if (m_MenuData.FunctionBaseID == -1)
        {
            return true;
        }
        return BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, m_MenuData.FunctionBaseID);
    }
    /// <summary>
    /// Column index from InitItem, stored next to Index.
    /// </summary>
    int ColumnIndex;
    /// <summary>
    /// Binds the item to a menu row. The row must be assigned before SetBg and
    /// UpdateBottomMenuRedPoint run, because both return early while m_MenuData is null. The method
    /// then refreshes the dot and badge, and finally may light the badge from mission flags.
    /// </summary>
    public void InitItem(Tab_BottomRightMenu vData, int nIndex, int nColumnIndex, int area)
    {
        // Dropping any earlier avatar-bubble subscription first means a reused item that was
        // previously Fitting does not keep receiving that event, and a repeat call for Fitting
        // does not register twice.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AvatarPaoPao, AvatarPaoPao);

        InitInspector();
        m_MenuData = vData;
        // The lock overlay uses the row just assigned; a locked item still shows and still
        // receives clicks, which then produce the unlock tip.
        UIChecker.SetActive(m_LockGo, !IsFuncOpen());
        // SetBg reads m_MenuData.ID, so it must follow the assignment above.
        SetBg(area);
        Index = nIndex;
        ColumnIndex = nColumnIndex;
        InitShowTween();
        m_FuncIcon.spriteName = m_MenuData.Icon;
        var color = m_FuncIcon.color;
        // Locked functions draw the icon at 40% opacity; for example, a FunctionBaseID whose open
        // bit is 0 gets alpha 0.4f.
        color.a = IsFuncOpen() ? 1f : 0.4f;
        m_FuncIcon.color = color;
        // Renames the GameObject to the menu ID, so a row with ID 15 appears in the hierarchy as
        // "15".
        this.transform.name = m_MenuData.ID.ToString();
        m_ItemName.text = m_MenuData.Name;
        m_ItemName.MakePixelPerfect();
        // Only the Fitting entry listens for the avatar-bubble event.
        if (vData.ID == (int)EMenuId.EMID_Fitting)
            CEventManager.Instance.RegisterEvent(EEventType.Event_AvatarPaoPao, AvatarPaoPao);

        UIChecker.SetActive(m_AvatarPaoPao, false);


        // Red dot and badge are computed now rather than waiting for the next
        // Event_UpdateBottomMenuRedPoint. The rules below can then also light the new icon, but
        // never turn off the badge this call set.
        UpdateBottomMenuRedPoint();

        // Entries with no function row (-1) skip the mission-flag badge check entirely.
        if (vData.FunctionBaseID != -1)
        {
            var dataById = DataInstance<Tab_FunctionBase>.Instance.GetDataById(vData.FunctionBaseID);
            Tab_FunctionBase dataById2 = null;
            // A missing FunctionBase row ends InitItem here; the dot and badge already set by
            // UpdateBottomMenuRedPoint stay as they are.
            if (dataById == null)
            {
                return;
            }

            bool hasDiamondTabFunction = false;
            bool isOpen = false;
            // If the row's UI has any diamond-tab function IDs other than -1, only those tabs
            // decide the badge; the entry's own function is then ignored.
            var tab_UIInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(vData.UIInfo);
            if (tab_UIInfo != null)
            {
                for (int i = 0; i < tab_UIInfo.DimondTabFunctionIdList.Count; i++)
                {
                    if (tab_UIInfo.DimondTabFunctionIdList[i] != -1)
                    {
                        hasDiamondTabFunction = true;
                        dataById2 = DataInstance<Tab_FunctionBase>.Instance.GetDataById(tab_UIInfo.DimondTabFunctionIdList[i]);
                        // A tab function counts only when its MFId lies in 400 to 799 inclusive
                        // and IsShowNewIcon is set; the first one whose mission flag is true turns
                        // the badge on and stops the scan.
                        if (dataById2 != null && dataById2.MFId >= 400 && dataById2.MFId <= 799 && dataById2.IsShowNewIcon)
                        {
                            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId) dataById2.MFId))
                            {
                                isOpen = true;
                                break;
                            }
                        }
                    }
                }
            }
            // Without diamond-tab functions, the entry's own FunctionBase row is tested with the
            // same 400 to 799 range and mission-flag rule.
            if(!hasDiamondTabFunction)
            {
                if (dataById.MFId >= 400 && dataById.MFId <= 799)
                {
                    isOpen = (dataById.IsShowNewIcon && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId) dataById.MFId));
                }
            } 
            // ORing with the current state keeps a badge that UpdateBottomMenuRedPoint already
            // lit, even when isOpen is false.
            m_NewIcon.SetActive(isOpen || m_NewIcon.activeSelf);
        }
    }

    /// <summary>
    /// Chooses the background sprite by menu ID; the area argument only decides whether a
    /// background is shown.
    /// </summary>
    void SetBg(int area)
    {
        if (m_MenuData == null)
        {
            return;
        }
        // Area 0 hides the background and skips sprite selection.
        if (area == 0)
        {
            m_BgGo.SetActive(false);
            return;
        }

        // Default sprite is tb_1; ID 15 gets tb_2, ID 7 gets tb_3, IDs 8 and 16 share tb_5, and ID
        // 11 gets tb_6. For example, ID 16 in a non-zero area shows tb_5.
        string sprite = "tb_1";
        if (m_MenuData.ID == 15)
        {
            sprite = "tb_2";
        }
        else if (m_MenuData.ID == 7)
        {
            sprite = "tb_3";
        }
        else if (m_MenuData.ID == 16 || m_MenuData.ID == 8)
        {
            sprite = "tb_5";
        }
        else if (m_MenuData.ID == 11)
        {
            sprite = "tb_6";
        }
        m_BgGo.SetActive(true);
        UIManager.SetSprite(m_BgGo.GetComponent<UISprite>(), sprite);
    }

    void InitShowTween()
    {
    }

    public void PlayShowTween()
    {
    }

    public void PlayHideTween()
    {
    }
    
    /// <summary>
    /// Recomputes both markers from current game state. The red dot comes only from the per-menu
    /// switch. The badge comes from the switch, the diamond-tab mission flags and the equip suit
    /// flag. Runs from InitItem and on every Event_UpdateBottomMenuRedPoint while enabled.
    /// </summary>
    void UpdateBottomMenuRedPoint()
    {
        if (m_MenuData == null)
            return;
        // Both lists are read live from the red-point manager, so this method reflects whatever
        // flags it holds at call time.
        List<int> lstBtnSortMenuRedPoint = GameManager.gameManager.m_UpAndRedPointManager.m_OtherRedPointList;
        List<int> lstUpAndRedPointList = GameManager.gameManager.m_UpAndRedPointManager.m_UpAndRedPointList;
        bool isShowRedPoint = false;
        bool isShowNewIcon = false;
        // Each menu ID maps to its own EMenuRedPointFlag in the shared list; IDs with no case,
        // such as EMID_Set, never get a red dot from here.
        switch (m_MenuData.ID)
        {
            // The PerfectDegree dot lights if any of five sources asks for it: the Attr or YongQi
            // flags, the HuiJi check, the PeiShi red point, or honor activation or level-up.
            case (int)EMenuId.EMID_PerfectDegree:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_Attr))
                {
                    isShowRedPoint = true;
                }

                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_YongQi))
                {
                    isShowRedPoint = true;
                }
                if (GameManager.gameManager.UpAndRedPointManager.CheckHuiJiRedPoint())
                {
                    isShowRedPoint = true;
                }
                if(GameManager.gameManager.PlayerDataPool.PeiShiData.PeiShiRedPoint())
                {
                    isShowRedPoint = true;
                }

                if (GameManager.gameManager.PlayerDataPool.HonorData.CanActiviatOrLvUp())
                {
                    isShowRedPoint = true;
                }
                // For PerfectDegree the badge, not the dot, reflects the HeirloomEquip flag and
                // the static PeiShiOpRedPoint.
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_HeirloomEquip))
                {
                    isShowNewIcon = true;
                }
                if (GameManager.PeiShiOpRedPoint)
                {
                    isShowNewIcon = true;
                }
                break;
            case (int)EMenuId.EMID_Skill:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_Skill))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_StreetMerchant:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_StreetMerchant))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_Pet:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_Pet))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_Wing:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_Wing))
                {
                    isShowRedPoint = true;
                }
                break;
            // Artifact also lights when the up-and-red-point list contains ETT_ArtifactResolve
            // cast to int, a different list from the flag list used elsewhere.
            case (int)EMenuId.EMID_Artifact:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_Artifact) || lstUpAndRedPointList.Contains((int)ETimerType.ETT_ArtifactResolve))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_Equip:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_Equip))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_ShenWen:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_ShenWen))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_Realm:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_Realm))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_Card:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_Card))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_Guild:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_Guild))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_Blood:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_Blood))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_RealmPractice:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_RealmPractice))
                {
                    isShowRedPoint = true;
                }
                break;
            // Fitting is the only case other than PerfectDegree that can set the badge, via
            // EMBRPF_FittingNew.
            case (int)EMenuId.EMID_Fitting:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_Fitting))
                {
                    isShowRedPoint = true;
                }
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_FittingNew))
                {
                    isShowNewIcon = true;
                }
                break;
            case (int)EMenuId.EMID_ShenShou:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_ShenShou))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_BenYuan:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_BenYuan))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_JieYuan:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_JieYuan))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_StarSoul:
                if (lstBtnSortMenuRedPoint.Contains((int)EMenuRedPointFlag.EMBRPF_StarSoul))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_LingGang:
                if (lstBtnSortMenuRedPoint.Contains((int)EMenuRedPointFlag.EMBRPF_LingGang))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_LingBao:
                if (lstBtnSortMenuRedPoint.Contains((int)EMenuRedPointFlag.EMBRPF_LingBao))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_Marry:
                if (lstBtnSortMenuRedPoint.Contains((int)EMenuRedPointFlag.EMBRPF_Marry))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_WarPet:
                if (lstBtnSortMenuRedPoint.Contains((int)EMenuRedPointFlag.EMBRPF_WarPet))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_SoulPower:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_SoulPower))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_QiYuan:
                if (lstBtnSortMenuRedPoint.Contains((int)EMenuRedPointFlag.EMBRPF_QiYuan))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_JiLing:
                if (lstBtnSortMenuRedPoint.Contains((int)EMenuRedPointFlag.EMBRPF_JiLing))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_HuaShen:
                if (lstBtnSortMenuRedPoint.Contains((int)EMenuRedPointFlag.EMBRPF_HuaShen))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_Dia:
                if (lstBtnSortMenuRedPoint.Contains((int)EMenuRedPointFlag.EMBRPF_Dia))
                {
                    isShowRedPoint = true;
                }
                break;
            // The Mount dot comes from CardExpandData.CheckRedPointOfMainIcon rather than from the
            // shared flag list.
            case (int)EMenuId.EMID_Mount:
                if (GameManager.gameManager.PlayerDataPool.CardExpandData.CheckRedPointOfMainIcon())
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_StarSkill:
                if (lstBtnSortMenuRedPoint.Contains((int) EMenuRedPointFlag.EMBRPF_StarSkill))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_StarGem:
                if (lstBtnSortMenuRedPoint.Contains((int)EMenuRedPointFlag.EMBRPF_StarGem))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_StarPlate:
                if (lstBtnSortMenuRedPoint.Contains((int)EMenuRedPointFlag.EMBRPF_StarPlate))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_ShenTong:
                if (lstBtnSortMenuRedPoint.Contains((int)EMenuRedPointFlag.EMBRPF_ShenTong))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_CollectSuit:
                if (lstBtnSortMenuRedPoint.Contains((int)EMenuRedPointFlag.EMBRPF_CollectSuit))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_BloodUI:
                if (lstBtnSortMenuRedPoint.Contains((int)EMenuRedPointFlag.EMBRPF_BloodUI))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_ShenYu:
                if (lstBtnSortMenuRedPoint.Contains((int)EMenuRedPointFlag.EMBRPF_ShenYu))
                {
                    isShowRedPoint = true;
                }
                break;
            case (int)EMenuId.EMID_DestinyUI:
                if (lstBtnSortMenuRedPoint.Contains((int)EMenuRedPointFlag.EMBRPF_DestinyUI))
                {
                    isShowRedPoint = true;
                }
                break;
            default:
                break;
        }

        // SetActive is called only on a change, so repeated refreshes with the same result leave
        // the object untouched.
        if (m_RedPoint.activeSelf != isShowRedPoint)
        {
            m_RedPoint.SetActive(isShowRedPoint);
        }
        // Repeats InitItem's diamond-tab scan with the same 400 to 799 range, IsShowNewIcon and
        // mission-flag rule, stopping at the first match. Unlike InitItem, the entry's own
        // FunctionBase row is not consulted here.
        Tab_UIInfo tab_UIInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(m_MenuData.UIInfo);
        if (tab_UIInfo != null)
        {
            for (int j = 0; j < tab_UIInfo.DimondTabFunctionIdList.Count; j++)
            {
                if (tab_UIInfo.DimondTabFunctionIdList[j] != -1)
                {
                    var funcBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(tab_UIInfo.DimondTabFunctionIdList[j]);
                    if (funcBase != null && funcBase.MFId >= 400 && funcBase.MFId <= 799 && funcBase.IsShowNewIcon)
                    {
                        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)funcBase.MFId))
                        {
                            isShowNewIcon = true;
                            break;
                        }
                    }
                }
            }
        }
        // Equip also shows the badge while the EMF_EquipSuitShowNewIconStart mission flag is set.
        if (m_MenuData.ID == (int)EMenuId.EMID_Equip && GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_EquipSuitShowNewIconStart))
        {
            isShowNewIcon = true;
        }
        // Unlike InitItem, this assignment can turn the badge off when no source asks for it.
        if (m_NewIcon.activeSelf != isShowNewIcon)
        {
            m_NewIcon.SetActive(isShowNewIcon);
        }
    }
    
    /// <summary>
    /// Click entry point. Locked functions show a tip and stop. Open ones dispatch by menu ID, then
    /// may cancel the "new" badge through the server.
    /// </summary>
    public void MenuBtnOnClick()
    {
        if (!IsFuncOpen())
        {
            // Fallback tip text, used when the function row is missing or its unlock type matches
            // none of the branches below.
            string strText = StrDictionary.GetClientDictionaryString(3339);
            Tab_FunctionBase unlockFuncCfg =
                DataInstance<Tab_FunctionBase>.Instance.GetDataById(m_MenuData.FunctionBaseID);
            if (unlockFuncCfg != null)
            {
                //开启等级
                if (unlockFuncCfg.UnlockType == (int) EOpenFuncCondition.EOFC_Level)
                {
                    // The unlock parameter is passed into the level-requirement string as its
                    // format argument.
                    strText = StrDictionary.GetClientDictionaryString(30008024, unlockFuncCfg.UnlockParam);
                }
                //主线任务
                else if (unlockFuncCfg.UnlockType == (int) EOpenFuncCondition.EOFC_MainMission)
                {
                    var tMissionCfg =
                        DataInstance<Tab_MissionDictionary>.Instance.GetDataById(unlockFuncCfg.UnlockParam);
                    if (tMissionCfg != null)
                    {
                        // The tip gets a red colour-tag prefix; if the mission row is missing, the
                        // fallback text stays.
                        strText = "[FF5D6B]" + StrDictionary.GetClientDictionaryString(14621, tMissionCfg.MissionName);
                    }
                }
                //门派进阶
                else if (unlockFuncCfg.UnlockType == (int) EOpenFuncCondition.EOFC_MeshSectStep)
                {
                    // Strips the last decimal digit of the player's sect value and adds the unlock
                    // parameter: sect 23 gives 23 - 3 = 20, and with UnlockParam 2 the lookup is
                    // ChangeJobBase ID 22.
                    int menpaiSub = GameManager.gameManager.PlayerDataPool.AttrData.MenPai - GameManager.gameManager.PlayerDataPool.AttrData.MenPai % 10;
                    int menpaiAdvanceId = menpaiSub + unlockFuncCfg.UnlockParam;
                    var changeJobCfg = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(menpaiAdvanceId);
                    if (changeJobCfg != null)
                    {
                        strText = "[FF5D6B]" + StrDictionary.GetClientDictionaryString(14620, changeJobCfg.AdvancedName);
                    }
                }
            }
            // The tip is shown for every locked click, and the method returns without opening any
            // UI.
            MessageTipManager.ShowTips(strText);
            return;
        }
        
        if (m_MenuData != null)
        {
            switch (m_MenuData.ID)
            {
                case (int)EMenuId.EMID_Set:
                    GameSetBtnOnClick();
                    break;
                case (int)EMenuId.EMID_PerfectDegree:
                    PersionBtnOnClick();
                    break;
                case (int)EMenuId.EMID_Skill:
                    SkillBtnOnClick();
                    break;
                case (int)EMenuId.EMID_StreetMerchant:
                    HeChengBtnOnClick();
                    break;
                case (int)EMenuId.EMID_Wing:
                    WingBtnOnClick();
                    break;
                case (int)EMenuId.EMID_Pet:
                    ZuoJiBtnOnClick();
                    break;
                case (int)EMenuId.EMID_Artifact:
                    LingPuBtnOnClick();
                    break;
                case (int)EMenuId.EMID_Equip:
                    EquipBtnOnClick();
                    break;
                case (int)EMenuId.EMID_ShenWen:
                    ShenWenBtnOnClick();
                    break;
                case (int)EMenuId.EMID_Realm:
                    RealmBtnOnClick();
                    break;
                case (int)EMenuId.EMID_Card:
                    CardBtnOnClick();
                    break;
                case (int)EMenuId.EMID_Guild:
                    // Guild, Marry and Dia open only when Utils.IsInOtherWorld(true) returns
                    // false; otherwise the click does nothing further here, though the badge check
                    // below still runs.
                    if (!Utils.IsInOtherWorld(true))
                    {
                        GuildBtnOnClick();
                    }
                    break;
                case (int)EMenuId.EMID_Blood:
                    BloodBtnOnClick();
                    break;
                case (int)EMenuId.EMID_RealmPractice:
                    // RealmPractice caches UI info value 1 for its UI before showing it.
                    UIManager.AddCacheUIInfoToUI((int)EUIID.EUID_RealmPractice, 1);
                    UIManager.ShowUI((int)EUIID.EUID_RealmPractice);
                    break;
                case (int)EMenuId.EMID_Fitting:
                    FittingBtnOnClick();
                    break;
                case (int)EMenuId.EMID_ShenShou:
                    ShenShouBtnOnClick();
                    break;
                case (int)EMenuId.EMID_BenYuan:
                    BenYuanBtnOnClick();
                    break;
                case (int)EMenuId.EMID_JieYuan:
                    JieYuanBtnOnClick();
                    break;
                case (int)EMenuId.EMID_StarSoul:
                    StarSoulBtnOnClick();
                    break;

                case (int)EMenuId.EMID_LingGang:
                    LingGangBtnOnClick();
                    break;
                // The LingBao menu ID opens EUID_Artifact2 through ArtifactBtnOnClick.
                case (int)EMenuId.EMID_LingBao:
                    ArtifactBtnOnClick();
                    break;
                case (int)EMenuId.EMID_Marry:
                    if (!Utils.IsInOtherWorld(true))
                    {
                        MarryBtnOnClick();
                    }
                    break;
                case (int)EMenuId.EMID_WarPet:
                    WarPetBtnOnClick();
                    break;
                case (int)EMenuId.EMID_SoulPower:
                    SoulPowerBtnOnClick();
                    break;
                case (int)EMenuId.EMID_QiYuan:
                    QiYuanBtnOnClick();
                    break;
                case (int)EMenuId.EMID_JiLing:
                    JiLingBtnOnClick();
                    break;
                case (int)EMenuId.EMID_HuaShen:
                    HuaShenBtnOnClick();
                    break;
                case (int)EMenuId.EMID_Dia:
                    if (!Utils.IsInOtherWorld(true))
                    {
                        DiaBtnOnClick();
                    }
                    break;

                case (int)EMenuId.EMID_CollectSuit:
                    CollectSuitBtnOnClick();
                    break;
                case (int)EMenuId.EMID_BloodUI:
                    BloodUIBtnOnClick();
                    break;
                case (int)EMenuId.EMID_DestinyUI:
                    DestinyUIBtnOnClick();
                    break;
                case (int)EMenuId.EMID_Gushen:
                    GuShenBtnOnClick();
                    break;
                // Menu IDs without a case open the UI whose ID is the row's UIInfo.
                default:
                    UIManager.ShowUI(m_MenuData.UIInfo);
                    break;
            }

            // After dispatch, the badge for the entry's own function is cancelled, but only when
            // the UI has no diamond-tab functions; badges driven by diamond tabs are left to those
            // tabs.
            if (m_MenuData.FunctionBaseID != -1)
            {
                var funcBase = DataInstance<Tab_FunctionBase>.Instance.GetDataById(m_MenuData.FunctionBaseID);
                if (funcBase == null)
                {
                    return;
                }
                bool hasDiamondTabFunction = false;
                var tab_UIInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(m_MenuData.UIInfo);
                if (tab_UIInfo != null)
                {
                    for (int j = 0; j < tab_UIInfo.DimondTabFunctionIdList.Count; j++)
                    {
                        if (tab_UIInfo.DimondTabFunctionIdList[j] != -1)
                        {
                            hasDiamondTabFunction = true;
                            break;
                        }
                    }
                }
                if(!hasDiamondTabFunction)
                {
                    if (funcBase.MFId >= 400 && funcBase.MFId <= 799 && funcBase.IsShowNewIcon)
                    {
                        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)funcBase.MFId))
                        {
                            // The server is asked to clear the flag for this MFId, and the local
                            // badge is hidden at once rather than waiting for the next refresh.
                            CG_CancelNewIcon_Ask msg = new CG_CancelNewIcon_Ask();
                            msg.MFId = funcBase.MFId;
                            NetworkSystem.Instance.SendMessage(msg);

                            if (m_NewIcon.activeSelf)
                            {
                                m_NewIcon.SetActive(value: false);
                            }
                        }
                    }
                }
            }
        }
    }

    void GameSetBtnOnClick()
    {
        UIManager.ShowUI((int)EUIID.EUID_SetBoardPanel);
    }

    /// <summary>
    /// Picks the opening tab in priority order: exp-blessing red point gives 0, pending achievement
    /// rewards give 1, a new title gives 2, and otherwise 0.
    /// </summary>
    void PersionBtnOnClick()
    {      
        int showTab = 0;
        if (GameManager.gameManager.PlayerDataPool.IsShowExpBlessingRedPoint())
        {
            showTab = 0;
        }
        else if (!GameManager.gameManager.PlayerDataPool.HonorData.IsNoMoreAchvReward())
        {
            showTab = 1;
        }
        else if (GameManager.gameManager.PlayerDataPool.HonorData.IsHasNewTitle())
        {
            showTab = 2;
        }
        
        // The tab is both cached with the UI ID before showing and fired as
        // Event_OnDiamondTabSelect once ShowUI invokes its callback.
        int id = m_MenuData.UIInfo;
        UIManager.AddCacheUIInfoToUI(id, showTab);
        UIManager.ShowUI(id, delegate(bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, showTab);
        });
    }

    /// <summary>
    /// Chooses the PlayerAttribute tab. From level 100 up, the ShenTong red point gives 1, else the
    /// star-sky red point gives 2, else talent upgrades give 5; below level 100 the tab stays 0.
    /// </summary>
    void SkillBtnOnClick()
    {
        int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        int tab = 0;
        if (level >= 100)
        {
            if (ShenTongUI.CheckRedPoint_1())
            {
                tab = 1;
            }
            else if (GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowStarSkyRedPoint())
            {
                tab = 2;
            }
            else if (GameManager.gameManager.PlayerDataPool.TianFuData.CanShowCombatUpBtn() || GameManager.gameManager.PlayerDataPool.TianFuData.CanAnyLevelUp())
            {
                tab = 5;
            }
        }

        //判断神域的功能id是否开启
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EOpenFunctionId.ShenYu))
        {
            // An open ShenYu function forces tab 5 regardless of the level checks; for example,
            // level 120 with a ShenTong red point still opens tab 5 once ShenYu is unlocked.
            tab = 5;
        }

        UIManager.ShowUI((int)EUIID.EUID_PlayerAttribute, delegate(bool bSync, object[] vParam)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, tab);
        });
    }

    /// <summary>
    /// Opens UI 211 and, in the show callback, configures its compound panel.
    /// </summary>
    void HeChengBtnOnClick()
    {
        UIManager.ShowUI(211, OnShowHeChengPanel);
    }

    /// <summary>
    /// Fetches the UI object for the same ID 211. If it exists, a DiamondCompoundPanel is obtained
    /// through CheckAndAddComp and given SetNormalCompoundParams as its start delegate.
    /// </summary>
    void OnShowHeChengPanel(bool bSucc, object[] param)
    {
        GameObject obj = UIManager.GetUIByUIInfo(211);
        if (obj != null)
        {
            DiamondCompoundPanel comp = CheckAndAddComp<DiamondCompoundPanel>(obj);
            comp.SetNormalOnStartDelegate(SetNormalCompoundParams);
        }
    }
    
    /// <summary>
    /// Fires the normal-compound target event with -1 and true for the panel to handle.
    /// </summary>
    void SetNormalCompoundParams()
    {
        CEventManager.Instance.FireEvent<int,bool>(EEventType.Event_SetNormalCompoundPanelTarget, -1, true);
    }

    void WingBtnOnClick()
    {
        UIManager.ShowUI(48);
    }

    /// <summary>
    /// Training, soul stone or unlockable mounts lead to tab 0; otherwise ShengLing red points lead
    /// to the ShengLing tab.
    /// </summary>
    void ZuoJiBtnOnClick()
    {
        int showTab = 0;
        if (GameManager.gameManager.PlayerDataPool.m_PetData.CanShowTrainRedPoint() ||
            GameManager.gameManager.PlayerDataPool.m_PetSoulStoneData.CanShowRedPoint(1) || 
            GameManager.gameManager.PlayerDataPool.m_PetData.CanUnlockAnyPetMount())
        {
            showTab = 0;
        }
        else if (GameManager.gameManager.PlayerDataPool.PetData.CheckShengLingRedPoint())
        {
            showTab = (int)PetTabCtrlLogic.PetTabType.ShengLing;
        }
        
        // The pet UI receives its tab through Event_IntegralItemBtnClick rather than
        // Event_OnDiamondTabSelect.
        UIManager.ShowUI((int) EUIID.EUID_Pet, delegate(bool bSync, object[] param)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_IntegralItemBtnClick, showTab);
        });
    }

    /// <summary>
    /// Chooses the Artifact tab only when StarSoul level exceeds 1; at level 1 or below it always
    /// opens tab 0.
    /// </summary>
    void LingPuBtnOnClick()
    {
        int showTab = 0;
        if(GameManager.gameManager.PlayerDataPool.StarSoulData.Level > 1)
        {
            // Tab 0 wins if soul stone type 2 has a red point or the up-and-red-point list
            // contains 1; the remaining checks run in order for tabs 1 to 4.
            if (GameManager.gameManager.PlayerDataPool.PetSoulStoneData.CanShowRedPoint(2) ||
                GameManager.gameManager.UpAndRedPointManager.UpAndRedPointList.Contains(1))
            {
                showTab = 0;
            }
            else if (GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowLevelRedPoint())
            {
                showTab = 1;
            }
            else if (GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowShangZhenRedPoint())
            {
                showTab = 2;
            }
            else if (GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowYokeRedPoint())
            {
                showTab = 3;
            }
            else if (GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowSoulRedPoint())
            {
                showTab = 4;
            }
            else
            {
                showTab = 0;
            }
        }
        
        UIManager.ShowUI((int) EUIID.EUID_Artifact, delegate(bool bSync, object[] param)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, showTab);
        });
    }

    /// <summary>
    /// Opens Equip on the first tab whose red-point check passes, in order 0 to 7: enhance, inlay,
    /// fusion, set stone, refining, ghost, soul and divine gear. If none pass, it opens tab 0.
    /// </summary>
    void EquipBtnOnClick()
    {
        int showTab = 0;
        if (GameManager.gameManager.UpAndRedPointManager.CheckEquipQH())
        {
            showTab = 0;
        }
        else if (GameManager.gameManager.UpAndRedPointManager.CheckInlayRedPoint())
        {
            showTab = 1;
        }
        else if (GameManager.gameManager.EquipFusionManager.IsHaveCanActiveEquip(true))
        {
            showTab = 2;
        }
        else if (GameManager.gameManager.EquipSetStoneManager.EquipSetStoneRedPointCheck())
        {
            showTab = 3;
        }
        else if (GameManager.gameManager.UpAndRedPointManager.IsXiLianRedPoint())
        {
            showTab = 4;
        }
        else if (GameManager.gameManager.UpAndRedPointManager.CheckEquipGhostRedPoint())
        {
            showTab = 5;
        }
        else if (GameManager.gameManager.UpAndRedPointManager.CheckEquipZhuHun())
        {
            showTab = 6;
        }
        //神装红点检查接口
        else if (GameManager.gameManager.UpAndRedPointManager.CheckShenZhuangEquipBool())
        {
            showTab = 7;
        }
        else
        {
            showTab = 0;
        }
        UIManager.ShowUI((int) EUIID.EUID_Equip, delegate(bool bSync, object[] param)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, showTab);
        });
    }

    void ShenWenBtnOnClick()
    {
        UIManager.ShowUI(256);
    }

    /// <summary>
    /// Chooses the Realm tab: promotion available gives 0, a pending strengthen entry within the
    /// scanned range gives 1, a practice red point gives 2, and otherwise 0.
    /// </summary>
    void RealmBtnOnClick()
    {
        int num = 5;
        int count = 0;
        // Rounds the realm section up to the next multiple of five: section 7 gives (7 / 5 + 1) *
        // 5 = 10 rows, section 0 gives 5, and section 5 gives 10.
        num = (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RealmSectionID) / 5 + 1) * 5;
        bool flag = false;
        List<Tab_StrengthenSubClass> listData = DataInstance<Tab_StrengthenSubClass>.Instance.ListData;
        for (int i = 0; i < listData.Count; i++)
        {
            // Only the first num rows of Tab_StrengthenSubClass are examined, in list order.
            if (count >= num)
            {
                break;
            }
            Tab_StrengthenSubClass tab_StrengthenSubClass = listData[i];
            // A row counts if its mission data flag equals 1 or the manager reports an unreceived
            // reward for it; the first match ends the scan.
            if (tab_StrengthenSubClass != null && (GameManager.Instance.MissionManager.Missions.GetMissionDataById((EMissionDataId)tab_StrengthenSubClass.FlagID) == 1 || GameManager.gameManager.UpAndRedPointManager.WhetherHaveUnReceived(tab_StrengthenSubClass)))
            {
                flag = true;
                break;
            }
            count++;
        }
        int showTab = 0;
        if (GameManager.gameManager.PlayerDataPool.RealmData.IsCanPromote())
        {
            showTab = 0;
        }
        else if (flag)
        {
            showTab = 1;
        }
        else if (GameManager.gameManager.UpAndRedPointManager.CheckRealmPracticeRedPoint())
        {
            showTab = 2;
        }
        else
        {
            showTab = 0;
        }
        UIManager.ShowUI((int)EUIID.EUID_Realm, delegate (bool bSync, object[] param)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, showTab);
        });
    }

    /// <summary>
    /// Card level red point gives tab 0, a bond that can level up gives 1, and otherwise 0.
    /// </summary>
    void CardBtnOnClick()
    {
        int showTab = 0;
        if (GameManager.gameManager.PlayerDataPool.CardGameData.CheckCardLevelRed())
        {
            showTab = 0;
        }
        else if (GameManager.gameManager.PlayerDataPool.CardGameData.IsJiBanCanLevelUp())
        {
            showTab = 1;
        }
        else
        {
            showTab = 0;
        }
        UIManager.ShowUI((int) EUIID.EUID_Card, delegate(bool bSync, object[] param)
        { 
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, showTab);
        });
    }

    /// <summary>
    /// A GuildId of -1 means no guild, so the guild list opens; otherwise the current guild's data
    /// is requested with argument 1 instead of showing a UI directly.
    /// </summary>
    void GuildBtnOnClick()
    {
        if (GameManager.gameManager.PlayerDataPool.GuildId == -1)
        {
            UIManager.ShowUI((int)EUIID.EUID_GuildListPanel);
        }
        else
        {
            GameManager.gameManager.GuildManager.GetCurGuildDataMsg(GameManager.gameManager.PlayerDataPool.GuildId, 1);
        }
    }

    void BloodBtnOnClick()
    {
        UIManager.ShowUI((int)EUIID.EUID_BloodPactUI);
    }

    /// <summary>
    /// Handler for Event_AvatarPaoPao, registered only for the Fitting item in InitItem and removed
    /// in InitItem and OnDestroy.
    /// </summary>
    void AvatarPaoPao()
    {
    }
    /// <summary>
    /// Hides the Fitting bubble before FittingManager shows its UI.
    /// </summary>
    void FittingBtnOnClick()
    {
        UIChecker.SetActive(m_AvatarPaoPao, false);
        Singleton<FittingManager>.Instance.ShowFittingUI();
    }

    /// <summary>
    /// Shows tab 1 when strengthening has a red point, otherwise tab 0.
    /// </summary>
    void ShenShouBtnOnClick()
    {
        int showTab = 0;
        if (GameManager.gameManager.PlayerDataPool.m_ShenShouData.CanShowStrengthenRedPoint())
        {
            showTab = 1;
        }
        else
        {
            showTab = 0;
        }
        UIManager.ShowUI((int)EUIID.EUID_ShenShouUI, delegate (bool bSync, object[] param)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, showTab);
        });
    }

    public void BenYuanBtnOnClick()
    {
        UIManager.ShowUI((int)EUIID.EUID_BenYuanUI);
    }

    public void JieYuanBtnOnClick()
    {
          UIManager.ShowUI((int)EUIID.EUID_JieYuanUI);
    }

    public void StarSoulBtnOnClick()
    {
        UIManager.ShowUI((int)EUIID.EUID_StarSoulUI);
    }

    /// <summary>
    /// LingGang tab selection applies only above level 1. Level-up or ZhiYuan red points give 0,
    /// set-up gives 1, skill level-up gives 2, and otherwise 0.
    /// </summary>
    void LingGangBtnOnClick()
    {
        int showTab = 0;
        if (GameManager.gameManager.PlayerDataPool.LingGangData.LingGangLevel > 1)
        {
            if (GameManager.gameManager.PlayerDataPool.LingGangData.CanShowLevelUpRedPoint() ||
                GameManager.gameManager.PlayerDataPool.LingGangData.CanShowLingGangZhiYuanRedPoint())
            {
                showTab = 0;
            }
            else if (GameManager.gameManager.PlayerDataPool.LingGangData.CanShowLingGangSetUpRedPoint())
            {
                showTab = 1;
            }
            else if (GameManager.gameManager.PlayerDataPool.LingGangData.CanShowSkillLevelUpRedPoint())
            {
                showTab = 2;
            }
            else
            {
                showTab = 0;
            }
        }

        UIManager.ShowUI((int) EUIID.EUID_LingGang, delegate(bool bSync, object[] param)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, showTab);
        });
    }

    /// <summary>
    /// Resets JumpIdForReturn to -1 before showing EUID_Artifact2, then plays sound effect 22019 at
    /// volume 1.0.
    /// </summary>
    void ArtifactBtnOnClick()
    {
        Singleton<ArtifactManager>.Instance.JumpIdForReturn = -1;
        UIManager.ShowUI((int)EUIID.EUID_Artifact2);

        GameManager.gameManager.SoundManager.PlaySoundEffect(22019, 1.0f);
    }

    void MarryBtnOnClick()
    {
        UIManager.ShowUI((int)EUIID.EUID_Marry);
    }

    void WarPetBtnOnClick()
    {
        UIManager.ShowUI((int)EUIID.EUID_WarPetUI);
    }

    void SoulPowerBtnOnClick()
    {
        UIManager.ShowUI((int)EUIID.EUID_SoulPowerUI);
    }
    void QiYuanBtnOnClick()
    {
        UIManager.ShowUI((int)EUIID.EUID_QiYuanUI);
    }
    void JiLingBtnOnClick()
    {
        UIManager.ShowUI((int)EUIID.EUID_JiLingUI);
    }
    /// <summary>
    /// Always selects tab 0 once the Transformation UI is shown.
    /// </summary>
    void HuaShenBtnOnClick()
    {
        int showTab = 0;

        UIManager.ShowUI((int)EUIID.EUID_Transformation, delegate (bool bSync, object[] param)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, showTab);
        });
    }
    void DiaBtnOnClick()
    {
        UIManager.ShowUI((int)EUIID.EUID_DiaUI);
    }

    /// <summary>
    /// Fires Event_OpenShenWangUIByOuter from the show callback, after ShenWangUI is shown.
    /// </summary>
    void ShenWangDianBtnOnClick()
    {
        UIManager.ShowUI((int)EUIID.EUID_ShenWangUI, delegate(bool bSync, object[] param)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_OpenShenWangUIByOuter);
        });

    }
    void GuShenBtnOnClick()
    {
        UIManager.ShowUI((int)EUIID.EUID_Gushen);
    }
    void LingBaoBtnOnClick()
    {
        UIManager.ShowUI((int)EUIID.EUID_LingbaoUI);
    }
    void MaiDianStarSoulBtnOnClick()
    {
        UIManager.ShowUI((int)EUIID.EUID_TrainStarSoulUI);
    }
    void MaiDianGZLYBtnOnClick()
    {
        UIManager.ShowUI((int)EUIID.EUID_LingGangCatchUI);
    }
    
    void CollectSuitBtnOnClick()
    {
        UIManager.ShowUI((int)EUIID.EUID_CollectSuitUI);
    }

    void RongYaoAwakeBtnOnClick()
    {
        UIManager.ShowUI((int)EUIID.EUID_WeaponReincarnation);
    }
    /// <summary>
    /// DestinyUI and BloodUI share EUID_DestinyUI; the static jumpId must be set before ShowUI, and
    /// is 1 here.
    /// </summary>
    void DestinyUIBtnOnClick()
    {
        DestinyUI.jumpId = 1;
        UIManager.ShowUI((int)EUIID.EUID_DestinyUI);
    }
    /// <summary>
    /// Same UI as DestinyUIBtnOnClick, with jumpId 2.
    /// </summary>
    void BloodUIBtnOnClick()
    {
        DestinyUI.jumpId = 2;
        UIManager.ShowUI((int)EUIID.EUID_DestinyUI);
    }
    void LongHunBtnOnClick()
    {
        UIManager.ShowUI((int)EUIID.EUID_LongHun);
    }


}
