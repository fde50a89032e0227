/*
 * Parses one tab-separated row of 8 integer cells, with the ID in cell 0. When
 * DataProvider.IsDelayLoad is off, Load parses every cell. When it is on, Load stores the row and
 * parses only the ID, and the first read of any other getter runs Init to parse cells 1 to 7 and
 * set mIsInit.
 */
using System;
using UnityEngine;

namespace Garrevex
{
    #region Tab_MarryGiftInfo

    public class Tab_MarryGiftInfo : IDataUnit
    {
		private int m_ID;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
		
		private int m_GoldType; 		 
		/// <summary>
		/// Each lazy getter runs Init on first read of a delayed row. Setters do not set mIsInit,
		/// so a value set before that read is overwritten.
		/// </summary>
		public int GoldType
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_GoldType;
            }
            set { m_GoldType = value; }
		}
		
		private int m_GoldNum; 		 
		public int GoldNum
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_GoldNum;
            }
            set { m_GoldNum = value; }
		}
		
		private int m_ItemFastId; 		 
		public int ItemFastId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_ItemFastId;
            }
            set { m_ItemFastId = value; }
		}
		
		private int m_ItemFastNum; 		 
		public int ItemFastNum
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_ItemFastNum;
            }
            set { m_ItemFastNum = value; }
		}
		
		private int m_ItemSignId; 		 
		public int ItemSignId
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_ItemSignId;
            }
            set { m_ItemSignId = value; }
		}
		
		private int m_ItemSignNum; 		 
		public int ItemSignNum
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_ItemSignNum;
            }
            set { m_ItemSignNum = value; }
		}
		
		private int m_EffectiveDays; 		 
		public int EffectiveDays
		{
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
            	return m_EffectiveDays;
            }
            set { m_EffectiveDays = value; }
		}
		
        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is taken from the text before the first tab: for "21\t2\t..." IndexOf is
                // 2 and the ID is 21. Without a tab, Substring throws.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
			
			// Needs at least 8 cells, each a valid int, or indexing or int.Parse throws.
			string[] cellList = dataRow.Split('\t');
			m_ID = int.Parse(cellList[0]);

			m_GoldType = int.Parse(cellList[1]);

			m_GoldNum = int.Parse(cellList[2]);

			m_ItemFastId = int.Parse(cellList[3]);

			m_ItemFastNum = int.Parse(cellList[4]);

			m_ItemSignId = int.Parse(cellList[5]);

			m_ItemSignNum = int.Parse(cellList[6]);

			m_EffectiveDays = int.Parse(cellList[7]);

            // Without this flag, a getter would run Init on the empty dataRow and fail at a[1].
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }
				
		private bool mIsInit;
        private void Init()
        {
            // Starts at index 1 because Load already parsed cell 0; the indices mirror Load's.
            string[] a = dataRow.Split('\t');

			m_GoldType = int.Parse(a[1]);

			m_GoldNum = int.Parse(a[2]);

			m_ItemFastId = int.Parse(a[3]);

			m_ItemFastNum = int.Parse(a[4]);

			m_ItemSignId = int.Parse(a[5]);

			m_ItemSignNum = int.Parse(a[6]);

			m_EffectiveDays = int.Parse(a[7]);
            
            mIsInit = true;
            // Drops the stored row once parsed; mIsInit keeps Init from repeating.
            dataRow = string.Empty;
        }
    }
    
    /// <summary>
    /// Closes DataInstance over Tab_MarryGiftInfo with no added members.
    /// </summary>
    public class Tab_MarryGiftInfoProvider : DataInstance<Tab_MarryGiftInfo> {}
    #endregion
}
