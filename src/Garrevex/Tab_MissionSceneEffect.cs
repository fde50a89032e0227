/*
 * Holds one tab-separated row that places an effect in a scene: a name, a scene id, an effect id
 * and three position floats. Load parses all seven columns at once. Under DataProvider.IsDelayLoad
 * it parses only the Id instead, and Init parses the rest on the first read of any other property.
 * Init then marks the row parsed and clears the stored text.
 */
using System;
using System.Globalization;
using Garrevex;

namespace Garrevex
{
    public class Tab_MissionSceneEffect : IDataUnit
    {
        public int Id
        {
            get { return m_Id;}
            set{ m_Id = value;}
        }

        public string Name
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Name;
            }
            set{ m_Name = value;}
        }
        public int SceneID
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_SceneID;
            }
            set{ m_SceneID = value;}
        }
        public int EffectId
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_EffectId;
            }
            set{ m_EffectId = value;}
        }
        public float PosX
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_PosX;
            }
            set{ m_PosX = value;}
        }
        public float PosZ
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_PosZ;
            }
            set{ m_PosZ = value;}
        }
        public float PosY
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_PosY;
            }
            set{ m_PosY = value;}
        }
        
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses only the text before the first tab, so a row starting "12\t" gives m_Id
                // 12 and leaves the other columns unread.
                this.m_Id = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            
            string[] item = dataRow.Split('\t');
            this.m_Id = Int32.Parse(item[0]);
            this.m_Name = item[1];
            this.m_SceneID = Int32.Parse(item[2]);
            this.m_EffectId = Int32.Parse(item[3]);
            // Positions parse with the invariant culture, so "1.5" reads as 1.5 whatever the
            // current culture is.
            this.m_PosX = float.Parse(item[4], CultureInfo.InvariantCulture);
            // Column 5 fills PosZ and column 6 fills PosY, so the table stores the position as X,
            // Z, Y.
            this.m_PosZ = float.Parse(item[5], CultureInfo.InvariantCulture);
            this.m_PosY = float.Parse(item[6], CultureInfo.InvariantCulture);
            mIsInit = true;
        }

        private string dataRow = string.Empty;
        
        private int m_Id;
        private string m_Name;
        private int m_SceneID;
        private int m_EffectId;
        private float m_PosX;
        private float m_PosZ;
        private float m_PosY;
        
        private bool mIsInit = false;
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Maps columns 1 to 6 exactly as Load does, including Z before Y.
        /// </summary>
        private void Init()
        {
            string[] item = dataRow.Split('\t');
            this.m_Name = item[1];
            this.m_SceneID = Int32.Parse(item[2]);
            this.m_EffectId = Int32.Parse(item[3]);
            this.m_PosX = float.Parse(item[4], CultureInfo.InvariantCulture);
            this.m_PosZ = float.Parse(item[5], CultureInfo.InvariantCulture);
            this.m_PosY = float.Parse(item[6], CultureInfo.InvariantCulture);
            // Once the flag is set, the getters skip Init, so the cleared dataRow is never split
            // again.
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
