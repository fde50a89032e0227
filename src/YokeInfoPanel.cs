/*
 * Lists the linkage rows (Tab_HunJiangJiBanBase) that include a given star-soul ID, with unlocked
 * rows in one grid and locked rows in another. While the panel is enabled, the
 * Event_SendParagmaTokeInfo event calls OnShow with the ID. SetStarSoulYokeList collects the
 * matching rows, and SetStarSoulYokeListOrder puts the unlocked rows first and counts them in
 * m_UnlockYokeNum. SetYokeInfoPanel then fills both grids, reusing existing child objects, and
 * SetYokeInfoUnit writes each row's name, needed star souls, attributes and skill icons. The close
 * button is ignored while any skill icon built by the latest show has its tips open.
 */
using UnityEngine;
using System.Collections.Generic;
using Garrevex;
using Games.Item;
using System;
using System.Text;

class YokeInfoPanel : ComponentBase
{
    private StarSoulData StarSoulData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.StarSoulData;
        }
    }

    /// <summary>
    /// Matching rows in table order, rebuilt by SetStarSoulYokeList.
    /// </summary>
    List<Tab_HunJiangJiBanBase> m_StarSoulYokeList;
    /// <summary>
    /// The same rows reordered; the first m_UnlockYokeNum entries are the ones the player has a
    /// yoke unit for.
    /// </summary>
    List<Tab_HunJiangJiBanBase> m_NewStarSoulYokeList;

    #region UI

    UIGrid m_UnlockYokeGrid;
    GameObject m_UnlockYokeUnit;
    GameObject m_LockYokeTipsLabel;

    UIGrid m_LockYokeGrid;
    GameObject m_LockYokeUnit;
    GameObject m_UnLockYokeTipsLabel;

    GameObject m_LockYokeLabel;

    UIScrollView m_YokeScrollView;

    GameObject m_UnlockYokeSkillUnit;

    #endregion UI

    #region 属性

    int CurId;
    /// <summary>
    /// Splits m_NewStarSoulYokeList: indexes below it go to the unlocked grid, and the rest go to
    /// the locked grid.
    /// </summary>
    int m_UnlockYokeNum;

    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }

    public override void OnEnable()
    {
        base.OnEnable();

        // Registered here and removed in OnDisable, so OnShow only runs while the panel is active.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SendParagmaTokeInfo, OnShow);
    }

    public override void OnDisable()
    {
        base.OnDisable();

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SendParagmaTokeInfo, OnShow);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    void InitAttr()
    {
        m_StarSoulYokeList = new List<Tab_HunJiangJiBanBase>();
        m_NewStarSoulYokeList = new List<Tab_HunJiangJiBanBase>();

        AttributeList m = GetAttrList();
        List<GameObject> objList = m.m_lstGameObj;

        m_YokeScrollView = objList[0].GetComponent<UIScrollView>();

        m_LockYokeLabel = objList[1];

        m_UnlockYokeGrid = objList[2].GetComponent<UIGrid>();
        m_UnlockYokeUnit = objList[3];

        m_LockYokeGrid = objList[4].GetComponent<UIGrid>();
        m_LockYokeUnit = objList[5];

        m_UnlockYokeSkillUnit = objList[6];

        m_LockYokeTipsLabel = objList[7];
        m_UnLockYokeTipsLabel = objList[8];

        // Only the first button in the attribute list is wired, and it goes to the close check.
        m.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    public void OnShow(int nCurId)
    {
        CurId = nCurId;

        SetStarSoulYokeList();
        SetYokeInfoPanel();
    }

    void SetStarSoulYokeList()
    {
        // For a negative ID neither list is rebuilt, so SetYokeInfoPanel redraws the rows from the
        // previous show.
        if (CurId < 0)
        {
            return;
        }

        m_StarSoulYokeList.Clear();

        List<Tab_HunJiangJiBanBase> jiBanBaseList = DataInstance<Tab_HunJiangJiBanBase>.Instance.ListData;

        for (int i = 0; i < jiBanBaseList.Count; i++)
        {
            Tab_HunJiangJiBanBase jiBanBase = jiBanBaseList[i];

            for (int j = 0; j < jiBanBase.HunJiangIDList.Count; j++)
            {
                // The break adds a row once, even if it lists the ID more than once; for example,
                // [5, 5, 7] with CurId 5 adds the row a single time.
                if (jiBanBase.HunJiangIDList[j] == CurId)
                {
                    m_StarSoulYokeList.Add(jiBanBase);
                    break;
                }
            }
        }

        SetStarSoulYokeListOrder(m_StarSoulYokeList);
    }

    /// <summary>
    /// 设置联动介绍预览
    /// </summary>
    void SetYokeInfoPanel()
    {
        #region Unlock

        // SetYokeInfoUnit appends one entry per skill icon of every row, so the list must be
        // emptied before any row is built.
        skillList.Clear();

        int count = 0;
        GameObject unlockYokeUnitObj = null;

        // In this loop count always equals i, and existing grid children are reused. For example,
        // with 2 children and 3 unlocked rows, children 0 and 1 are reused and a third is
        // instantiated from m_UnlockYokeUnit.
        for (int i = 0; i < m_UnlockYokeNum; i++)
        {
            // Returning here leaves the whole method, so the lock grid, the tip labels and the
            // scroll position are not updated either.
            if (m_UnlockYokeNum > m_NewStarSoulYokeList.Count)
            {
                return;
            }

            GameObject yokeUnit = null;

            Tab_HunJiangJiBanBase yokeData = m_NewStarSoulYokeList[i];

            if (count < m_UnlockYokeGrid.transform.childCount)
            {
                yokeUnit = m_UnlockYokeGrid.transform.GetChild(i).gameObject;
            }

            if (yokeUnit == null)
            {
                yokeUnit = UnityEngine.Object.Instantiate(m_UnlockYokeUnit, m_UnlockYokeGrid.transform);
            }

            count++;

            // A visible child is named after its row ID, and leftover hidden children are renamed
            // "-1" below.
            yokeUnit.name = yokeData.ID.ToString();
            yokeUnit.SetActive(true);

            SetYokeInfoUnit(yokeUnit.transform, yokeData);

            unlockYokeUnitObj = yokeUnit;
        }

        // The tip label shows only when no unlocked row was drawn.
        if (count > 0)
        {
            m_LockYokeTipsLabel.gameObject.SetActive(false);
        }
        else
        {
            m_LockYokeTipsLabel.gameObject.SetActive(true);
        }

        // Children left over from an earlier show with more rows are hidden rather than destroyed,
        // so a later show can reuse them.
        for (int i = count; i < m_UnlockYokeGrid.transform.childCount; i++)
        {
            Transform trans = m_UnlockYokeGrid.transform.GetChild(i);

            trans.gameObject.SetActive(false);

            trans.name = "-1";
        }

        // The grid is laid out again after children were shown or hidden.
        m_UnlockYokeGrid.Reposition();

        #endregion Unlock

        #region Lock

        int count1 = 0;

        // i walks the list from the first locked entry, while count1 indexes the grid's children
        // from 0. For example, with 2 unlocked rows out of 5, i runs 2..4 and children 0..2 are
        // used.
        for (int i = m_UnlockYokeNum; i < m_NewStarSoulYokeList.Count; i++)
        {
            GameObject yokeUnit = null;

            Tab_HunJiangJiBanBase yokeData = m_NewStarSoulYokeList[i];

            if (count1 < m_LockYokeGrid.transform.childCount)
            {
                yokeUnit = m_LockYokeGrid.transform.GetChild(count1).gameObject;
            }

            if (yokeUnit == null)
            {
                yokeUnit = UnityEngine.Object.Instantiate(m_LockYokeUnit, m_LockYokeGrid.transform);
            }

            count1++;

            yokeUnit.name = yokeData.ID.ToString();
            yokeUnit.SetActive(true);

            SetYokeInfoUnit(yokeUnit.transform, yokeData);
        }

        if (count1 > 0)
        {
            m_UnLockYokeTipsLabel.gameObject.SetActive(false);
        }
        else
        {
            m_UnLockYokeTipsLabel.gameObject.SetActive(true);
        }

        for (int i = count1; i < m_LockYokeGrid.transform.childCount; i++)
        {
            Transform trans = m_LockYokeGrid.transform.GetChild(i);

            trans.gameObject.SetActive(false);

            trans.name = "-1";
        }

        m_LockYokeGrid.Reposition();

        #endregion Lock

        #region Other

        // The locked-section label sits at a fixed spot when nothing is unlocked. Otherwise it is
        // placed 204 left of and 150 below the last unlocked unit, so it follows however many
        // unlocked rows were drawn.
        if (unlockYokeUnitObj == null)
        {
            m_LockYokeLabel.transform.localPosition = new Vector3(-204, 40f, 0f);
        }
        else
        {
            m_LockYokeLabel.transform.localPosition = unlockYokeUnitObj.transform.localPosition + new Vector3(-204, -150f, 0f);
        }

        // The scroll view's position and the panel's clip offset are reset on each show, so a new
        // ID does not open at the previous scroll position.
        m_YokeScrollView.ResetPosition();
        m_YokeScrollView.transform.localPosition = new Vector3(0, -5, 0);

        m_YokeScrollView.gameObject.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);

        #endregion Other
    }

    /// <summary>
    /// 设置联动介绍每个单元的信息
    /// </summary>
    void SetYokeInfoUnit(Transform trans, Tab_HunJiangJiBanBase vData)
    {
        if (vData == null)
        {
            return;
        }

        UILabel label = null;

        // A null unit means the player has no yoke unit for this row; the unit sets the name
        // format, the attribute level and the skill star level below.
        WELTATROHunJiangJiBanUnit starSoulYokeUnit = StarSoulData.GetYokeUnit(vData.ID);//奖池里的当前手里的星将库里的信息

        #region Name

        Transform nameTran = trans.Find("Name");
        if (nameTran != null)
        {
            label = nameTran.GetComponent<UILabel>();

            string nameStr = null;

            // There are three name formats: no unit, an IsAllIn unit and any other unit; the last
            // two also pass the unit's Level.
            if (starSoulYokeUnit == null)
            {
                nameStr = StrDictionary.GetClientDictionaryString(2001093, ChatTool.SetTextColor(ColorManager.ItemQualityColor[vData.Quality], vData.Name));
            }
            else
            {
                if (starSoulYokeUnit.IsAllIn)//满阶了
                {
                    nameStr = StrDictionary.GetClientDictionaryString(2001094, ChatTool.SetTextColor(ColorManager.ItemQualityColor[vData.Quality], vData.Name), starSoulYokeUnit.Level);
                }
                else
                {
                    nameStr = StrDictionary.GetClientDictionaryString(2001095, ChatTool.SetTextColor(ColorManager.ItemQualityColor[vData.Quality], vData.Name), starSoulYokeUnit.Level);//2001095 「{0}（+{1}）」
                }
            }

            UIManager.SetLabel(label, nameStr);
        }

        #endregion Name

        #region Need

        Transform needTran = trans.Find("Need");
        if (needTran != null)
        {
            label = needTran.GetComponent<UILabel>();

            StringBuilder strBuilder = new StringBuilder();

            Tab_StarSoulUnitBase soulData = null;

            int id = -1;

            // Each positive star-soul ID adds its name, wrapped by the dictionary string for its
            // quality and followed by a separator.
            for (int i = 0; i < vData.HunJiangIDList.Count; i++)
            {
                if (vData.HunJiangIDList[i] > 0)
                {
                    soulData = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(vData.HunJiangIDList[i]);

                    if (soulData != null)
                    {
                        int qulity = soulData.Quality;
                        switch (qulity)
                        {
                            case 1:
                                id = 2001201;//2001201 「梅」
                                break;
                            case 2:
                                id = 2001202;//2001202 「兰」
                                break;
                            case 3:
                                id = 2001203;//2001203 「竹」
                                break;
                            case 4:
                                id = 2001204;//2001204 「菊」
                                break;
                            case 5:
                                id = 2001205;//2001205 「岁寒三友」
                                break;
                            case 6:
                                id = 2001206;//2001206 「四君子」
                                break;
                        }

                        strBuilder.Append(StrDictionary.GetClientDictionaryString(id, soulData.Name) + "、");
                    }
                }
            }

            // Removes the trailing separator left by the loop above.
            strBuilder.Remove(strBuilder.Length - 1, 1); //2001096 「需要星将：{0}」

            UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(2001096, strBuilder.ToString()));
        }

        #endregion Need

        #region Attr

        Transform attrTran = trans.Find("Attr");
        if (attrTran != null)
        {
            // Without a yoke unit the level-1 attributes are shown as a preview, with no IsAllIn
            // bonus.
            int curYokeLevel = 1;
            bool isAllIn = false;

            if (starSoulYokeUnit != null)
            {
                if (starSoulYokeUnit.IsAllIn)
                {
                    isAllIn = true;
                }

                curYokeLevel = starSoulYokeUnit.Level;
            }

            // The level row is keyed by ID * 100 + level; for example, row 37 at level 3 reads
            // entry 3703.
            Tab_HunJiangJiBanLevelUp jiBanLevelUp = DataInstance<Tab_HunJiangJiBanLevelUp>.Instance.GetDataById(vData.ID * 100 + curYokeLevel);

            if (jiBanLevelUp == null)
            {
                // A missing level row leaves SetYokeInfoUnit entirely, so the Skill section is not
                // built for this unit.
                return;
            }

            Transform attrChildTran = null;

            // Child i of "Attr" shows attribute slot i, so AttrIdList, AttrValueList and
            // ShangZhenAttrValList are read at every child index.
            for (int i = 0; i < attrTran.childCount; i++)
            {
                attrChildTran = attrTran.GetChild(i);

                label = attrChildTran.GetComponent<UILabel>();

                if (jiBanLevelUp.AttrIdList[i] < 0)
                {
                    attrChildTran.gameObject.SetActive(false);
                    continue;
                }

                attrChildTran.gameObject.SetActive(true);

                UIManager.SetLabel(label, UITool.GetFormatAttrName(jiBanLevelUp.AttrIdList[i], true));

                int attrValue = 0;

                attrValue = jiBanLevelUp.AttrValueList[i];
                // When IsAllIn, the row's bonus is added unless it is -1; for example, a level
                // value of 120 plus a bonus of 30 shows "+150".
                if (isAllIn && vData.ShangZhenAttrValList[i] != -1)
                {
                    attrValue += vData.ShangZhenAttrValList[i];
                }

                string valueStr = UIManager.GetAttrValueTxt(attrValue, (EPropertyType)jiBanLevelUp.AttrIdList[i]);

                UIManager.SetLabel(attrChildTran.GetChild(0).gameObject.GetComponent<UILabel>(), "+" + valueStr);
            }
        }

        #endregion Attr

        #region Skill

        Transform skillTran = trans.Find("Skill/grid");

        if (skillTran != null)
        {
            GameObject skillObj = null;

            // Object.Destroy takes effect only after the current frame's update, so childCount
            // stays the same during this loop and every old icon is removed.
            if (skillTran.transform.childCount > 0)
            {
                for (int i = 0; i < skillTran.transform.childCount; i++)
                {
                    UnityEngine.Object.Destroy(skillTran.transform.GetChild(i).gameObject);
                }
            }

            for (int i = 0; i < vData.SkillIDList.Count; i++)
            {
                // A skill ID of -1 marks an empty skill slot.
                if (vData.SkillIDList[i] != -1)
                {
                    skillObj = UnityEngine.Object.Instantiate(m_UnlockYokeSkillUnit, skillTran.transform);

                    skillObj.name = vData.SkillIDList[i].ToString();

                    // Lets a drag that starts on an icon scroll the whole panel.
                    skillObj.AddComponent<UIDragScrollView>().scrollView = m_YokeScrollView;

                    Tab_HunJiangJiBanSkill yokeSkillData = DataInstance<Tab_HunJiangJiBanSkill>.Instance.GetDataById(vData.SkillIDList[i]);

                    // A missing skill or passive-skill row leaves SetYokeInfoUnit entirely. The
                    // icon just instantiated then gets no JiBanSkill setup, and later skills in
                    // the row are not built.
                    if (yokeSkillData == null)
                    {
                        return;
                    }

                    Tab_PassiveSkillBase skillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(yokeSkillData.PassiveSkillID);

                    if (skillBase == null)
                    {
                        return;
                    }

                    WELTATROHunJiangJiBanUnit yokeUnit = StarSoulData.GetYokeUnit(vData.ID);

                    // The star level is 0 without a unit, Level + 5 when IsAllIn (level 3 gives
                    // 8), and Level otherwise; a level of 0 or less is passed to InitSkill as its
                    // flag argument.
                    int starLevel = 0;
                    if (yokeUnit != null)
                    {
                        if (yokeUnit.IsAllIn)
                        {
                            starLevel = yokeUnit.Level + 5;
                        }
                        else
                        {
                            starLevel = yokeUnit.Level;
                        }
                    }

                    JiBanSkill skillComponent = CheckAndAddComp<JiBanSkill>(skillObj, true);

                    // skillList holds the icons built by the latest show. OnCloseBtnClick reads
                    // it to check for open tips.
                    skillList.Add(skillComponent);
                    skillComponent.InitSkill(skillBase.Icon, starLevel <= 0, vData.ID, skillBase.Name, starLevel);
                }
            }
        }

        #endregion Skill
    }

    void SetStarSoulYokeListOrder(List<Tab_HunJiangJiBanBase> vList)
    {
        // Both the ordered list and the unlocked count are rebuilt from scratch on every call.
        m_NewStarSoulYokeList.Clear();
        m_UnlockYokeNum = 0;

        List<Tab_HunJiangJiBanBase> stageList1 = new List<Tab_HunJiangJiBanBase>();//已经满阶的
        List<Tab_HunJiangJiBanBase> stageList2 = new List<Tab_HunJiangJiBanBase>();//已解锁的——已上阵，未上阵
        List<Tab_HunJiangJiBanBase> stageList3 = new List<Tab_HunJiangJiBanBase>();//未解锁的

        for (int i = 0; i < vList.Count; i++)
        {
            Tab_HunJiangJiBanBase jiBanBase = vList[i];

            Tab_HunJiangJiBanBase jiBanData = vList[i];

            int hasStarSoulNum = 0;//拥有的联动
            bool hasYoke = false;
            int hasShangZhenYokeNum = 0;//已上阵联动

            // Counts positive IDs up to the first negative one, and counts how many of the scanned
            // IDs (0 included) IsHunJiangOnBattle reports as other than -1.
            for (int j = 0; j < jiBanBase.HunJiangIDList.Count; j++)
            {
                if (jiBanBase.HunJiangIDList[j] < 0)
                {
                    break;
                }

                if (jiBanBase.HunJiangIDList[j] > 0)
                {
                    hasStarSoulNum++;
                }

                int yokeIndex = StarSoulData.IsHunJiangOnBattle(jiBanBase.HunJiangIDList[j]);

                if (yokeIndex != -1)
                {
                    hasShangZhenYokeNum++;
                }
            }

            WELTATROHunJiangJiBanUnit yoke = StarSoulData.GetYokeUnit(jiBanData.ID);

            if (yoke != null)
            {
                hasYoke = true;
            }

            // A row with a unit whose scanned IDs are all on battle goes to group 1, any other row
            // with a unit goes to group 2, and a row with no unit goes to group 3. For example,
            // [101, 102, -1] with both on battle and a unit lands in group 1. Groups 1 and 2
            // together make up m_UnlockYokeNum.
            if (hasStarSoulNum == hasShangZhenYokeNum && hasYoke)//这里是已经满阶了
            {
                stageList1.Add(vList[i]);
                m_UnlockYokeNum++;
            }
            else if (hasYoke)
            {
                stageList2.Add(vList[i]);
                m_UnlockYokeNum++;
            }
            else
            {
                stageList3.Add(vList[i]);
            }
        }

        // Each group is sorted by CompareYokeUnit and appended in group order, which keeps all
        // unlocked rows ahead of locked ones.
        if (stageList1.Count > 0)
        {
            stageList1.Sort((x, y) =>
            {
                return StarSoulData.CompareYokeUnit(x, y);
            });

            m_NewStarSoulYokeList.AddRange(stageList1);
        }

        if (stageList2.Count > 0)
        {
            stageList2.Sort((x, y) =>
            {
                return StarSoulData.CompareYokeUnit(x, y);
            });

            m_NewStarSoulYokeList.AddRange(stageList2);
        }

        if (stageList3.Count > 0)
        {
            stageList3.Sort((x, y) =>
            {
                return StarSoulData.CompareYokeUnit(x, y);
            });

            m_NewStarSoulYokeList.AddRange(stageList3);
        }
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    void OnCloseBtnClick()
    {
        // If any skill icon has its tips open, the click is ignored and the panel stays open.
        for (int i = 0; i < skillList.Count; i++)
        {
            //弹出tips时不关闭
            if (skillList[i].IsShowSkillTips)
            {
                return;
            }
        }

        // The close animation ends in CloseYokeInfoPanel, which deactivates the object; that runs
        // OnDisable and unregisters the show event.
        UIAnimationUtil.CommonCloseUI(gameObject, CloseYokeInfoPanel);
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    void CloseYokeInfoPanel()
    {
        this.gameObject.SetActive(false);
    }

    #endregion 属性

    /// <summary>
    /// Set up at declaration, so a close before any show sees an empty list and closes normally.
    /// </summary>
    private List<JiBanSkill> skillList = new List<JiBanSkill>();
}
