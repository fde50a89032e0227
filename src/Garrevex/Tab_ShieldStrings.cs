/*
 * Holds a two-column row: an integer key and one text value. In delay mode Load parses only the
 * key and keeps the row. The text is copied out by Init the first time its getter runs, and the
 * stored row is then cleared.
 */
using System;

namespace Garrevex
{
    public class Tab_ShieldStrings : IDataUnit
    {
        private int m_Id;
        public int Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }
        
        private string m_ShieldStr;
        public string ShieldStr
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_ShieldStr;
            }
            set
            {
                m_ShieldStr = value;
            }
        }
        
        private bool mIsInit = false;
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad) 
			{
                this.dataRow = dataRow;

                // In delay mode the key ends at the first tab, so a row without one throws
                // ArgumentOutOfRangeException.
                int tab = dataRow.IndexOf('\t');
				m_Id = int.Parse(dataRow.Substring(0, tab));

                return;
			}
            string[] cols = dataRow.Split('\t');
            
            m_Id = int.Parse(cols[0]);
            
            // Kept as the raw cell text. Because the row is split on tabs, the value never
            // contains a tab, and only column 1 is kept.
            m_ShieldStr = cols[1];
            

            mIsInit = true;
        }

        public int GetId()
        {
            return this.Id;
        }
        
        private string dataRow = string.Empty;

        private void Init()
        {
            string[] cols = dataRow.Split('\t');
            
            m_ShieldStr = cols[1];
            
            mIsInit = true;
            // Releases the row text once the value is copied out.
            dataRow = string.Empty;
        }
    }
}
