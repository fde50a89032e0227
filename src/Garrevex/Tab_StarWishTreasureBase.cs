/*
 * Holds one tab-separated row of nine integer columns: Id in column 0 followed by eight values in
 * columns 1 to 8. Load parses them all, or under DataProvider.IsDelayLoad keeps the raw row and
 * parses only Id. The first read of any property other than Id calls Init, which parses the eight
 * values together and empties the stored row, and later reads return the cached fields. GetId
 * returns Id, so it never causes a parse.
 */
using System;
using Garrevex;

namespace Garrevex
{
    public class Tab_StarWishTreasureBase : IDataUnit
    {
        private int m_Id;
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        /// <summary>
        /// Mind the column order: HighDropBox is column 1 and LowDropBox column 2, while LowTime is
        /// column 3 and HighTime column 4.
        /// </summary>
        private int m_HighDropBox;
        public int HighDropBox
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_HighDropBox; 
            }
            set { m_HighDropBox = value; }
        }
        private int m_LowDropBox;
        public int LowDropBox
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LowDropBox; 
            }
            set { m_LowDropBox = value; }
        }
        private int m_LowTime;
        public int LowTime
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_LowTime; 
            }
            set { m_LowTime = value; }
        }
        private int m_HighTime;
        public int HighTime
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_HighTime; 
            }
            set { m_HighTime = value; }
        }
        private int m_BaseRandom;
        public int BaseRandom
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_BaseRandom; 
            }
            set { m_BaseRandom = value; }
        }
        private int m_AddRandom;
        public int AddRandom
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AddRandom; 
            }
            set { m_AddRandom = value; }
        }
        private int m_FixedDropBox;
        public int FixedDropBox
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_FixedDropBox; 
            }
            set { m_FixedDropBox = value; }
        }
        private int m_AnotherDropBox;
        public int AnotherDropBox
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AnotherDropBox; 
            }
            set { m_AnotherDropBox = value; }
        }


        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Stops at the first tab; the rest stays as text until a getter needs it.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return ;
            }
            // A row must reach column 8; fewer columns throw IndexOutOfRangeException, and an
            // empty or non-numeric cell throws FormatException.
            string[] ss = dataRow.Split('\t');

            m_Id = Convert.ToInt32(ss[0]);
            m_HighDropBox = Convert.ToInt32(ss[1]);
            m_LowDropBox = Convert.ToInt32(ss[2]);
            m_LowTime = Convert.ToInt32(ss[3]);
            m_HighTime = Convert.ToInt32(ss[4]);
            m_BaseRandom = Convert.ToInt32(ss[5]);
            m_AddRandom = Convert.ToInt32(ss[6]);
            m_FixedDropBox = Convert.ToInt32(ss[7]);
            m_AnotherDropBox = Convert.ToInt32(ss[8]);

            // Set only after all nine cells are parsed, so a throw above leaves it false.
            mIsInit = true;
        }

        public int GetId()
        {
            return this.Id;
        }
        //下面的方式只是在用到该数据的时候才去解析该条数据，这样可以减少在进入游戏时加载所占用的时间

        private bool mIsInit = false;

        private string dataRow = string.Empty;

        private void Init()
        {
            // For example, the row "12\t301\t302\t5\t10\t50\t5\t400\t401" gives HighDropBox 301,
            // LowDropBox 302, LowTime 5, HighTime 10, BaseRandom 50, AddRandom 5, FixedDropBox 400
            // and AnotherDropBox 401.
            string[] ss = this.dataRow.Split('\t');
            
            m_HighDropBox = Convert.ToInt32(ss[1]);
            m_LowDropBox = Convert.ToInt32(ss[2]);
            m_LowTime = Convert.ToInt32(ss[3]);
            m_HighTime = Convert.ToInt32(ss[4]);
            m_BaseRandom = Convert.ToInt32(ss[5]);
            m_AddRandom = Convert.ToInt32(ss[6]);
            m_FixedDropBox = Convert.ToInt32(ss[7]);
            m_AnotherDropBox = Convert.ToInt32(ss[8]);

            this.mIsInit = true;
            // Clearing the row after mIsInit is true frees the text, and the flag keeps Init from
            // running on it again.
            this.dataRow = string.Empty;
        }

    }

}
