/*
 * Holds one tab-separated row as an ID plus twelve long values, using the same eager-or-delayed
 * scheme. Under DataProvider.IsDelayLoad, Load stores the row and reads only the ID. The first
 * ParamList read then calls Init to parse the rest, and mIsInit stops a second parse.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Garrevex
{
	public class Tab_YuanShenExp:IDataUnit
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
		private List<long> m_ParamList = new List<long>();		
		public List<long> ParamList
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }
				return m_ParamList;
			}
			set
			{
				m_ParamList = value;
			}
		}

		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is the text before the first tab, so "3\t..." gives 3. A row lacking a
                // tab throws from Substring.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return ;
            }

			// Fields 1 to 12 fill ParamList in order, so a row needs at least 13 fields, and any
			// extra fields are ignored. long.Parse accepts values beyond the int range.
			string[] _localFields = dataRow.Split('\t');			
			m_ID = int.Parse(_localFields[0]);		
			m_ParamList.Add(long.Parse(_localFields[1]));
			m_ParamList.Add(long.Parse(_localFields[2]));
			m_ParamList.Add(long.Parse(_localFields[3]));
			m_ParamList.Add(long.Parse(_localFields[4]));
			m_ParamList.Add(long.Parse(_localFields[5]));
			m_ParamList.Add(long.Parse(_localFields[6]));
			m_ParamList.Add(long.Parse(_localFields[7]));
			m_ParamList.Add(long.Parse(_localFields[8]));
			m_ParamList.Add(long.Parse(_localFields[9]));
			m_ParamList.Add(long.Parse(_localFields[10]));
			m_ParamList.Add(long.Parse(_localFields[11]));
			m_ParamList.Add(long.Parse(_localFields[12]));
            // Calling Load again on the same instance appends twelve more values rather than
            // replacing the list.
            mIsInit = true;
		}
		
		public int GetId()
		{
			return ID;
		}

        private void Init()
        {
            string[] _localFields = dataRow.Split('\t');		
			m_ParamList.Add(long.Parse(_localFields[1]));
			m_ParamList.Add(long.Parse(_localFields[2]));
			m_ParamList.Add(long.Parse(_localFields[3]));
			m_ParamList.Add(long.Parse(_localFields[4]));
			m_ParamList.Add(long.Parse(_localFields[5]));
			m_ParamList.Add(long.Parse(_localFields[6]));
			m_ParamList.Add(long.Parse(_localFields[7]));
			m_ParamList.Add(long.Parse(_localFields[8]));
			m_ParamList.Add(long.Parse(_localFields[9]));
			m_ParamList.Add(long.Parse(_localFields[10]));
			m_ParamList.Add(long.Parse(_localFields[11]));
			m_ParamList.Add(long.Parse(_localFields[12]));
            // Drops the reference to the raw text once it has been parsed. mIsInit already keeps
            // Init from running again.
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

	public class Tab_YuanShenExpProvider:DataInstance<Tab_YuanShenExp>
	{
	}

}
