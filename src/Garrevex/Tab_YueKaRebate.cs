/*
 * Holds one tab-separated row with a Name, a Glod value, an EffectiveDays count and thirty reward
 * entries. Load either parses everything at once or, when DataProvider.IsDelayLoad is set, stores
 * the row and reads only the ID. In the delayed case Init fills the other fields on the first read
 * of any property except ID. mIsInit records that the row has been parsed, and Init empties the
 * stored row afterwards.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Garrevex
{
	public class Tab_YueKaRebate:IDataUnit
	{
		private bool mIsInit;
				private int	m_ID;		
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
		/// <summary>
		/// Taken verbatim from field 1, with no trimming or parsing.
		/// </summary>
		private string	m_Name;		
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
			set
			{
				m_Name = value;
			}
		}
		private int	m_Glod;		
		public int Glod
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }
				return m_Glod;
			}
			set
			{
				m_Glod = value;
			}
		}
		private int	m_EffectiveDays;		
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
			set
			{
				m_EffectiveDays = value;
			}
		}
		/// <summary>
		/// Unlike the numeric lists of the other tables, these entries stay strings. Fields 4 to 33
		/// are copied without parsing, so the list ends with thirty entries and no numeric check
		/// happens here.
		/// </summary>
		private List<string> m_RewardItemIdList = new List<string>();		
		public List<string> RewardItemIdList
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }
				return m_RewardItemIdList;
			}
			set
			{
				m_RewardItemIdList = value;
			}
		}

		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed. For "12\tName\t...", the ID is 12
                // and everything else waits in dataRow.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return ;
            }

			// Requires at least 34 fields (indexes 0 to 33). A shorter row throws
			// IndexOutOfRangeException partway through, which leaves the earlier fields set and
			// mIsInit false. Only fields 0, 2 and 3 can throw FormatException.
			string[] _localFields = dataRow.Split('\t');			
			m_ID = int.Parse(_localFields[0]);		
			m_Name = _localFields[1];		
			m_Glod = int.Parse(_localFields[2]);		
			m_EffectiveDays = int.Parse(_localFields[3]);		
			// Calling Load again on the same instance appends another thirty entries rather than
			// replacing the list.
			m_RewardItemIdList.Add(_localFields[4]);
			m_RewardItemIdList.Add(_localFields[5]);
			m_RewardItemIdList.Add(_localFields[6]);
			m_RewardItemIdList.Add(_localFields[7]);
			m_RewardItemIdList.Add(_localFields[8]);
			m_RewardItemIdList.Add(_localFields[9]);
			m_RewardItemIdList.Add(_localFields[10]);
			m_RewardItemIdList.Add(_localFields[11]);
			m_RewardItemIdList.Add(_localFields[12]);
			m_RewardItemIdList.Add(_localFields[13]);
			m_RewardItemIdList.Add(_localFields[14]);
			m_RewardItemIdList.Add(_localFields[15]);
			m_RewardItemIdList.Add(_localFields[16]);
			m_RewardItemIdList.Add(_localFields[17]);
			m_RewardItemIdList.Add(_localFields[18]);
			m_RewardItemIdList.Add(_localFields[19]);
			m_RewardItemIdList.Add(_localFields[20]);
			m_RewardItemIdList.Add(_localFields[21]);
			m_RewardItemIdList.Add(_localFields[22]);
			m_RewardItemIdList.Add(_localFields[23]);
			m_RewardItemIdList.Add(_localFields[24]);
			m_RewardItemIdList.Add(_localFields[25]);
			m_RewardItemIdList.Add(_localFields[26]);
			m_RewardItemIdList.Add(_localFields[27]);
			m_RewardItemIdList.Add(_localFields[28]);
			m_RewardItemIdList.Add(_localFields[29]);
			m_RewardItemIdList.Add(_localFields[30]);
			m_RewardItemIdList.Add(_localFields[31]);
			m_RewardItemIdList.Add(_localFields[32]);
			m_RewardItemIdList.Add(_localFields[33]);
            mIsInit = true;
		}
		
		public int GetId()
		{
			return ID;
		}

        private void Init()
        {
            // Same layout as the eager path minus field 0, so the ID set in Load stays unchanged.
            string[] _localFields = dataRow.Split('\t');		
			m_Name = _localFields[1];		
			m_Glod = int.Parse(_localFields[2]);		
			m_EffectiveDays = int.Parse(_localFields[3]);		
			m_RewardItemIdList.Add(_localFields[4]);
			m_RewardItemIdList.Add(_localFields[5]);
			m_RewardItemIdList.Add(_localFields[6]);
			m_RewardItemIdList.Add(_localFields[7]);
			m_RewardItemIdList.Add(_localFields[8]);
			m_RewardItemIdList.Add(_localFields[9]);
			m_RewardItemIdList.Add(_localFields[10]);
			m_RewardItemIdList.Add(_localFields[11]);
			m_RewardItemIdList.Add(_localFields[12]);
			m_RewardItemIdList.Add(_localFields[13]);
			m_RewardItemIdList.Add(_localFields[14]);
			m_RewardItemIdList.Add(_localFields[15]);
			m_RewardItemIdList.Add(_localFields[16]);
			m_RewardItemIdList.Add(_localFields[17]);
			m_RewardItemIdList.Add(_localFields[18]);
			m_RewardItemIdList.Add(_localFields[19]);
			m_RewardItemIdList.Add(_localFields[20]);
			m_RewardItemIdList.Add(_localFields[21]);
			m_RewardItemIdList.Add(_localFields[22]);
			m_RewardItemIdList.Add(_localFields[23]);
			m_RewardItemIdList.Add(_localFields[24]);
			m_RewardItemIdList.Add(_localFields[25]);
			m_RewardItemIdList.Add(_localFields[26]);
			m_RewardItemIdList.Add(_localFields[27]);
			m_RewardItemIdList.Add(_localFields[28]);
			m_RewardItemIdList.Add(_localFields[29]);
			m_RewardItemIdList.Add(_localFields[30]);
			m_RewardItemIdList.Add(_localFields[31]);
			m_RewardItemIdList.Add(_localFields[32]);
			m_RewardItemIdList.Add(_localFields[33]);
            mIsInit = true;
            // Emptied only after every field is read. If a step throws, the row stays stored and
            // mIsInit stays false. The next getter then reruns Init, which appends to whatever
            // entries the failed attempt already added.
            dataRow = string.Empty;
        }
    }

	public class Tab_YueKaRebateProvider:DataInstance<Tab_YueKaRebate>
	{
	}

}
