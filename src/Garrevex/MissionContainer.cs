/*
 * Holds the player's mission state as received in a WELTATROMission: a dictionary of MissionUnit
 * objects by id, with a list that keeps their insertion order, plus byte arrays of per-mission
 * data, flags, commit flags and achievement flags. The unit methods keep MissionDict and
 * MissionKeyLst in step, and the selection helpers walk the list order. Mission data is read and
 * written as big-endian 32-bit slots and flags go through BitOperator. Commit state is read from
 * its byte array once per id; after that it is served and updated only through a dictionary cache.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
    public class MissionContainer
    {
        /// <summary>
        /// Must hold a key for every id in MissionKeyLst, because ClearSelect and GetSelectUnit
        /// index the dictionary by list entries, and the indexer throws for a missing key.
        /// </summary>
        public Dictionary<int, MissionUnit> MissionDict = new Dictionary<int, MissionUnit>();
        public List<int> MissionKeyLst = new List<int>();

        private byte[] m_MissionCommitFlag;

        //任务数据（完成轮数等）
        private byte[] m_MissionData;

        //任务标记（完成活跃度等）
        private byte[] m_MissionFlag;

        private byte[] m_AchievementFlag;

        /// <summary>
        /// Cache in front of m_MissionCommitFlag. It is filled on first read and written by
        /// SetMissionCommit, which never touches the byte array.
        /// </summary>
        private Dictionary<int, bool> MissionCommitFlag = new Dictionary<int, bool>();

        /// <summary>
        /// Leaves all byte arrays null, so data reads return -1 and data writes do nothing.
        /// </summary>
        public MissionContainer()
        {
        }

        /// <summary>
        /// Takes the data and flag arrays from the message and builds units from its MissionUnits.
        /// </summary>
        public MissionContainer(WELTATROMission weltatroMission)
        {
            m_MissionCommitFlag = weltatroMission.MissionCommitFlag;
            m_MissionData = weltatroMission.MissionData;
            m_MissionFlag = weltatroMission.MissionFlag;
            m_AchievementFlag = weltatroMission.AchievementFlag;
            InitMissionDict(weltatroMission.MissionUnits);
        }

        private void InitMissionDict(List<WELTATROMissionUnit> missionUnits)
        {
            for (var i = 0; i < missionUnits.Count; i++)
            {
                var weltatroUnit = missionUnits[i];
                // Units with MissionId -1 are skipped. A repeated id replaces the earlier unit but
                // keeps its first position in MissionKeyLst.
                if (weltatroUnit.MissionId != -1)
                {
                    if (!MissionDict.ContainsKey(weltatroUnit.MissionId)) MissionKeyLst.Add(weltatroUnit.MissionId);

                    MissionDict[weltatroUnit.MissionId] = new MissionUnit(weltatroUnit);
                }
            }
        }

        public void ClearSelect()
        {
            for (var i = 0; i < MissionKeyLst.Count; i++)
            {
                var id = MissionKeyLst[i];
                var unit = MissionDict[id];
                if (unit != null) unit.Select = false;
            }
        }

        /// <summary>
        /// Returns the first selected unit in MissionKeyLst order, or null when no unit is
        /// selected.
        /// </summary>
        public MissionUnit GetSelectUnit()
        {
            MissionUnit ret = null;
            for (var i = 0; i < MissionKeyLst.Count; i++)
            {
                var id = MissionKeyLst[i];
                var unit = MissionDict[id];
                if (unit != null && unit.Select)
                {
                    ret = unit;
                    break;
                }
            }

            return ret;
        }

        public void AddMissionUnit(int missionId)
        {
            // A new unit always replaces any existing one. The key list gains the id only the
            // first time, so the id keeps its original position.
            if (!MissionDict.ContainsKey(missionId)) MissionKeyLst.Add(missionId);
            MissionDict[missionId] = new MissionUnit(missionId);
        }

        public void AddMissionUnit(WELTATROMissionUnit vMissionUnit)
        {
            if (!MissionDict.ContainsKey(vMissionUnit.MissionId))
            {
                MissionDict.Add(vMissionUnit.MissionId, new MissionUnit(vMissionUnit));
                MissionKeyLst.Add(vMissionUnit.MissionId);
            }
            else
            {
                MissionDict[vMissionUnit.MissionId] = new MissionUnit(vMissionUnit);
                if (!MissionDict.ContainsKey(vMissionUnit.MissionId)) MissionKeyLst.Add(vMissionUnit.MissionId);
            }

            // Unlike the int overload, this one marks the stored unit dirty after insertion.
            if (MissionDict.ContainsKey(vMissionUnit.MissionId)) MissionDict[vMissionUnit.MissionId].SetDirty();
        }

        public void DelMissionUnit(int missionId)
        {
            MissionDict.Remove(missionId);
            // Removes the id from both collections; a missing id is ignored by both.
            MissionKeyLst.Remove(missionId);
        }

        public void SetMissionParam(int nMissionId, int nParamIndex, int nParamValue)
        {
            // Unknown ids and out-of-range indexes are ignored; the unit is marked dirty before
            // the write.
            if (MissionDict.TryGetValue(nMissionId, out var missionUnit) && missionUnit != null)
                if (nParamIndex >= 0 && nParamIndex < missionUnit.Param.Count)
                {
                    missionUnit.SetDirty();
                    missionUnit.Param[nParamIndex] = nParamValue;
                }
        }

        public int GetMissionParam(int nMissionId, int nParamIdx)
        {
            // Returns 0 for an unknown id, a null Param or an out-of-range index, which cannot be
            // told apart from a stored 0.
            if (nParamIdx >= 0 && MissionDict.TryGetValue(nMissionId, out var missionUnit) &&
                missionUnit.Param != null && nParamIdx < missionUnit.Param.Count)
                return missionUnit.Param[nParamIdx];
            return 0; // 默认对象.
        }

        public void SetMissionState(int missionId, int state)
        {
            if (MissionDict.TryGetValue(missionId, out var missioninfo))
            {
                // The int is cast without validation, so any value is stored.
                missioninfo.State = (EMission_State) state;
                missioninfo.SetDirty();
            }
        }

        public EMission_State GetMissionState(int missionId)
        {
            MissionUnit missionInfo = null;
            MissionDict.TryGetValue(missionId, out missionInfo);

            // A missing or null unit reads as Mission_Invalid.
            if (missionInfo != null) return missionInfo.State;
            return EMission_State.Mission_Invalid;
        }

        public int GetMissionDataById(EMissionDataId eMDId)
        {
            // Each id owns 4 bytes at offset id*4, most significant byte first: bytes 00 00 01 02
            // give 258. A null array or an id outside 0 to 4095 returns -1, which looks the same
            // as a stored -1.
            var nMissionData = -1;
            if (m_MissionData != null)
                if ((int) eMDId > -1 && (int) eMDId < 4096)
                {
                    nMissionData = 0;
                    nMissionData += m_MissionData[(int) eMDId * 4] << 24;
                    nMissionData += m_MissionData[(int) eMDId * 4 + 1] << 16;
                    nMissionData += m_MissionData[(int) eMDId * 4 + 2] << 8;
                    nMissionData += m_MissionData[(int) eMDId * 4 + 3];
                }

            return nMissionData;
        }

        public void SetMissionDataById(EMissionDataId eMDId, int nData)
        {
            // The change event fires whenever the array exists, even when the id is out of range
            // and nothing was written.
            if (m_MissionData != null)
            {
                if ((int) eMDId > -1 && (int) eMDId < 4096)
                {
                    // Writes the inverse layout, so 258 becomes 00 00 01 02.
                    m_MissionData[(int) eMDId * 4] = (byte) ((nData >> 24) & 0xFF);
                    m_MissionData[(int) eMDId * 4 + 1] = (byte) ((nData >> 16) & 0xFF);
                    m_MissionData[(int) eMDId * 4 + 2] = (byte) ((nData >> 8) & 0xFF);
                    m_MissionData[(int) eMDId * 4 + 3] = (byte) (nData & 0xFF);
                }

                // 通知UI刷新
                CEventManager.Instance.FireEvent(EEventType.Event_MissionChange, null);
            }
        }

        public bool GetMissionFlagById(EMissionFlagId eMFId)
        {
            var bFlag = false;
            // Ids outside 0 to 4095 read as false.
            if ((int) eMFId > -1 && (int) eMFId < 4096)
                bFlag = BitOperator.GetBitFlag(m_MissionFlag, (int) eMFId);
            return bFlag;
        }

        public void SetMissionFlagById(EMissionFlagId eMFId, bool bFlag)
        {
            // Ids outside 0 to 4095 are ignored.
            if ((int) eMFId > -1 && (int) eMFId < 4096)
                BitOperator.SetBitFlag(m_MissionFlag, (int) eMFId, bFlag);
        }

        /// <summary>The same lookups for callers that hold the id as an int.</summary>
        public int GetMissionDataById(int nMDId)
        {
            return GetMissionDataById((EMissionDataId) nMDId);
        }

        public bool GetMissionFlagById(int nMFId)
        {
            return GetMissionFlagById((EMissionFlagId) nMFId);
        }

        public void SetMissionFlagById(int nMFId, bool bFlag)
        {
            SetMissionFlagById((EMissionFlagId) nMFId, bFlag);
        }

        public bool IsMissionCommit(int nMissionId)
        {
            var bFlag = false;
            // Once an entry is present, the dictionary answer wins, so a SetMissionCommit value or
            // an earlier read overrides the byte array. Ids outside 0 to 4095 with no entry return
            // false and are not cached.
            if (MissionCommitFlag.ContainsKey(nMissionId))
            {
                bFlag = MissionCommitFlag[nMissionId];
            }
            else
            {
                if (nMissionId > -1 && nMissionId < 4096)
                {
                    bFlag = BitOperator.GetBitFlag(m_MissionCommitFlag, nMissionId);
                    MissionCommitFlag.Add(nMissionId, bFlag);
                }
            }
            
            return bFlag;
        }

        public void SetMissionCommit(int nMissionId, bool commited)
        {
            // Updates only the cache; the next IsMissionCommit for this id returns this value.
            if (MissionCommitFlag.ContainsKey(nMissionId))
            {
                MissionCommitFlag[nMissionId] = commited;
            }
            else
            {
                MissionCommitFlag.Add(nMissionId, commited);
            }
        }

        public bool IsMissionFull()
        {
            // Counts as full at 40 units or more.
            return MissionDict.Count >= 40;
        }
    }
}
