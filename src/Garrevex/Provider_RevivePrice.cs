/*
 * Turns one tab-separated text row into a record with an integer ID, an AdvanceLimit value and
 * three parallel lists of ten integers each, read from columns 2 to 31 in repeating groups of
 * three. Load either parses the whole row at once or, when DataProvider.IsDelayLoad is set, keeps
 * the raw row and parses only the ID. In the delayed case the first read of any property other
 * than ID calls Init, which parses the kept row, marks the record initialised and drops the text.
 * Tab_RevivePriceProvider only specialises DataInstance to this record type and adds nothing of
 * its own.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// 复活的价格控制
    /// </summary>
    public class Tab_RevivePrice : IDataUnit
    {
        /// <summary>
        /// Both branches of Load fill this from column 0, so ID and GetId can be read without
        /// triggering Init.
        /// </summary>
        private int m_ID;
        private int m_AdvanceLimit = 0;
        private List<int> m_PriceRangeList = new List<int>();
        private List<int> m_PriceTypeList = new List<int>();
        private List<int> m_PriceList = new List<int>();
        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init, which resets it to an
        /// empty string once parsed.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Stays false until a full parse has finished; every getter except ID checks it and, once
        /// it is true, returns fields without parsing again.
        /// </summary>
        private bool mIsInit = false;
        
        public int ID
        {
            get { return m_ID; }
            set{ m_ID = value; }
        }
        
        /// <summary>
        /// 最低有提示次数
        /// </summary>
        public int AdvanceLimit
        {
            get 
            {
                // Setters do not mark the record initialised, so under delayed loading a value
                // written through a setter before this first read is replaced by Init.
                if(!mIsInit)
                {
                    Init();
                }
                return m_AdvanceLimit;
            }
            set{ m_AdvanceLimit = value; }
        }
        
        /// <summary>
        /// 复活区间
        /// </summary>
        public List<int> PriceRangeList
        {
            get 
            {
                if(!mIsInit)
                {
                    Init();
                }
                // The list itself is returned, not a copy, so a caller that changes it changes the
                // record.
                return m_PriceRangeList;
            }
            set{ m_PriceRangeList = value; }
        }
        
        /// <summary>
        /// 复活区间对应价格类型
        /// </summary>
        public List<int> PriceTypeList
        {
            get 
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_PriceTypeList;
            }
            set{ m_PriceTypeList = value; }
        }
        
        /// <summary>
        /// 复活区间对应价格
        /// </summary>
        public List<int> PriceList
        {
            get 
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_PriceList;
            }
            set{ m_PriceList = value; }
        }


        public void Load(string dataRow)
        {
            // Delayed path parses only the text before the first tab; a row with no tab makes
            // IndexOf return -1 and Substring throw ArgumentOutOfRangeException.
            if( DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // The row needs at least 32 cells, or indexing throws IndexOutOfRangeException; cells
            // past index 31 are ignored, and any non-integer cell makes int.Parse throw
            // FormatException.
            string[] content = dataRow.Split('\t');
            this.m_ID = int.Parse(content[0]);
            this.m_AdvanceLimit = int.Parse(content[1]);
            // Columns run in groups of three from index 2: entry i of PriceRangeList,
            // PriceTypeList and PriceList comes from columns 2+3i, 3+3i and 4+3i, so i = 3 reads
            // columns 11, 12 and 13, and the three lists stay index-aligned with ten entries each.
            this.m_PriceRangeList.Add(int.Parse(content[2]));
            this.m_PriceTypeList.Add(int.Parse(content[3]));
            this.m_PriceList.Add(int.Parse(content[4]));
            this.m_PriceRangeList.Add(int.Parse(content[5]));
            this.m_PriceTypeList.Add(int.Parse(content[6]));
            this.m_PriceList.Add(int.Parse(content[7]));
            this.m_PriceRangeList.Add(int.Parse(content[8]));
            this.m_PriceTypeList.Add(int.Parse(content[9]));
            this.m_PriceList.Add(int.Parse(content[10]));
            this.m_PriceRangeList.Add(int.Parse(content[11]));
            this.m_PriceTypeList.Add(int.Parse(content[12]));
            this.m_PriceList.Add(int.Parse(content[13]));
            this.m_PriceRangeList.Add(int.Parse(content[14]));
            this.m_PriceTypeList.Add(int.Parse(content[15]));
            this.m_PriceList.Add(int.Parse(content[16]));
            this.m_PriceRangeList.Add(int.Parse(content[17]));
            this.m_PriceTypeList.Add(int.Parse(content[18]));
            this.m_PriceList.Add(int.Parse(content[19]));
            this.m_PriceRangeList.Add(int.Parse(content[20]));
            this.m_PriceTypeList.Add(int.Parse(content[21]));
            this.m_PriceList.Add(int.Parse(content[22]));
            this.m_PriceRangeList.Add(int.Parse(content[23]));
            this.m_PriceTypeList.Add(int.Parse(content[24]));
            this.m_PriceList.Add(int.Parse(content[25]));
            this.m_PriceRangeList.Add(int.Parse(content[26]));
            this.m_PriceTypeList.Add(int.Parse(content[27]));
            this.m_PriceList.Add(int.Parse(content[28]));
            this.m_PriceRangeList.Add(int.Parse(content[29]));
            this.m_PriceTypeList.Add(int.Parse(content[30]));
            this.m_PriceList.Add(int.Parse(content[31]));
            // Marks the record as parsed so getters skip Init, which reads the dataRow that only
            // the delayed path keeps.
            this.mIsInit = true;
        }

        public int GetId()
        {
            // Goes through the ID property, which does not call Init, so looking a record up by ID
            // leaves a delayed row unparsed.
            return ID;
        }
        
        private void Init()
        {
            // Repeats the eager half of Load with the same column layout but skips column 0,
            // because the delayed Load already set m_ID; a column change has to be made here and
            // in Load alike.
            string[] content = dataRow.Split('\t');
            this.m_AdvanceLimit = int.Parse(content[1]);
            this.m_PriceRangeList.Add(int.Parse(content[2]));
            this.m_PriceTypeList.Add(int.Parse(content[3]));
            this.m_PriceList.Add(int.Parse(content[4]));
            this.m_PriceRangeList.Add(int.Parse(content[5]));
            this.m_PriceTypeList.Add(int.Parse(content[6]));
            this.m_PriceList.Add(int.Parse(content[7]));
            this.m_PriceRangeList.Add(int.Parse(content[8]));
            this.m_PriceTypeList.Add(int.Parse(content[9]));
            this.m_PriceList.Add(int.Parse(content[10]));
            this.m_PriceRangeList.Add(int.Parse(content[11]));
            this.m_PriceTypeList.Add(int.Parse(content[12]));
            this.m_PriceList.Add(int.Parse(content[13]));
            this.m_PriceRangeList.Add(int.Parse(content[14]));
            this.m_PriceTypeList.Add(int.Parse(content[15]));
            this.m_PriceList.Add(int.Parse(content[16]));
            this.m_PriceRangeList.Add(int.Parse(content[17]));
            this.m_PriceTypeList.Add(int.Parse(content[18]));
            this.m_PriceList.Add(int.Parse(content[19]));
            this.m_PriceRangeList.Add(int.Parse(content[20]));
            this.m_PriceTypeList.Add(int.Parse(content[21]));
            this.m_PriceList.Add(int.Parse(content[22]));
            this.m_PriceRangeList.Add(int.Parse(content[23]));
            this.m_PriceTypeList.Add(int.Parse(content[24]));
            this.m_PriceList.Add(int.Parse(content[25]));
            this.m_PriceRangeList.Add(int.Parse(content[26]));
            this.m_PriceTypeList.Add(int.Parse(content[27]));
            this.m_PriceList.Add(int.Parse(content[28]));
            this.m_PriceRangeList.Add(int.Parse(content[29]));
            this.m_PriceTypeList.Add(int.Parse(content[30]));
            this.m_PriceList.Add(int.Parse(content[31]));
            this.mIsInit = true;
            // Releases the raw text once its values are held in the fields.
            this.dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Adds no members; its behaviour comes from DataInstance with Tab_RevivePrice as the record
    /// type.
    /// </summary>
    public class Tab_RevivePriceProvider : DataInstance<Tab_RevivePrice>
    {

    }

}
