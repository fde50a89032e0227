/*
 * Shows the upgrade page for one artifact: its level, an animated experience bar, the current and
 * next-level attributes and its passive skills. It also sends upgrade requests that spend a
 * selected material. InitPanel loads the stored level and experience. Each click, or each tick of
 * the auto-upgrade timer, sends a CG_LevelUpGodEnginery_Ask. The Event_UpdateGodEngineryPanel
 * handler then reads the new level and experience from the player data pool and sets IsUpdateExp.
 * Update then moves nOldExp/nOldLevel frame by frame toward nNewExp/nNewLevel, refreshing
 * attributes, skills and effects at each level crossed. Level rows are looked up by the id nCurID
 * * 10000 + level, and a row whose Exp is -1 is drawn as the maximum level.
 */
using System;
using System.Collections;
using System.Text;
using Google.Protobuf.Collections;
using Garrevex;
using UnityEngine;

public class ZhuShenLevelUpPanel : ComponentBase
{
    private ZhuShenPanelLogic m_ZhuShenLogic;
    private UILabel[] m_AtrNames;
    private UILabel[] m_AtrValues;
    private UILabel[] m_NextValues;
    private UILabel m_LevelNum;
    private UILabel m_LevelValue;
    private GameObject[] m_Atrs;
    private GameObject m_SkillList;
    private Transform m_SkillListTr;
    private UIProgressBar m_ExpBar;
    private GameObject m_MaxSp;
    private GameObject m_CostItemDesc;
    private GameObject m_SkillRoot;
    private GameObject m_LevelUpFontParent;
    private GameObject m_LevelUpEffectParent;
    private GameObject[] m_AtrsEffectParent;
    private GameObject m_JinDuEffectParent;
    private Transform m_JinDuEffectParentTr;
    private GameObject m_RedPoint;
    private GameObject m_BtnPanel;
    private UIButton m_CancelAutoButton;
    private UIButton m_AutoButton;
    private UIButton m_LevelUpButton;
    private UISprite m_ExpSp;
    /// <summary>
    /// Level row used to check for maximum level before a request. It is looked up from m_TmpLevel
    /// and falls back to nOldLevelData when that lookup fails.
    /// </summary>
    private Tab_GodWeaponLevel m_CurLevelData;
    /// <summary>
    /// True while Update is animating the bar toward the values from the last server response.
    /// </summary>
    private bool IsUpdateExp;
    /// <summary>
    /// Displayed level and experience, which Update advances toward nNewLevel and nNewExp.
    /// </summary>
    private int nOldLevel;
    private int nOldExp;
    /// <summary>
    /// Target level and experience, copied from the player data pool in UpdateLevelUpPanel.
    /// </summary>
    private int nNewLevel;
    private int nNewExp;
    private Tab_GodWeaponBase nCurData;
    private Tab_GodWeaponLevel nOldLevelData;
    private Tab_ArtifactBase nCurArtifactData;
    private string m_Ji;
    private TweenPosition[] m_ArrowTween;
    private bool isAuto;
    /// <summary>
    /// Level from the latest server response, or -1 until one arrives after InitPanel.
    /// </summary>
    private int m_TmpLevel = -1;
    private int AtrCount = 4;
    private float Speed = 200f;
    private int nCurID = -1;
    private int lastOldLevel = -1;
    /// <summary>
    /// Index of the selected cost item. A value of -1 means none with stock was found, and the next
    /// click then only cancels auto mode or shows a tip.
    /// </summary>
    private int nCurIndex = -1;
    /// <summary>
    /// Id of the auto-upgrade timer, kept so OnClickAutoCancel can remove it.
    /// </summary>
    private int nTimeId = -1;

    /// <summary>
    /// 背包数据
    /// </summary>
    private ArtifactData ArtifactData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ArtifactData;
        }
    }

    /// <summary>
    /// Sizes the four-slot attribute arrays before InitInspector fills them. It registers the panel
    /// event through OnEnable and creates a per-frame timer.
    /// </summary>
    public override void Awake()
    {
        m_AtrNames = new UILabel[AtrCount];
        m_AtrValues = new UILabel[AtrCount];
        m_NextValues = new UILabel[AtrCount];
        m_Atrs = new GameObject[AtrCount];
        m_ArrowTween = new TweenPosition[AtrCount];
        m_AtrsEffectParent = new GameObject[AtrCount];
        InitInspector();
        m_Ji = Utils.Ji;
        OnEnable();

        // 创建一个帧刷新的 计时器
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateGodEngineryPanel, UpdateLevelUpPanel);
    }

    public override void OnDisable()
    {
        // Stops a running auto-upgrade and the bar animation, so nothing continues while the panel
        // is hidden.
        if (isAuto)
        {
            OnClickAutoCancel();
        }
        IsUpdateExp = false;
        SetAllEffectFalse();
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateGodEngineryPanel, UpdateLevelUpPanel);
    }

    /// <summary>
    /// 清特效
    /// </summary>
    private void SetAllEffectFalse()
    {
        EffectManager.Instance.RemoveByGroupName("artifact_JinDuTiaoLevelUpEffect");
        EffectManager.Instance.RemoveByGroupName("artifact_shuxingtisheng");
        EffectManager.Instance.RemoveByGroupName("BG_FirstEffect");
        m_JinDuEffectParent.SetActive(false);
    }

    /// <summary>
    /// Binds widgets by fixed index into the attribute list. The four attribute rows use label
    /// indices 0/1/8/9 for names, 2/3/10/11 for values and 4/5/12/13 for next values, so their
    /// layout order must match these indices.
    /// </summary>
    private void InitInspector()
    {
        AttributeList componets = GetAttrList();
        m_ExpSp = componets.m_lstSprite[0];
        m_AtrNames[0] = componets.m_lstLabel[0];
        m_AtrNames[1] = componets.m_lstLabel[1];
        m_AtrNames[2] = componets.m_lstLabel[8];
        m_AtrNames[3] = componets.m_lstLabel[9];
        m_AtrValues[0] = componets.m_lstLabel[2];
        m_AtrValues[1] = componets.m_lstLabel[3];
        m_AtrValues[2] = componets.m_lstLabel[10];
        m_AtrValues[3] = componets.m_lstLabel[11];
        m_NextValues[0] = componets.m_lstLabel[4];
        m_NextValues[1] = componets.m_lstLabel[5];
        m_NextValues[2] = componets.m_lstLabel[12];
        m_NextValues[3] = componets.m_lstLabel[13];
        m_LevelNum = componets.m_lstLabel[6];
        m_LevelValue = componets.m_lstLabel[7];
        m_Atrs[0] = componets.m_lstGameObj[1];
        m_Atrs[1] = componets.m_lstGameObj[2];
        m_Atrs[2] = componets.m_lstGameObj[21];
        m_Atrs[3] = componets.m_lstGameObj[22];
        m_SkillList = componets.m_lstGameObj[3];
        m_SkillListTr = m_SkillList.transform;
        m_ExpBar = componets.m_lstGameObj[4].GetComponent<UIProgressBar>();
        m_BtnPanel = componets.m_lstGameObj[5];
        m_LevelUpFontParent = componets.m_lstGameObj[6];
        m_MaxSp = componets.m_lstGameObj[7];
        m_CostItemDesc = componets.m_lstGameObj[8];
        m_SkillRoot = componets.m_lstGameObj[9];
        m_AtrsEffectParent[0] = componets.m_lstGameObj[10];
        m_AtrsEffectParent[1] = componets.m_lstGameObj[11];
        m_AtrsEffectParent[2] = componets.m_lstGameObj[23];
        m_AtrsEffectParent[3] = componets.m_lstGameObj[24];
        m_LevelUpEffectParent = componets.m_lstGameObj[13];
        m_JinDuEffectParent = componets.m_lstGameObj[15];
        m_JinDuEffectParentTr = m_JinDuEffectParent.transform;
        // Adds a copy of object 16 under the progress-bar effect parent. UpdateExp moves this
        // parent along the bar.
        NGUITools.AddChild(m_JinDuEffectParent, componets.m_lstGameObj[16], false);
        m_RedPoint = componets.m_lstGameObj[17];
        m_ArrowTween[0] = componets.m_lstGameObj[19].GetComponent<TweenPosition>();
        m_ArrowTween[1] = componets.m_lstGameObj[20].GetComponent<TweenPosition>();
        m_ArrowTween[2] = componets.m_lstGameObj[25].GetComponent<TweenPosition>();
        m_ArrowTween[3] = componets.m_lstGameObj[26].GetComponent<TweenPosition>();
        m_AutoButton = componets.m_lstUIButton[0];
        m_CancelAutoButton = componets.m_lstUIButton[1];
        m_AutoButton.onClick.Add(new EventDelegate(OnClickAutoLevel));
        m_CancelAutoButton.onClick.Add(new EventDelegate(OnClickAutoCancel));
        m_LevelUpButton = componets.m_lstUIButton[2];
        m_LevelUpButton.onClick.Add(new EventDelegate(OnLevelUpBtnOnClick));

        // Every skill slot gets the same handler; OnSkillBtnClick tells slots apart by the skill
        // id that UpdateSkill writes into the object name.
        for (int i = 0; i < m_SkillListTr.childCount; i++)
        {
            UIEventListener.Get(m_SkillListTr.GetChild(i).gameObject).onClick = OnSkillBtnClick;
        }
    }

    public void InitPanel(int artifactID, ZhuShenPanelLogic logic)
    {
        m_ZhuShenLogic = logic;
        IsUpdateExp = false;
        m_TmpLevel = -1;
        nCurID = artifactID;

        nCurData = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(artifactID);
        nCurArtifactData = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(artifactID);

        if (nCurData == null)
        {
            return;
        }

        // Level and experience are indexed by the artifact's Order, not by its id.
        nOldLevel = GameManager.Instance.PlayerDataPool.GodEngineryLvl[nCurData.Order];
        nOldExp = GameManager.Instance.PlayerDataPool.GodEngineryExp[nCurData.Order];

        // Example: artifact 3 at level 12 reads level row 30012.
        nOldLevelData = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nCurID * 10000 + nOldLevel);

        if (nCurData == null || nCurArtifactData == null)
        {
            return;
        }

        // With no passive skills, the skill area is hidden and both item descriptions move up to y
        // = 98 to fill the space.
        if (UpdateSkill() == 0)
        {
            Vector3 pos = new Vector3(0, 98, 0);
            m_CostItemDesc.transform.localPosition = pos;
            m_ZhuShenLogic.m_ItemDesc.transform.localPosition = pos;
            m_SkillRoot.SetActive(false);
        }
        else
        {
            m_CostItemDesc.transform.localPosition = Vector3.zero;
            m_ZhuShenLogic.m_ItemDesc.transform.localPosition = Vector3.zero;
            m_SkillRoot.SetActive(true);
        }

        InitAtrPanel();
        UpdateExp();
        m_RedPoint.SetActive(ArtifactData.ZhuShenCanLevelUp(nCurID));

        // Seeds nCurIndex from the logic's current selection, so the first click takes the normal
        // path.
        nCurIndex = m_ZhuShenLogic.NQuaityID;

        // An Exp of -1 marks the maximum level, so the bar is shown full and the buttons are
        // hidden.
        if (nOldLevelData.Exp == -1)
        {
            InitExpBarInMax();
        }
    }

    /// <summary>
    /// Fills each attribute row from nOldLevelData and shows the next level's value from row level
    /// + 1. The next values are hidden when that row does not exist. When isLevel is true, it plays
    /// a gain effect on each shown row.
    /// </summary>
    private void InitAtrPanel(bool isLevel = false)
    {
        Tab_GodWeaponLevel nNewData = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById( (nCurID * 10000 + nOldLevel + 1));
        for (int i = 0; i < m_AtrNames.Length; i++)
        {
            int nAttId = nOldLevelData.AttrIDList[i];
            // An attribute id of -1 marks an unused slot, and its row is hidden.
            if (-1 == nAttId)
            {
                m_Atrs[i].SetActive(false);
            }
            else
            {
                m_Atrs[i].SetActive(true);

                string txt = UIManager.GetAttrNameById(nAttId);

                UIManager.SetLabel(m_AtrNames[i], txt);
                UITool.AdjustLabelXSpace(m_AtrNames[i], "：");

                txt = UIManager.GetAttrValueTxt(nOldLevelData.AttrValueList[i], (EPropertyType)nOldLevelData.AttrIDList[i]);
                UIManager.SetLabel(m_AtrValues[i], txt);

                if (nNewData != null)
                {
                    txt = UIManager.GetAttrValueTxt(nNewData.AttrValueList[i], (EPropertyType)nNewData.AttrIDList[i]);
                    UIManager.SetLabel(m_NextValues[i], txt);
                    m_NextValues[i].gameObject.SetActive(true);
                }
                else
                {
                    m_NextValues[i].gameObject.SetActive(false);
                }

                if (isLevel)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", m_AtrsEffectParent[i], 0,"artifact_shuxingtisheng");
                }

                // 箭头动画
                m_ArrowTween[i].PlayForward();
                m_ArrowTween[i].ResetToBeginning();
            }

        }
    }

    /// <summary>
    /// 更新天赋信息
    /// </summary>
    /// <param name="IsPlayEffect">有新解锁的技能是否显示解锁特效</param>
    /// <returns>天赋列表的个数</returns>
    private int UpdateSkill(bool IsPlayEffect = false)
    {
        int count = 0;

        for (int i = 0; i < nCurData.PassiveSkillIdList.Count; i++)
        {
            GameObject _skill = m_SkillListTr.GetChild(i).gameObject;

            if (nCurData.PassiveSkillIdList[i] == -1)
            {
                _skill.SetActive(false);
            }
            else
            {
                count += 1;
                _skill.SetActive(true);
                _skill.name = nCurData.PassiveSkillIdList[i].ToString();
                string txtColor = "";
                Transform _lockObj = _skill.transform.Find("Lock");
                if (nOldLevel >= nCurData.UnlockLevelList[i])
                {
                    // The unlock effect plays only when a slot goes from locked to unlocked during
                    // this call, and only if IsPlayEffect asks for it; a slot that is already
                    // unlocked plays nothing.
                    if (_lockObj.gameObject.activeSelf & IsPlayEffect)
                    {
                        PlaySkillEffect(_skill);
                    }

                    _lockObj.gameObject.SetActive(false);
                    txtColor = "[FFFFFF]";
                }
                else
                {
                    _lockObj.gameObject.SetActive(true);
                    txtColor = "[F93F4C]";
                }

                Tab_PassiveSkillBase config = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(nCurData.PassiveSkillIdList[i]);
                if (config != null)
                {
                    UIManager.SetSkillIcon(_skill.transform.Find("Icon").GetComponent<UISprite>(), config.Icon);
                    _skill.transform.Find("Level").GetComponent<UILabel>().text =
                         txtColor + nCurData.UnlockLevelList[i] + m_Ji;
                }
            }

        }

        // The grid is repositioned after slots are shown or hidden, so the visible ones close up.
        m_SkillList.GetComponent<UIGrid>().Reposition();

        return count;
    }


	public void PlaySkillEffect(GameObject vObj)
	{
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jinengshengji_02", vObj, 0,"BG_FirstEffect", 5000);
	}

	/// <summary>
	/// Each frame adds experience at the logic's speed, at least 1 per frame. When a pending
	/// level-up fills the current cap, it resets experience to 0, advances one level and refreshes
	/// attributes, skills and effects. Outside auto mode it then jumps straight to nNewLevel. The
	/// animation stops once experience reaches nNewExp with no level still pending, or when the
	/// level row reaches maximum.
	/// </summary>
	public override void Update()
    {
        if (!IsUpdateExp)
        {
            return;
        }

        bool isUpgrade = nOldLevel < nNewLevel;

        //根据进度条速度更新
        nOldExp += Mathf.Max(1, Convert.ToInt32(m_ZhuShenLogic.NSpeed * Time.deltaTime));
        int OldMaxValue = nOldLevelData.Exp;
        if (isUpgrade && nOldExp >= OldMaxValue)
        {
	        nOldExp = 0;
            ++nOldLevel;
            Tab_GodWeaponLevel tempNewData = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById( (nCurID * 10000 + nOldLevel));
            if (tempNewData != null)
            {
                nOldLevelData = tempNewData;
                StringBuilder lvBld = MyStrBuilder.Get();
                lvBld.Append("Lv.");
                lvBld.Append(nOldLevel);
                string txt = lvBld.ToString();
                MyStrBuilder.Recycle(lvBld);
                UIManager.SetLabel(m_LevelNum, txt);
            }

            InitAtrPanel(true);
            UpdateSkill(true);
            ShowLevelUpEffect();
            m_ZhuShenLogic.UpdateCombat();

            if (nOldLevel >= nNewLevel)
            {
                isUpgrade = false;
            }

            // Manual upgrades animate only the first level crossed and then snap to the final
            // level, so a multi-level gain does not replay each step.
            if (!isAuto)
            {
                isUpgrade = false;
                nOldLevel = nNewLevel;
                tempNewData = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nCurID * 10000 + nNewLevel);

                if (tempNewData != null)
                {
                    nOldLevelData = tempNewData;
                }

                InitAtrPanel(true);
                UpdateSkill(true);
            }
        }

        UpdateExp();

        // Clamps any overshoot to the server value and writes the final experience text.
        if (!isUpgrade && nOldExp >= nNewExp)
        {
            nOldExp = nNewExp;
            IsUpdateExp = false;
            StringBuilder strBld = MyStrBuilder.Get();
            strBld.Append("[FBFFFF]");
            strBld.Append(nOldExp.ToString());
            strBld.Append("/");
            strBld.Append("[B8D7FF]");
            strBld.Append(nOldLevelData.Exp);
            string txt = strBld.ToString();
            MyStrBuilder.Recycle(strBld);
            UIManager.SetLabel(m_LevelValue, txt);
        }

        if (!isUpgrade && nOldLevelData != null && nOldLevelData.Exp == -1)
        {
            InitExpBarInMax();
            IsUpdateExp = false;
        }
    }


    /// <summary>
    /// Maximum-level display: a full bar, no buttons and no experience text.
    /// </summary>
    private void InitExpBarInMax()
    {
        m_MaxSp.SetActive(true);
        m_BtnPanel.SetActive(false);
        m_ExpBar.value = 1f;
        m_LevelValue.gameObject.SetActive(false);
    }

    ///<summary>
    /// 进度条更新
    /// </summary>
    private void UpdateExp()
    {
        // The bar fraction comes from nOldExp over the current level's cap.
        float percent = (float)nOldExp / nOldLevelData.Exp;

        if (lastOldLevel != nOldExp)
        {
            m_ExpBar.value = percent;

            StringBuilder strBld = MyStrBuilder.Get();
            strBld.Append("Lv.");
            strBld.Append(nOldLevel);
            string txt = strBld.ToString();
            MyStrBuilder.Recycle(strBld);
            UIManager.SetLabel(m_LevelNum, txt);

            strBld = MyStrBuilder.Get();
            strBld.Append("[FBFFFF]");
            strBld.Append(nOldExp.ToString());
            strBld.Append("/");
            strBld.Append("[B8D7FF]");
            strBld.Append(nOldLevelData.Exp);
            txt = strBld.ToString();
            MyStrBuilder.Recycle(strBld);
            UIManager.SetLabel(m_LevelValue, txt);

            m_JinDuEffectParent.SetActive(percent > float.Epsilon);
        }

        // Places the bar-tip effect between the sprite's minWidth and its full width. Example:
        // minWidth 20, width 220 and percent 0.5 give x = 20 + 200 * 0.5 = 120.
        float xPos = Mathf.Min(m_ExpSp.minWidth + (m_ExpSp.width - m_ExpSp.minWidth) * percent, m_ExpSp.width);
        Vector3 vec = new Vector3(xPos, 0.0f, 0.0f);
        m_JinDuEffectParentTr.localPosition = vec;
        UIChecker.SetActive(m_ZhuShenLogic.m_ItemDesc, true);
        UIChecker.SetActive(m_MaxSp, false);
        UIChecker.SetActive(m_BtnPanel, true);
    }

    /// <summary>
    /// 升级按钮点击(UIButtonOnClick)
    /// </summary>
    public void OnLevelUpBtnOnClick(object obj)
    {
        OnLevelUpBtnOnClick();
    }

    /// <summary>
    /// 升级按钮点击
    /// </summary>
    public void OnLevelUpBtnOnClick()
    {
        if (null == gameObject)
        {
            return;
        }

        if (-1 == nCurIndex)
        {
            if (isAuto)
            {
                OnClickAutoCancel();
            }
            else if (m_ZhuShenLogic.NQuaityID >= 0)
            {
                if (0 == GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nCurData.ItemIDList[m_ZhuShenLogic.NQuaityID]))
                {
                    // 材料不足
                    MessageTipManager.ShowTips(2108);
                }
            }

            return;
        }

        // The selection is reread on every call, so a change made in the logic takes effect at
        // once.
        nCurIndex = m_ZhuShenLogic.NQuaityID;
        if (0 == GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nCurData.ItemIDList[nCurIndex]))
        {
            nCurIndex = -1;
            int  nMaxCount = -1;
            int  nMaxIndex = -1;
            for (int i = nCurData.ItemIDList.Count - 1; i >= 0; --i)
            {
                if (i != m_ZhuShenLogic.NQuaityID)
                {
                    nMaxCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nCurData.ItemIDList[i]);
                    if (nMaxCount > 0)
                    {
                        nMaxIndex = i;
                        nCurIndex = nMaxIndex;
                        break;
                    }
                }
            }

            // nMaxCount holds the count of the last material checked, so it is positive only when
            // the loop broke on a material with stock.
            if (nMaxCount > 0)
            {
                m_ZhuShenLogic.UpdateSelectCostItem(false);
                m_ZhuShenLogic.ChangeSelectItem(nMaxIndex);
            }
            else
            {
                if (!isAuto)
                {
                    // 材料不足
                    MessageTipManager.ShowTips(2108);
                }
                m_ZhuShenLogic.UpdateSelectCostItem(false);
            }

            return;
        }

        // Uses the level from the latest response when one exists, so a stale bar animation does
        // not hide a reached maximum level.
        m_CurLevelData = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nCurID * 10000 + m_TmpLevel);
        if (null == m_CurLevelData)
        {
            m_CurLevelData = nOldLevelData;
        }

        // At maximum level, nothing is sent and auto mode is turned off.
        if (m_CurLevelData.Exp == -1)
        {
            if (isAuto)
            {
                OnClickAutoCancel();
            }

            InitExpBarInMax();
            return;
        }

        m_ZhuShenLogic.isInit = false;

        CG_LevelUpGodEnginery_Ask XMsg = new CG_LevelUpGodEnginery_Ask();
        XMsg.Index = nCurID;
        XMsg.Quality = m_ZhuShenLogic.NQuaityID;
        NetworkSystem.Instance.SendMessage(XMsg);
    }
    /// <summary>
    /// 升级面板数据更新
    /// </summary>
    private void UpdateLevelUpPanel(int index, bool isMark)
    {
        if (nCurData.Order != index)
        {
            return;
        }

        if (!isAuto)
        {
            GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
        }

        nNewLevel = GameManager.gameManager.PlayerDataPool.GodEngineryLvl[nCurData.Order];
        nNewExp = GameManager.gameManager.PlayerDataPool.GodEngineryExp[nCurData.Order];
        m_TmpLevel = nNewLevel;

        if (null == nOldLevelData)
        {
            return;
        }

        IsUpdateExp = true;

        m_ZhuShenLogic.UpdateSelectCostItem(true);

        m_RedPoint.SetActive(ArtifactData.CanShowRedPoint(nCurID, false));

        // This effect plays only when the response brings no level gain and experience stays under
        // the current cap.
        if (nOldLevel >= nNewLevel && nNewExp < nOldLevelData.Exp)
        {
            // 特效
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_dengjitisheng_01_01", m_LevelUpFontParent, 0, "artifact_JinDuTiaoLevelUpEffect");
        }
    }

    /// <summary>
    /// 播放升级特效
    /// </summary>
    private void ShowLevelUpEffect()
    {
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jindutiao_04_POP", m_LevelUpEffectParent, 0,
            "artifact_JinDuTiaoLevelUpEffect");
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_dengjitisheng_01_02", m_LevelUpFontParent, 0,
            "artifact_JinDuTiaoLevelUpEffect");
    }

    /// <summary>
    /// Refuses to start without stock of the selected material. Otherwise it swaps the buttons,
    /// disables manual clicks and starts auto mode one frame later.
    /// </summary>
    public void OnClickAutoLevel()
    {
        // 自动升级
        if (0 == GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nCurData.ItemIDList[m_ZhuShenLogic.NQuaityID]))
        {
            // 材料不足
            MessageTipManager.ShowTips(2108);
            return;
        }

        isAuto = true;

        m_AutoButton.gameObject.SetActive(false);
        m_CancelAutoButton.gameObject.SetActive(true);
        m_LevelUpButton.isEnabled = false;
        m_ZhuShenLogic.isInit = false;

        StartCoroutineManager.inst.StartCoroutine(StartAuto());
    }

    /// <summary>
    /// Waits one frame, then creates the timer that calls OnLevelUpBtnOnClick and keeps its id in
    /// nTimeId.
    /// </summary>
    public IEnumerator StartAuto()
    {
        yield return null;
        nTimeId = CreateAndAddTimer(0f, 0.2f, -1, false, OnLevelUpBtnOnClick);
    }

    /// <summary>
    /// Restores the manual buttons and removes the auto timer.
    /// </summary>
    public void OnClickAutoCancel()
    {
        isAuto = false;
        m_AutoButton.gameObject.SetActive(true);
        m_CancelAutoButton.gameObject.SetActive(false);
        m_LevelUpButton.isEnabled = true;
        bool isMaxLevel = m_MaxSp.activeSelf;
        RemoveTimer(nTimeId);
    }

    /// <summary>
    /// The slot's object name holds the skill id set by UpdateSkill, and a name that does not parse
    /// exits without sound or tip. The tip is placed at the slot's position in the first UI root's
    /// local space. If the id appears more than once, the last matching unlock level is used.
    /// </summary>
    public void OnSkillBtnClick(GameObject go)
    {
        int skillId = -1;
        if (!int.TryParse(go.name, out skillId))
        {
            return;
        }
        else
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        }

        Vector3 position = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        string nCurLevel = "";
        for (int i = 0; i < nCurData.PassiveSkillIdList.Count; i++)
        {
            if (nCurData.PassiveSkillIdList[i] == skillId)
            {
                nCurLevel = nCurData.UnlockLevelList[i].ToString();
            }
        }

        string strSource = StrDictionary.GetClientDictionaryString(84900, nCurData.Name, nCurLevel);

        TipsManager.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill,
            position,
            skillId,
            0,
            1,
            false,
            strSource);

    }
}
