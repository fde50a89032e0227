/*
 * Turns one tab-separated row of 12 cells into a record of ints plus one string, Name from cell 5.
 * Load either parses every cell at once or, when DataProvider.IsDelayLoad is set, stores the row
 * and parses only the ID. In the delayed case, the first read of any other getter runs Init, which
 * parses cells 1 to 11 and sets mIsInit. The provider class closes DataInstance over this type.
 */
using System;
using UnityEngine;

namespace Garrevex
{
    #region Tab_MarryActivityMission

    public class Tab_MarryActivityMission : IDataUnit
    {
		private int m_ID;
        /// <summary>
        /// Not lazy, because Load sets m_ID in both modes.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
		
		private int m_Score; 		 
		public int Score
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_Score;
            }
            // Setters do not set mIsInit, so on a delayed row a value assigned before the first
            // get is overwritten when Init runs.
            set { m_Score = value; }
		}
		
		private int m_target; 		 
		public int target
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_target;
            }
            set { m_target = value; }
		}
		
		private int m_limitTimes; //每天完成上限数值 		 
		public int limitTimes
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_limitTimes;
            }
            set { m_limitTimes = value; }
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
		
		private string m_Name; 		 
		public string Name
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_Name;
            }
            set { m_Name = value; }
		}
		
		private int m_ShowItemId; //展示的itemid 		 
		public int ShowItemId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_ShowItemId;
            }
            set { m_ShowItemId = value; }
		}
		
		private int m_Type; 		 
		public int Type
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_Type;
            }
            set { m_Type = value; }
		}
		
		private int m_SortId; 		 
		public int SortId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_SortId;
            }
            set { m_SortId = value; }
		}
		
		private int m_UIID; 		 
		public int UIID
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_UIID;
            }
            set { m_UIID = value; }
		}
		
		private int m_ParmID; 		 
		public int ParmID
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_ParmID;
            }
            set { m_ParmID = value; }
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
		
        /// <summary>
        /// Non-empty only between a delayed Load and the first lazy get.
        /// </summary>
        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            // The ID is the text before the first tab: for "15\t300\t..." IndexOf returns 2 and
            // the ID is 15. With no tab, Substring(0, -1) throws ArgumentOutOfRangeException.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
			
			// At least 12 cells are needed. An empty or non-numeric cell in any int column makes
			// int.Parse throw FormatException.
			string[] cellList = dataRow.Split('\t');
			m_ID = int.Parse(cellList[0]);

			m_Score = int.Parse(cellList[1]);

			m_target = int.Parse(cellList[2]);

			m_limitTimes = int.Parse(cellList[3]);

			m_DicId = int.Parse(cellList[4]);

			m_Name = cellList[5];

			m_ShowItemId = int.Parse(cellList[6]);

			m_Type = int.Parse(cellList[7]);

			m_SortId = int.Parse(cellList[8]);

			m_UIID = int.Parse(cellList[9]);

			m_ParmID = int.Parse(cellList[10]);

			m_ActivityType = int.Parse(cellList[11]);

            // Without this flag, a getter would call Init on the empty dataRow and fail at a[1].
            mIsInit = true;
        }

        /// <summary>
        /// Same value as ID; it does not trigger Init.
        /// </summary>
        public int GetId()
        {
            return ID;
        }
				
		private bool mIsInit;
        private void Init()
        {
            // Index 0 is skipped since Load already parsed the ID. The indices must stay in step
            // with Load's.
            string[] a = dataRow.Split('\t');

			m_Score = int.Parse(a[1]);

			m_target = int.Parse(a[2]);

			m_limitTimes = int.Parse(a[3]);

			m_DicId = int.Parse(a[4]);

			m_Name = a[5];

			m_ShowItemId = int.Parse(a[6]);

			m_Type = int.Parse(a[7]);

			m_SortId = int.Parse(a[8]);

			m_UIID = int.Parse(a[9]);

			m_ParmID = int.Parse(a[10]);

			m_ActivityType = int.Parse(a[11]);
            
            mIsInit = true;
            // Cleared after mIsInit is set, so the raw text is not kept and Init is not reached
            // again.
            dataRow = string.Empty;
        }
    }
    
    /// <summary>
    /// No members; it closes DataInstance over Tab_MarryActivityMission.
    /// </summary>
    public class Tab_MarryActivityMissionProvider : DataInstance<Tab_MarryActivityMission> {}
    #endregion
}
