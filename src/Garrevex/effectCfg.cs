/*
 * Holds one effect row: an asset path, a delay, flags for destruction, following and rotating with
 * the owner, a parent name, a position, a rotation, a scale, a duration, a next id, further flags
 * and a sound id. Load reads twenty-one tab-separated columns at once, or, when
 * DataProvider.IsDelayLoad is true, keeps the row and parses only EffectID. Any other getter then
 * calls Init, which fills every remaining field in one pass and drops the stored text. Boolean
 * columns count as true only for TRUE in any letter case; all other text, including empty columns,
 * counts as false.
 */
using System;
using System.Globalization;

namespace Garrevex
{
    public class Tab_Effect : IDataUnit
    {
        /// <summary>
        /// The key of the row from column 0; GetId returns it.
        /// </summary>
        private int m_EffectID;
        private string m_Path;
        private float m_DelayTime;
        /// <summary>
        /// Taken from column 3; true only when that column reads TRUE in any case.
        /// </summary>
        private bool m_IsDestroy;
        private string m_ParentName;
        private bool m_IsFellowOwner;
        private float m_PosX;
        private float m_PosY;
        private float m_PosZ;
        private float m_RotationX;
        private float m_RotationY;
        private float m_RotationZ;
        private float m_Scale;
        private float m_Duration;
        /// <summary>
        /// Integer taken from column 14; this class only stores it and does not look up another row
        /// with it.
        /// </summary>
        private int m_NextID;
        private bool m_BreakEffect;
        private bool m_IsRotateOwner;
        private bool m_IsRefCount;
        private bool m_DestroyOnBlood;
        private bool m_IsNeedMountOffset;
        /// <summary>
        /// Integer taken from column 20, the last column the parser reads.
        /// </summary>
        private int m_Sound;
        /// <summary>
        /// False after a deferred Load until the first getter other than EffectID runs Init.
        /// </summary>
        private bool mIsInit = false;
        /// <summary>
        /// Raw row text held between a deferred Load and Init; Init resets it to empty.
        /// </summary>
        private string dataRow = string.Empty;

        /// <summary>
        /// EffectID is parsed by both Load paths, so this getter never triggers Init.
        /// </summary>
        public int EffectID
        {
            get
            {
                return m_EffectID;
            }
            set
            {
                m_EffectID = value;
            }
        }
        public string Path
        {
            get
            {
                if(!mIsInit)
                {
                    // Every lazy getter calls Init on first use. Because Init fills all twenty
                    // fields at once, later reads of any property return cached values.
                    Init();
                }
                return m_Path;
            }
            set
            {
                m_Path = value;
            }
        }
        public float DelayTime
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_DelayTime;
            }
            set
            {
                m_DelayTime = value;
            }
        }
        public bool IsDestroy
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_IsDestroy;
            }
            set
            {
                m_IsDestroy = value;
            }
        }
        public string ParentName
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_ParentName;
            }
            set
            {
                m_ParentName = value;
            }
        }
        public bool IsFellowOwner
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_IsFellowOwner;
            }
            set
            {
                m_IsFellowOwner = value;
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
        public float RotationX
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_RotationX;
            }
            set
            {
                m_RotationX = value;
            }
        }
        public float RotationY
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_RotationY;
            }
            set
            {
                m_RotationY = value;
            }
        }
        public float RotationZ
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_RotationZ;
            }
            set
            {
                m_RotationZ = value;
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
        public float Duration
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Duration;
            }
            set
            {
                m_Duration = value;
            }
        }
        public int NextID
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_NextID;
            }
            set
            {
                m_NextID = value;
            }
        }
        public bool BreakEffect
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_BreakEffect;
            }
            set
            {
                m_BreakEffect = value;
            }
        }
        public bool IsRotateOwner
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_IsRotateOwner;
            }
            set
            {
                m_IsRotateOwner = value;
            }
        }
        public bool IsRefCount
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_IsRefCount;
            }
            set
            {
                m_IsRefCount = value;
            }
        }
        public bool DestroyOnBlood
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_DestroyOnBlood;
            }
            set
            {
                m_DestroyOnBlood = value;
            }
        }
        public bool IsNeedMountOffset
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_IsNeedMountOffset;
            }
            set
            {
                m_IsNeedMountOffset = value;
            }
        }
        public int Sound
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Sound;
            }
            set
            {
                m_Sound = value;
            }
        }

        /// <summary>
        /// Expects a row with at least twenty-one tab-separated columns in the order assigned
        /// below; fewer columns throw IndexOutOfRangeException.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Deferred path: "1001\tfx/hit\t..." gives m_EffectID 1001. A row with no tab
                // makes IndexOf return -1, and Substring throws.
                m_EffectID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Split keeps empty fields, so column positions stay fixed even when some columns are
            // blank.
            string[] fieldsData = dataRow.Split('\t');

            m_EffectID = int.Parse(fieldsData[0]);
            m_Path = fieldsData[1];
            m_DelayTime = float.Parse(fieldsData[2], CultureInfo.InvariantCulture);
            // For example, "true" and "True" both become true; "1" or an empty column becomes
            // false.
            m_IsDestroy = fieldsData[3].ToUpper().Equals("TRUE");
            m_ParentName = fieldsData[4];
            m_IsFellowOwner = fieldsData[5].ToUpper().Equals("TRUE");
            // The position, rotation, scale and duration columns go through float.Parse with the
            // invariant culture; blank columns throw FormatException.
            m_PosX = float.Parse(fieldsData[6], CultureInfo.InvariantCulture);
            m_PosY = float.Parse(fieldsData[7], CultureInfo.InvariantCulture);
            m_PosZ = float.Parse(fieldsData[8], CultureInfo.InvariantCulture);
            m_RotationX = float.Parse(fieldsData[9], CultureInfo.InvariantCulture);
            m_RotationY = float.Parse(fieldsData[10], CultureInfo.InvariantCulture);
            m_RotationZ = float.Parse(fieldsData[11], CultureInfo.InvariantCulture);
            m_Scale = float.Parse(fieldsData[12], CultureInfo.InvariantCulture);
            m_Duration = float.Parse(fieldsData[13], CultureInfo.InvariantCulture);
            // int.Parse has no fallback, so a blank or non-numeric NextID column throws
            // FormatException.
            m_NextID = int.Parse(fieldsData[14]);
            m_BreakEffect = fieldsData[15].ToUpper().Equals("TRUE");
            m_IsRotateOwner = fieldsData[16].ToUpper().Equals("TRUE");
            m_IsRefCount = fieldsData[17].ToUpper().Equals("TRUE");
            m_DestroyOnBlood = fieldsData[18].ToUpper().Equals("TRUE");
            m_IsNeedMountOffset = fieldsData[19].ToUpper().Equals("TRUE");
            // Column 20 is the last one read; any columns after it are ignored.
            m_Sound = int.Parse(fieldsData[20]);
            mIsInit = true;
        }

        public int GetId()
        {
            return EffectID;
        }
        /// <summary>
        /// Uses the same column index for each field as the eager path of Load, so a column added
        /// to the table has to be added in both places.
        /// </summary>
        private void Init()
        {
            // Re-splits the stored row; EffectID is not parsed again because the deferred Load
            // already set it.
            string[] fieldsData = dataRow.Split('\t');
            m_Path = fieldsData[1];
            m_DelayTime = float.Parse(fieldsData[2], CultureInfo.InvariantCulture);
            m_IsDestroy = fieldsData[3].ToUpper().Equals("TRUE");
            m_ParentName = fieldsData[4];
            m_IsFellowOwner = fieldsData[5].ToUpper().Equals("TRUE");
            m_PosX = float.Parse(fieldsData[6], CultureInfo.InvariantCulture);
            m_PosY = float.Parse(fieldsData[7], CultureInfo.InvariantCulture);
            m_PosZ = float.Parse(fieldsData[8], CultureInfo.InvariantCulture);
            m_RotationX = float.Parse(fieldsData[9], CultureInfo.InvariantCulture);
            m_RotationY = float.Parse(fieldsData[10], CultureInfo.InvariantCulture);
            m_RotationZ = float.Parse(fieldsData[11], CultureInfo.InvariantCulture);
            m_Scale = float.Parse(fieldsData[12], CultureInfo.InvariantCulture);
            m_Duration = float.Parse(fieldsData[13], CultureInfo.InvariantCulture);
            m_NextID = int.Parse(fieldsData[14]);
            m_BreakEffect = fieldsData[15].ToUpper().Equals("TRUE");
            m_IsRotateOwner = fieldsData[16].ToUpper().Equals("TRUE");
            m_IsRefCount = fieldsData[17].ToUpper().Equals("TRUE");
            m_DestroyOnBlood = fieldsData[18].ToUpper().Equals("TRUE");
            m_IsNeedMountOffset = fieldsData[19].ToUpper().Equals("TRUE");
            m_Sound = int.Parse(fieldsData[20]);
            mIsInit = true;
            // Releases the stored text; mIsInit, set just above, keeps Init from running a second
            // time.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Declares no members; it only binds DataInstance to Tab_Effect.
    /// </summary>
    public class Tab_EffectProvider : DataInstance<Tab_Effect>
    {
    }
}
