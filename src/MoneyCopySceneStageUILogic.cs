/*
 * Drives the stage-info panel of a copy scene. On each enable it registers three event handlers
 * and rebuilds a table of up to three items: stage text, an icon item and tip text. It builds them
 * from the stage table entry keyed by copy scene id × 100 + stage, filling the texts with the
 * player's copy scene parameters. Table items are reused by child index, so which slot holds which
 * item depends on whether an icon is configured. A flag set by a level event switches the first
 * item into a special mode and may reveal a pulsing sprite, while a how-to-play panel is toggled
 * by swapping the ends of its tweens on each click.
 */
using UnityEngine;
using System.Collections.Generic;
using Garrevex;

public class MoneyCopySceneStageUILogic : ComponentBase
{
    private UILabel m_Titils;
    /// <summary>
    /// Template object passed with itemRoot01 to NGUITools.GetChild whenever a table item slot has
    /// to be made.
    /// </summary>
    private GameObject StageInfo;
    private UITable m_Table;
    private Transform m_TableTr;
    private TweenScale ScaleTween;
    private TweenPosition PositionTween;
    private UILabel Tips;
    private bool IsFirstShow = true;
    private GameObject m_TianDaoShengYuanSprite;
    private GameObject m_HowToPlayBtn;
    private GameObject m_HowToPlayPanel;
    /// <summary>
    /// Created once in Awake, where the null check keeps a repeated Awake from making another. It
    /// is passed to every NGUITools.GetChild call that makes a table item.
    /// </summary>
    GameObject itemRoot01 = null;
    /// <summary>
    /// Set by the TianDaoShengYuanLvl event and cleared on each enable; while set,
    /// UpdateCopySceneStage reapplies the special first-item mode after rebuilding.
    /// </summary>
    private bool IsTianDaoShengYuan = false;

    public override void Awake()
    {
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        InitAttr();
        // OnEnable is called directly here so the handlers are registered and the panel is built
        // right after InitAttr has resolved every reference it uses; running it before InitAttr
        // would reach null fields.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_CsCountDownControl, RefreshPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_TianDaoShengYuanLvl, TianDaoShengYuanLvl);
        CEventManager.Instance.RegisterEvent(EEventType.Event_XingYuCopySceneUpdateDamage, UpdateRank);
        // The rebuild runs before the flag below is cleared, so during it IsTianDaoShengYuan still
        // holds the value it had before this enable.
        UpdateCopySceneStage();
        // Zero x and y scale hides the tip label while keeping z at 1.
        Tips.transform.localScale = new Vector3(0, 0, 1);
        IsTianDaoShengYuan = false;
        m_TianDaoShengYuanSprite.SetActive(false);
    }

    void InitAttr()
    {
        m_TianDaoShengYuanSprite = transform.Find("TianDaoShengYuanSrite (1)/TianDaoShengYuanSrite").gameObject;
        m_HowToPlayBtn = transform.Find("HowToPlayBtn").gameObject;
        m_HowToPlayPanel = transform.Find("HowToPlayPanel").gameObject;

        // The attribute lists are read by fixed index, so the configured order must match: game
        // objects 0-6 and buttons 0-2. A game object list shorter than seven throws
        // ArgumentOutOfRangeException.
        AttributeList attrList = GetAttrList();
        List<GameObject> lstObj = attrList.m_lstGameObj;
        m_Titils = lstObj[0].GetComponent<UILabel>();
        StageInfo = lstObj[1];
        m_Table = lstObj[2].GetComponent<UITable>();
        m_TableTr = m_Table.transform;
        ScaleTween = lstObj[3].GetComponent<TweenScale>();
        PositionTween = lstObj[4].GetComponent<TweenPosition>();

        // Clearing first leaves StartSJCopyScene as the position tween's only finish handler,
        // whatever was configured on it.
        PositionTween.onFinished.Clear();
        PositionTween.SetOnFinished(StartSJCopyScene);

        Tips = lstObj[5].GetComponent<UILabel>();
        // When the scale tween finishes, ShowPanelDisappear plays it backwards.
        ScaleTween.onFinished.Add(new EventDelegate(ShowPanelDisappear));
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickTianDaoShengYuan));
        // Buttons 1 and 2 both route to the same toggle, so either one opens or closes the
        // how-to-play panel.
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(this.OnClickHowToPlay));
        // The color tween on object 6 ending triggers CloseHowToPlayPanel, which deactivates the
        // panel only after a move toward (378, -12, 0).
        lstObj[6].GetComponent<TweenColor>().onFinished.Add(new EventDelegate(this.CloseHowToPlayPanel));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(this.OnClickHowToPlay));
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_CsCountDownControl, RefreshPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_TianDaoShengYuanLvl, TianDaoShengYuanLvl);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_XingYuCopySceneUpdateDamage, UpdateRank);
        // The table stays hidden until UpdateCopySceneStage finds both stage and limit entries and
        // reactivates it.
        m_Table.gameObject.SetActive(false);
    }

    /// <summary>
    /// Damage-update handler that rewrites only the first table item, and only while a stage is
    /// active (stage &gt; 0) and the running scene is 1901-1903. The lookup id packs copy scene id
    /// and stage, e.g. copy scene 2201 at stage 3 gives 220103. Nothing changes when that entry is
    /// missing or has no stage text id.
    /// </summary>
    void UpdateRank()
    {
        if (GameManager.gameManager.PlayerDataPool.CopySceneStage > 0)
        {
            if (GameManager.gameManager.RunningScene >= 1901 && GameManager.gameManager.RunningScene <= 1903)
            {
                int Id = GameManager.gameManager.PlayerDataPool.CopySceneId * 100 +
                         GameManager.gameManager.PlayerDataPool.CopySceneStage;
                Tab_CopySceneStageDic CopySceneStageDic =
                    DataInstance<Tab_CopySceneStageDic>.Instance.GetDataById(Id);
                if (CopySceneStageDic != null && CopySceneStageDic.StageDic > 0)
                {
                    string Str = string.Empty;
                    Str = InitStr_XingYu(CopySceneStageDic.StageDic, CopySceneStageDic.DicNum);
                    GameObject go = null;
                    // Slot 0 is reused when it exists, so repeated updates overwrite one item
                    // instead of stacking new ones.
                    if (m_TableTr.childCount == 0)
                    {
                        go = NGUITools.GetChild(m_Table.gameObject, itemRoot01, StageInfo);
                    }
                    else
                    {
                        go = m_TableTr.GetChild(0).gameObject;
                    }

                    CopySceneStageItem item = CheckAndAddComp<CopySceneStageItem>(go, true, null);
                    item.InitCopySceneStage(Str, -1, 0);
                    m_Table.Reposition();
                }
            }
        }
    }

    /// <summary>
    /// Only a close signal (IsOpen false) acts, by re-enabling the position tween so it plays
    /// again; an open signal is ignored.
    /// </summary>
    public void RefreshPanel(bool IsOpen)
    {
        if (!IsOpen)
        {
            IsFirstShow = true;
            PositionTween.enabled = true;
        }
    }

    /// <summary>
    /// Switches the first table item into its special mode and records the flag so later rebuilds
    /// repeat it.
    /// </summary>
    public void TianDaoShengYuanLvl()
    {
        IsTianDaoShengYuan = true;

        if (m_TableTr.childCount != 0)
        {
            CopySceneStageItem item = CheckAndAddComp<CopySceneStageItem>(m_TableTr.GetChild(0).gameObject, true, null);
            item.InitTianDaoShengYuan();
        }

        m_Table.Reposition();

        // The rank entry is picked by the copy scene id stored in mission data. The sprite is
        // shown only when that rank holds fewer than five player guids and the sprite is not
        // already visible.
        if (GameManager.gameManager.PlayerDataPool.TianDaoShengYuanRank[GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TianDaoShengYuanCopySceneId)].PlayerGuid.Count < 5 && !(m_TianDaoShengYuanSprite.activeSelf))
        {
            m_TianDaoShengYuanSprite.SetActive(true);
        }

        // Sets the sprite's scale tween to swing between its start scale and 0.95 with a
        // one-second leg, ping-ponging back and forth.
        m_TianDaoShengYuanSprite.GetComponent<TweenScale>().to = new Vector3(0.95f, 0.95f, 0.95f);
        m_TianDaoShengYuanSprite.GetComponent<TweenScale>().style = UITweener.Style.PingPong;
        m_TianDaoShengYuanSprite.GetComponent<TweenScale>().duration = 1;
    }

    /// <summary>
    /// Returns the next base id for the attack or defence track from the last id stored in mission
    /// data. It adds one, starts at x01001 when nothing is stored, caps at the configured Param,
    /// and rolls past step 9 of a thousand-block to step 1 of the next. Example: stored 101009
    /// gives 101010, whose last three digits exceed 9, so it becomes 102001. Any other type or a
    /// missing config row yields -1.
    /// </summary>
    public int GetNextJuLingCSbaseId(EJuLingCsType vType)
    {
        int vId = -1;
        if (vType == EJuLingCsType.Type_Attack)
        {
            vId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId
                .EMD_LingGongCSId) + 1;
            // A stored value of 0 means no id yet, so the track's first id is used.
            if (vId == 1)
            {
                vId = 101001;
            }

            Tab_ClientConfig clientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2400);
            if (clientConfig == null)
            {
                return -1;
            }

            // The config row's Param caps the id before the block rollover is checked.
            if (vId >= clientConfig.Param)
            {
                vId = clientConfig.Param;
            }

            if (vId % 1000 > 9)
            {
                vId = ((vId / 1000) + 1) * 1000 + 1;
            }
        }
        else if (vType == EJuLingCsType.Type_Defence)
        {
            vId = GameManager.gameManager.MissionManager.Missions
                      .GetMissionDataById(EMissionDataId.EMD_LingYuCSId) + 1;
            if (vId == 1)
            {
                vId = 201001;
            }

            Tab_ClientConfig clientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2401);
            if (clientConfig == null)
            {
                return -1;
            }

            if (vId >= clientConfig.Param)
            {
                vId = clientConfig.Param;
            }

            if (vId % 1000 > 9)
            {
                vId = ((vId / 1000) + 1) * 1000 + 1;
            }
        }

        return vId;
    }

    /// <summary>
    /// Attack scenes are running-scene ids 1100-1130 inclusive; IsJuLingDef covers the adjoining
    /// 1131-1160, so the two ranges never overlap.
    /// </summary>
    public bool IsJuLingAtt(int sceneId)
    {
        if (sceneId >= 1100 && sceneId <= 1130)
        {
            return true;
        }

        return false;
    }

    public bool IsJuLingDef(int sceneId)
    {
        if (sceneId >= 1131 && sceneId <= 1160)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Inclusive 1600-1610; UpdateCopySceneStage calls it with the limit entry's Id rather than the
    /// running scene.
    /// </summary>
    public bool IsShenWangZhanJia(int nCopySceneId)
    {
        if (nCopySceneId >= 1600 && nCopySceneId <= 1610)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Rebuilds the title and table from the entry for the current copy scene and stage. It sets
    /// the title text, reformatted per scene family, then the stage text, icon and tip items in
    /// table order, plus the how-to-play button. Both the stage and limit entries must exist for
    /// anything to be shown. If the stage entry is missing, title and table are hidden; if only the
    /// limit entry is missing, their visibility is left unchanged.
    /// </summary>
    public void UpdateCopySceneStage()
    {
        bool isJuLingText = false;
        if (GameManager.gameManager.PlayerDataPool.CopySceneId <= 752 &&
            GameManager.gameManager.PlayerDataPool.CopySceneId >= 750)
        {
            // Copy scenes 750-752 always use stage 0, and this writes back into the shared player
            // data, so later readers see stage 0 too.
            GameManager.gameManager.PlayerDataPool.CopySceneStage = 0;
        }

        int Id = GameManager.gameManager.PlayerDataPool.CopySceneId * 100 +
                 GameManager.gameManager.PlayerDataPool.CopySceneStage;

        // Copy scene 753 uses the fixed entry 75400, which is scene 754 at stage 0, instead of its
        // own rows.
        if (GameManager.gameManager.PlayerDataPool.CopySceneId == 753)
        {
            Id = 75400;
        }
        Tab_CopySceneStageDic CopySceneStageDic = DataInstance<Tab_CopySceneStageDic>.Instance.GetDataById(Id);
        Tab_CopySceneLimit CopySceneLimit =
            DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
        if (CopySceneStageDic == null)
        {
            m_Titils.gameObject.SetActive(false);
            m_Table.gameObject.SetActive(false);
        }

        if (CopySceneStageDic != null && CopySceneLimit != null)
        {
            int ret = 0;
            m_Titils.gameObject.SetActive(true);
            m_Table.gameObject.SetActive(true);

            int curSceneId = GameManager.gameManager.RunningScene;
            m_Titils.text = CopySceneStageDic.Titils;
            // The two JuLing ranges are chosen by the running scene and prepend the rank
            // description of the next base id; a missing base row leaves the plain title.
            if (IsJuLingAtt(curSceneId))
            {
                int vCSbaseId = GetNextJuLingCSbaseId(EJuLingCsType.Type_Attack);
                Tab_JuLingCSbase juLingCs = DataInstance<Tab_JuLingCSbase>.Instance.GetDataById(vCSbaseId);
                if (juLingCs != null)
                {
                    m_Titils.text = juLingCs.RankDesc + CopySceneStageDic.Titils;
                }
            }
            else if (IsJuLingDef(curSceneId))
            {
                int vCSbaseId = GetNextJuLingCSbaseId(EJuLingCsType.Type_Defence);
                Tab_JuLingCSbase juLingCs = DataInstance<Tab_JuLingCSbase>.Instance.GetDataById(vCSbaseId);
                if (juLingCs != null)
                {
                    m_Titils.text = juLingCs.RankDesc + CopySceneStageDic.Titils;
                }
            }
            else if (IsShenWangZhanJia(CopySceneLimit.Id))
            {
                // The title comes from dictionary string 1160064 with the stage title and the
                // chapter id's last three digits, e.g. chapter 3005 gives 5. The minimap boss
                // event fires only when the chapter row exists.
                int vCSbaseId = GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurCSChapterId;
                Tab_ShenWangZhanJiaCsBase juLingCs = DataInstance<Tab_ShenWangZhanJiaCsBase>.Instance.GetDataById(vCSbaseId);
                if (juLingCs != null)
                {
                    m_Titils.text = StrDictionary.GetClientDictionaryString(1160064, CopySceneStageDic.Titils, vCSbaseId % 1000);
                    CEventManager.Instance.FireEvent(EEventType.Event_OpenMiniMapBossScene);
                }
            }

            int[] AchievementParm = new int[10];
            int i = 0, j = 0;
            int[] ConditionParm = new int[10];
            // Splits the flat parameter list: the first DicNum values go to AchievementParm, the
            // next Tips1Num to ConditionParm, and the rest are dropped. With DicNum 2, Tips1Num 1
            // and params [5,3,7,9], AchievementParm starts [5,3], ConditionParm [7], and unused
            // slots stay 0. Each array holds ten values, so more than ten for either part throws
            // IndexOutOfRangeException.
            for (int kk = 0; kk < GameManager.gameManager.PlayerDataPool.CopySceneParam.Count; kk++)
            {
                if (kk < CopySceneStageDic.DicNum)
                {
                    AchievementParm[i++] = GameManager.gameManager.PlayerDataPool.CopySceneParam[kk];
                }

                if (kk >= CopySceneStageDic.DicNum && kk < (CopySceneStageDic.DicNum + CopySceneStageDic.Tips1Num))
                {
                    ConditionParm[j++] = GameManager.gameManager.PlayerDataPool.CopySceneParam[kk];
                }
            }

            // Both are hidden first so a stage without play text does not keep the previous
            // stage's button; the panel starts hidden even when the button is shown.
            m_HowToPlayBtn.gameObject.SetActive(false);
            m_HowToPlayPanel.gameObject.SetActive(false);
            if (CopySceneStageDic.PlayStrDic > 0)
            {
                m_HowToPlayBtn.gameObject.SetActive(true);
                m_HowToPlayPanel.transform.Find("Label").GetComponent<UILabel>().text =
                    StrDictionary.GetClientDictionaryString(CopySceneStageDic.PlayStrDic);
            }

            if (CopySceneStageDic.StageDic > 0)
            {
                string Str = string.Empty;
                // Entry 60000 shows a kill total instead: all ten achievement slots are summed,
                // with unfilled ones adding 0, and passed with the player's selected boss count.
                if (CopySceneStageDic.ID == 60000)
                {
                    int totalKillNum = 0;
                    for (int i1 = 0; i1 < AchievementParm.Length; i1++)
                    {
                        totalKillNum += AchievementParm[i1];
                    }

                    Str = StrDictionary.GetClientDictionaryString(CopySceneStageDic.StageDic, totalKillNum, PlayerPreferenceData.ShengLingSelectBossCount);
                }
                else
                {
                    Str = InitStr(CopySceneStageDic.StageDic, CopySceneStageDic.DicNum, AchievementParm);
                }
                GameObject go = null;
                if (m_TableTr.childCount == 0)
                {
                    go = NGUITools.GetChild(m_Table.gameObject, itemRoot01, StageInfo);
                }
                else
                {
                    go = m_TableTr.GetChild(0).gameObject;
                }

                CopySceneStageItem item = CheckAndAddComp<CopySceneStageItem>(go, true, null);
                item.InitCopySceneStage(Str, -1, 0);
                // The first item's width plus a 10-unit gap becomes the offset that places the
                // icon item below it; ret stays 0 when no stage text is built.
                ret = item.Getwide1() + 10;

                var obj = m_TableTr.GetChild(0).Find("LabelPanel").gameObject;
                var content = obj.transform.Find("Label").gameObject.GetComponent<UILabel>();
                var title = obj.transform.Find("Title").gameObject.GetComponent<UILabel>();
                if (content.localSize.y <= 36)
                {
                    isJuLingText = true;
                }
            }

            if (CopySceneStageDic.IconId != -1)
            {
                string Str = "-1";
                GameObject go = null;
                // The icon item takes the second child slot and is created while that slot is
                // missing; if the table is still empty this makes it the first child and the offset
                // below uses itself.
                if (m_TableTr.childCount < 2)
                {
                    go = NGUITools.GetChild(m_Table.gameObject, itemRoot01, StageInfo);
                }
                else
                {
                    go = m_TableTr.GetChild(1).gameObject;
                }

                CopySceneStageItem item = CheckAndAddComp<CopySceneStageItem>(go, true, null);
                // The icon item gets "-1" as its text and the packed stage id as its second
                // argument, the same id used for the stage entry.
                item.InitCopySceneStage(Str,
                    GameManager.gameManager.PlayerDataPool.CopySceneId * 100 +
                    GameManager.gameManager.PlayerDataPool.CopySceneStage, -1);
                item.Getwide2();
                // Without stage text ret is 0 and the icon item keeps its current position.
                if (ret != 0)
                {
                    item.transform.localPosition = new Vector3(m_TableTr.GetChild(0).localPosition.x,
                        m_TableTr.GetChild(0).localPosition.y - ret, 0);
                }
            }

            if (CopySceneStageDic.StageTip > 0)
            {
                string Str = InitStr(CopySceneStageDic.StageTip, CopySceneStageDic.Tips1Num, ConditionParm);
                GameObject go = null;
                // When an icon item occupies slot 1 the tip text uses slot 2, otherwise slot 1; a
                // child is created only while that slot does not exist yet.
                int tipSlot = CopySceneStageDic.IconId != -1 ? 2 : 1;
                if (m_TableTr.childCount <= tipSlot)
                {
                    go = NGUITools.GetChild(m_Table.gameObject, itemRoot01, StageInfo);
                }
                else
                {
                    go = m_TableTr.GetChild(tipSlot).gameObject;
                    // Reactivates a slot that an earlier rebuild without tip text may have hidden.
                    go.SetActive(true);
                }

                CopySceneStageItem item = CheckAndAddComp<CopySceneStageItem>(go, true, null);
                item.InitCopySceneStage(Str, -1, 1);
            }
            else
            {
                // With no tip text, slot 1 is hidden when the table holds exactly two children,
                // keeping it for reuse by a later rebuild.
                if (m_TableTr.childCount == 2)
                {
                    Transform childTrans = m_TableTr.GetChild(1);
                    if (childTrans != null)
                    {
                        childTrans.gameObject.SetActive(false);
                    }
                }
            }

            // The table is repositioned after all items are set so it lays out their new sizes;
            // the special first-item mode below changes that item again and needs another
            // reposition.
            m_Table.Reposition();
            if (IsTianDaoShengYuan)
            {
                if (m_TableTr.childCount != 0)
                {
                    CopySceneStageItem item =
                        CheckAndAddComp<CopySceneStageItem>(m_TableTr.GetChild(0).gameObject, true, null);
                    item.InitTianDaoShengYuan();
                }

                m_Table.Reposition();
                if (GameManager.gameManager.PlayerDataPool.TianDaoShengYuanRank[
                        GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId
                            .EMD_TianDaoShengYuanCopySceneId)].PlayerGuid
                        .Count < 5 && !(m_TianDaoShengYuanSprite.activeSelf))
                {
                    m_TianDaoShengYuanSprite.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Each click reverses both tweens by swapping their from and to ends, rewinds them and plays
    /// them, so clicks alternate between the two ends. The panel is activated every time.
    /// Deactivation happens only in CloseHowToPlayPanel, once a move toward (378, -12, 0) has
    /// finished.
    /// </summary>
    public void OnClickHowToPlay()
    {
        Color tempColor = m_HowToPlayPanel.GetComponent<TweenColor>().from;
        m_HowToPlayPanel.GetComponent<TweenColor>().from = m_HowToPlayPanel.GetComponent<TweenColor>().to;
        m_HowToPlayPanel.GetComponent<TweenColor>().to = tempColor;
        Vector3 tempPosition = m_HowToPlayPanel.GetComponent<TweenPosition>().from;
        m_HowToPlayPanel.GetComponent<TweenPosition>().from = m_HowToPlayPanel.GetComponent<TweenPosition>().to;
        m_HowToPlayPanel.GetComponent<TweenPosition>().to = tempPosition;
        m_HowToPlayPanel.GetComponent<TweenPosition>().ResetToBeginning();
        m_HowToPlayPanel.GetComponent<TweenColor>().ResetToBeginning();
        m_HowToPlayPanel.GetComponent<TweenColor>().enabled = true;
        m_HowToPlayPanel.GetComponent<TweenPosition>().enabled = true;
        if (m_HowToPlayPanel.GetComponent<TweenPosition>().to == new Vector3(378, -12, 0))
        {
            // Quaternion (0,0,1,0) is a 180-degree turn about z, flipping the button while the
            // panel heads to (378, -12, 0); the other direction restores no rotation.
            m_HowToPlayBtn.transform.localRotation = new Quaternion(0f, 0f, 1f, 0f);
        }
        else
        {
            m_HowToPlayBtn.transform.localRotation = Quaternion.identity;
        }

        m_HowToPlayPanel.gameObject.SetActive(true);
    }

    public void CloseHowToPlayPanel()
    {
        // Only a finished move toward (378, -12, 0) hides the panel; finishing the opposite move
        // leaves it active.
        if (m_HowToPlayPanel.GetComponent<TweenPosition>().to == new Vector3(378, -12, 0))
        {
            m_HowToPlayPanel.gameObject.SetActive(false);
        }
    }

    public void ShowPanelDisappear()
    {
        // Runs when the scale tween finishes, so the panel scales in and then straight back out.
        ScaleTween.PlayReverse();
    }

    /// <summary>
    /// Registered as the position tween's finish handler in InitAttr; with an empty body, the tween
    /// finishing has no further effect.
    /// </summary>
    public void StartSJCopyScene()
    {
    }

    string ChangeXingYuCopySceneDamage(long damage)
    {
        if (damage / 100000000 < 1)
        {
            return string.Format("{0}", damage);
        }

        if (damage / 100000000 / 100000000 < 1)
        {
            return string.Format("{0:N2}", damage / 1000000 / 100.00f) +
                   StrDictionary.GetClientDictionaryString(16534);
        }

        return ChangeXingYuCopySceneDamage(damage / 100000000) + StrDictionary.GetClientDictionaryString(16534);
    }

    /// <summary>
    /// Builds the first item's damage text. For stage entries 220000-229999 with an odd id, the
    /// argument is the player's total damage as an HP string behind a color tag; other entries pass
    /// null. Only Count 1 yields text, and any other count returns null. The entry is looked up
    /// again from the current scene and stage and used without a null check, so it must exist;
    /// UpdateRank confirms this before calling.
    /// </summary>
    public string InitStr_XingYu(int StrId, int Count)
    {
        Tab_CopySceneStageDic CopySceneStageDic =
            DataInstance<Tab_CopySceneStageDic>.Instance.GetDataById(
                GameManager.gameManager.PlayerDataPool.CopySceneId * 100 +
                GameManager.gameManager.PlayerDataPool.CopySceneStage);

        string DamageString = null;

        if (CopySceneStageDic.ID >= 220000 && CopySceneStageDic.ID <= 229999 && CopySceneStageDic.ID % 2 != 0)
        {
            DamageString = "[5FFFB9FF]" + Utils.GetHpString(GameManager.gameManager.PlayerDataPool.XingYuCopySceneTotalDamage, true);
        }

        if (Count == 1)
        {
            return StrDictionary.GetClientDictionaryString_WithNameSex(StrId, DamageString);
        }

        return null;
    }

    /// <summary>
    /// Formats up to three parameters into dictionary string StrId. Each value gets the first color
    /// tag when it meets the matching TipNumIDList target and the second when below, e.g. target 10
    /// with value 12 gives the first tag and 12. Count picks how many are passed (0-3), and any
    /// other count returns null. Parm and TipNumIDList need at least three entries, since indices 1
    /// and 2 are always read.
    /// </summary>
    public string InitStr(int StrId, int Count, int[] Parm)
    {
        Tab_CopySceneStageDic CopySceneStageDic =
            DataInstance<Tab_CopySceneStageDic>.Instance.GetDataById(
                GameManager.gameManager.PlayerDataPool.CopySceneId * 100 +
                GameManager.gameManager.PlayerDataPool.CopySceneStage);

        string Str_1 = null;
        string Str_2 = null;
        string Str_3 = null;

        // Odd stage ids in 220000-229999 show total damage in the first slot, so Parm[0] and its
        // target are not consulted.
        if (CopySceneStageDic.ID >= 220000 && CopySceneStageDic.ID <= 229999 && CopySceneStageDic.ID % 2 != 0)
        {
            Str_1 = "[5FFFB9FF]" + Utils.GetHpString(GameManager.gameManager.PlayerDataPool.XingYuCopySceneTotalDamage, true);
        }
        else if (Parm[0] >= CopySceneStageDic.TipNumIDList[0])
        {
            Str_1 = "[5FFFB9FF]" + Parm[0];
        }
        else
        {
            Str_1 = "[F93F4C]" + Parm[0];
        }

        if (Parm[1] >= CopySceneStageDic.TipNumIDList[1])
        {
            // Copy scene 1201 formats the second value with GetBigValueString instead of the raw
            // number.
            if (GameManager.gameManager.PlayerDataPool.CopySceneId == 1201)
            {
                Str_2 = "[5FFFB9FF]" + Utils.GetBigValueString(Parm[1]);
            }
            else
            {
                Str_2 = "[5FFFB9FF]" + Parm[1];
            }
        }
        else
        {
            if (GameManager.gameManager.PlayerDataPool.CopySceneId == 1201)
            {
                Str_2 = "[F93F4C]" + Utils.GetBigValueString(Parm[1]);
            }
            else
            {
                Str_2 = "[F93F4C]" + Parm[1];
            }
        }

        if (Parm[2] >= CopySceneStageDic.TipNumIDList[2])
        {
            Str_3 = "[5FFFB9FF]" + Parm[2];
        }
        else
        {
            Str_3 = "[F93F4C]" + Parm[2];
        }

        if (Count == 0)
        {
            return StrDictionary.GetClientDictionaryString_WithNameSex(StrId);
        }

        if (Count == 1)
        {
            return StrDictionary.GetClientDictionaryString_WithNameSex(StrId, Str_1);
        }

        if (Count == 2)
        {
            return StrDictionary.GetClientDictionaryString_WithNameSex(StrId, Str_1, Str_2);
        }

        if (Count == 3)
        {
            return StrDictionary.GetClientDictionaryString_WithNameSex(StrId, Str_1, Str_2, Str_3);
        }
        return null;
    }

    /// <summary>
    /// Plays a click sound and opens UI 375; its callback fires the rank event with the copy scene
    /// id stored in mission data plus one.
    /// </summary>
    public void OnClickTianDaoShengYuan()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        UIManager.ShowUI(375, (bool bSync, object[] vParam) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_TianDaoShengYuanRank,
                    GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId
                        .EMD_TianDaoShengYuanCopySceneId) + 1);
            }
        );
    }
}
