/*
 * Holds one row of a ten-column tab-separated table: a point cost and four attribute id/value
 * pairs kept in two parallel lists. Load parses all columns, or, with DataProvider.IsDelayLoad
 * set, stores the text and parses only the Id. The first getter of another property then calls
 * Init, and mIsInit keeps that parse to a single run.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
    /// <summary>
    /// Column order: 0 Id, 1 CostPoint, then pairs at 2/3, 4/5, 6/7 and 8/9. A row needs at least
    /// ten fields.
    /// </summary>
    public class Tab_LingGangLingWuLevelUp : IDataUnit
    {

        private int m_Id;
        /// <summary>
        /// Never calls Init, so GetId can read a delayed row's key cheaply.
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

        private int m_CostPoint;
        public int CostPoint
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CostPoint;
            }
            set
            {
                m_CostPoint = value;

            }

        }

        /// <summary>
        /// Entry i comes from column 2 + 2i and the matching value from column 3 + 2i. Index 3, for
        /// example, reads columns 8 and 9.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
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

        private List<int> m_AttrValueList = new List<int>();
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

        private string dataRow = string.Empty;
        /// <summary>
        /// Call once, before any getter but Id. A delayed row needs a tab for the Id substring. A
        /// repeated eager call appends four more entries to each list.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                m_Id =int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            var dataArray = dataRow.Split('\t');
            m_Id = int.Parse(dataArray[0]);
            m_CostPoint = int.Parse(dataArray[1]);
            m_AttrIdList.Add(int.Parse(dataArray[2]));
            m_AttrValueList.Add(int.Parse(dataArray[3]));
            m_AttrIdList.Add(int.Parse(dataArray[4]));
            m_AttrValueList.Add(int.Parse(dataArray[5]));
            m_AttrIdList.Add(int.Parse(dataArray[6]));
            m_AttrValueList.Add(int.Parse(dataArray[7]));
            m_AttrIdList.Add(int.Parse(dataArray[8]));
            m_AttrValueList.Add(int.Parse(dataArray[9]));
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        bool mIsInit = false;
        /// <summary>
        /// Same reads as Load from column 1 on. Both must change together when columns change.
        /// </summary>
        private void Init()
        {
            var dataArray = dataRow.Split('\t');
            m_CostPoint = int.Parse(dataArray[1]);
            m_AttrIdList.Add(int.Parse(dataArray[2]));
            m_AttrValueList.Add(int.Parse(dataArray[3]));
            m_AttrIdList.Add(int.Parse(dataArray[4]));
            m_AttrValueList.Add(int.Parse(dataArray[5]));
            m_AttrIdList.Add(int.Parse(dataArray[6]));
            m_AttrValueList.Add(int.Parse(dataArray[7]));
            m_AttrIdList.Add(int.Parse(dataArray[8]));
            m_AttrValueList.Add(int.Parse(dataArray[9]));
            mIsInit = true;
            // Clears the stored text after parsing; mIsInit stops any second run.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Binds this row type to the generic DataInstance base without adding members.
    /// </summary>
    public class Tab_LingGangLingWuLevelUpProvider : DataInstance<Tab_LingGangLingWuLevelUp>
    {
        public Tab_LingGangLingWuLevelUpProvider()
        {
        }
    }
}
