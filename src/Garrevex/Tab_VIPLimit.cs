/*
 * Turns one tab-separated row of thirty-four columns into an ID plus a list of thirty-three
 * integers, taken in column order. Load parses the whole row immediately, unless
 * DataProvider.IsDelayLoad is set. In that case it stores the row and reads only the ID, and the
 * VIPList getter later parses the rest through Init. Tab_VIPLimitProvider is declared over this
 * type through DataInstance.
 */
using System.Collections.Generic;

namespace Garrevex
{
    /// <summary>
    /// 招财符可以折扣价激活VIP2-9
    /// </summary>
    public class Tab_VIPLimit : IDataUnit
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get { return m_ID; } set { m_ID = value; } }
        /// <summary>
        /// 客户端VIP礼包显示中
        /// </summary>
        public List<int> VIPList
        {
            // The first read of the list after a delayed Load runs Init; later reads return the
            // same list instance.
            get
            {
                if (!mIsInit) { Init(); }
                return m_VIPList;
            }
            set { m_VIPList = value; }
        }

        /// <summary>
        /// Needs at least thirty-four columns. Fewer make the indexing throw
        /// IndexOutOfRangeException, and a non-integer cell makes int.Parse throw FormatException.
        /// </summary>
        public void Load(string dataRow)
        {
            if (DataProvider.IsDelayLoad)
            {
                this.dataRow = dataRow;
                // Parses only the characters before the first tab. For "3\t..." this gives ID 3.
                // With no tab at all, IndexOf is -1 and Substring throws.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

            string[] datas = dataRow.Split('\t');
            m_ID = int.Parse(datas[0]);
            // Each of columns 1 to 33 becomes one entry, so VIPList[k] holds column k + 1. For
            // example, VIPList[0] is column 1 and VIPList[32] is column 33.
            m_VIPList.Add(int.Parse(datas[1]));
            m_VIPList.Add(int.Parse(datas[2]));
            m_VIPList.Add(int.Parse(datas[3]));
            m_VIPList.Add(int.Parse(datas[4]));
            m_VIPList.Add(int.Parse(datas[5]));
            m_VIPList.Add(int.Parse(datas[6]));
            m_VIPList.Add(int.Parse(datas[7]));
            m_VIPList.Add(int.Parse(datas[8]));
            m_VIPList.Add(int.Parse(datas[9]));
            m_VIPList.Add(int.Parse(datas[10]));
            m_VIPList.Add(int.Parse(datas[11]));
            m_VIPList.Add(int.Parse(datas[12]));
            m_VIPList.Add(int.Parse(datas[13]));
            m_VIPList.Add(int.Parse(datas[14]));
            m_VIPList.Add(int.Parse(datas[15]));
            m_VIPList.Add(int.Parse(datas[16]));
            m_VIPList.Add(int.Parse(datas[17]));
            m_VIPList.Add(int.Parse(datas[18]));
            m_VIPList.Add(int.Parse(datas[19]));
            m_VIPList.Add(int.Parse(datas[20]));
            m_VIPList.Add(int.Parse(datas[21]));
            m_VIPList.Add(int.Parse(datas[22]));
            m_VIPList.Add(int.Parse(datas[23]));
            m_VIPList.Add(int.Parse(datas[24]));
            m_VIPList.Add(int.Parse(datas[25]));
            m_VIPList.Add(int.Parse(datas[26]));
            m_VIPList.Add(int.Parse(datas[27]));
            m_VIPList.Add(int.Parse(datas[28]));
            m_VIPList.Add(int.Parse(datas[29]));
            m_VIPList.Add(int.Parse(datas[30]));
            m_VIPList.Add(int.Parse(datas[31]));
            m_VIPList.Add(int.Parse(datas[32]));
            m_VIPList.Add(int.Parse(datas[33]));

            // The eager path marks the row parsed, so the VIPList getter will not call Init.
            mIsInit = true;
        }

        /// <summary>
        /// Reads ID, which never calls Init, so a delayed row stays unparsed when only its id is
        /// needed.
        /// </summary>
        public int GetId()
        {
            return ID;
        }

        /// <summary>
        /// Must read the same columns, 1 to 33, as Load's eager branch, since either one can be the
        /// path that fills VIPList.
        /// </summary>
        private void Init()
        {
            string[] datas = dataRow.Split('\t');
            m_VIPList.Add(int.Parse(datas[1]));
            m_VIPList.Add(int.Parse(datas[2]));
            m_VIPList.Add(int.Parse(datas[3]));
            m_VIPList.Add(int.Parse(datas[4]));
            m_VIPList.Add(int.Parse(datas[5]));
            m_VIPList.Add(int.Parse(datas[6]));
            m_VIPList.Add(int.Parse(datas[7]));
            m_VIPList.Add(int.Parse(datas[8]));
            m_VIPList.Add(int.Parse(datas[9]));
            m_VIPList.Add(int.Parse(datas[10]));
            m_VIPList.Add(int.Parse(datas[11]));
            m_VIPList.Add(int.Parse(datas[12]));
            m_VIPList.Add(int.Parse(datas[13]));
            m_VIPList.Add(int.Parse(datas[14]));
            m_VIPList.Add(int.Parse(datas[15]));
            m_VIPList.Add(int.Parse(datas[16]));
            m_VIPList.Add(int.Parse(datas[17]));
            m_VIPList.Add(int.Parse(datas[18]));
            m_VIPList.Add(int.Parse(datas[19]));
            m_VIPList.Add(int.Parse(datas[20]));
            m_VIPList.Add(int.Parse(datas[21]));
            m_VIPList.Add(int.Parse(datas[22]));
            m_VIPList.Add(int.Parse(datas[23]));
            m_VIPList.Add(int.Parse(datas[24]));
            m_VIPList.Add(int.Parse(datas[25]));
            m_VIPList.Add(int.Parse(datas[26]));
            m_VIPList.Add(int.Parse(datas[27]));
            m_VIPList.Add(int.Parse(datas[28]));
            m_VIPList.Add(int.Parse(datas[29]));
            m_VIPList.Add(int.Parse(datas[30]));
            m_VIPList.Add(int.Parse(datas[31]));
            m_VIPList.Add(int.Parse(datas[32]));
            m_VIPList.Add(int.Parse(datas[33]));

            mIsInit = true;
            // The stored row is cleared after use. Because VIPList is only appended to, mIsInit
            // must stop Init from running again.
            dataRow = string.Empty;
        }

        int m_ID;
        List<int> m_VIPList = new List<int>();
        /// <summary>
        /// True after either Load's eager branch or Init has filled VIPList.
        /// </summary>
        bool mIsInit;
        /// <summary>
        /// Holds the raw row between a delayed Load and the first VIPList read.
        /// </summary>
        string dataRow = string.Empty;

    }

    /// <summary>
    /// Tab_VIPLimitLoader
    /// </summary>	
    public class Tab_VIPLimitProvider : DataInstance<Tab_VIPLimit>
    {

    }
}
