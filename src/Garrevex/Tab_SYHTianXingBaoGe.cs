/*
 * Holds one tab-separated table row of 32 integer columns and turns it into typed values. These
 * are an ID, two-entry JianBaoCountList and VipCoefficientList, seven single integers, and ten
 * item id/count pairs split across ItemIdList and ItemNumList. Load either parses everything at
 * once or, when DataProvider.IsDelayLoad is true, keeps the raw row and reads only the ID. In the
 * delayed case every getter except ID calls Init on first use, which parses columns 1 to 31 and
 * then drops the stored row. The ID can therefore be read at any time without parsing the rest of
 * the row.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
    public class Tab_SYHTianXingBaoGe : IDataUnit
    {
        /// <summary>
        /// Receives columns 1 and 2 in that order; the lists start empty and only Load or Init
        /// append to them.
        /// </summary>
        private List<int> m_JianBaoCountList = new List<int>();
        private List<int> m_VipCoefficientList = new List<int>();
        /// <summary>
        /// ItemIdList and ItemNumList are filled in lockstep, so index i in one matches index i in
        /// the other.
        /// </summary>
        private List<int> m_ItemIdList = new List<int>();
        private List<int> m_ItemNumList = new List<int>();
        private int m_ID;
        private int m_VipLimit;
        private int m_AddNum;
        private int m_HighDropBoxId;
        private int m_LowDropBoxId;
        private int m_ThreeDropBox;
        private int m_LevelLimit;
        private int m_Param;
        /// <summary>
        /// In delayed mode this holds the raw row until Init consumes it; on the eager path it
        /// stays empty.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// True once every column is parsed; each getter checks it to decide whether to call Init
        /// first.
        /// </summary>
        private bool mIsInit = false;

        /// <summary>
        /// ID has no Init check because both Load paths set m_ID directly.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// Like every getter here except ID, this parses the stored row on first read in delayed
        /// mode, so a malformed row shows up as an exception on the first property access rather
        /// than in Load.
        /// </summary>
        public List<int> JianBaoCountList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_JianBaoCountList;
            }
            set { m_JianBaoCountList = value; }
        }

        public int VipLimit
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_VipLimit;
            }
            set { m_VipLimit = value; }
        }

        public List<int> VipCoefficientList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_VipCoefficientList;
            }
            set { m_VipCoefficientList = value; }
        }

        public int AddNum
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AddNum;
            }
            set { m_AddNum = value; }
        }

        public int HighDropBoxId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_HighDropBoxId;
            }
            set { m_HighDropBoxId = value; }
        }

        public int LowDropBoxId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LowDropBoxId;
            }
            set { m_LowDropBoxId = value; }
        }

        public int ThreeDropBox
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ThreeDropBox;
            }
            set { m_ThreeDropBox = value; }
        }

        public int LevelLimit
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LevelLimit;
            }
            set { m_LevelLimit = value; }
        }

        public int Param
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Param;
            }
            set { m_Param = value; }
        }

        public List<int> ItemIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemIdList;
            }
            set { m_ItemIdList = value; }
        }

        public List<int> ItemNumList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemNumList;
            }
            set { m_ItemNumList = value; }
        }

        /// <summary>
        /// Expects at least 32 tab-separated columns; extra trailing columns are ignored, and a
        /// missing one makes temp[n] throw IndexOutOfRangeException.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                // Only the text before the first tab is parsed, so a row starting with 7 and a tab
                // gives m_ID 7; a row with no tab makes IndexOf return -1 and Substring throw.
                this.dataRow = dataRow;
                m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Split keeps empty fields, so an empty cell reaches Int32.Parse and throws
            // FormatException instead of being skipped.
            string[] temp = dataRow.Split('\t');
            m_ID = Int32.Parse(temp[0]);
            m_JianBaoCountList.Add(Int32.Parse(temp[1]));
            m_JianBaoCountList.Add(Int32.Parse(temp[2]));
            m_VipLimit = Int32.Parse(temp[3]);
            m_VipCoefficientList.Add(Int32.Parse(temp[4]));
            m_VipCoefficientList.Add(Int32.Parse(temp[5]));
            m_AddNum = Int32.Parse(temp[6]);
            m_HighDropBoxId = Int32.Parse(temp[7]);
            m_LowDropBoxId = Int32.Parse(temp[8]);
            m_ThreeDropBox = Int32.Parse(temp[9]);
            m_LevelLimit = Int32.Parse(temp[10]);
            m_Param = Int32.Parse(temp[11]);
            // Columns 12 to 31 alternate id and count: pair k uses columns 12+2k and 13+2k, so k=3
            // reads columns 18 and 19 into ItemIdList[3] and ItemNumList[3].
            m_ItemIdList.Add(Int32.Parse(temp[12]));
            m_ItemNumList.Add(Int32.Parse(temp[13]));
            m_ItemIdList.Add(Int32.Parse(temp[14]));
            m_ItemNumList.Add(Int32.Parse(temp[15]));
            m_ItemIdList.Add(Int32.Parse(temp[16]));
            m_ItemNumList.Add(Int32.Parse(temp[17]));
            m_ItemIdList.Add(Int32.Parse(temp[18]));
            m_ItemNumList.Add(Int32.Parse(temp[19]));
            m_ItemIdList.Add(Int32.Parse(temp[20]));
            m_ItemNumList.Add(Int32.Parse(temp[21]));
            m_ItemIdList.Add(Int32.Parse(temp[22]));
            m_ItemNumList.Add(Int32.Parse(temp[23]));
            m_ItemIdList.Add(Int32.Parse(temp[24]));
            m_ItemNumList.Add(Int32.Parse(temp[25]));
            m_ItemIdList.Add(Int32.Parse(temp[26]));
            m_ItemNumList.Add(Int32.Parse(temp[27]));
            m_ItemIdList.Add(Int32.Parse(temp[28]));
            m_ItemNumList.Add(Int32.Parse(temp[29]));
            m_ItemIdList.Add(Int32.Parse(temp[30]));
            m_ItemNumList.Add(Int32.Parse(temp[31]));
            // Setting the flag keeps getters from calling Init, which would fail because dataRow
            // is still empty on this path and its split has no column 1.
            mIsInit = true;
        }

        public int GetId()
        {
            return this.ID;
        }

        /// <summary>
        /// Repeats the eager branch of Load but starts at column 1, since m_ID was already read in
        /// delayed mode; both must change together if the column layout changes.
        /// </summary>
        private void Init()
        {
            string[] temp = dataRow.Split('\t');
            m_JianBaoCountList.Add(Int32.Parse(temp[1]));
            m_JianBaoCountList.Add(Int32.Parse(temp[2]));
            m_VipLimit = Int32.Parse(temp[3]);
            m_VipCoefficientList.Add(Int32.Parse(temp[4]));
            m_VipCoefficientList.Add(Int32.Parse(temp[5]));
            m_AddNum = Int32.Parse(temp[6]);
            m_HighDropBoxId = Int32.Parse(temp[7]);
            m_LowDropBoxId = Int32.Parse(temp[8]);
            m_ThreeDropBox = Int32.Parse(temp[9]);
            m_LevelLimit = Int32.Parse(temp[10]);
            m_Param = Int32.Parse(temp[11]);
            m_ItemIdList.Add(Int32.Parse(temp[12]));
            m_ItemNumList.Add(Int32.Parse(temp[13]));
            m_ItemIdList.Add(Int32.Parse(temp[14]));
            m_ItemNumList.Add(Int32.Parse(temp[15]));
            m_ItemIdList.Add(Int32.Parse(temp[16]));
            m_ItemNumList.Add(Int32.Parse(temp[17]));
            m_ItemIdList.Add(Int32.Parse(temp[18]));
            m_ItemNumList.Add(Int32.Parse(temp[19]));
            m_ItemIdList.Add(Int32.Parse(temp[20]));
            m_ItemNumList.Add(Int32.Parse(temp[21]));
            m_ItemIdList.Add(Int32.Parse(temp[22]));
            m_ItemNumList.Add(Int32.Parse(temp[23]));
            m_ItemIdList.Add(Int32.Parse(temp[24]));
            m_ItemNumList.Add(Int32.Parse(temp[25]));
            m_ItemIdList.Add(Int32.Parse(temp[26]));
            m_ItemNumList.Add(Int32.Parse(temp[27]));
            m_ItemIdList.Add(Int32.Parse(temp[28]));
            m_ItemNumList.Add(Int32.Parse(temp[29]));
            m_ItemIdList.Add(Int32.Parse(temp[30]));
            m_ItemNumList.Add(Int32.Parse(temp[31]));
            // The flag is set before the row is released so later reads skip parsing; clearing
            // dataRow then frees the stored text.
            mIsInit = true;
            dataRow = String.Empty;
        }
    }
}
