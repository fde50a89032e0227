/*
 * Holds one row of a tab-separated chapter table: an integer Id, three text cells for chapter
 * string, name and type, then five item IDs, nine cells in all. Load either parses the row at once
 * or, in delay-load mode, stores it and parses just the Id. The first read of any other property
 * then calls Init, which parses the rest and drops the stored text.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
    /// <summary>
    /// 这个类是根据模板生成的,注意不要随意修改.
    /// </summary>
    public class Tab_ShenWangZhanJiaCSChapter : IDataUnit
    {
        /// <summary>
        /// 编码
        /// </summary>
        private int m_Id;

        /// <summary>
        /// 编码
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }


        /// <summary>
        /// 章节字符串
        /// </summary>
        private string m_ChapterStr;

        /// <summary>
        /// 章节字符串
        /// </summary>
        public string ChapterStr
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ChapterStr;
            }
            set { m_ChapterStr = value; }
        }


        /// <summary>
        /// 章节名称
        /// </summary>
        private string m_ChapterName;

        /// <summary>
        /// 章节名称
        /// </summary>
        public string ChapterName
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ChapterName;
            }
            set { m_ChapterName = value; }
        }


        /// <summary>
        /// 章节类型，1位神王战场 2为神王追剿
        /// </summary>
        private string m_ChapterType;

        /// <summary>
        /// 章节类型，1位神王战场 2为神王追剿
        /// </summary>
        public string ChapterType
        {
            // The type is returned as text, not a number, so comparisons against it must use
            // strings such as "1" rather than integers.
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ChapterType;
            }
            set { m_ChapterType = value; }
        }


        /// <summary>
        /// 物品ID列表
        /// </summary>
        private List<int> m_ItemListList = new List<int>();

        /// <summary>
        /// 物品ID列表
        /// </summary>
        public List<int> ItemListList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ItemListList;
            }
            set { m_ItemListList = value; }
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
                m_Id = int.Parse(dataRow.Substring(0, index));
            }
            else
            {
                // Needs at least nine cells; the three text cells accept any content, while the
                // five item cells must parse as integers.
                string[] splits = dataRow.Split('\t');
                int idx = 0;

                m_Id = int.Parse(splits[idx]);
                idx++;

                m_ChapterStr = splits[idx];
                idx++;

                m_ChapterName = splits[idx];
                idx++;

                // Stored exactly as the cell reads, with no int.Parse applied, so a type cell
                // holding letters or spaces loads without error.
                m_ChapterType = splits[idx];
                idx++;

                // Cells 4 to 8 are appended in column order. Each must be an integer, so unused
                // slots still need a number, and an empty cell makes int.Parse throw.
                m_ItemListList.Add(int.Parse(splits[idx]));
                idx++;
                m_ItemListList.Add(int.Parse(splits[idx]));
                idx++;
                m_ItemListList.Add(int.Parse(splits[idx]));
                idx++;
                m_ItemListList.Add(int.Parse(splits[idx]));
                idx++;
                m_ItemListList.Add(int.Parse(splits[idx]));
                idx++;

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
            // Starts at cell 1, skipping the Id already read by Load; keep this order identical to
            // the eager branch.
            int idx = 1;

            m_ChapterStr = splits[idx];
            idx++;

            m_ChapterName = splits[idx];
            idx++;

            m_ChapterType = splits[idx];
            idx++;

            m_ItemListList.Add(int.Parse(splits[idx]));
            idx++;
            m_ItemListList.Add(int.Parse(splits[idx]));
            idx++;
            m_ItemListList.Add(int.Parse(splits[idx]));
            idx++;
            m_ItemListList.Add(int.Parse(splits[idx]));
            idx++;
            m_ItemListList.Add(int.Parse(splits[idx]));
            idx++;

            // Runs only after all five items are added, so mIsInit is true only when the list is
            // complete.
            mIsInit = true;
            dataRow = string.Empty;
        }

    }
}
