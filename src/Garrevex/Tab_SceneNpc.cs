/*
 * Declares a DataInstance for Tab_SceneGroupPoint rows and adds no members.
 */
using System;
using System.Globalization;

namespace Garrevex
{
    /// <summary>
    /// Holds one row of eleven tab-separated columns: Id, Name, SceneID, DataID, PosX, PosZ,
    /// FaceDirection, GroupID, MutexID, PatrolId and PosY. Load parses them all unless
    /// DataProvider.IsDelayLoad is set. In that case it keeps the raw row and parses only the
    /// leading Id. Every other getter then calls Init on its first read, which parses columns 1 to
    /// 10 in one pass, sets mIsInit and clears the row. GetId returns Id, available in both modes
    /// without parsing the rest.
    /// </summary>
    public class Tab_SceneNpc : IDataUnit
    {
        /// <summary>
        /// Holds the unparsed row only between a delay-load Load and the first lazy read.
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
            // The setter leaves mIsInit false, so under delay-load a later getter call runs Init
            // and replaces a value set here.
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
        
        private int m_DataID;
        public int DataID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DataID;
            }
            set { m_DataID = value; }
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
        
        private int m_GroupID;
        public int GroupID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_GroupID;
            }
            set { m_GroupID = value; }
        }
        
        private int m_MutexID;
        public int MutexID
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MutexID;
            }
            set { m_MutexID = value; }
        }
        
        private int m_PatrolId;
        public int PatrolId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PatrolId;
            }
            set { m_PatrolId = value; }
        }
        
        private float m_PosY;
        public float PosY
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PosY;
            }
            set { m_PosY = value; }
        }
        
        /// <summary>
        /// Set by eager Load or by Init. While it is false, the first read of any getter but Id
        /// triggers parsing.
        /// </summary>
        private bool mIsInit;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Reads up to the first tab only. A row without a tab gives IndexOf -1, and
                // Substring throws ArgumentOutOfRangeException.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] strs = dataRow.Split('\t');
            
            m_Id = int.Parse(strs[0]);
            m_Name = strs[1];
            m_SceneID = int.Parse(strs[2]);
            m_DataID = int.Parse(strs[3]);
            // Float columns use InvariantCulture, so "3.25" parses the same on every locale. The
            // int columns use int.Parse without a culture argument.
            m_PosX = float.Parse(strs[4], CultureInfo.InvariantCulture);
            m_PosZ = float.Parse(strs[5], CultureInfo.InvariantCulture);
            m_FaceDirection = float.Parse(strs[6], CultureInfo.InvariantCulture);
            m_GroupID = int.Parse(strs[7]);
            m_MutexID = int.Parse(strs[8]);
            m_PatrolId = int.Parse(strs[9]);
            // PosY is read from column 10, after the three int columns, not between PosX and PosZ.
            m_PosY = float.Parse(strs[10], CultureInfo.InvariantCulture);
            
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }
        
        /// <summary>
        /// Needs at least eleven columns; fewer throws IndexOutOfRangeException here, at the first
        /// property read rather than at Load. Column 0 is not reread since Load already stored Id.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');
            m_Name = strs[1];
            m_SceneID = int.Parse(strs[2]);
            m_DataID = int.Parse(strs[3]);
            m_PosX = float.Parse(strs[4], CultureInfo.InvariantCulture);
            m_PosZ = float.Parse(strs[5], CultureInfo.InvariantCulture);
            m_FaceDirection = float.Parse(strs[6], CultureInfo.InvariantCulture);
            m_GroupID = int.Parse(strs[7]);
            m_MutexID = int.Parse(strs[8]);
            m_PatrolId = int.Parse(strs[9]);
            m_PosY = float.Parse(strs[10], CultureInfo.InvariantCulture);
            
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
