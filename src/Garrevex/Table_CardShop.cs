/*
 * Carries one row of a five-column tab-separated table: an integer ID, a name string and three
 * integers. Load parses all columns immediately, or under DataProvider.IsDelayLoad parses only the
 * ID and keeps the text. The first read of Name, DropboxID, GoldType or PayGold then calls Init,
 * which fills those fields and drops the text.
 */
using UnityEngine;
//Tab_CardShop

namespace Garrevex
{
    public class Tab_CardShop : IDataUnit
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

        private string m_Name;

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_Name;
            }
            set
            {
                    m_Name = value;
            }
        }
        
        private int m_DropboxID;

        /// <summary>
        /// 掉落包ID
        /// </summary>
        public int DropboxID
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_DropboxID;
            }
            set
            {
                    m_DropboxID = value;
            }
        }
        
        private int m_GoldType;

        /// <summary>
        /// 消耗代币类型
        /// </summary>
        public int GoldType
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_GoldType;
            }
            set
            {
                    m_GoldType = value;
            }
        }
        
        private int m_PayGold;

        /// <summary>
        /// 消耗代币数量
        /// </summary>
        public int PayGold
        {
            get 
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_PayGold;
            }
            set
            {
                    m_PayGold = value;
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

                // Takes the ID from the text before the first tab; with no tab, IndexOf returns -1
                // and Substring throws ArgumentOutOfRangeException.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            }
            else
            {
                // The row needs at least five columns, and columns 2 to 4 must hold integers, or
                // int.Parse throws FormatException.
                string[] columns = dataRow.Split('\t');
                m_ID = int.Parse(columns[0]);
                m_Name = columns[1];
                m_DropboxID = int.Parse(columns[2]);
                m_GoldType = int.Parse(columns[3]);
                m_PayGold = int.Parse(columns[4]);
                // This flag keeps the getters from calling Init on the empty dataRow, where
                // columns[1] would be out of range.
                mIsInit = true;
            }
        }
        
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Fills only scalar fields, so unlike the list-based tables a repeated call would
        /// overwrite the same values rather than add to them. Column 0 is skipped because Load
        /// already set the ID.
        /// </summary>
        private void Init()
        {
            string[] columns = dataRow.Split('\t');
            m_Name = columns[1];
            m_DropboxID = int.Parse(columns[2]);
            m_GoldType = int.Parse(columns[3]);
            m_PayGold = int.Parse(columns[4]);
            mIsInit = true;
            // Releases the kept text; mIsInit, set just above, prevents Init from running again on
            // it.
            dataRow = string.Empty;
        }        
    }
    
    public class Tab_CardShopProvider : DataInstance<Tab_CardShop>{
    }
}
