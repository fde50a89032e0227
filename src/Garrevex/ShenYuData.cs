/*
 * Holds the client-side ShenYu state: the player's points, last week's points and result, per-camp
 * points, claimed reward ids, per-flag data, camp, match time and level. The red-point checks
 * combine this state with the Tab_ShenYuFengHaoBase table, mission data and the
 * XingYuRacingManager. GetShenYuFengHaoId maps a point total to a title row id, and both the
 * salary red point and ShenYuMainPanel use it. The constructor allocates the lists before CleanUp
 * clears them. CleanUp leaves the camp point fields, the level and vCampList untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Games.GlobeDefine;
using Games.LogicObj;
namespace Garrevex
{
    public class ShenYuData
    {
        private int m_ShenYuPoint;
        private int m_LastWeekPoint;
        /// <summary>
        /// ShenYuMainPanel.UpdateSalaryInfo picks the win, second or lose item lists from this
        /// value; any other value yields no salary items and an empty result text.
        /// </summary>
        private int m_LastWeekResult;//1是胜利，2是失败，3是全负
        private int m_RedPoint;
        private int m_BluePoint;
        private int m_YellowPoint;
        /// <summary>
        /// CheckRewardIsDone compares these entries against Tab_ShenYuFengHaoBase.SceneID, so a
        /// listed id counts as already claimed.
        /// </summary>
        private List<int> m_lstShenYuReward;
        /// <summary>
        /// Public and not reset by CleanUp; ShenYuMainPanel.SortFenJieItem reorders this list in
        /// place, so its order changes after each panel refresh.
        /// </summary>
        public List<CampData> vCampList = new List<CampData>();
        /// <summary>
        /// Replaced as a whole by AddFlagData or slot by slot by AddFlagUnitData.
        /// </summary>
        private List<WELTATROShenYuFlagData> m_lstFlagData;
        private int m_Camp;
        private int m_ShenYuMatchTime;
        /// <summary>
        /// -1 means no flag target; CleanUp restores this value.
        /// </summary>
        private int m_GotoShenYuFlagIndex = -1;

        private int m_ShenYuLevel;

        /// <summary>
        /// Set to true by ShenYuMainPanel right after it sends the salary claim request.
        /// </summary>
        public bool bGetSalary;

        public int ShenYuPoint
        {
            get
            {
                return m_ShenYuPoint;
            }
            set
            {
                m_ShenYuPoint = value;
            }
        }

        public int LastWeekPoint
        {
            get
            {
                return m_LastWeekPoint;
            }
            set
            {
                m_LastWeekPoint = value;
            }
        }

        public int LastWeekResult
        {
            get
            {
                return m_LastWeekResult;
            }
            set
            {
                m_LastWeekResult = value;
            }
        }

        public int RedPoint
        {
            get
            {
                return m_RedPoint;
            }
            set
            {
                m_RedPoint = value;
            }
        }

        public int BluePoint
        {
            get
            {
                return m_BluePoint;
            }
            set
            {
                m_BluePoint = value;
            }
        }

        public int YellowPoint
        {
            get
            {
                return m_YellowPoint;
            }
            set
            {
                m_YellowPoint = value;
            }
        }

        public List<int> ShenYuRewardList
        {
            get
            {
                return m_lstShenYuReward;
            }
        }
        /// <summary>
        /// 神域匹配时间
        /// </summary>
        public int ShenYuMatchTime
        {
            get { return m_ShenYuMatchTime; }
            set { m_ShenYuMatchTime = value; }
        }

        /// <summary>
        /// 神域前往战场旗帜的索引
        /// </summary>
        public int GotoShenYuFlagIndex
        {
            get { return m_GotoShenYuFlagIndex; }
            set { m_GotoShenYuFlagIndex = value; }
        }

        /// <summary>
        /// 神域国家信息
        /// </summary>
        public int Camp
        {
            get { return m_Camp; }
            set { m_Camp = value; }
        }

        /// <summary>
        /// 每一个旗帜的数据
        /// </summary>
        public List<WELTATROShenYuFlagData> FlagData
        {
            get { return m_lstFlagData; }
        }

        /// <summary>
        /// 等级
        /// </summary>
        public int ShenYuLevel
        {
            get { return m_ShenYuLevel; }
            set { m_ShenYuLevel = value; }
        }

        /// <summary>
        /// The last rank reply (GC_GetShenYuRankData) for the camp and rank class it echoes; null
        /// until one arrives.
        /// </summary>
        public GC_GetShenYuRankData RankData { get; set; }

        /// <summary>
        /// The lists must exist before CleanUp runs, because CleanUp calls Clear on both of them.
        /// </summary>
        public ShenYuData()
        {
            m_lstFlagData = new List<WELTATROShenYuFlagData>();
            m_lstShenYuReward = new List<int>();
            CleanUp();
        }

        private void CleanUp()
        {
            m_lstFlagData.Clear();
            m_lstShenYuReward.Clear();
            m_GotoShenYuFlagIndex = -1;
            m_ShenYuPoint = 0;
            m_LastWeekPoint = 0;
            m_LastWeekResult = 0;
            m_Camp = 0;
            m_ShenYuMatchTime = 0;
        }

        public void AddShenYuReward(int nId)
        {
            m_lstShenYuReward.Add(nId);
        }

        /// <summary>
        /// Clears first and then appends each entry, so the result matches vData's entries in
        /// order. An empty vData leaves no flags, and later Add or Remove calls on vData do not
        /// change this list.
        /// </summary>
        public void AddFlagData(List<WELTATROShenYuFlagData> vData)
        {
            m_lstFlagData.Clear();
            for (int i = 0; i < vData.Count; i++)
            {
                m_lstFlagData.Add(vData[i]);
            }
        }

        /// <summary>
        /// Only overwrites a slot that already exists; an index at or past Count is ignored. A
        /// negative index reaches the List indexer, which throws ArgumentOutOfRangeException.
        /// </summary>
        public void AddFlagUnitData(WELTATROShenYuFlagData vData, int nIndex)
        {
            if (nIndex < m_lstFlagData.Count)
            {
                m_lstFlagData[nIndex] = vData;
            }
        }

        #region
        /// <summary>
        /// 点击寻路到神域旗帜处
        /// </summary>
        /// <param name="nIndex"></param>
        public static void GotoShenYuFlagByIndex(int nIndex)
        {
            //寻路到神域旗帜
            Tab_ClientConfig vCfg_X = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3500 + nIndex * 2);
            // Each flag index owns two consecutive ClientConfig rows: X at 3500 + 2n, read above,
            // and Y at 3501 + 2n. For example, index 2 reads rows 3504 and 3505.
            Tab_ClientConfig vCfg_Y = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3501 + nIndex * 2);
            // If either coordinate row is missing, no path is built.
            if (vCfg_X == null || vCfg_Y == null)
            {
                return;
            }
            AutoSearchPoint vTarget = new AutoSearchPoint(GameManager.gameManager.RunningScene, vCfg_X.Param, vCfg_Y.Param, -1);
            // Passes AutoPathCaptureFlag as the callback and nIndex as its argument; that method
            // reads the argument back as param[0].
            GameManager.gameManager.AutoSearch.BuildPath(vTarget, true, true, 4.5f, AutoPathCaptureFlag, nIndex);
        }

        #endregion
        /// <summary>
        /// 是否显示神域待领取工资小红点
        /// </summary>
        /// <returns></returns>
        public bool CanShowSalaryRedPoint()
        {
            // This is the same comparison ShenYuMainPanel uses for bHasGot; when the two values
            // are equal, no salary red point is shown.
            int weekDay = TimeCheckHelp.GetShenYuRefreshTime();
            int curDay = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ShenYuFengLu);
            if (weekDay == curDay)
            {
                return false;
            }

            // The salary tier comes from last week's points, not current ones. A missing row or
            // tier id 1 means no salary to claim.
            int reardType = GetShenYuFengHaoId(LastWeekPoint);
            Tab_ShenYuFengHaoBase vData = DataInstance<Tab_ShenYuFengHaoBase>.Instance.GetDataById(reardType);
            if (vData == null || reardType == 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 神域领奖红点
        /// </summary>
        /// <returns></returns>
        public bool RewardRedPoint()
        {
            // Stops at the first table row that passes CheckRewardIsDone; an empty table gives
            // false.
            bool bShow = false;
            List<Tab_ShenYuFengHaoBase> lst = DataInstance<Tab_ShenYuFengHaoBase>.Instance.ListData;
            for (int i = 0; i < lst.Count; i++)
            {
                bShow = CheckRewardIsDone(lst[i]);
                if (bShow == true)
                {
                    break;
                }
            }
            return bShow;
        }

        /// <summary>
        /// 竞速系统领奖红点
        /// </summary>
        /// <returns></returns>
        public bool RacingRewardRedPoint()
        {
            // Short-circuits, so the star status list is only scanned when no ticket or task red
            // point is found.
            return RacingMenPiaoRewardRedPoint() || RacingStarInfoRewardRedPoint();
        }

        /// <summary>
        /// 竞速门票奖励红点
        /// </summary>
        /// <returns></returns>
        public bool RacingMenPiaoRewardRedPoint()
        {
            List<Tab_XingYuTicketBonus> lstXingYuTicketBonus = DataInstance<Tab_XingYuTicketBonus>.Instance.ListData;
            int dayGetMenPiaoNum = GameManager.gameManager.XingYuRacingManager.DayGetMenPiao();
            for (int i = 0; i < lstXingYuTicketBonus.Count; i++)
            {
                Tab_XingYuTicketBonus it = lstXingYuTicketBonus[i];
                // A bonus is claimable only when today's ticket count is strictly above its Limit.
                // With Limit 5, a count of 5 does not qualify and 6 does, unless that ID is
                // already claimed.
                if (dayGetMenPiaoNum > it.Limit && !GameManager.gameManager.XingYuRacingManager.IsGetMenPiaoRewardById(it.ID))
                {
                    return true;
                }
            }

            //星指任务红点
            bool bFlagRed = false;
            // Task types 1 to 3 are checked; the first type that has a red point returns true.
            for(int i=1;i<=3;i++)
            {
                bFlagRed = GameManager.gameManager.XingYuRacingManager.GetTaskRedPointByType(i);
                if(bFlagRed == true)
                {
                    return true;
                }
            }
            // Reached only when all three checks were false, so this returns false.
            return bFlagRed;
        }

        /// <summary>
        /// 竞速星探索奖励红点
        /// </summary>
        /// <returns></returns>
        public bool RacingStarInfoRewardRedPoint()
        {
            List<WELTATROStarCraftStarStatus> lstStarStatus = GameManager.gameManager.XingYuRacingManager.StarCraftUserReward.StarStatus;
            for (int i = 0; i < lstStarStatus.Count; i++)
            {
                if (lstStarStatus[i].StarIDRewardStatus == EStarCraftAwardState.ESCAState_Enable)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A row counts as a pending reward only when its SceneID is not 1, it is not in
        /// ShenYuRewardList, and the current ShenYuPoint reaches its Point. For example, Point 5000
        /// with 5200 points and an unlisted SceneID gives true.
        /// </summary>
        private bool CheckRewardIsDone(Tab_ShenYuFengHaoBase vData)
        {
            if (vData.SceneID == 1)
            {
                return false;
            }
            for (int i = 0; i < ShenYuRewardList.Count; i++)
            {
                if (vData.SceneID == ShenYuRewardList[i])
                {
                    return false;
                }
            }
            if (ShenYuPoint >= vData.Point)
            {
                return true;
            }
            return false;
        }

        public static void AutoPathCaptureFlag(params object[] param)
        {
            if (param == null)
            {
                return;
            }
            if (param.Length == 0)
            {
                return;
            }
            // Convert.ToInt32 throws if param[0] cannot be converted to an int.
            int index = Convert.ToInt32(param[0]);
            Obj_GroupPoint vPoint = null;
            List<Obj> vObjList = ObjManager.Instance.ObjPoolsValues;
            for (int i = 0; i < vObjList.Count; i++)
            {
                if (vObjList[i].ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_GROUPPOINT)
                {
                    //是集结点
                    Obj_GroupPoint vObjPoint = vObjList[i] as Obj_GroupPoint;
                    if (vObjPoint != null)
                    {
                        Tab_GroupPoint vGroupTab = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vObjPoint.GroupPointId);
                        // Only group points whose table Type is 12 are matched, and only against
                        // the first entry of ParamList.
                        if (vGroupTab != null && vGroupTab.Type == 12)
                        {
                            if (vGroupTab.ParamList[0] == index)
                            {
                                vPoint = vObjPoint;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取该分数段的神域封号
        /// </summary>
        /// <param name="nPoint"></param>
        /// <returns></returns>
        public int GetShenYuFengHaoId(int nPoint)
        {
            // Returns 0 for an empty table or for points below the first row. The loop stops at
            // the first row whose Point exceeds nPoint, so it gives the matching band only when
            // ListData is in ascending Point order. For example, rows with Points 0, 1000 and 5000
            // and ids 1, 2 and 3, with nPoint 2124, stop at 5000 and return 2.
            int nId = 0;
            List<Tab_ShenYuFengHaoBase> lstShenYuBase = DataInstance<Tab_ShenYuFengHaoBase>.Instance.ListData;
            for (int i = 0; i < lstShenYuBase.Count; i++)
            {
                Tab_ShenYuFengHaoBase vData = lstShenYuBase[i];
                if (nPoint < vData.Point)
                {
                    break;
                }
                nId = vData.GetId();
            }
            return nId;
        }
    }
}
