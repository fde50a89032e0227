/*
 * Parses one tab-separated row of at least 39 cells into a record with an ID, six scalar fields
 * and three lists: two InputLengthList values, fifteen AnswerIDList values and fifteen SkipIDList
 * values. Load parses everything at once unless DataProvider.IsDelayLoad is set. In that case it
 * keeps the row, parses only the ID, and leaves the rest to Init on the first read of any other
 * property. mIsInit is the shared flag that decides whether a getter must parse first, and Init
 * clears the kept row after use.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// 问卷调查
    /// </summary>
    public class Tab_RewardSurvey : IDataUnit
    {
        private int m_ID;
        private int m_TitleID = 0;
        private int m_SelNum = 0;
        private int m_OperationNum = 0;
        private int m_NextID = 0;
        private int m_SkipTitle = 0;
        private int m_InputNum = 0;
        /// <summary>
        /// Filled from columns 7 and 8, so after parsing it holds exactly two entries; Load does
        /// not compare this count with InputNum.
        /// </summary>
        private List<int> m_InputLengthList = new List<int>();
        /// <summary>
        /// Holds fifteen entries from columns 9 to 23; entry i maps to column 9+i, so entry 0 is
        /// column 9 and entry 14 is column 23.
        /// </summary>
        private List<int> m_AnswerIDList = new List<int>();
        /// <summary>
        /// Holds fifteen entries from columns 24 to 38, the same count as AnswerIDList, so one
        /// index i reads column 9+i there and column 24+i here; for example, i = 2 gives columns 11
        /// and 26.
        /// </summary>
        private List<int> m_SkipIDList = new List<int>();
        /// <summary>
        /// Keeps the raw row from a delayed Load until Init consumes it.
        /// </summary>
        private string dataRow = string.Empty;
        /// <summary>
        /// Set true by the eager Load and by Init; while it is false, every getter except ID parses
        /// dataRow before returning.
        /// </summary>
        private bool mIsInit = false;
        
        public int ID
        {
            get { return m_ID; }
            set{ m_ID = value; }
        }
        
        /// <summary>
        /// 标题
        /// </summary>
        public int TitleID
        {
            get 
            {
                // Under delayed loading this first read runs Init, which rewrites every field from
                // dataRow, including fields set through a setter beforehand.
                if(!mIsInit)
                {
                    Init();
                }
                return m_TitleID;
            }
            set{ m_TitleID = value; }
        }
        
        /// <summary>
        /// 选中项数
        /// </summary>
        public int SelNum
        {
            get 
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_SelNum;
            }
            set{ m_SelNum = value; }
        }
        
        /// <summary>
        /// 操作按钮数量
        /// </summary>
        public int OperationNum
        {
            get 
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_OperationNum;
            }
            set{ m_OperationNum = value; }
        }
        
        /// <summary>
        /// 若选中项只有1个，则为跳转下一题ID
        /// </summary>
        public int NextID
        {
            get 
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_NextID;
            }
            set{ m_NextID = value; }
        }
        
        /// <summary>
        /// 填空时需要跳过的题目
        /// </summary>
        public int SkipTitle
        {
            get 
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_SkipTitle;
            }
            set{ m_SkipTitle = value; }
        }
        
        /// <summary>
        /// 填空的数量
        /// </summary>
        public int InputNum
        {
            get 
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_InputNum;
            }
            set{ m_InputNum = value; }
        }
        
        public List<int> InputLengthList
        {
            get 
            {
                if(!mIsInit)
                {
                    Init();
                }
                // The list itself is returned, so a caller's changes stay in this record.
                return m_InputLengthList;
            }
            set{ m_InputLengthList = value; }
        }
        
        public List<int> AnswerIDList
        {
            get 
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_AnswerIDList;
            }
            set{ m_AnswerIDList = value; }
        }
        
        public List<int> SkipIDList
        {
            get 
            {
                if(!mIsInit)
                {
                    Init();
                }
                return m_SkipIDList;
            }
            set{ m_SkipIDList = value; }
        }


        public void Load(string dataRow)
        {
            // Delayed path keeps the row and parses only the text before the first tab; a row with
            // no tab makes IndexOf return -1 and Substring throw ArgumentOutOfRangeException.
            if( DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            // Needs 39 cells (indexes 0 to 38); fewer throws IndexOutOfRangeException, extra cells
            // are ignored, and a cell that is not an integer makes int.Parse throw
            // FormatException.
            string[] content = dataRow.Split('\t');
            this.m_ID = int.Parse(content[0]);
            this.m_TitleID = int.Parse(content[1]);
            this.m_SelNum = int.Parse(content[2]);
            this.m_OperationNum = int.Parse(content[3]);
            this.m_NextID = int.Parse(content[4]);
            this.m_SkipTitle = int.Parse(content[5]);
            this.m_InputNum = int.Parse(content[6]);
            // The lists are appended to, so they start empty from their initialisers and end up
            // with 2, 15 and 15 entries in column order.
            this.m_InputLengthList.Add(int.Parse(content[7]));
            this.m_InputLengthList.Add(int.Parse(content[8]));
            this.m_AnswerIDList.Add(int.Parse(content[9]));
            this.m_AnswerIDList.Add(int.Parse(content[10]));
            this.m_AnswerIDList.Add(int.Parse(content[11]));
            this.m_AnswerIDList.Add(int.Parse(content[12]));
            this.m_AnswerIDList.Add(int.Parse(content[13]));
            this.m_AnswerIDList.Add(int.Parse(content[14]));
            this.m_AnswerIDList.Add(int.Parse(content[15]));
            this.m_AnswerIDList.Add(int.Parse(content[16]));
            this.m_AnswerIDList.Add(int.Parse(content[17]));
            this.m_AnswerIDList.Add(int.Parse(content[18]));
            this.m_AnswerIDList.Add(int.Parse(content[19]));
            this.m_AnswerIDList.Add(int.Parse(content[20]));
            this.m_AnswerIDList.Add(int.Parse(content[21]));
            this.m_AnswerIDList.Add(int.Parse(content[22]));
            this.m_AnswerIDList.Add(int.Parse(content[23]));
            this.m_SkipIDList.Add(int.Parse(content[24]));
            this.m_SkipIDList.Add(int.Parse(content[25]));
            this.m_SkipIDList.Add(int.Parse(content[26]));
            this.m_SkipIDList.Add(int.Parse(content[27]));
            this.m_SkipIDList.Add(int.Parse(content[28]));
            this.m_SkipIDList.Add(int.Parse(content[29]));
            this.m_SkipIDList.Add(int.Parse(content[30]));
            this.m_SkipIDList.Add(int.Parse(content[31]));
            this.m_SkipIDList.Add(int.Parse(content[32]));
            this.m_SkipIDList.Add(int.Parse(content[33]));
            this.m_SkipIDList.Add(int.Parse(content[34]));
            this.m_SkipIDList.Add(int.Parse(content[35]));
            this.m_SkipIDList.Add(int.Parse(content[36]));
            this.m_SkipIDList.Add(int.Parse(content[37]));
            this.m_SkipIDList.Add(int.Parse(content[38]));
            // Marks the values as parsed so the getters skip Init on this path.
            this.mIsInit = true;
        }

        public int GetId()
        {
            // Goes through ID, which never calls Init, so finding a record by ID keeps a delayed
            // row unparsed.
            return ID;
        }
        
        private void Init()
        {
            // Repeats the eager column layout from index 1 and leaves column 0 to the ID already
            // set by Load; a column change has to be made here and in Load alike.
            string[] content = dataRow.Split('\t');
            this.m_TitleID = int.Parse(content[1]);
            this.m_SelNum = int.Parse(content[2]);
            this.m_OperationNum = int.Parse(content[3]);
            this.m_NextID = int.Parse(content[4]);
            this.m_SkipTitle = int.Parse(content[5]);
            this.m_InputNum = int.Parse(content[6]);
            this.m_InputLengthList.Add(int.Parse(content[7]));
            this.m_InputLengthList.Add(int.Parse(content[8]));
            this.m_AnswerIDList.Add(int.Parse(content[9]));
            this.m_AnswerIDList.Add(int.Parse(content[10]));
            this.m_AnswerIDList.Add(int.Parse(content[11]));
            this.m_AnswerIDList.Add(int.Parse(content[12]));
            this.m_AnswerIDList.Add(int.Parse(content[13]));
            this.m_AnswerIDList.Add(int.Parse(content[14]));
            this.m_AnswerIDList.Add(int.Parse(content[15]));
            this.m_AnswerIDList.Add(int.Parse(content[16]));
            this.m_AnswerIDList.Add(int.Parse(content[17]));
            this.m_AnswerIDList.Add(int.Parse(content[18]));
            this.m_AnswerIDList.Add(int.Parse(content[19]));
            this.m_AnswerIDList.Add(int.Parse(content[20]));
            this.m_AnswerIDList.Add(int.Parse(content[21]));
            this.m_AnswerIDList.Add(int.Parse(content[22]));
            this.m_AnswerIDList.Add(int.Parse(content[23]));
            this.m_SkipIDList.Add(int.Parse(content[24]));
            this.m_SkipIDList.Add(int.Parse(content[25]));
            this.m_SkipIDList.Add(int.Parse(content[26]));
            this.m_SkipIDList.Add(int.Parse(content[27]));
            this.m_SkipIDList.Add(int.Parse(content[28]));
            this.m_SkipIDList.Add(int.Parse(content[29]));
            this.m_SkipIDList.Add(int.Parse(content[30]));
            this.m_SkipIDList.Add(int.Parse(content[31]));
            this.m_SkipIDList.Add(int.Parse(content[32]));
            this.m_SkipIDList.Add(int.Parse(content[33]));
            this.m_SkipIDList.Add(int.Parse(content[34]));
            this.m_SkipIDList.Add(int.Parse(content[35]));
            this.m_SkipIDList.Add(int.Parse(content[36]));
            this.m_SkipIDList.Add(int.Parse(content[37]));
            this.m_SkipIDList.Add(int.Parse(content[38]));
            // The flag is set before the text is cleared, so no later getter tries to parse the
            // emptied row.
            this.mIsInit = true;
            this.dataRow = string.Empty;
        }
    }

    /// <summary>
    /// Adds nothing beyond DataInstance specialised to Tab_RewardSurvey.
    /// </summary>
    public class Tab_RewardSurveyProvider : DataInstance<Tab_RewardSurvey>
    {

    }

}
