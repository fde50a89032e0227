/*
 * Holds one row of eight tab-separated columns: an int Id, then name, tips type, money, send
 * license, item count and two channel strings. Load either parses every column at once or, when
 * DataProvider.IsDelayLoad is true, parses only Id and keeps the raw row. Every getter except Id
 * then calls Init on first use. Init fills the remaining fields from that row and drops it, so
 * mIsInit allows only a single parse.
 */
using System;

namespace Garrevex
{
    public class Tab_Lockdown : IDataUnit
    {
        private int m_Id;
        public int Id
        {
           set
           {
              m_Id = value;
           }
           get
           {
              return m_Id;
           }
        }
        
        /// <summary>
        /// Name is the raw text of column 1 exactly as Split returns it, with no trimming, so any
        /// surrounding spaces in the data are kept.
        /// </summary>
        private string m_Name;
        public string Name
        {
            set
            {
                m_Name = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Name;
            }
        }
        
        private string m_TipsType;
        public string TipsType
        {
            set
            {
                m_TipsType = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_TipsType;
            }
        }
        
        /// <summary>
        /// Money, SendLicense and ItemCount go through int.Parse. An empty or non-numeric cell
        /// throws FormatException, and a value outside int range throws OverflowException.
        /// </summary>
        private int m_Money;
        public int Money
        {
            set
            {
                m_Money = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Money;
            }
        }
        
        private int m_SendLicense;
        public int SendLicense
        {
            set
            {
                m_SendLicense = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_SendLicense;
            }
        }
        
        private int m_ItemCount;
        public int ItemCount
        {
            set
            {
                m_ItemCount = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ItemCount;
            }
        }
        
        private string m_CanSendChannel;
        public string CanSendChannel
        {
            set
            {
                m_CanSendChannel = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CanSendChannel;
            }
        }
        
        private string m_CanNotSendChannel;
        public string CanNotSendChannel
        {
            set
            {
                m_CanNotSendChannel = value;
            }
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CanNotSendChannel;
            }
        }
        #region 函数

        /// <summary>
        /// Set either by the eager branch of Load or by Init. Once it is true, no getter reparses
        /// the row.
        /// </summary>
        private bool mIsInit;

        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Id is parsed ahead of the other fields because GetId reads it without triggering
                // Init. For a row starting "12\t", the Substring takes "12".
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                // The row needs at least eight columns. A shorter row throws
                // IndexOutOfRangeException at the first missing index.
                string[] dataRowSplit = dataRow.Split('\t');
                m_Id = int.Parse(dataRowSplit[0]);
                m_Name = dataRowSplit[1];
                m_TipsType = dataRowSplit[2];
                m_Money = int.Parse(dataRowSplit[3]);
                m_SendLicense = int.Parse(dataRowSplit[4]);
                m_ItemCount = int.Parse(dataRowSplit[5]);
                m_CanSendChannel = dataRowSplit[6];
                m_CanNotSendChannel = dataRowSplit[7];
                mIsInit = true;
            }
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// 实际初始化部分数据
        /// </summary>
        private void Init()
        {
            // Column 0 is skipped because Load has already stored Id.
            string[] dataRowSplit = dataRow.Split('\t');
            m_Name = dataRowSplit[1];
            m_TipsType = dataRowSplit[2];
            m_Money = int.Parse(dataRowSplit[3]);
            m_SendLicense = int.Parse(dataRowSplit[4]);
            m_ItemCount = int.Parse(dataRowSplit[5]);
            m_CanSendChannel = dataRowSplit[6];
            m_CanNotSendChannel = dataRowSplit[7];
            mIsInit = true;
            // Clearing the row releases the stored text after its one parse.
            dataRow = string.Empty;
        }
        #endregion
    }
}
