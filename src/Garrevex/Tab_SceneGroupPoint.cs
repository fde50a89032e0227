/*
 * Holds one tab-separated row with Id, Name, SceneID, GroupPointID and the floats PosX, PosZ and
 * FaceDirection. Load parses all seven columns at once. When DataProvider.IsDelayLoad is set, Load
 * instead keeps the raw row and parses only the leading Id. In that case, the first read of any
 * getter other than Id calls Init, which parses the rest, sets mIsInit and drops the stored row.
 * GetId returns Id, which is filled in both modes.
 */
using System;
using System.Globalization;

namespace Garrevex
{
    public class Tab_SceneGroupPoint : IDataUnit
    {
        /// <summary>
        /// Non-empty only in delay-load mode, from Load until Init consumes it.
        /// </summary>
        private string dataRow = string.Empty;
        
        private int m_Id;
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        
        private string m_Name;
        public string Name
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Name;
            }
            // Setting does not set mIsInit, so under delay-load a later lazy read still runs Init
            // and overwrites this value with column 1.
            set { m_Name = value; }
        }
        
        private int m_SceneID;
        public int SceneID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SceneID;
            }
            set { m_SceneID = value; }
        }
        
        private int m_GroupPointID;
        public int GroupPointID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_GroupPointID;
            }
            set { m_GroupPointID = value; }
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
            set { m_PosX = value; }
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
            set { m_PosZ = value; }
        }
        
        private float m_FaceDirection;
        public float FaceDirection
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_FaceDirection;
            }
            set { m_FaceDirection = value; }
        }
        
        private bool mIsInit;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed, so a row starting "12\tGate\t..."
                // gives Id 12 and leaves the rest untouched. A row with no tab makes IndexOf
                // return -1, and Substring throws.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] strs = dataRow.Split('\t');
            
            m_Id = int.Parse(strs[0]);
            m_Name = strs[1];
            m_SceneID = int.Parse(strs[2]);
            m_GroupPointID = int.Parse(strs[3]);
            // InvariantCulture makes "1.5" read as one and a half whatever the machine's locale.
            m_PosX = float.Parse(strs[4], CultureInfo.InvariantCulture);
            m_PosZ = float.Parse(strs[5], CultureInfo.InvariantCulture);
            m_FaceDirection = float.Parse(strs[6], CultureInfo.InvariantCulture);
            
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }
        
        /// <summary>
        /// Needs at least seven columns; fewer makes the indexing throw. A bad number surfaces
        /// here, at the first getter read, rather than at Load. Column 0 is skipped because Load
        /// already set Id.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            m_Name = strs[1];
            m_SceneID = int.Parse(strs[2]);
            m_GroupPointID = int.Parse(strs[3]);
            m_PosX = float.Parse(strs[4], CultureInfo.InvariantCulture);
            m_PosZ = float.Parse(strs[5], CultureInfo.InvariantCulture);
            m_FaceDirection = float.Parse(strs[6], CultureInfo.InvariantCulture);
            
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
