/*
 * Drives a menu panel built on NGUI. On Awake it finds buttons, red-point markers and lock
 * overlays by fixed child paths. It then hides every red point and re-shows those whose ids appear
 * in the UpAndRedPointManager list. Next it shows or hides each lock overlay from the player's
 * FunctionOpen bit flags. Button clicks open other UIs through UIManager by numeric id, and a lock
 * overlay shows that function's locked tip instead. Closing replays the tweens on the four layout
 * roots and, after 0.1 seconds, shows the main UI and closes UI 0x85.
 */
using Garrevex;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MenuUILogic : ComponentBase
{
    /// <summary>
    /// Filled by LockObjAddBtnClick during InitAttr and read by CheckFunctionOpen; each entry's
    /// name must end in "_&lt;FunctionBase id&gt;".
    /// </summary>
    private List<GameObject> m_LockObjList = new List<GameObject>();
    /// <summary>
    /// Red-point markers, one per menu button; InitkRedPoint turns them all off and then back on by
    /// red-point id.
    /// </summary>
    private GameObject m_RealmRedPoint;
    private GameObject m_SkillRedPoint;
    private GameObject m_RoleRedPoint;
    private GameObject m_GuildRedPoint;
    private GameObject m_RuneRedPoint;
    private GameObject m_PetRedPoint;
    private GameObject m_CardRedPoint;
    private GameObject m_WingRedPoint;
    private GameObject m_StarSoulRedPoint;
    private GameObject m_EquipRedPoint;
    private GameObject m_HeChengRedPoint;
    /// <summary>
    /// Layout roots whose TweenAlpha, TweenPosition and TweenScale components CloseUIBtnOnClick
    /// replays when the menu closes.
    /// </summary>
    private GameObject m_LeftRoot;
    private GameObject m_RightRoot;
    private GameObject m_BottomRoot;
    private GameObject m_TopRightRoot;

    /// <summary>
    /// The order matters: InitAttr fills the red-point fields and m_LockObjList, which
    /// InitkRedPoint and CheckFunctionOpen then read.
    /// </summary>
    public override void Awake()
    {
        this.InitAttr();
        this.InitkRedPoint();
        this.CheckFunctionOpen();
    }

    /// <summary>
    /// Every lookup uses a fixed hierarchy path, so moving or renaming a child in the prefab breaks
    /// the lookup at that point.
    /// </summary>
    private void InitAttr()
    {
        Transform realmBtn = base.transform.Find("Left/Left/RealmBtn/Sprite (1)");
        this.m_RealmRedPoint = realmBtn.Find("RedPoint").gameObject;
        Transform skillBtn = base.transform.Find("Right/Right/SkillBtn/Sprite (1)");
        this.m_SkillRedPoint = skillBtn.Find("RedPoint").gameObject;
        Transform personBtn = base.transform.Find("Left/Left/PersonBtn/Sprite (1)");
        this.m_RoleRedPoint = personBtn.Find("RedPoint").gameObject;
        // The guild marker hangs directly under GangBtn, while the guild click is attached to
        // GangBtn's "Sprite" child on the next line.
        this.m_GuildRedPoint = base.transform.Find("Bottom/Bottom/DownBtns/GangBtn/RedPoint").gameObject;
        Transform gangBtn = base.transform.Find("Bottom/Bottom/DownBtns/GangBtn/Sprite");
        Transform bagBtn = base.transform.Find("Bottom/Bottom/DownBtns/BagBtn");
        Transform settingBtn = base.transform.Find("Bottom/Bottom/DownBtns/SettingBtn");
        Transform runeBtn = base.transform.Find("Right/Right/RuneBtn/Sprite (1)");
        this.m_RuneRedPoint = runeBtn.Find("RedPoint").gameObject;
        Transform petBtn = base.transform.Find("Left/Left/PetBtn/Sprite (1)");
        // The pet marker uses the child name "RedWingBtnPoint", not the "RedPoint" used by the
        // other buttons.
        this.m_PetRedPoint = petBtn.Find("RedWingBtnPoint").gameObject;
        Transform cardGameBtn = base.transform.Find("Right/Right/CardGameBtn/Sprite (1)");
        this.m_CardRedPoint = cardGameBtn.Find("RedPoint").gameObject;
        Transform wingBtn = base.transform.Find("Right/Right/WingBtn/Sprite (1)");
        this.m_WingRedPoint = wingBtn.Find("RedPoint").gameObject;
        Transform starSoulBtn = base.transform.Find("Right/Right/StarSoulBtn/Sprite (1)");
        this.m_StarSoulRedPoint = starSoulBtn.Find("RedPoint").gameObject;
        Transform equipBtn = base.transform.Find("Left/Left/EquipBtn/Sprite (1)");
        // The child name searched here is the plain "RedPoint" used for the other buttons.
        // Find returns null on no match, and then .gameObject throws and stops the rest
        // of InitAttr.
        this.m_EquipRedPoint = equipBtn.Find("RedPoint").gameObject;
        Transform heChengBtn = base.transform.Find("Left/Left/HeChengBtn/Sprite (1)");
        this.m_HeChengRedPoint = heChengBtn.Find("RedPoint").gameObject;
        this.m_LeftRoot = base.transform.Find("Left/Left").gameObject;
        this.m_RightRoot = base.transform.Find("Right/Right").gameObject;
        this.m_BottomRoot = base.transform.Find("Bottom/Bottom").gameObject;
        this.m_TopRightRoot = base.transform.Find("TopRight/TopRight").gameObject;
        // The number after '_' in each lock name is parsed as a FunctionBase id by
        // CheckFunctionOpen and LockBtnOnClick, so the name suffix must stay numeric.
        GameObject heChengLock = base.transform.Find("Left/Left/HeChengBtn/Lock_70").gameObject;
        this.LockObjAddBtnClick(heChengLock);
        GameObject petLock = base.transform.Find("Left/Left/PetBtn/Lock_17").gameObject;
        this.LockObjAddBtnClick(petLock);
        GameObject equipLock = base.transform.Find("Left/Left/EquipBtn/Lock_28").gameObject;
        this.LockObjAddBtnClick(equipLock);
        GameObject realmLock = base.transform.Find("Left/Left/RealmBtn/Lock_69").gameObject;
        this.LockObjAddBtnClick(realmLock);
        GameObject wingLock = base.transform.Find("Right/Right/WingBtn/Lock_10").gameObject;
        this.LockObjAddBtnClick(wingLock);
        GameObject starSoulLock = base.transform.Find("Right/Right/StarSoulBtn/Lock_1").gameObject;
        this.LockObjAddBtnClick(starSoulLock);
        GameObject runeLock = base.transform.Find("Right/Right/RuneBtn/Lock_136").gameObject;
        this.LockObjAddBtnClick(runeLock);
        GameObject cardGameLock = base.transform.Find("Right/Right/CardGameBtn/Lock_13").gameObject;
        this.LockObjAddBtnClick(cardGameLock);
        GameObject gangLock = base.transform.Find("Bottom/Bottom/DownBtns/GangBtn/Lock_35").gameObject;
        this.LockObjAddBtnClick(gangLock);
        Transform closeBtn = base.transform.Find("TopRight/TopRight/CloseBtn");
        // Both the close button and the "Container" object run the same close sequence.
        this.TransformObjAddClick(closeBtn, new EventDelegate(new EventDelegate.Callback(this.CloseUIBtnOnClick)));
        Transform container = base.transform.Find("Container");
        this.TransformObjAddClick(container, new EventDelegate(new EventDelegate.Callback(this.CloseUIBtnOnClick)));
        // The handlers attach to the "Sprite (1)" children found above, not to the button roots,
        // and a child without a UIButton gets no handler.
        this.TransformObjAddClick(skillBtn, new EventDelegate(new EventDelegate.Callback(this.SkillBtnOnClick)));
        this.TransformObjAddClick(wingBtn, new EventDelegate(new EventDelegate.Callback(this.WingBtnOnClick)));
        this.TransformObjAddClick(starSoulBtn, new EventDelegate(new EventDelegate.Callback(this.StarSoulBtnOnClick)));
        this.TransformObjAddClick(runeBtn, new EventDelegate(new EventDelegate.Callback(this.RuneBtnOnClick)));
        this.TransformObjAddClick(cardGameBtn, new EventDelegate(new EventDelegate.Callback(this.CardGameBtnOnClick)));
        this.TransformObjAddClick(personBtn, new EventDelegate(new EventDelegate.Callback(this.PropertyBtnOnClick)));
        this.TransformObjAddClick(heChengBtn, new EventDelegate(new EventDelegate.Callback(this.NormalCompounBtnOnClick)));
        this.TransformObjAddClick(petBtn, new EventDelegate(new EventDelegate.Callback(this.PetBtnOnClick)));
        this.TransformObjAddClick(equipBtn, new EventDelegate(new EventDelegate.Callback(this.EquipBtnOnClick)));
        this.TransformObjAddClick(realmBtn, new EventDelegate(new EventDelegate.Callback(this.RealmBtnOnClick)));
        this.TransformObjAddClick(gangBtn, new EventDelegate(new EventDelegate.Callback(this.GangBtnOnClick)));
        this.TransformObjAddClick(bagBtn, new EventDelegate(new EventDelegate.Callback(this.BagBtnOnClick)));
        this.TransformObjAddClick(settingBtn, new EventDelegate(new EventDelegate.Callback(this.SettingBtnOnClick)));
    }

    /// <summary>
    /// Adds the delegate only when the transform carries a UIButton; otherwise the call does
    /// nothing.
    /// </summary>
    private void TransformObjAddClick(Transform obj, EventDelegate clickEvent)
    {
        UIButton button = obj.GetComponent<UIButton>();
        if (button != null)
        {
            button.onClick.Add(clickEvent);
        }
    }

    /// <summary>
    /// Records the lock for CheckFunctionOpen and registers a callback that passes the lock object
    /// itself to LockBtnOnClick, so one handler serves every lock.
    /// </summary>
    private void LockObjAddBtnClick(GameObject lockObj)
    {
        this.m_LockObjList.Add(lockObj);
        lockObj.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(this.LockBtnOnClick), lockObj));
    }

    /// <summary>
    /// The marker is on when HonorData reports an achievement reward still to claim
    /// (IsNoMoreAchvReward returns false) or a new title, and off otherwise.
    /// </summary>
    private void ShowRoleRedPoint(bool isShow)
    {
        bool hasAchvReward = !GameManager.gameManager.PlayerDataPool.HonorData.IsNoMoreAchvReward();
        bool hasNewTitle = GameManager.gameManager.PlayerDataPool.HonorData.IsHasNewTitle();
        if (hasAchvReward || hasNewTitle)
        {
            this.m_RoleRedPoint.SetActive(true);
        }
        else
        {
            this.m_RoleRedPoint.SetActive(false);
        }
    }

    /// <summary>
    /// Every marker is switched off first, so afterwards only the ids in the current
    /// OtherRedPointList are lit. A null or empty list leaves them all off.
    /// </summary>
    private void InitkRedPoint()
    {
        this.m_RealmRedPoint.SetActive(false);
        this.m_SkillRedPoint.SetActive(false);
        this.m_RoleRedPoint.SetActive(false);
        this.m_GuildRedPoint.SetActive(false);
        this.m_RuneRedPoint.SetActive(false);
        this.m_PetRedPoint.SetActive(false);
        this.m_CardRedPoint.SetActive(false);
        this.m_WingRedPoint.SetActive(false);
        this.m_StarSoulRedPoint.SetActive(false);
        this.m_EquipRedPoint.SetActive(false);
        this.m_HeChengRedPoint.SetActive(false);
        List<int> otherRedPointList = GameManager.gameManager.UpAndRedPointManager.OtherRedPointList;
        if ((otherRedPointList != null) && (otherRedPointList.Count > 0))
        {
            for (int i = 0; i < otherRedPointList.Count; i++)
            {
                // Duplicate ids in the list only set the same marker active again.
                switch (otherRedPointList[i])
                {
                    // These ids are matched explicitly but light nothing here; unknown ids also
                    // fall through to default and are ignored.
                    case 1:
                    case 8:
                    case 10:
                    case 13:
                        break;

                    case 0:
                        this.m_RealmRedPoint.SetActive(true);
                        break;

                    // Three ids share the role marker, so any one of 2, 15 or 0x2f turns it on.
                    case 2:
                    case 15:
                    case 0x2f:
                        this.m_RoleRedPoint.SetActive(true);
                        break;

                    case 3:
                        this.m_GuildRedPoint.SetActive(true);
                        break;

                    case 4:
                        this.m_RuneRedPoint.SetActive(true);
                        break;

                    case 5:
                        this.m_PetRedPoint.SetActive(true);
                        break;

                    case 6:
                        // This is the only id that is also gated by a FunctionOpen bit. Bit 13
                        // matches the Lock_13 overlay on CardGameBtn, so the card marker stays
                        // hidden while that function is locked.
                        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 13))
                        {
                            this.m_CardRedPoint.SetActive(true);
                        }
                        break;

                    case 7:
                        this.m_WingRedPoint.SetActive(true);
                        break;

                    case 9:
                        this.m_SkillRedPoint.SetActive(true);
                        break;

                    case 11:
                        this.m_StarSoulRedPoint.SetActive(true);
                        break;

                    case 12:
                        this.m_EquipRedPoint.SetActive(true);
                        break;

                    case 14:
                        this.m_HeChengRedPoint.SetActive(true);
                        break;

                    default:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Each plain handler opens one UI by numeric id with no open callback and no parameters.
    /// </summary>
    public void SkillBtnOnClick()
    {
        UIManager.ShowUI(0x11, null, Array.Empty<object>());
    }

    public void PracticeBodyBtnOnClick()
    {
    }

    public void PetBtnOnClick()
    {
        UIManager.ShowUI(0x5c, null, Array.Empty<object>());
    }

    public void RealmBtnOnClick()
    {
        UIManager.ShowUI(0x2e, null, Array.Empty<object>());
    }

    public void WingBtnOnClick()
    {
        UIManager.ShowUI(0x30, null, Array.Empty<object>());
    }

    public void CardGameBtnOnClick()
    {
        UIManager.ShowUI(0x2d, null, Array.Empty<object>());
    }

    public void RuneBtnOnClick()
    {
        UIManager.ShowUI(0x100, null, Array.Empty<object>());
    }

    public void EquipBtnOnClick()
    {
        UIManager.ShowUI(0x31, null, Array.Empty<object>());
    }

    private void OpenUIOnCall_EquipSet(bool bSync, object[] vParams)
    {
        UIManager.AddCacheUIInfo(3);
    }

    public void StarSoulBtnOnClick()
    {
        UIManager.ShowUI(0x56, null, Array.Empty<object>());
    }

    public void PropertyBtnOnClick()
    {
        UIManager.ShowUI(0x10, null, Array.Empty<object>());
    }

    public void BagBtnOnClick()
    {
        UIManager.ShowUI(0x4d, null, Array.Empty<object>());
    }

    public void GangBtnOnClick()
    {
        this.ShowGuildPanel();
    }

    public void SettingBtnOnClick()
    {
        UIManager.ShowUI(0x49, null, Array.Empty<object>());
    }

    public void TattoBtnOnClick()
    {
        UIManager.ShowUI(0x31, null, Array.Empty<object>());
    }

    /// <summary>
    /// Guild bless info is requested on every click. A GuildId of -1 opens UI 0x62 directly; any
    /// other id only sends a request for that guild's data, and no UI is opened here.
    /// </summary>
    private void ShowGuildPanel()
    {
        GameManager.gameManager.GuildManager.GetGuildBlessInfoMsg();
        if (GameManager.gameManager.PlayerDataPool.GuildId == -1L)
        {
            UIManager.ShowUI(0x62, null, Array.Empty<object>());
        }
        else
        {
            GameManager.gameManager.GuildManager.GetCurGuildDataMsg(GameManager.gameManager.PlayerDataPool.GuildId, 0);
        }
    }

    /// <summary>
    /// Shows tip 0x7d143 when CheckHaveEquiped finds nothing; otherwise the click does nothing.
    /// </summary>
    public void GodEquipBtnOnClick()
    {
        if (!this.CheckHaveEquiped())
        {
            MessageTipManager.ShowTips(0x7d143, Array.Empty<object>());
        }
    }

    /// <summary>
    /// Returns false when EquipPack is null. Otherwise it returns true on the first item whose
    /// equip attribute table has Component 0, then scans again for Component 1. Items without an
    /// attribute table are skipped, and an empty pack returns false.
    /// </summary>
    private bool CheckHaveEquiped()
    {
        Games.Item.CItemContainer equipPack = GameManager.gameManager.PlayerDataPool.EquipPack;
        if (equipPack == null)
        {
            return false;
        }
        for (int i = 0; i < equipPack.ItemList.Count; i++)
        {
            if ((equipPack.ItemList[i].GetEquipAttrTab != null) && (equipPack.ItemList[i].GetEquipAttrTab.Component == 0))
            {
                return true;
            }
        }
        for (int i = 0; i < equipPack.ItemList.Count; i++)
        {
            if ((equipPack.ItemList[i].GetEquipAttrTab != null) && (equipPack.ItemList[i].GetEquipAttrTab.Component == 1))
            {
                return true;
            }
        }
        return false;
    }

    public void BloodBtnOnClick()
    {
    }

    /// <summary>
    /// Each root contributes only the tween components it actually has; missing ones are skipped.
    /// </summary>
    public void CloseUIBtnOnClick()
    {
        List<TweenAlpha> alphaTweens = new List<TweenAlpha>();
        List<TweenPosition> positionTweens = new List<TweenPosition>();
        List<TweenScale> scaleTweens = new List<TweenScale>();
        TweenAlpha alpha = null;
        TweenPosition position = null;
        TweenScale scale = null;
        alpha = this.m_LeftRoot.GetComponent<TweenAlpha>();
        if (alpha != null)
        {
            alphaTweens.Add(alpha);
        }
        position = this.m_LeftRoot.GetComponent<TweenPosition>();
        if (position != null)
        {
            positionTweens.Add(position);
        }
        alpha = this.m_RightRoot.GetComponent<TweenAlpha>();
        if (alpha != null)
        {
            alphaTweens.Add(alpha);
        }
        position = this.m_RightRoot.GetComponent<TweenPosition>();
        if (position != null)
        {
            positionTweens.Add(position);
        }
        alpha = this.m_BottomRoot.GetComponent<TweenAlpha>();
        if (alpha != null)
        {
            alphaTweens.Add(alpha);
        }
        position = this.m_BottomRoot.GetComponent<TweenPosition>();
        if (position != null)
        {
            positionTweens.Add(position);
        }
        alpha = this.m_TopRightRoot.GetComponent<TweenAlpha>();
        if (alpha != null)
        {
            alphaTweens.Add(alpha);
        }
        position = this.m_TopRightRoot.GetComponent<TweenPosition>();
        if (position != null)
        {
            positionTweens.Add(position);
        }
        scale = this.m_TopRightRoot.GetComponent<TweenScale>();
        if (scale != null)
        {
            scaleTweens.Add(scale);
        }

        // Each tween is reset to its start, enabled and played forward, so the animation restarts
        // even if it ran before.
        for (int i = 0; i < alphaTweens.Count; i++)
        {
            alphaTweens[i].ResetToBeginning();
            alphaTweens[i].enabled = true;
            alphaTweens[i].PlayForward();
        }
        for (int i = 0; i < positionTweens.Count; i++)
        {
            positionTweens[i].ResetToBeginning();
            positionTweens[i].enabled = true;
            positionTweens[i].PlayForward();
        }
        for (int i = 0; i < scaleTweens.Count; i++)
        {
            scaleTweens[i].ResetToBeginning();
            scaleTweens[i].enabled = true;
            scaleTweens[i].PlayForward();
        }

        // The UI switch is deferred through a coroutine run by the base class, so the tweens start
        // before the menu is closed.
        base.AddAndProcessCoroutine(this.CloseUI());
    }

    /// <summary>
    /// After 0.1 seconds it shows the main UI first, then closes UI 0x85.
    /// </summary>
    private IEnumerator CloseUI()
    {
        yield return new WaitForSeconds(0.1f);
        UIManager.ShowMainUI();
        UIManager.CloseUI(0x85, true, false, null, Array.Empty<object>());
    }

    /// <summary>
    /// For each lock, the FunctionOpen bit at the table row's ID decides the state. A clear bit
    /// shows the lock and hides the button's first child; a set bit hides the lock.
    /// </summary>
    private void CheckFunctionOpen()
    {
        if ((this.m_LockObjList != null) && (this.m_LockObjList.Count > 0))
        {
            byte[] functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
            for (int i = 0; i < this.m_LockObjList.Count; i++)
            {
                int functionId;
                GameObject go = this.m_LockObjList[i];
                // For example, "Lock_70" splits on '_' into "Lock" and "70", giving id 70; a name
                // without '_' or with a non-numeric suffix throws here.
                functionId = Convert.ToInt32(go.name.Split(new char[] { '_' })[1]);
                Tab_FunctionBase dataById = Tab_FunctionBase.Instance.GetDataById(functionId);
                if (dataById == null)
                {
                    LogModule.ErrorLog("表 FunctionBase ID 為 " + functionId.ToString() + "的數據不存在");
                    // A missing table row logs an error and returns, so the locks after it in the
                    // list keep their prefab state.
                    return;
                }
                if (!BitOperator.GetBitFlag(functionOpen, dataById.ID))
                {
                    if (!go.activeSelf)
                    {
                        go.SetActive(true);
                    }
                    // GetChild(0) is the first child of the button the lock sits under, hidden
                    // while the function is locked.
                    go.transform.parent.GetChild(0).gameObject.SetActive(false);
                }
                else
                {
                    if (go.activeSelf)
                    {
                        go.SetActive(false);
                    }
                    // 0x23 is 35, the suffix of the GangBtn lock. Only that button gets its first
                    // child re-shown once unlocked; other buttons do not have it re-enabled here.
                    if (functionId == 0x23)
                    {
                        go.transform.parent.GetChild(0).gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Parses the function id from the clicked lock's name the same way CheckFunctionOpen does and
    /// shows that row's LockedTipsID tip; a missing row only logs an error.
    /// </summary>
    public void LockBtnOnClick(GameObject vObj)
    {
        int functionId = Convert.ToInt32(vObj.name.Split(new char[] { '_' })[1]);
        Tab_FunctionBase dataById = Tab_FunctionBase.Instance.GetDataById(functionId);
        if (dataById == null)
        {
            LogModule.ErrorLog("表 FunctionBase ID 為 " + functionId.ToString() + "的數據不存在");
        }
        else
        {
            MessageTipManager.ShowTips(dataById.LockedTipsID, Array.Empty<object>());
        }
    }

    /// <summary>
    /// UI 0xd3 is opened with OnShowHeChengPanel as the callback run after it opens.
    /// </summary>
    public void NormalCompounBtnOnClick()
    {
        UIManager.ShowUI(0xd3, new UILoadTask.OnOpenUIDelegate(this.OnShowHeChengPanel), Array.Empty<object>());
    }

    /// <summary>
    /// Finds the opened UI object and makes sure it has a DiamondCompoundPanel, adding one if
    /// needed, then gives it SetNormalCompoundParams as its start delegate. The bSucc flag is not
    /// checked; a null UI object is skipped.
    /// </summary>
    private void OnShowHeChengPanel(bool bSucc, object[] param)
    {
        GameObject compoundUI = UIManager.GetUIByUIInfo(0xd3);
        if (compoundUI != null)
        {
            this.CheckAndAddComp<DiamondCompoundPanel>(compoundUI, true, null).SetNormalOnStartDelegate(new DiamondCompoundPanel.OnStartDelegate(this.SetNormalCompoundParams));
        }
    }

    /// <summary>
    /// Fires Event_SetNormalCompoundPanelTarget with the values -1 and true when the compound panel
    /// calls its start delegate.
    /// </summary>
    private void SetNormalCompoundParams()
    {
        CEventManager.Instance.FireEvent<int, bool>(EEventType.Event_SetNormalCompoundPanelTarget, -1, true, null);
    }
}
