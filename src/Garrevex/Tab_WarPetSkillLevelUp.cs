/*
 * Parses one tab-separated row into an ID, three integers and a three-entry DescParamList. Load
 * always reads the ID from field 0. With DataProvider.IsDelayLoad true it stores the row and
 * leaves the rest to Init, which the first getter other than ID triggers. Init parses fields 1 to
 * 6, sets mIsInit and discards the stored row; in eager mode Load does this work itself.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_WarPetSkillLevelUp : IDataUnit
	{
	    /// <summary>
	    /// Holds fields 4, 5 and 6 in that order after parsing, so DescParamList[i] comes from
	    /// field 4+i. Both Init and Load append to this list rather than replacing it.
	    /// </summary>
	    List<int> m_DescParamList = new List<int>();
        private string dataRow = string.Empty;
		public int ID
		{
		  get
			{
				return m_ID;
			}
			set
			{
				m_ID = value;
			}
		}
		
		public int SkillLevel
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_SkillLevel;
			}
			set
			{
				m_SkillLevel = value;
			}
		}
		
		public int CostItemId
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_CostItemId;
			}
			set
			{
				m_CostItemId = value;
			}
		}
		
		public int CostItemNum
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_CostItemNum;
			}
			set
			{
				m_CostItemNum = value;
			}
		}
		public List<int> DescParamList
		{
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_DescParamList;
            }

            set
            {
                m_DescParamList = value;
            }
        }
        
		private int m_ID;
		private int m_SkillLevel;
		private int m_CostItemId;
		private int m_CostItemNum;
		 
		private bool mIsInit = false;
		
		public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
			// A row needs at least seven fields; a shorter one throws IndexOutOfRangeException and
			// mIsInit stays false.
			string[] dataRowArray = dataRow.Split('\t');
			m_ID = int.Parse( dataRowArray[0] ); 
			m_SkillLevel = int.Parse( dataRowArray[1] ); 
			m_CostItemId = int.Parse( dataRowArray[2] ); 
			m_CostItemNum = int.Parse( dataRowArray[3] ); 
			m_DescParamList.Add( int.Parse( dataRowArray[4] ));
			m_DescParamList.Add( int.Parse( dataRowArray[5] ));
			m_DescParamList.Add( int.Parse( dataRowArray[6] ));
			mIsInit = true;
		}
		
		public int GetId()
        {
            return ID;
        }
		
		/// <summary>
		/// Field 0 is skipped because Load already set m_ID in delay mode.
		/// </summary>
		private void Init()
        {
            string[] dataRowArray = dataRow.Split('\t');
			m_SkillLevel = int.Parse( dataRowArray[1] ); 
			m_CostItemId = int.Parse( dataRowArray[2] ); 
			m_CostItemNum = int.Parse( dataRowArray[3] ); 
			m_DescParamList.Add( int.Parse( dataRowArray[4] ));
			m_DescParamList.Add( int.Parse( dataRowArray[5] ));
			m_DescParamList.Add( int.Parse( dataRowArray[6] ));
			mIsInit = true;
            dataRow = string.Empty;
        }
	}
}
