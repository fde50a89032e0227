/*
 * Holds a two-column row: an integer key and one integer rate. In delay mode only the key is
 * parsed at Load. The rate is parsed by Init the first time its getter runs.
 */
using System;

namespace Garrevex
{
    public class Tab_ShenYuExpAddRate : IDataUnit
    {
        private int m_ID;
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
        
        private int m_ExpAddRate;
        public int ExpAddRate
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_ExpAddRate;
            }
            set
            {
                m_ExpAddRate = value;
            }
        }
        
        private bool mIsInit = false;
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad) 
			{
                this.dataRow = dataRow;

                // In delay mode the row must contain a tab, or Substring(0, -1) throws
                // ArgumentOutOfRangeException.
                int tab = dataRow.IndexOf('\t');
				m_ID = int.Parse(dataRow.Substring(0, tab));

                return;
			}
            // The eager path needs at least two columns. A missing cols[1] throws
            // IndexOutOfRangeException.
            string[] cols = dataRow.Split('\t');
            
            m_ID = int.Parse(cols[0]);
            
            m_ExpAddRate = int.Parse(cols[1]);
            

            mIsInit = true;
        }

        public int GetId()
        {
            return this.ID;
        }
        
        private string dataRow = string.Empty;

        private void Init()
        {
            string[] cols = dataRow.Split('\t');
            
            m_ExpAddRate = int.Parse(cols[1]);
            
            mIsInit = true;
            // Clears the kept row after parsing; mIsInit keeps Init from running again.
            dataRow = string.Empty;
        }
    }
}
