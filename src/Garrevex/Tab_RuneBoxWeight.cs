/*
 * Parses one tab-separated row into an ID, one integer and a ten-entry integer list. Load does
 * this at once, or, under DataProvider.IsDelayLoad, keeps the text and parses just the ID. The
 * other getters then call Init on first read.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_RuneBoxWeight : IDataUnit
	{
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

		public int UnLockTowerId
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_UnLockTowerId;
            }
            set
            {
                m_UnLockTowerId = value;
            }
		}

		public List<int> WeightList
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_WeightList;
            }
            set
            {
                m_WeightList = value;
            }
		}

		public void Load (string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // A row without any tab throws here, because IndexOf returns -1 and is passed to
                // Substring.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

			string[] lines = dataRow.Split (new char[]{ '\t' });
			m_ID = int.Parse (lines [0]);
							m_UnLockTowerId = int.Parse(lines[1]);
				// Columns 2 to 11 fill WeightList in order, so WeightList[k] is column k + 2. For
				// example, entry 9 is column 11, which means a row needs at least 12 columns.
				m_WeightList.Add(int.Parse(lines[2]));
				m_WeightList.Add(int.Parse(lines[3]));
				m_WeightList.Add(int.Parse(lines[4]));
				m_WeightList.Add(int.Parse(lines[5]));
				m_WeightList.Add(int.Parse(lines[6]));
				m_WeightList.Add(int.Parse(lines[7]));
				m_WeightList.Add(int.Parse(lines[8]));
				m_WeightList.Add(int.Parse(lines[9]));
				m_WeightList.Add(int.Parse(lines[10]));
				m_WeightList.Add(int.Parse(lines[11]));

            mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		private int m_ID;
		private int m_UnLockTowerId;
		/// <summary>
		/// Only appended to, never cleared. One parse leaves ten entries.
		/// </summary>
		private List<int> m_WeightList = new List<int>();
		private string dataRow = string.Empty;

		private void Init()
        {
            string[] lines = dataRow.Split('\t');
                        m_UnLockTowerId = int.Parse(lines[1]);
            // Mirrors the eager branch of Load column for column, then marks the row parsed and
            // drops the stored text.
            m_WeightList.Add(int.Parse(lines[2]));
            m_WeightList.Add(int.Parse(lines[3]));
            m_WeightList.Add(int.Parse(lines[4]));
            m_WeightList.Add(int.Parse(lines[5]));
            m_WeightList.Add(int.Parse(lines[6]));
            m_WeightList.Add(int.Parse(lines[7]));
            m_WeightList.Add(int.Parse(lines[8]));
            m_WeightList.Add(int.Parse(lines[9]));
            m_WeightList.Add(int.Parse(lines[10]));
            m_WeightList.Add(int.Parse(lines[11]));
            mIsInit = true;
            dataRow = string.Empty;
        }
        private bool mIsInit = false;
    }
    /// <summary>
    /// Adds no members to DataInstance.
    /// </summary>
    public class Tab_RuneBoxWeightProvider : DataInstance<Tab_RuneBoxWeight>{ }
}
