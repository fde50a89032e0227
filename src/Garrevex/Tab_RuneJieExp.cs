/*
 * Parses a two-column tab-separated row into an ID and one integer, either immediately in Load or
 * later in Init when DataProvider.IsDelayLoad defers it to the first ItemNum read.
 */
using System;

namespace Garrevex
{
	public class Tab_RuneJieExp : IDataUnit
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

		public int ItemNum
		{
			get
			{
                if (!mIsInit)
                {
                    Init();
                }

                return m_ItemNum;
            }
            set
            {
                m_ItemNum = value;
            }
		}

		public void Load (string dataRow)
		{
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is the text before the first tab. A row with no tab throws in Substring.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

			string[] lines = dataRow.Split (new char[]{ '\t' });
			m_ID = int.Parse (lines [0]);
							m_ItemNum = int.Parse(lines[1]);

            mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		private int m_ID;
		private int m_ItemNum;
		private string dataRow = string.Empty;

		private void Init()
        {
            string[] lines = dataRow.Split('\t');
                        // An unloaded object has an empty dataRow, so lines[1] throws here.
                        m_ItemNum = int.Parse(lines[1]);
            mIsInit = true;
            dataRow = string.Empty;
        }
        private bool mIsInit = false;
    }
    public class Tab_RuneJieExpProvider : DataInstance<Tab_RuneJieExp>{ }
}
