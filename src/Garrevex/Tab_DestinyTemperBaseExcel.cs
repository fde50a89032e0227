/*
 * Builds a record from a fourteen-column tab-separated row: id, cost item id and count, a maximum
 * percent, and five attribute id/value pairs. The pairs are spread over two parallel lists, so
 * index i in AttrIdList matches index i in AttrValueList. Load parses all columns, or in
 * delay-load mode just the id, leaving the rest to Init on the first property read.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_DestinyTemperBase : IDataUnit
    {
        private string dataRow = string.Empty;

        private int m_Id;
        private int m_CostItemId;
        private int m_CostItemNum;
        private int m_MaxPercent;
        /// <summary>
        /// Starts empty and is filled by Add, so after one load each list holds exactly five
        /// entries; a second eager Load on the same instance would append five more.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
        private List<int> m_AttrValueList = new List<int>();

        private bool mIsInit = false;
        public int Id
        {
            get { return m_Id; } 
            set { m_Id = value; } 
        }

        public int CostItemId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CostItemId;
            }
            set
            {
                m_CostItemId = value;
            }
        }

        public int CostItemNum
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CostItemNum;
            }
            set
            {
                m_CostItemNum = value;
            }
        }

        public int MaxPercent
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MaxPercent;
            }
            set
            {
                m_MaxPercent = value;
            }
        }

        /// <summary>
        /// Returns the stored list itself, so changes a caller makes to it are seen by every later
        /// reader of this row; the setter swaps in another list without parsing anything.
        /// </summary>
        public List<int> AttrIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrIdList;
            }
            set
            {
                m_AttrIdList = value;
            }
        }

        public List<int> AttrValueList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrValueList;
            }
            set
            {
                m_AttrValueList = value;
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

            string[] split = dataRow.Split('\t');
            m_Id = int.Parse(split[0]);
            m_CostItemId = int.Parse(split[1]);
            m_CostItemNum = int.Parse(split[2]);
            m_MaxPercent = int.Parse(split[3]);
            // Even columns 4 to 12 hold attribute ids and odd columns 5 to 13 hold their values;
            // e.g. columns 8 and 9 become index 2 of the two lists.
            m_AttrIdList.Add(int.Parse(split[4]));
            m_AttrValueList.Add(int.Parse(split[5]));
            m_AttrIdList.Add(int.Parse(split[6]));
            m_AttrValueList.Add(int.Parse(split[7]));
            m_AttrIdList.Add(int.Parse(split[8]));
            m_AttrValueList.Add(int.Parse(split[9]));
            m_AttrIdList.Add(int.Parse(split[10]));
            m_AttrValueList.Add(int.Parse(split[11]));
            m_AttrIdList.Add(int.Parse(split[12]));
            m_AttrValueList.Add(int.Parse(split[13]));
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Fills the lists the same way as Load and relies on mIsInit to run at most once per row.
        /// The lists are still empty when it starts, since a delayed Load adds nothing to them.
        /// </summary>
        private void Init()
        {
            string[] split = dataRow.Split('\t');
            m_CostItemId = int.Parse(split[1]);
            m_CostItemNum = int.Parse(split[2]);
            m_MaxPercent = int.Parse(split[3]);
            m_AttrIdList.Add(int.Parse(split[4]));
            m_AttrValueList.Add(int.Parse(split[5]));
            m_AttrIdList.Add(int.Parse(split[6]));
            m_AttrValueList.Add(int.Parse(split[7]));
            m_AttrIdList.Add(int.Parse(split[8]));
            m_AttrValueList.Add(int.Parse(split[9]));
            m_AttrIdList.Add(int.Parse(split[10]));
            m_AttrValueList.Add(int.Parse(split[11]));
            m_AttrIdList.Add(int.Parse(split[12]));
            m_AttrValueList.Add(int.Parse(split[13]));
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    public class Tab_DestinyTemperBaseProvider : DataInstance<Tab_DestinyTemperBase>
    {
    }
}
