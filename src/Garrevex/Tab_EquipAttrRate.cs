/*
 * Holds one tab-separated row of an equipment attribute rate table, and parses it either at once
 * or on first use. Load takes the id from column 0 on both paths. When DataProvider.IsDelayLoad is
 * set, Load keeps the raw row and stops; otherwise it splits the row and fills every field. On the
 * deferred path, the first read of any property other than Id runs Init, which parses the same
 * columns, sets mIsInit and drops the stored row. The id and rate lists are filled in step, so
 * index i of an id list pairs with index i of its rate list.
 */
namespace Garrevex
{
    using System.Collections.Generic;
    using System;

    /// <summary>
    /// A row needs at least 26 columns (0 to 25). With fewer, Load or Init throws
    /// IndexOutOfRangeException, and a non-numeric cell makes int.Parse throw FormatException.
    /// </summary>
    public class Tab_EquipAttrRate : IDataUnit
    {
        private int m_Id;
        private int m_GoldenAttrId;
        private List<int> m_PurpleAttrIdList = new List<int>();
        private List<int> m_PurpleAttrRateList = new List<int>();
        private List<int> m_BlueAttrIdList = new List<int>();
        private List<int> m_BlueAttrRateList = new List<int>();
        private List<int> m_ShenZhuangAttrIdList = new List<int>();
        private List<int> m_ShenZhuangAttrRateList = new List<int>();
        /// <summary>
        /// Raw row text, kept only between a deferred Load and the first Init. Init resets it to
        /// empty once parsed.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// False from construction until a full parse. The getter guards read it so Init runs at
        /// most once; a second run would split the emptied row and fail at column 1.
        /// </summary>
        private bool mIsInit;
        
        /// <summary>
        /// Goes through Id, which never triggers Init, so looking a row up by id does not force the
        /// full parse.
        /// </summary>
        public int GetId()
        {
            return Id;
        }
        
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
        
        public int GoldenAttrId
        {
            get
            {
                // The same lazy-parse guard sits in every property getter except Id.
                if (!mIsInit)
                {
                    Init();
                }
                return m_GoldenAttrId;
            }
            set
            {
                m_GoldenAttrId = value;
            }
        }
        
        /// <summary>
        /// Holds five ids, taken from columns 2, 4 and 6, then 22 and 24, in that order.
        /// PurpleAttrRateList holds the matching rates from columns 3, 5, 7, 23 and 25.
        /// </summary>
        public List<int> PurpleAttrIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PurpleAttrIdList;
            }
            set
            {
                // Assigning here does not set mIsInit. On the deferred path the first getter still
                // runs Init, which appends parsed values to whatever list was assigned.
                m_PurpleAttrIdList = value;
            }
        }
        
        public List<int> PurpleAttrRateList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PurpleAttrRateList;
            }
            set
            {
                m_PurpleAttrRateList = value;
            }
        }
        
        /// <summary>
        /// Holds five ids from columns 8, 10, 12, 14 and 16; BlueAttrRateList takes the column
        /// right after each of them.
        /// </summary>
        public List<int> BlueAttrIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BlueAttrIdList;
            }
            set
            {
                m_BlueAttrIdList = value;
            }
        }
        
        public List<int> BlueAttrRateList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BlueAttrRateList;
            }
            set
            {
                m_BlueAttrRateList = value;
            }
        }
        
        /// <summary>
        /// Holds two ids from columns 18 and 20; ShenZhuangAttrRateList takes their rates from
        /// columns 19 and 21.
        /// </summary>
        public List<int> ShenZhuangAttrIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShenZhuangAttrIdList;
            }
            set
            {
                m_ShenZhuangAttrIdList = value;
            }
        }
        
        public List<int> ShenZhuangAttrRateList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ShenZhuangAttrRateList;
            }
            set
            {
                m_ShenZhuangAttrRateList = value;
            }
        }
        
        /// <summary>
        /// Takes one tab-separated row. Its column layout must match Init exactly, because the two
        /// methods parse the row separately.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Split keeps empty cells, so an empty numeric column reaches int.Parse and throws
            // FormatException.
            string[] strArray = dataRow.Split('\t');
            m_Id = int.Parse(strArray[0]);
            m_GoldenAttrId = int.Parse(strArray[1]);
            m_PurpleAttrIdList.Add(int.Parse(strArray[2]));
            m_PurpleAttrRateList.Add(int.Parse(strArray[3]));
            m_PurpleAttrIdList.Add(int.Parse(strArray[4]));
            m_PurpleAttrRateList.Add(int.Parse(strArray[5]));
            m_PurpleAttrIdList.Add(int.Parse(strArray[6]));
            m_PurpleAttrRateList.Add(int.Parse(strArray[7]));
            m_BlueAttrIdList.Add(int.Parse(strArray[8]));
            m_BlueAttrRateList.Add(int.Parse(strArray[9]));
            m_BlueAttrIdList.Add(int.Parse(strArray[10]));
            m_BlueAttrRateList.Add(int.Parse(strArray[11]));
            m_BlueAttrIdList.Add(int.Parse(strArray[12]));
            m_BlueAttrRateList.Add(int.Parse(strArray[13]));
            m_BlueAttrIdList.Add(int.Parse(strArray[14]));
            m_BlueAttrRateList.Add(int.Parse(strArray[15]));
            m_BlueAttrIdList.Add(int.Parse(strArray[16]));
            m_BlueAttrRateList.Add(int.Parse(strArray[17]));
            m_ShenZhuangAttrIdList.Add(int.Parse(strArray[18]));
            m_ShenZhuangAttrRateList.Add(int.Parse(strArray[19]));
            m_ShenZhuangAttrIdList.Add(int.Parse(strArray[20]));
            m_ShenZhuangAttrRateList.Add(int.Parse(strArray[21]));
            // Columns 22 to 25 append a fourth and a fifth purple pair after the blue and
            // ShenZhuang groups. So PurpleAttrIdList[3] comes from column 22 and
            // PurpleAttrRateList[4] from column 25.
            m_PurpleAttrIdList.Add(int.Parse(strArray[22]));
            m_PurpleAttrRateList.Add(int.Parse(strArray[23]));
            m_PurpleAttrIdList.Add(int.Parse(strArray[24]));
            m_PurpleAttrRateList.Add(int.Parse(strArray[25]));
            // Marks the row as parsed so getters skip Init; dataRow stays empty on this path.
            mIsInit = true;
        }
        
        /// <summary>
        /// Repeats Load's full parse on the stored row but skips column 0, which the deferred Load
        /// already read into m_Id.
        /// </summary>
        private void Init()
        {
            string[] strArray = dataRow.Split('\t');
            m_GoldenAttrId = int.Parse(strArray[1]);
            m_PurpleAttrIdList.Add(int.Parse(strArray[2]));
            m_PurpleAttrRateList.Add(int.Parse(strArray[3]));
            m_PurpleAttrIdList.Add(int.Parse(strArray[4]));
            m_PurpleAttrRateList.Add(int.Parse(strArray[5]));
            m_PurpleAttrIdList.Add(int.Parse(strArray[6]));
            m_PurpleAttrRateList.Add(int.Parse(strArray[7]));
            m_BlueAttrIdList.Add(int.Parse(strArray[8]));
            m_BlueAttrRateList.Add(int.Parse(strArray[9]));
            m_BlueAttrIdList.Add(int.Parse(strArray[10]));
            m_BlueAttrRateList.Add(int.Parse(strArray[11]));
            m_BlueAttrIdList.Add(int.Parse(strArray[12]));
            m_BlueAttrRateList.Add(int.Parse(strArray[13]));
            m_BlueAttrIdList.Add(int.Parse(strArray[14]));
            m_BlueAttrRateList.Add(int.Parse(strArray[15]));
            m_BlueAttrIdList.Add(int.Parse(strArray[16]));
            m_BlueAttrRateList.Add(int.Parse(strArray[17]));
            m_ShenZhuangAttrIdList.Add(int.Parse(strArray[18]));
            m_ShenZhuangAttrRateList.Add(int.Parse(strArray[19]));
            m_ShenZhuangAttrIdList.Add(int.Parse(strArray[20]));
            m_ShenZhuangAttrRateList.Add(int.Parse(strArray[21]));
            m_PurpleAttrIdList.Add(int.Parse(strArray[22]));
            m_PurpleAttrRateList.Add(int.Parse(strArray[23]));
            m_PurpleAttrIdList.Add(int.Parse(strArray[24]));
            m_PurpleAttrRateList.Add(int.Parse(strArray[25]));
            mIsInit = true;
            // Releases the row text once it is parsed. The mIsInit guard keeps this method from
            // running again on the empty string.
            dataRow = string.Empty;
        }
    }
}
