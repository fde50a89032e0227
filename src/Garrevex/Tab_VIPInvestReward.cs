/*
 * Turns one tab-separated row of eleven columns into an ID, four integer settings and three gift
 * ID/count pairs. Load either parses every column at once, or, when DataProvider.IsDelayLoad is
 * set, keeps the raw row and reads only the ID. In the delayed case, the first read of any
 * property other than ID runs Init. Init parses columns 1 to 10 from the stored row, sets mIsInit
 * and drops the row text. Tab_VIPInvestRewardProvider is declared over this type through
 * DataInstance.
 */
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// 投资每日奖励
    /// </summary>
    public class Tab_VIPInvestReward : IDataUnit
    {
        /// <summary>
        /// 流水ID
        /// </summary>
        public int ID { get { return m_ID; } set { m_ID = value; } }
        /// <summary>
        /// 刷新时间类型（0时不刷新，1；0刷新）
        /// </summary>
        public int RefreshType
        {
            get
            {
                // Every getter below except ID's follows this pattern. Reading any one property
                // parses the whole stored row, so all the other fields are filled at the same
                // time.
                if (!mIsInit) { Init(); }
                return m_RefreshType;
            }
            set { m_RefreshType = value; }
        }
        /// <summary>
        /// 领取等级限制最小
        /// </summary>
        public int MinLvlLimit
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_MinLvlLimit;
            }
            set { m_MinLvlLimit = value; }
        }
        /// <summary>
        /// 领取等级限制最大
        /// </summary>
        public int MaxLvlLimit
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_MaxLvlLimit;
            }
            set { m_MaxLvlLimit = value; }
        }
        /// <summary>
        /// 领取天数
        /// </summary>
        public int DayNum
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_DayNum;
            }
            set { m_DayNum = value; }
        }
        /// <summary>
        /// 礼包ID
        /// </summary>
        public List<int> GiftIDList
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_GiftIDList;
            }
            set { m_GiftIDList = value; }
        }
        /// <summary>
        /// 礼包数量
        /// </summary>
        public List<int> GiftNumList
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_GiftNumList;
            }
            set { m_GiftNumList = value; }
        }

        /// <summary>
        /// Column 0 must be the ID. A row with no tab makes IndexOf return -1, and Substring then
        /// throws. A numeric column holding text that is not an integer makes int.Parse throw a
        /// FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Only the text before the first tab is parsed here. For "12\t1\t..." IndexOf
                // gives 2, and Substring(0, 2) yields "12".
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            string[] datas = dataRow.Split('\t');
            m_ID = int.Parse(datas[0]);
            m_RefreshType = int.Parse(datas[1]);
            m_MinLvlLimit = int.Parse(datas[2]);
            m_MaxLvlLimit = int.Parse(datas[3]);
            m_DayNum = int.Parse(datas[4]);
            // Gift columns alternate ID and count, so GiftIDList[k] and GiftNumList[k] form one
            // pair. If columns 5 to 10 hold 101, 2, 102, 1, 103, 5, the lists end as [101, 102,
            // 103] and [2, 1, 5].
            m_GiftIDList.Add(int.Parse(datas[5]));
            m_GiftNumList.Add(int.Parse(datas[6]));
            m_GiftIDList.Add(int.Parse(datas[7]));
            m_GiftNumList.Add(int.Parse(datas[8]));
            m_GiftIDList.Add(int.Parse(datas[9]));
            m_GiftNumList.Add(int.Parse(datas[10]));

            // Setting mIsInit here means the getters never call Init for an eagerly loaded row.
            mIsInit = true;
        }

        /// <summary>
        /// Goes through ID, whose getter never calls Init, so fetching a row's id leaves a delayed
        /// row unparsed.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Must match Load's eager branch column for column, except column 0, which Load already
        /// stored. A column added to one must be added to the other.
        /// </summary>
        private void Init()
        {
            string[] datas = dataRow.Split('\t');
            m_RefreshType = int.Parse(datas[1]);
            m_MinLvlLimit = int.Parse(datas[2]);
            m_MaxLvlLimit = int.Parse(datas[3]);
            m_DayNum = int.Parse(datas[4]);
            m_GiftIDList.Add(int.Parse(datas[5]));
            m_GiftNumList.Add(int.Parse(datas[6]));
            m_GiftIDList.Add(int.Parse(datas[7]));
            m_GiftNumList.Add(int.Parse(datas[8]));
            m_GiftIDList.Add(int.Parse(datas[9]));
            m_GiftNumList.Add(int.Parse(datas[10]));

            mIsInit = true;
            // Releases the raw row once it has been parsed. The lists are only appended to, so
            // mIsInit is what keeps a second getter call from adding the gifts again.
            dataRow = string.Empty;
        }

        int m_ID;
        int m_RefreshType;
        int m_MinLvlLimit;
        int m_MaxLvlLimit;
        int m_DayNum;
        List<int> m_GiftIDList = new List<int>();
        List<int> m_GiftNumList = new List<int>();
        /// <summary>
        /// True once every column has been parsed, either by Load's eager branch or by Init.
        /// </summary>
        bool mIsInit;
        /// <summary>
        /// Holds the raw row only between a delayed Load and the first Init.
        /// </summary>
        string dataRow = string.Empty;

    }

    /// <summary>
    /// Tab_VIPInvestRewardLoader
    /// </summary>	
    public class Tab_VIPInvestRewardProvider : DataInstance<Tab_VIPInvestReward>
    {

    }
}
