/*
 * Turns one tab-separated row into a section reward record: order, name, description, icon, three
 * reward slots and a tips text. Load either parses every column at once or, when
 * DataProvider.IsDelayLoad is set, keeps the raw row in dataRow and parses only the leading ID. In
 * the delayed case, each getter except ID calls Init on first use. Init parses the remaining
 * columns, sets mIsInit and drops the kept row. Load must run before any getter other than ID,
 * because Init on an empty dataRow has no column 1 to read.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_MissionSectionReward : IDataUnit
    {
        /// <summary>
        /// 编号
        /// </summary>
        private int m_ID = 0;
        /// <summary>
        /// The getter has no Init check, so the ID is usable straight after Load in either mode,
        /// and reading it never parses the rest of the row.
        /// </summary>
        public int ID
        {
            set
            {
                m_ID = value;
            }
            get
            {
                return m_ID;
            }
        }

        /// <summary>
        /// 排序
        /// </summary>
        private string m_SectionOrder = string.Empty;
        /// <summary>
        /// Kept as the raw text of column 1, with no numeric conversion applied.
        /// </summary>
        public string SectionOrder
        {
            set
            {
                m_SectionOrder = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_SectionOrder;
            }
        }

        /// <summary>
        /// 篇章名称
        /// </summary>
        private string m_Name = string.Empty;
        public string Name
        {
            set
            {
                m_Name = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_Name;
            }
        }

        /// <summary>
        /// 篇章描述
        /// </summary>
        private string m_SectionDesc = string.Empty;
        public string SectionDesc
        {
            set
            {
                m_SectionDesc = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_SectionDesc;
            }
        }

        /// <summary>
        /// 图片
        /// </summary>
        private string m_Icon = string.Empty;
        public string Icon
        {
            set
            {
                m_Icon = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_Icon;
            }
        }

        /// <summary>
        /// 奖励物品ID列表
        /// </summary>
        private List<int> m_RewardItemIDList = new List<int>();
        /// <summary>
        /// The three reward lists are parallel: entry k of the ID, count and effect lists comes
        /// from columns 5+3k, 6+3k and 7+3k. Slot 2 therefore reads columns 11, 12 and 13, and each
        /// list holds three entries after one parse.
        /// </summary>
        public List<int> RewardItemIDList
        {
            set
            {
                m_RewardItemIDList = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_RewardItemIDList;
            }
        }

        /// <summary>
        /// 奖励物品数量列表
        /// </summary>
        private List<int> m_RewardItemNumList = new List<int>();
        public List<int> RewardItemNumList
        {
            set
            {
                m_RewardItemNumList = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_RewardItemNumList;
            }
        }

        /// <summary>
        /// 奖励展示特效
        /// </summary>
        private List<bool> m_ShowEffectList = new List<bool>();
        public List<bool> ShowEffectList
        {
            set
            {
                m_ShowEffectList = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_ShowEffectList;
            }
        }

        /// <summary>
        /// 奖励提示
        /// </summary>
        private string m_RewardTips = string.Empty;
        public string RewardTips
        {
            set
            {
                m_RewardTips = value;
            }
            get
            {
                if(false == mIsInit)
                {
                    Init();
                }
                return m_RewardTips;
            }
        }

        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init; it stays empty when
        /// loading is not delayed.
        /// </summary>
        private string dataRow = string.Empty;
        
        /// <summary>
        /// Needs at least 15 columns, 0 to 14. Extra columns are ignored, too few make the array
        /// index throw, and a numeric cell that int.Parse cannot read throws FormatException or
        /// OverflowException.
        /// </summary>
        public void Load(string dataRow)
        {
            //延迟加载
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The ID is the text before the first tab, so "12\tFirst\t..." stores 12. A row
                // with no tab gives IndexOf -1, and Substring(0, -1) throws
                // ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }
            string[] strArr = dataRow.Split('\t');

            m_ID = int.Parse(strArr[0]);
            m_SectionOrder = strArr[1];
            m_Name = strArr[2];
            m_SectionDesc = strArr[3];
            m_Icon = strArr[4];
            // Add appends to whatever the list already holds, so each parse run on the same object
            // adds three more entries per list.
            m_RewardItemIDList.Add(int.Parse(strArr[5]));
            m_RewardItemNumList.Add(int.Parse(strArr[6]));
            // A cell counts as true only when its upper-cased text is "TRUE", so "true" and "True"
            // give true, while "1", "yes" or an empty cell give false.
            m_ShowEffectList.Add(strArr[7].ToUpper().Equals("TRUE") ? true : false);
            m_RewardItemIDList.Add(int.Parse(strArr[8]));
            m_RewardItemNumList.Add(int.Parse(strArr[9]));
            m_ShowEffectList.Add(strArr[10].ToUpper().Equals("TRUE") ? true : false);
            m_RewardItemIDList.Add(int.Parse(strArr[11]));
            m_RewardItemNumList.Add(int.Parse(strArr[12]));
            m_ShowEffectList.Add(strArr[13].ToUpper().Equals("TRUE") ? true : false);
            m_RewardTips = strArr[14];
            mIsInit = true;
        }

        public int GetId()
        {
            return ID;
        }

        #region 懒加载支持
        private bool mIsInit = false;
        /// <summary>
        /// Mirrors the eager branch of Load except column 0, which the delayed Load already read;
        /// the two mappings have to change together when a column is added or moved.
        /// </summary>
        private void Init()
        {
            string[] strArr = dataRow.Split('\t');

            m_SectionOrder = strArr[1];
            m_Name = strArr[2];
            m_SectionDesc = strArr[3];
            m_Icon = strArr[4];
            m_RewardItemIDList.Add(int.Parse(strArr[5]));
            m_RewardItemNumList.Add(int.Parse(strArr[6]));
            m_ShowEffectList.Add(strArr[7].ToUpper().Equals("TRUE") ? true : false);
            m_RewardItemIDList.Add(int.Parse(strArr[8]));
            m_RewardItemNumList.Add(int.Parse(strArr[9]));
            m_ShowEffectList.Add(strArr[10].ToUpper().Equals("TRUE") ? true : false);
            m_RewardItemIDList.Add(int.Parse(strArr[11]));
            m_RewardItemNumList.Add(int.Parse(strArr[12]));
            m_ShowEffectList.Add(strArr[13].ToUpper().Equals("TRUE") ? true : false);
            m_RewardTips = strArr[14];
            mIsInit = true;
            // Frees the kept row once its contents live in the fields; mIsInit stops Init from
            // running again on the emptied string.
            dataRow = string.Empty;
        }
        #endregion
    }
}
