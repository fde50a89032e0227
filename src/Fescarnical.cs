/*
 * Builds a festival carnival panel with two parts. The top part is a score readout, a progress bar
 * with a shader-driven effect, and one reward item per Tab_SYHFestivalCarnivalMission row. The
 * bottom part is a list of Tab_SYHFestivalCarnivalReward rows for the player's tier, ordered in
 * three groups. Awake binds widgets, builds both parts, registers refresh events that rebuild the
 * bottom list or update reward items, and starts an update timer. OnDestroy removes those event
 * handlers and the "FescarnicalEffect" effect group. Update refreshes the countdown to
 * FesCarnivalEndTime.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;

public class Fescarnical : ComponentBase
{
    private UIGrid m_RewardGuid;
    private GameObject m_RewardObj;

    private UIScrollView m_MissionList; //任务列表
    private UIGrid m_MissionItemGrid;
    private GameObject m_MissionItemObj;
    public UIProgressBar UIProgressBar;

    private GameObject itemRoot01;

    private UILabel m_Jifen;
    private UILabel m_TimeLable;
    private MeshRenderer m_JiFenMat;
    private GameObject m_JiFenEffect;
    /// <summary>
    /// Reused for every shader update so no new property block is created each time.
    /// </summary>
    MaterialPropertyBlock m_Prop = new MaterialPropertyBlock();
    /// <summary>
    /// Uses fixed positions in the AttributeList: game objects 0 to 6 and labels 0 and 1.
    /// itemRoot01 is created only once, even if this method runs again.
    /// </summary>
    void InitInspector()
    {
        AttributeList attrList = transform.GetComponent<AttributeList>();
        var gameobjList = attrList.m_lstGameObj;

        m_RewardGuid = gameobjList[0].GetComponent<UIGrid>();
        m_RewardObj = gameobjList[1];

        m_MissionList = gameobjList[2].GetComponent<UIScrollView>();
        m_MissionItemGrid = gameobjList[3].GetComponent<UIGrid>();
        m_MissionItemObj = gameobjList[4];
        UIProgressBar = gameobjList[5].GetComponent<UIProgressBar>();
        m_JiFenEffect = gameobjList[6];
        var labelList = attrList.m_lstLabel;
        m_Jifen = labelList[0];
        m_TimeLable = labelList[1];

        if(itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
    }

    public void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshCarnicalBottom, InitButtomInfo);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshCarnicalTop, UpdateShopInfo);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshCarnicalBottom, InitButtomInfo);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshCarnicalTop, UpdateShopInfo);
        EffectManager.Instance.RemoveByGroupName("FescarnicalEffect");
    }
    public override void Update()
    {
        CountDown();
    }

    private int nTime1 = -1;

    public void CountDown()
    {
        DateTime endTime = GameManager.gameManager.ServerCfg.FesCarnivalEndTime;
        DateTime curTime = ServerTimeHelper.GetCurDateTime();

        if (curTime < endTime)
        {
            TimeSpan timeSpan = endTime - curTime;
            // The label is rewritten only when the seconds component changes. The starting -1
            // forces the first write.
            if (nTime1 != timeSpan.Seconds)
            {
                nTime1 = timeSpan.Seconds;

                StringBuilder s = MyStrBuilder.Get();
                // Days and hours are shown for spans of a day or more, hours and minutes under a
                // day, and minutes alone under an hour.
                if (timeSpan.Days != 0)
                {
                    s.Append(timeSpan.Days);
                    s.Append(Utils.Day);
                    s.Append(timeSpan.Hours);
                    s.Append(Utils.Hour);
                }
                else if (timeSpan.Hours != 0)
                {
                    s.Append(timeSpan.Hours);
                    s.Append(Utils.Hour);
                    s.Append(timeSpan.Minutes);
                    s.Append(Utils.Minute);
                }
                else
                {
                    s.Append(timeSpan.Minutes);
                    s.Append(Utils.Minute);
                }
                string str = s.ToString();
                MyStrBuilder.Recycle(s);
                m_TimeLable.text = str;
            }
        }
        else
        {
            m_TimeLable.text = StrDictionary.GetClientDictionaryString(1671001); //已结束
        }
    }
    public override void Awake()
    {
        InitInspector();
        InitInfo();
        HandlerOnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public void UpdateShopInfo()
    {
        // Adds FescarnicalRewardItem to any child that lacks it, then refreshes each child already
        // in the reward grid. No children are created here.
        for (int i = 0; i < m_RewardGuid.GetChildList().Count; ++i)
        {
            this.CheckAndAddComp<FescarnicalRewardItem>(m_RewardGuid.GetChildList()[i].gameObject, true, null).UpdateShopInfo();
        }
    }
    public void InitTopRewardList()
    {
        List<Tab_SYHFestivalCarnivalMission> list = DataInstance<Tab_SYHFestivalCarnivalMission>.Instance.ListData;
        if (list.Count > 0)
        {
            // The last table row's ScoreLimit is used as the full-bar score, so rows must end with
            // the highest limit.
            Tab_SYHFestivalCarnivalMission maxScore = list[list.Count - 1];
            int playerInfoScore = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_FestivalCarnivalScore);
            StringBuilder res = MyStrBuilder.Get();
            res.Append(playerInfoScore);
            res.Append("/");
            res.Append(maxScore.ScoreLimit);
            
            var resStr = res.ToString();

            MyStrBuilder.Recycle(res);

            m_Jifen.text = resStr;
            // For example, a score of 30 with a limit of 120 gives 0.25. A limit of 0 with a score
            // of 0 gives NaN, which is turned into 0 just below so the effect is hidden.
            float value = (playerInfoScore * 1f) / maxScore.ScoreLimit;
            UIProgressBar.value = value;

            if (float.IsNaN(value))
            {
                value = 0;
            }

            if (value == 0)
            {
                m_JiFenEffect.SetActive(false);
            }
            else
            {
                m_JiFenEffect.SetActive(true);
                // The MeshRenderer is looked up by child name once and then cached in m_JiFenMat.
                if (m_JiFenMat == null)
                {
                    m_JiFenMat = m_JiFenEffect.transform.Find("WS_Plane_01 (1)").GetComponent<MeshRenderer>();
                }
                if (m_JiFenMat != null)
                {
                    m_JiFenMat.GetPropertyBlock(m_Prop);
                    m_Prop.SetFloat(ShaderProp.Value, value);
                    m_JiFenMat.SetPropertyBlock(m_Prop);
                }
            }

        }

        // Runs even for an empty table and creates a new grid child for every mission row each
        // time it is called.
        for (int i = 0; i < list.Count; i++)
        {

            GameObject item = NGUITools.AddChild(m_RewardGuid.gameObject, m_RewardObj, false);
            this.CheckAndAddComp<FescarnicalRewardItem>(item, true, null).InitInfo(list[i]);
            m_RewardGuid.Reposition();
        }
        m_RewardGuid.Reposition();
    }

    public void InitButtomInfo()
    {
        // Hides the current list items before rebuilding the list.
        NGUITools.HideChildren(m_MissionItemGrid, itemRoot01);

        Tab_SYHXianYuShengHuiBase xianY = DataInstance<Tab_SYHXianYuShengHuiBase>.Instance.GetDataById(16);

        if (xianY == null)
        {
            return;
        }
        // Stays -1 when no row qualifies, and then only rows whose WorldLimit is -1 match below.
        int worldLimit = -1;
        int playerLv = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)xianY.StartWordLevelMd);
        List<Tab_SYHFestivalCarnivalReward> CarnicalList = DataInstance<Tab_SYHFestivalCarnivalReward>.Instance.ListData;
        // Picks the last WorldLimit not above the mission value. This assumes rows are sorted by
        // ascending WorldLimit, because the loop stops at the first larger one. For example,
        // limits 0, 50 and 80 with a value of 60 select 50.
        for (int i = 0; i < CarnicalList.Count; i++)
        {
            if (CarnicalList[i].WorldLimit > playerLv)
            {
                break;
            }
            worldLimit = CarnicalList[i].WorldLimit;
        }

        List<Tab_SYHFestivalCarnivalReward> dic = DataInstance<Tab_SYHFestivalCarnivalReward>.Instance.ListData;

        // First pass lists rows whose count has reached CountLimit. The != -1 check keeps -1 rows
        // out of both this pass and the next, because -1 would otherwise pass the "less than"
        // test.
        for (int i = 0; i < dic.Count; i++)
        {
            if (dic[i].WorldLimit == worldLimit)
            {
                int AwardCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dic[i].MDId);
                if (AwardCount != -1)
                {
                    if (AwardCount >= dic[i].CountLimit)
                    {
                        GameObject go = NGUITools.GetChild(m_MissionItemGrid.gameObject, itemRoot01, m_MissionItemObj);
                        this.CheckAndAddComp<FescarnicalItem>(go, true, null).InitInfo(dic[i]);
                        m_MissionItemGrid.Reposition();
                    }
                }
            }
        }
        // Second pass lists rows still below CountLimit.
        for (int i = 0; i < dic.Count; i++)
        {
            if (dic[i].WorldLimit == worldLimit)
            {
                int AwardCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dic[i].MDId);
                if (AwardCount != -1)
                {
                    if (AwardCount < dic[i].CountLimit)
                    {
                        GameObject go = NGUITools.GetChild(m_MissionItemGrid.gameObject, itemRoot01, m_MissionItemObj);
                        this.CheckAndAddComp<FescarnicalItem>(go, true, null).InitInfo(dic[i]);
                        m_MissionItemGrid.Reposition();
                    }
                }
            }
        }
        // Last pass lists rows whose mission value is -1, so they always come at the end.
        for (int i = 0; i < dic.Count; i++)
        {
            if (dic[i].WorldLimit == worldLimit)
            {
                int AwardCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dic[i].MDId);
                if (AwardCount == -1)
                {
                    GameObject go = NGUITools.GetChild(m_MissionItemGrid.gameObject, itemRoot01, m_MissionItemObj);
                    this.CheckAndAddComp<FescarnicalItem>(go, true, null).InitInfo(dic[i]);
                    m_MissionItemGrid.Reposition();
                }
            }
        }

        // Repositions after all passes and resets the scroll view so the rebuilt list starts from
        // its top position.
        m_MissionItemGrid.Reposition();
        m_MissionList.ResetPosition();
    }

    public void InitInfo()
    {
        InitTopRewardList();
        InitButtomInfo();
    }
}
