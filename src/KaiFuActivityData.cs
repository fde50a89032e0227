/*
 * Works out from server time and table data which stage each opening ranking tab is in and whether
 * it needs a red point. GetSortActivityTagStage sends the recharge and boss-kill ids to their own
 * end-time checks and every other id to GetCommonTagStage. IsLock and CheckTabRedPoint build on
 * those stages. The stage methods return only End, Opening or, for the common case, NoOpen. The
 * class has no fields and reads everything through GameManager.
 */
using Garrevex;
using System;
using System.Collections.Generic;
  
    public class KaiFuActivityData
    {
        public enum EKaiFuPaiHang_Stage
        {
            EType_NoOpen = 0,
            EType_Opening = 1,
            EType_CanOpen = 2,
            EType_dacheng = 3,
            EType_NodaCheng = 4,
            EType_Opened = 5,
            EType_End = 6,
        }
        public enum EKaiFuPaiHang_Type
        {
            EType_BossKill = 0,
            EType_Level = 1,
            EType_StarSoul = 2,
            EType_Diamonds = 3,
            EType_Combat = 4,
            EType_ShenShou = 5,
            EType_Mount = 6,
            EType_Wing = 7,
            EType_ShenWen = 8,
            EType_CombatPet = 9,
            EType_Combat2 = 10,
            EType_Recharge = 11,
            EType_Max = 12,
        }

        public KaiFuActivityData()
        {
        }

        /// <summary>
        /// The id is compared with EKaiFuPaiHang_Type values to choose the stage rule.
        /// </summary>
        public int GetSortActivityTagStage(int id)
       {
            int stage = 0;
            if (id == (int)EKaiFuPaiHang_Type.EType_Recharge)
            {
                stage = GetRechargeTagStage();
            }
            else if (id == (int)EKaiFuPaiHang_Type.EType_BossKill)
            {
                stage = GetBossKillTagStage();
            }
            else
            {
                stage = GetCommonTagStage(id);
            }
            return stage;
        }

         /// <summary>
         /// Days count from midnight of the server open date, and without a table row the window is
         /// the first day only. Example: OpenDay 2 and EndDays 5 give NoOpen before D+2 00:00,
         /// Opening until D+5 00:00 and End from then on.
         /// </summary>
         public int GetCommonTagStage(int value)
        {
            int nStage = -1;
            DateTime cur_time = ServerTimeHelper.GetCurDateTime();

            DateTime time_start = new DateTime(
                GameManager.gameManager.ServerCfg.ServerOpenDate.Year,
                GameManager.gameManager.ServerCfg.ServerOpenDate.Month,
                GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
            DateTime time_open = time_start;
            DateTime time_end = time_open.AddDays(1);
            var rData = Garrevex.DataInstance<Tab_KaiFuPaiHang>.Instance.GetDataById(value);
            if (null != rData)
            {
                time_open = time_start.AddDays(rData.OpenDay);
                time_end = time_start.AddDays(rData.EndDays);
            }
            // The end is checked first, so any time at or past time_end is End whatever OpenDay
            // holds.
            if (cur_time >= time_end)
            {
                nStage = (int)EKaiFuPaiHang_Stage.EType_End;
            }
            else if (cur_time >= time_open && cur_time < time_end)
            {
                nStage = (int)EKaiFuPaiHang_Stage.EType_Opening;
            }
            else
            {
                nStage = (int)EKaiFuPaiHang_Stage.EType_NoOpen;
            }
            return nStage;
        }

        public int GetRechargeTagStage()
        {
            DateTime cur_time = ServerTimeHelper.GetCurDateTime();
            // The stored gift time is multiplied by 10000 and a fixed tick count is added, and the
            // sum is read as DateTime ticks for the end moment.
            DateTime time_end = new DateTime(GameManager.gameManager.PlayerDataPool.RechargeGiftTime * 10000L + 6048000000000L);
            if (cur_time >= time_end)
            {
                return (int)EKaiFuPaiHang_Stage.EType_End;
            }
            return (int)EKaiFuPaiHang_Stage.EType_Opening;
        }

         /// <summary>
         /// Ends at midnight of the open date plus Param days from client config 8001. Without that
         /// row it ends at the open date's midnight, so any later time counts as End.
         /// </summary>
         public int GetBossKillTagStage()
        {
            DateTime cur_time = ServerTimeHelper.GetCurDateTime();
            DateTime time_end = new DateTime(
                GameManager.gameManager.ServerCfg.ServerOpenDate.Year,
                GameManager.gameManager.ServerCfg.ServerOpenDate.Month,
                GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
            Tab_ClientConfig cfg = DataInstance<Tab_ClientConfig>.Instance.GetDataById(8001);
            if (null != cfg)
            {
                time_end = time_end.AddDays(cfg.Param);
            }
            if (cur_time >= time_end)
            {
                return (int)EKaiFuPaiHang_Stage.EType_End;
            }
            return (int)EKaiFuPaiHang_Stage.EType_Opening;
        }

        /// <summary>
        /// True only while the current time is before the tab's OpenDay midnight and less than one
        /// whole day away from it. For example, 23 hours before gives Days 0 and true, and 30 hours
        /// gives Days 1 and false.
        /// </summary>
        public bool IsTomorrowDayOpen(int value)
        {
            DateTime cur_time = ServerTimeHelper.GetCurDateTime();
            DateTime time_start = new DateTime(
                GameManager.gameManager.ServerCfg.ServerOpenDate.Year,
                GameManager.gameManager.ServerCfg.ServerOpenDate.Month,
                GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
            DateTime time_end = time_start;
            var rData = Garrevex.DataInstance<Tab_KaiFuPaiHang>.Instance.GetDataById(value);
            if (null != rData)
            {
                time_end = time_start.AddDays(rData.OpenDay);
            }
            if (cur_time >= time_end)
            {
                return false;
            }
            else
            {
                TimeSpan timeSpan = time_end - cur_time;
                if (timeSpan.Days < 1)
                    return true;
            }
            return false;
        }

        public bool IsLock(int id)
        {
            // Locked only in the NoOpen stage; below, the recharge tab is also locked under level
            // 40 whatever its stage.
            bool bLock = GetSortActivityTagStage(id) == (int)EKaiFuPaiHang_Stage.EType_NoOpen ? true : false;
            if (id == (int)EKaiFuPaiHang_Type.EType_Recharge && !BRechargeGiftOpen())
            {
                bLock = true;
            }
            return bLock;
        }

        public bool BRechargeGiftOpen()
        {
            return GameManager.gameManager.PlayerDataPool.AttrData.Level >= 40;
        }

        /// <summary>
        /// Returns at the first tab id from 0 to EType_Max - 1 that wants a red point, calling
        /// through the PlayerDataPool instance.
        /// </summary>
        public bool CheckKaiFuPaiHangRedPoint()
        {
            bool bResult = false;
            for (int i = 0; i < (int)EKaiFuPaiHang_Type.EType_Max; ++i)
            {
                bResult = GameManager.gameManager.PlayerDataPool.KaiFuActivityData.CheckTabRedPoint(i);
                if (bResult)
                    return bResult;
            }
            return bResult;
        }

        public bool CheckTabRedPoint(int id)
        {
            bool bResult = false;
            if (id == (int)EKaiFuPaiHang_Type.EType_Recharge)
            {
                bResult = GameManager.gameManager.UpAndRedPointManager.CheckRechargeGiftRedPoint();
            }
            else if (id == (int)EKaiFuPaiHang_Type.EType_BossKill)
            {
                List<Tab_WorldBoss> vTab = Garrevex.DataInstance<Tab_WorldBoss>.Instance.ListData;
                for (int i = 0; i < vTab.Count; ++i)
                {
                    // A boss counts when its Class/100 is 1, it is marked for first-kill display,
                    // its kill flag is set and its reward data is 0 or less.
                    if (vTab[i].Class / 100 == 1 && vTab[i].IsFirstKillShow &&
                        GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)vTab[i].WorldBossKillMFid) &&
                        GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vTab[i].GetRewardMdId) <= 0)
                    {
                        bResult = true;
                        break;
                    }
                }
            }
            else
            {
                // Ranking tabs can show a red point only after their window has ended.
                if (GetCommonTagStage(id) != (int)EKaiFuPaiHang_Stage.EType_End)
                {
                    return false;
                }
                List<WELTATROKaiFuPaiHangRankData> rList = GameManager.gameManager.PlayerDataPool.GetKaiFuPaiHangRank();
                if (null == rList)
                    return false;
                Tab_KaiFuPaiHang tabData = Garrevex.DataInstance<Tab_KaiFuPaiHang>.Instance.GetDataById(id);
                if (null == tabData)
                    return false;
                WELTATRORankUnit tempRankInfo = null;
                for (int i = 0; i < tabData.TypeList.Count; ++i)
                {
                    var rData = Garrevex.DataInstance<Tab_KaiFuPaiHangType>.Instance.GetDataById(tabData.TypeList[i]);
                    if (null != rData)
                    {
                        // Row ids are grouped in hundreds: id 305 reads rList[2] and tests bit 3.
                        int nIndex = rData.ID / 100 - 1;
                        if (nIndex >= rList.Count)
                            continue;
                        // Groups whose bit is set in EMD_KaiFuPaiHang are skipped.
                        if (BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_KaiFuPaiHang), rData.ID / 100))
                            continue;
                        for (int j = 0; j < rList[nIndex].RankList.Count; ++j)
                        {
                            tempRankInfo = rList[nIndex].RankList[j];
                            if (null != tempRankInfo)
                            {
                                long nCurGoal = tempRankInfo.IntParam1;
                                // Groups 4, 5 and 10 compare LongParam1, and the others use
                                // IntParam1.
                                if (rData.ID / 100 == 5 || rData.ID / 100 == 4 || rData.ID / 100 == 10)
                                {
                                    nCurGoal = tempRankInfo.LongParam1;
                                }
                                // Only the main player's own rank entry counts, and only against
                                // the first goal in GoalList.
                                if (nCurGoal >= rData.GoalList[0] && tempRankInfo.Guid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
                                {
                                    bResult = true;
                                    return bResult;
                                }
                            }
                        }
                    }
                }
            }
            return bResult;
        }
    }
