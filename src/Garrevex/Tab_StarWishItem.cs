/*
 * Parses one 10-column tab-separated row into an ID, eight integers and one flag. With
 * DataProvider.IsDelayLoad set, Load keeps the raw text and parses only the leading ID, and the
 * first read of any other property runs Init, which parses the rest and empties the stored row.
 * Without that setting, Load parses all columns immediately.
 */
using System;

namespace Garrevex
{
    public class Tab_StarWishItem : IDataUnit
    {
        private int m_ID;
        private int m_WorldMin;
        private int m_WorldMax;
        private int m_ItemId;
        private int m_ItemCount;
        private int m_RewardType;
        private int m_CountLimit;
        private int m_MDId;
        private bool m_IsBigReward;
        private int m_paramSec;
        public int ID { get { return m_ID; } set { m_ID = value; } }
        /// <summary>
        /// WorldMin and WorldMax come from two independent columns and are stored as given, with no
        /// ordering enforced between them.
        /// </summary>
        public int WorldMin { get { if(!mIsInit){ Init(); } return m_WorldMin; } set { m_WorldMin = value; } }
        public int WorldMax { get { if(!mIsInit){ Init(); } return m_WorldMax; } set { m_WorldMax = value; } }
        public int ItemId { get { if(!mIsInit){ Init(); } return m_ItemId; } set { m_ItemId = value; } }
        public int ItemCount { get { if(!mIsInit){ Init(); } return m_ItemCount; } set { m_ItemCount = value; } }
        public int RewardType { get { if(!mIsInit){ Init(); } return m_RewardType; } set { m_RewardType = value; } }
        public int CountLimit { get { if(!mIsInit){ Init(); } return m_CountLimit; } set { m_CountLimit = value; } }
        public int MDId { get { if(!mIsInit){ Init(); } return m_MDId; } set { m_MDId = value; } }
        public bool IsBigReward { get { if(!mIsInit){ Init(); } return m_IsBigReward; } set { m_IsBigReward = value; } }
        public int paramSec { get { if(!mIsInit){ Init(); } return m_paramSec; } set { m_paramSec = value; } }
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad )
            {
                this.dataRow = dataRow;
                // A delayed row without any tab makes IndexOf return -1 and Substring throw, and a
                // non-numeric leading ID makes int.Parse throw, so such rows fail at Load time
                // rather than on first read.
                m_ID =  int.Parse( dataRow.Substring(0 , dataRow.IndexOf('\t')));
                return;
            }
            char[] split = {'\t'};
            string[] rowArray = dataRow.Split(split);

            m_ID = int.Parse(rowArray[0]);
            m_WorldMin = int.Parse(rowArray[1]);
            m_WorldMax = int.Parse(rowArray[2]);
            m_ItemId = int.Parse(rowArray[3]);
            m_ItemCount = int.Parse(rowArray[4]);
            m_RewardType = int.Parse(rowArray[5]);
            m_CountLimit = int.Parse(rowArray[6]);
            m_MDId = int.Parse(rowArray[7]);
            // IsBigReward is true only for text that upper-cases to TRUE; for example "True" gives
            // true, while "1" or "yes" give false.
            m_IsBigReward = ((rowArray[8]).ToUpper().Equals("TRUE") ? 1 : 0) == 1;
            m_paramSec = int.Parse(rowArray[9]);
            mIsInit = true;
        }
        public int GetId()
        {
            return ID;
        }
        /// <summary>
        /// Runs on the first getter read after a delayed Load; it re-splits the stored row and maps
        /// columns 1 to 9 exactly as the eager path does.
        /// </summary>
        private void Init()
        {
            char[] split = {'\t'};
            string[] rowArray = dataRow.Split(split);

            m_WorldMin = int.Parse(rowArray[1]);
            m_WorldMax = int.Parse(rowArray[2]);
            m_ItemId = int.Parse(rowArray[3]);
            m_ItemCount = int.Parse(rowArray[4]);
            m_RewardType = int.Parse(rowArray[5]);
            m_CountLimit = int.Parse(rowArray[6]);
            m_MDId = int.Parse(rowArray[7]);
            m_IsBigReward = ((rowArray[8]).ToUpper().Equals("TRUE") ? 1 : 0) == 1;
            m_paramSec = int.Parse(rowArray[9]);
            mIsInit = true;
            dataRow = string.Empty;
        }

        private bool mIsInit = false;
        private string dataRow = string.Empty;
    }
    
    public class Tab_StarWishItemProvider : DataInstance<Tab_StarWishItem>
    {
    }
}
