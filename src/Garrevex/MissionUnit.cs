/*
 * Keeps one mission's record for the client: its id, state, flag, parameter list and branch chain.
 * One of three constructors fills it, from a WELTATROMissionUnit, a bare id or a branch chain.
 * SetDirty stamps the current server time, and GetTime returns that time until the next SetDirty.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class MissionUnit
    {
        public int MissionId = -1;
        public EMission_State State;
        private int m_nFlag;
        public List<int> Param;
        public List<int> m_BranchList = new List<int>();
        private long m_lTime;
        public int CommonTipStrId = -1;

        public int Flag
        {
            get
            {
                return m_nFlag;
            }
            set
            {
                m_nFlag = value;
            }
        }

        public List<int> BranchList
        {
            get { return m_BranchList; }
        }

        public MissionUnit(WELTATROMissionUnit weltatroUnit)
        {
            MissionId = weltatroUnit.MissionId;
            // The cast does not check the number, so a value with no matching EMission_State
            // member is kept as it is.
            State = (EMission_State)weltatroUnit.State;
            m_nFlag = weltatroUnit.Flag;
            // Param holds the same list instance as weltatroUnit, so changes through either object show
            // in both.
            Param = weltatroUnit.Param;
            Select = false;
        }
        public bool Select;

        public MissionUnit(int missionId)
        {
            MissionId = missionId;
        }

        public MissionUnit(List<int> branchList)
        {
            // The last entry of the chain becomes the mission id, so [3, 8, 15] gives 15, and an
            // empty list throws ArgumentOutOfRangeException.
            MissionId = branchList[branchList.Count - 1];
            m_BranchList.AddRange(branchList);
        }

        public void SetDirty()
        {
            m_lTime = ServerTimeHelper.CurServerTime;
        }

        public long GetTime()
        {
            return m_lTime;
        }
    }
}
