/*
 * Parses one tab-separated row of thirteen fields into an ID, two strings, two two-entry integer
 * lists and six integers. Load always reads the ID from field 0. With DataProvider.IsDelayLoad
 * true it keeps the raw row, and every other getter calls Init on first use; Init parses fields 1
 * to 12, sets mIsInit and clears the row. Without delayed loading, Load parses all fields at once
 * and the getters never call Init.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_WarPetTalent : IDataUnit
	{
	    /// <summary>
	    /// Fields 4 and 5 fill this list and fields 6 and 7 fill m_AttrValList, each in order, so
	    /// AttrIdList[i] and AttrValList[i] come from fields 4+i and 6+i. Both lists end with two
	    /// entries.
	    /// </summary>
	    List<int> m_AttrIdList = new List<int>();
        List<int> m_AttrValList = new List<int>();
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
		
		public string Name
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}
		
		public string Icon
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_Icon;
			}
			set
			{
				m_Icon = value;
			}
		}
		
		public int SkillDesc
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_SkillDesc;
			}
			set
			{
				m_SkillDesc = value;
			}
		}
		public List<int> AttrIdList
		{
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_AttrIdList;
            }

            set
            {
                m_AttrIdList = value;
            }
        }
        
        public List<int> AttrValList
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_AttrValList;
            }

            set
            {
                m_AttrValList = value;
            }
        }
        
		public int SkillId
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_SkillId;
			}
			set
			{
				m_SkillId = value;
			}
		}
		
		public int AddImpact
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_AddImpact;
			}
			set
			{
				m_AddImpact = value;
			}
		}
		
		public int Component
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_Component;
			}
			set
			{
				m_Component = value;
			}
		}
		
		public int Level
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_Level;
			}
			set
			{
				m_Level = value;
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
		
		private int m_ID;
		private string m_Name;
		private string m_Icon;
		private int m_SkillDesc;

		private int m_SkillId;
		private int m_AddImpact;
		private int m_Component;
		private int m_Level;
		private int m_CostItemId;
		private bool mIsInit = false;
		
		public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
			// Field order fixes the mapping: the strings are at 1 and 2, SkillDesc at 3, the two
			// lists at 4 to 7, then SkillId through CostItemId at 8 to 12. A row with fewer than
			// thirteen fields throws IndexOutOfRangeException.
			string[] dataRowArray = dataRow.Split('\t');
			m_ID = int.Parse( dataRowArray[0] ); 
			// Name and Icon are taken as raw text, so an empty cell gives an empty string rather
			// than an exception.
			m_Name = dataRowArray[1];
			m_Icon = dataRowArray[2];
			m_SkillDesc = int.Parse( dataRowArray[3] ); 
			m_AttrIdList.Add( int.Parse( dataRowArray[4] ));
			m_AttrIdList.Add( int.Parse( dataRowArray[5] ));
			m_AttrValList.Add( int.Parse( dataRowArray[6] ));
			m_AttrValList.Add( int.Parse( dataRowArray[7] ));
			m_SkillId = int.Parse( dataRowArray[8] ); 
			m_AddImpact = int.Parse( dataRowArray[9] ); 
			m_Component = int.Parse( dataRowArray[10] ); 
			m_Level = int.Parse( dataRowArray[11] ); 
			m_CostItemId = int.Parse( dataRowArray[12] ); 
			mIsInit = true;
		}
		
		public int GetId()
        {
            return ID;
        }
		
		/// <summary>
		/// Follows the same mapping as Load from field 1 onward, since m_ID is already set, and
		/// appends to the existing lists. It empties dataRow only after mIsInit is true, so later
		/// getters never re-split an empty row.
		/// </summary>
		private void Init()
        {
            string[] dataRowArray = dataRow.Split('\t');
			m_Name = dataRowArray[1];
			m_Icon = dataRowArray[2];
			m_SkillDesc = int.Parse( dataRowArray[3] ); 
			m_AttrIdList.Add( int.Parse( dataRowArray[4] ));
			m_AttrIdList.Add( int.Parse( dataRowArray[5] ));
			m_AttrValList.Add( int.Parse( dataRowArray[6] ));
			m_AttrValList.Add( int.Parse( dataRowArray[7] ));
			m_SkillId = int.Parse( dataRowArray[8] ); 
			m_AddImpact = int.Parse( dataRowArray[9] ); 
			m_Component = int.Parse( dataRowArray[10] ); 
			m_Level = int.Parse( dataRowArray[11] ); 
			m_CostItemId = int.Parse( dataRowArray[12] ); 
			mIsInit = true;
            dataRow = string.Empty;
        }
	}
}
