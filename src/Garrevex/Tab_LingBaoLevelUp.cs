/*
 * Holds one row of a nine-column tab-separated table: a cost pair and three attribute id/value
 * pairs kept in two parallel lists. Load parses every column, or, in DataProvider.IsDelayLoad
 * mode, stores the text and parses only column 0. In the delayed case, Init fills the rest on the
 * first getter call, guarded by mIsInit so it runs once.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
    /// <summary>
    /// Column order: 0 Id, 1 MoneyType, 2 MoneyCost, then pairs at 3/4, 5/6 and 7/8. A row needs at
    /// least nine fields.
    /// </summary>
    public class Tab_LingBaoLevelUp : IDataUnit
    {

        private int m_Id;
        /// <summary>
        /// Never calls Init, so GetId works on a delayed row without parsing columns 1 to 8.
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

        private int m_MoneyType;
        public int MoneyType
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MoneyType;
            }
            set
            {
                m_MoneyType = value;

            }

        }

        private int m_MoneyCost;
        public int MoneyCost
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MoneyCost;
            }
            set
            {
                m_MoneyCost = value;

            }

        }

        /// <summary>
        /// Parallel to m_AttrValueList: entry i comes from column 3 + 2i and its value from column
        /// 4 + 2i. For example, index 2 reads columns 7 and 8.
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
        /// Call once per instance, before any getter but Id. A second eager call appends three more
        /// entries to each list. In delayed mode the row must contain a tab for the Id substring.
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
            m_MoneyType = int.Parse(dataArray[1]);
            m_MoneyCost = int.Parse(dataArray[2]);
            m_AttrIdList.Add(int.Parse(dataArray[3]));
            m_AttrValueList.Add(int.Parse(dataArray[4]));
            m_AttrIdList.Add(int.Parse(dataArray[5]));
            m_AttrValueList.Add(int.Parse(dataArray[6]));
            m_AttrIdList.Add(int.Parse(dataArray[7]));
            m_AttrValueList.Add(int.Parse(dataArray[8]));
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        bool mIsInit = false;
        /// <summary>
        /// Same reads as Load from column 1 on. It relies on dataRow having been stored by a
        /// delayed Load, and clears it afterwards.
        /// </summary>
        private void Init()
        {
            var dataArray = dataRow.Split('\t');
            m_MoneyType = int.Parse(dataArray[1]);
            m_MoneyCost = int.Parse(dataArray[2]);
            m_AttrIdList.Add(int.Parse(dataArray[3]));
            m_AttrValueList.Add(int.Parse(dataArray[4]));
            m_AttrIdList.Add(int.Parse(dataArray[5]));
            m_AttrValueList.Add(int.Parse(dataArray[6]));
            m_AttrIdList.Add(int.Parse(dataArray[7]));
            m_AttrValueList.Add(int.Parse(dataArray[8]));
            mIsInit = true;
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Gives the generic DataInstance base this row type; it has no members of its own.
    /// </summary>
    public class Tab_LingBaoLevelUpProvider : DataInstance<Tab_LingBaoLevelUp>
    {
        public Tab_LingBaoLevelUpProvider()
        {
        }
    }
}
