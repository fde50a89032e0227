/*
 * Parses a tab-separated row of three integer cells, ID, StartTime and EndTime, either all at once
 * in Load or, when DataProvider.IsDelayLoad is set, by keeping the row and parsing the last two
 * lazily in Init on first get.
 */
using System;
using UnityEngine;

namespace Garrevex
{
    #region Tab_MarrySceneInfo

    public class Tab_MarrySceneInfo : IDataUnit
    {
		private int m_ID;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
		
		private int m_StartTime; 		 
		public int StartTime
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_StartTime;
            }
            set { m_StartTime = value; }
		}
		
		private int m_EndTime; 		 
		public int EndTime
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_EndTime;
            }
            set { m_EndTime = value; }
		}
		
        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // For "5\t1200\t1400", IndexOf is 1 and the ID is 5; a row without a tab throws in
                // Substring.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
			
			// Needs at least 3 cells, each a valid int.
			string[] cellList = dataRow.Split('\t');
			m_ID = int.Parse(cellList[0]);

			m_StartTime = int.Parse(cellList[1]);

			m_EndTime = int.Parse(cellList[2]);

            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }
				
		private bool mIsInit;
        private void Init()
        {
            string[] a = dataRow.Split('\t');

			m_StartTime = int.Parse(a[1]);

			m_EndTime = int.Parse(a[2]);
            
            mIsInit = true;
            // Clears the raw row after mIsInit is set, so Init does not run again.
            dataRow = string.Empty;
        }
    }
    
    public class Tab_MarrySceneInfoProvider : DataInstance<Tab_MarrySceneInfo> {}
    #endregion
}
