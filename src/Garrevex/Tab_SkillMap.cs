/*
 * Holds one tab-separated row with the ID in column 0 and four integers from columns 1 to 4 kept
 * in SkillList. Load parses it all, or under DataProvider.IsDelayLoad keeps the text and parses
 * only the ID until the first SkillList read runs Init.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
    public class Tab_SkillMap : IDataUnit
    {
        private int m_ID;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        /// <summary>
        /// SkillList[i] comes from column i + 1, giving four entries.
        /// </summary>
        private List<int> m_SkillList = new List<int>();
        public List<int> SkillList
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SkillList; 
            }
            set { m_SkillList = value; }
        }


        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // The text before the first tab must be an integer, or int.Parse throws.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return ;
            }
            string[] ss = dataRow.Split('\t');

            m_ID = Convert.ToInt32(ss[0]);
            m_SkillList.Add(Convert.ToInt32(ss[1]));
            m_SkillList.Add(Convert.ToInt32(ss[2]));
            m_SkillList.Add(Convert.ToInt32(ss[3]));
            m_SkillList.Add(Convert.ToInt32(ss[4]));

            mIsInit = true;
        }

        public int GetId()
        {
            return this.ID;
        }
        //下面的方式只是在用到该数据的时候才去解析该条数据，这样可以减少在进入游戏时加载所占用的时间

        private bool mIsInit = false;

        private string dataRow = string.Empty;

        private void Init()
        {
            string[] ss = this.dataRow.Split('\t');
            
            m_SkillList.Add(Convert.ToInt32(ss[1]));
            m_SkillList.Add(Convert.ToInt32(ss[2]));
            m_SkillList.Add(Convert.ToInt32(ss[3]));
            m_SkillList.Add(Convert.ToInt32(ss[4]));

            this.mIsInit = true;
            // Drops the stored text once it is parsed, and mIsInit stops a second parse.
            this.dataRow = string.Empty;
        }

    }

}
