/*
 * Parses a 28-column tab-separated row into five integer lists: three lists of five entries each
 * and two paired lists of six entries each. Load reads all columns or, with
 * DataProvider.IsDelayLoad on, just the id, deferring the lists to Init on the first read of any
 * list property. All five list getters trigger the same full parse, so reading one fills all five.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_DestinyTemperRate : IDataUnit
    {
        private string dataRow = string.Empty;

        private int m_Id;
        /// <summary>
        /// Filled from columns 1 to 5 in order, so index 0 comes from column 1 and index 4 from
        /// column 5.
        /// </summary>
        private List<int> m_RandomRateList = new List<int>();
        /// <summary>
        /// Columns 6 to 10, five entries, in the same positional order as the random rate list.
        /// </summary>
        private List<int> m_ExtraRandomRateList = new List<int>();
        /// <summary>
        /// Columns 11 to 15, five entries.
        /// </summary>
        private List<int> m_IncreaseRateList = new List<int>();
        /// <summary>
        /// Min and max values alternate in the row: this list takes the even columns 16 to 26 and
        /// the max list the odd columns 17 to 27, six entries each. For example, index 3 pairs
        /// column 22 with column 23.
        /// </summary>
        private List<int> m_MinAddValueList = new List<int>();
        private List<int> m_MaxAddValueList = new List<int>();

        /// <summary>
        /// Set only at the end of Load or Init, after the last column has parsed, so a throw
        /// partway leaves it false.
        /// </summary>
        private bool mIsInit = false;
        public int Id
        {
            get { return m_Id; } 
            set { m_Id = value; } 
        }

        /// <summary>
        /// The getter hands out the stored list itself, so adding to it or clearing it changes the
        /// row for every later caller. On a delayed row, a list assigned through the setter still
        /// receives Init's appends on the next read.
        /// </summary>
        public List<int> RandomRateList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_RandomRateList;
            }
            set
            {
                m_RandomRateList = value;
            }
        }

        public List<int> ExtraRandomRateList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ExtraRandomRateList;
            }
            set
            {
                m_ExtraRandomRateList = value;
            }
        }

        public List<int> IncreaseRateList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IncreaseRateList;
            }
            set
            {
                m_IncreaseRateList = value;
            }
        }

        public List<int> MinAddValueList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MinAddValueList;
            }
            set
            {
                m_MinAddValueList = value;
            }
        }

        public List<int> MaxAddValueList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MaxAddValueList;
            }
            set
            {
                m_MaxAddValueList = value;
            }
        }

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            // Indexes run up to 27, so a row with fewer than 28 fields throws
            // IndexOutOfRangeException partway through, leaving the earlier lists partly filled.
            string[] split = dataRow.Split('\t');
            m_Id = int.Parse(split[0]);
            m_RandomRateList.Add(int.Parse(split[1]));
            m_RandomRateList.Add(int.Parse(split[2]));
            m_RandomRateList.Add(int.Parse(split[3]));
            m_RandomRateList.Add(int.Parse(split[4]));
            m_RandomRateList.Add(int.Parse(split[5]));
            m_ExtraRandomRateList.Add(int.Parse(split[6]));
            m_ExtraRandomRateList.Add(int.Parse(split[7]));
            m_ExtraRandomRateList.Add(int.Parse(split[8]));
            m_ExtraRandomRateList.Add(int.Parse(split[9]));
            m_ExtraRandomRateList.Add(int.Parse(split[10]));
            m_IncreaseRateList.Add(int.Parse(split[11]));
            m_IncreaseRateList.Add(int.Parse(split[12]));
            m_IncreaseRateList.Add(int.Parse(split[13]));
            m_IncreaseRateList.Add(int.Parse(split[14]));
            m_IncreaseRateList.Add(int.Parse(split[15]));
            m_MinAddValueList.Add(int.Parse(split[16]));
            m_MaxAddValueList.Add(int.Parse(split[17]));
            m_MinAddValueList.Add(int.Parse(split[18]));
            m_MaxAddValueList.Add(int.Parse(split[19]));
            m_MinAddValueList.Add(int.Parse(split[20]));
            m_MaxAddValueList.Add(int.Parse(split[21]));
            m_MinAddValueList.Add(int.Parse(split[22]));
            m_MaxAddValueList.Add(int.Parse(split[23]));
            m_MinAddValueList.Add(int.Parse(split[24]));
            m_MaxAddValueList.Add(int.Parse(split[25]));
            m_MinAddValueList.Add(int.Parse(split[26]));
            m_MaxAddValueList.Add(int.Parse(split[27]));
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Runs once per delayed row. Because Load's delay branch left every list empty, the five
        /// lists end with the same counts as an eagerly loaded row, and dataRow is cleared only
        /// after all 27 columns parse.
        /// </summary>
        private void Init()
        {
            string[] split = dataRow.Split('\t');
            m_RandomRateList.Add(int.Parse(split[1]));
            m_RandomRateList.Add(int.Parse(split[2]));
            m_RandomRateList.Add(int.Parse(split[3]));
            m_RandomRateList.Add(int.Parse(split[4]));
            m_RandomRateList.Add(int.Parse(split[5]));
            m_ExtraRandomRateList.Add(int.Parse(split[6]));
            m_ExtraRandomRateList.Add(int.Parse(split[7]));
            m_ExtraRandomRateList.Add(int.Parse(split[8]));
            m_ExtraRandomRateList.Add(int.Parse(split[9]));
            m_ExtraRandomRateList.Add(int.Parse(split[10]));
            m_IncreaseRateList.Add(int.Parse(split[11]));
            m_IncreaseRateList.Add(int.Parse(split[12]));
            m_IncreaseRateList.Add(int.Parse(split[13]));
            m_IncreaseRateList.Add(int.Parse(split[14]));
            m_IncreaseRateList.Add(int.Parse(split[15]));
            m_MinAddValueList.Add(int.Parse(split[16]));
            m_MaxAddValueList.Add(int.Parse(split[17]));
            m_MinAddValueList.Add(int.Parse(split[18]));
            m_MaxAddValueList.Add(int.Parse(split[19]));
            m_MinAddValueList.Add(int.Parse(split[20]));
            m_MaxAddValueList.Add(int.Parse(split[21]));
            m_MinAddValueList.Add(int.Parse(split[22]));
            m_MaxAddValueList.Add(int.Parse(split[23]));
            m_MinAddValueList.Add(int.Parse(split[24]));
            m_MaxAddValueList.Add(int.Parse(split[25]));
            m_MinAddValueList.Add(int.Parse(split[26]));
            m_MaxAddValueList.Add(int.Parse(split[27]));
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    public class Tab_DestinyTemperRateProvider : DataInstance<Tab_DestinyTemperRate>
    {
    }
}
