/*
 * Parses one tab-separated row of 7 integer cells, with the ID in cell 0. Load parses all of them
 * at once, or, when DataProvider.IsDelayLoad is set, stores the row and parses only the ID; the
 * first read of any other getter then runs Init to fill cells 1 to 6.
 */
using System;
using UnityEngine;

namespace Garrevex
{
    #region Tab_MarryActivityMissionReward

    public class Tab_MarryActivityMissionReward : IDataUnit
    {
		private int m_ID;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
		
		private int m_ScoreLimit; 		 
		/// <summary>
		/// Like every lazy getter here, it runs Init on first read of a delayed row; setters do not
		/// set mIsInit.
		/// </summary>
		public int ScoreLimit
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_ScoreLimit;
            }
            set { m_ScoreLimit = value; }
		}
		
		private int m_Level; 		 
		public int Level
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_Level;
            }
            set { m_Level = value; }
		}
		
		private int m_DicId; 		 
		public int DicId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_DicId;
            }
            set { m_DicId = value; }
		}
		
		private int m_BonusIndex; 		 
		public int BonusIndex
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_BonusIndex;
            }
            set { m_BonusIndex = value; }
		}
		
		private int m_RewardType; 		 
		public int RewardType
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_RewardType;
            }
            set { m_RewardType = value; }
		}
		
		private int m_ActivityType; 		 
		public int ActivityType
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_ActivityType;
            }
            set { m_ActivityType = value; }
		}
		
        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            // The ID is the text before the first tab: "8\t500\t..." gives IndexOf 1 and ID 8. A
            // row without a tab throws in Substring.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
			
			// Needs at least 7 cells, each a valid int, or indexing or int.Parse throws.
			string[] cellList = dataRow.Split('\t');
			m_ID = int.Parse(cellList[0]);

			m_ScoreLimit = int.Parse(cellList[1]);

			m_Level = int.Parse(cellList[2]);

			m_DicId = int.Parse(cellList[3]);

			m_BonusIndex = int.Parse(cellList[4]);

			m_RewardType = int.Parse(cellList[5]);

			m_ActivityType = int.Parse(cellList[6]);

            // Needed so getters do not call Init, which would split the empty dataRow and fail.
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }
				
		private bool mIsInit;
        private void Init()
        {
            // Skips cell 0, already parsed by Load. The indices here match Load's.
            string[] a = dataRow.Split('\t');

			m_ScoreLimit = int.Parse(a[1]);

			m_Level = int.Parse(a[2]);

			m_DicId = int.Parse(a[3]);

			m_BonusIndex = int.Parse(a[4]);

			m_RewardType = int.Parse(a[5]);

			m_ActivityType = int.Parse(a[6]);
            
            mIsInit = true;
            // Clears the stored text once parsed; mIsInit keeps Init from running again.
            dataRow = string.Empty;
        }
    }
    
    /// <summary>
    /// Closes DataInstance over Tab_MarryActivityMissionReward and adds nothing.
    /// </summary>
    public class Tab_MarryActivityMissionRewardProvider : DataInstance<Tab_MarryActivityMissionReward> {}
    #endregion
}
