/*
 * Holds one row of a five-column tab-separated data table: an ID and two attribute id and value
 * pairs. Under DataProvider.IsDelayLoad, Load keeps the line and parses only the ID, and the first
 * read of either list calls Init to parse the rest. Otherwise Load parses everything at once.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// 实体(Tab_ShenWangZhanJiaLegendAttr),主键(ID)
    /// </summary>
    public class Tab_ShenWangZhanJiaLegendAttr : IDataUnit
    {
        /// <summary>
        /// 战甲赛传说属性表【不能修改表格名字】-ID
        /// </summary>
        private int m_ID;

        /// <summary>
        /// 战甲赛传说属性表【不能修改表格名字】-AttrIdList
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();

        /// <summary>
        /// 战甲赛传说属性表【不能修改表格名字】-AttrValueList
        /// </summary>
        private List<int> m_AttrValueList = new List<int>();

        /// <summary>
        /// True once both lists are filled. Reads of ID do not check it.
        /// </summary>
        private bool mIsInit;

        private string dataRow = string.Empty;

        /// <summary>
        /// ID
        /// 战甲赛传说属性表【不能修改表格名字】-ID
        /// </summary>
        public int ID
        {
            set { m_ID = value; }

            get { return m_ID; }
        }

        /// <summary>
        /// AttrIdList
        /// 战甲赛传说属性表【不能修改表格名字】-AttrIdList
        /// </summary>
        public List<int> AttrIdList
        {
            set { m_AttrIdList = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_AttrIdList;
            }
        }

        /// <summary>
        /// AttrValueList
        /// 战甲赛传说属性表【不能修改表格名字】-AttrValueList
        /// </summary>
        public List<int> AttrValueList
        {
            set { m_AttrValueList = value; }

            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_AttrValueList;
            }
        }

        /// <summary>
        /// 把从数据表读到的数据填充实体
        /// </summary>
        /// <param name="dataRow">从数据表读的行数据</param>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;

                // The text before the first tab becomes the ID. A line with no tab makes Substring
                // throw ArgumentOutOfRangeException.
                m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));

                return;
            }

            string[] elementList;
            elementList = dataRow.Split('\t');
            m_ID = Int32.Parse(elementList[0]);
                // Columns alternate id then value: pair 0 is columns 1 and 2, and pair 1 is
                // columns 3 and 4. So entry i of both lists comes from columns 1+2i and 2+2i.
                m_AttrIdList.Add(Int32.Parse(elementList[1]));
                m_AttrValueList.Add(Int32.Parse(elementList[2]));
                m_AttrIdList.Add(Int32.Parse(elementList[3]));
                m_AttrValueList.Add(Int32.Parse(elementList[4]));
            mIsInit = true;
        }

        /// <summary>
        /// 获取主键值
        /// </summary>
        /// <returns>主键</returns>
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// 外面尽量不要调用
        /// </summary>
        private void Init()
        {
            string[] elementList;
            // Needs the line kept by a delayed Load with at least five columns, or the indexing
            // throws IndexOutOfRangeException.
            elementList = dataRow.Split('\t');
                m_AttrIdList.Add(Int32.Parse(elementList[1]));
                m_AttrValueList.Add(Int32.Parse(elementList[2]));
                m_AttrIdList.Add(Int32.Parse(elementList[3]));
                m_AttrValueList.Add(Int32.Parse(elementList[4]));
            mIsInit = true;
            // Releases the raw line once it has been parsed.
            dataRow = string.Empty;
        }
    }
}
