/*
 * Turns one tab-separated row of thirty columns into a level record: an ID, experience, a title
 * string, several integer IDs and costs, five lifetime gift pairs, a renewal cost, five daily gift
 * pairs and a final integer. Load either parses the whole row or, under DataProvider.IsDelayLoad,
 * stores it and reads only column 0. Every other getter calls Init on first use. Init parses
 * columns 1 to 29 from the stored row, marks the record parsed and drops the row text. The eager
 * and delayed paths must agree on the column layout.
 */
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// VIP特权表
    /// </summary>
    public class Tab_VIPLevelPower : IDataUnit
    {
        /// <summary>
        /// 等级
        /// </summary>
        public int ID { get { return m_ID; } set { m_ID = value; } }
        /// <summary>
        /// 经验
        /// </summary>
        public int Exp
        {
            // Like every getter below except ID's, this parses the whole stored row on first use.
            // Reading one property therefore fills all the others as well.
            get
            {
                if (!mIsInit) { Init(); }
                return m_Exp;
            }
            set { m_Exp = value; }
        }
        /// <summary>
        /// vip等级
        /// </summary>
        public string VIPTitle
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_VIPTitle;
            }
            set { m_VIPTitle = value; }
        }
        /// <summary>
        /// 去激活文本
        /// </summary>
        public int VIPStrID
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_VIPStrID;
            }
            set { m_VIPStrID = value; }
        }
        /// <summary>
        /// 激活效果
        /// </summary>
        public int ImpactId
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_ImpactId;
            }
            set { m_ImpactId = value; }
        }
        /// <summary>
        /// 称号
        /// </summary>
        public int TitleId
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_TitleId;
            }
            set { m_TitleId = value; }
        }
        /// <summary>
        /// 原价
        /// </summary>
        public int OriginalCost
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_OriginalCost;
            }
            set { m_OriginalCost = value; }
        }
        /// <summary>
        /// 现价
        /// </summary>
        public int RealCost
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_RealCost;
            }
            set { m_RealCost = value; }
        }
        /// <summary>
        /// 终身礼包ID
        /// </summary>
        public List<int> EnjoyGiftIDList
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_EnjoyGiftIDList;
            }
            set { m_EnjoyGiftIDList = value; }
        }
        /// <summary>
        /// 终身礼包数量
        /// </summary>
        public List<int> EnjoyGiftNumList
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_EnjoyGiftNumList;
            }
            set { m_EnjoyGiftNumList = value; }
        }
        /// <summary>
        /// 续费
        /// </summary>
        public int Cost
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_Cost;
            }
            set { m_Cost = value; }
        }
        /// <summary>
        /// 每日礼包ID
        /// </summary>
        public List<int> DayGiftIDList
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_DayGiftIDList;
            }
            set { m_DayGiftIDList = value; }
        }
        /// <summary>
        /// 每日礼包数量
        /// </summary>
        public List<int> DayGiftNumList
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_DayGiftNumList;
            }
            set { m_DayGiftNumList = value; }
        }
        /// <summary>
        /// MF主面板描述
        /// </summary>
        public int MFid
        {
            get
            {
                if (!mIsInit) { Init(); }
                return m_MFid;
            }
            set { m_MFid = value; }
        }

        /// <summary>
        /// Expects at least thirty tab-separated columns. A shorter row makes datas[...] throw
        /// IndexOutOfRangeException. A non-integer numeric cell makes int.Parse throw
        /// FormatException. Extra columns past 29 are ignored.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Reads only the text before the first tab. For "5\t..." IndexOf is 1 and the ID
                // becomes 5. A row without any tab makes Substring throw.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            string[] datas = dataRow.Split('\t');
            m_ID = int.Parse(datas[0]);
            m_Exp = int.Parse(datas[1]);
            // The title column is kept as raw text, so it is the one column here that never fails
            // to parse.
            m_VIPTitle = datas[2];
            m_VIPStrID = int.Parse(datas[3]);
            m_ImpactId = int.Parse(datas[4]);
            m_TitleId = int.Parse(datas[5]);
            m_OriginalCost = int.Parse(datas[6]);
            m_RealCost = int.Parse(datas[7]);
            // Columns 8 to 17 alternate gift ID and count, giving five pairs. EnjoyGiftIDList[k]
            // goes with EnjoyGiftNumList[k]; for example, columns 8 and 9 become index 0 of each
            // list.
            m_EnjoyGiftIDList.Add(int.Parse(datas[8]));
            m_EnjoyGiftNumList.Add(int.Parse(datas[9]));
            m_EnjoyGiftIDList.Add(int.Parse(datas[10]));
            m_EnjoyGiftNumList.Add(int.Parse(datas[11]));
            m_EnjoyGiftIDList.Add(int.Parse(datas[12]));
            m_EnjoyGiftNumList.Add(int.Parse(datas[13]));
            m_EnjoyGiftIDList.Add(int.Parse(datas[14]));
            m_EnjoyGiftNumList.Add(int.Parse(datas[15]));
            m_EnjoyGiftIDList.Add(int.Parse(datas[16]));
            m_EnjoyGiftNumList.Add(int.Parse(datas[17]));
            // This single value sits between the two gift blocks. Moving it would shift every
            // later column index in both Load and Init.
            m_Cost = int.Parse(datas[18]);
            // Columns 19 to 28 form the second set of five ID/count pairs, in the same alternating
            // order as the first.
            m_DayGiftIDList.Add(int.Parse(datas[19]));
            m_DayGiftNumList.Add(int.Parse(datas[20]));
            m_DayGiftIDList.Add(int.Parse(datas[21]));
            m_DayGiftNumList.Add(int.Parse(datas[22]));
            m_DayGiftIDList.Add(int.Parse(datas[23]));
            m_DayGiftNumList.Add(int.Parse(datas[24]));
            m_DayGiftIDList.Add(int.Parse(datas[25]));
            m_DayGiftNumList.Add(int.Parse(datas[26]));
            m_DayGiftIDList.Add(int.Parse(datas[27]));
            m_DayGiftNumList.Add(int.Parse(datas[28]));
            // Column 29 is the last column read, so a row must have at least thirty columns.
            m_MFid = int.Parse(datas[29]);

            // Once this is set, the getters skip Init, and dataRow stays empty for eagerly loaded
            // rows.
            mIsInit = true;
        }

        /// <summary>
        /// Uses ID, which never triggers Init, so fetching a row's id keeps a delayed row unparsed.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Repeats Load's eager parse for columns 1 to 29; column 0 was already read by Load. The
        /// two lists of column indices must change together.
        /// </summary>
        private void Init()
        {
            string[] datas = dataRow.Split('\t');
            m_Exp = int.Parse(datas[1]);
            m_VIPTitle = datas[2];
            m_VIPStrID = int.Parse(datas[3]);
            m_ImpactId = int.Parse(datas[4]);
            m_TitleId = int.Parse(datas[5]);
            m_OriginalCost = int.Parse(datas[6]);
            m_RealCost = int.Parse(datas[7]);
            m_EnjoyGiftIDList.Add(int.Parse(datas[8]));
            m_EnjoyGiftNumList.Add(int.Parse(datas[9]));
            m_EnjoyGiftIDList.Add(int.Parse(datas[10]));
            m_EnjoyGiftNumList.Add(int.Parse(datas[11]));
            m_EnjoyGiftIDList.Add(int.Parse(datas[12]));
            m_EnjoyGiftNumList.Add(int.Parse(datas[13]));
            m_EnjoyGiftIDList.Add(int.Parse(datas[14]));
            m_EnjoyGiftNumList.Add(int.Parse(datas[15]));
            m_EnjoyGiftIDList.Add(int.Parse(datas[16]));
            m_EnjoyGiftNumList.Add(int.Parse(datas[17]));
            m_Cost = int.Parse(datas[18]);
            m_DayGiftIDList.Add(int.Parse(datas[19]));
            m_DayGiftNumList.Add(int.Parse(datas[20]));
            m_DayGiftIDList.Add(int.Parse(datas[21]));
            m_DayGiftNumList.Add(int.Parse(datas[22]));
            m_DayGiftIDList.Add(int.Parse(datas[23]));
            m_DayGiftNumList.Add(int.Parse(datas[24]));
            m_DayGiftIDList.Add(int.Parse(datas[25]));
            m_DayGiftNumList.Add(int.Parse(datas[26]));
            m_DayGiftIDList.Add(int.Parse(datas[27]));
            m_DayGiftNumList.Add(int.Parse(datas[28]));
            m_MFid = int.Parse(datas[29]);

            mIsInit = true;
            // Drops the stored row after parsing. Because the lists are only appended to, mIsInit
            // must stay true from here on, or the gifts would be added a second time.
            dataRow = string.Empty;
        }

        int m_ID;
        int m_Exp;
        string m_VIPTitle;
        int m_VIPStrID;
        int m_ImpactId;
        int m_TitleId;
        int m_OriginalCost;
        int m_RealCost;
        List<int> m_EnjoyGiftIDList = new List<int>();
        List<int> m_EnjoyGiftNumList = new List<int>();
        int m_Cost;
        List<int> m_DayGiftIDList = new List<int>();
        List<int> m_DayGiftNumList = new List<int>();
        int m_MFid;
        /// <summary>
        /// Set by either parse path. Every getter except ID's checks it.
        /// </summary>
        bool mIsInit;
        /// <summary>
        /// Raw row kept from a delayed Load until Init consumes it.
        /// </summary>
        string dataRow = string.Empty;

    }

    /// <summary>
    /// Tab_VIPLevelPowerLoader
    /// </summary>	
    public class Tab_VIPLevelPowerProvider : DataInstance<Tab_VIPLevelPower>
    {

    }
}
