/*
 * Maps a model type id to ten attachment-point path strings: centre, head, left and right hand,
 * left and right foot, left upper arm, wing, ShenQi and weapon. Every column after the key is
 * copied as text without conversion. Apart from rows with missing columns, only the key column can
 * raise a parse error. Load parses the row eagerly, or, when DataProvider.IsDelayLoad is true,
 * parses only the key and leaves Init to run on the first read of any path property.
 */
using System;

namespace Garrevex
{
    public class Tab_EffectPoint : IDataUnit
    {
        /// <summary>
        /// The key of the row, from column 0; GetId returns it.
        /// </summary>
        private int m_ModelTypeId;
        private string m_CenterPointPath;
        private string m_HeadPointPath;
        private string m_LHandPointPath;
        private string m_RHandPointPath;
        private string m_LFootPointPath;
        private string m_RFootPointPath;
        private string m_LUpperArmPointPath;
        private string m_WingPointPath;
        private string m_ShenQiPointPath;
        private string m_WeaponPointPath;
        private bool mIsInit = false;
        /// <summary>
        /// Holds the raw row between a deferred Load and Init; Init then resets it to empty.
        /// </summary>
        private string dataRow = string.Empty;

        public int ModelTypeId
        {
            get
            {
                return m_ModelTypeId;
            }
            set
            {
                m_ModelTypeId = value;
            }
        }
        public string CenterPointPath
        {
            get
            {
                // Each path getter runs Init on its first call. All ten paths are filled together,
                // so later getters return cached values.
                if(!mIsInit)
                {
                    Init();
                }
                return m_CenterPointPath;
            }
            set
            {
                m_CenterPointPath = value;
            }
        }
        public string HeadPointPath
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_HeadPointPath;
            }
            set
            {
                m_HeadPointPath = value;
            }
        }
        public string LHandPointPath
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_LHandPointPath;
            }
            set
            {
                m_LHandPointPath = value;
            }
        }
        public string RHandPointPath
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_RHandPointPath;
            }
            set
            {
                m_RHandPointPath = value;
            }
        }
        public string LFootPointPath
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_LFootPointPath;
            }
            set
            {
                m_LFootPointPath = value;
            }
        }
        public string RFootPointPath
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_RFootPointPath;
            }
            set
            {
                m_RFootPointPath = value;
            }
        }
        public string LUpperArmPointPath
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_LUpperArmPointPath;
            }
            set
            {
                m_LUpperArmPointPath = value;
            }
        }
        public string WingPointPath
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_WingPointPath;
            }
            set
            {
                m_WingPointPath = value;
            }
        }
        public string ShenQiPointPath
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ShenQiPointPath;
            }
            set
            {
                m_ShenQiPointPath = value;
            }
        }
        public string WeaponPointPath
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_WeaponPointPath;
            }
            set
            {
                m_WeaponPointPath = value;
            }
        }

        /// <summary>
        /// Takes one tab-separated row with at least eleven columns, the key first and then the ten
        /// paths in the order assigned below.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Deferred path: "3\tcenter\t..." yields m_ModelTypeId 3. A row with no tab makes
                // Substring throw.
                m_ModelTypeId = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // An empty path column yields an empty string rather than null, because Split keeps
            // empty fields.
            string[] fieldsData = dataRow.Split('\t');

            m_ModelTypeId = int.Parse(fieldsData[0]);
            m_CenterPointPath = fieldsData[1];
            m_HeadPointPath = fieldsData[2];
            m_LHandPointPath = fieldsData[3];
            m_RHandPointPath = fieldsData[4];
            m_LFootPointPath = fieldsData[5];
            m_RFootPointPath = fieldsData[6];
            m_LUpperArmPointPath = fieldsData[7];
            m_WingPointPath = fieldsData[8];
            m_ShenQiPointPath = fieldsData[9];
            m_WeaponPointPath = fieldsData[10];
            mIsInit = true;
        }

        public int GetId()
        {
            return ModelTypeId;
        }
        /// <summary>
        /// Copies columns 1 to 10 of the stored row into the path fields; column 0 was already
        /// parsed by Load.
        /// </summary>
        private void Init()
        {
            string[] fieldsData = dataRow.Split('\t');
            m_CenterPointPath = fieldsData[1];
            m_HeadPointPath = fieldsData[2];
            m_LHandPointPath = fieldsData[3];
            m_RHandPointPath = fieldsData[4];
            m_LFootPointPath = fieldsData[5];
            m_RFootPointPath = fieldsData[6];
            m_LUpperArmPointPath = fieldsData[7];
            m_WingPointPath = fieldsData[8];
            m_ShenQiPointPath = fieldsData[9];
            m_WeaponPointPath = fieldsData[10];
            mIsInit = true;
            // Frees the stored text after parsing; mIsInit prevents a second call.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Declares no members; it only binds DataInstance to Tab_EffectPoint.
    /// </summary>
    public class Tab_EffectPointProvider : DataInstance<Tab_EffectPoint>
    {
    }
}
