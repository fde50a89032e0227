/*
 * Parses an eleven-column tab-separated row into an id, a components string, a level, a cost item
 * and count, and three attribute id/value pairs held in two parallel lists. Load reads every
 * column eagerly unless DataProvider.IsDelayLoad is set. In that case it keeps the row, parses the
 * id and leaves the rest to Init, which runs on the first read of any property other than Id and
 * then drops the row text.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_DiamondGongZhen : IDataUnit
    {
        private string dataRow = string.Empty;

        private int m_Id;
        /// <summary>
        /// Kept as the raw column text, with no parsing or trimming.
        /// </summary>
        private string m_Components;
        private int m_Lv;
        private int m_CostItemId;
        private int m_CostItemNum;
        /// <summary>
        /// Ids come from columns 5, 7 and 9 and values from columns 6, 8 and 10, so index 0 of both
        /// lists is the pair in columns 5 and 6.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
        private List<int> m_AttrValueList = new List<int>();

        private bool mIsInit = false;
        public int Id
        {
            get { return m_Id; } 
            set { m_Id = value; } 
        }

        public string Components
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Components;
            }
            // The setter does not mark the row initialised, so on a delayed row the next getter
            // still runs Init and overwrites the assigned text with column 1.
            set
            {
                m_Components = value;
            }
        }

        public int Lv
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Lv;
            }
            set
            {
                m_Lv = value;
            }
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

            // Every numeric column goes through int.Parse, so a blank or non-numeric cell throws
            // FormatException and a value outside the int range throws OverflowException.
            string[] split = dataRow.Split('\t');
            m_Id = int.Parse(split[0]);
            m_Components = split[1];
            m_Lv = int.Parse(split[2]);
            m_CostItemId = int.Parse(split[3]);
            m_CostItemNum = int.Parse(split[4]);
            m_AttrIdList.Add(int.Parse(split[5]));
            m_AttrValueList.Add(int.Parse(split[6]));
            m_AttrIdList.Add(int.Parse(split[7]));
            m_AttrValueList.Add(int.Parse(split[8]));
            m_AttrIdList.Add(int.Parse(split[9]));
            m_AttrValueList.Add(int.Parse(split[10]));
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Skips column 0, already parsed into Id by Load, and keeps the order of the eager branch
        /// so both paths build the lists identically.
        /// </summary>
        private void Init()
        {
            string[] split = dataRow.Split('\t');
            m_Components = split[1];
            m_Lv = int.Parse(split[2]);
            m_CostItemId = int.Parse(split[3]);
            m_CostItemNum = int.Parse(split[4]);
            m_AttrIdList.Add(int.Parse(split[5]));
            m_AttrValueList.Add(int.Parse(split[6]));
            m_AttrIdList.Add(int.Parse(split[7]));
            m_AttrValueList.Add(int.Parse(split[8]));
            m_AttrIdList.Add(int.Parse(split[9]));
            m_AttrValueList.Add(int.Parse(split[10]));
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    public class Tab_DiamondGongZhenProvider : DataInstance<Tab_DiamondGongZhen>
    {
    }
}
