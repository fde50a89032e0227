/*
 * Maps one tab-separated row of a star-effect table onto typed fields, either at once or on first
 * use. Load always reads the key column straight away. When DataProvider.IsDelayLoad is set it
 * keeps the raw row, and every other getter calls Init on first access; Init parses the remaining
 * columns and then drops the row. Otherwise Load parses all 28 columns itself and marks the object
 * initialised. Both parsers walk the same column order, so a change to the table layout must be
 * made in Load and Init alike.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// Row type keyed by ID. ID is the only property read without an initialisation check, because
    /// Load fills it in both modes.
    /// </summary>
    public class Tab_EquipStarEffect : IDataUnit
    {
        private int m_ID;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// Receives four entries, from columns 1 to 4, in column order.
        /// </summary>
        private List<string> m_EffectPathList = new List<string>();
        public List<string> EffectPathList
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_EffectPathList; 
            }
            // Setters write the field directly and leave mIsInit alone. In delay mode a later
            // getter still runs Init, which overwrites scalar fields and appends to whatever list
            // is assigned at that moment. Assign values only after a getter has forced parsing.
            set { m_EffectPathList = value; }
        }

        private int m_StarCount;
        public int StarCount
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_StarCount; 
            }
            set { m_StarCount = value; }
        }

        private string m_MountPoint;
        public string MountPoint
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_MountPoint; 
            }
            set { m_MountPoint = value; }
        }

        private int m_ExclusionId;
        public int ExclusionId
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_ExclusionId; 
            }
            set { m_ExclusionId = value; }
        }

        /// <summary>
        /// LightColorList, LightPowerList, RimbColorList, RimbPowerList and RimbWidthList each get
        /// four entries, one per five-column group. Entry k of every one of these lists comes from
        /// the same group k.
        /// </summary>
        private List<string> m_LightColorList = new List<string>();
        public List<string> LightColorList
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_LightColorList; 
            }
            set { m_LightColorList = value; }
        }

        private List<float> m_LightPowerList = new List<float>();
        public List<float> LightPowerList
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_LightPowerList; 
            }
            set { m_LightPowerList = value; }
        }

        private List<string> m_RimbColorList = new List<string>();
        public List<string> RimbColorList
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_RimbColorList; 
            }
            set { m_RimbColorList = value; }
        }

        private List<float> m_RimbPowerList = new List<float>();
        public List<float> RimbPowerList
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_RimbPowerList; 
            }
            set { m_RimbPowerList = value; }
        }

        private List<float> m_RimbWidthList = new List<float>();
        public List<float> RimbWidthList
        {
            get 
            { 
                if (!mIsInit)
                {
                    Init();
                }
                return m_RimbWidthList; 
            }
            set { m_RimbWidthList = value; }
        }


        /// <summary>
        /// In delay mode only the text before the first tab is parsed, so a row must hold at least
        /// one tab; with none, IndexOf gives -1 and Substring throws. Otherwise the row is split
        /// and parsed in full. A missing column raises IndexOutOfRangeException and a non-numeric
        /// one a FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                // Kept until Init consumes it; the lazy getters depend on it being set before they
                // are read.
                this.dataRow = dataRow;
                this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] strArrays = dataRow.Split(new char[] { '\t' });
				int num = 0;
				this.m_ID = int.Parse(strArrays[num++]);
                this.m_EffectPathList.Add(strArrays[num++]);
                this.m_EffectPathList.Add(strArrays[num++]);
                this.m_EffectPathList.Add(strArrays[num++]);
                this.m_EffectPathList.Add(strArrays[num++]);
                // StarCount and ExclusionId use int.Parse with the current culture. The float
                // columns below use the invariant culture, so they always expect '.' as the
                // decimal separator.
                this.m_StarCount = int.Parse(strArrays[num++]);
                this.m_MountPoint = strArrays[num++];
                this.m_ExclusionId = int.Parse(strArrays[num++]);
                // Columns 8 to 27 form four groups of five: light colour, light power, rim colour,
                // rim power, rim width. Group k starts at column 8 + 5k; for k = 1 the light
                // colour is column 13 and the rim width is column 17.
                this.m_LightColorList.Add(strArrays[num++]);
                this.m_LightPowerList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
                this.m_RimbColorList.Add(strArrays[num++]);
                this.m_RimbPowerList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
                this.m_RimbWidthList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
                this.m_LightColorList.Add(strArrays[num++]);
                this.m_LightPowerList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
                this.m_RimbColorList.Add(strArrays[num++]);
                this.m_RimbPowerList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
                this.m_RimbWidthList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
                this.m_LightColorList.Add(strArrays[num++]);
                this.m_LightPowerList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
                this.m_RimbColorList.Add(strArrays[num++]);
                this.m_RimbPowerList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
                this.m_RimbWidthList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
                this.m_LightColorList.Add(strArrays[num++]);
                this.m_LightPowerList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
                this.m_RimbColorList.Add(strArrays[num++]);
                this.m_RimbPowerList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
                this.m_RimbWidthList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
                // Marks the row as parsed so the getters never call Init for it.
                mIsInit = true;
            }
        }
        
        /// <summary>
        /// Reads ID, which has no lazy check, so GetId never triggers parsing.
        /// </summary>
        public int GetId()
        {
            return this.ID;
        }
        /// <summary>
        /// Called from getters only while mIsInit is false. It starts at column 1 because Load
        /// already took column 0 from the row prefix. If Load was never called the row is empty,
        /// Split yields a single element, and the first read at index 1 throws.
        /// </summary>
        private void Init()
        {
            string[] strArrays = dataRow.Split(new char[] { '\t' });
			int num = 1;
            this.m_EffectPathList.Add(strArrays[num++]);
            this.m_EffectPathList.Add(strArrays[num++]);
            this.m_EffectPathList.Add(strArrays[num++]);
            this.m_EffectPathList.Add(strArrays[num++]);
            this.m_StarCount = int.Parse(strArrays[num++]);
            this.m_MountPoint = strArrays[num++];
            this.m_ExclusionId = int.Parse(strArrays[num++]);
            this.m_LightColorList.Add(strArrays[num++]);
            this.m_LightPowerList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
            this.m_RimbColorList.Add(strArrays[num++]);
            this.m_RimbPowerList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
            this.m_RimbWidthList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
            this.m_LightColorList.Add(strArrays[num++]);
            this.m_LightPowerList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
            this.m_RimbColorList.Add(strArrays[num++]);
            this.m_RimbPowerList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
            this.m_RimbWidthList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
            this.m_LightColorList.Add(strArrays[num++]);
            this.m_LightPowerList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
            this.m_RimbColorList.Add(strArrays[num++]);
            this.m_RimbPowerList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
            this.m_RimbWidthList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
            this.m_LightColorList.Add(strArrays[num++]);
            this.m_LightPowerList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
            this.m_RimbColorList.Add(strArrays[num++]);
            this.m_RimbPowerList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
            this.m_RimbWidthList.Add(float.Parse(strArrays[num++], CultureInfo.InvariantCulture));
            // mIsInit is set before the row is cleared, so later getters return the fields and
            // never split the emptied string.
            mIsInit = true;
            dataRow = string.Empty;
        }
        private bool mIsInit;
        private string dataRow = string.Empty;
    }

    /// <summary>
    /// Adds no members; binds Tab_EquipStarEffect as the row type of DataInstance.
    /// </summary>
    public class Tab_EquipStarEffectProvider : DataInstance<Tab_EquipStarEffect>
    {
    }
}
