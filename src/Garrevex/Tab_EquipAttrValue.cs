/*
 * Holds one tab-separated row of attribute values for equipment, as 26 triples of attribute id,
 * value and maximum value. Load reads the id from column 0 on both paths. When
 * DataProvider.IsDelayLoad is set, Load only stores the row; otherwise it fills all three lists at
 * once. On the deferred path, the first read of AttrIdList, AttrValueList or MaxAttrValueList runs
 * Init, which parses columns 1 to 78, sets mIsInit and clears the stored row. The three lists grow
 * together, so entry i of each describes the same attribute.
 */
namespace Garrevex
{
    using System.Collections.Generic;
    using System;

    /// <summary>
    /// A row needs at least 79 columns (0 to 78). With fewer, the parse throws
    /// IndexOutOfRangeException partway through, and any non-numeric cell makes int.Parse throw
    /// FormatException.
    /// </summary>
    public class Tab_EquipAttrValue : IDataUnit
    {
        private int m_Id;
        /// <summary>
        /// AttrIdList, AttrValueList and MaxAttrValueList are parallel: each triple in the row adds
        /// one entry to all three, so after a full parse each holds 26 entries.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
        private List<int> m_AttrValueList = new List<int>();
        private List<int> m_MaxAttrValueList = new List<int>();
        /// <summary>
        /// Raw row text, stored by a deferred Load and cleared by Init after it parses.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Stays false until a full parse. It guards the three list getters so Init runs at most
        /// once on the stored row.
        /// </summary>
        private bool mIsInit;
        
        /// <summary>
        /// Goes through Id, which never triggers Init, so looking a row up by id leaves the
        /// 79-column parse deferred.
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
        
        /// <summary>
        /// Entry i comes from column 1 + 3*i, giving columns 1, 4, 7 … 76; for example, entry 2 is
        /// column 7.
        /// </summary>
        public List<int> AttrIdList
        {
            get
            {
                // Lazy-parse guard; the same guard sits in every getter except Id's.
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrIdList;
            }
            // Assigning here does not set mIsInit. On the deferred path a later getter still runs
            // Init, which appends 26 parsed ids to the assigned list.
            set
            {
                m_AttrIdList = value;
            }
        }
        
        /// <summary>
        /// Entry i comes from column 2 + 3*i; for example, entry 0 is column 2 and entry 25 is
        /// column 77.
        /// </summary>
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
        
        /// <summary>
        /// Entry i comes from column 3 + 3*i, the cell right after the matching value. For example,
        /// entry 10 is column 33.
        /// </summary>
        public List<int> MaxAttrValueList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MaxAttrValueList;
            }
            set
            {
                m_MaxAttrValueList = value;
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
            // Split keeps empty cells, so a blank column reaches int.Parse and throws
            // FormatException.
            string[] strArray = dataRow.Split('\t');
            m_Id = int.Parse(strArray[0]);
            // Each group of three lines appends to all three lists in the same order (id, value,
            // max), which keeps them the same length and aligned by index.
            m_AttrIdList.Add(int.Parse(strArray[1]));
            m_AttrValueList.Add(int.Parse(strArray[2]));
            m_MaxAttrValueList.Add(int.Parse(strArray[3]));
            m_AttrIdList.Add(int.Parse(strArray[4]));
            m_AttrValueList.Add(int.Parse(strArray[5]));
            m_MaxAttrValueList.Add(int.Parse(strArray[6]));
            m_AttrIdList.Add(int.Parse(strArray[7]));
            m_AttrValueList.Add(int.Parse(strArray[8]));
            m_MaxAttrValueList.Add(int.Parse(strArray[9]));
            m_AttrIdList.Add(int.Parse(strArray[10]));
            m_AttrValueList.Add(int.Parse(strArray[11]));
            m_MaxAttrValueList.Add(int.Parse(strArray[12]));
            // Fifth triple, i = 4: id at 1 + 3*4 = 13, value at 14, max at 15.
            m_AttrIdList.Add(int.Parse(strArray[13]));
            m_AttrValueList.Add(int.Parse(strArray[14]));
            m_MaxAttrValueList.Add(int.Parse(strArray[15]));
            m_AttrIdList.Add(int.Parse(strArray[16]));
            m_AttrValueList.Add(int.Parse(strArray[17]));
            m_MaxAttrValueList.Add(int.Parse(strArray[18]));
            m_AttrIdList.Add(int.Parse(strArray[19]));
            m_AttrValueList.Add(int.Parse(strArray[20]));
            m_MaxAttrValueList.Add(int.Parse(strArray[21]));
            m_AttrIdList.Add(int.Parse(strArray[22]));
            m_AttrValueList.Add(int.Parse(strArray[23]));
            m_MaxAttrValueList.Add(int.Parse(strArray[24]));
            m_AttrIdList.Add(int.Parse(strArray[25]));
            m_AttrValueList.Add(int.Parse(strArray[26]));
            m_MaxAttrValueList.Add(int.Parse(strArray[27]));
            m_AttrIdList.Add(int.Parse(strArray[28]));
            m_AttrValueList.Add(int.Parse(strArray[29]));
            m_MaxAttrValueList.Add(int.Parse(strArray[30]));
            m_AttrIdList.Add(int.Parse(strArray[31]));
            m_AttrValueList.Add(int.Parse(strArray[32]));
            m_MaxAttrValueList.Add(int.Parse(strArray[33]));
            m_AttrIdList.Add(int.Parse(strArray[34]));
            m_AttrValueList.Add(int.Parse(strArray[35]));
            m_MaxAttrValueList.Add(int.Parse(strArray[36]));
            // Thirteenth triple, i = 12: columns 37, 38 and 39.
            m_AttrIdList.Add(int.Parse(strArray[37]));
            m_AttrValueList.Add(int.Parse(strArray[38]));
            m_MaxAttrValueList.Add(int.Parse(strArray[39]));
            m_AttrIdList.Add(int.Parse(strArray[40]));
            m_AttrValueList.Add(int.Parse(strArray[41]));
            m_MaxAttrValueList.Add(int.Parse(strArray[42]));
            m_AttrIdList.Add(int.Parse(strArray[43]));
            m_AttrValueList.Add(int.Parse(strArray[44]));
            m_MaxAttrValueList.Add(int.Parse(strArray[45]));
            m_AttrIdList.Add(int.Parse(strArray[46]));
            m_AttrValueList.Add(int.Parse(strArray[47]));
            m_MaxAttrValueList.Add(int.Parse(strArray[48]));
            m_AttrIdList.Add(int.Parse(strArray[49]));
            m_AttrValueList.Add(int.Parse(strArray[50]));
            m_MaxAttrValueList.Add(int.Parse(strArray[51]));
            m_AttrIdList.Add(int.Parse(strArray[52]));
            m_AttrValueList.Add(int.Parse(strArray[53]));
            m_MaxAttrValueList.Add(int.Parse(strArray[54]));
            m_AttrIdList.Add(int.Parse(strArray[55]));
            m_AttrValueList.Add(int.Parse(strArray[56]));
            m_MaxAttrValueList.Add(int.Parse(strArray[57]));
            m_AttrIdList.Add(int.Parse(strArray[58]));
            m_AttrValueList.Add(int.Parse(strArray[59]));
            m_MaxAttrValueList.Add(int.Parse(strArray[60]));
            m_AttrIdList.Add(int.Parse(strArray[61]));
            m_AttrValueList.Add(int.Parse(strArray[62]));
            m_MaxAttrValueList.Add(int.Parse(strArray[63]));
            m_AttrIdList.Add(int.Parse(strArray[64]));
            m_AttrValueList.Add(int.Parse(strArray[65]));
            m_MaxAttrValueList.Add(int.Parse(strArray[66]));
            m_AttrIdList.Add(int.Parse(strArray[67]));
            m_AttrValueList.Add(int.Parse(strArray[68]));
            m_MaxAttrValueList.Add(int.Parse(strArray[69]));
            m_AttrIdList.Add(int.Parse(strArray[70]));
            m_AttrValueList.Add(int.Parse(strArray[71]));
            m_MaxAttrValueList.Add(int.Parse(strArray[72]));
            m_AttrIdList.Add(int.Parse(strArray[73]));
            m_AttrValueList.Add(int.Parse(strArray[74]));
            m_MaxAttrValueList.Add(int.Parse(strArray[75]));
            // Last triple, i = 25: columns 76, 77 and 78. This is the highest index read, so a row
            // needs 79 columns.
            m_AttrIdList.Add(int.Parse(strArray[76]));
            m_AttrValueList.Add(int.Parse(strArray[77]));
            m_MaxAttrValueList.Add(int.Parse(strArray[78]));
            // Marks the row parsed so getters skip Init; dataRow stays empty on this path.
            mIsInit = true;
        }
        
        /// <summary>
        /// Repeats Load's full parse on the stored row but skips column 0, which the deferred Load
        /// already read into m_Id.
        /// </summary>
        private void Init()
        {
            string[] strArray = dataRow.Split('\t');
            // Uses the same layout as Load: triple i starts at column 1 + 3*i.
            m_AttrIdList.Add(int.Parse(strArray[1]));
            m_AttrValueList.Add(int.Parse(strArray[2]));
            m_MaxAttrValueList.Add(int.Parse(strArray[3]));
            m_AttrIdList.Add(int.Parse(strArray[4]));
            m_AttrValueList.Add(int.Parse(strArray[5]));
            m_MaxAttrValueList.Add(int.Parse(strArray[6]));
            m_AttrIdList.Add(int.Parse(strArray[7]));
            m_AttrValueList.Add(int.Parse(strArray[8]));
            m_MaxAttrValueList.Add(int.Parse(strArray[9]));
            m_AttrIdList.Add(int.Parse(strArray[10]));
            m_AttrValueList.Add(int.Parse(strArray[11]));
            m_MaxAttrValueList.Add(int.Parse(strArray[12]));
            m_AttrIdList.Add(int.Parse(strArray[13]));
            m_AttrValueList.Add(int.Parse(strArray[14]));
            m_MaxAttrValueList.Add(int.Parse(strArray[15]));
            m_AttrIdList.Add(int.Parse(strArray[16]));
            m_AttrValueList.Add(int.Parse(strArray[17]));
            m_MaxAttrValueList.Add(int.Parse(strArray[18]));
            m_AttrIdList.Add(int.Parse(strArray[19]));
            m_AttrValueList.Add(int.Parse(strArray[20]));
            m_MaxAttrValueList.Add(int.Parse(strArray[21]));
            m_AttrIdList.Add(int.Parse(strArray[22]));
            m_AttrValueList.Add(int.Parse(strArray[23]));
            m_MaxAttrValueList.Add(int.Parse(strArray[24]));
            m_AttrIdList.Add(int.Parse(strArray[25]));
            m_AttrValueList.Add(int.Parse(strArray[26]));
            m_MaxAttrValueList.Add(int.Parse(strArray[27]));
            m_AttrIdList.Add(int.Parse(strArray[28]));
            m_AttrValueList.Add(int.Parse(strArray[29]));
            m_MaxAttrValueList.Add(int.Parse(strArray[30]));
            m_AttrIdList.Add(int.Parse(strArray[31]));
            m_AttrValueList.Add(int.Parse(strArray[32]));
            m_MaxAttrValueList.Add(int.Parse(strArray[33]));
            m_AttrIdList.Add(int.Parse(strArray[34]));
            m_AttrValueList.Add(int.Parse(strArray[35]));
            m_MaxAttrValueList.Add(int.Parse(strArray[36]));
            m_AttrIdList.Add(int.Parse(strArray[37]));
            m_AttrValueList.Add(int.Parse(strArray[38]));
            m_MaxAttrValueList.Add(int.Parse(strArray[39]));
            m_AttrIdList.Add(int.Parse(strArray[40]));
            m_AttrValueList.Add(int.Parse(strArray[41]));
            m_MaxAttrValueList.Add(int.Parse(strArray[42]));
            m_AttrIdList.Add(int.Parse(strArray[43]));
            m_AttrValueList.Add(int.Parse(strArray[44]));
            m_MaxAttrValueList.Add(int.Parse(strArray[45]));
            m_AttrIdList.Add(int.Parse(strArray[46]));
            m_AttrValueList.Add(int.Parse(strArray[47]));
            m_MaxAttrValueList.Add(int.Parse(strArray[48]));
            m_AttrIdList.Add(int.Parse(strArray[49]));
            m_AttrValueList.Add(int.Parse(strArray[50]));
            m_MaxAttrValueList.Add(int.Parse(strArray[51]));
            m_AttrIdList.Add(int.Parse(strArray[52]));
            m_AttrValueList.Add(int.Parse(strArray[53]));
            m_MaxAttrValueList.Add(int.Parse(strArray[54]));
            m_AttrIdList.Add(int.Parse(strArray[55]));
            m_AttrValueList.Add(int.Parse(strArray[56]));
            m_MaxAttrValueList.Add(int.Parse(strArray[57]));
            m_AttrIdList.Add(int.Parse(strArray[58]));
            m_AttrValueList.Add(int.Parse(strArray[59]));
            m_MaxAttrValueList.Add(int.Parse(strArray[60]));
            m_AttrIdList.Add(int.Parse(strArray[61]));
            m_AttrValueList.Add(int.Parse(strArray[62]));
            m_MaxAttrValueList.Add(int.Parse(strArray[63]));
            m_AttrIdList.Add(int.Parse(strArray[64]));
            m_AttrValueList.Add(int.Parse(strArray[65]));
            m_MaxAttrValueList.Add(int.Parse(strArray[66]));
            m_AttrIdList.Add(int.Parse(strArray[67]));
            m_AttrValueList.Add(int.Parse(strArray[68]));
            m_MaxAttrValueList.Add(int.Parse(strArray[69]));
            m_AttrIdList.Add(int.Parse(strArray[70]));
            m_AttrValueList.Add(int.Parse(strArray[71]));
            m_MaxAttrValueList.Add(int.Parse(strArray[72]));
            m_AttrIdList.Add(int.Parse(strArray[73]));
            m_AttrValueList.Add(int.Parse(strArray[74]));
            m_MaxAttrValueList.Add(int.Parse(strArray[75]));
            // Last triple again, from columns 76, 77 and 78.
            m_AttrIdList.Add(int.Parse(strArray[76]));
            m_AttrValueList.Add(int.Parse(strArray[77]));
            m_MaxAttrValueList.Add(int.Parse(strArray[78]));
            mIsInit = true;
            // Releases the row text. The mIsInit guard keeps Init from splitting the now-empty
            // string, which would fail at column 1.
            dataRow = string.Empty;
        }
    }
}
