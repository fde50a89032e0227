/*
 * Holds one tab-separated row of a configuration table and exposes its columns as typed
 * properties. Load either parses every column at once or, when DataProvider.IsDelayLoad is set,
 * keeps the raw row and parses only the leading ID. In the delayed case, every other getter calls
 * Init on its first read, which parses the stored row, sets mIsInit and drops the text. ID is
 * available in both modes without parsing the rest. The three lists are filled by appending, so
 * each holds six entries after one successful parse, and the getters hand out those same list
 * objects.
 */
using System.Collections.Generic;
namespace Garrevex
{
    public class Tab_QianKunDuoBaoBase1 : IDataUnit
    {
        /// <summary>
        /// ID never triggers Init because both Load branches set m_ID, so lookups by ID don't force
        /// the rest of the row to be parsed.
        /// </summary>
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        /// <summary>
        /// Every non-ID getter follows this pattern: in delayed mode the first read parses the
        /// whole row through Init. A setter only writes the field and leaves mIsInit alone, so a
        /// value set before that first read is overwritten when Init runs.
        /// </summary>
        public int Quality
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Quality;
            }
            set
            {
                m_Quality = value;
            }
        }

        public int ActStartTime
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_ActStartTime;
            }
            set
            {
                m_ActStartTime = value;
            }
        }

        public int ActIntegralEndTime
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_ActIntegralEndTime;
            }
            set
            {
                m_ActIntegralEndTime = value;
            }
        }

        public int ActEndTime
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_ActEndTime;
            }
            set
            {
                m_ActEndTime = value;
            }
        }

        public int LimitLevel
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_LimitLevel;
            }
            set
            {
                m_LimitLevel = value;
            }
        }

        public int Integral
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Integral;
            }
            set
            {
                m_Integral = value;
            }
        }

        public int HisRecordMaxNum
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_HisRecordMaxNum;
            }
            set
            {
                m_HisRecordMaxNum = value;
            }
        }

        /// <summary>
        /// Entry i pairs with RewItemNumList entry i, because both come from adjacent columns 8+2i
        /// and 9+2i; for example, index 2 reads columns 12 and 13. Assigning a new list through the
        /// setter replaces the reference, and nothing checks that the two lists stay the same
        /// length.
        /// </summary>
        public List<int> RewItemListList
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_RewItemListList;
            }
            set
            {
                m_RewItemListList = value;
            }
        }

        public List<int> RewItemNumList
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_RewItemNumList;
            }
            set
            {
                m_RewItemNumList = value;
            }
        }

        /// <summary>
        /// Six entries taken in order from columns 20 through 25.
        /// </summary>
        public List<int> WeightList
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_WeightList;
            }
            set
            {
                m_WeightList = value;
            }
        }

        public int MenPai
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_MenPai;
            }
            set
            {
                m_MenPai = value;
            }
        }

        /// <summary>
        /// In delayed mode only the text before the first tab is parsed, and a row without a tab
        /// makes IndexOf return -1 so Substring throws. The eager branch needs at least 27 columns
        /// (indexes 0-26). Fewer throw IndexOutOfRangeException, extra columns are ignored, and an
        /// empty or non-numeric field makes int.Parse throw.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] columns = dataRow.Split('\t');
                m_ID = int.Parse(columns[0]);
                m_Quality = int.Parse(columns[1]);
                m_ActStartTime = int.Parse(columns[2]);
                m_ActIntegralEndTime = int.Parse(columns[3]);
                m_ActEndTime = int.Parse(columns[4]);
                m_LimitLevel = int.Parse(columns[5]);
                m_Integral = int.Parse(columns[6]);
                m_HisRecordMaxNum = int.Parse(columns[7]);
                // Reward columns alternate id and count (8/9, 10/11 … 18/19), so both lists grow
                // in lockstep to six entries. Calling Load twice on one instance appends another
                // six to each.
                m_RewItemListList.Add(int.Parse(columns[8]));
                m_RewItemNumList.Add(int.Parse(columns[9]));
                m_RewItemListList.Add(int.Parse(columns[10]));
                m_RewItemNumList.Add(int.Parse(columns[11]));
                m_RewItemListList.Add(int.Parse(columns[12]));
                m_RewItemNumList.Add(int.Parse(columns[13]));
                m_RewItemListList.Add(int.Parse(columns[14]));
                m_RewItemNumList.Add(int.Parse(columns[15]));
                m_RewItemListList.Add(int.Parse(columns[16]));
                m_RewItemNumList.Add(int.Parse(columns[17]));
                m_RewItemListList.Add(int.Parse(columns[18]));
                m_RewItemNumList.Add(int.Parse(columns[19]));
                m_WeightList.Add(int.Parse(columns[20]));
                m_WeightList.Add(int.Parse(columns[21]));
                m_WeightList.Add(int.Parse(columns[22]));
                m_WeightList.Add(int.Parse(columns[23]));
                m_WeightList.Add(int.Parse(columns[24]));
                m_WeightList.Add(int.Parse(columns[25]));
                m_MenPai = int.Parse(columns[26]);
                mIsInit = true;
            }
        }

        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Mirrors the eager branch of Load except column 0, which Load already parsed. Clearing
        /// dataRow afterwards releases the text. mIsInit prevents a second call, which would split
        /// an empty string into one element and fail at columns[1].
        /// </summary>
        private void Init()
        {
            string[] columns = dataRow.Split('\t');
            m_Quality = int.Parse(columns[1]);
            m_ActStartTime = int.Parse(columns[2]);
            m_ActIntegralEndTime = int.Parse(columns[3]);
            m_ActEndTime = int.Parse(columns[4]);
            m_LimitLevel = int.Parse(columns[5]);
            m_Integral = int.Parse(columns[6]);
            m_HisRecordMaxNum = int.Parse(columns[7]);
            m_RewItemListList.Add(int.Parse(columns[8]));
            m_RewItemNumList.Add(int.Parse(columns[9]));
            m_RewItemListList.Add(int.Parse(columns[10]));
            m_RewItemNumList.Add(int.Parse(columns[11]));
            m_RewItemListList.Add(int.Parse(columns[12]));
            m_RewItemNumList.Add(int.Parse(columns[13]));
            m_RewItemListList.Add(int.Parse(columns[14]));
            m_RewItemNumList.Add(int.Parse(columns[15]));
            m_RewItemListList.Add(int.Parse(columns[16]));
            m_RewItemNumList.Add(int.Parse(columns[17]));
            m_RewItemListList.Add(int.Parse(columns[18]));
            m_RewItemNumList.Add(int.Parse(columns[19]));
            m_WeightList.Add(int.Parse(columns[20]));
            m_WeightList.Add(int.Parse(columns[21]));
            m_WeightList.Add(int.Parse(columns[22]));
            m_WeightList.Add(int.Parse(columns[23]));
            m_WeightList.Add(int.Parse(columns[24]));
            m_WeightList.Add(int.Parse(columns[25]));
            m_MenPai = int.Parse(columns[26]);
            mIsInit = true;
            dataRow = string.Empty;
        }

        private int m_ID;
        private int m_Quality;
        private int m_ActStartTime;
        private int m_ActIntegralEndTime;
        private int m_ActEndTime;
        private int m_LimitLevel;
        private int m_Integral;
        private int m_HisRecordMaxNum;
        /// <summary>
        /// These lists are created empty here and only appended to, so one parse leaves exactly the
        /// parsed entries in them.
        /// </summary>
        private List<int> m_RewItemListList = new List<int>();
        private List<int> m_RewItemNumList = new List<int>();
        private List<int> m_WeightList = new List<int>();
        private int m_MenPai;

        /// <summary>
        /// False until a full parse has run; checked by every getter except ID.
        /// </summary>
        private bool mIsInit = false;
        /// <summary>
        /// Raw row kept only between a delayed Load and the first Init; empty otherwise.
        /// </summary>
        private string dataRow = string.Empty;
    };

    public class Tab_QianKunDuoBaoBase1Provider : DataInstance<Tab_QianKunDuoBaoBase1>
    {
    }
}
