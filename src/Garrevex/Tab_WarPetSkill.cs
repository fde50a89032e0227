/*
 * Turns one tab-separated row of eight fields into an ID, two strings and five integers. Load
 * always parses the ID. When DataProvider.IsDelayLoad is true it keeps the raw row, and the first
 * getter on any other property calls Init, which parses fields 1 to 7, sets mIsInit and empties
 * the stored row. Otherwise Load fills every field itself and no getter runs Init.
 */
using System;

namespace Garrevex
{
	public class Tab_WarPetSkill : IDataUnit
	{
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
		
		public int Type
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_Type;
			}
			set
			{
				m_Type = value;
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
		
		public int Quality
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_Quality;
			}
			set
			{
				m_Quality = value;
			}
		}
		
		public int MaxLevel
		{
		  get
			{
                if(!mIsInit)
                {
					Init();
                }
				return m_MaxLevel;
			}
			set
			{
				m_MaxLevel = value;
			}
		}
		
		private int m_ID;
		private string m_Name;
		private string m_Icon;
		private int m_SkillDesc;
		private int m_Type;
		private int m_SkillId;
		private int m_Quality;
		private int m_MaxLevel;
		private bool mIsInit = false;
		
		public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
			string[] dataRowArray = dataRow.Split('\t');
			m_ID = int.Parse( dataRowArray[0] ); 
			// Name and Icon are copied as raw text without parsing, so an empty field yields an
			// empty string instead of an exception.
			m_Name = dataRowArray[1];
			m_Icon = dataRowArray[2];
			// Fields 3 to 7 go through int.Parse, so a blank or non-numeric cell throws
			// FormatException before mIsInit is set.
			m_SkillDesc = int.Parse( dataRowArray[3] ); 
			m_Type = int.Parse( dataRowArray[4] ); 
			m_SkillId = int.Parse( dataRowArray[5] ); 
			m_Quality = int.Parse( dataRowArray[6] ); 
			m_MaxLevel = int.Parse( dataRowArray[7] ); 
			mIsInit = true;
		}
		
		public int GetId()
        {
            return ID;
        }
		
		/// <summary>
		/// Mirrors Load's mapping from field 1 on. dataRow is cleared only after mIsInit is set, so
		/// later getters skip Init, which would otherwise split an empty string into one field and
		/// fail at index 1.
		/// </summary>
		private void Init()
        {
            string[] dataRowArray = dataRow.Split('\t');
			m_Name = dataRowArray[1];
			m_Icon = dataRowArray[2];
			m_SkillDesc = int.Parse( dataRowArray[3] ); 
			m_Type = int.Parse( dataRowArray[4] ); 
			m_SkillId = int.Parse( dataRowArray[5] ); 
			m_Quality = int.Parse( dataRowArray[6] ); 
			m_MaxLevel = int.Parse( dataRowArray[7] ); 
			mIsInit = true;
            dataRow = string.Empty;
        }
	}
}
