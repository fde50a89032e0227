/*
 * Holds one row of a two-cell tab-separated table: an integer Id and a replacement string. Load
 * parses both at once or, in delay-load mode, leaves the string for Init on the first read of
 * ShieldStr.
 */
using System;
namespace Garrevex
{
    /// <summary>
    /// 这个类是根据模板生成的,注意不要随意修改.
    /// </summary>
    public class Tab_ShieldString : IDataUnit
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
        /// 需要替换的字符
        /// </summary>
        private string m_ShieldStr;

        /// <summary>
        /// 需要替换的字符
        /// </summary>
        public string ShieldStr
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ShieldStr;
            }
            set { m_ShieldStr = value; }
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
                // In delay-load mode the row must contain a tab; otherwise IndexOf returns -1 and
                // Substring throws.
                int index = dataRow.IndexOf('\t');
                m_Id = int.Parse(dataRow.Substring(0, index));
            }
            else
            {
                string[] splits = dataRow.Split('\t');
                int idx = 0;

                m_Id = int.Parse(splits[idx]);
                idx++;

                // The string is the whole second cell as written. Because the row is split on
                // tabs, it can never contain a tab, and any cells after it are ignored.
                m_ShieldStr = splits[idx];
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
            int idx = 1;

            m_ShieldStr = splits[idx];
            idx++;

            mIsInit = true;
            dataRow = string.Empty;
        }

    }
}
