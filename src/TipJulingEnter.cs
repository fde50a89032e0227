/*
 * Fills a tip panel for one Tab_JuLingCSbase row when Event_InitJuLingChallenge delivers that row
 * id and the player's current row id. InitItemInfo derives the attack or defence type from the
 * current id and shows the challenge and sweep buttons only for the current row. It then hands off
 * to InitTipPanel, which fills the description, reward items and next-unlock lines. curCsBaseType,
 * set there, is what both buttons later act on.
 */
using Games.Item;
using Garrevex;
using UnityEngine;

class TipJulingEnter : ComponentBase
{
    GameObject m_BtnChallenge;
    GameObject m_BtnSweep;
    GameObject m_AwItem;
    GameObject m_Finished;

    UIGrid m_AwGrid;

    UILabel[] m_LabStageDes;
    UISprite m_SprBg;

    /// <summary>
    /// Item ids used only as icons for the experience reward and the attack and defence point
    /// rewards.
    /// </summary>
    const int ExpIcon = 160000022;
    const int AttIcon = 150000023;
    const int DefIcon = 150000022;

    /// <summary>
    /// InitInspector runs before OnEnable registers the handler, because InitItemInfo uses the
    /// widgets it binds.
    /// </summary>
    public override void Awake()
    {
        InitVar();
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_InitJuLingChallenge, InitItemInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_InitJuLingChallenge, InitItemInfo);
    }

    public override void OnDestroy()
    {
        ResetInspector();
        ResetVar();
    }

    /// <summary>
    /// Binds widgets by position. Game objects: 0 is the grid, 1 the reward template, 2 challenge,
    /// 3 sweep, 5 the close mask and 6 the finished marker. Labels 0 to 2 and sprite 0 are also
    /// bound.
    /// </summary>
    void InitInspector()
    {
        var attr = GetAttrList();
        var list = attr.m_lstGameObj;
        m_AwGrid = list[0].GetComponent<UIGrid>();
        m_AwItem = list[1];
        m_BtnChallenge = list[2];
        m_BtnSweep = list[3];
        m_Finished = list[6];
        m_LabStageDes = new UILabel[3];
        for (int i = 0; i < 3; ++i)
        {
            m_LabStageDes[i] = attr.m_lstLabel[i];
        }

        m_SprBg = attr.m_lstSprite[0];

        UIEventListener.Get(list[5]).onClick = OnBtnMask;
        UIEventListener.Get(m_BtnChallenge).onClick = OnBtnChallenge;
        UIEventListener.Get(m_BtnSweep).onClick = OnBtnSweep;
    }

    void InitVar()
    {
        curCsBaseType = -1;
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(11202);
    }

    void ResetInspector()
    {
        m_BtnChallenge = null;
        m_BtnSweep = null;
        m_AwGrid = null;
        m_AwItem = null;
        m_Finished = null;
        m_LabStageDes = null;
        m_SprBg = null;
    }
    void ResetVar()
    {
        curCsBaseType = -1;
        m_BitNum = -1;
    }

    /// <summary>
    /// Refuses with a tip while the scene class id is in 1100 to 1160, and does nothing without a
    /// valid type. Otherwise it sends a non-free challenge request for the type and closes UIs 367
    /// and 518.
    /// </summary>
    void OnBtnChallenge(GameObject go)
    {
        int curCS = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
        if (curCS >= 1100 && curCS <= 1160)
        {
            MessageTipManager.ShowTips(1671013);
            return;
        }

        if (curCsBaseType == -1)
        {
            return;
        }

        CG_RequestJuLingChallenge msg = new CG_RequestJuLingChallenge();
        msg.IsFreeChallenge = false;
        msg.JuLingType = curCsBaseType;

        NetworkSystem.Instance.SendMessage(msg);
        UIManager.CloseUI(367, true);
        UIManager.CloseUI(518, true);
    }

    /// <summary>
    /// Blocked in a RealArena scene or scene 101. Maps the type to copy scene 1101 (attack) or 1131
    /// (defence), opens the mop-up UI with that copy scene row, activity row 52 and level 0, then
    /// closes this tip.
    /// </summary>
    void OnBtnSweep(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        var scene = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (scene == null)
            return;
        if (scene.Type == (int)ScenesType.RealArena || scene.SceneID == 101)
        {
            MessageTipManager.ShowTips(24018);
            return;
        }

        int copySceneID = -1;
        if (curCsBaseType == (int)EJuLingCsType.Type_Attack)
        {
            copySceneID = 1101;
        }

        if (curCsBaseType == (int)EJuLingCsType.Type_Defence)
        {
            copySceneID = 1131;
        }

        if (copySceneID == -1)
        {
            return;
        }

        var m_CopySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(copySceneID);
        if (m_CopySceneData == null)
        {
            return;
        }

        var m_Data = DataInstance<Tab_ActivityBase>.Instance.GetDataById(52);
        int nAttendMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.MDId);
        int nBuyMDValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)m_CopySceneData.BuyAttendTimesMDID);
        int nRefreshRounds = TimeCheckHelp.CheckRefreshTime(nAttendMDValue / 100, ERefreshType.DailyAtFive);

        UIManager.ShowUI(225, (bool bSync, object[] vParam) =>
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitMopUpNeedUI, m_CopySceneData, m_Data, 0);
        });
        UIManager.CloseUI(518, true);
    }

    void OnBtnMask(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        UIManager.CloseUI(518, true);
    }

    /// <summary>
    /// The type is the current id divided by 100000, so 200005 gives 2. It is kept only when it
    /// equals the attack or defence value. Buttons and the taller 470 background show only when the
    /// shown row is the current one. A row below the current one is marked finished.
    /// </summary>
    void InitItemInfo(int BaseId, int curCSId)
    {
        curCsBaseType = curCSId / 100000;
        if (curCsBaseType != (int)EJuLingCsType.Type_Attack && curCsBaseType != (int)EJuLingCsType.Type_Defence)
        {
            curCsBaseType = -1;
        }

        if (BaseId == curCSId)
        {
            if (!m_BtnSweep.activeSelf)
                m_BtnSweep.SetActive(true);

            if (!m_BtnChallenge.activeSelf)
                m_BtnChallenge.SetActive(true);

            m_SprBg.height = 470;
        }
        else
        {
            if (m_BtnSweep.activeSelf)
                m_BtnSweep.SetActive(false);

            if (m_BtnChallenge.activeSelf)
                m_BtnChallenge.SetActive(false);

            m_SprBg.height = 400;
        }

        m_Finished.SetActive(BaseId < curCSId);

        InitTipPanel(BaseId);
    }

    /// <summary>
    /// Returns before touching labels or rewards when the row is missing.
    /// </summary>
    void InitTipPanel(int BaseId)
    {
        var tabItem = DataInstance<Tab_JuLingCSbase>.Instance.GetDataById(BaseId);
        if (tabItem == null)
        {
            return;
        }

        m_LabStageDes[0].text = StrDictionary.GetClientDictionaryString(1671012) + tabItem.LimitDesc;

        InitAwLocal(tabItem);
        InitAwStageInfo(BaseId);
    }

    /// <summary>
    /// Adds an experience reward, skipped when the bonus is 0, and a point reward. The point
    /// reward's icon follows the type from the row id, and its count is Totaljifen. Both are added
    /// with AddChild rather than taken from a pool.
    /// </summary>
    void InitAwLocal(Tab_JuLingCSbase jlBase)
    {
        EJuLingCsType curType = (EJuLingCsType)(jlBase.ID / 100000);
        CItem item = null;
        GameObject go = null;
        for (int i = 0; i < 2; i++)
        {
            if (i == 0)
            {
                long exp = GetAwExp();
                if (exp != 0)
                {
                    go = NGUITools.AddChild(m_AwGrid.gameObject, m_AwItem);
                    UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(go, true, null);
                    item = new CItem();
                    item.ItemId = ExpIcon;
                    ctrl.ChangeItem(item, m_BitNum);
                    ctrl.SetCountLabel(Utils.GetExpString(exp));
                    ctrl.SetBtnOnClickNoneBtn();
                }
            }
            else if (i == 1)
            {
                go = NGUITools.AddChild(m_AwGrid.gameObject, m_AwItem);
                UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(go, true, null);
                item = new CItem();
                if (curType == EJuLingCsType.Type_Attack)
                {
                    item.ItemId = AttIcon;
                }
                else if (curType == EJuLingCsType.Type_Defence)
                {
                    item.ItemId = DefIcon;
                }
                ctrl.ChangeItem(item, m_BitNum);
                ctrl.SetCountLabel(jlBase.Totaljifen);
                ctrl.SetBtnOnClickNoneBtn();
            }
        }
        m_AwGrid.Reposition();
    }

    /// <summary>
    /// Label 0 gets a fixed dictionary text when no later unlock exists. Otherwise stage = id /
    /// 10000 and level = id % 10000, so 30001 gives stage 3, level 1, named by entry 2003077. Level
    /// 1 adds the 1671009 line and a Tab_EquipFuLingLevelUp row adds the 1671010 line, filling from
    /// label 1; unused labels are disabled. Stages outside 0 to 8 add no line.
    /// </summary>
    void InitAwStageInfo(int BaseId)
    {
        int nextInfoId = GetNextInfoId(BaseId);
        if (nextInfoId == -1)
        {
            m_LabStageDes[0].text = StrDictionary.GetClientDictionaryString(185012);
            m_LabStageDes[1].enabled = false;
            m_LabStageDes[2].enabled = false;
            return;
        }

        int labelIndex = 1;
        int stage = nextInfoId / 10000;
        if (stage >= 0 && stage <= 8)
        {
            string datName = StrDictionary.GetClientDictionaryString(2003074 + stage);
            if (nextInfoId % 10000 == 1)
            {
                m_LabStageDes[labelIndex].text = StrDictionary.GetClientDictionaryString(1671009, datName);
                m_LabStageDes[labelIndex].enabled = true;
                labelIndex++;
            }

            if (DataInstance<Tab_EquipFuLingLevelUp>.Instance.GetDataById(nextInfoId) != null)
            {
                m_LabStageDes[labelIndex].text = StrDictionary.GetClientDictionaryString(1671010, datName, nextInfoId % 10000);
                m_LabStageDes[labelIndex].enabled = true;
                labelIndex++;
            }
        }
        for (int i = labelIndex; i < m_LabStageDes.Length; i++)
        {
            m_LabStageDes[i].enabled = false;
        }
    }

    /// <summary>
    /// Takes index 36 of ParamList from the player's level row in Tab_ActivityBonus. It returns 0
    /// when the row or index is missing, which drops the reward in InitAwLocal.
    /// </summary>
    long GetAwExp()
    {
        long exp = 0;
        int level = (int)GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
        var tabbonus = DataInstance<Tab_ActivityBonus>.Instance.GetDataById(level);
        if (tabbonus != null && 36 < tabbonus.ParamList.Count)
        {
            exp = tabbonus.ParamList[36];
        }
        return exp;
    }

    /// <summary>
    /// Walks the table in list order. After the row equal to BaseId, it returns the FuLingId of the
    /// first later row of the same type (id / 100000) whose FuLingId is not -1. Returns -1 if
    /// BaseId is absent or no such row follows.
    /// </summary>
    int GetNextInfoId(int BaseId)
    {
        int BaseType = BaseId / 100000;
        int fulingId = -1;
        var JlCschangeList = DataInstance<Tab_JuLingCSbase>.Instance.ListData;
        bool bFind = false;
        if (JlCschangeList.Count > 0)
        {
            for (int i = 0; i < JlCschangeList.Count; i++)
            {
                if (JlCschangeList[i].ID == BaseId)
                {
                    bFind = true;
                }
                else
                {
                    if (bFind && JlCschangeList[i].ID / 100000 == BaseType)
                    {
                        if (JlCschangeList[i].FuLingId != -1)
                        {
                            fulingId = JlCschangeList[i].FuLingId;
                            break;
                        }
                    }
                }
            }
        }
        return fulingId;
    }

    /// <summary>
    /// Challenge type set by InitItemInfo. A value of -1 makes OnBtnChallenge and OnBtnSweep return
    /// without acting.
    /// </summary>
    int curCsBaseType = -1;

    /// <summary>
    /// Item display flags from Utils.GetBitNumOfItemShowTypeList, passed to every reward item drawn
    /// here.
    /// </summary>
    int m_BitNum = -1;
}
