/*
 * Holds one row for a scene effect: an asset path, integer distance and rate values, a scene id, a
 * position, a facing angle, an up-or-down angle, a scale and a default-visibility flag. Load
 * either parses all twelve tab-separated columns at once or, when DataProvider.IsDelayLoad is
 * true, keeps the row and parses only the leading id. The first read of any other property then
 * calls Init, which fills the remaining fields once and clears the stored text.
 */
using System;
using System.Globalization;

namespace Garrevex
{
    public class Tab_DymaticSceneEffect : IDataUnit
    {
        private int m_Id;
        private string m_Path;
        private int m_Distance;
        private int m_Rate;
        private int m_WSSceneID;
        private float m_PosX;
        private float m_PosY;
        private float m_PosZ;
        private float m_FaceDir;
        /// <summary>
        /// Float taken from column 9; it is parsed in the same way as FaceDir and is kept separate
        /// from it.
        /// </summary>
        private float m_UpOrDownAngle;
        private float m_Scale;
        /// <summary>
        /// Taken from column 11; true only when that column reads TRUE in any letter case.
        /// </summary>
        private bool m_IsDefaultShow;
        /// <summary>
        /// Stays false after a deferred Load until some getter other than Id triggers Init.
        /// </summary>
        private bool mIsInit = false;
        private string dataRow = string.Empty;

        /// <summary>
        /// The key is parsed by both Load paths, so Id is available without running Init.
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
        public string Path
        {
            get
            {
                // The first access to any of these getters parses the stored row. A getter only
                // returns the field once mIsInit is true.
                if(!mIsInit)
                {
                    Init();
                }
                return m_Path;
            }
            set
            {
                m_Path = value;
            }
        }
        public int Distance
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Distance;
            }
            set
            {
                m_Distance = value;
            }
        }
        public int Rate
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Rate;
            }
            set
            {
                m_Rate = value;
            }
        }
        public int WSSceneID
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_WSSceneID;
            }
            set
            {
                m_WSSceneID = value;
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
        public float FaceDir
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_FaceDir;
            }
            set
            {
                m_FaceDir = value;
            }
        }
        public float UpOrDownAngle
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_UpOrDownAngle;
            }
            set
            {
                m_UpOrDownAngle = value;
            }
        }
        public float Scale
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Scale;
            }
            set
            {
                m_Scale = value;
            }
        }
        public bool IsDefaultShow
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_IsDefaultShow;
            }
            set
            {
                m_IsDefaultShow = value;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Deferred path: "15\tfx/path\t..." gives m_Id 15. A row with no tab makes IndexOf
                // return -1, and Substring throws.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // The eager path requires at least twelve columns: id, path, distance, rate, scene id,
            // x, y, z, facing, up/down angle, scale and the show flag.
            string[] fieldsData = dataRow.Split('\t');

            m_Id = int.Parse(fieldsData[0]);
            m_Path = fieldsData[1];
            m_Distance = int.Parse(fieldsData[2]);
            m_Rate = int.Parse(fieldsData[3]);
            m_WSSceneID = int.Parse(fieldsData[4]);
            // The invariant culture fixes the decimal separator as a period, so "1.75" parses as
            // 1.75 under any current culture.
            m_PosX = float.Parse(fieldsData[5], CultureInfo.InvariantCulture);
            m_PosY = float.Parse(fieldsData[6], CultureInfo.InvariantCulture);
            m_PosZ = float.Parse(fieldsData[7], CultureInfo.InvariantCulture);
            m_FaceDir = float.Parse(fieldsData[8], CultureInfo.InvariantCulture);
            m_UpOrDownAngle = float.Parse(fieldsData[9], CultureInfo.InvariantCulture);
            m_Scale = float.Parse(fieldsData[10], CultureInfo.InvariantCulture);
            // "True" or "TRUE" give true; any other text, including "1" or an empty column, gives
            // false.
            m_IsDefaultShow = fieldsData[11].ToUpper().Equals("TRUE");
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }
        /// <summary>
        /// Parses columns 1 to 11 with the same mapping as Load. Column 0 is skipped because Load
        /// already stored the id.
        /// </summary>
        private void Init()
        {
            string[] fieldsData = dataRow.Split('\t');
            m_Path = fieldsData[1];
            m_Distance = int.Parse(fieldsData[2]);
            m_Rate = int.Parse(fieldsData[3]);
            m_WSSceneID = int.Parse(fieldsData[4]);
            m_PosX = float.Parse(fieldsData[5], CultureInfo.InvariantCulture);
            m_PosY = float.Parse(fieldsData[6], CultureInfo.InvariantCulture);
            m_PosZ = float.Parse(fieldsData[7], CultureInfo.InvariantCulture);
            m_FaceDir = float.Parse(fieldsData[8], CultureInfo.InvariantCulture);
            m_UpOrDownAngle = float.Parse(fieldsData[9], CultureInfo.InvariantCulture);
            m_Scale = float.Parse(fieldsData[10], CultureInfo.InvariantCulture);
            m_IsDefaultShow = fieldsData[11].ToUpper().Equals("TRUE");
            mIsInit = true;
            // The raw text is not needed once the fields are filled; mIsInit keeps Init from
            // running again.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Declares no members; it only binds DataInstance to Tab_DymaticSceneEffect.
    /// </summary>
    public class Tab_DymaticSceneEffectProvider : DataInstance<Tab_DymaticSceneEffect>
    {
    }
}
