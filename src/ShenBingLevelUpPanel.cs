/*
 * Drives the level-up tab for one god weapon: it shows the current and next-level attributes,
 * passive skill unlocks and an experience bar, and sends level-up requests for the chosen
 * material. InitPanel loads the table rows for a weapon and draws its state from the player data
 * pool. A click or the auto timer sends a request. When Event_UpdateGodEngineryPanel fires,
 * UpdateLevelUpPanel stores the new level and experience and sets IsUpdateExp. Update then moves
 * the shown values (nOldLevel, nOldExp) toward them frame by frame and replays effects at each
 * level crossed. When materials run out, it also picks a limited-time gift pack to offer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games.GlobeDefine;
using Garrevex;
using UnityEngine;

public class ShenBingLevelUpPanel : ComponentBase
{
    /// <summary>
    /// Shorthand for the artifact data in the player data pool, used for the red-point checks.
    /// </summary>
    private ArtifactData ArtifactData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ArtifactData;
        }
    }

    /// <summary>
    /// Sizes the per-attribute arrays from AtrCount before InitInspector fills them, because
    /// InitInspector writes slots 0 and 1 directly. It then picks the gift pack, registers the
    /// event handlers through OnEnable and creates an update timer of type FRAME.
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
        GetCurrentConPurTab();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Subscribes to the weapon panel update and to gift pack refreshes; OnDisable removes the same
    /// two handlers.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_UpdateGodEngineryPanel, UpdateLevelUpPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenBingConPurUpdate, GetCurrentConPurTab);
    }

    /// <summary>
    /// Stops auto leveling first so its timer is removed. It then clears the animation and one-key
    /// flags, so a panel shown again has no half-run animation and accepts clicks.
    /// </summary>
    public override void OnDisable()
    {
        if (isAuto) OnClickAutoCancel();
        IsUpdateExp = false;
        clickOneKey = false;
        SetAllEffectFalse();
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_UpdateGodEngineryPanel, UpdateLevelUpPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenBingConPurUpdate, GetCurrentConPurTab);
    }

    /// <summary>
    /// Removes every effect group this panel creates (bar, attribute and skill effects) and hides
    /// the cursor effect on the bar.
    /// </summary>
    private void SetAllEffectFalse()
    {
        EffectManager.Instance.RemoveByGroupName("artifact_JinDuTiaoLevelUpEffect");
        EffectManager.Instance.RemoveByGroupName("artifact_shuxingtisheng");
        EffectManager.Instance.RemoveByGroupName("BG_FirstEffect");
        m_JinDuEffectParent.SetActive(false);
    }

    /// <summary>
    /// Binds widgets by fixed index in the AttributeList, so these indices must match that list's
    /// layout. Object 16 is instantiated under the bar cursor parent, so it follows the cursor that
    /// UpdateExp moves. Each skill slot's click goes to OnSkillBtnClick, which reads the skill id
    /// from the slot name set by UpdateSkill.
    /// </summary>
    private void InitInspector()
    {
        AttributeList objList = GetAttrList();
        m_ExpSp = objList.m_lstSprite[0];
        m_AtrNames[0] = objList.m_lstLabel[0];
        m_AtrNames[1] = objList.m_lstLabel[1];
        m_AtrValues[0] = objList.m_lstLabel[2];
        m_AtrValues[1] = objList.m_lstLabel[3];
        m_NextValues[0] = objList.m_lstLabel[4];
        m_NextValues[1] = objList.m_lstLabel[5];
        m_LevelNum = objList.m_lstLabel[6];
        m_LevelValue = objList.m_lstLabel[7];
        m_Atrs[0] = objList.m_lstGameObj[1];
        m_Atrs[1] = objList.m_lstGameObj[2];
        m_SkillList = objList.m_lstGameObj[3];
        m_SkillListTran = m_SkillList.transform;
        m_ExpBar = objList.m_lstGameObj[4].GetComponent<UIProgressBar>();
        m_BtnPanel = objList.m_lstGameObj[5];

        m_LevelUpFontParent = objList.m_lstGameObj[6];

        m_MaxSp = objList.m_lstGameObj[7];
        m_CostItemDesc = objList.m_lstGameObj[8];
        m_SkillRoot = objList.m_lstGameObj[9];
        m_AtrsEffectParent[0] = objList.m_lstGameObj[10];
        m_AtrsEffectParent[1] = objList.m_lstGameObj[11];

        m_LevelUpEffectParent = objList.m_lstGameObj[13];

        m_JinDuEffectParent = objList.m_lstGameObj[15];
        m_JinDuEffectParentTr = m_JinDuEffectParent.transform;
        NGUITools.AddChild(m_JinDuEffectParent, objList.m_lstGameObj[16], false);
        m_RedPoint = objList.m_lstGameObj[17];
        m_ArrowTween[0] = objList.m_lstGameObj[19].GetComponent<TweenPosition>();
        m_ArrowTween[1] = objList.m_lstGameObj[20].GetComponent<TweenPosition>();

        m_AutoButton = objList.m_lstUIButton[0];
        m_CancelAutoButton = objList.m_lstUIButton[1];
        m_AutoButton.onClick.Add(new EventDelegate(OnClickAutoLevel));
        m_CancelAutoButton.onClick.Add(new EventDelegate(OnClickAutoCancel));
        m_LevelUpButton = objList.m_lstUIButton[2];
        m_LevelUpButton.onClick.Add(new EventDelegate(OnLevelUpBtnOnClick));
        for (var i = 0; i < m_SkillListTran.childCount; i++)
        {
            UIEventListener.Get(m_SkillListTran.GetChild(i).gameObject).onClick = OnSkillBtnClick;
        }
    }

    /// <summary>
    /// Loads the weapon's base, artifact and current-level rows and seeds the displayed level and
    /// experience from the player data pool, indexed by the weapon's Order. Level rows are keyed as
    /// ID * 10000 + level, so weapon 3 at level 12 reads row 30012. m_TmpLevel and lastOldLevel are
    /// reset to -1, so the next click and the next UpdateExp redraw treat the weapon as new.
    /// </summary>
    public void InitPanel(int artifactID, ShenBingItensifyLogic logic)
    {
        m_ShengBingLogic = logic;
        IsUpdateExp = false;
        lastOldLevel = -1;
        m_TmpLevel = -1;
        nCurID = artifactID;
        nCurData = DataInstance<Tab_GodWeaponBase>.Instance.GetDataById(artifactID);
        nCurArtifactData = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(artifactID);
        nOldLevel = GameManager.Instance.PlayerDataPool.GodEngineryLvl[nCurData.Order];
        nOldExp = GameManager.Instance.PlayerDataPool.GodEngineryExp[nCurData.Order];
        nOldLevelData = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nCurID * 10000 + nOldLevel);

        if (nCurData == null || nCurArtifactData == null)
        {
            return;
        }

        // With no passive skills the skill block is hidden and both item descriptions move up to y
        // = 148 to fill the space; otherwise they return to the origin.
        if (UpdateSkill() == 0)
        {
            Vector3 vec = new Vector3(0, 148f, 0);
            m_CostItemDesc.transform.localPosition = vec;
            m_ShengBingLogic.m_ItemDesc.transform.localPosition = vec;
            m_SkillRoot.SetActive(false);
        }
        else
        {
            m_CostItemDesc.transform.localPosition = Vector3.zero;
            m_ShengBingLogic.m_ItemDesc.transform.localPosition = Vector3.zero;
            m_SkillRoot.SetActive(true);
        }

        InitAtrPanel();
        UpdateExp();

        m_RedPoint.SetActive(ArtifactData.ShenBingCanLevelUp(nCurID));

        // Remembers the selected material slot; -1 is reserved for "no material found" in
        // OnLevelUpBtnOnClick.
        nCurIndex = m_ShengBingLogic.NQuaityID;

        // An Exp of -1 marks the top level. This check runs after UpdateExp because UpdateExp
        // always turns the buttons and level label back on.
        if (nOldLevelData.Exp == -1)
        {
            InitExpBarInMax();
        }
    }

    /// <summary>
    /// Fills each attribute row from the displayed level's row and shows the next level's value
    /// beside it, read from row ID * 10000 + level + 1. An attribute id of -1 hides that row, and a
    /// missing next row (top level) hides the next value. isLevel is true only when Update crosses
    /// a level, and it adds a highlight effect to each row.
    /// </summary>
    private void InitAtrPanel(bool isLevel = false)
    {
        Tab_GodWeaponLevel arrDataById = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nCurID * 10000 + nOldLevel + 1);
        for (var i = 0; i < m_AtrNames.Length; i++)
        {
            int nTempAttrId = nOldLevelData.AttrIDList[i];
            if (nTempAttrId == -1)
            {
                m_Atrs[i].SetActive(false);
                continue;
            }
            m_Atrs[i].SetActive(true);
            string strTemp = UIManager.GetAttrNameById(nTempAttrId);
            UIManager.SetLabel(m_AtrNames[i], strTemp);
            UITool.AdjustLabelXSpace(m_AtrNames[i], "：");

            strTemp = UIManager.GetAttrValueTxt(Utils.GetTeQuanAttrValue((EPropertyType) nOldLevelData.AttrIDList[i],
                    nOldLevelData.AttrValueList[i], EPrivilegeTagType.ShenBing),
                (EPropertyType) nOldLevelData.AttrIDList[i]);
            UIManager.SetLabel(m_AtrValues[i], strTemp);
            if (arrDataById != null)
            {
                strTemp = UIManager.GetAttrValueTxt(Utils.GetTeQuanAttrValue((EPropertyType) arrDataById.AttrIDList[i],
                    arrDataById.AttrValueList[i], EPrivilegeTagType.ShenBing), (EPropertyType) arrDataById.AttrIDList[i]);
                UIManager.SetLabel(m_NextValues[i], strTemp);
                m_NextValues[i].gameObject.SetActive(true);
            }
            else
            {
                m_NextValues[i].gameObject.SetActive(false);
            }


            if (isLevel)
            {
                // 属性植升级特效
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", m_AtrsEffectParent[i], 0,
                    "artifact_shuxingtisheng");
            }

            // Playing forward and then resetting restarts the arrow tween from its first frame on
            // every refresh.
            m_ArrowTween[i].PlayForward();
            m_ArrowTween[i].ResetToBeginning();
        }
    }

    //更新技能
    private int UpdateSkill(bool IsPlayEffect = false)
    {
        // Counts the skill slots with a real id (-1 hides the slot) and returns that count;
        // InitPanel uses zero to hide the skill block. Child i of the skill list pairs with
        // PassiveSkillIdList[i] and UnlockLevelList[i]. A slot unlocks when the displayed level
        // reaches its unlock level. With IsPlayEffect set, only a slot whose lock was still
        // showing plays the unlock effect, so the effect fires once per unlock.
        int vNum = 0;
        for (int i = 0; i < nCurData.PassiveSkillIdList.Count; i++)
        {
            GameObject skill = m_SkillListTran.GetChild(i).gameObject;
            if (nCurData.PassiveSkillIdList[i] == -1)
            {
                skill.SetActive(false);
                continue;
            }

            vNum++;
            skill.SetActive(true);
            // The slot name holds the skill id so OnSkillBtnClick can parse it back.
            skill.name = nCurData.PassiveSkillIdList[i].ToString();
            string Color = "";
            var Lock = skill.transform.Find("Lock");
            if (nOldLevel >= nCurData.UnlockLevelList[i])
            {
                if (Lock.gameObject.activeSelf == true && IsPlayEffect == true)
                {
                    PlaySkillEffect(skill);
                }

                Lock.gameObject.SetActive(false);
                Color = "[FFFFFF]";
            }
            else
            {
                Lock.gameObject.SetActive(true);
                Color = "[F93F4C]";
            }

            Tab_PassiveSkillBase PassSkill =
                DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(nCurData.PassiveSkillIdList[i]);

            if (PassSkill != null)
            {
                UIManager.SetSkillIcon(skill.transform.Find("Icon").GetComponent<UISprite>(), PassSkill.Icon);
                // The unlock level is white when reached and red when not, followed by the m_Ji
                // suffix, e.g. "[F93F4C]30" plus that suffix.
                skill.transform.Find("Level").GetComponent<UILabel>().text =
                    Color + nCurData.UnlockLevelList[i].ToString() + m_Ji;
            }
        }

        return vNum;
    }

    //播放技能特效
    public void PlaySkillEffect(GameObject vObj)
    {
        // Uses the BG_FirstEffect group so SetAllEffectFalse can remove it.
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jinengshengji_02", vObj, 0, "BG_FirstEffect", 5000);
    }

    /// <summary>
    /// Moves the displayed level and experience toward nNewLevel and nNewExp while IsUpdateExp is
    /// set. isOldLevel is true while the shown level is behind the confirmed level.
    /// </summary>
    public override void Update()
    {
        if (!IsUpdateExp) return;
        bool isOldLevel = nOldLevel < nNewLevel;
        float nSpeed = clickOneKey ? m_ShengBingLogic.OneKeySpeed : m_ShengBingLogic.NSpeed;
        // Adds at least 1 per frame so a low speed or a short frame still makes progress; at speed
        // 200 and a 0.016 s frame, 3.2 rounds to 3.
        nOldExp += Mathf.Max(1, Convert.ToInt32(nSpeed * Time.deltaTime));
        int nMaxExp = nOldLevelData.Exp;
        // When the bar fills while behind, experience restarts at 0. A one-key run sets nNewLevel
        // directly. A manual run increments, plays the effects for that level, then below snaps to
        // nNewLevel and redraws. Either way one fill reaches the final level, and the bar then
        // climbs from 0 to nNewExp.
        if (isOldLevel && nOldExp >= nMaxExp)
        {
            nOldExp = 0;
            if (clickOneKey)
            {
                nOldLevel = nNewLevel;
            }
            else
            {
                nOldLevel++;
            }

            // The level label is rewritten only when the row for the new level exists; otherwise
            // nOldLevelData keeps the previous row.
            Tab_GodWeaponLevel arrDataById =
                DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nCurID * 10000 + nOldLevel);
            if (arrDataById != null)
            {
                nOldLevelData = arrDataById;

                // 刷新等级
                StringBuilder stringBuilder = MyStrBuilder.Get();
                stringBuilder.Append("Lv.");
                stringBuilder.Append(nOldLevel);
                string strTemp = stringBuilder.ToString();
                MyStrBuilder.Recycle(stringBuilder);

                UIManager.SetLabel(m_LevelNum, strTemp);
            }

            // 刷新属性区域
            InitAtrPanel(true);

            // 技能等级
            UpdateSkill(true);

            // 升级特效区域
            ShowLevelUpEffect();
            // 更新战斗力
            m_ShengBingLogic.UpdateCombat();

            // Once the shown level has caught up, the rest of this frame is handled as the final
            // level.
            if (nOldLevel >= nNewLevel)
            {
                isOldLevel = false;
            }

            if (!clickOneKey)
            {
                isOldLevel = false;
                nOldLevel = nNewLevel;
                arrDataById = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nCurID * 10000 + nNewLevel);
                if (arrDataById != null)
                {
                    nOldLevelData = arrDataById;
                }

                // 刷新属性区域
                InitAtrPanel(true);

                // 技能等级
                UpdateSkill(true);
            }
        }

        // Redraws after any level change so the new level's Exp becomes the denominator.
        UpdateExp();

        // Stops once the shown experience reaches the target. The value is clamped to nNewExp and
        // the label rewritten, because UpdateExp above may already have drawn a value past it.
        if (!isOldLevel && nOldExp >= nNewExp)
        {
            nOldExp = nNewExp;
            IsUpdateExp = false;
            clickOneKey = false;

            StringBuilder stringBuilder = MyStrBuilder.Get();
            stringBuilder.Append("[FBFFFF]");
            stringBuilder.Append(nOldExp.ToString());
            stringBuilder.Append("/");
            stringBuilder.Append("[B8D7FF]");
            stringBuilder.Append(nOldLevelData.Exp);
            string strTemp = stringBuilder.ToString();
            MyStrBuilder.Recycle(stringBuilder);
            UIManager.SetLabel(m_LevelValue, strTemp);
        }

        // At the top level (Exp of -1) the max state replaces the bar and the animation stops.
        if (!isOldLevel && (nOldLevelData != null && nOldLevelData.Exp == -1))
        {
            InitExpBarInMax();
            IsUpdateExp = false;
            clickOneKey = false;
        }
    }

    /// <summary>
    /// Shows the max-level state: a full bar, the max sprite in place of the buttons, and no
    /// experience label.
    /// </summary>
    private void InitExpBarInMax()
    {
        m_MaxSp.SetActive(true);
        m_BtnPanel.SetActive(false);
        m_ExpBar.value = 1;
        m_LevelValue.gameObject.SetActive(false);
    }

    //更新经验条
    private void UpdateExp()
    {
        // Fraction of the level filled; 150 of 600 gives 0.25. lastOldLevel holds the last
        // experience drawn, so the bar and labels are rebuilt only when that value changes. The
        // cursor effect hides at zero experience.
        float fClientValue = nOldExp / (float) nOldLevelData.Exp;
        if (lastOldLevel != nOldExp)
        {
            m_ExpBar.value = fClientValue;
            lastOldLevel = nOldExp;

            // 刷新等级
            StringBuilder stringBuilder = MyStrBuilder.Get();
            stringBuilder.Append("Lv.");
            stringBuilder.Append(nOldLevel);
            string strTemp = stringBuilder.ToString();
            MyStrBuilder.Recycle(stringBuilder);
            UIManager.SetLabel(m_LevelNum, strTemp);

            stringBuilder = MyStrBuilder.Get();
            stringBuilder.Append("[FBFFFF]");
            stringBuilder.Append(nOldExp.ToString());
            stringBuilder.Append("/");
            stringBuilder.Append("[B8D7FF]");
            stringBuilder.Append(nOldLevelData.Exp);
            strTemp = stringBuilder.ToString();
            MyStrBuilder.Recycle(stringBuilder);
            UIManager.SetLabel(m_LevelValue, strTemp);
            UIChecker.SetActive(m_JinDuEffectParent, fClientValue > float.Epsilon);
        }

        // Moves the cursor effect along the sprite to minWidth + (width - minWidth) * fraction,
        // capped at width. With minWidth 20, width 420 and 0.25, this gives x = 120.
        float fMaxHpValue =
            Mathf.Min(m_ExpSp.minWidth + (m_ExpSp.width - m_ExpSp.minWidth) * fClientValue, m_ExpSp.width);
        Vector3 localPos = new Vector3(fMaxHpValue, 0, 0);
        m_JinDuEffectParentTr.localPosition = localPos;

        // These run on every call and restore the normal state, which is why the max state must be
        // set after UpdateExp.
        UIChecker.SetActive(m_ShengBingLogic.m_ItemDesc, true);
        UIChecker.SetActive(m_MaxSp, false);
        UIChecker.SetActive(m_BtnPanel, true);
        UIChecker.SetActive(m_LevelValue.gameObject, true);
    }


    /// <summary>
    /// Overload with an object parameter so the auto timer can call the same level-up logic.
    /// </summary>
    public void OnLevelUpBtnOnClick(object obj)
    {
        OnLevelUpBtnOnClick();
    }

    /// <summary>
    /// 点击升级按钮
    /// </summary>
    public void OnLevelUpBtnOnClick()
    {
        if (gameObject == null)
        {
            return;
        }

        // Clicks are ignored while a one-key animation is still playing, which also idles the auto
        // timer.
        if (clickOneKey)
        {
            return;
        }

        // -1 means the previous click found no material. Auto mode stops here; a manual click
        // shows the out-of-stock tip, and the gift pack if it applies, while the selected material
        // is still empty, and goes on once it is owned.
        if (nCurIndex == -1)
        {
            if (isAuto)
            {
                OnClickAutoCancel();
                return;
            }

            if (m_ShengBingLogic.NQuaityID >= 0 && GameManager.gameManager.PlayerDataPool.BackPack
                .GetItemCountByDataId(nCurData.ItemIDList[m_ShengBingLogic.NQuaityID]) == 0)
            {
                if (!CanShowBuyGift() && Utils.CanShowGiftBox())
                    SendBuyGiftMsg();
                MessageTipManager.ShowTips(2108);
                return;
            }
        }

        // The selected slot is read again on each click, so a material change by the player
        // applies to the next request.
        nCurIndex = m_ShengBingLogic.NQuaityID;

        int nCurNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nCurData.ItemIDList[nCurIndex]);
        // If the selected material is used up, the slots are scanned from last to first, skipping
        // the selected one. The first slot still owned becomes the new selection, and no request
        // is sent on this click. If none is owned, nCurIndex stays -1, so the next click takes the
        // branch above.
        if (nCurNum == 0)
        {
            nCurIndex = -1;
            int itemCount = -1;
            int nIndex = -1;
            // 确定下一个选中材料
            for (int i = nCurData.ItemIDList.Count - 1; i >= 0; i--)
            {
                if (i != m_ShengBingLogic.NQuaityID)
                {
                    itemCount =
                        GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nCurData.ItemIDList[i]);
                    if (itemCount > 0)
                    {
                        nIndex = i;
                        nCurIndex = nIndex;
                        break;
                    }
                }
            }

            // itemCount is above 0 only when the scan broke on an owned slot, because any slot
            // with a count is taken at once.
            if (itemCount > 0)
            {
                m_ShengBingLogic.UpdateSelectCostItem();
                m_ShengBingLogic.ChangeSelectItem(nIndex);
            }
            else
            {
                if (!isAuto)
                    MessageTipManager.ShowTips(2108);
                m_ShengBingLogic.UpdateSelectCostItem();
            }
        }
        else
        {
            // m_TmpLevel is combined as nCurID * 10000 + level, like the other lookups. When the
            // lookup fails it falls back to the data for the level on display.
            m_CurLevelData = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nCurID * 10000 + m_TmpLevel);
            if (m_CurLevelData == null)
            {
                m_CurLevelData = nOldLevelData;
            }

            // An Exp of -1 is the top level: auto mode ends and the max state is shown instead of
            // sending a request.
            if (m_CurLevelData.Exp == -1)
            {
                if (isAuto)
                {
                    OnClickAutoCancel();
                }

                InitExpBarInMax();
                return;
            }

            // Sends the weapon ID and the selected material slot; clickOneKey stays false because
            // this is a single level-up.
            m_ShengBingLogic.isInit = false;
            CG_LevelUpGodEnginery_Ask vNetData = new CG_LevelUpGodEnginery_Ask();
            vNetData.Index = nCurID;
            vNetData.Quality = m_ShengBingLogic.NQuaityID;
            NetworkSystem.Instance.SendMessage(vNetData);
            clickOneKey = false;
        }
    }

    //根据升级后神兵的等级，刷新神兵升级面板的相应数据
    private void UpdateLevelUpPanel(int index, bool isMark)
    {
        // Handles the update only for this weapon, matched by Order. Outside auto mode, the combat
        // power refresh delay is set to 0.5.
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
        // nDelteExp is the total experience gained. Across levels it is the rest of the old level,
        // plus the full Exp of each level in between, plus the new experience. Old level 5 at 300
        // of 500, level 6 needing 800, and 100 at level 7 give 200 + 800 + 100 = 1100.
        if (nOldLevel == nNewLevel)
        {
            nDelteExp = nNewExp - nOldExp;
        }
        else
        {
            nDelteExp = nOldLevelData.Exp - nOldExp;
            for (int i = nOldLevel + 1; i < nNewLevel; i++)
            {
                Tab_GodWeaponLevel arrDataById = DataInstance<Tab_GodWeaponLevel>.Instance.GetDataById(nCurID * 10000 + i);
                nDelteExp += arrDataById.Exp;
            }

            nDelteExp += nNewExp;
        }

        // Records the confirmed level for the next click's max-level check.
        m_TmpLevel = nNewLevel;
        if (nOldLevelData == null)
        {
            return;
        }

        // Starts the Update animation toward nNewLevel and nNewExp.
        IsUpdateExp = true;
        m_ShengBingLogic.UpdateSelectCostItem(true);

        m_RedPoint.SetActive(ArtifactData.CanShowRedPoint(nCurID, false));

        // A gain with no level change plays only the text effect over the bar; level changes get
        // their effects from Update through ShowLevelUpEffect.
        if (nOldLevel >= nNewLevel && nNewExp < nOldLevelData.Exp)
        {
            // 经验区域增加特效
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_dengjitisheng_01_01", m_LevelUpFontParent, 0,
                "artifact_JinDuTiaoLevelUpEffect");
        }
    }

    /// <summary>
    /// Both effects share the artifact_JinDuTiaoLevelUpEffect group, so SetAllEffectFalse clears
    /// them together.
    /// </summary>
    private void ShowLevelUpEffect()
    {
        // 经验区域增加特效
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jindutiao_04_POP", m_LevelUpEffectParent, 0,
            "artifact_JinDuTiaoLevelUpEffect");

        // 经验区域增加特效
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_dengjitisheng_01_02", m_LevelUpFontParent, 0,
            "artifact_JinDuTiaoLevelUpEffect");
    }

    /// <summary>
    /// Requires the selected material in the bag, then asks for a one-key operation (Action 1,
    /// weapon ID, material slot). clickOneKey makes Update use OneKeySpeed and jump straight to the
    /// new level, and blocks level-up clicks until the animation ends. With no material it shows
    /// tip 2108 and sends the gift request when CanShowBuyGift returns false.
    /// </summary>
    public void OnClickAutoLevel()
    {
        int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nCurData.ItemIDList[m_ShengBingLogic.NQuaityID]);
        if (nCount == 0)
        {
            MessageTipManager.ShowTips(2108);
            if (!CanShowBuyGift()) SendBuyGiftMsg();
            return;
        }

        // 告诉DS进入一键升级
        CG_OneKeyOperation_Ask SendData = new CG_OneKeyOperation_Ask();
        SendData.Action = 1;
        SendData.Param1 = nCurID;
        SendData.Param2 = m_ShengBingLogic.NQuaityID;
        NetworkSystem.Instance.SendMessage(SendData);
        clickOneKey = true;
    }

    /// <summary>
    /// Waits one frame, then creates a timer that calls OnLevelUpBtnOnClick and keeps its id in
    /// nTimeId for OnClickAutoCancel. isAuto is set after the timer, and click handling reads it to
    /// stop auto mode when material or levels run out.
    /// </summary>
    public IEnumerator StartAuto()
    {
        yield return null;
        nTimeId = CreateAndAddTimer(0, 0.2f, -1, false, OnLevelUpBtnOnClick);
        isAuto = true;
    }

    /// <summary>
    /// Ends auto mode, swaps the auto and cancel buttons back, re-enables the level-up button and
    /// removes the timer created by StartAuto.
    /// </summary>
    public void OnClickAutoCancel()
    {
        isAuto = false;
        m_AutoButton.gameObject.SetActive(true);
        m_CancelAutoButton.gameObject.SetActive(false);
        m_LevelUpButton.isEnabled = true;

        RemoveTimer(nTimeId);
    }

    /// <summary>
    /// 点击技能
    /// </summary>
    /// <param name="go"></param>
    public void OnSkillBtnClick(GameObject go)
    {
        // Slots not yet named by UpdateSkill keep a non-numeric name and are ignored. The tip is
        // placed at the slot's position in the first UI root's space. If a skill id appears more
        // than once, the last matching unlock level is shown.
        int nSkillID = -1;
        if (!int.TryParse(go.name, out nSkillID))
        {
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        Vector3 vPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        string vLevel = "";
        for (int i = 0; i < nCurData.PassiveSkillIdList.Count; i++)
        {
            if (nCurData.PassiveSkillIdList[i] == nSkillID)
            {
                vLevel = nCurData.UnlockLevelList[i].ToString();
            }
        }

        string vDesc = StrDictionary.GetClientDictionaryString(84900, nCurData.Name, vLevel);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, vPos, nSkillID, 0, 1, false, vDesc);
    }

    //检测是否显示限时神兵专属礼包
    private void SendBuyGiftMsg()
    {
        // Requests the gift pack chosen by GetCurrentConPurTab, by its Id.
        CG_ContinueBuy_Ask vNetData = new CG_ContinueBuy_Ask();
        vNetData.Id = vConPurTab.Id;
        NetworkSystem.Instance.SendMessage(vNetData);
    }

    private bool CanShowBuyGift()
    {
        // Server time in milliseconds becomes a DateTime by multiplying by ticks per millisecond
        // (10000). The pack's mission data gives a start day, and a value of 0 or below returns
        // false. Otherwise the pack is offered only up to ExistTime seconds after that day, while
        // gift boxes may be shown and not every pack is bought.
        DateTime vCurTime = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);
        int vOpenServerFirstDay = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
            (EMissionDataId) vConPurTab.Mdid);
        if (vOpenServerFirstDay > 0)
        {
            if (vCurTime <= Utils.GetAnsiDateTime(vOpenServerFirstDay).AddSeconds((double) vConPurTab.ExistTime) &&
                Utils.CanShowGiftBox())
            {
                return !GiftHasAllBuy;
            }
        }

        return false;
    }

    private void GetCurrentConPurTab()
    {
        // Collects the gift rows whose Id divided by 100 is 23 (e.g. 2301), in table order, and
        // selects the first whose purchase is still allowed, which also clears GiftHasAllBuy. If
        // none is allowed and nothing was chosen before, the last such row is used and
        // GiftHasAllBuy keeps its value. A row chosen on an earlier call is kept.
        List<Tab_ContinuousGiftBags> vTabList = new List<Tab_ContinuousGiftBags>();
        List<Tab_ContinuousGiftBags> vList = DataInstance<Tab_ContinuousGiftBags>.Instance.ListData;
        for (int i = 0; i < vList.Count; i++)
        {
            if (vList[i].Id / 100 == 23)
            {
                vTabList.Add(vList[i]);
            }
        }

        for (int i = 0; i < vTabList.Count; i++)
        {
            if (CanBuyItemByRefresh(vTabList[i].RMBID))
            {
                GiftHasAllBuy = false;
                vConPurTab = vTabList[i];
                break;
            }
        }

        if (vConPurTab == null && vTabList.Count > 0)
        {
            vConPurTab = vTabList[vTabList.Count - 1];
        }
    }

    private bool CanBuyItemByRefresh(int vCurRMBID)
    {
        // Returns whether the priced item can still be bought. Types 0 and -1, and any unlisted
        // type, have no limit. A missing row or a negative MDId blocks the purchase.
        Tab_RMB vRmbData = DataInstance<Tab_RMB>.Instance.GetDataById(vCurRMBID);
        if (vRmbData == null)
        {
            return false;
        }

        bool bReturn = true;
        int vExecTimes = -1;
        int vCurRefreshDay = -1;
        switch (vRmbData.RefreshType)
        {
            case 0:
                break;
            // Types 1, 2 and 3 differ only in the period (daily, weekly, monthly) passed to
            // CheckRefreshTime. The mission value keeps a count in its last two digits: for
            // 1234503 the count is 3 and the period part is 12345. The count is checked against
            // LimitValue only when the period part equals the returned refresh value, so a count
            // from another period does not block.
            case 1:
                if (vRmbData.MDId < 0)
                {
                    bReturn = false;
                    break;
                }

                vExecTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                    (EMissionDataId) vRmbData.MDId);
                vCurRefreshDay = TimeCheckHelp.CheckRefreshTime(vExecTimes / 1000, ERefreshType.Daily);
                if (vExecTimes / 100 == vCurRefreshDay)
                {
                    if (vExecTimes % 100 >= vRmbData.LimitValue)
                    {
                        bReturn = false;
                    }
                }

                break;
            case 2:
                if (vRmbData.MDId < 0)
                {
                    bReturn = false;
                    break;
                }

                vExecTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                    (EMissionDataId) vRmbData.MDId);
                vCurRefreshDay = TimeCheckHelp.CheckRefreshTime(vExecTimes / 1000, ERefreshType.Weekly);
                if (vExecTimes / 100 == vCurRefreshDay)
                {
                    if (vExecTimes % 100 >= vRmbData.LimitValue)
                    {
                        bReturn = false;
                    }
                }

                break;
            case 3:
                if (vRmbData.MDId < 0)
                {
                    bReturn = false;
                    break;
                }

                vExecTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                    (EMissionDataId) vRmbData.MDId);
                vCurRefreshDay = TimeCheckHelp.CheckRefreshTime(vExecTimes / 1000, ERefreshType.Month);
                if (vExecTimes / 100 == vCurRefreshDay)
                {
                    if (vExecTimes % 100 >= vRmbData.LimitValue)
                    {
                        bReturn = false;
                    }
                }

                break;
            // Types 4 and 5 compare the whole mission value with LimitValue, with no period reset.
            case 4:
            case 5:
                if (vRmbData.MDId < 0)
                {
                    bReturn = false;
                    break;
                }

                vExecTimes = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
                    (EMissionDataId) vRmbData.MDId);
                if (vExecTimes >= vRmbData.LimitValue)
                {
                    bReturn = false;
                }

                break;
            case -1:
                break;
        }

        return bReturn;
    }

    /// <summary>
    /// Level confirmed by the last update event. It is -1 until one arrives, so the click's level
    /// lookup falls back to nOldLevelData.
    /// </summary>
    private int m_TmpLevel = -1;
    private UILabel[] m_AtrNames;
    private UILabel[] m_AtrValues;
    private UILabel[] m_NextValues;

    private UILabel m_LevelNum;
    private UILabel m_LevelValue;

    private GameObject[] m_Atrs;
    private GameObject m_SkillList;
    private Transform m_SkillListTran;

    private UIProgressBar m_ExpBar;
    private GameObject m_MaxSp;

    private GameObject m_CostItemDesc;
    private GameObject m_SkillRoot;

    private GameObject m_LevelUpFontParent; // 升级文字特效父物体(飘字)
    private GameObject m_LevelUpEffectParent; // 升级光效特效父物体(屏幕)
    private GameObject[] m_AtrsEffectParent; // 升级后属性特效

    private GameObject m_JinDuEffectParent; // 经验条的父对象
    private Transform m_JinDuEffectParentTr; // 经验条父对象的Transform

    private GameObject m_RedPoint;
    private GameObject m_BtnPanel;

    private UIButton m_CancelAutoButton;
    private UIButton m_AutoButton;
    private UIButton m_LevelUpButton;

    private UISprite m_ExpSp; //进度游标

    private Tab_GodWeaponLevel m_CurLevelData;

    /// <summary>
    /// Number of attribute rows; InitInspector and the arrays assume 2.
    /// </summary>
    private int AtrCount = 2;
    /// <summary>
    /// True while Update is moving the bar toward the confirmed values.
    /// </summary>
    private bool IsUpdateExp = false;
    /// <summary>
    /// Last experience value drawn by UpdateExp, despite its name; -1 forces a redraw.
    /// </summary>
    private int lastOldLevel = -1;

    //神兵数据
    private int nOldLevel;
    /// <summary>
    /// nOldLevel and nOldExp are the values on display during the animation; nNewLevel and nNewExp
    /// are the confirmed targets read from the player data pool.
    /// </summary>
    private int nOldExp;
    private int nNewLevel;
    private int nNewExp;
    private int nCurID = -1;
    private float Speed = 200f;
    private Tab_GodWeaponBase nCurData;
    private Tab_GodWeaponLevel nOldLevelData;
    private Tab_ArtifactBase nCurArtifactData;

    private ShenBingItensifyLogic m_ShengBingLogic;

    private string m_Ji;
    /// <summary>
    /// Selected material slot, or -1 after a click found none owned.
    /// </summary>
    private int nCurIndex = -1;
    /// <summary>
    /// Id of the auto timer, removed by OnClickAutoCancel.
    /// </summary>
    private int nTimeId = -1;

    private int nDelteExp = 0;
    /// <summary>
    /// Set while a one-key level-up is pending or animating.
    /// </summary>
    private bool clickOneKey;
    /// <summary>
    /// Starts true and is cleared when GetCurrentConPurTab finds a buyable pack.
    /// </summary>
    private bool GiftHasAllBuy = true;

    private TweenPosition[] m_ArrowTween;

    private bool isAuto;

    private Tab_ContinuousGiftBags vConPurTab = null; //限时神兵礼包

    private int m_lastSecond;
}
