/*
 * Reads one tab-separated row into an ID and 13 integer weights. DataProvider.IsDelayLoad decides
 * whether Load parses everything at once or keeps the row and only takes the ID. In the delayed
 * case the first read of WeightList calls Init, which parses columns 1 to 13, sets mIsInit and
 * clears the stored row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_JieyuanBoxWeight : IDataUnit
    {

        private int m_ID;

        private bool mIsInit;

        private string dataRow = string.Empty;

        /// <summary>
        /// Holds 13 entries once parsed, and index k comes from column k + 1.
        /// </summary>
        private List<int> m_WeightList = new List<int>();

        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary>
        /// 概率
        /// </summary>
        public List<int> WeightList
        {
            // In the delayed mode the first read parses the row, so format errors show up here
            // rather than in Load.
            get { if (!mIsInit) { Init(); } ; return m_WeightList; }
            set { m_WeightList = value; }
        }


        #region 实现自IDataUnit


        /// <summary>
        /// 载入一行数据
        /// </summary>
        /// <param name="dataRow">一行数据</param>
        public void Load(string dataRow)
        {
            // A row without a tab makes the Substring below throw ArgumentOutOfRangeException,
            // since IndexOf returns -1.
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;

                int i = dataRow.IndexOf('\t');
                string[] elements = dataRow.Substring(0, i).Split('\t');

                m_ID = int.Parse(elements[0]);

                return;
            }

            // The row needs at least 14 fields, indices 0 to 13. Later fields are ignored.
            string[] strs = dataRow.Split('\t');


            this.m_ID = int.Parse(strs[0]);
            m_WeightList.Add(int.Parse(strs[1]));
            m_WeightList.Add(int.Parse(strs[2]));
            m_WeightList.Add(int.Parse(strs[3]));
            m_WeightList.Add(int.Parse(strs[4]));
            m_WeightList.Add(int.Parse(strs[5]));
            m_WeightList.Add(int.Parse(strs[6]));
            m_WeightList.Add(int.Parse(strs[7]));
            m_WeightList.Add(int.Parse(strs[8]));
            m_WeightList.Add(int.Parse(strs[9]));
            m_WeightList.Add(int.Parse(strs[10]));
            m_WeightList.Add(int.Parse(strs[11]));
            m_WeightList.Add(int.Parse(strs[12]));
            m_WeightList.Add(int.Parse(strs[13]));

            mIsInit = true;

        }



        /// <summary>
        /// 获取Id
        /// </summary>
        /// <returns>id</returns>
        public int GetId()
        {
            return this.ID;
        }
        #endregion


        /// <summary>
        /// Must keep the same column mapping as the eager branch of Load. The mIsInit check in the
        /// getter stops it from running twice on the cleared row.
        /// </summary>
        private void Init()
        {
            string[] strs = dataRow.Split('\t');

            m_WeightList.Add(int.Parse(strs[1]));
            m_WeightList.Add(int.Parse(strs[2]));
            m_WeightList.Add(int.Parse(strs[3]));
            m_WeightList.Add(int.Parse(strs[4]));
            m_WeightList.Add(int.Parse(strs[5]));
            m_WeightList.Add(int.Parse(strs[6]));
            m_WeightList.Add(int.Parse(strs[7]));
            m_WeightList.Add(int.Parse(strs[8]));
            m_WeightList.Add(int.Parse(strs[9]));
            m_WeightList.Add(int.Parse(strs[10]));
            m_WeightList.Add(int.Parse(strs[11]));
            m_WeightList.Add(int.Parse(strs[12]));
            m_WeightList.Add(int.Parse(strs[13]));

            mIsInit = true;

            dataRow = string.Empty;

        }



    }
}
