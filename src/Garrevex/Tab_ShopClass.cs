/*
 * Holds one row of a tab-separated shop tab table: an integer Id, a name and thirty shop type IDs,
 * thirty-two cells in all. Load either parses the row at once or, when DataProvider.IsDelayLoad is
 * set, keeps the row and parses only the Id, leaving Init to fill Name and TypeIDList on first
 * read. A static Instance property exposes the DataInstance<Tab_ShopClass> instance to callers.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
    /// <summary>
    /// 这个类是根据模板生成的,注意不要随意修改.
    /// </summary>
    public class Tab_ShopClass : IDataUnit
    {
        /// <summary>
        /// Forwards to DataInstance&lt;Tab_ShopClass&gt;.Instance on each read, so callers reach
        /// that static instance through Tab_ShopClass without naming the generic class.
        /// </summary>
        public static DataInstance<Tab_ShopClass> Instance
        {
            get { return DataInstance<Tab_ShopClass>.Instance; }
        }

        /// <summary>
        /// 标签ID
        /// </summary>
        private int m_Id;

        /// <summary>
        /// 标签ID
        /// </summary>
        public int Id
        {
            // Id is set directly by Load in both modes, so reading it never runs Init.
            get { return m_Id; }
            set { m_Id = value; }
        }


        /// <summary>
        /// 标签名
        /// </summary>
        private string m_Name;

        /// <summary>
        /// 标签名
        /// </summary>
        public string Name
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_Name;
            }
            set { m_Name = value; }
        }


        /// <summary>
        /// 商店类型集合
        /// </summary>
        private List<int> m_TypeIDList = new List<int>();

        /// <summary>
        /// 商店类型集合
        /// </summary>
        public List<int> TypeIDList
        {
            // Returns the stored list itself; edits by a caller persist in this row.
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_TypeIDList;
            }
            set { m_TypeIDList = value; }
        }


        private bool mIsInit;
        private string dataRow = string.Empty;
        /// <summary>
        /// 加载数据.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                int index = dataRow.IndexOf('\t');
                // Only cell 0 is parsed in delay-load mode; for "3\tName\t…", IndexOf gives 1 and
                // Id becomes 3.
                m_Id = int.Parse(dataRow.Substring(0, index));
            }
            else
            {
                // Needs at least 32 cells; a shorter row throws IndexOutOfRangeException partway
                // through the list.
                string[] splits = dataRow.Split('\t');
                int idx = 0;

                m_Id = int.Parse(splits[idx]);
                idx++;

                m_Name = splits[idx];
                idx++;

                // Cells 2 to 31 are appended one per line, thirty in total, so TypeIDList[0] is
                // cell 2 and TypeIDList[29] is cell 31. The table layout fixes the length: a shop
                // class with fewer types still needs an integer in every slot, since an empty cell
                // makes int.Parse throw. A thirty-first type cell would be ignored.
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;
                m_TypeIDList.Add(int.Parse(splits[idx]));
                idx++;

                // Set after all thirty IDs are added and never cleared.
                mIsInit = true;
            }
        }

        /// <summary>
        /// 通过ID获取数据.
        /// </summary>
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// 初始化数据.
        /// </summary>
        private void Init()
        {
            string[] splits = dataRow.Split('\t');
            // Starts at cell 1, the name, because the Id was read in Load. The thirty Add lines
            // that follow must stay in step with the eager branch, so any change to the column
            // count has to be made in both places.
            int idx = 1;

            m_Name = splits[idx];
            idx++;

            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;
            m_TypeIDList.Add(int.Parse(splits[idx]));
            idx++;

            // Marks the row parsed and empties dataRow; if a parse above throws, neither happens
            // and the raw text is kept for the next attempt.
            mIsInit = true;
            dataRow = string.Empty;
        }

    }
}
