/*
 * Holds one reward row of seven integer columns parsed from a tab-separated line. Load parses them
 * all, or under DataProvider.IsDelayLoad keeps the line and reads only the ID. Getters other than
 * ID then call Init once to parse columns 1 to 6.
 */
using System;

namespace Garrevex
{
    public class Tab_ActivityAncientSealProessReward : IDataUnit
    {
        #region 对应表格属性

        private int m_ID;
        public int ID
        {
            // No Init check, since Load sets the ID in both modes.
            get { return m_ID; }
            set { m_ID = value; }
        }

        private int m_ScoreLimit;
        public int ScoreLimit
        { 
            get{ if (mIsInit == false){ Init(); } return m_ScoreLimit; }
            set { m_ScoreLimit = value; }
        }

        private int m_Level;
        public int Level
        { 
            get{ if (mIsInit == false){ Init(); } return m_Level; }
            set { m_Level = value; }
        }

        private int m_DicId;
        public int DicId
        { 
            get{ if (mIsInit == false){ Init(); } return m_DicId; }
            set { m_DicId = value; }
        }

        private int m_BonusIndex;
        public int BonusIndex
        { 
            get{ if (mIsInit == false){ Init(); } return m_BonusIndex; }
            set { m_BonusIndex = value; }
        }

        private int m_ShowLimit;
        public int ShowLimit
        { 
            get{ if (mIsInit == false){ Init(); } return m_ShowLimit; }
            set { m_ShowLimit = value; }
        }

        private int m_Param;
        public int Param
        { 
            get{ if (mIsInit == false){ Init(); } return m_Param; }
            set { m_Param = value; }
        }
        #endregion

        /// <summary>
        /// Getters other than ID run Init while this is false.
        /// </summary>
        private bool mIsInit;

        private string dataRow = string.Empty;

        /// <summary>
        /// An eager parse needs at least seven columns (0 to 6); fewer throw
        /// IndexOutOfRangeException, and any non-integer column makes int.Parse throw.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is the text before the first tab, so "3\t..." gives 3; with no tab,
                // Substring throws ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] fields = dataRow.Split('\t');
            m_ID = int.Parse(fields[0]);
            m_ScoreLimit = int.Parse(fields[1]);
            m_Level = int.Parse(fields[2]);
            m_DicId = int.Parse(fields[3]);
            m_BonusIndex = int.Parse(fields[4]);
            m_ShowLimit = int.Parse(fields[5]);
            m_Param = int.Parse(fields[6]);
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            // If Load never ran, dataRow is empty and fields[1] throws IndexOutOfRangeException.
            string[] fields = dataRow.Split('\t');
            m_ScoreLimit = int.Parse(fields[1]);
            m_Level = int.Parse(fields[2]);
            m_DicId = int.Parse(fields[3]);
            m_BonusIndex = int.Parse(fields[4]);
            m_ShowLimit = int.Parse(fields[5]);
            m_Param = int.Parse(fields[6]);
            mIsInit = true;
            // Drops the stored line after parsing.
            dataRow = string.Empty;
        }
    }
}
