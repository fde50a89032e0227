/*
 * Parses one tab-separated row into an ID and a twelve-entry integer list. Load fills the list at
 * once, or, when DataProvider.IsDelayLoad is true, stores the text and parses only the ID. The
 * first QualityList read then runs Init, which fills the list and clears the text.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_RuneLevelExp : IDataUnit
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

		/// <summary>
		/// Returns the stored List by reference, so caller edits change this row's data.
		/// </summary>
		public List<int> QualityList
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_QualityList;
            }
            set
            {
                m_QualityList = value;
            }
		}

		public void Load (string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

			string[] lines = dataRow.Split (new char[]{ '\t' });
			m_ID = int.Parse (lines [0]);
							// Columns 1 to 12 fill the list in order, so QualityList[k] is column
							// k + 1. For example, entry 11 reads column 12, so a row needs 13
							// columns.
							m_QualityList.Add(int.Parse(lines[1]));
				m_QualityList.Add(int.Parse(lines[2]));
				m_QualityList.Add(int.Parse(lines[3]));
				m_QualityList.Add(int.Parse(lines[4]));
				m_QualityList.Add(int.Parse(lines[5]));
				m_QualityList.Add(int.Parse(lines[6]));
				m_QualityList.Add(int.Parse(lines[7]));
				m_QualityList.Add(int.Parse(lines[8]));
				m_QualityList.Add(int.Parse(lines[9]));
				m_QualityList.Add(int.Parse(lines[10]));
				m_QualityList.Add(int.Parse(lines[11]));
				m_QualityList.Add(int.Parse(lines[12]));

            mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		private int m_ID;
		/// <summary>
		/// Load and Init only append here. The list has twelve entries after one parse.
		/// </summary>
		private List<int> m_QualityList = new List<int>();
		private string dataRow = string.Empty;

		private void Init()
        {
            string[] lines = dataRow.Split('\t');
                        // Same mapping as Load. Extra columns after 12 are ignored, and missing
                        // ones throw IndexOutOfRangeException.
                        m_QualityList.Add(int.Parse(lines[1]));
            m_QualityList.Add(int.Parse(lines[2]));
            m_QualityList.Add(int.Parse(lines[3]));
            m_QualityList.Add(int.Parse(lines[4]));
            m_QualityList.Add(int.Parse(lines[5]));
            m_QualityList.Add(int.Parse(lines[6]));
            m_QualityList.Add(int.Parse(lines[7]));
            m_QualityList.Add(int.Parse(lines[8]));
            m_QualityList.Add(int.Parse(lines[9]));
            m_QualityList.Add(int.Parse(lines[10]));
            m_QualityList.Add(int.Parse(lines[11]));
            m_QualityList.Add(int.Parse(lines[12]));
            mIsInit = true;
            dataRow = string.Empty;
        }
        private bool mIsInit = false;
    }
    public class Tab_RuneLevelExpProvider : DataInstance<Tab_RuneLevelExp>{ }
}
