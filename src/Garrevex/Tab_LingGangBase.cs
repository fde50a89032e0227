/*
 * Holds one row of a ten-column tab-separated table, with two 64-bit values and three attribute
 * id/value pairs in parallel lists. Load parses everything, or, when DataProvider.IsDelayLoad is
 * set, stores the text and parses only column 0. In the delayed case, the first getter of another
 * property calls Init, and mIsInit keeps that parse to a single run.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
    /// <summary>
    /// Column order: 0 Id, 1 Exp, 2 to 7 id/value pairs, 8 DamageDelPercent, 9 MaxLingGangPoint. A
    /// row needs at least ten fields.
    /// </summary>
    public class Tab_LingGangBase : IDataUnit
    {

        private int m_Id;
        /// <summary>
        /// Does not call Init; both Load branches set the Id, which GetId reads directly.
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

        /// <summary>
        /// Parsed with long.Parse, so column 1 may hold values beyond the int range.
        /// </summary>
        private long m_Exp;
        public long Exp
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Exp;
            }
            set
            {
                m_Exp = value;

            }

        }

        /// <summary>
        /// Parallel to m_AttrValueList: entry i is column 2 + 2i and its value column 3 + 2i. Index
        /// 1, for example, reads columns 4 and 5.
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

        private int m_DamageDelPercent;
        public int DamageDelPercent
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DamageDelPercent;
            }
            set
            {
                m_DamageDelPercent = value;

            }

        }

        /// <summary>
        /// Parsed as long from column 9, the last column read.
        /// </summary>
        private long m_MaxLingGangPoint;
        public long MaxLingGangPoint
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MaxLingGangPoint;
            }
            set
            {
                m_MaxLingGangPoint = value;

            }

        }

        private string dataRow = string.Empty;
        /// <summary>
        /// Call once, before any getter but Id. In delayed mode the row must contain a tab, or
        /// Substring throws on IndexOf's -1. A second eager call appends three more entries to each
        /// list.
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
            m_Exp = long.Parse(dataArray[1]);
            m_AttrIdList.Add(int.Parse(dataArray[2]));
            m_AttrValueList.Add(int.Parse(dataArray[3]));
            m_AttrIdList.Add(int.Parse(dataArray[4]));
            m_AttrValueList.Add(int.Parse(dataArray[5]));
            m_AttrIdList.Add(int.Parse(dataArray[6]));
            m_AttrValueList.Add(int.Parse(dataArray[7]));
            m_DamageDelPercent = int.Parse(dataArray[8]);
            m_MaxLingGangPoint = long.Parse(dataArray[9]);
            mIsInit = true;
        }

        public int GetId()
        {
            return Id;
        }

        bool mIsInit = false;
        /// <summary>
        /// Repeats the reads of Load from column 1 on, including the two long.Parse calls; keep
        /// both methods in step.
        /// </summary>
        private void Init()
        {
            var dataArray = dataRow.Split('\t');
            m_Exp = long.Parse(dataArray[1]);
            m_AttrIdList.Add(int.Parse(dataArray[2]));
            m_AttrValueList.Add(int.Parse(dataArray[3]));
            m_AttrIdList.Add(int.Parse(dataArray[4]));
            m_AttrValueList.Add(int.Parse(dataArray[5]));
            m_AttrIdList.Add(int.Parse(dataArray[6]));
            m_AttrValueList.Add(int.Parse(dataArray[7]));
            m_DamageDelPercent = int.Parse(dataArray[8]);
            m_MaxLingGangPoint = long.Parse(dataArray[9]);
            mIsInit = true;
            // Clears the stored text; with mIsInit set, Init is not reached again.
            dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Supplies this row type to the generic DataInstance base; it has no members of its own.
    /// </summary>
    public class Tab_LingGangBaseProvider : DataInstance<Tab_LingGangBase>
    {
        public Tab_LingGangBaseProvider()
        {
        }
    }
}
