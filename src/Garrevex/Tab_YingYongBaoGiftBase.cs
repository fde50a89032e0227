/*
 * Holds one tab-separated table row as typed fields, parsed either at once or on first use. Load
 * checks DataProvider.IsDelayLoad: when it is set, Load keeps the raw row and reads only the ID,
 * and the first read of any other property calls Init to parse the rest. Otherwise Load parses
 * every field itself. The mIsInit flag is the state that all of these paths share, and it stops a
 * second parse.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Garrevex
{
	public class Tab_YingYongBaoGiftBase:IDataUnit
	{
		/// <summary>
		/// Set once all fields are parsed. Only getters other than ID check it, so reading ID or
		/// calling GetId never forces a full parse.
		/// </summary>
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
		private List<int> m_ItemIdList = new List<int>();		
		public List<int> ItemIdList
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }
				return m_ItemIdList;
			}
			set
			{
				m_ItemIdList = value;
			}
		}
		private List<int> m_ItemCountList = new List<int>();		
		public List<int> ItemCountList
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }
				return m_ItemCountList;
			}
			set
			{
				m_ItemCountList = value;
			}
		}
		private int	m_MailId;		
		public int MailId
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }
				return m_MailId;
			}
			set
			{
				m_MailId = value;
			}
		}
		private int	m_GiftType;		
		public int GiftType
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }
				return m_GiftType;
			}
			set
			{
				m_GiftType = value;
			}
		}
		private int	m_Param;		
		public int Param
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }
				return m_Param;
			}
			set
			{
				m_Param = value;
			}
		}

		private string dataRow = string.Empty;
		public void Load(string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the text before the first tab, so "7\t101\t..." gives ID 7. A row with no
                // tab makes IndexOf return -1, and Substring then throws.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return ;
            }

			// The row needs at least 16 fields (indexes 0 to 15). Fewer fields throw
			// IndexOutOfRangeException, and non-numeric text throws FormatException. Entry i of
			// ItemIdList comes from field i+1 and entry i of ItemCountList from field i+7, so each
			// list ends with six entries.
			string[] _localFields = dataRow.Split('\t');			
			m_ID = int.Parse(_localFields[0]);		
			m_ItemIdList.Add(int.Parse(_localFields[1]));
			m_ItemIdList.Add(int.Parse(_localFields[2]));
			m_ItemIdList.Add(int.Parse(_localFields[3]));
			m_ItemIdList.Add(int.Parse(_localFields[4]));
			m_ItemIdList.Add(int.Parse(_localFields[5]));
			m_ItemIdList.Add(int.Parse(_localFields[6]));
			m_ItemCountList.Add(int.Parse(_localFields[7]));
			m_ItemCountList.Add(int.Parse(_localFields[8]));
			m_ItemCountList.Add(int.Parse(_localFields[9]));
			m_ItemCountList.Add(int.Parse(_localFields[10]));
			m_ItemCountList.Add(int.Parse(_localFields[11]));
			m_ItemCountList.Add(int.Parse(_localFields[12]));
			m_MailId = int.Parse(_localFields[13]);		
			m_GiftType = int.Parse(_localFields[14]);		
			m_Param = int.Parse(_localFields[15]);		
            mIsInit = true;
		}
		
		public int GetId()
		{
			return ID;
		}

        /// <summary>
        /// Mirrors the eager branch of Load but skips field 0, since the ID was read already. It
        /// appends to the current lists, so a list assigned through a setter beforehand gets these
        /// six values added after its own.
        /// </summary>
        private void Init()
        {
            string[] _localFields = dataRow.Split('\t');		
			m_ItemIdList.Add(int.Parse(_localFields[1]));
			m_ItemIdList.Add(int.Parse(_localFields[2]));
			m_ItemIdList.Add(int.Parse(_localFields[3]));
			m_ItemIdList.Add(int.Parse(_localFields[4]));
			m_ItemIdList.Add(int.Parse(_localFields[5]));
			m_ItemIdList.Add(int.Parse(_localFields[6]));
			m_ItemCountList.Add(int.Parse(_localFields[7]));
			m_ItemCountList.Add(int.Parse(_localFields[8]));
			m_ItemCountList.Add(int.Parse(_localFields[9]));
			m_ItemCountList.Add(int.Parse(_localFields[10]));
			m_ItemCountList.Add(int.Parse(_localFields[11]));
			m_ItemCountList.Add(int.Parse(_localFields[12]));
			m_MailId = int.Parse(_localFields[13]);		
			m_GiftType = int.Parse(_localFields[14]);		
			m_Param = int.Parse(_localFields[15]);		
            mIsInit = true;
            // Cleared only after every parse succeeds. If a parse throws, the row stays stored and
            // mIsInit stays false, so the next getter runs Init again.
            dataRow = string.Empty;
        }
    }

	public class Tab_YingYongBaoGiftBaseProvider:DataInstance<Tab_YingYongBaoGiftBase>
	{
	}

}
