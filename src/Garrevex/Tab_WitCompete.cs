/*
 * Holds one row of a tab-separated table with nine columns: the ID, QuestionDic, four AnswerList
 * values, CorrectANswer, Money and Coefficient. Load either parses the whole row or, in
 * DataProvider.IsDelayLoad mode, keeps the row and parses only the ID. In that mode the other
 * getters call Init once, which parses the rest and discards the stored row.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_WitCompete : IDataUnit
    {

        private int m_ID;
        private int m_QuestionDic;
        /// <summary>
        /// Holds four entries, from columns 2 to 5, so AnswerList[0] comes from column 2.
        /// </summary>
        private List<int> m_AnswerList = new List<int>();
        private int m_CorrectANswer;
        private int m_Money;
        private float m_Coefficient;

        

        private string dataRow = string.Empty;
        private bool mIsInit;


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

        public int QuestionDic
        {
            get
            {
                if (!mIsInit)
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

        public List<int> AnswerList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AnswerList;
            }

            set
            {
                m_AnswerList = value;
            }
        }

        public int CorrectANswer
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CorrectANswer;
            }

            set
            {
                m_CorrectANswer = value;
            }
        }

        public int Money
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Money;
            }

            set
            {
                m_Money = value;
            }
        }

        public float Coefficient
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Coefficient;
            }

            set
            {
                m_Coefficient = value;
            }
        }

        public void Load(string dataRow)
        {

            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the ID is read now; a row lacking a tab makes Substring throw, because
                // IndexOf returns -1.
                this.m_ID = int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
                return;
            }



            // Needs at least 9 fields (indexes 0 to 8); a shorter row throws
            // IndexOutOfRangeException, and a non-numeric field makes int.Parse throw
            // FormatException.
            string[] columnData = dataRow.Split('\t');

            m_ID = int.Parse(columnData[0]);

            m_QuestionDic = int.Parse(columnData[1]);

            m_AnswerList.Add(int.Parse(columnData[2]));
            m_AnswerList.Add(int.Parse(columnData[3]));
            m_AnswerList.Add(int.Parse(columnData[4]));
            m_AnswerList.Add(int.Parse(columnData[5]));

            m_CorrectANswer = int.Parse(columnData[6]);

            m_Money = int.Parse(columnData[7]);

            // Parsed with InvariantCulture, so a value such as "0.8" reads the same on every
            // device culture.
            m_Coefficient = float.Parse(columnData[8], CultureInfo.InvariantCulture);

            mIsInit = true;
        }



        public int GetId()
        {
            return this.ID;
        }


        /// <summary>
        /// Mirrors Load from column 1 on. In delayed mode, the first read of any property other
        /// than ID runs it, and a malformed column throws from that getter.
        /// </summary>
        private void Init()
        {
            string[] columnData = dataRow.Split('\t');

            m_QuestionDic = int.Parse(columnData[1]);

            m_AnswerList.Add(int.Parse(columnData[2]));
            m_AnswerList.Add(int.Parse(columnData[3]));
            m_AnswerList.Add(int.Parse(columnData[4]));
            m_AnswerList.Add(int.Parse(columnData[5]));

            m_CorrectANswer = int.Parse(columnData[6]);

            m_Money = int.Parse(columnData[7]);

            m_Coefficient = float.Parse(columnData[8], CultureInfo.InvariantCulture);

            mIsInit = true;
            // Frees the stored text; mIsInit, set just above, stops a second parse of the now
            // empty row.
            dataRow = string.Empty;
        }
    }
}
