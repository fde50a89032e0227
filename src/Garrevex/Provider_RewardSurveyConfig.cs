/*
 * Parses one tab-separated row of at least 16 cells into an ID, five integer settings and two
 * five-entry lists, EndRewardIDList and EndRewardNumList. When DataProvider.IsDelayLoad is set,
 * Load stores the row and reads only the ID. The first read of any other property then calls Init,
 * which parses the rest and discards the row. Otherwise Load parses all cells at once. Load, Init
 * and every getter except ID share the mIsInit flag, which keeps the two paths consistent.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// 问卷调查
    /// </summary>
    public class Tab_RewardSurveyConfig : IDataUnit
    {
        private int m_ID;
        /// <summary>
        /// ActCycle, AnswerStartID and Money have no initialiser and stay 0 until parsed.
        /// </summary>
        private int m_ActCycle;
        private int m_TitleNum = 0;
        private int m_AnswerStartID;
        private int m_Money;
        private int m_Price = 0;
        /// <summary>
        /// Entry i comes from column 6+i, and its counterpart in EndRewardNumList comes from column
        /// 11+i, so i = 2 reads columns 8 and 13; both lists end with five entries.
        /// </summary>
        private List<int> m_EndRewardIDList = new List<int>();
        private List<int> m_EndRewardNumList = new List<int>();
        private string dataRow = string.Empty;
        private bool mIsInit = false;
        
        public int ID
        {
            get { return m_ID; }
            set{ m_ID = value; }
        }
        
        public int ActCycle
        {
            get 
            {
                // Under delayed loading, a value set before this first read is overwritten by
                // Init.
                if(!mIsInit)
                {
                    Init();
                }
                return m_ActCycle;
            }
            set{ m_ActCycle = value; }
        }
        
        /// <summary>
        /// 题目数
        /// </summary>
        public int TitleNum
        {
            get 
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_TitleNum;
            }
            set{ m_TitleNum = value; }
        }
        
        /// <summary>
        /// 题目答题的起始ID
        /// </summary>
        public int AnswerStartID
        {
            get 
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_AnswerStartID;
            }
            set{ m_AnswerStartID = value; }
        }
        
        public int Money
        {
            get 
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Money;
            }
            set{ m_Money = value; }
        }
        
        /// <summary>
        /// （繁体版独有的道具id）
        /// </summary>
        public int Price
        {
            get 
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_Price;
            }
            set{ m_Price = value; }
        }
        
        public List<int> EndRewardIDList
        {
            get 
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_EndRewardIDList;
            }
            set{ m_EndRewardIDList = value; }
        }
        
        public List<int> EndRewardNumList
        {
            get 
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_EndRewardNumList;
            }
            set{ m_EndRewardNumList = value; }
        }


        public void Load(string dataRow)
        {
            // Delayed path parses only up to the first tab and throws ArgumentOutOfRangeException
            // if the row has no tab.
            if( DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Needs 16 cells, indexes 0 to 15; fewer throws IndexOutOfRangeException, and a
            // non-integer cell makes int.Parse throw FormatException.
            string[] content = dataRow.Split('\t');
            this.m_ID = int.Parse(content[0]);
            this.m_ActCycle = int.Parse(content[1]);
            this.m_TitleNum = int.Parse(content[2]);
            this.m_AnswerStartID = int.Parse(content[3]);
            this.m_Money = int.Parse(content[4]);
            this.m_Price = int.Parse(content[5]);
            this.m_EndRewardIDList.Add(int.Parse(content[6]));
            this.m_EndRewardIDList.Add(int.Parse(content[7]));
            this.m_EndRewardIDList.Add(int.Parse(content[8]));
            this.m_EndRewardIDList.Add(int.Parse(content[9]));
            this.m_EndRewardIDList.Add(int.Parse(content[10]));
            this.m_EndRewardNumList.Add(int.Parse(content[11]));
            this.m_EndRewardNumList.Add(int.Parse(content[12]));
            this.m_EndRewardNumList.Add(int.Parse(content[13]));
            this.m_EndRewardNumList.Add(int.Parse(content[14]));
            this.m_EndRewardNumList.Add(int.Parse(content[15]));
            this.mIsInit = true;
        }

        public int GetId()
        {
            // Uses ID, which never triggers Init.
            return ID;
        }
        
        private void Init()
        {
            // Uses the same column layout as the eager Load minus column 0, which the delayed Load
            // already parsed into m_ID; keep both in step when columns change.
            string[] content = dataRow.Split('\t');
            this.m_ActCycle = int.Parse(content[1]);
            this.m_TitleNum = int.Parse(content[2]);
            this.m_AnswerStartID = int.Parse(content[3]);
            this.m_Money = int.Parse(content[4]);
            this.m_Price = int.Parse(content[5]);
            this.m_EndRewardIDList.Add(int.Parse(content[6]));
            this.m_EndRewardIDList.Add(int.Parse(content[7]));
            this.m_EndRewardIDList.Add(int.Parse(content[8]));
            this.m_EndRewardIDList.Add(int.Parse(content[9]));
            this.m_EndRewardIDList.Add(int.Parse(content[10]));
            this.m_EndRewardNumList.Add(int.Parse(content[11]));
            this.m_EndRewardNumList.Add(int.Parse(content[12]));
            this.m_EndRewardNumList.Add(int.Parse(content[13]));
            this.m_EndRewardNumList.Add(int.Parse(content[14]));
            this.m_EndRewardNumList.Add(int.Parse(content[15]));
            this.mIsInit = true;
            // Drops the raw text after parsing, so only the parsed values remain.
            this.dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Adds no members; DataInstance specialised to Tab_RewardSurveyConfig supplies all of its
    /// behaviour.
    /// </summary>
    public class Tab_RewardSurveyConfigProvider : DataInstance<Tab_RewardSurveyConfig>
    {

    }

}
