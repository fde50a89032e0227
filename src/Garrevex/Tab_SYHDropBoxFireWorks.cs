/*
 * Holds one tab-separated table row of four integer columns, with the ID in column 0 and the other
 * three in columns 1 to 3. Load either parses every column at once or, when
 * DataProvider.IsDelayLoad is set, keeps the raw text and parses only the ID. The first getter
 * read of any other column then runs Init, which fills all three fields together and drops the
 * text.
 */
using System;
using Garrevex;

namespace Garrevex
{
    public class Tab_SYHDropBoxFireWorks : IDataUnit
    {
        private int m_ID;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        private int m_CommonDropBoxId;
        public int CommonDropBoxId
        {
            get 
            {
                // ID is parsed on both Load paths, so only the other getters need this check.
                if (!mIsInit)
                {
                    Init();
                }
                return m_CommonDropBoxId; 
            }
            set { m_CommonDropBoxId = value; }
        }
        private int m_StartIndex;
        public int StartIndex
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_StartIndex; 
            }
            set { m_StartIndex = value; }
        }
        private int m_ItemId;
        public int ItemId
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemId; 
            }
            set { m_ItemId = value; }
        }


        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Takes the digits before the first tab; a row with no tab makes IndexOf return
                // -1, and Substring then throws.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return ;
            }
            string[] ss = dataRow.Split('\t');

            m_ID = Convert.ToInt32(ss[0]);
            m_CommonDropBoxId = Convert.ToInt32(ss[1]);
            m_StartIndex = Convert.ToInt32(ss[2]);
            m_ItemId = Convert.ToInt32(ss[3]);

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
            // For the row "7\t3\t0\t501" this sets 3, 0 and 501; a row with fewer than four
            // columns throws IndexOutOfRangeException here.
            string[] ss = this.dataRow.Split('\t');
            
            m_CommonDropBoxId = Convert.ToInt32(ss[1]);
            m_StartIndex = Convert.ToInt32(ss[2]);
            m_ItemId = Convert.ToInt32(ss[3]);

            this.mIsInit = true;
            // Emptying the text releases it once parsed, and mIsInit keeps Init from running
            // again.
            this.dataRow = string.Empty;
        }

    }

}
