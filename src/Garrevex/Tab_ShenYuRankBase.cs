/*
 * Holds one row of a tab-separated rank board table: an integer ID, a name, three title texts, a
 * show count and a rank type, seven cells in all. Load parses everything at once or, in delay-load
 * mode, keeps the row and parses only the ID. The first read of any other property then runs Init.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
    /// <summary>
    /// 这个类是根据模板生成的,注意不要随意修改.
    /// </summary>
    public class Tab_ShenYuRankBase : IDataUnit
    {
        /// <summary>
        /// ID
        /// </summary>
        private int m_ID;

        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }


        /// <summary>
        /// 排行榜
        /// </summary>
        private string m_Name;

        /// <summary>
        /// 排行榜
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
        /// 表题
        /// </summary>
        private List<string> m_TitleList = new List<string>();

        /// <summary>
        /// 表题
        /// </summary>
        public List<string> TitleList
        {
            // Returns the stored list of titles itself; callers that modify it change what later
            // readers see.
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_TitleList;
            }
            set { m_TitleList = value; }
        }


        /// <summary>
        /// 显示条数
        /// </summary>
        private int m_ShowNum;

        /// <summary>
        /// 显示条数
        /// </summary>
        public int ShowNum
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_ShowNum;
            }
            set { m_ShowNum = value; }
        }


        /// <summary>
        /// 满足排名的类型（1名次 2杀敌 3副本进度）
        /// </summary>
        private int m_RankPage;

        /// <summary>
        /// 满足排名的类型（1名次 2杀敌 3副本进度）
        /// </summary>
        public int RankPage
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }

                return m_RankPage;
            }
            set { m_RankPage = value; }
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
                m_ID = int.Parse(dataRow.Substring(0, index));
            }
            else
            {
                // Needs at least seven cells; a shorter row throws IndexOutOfRangeException before
                // mIsInit is set.
                string[] splits = dataRow.Split('\t');
                int idx = 0;

                m_ID = int.Parse(splits[idx]);
                idx++;

                m_Name = splits[idx];
                idx++;

                // Titles are added as raw text, so an empty cell becomes an empty string entry,
                // and the list gets exactly three entries whenever parsing succeeds.
                m_TitleList.Add(splits[idx]);
                idx++;
                m_TitleList.Add(splits[idx]);
                idx++;
                m_TitleList.Add(splits[idx]);
                idx++;

                // ShowNum and RankPage are the only numeric cells after the ID. Both must be
                // integers, and RankPage is stored without checking it against the listed types.
                m_ShowNum = int.Parse(splits[idx]);
                idx++;

                m_RankPage = int.Parse(splits[idx]);
                idx++;

                mIsInit = true;
            }
        }

        /// <summary>
        /// 通过ID获取数据.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// 初始化数据.
        /// </summary>
        private void Init()
        {
            string[] splits = dataRow.Split('\t');
            // Starts at cell 1 because Load already read the ID.
            int idx = 1;

            m_Name = splits[idx];
            idx++;

            m_TitleList.Add(splits[idx]);
            idx++;
            m_TitleList.Add(splits[idx]);
            idx++;
            m_TitleList.Add(splits[idx]);
            idx++;

            m_ShowNum = int.Parse(splits[idx]);
            idx++;

            m_RankPage = int.Parse(splits[idx]);
            idx++;

            // Marks the row parsed and releases its text; mIsInit is never cleared, so the titles
            // are added only once.
            mIsInit = true;
            dataRow = string.Empty;
        }

    }
}
