/*
 * Wraps one row of a four-column tab-separated table: an integer ID and three integer fields. Load
 * parses every column at once, or, under DataProvider.IsDelayLoad, only the ID while keeping the
 * raw text. In that case the first read of CardType, CardShow or ActivityGroup calls Init, which
 * parses columns 1 to 3 and then discards the text.
 */
using UnityEngine;
//Tab_CardXunBaoShow

namespace Garrevex
{
    public class Tab_CardXunBaoShow : IDataUnit
    {

        private int m_ID;

        /// <summary>
        /// ID
        /// </summary>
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

        private int m_CardType;

        /// <summary>
        /// 卡片类型
        /// </summary>
        public int CardType
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CardType;
            }
            set
            {
                    m_CardType = value;
            }
        }
        
        private int m_CardShow;

        /// <summary>
        /// 卡片展示
        /// </summary>
        public int CardShow
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_CardShow;
            }
            set
            {
                    m_CardShow = value;
            }
        }
        
        private int m_ActivityGroup;

        /// <summary>
        /// 活动组
        /// </summary>
        public int ActivityGroup
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_ActivityGroup;
            }
            set
            {
                    m_ActivityGroup = value;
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

                // Parses the text before the first tab; with no tab, IndexOf returns -1 and
                // Substring throws ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                string[] columns = dataRow.Split('\t');
                m_ID = int.Parse(columns[0]);
                m_CardType = int.Parse(columns[1]);
                m_CardShow = int.Parse(columns[2]);
                m_ActivityGroup = int.Parse(columns[3]);
                // Marking the row parsed keeps the getters from running Init on the empty dataRow,
                // where columns[1] would be out of range.
                mIsInit = true;
            }
        }
        
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Skips column 0 because Load already set m_ID. A row shorter than four columns, or a
        /// non-integer cell, throws here on the first property read rather than at load time.
        /// </summary>
        private void Init()
        {
            string[] columns = dataRow.Split('\t');
            m_CardType = int.Parse(columns[1]);
            m_CardShow = int.Parse(columns[2]);
            m_ActivityGroup = int.Parse(columns[3]);
            mIsInit = true;
            // Releases the kept row text; mIsInit, set just above, keeps Init from running again.
            dataRow = string.Empty;
        }        
    }
    
    public class Tab_CardXunBaoShowProvider : DataInstance<Tab_CardXunBaoShow>{
    }
}
