/*
 * Holds one row of a tab-separated NPC table: a name, a scene id, a data id, a position, a facing
 * direction and a group id. Load either parses the whole row at once or, when
 * DataProvider.IsDelayLoad is true, keeps the raw text and parses only the leading id. In the
 * deferred case, the first read of any other property calls Init, which parses the remaining
 * columns once and then drops the stored text. The provider class binds this row type to
 * DataInstance.
 */
using System;
using System.Globalization;

namespace Garrevex
{
    public class Tab_CSQXuanSNpc : IDataUnit
    {
        private int m_Id;
        private string m_Name;
        private int m_SceneID;
        private int m_DataID;
        private float m_PosX;
        private float m_PosY;
        private float m_PosZ;
        private float m_FaceDirection;
        private int m_GroupID;
        /// <summary>
        /// Set to true once every column has been parsed, either by the eager path of Load or by
        /// Init; every getter except Id checks it.
        /// </summary>
        private bool mIsInit = false;
        /// <summary>
        /// Raw row text, kept only between a deferred Load and the first Init; Init resets it to
        /// empty afterwards.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// No Init check here: both Load paths parse column 0 themselves, so reading Id never
        /// forces the other columns to be parsed.
        /// </summary>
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
        public string Name
        {
            get
            {
                // Every getter but Id parses a deferred row on first use; later reads find mIsInit
                // set and return the cached field.
                if(!mIsInit)
                {
                    Init();
                }
                return m_Name;
            }
            set
            {
                m_Name = value;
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
        public int DataID
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_DataID;
            }
            set
            {
                m_DataID = value;
            }
        }
        public float PosX
        {
            get
            {
                if(!mIsInit)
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
        public float PosY
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_PosY;
            }
            set
            {
                m_PosY = value;
            }
        }
        public float PosZ
        {
            get
            {
                if(!mIsInit)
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
        public float FaceDirection
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_FaceDirection;
            }
            set
            {
                m_FaceDirection = value;
            }
        }
        public int GroupID
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_GroupID;
            }
            set
            {
                m_GroupID = value;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed, e.g. "1203\tGuard\t..." gives m_Id
                // 1203; a row with no tab makes IndexOf return -1, and Substring then throws.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // The eager path expects at least nine columns in this order: id, name, scene id, data
            // id, x, y, z, facing, group id; fewer columns throw IndexOutOfRangeException.
            string[] fieldsData = dataRow.Split('\t');

            m_Id = int.Parse(fieldsData[0]);
            m_Name = fieldsData[1];
            m_SceneID = int.Parse(fieldsData[2]);
            m_DataID = int.Parse(fieldsData[3]);
            // The invariant culture makes "2.5" parse as 2.5 even where the current culture uses a
            // comma as its decimal separator.
            m_PosX = float.Parse(fieldsData[4], CultureInfo.InvariantCulture);
            m_PosY = float.Parse(fieldsData[5], CultureInfo.InvariantCulture);
            m_PosZ = float.Parse(fieldsData[6], CultureInfo.InvariantCulture);
            m_FaceDirection = float.Parse(fieldsData[7], CultureInfo.InvariantCulture);
            m_GroupID = int.Parse(fieldsData[8]);
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }
        /// <summary>
        /// Repeats the eager column parsing for indexes 1 to 8 of the stored row; column 0 is
        /// skipped because Load already set m_Id.
        /// </summary>
        private void Init()
        {
            string[] fieldsData = dataRow.Split('\t');
            m_Name = fieldsData[1];
            m_SceneID = int.Parse(fieldsData[2]);
            m_DataID = int.Parse(fieldsData[3]);
            m_PosX = float.Parse(fieldsData[4], CultureInfo.InvariantCulture);
            m_PosY = float.Parse(fieldsData[5], CultureInfo.InvariantCulture);
            m_PosZ = float.Parse(fieldsData[6], CultureInfo.InvariantCulture);
            m_FaceDirection = float.Parse(fieldsData[7], CultureInfo.InvariantCulture);
            m_GroupID = int.Parse(fieldsData[8]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Declares nothing of its own; it only names DataInstance&lt;Tab_CSQXuanSNpc&gt; as a concrete
    /// type.
    /// </summary>
    public class Tab_CSQXuanSNpcProvider : DataInstance<Tab_CSQXuanSNpc>
    {
    }
}
