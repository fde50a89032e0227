/*
 * Describes one damage-board style row: an origin offset, fade timing, text and outline colours, a
 * text size, a maximum count, an animation name, gradient colours and a show flag. Load parses all
 * thirteen tab-separated columns immediately, or, when DataProvider.IsDelayLoad is true, stores
 * the row and reads only the leading DamageBoardTypeID. Every other getter calls Init on first
 * access; Init fills the remaining fields from the stored row and then clears it. GetId exposes
 * DamageBoardTypeID as the key of the row.
 */
using System;
using System.Globalization;

namespace Garrevex
{
    public class Tab_DamageBoardType : IDataUnit
    {
        private int m_DamageBoardTypeID;
        private float m_OriginX;
        private float m_OriginY;
        private float m_FadeStartTime;
        private float m_FadeDurationTime;
        /// <summary>
        /// The colour and gradient columns are kept as the raw strings from the table; nothing in
        /// this class converts them.
        /// </summary>
        private string m_TextColor;
        private string m_OutlineColor;
        private float m_TextSize;
        private int m_MaxNum;
        private string m_AnimaName;
        private string m_GradientTop;
        private string m_GradientBottom;
        /// <summary>
        /// True only when column 12 reads TRUE, in any letter case.
        /// </summary>
        private bool m_NeedShow;
        /// <summary>
        /// Becomes true once all columns have been parsed; every getter except DamageBoardTypeID
        /// checks it.
        /// </summary>
        private bool mIsInit = false;
        private string dataRow = string.Empty;

        /// <summary>
        /// This is the key column. Both Load paths parse it, so its getter never triggers Init.
        /// </summary>
        public int DamageBoardTypeID
        {
            get
            {
                return m_DamageBoardTypeID;
            }
            set
            {
                m_DamageBoardTypeID = value;
            }
        }
        public float OriginX
        {
            get
            {
                // The first read of any lazily parsed property runs Init. Init sets mIsInit, so
                // the row is not parsed a second time.
                if(!mIsInit)
                {
                    Init();
                }
                return m_OriginX;
            }
            set
            {
                m_OriginX = value;
            }
        }
        public float OriginY
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_OriginY;
            }
            set
            {
                m_OriginY = value;
            }
        }
        public float FadeStartTime
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_FadeStartTime;
            }
            set
            {
                m_FadeStartTime = value;
            }
        }
        public float FadeDurationTime
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_FadeDurationTime;
            }
            set
            {
                m_FadeDurationTime = value;
            }
        }
        public string TextColor
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_TextColor;
            }
            set
            {
                m_TextColor = value;
            }
        }
        public string OutlineColor
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_OutlineColor;
            }
            set
            {
                m_OutlineColor = value;
            }
        }
        public float TextSize
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_TextSize;
            }
            set
            {
                m_TextSize = value;
            }
        }
        public int MaxNum
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_MaxNum;
            }
            set
            {
                m_MaxNum = value;
            }
        }
        public string AnimaName
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_AnimaName;
            }
            set
            {
                m_AnimaName = value;
            }
        }
        public string GradientTop
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_GradientTop;
            }
            set
            {
                m_GradientTop = value;
            }
        }
        public string GradientBottom
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_GradientBottom;
            }
            set
            {
                m_GradientBottom = value;
            }
        }
        public bool NeedShow
        {
            get
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_NeedShow;
            }
            set
            {
                m_NeedShow = value;
            }
        }

        /// <summary>
        /// Expects one tab-separated row with at least thirteen columns in the order parsed below.
        /// Missing columns throw IndexOutOfRangeException, and text in a numeric column throws
        /// FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The deferred path parses only the text up to the first tab, e.g. "7\t0.5\t..."
                // yields ID 7. The row must contain a tab, or Substring throws.
                m_DamageBoardTypeID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] fieldsData = dataRow.Split('\t');

            m_DamageBoardTypeID = int.Parse(fieldsData[0]);
            // Floats use the invariant culture, so a period is always the decimal separator, e.g.
            // "0.25" becomes 0.25.
            m_OriginX = float.Parse(fieldsData[1], CultureInfo.InvariantCulture);
            m_OriginY = float.Parse(fieldsData[2], CultureInfo.InvariantCulture);
            m_FadeStartTime = float.Parse(fieldsData[3], CultureInfo.InvariantCulture);
            m_FadeDurationTime = float.Parse(fieldsData[4], CultureInfo.InvariantCulture);
            m_TextColor = fieldsData[5];
            m_OutlineColor = fieldsData[6];
            m_TextSize = float.Parse(fieldsData[7], CultureInfo.InvariantCulture);
            m_MaxNum = int.Parse(fieldsData[8]);
            m_AnimaName = fieldsData[9];
            m_GradientTop = fieldsData[10];
            m_GradientBottom = fieldsData[11];
            // The check ignores case: "true" or "True" give true, while "1", "yes" or an empty
            // column give false.
            m_NeedShow = fieldsData[12].ToUpper().Equals("TRUE");
            mIsInit = true;
        }

        /// <summary>
        /// Returns the key parsed in Load without forcing the rest of the row to be parsed.
        /// </summary>
        public int GetId()
        {
            return DamageBoardTypeID;
        }
        /// <summary>
        /// Parses columns 1 to 12 of the stored row; column 0 is skipped because Load already set
        /// the key.
        /// </summary>
        private void Init()
        {
            string[] fieldsData = dataRow.Split('\t');
            m_OriginX = float.Parse(fieldsData[1], CultureInfo.InvariantCulture);
            m_OriginY = float.Parse(fieldsData[2], CultureInfo.InvariantCulture);
            m_FadeStartTime = float.Parse(fieldsData[3], CultureInfo.InvariantCulture);
            m_FadeDurationTime = float.Parse(fieldsData[4], CultureInfo.InvariantCulture);
            m_TextColor = fieldsData[5];
            m_OutlineColor = fieldsData[6];
            m_TextSize = float.Parse(fieldsData[7], CultureInfo.InvariantCulture);
            m_MaxNum = int.Parse(fieldsData[8]);
            m_AnimaName = fieldsData[9];
            m_GradientTop = fieldsData[10];
            m_GradientBottom = fieldsData[11];
            m_NeedShow = fieldsData[12].ToUpper().Equals("TRUE");
            mIsInit = true;
            // Releases the raw text; mIsInit, set just above, keeps Init from running again.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Declares no members; it only binds DataInstance to Tab_DamageBoardType.
    /// </summary>
    public class Tab_DamageBoardTypeProvider : DataInstance<Tab_DamageBoardType>
    {
    }
}
