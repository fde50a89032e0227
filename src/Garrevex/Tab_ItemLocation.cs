/*
 * Holds one tab-separated row of an item-location table and parses it either at once or on first
 * use. Load reads the id immediately in both modes. When DataProvider.IsDelayLoad is set, Load
 * keeps the raw row and defers the other nine columns until a non-id getter runs; that getter
 * calls Init once, and Init then drops the stored row. With delayed loading off, Load parses
 * columns 0 to 9 in one pass and marks the record initialised, so Init is not reached. The empty
 * provider class below binds this row type to DataInstance.
 */
using System;

namespace Garrevex
{
    public class Tab_ItemLocation : IDataUnit
    {
        /// <summary>
        /// The id is parsed in both Load branches, so its getter needs no Init check.
        /// </summary>
        private int m_Id;

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        private int m_UseTime;

        public int UseTime
        {
            // Every getter except Id follows this pattern. In delayed mode the first read triggers
            // Init, and later reads return the cached field.
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_UseTime;
            }
            // Setters leave mIsInit unchanged, so in delayed mode a value set before the first
            // read is overwritten when Init parses the stored row.
            set { m_UseTime = value; }
        }

        private string m_ShowText;

        public string ShowText
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShowText;
            }
            set { m_ShowText = value; }
        }

        private string m_Icon;

        public string Icon
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Icon;
            }
            set { m_Icon = value; }
        }

        private int m_SceneID;

        public int SceneID
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SceneID;
            }
            set { m_SceneID = value; }
        }

        private int m_PosX;

        public int PosX
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PosX;
            }
            set { m_PosX = value; }
        }

        private int m_PosZ;

        public int PosZ
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PosZ;
            }
            set { m_PosZ = value; }
        }

        private int m_RoleID;

        public int RoleID
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RoleID;
            }
            set { m_RoleID = value; }
        }

        private int m_Area;

        public int Area
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Area;
            }
            set { m_Area = value; }
        }

        private int m_ProgressBase;

        public int ProgressBase
        {
            get {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ProgressBase;
            }
            set { m_ProgressBase = value; }
        }

        /// <summary>
        /// False until a full parse has run. It guards Init so that the row is split at most once.
        /// </summary>
        private bool mIsInit;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed, so for a row "12\t5\t..." m_Id
                // becomes 12. A row with no tab makes IndexOf return -1, and Substring then
                // throws.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                // The row needs at least ten columns, or indexing throws IndexOutOfRangeException;
                // extra columns are ignored. An empty or non-numeric value in a numeric column
                // makes int.Parse throw FormatException.
                string[] info = dataRow.Split('\t');
                m_Id = int.Parse(info[0]);
                m_UseTime = int.Parse(info[1]);
                m_ShowText = info[2];
                m_Icon = info[3];
                m_SceneID = int.Parse(info[4]);
                m_PosX = int.Parse(info[5]);
                m_PosZ = int.Parse(info[6]);
                m_RoleID = int.Parse(info[7]);
                m_Area = int.Parse(info[8]);
                m_ProgressBase = int.Parse(info[9]);
                mIsInit = true;
            }
        }

        public int GetId()
        {
            return Id;
        }

        private void Init()
        {
            // If no row was ever stored, dataRow is empty, so Split yields one element and info[1]
            // throws.
            string[] info = dataRow.Split('\t');
            m_UseTime = int.Parse(info[1]);
            m_ShowText = info[2];
            m_Icon = info[3];
            m_SceneID = int.Parse(info[4]);
            m_PosX = int.Parse(info[5]);
            m_PosZ = int.Parse(info[6]);
            m_RoleID = int.Parse(info[7]);
            m_Area = int.Parse(info[8]);
            m_ProgressBase = int.Parse(info[9]);
            mIsInit = true;
            // Clearing the row releases the string once every field has been copied out.
            dataRow = String.Empty;
        }

        private String dataRow = String.Empty;
    }

    public class Tab_ItemLocationProvider : DataInstance<Tab_ItemLocation>
    {
    } 
}
