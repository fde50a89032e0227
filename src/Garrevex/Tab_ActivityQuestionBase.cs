/*
 * Holds one six-column question row: an ID, a language key and four answer keys in columns 2 to 5,
 * all ints. Under DataProvider.IsDelayLoad, Load parses only the ID, and Init parses the rest on
 * the first read of another property. Otherwise Load parses everything at once.
 */
namespace Garrevex
{
    /// <summary>
    /// 答题-题库
    /// </summary>
    public class Tab_ActivityQuestionBase : IDataUnit
    {
        #region inner field

        //问题ID
        private int m_ID;
        //问题语言包ID
        private int m_QuestionDic;
        //答案选项
        private System.Collections.Generic.List<int> m_AnswerList = new System.Collections.Generic.List<int>();

        private bool mIsInit;

        #endregion

        #region property
        //问题ID
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        //问题语言包ID
        public int QuestionDic
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                return m_QuestionDic;
            }
            set
            {
                m_QuestionDic = value;
            }
        }

        //答案选项
        public System.Collections.Generic.List<int> AnswerList
        {
            get
            {
                if( !mIsInit )
                {
                    Init();
                }
                // Returns the stored list itself, so edits by callers persist; index k comes from
                // column k + 2.
                return m_AnswerList;
            }
            set
            {
                m_AnswerList = value;
            }
        }
        #endregion

    #region Load
        /// <summary>
        /// Appends four answers per call, so each instance is loaded once. Short rows or
        /// non-numeric cells throw.
        /// </summary>
        public void Load(string dataRow)
        {
            if( DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                // Throws ArgumentOutOfRangeException if the row has no tab, since IndexOf then
                // returns -1.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }
            string[] items = dataRow.Split('\t');
            m_ID = int.Parse(items[0]);
            m_QuestionDic = int.Parse(items[1]);
            m_AnswerList.Add( int.Parse(items[2]));
            m_AnswerList.Add( int.Parse(items[3]));
            m_AnswerList.Add( int.Parse(items[4]));
            m_AnswerList.Add( int.Parse(items[5]));

            // Without this, a getter would run Init on an empty dataRow and throw.
            mIsInit = true;

        }

        public int GetId()
        {
            return ID;
        }
        #endregion

        private string dataRow = string.Empty;

        /// <summary>
        /// Same indexes as the eager branch, excluding column 0; it clears the text once parsed.
        /// </summary>
        private void Init()
        {
                    string[] items = dataRow.Split('\t');
        m_QuestionDic = int.Parse(items[1]);
        m_AnswerList.Add( int.Parse(items[2]));
        m_AnswerList.Add( int.Parse(items[3]));
        m_AnswerList.Add( int.Parse(items[4]));
        m_AnswerList.Add( int.Parse(items[5]));

            mIsInit = true;
            dataRow = string.Empty;
            }
    }
}
