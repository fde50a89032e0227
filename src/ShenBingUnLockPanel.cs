/*
 * Drives a panel that unlocks one god-weapon entry by spending cost items until its experience
 * reaches the threshold stored in the entry's first level row. InitPanel loads the table rows for
 * an id, reads the player's experience and level by the row's Order, and fills the title,
 * attribute and progress views. Each unlock click sends a level-up request carrying the chosen
 * cost-item index. When Event_UpdateGodEngineryPanel fires for this Order, UpdateUnLockPanel sets
 * a target experience and Update moves the bar toward it frame by frame. Auto mode repeats the
 * click from a timer until items run out or the level becomes nonzero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// 神兵解锁界面
/// </summary>
public class ShenBingUnLockPanel : ComponentBase
{
    /// <summary>
    /// Read on every access, so it reflects the current data pool rather than a copy taken at
    /// setup.
    /// </summary>
    private ArtifactData ArtifactData { get { return GameManager.gameManager.PlayerDataPool.ArtifactData; } }
    /// <summary>
    /// InitInspector wires exactly two label and object slots, so this count and those assignments
    /// must change together.
    /// </summary>
    private int AtrCount = 2;
    private UISprite m_Name;
    private UILabel m_Desc;
    private UILabel m_Title;
    private UILabel m_SubTitle;
    private UILabel m_ProgressLabel;
    private UILabel[] m_AtrNames;
    private UILabel[] m_AtrValues;
    private GameObject m_BtnPanel;
    private GameObject m_UnLockSp;
    private GameObject[] m_Atrs;
    private GameObject m_RedPoint;
    private UIButton m_AutoButton;
    private UIButton m_CancelAutoButton;
    private UIButton m_UnLockButton;
    private ShenBingItensifyLogic m_ShengBingLogic;
    /// <summary>
    /// Level rows are keyed as id * 10000 + level, so id 3 at level 1 maps to 30001 and its first
    /// row is 30000.
    /// </summary>
    private int nCurID = -1; //当前数据ID
    private int nTimeId = -1; //自动解锁的定时器
    /// <summary>
    /// Index into nCurData.ItemIDList of the cost item sent as Quality; -1 means no usable item was
    /// found.
    /// </summary>
    private int nCurIndex = -1;
    Tab_GodWeaponBase nCurData;
    Tab_GodWeaponLevel nFirstLevelData;
    Tab_ArtifactBase nCurArtifactData;
    private UIProgressBar m_ExpBar;
    GameObject m_LevelUpEffectParent;
    GameObject m_JinDuEffectParent;
    GameObject m_jieFengEffectRoot;
    /// <summary>
    /// Gates the experience animation in Update; set by the panel event and cleared once the
    /// animation ends or the entry unlocks.
    /// </summary>
    bool IsUpdateExp;
    bool isAuto;
    /// <summary>
    /// Displayed experience, raised each frame toward nNewExp, which holds the value read from the
    /// data pool.
    /// </summary>
    int nOldExp; //上一次的经验值
    int nNewExp; //经验值
    /// <summary>
    /// Unlock threshold copied from the first level row; the bar and percentage divide by it.
    /// </summary>
    int maxExp;
    UISprite m_ExpSp;
    private Dictionary<int, int> CostItemDic = new Dictionary<int, int>(); //消耗道具

    /// <summary>
    /// The arrays must exist before InitInspector writes into them, and OnEnable is called directly
    /// so the event handler is registered on first creation.
    /// </summary>
    public override void Awake()
    {
        m_AtrNames = new UILabel[AtrCount];
        m_AtrValues = new UILabel[AtrCount];
        m_Atrs = new GameObject[AtrCount];
        InitInspector();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateGodEngineryPanel,
            UpdateUnLockPanel);
    }

    /// <summary>
    /// Stops any auto timer so no click fires while hidden, halts the animation and removes the
    /// handler added in OnEnable.
    /// </summary>
    public override void OnDisable()
    {
        if (isAuto)
        {
            CancelAutoUnLock();
        }

        IsUpdateExp = false;
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateGodEngineryPanel,
            UpdateUnLockPanel);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Widgets come from fixed positions in the attribute lists, so reordering those lists breaks
    /// every assignment here.
    /// </summary>
    private void InitInspector()
    {
        var attr = GetAttrList();
        m_ExpSp = attr.m_lstSprite[0];
        m_Desc = attr.m_lstLabel[0];
        m_Title = attr.m_lstLabel[1];
        m_SubTitle = attr.m_lstLabel[2];
        m_ProgressLabel = attr.m_lstLabel[3];
        m_AtrNames[0] = attr.m_lstLabel[4];
        m_AtrNames[1] = attr.m_lstLabel[5];
        m_AtrValues[0] = attr.m_lstLabel[6];
        m_AtrValues[1] = attr.m_lstLabel[7];

        m_BtnPanel = attr.m_lstGameObj[1];
        m_UnLockSp = attr.m_lstGameObj[2];
        m_Atrs[0] = attr.m_lstGameObj[3];
        m_Atrs[1] = attr.m_lstGameObj[4];
        m_RedPoint = attr.m_lstGameObj[5];
        m_LevelUpEffectParent = attr.m_lstGameObj[7];
        m_JinDuEffectParent = attr.m_lstGameObj[8];
        m_ExpBar = attr.m_lstGameObj[9].GetComponent<UIProgressBar>();
        // Instantiates the effect prefabs under their parents; the level-up parent starts hidden.
        NGUITools.AddChild(m_LevelUpEffectParent, attr.m_lstGameObj[10], false);
        m_LevelUpEffectParent.SetActive(false);
        NGUITools.AddChild(m_JinDuEffectParent, attr.m_lstGameObj[11], false);
        m_jieFengEffectRoot = attr.m_lstGameObj[12];

        m_AutoButton = attr.m_lstUIButton[0];
        m_CancelAutoButton = attr.m_lstUIButton[1];
        m_UnLockButton = attr.m_lstUIButton[2];
        m_AutoButton.onClick.Add(new EventDelegate(AutoUpdateUnLock));
        m_CancelAutoButton.onClick.Add(new EventDelegate(CancelAutoUnLock));
        m_UnLockButton.onClick.Add(new EventDelegate(OnUnLockBtnOnClick));
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    /// <param name="artifactID"></param>
    public void InitPanel(int artifactID, ShenBingItensifyLogic logic)
    {
        // The logic and id are stored before the lookups, so they stay updated even if a row is
        // missing and the method returns early.
        m_ShengBingLogic = logic;
        nCurID = artifactID;
        nCurData = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(artifactID);
        nCurArtifactData = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(artifactID);
        if (nCurData == null || nCurArtifactData == null)
        {
            return;
        }

        // Level 0 row of this id, for example 120000 for id 12, whose Exp is the amount needed to
        // unlock.
        nFirstLevelData =
            DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nCurID * 10000);
        if (nFirstLevelData == null)
        {
            return;
        }

        maxExp = nFirstLevelData.Exp;
        // Experience and level arrays are indexed by the row's Order, not by its id.
        nOldExp = GameManager.gameManager.PlayerDataPool.GodEngineryExp[nCurData.Order];

        UIManager.SetLabel(m_Title, nCurArtifactData.Title);
        UIManager.SetLabel(m_SubTitle, nCurArtifactData.SubTitle);
        UIManager.SetLabel(m_Desc,
            StrDictionary.GetClientDictionaryString(nCurArtifactData.DescId));

        InitAtrPanel();

        UpdateUnLockProgress();

        UpdateExp();

        m_RedPoint.SetActive(ArtifactData.ShenBingCanLevelUp(nCurID));

        //添加描述显示
        m_ShengBingLogic.m_ItemDesc.transform.localPosition = Vector3.zero;
        // Starts from whatever cost item the logic currently has selected.
        nCurIndex = m_ShengBingLogic.NQuaityID;
    }

    private void InitAtrPanel()
    {
        // A locked entry has level 0, so the level 1 row is shown as a preview of the attributes
        // it will grant.
        int lvl = GameManager.gameManager.PlayerDataPool.GodEngineryLvl[nCurData.Order];
        if (lvl == 0)
        {
            //等级最低为1级
            lvl = 1;
        }

        Tab_GodWeaponLevel godCurData =
            DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nCurID * 10000 + lvl);
        if (godCurData == null)
        {
            LogModule.ErrorLog("Tab_GodWeaponLevel Data isNull");
            return;
        }

        for (int i = 0; i < m_AtrNames.Length; i++)
        {
            int atrID = godCurData.AttrIDList[i]; //都是属性表里的ID
            // An id of -1 marks an empty slot, which is hidden instead of filled.
            if (atrID == -1)
            {
                m_Atrs[i].SetActive(false);
                continue;
            }

            m_Atrs[i].SetActive(true);
            string text = UIManager.GetAttrNameById(atrID);
            UIManager.SetLabel(m_AtrNames[i],
                text);
            UITool.AdjustLabelXSpace(m_AtrNames[i], "：");

            // The attribute id is cast to EPropertyType so the value is formatted according to its
            // property kind.
            string strValue = UIManager.GetAttrValueStringIncOrDel(
                godCurData.AttrValueList[i], (EPropertyType)godCurData.AttrIDList[i]);
            UIManager.SetLabel(m_AtrValues[i], strValue);
        }
    }

    private void UpdateUnLockProgress(bool bLevelUp = false)
    {
        int exp = GameManager.gameManager.PlayerDataPool.GodEngineryExp[nCurData.Order];
        // Integer percentage, for example 150 of 200 gives 75; anything above the threshold is
        // capped at 100.
        int progress = (exp * 100) / nFirstLevelData.Exp;
        if (progress > 100)
        {
            progress = 100;
        }

        UIManager.SetLabel(m_ProgressLabel, string.Format("{0}%", progress.ToString()));


        // A nonzero level means the entry is already unlocked, so the buttons give way to the
        // unlocked sprite and auto mode stops.
        if (GameManager.gameManager.PlayerDataPool.GodEngineryLvl[nCurData.Order] != 0)
        {
            m_BtnPanel.SetActive(false);
            m_UnLockSp.SetActive(true);
            m_ShengBingLogic.m_ItemDesc.SetActive(false);
            CancelAutoUnLock();
        }
        else
        {
            m_BtnPanel.SetActive(true);
            m_UnLockSp.SetActive(false);
            m_ShengBingLogic.m_ItemDesc.SetActive(true);
        }
    }

    public void OnUnLockBtnOnClick(object obj)
    {
        OnUnLockBtnOnClick();
    }

    /// <summary>
    /// Also the timer callback in auto mode, so each tick runs the same checks as a manual press.
    /// </summary>
    public void OnUnLockBtnOnClick()
    {
        if (gameObject == null)
        {
            return;
        }

        int exp = GameManager.gameManager.PlayerDataPool.GodEngineryExp[nCurData.Order];
        int progress = exp * 100 / nFirstLevelData.Exp;
        // Once experience is full, the request is sent without checking the backpack, since it
        // only needs to trigger the unlock.
        if (progress >= 100)
        {
            CG_LevelUpGodEnginery_Ask levelUpReq = new CG_LevelUpGodEnginery_Ask();
            levelUpReq.Index = nCurID;
            levelUpReq.Quality = nCurIndex;
            NetworkSystem.Instance.SendMessage(levelUpReq);
            return;
        }

        //当前升级的消耗不可用
        nCurIndex = m_ShengBingLogic.NQuaityID;
        if (nCurIndex == -1)
        {
            if (isAuto == true)
            {
                CancelAutoUnLock();
            }

            MessageTipManager.ShowTips(2108);
            return;
        }

        // If the selected item has run out, this call only switches the selection and returns; the
        // next click or timer tick sends the request.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nCurData.ItemIDList[nCurIndex]) == 0)
        {
            // Reset first; it stays -1 if nothing is found.
            nCurIndex = -1;
            int nCount = -1;
            int nQuaityID = -1;
            // Scans from the last index down, skipping the current selection; with three items and
            // index 2 empty, index 1 is picked if it has stock.
            for (int i = nCurData.ItemIDList.Count - 1; i >= 0; i--)
            {
                if (i == m_ShengBingLogic.NQuaityID)
                {
                    continue;
                }

                nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(
                    nCurData.ItemIDList[i]);
                if (nCount > 0)
                {
                    nQuaityID = i;
                    nCurIndex = nQuaityID;
                    break;
                }
            }

            // nCount keeps the last probed count, so it is positive only when the loop broke on a
            // stocked item; otherwise it is -1 or 0.
            if (nCount > 0)
            {
                m_ShengBingLogic.ChangeSelectItem(nQuaityID);
            }
            else
            {
                if (isAuto == true)
                {
                    CancelAutoUnLock();
                }

                MessageTipManager.ShowTips(2108);
                m_ShengBingLogic.UpdateSelectCostItem(false);
            }

            return;
        }

        m_ShengBingLogic.isInit = false;

        CG_LevelUpGodEnginery_Ask RequestMessage = new CG_LevelUpGodEnginery_Ask();
        RequestMessage.Index = nCurID;
        RequestMessage.Quality = nCurIndex;
        NetworkSystem.Instance.SendMessage(RequestMessage);
    }

    private void UpdateUnLockPanel(int index, bool isMark)
    {
        // The event carries an Order; panels showing other entries ignore it.
        if (nCurData.Order != index)
        {
            return;
        }

        // Starts the animation from the displayed value toward the new stored value and refreshes
        // the attribute rows.
        IsUpdateExp = true;
        nNewExp = GameManager.gameManager.PlayerDataPool.GodEngineryExp[nCurData.Order];
        m_RedPoint.SetActive(ArtifactData.ShenBingCanLevelUp(nCurID));
        m_ShengBingLogic.UpdateSelectCostItem(true);
        InitAtrPanel();
    }

    /// <summary>
    /// 自动解锁技能，
    /// 1.道具够解锁，就自动点击解锁技能
    /// 2.列表里没有当前的道具则取消自动解锁技能功能
    /// 注：因为自动解锁技能默认解锁完当前道具所有数量， 所以没有道具时则自动取消
    /// </summary>
    public void AutoUpdateUnLock()
    {
        //当前道具为0， 不自动进阶
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(
                nCurData.ItemIDList[m_ShengBingLogic.NQuaityID]) == 0)
        {
            MessageTipManager.ShowTips(2108);
            return;
        }

        // Manual unlock is disabled while auto runs, and the cancel button replaces the auto
        // button.
        isAuto = true;
        m_AutoButton.gameObject.SetActive(false);
        m_CancelAutoButton.gameObject.SetActive(true);
        m_UnLockButton.isEnabled = false;
        m_ShengBingLogic.isInit = false;
        StartCoroutineManager.inst.StartCoroutine(StartAuto());
    }

    /// <summary>
    /// Waits one frame, then creates the timer that calls OnUnLockBtnOnClick; its handle is kept so
    /// CancelAutoUnLock can remove it.
    /// </summary>
    public IEnumerator StartAuto()
    {
        yield return null;
        nTimeId = CreateAndAddTimer(0f, 0.2f, -1
            , false, OnUnLockBtnOnClick);
    }

    /// <summary>
    /// Called from several places even when auto mode is off; it restores the buttons and removes
    /// the timer by its stored handle.
    /// </summary>
    public void CancelAutoUnLock()
    {
        isAuto = false;
        m_AutoButton.gameObject.SetActive(true);
        m_CancelAutoButton.gameObject.SetActive(false);
        m_UnLockButton.isEnabled = true;
        RemoveTimer(nTimeId);
    }

    /// <summary>
    /// True when at least one listed cost item has a count above zero in the backpack.
    /// </summary>
    private bool ShowRedPoint()
    {
        int nCount = 0;
        for (int i = 0; i < nCurData.ItemIDList.Count; i++)
        {
            int itemID = nCurData.ItemIDList[i];
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemID) > 0)
            {
                nCount++;
            }
        }

        return nCount != 0;
    }

    public override void Update()
    {
        if (IsUpdateExp == false)
        {
            return;
        }

        // Read each frame so an unlock during the animation ends it at once.
        bool bLevelUp = GameManager.gameManager.PlayerDataPool.GodEngineryLvl[nCurData.Order] != 0;

        // Advances by speed times frame time, at least 1; speed 300 at 0.016 s gives 4.8, which
        // Convert.ToInt32 rounds to 5.
        nOldExp += Mathf.Max(1, Convert.ToInt32(m_ShengBingLogic.NSpeed * Time.deltaTime));
        if (bLevelUp)
        {
            // On unlock the animation and auto mode stop, the switch event fires and the unlock
            // effect plays on its root.
            IsUpdateExp = false;
            CancelAutoUnLock();
            //更新神兵解封界面
            CEventManager.Instance.FireEvent(EEventType.Event_ArtifactSwitchLevelUpPanel);
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jiefeng_01",
                m_jieFengEffectRoot, 0, "BG_UI_jiefeng", 1600);
        }
        else if (nOldExp >= nNewExp)
        {
            // Snaps to the target so overshoot is not shown, then restores the buttons and item
            // description.
            IsUpdateExp = false;
            nOldExp = nNewExp;
            UIChecker.SetActive(m_BtnPanel, true);
            UIChecker.SetActive(m_UnLockSp, false);
            UIChecker.SetActive(m_ShengBingLogic.m_ItemDesc, true); //描述要显示
        }

        UpdateExp();
    }

    private void UpdateExp()
    {
        // Fraction of the threshold; it can exceed 1, while the label below is capped at 100.
        float value = nOldExp / (float)maxExp;

        m_ExpBar.value = value;

        int progress = nOldExp * 100 / maxExp;
        if (progress > 100)
        {
            progress = 100;
        }

        UIManager.SetLabel(m_ProgressLabel, string.Format("{0}%", progress.ToString()));

        // The progress effect is hidden while the bar is empty.
        m_JinDuEffectParent.SetActive(value > float.Epsilon);


        // Places the effect along the sprite; minWidth 20, width 220 and value 0.5 give x = 120,
        // capped at the full width.
        float exp = Mathf.Min(m_ExpSp.minWidth + (m_ExpSp.width - m_ExpSp.minWidth) * value, m_ExpSp.width);
        Vector3 expPos = new Vector3(exp, 0, 0);
        m_JinDuEffectParent.transform.localPosition = expPos;
    }
}

/// <summary> 
/// 神兵突破的升级消耗道具
/// </summary>
public class ShengBingCostItem : ComponentBase
{
    public UIItemCtrl m_Item { get; set; }
    GameObject m_Select;
    private bool CanUse;

    public override void Awake()
    {
        // Finds the item control and the selection marker among the slot's children by fixed
        // names.
        m_Item = CheckAndAddComp<UIItemCtrl>(transform.Find("SquareItemBig").gameObject);
        m_Select = transform.Find("Select").gameObject;
    }

    public void SetSelect(bool bSelect)
    {
        m_Select.SetActive(bSelect);
    }
}
