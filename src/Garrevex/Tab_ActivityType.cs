/*
 * Holds one row of a 27-column tab-separated table: an integer Id, a Name string and 25 integer
 * ids in ActiveIDList. Id is parsed as soon as Load runs. When DataProvider.IsDelayLoad is set,
 * Name and the list wait for the first getter. Load's eager branch and Init read the same columns
 * and must change together.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_ActivityType : IDataUnit
	{
		private string dataRow = string.Empty;
		private int m_Id;
		private string m_Name;
		/// <summary>
		/// Holds 25 entries once parsed, from columns 2 to 26 in order; a blank or non-numeric cell
		/// among them makes int.Parse throw rather than being skipped.
		/// </summary>
		private List<int> m_ActiveIDList = new List<int>();
        /// <summary>
        /// Guards Name and ActiveIDList; Id reads its field directly.
        /// </summary>
        private bool mIsInit = false;

		public int Id
		{
			get { return this.m_Id; }
			set { this.m_Id = value; }
        }

		public string Name
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_Name; 
            }
			set { this.m_Name = value; }
        }

		public List<int> ActiveIDList
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_ActiveIDList; 
            }
			set { this.m_ActiveIDList = value; }
        }

		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad) 
			{
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed, so "3\tabc\t..." gives Id 3; a row
                // with no tab makes Substring throw.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				// The eager branch needs at least 27 fields, the last one used being index 26.
				string[] strArray = dataRow.Split(new char[] { '\t' });

				m_Id = int.Parse(strArray[0]);
				m_Name = strArray[1];
				m_ActiveIDList.Add(int.Parse(strArray[2]));
				m_ActiveIDList.Add(int.Parse(strArray[3]));
				m_ActiveIDList.Add(int.Parse(strArray[4]));
				m_ActiveIDList.Add(int.Parse(strArray[5]));
				m_ActiveIDList.Add(int.Parse(strArray[6]));
				m_ActiveIDList.Add(int.Parse(strArray[7]));
				m_ActiveIDList.Add(int.Parse(strArray[8]));
				m_ActiveIDList.Add(int.Parse(strArray[9]));
				m_ActiveIDList.Add(int.Parse(strArray[10]));
				m_ActiveIDList.Add(int.Parse(strArray[11]));
				m_ActiveIDList.Add(int.Parse(strArray[12]));
				m_ActiveIDList.Add(int.Parse(strArray[13]));
				m_ActiveIDList.Add(int.Parse(strArray[14]));
				m_ActiveIDList.Add(int.Parse(strArray[15]));
				m_ActiveIDList.Add(int.Parse(strArray[16]));
				m_ActiveIDList.Add(int.Parse(strArray[17]));
				m_ActiveIDList.Add(int.Parse(strArray[18]));
				m_ActiveIDList.Add(int.Parse(strArray[19]));
				m_ActiveIDList.Add(int.Parse(strArray[20]));
				m_ActiveIDList.Add(int.Parse(strArray[21]));
				m_ActiveIDList.Add(int.Parse(strArray[22]));
				m_ActiveIDList.Add(int.Parse(strArray[23]));
				m_ActiveIDList.Add(int.Parse(strArray[24]));
				m_ActiveIDList.Add(int.Parse(strArray[25]));
				m_ActiveIDList.Add(int.Parse(strArray[26]));
                mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.Id;
		}
        /// <summary>
        /// Parses Name and the 25 list columns as the eager branch does, sets mIsInit so it runs
        /// only once, and clears dataRow to free the text. It appends to m_ActiveIDList, so the
        /// list must still be empty when it runs.
        /// </summary>
        private void Init()
        {
            string[] strArray = dataRow.Split(new char[] { '\t' });

            m_Name = strArray[1];
            m_ActiveIDList.Add(int.Parse(strArray[2]));
            m_ActiveIDList.Add(int.Parse(strArray[3]));
            m_ActiveIDList.Add(int.Parse(strArray[4]));
            m_ActiveIDList.Add(int.Parse(strArray[5]));
            m_ActiveIDList.Add(int.Parse(strArray[6]));
            m_ActiveIDList.Add(int.Parse(strArray[7]));
            m_ActiveIDList.Add(int.Parse(strArray[8]));
            m_ActiveIDList.Add(int.Parse(strArray[9]));
            m_ActiveIDList.Add(int.Parse(strArray[10]));
            m_ActiveIDList.Add(int.Parse(strArray[11]));
            m_ActiveIDList.Add(int.Parse(strArray[12]));
            m_ActiveIDList.Add(int.Parse(strArray[13]));
            m_ActiveIDList.Add(int.Parse(strArray[14]));
            m_ActiveIDList.Add(int.Parse(strArray[15]));
            m_ActiveIDList.Add(int.Parse(strArray[16]));
            m_ActiveIDList.Add(int.Parse(strArray[17]));
            m_ActiveIDList.Add(int.Parse(strArray[18]));
            m_ActiveIDList.Add(int.Parse(strArray[19]));
            m_ActiveIDList.Add(int.Parse(strArray[20]));
            m_ActiveIDList.Add(int.Parse(strArray[21]));
            m_ActiveIDList.Add(int.Parse(strArray[22]));
            m_ActiveIDList.Add(int.Parse(strArray[23]));
            m_ActiveIDList.Add(int.Parse(strArray[24]));
            m_ActiveIDList.Add(int.Parse(strArray[25]));
            m_ActiveIDList.Add(int.Parse(strArray[26]));
            mIsInit = true;
            dataRow = string.Empty;
        }
	}
	
	public class Tab_ActivityTypeProvider : DataInstance<Tab_ActivityType>
	{
	}
}
