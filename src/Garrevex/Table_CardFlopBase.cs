/*
 * Keeps one row of a four-column tab-separated table: an integer Id, two integer fields and one
 * string. Load parses all columns at once, or, when DataProvider.IsDelayLoad is set, only the Id.
 * In that case the raw text is kept until the first read of ActiveLimit, DropBox or CardSpriteName
 * calls Init to fill the rest and discard the text.
 */
using UnityEngine;
//Tab_CardFlopBase

namespace Garrevex
{
    public class Tab_CardFlopBase : IDataUnit
    {

        private int m_Id;

        public int Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }

        private int m_ActiveLimit;

        /// <summary>
        /// 激活槽位上限
        /// </summary>
        public int ActiveLimit
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ActiveLimit;
            }
            set
            {
                    m_ActiveLimit = value;
            }
        }
        
        private int m_DropBox;

        /// <summary>
        /// 掉落物ID
        /// </summary>
        public int DropBox
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DropBox;
            }
            set
            {
                    m_DropBox = value;
            }
        }
        
        private string m_CardSpriteName;

        /// <summary>
        /// 卡立绘图片地址
        /// </summary>
        public string CardSpriteName
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CardSpriteName;
            }
            set
            {
                    m_CardSpriteName = value;
            }
        }
 
        // 记录是否延时加载
        private bool mIsInit = false;

        // 空字符串，用来refresh值，减少gc
        private string dataRow = string.Empty;

        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;

                // Parses the text before the first tab. A row without any tab makes Substring
                // throw, because IndexOf returns -1.
                m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] columns = dataRow.Split('\t');
                m_Id = int.Parse(columns[0]);
                m_ActiveLimit = int.Parse(columns[1]);
                m_DropBox = int.Parse(columns[2]);
                m_CardSpriteName = columns[3];
                // Without this flag the getters would call Init on the empty dataRow, where
                // columns[1] is out of range.
                mIsInit = true;
            }
        }
        
        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Starts at column 1 since Load already set m_Id. A row shorter than four columns throws
        /// IndexOutOfRangeException here on the first property read rather than at load time.
        /// </summary>
        private void Init()
        {
            string[] columns = dataRow.Split('\t');
            m_ActiveLimit = int.Parse(columns[1]);
            m_DropBox = int.Parse(columns[2]);
            m_CardSpriteName = columns[3];
            mIsInit = true;
            // Releases the kept row text once all three lazy fields hold their own values.
            dataRow = string.Empty;
        }        
    }
    
    public class Tab_CardFlopBaseProvider : DataInstance<Tab_CardFlopBase>{
    }
}
