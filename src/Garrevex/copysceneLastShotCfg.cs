/*
 * Holds one row linking an ID to a role base id and a scene id. Load parses all three
 * tab-separated columns, or, when DataProvider.IsDelayLoad is true, parses only the ID; Init
 * parses the other two on first read.
 */
using System;

namespace Garrevex
{
    public class Tab_CopySceneLastShot : IDataUnit
    {
        private int m_ID;
        private int m_RoleBaseID;
        private int m_SceneID;
        private bool mIsInit = false;
        private string dataRow = string.Empty;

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
        public int RoleBaseID
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_RoleBaseID;
            }
            set
            {
                m_RoleBaseID = value;
            }
        }
        public int SceneID
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_SceneID;
            }
            set
            {
                m_SceneID = value;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab becomes m_ID; a row with no tab makes
                // Substring throw.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // The eager path needs three columns: ID, role base id, scene id.
            string[] fieldsData = dataRow.Split('\t');

            m_ID = int.Parse(fieldsData[0]);
            m_RoleBaseID = int.Parse(fieldsData[1]);
            m_SceneID = int.Parse(fieldsData[2]);
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }
        private void Init()
        {
            // An empty stored row is accepted: Init marks the row parsed and returns, leaving
            // RoleBaseID and SceneID as they are, which is 0 unless a setter ran.
            if (string.IsNullOrEmpty(dataRow))
            {
                mIsInit = true;
                return;
            }
            string[] fieldsData = dataRow.Split('\t');
            m_RoleBaseID = int.Parse(fieldsData[1]);
            m_SceneID = int.Parse(fieldsData[2]);
            mIsInit = true;
            // Clears the raw text once both fields are parsed.
            dataRow = string.Empty;
        }
    }

    public class Tab_CopySceneLastShotProvider : DataInstance<Tab_CopySceneLastShot>
    {
    }
}
