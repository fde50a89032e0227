/*
 * Shows one stage of the player's job-change chain: its old and new names, a reward block, a
 * rendered character model and a list of achievement requirements, with arrow buttons for browsing
 * earlier stages. UpdateAll sets both the browsed ID and the ceiling ID to MenPai plus the
 * processing level. InitAttr then looks up that stage row and refreshes the title, the model and
 * the mission list in that order, because the title step sets the phase that the mission step
 * reads. While enabled, the view runs UpdateAll again whenever Event_UpdateChangeJob fires. The
 * finish button is enabled only on the current stage once its achievement requirements are earned;
 * it sends the stage ID to the server and closes the window.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;
using Games.FakeObject;
using Games.GlobeDefine;

public class NewChangeJob : ComponentBase
{
    /// <summary>
    /// NGUI color tags put in front of requirement text: the first for earned achievements, the
    /// second for unearned ones.
    /// </summary>
    public const string m_GreenColor = "[34BA45]";
    public const string m_GrayColor = "[4e3831]";
    /// <summary>
    /// These properties read the player data pool on every access instead of keeping values in
    /// fields.
    /// </summary>
    private int Sex => GameManager.gameManager.PlayerDataPool.AttrData.Sex;
    //转职阶
    private int ProcessLevel => GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel;
    //转职任务阶(服务器端数据)
    private int ProcessStage => GameManager.gameManager.PlayerDataPool.ProcessingChangeJobStage;
    /// <summary>
    /// Earned achievements keyed by achievement ID; this view only checks whether a key is present,
    /// so a present key counts as earned.
    /// </summary>
    private Dictionary<int, WELTATROAchievementUnitData> AchDic => GameManager.gameManager.PlayerDataPool.HonorData.GetAchvedDic();
    GameObject m_TextureEffect;
    GameObject m_SkipBtn;
    GameObject m_NextBtn;
    GameObject m_FinishBtn;
    GameObject m_AFKBtn;
    GameObject m_LArrowBtn;
    GameObject m_RArrowBtn;
    GameObject m_Reward1;
    GameObject m_Reward2;
    GameObject m_Reward3;
    UIScrollView m_Scroll;
    UIGrid m_Grid;
    GameObject m_MissionItem;
    GameObject m_FinishObj;
    GameObject m_ProcessingObj;
    GameObject m_FinishRedpoint;
    UILabel m_OldName;
    UILabel m_NewName;
    UILabel m_ItemName;
    UILabel m_DescLabel;
    UILabel m_TitleName;
    //阶段名
    UILabel m_FinishStageLabel;
    UITexture m_Texture;

    /// <summary>
    /// Row being browsed; the row at ID minus one supplies the old name and decides whether the
    /// left arrow shows.
    /// </summary>
    private Tab_ChangeJobBase m_SelectChangeJobBase;
    private Tab_ChangeJobBase m_PreviousChangeJobBase;
    /// <summary>
    /// Set from the browsed row's FinalPhase and read by InitMission, CanFinish and
    /// CurrentIsFinish; when a lookup fails it keeps the phase from the last successful lookup.
    /// </summary>
    private Tab_ChangeJobPhase m_CurChangeJobPhase;

    /// <summary>
    /// Pool node passed to NGUITools.HideChildren and GetChild, so mission rows are reused across
    /// refreshes.
    /// </summary>
    private GameObject itemRoot01;

    /// <summary>
    /// Both flags are set by InitCurID; they hide the arrow buttons and also guard the arrow click
    /// handlers.
    /// </summary>
    private bool isLast = false;
    private bool isFirst = false;

    private Games.FakeObject.FakeObject m_FakeObj;
    private GameObject m_ResObj = null;

    private int m_nSelectLevel = 0;
    /// <summary>
    /// m_SelectId is the stage being viewed and m_MaxZhuanZhiID is the player's current stage, the
    /// upper bound for browsing. Example: MenPai 100 and processing level 3 give 103 for both; one
    /// left-arrow click views 102 while the ceiling stays 103.
    /// </summary>
    private int m_SelectId = 0;
    private int m_MaxZhuanZhiID = 0;

    public override void Awake() 
    {
        // Created only once, so later Awake calls keep the same pool node.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        InitInspector();
        //重新打开UI时也需要调用
        UpdateAll();
        // OnEnable runs UpdateAll again and registers the update event, so Awake refreshes the
        // view twice.
        OnEnable();
    }

    public override void OnEnable()
    {
        UpdateAll();
        // This registration is paired with UnRegisterEvent in OnDisable, which OnDestroy also
        // calls.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateChangeJob, UpdateAll);
    }

    public override void OnDisable()
    {
        if (m_FakeObj != null)
        {
            // The model is hidden, not discarded, so the next InitChange8FakeObj reuses the same
            // FakeObject.
            m_FakeObj.HideFakeObj(true);
        }
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateChangeJob, UpdateAll);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    private void InitInspector()
    {
        // The attribute-list indexes must match the prefab's order; a shifted entry would bind the
        // wrong widgets.
        var AttrList = GetAttrList();
        m_TextureEffect = AttrList.m_lstGameObj[0];
        m_SkipBtn = AttrList.m_lstGameObj[1];
        m_NextBtn = AttrList.m_lstGameObj[2];
        m_FinishBtn = AttrList.m_lstGameObj[3];
        m_AFKBtn = AttrList.m_lstGameObj[4];
        m_LArrowBtn = AttrList.m_lstGameObj[5];
        m_RArrowBtn = AttrList.m_lstGameObj[6];
        m_Reward1 = AttrList.m_lstGameObj[7];
        // The reward components are ensured here so that InitTitle can fetch them later through
        // ComponentFactory.
        CheckAndAddComp<ChangeJobReward1>(m_Reward1, true);
        m_Reward2 = AttrList.m_lstGameObj[8];
        CheckAndAddComp<ChangeJobReward2>(m_Reward2, true);
        m_Reward3 = AttrList.m_lstGameObj[9];
        CheckAndAddComp<ChangeJobReward4>(m_Reward3, true);
        m_Scroll = AttrList.m_lstGameObj[10].GetComponent<UIScrollView>();
        m_Grid = AttrList.m_lstGameObj[11].GetComponent<UIGrid>();
        m_MissionItem = AttrList.m_lstGameObj[12];
        m_FinishObj = AttrList.m_lstGameObj[13];
        m_ProcessingObj = AttrList.m_lstGameObj[14];
        m_FinishRedpoint = AttrList.m_lstGameObj[15];

        m_OldName = AttrList.m_lstLabel[0];
        m_NewName = AttrList.m_lstLabel[1];
        m_ItemName = AttrList.m_lstLabel[2];
        m_DescLabel = AttrList.m_lstLabel[3];
        m_TitleName = AttrList.m_lstLabel[4];
        m_FinishStageLabel = AttrList.m_lstLabel[5];
        m_Texture = AttrList.m_lstTexture[0];

        // Displays the fake-object camera's render texture, which is where the model loaded in
        // InitChange8FakeObj is drawn.
        m_Texture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

        m_LArrowBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(LArrowBtnOnClick));
        m_RArrowBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(RArrowBtnOnClick));
        m_FinishBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(FinishBtnOnClick));
        m_AFKBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(GotoBossBtnOnClick));
    }

    private void UpdateAll()
    {
        // Both IDs restart at the current stage, so any update event moves the view back from an
        // earlier browsed stage to the current one.
        m_SelectId = GameManager.gameManager.PlayerDataPool.AttrData.MenPai + ProcessLevel;
        m_MaxZhuanZhiID = GameManager.gameManager.PlayerDataPool.AttrData.MenPai + ProcessLevel;
        InitAttr();
    }

    private void InitAttr()
    {
        InitCurID();
        // When the ID has no table row, nothing is refreshed and the arrows keep their earlier
        // visibility.
        if (m_SelectChangeJobBase == null)
            return;
        // InitTitle must run before InitMission because it sets m_CurChangeJobPhase.
        InitTitle();
        InitChange8FakeObj(false);
        InitMission();

        m_LArrowBtn.gameObject.SetActive(!isFirst);
        m_RArrowBtn.gameObject.SetActive(!isLast);
    }

    private void InitTitle()
    {
        // With no previous row, the old-name label keeps whatever text it already had.
        if(m_PreviousChangeJobBase != null)
        {
            m_OldName.text = m_PreviousChangeJobBase.AdvancedName;
        }

        if(m_SelectChangeJobBase != null)
        {
            m_NewName.text = m_SelectChangeJobBase.AdvancedName;
        }

        // Type chooses one of three reward blocks; any value other than 1 or 2 uses the third
        // block with ChangeJobReward4.
        if (m_SelectChangeJobBase.Type == 1)
        {
            m_Reward1.gameObject.SetActive(true);
            m_Reward2.gameObject.SetActive(false);
            m_Reward3.gameObject.SetActive(false);
            var changeJobReward = ComponentFactory.Inst.GetComponent<ChangeJobReward1>(m_Reward1);
            changeJobReward?.Init(m_SelectChangeJobBase);
        }
        else if (m_SelectChangeJobBase.Type == 2)
        {
            m_Reward1.gameObject.SetActive(false);
            m_Reward2.gameObject.SetActive(true);
            m_Reward3.gameObject.SetActive(false);
            var changeJobReward = ComponentFactory.Inst.GetComponent<ChangeJobReward2>(m_Reward2);
            changeJobReward?.Init(m_SelectChangeJobBase);
        }
        else
        {
            m_Reward1.gameObject.SetActive(false);
            m_Reward2.gameObject.SetActive(false);
            m_Reward3.gameObject.SetActive(true);
            var changeJobReward = ComponentFactory.Inst.GetComponent<ChangeJobReward4>(m_Reward3);
            changeJobReward?.Init(m_SelectChangeJobBase);
        }
        // A value of -1 means no item name string, and the label is then left unchanged.
        if (m_SelectChangeJobBase.StrDictionary != -1)
        {
            m_ItemName.text = StrDictionary.GetClientDictionaryString(m_SelectChangeJobBase.StrDictionary);
        }
        m_DescLabel.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(m_SelectChangeJobBase.DictID);

        var PhaseInf = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(m_SelectChangeJobBase.FinalPhase); 
        // If the phase row is missing, m_CurChangeJobPhase and both phase labels keep the values
        // of the stage shown before.
        if (PhaseInf != null)
        {
            m_CurChangeJobPhase = PhaseInf;
            m_TitleName.GetComponent<UILabel>().text = PhaseInf.Name;
            m_FinishStageLabel.GetComponent<UILabel>().text = PhaseInf.Name;
        }
    }

    private void UpdateFinishBtnAndRedpoint()
    {
        // Enabled only when viewing the current stage rather than an earlier one and CanFinish
        // passes; the red point follows the same flag.
        bool canFinish = m_SelectId >= m_MaxZhuanZhiID && CanFinish();
        m_FinishBtn.GetComponent<UIButton>().isEnabled = canFinish;
        m_FinishRedpoint.gameObject.SetActive(canFinish);
    }

    private void InitMission()
    {
        UpdateFinishBtnAndRedpoint();
        m_FinishObj.gameObject.SetActive(CurrentIsFinish());
        m_ProcessingObj.gameObject.SetActive(!CurrentIsFinish());
        if (m_CurChangeJobPhase != null)
            m_AFKBtn.gameObject.SetActive(!(m_CurChangeJobPhase.ParamIdList[m_CurChangeJobPhase.ParamIdList.Count - 1] == -1));
        var list = DataInstance<Tab_ShenYuFengHaoBase>.Instance.ListData;
        // All pooled rows are hidden first; only rows fetched again by GetChild below become
        // visible.
        NGUITools.HideChildren(m_Grid, itemRoot01, 0);

        var vChangeJobPhase = DataInstance<Tab_ChangeJobPhase>.Instance.GetDataById(m_SelectChangeJobBase.FinalPhase);
        if (vChangeJobPhase != null)
        {
            for (int i = 0; i < vChangeJobPhase.TypeList.Count; i++)
            {
                //需求类型
                if (vChangeJobPhase.TypeList[i] != -1
                    )
                {
                    // A row is fetched for every entry whose type is not -1, but only type 1
                    // (achievement) fills its text and button.
                    var go = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_MissionItem);
                    //id
                    go.name = i.ToString();
                    var chat = go.transform.Find("chat").GetComponent<UILabel>();
                    var GoToBtn = go.transform.Find("GoToBtn").GetComponent<UIButton>();
                    if (vChangeJobPhase.TypeList[i] == 1)
                    {
                        var ach = DataInstance<Tab_AchievementBase>.Instance.GetDataById(vChangeJobPhase.ParamList[i]);
                        if (ach != null)
                        {
                            // Earned achievements get the first color and no go-to button;
                            // unearned ones get the second color and a visible button.
                            string colorStr = AchDic.ContainsKey(ach.ID) ? m_GreenColor : m_GrayColor;
                            GoToBtn.gameObject.SetActive(!AchDic.ContainsKey(ach.ID));
                            chat.text = colorStr + StrDictionary.GetClientDictionaryString(ach.StrDictID);
                            // GoToBtn.onClick is cleared before adding, so a reused row keeps
                            // only the delegate for the current refresh.
                            GoToBtn.onClick.Clear();
                            GoToBtn.onClick.Add(new EventDelegate(() =>
                            {
                                // The index comes from the row name set above, so it matches the
                                // TypeList entry this row was built for. It picks the UI to open
                                // and the parameter that is both cached for that UI and sent with
                                // Event_OnDiamondTabSelect once the UI is shown.
                                int index = int.Parse(go.name);
                                //打开UI
                                UIManager.AddCacheUIInfoToUI(vChangeJobPhase.UiInfoIdList[index],
                                                             vChangeJobPhase.ParamIdList[index]);
                                UIManager.ShowUI(vChangeJobPhase.UiInfoIdList[index],
                                                 (succ, param) =>
                                                 {
                                                     CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, vChangeJobPhase.ParamIdList[index]);
                                                 });
                            }));


                        }
                    }

                }
            }
        }
        // Layout and scroll position are refreshed after rows change, so the list starts from the
        // top after each refresh.
        m_Grid.Reposition();
        m_Scroll.ResetPosition();
    }
    //当前阶段是否是已经完成阶段
    private bool CurrentIsFinish()
    {
        // A stage value of int.MaxValue from the server marks the whole chain as done.
        if (ProcessStage == int.MaxValue) return true;

        // Otherwise the phase counts as done once the server stage is past its ID; for example,
        // phase ID 5 is done at stage 6 but not at stage 5.
        return m_CurChangeJobPhase != null && ProcessStage > m_CurChangeJobPhase.ID;
    }
    //是否可以完成阶段提交
    private bool CanFinish()
    {
        if (m_CurChangeJobPhase == null)
            return false;
        // Only type-1 entries are checked, and an achievement ID missing from the table is
        // skipped, not treated as unmet; a phase with no type-1 entries returns true.
        for (int i = 0; i < m_CurChangeJobPhase.TypeList.Count; i++)
        {
            if (m_CurChangeJobPhase.TypeList[i] != -1 && m_CurChangeJobPhase.TypeList[i] == 1)
            {
                var ach = DataInstance<Tab_AchievementBase>.Instance.GetDataById(m_CurChangeJobPhase.ParamList[i]);
                if (ach != null)
                {
                    if (!AchDic.ContainsKey(ach.ID))
                    {
                        return false;
                    }
                }
            }
        }

        return true;
    }


    private void InitCurID()
    {
        isLast = false;
        isFirst = false;
        int tempID = m_SelectId;
        m_SelectChangeJobBase = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(tempID);

        if (m_SelectChangeJobBase == null)
            return;

        // Browsing cannot go past the current stage, so at the ceiling the right arrow is hidden.
        if (m_SelectId >= m_MaxZhuanZhiID)
        {
            isLast = true;
        }

        // A missing previous row, or one with Type -1, marks this stage as the first one.
        m_PreviousChangeJobBase = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(tempID - 1);

        // A previous row with Type -1 marks the start of the chain. A missing previous row
        // also counts as the start.
        isFirst = m_PreviousChangeJobBase == null || m_PreviousChangeJobBase.Type == -1;
    }

    private void InitChange8FakeObj(bool isFinish)
    {
        // Created once and reused; later calls only load a different model into it.
        if (m_FakeObj == null)
        {
            m_FakeObj = new Games.FakeObject.FakeObject();
        }
        int fakeObjId = -1;
        // Sex 1 and Sex 2 choose the male or the female model ID; any other value loads nothing,
        // but weapons are still hidden. InitAttr passes false, so the non-finish IDs are used
        // there.
        if (Sex == 1)
        {
            if (isFinish)
            {
                fakeObjId = m_SelectChangeJobBase.FakeObjIdFinish;
            }
            else
            {
                fakeObjId = m_SelectChangeJobBase.FakeObjId;
            }
           m_FakeObj.initFakeObject(fakeObjId ,
                GameManager.gameManager.ActiveScene.FakeObjTrans,
               GameDefine_Globe.EFakeObjType.MainPlayer,
               -1,
               -1,
               -1,
               -1,
               -1,
               -1,
               -1,
               EFakeObjActivityAvatarType.Type_UIShow,
               FakeObjLoadOver, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.Manual);
        }
        else if(Sex == 2)
        {
            if (isFinish)
            {
                fakeObjId = m_SelectChangeJobBase.FakeObjIdFemaleFinish;
            }
            else
            {
                fakeObjId = m_SelectChangeJobBase.FakeObjIdFemale;
            }
            m_FakeObj.initFakeObject(fakeObjId ,
                GameManager.gameManager.ActiveScene.FakeObjTrans,
                GameDefine_Globe.EFakeObjType.MainPlayer,
                -1,
                -1,
                -1,
                -1,
                -1,
                -1,
                -1,
                EFakeObjActivityAvatarType.Type_UIShow,
                FakeObjLoadOver, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.Manual);
        }

        m_FakeObj.HideWeapons();
    }

    void FakeObjLoadOver(string modelName, GameObject resObj, System.Object param1, System.Object param2, System.Object param3 = null)
    {
        // Stores the loaded model object; nothing in this view reads it afterwards.
        m_ResObj = resObj;   
    }

    void LArrowBtnOnClick()
    {
        // The flags from InitCurID stop browsing before the start of the chain or past the current
        // stage; each step rebuilds the whole view.
        if (isFirst) return;
        m_SelectId--;
        InitAttr();
    }

    void RArrowBtnOnClick()
    {
        if (isLast) return;
        m_SelectId++;
        InitAttr();
    }

    void FinishBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        Garrevex.CG_NextChangeJobStage_Ask buf = new Garrevex.CG_NextChangeJobStage_Ask();
        // The message sends the browsed stage ID; the button is enabled only on the current one.
        // The window closes right after sending, without waiting for a reply.
        buf.MissionId = m_SelectId;
        NetworkSystem.Instance.SendMessage(buf);
        UIManager.CloseUI(243);
    }

    void GotoBossBtnOnClick()
    {
    }
}
