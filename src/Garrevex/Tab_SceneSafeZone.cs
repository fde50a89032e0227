/*
 * Holds one tab-separated row with an integer id, an integer scene id and three floats, parsed
 * either at once or lazily. Load always parses the id right away. When DataProvider.IsDelayLoad is
 * set, Load keeps the raw row and leaves the other columns unparsed. The first getter of any
 * non-id property then calls Init, which parses those columns, sets mIsInit and drops the stored
 * row.
 */
using System;
using System.Globalization;

namespace Garrevex
{
    public class Tab_SceneSafeZone : IDataUnit
    {
        /// <summary>
        /// Parsed in both load modes, so the Id getter never needs Init.
        /// </summary>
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
        
        private int m_SceneId;
        public int SceneId
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_SceneId;
            }
            set
            {
                m_SceneId = value;
            }
        }
        
        private float m_PosX;
        public float PosX
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_PosX;
            }
            set
            {
                m_PosX = value;
            }
        }
        
        private float m_PosZ;
        public float PosZ
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_PosZ;
            }
            set
            {
                m_PosZ = value;
            }
        }
        
        private float m_Radius;
        public float Radius
        {
            get
            {
				if (!mIsInit)
				{
					Init();
				}
                return m_Radius;
            }
            set
            {
                m_Radius = value;
            }
        }
        
        private bool mIsInit = false;
        public void Load(string dataRow)
        {
            if(DataProvider.IsDelayLoad) 
			{
                this.dataRow = dataRow;

                // In delay mode the row must contain a tab. Without one, IndexOf returns -1 and
                // Substring(0, -1) throws ArgumentOutOfRangeException.
                int tab = dataRow.IndexOf('\t');
				m_Id = int.Parse(dataRow.Substring(0, tab));

                return;
			}
            // The eager path needs at least five columns. With fewer, cols[4] throws
            // IndexOutOfRangeException.
            string[] cols = dataRow.Split('\t');
            
            m_Id = int.Parse(cols[0]);
            
            m_SceneId = int.Parse(cols[1]);
            
            // The floats use the invariant culture, so "12.5" reads as 12.5 even where the local
            // decimal separator is a comma.
            m_PosX = float.Parse(cols[2], CultureInfo.InvariantCulture);
            
            m_PosZ = float.Parse(cols[3], CultureInfo.InvariantCulture);
            
            m_Radius = float.Parse(cols[4], CultureInfo.InvariantCulture);
            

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
            
            m_SceneId = int.Parse(cols[1]);
            
            m_PosX = float.Parse(cols[2], CultureInfo.InvariantCulture);
            
            m_PosZ = float.Parse(cols[3], CultureInfo.InvariantCulture);
            
            m_Radius = float.Parse(cols[4], CultureInfo.InvariantCulture);
            
            mIsInit = true;
            // Releases the row once it is parsed. mIsInit keeps Init from running again on the
            // emptied text.
            dataRow = string.Empty;
        }
    }
}
