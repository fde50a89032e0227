/*
 * Parses a fourteen-column tab-separated row into three integers (BreakThrough, Layer, Steps), a
 * single item cost and four attribute id/value pairs kept in two parallel lists. The key is named
 * Id here, and GetId returns it for IDataUnit. Load either parses all columns at once or, when
 * DataProvider.IsDelayLoad is set, stores the row and parses only Id. In the delayed case the
 * first read of any other property calls Init.
 */
using System.Collections.Generic;
namespace Garrevex
{
    public class Tab_RealmPracticeLevelUp : IDataUnit
    {
        /// <summary>
        /// Unlike the other properties, reading Id never triggers Init, so it can be used for
        /// lookups without parsing the row.
        /// </summary>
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

        public int BreakThrough
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_BreakThrough;
            }
            set
            {
                m_BreakThrough = value;
            }
        }

        public int Layer
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Layer;
            }
            set
            {
                m_Layer = value;
            }
        }

        public int Steps
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_Steps;
            }
            set
            {
                m_Steps = value;
            }
        }

        public int CostItemId
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_CostItemId;
            }
            set
            {
                m_CostItemId = value;
            }
        }

        public int CostItemCount
        {
            get
            {
                if (!mIsInit)
                    Init();
                return m_CostItemCount;
            }
            set
            {
                m_CostItemCount = value;
            }
        }

        /// <summary>
        /// AttrIdList[i] pairs with AttrValueList[i], read from columns 6+2i and 7+2i, so index 3
        /// comes from columns 12 and 13. Each list holds four entries after one parse.
        /// </summary>
        public List<int> AttrIdList
        {
            get
            {
                if (!mIsInit)
                    Init();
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
                    Init();
                return m_AttrValueList;
            }
            set
            {
                m_AttrValueList = value;
            }
        }

        /// <summary>
        /// The eager branch requires at least 14 columns (0-13). Extra trailing columns are
        /// ignored, and any blank numeric field throws FormatException from int.Parse.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] columns = dataRow.Split('\t');
                m_Id = int.Parse(columns[0]);
                m_BreakThrough = int.Parse(columns[1]);
                m_Layer = int.Parse(columns[2]);
                m_Steps = int.Parse(columns[3]);
                m_CostItemId = int.Parse(columns[4]);
                m_CostItemCount = int.Parse(columns[5]);
                // Attribute id and value columns alternate, and both lists are appended to in step
                // to keep that pairing.
                m_AttrIdList.Add(int.Parse(columns[6]));
                m_AttrValueList.Add(int.Parse(columns[7]));
                m_AttrIdList.Add(int.Parse(columns[8]));
                m_AttrValueList.Add(int.Parse(columns[9]));
                m_AttrIdList.Add(int.Parse(columns[10]));
                m_AttrValueList.Add(int.Parse(columns[11]));
                m_AttrIdList.Add(int.Parse(columns[12]));
                m_AttrValueList.Add(int.Parse(columns[13]));
                mIsInit = true;
            }
        }

        /// <summary>
        /// Goes through the Id getter, which has no Init check, so this never forces the rest of
        /// the row to parse.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Repeats the eager column mapping except column 0, then clears dataRow. Because it
        /// appends to both lists, mIsInit must stop it from running twice.
        /// </summary>
        private void Init()
        {
            string[] columns = dataRow.Split('\t');
            m_BreakThrough = int.Parse(columns[1]);
            m_Layer = int.Parse(columns[2]);
            m_Steps = int.Parse(columns[3]);
            m_CostItemId = int.Parse(columns[4]);
            m_CostItemCount = int.Parse(columns[5]);
            m_AttrIdList.Add(int.Parse(columns[6]));
            m_AttrValueList.Add(int.Parse(columns[7]));
            m_AttrIdList.Add(int.Parse(columns[8]));
            m_AttrValueList.Add(int.Parse(columns[9]));
            m_AttrIdList.Add(int.Parse(columns[10]));
            m_AttrValueList.Add(int.Parse(columns[11]));
            m_AttrIdList.Add(int.Parse(columns[12]));
            m_AttrValueList.Add(int.Parse(columns[13]));
            mIsInit = true;
            dataRow = string.Empty;
        }

        private int m_Id;
        private int m_BreakThrough;
        private int m_Layer;
        private int m_Steps;
        private int m_CostItemId;
        private int m_CostItemCount;
        private List<int> m_AttrIdList = new List<int>();
        private List<int> m_AttrValueList = new List<int>();

        /// <summary>
        /// Tells getters whether the full row has been parsed; no setter changes it.
        /// </summary>
        private bool mIsInit = false;
        private string dataRow = string.Empty;
    };

    public class Tab_RealmPracticeLevelUpProvider : DataInstance<Tab_RealmPracticeLevelUp>
    {
    }
}
