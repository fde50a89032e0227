/*
 * Parses one tab-separated row of at least seven columns into an ID, two two-entry lists, and an
 * item id and count. Load parses everything at once unless DataProvider.IsDelayLoad is true. In
 * that case only the ID in column 0 is parsed, and the row is kept until a getter other than ID
 * calls Init. Init then parses columns 1 to 6 and discards the row.
 */
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_DiamondStrengthen : IDataUnit
    {
        private int m_ID;
        /// <summary>
        /// Holds columns 1 and 2; unlike the interleaved lists in the other row types, both ids
        /// come before both numbers.
        /// </summary>
        private List<int> m_AttrIdList = new List<int>();
        /// <summary>
        /// Holds columns 3 and 4, so AttrNumList[0] comes from column 3 and shares its index with
        /// AttrIdList[0], which comes from column 1.
        /// </summary>
        private List<int> m_AttrNumList = new List<int>();
        private int m_NeedItemId;
        private int m_NeedItemNum;
        private bool mIsInit;
        private string dataRow = string.Empty;

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public List<int> AttrIdList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrIdList;
            }
            set { m_AttrIdList = value; }
        }

        public List<int> AttrNumList
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_AttrNumList;
            }
            set { m_AttrNumList = value; }
        }

        public int NeedItemId
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_NeedItemId;
            }
            set { m_NeedItemId = value; }
        }

        public int NeedItemNum
        {
            get
            {
                if (!mIsInit)
                {
                    Init();
                }
                return m_NeedItemNum;
            }
            set { m_NeedItemNum = value; }
        }

        public void Load(string dataRow)
        {
            if (!DataProvider.IsDelayLoad)
            {
                var strArrays = dataRow.Split('\t');
                m_ID = int.Parse(strArrays[0]);
                m_AttrIdList.Add(int.Parse(strArrays[1]));
                m_AttrIdList.Add(int.Parse(strArrays[2]));
                m_AttrNumList.Add(int.Parse(strArrays[3]));
                m_AttrNumList.Add(int.Parse(strArrays[4]));
                NeedItemId = int.Parse(strArrays[5]);
                NeedItemNum = int.Parse(strArrays[6]);
                mIsInit = true;
                return;
            }

            this.dataRow = dataRow;
            // A row without a tab makes IndexOf return -1 and Substring throw; a non-numeric first
            // column makes int.Parse throw.
            m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
        }

        public int GetId()
        {
            return ID;
        }

        private void Init()
        {
            // Splits the stored row again and reads the same indexes as the eager path in Load.
            var strArrays = dataRow.Split('\t');
            m_AttrIdList.Add(int.Parse(strArrays[1]));
            m_AttrIdList.Add(int.Parse(strArrays[2]));
            m_AttrNumList.Add(int.Parse(strArrays[3]));
            m_AttrNumList.Add(int.Parse(strArrays[4]));
            NeedItemId = int.Parse(strArrays[5]);
            NeedItemNum = int.Parse(strArrays[6]);
            mIsInit = true;
            dataRow = string.Empty;
        }
    }
}
