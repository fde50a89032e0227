/*
 * Holds one photo effect row across fourteen tab-separated columns: display strings and icon
 * names, an effect id, six float values and a sort id. Load parses all columns, or under
 * DataProvider.IsDelayLoad keeps the row and parses only ID. In that mode, the first read of any
 * other property calls Init. Init parses columns 1 to 13, sets mIsInit and clears the stored row.
 */
using System;
using System.Globalization;
using Garrevex;

namespace Garrevex
{
    public class Tab_PhotoEffect : IDataUnit
    {
        /// <summary>
        /// Reads the field directly. GetId returns it through here without triggering Init.
        /// </summary>
        public int ID
        {
            get { return m_ID;}
            set{ m_ID = value;}
        }

        /// <summary>
        /// Like every getter below, runs Init first while the row is still unparsed.
        /// </summary>
        public string Name
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Name;
            }
            set{ m_Name = value;}
        }
        public string IconPath
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_IconPath;
            }
            set{ m_IconPath = value;}
        }
        public int EffectID
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_EffectID;
            }
            set{ m_EffectID = value;}
        }
        public string BtnBgIconName
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_BtnBgIconName;
            }
            set{ m_BtnBgIconName = value;}
        }
        public string PhotoEffectName
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_PhotoEffectName;
            }
            set{ m_PhotoEffectName = value;}
        }
        public string BtnLabelColor
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_BtnLabelColor;
            }
            set{ m_BtnLabelColor = value;}
        }
        public float Temperature
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Temperature;
            }
            set{ m_Temperature = value;}
        }
        public float Tint
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Tint;
            }
            set{ m_Tint = value;}
        }
        public float HueShift
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_HueShift;
            }
            set{ m_HueShift = value;}
        }
        public float Saturation
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Saturation;
            }
            set{ m_Saturation = value;}
        }
        public float Brightness
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Brightness;
            }
            set{ m_Brightness = value;}
        }
        public float Contrast
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Contrast;
            }
            set{ m_Contrast = value;}
        }
        public int SortId
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_SortId;
            }
            set{ m_SortId = value;}
        }
        
        /// <summary>
        /// A full parse needs at least fourteen columns. A missing column throws
        /// IndexOutOfRangeException, and an empty numeric cell throws FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses only the leading cell, so a row starting "20\t" gives m_ID 20 and leaves
                // the rest unread.
                this.m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            
            string[] item = dataRow.Split('\t');
            this.m_ID = Int32.Parse(item[0]);
            // Columns 1, 2, 4, 5 and 6 are kept as raw strings with no trimming or validation.
            // That includes BtnLabelColor, which is not converted to any colour type here.
            this.m_Name = item[1];
            this.m_IconPath = item[2];
            // Column 3 holds the only int between the string columns, parsed with Int32.Parse.
            this.m_EffectID = Int32.Parse(item[3]);
            this.m_BtnBgIconName = item[4];
            this.m_PhotoEffectName = item[5];
            this.m_BtnLabelColor = item[6];
            // The six adjustments in columns 7 to 12 parse with the invariant culture, so a row like
            // "0.5" always uses a dot decimal separator.
            this.m_Temperature = float.Parse(item[7], CultureInfo.InvariantCulture);
            this.m_Tint = float.Parse(item[8], CultureInfo.InvariantCulture);
            this.m_HueShift = float.Parse(item[9], CultureInfo.InvariantCulture);
            this.m_Saturation = float.Parse(item[10], CultureInfo.InvariantCulture);
            this.m_Brightness = float.Parse(item[11], CultureInfo.InvariantCulture);
            this.m_Contrast = float.Parse(item[12], CultureInfo.InvariantCulture);
            // SortId is the last column read, and anything after index 13 is ignored.
            this.m_SortId = Int32.Parse(item[13]);
            mIsInit = true;
        }

        /// <summary>
        /// Raw row text, set only by a delayed Load and emptied by Init.
        /// </summary>
        private string dataRow = string.Empty;
        
        private int m_ID;
        private string m_Name;
        private string m_IconPath;
        private int m_EffectID;
        private string m_BtnBgIconName;
        private string m_PhotoEffectName;
        private string m_BtnLabelColor;
        private float m_Temperature;
        private float m_Tint;
        private float m_HueShift;
        private float m_Saturation;
        private float m_Brightness;
        private float m_Contrast;
        private int m_SortId;
        
        /// <summary>
        /// False until a full parse has run. Every getter except ID checks it.
        /// </summary>
        private bool mIsInit = false;
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Parses columns 1 to 13 with the same mapping as the full parse in Load, including the
        /// invariant culture for the six floats.
        /// </summary>
        private void Init()
        {
            string[] item = dataRow.Split('\t');
            this.m_Name = item[1];
            this.m_IconPath = item[2];
            this.m_EffectID = Int32.Parse(item[3]);
            this.m_BtnBgIconName = item[4];
            this.m_PhotoEffectName = item[5];
            this.m_BtnLabelColor = item[6];
            this.m_Temperature = float.Parse(item[7], CultureInfo.InvariantCulture);
            this.m_Tint = float.Parse(item[8], CultureInfo.InvariantCulture);
            this.m_HueShift = float.Parse(item[9], CultureInfo.InvariantCulture);
            this.m_Saturation = float.Parse(item[10], CultureInfo.InvariantCulture);
            this.m_Brightness = float.Parse(item[11], CultureInfo.InvariantCulture);
            this.m_Contrast = float.Parse(item[12], CultureInfo.InvariantCulture);
            this.m_SortId = Int32.Parse(item[13]);
            // Once the flag is set, Init is not called again, so the cleared dataRow is never
            // split again.
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
