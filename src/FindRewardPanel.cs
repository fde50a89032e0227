/*
 * Drives a reward-recovery panel. It lists recoverable entries from the reward tables, lets the
 * player pick between two cost tabs, and sends one batch recovery request for everything listed.
 * Awake binds the UI, creates the item root and runs OnEnable, which subscribes to the refresh
 * event and draws both the list and the experience-ball button. The shared nStage field holds the
 * chosen tab: 1 when the "True" marker under m_HighObj is on, 2 when the one under m_LowObj is on.
 * GetFindList is the common filter that the balance check, the list and the batch request each
 * recompute from mission data.
 */
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

public class FindRewardPanel : ComponentBase
{
    private UIGrid m_FindGrid;
    private UIScrollView m_FindScrollView;
    private GameObject m_NoActivitySprite;
    private GameObject m_ActivitySprite;
    private GameObject m_FindRewardTag;

    private GameObject m_HighObj;
    private GameObject m_LowObj;
    private GameObject m_LowLevelObj;
    private GameObject m_HighLevelObj;

    /// <summary>
    /// Selected tab, 1 or 2. UpdateFindReward and the two tab handlers set it; it is read when rows
    /// are built and when the batch request is priced and sent.
    /// </summary>
    int nStage;
    /// <summary>
    /// Parent node for the row objects under m_FindGrid. It is created once in Awake and passed to
    /// NGUITools.HideChildren and GetChild.
    /// </summary>
    GameObject itemRoot01;

    FindExpBallPanel m_FindExpPanel;
    GameObject m_FindExpPanelObj;

    GameObject m_FindBtnRedPoint;
    GameObject m_FindWayRoot;
    UISprite m_Sp_AllBtnBg;
    UIButton m_Btn_AllBtn;
    /// <summary>
    /// Local x positions for m_FindWayRoot. UpdateFindExpBtn uses 226 below level 300 and 82 from
    /// level 300 on.
    /// </summary>
    int m_LowFindWayPosX = 226;
    int m_HeightFindWayPosX = 82;

    /// <summary>
    /// Binds fields by fixed index into the attribute lists, so the order of objects and buttons
    /// there must match these indices. Buttons 0 to 3 get the two tab handlers, the experience-ball
    /// handler and the recover-all handler.
    /// </summary>
    void InitAttr()
    {
        AttributeList AttrList = GetAttrList();

        m_FindGrid = AttrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_FindScrollView = AttrList.m_lstGameObj[1].GetComponent<UIScrollView>();
        m_NoActivitySprite = AttrList.m_lstGameObj[2];
        m_ActivitySprite = AttrList.m_lstGameObj[3];
        m_FindRewardTag = AttrList.m_lstGameObj[4];

        m_HighObj = AttrList.m_lstGameObj[5];
        m_LowObj = AttrList.m_lstGameObj[6];
        m_LowLevelObj = AttrList.m_lstGameObj[7];
        m_HighLevelObj = AttrList.m_lstGameObj[8];
        m_FindExpPanelObj = AttrList.m_lstGameObj[9];
        m_FindBtnRedPoint = AttrList.m_lstGameObj[10];
        m_FindWayRoot = AttrList.m_lstGameObj[11];

        AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickHighFind));
        AttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickLowFind));
        AttrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickFindExpBtn));
        m_Btn_AllBtn = AttrList.m_lstUIButton[3];
        m_Btn_AllBtn.onClick.Add(new EventDelegate(OnClickAllFindBtn));
        m_Sp_AllBtnBg = m_Btn_AllBtn.GetComponent<UISprite>();
    }

    public override void Awake()
    {
        InitAttr();

        // Creates the row root only when it is not yet set, before OnEnable draws rows into it.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        // OnEnable is called here so the panel registers for refresh events and draws its contents
        // as soon as it wakes.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataFindRewardInfo, UpdateFindRewardPanel);
        UpdateFindReward();
        UpdateFindExpBtn();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataFindRewardInfo, UpdateFindRewardPanel);
    }

    /// <summary>
    /// Unregisters the refresh listener through OnDisable so the event manager keeps no handler
    /// pointing at a destroyed panel.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Full refresh used on enable. It resets nStage to 1 and shows the empty sprite when nothing
    /// is recoverable. Otherwise it picks the starting tab from IsCheckBindMoney and rebuilds the
    /// list.
    /// </summary>
    void UpdateFindReward()
    {
        nStage = 1;
        if (!HasSomethingToFind())
        {
            m_NoActivitySprite.SetActive(true);
            m_ActivitySprite.SetActive(false);
            return;
        }

        bool bindmoney = IsCheckBindMoney();
        m_HighObj.transform.Find("True").gameObject.SetActive(!bindmoney);
        m_LowObj.transform.Find("True").gameObject.SetActive(bindmoney);

        m_NoActivitySprite.SetActive(false);
        m_ActivitySprite.SetActive(true);
        // Example: IsCheckBindMoney returning true gives nStage 2 with the m_LowObj marker on;
        // false keeps nStage 1 with the m_HighObj marker on.
        nStage = bindmoney ? 2 : 1;
        InitFindReward();
    }

    /// <summary>
    /// Returns true when a listed entry has something to recover, the balances of money types 21
    /// and 1 each fall short of its HighCost, and money type 2 covers its LowCost. The first such
    /// entry ends the scan. The two balances are compared separately, not summed.
    /// </summary>
    bool IsCheckBindMoney()
    {
        List<Tab_FindRewardClass> findlist = GetFindList();
        for (int i = 0; i < findlist.Count; i++)
        {
            Tab_FindRewardBase vdata = DataInstance<Tab_FindRewardBase>.Instance.GetDataById(findlist[i].BaseID);
            if (vdata != null)
            {
                // Mission data packs two numbers: value / 100 is a level and value % 100 is a
                // count, for both the MDId and the VipMDId slot. Example: 1203 gives level 12 and
                // count 3.
                int lowfindlevel = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vdata.MDId) / 100;
                int lowcount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vdata.MDId) % 100;
                int highfindlevel = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vdata.VipMDId) / 100;
                int highcount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vdata.VipMDId) % 100;

                if (lowfindlevel + highfindlevel != 0 && lowcount + highcount != 0
                    && GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(21) < vdata.HighCost
                    && GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(1) < vdata.HighCost
                    && GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(2) >= vdata.LowCost)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Builds a fresh list of the table rows the player qualifies for, in table order. A row must
    /// pass the change-job limit, where -1 means no limit. Row ID 101 also needs a non-empty star
    /// list. Then one of three level rules decides.
    /// </summary>
    List<Tab_FindRewardClass> GetFindList()
    {
        List<Tab_FindRewardClass> Sublist = new List<Tab_FindRewardClass>();
        List<Tab_FindRewardClass> list = DataInstance<Tab_FindRewardClass>.Instance.ListData;
        int changejoblimit = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.ChangeJobLevel;
        List<int> starlist = GameManager.gameManager.PlayerDataPool.m_combatPetData.m_StageTypeStarNum;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_FindRewardClass temp = list[i];
            if (temp != null)
            {
                if (temp.ChangeJobLimit == -1 || changejoblimit >= temp.ChangeJobLimit)
                {
                    if (temp.ID != 101 || (starlist != null && starlist.Count > 0))
                    {
                        // Neither level field is set, so the row's first activity decides by
                        // comparing its JoinLimit to the low four digits of
                        // EMD_FindOperationRewardInfo. A missing activity row drops the entry.
                        if (temp.MinLvl == -1 && temp.CSLvl == -1)
                        {
                            Tab_FindRewardBase vdata = DataInstance<Tab_FindRewardBase>.Instance.GetDataById(temp.BaseID);
                            Tab_ActivityBase t_act = DataInstance<Tab_ActivityBase>.Instance.GetDataById(vdata.ActicityBaseIDList[0]);
                            // Example: a mission value of 20085 gives 20085 % 10000 = 85, so an
                            // activity with JoinLimit 80 passes.
                            if (t_act != null && GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FindOperationRewardInfo) % 10000 >= t_act.JoinLimit)
                            {
                                Sublist.Add(temp);
                            }
                        }
                        else if (temp.MinLvl != -1)
                        {
                            // Inclusive range check on the same four-digit value; MaxLvl is read
                            // only in this branch.
                            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FindOperationRewardInfo) % 10000 >= temp.MinLvl && GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FindOperationRewardInfo) % 10000 <= temp.MaxLvl)
                            {
                                Sublist.Add(temp);
                            }
                        }
                        else if (temp.CSLvl != -1 && temp.CSLvl == GetTianDaoShengYuanMax())
                        {
                            // Reached only when MinLvl is -1. The row is kept when its CSLvl
                            // equals the value from GetTianDaoShengYuanMax.
                            Sublist.Add(temp);
                        }
                    }
                }
            }
        }
        return Sublist;
    }

    /// <summary>
    /// Returns the largest ID - 1 among rows of that table whose MFID_A or MFID_S mission flag is
    /// set, or 0 when none is set. Example: flags set on rows with ID 3 and ID 6 give 5.
    /// </summary>
    int GetTianDaoShengYuanMax()
    {
        int result = 0;
        List<Tab_TianDaoShengYuan> list = DataInstance<Tab_TianDaoShengYuan>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_TianDaoShengYuan temp = list[i];
            bool flagVip = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)temp.MFID_A);
            int BaseID = temp.ID - 1;
            if (flagVip && result < BaseID)
            {
                result = BaseID;
            }

            bool flag = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)temp.MFID_S);
            if (flag && result < BaseID)
            {
                result = BaseID;
            }
        }
        return result;
    }

    /// <summary>
    /// Rebuilds the row list from GetFindList. Existing rows are hidden first. A row is then reused
    /// or created for each entry whose summed levels and summed counts are both non-zero, and it is
    /// initialised with the low count, the tab and the high count. The recover-all button is greyed
    /// and disabled when no entry qualifies.
    /// </summary>
    void InitFindReward()
    {
        List<Tab_FindRewardClass> findlist = GetFindList();
        NGUITools.HideChildren(m_FindGrid, itemRoot01);
        bool checkBtnEnable = false;
        for (int i = 0; i < findlist.Count; i++)
        {
            Tab_FindRewardBase vdata = DataInstance<Tab_FindRewardBase>.Instance.GetDataById(findlist[i].BaseID);
            if (vdata != null)
            {
                int lowfindlevel = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vdata.MDId) / 100;
                int lowcount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vdata.MDId) % 100;
                int highfindlevel = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vdata.VipMDId) / 100;
                int highcount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vdata.VipMDId) % 100;                
                if (lowfindlevel + highfindlevel != 0 && lowcount + highcount != 0)
                {
                    GameObject obj = NGUITools.GetChild(m_FindGrid.gameObject, itemRoot01, m_FindRewardTag);
                    CheckAndAddComp<FindReward>(obj).Init(findlist[i], lowcount, nStage, highcount);
                    // Row names follow the index in the filtered list, not the table ID.
                    obj.name = i.ToString();

                    // On tab 2, an entry with low count 0 and a non-zero high count is hidden; tab
                    // 1 shows every qualifying row. A hidden row still counts toward enabling the
                    // recover-all button.
                    if (nStage == 2)
                    {
                        if (lowcount == 0 && highcount != 0)
                        {
                            obj.SetActive(false);                            
                        }
                    }
                    else
                    {
                        obj.SetActive(true);
                    }

                    checkBtnEnable = true;
                }
            }
        }
        // Reposition runs once, after all rows have been set up and their visibility changed.
        m_FindGrid.Reposition();

        if (!checkBtnEnable)
        {
            m_Sp_AllBtnBg.color = Color.black;
            m_Btn_AllBtn.enabled = false;
        }
        else
        {
            m_Sp_AllBtnBg.color = Color.white;
            m_Btn_AllBtn.enabled = true;
        }
    }

    /// <summary>
    /// Switches to tab 1 only when its marker is off, so repeat clicks just play the sound without
    /// rebuilding the list.
    /// </summary>
    public void OnClickHighFind()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if (!m_HighObj.transform.Find("True").gameObject.activeSelf)
        {
            m_HighObj.transform.Find("True").gameObject.SetActive(true);
            m_LowObj.transform.Find("True").gameObject.SetActive(false);

            nStage = 1;
            InitFindReward();
        }
    }

    /// <summary>
    /// Mirror of OnClickHighFind for tab 2.
    /// </summary>
    public void OnClickLowFind()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        if (!m_LowObj.transform.Find("True").gameObject.activeSelf)
        {
            m_HighObj.transform.Find("True").gameObject.SetActive(false);
            m_LowObj.transform.Find("True").gameObject.SetActive(true);

            nStage = 2;
            InitFindReward();
        }
    }

    /// <summary>
    /// Mission data IDs 751–780 and 161–190 are scanned. Any non-zero value means something can
    /// be recovered; the experience ball alone can keep the panel active even when no activity
    /// data is set.
    /// </summary>
    bool HasSomethingToFind()
    {
        bool activity = false;
        for (int i = 751; i <= 780; i++)
        {
            if(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)i) != 0)
            {
                activity = true;
            }
        }

        for (int i = 161; i <= 190; i++)
        {
            if(GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)i) != 0)
            {
                activity = true;
            }
        }

        // The experience-ball check runs only when no mission slot in either range is non-zero.
        return activity || GameManager.gameManager.PlayerDataPool.FindExpBallData.CheckFindExpBall(false);
    }

    void UpdateFindRewardPanel()
    {
        // Like UpdateFindReward, this refresh asks HasSomethingToFind; unlike it, it leaves nStage
        // and the tab toggles unchanged.
        if (!HasSomethingToFind())
        {
            m_NoActivitySprite.SetActive(true);
            m_ActivitySprite.SetActive(false);
            return;
        }

        m_NoActivitySprite.SetActive(false);
        m_ActivitySprite.SetActive(true);
        InitFindReward();
    }

    /// <summary>
    /// From level 300 on, shows the high-level object, refreshes the red point and places the root
    /// at x 82. Below 300, shows the low-level object at x 226. SetActive is called only when the
    /// state actually changes.
    /// </summary>
    void UpdateFindExpBtn()
    {
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 300)
        {
            if (m_LowLevelObj.activeSelf)
                m_LowLevelObj.SetActive(false);
            if (!m_HighLevelObj.activeSelf)
                m_HighLevelObj.SetActive(true);

            // The red point follows CheckFindExpBall(true) and is refreshed only on this branch;
            // below level 300 it is left as it was.
            m_FindBtnRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.FindExpBallData.CheckFindExpBall(true));

            m_FindWayRoot.transform.localPosition = new Vector3(m_HeightFindWayPosX, 0);
        }
        else
        {
            if (!m_LowLevelObj.activeSelf)
                m_LowLevelObj.SetActive(true);
            if (m_HighLevelObj.activeSelf)
                m_HighLevelObj.SetActive(false);

            m_FindWayRoot.transform.localPosition = new Vector3(m_LowFindWayPosX, 0);
        }
    }

    /// <summary>
    /// Clears the first-login flag once and fires the two events so other indicators refresh, then
    /// hides this button's red point. The experience-ball panel opens only when
    /// CheckFindExpBall(false) reports data.
    /// </summary>
    void OnClickFindExpBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        FindExpBallData findExpData = GameManager.gameManager.PlayerDataPool.FindExpBallData;

        bool bFindData = findExpData.CheckFindExpBall(false);

        if (findExpData.bFirstLogin)
        {
            findExpData.bFirstLogin = false;
            CEventManager.Instance.FireEvent(EEventType.Event_FindRedPoint);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu);
        }

        if (m_FindBtnRedPoint.activeSelf)
        {
            m_FindBtnRedPoint.SetActive(false);
        }

        if (!bFindData)
        {
            // 提示无经验找回
            MessageTipManager.ShowTips(2011);
            return;
        }
        UIAnimationUtil.AddPopUIAnimation(2, m_FindExpPanelObj, false);
        // The FindExpBallPanel component is added on the first open; later opens reactivate its
        // root instead.
        if (m_FindExpPanel == null)
            m_FindExpPanel = CheckAndAddComp<FindExpBallPanel>(m_FindExpPanelObj);
        else
            m_FindExpPanel.SetRootObjActive(true);
    }

    /// <summary>
    /// Sums counts and cost over the same filtered entries as InitFindReward and checks the balance
    /// for the current tab. It then asks for confirmation before sending one request for all
    /// entries. Each unit's FindCount is the low count plus the high count, including entries
    /// hidden on tab 2.
    /// </summary>
    void OnClickAllFindBtn()
    {
        List<Tab_FindRewardClass> findlist = GetFindList();
        List<FindRewardUnit> vUnitLlist = new List<FindRewardUnit>();
        int Count = 0;
        for (int i = 0; i < findlist.Count; i++)
        {
            Tab_FindRewardBase vdata = DataInstance<Tab_FindRewardBase>.Instance.GetDataById(findlist[i].BaseID);
            if (vdata != null)
            {
                int lowfindlevel = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vdata.MDId) / 100;
                int lowcount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vdata.MDId) % 100;
                int highfindlevel = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vdata.VipMDId) / 100;
                int highcount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vdata.VipMDId) % 100;

                if (lowfindlevel + highfindlevel != 0 && lowcount + highcount != 0)
                {
                    int temp = lowcount + highcount;
                    FindRewardUnit vUnit = new FindRewardUnit();
                    vUnit.TabId = findlist[i].ID;
                    vUnit.FindCount = temp;
                    vUnitLlist.Add(vUnit);

                    // Tab 2 prices every unit at LowCost. Example: LowCost 5 with counts 2 + 1
                    // adds 5 * 3 = 15.
                    if (nStage != 1)
                    {
                        Count += (vdata.LowCost * temp);
                    }
                    else
                    {
                        // On tab 1, an entry with only a high count adds HighCost plus the first
                        // CountMaxList value of the mop-up row, reached through activity, copy
                        // scene and BuyCostID. A missing row anywhere in that chain adds nothing.
                        // Example: HighCost 20, CountMaxList[0] 10 and count 3 add 90.
                        if (lowcount == 0 && highcount != 0)
                        {
                            Tab_ActivityBase t_act = DataInstance<Tab_ActivityBase>.Instance.GetDataById(vdata.ActicityBaseIDList[0]);
                            if (t_act != null)
                            {
                                //获得扫荡券
                                Tab_CopySceneLimit t_cal = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(t_act.CopySceneID);
                                if (t_cal != null)
                                {
                                    Tab_MopUpBase t_mp = DataInstance<Tab_MopUpBase>.Instance.GetDataById(t_cal.BuyCostID);
                                    if (t_mp != null)
                                    {
                                        Count += ((vdata.HighCost + t_mp.CountMaxList[0]) * temp);
                                    }
                                }                                
                            }                            
                        }
                        else
                        {
                            Count += (vdata.HighCost * temp);
                        }
                    }                    
                }
            }
        }

        int TipId = 0;
        PlayerData.MONEY GetMoney = GameManager.gameManager.PlayerDataPool.Money;
        // Tab 1 compares the sum of money types 21 and 1 with the total; tab 2 uses money type 2
        // alone. A shortfall shows a tip and sends nothing.
        if (nStage == 1)
        {
            if (GetMoney.GetMoneyByType(21) + GetMoney.GetMoneyByType(1) < Count)
            {
                MessageTipManager.ShowTips(36021);
                return;
            }
            TipId = 36027;
        }
        else
        {
            if (GetMoney.GetMoneyByType(2) < Count)
            {
                MessageTipManager.ShowTips(36022);
                return;
            }
            TipId = 36028;
        }
        // The request is built only when OK is pressed. It carries nStage as the find type and
        // every collected unit.
        MessageBoxLogic.OnOKClickParam param = delegate(object o)
        {
            CG_FindRewardList msg = new CG_FindRewardList();
            msg.FindType = nStage;
            msg.FindList.AddRange(vUnitLlist);
            NetworkSystem.Instance.SendMessage(msg);
        };

        // The confirmation text is client string TipId formatted with the total cost Count.
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(TipId, Count), null, param, null, null, null, NGUIText.Alignment.Left, -1, -1, StrDictionary.GetClientDictionaryString(1990001), StrDictionary.GetClientDictionaryString(1990002));
    }
}
