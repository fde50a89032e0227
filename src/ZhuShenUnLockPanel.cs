/*
 * Runs the unlock stage of a god weapon: it shows level-1 attributes, an experience bar toward the
 * unlock requirement, and buttons to spend a cost item once or automatically. Each spend sends
 * CG_LevelUpGodEnginery_Ask with the weapon id and the slot index chosen through the owning
 * ZhuShenPanelLogic. The reply arrives as Event_UpdateGodEngineryPanel; UpdateUnLockPanel stores
 * the new experience, and Update then animates the bar each frame. Auto mode repeats the spend
 * from a timer until items run out, the weapon unlocks, or the panel is disabled. InitPanel must
 * supply the owner before any button or event handler runs, since they all dereference it.
 */
using System.Collections;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

// 神兵解锁面板
public class ZhuShenUnLockPanel : ComponentBase
{
    /// <summary>
    /// Number of attribute rows. Awake sizes the arrays from this before InitInspector fills them.
    /// </summary>
    private int AtrCount = 4;
    private UISprite m_Name;

    // 进度百分比
    private UILabel m_ProgressLabel;
    // 属性名
    private UILabel[] m_AtrNames;
    // 属性值
    private UILabel[] m_AtrValues;

    // 按钮面板(开启自动)
    private GameObject m_BtnPanel;
    // 解锁面板(解锁完毕)
    private GameObject m_UnLockSp;

    // 属性名字及值
    private GameObject[] m_Atrs;
    // 红点
    private GameObject m_RedPoint;

    // 自动解锁按钮
    private UIButton m_AutoButton;
    // 取消自动解锁按钮
    private UIButton m_CancelAutoButton;
    // 解锁按钮
    private UIButton m_UnLockButton;

    // 神兵面板上的脚本
    private ZhuShenPanelLogic m_ZhuShenLogic;

    /// <summary>
    /// It is -1 until InitPanel runs.
    /// </summary>
    private int nCurID = -1;
    // 当前神兵数据
    private Tab_GodWeaponBase nCurData;
    // 1级时的数据
    private Tab_GodWeaponLevel nFirstLevelData;
    // 当前神兵基础数据
    private Tab_ArtifactBase nCurArtifactData;

    private UIProgressBar m_ExpBar;

    private GameObject m_LevelUpEffectParent;
    private GameObject m_JinDuEffectParent;

    /// <summary>
    /// True while the bar animates from nOldExp toward nNewExp.
    /// </summary>
    private bool IsUpdateExp;

    /// <summary>
    /// nOldExp is the value currently drawn, and nNewExp is the target received from the latest
    /// update event.
    /// </summary>
    private int nOldExp;
    private int nNewExp;

    /// <summary>
    /// Copied from nFirstLevelData.Exp. It divides both the bar fraction and the percentage.
    /// </summary>
    private int maxExp;

    private UISprite m_ExpSp;

    private GameObject m_jieFengEffectRoot;

    private ArtifactData ArtifactData { get { return GameManager.gameManager.PlayerDataPool.ArtifactData; } }
    /// <summary>
    /// Slot index sent with each request. It becomes -1 when a search finds no slot with items.
    /// </summary>
    private int nCurIndex = -1;
    /// <summary>
    /// Id of the auto-mode timer, used by CancelAutoUnLock to remove it.
    /// </summary>
    private int nTimeId = -1;
    private Dictionary<int, int> CostItemDic = new Dictionary<int, int>();

    // 是否自动
    private bool isAuto = false;
    public override void Awake()
    {
        m_AtrNames = new UILabel[AtrCount];
        m_AtrValues = new UILabel[AtrCount];

        m_Atrs = new GameObject[AtrCount];

        InitInspector();

        // Registers the update event now; the frame timer makes Update run every frame.
        OnEnable();

        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Registers UpdateUnLockPanel; OnDisable unregisters it, so events are handled only while the
    /// panel is enabled.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateGodEngineryPanel, UpdateUnLockPanel);
    }

    public override void OnDisable()
    {
        // Stops auto mode and any running animation before unregistering.
        if(isAuto)
        {
            CancelAutoUnLock();
        }
        IsUpdateExp = false;
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateGodEngineryPanel, UpdateUnLockPanel);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    // 初始化inspector上的控件
    private void InitInspector()
    {
        var attr = GetAttrList();
        // Like the owner, widgets are bound by fixed list positions. Attribute rows use labels 4,
        // 5, 10, 11 for names and 6, 7, 12, 13 for values.
        m_ExpSp = attr.m_lstSprite[0];
        // 进度百分比文本
        m_ProgressLabel = attr.m_lstLabel[3];
        // 属性名
        m_AtrNames[0] = attr.m_lstLabel[4];
        m_AtrNames[1] = attr.m_lstLabel[5];
        m_AtrNames[2] = attr.m_lstLabel[10];
        m_AtrNames[3] = attr.m_lstLabel[11];
        // 属性值
        m_AtrValues[0] = attr.m_lstLabel[6];
        m_AtrValues[1] = attr.m_lstLabel[7];
        m_AtrValues[2] = attr.m_lstLabel[12];
        m_AtrValues[3] = attr.m_lstLabel[13];
        // 按钮面板(什么都没解锁)
        m_BtnPanel = attr.m_lstGameObj[1];
        // 解锁面板(解锁成功 显示)
        m_UnLockSp = attr.m_lstGameObj[2];
        // 属性
        m_Atrs[0] = attr.m_lstGameObj[3];
        m_Atrs[1] = attr.m_lstGameObj[4];
        m_Atrs[2] = attr.m_lstGameObj[13];
        m_Atrs[3] = attr.m_lstGameObj[14];
        // 右上角红点
        m_RedPoint = attr.m_lstGameObj[5];

        m_LevelUpEffectParent = attr.m_lstGameObj[7];
        m_JinDuEffectParent = attr.m_lstGameObj[8];
        m_ExpBar = attr.m_lstGameObj[9].GetComponent<UIProgressBar>();
        NGUITools.AddChild(m_LevelUpEffectParent, attr.m_lstGameObj[10]);
        m_LevelUpEffectParent.SetActive(false);
        NGUITools.AddChild(m_JinDuEffectParent, attr.m_lstGameObj[11]);
        // The unlock effect is created under this root when Update detects the unlock.
        m_jieFengEffectRoot = attr.m_lstGameObj[12];

        // 自动解锁
        m_AutoButton = attr.m_lstUIButton[0];
        m_CancelAutoButton = attr.m_lstUIButton[1];
        // 解锁
        m_UnLockButton = attr.m_lstUIButton[2];

        // Each button is wired once here.
        m_AutoButton.onClick.Add(new EventDelegate(AutoUpdateUnLock));
        m_CancelAutoButton.onClick.Add(new EventDelegate(CancelAutoUnLock));
        m_UnLockButton.onClick.Add(new EventDelegate(OnUnLockBtnOnClick));
    }

    public void InitPanel(int artifactID, ZhuShenPanelLogic logic)
    {
        m_ZhuShenLogic = logic;
        nCurID = artifactID;
        nCurData = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(artifactID);
        nCurArtifactData = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(artifactID);

        // If either row is missing, the panel keeps its previous contents but points at the new
        // id.
        if (nCurData == null || nCurArtifactData == null)
        {
            return;
        }
        nFirstLevelData = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nCurID * 10000);
        if (nFirstLevelData == null)
        {
            return;
        }
        maxExp = nFirstLevelData.Exp;
        nOldExp = GameManager.gameManager.PlayerDataPool.GodEngineryExp[nCurData.Order];
        InitAtrPanel();

        UpdateUnLockProgress();
        UpdateExp();
        // The red point follows ArtifactData.ZhuShenCanLevelUp for this weapon.
        m_RedPoint.SetActive(ArtifactData.ZhuShenCanLevelUp(nCurID));
        m_ZhuShenLogic.m_ItemDesc.transform.localPosition = Vector3.zero;

        // The owner's InitPanel runs InitCostItem before opening this panel, so NQuaityID is
        // already set here.
        nCurIndex = m_ZhuShenLogic.NQuaityID;
    }

    // 初始化属性栏
    private void InitAtrPanel()
    {
        int curLvl = GameManager.gameManager.PlayerDataPool.GodEngineryLvl[nCurData.Order];
        // Level 0 shows level-1 attributes. The loop reads four entries from AttrIDList, and an id
        // of -1 hides that row.
        if (curLvl == 0)
        {
            curLvl = 1;
        }
        Tab_GodWeaponLevel tab_godWeaponLevel = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nCurID * 10000 + curLvl);
        if (tab_godWeaponLevel == null)
        {
            LogModule.ErrorLog("Tab_GodWeaponLevel Data isNull");
            return;
        }
        for (int i = 0; i < m_AtrNames.Length; i++)
        {
            int atrID = tab_godWeaponLevel.AttrIDList[i];
            if (atrID == -1)
            {
                m_Atrs[i].SetActive(false);
            }
            else
            {
                m_Atrs[i].SetActive(true);
                string atrName = UIManager.GetAttrNameById(atrID);
                UIManager.SetLabel(m_AtrNames[i], atrName);
                UITool.AdjustLabelXSpace(m_AtrNames[i], "：");
                string atrValue = UIManager.GetAttrValueStringIncOrDel(tab_godWeaponLevel.AttrValueList[i],
                    (EPropertyType) tab_godWeaponLevel.AttrIDList[i]);
                UIManager.SetLabel(m_AtrValues[i], atrValue);
            }
        }
    }

    // 更新解锁进度
    private void UpdateUnLockProgress(bool bLevelUp = false)
    {
        // Integer percentage of the requirement, capped at 100; for example, 45 of 120 gives 37%.
        int exp = GameManager.gameManager.PlayerDataPool.GodEngineryExp[nCurData.Order] * 100 / nFirstLevelData.Exp;
        if (exp > 100)
        {
            exp = 100;
        }
        UIManager.SetLabel(m_ProgressLabel, string.Format("{0}%", exp.ToString()));

        // Any nonzero level means unlocked: show the success sprite, hide the buttons and the
        // owner's item hint, and stop auto mode.
        if (GameManager.gameManager.PlayerDataPool.GodEngineryLvl[nCurData.Order] != 0)
        {
            m_BtnPanel.SetActive(false);
            m_UnLockSp.SetActive(true);
            m_ZhuShenLogic.m_ItemDesc.SetActive(false);
            CancelAutoUnLock();
            return;
        }
        m_BtnPanel.SetActive(true);
        m_UnLockSp.SetActive(false);
        m_ZhuShenLogic.m_ItemDesc.SetActive(true);
    }

    // 解锁按钮点击事件
    public void OnUnLockBtnOnClick(object obj)
    {
        OnUnLockBtnOnClick();
    }

    public void OnUnLockBtnOnClick()
    {
        if (gameObject == null)
        {
            return;
        }
        // At full experience, the request is sent with the current nCurIndex and the backpack is
        // not checked.
        if (GameManager.gameManager.PlayerDataPool.GodEngineryExp[nCurData.Order] * 100 / nFirstLevelData.Exp >= 100)
        {
            CG_LevelUpGodEnginery_Ask msg = new CG_LevelUpGodEnginery_Ask();
            msg.Index = nCurID;
            msg.Quality = nCurIndex;
            NetworkSystem.Instance.SendMessage(msg);
            return;
        }

        // Otherwise the slot is re-read from the owner on every call, so changing the selection
        // mid-auto takes effect on the next tick.
        nCurIndex = m_ZhuShenLogic.NQuaityID;
        if (nCurIndex == -1)
        {
            if(isAuto)
            {
                CancelAutoUnLock();
            }
            MessageTipManager.ShowTips(2108);
            return;
        }

        // If the selected item is empty, no request is sent on this call. Another owned slot is
        // selected instead, and auto mode spends from it on the next tick.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nCurData.ItemIDList[nCurIndex]) == 0)
        {
            nCurIndex = -1;
            int defaultItemCount = -1;
            int defaultIndex = -1;
            // Searches from the highest index down, skipping the selected slot. For example, with
            // slot 2 selected and counts 3, 0, 0, slot 1 is checked and then slot 0 is chosen.
            for (int i = nCurData.ItemIDList.Count - 1; i >= 0; i--)
            {
                if (i != m_ZhuShenLogic.NQuaityID)
                {
                    defaultItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(
                        nCurData.ItemIDList[i]);
                    if (defaultItemCount > 0)
                    {
                        defaultIndex = i;
                        nCurIndex = defaultIndex;
                        break;
                    }
                }
            }
            // defaultItemCount holds the count of the last slot checked, so it is above zero only
            // when the loop stopped on a match.
            if (defaultItemCount > 0)
            {
                m_ZhuShenLogic.ChangeSelectItem(defaultIndex);
            }
            else
            {
                if(isAuto)
                {
                    CancelAutoUnLock();
                }
                MessageTipManager.ShowTips(2108);
                m_ZhuShenLogic.UpdateSelectCostItem(false);
            }
        }
        else
        {
            // Clearing the owner's isInit lets the selection effect play when the reply refreshes
            // the slot.
            m_ZhuShenLogic.isInit = false;
            CG_LevelUpGodEnginery_Ask msg = new CG_LevelUpGodEnginery_Ask();
            msg.Index = nCurID;
            msg.Quality = nCurIndex;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    private void UpdateUnLockPanel(int index, bool isMark)
    {
        // Events for other weapons are ignored by comparing index with Order.
        if (nCurData.Order != index)
        {
            return;
        }
        IsUpdateExp = true;
        nNewExp = GameManager.gameManager.PlayerDataPool.GodEngineryExp[nCurData.Order];
        m_RedPoint.SetActive(ArtifactData.ZhuShenCanLevelUp(nCurID));
        // The owner refreshes the selected slot's count and replays its effect.
        m_ZhuShenLogic.UpdateSelectCostItem();
        InitAtrPanel();
        return;
    }

    public void AutoUpdateUnLock()
    {
        // Auto mode will not start if the selected slot is empty.
        if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nCurData.ItemIDList[m_ZhuShenLogic.NQuaityID]) == 0)
        {
            MessageTipManager.ShowTips(2108);
            return;
        }
        isAuto = true;
        m_AutoButton.gameObject.SetActive(false);
        m_CancelAutoButton.gameObject.SetActive(true);
        // While auto runs, the unlock button is disabled and the auto button is swapped for the
        // cancel button.
        m_UnLockButton.isEnabled = false;
        m_ZhuShenLogic.isInit = false;
        StartCoroutineManager.inst.StartCoroutine(StartAuto());
    }

    public IEnumerator StartAuto()
    {
        // Waits one frame, then registers the repeating callback and keeps its id for removal.
        yield return null;
        nTimeId = CreateAndAddTimer(0, 0.2f, -1, false, OnUnLockBtnOnClick);
    }

    /// <summary>
    /// Restores the buttons and removes the timer by nTimeId. It is called from several paths,
    /// including when auto mode is not running.
    /// </summary>
    public void CancelAutoUnLock()
    {
        isAuto = false;
        m_AutoButton.gameObject.SetActive(true);
        m_CancelAutoButton.gameObject.SetActive(false);
        m_UnLockButton.isEnabled = true;
        RemoveTimer(nTimeId);
    }

    // 是否显示右上角红点
    private bool ShowRedPoint()
    {
        // Returns true when at least one cost item has a backpack count above zero.
        int showRedPointCount = 0;
        for (int i = 0; i < nCurData.ItemIDList.Count; i++)
        {
            int id = nCurData.ItemIDList[i];
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(id) > 0)
            {
                showRedPointCount++;
            }
        }
        return showRedPointCount != 0;
    }

    // 经验条滚动显示
    public override void Update()
    {
        // 如果可以更新
        if (IsUpdateExp)
        {
            // Any nonzero level ends the animation at once, cancels auto mode, fires
            // Event_ArtifactSwitchLevelUpPanel and plays the unlock effect.
            bool bIsFullLvl = GameManager.gameManager.PlayerDataPool.GodEngineryLvl[nCurData.Order] != 0;
            // 按速度增加经验, 每帧至少1点
            nOldExp += Mathf.Max(1, System.Convert.ToInt32(m_ZhuShenLogic.NSpeed * Time.deltaTime));
            if (bIsFullLvl)
            {
                IsUpdateExp = false;
                CancelAutoUnLock();
                CEventManager.Instance.FireEvent(EEventType.Event_ArtifactSwitchLevelUpPanel);
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jiefeng_01", m_jieFengEffectRoot, 0, "BG_UI_jiefeng", 1600);
            }
            // 如果老经验大于等于新经验
            else if (nOldExp >= nNewExp)
            {
                IsUpdateExp = false;
                // 最终赋新值
                nOldExp = nNewExp;
                // 显示升级按钮面板
                UIChecker.SetActive(m_BtnPanel, true);
                // 隐藏解锁成功画面
                UIChecker.SetActive(m_UnLockSp, false);
                // 显示消耗道具面板
                UIChecker.SetActive(m_ZhuShenLogic.m_ItemDesc, true);
            }
            // The bar is redrawn on every animated frame, including the last one.
            UpdateExp();
        }
        return;
    }

    private void UpdateExp()
    {
        // The fraction is not capped, while the percentage is capped at 100. The progress effect
        // is hidden at zero experience.
        float offsetExp = nOldExp / (float)maxExp;
        m_ExpBar.value = offsetExp;
        int exp = nOldExp * 100 / maxExp;
        if (exp > 100)
        {
            exp = 100;
        }
        UIManager.SetLabel(m_ProgressLabel, string.Format("{0}%", exp.ToString()));

        m_JinDuEffectParent.SetActive(offsetExp > float.Epsilon);
        // The effect's x position runs from minWidth to width; for example, minWidth 20, width 220
        // and fraction 0.5 give 120.
        var tempX = Mathf.Min(m_ExpSp.minWidth + (m_ExpSp.width - m_ExpSp.minWidth) * offsetExp, m_ExpSp.width);

        Vector3 tempPos = new Vector3(tempX, 0, 0);
        m_JinDuEffectParent.transform.localPosition = tempPos;
    }
}
