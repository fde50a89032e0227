/*
 * Holds one tab-separated row of six integer columns: Id in column 0 and five values in columns 1
 * to 5. Load parses all six at once, or, when DataProvider.IsDelayLoad is set, keeps the raw text
 * and parses only Id. The first read of any other property runs Init, which fills all five fields
 * in one pass and empties the stored text.
 */
using System;
using Garrevex;

namespace Garrevex
{
    public class Tab_StarWishBottleBase : IDataUnit
    {
        private int m_Id;
        /// <summary>
        /// Read without the Init check because both Load paths set it.
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }
        private int m_IncreaseRate;
        public int IncreaseRate
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_IncreaseRate; 
            }
            set { m_IncreaseRate = value; }
        }
        private int m_MinRate;
        public int MinRate
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MinRate; 
            }
            set { m_MinRate = value; }
        }
        private int m_MaxRate;
        public int MaxRate
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MaxRate; 
            }
            set { m_MaxRate = value; }
        }
        private int m_MailAttachItemId;
        public int MailAttachItemId
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MailAttachItemId; 
            }
            set { m_MailAttachItemId = value; }
        }
        private int m_MailAttachItemCount;
        public int MailAttachItemCount
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_MailAttachItemCount; 
            }
            set { m_MailAttachItemCount = value; }
        }


        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the Id cell is parsed now; with no tab in the row, IndexOf gives -1 and
                // Substring throws.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return ;
            }
            // Each of the six cells must be a valid Int32; an empty or non-numeric cell throws
            // FormatException, and a row shorter than six columns throws IndexOutOfRangeException.
            string[] ss = dataRow.Split('\t');

            m_Id = Convert.ToInt32(ss[0]);
            m_IncreaseRate = Convert.ToInt32(ss[1]);
            m_MinRate = Convert.ToInt32(ss[2]);
            m_MaxRate = Convert.ToInt32(ss[3]);
            m_MailAttachItemId = Convert.ToInt32(ss[4]);
            m_MailAttachItemCount = Convert.ToInt32(ss[5]);

            mIsInit = true;
        }

        /// <summary>
        /// Returns Id without triggering Init.
        /// </summary>
        public int GetId()
        {
            return this.Id;
        }
        //下面的方式只是在用到该数据的时候才去解析该条数据，这样可以减少在进入游戏时加载所占用的时间

        private bool mIsInit = false;

        private string dataRow = string.Empty;

        private void Init()
        {
            // For the row "4\t10\t5\t90\t2001\t3", this gives IncreaseRate 10, MinRate 5, MaxRate
            // 90, MailAttachItemId 2001 and MailAttachItemCount 3.
            string[] ss = this.dataRow.Split('\t');
            
            m_IncreaseRate = Convert.ToInt32(ss[1]);
            m_MinRate = Convert.ToInt32(ss[2]);
            m_MaxRate = Convert.ToInt32(ss[3]);
            m_MailAttachItemId = Convert.ToInt32(ss[4]);
            m_MailAttachItemCount = Convert.ToInt32(ss[5]);

            this.mIsInit = true;
            // Clears the text after mIsInit is set, so the getters do not call Init again.
            this.dataRow = string.Empty;
        }

    }

}
